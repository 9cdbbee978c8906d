/*
 * Page that lets the user edit one employee's data at a time through a data-modification form. It
 * shows a grid of every employee in the runtime scope and has buttons to step through them.
 * Page_Load works out the working period from the request arguments, loads the scope's base
 * information into the grid, and restores or picks the current employee, form and tab title from
 * page state keyed by LocalKey. ShowForm builds a normal executor for the chosen employee and
 * hands the prepared row to SingleFormModule1. Events from the grid, the employee picker, the tabs
 * and the Continue button change the current employee and show the form again. Saved rows are
 * remembered by grid index and highlighted in OnPreRender.
 */
namespace Salary.Web.DataModi
{
	using System;
	using System.Collections;
	using System.Data;
	using System.Drawing;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Salary.DataModi;
	using Salary.DataModi.Form;
	using Salary.Common;
	using Salary.Common.Field;
	using Salary.Common.Time;
	using Fetch.Common;
	using Salary.Common.ExecuteInfo;
	using Salary.DataAccess;
	using System.Xml;

	/// <summary>
	/// 单一的个人数据修改表单
	/// </summary>
	public class SingleDataModiForm : Salary.UIP.WebViewBase
	{
		protected Salary.DataModi.Form.Form form;
		/// <summary>
		/// Base information for the scope, rebuilt on every request and bound to the grid.
		/// </summary>
		DataSet ds;
		/// <summary>
		/// Grid row indexes of employees whose data was saved, kept in page state across postbacks.
		/// </summary>
		ArrayList updated;
		Salary.Common.ExecuteInfo.ExceuteInformation eif;
		protected System.Web.UI.WebControls.Xml Xml1;
		protected System.Web.UI.WebControls.Panel PnlInputControls;
		protected Fetch.WebControls.TextButton BtnFinish;
		protected Fetch.WebControls.WebTabItem Webtabitem3;
		protected System.Web.UI.WebControls.Panel PnlGrid;
		Fetch.Common.WebCommonDialog Dialog;
		protected System.Web.UI.WebControls.DataGrid DgList;
		private int empid;
		private string tabTitle;

		/// <summary>
		/// Prefix for every state key of this page. It is replaced by the task node string when
		/// there is one, so that each task keeps its own state.
		/// </summary>
		private string LocalKey = "0d7f0c1e-82b8-463b-8f2c-862afb00867c";
		protected Fetch.WebControls.WebTab Webtab2;
		private System.Data.DataSet _DS;
		private TimeScope workingDate;
		protected SingleFormModule SingleFormModule1;
		protected Salary.Web.Common.Runtime.EmpListModule EmpListModule1;
		protected System.Web.UI.WebControls.Label LblEmpInfo;
		protected Fetch.WebControls.TextButton BtnContinue;
		
