/*
 * Builds the control tree for a page where the user picks a retirement type ("退休", "离休" or "退职")
 * from an auto-posting drop-down. The page also has a date box, a second drop-down and a confirm
 * button, and the logic behind them lives in the inherited NewEmpRetireLTxType class.
 * FrameworkInitialize registers the shared string resource and then calls __BuildControlTree,
 * which builds Form1 and its children in render order. Each build method creates one control,
 * stores it in the matching inherited field, styles it and returns it, so the parent can attach it
 * in sequence. Static resource and dependency data are loaded once, on the first construction, and
 * every later instance reuses them.
 */
namespace ASPX.special.tfgz
{
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	
	
	/// <summary>
	/// Implementing IRequiresSessionState gives each request to this page read-write access to
	/// session state.
	/// </summary>
	[System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
	public class newempretireltxtype_aspx : Salary.Web.Special.TFGZ.NewEmpRetireLTxType, System.Web.SessionState.IRequiresSessionState {
		
		/// <summary>
		/// Set by __BuildControlForm1; it is the only server form, and every input control below
		/// lives inside it.
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		
		/// <summary>
		/// Filled once in the constructor and handed to SetStringResourcePointer, so that
		/// CreateResourceBasedLiteralControl can slice static HTML out of it.
		/// </summary>
		private static object __stringResource;
		
		private static System.Collections.ArrayList __fileDependencies;
		
		/// <summary>
		/// The static setup runs only while __initialized is false, so only the first instance pays
		/// for reading the resource and building the dependency list.
		/// </summary>
		public newempretireltxtype_aspx() {
			if ((global::ASPX.special.tfgz.newempretireltxtype_aspx.__initialized == false)) {
				global::ASPX.special.tfgz.newempretireltxtype_aspx.__stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(global::ASPX.special.tfgz.newempretireltxtype_aspx), 3771, 260);
				System.Collections.ArrayList dependencies = new System.Collections.ArrayList();
				dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Special\TFGZ\NewEmpRetireLTxType.aspx");
				global::ASPX.special.tfgz.newempretireltxtype_aspx.__fileDependencies = dependencies;
				global::ASPX.special.tfgz.newempretireltxtype_aspx.__initialized = true;
			}
			// ScriptTimeout is in seconds, so 30000000 lets one request run for about 347 days
			// (30000000 / 86400 ≈ 347.2) before ASP.NET stops it.
			this.Server.ScriptTimeout = 30000000;
		}
		
		/// <summary>
		/// Returning false turns off name-based auto-wiring such as Page_Load, so any handler must
		/// be attached explicitly to run.
		/// </summary>
		protected override bool SupportAutoEvents {
			get {
				return false;
			}
		}
		
		/// <summary>
		/// ASP.NET resolves relative URLs and paths in this page against the directory returned
		/// here.
		/// </summary>
		public override string TemplateSourceDirectory {
			get {
				return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Special/TFGZ");
			}
		}
		
		/// <summary>
		/// TxType is hidden only by the CSS visibility rule, so it still renders and posts its
		/// value with the form, where code can read or set it.
		/// </summary>
		private System.Web.UI.Control __BuildControlTxType() {
			System.Web.UI.WebControls.TextBox @__ctrl;
			@__ctrl = new System.Web.UI.WebControls.TextBox();
			this.TxType = @__ctrl;
			@__ctrl.ID = "TxType";
			@__ctrl.Attributes["style"] = "VISIBILITY: hidden";
			@__ctrl.Width = new System.Web.UI.WebControls.Unit("76px", System.Globalization.CultureInfo.InvariantCulture);
			@__ctrl.Height = new System.Web.UI.WebControls.Unit("17px", System.Globalization.CultureInfo.InvariantCulture);
			return @__ctrl;
		}
		
		private System.Web.UI.Control __BuildControlLtxDate() {
			System.Web.UI.WebControls.TextBox @__ctrl;
			@__ctrl = new System.Web.UI.WebControls.TextBox();
			this.LtxDate = @__ctrl;
			@__ctrl.ID = "LtxDate";
			@__ctrl.Height = new System.Web.UI.WebControls.Unit("24px", System.Globalization.CultureInfo.InvariantCulture);
			@__ctrl.Width = new System.Web.UI.WebControls.Unit("84px", System.Globalization.CultureInfo.InvariantCulture);
			return @__ctrl;
		}
		
		private System.Web.UI.Control __BuildControlLabel22() {
			System.Web.UI.WebControls.Label @__ctrl;
			@__ctrl = new System.Web.UI.WebControls.Label();
			this.Label22 = @__ctrl;
			@__ctrl.ID = "Label22";
			@__ctrl.Height = new System.Web.UI.WebControls.Unit("24px", System.Globalization.CultureInfo.InvariantCulture);
			@__ctrl.Width = new System.Web.UI.WebControls.Unit("56px", System.Globalization.CultureInfo.InvariantCulture);
			System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t<P style=\"FONT-SIZE: 10pt\">享受离退休待遇</P>\r\n\t\t\t\t"));
			return @__ctrl;
		}
		
		/// <summary>
		/// No items are added here, so this list renders empty unless code adds items at runtime.
		/// </summary>
		private System.Web.UI.Control __BuildControlDropDownList_xsltxdy() {
			System.Web.UI.WebControls.DropDownList @__ctrl;
			@__ctrl = new System.Web.UI.WebControls.DropDownList();
			this.DropDownList_xsltxdy = @__ctrl;
			@__ctrl.ID = "DropDownList_xsltxdy";
			@__ctrl.Height = new System.Web.UI.WebControls.Unit("24px", System.Globalization.CultureInfo.InvariantCulture);
			@__ctrl.Width = new System.Web.UI.WebControls.Unit("97px", System.Globalization.CultureInfo.InvariantCulture);
			return @__ctrl;
		}
		
		private System.Web.UI.Control __BuildControlButton1() {
			System.Web.UI.WebControls.Button @__ctrl;
			@__ctrl = new System.Web.UI.WebControls.Button();
			this.Button1 = @__ctrl;
			@__ctrl.ID = "Button1";
			@__ctrl.Width = new System.Web.UI.WebControls.Unit("64px", System.Globalization.CultureInfo.InvariantCulture);
			@__ctrl.Text = "确定";
			return @__ctrl;
		}
		
		private System.Web.UI.WebControls.ListItem __control3;
		
		/// <summary>
		/// Value and the literal text are both "退休", so the posted SelectedValue matches what the
		/// user sees; the next two items follow the same pattern.
		/// </summary>
		private void __BuildControl__control3() {
			System.Web.UI.WebControls.ListItem @__ctrl;
			@__ctrl = new System.Web.UI.WebControls.ListItem();
			this.__control3 = @__ctrl;
			@__ctrl.Value = "退休";
			System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("退休"));
		}
		
		private System.Web.UI.WebControls.ListItem __control4;
		
		private void __BuildControl__control4() {
			System.Web.UI.WebControls.ListItem @__ctrl;
			@__ctrl = new System.Web.UI.WebControls.ListItem();
			this.__control4 = @__ctrl;
			@__ctrl.Value = "离休";
			System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("离休"));
		}
		
		private System.Web.UI.WebControls.ListItem __control5;
		
		private void __BuildControl__control5() {
			System.Web.UI.WebControls.ListItem @__ctrl;
			@__ctrl = new System.Web.UI.WebControls.ListItem();
			this.__control5 = @__ctrl;
			@__ctrl.Value = "退职";
			System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("退职"));
		}
		
		private System.Web.UI.WebControls.ListItemCollection __control2;
		
		/// <summary>
		/// Items are added in the order 退休, 离休, 退职; with no item marked selected, the first one is
		/// the default on first load.
		/// </summary>
		private void __BuildControl__control2(System.Web.UI.WebControls.ListItemCollection __ctrl) {
			this.__BuildControl__control3();
			__ctrl.Add(this.__control3);
			this.__BuildControl__control4();
			__ctrl.Add(this.__control4);
			this.__BuildControl__control5();
			__ctrl.Add(this.__control5);
		}
		
		/// <summary>
		/// AutoPostBack makes every change of selection submit the form at once, so the server sees
		/// the new type without Button1 being pressed.
		/// </summary>
		private System.Web.UI.Control __BuildControlDropDownList1() {
			System.Web.UI.WebControls.DropDownList @__ctrl;
			@__ctrl = new System.Web.UI.WebControls.DropDownList();
			this.DropDownList1 = @__ctrl;
			@__ctrl.ID = "DropDownList1";
			@__ctrl.Attributes["style"] = "Z-INDEX: 105; LEFT: 172px; POSITION: absolute; TOP: 28px";
			@__ctrl.Width = new System.Web.UI.WebControls.Unit("124px", System.Globalization.CultureInfo.InvariantCulture);
			@__ctrl.Height = new System.Web.UI.WebControls.Unit("28px", System.Globalization.CultureInfo.InvariantCulture);
			@__ctrl.AutoPostBack = true;
			this.__BuildControl__control2(@__ctrl.Items);
			return @__ctrl;
		}
		
		/// <summary>
		/// Children are appended in document order, alternating static HTML with controls;
		/// reordering these calls changes where each control renders.
		/// </summary>
		private System.Web.UI.Control __BuildControlForm1() {
			System.Web.UI.HtmlControls.HtmlForm @__ctrl;
			@__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
			this.Form1 = @__ctrl;
			@__ctrl.ID = "Form1";
			@__ctrl.Method = "post";
			System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
			// Resource slices are (offset, length) pairs that run on from one another: 0+642=642,
			// then 642+3688=4330, and the tree's 4330+741=5071 ends at the pointer size passed in
			// FrameworkInitialize.
			__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 642, false));
			this.__BuildControlTxType();
			__parser.AddParsedSubObject(this.TxType);
			__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(642, 3688, false));
			this.__BuildControlLtxDate();
			__parser.AddParsedSubObject(this.LtxDate);
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<FONT face=\"宋体\">&nbsp;&nbsp;&nbsp;</FONT>\r\n\t\t\t\t"));
			this.__BuildControlLabel22();
			__parser.AddParsedSubObject(this.Label22);
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
			this.__BuildControlDropDownList_xsltxdy();
			__parser.AddParsedSubObject(this.DropDownList_xsltxdy);
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<FONT face=\"宋体\">&nbsp;&nbsp;</FONT>"));
			this.__BuildControlButton1();
			__parser.AddParsedSubObject(this.Button1);
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"</div>
			<DIV style=""DISPLAY: inline; Z-INDEX: 103; LEFT: 20px; WIDTH: 136px; POSITION: absolute; TOP: 28px; HEIGHT: 20px""
				ms_positioning=""FlowLayout"">
				<P style=""FONT-SIZE: 10pt"">选择离退休类型：</P>
			</DIV>
			"));
			this.__BuildControlDropDownList1();
			__parser.AddParsedSubObject(this.DropDownList1);
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
			return @__ctrl;
		}
		
		/// <summary>
		/// The page's own children are the HTML head slice, then Form1, then the closing body and
		/// html tags.
		/// </summary>
		private void __BuildControlTree(System.Web.UI.Control __ctrl) {
			System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
			__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(4330, 741, false));
			this.__BuildControlForm1();
			__parser.AddParsedSubObject(this.Form1);
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t</body>\r\n</HTML>\r\n"));
		}
		
		/// <summary>
		/// The resource pointer must be set before the tree is built, because the resource-based
		/// literal controls read from it.
		/// </summary>
		protected override void FrameworkInitialize() {
			this.SetStringResourcePointer(global::ASPX.special.tfgz.newempretireltxtype_aspx.__stringResource, 5071);
			this.__BuildControlTree(this);
			this.FileDependencies = global::ASPX.special.tfgz.newempretireltxtype_aspx.__fileDependencies;
			// With a view-state MAC on, view state that was changed on the client fails validation
			// on postback.
			this.EnableViewStateMac = true;
		}
		
		/// <summary>
		/// ASP.NET uses this fixed value to identify the page type when it checks posted view
		/// state.
		/// </summary>
		public override int GetTypeHashCode() {
			return 1058211702;
		}
		/// <summary>
		/// Stays true for the lifetime of the AppDomain after the first constructor call.
		/// </summary>
		private static bool __initialized = false;
	}
}
