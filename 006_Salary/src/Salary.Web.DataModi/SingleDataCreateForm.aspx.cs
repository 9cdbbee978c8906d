/*
 * Lets a user add person records one at a time through a form. The records added so far are kept
 * in page state under a key prefix and shown in a grid tab. On first load the page resolves the
 * form from its formid argument and loads the form's details and item details for the selected
 * employee types and month. It then builds a create executor and stores an empty table shaped like
 * the executor's prepared data. On postback it rebuilds the executor and lets the input module
 * apply the submitted values; UpdateOK then appends the prepared row to the stored table.
 */
namespace Salary.Web.DataModi
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Salary.DataModi;
	using Salary.DataModi.Form;
	using Salary.Common;
	using Salary.Common.Time;
	using Fetch.Common;
	using Salary.DataAccess;
	using Salary.Common.ExecuteInfo;
	using System.Xml;


	/// <summary>
	/// 单一的个人数据新增表单
	/// </summary>
	public class SingleDataCreateForm : Salary.UIP.WebViewBase
	{
		protected Salary.DataModi.Form.Form form;
		DataSet ds;
		DataSet ds1;
		protected System.Web.UI.WebControls.Xml Xml1;
		protected System.Web.UI.WebControls.Panel PnlInputControls;
		protected System.Web.UI.WebControls.Label Label1;
		protected Fetch.WebControls.TextButton BtnOk;
		protected Fetch.WebControls.TextButton BtnReset;
		protected System.Web.UI.WebControls.Label LblNav;
		protected Fetch.WebControls.TextButton BtnFinish;
		protected Fetch.WebControls.WebTabItem WebTabItem1;
		protected Fetch.WebControls.WebTabItem WebTabItem2;
		protected Fetch.WebControls.WebTabItem Webtabitem3;
		protected Fetch.WebControls.WebTab WebTab1;
		protected System.Web.UI.WebControls.Panel PnlGrid;
		Fetch.Common.WebCommonDialog Dialog;
		protected System.Web.UI.WebControls.DataGrid DgList;

		Salary.Common.Time.TimeScope workingDate;
		Salary.DataAccess.RuntimeInfo info;
		Salary.Common.ExecuteInfo.ExceuteInformation eif;
		protected SingleFormModule SingleFormModule1;
		/// <summary>
		/// Default prefix for the state keys of the accumulated DataSet; Page_Load replaces it with
		/// the task node string when that is non-empty, so separate tasks keep separate lists.
		/// </summary>
		private string LocalKey = "0d7f0c1e-82b8-463b-8f2c-862afb00867c";
		
		private void Page_Load(object sender, System.EventArgs e)
		{
			Dialog = new Fetch.Common.WebCommonDialog(this.Page);

			DgList.ItemCommand +=  new DataGridCommandEventHandler(DgList_ItemCommand);
			if(this.TaskNodeString() != "")
			{
				LocalKey = this.TaskNodeString();
			}
			Salary.Common.Context.WebContext context = new Salary.Common.Context.WebContext(this.Page);
			 System.DateTime taskDate;
			// The month comes from workindDate, else from workindDateFrom, both parsed as yyyyMM,
			// else from the context's current date; the scope then runs from that date to the last
			// day of its month.
			string d = this.GetArgument("workindDate");
			if(d == "")
			{
				d = this.GetArgument("workindDateFrom");
				if(d == "")
				{
					taskDate = Salary.Common.Time.TimeController.CurrentDate(context);					
				}
				else
				{
					taskDate = DateFormat.Format(d, "yyyyMM");
				}
			}
			else
			{
				taskDate = DateFormat.Format(d, "yyyyMM");
			}
			System.DateTime endTaskDate = Fetch.Common.PowerTools.LastDayOfMonth(taskDate);
			workingDate = new TimeScope(taskDate, endTaskDate, context);

			// Runtime info is built from the query string only when none is stored; if it has no
			// employee types and etypeid is an integer, that single type is added before it is
			// stored.
			info = this.GetRuntimeInfo();
			if(info == null)
			{
				info = new RuntimeInfo(Request.QueryString, context);
				if(info.EC == null || info.EC.Count == 0)
				{
					if(PowerTools.IsInteger(Request.QueryString["etypeid"]))
					{
						info.EC.Add(new Salary.Common.Etype.EtypeData(int.Parse(Request.QueryString["etypeid"])));
					}
				}
				this.SetRuntimeInfo(info);
			}

			if(!Page.IsPostBack)
			{
				// A missing, non-GUID or unmatched formid shows a message and reports "Error"
				// before anything is built.
				object obj = this.GetObjectOnLoad("formid", "form", this.GetFormByID);
				if(obj == null)
				{
					Dialog.ShowMessage("参数不全");
					this.Report("Error");
					return;
				}
				this.form = (Salary.DataModi.Form.Form)obj;
				FormDataAccess.LoadDetail(form, context);
				Salary.Common.Etype.EtypeCollection ec = new Salary.Common.Etype.EtypeCollection();
				Salary.Common.Etype.EtypeData etypeData;
				// The first element of each inner array is taken as an employee type id; an empty
				// result leaves the collection empty.
				int[][] ids = info.QuickIDs(Salary.Common.Field.DataTable.Etype, context);
				if(ids.Length > 0)
				{
					for(int i =0; i < ids.Length; i++)
					{
						etypeData = new Salary.Common.Etype.EtypeData((int)ids[i][0]);
						ec.Add(etypeData);
					}
				}

				form.LoadItemDetails(ec, taskDate, context);
				string driver = this.GetArgument("driver");
				if(driver != string.Empty)
				{
					form.Driver = driver;
				}
				// Postbacks read the form back from this state entry instead of loading it again.
				base["form"] = form;				
							
				Salary.DataModi.Form.FormCreateExecutor exec = form.BuildCreateExecutor(info, workingDate, context);
				if(exec.Runable == false)
				{
					Dialog.ShowMessage(string.Join("\r\n", exec.ErrorMessages));
					this.SingleFormModule1.Visible = false;
					return;
				}
				ds1 = exec.PrepareData();
				
				// 暂存Session
				ds = (DataSet)base[LocalKey+"ds"];
				// Only the schema of the prepared table is cloned, so a new list starts empty
				// while an existing one under the same key keeps its rows.
				if(ds == null)
				{
					ds = new DataSet();
					ds.Tables.Add(ds1.Tables[0].Clone());
					base[LocalKey+"ds"] = ds;
				}
				base.SaveState();
				this.Label1.DataBind();
			}
			else
			{
				form = (Salary.DataModi.Form.Form)base["form"];
				eif = base.GetExecuteInfo();
				
				// The executor is not kept in state, so it is rebuilt on each postback; ds1 holds
				// the prepared row that the input module is bound to.
				Salary.DataModi.Form.FormCreateExecutor exec = form.BuildCreateExecutor(info, workingDate, context);
				if(exec.Runable == false)
				{
					Dialog.ShowMessage(string.Join("\r\n", exec.ErrorMessages));
					this.SingleFormModule1.Visible = false;
					return;
				}
				ds1 = exec.PrepareData();

				// Subscribing before Init and Update lets the handler see an UpdateOK raised
				// during Update; after a successful Update the data is prepared again so ds1 shows
				// the new state.
				this.SingleFormModule1.UpdateOK +=  new EventHandler(SingleFormModule1_UpdateOK);
				this.SingleFormModule1.Init(form, ds1.Tables[0].Rows[0]);
				if(this.SingleFormModule1.Update(exec, eif))
				{
					ds1 = exec.PrepareData();
				}

				ds = (DataSet)base[LocalKey+"ds"];
				if(ds == null)
				{
					ds = new DataSet();
					ds.Tables.Add(ds1.Tables[0].Clone());
				}
				// For Sec forms the emp_id values of all added rows become the runtime EmpIDs with
				// no department; EmpID is -1 when no rows exist and 0 otherwise. In Single mode,
				// once one row exists, FinishAll is reported and the grid is not built.
				if(form.Target == Salary.Common.Field.DataTableCategoryEnum.Sec)
				{
					int[] empIds = new int[ds.Tables[0].Rows.Count];
					for(int i = 0; i < ds.Tables[0].Rows.Count; i ++)
					{
						empIds[i] = (int)ds.Tables[0].Rows[i]["emp_id"];
					}
					RuntimeInfo runtimeInfo = new RuntimeInfo(context);
					runtimeInfo.DeptID = 0;
					runtimeInfo.DeptIDs = new int[0];
					runtimeInfo.EmpIDs = empIds;
					if (empIds.Length == 0)
						runtimeInfo.EmpID = -1;
					else
						runtimeInfo.EmpID = 0;
					this.SetRuntimeInfo(runtimeInfo);
					string mode = this.GetArgument("mode");
					if(mode == "Single" && runtimeInfo.EmpIDs.Length > 0)
					{
						this.Report("FinishAll");
						return;
					}
				}				
			}

			// Columns are added on every request, one per visible item, each using a
			// TextButtonTemplate with the "Select" command that DgList_ItemCommand handles.
			foreach(FormItem item in form.Items)
			{
				if(!item.ItemInvisible)
				{
					TemplateColumn col = new TemplateColumn();
					col.HeaderText = item.ItemTitle;
					col.ItemTemplate = new TextButtonTemplate(item.ItemField, "Select", this.Page);
					DgList.Columns.Add(col);
				}
			}
			DgList.DataSource = ds;
			DgList.DataBind();		
		}

		private void SingleFormModule1_UpdateOK(object sender, EventArgs e)
		{
			// Copies the values of ds1's first row into a new row of the stored table, recreating
			// that table from ds1's schema if the state entry is missing. The table is then
			// written back under the same key.
			this.SetExecuteInfo(eif);
			ds = (DataSet)base[LocalKey+"ds"];
			if(ds == null)
			{
				ds = new DataSet();
				ds.Tables.Add(ds1.Tables[0].Clone());
			}
			DataRow dr = ds.Tables[0].NewRow();
			dr.ItemArray = ds1.Tables[0].Rows[0].ItemArray;
			ds.Tables[0].Rows.Add(dr);
			base[LocalKey+"ds"] = ds;
			base.SaveState();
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
			this.WebTab1.TabIndexChanged +=new System.EventHandler(this.WebTab1_TabIndexChanged);
			this.BtnFinish.Click += new System.EventHandler(this.BtnFinish_Click);
			base.Load +=new EventHandler(Page_Load);
		}
		#endregion




		
		

		/// <summary>
		/// For a formid holding a GUID, the shown value is the name of the first matching form;
		/// other keys or unmatched ids use the base translation.
		/// </summary>
		protected override string TranslateArguments(string key, string value)
		{
			if (key.ToLower() == "formid" && PowerTools.IsGuidString(value))
			{
				Salary.Common.Context.WebContext context = new Salary.Common.Context.WebContext(this.Page);
				Salary.DataModi.Form.Form[] forms = FormDataAccess.SearchByID(new Guid(value), context);
				if (forms.Length > 0)
					return forms[0].Name;
			}
			return base.TranslateArguments (key, value);
		}

		protected override void OnPreRender(EventArgs e)
		{
			// If Page_Load returned early, a DataSet is still null and only the base rendering
			// runs.
			if(this.ds1 == null || this.ds == null)
			{
				base.OnPreRender (e);
				return;
			}
			// On the input tab the module is rebound to the latest prepared row and OK is shown;
			// on other tabs OK is hidden.
			if(this.WebTab1.ActiveTab == 0)
			{
				this.SingleFormModule1.Init(form, ds1.Tables[0].Rows[0]);
				this.BtnOk.Visible = true;
			}
			else
			{
				this.BtnOk.Visible = false;
			}

			this.LblNav.Text = string.Format("已新增{0}个", this.ds.Tables[0].Rows.Count);

			base.OnPreRender (e);
		}

		private void BtnReset_Click(object sender, System.EventArgs e)
		{
			
		}

		private void BtnFinish_Click(object sender, System.EventArgs e)
		{
			this.Report("FinishAll");
		}
		
		private void WebTab1_TabIndexChanged(object sender, System.EventArgs e)
		{
			// Tab 0 shows the input panel; any other tab shows the grid.
			if(WebTab1.ActiveTab == 0)
			{
				this.PnlInputControls.Visible = true;
				this.PnlGrid.Visible = false;
			}
			else
			{
				this.PnlInputControls.Visible = false;
				this.PnlGrid.Visible = true;
			}
		}

		private void DgList_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// Any grid command switches back to the input tab.
			this.PnlInputControls.Visible = true;
			this.PnlGrid.Visible = false;
			WebTab1.ActiveTab = 0;
		}

		/// <summary>
		/// Returns null for a non-GUID id or when nothing matches, else the first form found. The
		/// search uses the runtime info's time scope when there is one, otherwise a scope built
		/// from the context.
		/// </summary>
		private object GetFormByID(string id)
		{
			if (! PowerTools.IsGuidString(id))
				return null;
			
			Salary.Common.Context.WebContext context = new Salary.Common.Context.WebContext(this.Page);
			Salary.DataModi.Form.Form[] forms;
			if(info != null &&  info.Time != null)
				forms = FormDataAccess.SearchByID(new Guid(id), context, info.Time);
			else
			{
					Salary.Common.Time.TimeScope time = new Salary.Common.Time.TimeScope(context);
					forms = FormDataAccess.SearchByID(new Guid(id), context, time);
			}

			if (forms != null && forms.Length > 0)
				return forms[0];
			return null;
		}

	}
}