		private void Page_Load(object sender, System.EventArgs e)
		{
			Dialog = new Fetch.Common.WebCommonDialog(this.Page);

			this.EmpListModule1.SelectOK +=  new EventHandler(EmpListModule1_SelectOK);
			this.DgList.ItemCommand +=  new DataGridCommandEventHandler(DgList_ItemCommand);
			this.SingleFormModule1.UpdateOK +=  new EventHandler(SingleFormModule1_UpdateOK);
			this.Webtab2.TabIndexChanged +=  new EventHandler(Webtab2_TabIndexChanged);
			this.BtnContinue.Click +=  new EventHandler(BtnContinue_Click);
			BtnFinish.Click +=  new EventHandler(BtnFinish_Click);
			
			if(this.TaskNodeString() != "")
			{
				LocalKey = this.TaskNodeString();
			}
			Salary.Common.Context.WebContext context = new Salary.Common.Context.WebContext(this.Page);
			System.DateTime taskDate, endTaskDate;
			// Argument names are used exactly as spelled. A single workindDate covers its month,
			// while workindDateFrom and workindDateTo give a range.
			string d = this.GetArgument("workindDate");
			if(d == "")
			{
				d = this.GetArgument("workindDateFrom");
				if(d == "")
				{
					// With no date arguments, the period starts at the current working date and
					// ends on the last day of that month.
					taskDate = Salary.Common.Time.TimeController.CurrentDate(context);					
				}
				else
				{
					taskDate = DateFormat.Format(d, "yyyyMM");
				}
				d = this.GetArgument("workindDateTo");
				if(d == "")
				{
					endTaskDate = Fetch.Common.PowerTools.LastDayOfMonth(taskDate);
				}
				else
				{
					// A To argument is parsed the same way as From, and it replaces the default
					// end of the month.
					endTaskDate = DateFormat.Format(d, "yyyyMM");	
				}
			}
			else
			{
				taskDate = DateFormat.Format(d, "yyyyMM");
				endTaskDate = Fetch.Common.PowerTools.LastDayOfMonth(taskDate);
			}
			workingDate = new TimeScope(taskDate, endTaskDate, context);

			updated = base[LocalKey + "updated"] as ArrayList;
			if(updated == null)
			{
				updated = new ArrayList();
			}
			Salary.DataAccess.RuntimeInfo info =  base.GetRuntimeInfo();
			if(info == null)
			{
				// Runtime info built from the arguments counts as no scope when its clause is
				// empty, and then the "no data" message is shown.
				info = new RuntimeInfo(base.GetArguments(), context);
				if(info.Clause(context) == "")
				{
					info = null;
				}
			}
			if(info != null)
			{
				if(!this.Page.IsPostBack)
				{
					// The picker is set only on first load, so a later choice by the user is not
					// overwritten.
					this.EmpListModule1.SetRuntimeInfo(info);
				}
				Salary.Query.QueryResult qResult  = Salary.Query.QueryExecutor.BaseInfo(info, context);
				if(qResult != null)
				{
					ds = qResult.DataMatrix.DataSet;
					// With one row or none there is nothing to step through, so the picker and
					// Continue are hidden.
					if(qResult.DataMatrix.Rows.Count <= 1)
					{
						this.EmpListModule1.Visible = false;
						this.BtnContinue.Visible = false;		
					}
					// A previously chosen employee is kept. Otherwise the first row's employee is
					// chosen and stored.
					object emIDobj = base[LocalKey+"empid"];
					if(emIDobj != null)
					{
						empid = (int)emIDobj;
					}
					else
					{
						empid = (int)ds.Tables[0].Rows[0][Salary.Common.Field.DataField.EmpID.FieldName];
						base[LocalKey+"empid"] = empid;
					}
					DgList.DataSource = ds.Tables[0];
					DgList.DataBind();	
				}
				else
				{
					this.Dialog.ShowMessage("指定范围内没有符合条件的数据。");
					return;	
				}
				
			}
			else
			{
				Dialog.ShowMessage("指定范围内没有符合条件的数据。");
				return;
			}

			

			// The form is taken from state, or else loaded by the GUID in the "form" argument.
			// Whatever results, even null, is stored once the argument is a GUID.
			object obj = base[LocalKey+"form"];
			if(obj != null)
			{
				form = (Salary.DataModi.Form.Form)obj;
			}
			else
			{
				string name = this.GetArgument("form");
				if(name != null && name != "" && Fetch.Common.PowerTools.IsGuidString(name))
				{
					FormEntry entry = new FormEntry(name);
					if(entry.IsValid())
					{
						Salary.DataModi.Form.Form[] forms;
						// The form version is searched for the runtime time, or for a default
						// TimeScope when there is none.
						if(info != null && info.Time != null)
							forms = FormDataAccess.SearchByID(entry.formId, context, info.Time);
						else
						{
							TimeScope time = new Salary.Common.Time.TimeScope(context);
							forms = FormDataAccess.SearchByID(entry.formId, context, time);
						}
						if(forms != null && forms.Length > 0)
						{
							// The driver from the form argument is set on the loaded form.
							forms[0].Driver = entry.driver;
							form = forms[0];
						}
					}
					base[LocalKey+"form"] = form;
				}
			}
			if(!this.IsPostBack)
			{
				if(form != null)
				{
					this.tabTitle = form.Name;
					// On first load the form name is recorded as the tab title, so the form is
					// shown below.
					base[LocalKey+"tabTitle"] = this.tabTitle;
				}
				SetEmpInfo();
			}
			else
			{
				// On postback the employee, title and form are taken from state, which replaces
				// the values found above.
				empid = (int)base[LocalKey+"empid"];
				tabTitle = (string)base[LocalKey+"tabTitle"];
				form = (Salary.DataModi.Form.Form)base[LocalKey+"form"];
			}

			
			if(form != null)
			{
				// Tabs are added on every request. The form tab comes first, so when present it
				// has index 0.
				Fetch.WebControls.WebTabItem item = new Fetch.WebControls.WebTabItem();
				item.Text = form.Name;
				item.Attributes["font-size"] = "x-small";
				Webtab2.Controls.Add(item);
				if(!this.Page.IsPostBack)
				{
					if(item.Text == tabTitle)
					{
						Webtab2.ActiveTab = item.Index;
					}
				}
			}

			// The list tab appears only when the scope holds more than one employee.
			if(ds.Tables[0].Rows.Count > 1)
			{
				Fetch.WebControls.WebTabItem item = new Fetch.WebControls.WebTabItem();
				item.Text = "进行修改的人员列表";
				item.Attributes["font-size"] = "x-small";
				Webtab2.Controls.Add(item);			
			}

			// The form is shown only when an employee and a tab title are known.
			if(empid > 0 && tabTitle != "" && tabTitle != null)
			{
				ShowForm();
			}
		}

