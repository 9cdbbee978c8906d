/*
 * Provides an expression-editing user control that fills its pick lists on the server and hands
 * the expression to client script. On each load it loads the enum list and, on the first request
 * only, copies it into the dropdown. It then binds the fixed keywords and a function list. That
 * list holds the SQL or the JavaScript functions, chosen by the translater's style, followed by
 * every precondition name. At prerender it registers the editor's CSS and script and a startup
 * block. This block seeds the client editor from two hidden fields and writes the edited values
 * back to them before TextButton1 posts. The translater is created in OnInit, so ExpressionStyle
 * works only after init.
 */
namespace Salary.Web.AjaxNet
{
	using System;
	using System.Web.UI.WebControls;
	using Salary.Common.Expression;
	using Fetch.Common;
	using Salary.Common.Context;

	/// <summary>
	///		ExpressionEditor 的摘要说明。
	/// </summary>
	public class AjaxExpressionEditor : System.Web.UI.UserControl,Jordao.MasterPages.ITopControl
	{	
		private Fetch.Common.NameValueCollection _Keywords;
		/// <summary>
		/// Created in OnInit from a WebContext on the page; ExpressionStyle reads and writes
		/// through this field, so touching that property before OnInit dereferences null.
		/// </summary>
		private Translater translater;
		protected System.Web.UI.WebControls.Panel DivParent;
		protected System.Web.UI.WebControls.Repeater RptFunction;
		protected System.Web.UI.WebControls.Repeater RptFixKeyword;
		protected System.Web.UI.WebControls.Repeater RptKeyword;
		protected System.Web.UI.HtmlControls.HtmlGenericControl ExpressionEditor_DivKeywords;
		protected Fetch.WebControls.TextButton TextButton1;
		protected Fetch.WebControls.TextButton TextButton2;
		protected System.Web.UI.HtmlControls.HtmlGenericControl ifr_DivParent;
		protected System.Web.UI.WebControls.Literal TitleBar;
		protected Fetch.WebControls.ImageButton BtnCopy;
		protected Fetch.WebControls.ImageButton BtnPaste;
		protected System.Web.UI.HtmlControls.HtmlInputHidden HidExp;
		protected System.Web.UI.HtmlControls.HtmlInputHidden HidExpDisp;
		protected System.Web.UI.HtmlControls.HtmlInputHidden HidFocus;
		protected System.Web.UI.WebControls.DropDownList DdlEnums;
		protected System.Web.UI.HtmlControls.HtmlGenericControl ExpressionEditor_DivFixKeyword;
		protected System.Web.UI.HtmlControls.HtmlGenericControl oToolTip;
		protected System.Web.UI.HtmlControls.HtmlTable ExpressionEditor_Cover;
        /// <summary>
        /// Combined with the editor suffix only in OnPreRender, so a value set at any point before
        /// rendering still reaches the title bar.
        /// </summary>
        public String Title = "";

		/// <summary>
		/// Pass-through to the translater's style; Page_Load compares it with clientSide to pick
		/// JsFunctions instead of SqlFunctions.
		/// </summary>
		public Salary.Common.Expression.ExpressionStyle ExpressionStyle
		{
			get{return this.translater.expressionStyle;}
			set{this.translater.expressionStyle = value;}
		}

