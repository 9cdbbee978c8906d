/*
 * Builds in code a post-back form laid out with absolute CSS positions: a label and drop-down for
 * the permission scope, three picker buttons, OK and Cancel buttons, and a hidden modal dialog.
 * Each Build method creates one control, stores it in the page field of the same name so the page
 * logic can use it, and returns it to BuildForm1, which adds it in order between whitespace
 * literals. Static markup comes from a string resource that is loaded once per type and registered
 * before the tree is built. The page head is the slice at offset 539 and the form's opening markup
 * the slice at offset 0, so resource order differs from page order.
 */
namespace ASPX.common.runtime
{
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using System.Data.SqlClient;
    using Salary.Rule;
    using Salary.Common;
    using Salary.DataModi;
    using Salary.Purview;
    using Salary.Web.Common.Runtime;
	using WebApp.Web.Compilation.Runtime;
	
	
	///<summary>
	///SimpleRuntimeInfoForm
	///
	///ASPX:SimpleRuntimeInfoForm
	///
	///</summary>
	public class simpleruntimeinfoform_aspx : Salary.Web.Common.Runtime.SimpleRuntimeInfoForm, System.Web.SessionState.IRequiresSessionState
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
	/// Cached for all instances after the first constructor call. FrameworkInitialize passes it to
	/// the base class.
	/// </summary>
	private static object stringResource;
	private static bool initialized;
	
	public simpleruntimeinfoform_aspx()
	{
		if (!initialized)
		{
			stringResource = CompiledControlManager.ReadStringResource(typeof(simpleruntimeinfoform_aspx), 3771, 149);
			initialized = true;
		}
	}
	
	/// <summary>
	/// False stops the framework from wiring Page_Load-style handlers by name, so any handlers have
	/// to be attached explicitly.
	/// </summary>
	protected override bool SupportAutoEvents
	{
		get { return false; }
	}
	
	/// <summary>
	/// Relative paths in this page's controls resolve against the Common/Runtime virtual directory.
	/// </summary>
	public override string TemplateSourceDirectory
	{
		get { return RuntimeUtils.GetFullVirtualPath("Common/Runtime"); }
	}
	
	private Control BuildLabel2()
	{
		System.Web.UI.WebControls.Label label = new System.Web.UI.WebControls.Label();
		Label2 = label;
		label.ID = "Label2";
		label.Attributes["style"] = "Z-INDEX: 105; LEFT: 18px; POSITION: absolute; TOP: 10px";
		label.Width = Unit.Pixel(66);
		// The label text is fixed, so it is kept out of view state.
		label.EnableViewState = false;
		label.CssClass = "TextStyle";
		label.Text = "权限范围：";
		return label;
	}
	
	private Control BuildBtnDept2()
	{
		Fetch.WebControls.TextButton button = new Fetch.WebControls.TextButton();
		BtnDept2 = button;
		button.ID = "BtnDept2";
		button.Attributes["style"] = "Z-INDEX: 101; LEFT: 15px; POSITION: absolute; TOP: 64px; TEXT-ALIGN: left";
		button.Width = Unit.Pixel(275);
		button.CssClass = "buttonU";
		button.Height = Unit.Pixel(22);
		button.Text = "指定单位…";
		return button;
	}
	
	private Control BuildBtnSec2()
	{
		Fetch.WebControls.TextButton button = new Fetch.WebControls.TextButton();
		BtnSec2 = button;
		button.ID = "BtnSec2";
		button.Attributes["style"] = "Z-INDEX: 103; LEFT: 14px; POSITION: absolute; TOP: 92px; TEXT-ALIGN: left";
		button.Width = Unit.Pixel(276);
		button.CssClass = "buttonU";
		button.Height = Unit.Pixel(22);
		button.Text = "指定部门…";
		return button;
	}
	
	private Control BuildBtnEtype2()
	{
		Fetch.WebControls.TextButton button = new Fetch.WebControls.TextButton();
		BtnEtype2 = button;
		button.ID = "BtnEtype2";
		// This button appears above BtnDept2 (top 36px against 64px) even though it is built after
		// it. Screen order follows the CSS top values, not the order of Add calls.
		button.Attributes["style"] = "Z-INDEX: 104; LEFT: 17px; POSITION: absolute; TOP: 36px; TEXT-ALIGN: left";
		button.Width = Unit.Pixel(273);
		button.CssClass = "buttonU";
		button.Height = Unit.Pixel(22);
		button.Text = "选择人员类型…";
		return button;
	}
	
