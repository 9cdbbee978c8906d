/*
 * Shows one employee's retirement items in a set of text boxes, lets the user edit them, and
 * writes them back. On first load, Page_Load builds an Etype2To4 from the single employee in the
 * runtime info and from the session values ltxtype, ltxdate and txtype. It runs TuiXiu or LiXiu on
 * it, stores it in Session["Manager"] and fills the boxes from GetItem. Every postback reads that
 * same object back from the session. Both buttons push the box text into it through Accept, which
 * recalculates. The confirm button then calls EmpUpdate and drops the session entry.
 */
namespace Salary.Web.Special.TFGZ
{
	using System;
	using System.Web.UI.WebControls;
	using Fetch.Common;
	using Salary.DataAccess;
	using Salary.Common.Context;
	using global::Special.Tfgz;

	/// <summary>
	/// 在职转离退休 1→3（行政）：按会话中的离退类别、日期（EmpRetireLTxType 所存）列出人员的各项目，
	/// “计算”重算离退休费，“确定”转为离退休人员。视图 empretire1to3_aspx 的代码页（同 EmpRetire2to4，少几项）。
	/// </summary>
	public class EmpRetire1to3 : Salary.UIP.WebViewBase
	{
		/// <summary>
		/// There is no Textbox12: the 17 boxes here pair by position with the 17 names in items.
		/// </summary>
		protected TextBox TextBox1, Textbox2, Textbox3, Textbox4, Textbox5, Textbox6, Textbox7, Textbox8, Textbox9, Textbox10, Textbox11,
			Textbox13, Textbox14, Textbox15, Textbox16, Textbox17, Textbox18;
		protected Label Label1, Label2, Label3, Label4, Label5, Label6, Label7, Label8, Label9, Label10, Label11, Label12, Label13, Label14,
			Label15, Label16, Label17, Label18;
		protected Button Button1, Button2;
		private Etype2To4 manager;
		/// <summary>
		/// Item names read and written through the manager; index i of this array goes with
		/// Boxes[i], so the two lists must keep the same order and length.
		/// </summary>
		private static readonly string[] items = { "人员编号", "姓名", "出生年月日", "离退休时职级", "参加工作时间", "批准离退时间", "职务工资", "活工资比例",
			"教龄津贴", "活工资", "计发比例", "基本离退休费", "生活物价性补贴", "职务岗位津贴", "交通费", "护理费", "其它费" };

		private TextBox[] Boxes
		{
			// Builds a new array on every read, so each Boxes[i] in a loop creates one.
			get { return new TextBox[] { TextBox1, Textbox2, Textbox3, Textbox4, Textbox5, Textbox6, Textbox7, Textbox8, Textbox9, Textbox10, Textbox11,
				Textbox13, Textbox14, Textbox15, Textbox16, Textbox17, Textbox18 }; }
		}

		override protected void OnInit(EventArgs e)
		{
			Button1.Click += new EventHandler(Button1_Click);
			Button2.Click += new EventHandler(Button2_Click);
			Load += new EventHandler(Page_Load);
			base.OnInit(e);
		}

		private void Page_Load(object sender, EventArgs e)
		{
			// Read before the IsPostBack check so the button handlers on a postback get the object
			// stored on first load; it is null if the session no longer holds it.
			manager = Session["Manager"] as Etype2To4;
			if (IsPostBack)
				return;
			RuntimeInfo info = GetRuntimeInfo();
			string type = Session["ltxtype"] as string;
			// Needs exactly one selected employee and a non-empty retirement type; anything else
			// reports Error and leaves the boxes empty.
			if (info == null || info.EmpIDs.Length != 1 || type == null || type == "")
			{
				Report("Error");
				return;
			}
			manager = new Etype2To4(new Employee(info.EmpIDs[0]), type, DateFormat.Format((string)Session["ltxdate"], "yyyyMMdd"), new WebContext(this));
			// Only the exact text 退休 takes the TuiXiu path, with txtype parsed as an int; any
			// other type goes to LiXiu.
			if (type == "退休")
				manager.TuiXiu(int.Parse((string)Session["txtype"]));
			else
				manager.LiXiu();
			Session["Manager"] = manager;
			// DateTime items are shown as yyyy-MM-dd, everything else through Convert.ToString.
			for (int i = 0; i < items.Length; i++)
				Boxes[i].Text = manager.GetItem(items[i]) is DateTime ? DateFormat.Format((DateTime)manager.GetItem(items[i]), "yyyy-MM-dd") : Convert.ToString(manager.GetItem(items[i]));
		}

		private void Accept()
		{
			// The type of the item's current value picks the parser: for a decimal item, the text
			// 1200.50 becomes decimal 1200.50. Text that does not parse throws before Calculate
			// runs, and non-date, non-number items keep the raw text.
			for (int i = 0; i < items.Length; i++)
				manager.SetItem(items[i], manager.GetItem(items[i]) is DateTime ? (object)DateTime.Parse(Boxes[i].Text)
					: manager.GetItem(items[i]) is decimal ? (object)decimal.Parse(Boxes[i].Text) : manager.GetItem(items[i]) is int ? (object)int.Parse(Boxes[i].Text) : Boxes[i].Text);
			manager.Calculate();
		}

		/// <summary>计算</summary>
		private void Button2_Click(object sender, EventArgs e)
		{
			Accept();
			// Only this box is refreshed: Textbox13 is Boxes[11], which pairs with items[11],
			// 基本离退休费.
			Textbox13.Text = Convert.ToString(manager.GetItem("基本离退休费"));
		}

		/// <summary>确定：转为离退休人员</summary>
		private void Button1_Click(object sender, EventArgs e)
		{
			Accept();
			manager.EmpUpdate();
			// Removing the object makes the next first load build a fresh one instead of reusing
			// this employee's.
			Session.Remove("Manager");
			Report("Finish");
		}
	}
}