		/// <summary>
		/// Replacing the translater before Page_Load also replaces the style that decides which
		/// function set is listed.
		/// </summary>
		public Salary.Common.Expression.Translater Translater
		{
			get
			{
				return translater;
			}
			set
			{
				translater = value;
			}
		}
		private void Page_Load(object sender, System.EventArgs e)
		{
			// Publishes the application path as the client global ___Root; the fixed key means a
			// second registration under it adds nothing.
			this.Page.RegisterStartupScript("ApplicationRootPath","<script language=JavaScript>var ___Root='"+ this.Page.Request.ApplicationPath+"';</script>");
			// The context is closed as soon as the enums are read, because nothing later in this
			// method needs it.
			Salary.Common.Context.WebContext Context = new Salary.Common.Context.WebContext(this.Page,true);
			Salary.Common.Enum.Enum[]  enums  = Salary.Common.Enum.EnumDataAccess.Enums(Context);
			Context.Close();
			// On postback the dropdown items come back from view state, so adding them again would
			// duplicate every entry.
			if (!this.IsPostBack)
			{
				// A blank entry and the fixed "etype" entry come first; each enum then uses its ID
				// as the value, e.g. ID 5 gives value "5".
				this.DdlEnums.Items.Add(new ListItem("","")); 
				this.DdlEnums.Items.Add(new ListItem("人员类型","etype")); 
				for (int i=0;i<enums.Length;i++)
				{
					this.DdlEnums.Items.Add(new ListItem(enums[i].Name,enums[i].ID.ToString())); 
				}
			}					
			RptFixKeyword.DataSource = Salary.Common.Expression.Translater.FixKeywords;
			RptFixKeyword.DataBind();
            
			// Every style other than clientSide lists the SQL functions.
			if (ExpressionStyle != ExpressionStyle.clientSide)
			{
				NameValueCollection collection = new Fetch.Common.NameValueCollection();
				for(int i=0;i<Salary.Common.Expression.Translater.SqlFunctions.Count;i++)
					collection.Add(Salary.Common.Expression.Translater.SqlFunctions[i]);
				for(int i=0;i<Salary.Common.Expression.Expression.PreCondition.Condition.Rows.Count;i++)
				{
					// Each precondition shows its Name and carries the value "PreCondition:" plus
					// that name, e.g. "A" becomes "PreCondition:A", which keeps it apart from
					// function entries.
					NameValue nv = new NameValue((string)Salary.Common.Expression.Expression.PreCondition.Condition.Rows[i]["Name"],"PreCondition:"+(string)Salary.Common.Expression.Expression.PreCondition.Condition.Rows[i]["Name"]);
					collection.Add(nv);
				}
				RptFunction.DataSource = collection;
			}
			else
			{
				NameValueCollection collection = new Fetch.Common.NameValueCollection();
				for(int i=0;i<Salary.Common.Expression.Translater.JsFunctions.Count;i++)
					collection.Add(Salary.Common.Expression.Translater.JsFunctions[i]);
				for(int i=0;i<Salary.Common.Expression.Expression.PreCondition.Condition.Rows.Count;i++)
				{
					NameValue nv = new NameValue((string)Salary.Common.Expression.Expression.PreCondition.Condition.Rows[i]["Name"],"PreCondition:"+(string)Salary.Common.Expression.Expression.PreCondition.Condition.Rows[i]["Name"]);
					collection.Add(nv);
				}
				RptFunction.DataSource = collection;
			}
			RptFunction.DataBind();
		}
		protected override void OnPreRender(EventArgs e)
		{
			this.TitleBar.Text = this.Title+"--表达式编辑器";
			base.OnPreRender (e);
			WebPowerTools.RegistCssFile(this.Page,"/css/Common.css");			
			WebPowerTools.RegistCssFile(this.Page,"/css/button.css");			
			WebPowerTools.RegistScriptFile(this.Page,"/Common/Expression/ExpressionEditor.js");
			// Appending with += keeps any script the button already had, so
			// ExpressionEditor_pre_submit runs on its click before the post.
			this.TextButton1.ClientScript += @"ExpressionEditor_pre_submit();";
			//文本编辑框在客户端初始化
			this.Page.RegisterStartupScript(
				"ExpressionEditorInitBlock",
				"<script>\r\n"+
				"ExpressionEditor_input_expression=Form1.all."+this.HidExp.ClientID+
				".value;\r\n"+
				"ExpressionEditor_input_display=Form1.all."+this.HidExpDisp.ClientID+".value;\r\n"+
				@"function ExpressionEditor_pre_submit()
{
Form1.all." + this.HidExp.ClientID+@".value=ExpressionEditor_returnString();
Form1.all."+this.HidExpDisp.ClientID+@".value=ExpressionEditor_returnString_Display();
}
ExpressionEditor_Init();
function beforePaste(){Form1.all." + this.HidFocus.ClientID+@".value=ExpressionEditor_onFocus;}</script>
"	
				);
		}

		#region Web 窗体设计器生成的代码
		
		protected override void OnInit(EventArgs e)
		{
			// Load is wired to Page_Load here, and the translater is built right after base init,
			// so it exists before Page_Load reads its style.
			InitializeComponent();
			base.OnInit(e);
			translater = new Translater(new WebContext(this.Page));
		}

		private void InitializeComponent()
		{    
		
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

	}
}
