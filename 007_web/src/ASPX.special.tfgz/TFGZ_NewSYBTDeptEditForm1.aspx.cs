/*
 * Builds the control tree for a page that assigns departments to a setting chosen on an earlier
 * page, which BtnReturn leads back to. A search box, with a drop-down that picks "DeptName" or
 * "DeptID" as the search key, sits above the department list boxes. lbAllDepts and lbNosetDepts
 * are on the left and lbDepts on the right, with the "添加——>" and "<——移除" buttons between them. The
 * inherited NewSYBTDeptEditForm class holds the behaviour. FrameworkInitialize sets the string
 * resource pointer and then calls __BuildControlTree, which builds Form1 with the toolbar, list
 * boxes, labels and search controls in render order. Static resource and dependency data load
 * once, on first construction.
 */
namespace ASPX.special.tfgz
{
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	
	
	/// <summary>
	/// IRequiresSessionState gives this page read-write session access on each request.
	/// </summary>
	[System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
	public class newsybtdepteditform_aspx : Salary.Web.Special.TFGZ.NewSYBTDeptEditForm, System.Web.SessionState.IRequiresSessionState {
		
		/// <summary>
		/// The single server form, assigned in __BuildControlForm1; every list box and button posts
		/// through it.
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		
		/// <summary>
		/// Loaded once by the constructor and then registered with SetStringResourcePointer, so the
		/// page can cut static HTML from it.
		/// </summary>
		private static object __stringResource;
		
		private static System.Collections.ArrayList __fileDependencies;
		
		/// <summary>
		/// The __initialized guard keeps the resource read and the dependency list to the first
		/// instance; later instances share the static fields.
		/// </summary>
		public newsybtdepteditform_aspx() {
			if ((global::ASPX.special.tfgz.newsybtdepteditform_aspx.__initialized == false)) {
				global::ASPX.special.tfgz.newsybtdepteditform_aspx.__stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(global::ASPX.special.tfgz.newsybtdepteditform_aspx), 3771, 261);
				System.Collections.ArrayList dependencies = new System.Collections.ArrayList();
				dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Special\TFGZ\NewSYBTDeptEditForm.aspx");
				global::ASPX.special.tfgz.newsybtdepteditform_aspx.__fileDependencies = dependencies;
				global::ASPX.special.tfgz.newsybtdepteditform_aspx.__initialized = true;
			}
			// ScriptTimeout counts seconds: 30000000 s is about 347 days, so long-running requests
			// are effectively never cut off.
			this.Server.ScriptTimeout = 30000000;
		}
		
		/// <summary>
		/// With auto events off, methods are not bound to page events by name and handlers must be
		/// attached explicitly.
		/// </summary>
		protected override bool SupportAutoEvents {
			get {
				return false;
			}
		}
		
		/// <summary>
		/// Relative paths in this page are resolved against the directory this property returns.
		/// </summary>
		public override string TemplateSourceDirectory {
			get {
				return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Special/TFGZ");
			}
		}
		
		/// <summary>
		/// ToolBarSeparation has no settings here beyond its ID; it comes before BtnReturn in the
		/// toolbar span.
		/// </summary>
		private System.Web.UI.Control __BuildControlToolbarseparation1() {
			Fetch.WebControls.ToolBarSeparation @__ctrl;
			@__ctrl = new Fetch.WebControls.ToolBarSeparation();
			this.Toolbarseparation1 = @__ctrl;
			@__ctrl.ID = "Toolbarseparation1";
			return @__ctrl;
		}
		
		/// <summary>
		/// The inline style, CssClass, image URL, tooltip and text are set directly on this toolbar
		/// button; its tooltip and text point back to the setting page.
		/// </summary>
		private System.Web.UI.Control __BuildControlBtnReturn() {
			Fetch.WebControls.ImageTextButton @__ctrl;
			@__ctrl = new Fetch.WebControls.ImageTextButton();
			this.BtnReturn = @__ctrl;
			@__ctrl.ID = "BtnReturn";
			@__ctrl.Attributes["style"] = "font-color: black";
			@__ctrl.Width = new System.Web.UI.WebControls.Unit("110px", System.Globalization.CultureInfo.InvariantCulture);
			@__ctrl.CssClass = "btnImgInToolBar";
			@__ctrl.ToolTip = "返回补贴种类设置";
			@__ctrl.ImageUrl = "/images/infragistics/go.gif";
			@__ctrl.Text = "返回设置补贴种类";
			@__ctrl.Height = new System.Web.UI.WebControls.Unit("24px", System.Globalization.CultureInfo.InvariantCulture);
			return @__ctrl;
		}
		
		private System.Web.UI.Control __BuildControlToolBarSeparation2() {
			Fetch.WebControls.ToolBarSeparation @__ctrl;
			@__ctrl = new Fetch.WebControls.ToolBarSeparation();
			this.ToolBarSeparation2 = @__ctrl;
			@__ctrl.ID = "ToolBarSeparation2";
			return @__ctrl;
		}
		
		/// <summary>
		/// AutoPostBack makes each selection change in this list submit the form at once, so the
		/// server can react to the picked department.
		/// </summary>
		private System.Web.UI.Control __BuildControllbAllDepts() {
			System.Web.UI.WebControls.ListBox @__ctrl;
			@__ctrl = new System.Web.UI.WebControls.ListBox();
			this.lbAllDepts = @__ctrl;
			@__ctrl.ID = "lbAllDepts";
			@__ctrl.Attributes["style"] = "Z-INDEX: 102; LEFT: 75px; POSITION: absolute; TOP: 115px";
			@__ctrl.Height = new System.Web.UI.WebControls.Unit("144px", System.Globalization.CultureInfo.InvariantCulture);
			@__ctrl.Width = new System.Web.UI.WebControls.Unit("302px", System.Globalization.CultureInfo.InvariantCulture);
			@__ctrl.AutoPostBack = true;
			return @__ctrl;
		}
		
		/// <summary>
		/// This label gets no text here, so it renders empty until code sets Text; lbcout1 and
		/// lbcout2 are the same.
		/// </summary>
		private System.Web.UI.Control __BuildControllbcout3() {
			System.Web.UI.WebControls.Label @__ctrl;
			@__ctrl = new System.Web.UI.WebControls.Label();
			this.lbcout3 = @__ctrl;
			@__ctrl.ID = "lbcout3";
			@__ctrl.Attributes["style"] = "Z-INDEX: 111; LEFT: 256px; POSITION: absolute; TOP: 270px";
			return @__ctrl;
		}
		
		/// <summary>
		/// The second left-hand list sits below lbAllDepts (TOP 295px against 115px) and also posts
		/// back when its selection changes.
		/// </summary>
		private System.Web.UI.Control __BuildControllbNosetDepts() {
			System.Web.UI.WebControls.ListBox @__ctrl;
			@__ctrl = new System.Web.UI.WebControls.ListBox();
			this.lbNosetDepts = @__ctrl;
			@__ctrl.ID = "lbNosetDepts";
			@__ctrl.Attributes["style"] = "Z-INDEX: 110; LEFT: 75px; POSITION: absolute; TOP: 295px";
			@__ctrl.Width = new System.Web.UI.WebControls.Unit("302px", System.Globalization.CultureInfo.InvariantCulture);
			@__ctrl.Height = new System.Web.UI.WebControls.Unit("145px", System.Globalization.CultureInfo.InvariantCulture);
			@__ctrl.AutoPostBack = true;
			return @__ctrl;
		}
		
		private System.Web.UI.Control __BuildControllbcout2() {
			System.Web.UI.WebControls.Label @__ctrl;
			@__ctrl = new System.Web.UI.WebControls.Label();
			this.lbcout2 = @__ctrl;
			@__ctrl.ID = "lbcout2";
			@__ctrl.Attributes["style"] = "Z-INDEX: 108; LEFT: 655px; POSITION: absolute; TOP: 110px";
			return @__ctrl;
		}
		
		/// <summary>
		/// The right-hand list is taller (305px) and spans the height of both left lists; it posts
		/// back on selection as well.
		/// </summary>
		private System.Web.UI.Control __BuildControllbDepts() {
			System.Web.UI.WebControls.ListBox @__ctrl;
			@__ctrl = new System.Web.UI.WebControls.ListBox();
			this.lbDepts = @__ctrl;
			@__ctrl.ID = "lbDepts";
			@__ctrl.Attributes["style"] = "Z-INDEX: 103; LEFT: 485px; POSITION: absolute; TOP: 135px";
			@__ctrl.Height = new System.Web.UI.WebControls.Unit("305px", System.Globalization.CultureInfo.InvariantCulture);
			@__ctrl.Width = new System.Web.UI.WebControls.Unit("310px", System.Globalization.CultureInfo.InvariantCulture);
			@__ctrl.AutoPostBack = true;
			return @__ctrl;
		}
		
		/// <summary>
		/// Button1 sits between the left and right lists and, by its text, adds to the right list;
		/// a Button posts the form on click by default.
		/// </summary>
		private System.Web.UI.Control __BuildControlButton1() {
			System.Web.UI.WebControls.Button @__ctrl;
			@__ctrl = new System.Web.UI.WebControls.Button();
			this.Button1 = @__ctrl;
			@__ctrl.ID = "Button1";
			@__ctrl.Attributes["style"] = "Z-INDEX: 105; LEFT: 385px; POSITION: absolute; TOP: 220px";
			@__ctrl.Text = "添加——>";
			return @__ctrl;
		}
		
		/// <summary>
		/// Button2 is 75px below Button1 in the same column and, by its text, removes from the
		/// right list.
		/// </summary>
		private System.Web.UI.Control __BuildControlButton2() {
			System.Web.UI.WebControls.Button @__ctrl;
			@__ctrl = new System.Web.UI.WebControls.Button();
			this.Button2 = @__ctrl;
			@__ctrl.ID = "Button2";
			@__ctrl.Attributes["style"] = "Z-INDEX: 106; LEFT: 385px; POSITION: absolute; TOP: 295px";
			@__ctrl.Text = "<——移除";
			return @__ctrl;
		}
		
		private System.Web.UI.Control __BuildControllbcout1() {
			System.Web.UI.WebControls.Label @__ctrl;
			@__ctrl = new System.Web.UI.WebControls.Label();
			this.lbcout1 = @__ctrl;
			@__ctrl.ID = "lbcout1";
			@__ctrl.Attributes["style"] = "Z-INDEX: 107; LEFT: 270px; POSITION: absolute; TOP: 90px";
			return @__ctrl;
		}
		
		private System.Web.UI.Control __BuildControllbname() {
			System.Web.UI.WebControls.Label @__ctrl;
			@__ctrl = new System.Web.UI.WebControls.Label();
			this.lbname = @__ctrl;
			@__ctrl.ID = "lbname";
			@__ctrl.Attributes["style"] = "Z-INDEX: 109; LEFT: 550px; POSITION: absolute; TOP: 85px";
			@__ctrl.Width = new System.Web.UI.WebControls.Unit("225px", System.Globalization.CultureInfo.InvariantCulture);
			return @__ctrl;
		}
		
		/// <summary>
		/// Holds the search text; its meaning is set by ddlistNameAndID and it is submitted by
		/// BtnSearch.
		/// </summary>
		private System.Web.UI.Control __BuildControltbDeptNameOrID() {
			System.Web.UI.WebControls.TextBox @__ctrl;
			@__ctrl = new System.Web.UI.WebControls.TextBox();
			this.tbDeptNameOrID = @__ctrl;
			@__ctrl.ID = "tbDeptNameOrID";
			@__ctrl.Attributes["style"] = "Z-INDEX: 119; LEFT: 135px; POSITION: absolute; TOP: 50px";
			@__ctrl.Height = new System.Web.UI.WebControls.Unit("20px", System.Globalization.CultureInfo.InvariantCulture);
			@__ctrl.Width = new System.Web.UI.WebControls.Unit("160px", System.Globalization.CultureInfo.InvariantCulture);
			return @__ctrl;
		}
		
		private System.Web.UI.WebControls.ListItem __control3;
		
		/// <summary>
		/// The shown text is "单位名称" and the posted Value is "DeptName", so code that reads
		/// SelectedValue sees the English key rather than the label.
		/// </summary>
		private void __BuildControl__control3() {
			System.Web.UI.WebControls.ListItem @__ctrl;
			@__ctrl = new System.Web.UI.WebControls.ListItem();
			this.__control3 = @__ctrl;
			@__ctrl.Value = "DeptName";
			System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("单位名称"));
		}
		
