/*
 * Builds the FieldSelect2 control tree in code. It adds an absolutely positioned iframe, then an
 * outset panel. The panel holds a title row with a close button, two radio groups, two hidden
 * fields and a scrolling view panel.
 */
namespace ASPX.common.field
{
	using System.Web.UI;
	using System.Web.UI.HtmlControls;
	using System.Web.UI.WebControls;

	/// <summary>
	/// FieldSelect2.ascx 的视图（原编译出的类不在仓库中）：FieldSelect2 声明的各控件。
	/// </summary>
	public class fieldselect2_ascx : Salary.Web.Common.Field.FieldSelect2
	{
		/// <summary>
		/// Every radio button posts back when its choice changes; the group name ties the buttons
		/// so one per group is checked.
		/// </summary>
		private RadioButton Radio(string id, string group, string text, bool check)
		{
			RadioButton rb = new RadioButton();
			rb.ID = id;
			rb.GroupName = group;
			rb.Text = text;
			rb.Checked = check;
			rb.AutoPostBack = true;
			return rb;
		}

		/// <summary>
		/// Returning false stops ASP.NET from wiring methods such as Page_Load by name, so handlers
		/// must be attached explicitly.
		/// </summary>
		protected override bool SupportAutoEvents
		{
			get { return false; }
		}

		/// <summary>
		/// Controls are created here, before view state and posted data load, so their IDs must
		/// stay fixed for postback values to reach them.
		/// </summary>
		protected override void FrameworkInitialize()
		{
			base.FrameworkInitialize();
			// The frameless iframe is added before the panel and shares absolute positioning with
			// page script.
			ifr_DivParent = new HtmlGenericControl("iframe");
			ifr_DivParent.ID = "ifr_DivParent";
			ifr_DivParent.Attributes["frameborder"] = "0";
			ifr_DivParent.Style["position"] = "absolute";
			Controls.Add(ifr_DivParent);

			PnlFieldSelect = new Panel();
			PnlFieldSelect.ID = "PnlFieldSelect";
			PnlFieldSelect.BackColor = System.Drawing.Color.WhiteSmoke;
			PnlFieldSelect.BorderStyle = BorderStyle.Outset;
			PnlFieldSelect.BorderWidth = Unit.Pixel(2);
			Controls.Add(PnlFieldSelect);

			Panel1 = new Panel();
			Panel1.ID = "Panel1";
			PnlFieldSelect.Controls.Add(Panel1);
			LblTitle = new Label();
			LblTitle.ID = "LblTitle";
			LblTitle.Text = "选择字段";
			Panel1.Controls.Add(LblTitle);
			BtnClose = new Fetch.WebControls.ImageButton();
			BtnClose.ID = "BtnClose";
			BtnClose.Text = "关闭";
			Panel1.Controls.Add(BtnClose);
			Panel1.Controls.Add(new LiteralControl("<br/>"));

			// The table filter group (Table) starts on 全部; the sort group (Order) below starts on
			// 名称.
			Panel1.Controls.Add(RbAll = Radio("RbAll", "Table", "全部", true));
			Panel1.Controls.Add(RbEmployeeFix = Radio("RbEmployeeFix", "Table", "人员变动", false));
			Panel1.Controls.Add(RbEmployeeUnFix = Radio("RbEmployeeUnFix", "Table", "人员固定", false));
			Panel1.Controls.Add(RbDepartmentFix = Radio("RbDepartmentFix", "Table", "单位变动", false));
			Panel1.Controls.Add(RbDepartmentUnFix = Radio("RbDepartmentUnFix", "Table", "单位固定", false));
			Panel1.Controls.Add(RbSection = Radio("RbSection", "Table", "工段", false));
			Panel1.Controls.Add(new LiteralControl("<br/>排序："));
			Panel1.Controls.Add(RbFieldDesc = Radio("RbFieldDesc", "Order", "名称", true));
			Panel1.Controls.Add(RbField = Radio("RbField", "Order", "字段", false));
			Panel1.Controls.Add(RbFieldStyle = Radio("RbFieldStyle", "Order", "类型", false));

			// Hidden inputs carry the chosen field and its description back on postback.
			SelectedField = new HtmlInputHidden();
			SelectedField.ID = "SelectedField";
			PnlFieldSelect.Controls.Add(SelectedField);
			SelectedFieldDesc = new HtmlInputHidden();
			SelectedFieldDesc.ID = "SelectedFieldDesc";
			PnlFieldSelect.Controls.Add(SelectedFieldDesc);

			PnlView = new Panel();
			PnlView.ID = "PnlView";
			// The list area is fixed at 300 pixels high and scrolls when its content is longer.
			PnlView.Height = Unit.Pixel(300);
			PnlView.ScrollBars = ScrollBars.Auto;
			PnlFieldSelect.Controls.Add(PnlView);
		}
	}
}
