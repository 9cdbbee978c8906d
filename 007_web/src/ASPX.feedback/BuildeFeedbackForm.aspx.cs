/*
 * Builds the feedback report page: a posted form with a label, a report-type dropdown, a hidden
 * button that starts data generation on the client, and a hidden modal dialog. A resource slice
 * comes before the form and a script block after it. The first construction loads the string
 * resource and records the source files the page depends on. FrameworkInitialize then builds the
 * tree, attaches those dependencies and turns on the view state MAC. IRequiresSessionState gives
 * the page read and write access to session state.
 */
namespace ASPX.feedback{
	
	[System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
	public class buildefeedbackform_aspx : Salary.Web.Feedback.BuildeFeedbackForm, System.Web.SessionState.IRequiresSessionState {
		
		/// <summary>
		/// __BuildControlForm1 assigns this field, and __BuildControlTree then adds it to the page.
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		
		private static bool __initialized = false;
		
		private static object __stringResource;
		
		/// <summary>
		/// Built once inside the __initialized block and shared by every instance;
		/// FrameworkInitialize assigns it to FileDependencies.
		/// </summary>
		private static System.Collections.ArrayList __fileDependencies;
		
		public buildefeedbackform_aspx() {
			if ((__initialized == false)) {
				__stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(buildefeedbackform_aspx), 3771, 187);
				System.Collections.ArrayList dependencies;
				dependencies = new System.Collections.ArrayList();
				dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web\\Common\\SelectItems.ascx");
				dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web\\Common\\Etype\\EtypeSele" +
						"cter.ascx");
				dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web\\bin\\Fetch.WebControls.DLL");
				dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web\\Feedback\\BuildeFeedbackForm.as" +
						"px");
				dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web\\Common\\SelectItemCover.ascx");
				dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web\\bin\\Salary.Web.DLL");
				__fileDependencies = dependencies;
				__initialized = true;
			}
			// This runs for every instance, outside the one-time block. ScriptTimeout is in
			// seconds, so 30000000 is about 347 days.
			this.Server.ScriptTimeout = 30000000;
		}
		
		protected override bool SupportAutoEvents {
			get {
				return false;
			}
		}
		
		public override string TemplateSourceDirectory {
			get {
				return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Feedback");
			}
		}
		
		private System.Web.UI.Control __BuildControlFeedbackFrameList() {
			System.Web.UI.WebControls.DropDownList @__ctrl;
			@__ctrl = new System.Web.UI.WebControls.DropDownList();
			this.FeedbackFrameList = @__ctrl;
			@__ctrl.ID = "FeedbackFrameList";
			((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 103; LEFT: 140px; POSITION: absolute; TOP: 88px");
			// At left 140px with width 240px, the list ends at 380px, leaving 4px before
			// TextButton1 at left 384px.
			@__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("240px", System.Globalization.CultureInfo.InvariantCulture);
			return @__ctrl;
		}
		
		private System.Web.UI.Control __BuildControlTextButton1() {
			Fetch.WebControls.TextButton @__ctrl;
			@__ctrl = new Fetch.WebControls.TextButton();
			this.TextButton1 = @__ctrl;
			@__ctrl.ID = "TextButton1";
			((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 105; LEFT: 384px; POSITION: absolute; TOP: 88px");
			@__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("96px", System.Globalization.CultureInfo.InvariantCulture);
			// Calls ttt0 and then MasterDispWait with a please-wait message; the empty catch
			// swallows any error, including a missing function.
			@__ctrl.ClientScript = "try{ttt0();MasterDispWait(\'正在生成数据，请等待...\');}catch(e){};";
			// A control whose Visible is false is not rendered, so this button appears only if
			// other code sets it visible.
			@__ctrl.Visible = false;
			System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
			@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("生成上报数据"));
			return @__ctrl;
		}
		
		private System.Web.UI.Control __BuildControlModalDialog2() {
			Fetch.WebControls.ModalDialog @__ctrl;
			@__ctrl = new Fetch.WebControls.ModalDialog();
			this.ModalDialog2 = @__ctrl;
			@__ctrl.ID = "ModalDialog2";
			// The dialog is hidden the same way and renders only after Visible is set true.
			@__ctrl.Visible = false;
			return @__ctrl;
		}
		
		private System.Web.UI.Control __BuildControlForm1() {
			System.Web.UI.HtmlControls.HtmlForm @__ctrl;
			@__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
			this.Form1 = @__ctrl;
			@__ctrl.ID = "Form1";
			@__ctrl.Method = "post";
			System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
			@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t<FONT face=\"宋体\">&nbsp;\r\n\t\t\t\t<SPAN style=\"Z-INDEX: 104; LEFT: 44px; WIDTH" +
						": 96px; POSITION: absolute; TOP: 92px; HEIGHT: 18px\">\r\n\t\t\t\t\t<FONT size=\"2\">" +
						"选择上报类型：</FONT></SPAN>\r\n\t\t\t\t"));
			this.__BuildControlFeedbackFrameList();
			@__parser.AddParsedSubObject(this.FeedbackFrameList);
			this.__BuildControlTextButton1();
			@__parser.AddParsedSubObject(this.TextButton1);
			@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
			this.__BuildControlModalDialog2();
			@__parser.AddParsedSubObject(this.ModalDialog2);
			@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</FONT>"));
			return @__ctrl;
		}
		
		private void __BuildControlTree(System.Web.UI.Control @__ctrl) {
			System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
			// The slice from 0 to 451 holds all markup before the form, and its length matches the
			// 451 passed in FrameworkInitialize.
			@__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 451, false));
			this.__BuildControlForm1();
			@__parser.AddParsedSubObject(this.Form1);
			// After the form, this defines the ttt0 function that TextButton1's script calls,
			// which reads a page-level taskId, and then closes body and HTML.
			@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t<script>\r\n\tfunction ttt0()\r\n\t{\r\n\t\tif(taskId!=\"\")\r\n\t\t{\r\n\t\t\t//wind" +
						"ow.showModelessDialog(ApplicationRootPath+\"/Common/BackgroundTaskMontor.asp" +
						"x?btaskId=\"+taskId,\"\",\"status:no;scroll=no;help=no;edge=sunken;\")\r\n\t\t}\r\n\t}\r\n\t" +
						"\t</script>\r\n\t</body>\r\n</HTML>\r\n"));
		}
		
		protected override void FrameworkInitialize() {
			this.SetStringResourcePointer(__stringResource, 451);
			this.__BuildControlTree(this);
			// Attached after the tree is built, from the list filled in the constructor's one-time
			// block.
			this.FileDependencies = __fileDependencies;
			// View state posted back is checked against its message authentication code, and
			// altered view state is rejected.
			this.EnableViewStateMac = true;
		}
		
		/// <summary>
		/// Returns a fixed value instead of computing one, so every instance of this page type
		/// reports the same hash.
		/// </summary>
		public override int GetTypeHashCode() {
			return 1961577746;
		}
	}
}
