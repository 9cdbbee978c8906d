/*
 * Builds the fixed control tree for a cover dialog that sits over a page. A full-size table holds
 * a hidden iframe and a hidden panel, both 468 by 185 pixels and both at z-index 400. The panel
 * holds a title label, an embedded single-form module and OK and Cancel buttons, separated by
 * literal slices of one shared string resource. Its buttons read and clear the same page-level
 * __DataModied flag that the embedded module's buttons use.
 */
namespace ASPX.datamodi{
	
	[System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
	public class singleformcovermodule_ascx : Salary.Web.DataModi.SingleFormCoverModule {
		
		/// <summary>
		/// The first constructor call reads the string resource into the static __stringResource,
		/// and later instances reuse it; FrameworkInitialize depends on that field being filled.
		/// </summary>
		private static bool __initialized = false;
		
		private static object __stringResource;
		
		public singleformcovermodule_ascx() {
			if ((__initialized == false)) {
				__stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(singleformcovermodule_ascx), 3771, 185);
				__initialized = true;
			}
		}
		
		/// <summary>
		/// Returning false turns off name-based wiring of events such as Page_Load, so handlers
		/// have to be attached explicitly.
		/// </summary>
		protected override bool SupportAutoEvents {
			get {
				return false;
			}
		}
		
		/// <summary>
		/// Reports the DataModi folder, resolved through RuntimeUtils, as the directory that this
		/// control's relative paths are taken from.
		/// </summary>
		public override string TemplateSourceDirectory {
			get {
				return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("DataModi");
			}
		}
		
		/// <summary>
		/// The builder stores the iframe in ifr_DivParent, and __BuildControlTree adds that field
		/// rather than the return value. Its width 468 and height 185 match PnlMain, so changing
		/// either size means changing both to keep the layers aligned.
		/// </summary>
		private System.Web.UI.Control __BuildControlifr_DivParent() {
			System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
			@__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("iframe");
			this.ifr_DivParent = @__ctrl;
			@__ctrl.ID = "ifr_DivParent";
			((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 400; VISIBILITY: hidden; POSITION: absolute; BACKGROUND-COLOR: transpa" +
					"rent");
			((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("marginWidth", "0");
			((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("marginHeight", "0");
			((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("src", "about:blank");
			((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("frameBorder", "no");
			((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("noResize", "");
			((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("width", "468");
			((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("scrolling", "no");
			((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("height", "185");
			return @__ctrl;
		}
		
		private System.Web.UI.Control __BuildControllblFormName() {
			System.Web.UI.WebControls.Label @__ctrl;
			@__ctrl = new System.Web.UI.WebControls.Label();
			this.lblFormName = @__ctrl;
			@__ctrl.ID = "lblFormName";
			@__ctrl.CssClass = "TitleText";
			return @__ctrl;
		}
		
		/// <summary>
		/// The module is created in code instead of from markup, so InitializeAsUserControl is
		/// called with the host page before its ID and DisplayButton are set.
		/// </summary>
		private System.Web.UI.Control __BuildControlSingleFormModule1() {
			ASPX.datamodi.singleformmodule_ascx @__ctrl;
			@__ctrl = new ASPX.datamodi.singleformmodule_ascx();
			this.SingleFormModule1 = @__ctrl;
			((System.Web.UI.UserControl)(this.SingleFormModule1)).InitializeAsUserControl(this.Page);
			@__ctrl.ID = "SingleFormModule1";
			// The embedded module gets DisplayButton false, and this cover adds its own BtnOk and
			// BtnCancel after it.
			@__ctrl.DisplayButton = false;
			return @__ctrl;
		}
		
		private System.Web.UI.Control __BuildControlBtnOk() {
			Fetch.WebControls.TextButton @__ctrl;
			@__ctrl = new Fetch.WebControls.TextButton();
			this.BtnOk = @__ctrl;
			@__ctrl.ID = "BtnOk";
			((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 102; TEXT-ALIGN: center");
			@__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("98px", System.Globalization.CultureInfo.InvariantCulture);
			// Clears __DataModied first and then returns early if sendXml() returns false, so the
			// flag is already cleared whether or not sending succeeds.
			@__ctrl.ClientScript = "__DataModied=false;if(!sendXml())return";
			System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
			@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("确  认"));
			return @__ctrl;
		}
		
		private System.Web.UI.Control __BuildControlBtnCancel() {
			Fetch.WebControls.TextButton @__ctrl;
			@__ctrl = new Fetch.WebControls.TextButton();
			this.BtnCancel = @__ctrl;
			@__ctrl.ID = "BtnCancel";
			((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 103; TEXT-ALIGN: center");
			@__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("98px", System.Globalization.CultureInfo.InvariantCulture);
			// When __DataModied is set, the user must confirm discarding changes; a refusal
			// returns with the flag still set, and otherwise the flag is cleared.
			@__ctrl.ClientScript = "if(__DataModied){if(!window.confirm(\'确认要放弃修改？\'))return;};__DataModied=false;";
			System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
			@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("取  消"));
			return @__ctrl;
		}
		
		/// <summary>
		/// Each child builder runs before its AddParsedSubObject call, because that call is passed
		/// the field the builder has just set.
		/// </summary>
		private System.Web.UI.Control __BuildControlPnlMain() {
			System.Web.UI.WebControls.Panel @__ctrl;
			@__ctrl = new System.Web.UI.WebControls.Panel();
			this.PnlMain = @__ctrl;
			@__ctrl.ID = "PnlMain";
			((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "DISPLAY: block; Z-INDEX: 400; VISIBILITY: hidden; POSITION: absolute; BACKG" +
					"ROUND-COLOR: transparent");
			@__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("185px", System.Globalization.CultureInfo.InvariantCulture);
			@__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("468px", System.Globalization.CultureInfo.InvariantCulture);
			((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("MS_POSITIONING", "GridLayout");
			System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
			// The slices are contiguous: 0 plus 307 ends at 307, 307 plus 315 ends at 622, and 622
			// plus 374 ends at 996, the length given in FrameworkInitialize. Resizing one slice
			// shifts every later offset.
			@__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 307, true));
			this.__BuildControllblFormName();
			@__parser.AddParsedSubObject(this.lblFormName);
			@__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(307, 315, true));
			this.__BuildControlSingleFormModule1();
			@__parser.AddParsedSubObject(this.SingleFormModule1);
			@__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(622, 374, true));
			this.__BuildControlBtnOk();
			@__parser.AddParsedSubObject(this.BtnOk);
			@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;&nbsp;\r\n\t\t\t\t\t\t\t\t"));
			this.__BuildControlBtnCancel();
			@__parser.AddParsedSubObject(this.BtnCancel);
			// Closes a TD, TR, TABLE and DIV, so the earlier resource slices must leave those
			// elements open around the buttons.
			@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;&nbsp;\r\n\t\t\t\t\t\t\t</TD>\r\n\t\t\t\t\t\t</TR>\r\n\t\t\t\t\t</TABLE>\r\n\t\t\t\t</DIV>\r\n\t\t\t"));
			return @__ctrl;
		}
		
		private void __BuildControlTree(System.Web.UI.Control @__ctrl) {
			System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
			@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<LINK href=\"../css/button.css\" rel=\"stylesheet\">\r\n<LINK href=\"../css/Common.c" +
						"ss\" rel=\"STYLESHEET\">\r\n<table width=\"100%\" height=\"100%\" style=\"Z-INDEX: 1000; LEFT: 0px; WI" +
						"DTH: 100%; POSITION: absolute; TOP: 0px; HEIGHT: 100%\">\r\n\t<tr>\r\n\t\t<td>\r\n\t\t\t"));
			// The iframe is added before PnlMain, so at equal z-index the panel comes later in
			// document order.
			this.__BuildControlifr_DivParent();
			@__parser.AddParsedSubObject(this.ifr_DivParent);
			@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
			this.__BuildControlPnlMain();
			@__parser.AddParsedSubObject(this.PnlMain);
			@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t</td>\r\n\t</tr>\r\n</table>\r\n"));
		}
		
		protected override void FrameworkInitialize() {
			// The resource is registered before __BuildControlTree, because the resource-based
			// literals inside PnlMain read from it.
			this.SetStringResourcePointer(__stringResource, 996);
			this.__BuildControlTree(this);
		}
	}
}
