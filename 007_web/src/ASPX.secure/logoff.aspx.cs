/*
 * A logoff page whose behavior comes from its base class. This part only builds static markup
 * around an empty form that posts back, and the class implements IRequiresSessionState so session
 * state is available to it.
 */
namespace ASPX.secure
{
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Data.OleDb;

	using Fetch.WebControls;

	using Salary.Purview;
	using Salary.DataModi;
	using Salary.Common;
	using Salary.Rule;

	using WebApp.Web.Compilation.Runtime;

	/// <summary>
	///		注销页面。
	/// </summary>
	public class logoff_aspx:Salary.Web.Secure.Logout, System.Web.SessionState.IRequiresSessionState
	{
		protected HtmlForm Form1;

		private static object stringResource;
		private static bool initialized = false;

		public logoff_aspx()
		{
			if (!initialized)
			{
				// Read on first construction and shared by all instances.
				stringResource = CompiledControlManager.ReadStringResource(typeof(logoff_aspx), 3771, 242);
				initialized = true;
			}
		}

		protected override bool SupportAutoEvents
		{
			get { return false; }
		}

		public override string TemplateSourceDirectory
		{
			get { return RuntimeUtils.GetFullVirtualPath("Secure"); }
		}

		protected override void FrameworkInitialize()
		{
			SetStringResourcePointer(stringResource, 449);
			BuildControlTree();
			// This is set after the tree is built. With it on, view state carries a keyed hash
			// that ASP.NET checks on postback, and altered view state is rejected.
			EnableViewStateMac = true;
		}

		private void BuildControlTree()
		{
			IParserAccessor parser = this;
			parser.AddParsedSubObject(CreateResourceBasedLiteralControl(0, 449, false));
			parser.AddParsedSubObject(BuildForm());
			parser.AddParsedSubObject(new LiteralControl("\r\n\t</body>\r\n</HTML>\r\n"));
		}

		private HtmlForm BuildForm()
		{
			HtmlForm form = new HtmlForm();
			Form1 = form;
			form.ID = "Form1";
			form.Method = "post";
			IParserAccessor parser = form;
			parser.AddParsedSubObject(new LiteralControl("\r\n\t\t"));
			return form;
		}
	}
}
