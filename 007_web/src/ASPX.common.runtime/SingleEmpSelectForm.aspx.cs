/*
 * Builds a post-back form holding a horizontal two-choice radio list, a submit button and an
 * embedded runtime-info user control, framed by two chunks of markup cut from a string resource.
 * The constructor reads the resource once per type, and FrameworkInitialize registers it before
 * building the tree.
 */
namespace ASPX.common.runtime
{
    using System.Drawing;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using Salary.Web.Common.Runtime;
	using WebApp.Web.Compilation.Runtime;
	
	
	///<summary>
	///SingleEmpSelectForm
	///
	///ASPX:SingleEmpSelectForm
	///
	///</summary>
	public class singleempselectform_aspx : Salary.Web.Common.Runtime.SingleEmpSelectForm, System.Web.SessionState.IRequiresSessionState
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
	/// Shared across instances and set only on the first construction.
	/// </summary>
	private static object stringResource;
	private static bool initialized;
	
	public singleempselectform_aspx()
	{
		if (!initialized)
		{
			stringResource = CompiledControlManager.ReadStringResource(typeof(singleempselectform_aspx), 3771, 150);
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
	
	private Control BuildRadioButtonList1()
	{
		RadioButtonList list = new RadioButtonList();
		RadioButtonList1 = list;
		list.ID = "RadioButtonList1";
		list.RepeatDirection = RepeatDirection.Horizontal;
		list.Font.Size = FontUnit.Point(9);
		// The item values are the strings 2 and 3, so code that reads SelectedValue sees these and
		// not the captions.
		list.Items.Add(new ListItem("单位", "2"));
		list.Items.Add(new ListItem("部门", "3"));
		return list;
	}
	
	private Control BuildBtnConfirm()
	{
		Button button = new Button();
		btnConfirm = button;
		button.ID = "btnConfirm";
		button.Text = "提交";
		return button;
	}
	
	private Control BuildRuntimeInfoModule1()
	{
		// The control is created with new rather than loaded from a file, so
		// InitializeAsUserControl ties it to the hosting page before its ID is set and it joins
		// the form.
		runtimeinfomodule_ascx module = new runtimeinfomodule_ascx();
		RuntimeInfoModule1 = module;
		module.InitializeAsUserControl(Page);
		module.ID = "RuntimeInfoModule1";
		return module;
	}
	
	private Control BuildForm1()
	{
		HtmlForm form = new HtmlForm();
		Form1 = form;
		form.ID = "Form1";
		form.Method = "post";
		form.Controls.Add(new LiteralControl("\r\n\t\t\t"));
		form.Controls.Add(BuildRadioButtonList1());
		form.Controls.Add(new LiteralControl("\r\n\t\t\t"));
		form.Controls.Add(BuildBtnConfirm());
		form.Controls.Add(new LiteralControl("\r\n\t\t\t"));
		form.Controls.Add(BuildRuntimeInfoModule1());
		form.Controls.Add(new LiteralControl("\r\n\t\t"));
		return form;
	}
	
	private void BuildControlTree(Control container)
	{
		container.Controls.Add(CreateResourceBasedLiteralControl(0, 443, false));
		container.Controls.Add(BuildForm1());
		// The two slices, 0 to 443 and then 746 characters from 443, cover the resource without a
		// gap: 443 + 746 = 1189, the size given to SetStringResourcePointer.
		container.Controls.Add(CreateResourceBasedLiteralControl(443, 746, true));
	}
	
	protected override void FrameworkInitialize()
	{
		// Must come before BuildControlTree, which cuts both literal slices through this pointer.
		SetStringResourcePointer(stringResource, 1189);
		BuildControlTree(this);
	}
	
	}
	
}
