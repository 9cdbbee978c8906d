namespace ASPX.dataconfig {
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using WebApp.Web.Compilation.Runtime;
    
    
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class exttablefieldeditmodule_ascx : Salary.Web.DataConfig.ExtTableFieldEditModule {
        
        private static object __stringResource;
        
        public exttablefieldeditmodule_ascx() {
            if ((__initialized == false)) {
                __stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(exttablefieldeditmodule_ascx), 3771, 156);
                __initialized = true;
            }
        }
        
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        
        public override string TemplateSourceDirectory {
            get {
                return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("DataConfig");
            }
        }
        
        private System.Web.UI.Control @__BuildControlifr_DivParent() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("iframe");
            this.ifr_DivParent = @__ctrl;
            @__ctrl.ID = "ifr_DivParent";
            @__ctrl.Attributes.CssStyle.Value = "VISIBILITY: hidden; POSITION: absolute; BACKGROUND-COLOR: transparent";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("marginWidth", "0");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("marginHeight", "0");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("src", "about:blank");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("frameBorder", "no");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("noResize", "");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("width", "573");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("scrolling", "no");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("height", "260");
            return @__ctrl;
        }
        
        private System.Web.UI.Control @__BuildControlTxtName() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.TxtName = @__ctrl;
            @__ctrl.ID = "TxtName";
            @__ctrl.Attributes.CssStyle.Value = "Z-INDEX: 101; LEFT: 103px; POSITION: absolute; TOP: 84px";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("146px", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("DESIGNTIMEDRAGDROP", "19");
            return @__ctrl;
        }
        
        private System.Web.UI.Control @__BuildControlTxtAlias() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.TxtAlias = @__ctrl;
            @__ctrl.ID = "TxtAlias";
            @__ctrl.Attributes.CssStyle.Value = "Z-INDEX: 103; LEFT: 382px; POSITION: absolute; TOP: 84px";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("146px", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("DESIGNTIMEDRAGDROP", "20");
            return @__ctrl;
        }
        
        private System.Web.UI.Control @__BuildControlDdlNullable() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.DdlNullable = @__ctrl;
            @__ctrl.ID = "DdlNullable";
            @__ctrl.Attributes.CssStyle.Value = "Z-INDEX: 104; LEFT: 103px; POSITION: absolute; TOP: 162px; TEXT-ALIGN: right";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("146px", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("DESIGNTIMEDRAGDROP", "21");
            return @__ctrl;
        }
        
        private System.Web.UI.Control @__BuildControlLblName() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.LblName = @__ctrl;
            @__ctrl.ID = "LblName";
            @__ctrl.Attributes.CssStyle.Value = "Z-INDEX: 108; LEFT: 32px; POSITION: absolute; TOP: 88px; TEXT-ALIGN: right";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("15px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("67px", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("DESIGNTIMEDRAGDROP", "26");
            @__ctrl.CssClass = "textStyle";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("标题："));
            return @__ctrl;
        }
        
        private System.Web.UI.Control @__BuildControlLblAlias() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.LblAlias = @__ctrl;
            @__ctrl.ID = "LblAlias";
            @__ctrl.Attributes.CssStyle.Value = "Z-INDEX: 109; LEFT: 310px; POSITION: absolute; TOP: 88px; TEXT-ALIGN: right";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("15px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("67px", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("DESIGNTIMEDRAGDROP", "27");
            @__ctrl.CssClass = "textStyle";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("别名："));
            return @__ctrl;
        }
        
        private System.Web.UI.Control @__BuildControlLblNullable() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.LblNullable = @__ctrl;
            @__ctrl.ID = "LblNullable";
            @__ctrl.Attributes.CssStyle.Value = "Z-INDEX: 110; LEFT: 32px; POSITION: absolute; TOP: 166px; TEXT-ALIGN: right";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("15px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("67px", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("DESIGNTIMEDRAGDROP", "28");
            @__ctrl.CssClass = "textStyle";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("是否可空："));
            return @__ctrl;
        }
        
        private System.Web.UI.Control @__BuildControlBtnOk() {
            Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new Fetch.WebControls.TextButton();
            this.BtnOk = @__ctrl;
            @__ctrl.ID = "BtnOk";
            @__ctrl.Attributes.CssStyle.Value = "Z-INDEX: 112; LEFT: 176px; POSITION: absolute; TOP: 224px; TEXT-ALIGN: center";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("79px", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("DESIGNTIMEDRAGDROP", "33");
            @__ctrl.Text = "确   认";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("确   认"));
            return @__ctrl;
        }
        
        private System.Web.UI.Control @__BuildControlBtnCancel() {
            Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new Fetch.WebControls.TextButton();
            this.BtnCancel = @__ctrl;
            @__ctrl.ID = "BtnCancel";
            @__ctrl.Attributes.CssStyle.Value = "Z-INDEX: 113; LEFT: 313px; POSITION: absolute; TOP: 224px; TEXT-ALIGN: center";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("79px", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("DESIGNTIMEDRAGDROP", "34");
            @__ctrl.Text = "确   认";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("取  消"));
            return @__ctrl;
        }
        
        private System.Web.UI.Control @__BuildControlLblEnum() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.LblEnum = @__ctrl;
            @__ctrl.ID = "LblEnum";
            @__ctrl.Attributes.CssStyle.Value = "Z-INDEX: 111; LEFT: 310px; POSITION: absolute; TOP: 166px; TEXT-ALIGN: right";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("15px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("67px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CssClass = "textStyle";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("枚举表："));
            return @__ctrl;
        }
        
        private System.Web.UI.Control @__BuildControlDdlEnum() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.DdlEnum = @__ctrl;
            @__ctrl.ID = "DdlEnum";
            @__ctrl.Attributes.CssStyle.Value = "Z-INDEX: 106; LEFT: 382px; POSITION: absolute; TOP: 162px";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("146px", System.Globalization.CultureInfo.InvariantCulture);
            return @__ctrl;
        }
        
        private System.Web.UI.Control @__BuildControlLabel1() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label1 = @__ctrl;
            @__ctrl.ID = "Label1";
            @__ctrl.Attributes.CssStyle.Value = "Z-INDEX: 115; LEFT: 33px; POSITION: absolute; TOP: 128px; TEXT-ALIGN: right";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("15px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("67px", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("DESIGNTIMEDRAGDROP", "28");
            @__ctrl.CssClass = "textStyle";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("数据类型："));
            return @__ctrl;
        }
        
        private System.Web.UI.Control @__BuildControlLabel2() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label2 = @__ctrl;
            @__ctrl.ID = "Label2";
            @__ctrl.Attributes.CssStyle.Value = "Z-INDEX: 116; LEFT: 310px; POSITION: absolute; TOP: 128px; TEXT-ALIGN: right";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("15px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("67px", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("DESIGNTIMEDRAGDROP", "27");
            @__ctrl.CssClass = "textStyle";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("长度："));
            return @__ctrl;
        }
        
        private System.Web.UI.Control @__BuildControlTxtLen() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.TxtLen = @__ctrl;
            @__ctrl.ID = "TxtLen";
            @__ctrl.Attributes.CssStyle.Value = "Z-INDEX: 102; LEFT: 382px; POSITION: absolute; TOP: 123px";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("146px", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("DESIGNTIMEDRAGDROP", "20");
            return @__ctrl;
        }
        
        private System.Web.UI.Control @__BuildControlDdlDataType() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.DdlDataType = @__ctrl;
            @__ctrl.ID = "DdlDataType";
            @__ctrl.Attributes.CssStyle.Value = "Z-INDEX: 105; LEFT: 104px; POSITION: absolute; TOP: 124px";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("146px", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("DESIGNTIMEDRAGDROP", "21");
            @__ctrl.AutoPostBack = true;
            return @__ctrl;
        }
        
        private System.Web.UI.Control @__BuildControlCbInUse() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBox();
            this.CbInUse = @__ctrl;
            @__ctrl.ID = "CbInUse";
            @__ctrl.Attributes.CssStyle.Value = "Z-INDEX: 117; LEFT: 503px; POSITION: absolute; TOP: 25px";
            @__ctrl.Text = "在用";
            return @__ctrl;
        }
        
        private System.Web.UI.Control @__BuildControlTxtFieldName() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.TxtFieldName = @__ctrl;
            @__ctrl.ID = "TxtFieldName";
            @__ctrl.Attributes.CssStyle.Value = "Z-INDEX: 118; LEFT: 105px; POSITION: absolute; TOP: 22px";
            return @__ctrl;
        }
        
        private System.Web.UI.Control @__BuildControlLabel3() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label3 = @__ctrl;
            @__ctrl.ID = "Label3";
            @__ctrl.Attributes.CssStyle.Value = "Z-INDEX: 119; LEFT: 34px; POSITION: absolute; TOP: 27px; TEXT-ALIGN: right";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("15px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("67px", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("DESIGNTIMEDRAGDROP", "26");
            @__ctrl.CssClass = "textStyle";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("项目名称："));
            return @__ctrl;
        }
        
        private System.Web.UI.Control @__BuildControlDivParent() {
            System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Panel();
            this.DivParent = @__ctrl;
            @__ctrl.ID = "DivParent";
            @__ctrl.Attributes.CssStyle.Value = "DISPLAY: block; VISIBILITY: hidden; POSITION: absolute; BACKGROUND-COLOR: transparent";
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("575px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("260px", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("MS_POSITIONING", "GridLayout");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t<DIV class=\"PopWin\" style=\"Z-INDEX: 400; LEFT: 0px; WIDTH: 573px; CURSOR: defau" +
                    "lt; POSITION: absolute; TOP: 0px; HEIGHT: 100%\"\r\n\t\t\t\t\tMS_POSITIONING=\"GridLayout\">\r\n" +
                    "\t\t\t\t\t"));
            System.Web.UI.Control @__ctrl1;
            @__ctrl1 = this.@__BuildControlTxtName();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            System.Web.UI.Control @__ctrl2;
            @__ctrl2 = this.@__BuildControlTxtAlias();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            System.Web.UI.Control @__ctrl3;
            @__ctrl3 = this.@__BuildControlDdlNullable();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            System.Web.UI.Control @__ctrl4;
            @__ctrl4 = this.@__BuildControlLblName();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            System.Web.UI.Control @__ctrl5;
            @__ctrl5 = this.@__BuildControlLblAlias();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            System.Web.UI.Control @__ctrl6;
            @__ctrl6 = this.@__BuildControlLblNullable();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            System.Web.UI.Control @__ctrl7;
            @__ctrl7 = this.@__BuildControlBtnOk();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            System.Web.UI.Control @__ctrl8;
            @__ctrl8 = this.@__BuildControlBtnCancel();
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(base.CreateResourceBasedLiteralControl(0, 350, true));
            System.Web.UI.Control @__ctrl9;
            @__ctrl9 = this.@__BuildControlLblEnum();
            @__parser.AddParsedSubObject(@__ctrl9);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            System.Web.UI.Control @__ctrl10;
            @__ctrl10 = this.@__BuildControlDdlEnum();
            @__parser.AddParsedSubObject(@__ctrl10);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            System.Web.UI.Control @__ctrl11;
            @__ctrl11 = this.@__BuildControlLabel1();
            @__parser.AddParsedSubObject(@__ctrl11);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            System.Web.UI.Control @__ctrl12;
            @__ctrl12 = this.@__BuildControlLabel2();
            @__parser.AddParsedSubObject(@__ctrl12);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            System.Web.UI.Control @__ctrl13;
            @__ctrl13 = this.@__BuildControlTxtLen();
            @__parser.AddParsedSubObject(@__ctrl13);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            System.Web.UI.Control @__ctrl14;
            @__ctrl14 = this.@__BuildControlDdlDataType();
            @__parser.AddParsedSubObject(@__ctrl14);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            System.Web.UI.Control @__ctrl15;
            @__ctrl15 = this.@__BuildControlCbInUse();
            @__parser.AddParsedSubObject(@__ctrl15);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            System.Web.UI.Control @__ctrl16;
            @__ctrl16 = this.@__BuildControlTxtFieldName();
            @__parser.AddParsedSubObject(@__ctrl16);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            System.Web.UI.Control @__ctrl17;
            @__ctrl17 = this.@__BuildControlLabel3();
            @__parser.AddParsedSubObject(@__ctrl17);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</DIV>\r\n\t\t\t"));
            return @__ctrl;
        }
        
        private void @__BuildControlTree(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<LINK href=\"../css/button.css\" rel=\"stylesheet\">\r\n<LINK href=\"../css/Common.cs" +
                    "s\" rel=\"stylesheet\">\r\n<table width=\"100%\" height=\"100%\" style=\"Z-INDEX: 1000; LEFT:" +
                    " 0px; WIDTH: 100%; POSITION: absolute; TOP: 0px; HEIGHT: 100%\">\r\n\t<tr>\r\n\t\t<td>" +
                    "\r\n\t\t\t"));
            System.Web.UI.Control @__ctrl1;
            @__ctrl1 = this.@__BuildControlifr_DivParent();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            System.Web.UI.Control @__ctrl2;
            @__ctrl2 = this.@__BuildControlDivParent();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t</td>\r\n\t</tr>\r\n</table>\r\n"));
        }
        
        protected override void FrameworkInitialize() {
            base.SetStringResourcePointer(__stringResource, 350);
            this.@__BuildControlTree(this);
        }
        
        private static bool __initialized = false;
    }
}
