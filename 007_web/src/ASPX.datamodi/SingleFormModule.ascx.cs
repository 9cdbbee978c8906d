/*
 * Builds the single-form editing module: a hidden TxtXml input, a scrolling panel with Save and
 * Reset buttons, and an XML data island filled by the Xml1 control. One literal slice of the
 * string resource follows. FrameworkInitialize registers that resource before building the tree.
 */
namespace ASPX.datamodi{
	
	[System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
	public class singleformmodule_ascx : Salary.Web.DataModi.SingleFormModule {
		
		/// <summary>
		/// Read on first construction only; every later instance reuses the static
		/// __stringResource.
		/// </summary>
		private static bool __initialized = false;
		
		private static object __stringResource;
		
		public singleformmodule_ascx() {
			if ((__initialized == false)) {
				__stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(singleformmodule_ascx), 3771, 186);
				__initialized = true;
			}
		}
		
		/// <summary>
		/// False means event handlers are attached explicitly, not wired by method name.
		/// </summary>
		protected override bool SupportAutoEvents {
			get {
				return false;
			}
		}
		
		public override string TemplateSourceDirectory {
			get {
				return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("DataModi");
			}
		}
		
		private System.Web.UI.Control __BuildControlBtnOk() {
			Fetch.WebControls.TextButton @__ctrl;
			@__ctrl = new Fetch.WebControls.TextButton();
			this.BtnOk = @__ctrl;
			@__ctrl.ID = "BtnOk";
			((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "LEFT: 5px; POSITION: absolute; TOP: 1px");
			// Clears __DataModied before calling submitform(), so the flag is already false when
			// submission starts.
			@__ctrl.ClientScript = "__DataModied=false;submitform();return";
			System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
			@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("保存"));
			return @__ctrl;
		}
		
		private System.Web.UI.Control __BuildControlBtnReset() {
			Fetch.WebControls.TextButton @__ctrl;
			@__ctrl = new Fetch.WebControls.TextButton();
			this.BtnReset = @__ctrl;
			@__ctrl.ID = "BtnReset";
			((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "LEFT: 5px; POSITION: absolute; TOP: 24px");
			// A refusal to discard changes stops the script with __DataModied still set; otherwise
			// the flag is cleared.
			@__ctrl.ClientScript = "if(__DataModied){if(!window.confirm(\'确认要放弃修改？\'))return;};__DataModied=false;";
			System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
			@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("重置"));
			return @__ctrl;
		}
		
		/// <summary>
		/// BtnOk at top 1px and BtnReset at top 24px stack inside this panel, which fills its
		/// container and scrolls when its content overflows.
		/// </summary>
		private System.Web.UI.Control __BuildControlPanel1() {
			System.Web.UI.WebControls.Panel @__ctrl;
			@__ctrl = new System.Web.UI.WebControls.Panel();
			this.Panel1 = @__ctrl;
			@__ctrl.ID = "Panel1";
			((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "OVERFLOW: auto; LINE-HEIGHT: 22px");
			@__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
			@__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
			@__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
			this.__BuildControlBtnOk();
			System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
			@__parser.AddParsedSubObject(this.BtnOk);
			this.__BuildControlBtnReset();
			@__parser.AddParsedSubObject(this.BtnReset);
			@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
			return @__ctrl;
		}
		
		private System.Web.UI.Control __BuildControlXml1() {
			System.Web.UI.WebControls.Xml @__ctrl;
			@__ctrl = new System.Web.UI.WebControls.Xml();
			this.Xml1 = @__ctrl;
			@__ctrl.ID = "Xml1";
			return @__ctrl;
		}
		
		private void __BuildControlTree(System.Web.UI.Control @__ctrl) {
			System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
			@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<INPUT id=\"TxtXml\" type=\"hidden\" name=\"TxtXml\">\r\n"));
			this.__BuildControlPanel1();
			@__parser.AddParsedSubObject(this.Panel1);
			// This literal opens the oXML element before Xml1 is added, so Xml1's output lands
			// inside the data island.
			@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<XML id=\"oXML\">\r\n\t"));
			this.__BuildControlXml1();
			@__parser.AddParsedSubObject(this.Xml1);
			@__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 951, false));
		}
		
		protected override void FrameworkInitialize() {
			// The length 951 equals the single slice from 0 to 951 that __BuildControlTree reads.
			this.SetStringResourcePointer(__stringResource, 951);
			this.__BuildControlTree(this);
		}
	}
}
