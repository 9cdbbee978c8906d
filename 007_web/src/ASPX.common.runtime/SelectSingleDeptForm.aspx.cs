/*
 * Builds the page's control tree in code: a header chunk read from a shared string resource, then
 * a post-back form holding one styled text button and a hidden modal dialog, then the closing body
 * and HTML tags. The constructor loads the string resource once per type. FrameworkInitialize
 * registers it, and only then can BuildControlTree cut literal text out of it.
 */
namespace ASPX.common.runtime
{
    using System.Data.SqlClient;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using Salary.Rule;
    using Salary.Common;
    using Salary.DataModi;
    using Salary.Purview;
    using Salary.Web.Common.Runtime;
	using Salary.Web.Common;
	using WebApp.Web.Compilation.Runtime;
	
	
	///<summary>
	///SelectSingleDeptForm
	///
	///ASPX:SelectSingleDeptForm
	///
	///</summary>
	public class selectsingledeptform_aspx : Salary.Web.Common.Runtime.SelectSingleDeptForm, System.Web.SessionState.IRequiresSessionState
	{
	///<summary>
	///控件 Form1。
	///</summary>
	///<remarks>
	///自动生成的字段。
	///若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
	///</remarks>
	protected global::System.Web.UI.HtmlControls.HtmlForm Form1;
	
	/// <summary>
	/// Shared by every instance of this page, filled on the first construction and handed to the
	/// base class by FrameworkInitialize.
	/// </summary>
	private static object stringResource;
	private static bool initialized;
	
	public selectsingledeptform_aspx()
	{
		// Because of this guard the resource is read once per type, not once per request.
		if (!initialized)
		{
			stringResource = CompiledControlManager.ReadStringResource(typeof(selectsingledeptform_aspx), 3771, 148);
			initialized = true;
		}
	}
	
	protected override bool SupportAutoEvents
	{
		get { return false; }
	}
	
	public override string TemplateSourceDirectory
	{
		get { return RuntimeUtils.GetFullVirtualPath("Common/Runtime"); }
	}
	
	private Control BuildBtnDept2()
	{
		Fetch.WebControls.TextButton button = new Fetch.WebControls.TextButton();
		// Storing the button in BtnDept2 before returning it lets page logic reach it by field.
		BtnDept2 = button;
		button.ID = "BtnDept2";
		button.Attributes["style"] = "Z-INDEX: 102; LEFT: 28px; POSITION: absolute; TOP: 28px";
		button.Width = Unit.Pixel(206);
		button.Height = Unit.Pixel(22);
		button.BorderWidth = Unit.Pixel(1);
		button.CssClass = "buttonU";
		button.Text = "指定单位…";
		return button;
	}
	
	private Control BuildModalDialog1()
	{
		Fetch.WebControls.ModalDialog dialog = new Fetch.WebControls.ModalDialog();
		ModalDialog1 = dialog;
		dialog.ID = "ModalDialog1";
		// The dialog renders nothing until other code sets Visible to true.
		dialog.Visible = false;
		return dialog;
	}
	
	private Control BuildForm1()
	{
		System.Web.UI.HtmlControls.HtmlForm form = new System.Web.UI.HtmlControls.HtmlForm();
		Form1 = form;
		form.ID = "Form1";
		form.Method = "post";
		form.Controls.Add(new LiteralControl("\r\n\t\t\t"));
		form.Controls.Add(BuildBtnDept2());
		form.Controls.Add(new LiteralControl("\r\n\t\t\t"));
		form.Controls.Add(BuildModalDialog1());
		form.Controls.Add(new LiteralControl("\r\n\t\t"));
		return form;
	}
	
	private void BuildControlTree(Control container)
	{
		// Takes 436 characters from offset 0 of the resource, the same 436 given to
		// SetStringResourcePointer, so this one slice is the whole resource.
		container.Controls.Add(CreateResourceBasedLiteralControl(0, 436, true));
		container.Controls.Add(BuildForm1());
		container.Controls.Add(new LiteralControl("\r\n\t</body>\r\n</HTML>\r\n"));
	}
	
	protected override void FrameworkInitialize()
	{
		// This must run before BuildControlTree, whose resource-based literal reads through this
		// pointer.
		SetStringResourcePointer(stringResource, 436);
		BuildControlTree(this);
	}
	
	}
	
}