	private Control BuildDdlScope()
	{
		System.Web.UI.WebControls.DropDownList list = new System.Web.UI.WebControls.DropDownList();
		DdlScope = list;
		list.ID = "DdlScope";
		list.Attributes["style"] = "Z-INDEX: 102; LEFT: 84px; POSITION: absolute; TOP: 6px";
		list.Width = Unit.Pixel(207);
		// Bound rows must expose ID and Name: ID becomes each item's value and Name its visible
		// text.
		list.DataValueField = "ID";
		list.DataTextField = "Name";
		return list;
	}
	
	private Control BuildBtnCancel()
	{
		Fetch.WebControls.TextButton button = new Fetch.WebControls.TextButton();
		BtnCancel = button;
		button.ID = "BtnCancel";
		button.Attributes["style"] = "Z-INDEX: 106; LEFT: 96px; POSITION: absolute; TOP: 123px; TEXT-ALIGN: center";
		button.Width = Unit.Pixel(74);
		button.Text = "取消";
		return button;
	}
	
	private Control BuildBtnOk()
	{
		Fetch.WebControls.TextButton button = new Fetch.WebControls.TextButton();
		BtnOk = button;
		button.ID = "BtnOk";
		button.Attributes["style"] = "Z-INDEX: 107; LEFT: 15px; POSITION: absolute; TOP: 122px; TEXT-ALIGN: center";
		button.Width = Unit.Pixel(74);
		button.Text = "确认";
		return button;
	}
	
	private Control BuildModalDialog1()
	{
		Fetch.WebControls.ModalDialog dialog = new Fetch.WebControls.ModalDialog();
		ModalDialog1 = dialog;
		dialog.ID = "ModalDialog1";
		dialog.Visible = false;
		return dialog;
	}
	
	private Control BuildForm1()
	{
		HtmlForm form = new HtmlForm();
		Form1 = form;
		form.ID = "Form1";
		form.Method = "post";
		// The form opens with 539 characters from offset 0 of the resource, the markup that
		// precedes Label2.
		form.Controls.Add(CreateResourceBasedLiteralControl(0, 539, false));
		form.Controls.Add(BuildLabel2());
		form.Controls.Add(new LiteralControl("\r\n\t\t\t\t\t\t\t"));
		form.Controls.Add(BuildBtnDept2());
		form.Controls.Add(new LiteralControl("\r\n\t\t\t\t\t\t\t"));
		form.Controls.Add(BuildBtnSec2());
		form.Controls.Add(new LiteralControl("\r\n\t\t\t\t\t\t\t"));
		form.Controls.Add(BuildBtnEtype2());
		form.Controls.Add(new LiteralControl("\r\n\t\t\t\t\t\t\t"));
		form.Controls.Add(BuildDdlScope());
		form.Controls.Add(new LiteralControl("\r\n\t\t\t\t\t\t\t"));
		form.Controls.Add(BuildBtnCancel());
		form.Controls.Add(new LiteralControl("\r\n\t\t\t\t\t\t\t"));
		form.Controls.Add(BuildBtnOk());
		// Closes the layout table inline, so the modal dialog added next sits after the table but
		// still inside the form.
		form.Controls.Add(new LiteralControl("\r\n\t\t\t\t\t\t</div>\r\n\t\t\t\t\t</td>\r\n\t\t\t\t</tr>\r\n\t\t\t\t<tr height=\"30\">\r\n\t\t\t\t\t<td MS_POSITIONING=\"GridLayout\" style=\"PADDING-RIGHT: 10px; PADDING-LEFT: 10px; POSITION: relative\">\r\n\t\t\t\t\t</td>\r\n\t\t\t\t</tr>\r\n\t\t\t</table>\r\n\t\t\t"));
		form.Controls.Add(BuildModalDialog1());
		return form;
	}
	
	private void BuildControlTree(Control container)
	{
		// The page head is the slice starting at 539 with length 613. Since 539 + 613 = 1152, the
		// size passed to SetStringResourcePointer, the two slices cover the resource end to end.
		container.Controls.Add(CreateResourceBasedLiteralControl(539, 613, false));
		container.Controls.Add(BuildForm1());
		container.Controls.Add(new LiteralControl("\r\n\t</body>\r\n</HTML>\r\n"));
	}
	
	protected override void FrameworkInitialize()
	{
		// This runs before BuildControlTree so that both resource-based literals can read their
		// slices.
		SetStringResourcePointer(stringResource, 1152);
		BuildControlTree(this);
	}
	
	}
	
}