		private void SingleFormModule1_UpdateOK(object sender, EventArgs e)
		{
			// Execution info from the last ShowForm is saved for the page.
			this.SetExecuteInfo(eif);
			int i;
			// When empid is not found, i ends equal to the row count. That index is still
			// recorded, and OnPreRender skips it.
			for(i = 0; i < ds.Tables[0].Rows.Count; i ++)
			{
				if((int)ds.Tables[0].Rows[i][Salary.Common.Field.DataField.EmpID.FieldName] == empid)
				{
					break;
				}
			}
			updated.Add(i);
			base[LocalKey+"updated"] = updated;
			base.SaveState();
			
			// A non-empty action argument runs a follow-up action for this employee with the
			// execution info.
			string action = this.GetArgument("action");
			if(action != null && action != "")
			{
				Salary.Web.Special.TFGZ.ActionAfterUpdate aau = new Salary.Web.Special.TFGZ.ActionAfterUpdate(this.empid, action);
				aau.ExeInfoContainer = eif.DocumentElement;
				Salary.Common.Context.WebContext context = new Salary.Common.Context.WebContext(this.Page);
				try
				{
					aau.Execute(context);
					Report("UpdateOK");
					Dialog.ShowMessage("修改成功！");
				}
				catch(System.Exception ex)
				{
					Dialog.ShowError("", ex);
				}
			}
		}
		
		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new EventHandler(Page_Load);
		}
		#endregion

		private void SetEmpInfo()
		{
			if(ds == null)
			{
				return;
			}
			// The row of the current employee; its section name may be missing, so it is read with
			// "as".
			DataRow[] drs = ds.Tables[0].Select(Salary.Common.Field.DataField.EmpID.FieldName +"=" + empid);
			string empName = (string)drs[0][Salary.Common.Field.DataField.EmpName.FieldName];
			string deptName = (string)drs[0][Salary.Common.Field.DataField.DeptName.FieldName];
			string secName = drs[0][Salary.Common.Field.DataField.SecName.FieldName] as string;
			string etypeName = (string)drs[0][Salary.Common.Field.DataField.EtypeName.FieldName];
			// The label reads name(type,department,section), and the section is left out when
			// empty.
			this.LblEmpInfo.Text = empName + "(";
			this.LblEmpInfo.Text += etypeName+",";
			this.LblEmpInfo.Text += deptName;
			if(secName != null && secName != "")
			{
				this.LblEmpInfo.Text += ","+ secName;				
			}
			this.LblEmpInfo.Text += ")";
		}

		// 选择某人之后显示修改的表单
		private bool ShowForm()
		{
			Salary.Common.Context.WebContext context = new Salary.Common.Context.WebContext(this.Page);
			Salary.Common.Time.TimeScope scope = workingDate;
			FormDataAccess.LoadDetail(form, context);
			Salary.Common.Etype.EtypeCollection ec = new Salary.Common.Etype.EtypeCollection();
			Salary.DataAccess.RuntimeInfo info = base.GetRuntimeInfo();
			// Runtime info is found the same way as in Page_Load.
			if(info == null)
			{
				info = new RuntimeInfo(base.GetArguments(), context);
				if(info.Clause(context) == "")
				{
					info = null;
				}
			}
			// A clone limited to this employee, so the executor covers only this person.
			Salary.DataAccess.RuntimeInfo newInfo = info.Clone();
			newInfo.EmpID = empid;
			// The employee's type ids are taken from the first column of each returned row.
			int[][] ids = newInfo.QuickIDs(Salary.Common.Field.DataTable.Etype, context);
			if(ids.Length > 0)
			{
				for(int i =0; i < ids.Length; i++)
				{
					Salary.Common.Etype.EtypeData etypeData = new Salary.Common.Etype.EtypeData((int)ids[i][0]);
					ec.Add(etypeData);
				}
			}
			// Item details are loaded for those types as of the start of the working period.
			form.LoadItemDetails(ec, scope.FromDate, context);
			Salary.DataModi.Form.FormNormalExecutor exec = form.BuildNormalExecutor(newInfo, scope, context);
			if(exec.Runable == false)
			{
				// When the executor cannot run, its error messages are shown one per line and no
				// form is shown.
				Dialog.ShowMessage(string.Join("\r\n", exec.ErrorMessages));
				return false;
			}
			// Kept in a field so that the UpdateOK handler can save and pass it on.
			eif = base.GetExecuteInfo();
			_DS = exec.PrepareData();
			if(_DS != null)
			{
				// The module is given the first prepared row.
				this.SingleFormModule1.Init(form, _DS.Tables[0].Rows[0]);
				this.SingleFormModule1.Update(exec, eif);
			}
			// Switches to the form tab and hides the grid panel.
			Webtab2.ActiveTab = 0;
			this.PnlGrid.Visible = false;
			this.PnlInputControls.Visible = true;
			return true;
		}

