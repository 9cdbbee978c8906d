/*
 * Lets the user pick an employee from the current selection and reports a type key based on that
 * employee's data. The selection is queried once and reordered to match the runtime info's
 * employee ids. It is then cached under LocalKey-prefixed keys and rebound on later requests.
 * Choosing an employee narrows the runtime info to that employee and records the id. A finish
 * click hands all recorded ids on as one runtime info. A one-row selection skips the list and
 * picks that employee at once.
 */
using System;

namespace Salary.Web.Special.TFGZ
{
	public class SYZZTypeSelect : Salary.UIP.WebViewBase
	{
        protected System.Web.UI.WebControls.DataGrid DgList;
        Fetch.Common.WebCommonDialog Dialog;
        protected System.Web.UI.WebControls.Panel PnlGrid;
        protected Fetch.WebControls.TextButton BtnFinish;
        private System.Data.DataSet ds;
        private void Page_Load(object sender, System.EventArgs e)
		{			
			this.Dialog = new Fetch.Common.WebCommonDialog(this.Page);
			Salary.Common.Context.WebContext answerContext = new Salary.Common.Context.WebContext(this.Page);
			if (!IsPostBack)
			{
				// When a cached dataset exists on first load, a single row reports "Finish"
				// directly.
				object obj = this[LocalKey + "DS"];
				if(obj != null)
				{
					ds = (System.Data.DataSet)obj;
					if (ds.Tables[0].Rows.Count == 1)
					{
						Report("Finish");
					}
				}
				else
				{
					Salary.DataAccess.RuntimeInfo info = GetRuntimeInfo();
					if ( info == null)
					{
						info = new Salary.DataAccess.RuntimeInfo(GetArguments(), answerContext);
						// An info built from the arguments is discarded when its clause is empty,
						// so no query runs without a filter.
						if (info.Clause(answerContext) =="")
						{
							info = null;
						}
					}
					if(info!=null)
					{
						Salary.Query.QueryResult aResult = Salary.Query.QueryExecutor.BaseInfo(info, answerContext);
						if(aResult!=null)
						{
							System.Data.DataSet ds1;
							ds1 = aResult.DataMatrix.DataSet;						
							ds =  ds1.Copy();
							int rowsCount = info.EmpIDs.Length;
							// Rearranges rows into the order of info.EmpIDs: row i receives the
							// row whose emp_id equals EmpIDs[i]. Any exception in one copy is
							// shown as a message, and the loop continues with the next id.
							for(int i = 0; i < rowsCount; i ++)
							{
								System.Data.DataRow[] DC = ds1.Tables[0].Select("emp_id = '" +Convert.ToString(info.EmpIDs[i]) + "'");
								try
								{
									ds.Tables[0].Rows[i].ItemArray = DC[0].ItemArray;
								}
								catch(Exception error)
								{
									this.Dialog.ShowMessage(error.Message);
								}
							}
							this[LocalKey + "DS"] = ds;
							// The first row's id is read before SaveState. With exactly one row,
							// that employee is chosen immediately and the list is never bound.
							int emp = (int)ds.Tables[0].Rows[0][Salary.Common.Field.DataField.EmpID.FieldName];
							this.SaveState();
							if (ds.Tables[0].Rows.Count == 1)
							{
								this.SetEmpId(emp);
								return;
							}
						}
						else
						{
							this.Dialog.ShowMessage("指定范围内没有符合条件的数据。");
							return;
						}
					}
				}
			}
			else
			{
				// On postback, a cached single-row selection reports "FinishAll".
				object obj = this[LocalKey + "DS"];
				if(obj != null)
				{
					ds = (System.Data.DataSet)obj;
					if (ds.Tables[0].Rows.Count == 1)
					{
						Report("FinishAll");
					}
				}
			}
			if (ds != null)
			{
				this.DgList.DataSource =ds.Tables[0];
				this.DgList.DataBind();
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
            this.BtnFinish.Click += new System.EventHandler(this.BtnFinish_Click);
            this.DgList.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DgList_ItemCommand);
            this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		/// <summary>
		/// Every grid command selects its row. The index and employee id are stored, and ds has
		/// already been restored from the cache by Page_Load.
		/// </summary>
		private void DgList_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			int index = e.Item.ItemIndex;
			this[LocalKey + "index"] = index;
			int emp = (int)ds.Tables[0].Rows[index][Salary.Common.Field.DataField.EmpID.FieldName];
			this[LocalKey + "empid"] = emp;
			SetEmpId(emp);
		}	
		/// <summary>
		/// Prefix for every key this page stores through the indexer; the same prefix must be used
		/// to read them back.
		/// </summary>
		private string LocalKey = "2AC64B52-9A73-4242-BA4E-A599E556E96C";		
		/// <summary>
		/// Narrows the runtime info to one employee: a clone of the current info, or a new one with
		/// no department. The id is appended to the EMPS list, so picking the same employee twice
		/// records it twice.
		/// </summary>
		private void SetEmpId(int empid)
		{
			Salary.Common.Context.WebContext answerContext = new Salary.Common.Context.WebContext(this.Page);
			Salary.DataAccess.RuntimeInfo info = this.GetRuntimeInfo();
			Salary.DataAccess.RuntimeInfo info2;
			if (info == null)
			{
				info2 = new Salary.DataAccess.RuntimeInfo(answerContext);
				info2.DeptID = 0;
				info2.DeptIDs = new int[0] ;
			}
			else
			{
				info2 = info.Clone();
			}
			info2.EmpID = empid;
			this.SetRuntimeInfo(info2);
			System.Collections.ArrayList emps;
			object Objs = this[LocalKey+"EMPS"];
			if(Objs == null)
			{
				emps = new System.Collections.ArrayList();
			}
			else
			{
				emps = (System.Collections.ArrayList)Objs;
			}
			emps.Add(empid);
			this[LocalKey + "EMPS"] = emps;
			this.SaveState();
            Salary.DataAccess.Employee clsEmp = new Salary.DataAccess.Employee(empid);
			clsEmp.SetEnv(answerContext,info2.Time);
			string jsyy = (string)clsEmp["进入单位原因"];
			string sf = (string)clsEmp["身份"];
			DateTime cjgzsj = (DateTime)clsEmp["参加工作时间"];
			// Splits on the work start date, then checks the entry reason. Values "2" or "3" give
			// the 军转人员 key; otherwise 身份 values "1" to "4" choose one of four keys. Any other 身份
			// value reports nothing.
			if(cjgzsj < new DateTime(1993, 10, 1))
			{
				if(jsyy == "3" || jsyy == "2")
				{
					Report("93以前军转人员");
				}
				else
				{
					if(sf == "1")
					{
						Report("93以前公务员");
					}
					if(sf == "2")
					{
						Report("93以前专业技术人员");
					}
					if(sf == "3")
					{
						Report("93以前技术工人");
					}
					if(sf == "4")
					{
						Report("93以前普通工人");
					}
				}
			}
			else
			{
				if(jsyy == "3" || jsyy == "2")
				{
					Report("93以后军转人员");
				}
				else
				{
					if(sf == "1")
					{
						Report("93以后公务员");
					}
					if(sf == "2")
					{
						Report("93以后专业技术人员");
					}
					if(sf == "3")
					{
						Report("93以后技术工人");
					}
					if(sf == "4")
					{
						Report("93以后普通工人");
					}
				}
			}
		}

		/// <summary>
		/// With no recorded employees, the page reports "FinishTask". Otherwise it builds a
		/// department-free runtime info whose EmpIDs is every recorded id in pick order, saves it,
		/// and reports "Finish".
		/// </summary>
		private void BtnFinish_Click(object sender, System.EventArgs e)
		{
			System.Collections.ArrayList emps;
			object Objs = this[LocalKey+"EMPS"];
			if(Objs == null)
			{
				emps = new System.Collections.ArrayList();
			}
			else
			{
				emps = (System.Collections.ArrayList)Objs;
			}
			if(emps.Count == 0)
			{
				Report("FinishTask");
				return;
			}
			Salary.Common.Context.WebContext answerContext = new Salary.Common.Context.WebContext(this.Page);
			Salary.DataAccess.RuntimeInfo info =new Salary.DataAccess.RuntimeInfo(answerContext);

			info.DeptID = 0;
			info.DeptIDs = new int[0] ;
			info.EmpIDs = (int[])emps.ToArray(System.Type.GetType("System.Int32"));
			SetRuntimeInfo(info);
			SaveState();
			Report("Finish");
		}
	}
}
