/*
 * Builds the control tree of a page that shows a posted form with a label, two text buttons, a
 * people-list user control, a tab strip and two hidden panels. One panel wraps a DataGrid bound to
 * the fields emp_id, etype_name, emp_name, dept_name and sec_name; the other wraps a single-record
 * form module. FrameworkInitialize points the page at a shared string resource and then calls
 * __BuildControlTree, which places each built control between literal HTML fragments in markup
 * order. The constructor fills the static resource and dependency list only for the first
 * instance, and later instances reuse them. Each built control is stored in an inherited field, so
 * the base class can reach it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
namespace ASPX.datamodi
{
	[System.Runtime.CompilerServices.CompilerGlobalScopeAttribute]
	public class singledatamodiform_aspx: Salary.Web.DataModi.SingleDataModiForm,IRequiresSessionState
	{
		#region __BuildControl 方法

				/// <summary>
				/// Stores the label in the inherited LblEmpInfo field before returning it, so
				/// base-class code can set its text. The other __BuildControl methods follow the
				/// same assign-then-return pattern.
				/// </summary>
				private System.Web.UI.Control __BuildControlLblEmpInfo()
		{
			LblEmpInfo = new System.Web.UI.WebControls.Label();
			LblEmpInfo.ID = "LblEmpInfo";
			LblEmpInfo.Attributes["style"] = "PADDING-LEFT: 10px";
			LblEmpInfo.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("Small");
			LblEmpInfo.Width = System.Web.UI.WebControls.Unit.Parse("100%");
			return LblEmpInfo;
		}

				/// <summary>
				/// BtnContinue and BtnFinish differ only in ID, z-index (102 against 101) and
				/// caption. Both are 40px wide and share one table cell.
				/// </summary>
				private System.Web.UI.Control __BuildControlBtnContinue()
		{
			BtnContinue = new Fetch.WebControls.TextButton();
			BtnContinue.ID = "BtnContinue";
			BtnContinue.Attributes["style"] = "Z-INDEX: 102; TEXT-ALIGN: center";
			BtnContinue.Width = System.Web.UI.WebControls.Unit.Parse("40px");
			BtnContinue.Text = "继续";
			return BtnContinue;
		}

				private System.Web.UI.Control __BuildControlBtnFinish()
		{
			BtnFinish = new Fetch.WebControls.TextButton();
			BtnFinish.ID = "BtnFinish";
			BtnFinish.Attributes["style"] = "Z-INDEX: 101; TEXT-ALIGN: center";
			BtnFinish.Width = System.Web.UI.WebControls.Unit.Parse("40px");
			BtnFinish.Text = "完成";
			return BtnFinish;
		}

				private System.Web.UI.Control __BuildControlEmpListModule1()
		{
			ASPX.common.runtime.emplistmodule_ascx __ctrl;

			EmpListModule1 = new ASPX.common.runtime.emplistmodule_ascx();
			__ctrl = (ASPX.common.runtime.emplistmodule_ascx)EmpListModule1;
			// InitializeAsUserControl(Page) runs before the control joins the tree so that a user
			// control created in code builds its own children. __ctrl and EmpListModule1 refer to
			// the same object.
			EmpListModule1.InitializeAsUserControl(Page);
			__ctrl.ID = "EmpListModule1";
			return __ctrl;
		}

				private System.Web.UI.Control __BuildControlWebtab2()
		{
			Webtab2 = new Fetch.WebControls.WebTab();
			Webtab2.ID = "Webtab2";
			Webtab2.Width = System.Web.UI.WebControls.Unit.Parse("100%");
			Webtab2.DynamicTabPos = false;
			Webtab2.ActiveTab = 0;
			return Webtab2;
		}

				/// <summary>
				/// Footer and item rows share black text on WhiteSmoke, and the header gets
				/// LightGray. Each method receives the grid's existing style object and changes it
				/// in place rather than replacing it.
				/// </summary>
				private void __BuildControl__control2(System.Web.UI.WebControls.TableItemStyle __ctrl)
		{

			__ctrl.ForeColor = System.Drawing.Color.Black;
			__ctrl.BackColor = System.Drawing.Color.WhiteSmoke;

		}

				private void __BuildControl__control3(System.Web.UI.WebControls.TableItemStyle __ctrl)
		{

			__ctrl.ForeColor = System.Drawing.Color.Black;
			__ctrl.BackColor = System.Drawing.Color.WhiteSmoke;

		}

				private void __BuildControl__control4(System.Web.UI.WebControls.TableItemStyle __ctrl)
		{

			__ctrl.BackColor = System.Drawing.Color.LightGray;

		}

		private void __BuildControl__control6()
		{
			System.Web.UI.WebControls.BoundColumn __ctrl;

			__ctrl = __control6 = new System.Web.UI.WebControls.BoundColumn();
			// The column is hidden but still takes index 0, so etype_name is index 1, the name
			// template 2, dept_name 3 and sec_name 4.
			__ctrl.Visible = false;
			__ctrl.DataField = "emp_id";
			__ctrl.ReadOnly = true;
		}

		private void __BuildControl__control7()
		{
			System.Web.UI.WebControls.BoundColumn __ctrl;

			__ctrl = __control7 = new System.Web.UI.WebControls.BoundColumn();
			__ctrl.DataField = "etype_name";
			__ctrl.HeaderText = "人员类型";
		}

		private System.Web.UI.Control __BuildControl__control10()
		{
			Fetch.WebControls.TextButton __ctrl;

			// The template builds one button per row, so each call overwrites __control10, which
			// holds only the button built most recently. The fixed ID "Textbutton2" repeats in
			// every row but stays unique on the page because each DataGridItem is a naming
			// container.
			__ctrl = __control10 = new Fetch.WebControls.TextButton();
			__ctrl.ID = "Textbutton2";
			__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%");
			__ctrl.BackColor = System.Drawing.Color.WhiteSmoke;
			__ctrl.CausesValidation = false;
			// A DataGrid treats a bubbled command named Select as a selection of the row that
			// raised it.
			__ctrl.CommandName = "Select";
			__ctrl.Attributes["bcolor"] = "white";
			__ctrl.Attributes["ButtonClass"] = "button";
			__ctrl.Attributes["ClicentScript"] = "";
			__ctrl.Attributes["NAME"] = "Textbutton2";
			__ctrl.CssClass = "button";
			// Text stays empty until the grid data-binds and __DataBind__control10 fills it.
			__ctrl.DataBinding += new System.EventHandler(__DataBind__control10);
			return __ctrl;
		}

		/// <summary>
		/// Runs during DataBind once for each row's button. BindingContainer is the enclosing
		/// DataGridItem, and DataBinder.Eval reads emp_name from that row's DataItem. A null value
		/// becomes an empty string through Convert.ToString, while a data item with no emp_name
		/// makes Eval throw.
		/// </summary>
		public void __DataBind__control10(object sender, System.EventArgs e)
		{

			System.Web.UI.WebControls.DataGridItem Container;
			Fetch.WebControls.TextButton target;

			target = (Fetch.WebControls.TextButton)sender;

			Container = (System.Web.UI.WebControls.DataGridItem)target.BindingContainer;
			target.Text = Convert.ToString(System.Web.UI.DataBinder.Eval(Container, "DataItem.emp_name"));
		}

		private void __BuildControl__control9(System.Web.UI.Control __ctrl)
		{
			System.Web.UI.IParserAccessor __parser = __ctrl;

			// The whitespace literals around the button reproduce the template's markup and render
			// only as whitespace.
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));

			__BuildControl__control10();
			__parser.AddParsedSubObject(__control10);

			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));

		}

		private void __BuildControl__control8()
		{
			System.Web.UI.WebControls.TemplateColumn __ctrl;

			__ctrl = __control8 = new System.Web.UI.WebControls.TemplateColumn();
			__ctrl.HeaderText = "姓名";
			// CompiledTemplateBuilder calls __BuildControl__control9 once for each row item, so
			// every row gets its own button instance.
			__ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(__BuildControl__control9));
		}

		private void __BuildControl__control11()
		{
			System.Web.UI.WebControls.BoundColumn __ctrl;

			__ctrl = __control11 = new System.Web.UI.WebControls.BoundColumn();
			__ctrl.DataField = "dept_name";
			__ctrl.HeaderText = "单位";
		}

		private void __BuildControl__control12()
		{
			System.Web.UI.WebControls.BoundColumn __ctrl;

			__ctrl = __control12 = new System.Web.UI.WebControls.BoundColumn();
			__ctrl.DataField = "sec_name";
			__ctrl.HeaderText = "部门";
		}

		private void __BuildControl__control5(System.Web.UI.WebControls.DataGridColumnCollection __ctrl)
		{

			// The order of the Add calls sets the grid's column order, which the index trace at
			// __BuildControl__control6 depends on.
			__BuildControl__control6();
			__ctrl.Add(__control6);

			__BuildControl__control7();
			__ctrl.Add(__control7);

			__BuildControl__control8();
			__ctrl.Add(__control8);

			__BuildControl__control11();
			__ctrl.Add(__control11);

			__BuildControl__control12();
			__ctrl.Add(__control12);

		}

				private System.Web.UI.Control __BuildControlDgList()
		{
			System.Web.UI.WebControls.DataGrid __ctrl;

			DgList = new System.Web.UI.WebControls.DataGrid();
			__ctrl = DgList;
			// With view state off, the grid keeps no rows across postbacks, so it must be bound
			// again on every request that renders it. Because AutoGenerateColumns is false, the
			// five columns added below are the only ones the grid shows.
			__ctrl.EnableViewState = false;
			__ctrl.AutoGenerateColumns = false;
			__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%");
			__ctrl.BorderWidth = System.Web.UI.WebControls.Unit.Parse("1px");
			__ctrl.CellPadding = 2;
			__ctrl.BorderStyle = System.Web.UI.WebControls.BorderStyle.Solid;
			__ctrl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
			__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("X-Small");
			__ctrl.ID = "DgList";
			__BuildControl__control2(__ctrl.FooterStyle);

			__BuildControl__control3(__ctrl.ItemStyle);

			__BuildControl__control4(__ctrl.HeaderStyle);
            __BuildControl__control5(__ctrl.Columns);
			return __ctrl;
		}

				private System.Web.UI.Control __BuildControlPnlGrid()
		{
			System.Web.UI.WebControls.Panel __ctrl;

			PnlGrid = new System.Web.UI.WebControls.Panel();
			__ctrl = PnlGrid;
			// The panel clips its content while the inner dglistInner DIV scrolls, so a tall grid
			// scrolls inside the tab area instead of stretching the page.
			__ctrl.Attributes["style"] = "OVERFLOW: hidden";
			__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%");
			// PnlGrid and PnlInputControls both start hidden and render nothing until Visible is
			// set true.
			__ctrl.Visible = false;
			__ctrl.CssClass = "WebTabContentPanel";
			__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("100%");
			__ctrl.ID = "PnlGrid";
			// The DIV opens in this literal and closes in the one after DgList. Moving the grid
			// out from between the two literals would break the markup nesting.
			__ctrl.Controls.Add(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t<DIV id=\"dglistInner\" style=\"OVERFLOW: auto; WIDTH: 100%; HEIGHT: 100%\">\r\n\t\t\t\t\t\t\t\t"));

			__BuildControlDgList();
			__ctrl.Controls.Add(DgList);

			__ctrl.Controls.Add(new System.Web.UI.LiteralControl("</DIV>\r\n\t\t\t\t\t\t"));
			return __ctrl;
		}

				private System.Web.UI.Control __BuildControlSingleFormModule1()
		{
			ASPX.datamodi.singleformmodule_ascx __ctrl;

			SingleFormModule1 = new ASPX.datamodi.singleformmodule_ascx();
			__ctrl = (ASPX.datamodi.singleformmodule_ascx)SingleFormModule1;
			SingleFormModule1.InitializeAsUserControl(Page);
			__ctrl.ID = "SingleFormModule1";
			return __ctrl;
		}

				private System.Web.UI.Control __BuildControlPnlInputControls()
		{
			System.Web.UI.WebControls.Panel __ctrl;

			PnlInputControls = new System.Web.UI.WebControls.Panel();
			__ctrl = PnlInputControls;
			__ctrl.Attributes["style"] = "POSITION: relative";
			__ctrl.Attributes["MS_POSITIONING"] = "GridLayout";
			__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%");
			__ctrl.Visible = false;
			__ctrl.CssClass = "WebTabContentPanel";
			__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("100%");
			__ctrl.ID = "PnlInputControls";
			__ctrl.Controls.Add(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t"));

			__BuildControlSingleFormModule1();
			__ctrl.Controls.Add(SingleFormModule1);

			__ctrl.Controls.Add(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
			return __ctrl;
		}

				private System.Web.UI.Control __BuildControlForm1()
		{
			System.Web.UI.HtmlControls.HtmlForm __ctrl;

			Form1 = new System.Web.UI.HtmlControls.HtmlForm();
			__ctrl = Form1;
			__ctrl.Method = "post";
			__ctrl.ID = "Form1";
			// Literals here open table tags that later literals close, so the Controls.Add order
			// must match the markup order. The first row holds LblEmpInfo, then both buttons, then
			// a cell spanning four rows for EmpListModule1; the second row holds both panels.
			__ctrl.Controls.Add(new System.Web.UI.LiteralControl("\r\n\t\t\t<TABLE id=\"Table1\" style=\"Z-INDEX: 110\" height=\"100%\" cellSpacing=\"0\" cellPadding=\"0\" width=\"100%\"\r\n\t\t\t\tbgColor=\"#f0f0f4\" border=\"0\">\r\n\t\t\t\t<TR style=\"HEIGHT: 36px\" vAlign=\"bottom\">\r\n\t\t\t\t\t<td style=\"HEIGHT: 35px\">"));

			__BuildControlLblEmpInfo();
			__ctrl.Controls.Add(LblEmpInfo);

			__ctrl.Controls.Add(new System.Web.UI.LiteralControl("</td>\r\n\t\t\t\t\t<td style=\"HEIGHT: 35px\" vAlign=\"bottom\" align=\"right\" width=\"100\"><span style=\"WIDTH: 100%; POSITION: relative; HEIGHT: 22px; TEXT-ALIGN: right\" MS_POSITIONING=\"GridLayout\">"));

			__BuildControlBtnContinue();
			__ctrl.Controls.Add(BtnContinue);

			__BuildControlBtnFinish();
			__ctrl.Controls.Add(BtnFinish);

			__ctrl.Controls.Add(new System.Web.UI.LiteralControl("&nbsp;</span></td>\r\n\t\t\t\t\t<td rowspan=\"4\" width=\"100\" valign=\"top\">\r\n\t\t\t\t\t\t"));

			__BuildControlEmpListModule1();
			__ctrl.Controls.Add(EmpListModule1);

			// CreateResourceBasedLiteralControl takes an offset and a length into the string
			// resource set in FrameworkInitialize. This chunk starts at offset 0 with length 327
			// and sits just before Webtab2.
			__ctrl.Controls.Add(this.CreateResourceBasedLiteralControl(0, 327, true));

			__BuildControlWebtab2();
			__ctrl.Controls.Add(Webtab2);

			__ctrl.Controls.Add(new System.Web.UI.LiteralControl("</TD>\r\n\t\t\t\t</TR>\r\n\t\t\t\t<tr>\r\n\t\t\t\t\t<td style=\"PADDING-RIGHT: 3px; PADDING-LEFT: 3px; PADDING-BOTTOM: 3px; PADDING-TOP: 0px\"\r\n\t\t\t\t\t\tcolSpan=\"2\">"));

			__BuildControlPnlGrid();
			__ctrl.Controls.Add(PnlGrid);

			__BuildControlPnlInputControls();
			__ctrl.Controls.Add(PnlInputControls);

			__ctrl.Controls.Add(new System.Web.UI.LiteralControl("</td>\r\n\t\t\t\t</tr>\r\n\t\t\t</TABLE>\r\n\t\t"));
			return __ctrl;
		}

		private void __BuildControlTree(System.Web.UI.Control __ctrl)
		{
			// The three resource chunks sit end to end: 0 + 327 ends where this one starts, and
			// 327 + 1064 = 1391 is where the chunk after Form1 begins.
			__ctrl.Controls.Add(this.CreateResourceBasedLiteralControl(327, 1064, false));

			__BuildControlForm1();
			__ctrl.Controls.Add(Form1);

			__ctrl.Controls.Add(this.CreateResourceBasedLiteralControl(1391, 1557, true));
		}

		#endregion

		#region 以下内容由动态编译输出模块在运行时生成 ！！！请勿修改！！！

		private System.Web.UI.WebControls.TableItemStyle __control2;
		private System.Web.UI.WebControls.TableItemStyle __control3;
		private System.Web.UI.WebControls.TableItemStyle __control4;
		private System.Web.UI.WebControls.BoundColumn __control6;
		private System.Web.UI.WebControls.BoundColumn __control7;
		private Fetch.WebControls.TextButton __control10;
		private System.Web.UI.WebControls.TemplateColumn __control8;
		private System.Web.UI.WebControls.BoundColumn __control11;
		private System.Web.UI.WebControls.BoundColumn __control12;
		private System.Web.UI.WebControls.DataGridColumnCollection __control5;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		#endregion;


		//////////////////////////////////////////////////////
		// Class constructor

		public singledatamodiform_aspx() {
			
		    if (!__initialized) {
				// Because __initialized is static, this block runs only for the first instance;
				// later instances reuse __stringResource and __fileDependencies.
				__stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(singledatamodiform_aspx), 3771, 180);
				System.Collections.ArrayList __dependencies = new System.Collections.ArrayList();
				__dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\DataModi\SingleFormModule.ascx");
				__dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\bin\Salary.Web.DLL");
				__dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Common\Runtime\EmpListModule.ascx");
				__dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\DataModi\ExtInfoModule.ascx");
				__dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\DataModi\SingleDataModiForm.aspx");
				__dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\bin\Fetch.WebControls.DLL");
				// FrameworkInitialize assigns this same shared list to each instance.
				__fileDependencies = __dependencies;
				__initialized = true;
			}
			// ScriptTimeout is in seconds, so 30000000 is about 347 days. Unlike the block above,
			// this line runs for every instance.
			this.Server.ScriptTimeout = 30000000;
		}

		protected override bool SupportAutoEvents
		{
			get
			{
				// Returning false turns off the automatic name-based wiring of methods such as
				// Page_Load, so handlers must be attached explicitly.
				return false;
			}
		}

		public override string TemplateSourceDirectory
		{
			get
			{
				// Gives DataModi as the directory that relative paths in this page resolve
				// against.
				return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("DataModi");
			}
		}
		//////////////////////////////////////////////////////
		// Methods

		#region Method FrameworkInitialize

		protected override void FrameworkInitialize()
		{
			// This call must come before __BuildControlTree, whose resource-based literals read
			// through this pointer. The value 2948 is 1391 + 1557, the end of the last chunk read.
			SetStringResourcePointer(__stringResource, 2948);
			__BuildControlTree(this);
			FileDependencies = __fileDependencies;
			// View state is signed with a MAC, so view state that was altered before being posted
			// back is rejected.
			EnableViewStateMac = true;
		}


		public override int GetTypeHashCode() {
			// Returns a constant, so every instance of this page type reports the same value.
			return 1590390233;
		}


		#endregion
		

		/// <summary>
		/// These fields are shared by all instances of the page and are filled once, in the
		/// constructor.
		/// </summary>
		private static bool __initialized = false;
		private static System.Collections.ArrayList __fileDependencies;
		private static object __stringResource;

	}
}