		private System.Web.UI.WebControls.ListItem __control4;
		
		private void __BuildControl__control4() {
			System.Web.UI.WebControls.ListItem @__ctrl;
			@__ctrl = new System.Web.UI.WebControls.ListItem();
			this.__control4 = @__ctrl;
			@__ctrl.Value = "DeptID";
			System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("单位ID"));
		}
		
		private System.Web.UI.WebControls.ListItemCollection __control2;
		
		/// <summary>
		/// DeptName is added before DeptID, so name search is the default when nothing is selected.
		/// </summary>
		private void __BuildControl__control2(System.Web.UI.WebControls.ListItemCollection __ctrl) {
			this.__BuildControl__control3();
			__ctrl.Add(this.__control3);
			this.__BuildControl__control4();
			__ctrl.Add(this.__control4);
		}
		
		/// <summary>
		/// Unlike the list boxes, this drop-down does not post back, so its choice takes effect
		/// only when the form is submitted, such as by BtnSearch.
		/// </summary>
		private System.Web.UI.Control __BuildControlddlistNameAndID() {
			System.Web.UI.WebControls.DropDownList @__ctrl;
			@__ctrl = new System.Web.UI.WebControls.DropDownList();
			this.ddlistNameAndID = @__ctrl;
			@__ctrl.ID = "ddlistNameAndID";
			@__ctrl.Attributes["style"] = "Z-INDEX: 120; LEFT: 300px; POSITION: absolute; TOP: 50px";
			@__ctrl.Height = new System.Web.UI.WebControls.Unit("20px", System.Globalization.CultureInfo.InvariantCulture);
			@__ctrl.Width = new System.Web.UI.WebControls.Unit("75px", System.Globalization.CultureInfo.InvariantCulture);
			this.__BuildControl__control2(@__ctrl.Items);
			return @__ctrl;
		}
		
		/// <summary>
		/// BtnSearch is placed to the right of the text box and key drop-down, at the same TOP of
		/// 50px.
		/// </summary>
		private System.Web.UI.Control __BuildControlBtnSearch() {
			System.Web.UI.WebControls.Button @__ctrl;
			@__ctrl = new System.Web.UI.WebControls.Button();
			this.BtnSearch = @__ctrl;
			@__ctrl.ID = "BtnSearch";
			@__ctrl.Attributes["style"] = "Z-INDEX: 121; LEFT: 380px; POSITION: absolute; TOP: 50px";
			@__ctrl.Text = "搜索";
			@__ctrl.Width = new System.Web.UI.WebControls.Unit("91px", System.Globalization.CultureInfo.InvariantCulture);
			return @__ctrl;
		}
		
		/// <summary>
		/// Controls are attached in document order between static HTML slices; moving a call moves
		/// where that control renders inside the form.
		/// </summary>
		private System.Web.UI.Control __BuildControlForm1() {
			System.Web.UI.HtmlControls.HtmlForm @__ctrl;
			@__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
			this.Form1 = @__ctrl;
			@__ctrl.ID = "Form1";
			@__ctrl.Method = "post";
			System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t<SPAN class=\"toolBarContainer\" style=\"Z-INDEX: 101; WIDTH: 100%; HEIGHT: 30px" +
						"\">\r\n\t\t\t\t"));
			this.__BuildControlToolbarseparation1();
			__parser.AddParsedSubObject(this.Toolbarseparation1);
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
			this.__BuildControlBtnReturn();
			__parser.AddParsedSubObject(this.BtnReturn);
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
			this.__BuildControlToolBarSeparation2();
			__parser.AddParsedSubObject(this.ToolBarSeparation2);
			// Resource slices run on from one another: 0+322=322, 322+908=1230, 1230+322=1552,
			// 1552+850=2402; the outer 2402+1999=4401 ends at the pointer size set in
			// FrameworkInitialize.
			__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 322, false));
			this.__BuildControllbAllDepts();
			__parser.AddParsedSubObject(this.lbAllDepts);
			__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(322, 908, false));
			this.__BuildControllbcout3();
			__parser.AddParsedSubObject(this.lbcout3);
			__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1230, 322, false));
			this.__BuildControllbNosetDepts();
			__parser.AddParsedSubObject(this.lbNosetDepts);
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
			this.__BuildControllbcout2();
			__parser.AddParsedSubObject(this.lbcout2);
			// lbDepts, Button1 and Button2 follow with no literal between them; their absolute
			// positions, not their order, set where they appear.
			this.__BuildControllbDepts();
			__parser.AddParsedSubObject(this.lbDepts);
			this.__BuildControlButton1();
			__parser.AddParsedSubObject(this.Button1);
			this.__BuildControlButton2();
			__parser.AddParsedSubObject(this.Button2);
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
			this.__BuildControllbcout1();
			__parser.AddParsedSubObject(this.lbcout1);
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
			this.__BuildControllbname();
			__parser.AddParsedSubObject(this.lbname);
			__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1552, 850, false));
			this.__BuildControltbDeptNameOrID();
			__parser.AddParsedSubObject(this.tbDeptNameOrID);
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
			this.__BuildControlddlistNameAndID();
			__parser.AddParsedSubObject(this.ddlistNameAndID);
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
			this.__BuildControlBtnSearch();
			__parser.AddParsedSubObject(this.BtnSearch);
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t</FONT>\r\n\t\t"));
			return @__ctrl;
		}
		
		/// <summary>
		/// The page's children are the head HTML slice, then Form1, then the closing body and html
		/// tags.
		/// </summary>
		private void __BuildControlTree(System.Web.UI.Control __ctrl) {
			System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
			__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(2402, 1999, false));
			this.__BuildControlForm1();
			__parser.AddParsedSubObject(this.Form1);
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t</body>\r\n</HTML>\r\n"));
		}
		
		/// <summary>
		/// The resource pointer must be set before __BuildControlTree runs, because every
		/// resource-based literal reads from it.
		/// </summary>
		protected override void FrameworkInitialize() {
			this.SetStringResourcePointer(global::ASPX.special.tfgz.newsybtdepteditform_aspx.__stringResource, 4401);
			this.__BuildControlTree(this);
			this.FileDependencies = global::ASPX.special.tfgz.newsybtdepteditform_aspx.__fileDependencies;
			// Turns on the view-state MAC, so postbacks with altered view state fail validation.
			this.EnableViewStateMac = true;
		}
		
		/// <summary>
		/// ASP.NET uses this fixed type hash when it validates posted view state for this page.
		/// </summary>
		public override int GetTypeHashCode() {
			return 855068062;
		}
		/// <summary>
		/// Becomes true after the first constructor run and stays so for the AppDomain's lifetime.
		/// </summary>
		private static bool __initialized = false;
	}
}
