/*
 * Lets the user pick employees from a query result and sends each picked employee to a report
 * chosen from their record. The result `DataSet` and the list of picked ids are kept in page state
 * under keys prefixed by `LocalKey`, so later requests reuse them. When only one employee matches,
 * the page skips the grid. It either picks that employee directly or reports "FinishAll".
 * `BtnFinish_Click` turns the collected ids into a new runtime info for the next step.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Salary.Common;
using Salary.DataAccess;
using Salary.Query;

using Salary.UIP;

using Fetch.Common;
using Salary.Web;

using Salary.Common.Context;

namespace Salary.Web.Special.TFGZ
{
	/// <summary>
	/// XZZZTypeSelect 的摘要说明。
	/// </summary>
	public class XZZZTypeSelect : Salary.UIP.WebViewBase
	{
		protected System.Web.UI.WebControls.DataGrid DgList;
		private WebCommonDialog Dialog;
		protected System.Web.UI.WebControls.Panel PnlGrid;
		protected Fetch.WebControls.TextButton BtnFinish;
		private DataSet ds;
		/// <summary>
		/// Prefix for every state key this page uses: "DS", "index", "empid" and "EMPS".
		/// </summary>
		private string LocalKey ="881e7778-c8e3-44f5-944f-f7e258c99999";

		private void Page_Load(object sender, System.EventArgs e)
		{
			Dialog = new Fetch.Common.WebCommonDialog(Page);
			WebContext context = new WebContext (Page);

			if ( !this.Page.IsPostBack )
			{
				// A cached result is reused on a first request. With a single row, the page
				// reports "FinishAll" instead of asking again.
				object obj = this [ LocalKey + "DS" ];
				if ( obj != null )
				{
					this.ds = (DataSet) obj;
					if ( this.ds.Tables[0].Rows.Count == 1 )
					{
						this.Report( "FinishAll" );
					}
				}
				else
				{
					RuntimeInfo info = GetRuntimeInfo();

					if ( info == null )
					{
						info = new RuntimeInfo (GetArguments() , context );
						// An empty clause drops the info, so no query runs and no grid is shown.
						if ( info.Clause(context) == "" )
							info = null;
					}

					if ( info != null )
					{
						QueryResult res = QueryExecutor.BaseInfo( info , context );
						if( res != null )
						{
							DataSet raw = res.DataMatrix.DataSet;
							// The copy keeps the query's shape. Each row j is then overwritten
							// with the row whose emp_id equals `EmpIDs[j]`, so the grid follows
							// the order of the requested ids. If a row is missing, the exception
							// is shown as a message and the loop continues.
							this.ds = raw.Copy();
							int rowCount = info.EmpIDs.Length;
							for(int j=0;j<rowCount;j++)
							{
								//根据每个emp_id将专家添加进ds中
								DataRow[] r=raw.Tables[0].Select("emp_id = '"+Convert.ToString(info.EmpIDs[j])+"'");
								try
								{
									this.ds.Tables[0].Rows[j].ItemArray=r[0].ItemArray;
								}
								catch (Exception exc)
								{
									this.Dialog.ShowMessage(exc.Message);
								}
							}
							this [ LocalKey + "DS" ] = ds;
							// The first row's id is read before the row count is checked. It is
							// used only when that row is the sole match, which sends the user
							// straight to `SetEmpId`.
							int empid = Convert.ToInt32(this.ds.Tables[0].Rows[0][Salary.Common.Field.DataField.EmpID.FieldName] );
							this.SaveState();
							
							if ( ds.Tables[0].Rows.Count == 1 )
							{
								this.SetEmpId( empid );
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
				// On postback the cached result is restored before the item-command handler, which
				// reads `ds` from it.
				object obj = this [ LocalKey + "DS" ];
				if ( obj != null )
				{
					ds = (DataSet) obj;
					if ( ds.Tables[0].Rows.Count == 1 )
					{
						this.Report( "FinishAll" );
					}
				}
			}

			if ( ds == null )
			{
				return;
			}

			DgList.DataSource = ds.Tables[ 0 ];
			DgList.DataBind();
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
		/// Remembers the clicked row and its emp id in state, then handles that employee as a
		/// selection.
		/// </summary>
		private void DgList_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			int index = e.Item.ItemIndex;
			this [LocalKey + "index"] = index;
			int empid = (int) ds.Tables[0].Rows[index][Salary.Common.Field.DataField.EmpID.FieldName];
			this [LocalKey + "empid"] = empid;
			this.SetEmpId( empid );
		}

		/// <summary>
		/// Starts from a clone of the current runtime info, or a new one, and narrows it to this
		/// employee by clearing department and section. The id is also appended to the "EMPS" list;
		/// selecting the same row twice adds it twice.
		/// </summary>
		private void SetEmpId(int empid)
		{
			WebContext context = new WebContext (Page);
			RuntimeInfo oldInfo = GetRuntimeInfo();
			RuntimeInfo info;
			if (oldInfo == null)
			{
				info = new RuntimeInfo (context);
				info.DeptID = 0;
				info.DeptIDs = new int [ 0 ];
			}
			else
			{
				info = oldInfo.Clone();
			}

			info.EmpID = empid;
			info.DeptID = 0;
			info.DeptIDs = new int [ 0 ];
			info.SecID = 0;

			this.SetRuntimeInfo (info);

			ArrayList al;

			object obj = this [ LocalKey + "EMPS" ];
			if ( obj == null )
			{
				al = new ArrayList();
			}
			else
			{
				al = (ArrayList) obj;
			}

			al.Add( empid );

			this [ LocalKey + "EMPS" ] = al;

			this.SaveState();

			Employee emp = new Employee( empid );
			emp.SetEnv ( context , info.Time );
			string option = (string) emp [ "进入单位原因" ];
			string sf = (string) emp [ "身份" ];

			// The work start date is compared with 1993-10-01 to choose the before or after group.
			// Inside each group, an entry reason of "3" wins and returns first; otherwise the
			// identity value "1", "4" or "5" chooses the report. Any other identity value reports
			// nothing.
			if ( (DateTime) emp [ "参加工作时间" ] < new DateTime (1993 , 10 , 1 ) ) 
			{
				// in case no.1
				if ( option == "3" )
				{
					this.Report( "93以前军转人员" );
					return;
				}

				if ( sf == "1" )
				{
					this.Report( "93以前公务员" );
				}

				if ( sf == "4" )
				{
					this.Report( "93以前技术工人" );
				}

				if ( sf == "5" )
				{
					this.Report( "93以前普通工人" );
					return;
				}
			}
			else
			{
				// in case no.1
				if ( option == "3" )
				{
					this.Report( "93以后军转人员" );
					return;
				}

				if ( sf == "1" )
				{
					this.Report( "93以后公务员" );
				}

				if ( sf == "4" )
				{
					this.Report( "93以后技术工人" );
				}

				if ( sf == "5" )
				{
					this.Report( "93以后普通工人" );
				}

			}
		}

		/// <summary>
		/// If no employee was picked, this reports "FinishTask". Otherwise it stores a new runtime
		/// info listing every collected id with no department, then reports "Finish".
		/// </summary>
		private void BtnFinish_Click(object sender, System.EventArgs e)
		{
			ArrayList al;

			object obj = this [ LocalKey + "EMPS" ];
			if ( obj == null )
			{
				al = new ArrayList();
			}
			else
			{
				al = (ArrayList) obj;
			}

			if ( al.Count == 0 )
			{
				this.Report( "FinishTask" );
				return;
			}

			WebContext context = new WebContext (Page);
			RuntimeInfo info = new RuntimeInfo ( context );
			info.DeptID = 0;
			info.DeptIDs = new int [ 0 ];
			info.EmpIDs= (int[]) al.ToArray ( typeof(int) );
			this.SetRuntimeInfo ( info );
			this.SaveState();

			Report ("Finish");
		}
	}
}
