/*
 * Edits one version of a parameter rule. The user picks a parameter table and a query style, sets
 * an expression for the condition and for each division row, and chooses the salary item that
 * receives each value column. The ParamRule being edited lives in view state under "ParamRule";
 * every handler changes it and writes it back, and BindGrids rebinds both grids from it. Page_Load
 * finds the rule from the query string or starts a new one, then builds a DataFieldManager for the
 * rule's staff types and time so the item picker and the expression editor offer matching fields.
 * Save and delete each run in one transaction and then return to the rule manager list.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using Fetch.Common;
using Fetch.WebControls;
using Salary.Common.Context;
using Salary.Common.Field;
using Salary.Common.Time;
using Salary.Rule;
using Salary.Rule.Common;
using Salary.Rule.Parameter;

namespace Salary.Web.Rule.Param
{
	/// <summary>
	/// 参数计算方法：选参数表和查询/求和方式，为各标题设表达式，为各数值列选写入的工资项目（视图 paramruleform_aspx）
	/// </summary>
	public class ParamRuleForm : System.Web.UI.Page
	{
		protected ToolBarSeparation ToolBarSeparation1;
		protected ImageTextButton BtnSave;
		protected ImageTextButton BtnSaveAs;
		protected ImageTextButton BtnNew;
		protected ImageTextButton BtnDelete;
		protected ToolBarSeparation ToolBarSeparation2;
		protected ImageTextButton BtnEtype;
		protected ImageTextButton BtnRuleData;
		protected ToolBarSeparation ToolBarSeparation3;
		protected ImageTextButton BtnDescription;
		protected TextButton btnExport;
		protected Label LblRuleName;
		protected Salary.Web.Common.Time.TimeModule TimeModule1;
		protected TextButton BtnCondition;
		protected DropDownList DdlParam;
		protected DropDownList DdlMethodStyle;
		protected DataGrid DgDiv;
		protected DataGrid DgVal;
		protected Salary.Web.Common.Field.FieldSelect2 PnlFieldSelect;
		protected Salary.Web.Rule.RuleDataModule RuleDataModule1;
		protected ModalDialog ModalDialog1;
		protected Salary.Web.Common.Expression.ExpressionEditor ExpressionEditor1;

		protected ParamRule PR;
		private WebCommonDialog Dialog;

		public Salary.Common.Expression.Translater translater
		{
			get { return ExpressionEditor1.Translater; }
		}

		override protected void OnInit(EventArgs e)
		{
			this.Load += new EventHandler(this.Page_Load);
			base.OnInit(e);
		}

		private void Page_Load(object sender, EventArgs e)
		{
			// Handlers are attached on every request, postbacks included. Control events are
			// raised after Load, so attaching them here is early enough.
			Dialog = new WebCommonDialog(this);
			BtnSave.Click += new EventHandler(BtnSave_Click);
			BtnSaveAs.Click += new EventHandler(BtnSaveAs_Click);
			BtnNew.Click += new EventHandler(BtnNew_Click);
			BtnDelete.Click += new EventHandler(BtnDelete_Click);
			BtnEtype.Click += new EventHandler(BtnEtype_Click);
			BtnRuleData.Click += new EventHandler(BtnRuleData_Click);
			BtnDescription.Click += new EventHandler(BtnDescription_Click);
			BtnCondition.Click += new EventHandler(BtnCondition_Click);
			btnExport.Click += new EventHandler(btnExport_Click);
			DdlParam.SelectedIndexChanged += new EventHandler(DdlParam_SelectedIndexChanged);
			DgDiv.ItemCommand += new DataGridCommandEventHandler(DgDiv_ItemCommand);
			DgVal.ItemCommand += new DataGridCommandEventHandler(DgVal_ItemCommand);
			ExpressionEditor1.OK += new EventHandler(ExpressionEditor1_OK);
			PnlFieldSelect.OK += new EventHandler(PnlFieldSelect_OK);
			PnlFieldSelect.CANCEL += new EventHandler(PnlFieldSelect_CANCEL);
			RuleDataModule1.OK += new EventHandler(RuleDataModule1_OK);
			RuleDataModule1.CANCEL += new EventHandler(RuleDataModule1_CANCEL);
			ModalDialog1.SelectOK += new EventHandler(ModalDialog1_SelectOK);
			TimeModule1.SelectedIndexChanged += new EventHandler(TimeModule1_SelectedIndexChanged);

			// This one context serves the whole load and is closed only after the field manager
			// has been built at the end.
			WebContext context = new WebContext(this, true);
			if (!IsPostBack)
			{
				string id = Request.QueryString["paramruleid"];
				string ruleid = Request.QueryString["ruleid"];
				// The lookup order is a version ID from paramruleid, then the first version of the
				// rule named by ruleid, and finally a blank rule.
				if (id != null && id != "")
				{
					RuleVersion[] list = RuleVersion.Search(typeof(ParamRule), "version_id=" + context.db.DBString(id), context);
					if (list.Length > 0)
					{
						PR = (ParamRule)list[0];
						PR.Rule = RuleDataAccess.GetRuleDataByID(PR.RuleID, context);
					}
				}
				if (PR == null && PowerTools.IsGuidString(ruleid))
				{
					RuleData rule = RuleDataAccess.GetRuleDataByID(new Guid(ruleid), context);
					if (rule != null)
					{
						PR = (ParamRule)RuleVersion.SearchFirst(typeof(ParamRule), rule, context);
						// A rule that exists but has no version gets a new ParamRule, initialised
						// by TimeController.
						if (PR == null)
						{
							PR = new ParamRule();
							PR.Rule = rule;
							TimeController.InitObject(PR, context);
						}
					}
				}
				if (PR == null)
				{
					// A blank PARAM rule is created, and RuleDataModule1 is shown so the user can
					// give it a name.
					RuleData rule = new RuleData(Guid.Empty);
					rule.RuleType = RuleType.PARAM;
					PR = new ParamRule();
					PR.Rule = rule;
					TimeController.InitObject(PR, context);
					RuleDataModule1.Show();
				}
				// The created selection object is not kept. Only what its constructor does with
				// PR.Rule and the context remains.
				new Salary.Common.Etype.EtypeSelection(PR.Rule, context);
				Salary.Rule.Parameter.Parameter[] ps = ParameterDataAccess.List(context);
				// A version with no parameter table takes the first table listed. When no tables
				// exist, ParamID stays 0.
				if (PR.ParamID == 0 && ps.Length > 0)
					SetParameter(ps[0].ID, context);
				DdlParam.DataSource = ps;
				TimeModule1.TimeObject = PR;
				TimeModule1.DataBind();
				RuleDataModule1.Rule = PR.Rule;
				RuleDataModule1.DataBind();
				// PR is stored before DataBind so that later postbacks can restore it.
				ViewState["ParamRule"] = PR;
				DgDiv.DataSource = PR.Divs;
				DgVal.DataSource = PR.Vals;
				DataBind();
			}
			else
			{
				PR = (ParamRule)ViewState["ParamRule"];
				TimeModule1.TimeObject = PR;
				RuleDataModule1.Rule = PR.Rule;
				// The query style is read from the drop-down on every postback. It is copied into
				// PR, and PR is stored again, only when it differs.
				if (DdlMethodStyle.SelectedValue != ((int)PR.CallType).ToString())
				{
					PR.CallType = (ParamRule.ParamCallType)int.Parse(DdlMethodStyle.SelectedValue);
					ViewState["ParamRule"] = PR;
				}
			}
			// Rebuilt on every request from the rule's staff types and time, because the field
			// picker and the expression editor need it and it is not kept in view state.
			DataFieldManager dfm = new DataFieldManager(PR.Rule.ES, new TimeScope(PR), context);
			context.Close();
			PnlFieldSelect.DFM = dfm;
			ExpressionEditor1.Fields = dfm.DFC;
			ExpressionEditor1.AttachFixFields();
		}

		private void SetParameter(int id, Context context)
		{
			Salary.Rule.Parameter.Parameter p = ParameterDataAccess.SearchByID(id, context);
			// The details are loaded before the table is handed to PR.SetParameter.
			p.LoadDetail(context);
			PR.SetParameter(p);
		}

		private void BindGrids()
		{
			// PR is saved to view state first, so any change that leads here is kept for the next
			// postback.
			ViewState["ParamRule"] = PR;
			DgDiv.DataSource = PR.Divs;
			DgDiv.DataBind();
			DgVal.DataSource = PR.Vals;
			DgVal.DataBind();
		}

		private void DdlParam_SelectedIndexChanged(object sender, EventArgs e)
		{
			WebContext context = new WebContext(this, true);
			SetParameter(int.Parse(DdlParam.SelectedValue), context);
			context.Close();
			BindGrids();
		}

		private void DgDiv_ItemCommand(object source, DataGridCommandEventArgs e)
		{
			// Edit holds the index of the row being edited, with -1 meaning the condition.
			// ExpressionEditor1_OK reads the value back on a later postback.
			ViewState["Edit"] = e.Item.ItemIndex;
			ExpressionEditor1.Expression = ((Salary.Common.Expression.Expression)PR.Divs[e.Item.ItemIndex]).Exp;
			ExpressionEditor1.Show();
		}

		private void DgVal_ItemCommand(object source, DataGridCommandEventArgs e)
		{
			switch (e.CommandName)
			{
				case "SetItem":
					// The row index is kept in view state because the picker's OK event arrives on
					// a later postback.
					ViewState["ValIndex"] = e.Item.ItemIndex;
					PnlFieldSelect.Title = "选择数值 " + PR.Vals[e.Item.ItemIndex].Text + " 写入的项目";
					PnlFieldSelect.Show();
					break;
				case "ClearItem":
					// Clearing stores an empty string as the target item of that value column.
					PR.Vals[e.Item.ItemIndex].Value = "";
					BindGrids();
					break;
			}
		}

		private void PnlFieldSelect_OK(object sender, EventArgs e)
		{
			PR.Vals[(int)ViewState["ValIndex"]].Value = PnlFieldSelect.Selected;
			PnlFieldSelect.Hide();
			BindGrids();
		}

		private void PnlFieldSelect_CANCEL(object sender, EventArgs e)
		{
			PnlFieldSelect.Hide();
		}

		private void BtnCondition_Click(object sender, EventArgs e)
		{
			ViewState["Edit"] = -1;
			ExpressionEditor1.Expression = PR.Condition.Exp;
			ExpressionEditor1.Show();
		}

		private void ExpressionEditor1_OK(object sender, EventArgs e)
		{
			// A value of -1 sends the edited text to the condition, and any other index sends it
			// to that division's expression.
			int index = (int)ViewState["Edit"];
			if (index < 0)
				PR.Condition.Exp = ExpressionEditor1.Expression;
			else
				((Salary.Common.Expression.Expression)PR.Divs[index]).Exp = ExpressionEditor1.Expression;
			BindGrids();
			BtnCondition.DataBind();
		}

		private void BtnSave_Click(object sender, EventArgs e)
		{
			WebContext context = new WebContext(this);
			context.BeginTrans();
			try
			{
				RuleData rule = PR.Rule;
				// The rule record is saved first. PR then takes the rule, its name and the time
				// chosen in TimeModule1 before TimeController saves the version. Everything runs
				// in one transaction, and the page returns to the rule list only after the commit.
				RuleDataAccess.UpdateRule(rule, context);
				PR.Rule = rule;
				PR.Name = rule.RuleName;
				TimeModule1.AcceptTime();
				TimeController.Save(PR, context);
				context.Commit();
				context.Close();
				// Redirect with false lets the request finish without aborting the thread, so no
				// ThreadAbortException reaches the catch block below.
				Response.Redirect("../RuleManagerForm.aspx?RuleType=" + RuleType.PARAM, false);
			}
			catch (Exception ex)
			{
				Dialog.ShowError("", ex);
				context.Rollback();
				// If the rule is not found after the rollback, its contents are moved into a
				// RuleData built with an empty Guid, which drops its ID before the next attempt.
				if (RuleDataAccess.GetRuleDataByID(PR.Rule.ID, context) == null)
				{
					RuleData rule = new RuleData(Guid.Empty);
					RuleData.Copy(PR.Rule, rule);
					PR.Rule = rule;
				}
				context.Close();
				// PR is written back so the user's edits survive the failed save.
				ViewState["ParamRule"] = PR;
			}
		}

		private void BtnSaveAs_Click(object sender, EventArgs e)
		{
			// Save-as copies the rule into a new RuleData with an empty Guid and clears the
			// version ID, then opens the rule dialog for a new name. Nothing is stored until Save
			// is clicked.
			RuleData rule = new RuleData(Guid.Empty);
			RuleData.Copy(PR.Rule, rule);
			PR.Rule = rule;
			PR.ID = "";
			RuleDataModule1.Rule = rule;
			RuleDataModule1.Show();
			ViewState["ParamRule"] = PR;
		}

		private void BtnNew_Click(object sender, EventArgs e)
		{
			Response.Redirect("ParamRuleForm.aspx", false);
		}

		private void BtnDelete_Click(object sender, EventArgs e)
		{
			WebContext context = new WebContext(this);
			context.BeginTrans();
			try
			{
				TimeController.Delete(PR, context);
				context.Commit();
				context.Close();
				Response.Redirect("../RuleManagerForm.aspx?RuleType=" + RuleType.PARAM, false);
			}
			catch (Exception ex)
			{
				Dialog.ShowError("", ex);
				context.Rollback();
				context.Close();
			}
		}

		private void BtnEtype_Click(object sender, EventArgs e)
		{
			ModalDialog1.Visible = true;
			// The current staff-type selection is passed URL-encoded, and the user's choice comes
			// back through ModalDialog1_SelectOK.
			ModalDialog1.Url = "/Common/Etype/EtypeSelectCover.aspx?Value=" + HttpUtility.UrlEncode(PR.Rule.ES.ToString());
		}

		private void ModalDialog1_SelectOK(object sender, EventArgs e)
		{
			// The selection is rebuilt from the dialog's return value, and PR is then written back
			// to view state.
			new Salary.Common.Etype.EtypeSelection(PR.Rule, ModalDialog1.ReturnValue);
			ViewState["ParamRule"] = PR;
		}

		private void BtnRuleData_Click(object sender, EventArgs e)
		{
			RuleDataModule1.Show();
		}

		private void RuleDataModule1_OK(object sender, EventArgs e)
		{
			// A rule without a name is refused: the dialog is reset to the current rule and shown
			// again.
			if (RuleDataModule1.Rule.RuleName == null || RuleDataModule1.Rule.RuleName == "")
			{
				RuleDataModule1.Rule = PR.Rule;
				RuleDataModule1.DataBind();
				RuleDataModule1.Show();
				return;
			}
			PR.Rule = RuleDataModule1.Rule;
			LblRuleName.Text = PR.Rule.RuleName;
			ViewState["ParamRule"] = PR;
		}

		private void RuleDataModule1_CANCEL(object sender, EventArgs e)
		{
			// Cancelling while the rule still has no name leaves the page for the rule list.
			if (RuleDataModule1.Rule.RuleName == null || RuleDataModule1.Rule.RuleName == "")
				Response.Redirect("../RuleManagerForm.aspx");
		}

		private void BtnDescription_Click(object sender, EventArgs e)
		{
			string url = "../RuleDescripForm.aspx?notmastered=yes&ruleid=" + PR.RuleID;
			RegisterStartupScript("Load", "<script>window.showModalDialog('" + url + "','','status=no;scroll=no;help=no;');</script>");
		}

		/// <summary>把计算方法（工资计算方法）导出为交换包下载</summary>
		private void btnExport_Click(object sender, EventArgs e)
		{
			WebContext context = new WebContext(this);
			// The package is built in a file with a new Guid name under the application's Temp
			// folder, so separate exports do not overwrite each other.
			string outPath = System.IO.Path.Combine(System.IO.Path.Combine(Salary.SystemFramework.ApplicationConfiguration.ApplicationFilePath, "Temp"), Guid.NewGuid().ToString() + ".exchange");
			Salary.Feedback.Exchange exchange = Salary.Feedback.Exchange.GetBlank(outPath);
			exchange.AddEntity("工资计算方法", PR.RuleID.ToString(), PR.Rule.RuleName);
			Salary.Feedback.DTOComment comment = exchange.GetComment();
			// The working date and the download file name both use TimeController.CurrentDate,
			// while BuildDate is the system's current date.
			comment.WorkingDate = TimeController.CurrentDate(context);
			comment.BuildDate = DateTime.Today;
			comment.Builder = context.Logon.RealName;
			exchange.SetComment(comment);
			exchange.Generate(context);
			// Any errors are shown one per line, and no download is started.
			if (exchange.ErrorMessage.Length > 0)
			{
				Dialog.ShowMessage("发生如下错误\r\n" + string.Join("\r\n", exchange.ErrorMessage));
				context.Close();
				return;
			}
			// The file is handed to FileDownload.aspx through session with DeleteFile=yes. The
			// download is named by the rule name, then the current date as yyyy-MM-dd, then
			// ".exchange".
			Session["FileInfo"] = new System.IO.FileInfo(outPath);
			Response.Redirect(Request.ApplicationPath.TrimEnd('/') + "/Common/FileDownload.aspx?FileName=" + PR.Rule.RuleName + DateFormat.Format(TimeController.CurrentDate(context), "yyyy-MM-dd") + ".exchange&DeleteFile=yes", false);
			context.Close();
		}

		private void TimeModule1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Choosing another version reloads the page for that version's ID. Redirect with true
			// ends the request, so nothing after it runs in this postback.
			Response.Redirect("ParamRuleForm.aspx?paramruleid=" + TimeModule1.SelectItem, true);
		}
	}
}