		protected override void OnPreRender(EventArgs e)
		{
			// 为被修改了的人标色
			if(this.DgList.Visible == true)
			{
				// Indexes beyond the grid's current items are skipped.
				for(int i=0; i<updated.Count; i ++)
				{
					if(DgList.Items.Count > (int)updated[i])
					{
						DgList.Items[(int)updated[i]].BackColor = System.Drawing.Color.AliceBlue;
		
						// Cell controls and their child controls are colored too, so the highlight
						// covers the whole row.
						foreach(System.Web.UI.Control c in DgList.Items[(int)updated[i]].Controls)
						{
							if(c is WebControl)
							{
								foreach(System.Web.UI.Control dc in c.Controls)
								{
									if(dc is WebControl)
									{
										((WebControl)dc).BackColor = System.Drawing.Color.AliceBlue;
									}
								}
								((WebControl)c).BackColor = System.Drawing.Color.AliceBlue;
							}
						}
					}
				}
			}
			
			
			// State is saved on every render so that the keys set during the request persist.
			base.SaveState();
			base.OnPreRender (e);
		}

		protected override string TranslateArguments(string key, string value)
		{
			// A null key translates to an empty string.
			if(key == null)
				return "";
			return base.TranslateArguments (key, value);
		}

		private void BtnFinish_Click(object sender, System.EventArgs e)
		{
			this.Report("FinishAll");
		}

		private void BtnContinue_Click(object sender, System.EventArgs e)
		{
			int i;
			for(i = 0; i < ds.Tables[0].Rows.Count; i ++)
			{
				if((int)ds.Tables[0].Rows[i][Salary.Common.Field.DataField.EmpID.FieldName] == empid)
				{
					break;
				}
			}
			// Moves to the next row's employee. On the last row it shows a message instead.
			if(i < ds.Tables[0].Rows.Count -1)
			{
				SetEmpId((int)ds.Tables[0].Rows[i + 1][Salary.Common.Field.DataField.EmpID.FieldName]);
				return;
			}
			else
			{
				this.Dialog.ShowMessage("已经是最后一条记录");
			}
		}

		private void SetEmpId(int emp_id)
		{
			empid = emp_id;
			base[LocalKey+"empid"] = empid;
			SetEmpInfo();
			if(empid > 0 && tabTitle != "" && tabTitle != null)
			{
				ShowForm();
			}
		}

		private void Webtab2_TabIndexChanged(object sender, System.EventArgs e)
		{
			// Tab 0 is the form tab. Choosing it records the title and shows the form, and any
			// other tab shows the list.
			if(Webtab2.ActiveTab < 1)
			{
				tabTitle = form.Name;
				base[LocalKey+"tabTitle"] = tabTitle;
				this.PnlGrid.Visible = false;
				this.PnlInputControls.Visible = true;
				this.DgList.Visible = false;
				ShowForm();
			}
			else
			{
				this.PnlInputControls.Visible = false;
				this.PnlGrid.Visible = true;
				this.DgList.Visible = true;
			}
		}

		private void DgList_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			int ind = e.Item.ItemIndex;
			// Stores the grid index of the clicked row.
			base[LocalKey+"index"] = ind;
			empid = (int)ds.Tables[0].Rows[ind][Salary.Common.Field.DataField.EmpID.FieldName];
			base[LocalKey+"empid"] = empid;
			// SetEmpId shows the form only when a tab title is known, and the ShowForm call after
			// it opens the form in every case.
			SetEmpId(empid);
			ShowForm();
		}

		private void EmpListModule1_SelectOK(object sender, EventArgs e)
		{
			// The picker's selected employee becomes current and is stored.
			empid = EmpListModule1.SelectedEmpID;
			base[LocalKey+"empid"] = empid;
			SetEmpId(empid);
			ShowForm();
		}

	}
}
