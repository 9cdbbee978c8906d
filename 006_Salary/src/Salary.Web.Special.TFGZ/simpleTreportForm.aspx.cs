/*
 * Shows the employees matched by the runtime query in a grid and hands the chosen one on. The
 * result DataSet is cached in page state under LocalKey. When it holds exactly one row, the
 * employee is chosen automatically. Choosing a grid row, or the automatic choice, stores a copy of
 * the runtime info with that EmpID. It then reports "Etype1" to "Etype4" according to the
 * employee's etype. The Finish button reports "Finish".
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Salary.UIP;
using Salary.Common.ExecuteInfo;
using Salary.Query;
using Salary.DataAccess;
using System.Data;
using Salary.Common;
using Salary.Common.Context;
using Salary.Common.Etype;
using Salary.Common.Field;

namespace Salary.Web.Special.TFGZ
{
	/// <summary>
	///		simpleTReprotForm 的摘要说明。
	/// </summary>
	public class SimpleTReprotForm : WebViewBase
	{
		/// <summary>
		/// Prefix for every state key on this page, so its entries are kept apart from other pages'
		/// entries.
		/// </summary>
		private string LocalKey = "881e7778-c8e3-44f5-944f-f7e258c88888";

		protected Fetch.WebControls.TextButton BtnFinish;
		protected Panel PnlGrid;
		protected DataGrid DgList;

		private Fetch.Common.WebCommonDialog Dialog;
		private Salary.Common.ExecuteInfo.ExceuteInformation eif;
		private RuntimeInfo info;
		private DataSet ds;

		private void Page_Load(object sender, System.EventArgs e)
		{
			Dialog = new Fetch.Common.WebCommonDialog(Page);
			WebContext context = new WebContext(Page);

			if (!Page.IsPostBack)
			{
				// A cached result means the query already ran. A single row means that employee
				// was already chosen, so the page finishes.
				object obj = this[LocalKey+"DS"];
				if(obj!=null)
				{
					ds = (DataSet)obj;

					if(ds.Tables[0].Rows.Count==1)
					{
						Report("Finish");
					}				
				}
				else
				{
					info = this.GetRuntimeInfo();

					if(info==null)
					{
						info = new RuntimeInfo(this.GetArguments(),context);
						// An empty query clause clears info, so no query runs and the grid stays
						// empty.
						if(info.Clause(context)=="")
						{
							info=null;
						}
					}
					// Kept in ViewState so that SetEmpId can recover it on a later postback, when
					// the info field is null.
					ViewState[LocalKey+"Info"]=info;

					if(info!=null)
					{
						
						Salary.Query.QueryResult result = Salary.Query.QueryExecutor.BaseInfo(info,context);
						if(result!=null)
						{
							ds = result.DataMatrix.DataSet;
							this[LocalKey+"DS"]=ds;
							// Reads the first row before the row count is checked. The values are
							// used only in the single-row case.
							int empid=(int)ds.Tables[0].Rows[0][DataField.EmpID.FieldName];
							int etype=(int)ds.Tables[0].Rows[0][DataField.EtypeID.FieldName];
							this.SaveState();
						
							if(ds.Tables[0].Rows.Count==1)
							{
								SetEmpId(empid,etype);
								return;
							}
						}
						else
						{
							Dialog.ShowMessage("指定范围内没有符合条件的数据。");
						}
					}
				}
			}
			else
			{
				// Restores the DataSet on postback. Page_Load runs before the grid's command
				// event, so DgList_ItemCommand can index ds.
				object obj = this[LocalKey+"DS"];

				if(obj!=null)
				{
					ds = (DataSet)obj;

					if(ds.Tables[0].Rows.Count==1)
					{
						Report("Finish");
					}				
				}
			}

			if(ds!=null)
			{
				DgList.DataSource=ds.Tables[0];
				DgList.DataBind();
			}

		}

		protected override void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}
		
		private void InitializeComponent()
		{    
			this.BtnFinish.Click += new System.EventHandler(this.BtnFinish_Click);
			this.DgList.ItemCommand += new DataGridCommandEventHandler(DgList_ItemCommand);
			this.Load += new System.EventHandler(this.Page_Load);

		}


		private void DgList_ItemCommand(object source, DataGridCommandEventArgs e)
		{
			int index = e.Item.ItemIndex;
			this[LocalKey+"index"]=index;

			// Takes the table row at the clicked item's index.
			int empid=(int)ds.Tables[0].Rows[index][Salary.Common.Field.DataField.EmpID.FieldName];
			int etype=(int)ds.Tables[0].Rows[index][Salary.Common.Field.DataField.EtypeID.FieldName];

			this[LocalKey+"empid"]=empid;
			this[LocalKey+"etype"]=etype;
			
			SetEmpId(empid,etype);

		}

		private void SetEmpId(int empid,int etype)
		{
			RuntimeInfo info1=null;

			// The first selection clones the runtime info. Later selections reuse the copy stored
			// under LocalKey+"Info".
			object obj = this[LocalKey+"Info"];
			if(obj==null)
			{
				if(info==null)
				{
					info = (RuntimeInfo)ViewState[LocalKey+"Info"];
				}
				info1 = info.Clone();
			}
			else
			{
				info1= (RuntimeInfo)obj;
			}
			this[LocalKey+"Info"]= info1;
		
			//
			// 将数据提交到运行参数中
			//
			info1.EmpID = empid;
			this.SetRuntimeInfo(info1);
			this.SaveState();
			
			// An etype outside 1 to 4 reports nothing, and the page stays where it is.
			switch(etype)
			{
				case 1:
					Report("Etype1");			
					break;
				case 2:
					Report("Etype2");			
					break;
				case 3:
					Report("Etype3");			
					break;
				case 4:
					Report("Etype4");			
					break;
						

			}

		}

		private void BtnFinish_Click(object sender, System.EventArgs e)
		{
			Report("Finish");			
		}

	}
}
