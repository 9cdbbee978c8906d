/*
 * Builds a user control laid out as a three-row table: a post-back drop-down and title label on
 * top, a scrolling list of employee-name buttons in the middle, and previous and next buttons at
 * the bottom. All markup is written inline, so unlike the pages this control uses no string
 * resource. A hidden input receives the list's scroll offset on the client, so the offset travels
 * with each post-back. The name buttons are not kept in fields. The DataList creates one from a
 * template for each bound row, and each button fills its text during data binding.
 */
namespace ASPX.common.runtime
{
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using Fetch.WebControls;
    using Salary.DataModi;
    using Salary.Rule;
    using Salary.Web;
    using Salary.Purview;
    using Salary.Common;
    using Salary.Web.Common.Runtime;
	using WebApp.Web.Compilation.Runtime;
	
	///<summary>
	///EmpListModule
	///
	///ASCX:EmpListModule
	///
	///</summary>
	public class emplistmodule_ascx : Salary.Web.Common.Runtime.EmpListModule
	{
		protected override bool SupportAutoEvents
		{
			get { return false; }
		}
		
		public override string TemplateSourceDirectory
		{
			get { return RuntimeUtils.GetFullVirtualPath("Common/Runtime"); }
		}
		
		private Control BuildGridScroll()
		{
			HtmlInputHidden hidden = new HtmlInputHidden();
			// Kept in GridScroll so that the control's logic can read the posted scroll offset.
			GridScroll = hidden;
			hidden.ID = "GridScroll";
			((IAttributeAccessor)hidden).SetAttribute("type", "hidden");
			hidden.Name = "GridScroll";
			return hidden;
		}
		
		private Control BuildDDLSectin()
		{
			System.Web.UI.WebControls.DropDownList list = new System.Web.UI.WebControls.DropDownList();
			DDLSectin = list;
			list.Width = System.Web.UI.WebControls.Unit.Percentage(100);
			// Any change of selection posts the page back at once.
			list.AutoPostBack = true;
			list.ID = "DDLSectin";
			return list;
		}
		
		private Control BuildLblTitle()
		{
			System.Web.UI.WebControls.Label label = new System.Web.UI.WebControls.Label();
			LblTitle = label;
			label.Attributes["style"] = "BORDER-RIGHT:thin outset; BORDER-TOP:thin outset; FONT-SIZE:x-small; BORDER-LEFT:1px outset; BORDER-BOTTOM:thin outset; BACKGROUND-COLOR:buttonface";
			label.ID = "LblTitle";
			label.Text = "人员列表 ";
			return label;
		}
		
		private Control BuildNameButton()
		{
			Fetch.WebControls.TextButton button = new Fetch.WebControls.TextButton();
			// Every row reuses this ID. Each DataListItem is its own naming container, so the
			// rendered IDs stay distinct.
			button.ID = "TextButton1";
			button.Width = System.Web.UI.WebControls.Unit.Pixel(80);
			// DataList treats a Select command raised from an item as a request to select that
			// row, and it raises its selection event.
			button.CommandName = "Select";
			button.DataBinding += new EventHandler(NameButton_DataBinding);
			return button;
		}
		
		private void NameButton_DataBinding(object sender, EventArgs e)
		{
			Fetch.WebControls.TextButton button = (Fetch.WebControls.TextButton)sender;
			// BindingContainer is the DataListItem the template was instantiated in, so its
			// DataItem is the row bound to this button.
			DataListItem item = (DataListItem)button.BindingContainer;
			// Convert.ToString gives an empty string when Emp_Name is null or DBNull. The handler
			// runs only when DataBind reaches the list.
			button.Text = Convert.ToString(DataBinder.Eval(item.DataItem, "Emp_Name"));
		}
		
		private void BuildNameTemplate(Control container)
		{
			container.Controls.Add(new LiteralControl("\r\n\t\t\t\t\t\t"));
			container.Controls.Add(BuildNameButton());
			container.Controls.Add(new LiteralControl("\r\n\t\t\t\t\t"));
		}
		
		private Control BuildDLName()
		{
			System.Web.UI.WebControls.DataList list = new System.Web.UI.WebControls.DataList();
			DLName = list;
			list.ID = "DLName";
			list.Attributes["style"] = "Z-INDEX: 101";
			// Each item the list creates calls BuildNameTemplate with that item as the container.
			list.ItemTemplate = new CompiledTemplateBuilder(new BuildTemplateMethod(BuildNameTemplate));
			return list;
		}
		
		private Control BuildBtnPre()
		{
			Fetch.WebControls.TextButton button = new Fetch.WebControls.TextButton();
			BtnPre = button;
			button.ID = "BtnPre";
			button.Text = "<<";
			button.Width = System.Web.UI.WebControls.Unit.Percentage(45);
			return button;
		}
		
		private Control BuildBtnNext()
		{
			Fetch.WebControls.TextButton button = new Fetch.WebControls.TextButton();
			BtnNext = button;
			button.ID = "BtnNext";
			button.Text = ">>";
			button.Width = System.Web.UI.WebControls.Unit.Percentage(45);
			return button;
		}
		
		private void BuildControlTree(Control container)
		{
			container.Controls.Add(BuildGridScroll());
			container.Controls.Add(new LiteralControl("\r\n<table width=\"100\" height=\"100%\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\">\r\n\t<tr height=\"25\">\r\n\t\t<td align=\"center\">\r\n\t\t\t"));
			container.Controls.Add(BuildDDLSectin());
			container.Controls.Add(new LiteralControl("\r\n\t\t\t"));
			container.Controls.Add(BuildLblTitle());
			// The onscroll script writes to EmpListModule1_GridScroll. That matches GridScroll's
			// rendered ID only when this control is placed with ID EmpListModule1 in a container
			// that adds no further prefix.
			container.Controls.Add(new LiteralControl("\r\n\t\t</td>\r\n\t</tr>\r\n\t<tr>\r\n\t\t<td width=\"100%\">\r\n\t\t\t<div id=\"GridDiv\" style=\"OVERFLOW: auto; WIDTH: 100%; HEIGHT: 100%; BACKGROUND-COLOR: whitesmoke\"\r\n\t\t\t\tonscroll=\"EmpListModule1_GridScroll.value=this.scrollTop;\">\r\n\t\t\t\t"));
			container.Controls.Add(BuildDLName());
			container.Controls.Add(new LiteralControl("\r\n\t\t\t</div>\r\n\t\t</td>\r\n\t</tr>\r\n\t<tr height=\"25\">\r\n\t\t<td align=\"center\">\r\n\t\t\t"));
			container.Controls.Add(BuildBtnPre());
			container.Controls.Add(new LiteralControl("\r\n\t\t\t"));
			container.Controls.Add(BuildBtnNext());
			container.Controls.Add(new LiteralControl("\r\n\t\t</td>\r\n\t</tr>\r\n</table>\r\n"));
		}
		
		protected override void FrameworkInitialize()
		{
			// No resource pointer is set first, because every literal here is built from inline
			// strings.
			BuildControlTree(this);
		}
	}
	
}
