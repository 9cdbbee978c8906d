/*
 * Edits the extra-info properties of a set of employees, one employee at a time. State lives in
 * two stores: the base class indexer, under keys prefixed with LocalKey (dataset, current empid,
 * current property name, highlighted rows), and ViewState (the ExtProperties object and the
 * property name list). The first request either reuses a stored dataset or queries employees
 * through QueryExecutor.BaseInfo and takes the first one. Every request then rebuilds one tab per
 * property, and ExtInfoModule1 shows the chosen property; Continue, grid row commands and
 * EmpListModule1 selections move to another employee through SetEmpId.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Salary.Common.Time;
using Salary.Common.Context;
using Salary.UIP;
using Salary.DataAccess;
using Salary.DataConfig.Field;
using Salary.Common.Field;
using Salary.Common.Enum;
using Salary.Query;

using Salary.Web.Special.TFGZ;

using Fetch.Common;

namespace Salary.Web.DataModi
{
	/// <summary>
	/// Summary description for ExtInfoEditForm.
	/// </summary>
	public class ExtInfoEditForm : WebViewBase
	{
		protected Salary.Web.Common.Runtime.EmpListModule EmpListModule1;
		protected Fetch.WebControls.WebTab Webtab2;
		protected System.Web.UI.WebControls.Panel Pnl;
		protected System.Web.UI.WebControls.Panel PnlGrid;
		protected System.Web.UI.WebControls.DataGrid DgList;
		/// <summary>
		/// Row indexes into ds.Tables[0] of employees whose update succeeded; OnPreRender tints
		/// those grid rows, and the list is stored under LocalKey+"updated".
		/// </summary>
		private System.Collections.ArrayList updated;

		protected ExtInfoModule ExtInfoModule1;
		protected System.Web.UI.WebControls.Label LblEmpInfo;

		private string[] propNames;
		private int	    empid;
		private string     propName;
		protected System.Data.DataSet ds=null;
		
		private ExtProperties props;
		protected Fetch.WebControls.TextButton BtnFinish;
		protected Fetch.WebControls.TextButton BtnContinue;

		/// <summary>
		/// Prefixes every key this page writes through the base class indexer, keeping its entries
		/// apart from other keys.
		/// </summary>
		private string LocalKey="881e7778-c8e3-44f5-944f-f7e258c8c09a";

		private WebCommonDialog Dialog;

		protected System.Web.UI.WebControls.Repeater Repeater1;

	
		private void Page_Load(object sender, System.EventArgs e)
		{
			Dialog=new WebCommonDialog(this.Page);
			this.ExtInfoModule1.UpdateOK +=new EventHandler(ExtInfoModule1_UpdateOK);
			this.EmpListModule1.SelectOK +=new EventHandler(EmpListModule1_SelectOK);
			this.Webtab2.TabIndexChanged +=new EventHandler(Webtab2_TabIndexChanged);
			WebContext ctx=new WebContext(this.Page);
		
			// Read before the postback test so both branches see a stored dataset; on the first
			// request a non-null value also selects the reuse path below.
			object tmpobj=this[LocalKey+"DS"];
			if(tmpobj!=null)
			{
				ds=(System.Data.DataSet)tmpobj;
			}

			object tmpobject=this[LocalKey+"updated"];
			updated=tmpobject as ArrayList;
			if(updated==null)
			{
				updated=new ArrayList();
			}
			
				if(!Page.IsPostBack)
				{
					//初始化页面

					string propertyList=this.GetArgument("property");
					// A list such as "A,B" becomes {"A","B"}; a missing or empty argument leaves
					// propNames null, so the table list is used later.
					if(propertyList!=null && propertyList!="")
					{
						propNames=propertyList.Split(',');
					}
					
					// Only tmpobj is cleared, which forces the query path; ds still holds the
					// stored dataset unless the query replaces it.
					if(this.Page.Request.QueryString["Clear"]=="yes")
					{
						tmpobj=null;
					}

					if(tmpobj!=null)
					{
						//从Session保存状态变量
						tmpobj=this[LocalKey+"empid"];
						if(tmpobj!=null)
						{
							empid=(int)tmpobj;
						}

						propName=(string)this[LocalKey+"propName"];
						if(propName=="" ||propName==null)
						{
							propName=this.GetArgument("property");
						}
						
					}
					else
					{
						
				
						RuntimeInfo ri=this.GetRuntimeInfo();
						if(ri==null)
						{
							// Without stored runtime info, one is built from the page arguments
							// and dropped when its clause is empty, so no employee query runs.
							ri=new RuntimeInfo(this.GetArguments(),ctx);

							if(ri.Clause(ctx)=="")
							{
								ri=null;
							}
						}
				

						if(ri!=null)
						{
							if(!Page.IsPostBack)
							{
								this.EmpListModule1.SetRuntimeInfo(ri);
							}

							//查询人员
							QueryResult rlt=QueryExecutor.BaseInfo(ri,ctx);

							if(rlt!=null)
							{
								// With at most one row there is no other employee to pick or
								// continue to.
								if (rlt.DataMatrix.Rows.Count <= 1)
								{
									EmpListModule1.Visible=false;
									this.BtnContinue.Visible=false;
								}
								ds=rlt.DataMatrix.DataSet;
								this[LocalKey+"DS"]=ds;
								// The first row's employee becomes current, and both values are
								// stored for later postbacks.
								empid=(int)ds.Tables[0].Rows[0][DataField.EmpID.FieldName];
								this[LocalKey+"empid"]=empid;
							}
							else
							{
								this.Dialog.ShowMessage("指定范围内没有符合条件的数据。");
							}
						}
					}
					
					//获取人员额外信息属性对象
					props=new ExtProperties(empid,ctx) ;
					
					// Kept in ViewState so postbacks restore it instead of rebuilding it.
					this.ViewState["props"]=props;
		
					if(propNames==null||propNames.Length==0)
					{
						propNames=ExtTable.TableList(ctx,1);
					}
				
					if(propNames.Length==0)
						return;

					if(propName==null || propName=="")
					{
						propName=propNames[0];
					}
					
					this[LocalKey+"propName"]=propName;
					this.ViewState["propNames"]=propNames;
				
					this.SetEmpInfo();

					if(ds==null)
						return;

					DgList.DataSource=ds.Tables[0];
					DgList.DataBind();

				}//初始化页面
				else
				{
					//构造方法
					
					//获取在Session上保存的状态属性
					empid=(int)this[LocalKey+"empid"];
					propName=(string)this[LocalKey+"propName"];
					
					props=(ExtProperties)this.ViewState["props"];
					propNames=(string[])this.ViewState["propNames"];
				} //构造方法
			

	
			//添加选项卡
			for(int i=0;i<propNames.Length;i++)
			{
				// Tabs are added on every request, and tab i stands for propNames[i];
				// Webtab2_TabIndexChanged and the row handlers depend on that order.
				Fetch.WebControls.WebTabItem WebTabItem1 = new Fetch.WebControls.WebTabItem();
				WebTabItem1.Text = propNames[i];
				WebTabItem1.Attributes["font-size"]="x-small";
				this.Webtab2.Controls.Add(WebTabItem1);

				if(!Page.IsPostBack && WebTabItem1.Text ==propName)
				{
					Webtab2.ActiveTab =WebTabItem1.Index;
				}
			}
			//最后一个：进行修改的人员列表,当修改结果只有一条时该Tab不考虑
			if (ds.Tables[0].Rows.Count > 1)
			{
				// This extra tab sits at index propNames.Length, the index Webtab2_TabIndexChanged
				// treats as the grid tab.
				Fetch.WebControls.WebTabItem WebTabItem1 = new Fetch.WebControls.WebTabItem();
				WebTabItem1.Text = "进行修改的人员列表";
				WebTabItem1.Attributes["font-size"]="x-small";
				this.Webtab2.Controls.Add(WebTabItem1);
			}
			else
			{
				BtnContinue.Visible=false;
			}

			//读取信息属性显示
			if(empid>0 && propName!="" && propName!=null)
			{
				this.ExtInfoModule1.Set(props,propName);
				ExtInfoModule1.ExeInfoContainer=this.GetExecuteInfo().DocumentElement;
			}
			
		}
		
		protected override void OnPreRender(EventArgs e)
		{
			//绘列表背景颜色
			if (this.DgList.Visible)
			{
				for (int i = 0;i < updated.Count;i++)
				{
					// An index can reach Rows.Count when ExtInfoModule1_UpdateOK does not find the
					// employee; this count check skips such values.
					if (this.DgList.Items.Count>(int)this.updated[i])
					{
						// Tints the row, each of its web-control cells and each web control
						// directly inside a cell.
						this.DgList.Items[(int)this.updated[i]].BackColor = Color.AliceBlue;
                     
						foreach(Control ctl in this.DgList.Items[(int)this.updated[i]].Controls)
						{
							if (ctl is WebControl)
							{
								foreach(Control ctlChild in ctl.Controls)
								{
									if(ctlChild is WebControl)
									{
										((WebControl)ctlChild).BackColor = Color.AliceBlue;
									}
								}
								((WebControl)ctl).BackColor = Color.AliceBlue;
							}
						}
					}
				}
			}

			//保存
			base.SaveState ();
			
			//结束
			base.OnPreRender (e);
		}

		private void SetEmpInfo()
		{
			if(ds==null)
			{
				return;
			}
			// Filters by employee id, e.g. id 12 gives "<EmpID field>=12"; the first match
			// supplies the label, so a matching row is expected.
			DataRow[] RowArray=ds.Tables[0].Select(DataField.EmpID.FieldName+"="+empid);
				
			string EmpName=(string)RowArray[0][DataField.EmpName.FieldName];
			string DeptName=(string)RowArray[0][DataField.DeptName.FieldName];
			string SecName=RowArray[0][DataField.SecName.FieldName] as string;
			string EtypeName=(string)RowArray[0][DataField.EtypeName.FieldName];
				
			
			LblEmpInfo.Text=EmpName+"(";
			LblEmpInfo.Text+=EtypeName+",";
			LblEmpInfo.Text+=DeptName;
			// The label reads "E(T,D)" without a section and "E(T,D,S)" with one.
			if(SecName!=null && SecName !="")
			{
				LblEmpInfo.Text+=","+SecName;
			}
			LblEmpInfo.Text+=")";
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.BtnContinue.Click += new System.EventHandler(this.BtnContinue_Click);
			this.BtnFinish.Click += new System.EventHandler(this.BtnFinish_Click);
			this.DgList.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DgList_ItemCommand);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Webtab2_TabIndexChanged(object sender, EventArgs e)
		{
			// Indexes below propNames.Length are property tabs; the last tab shows the employee
			// grid instead.
			if(Webtab2.ActiveTab <propNames.Length)
			{
				propName=propNames[Webtab2.ActiveTab];
				this[LocalKey+"propName"]=propName;

				this.PnlGrid.Visible=false;
				this.Pnl.Visible=true;
				if(empid>0 && propName!="" && propName!=null)
				{
					this.ExtInfoModule1.Set(props,propName);
				}
			}
			else
			{
				this.Pnl.Visible=false;
				this.PnlGrid.Visible=true;
			}
		}

		private void BtnFinish_Click(object sender, System.EventArgs e)
		{
			this.ExtInfoModule1.Save();
			this.Report("Finish");
		}

		private void BtnContinue_Click(object sender, System.EventArgs e)
		{
			this.Report("Continue");
			
			int i=0;
			// Linear search for the current employee's row; if the employee is missing, i ends at
			// Rows.Count.
			for(;i<ds.Tables[0].Rows.Count;i++)
			{
				if((int)ds.Tables[0].Rows[i][DataField.EmpID.FieldName]==empid)
				{
					break;
				}
			}

			// Moves only when a next row exists: with three rows, index 1 advances to index 2,
			// while index 2 stays put.
			if(i<ds.Tables[0].Rows.Count-1)
			{
				SetEmpId((int)ds.Tables[0].Rows[i+1][DataField.EmpID.FieldName]);
			}
		}

		private void SetEmpId(int emp_id)
		{
			empid=emp_id;
			this[LocalKey+"empid"]=empid;
			this.SetEmpInfo();
							
			//获取人员额外信息属性对象
			props=new ExtProperties(empid,new WebContext(this.Page)) ;
					
			// The new ExtProperties replaces the one in ViewState so the next postback edits the
			// same employee.
			this.ViewState["props"]=props;

			if(empid>0 && propName!="" && propName!=null)
			{
				this.ExtInfoModule1.Set(props,propName);
			}
			
		}


		private void ExtInfoModule1_UpdateOK(object sender, System.EventArgs e)
		{
			//绘列表背景颜色

			int i=0;
			for(;i<ds.Tables[0].Rows.Count;i++)
			{
				if((int)ds.Tables[0].Rows[i][DataField.EmpID.FieldName]==empid)
				{
					break;
				}
			}

			// i is the employee's row index, or Rows.Count when not found; it is stored at once
			// and saved again in OnPreRender.
			this.updated.Add(i);
			this[LocalKey+"updated"]=updated;

			//保存
			base.SaveState();

			//执行修改后的后期操作
			string action=GetArgument("action");
			// The follow-up action runs only when an "action" argument is given; on success it
			// reports UpdateOK, and any exception is shown in the dialog instead of propagating.
			if(action!=null && action!="")
			{
				ActionAfterUpdate aau=new ActionAfterUpdate(empid,action);
				aau.ExeInfoContainer=GetExecuteInfo().DocumentElement;

				WebContext ctx=new WebContext(this.Page);
				try
				{
					aau.Execute(ctx);

					Report("UpdateOK");
				}
				catch(Exception exp)
				{
					Dialog.ShowError("",exp);
				}
			}

		}

		private void DgList_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			int	nowRow=e.Item.ItemIndex;
			this[LocalKey+"index"]=nowRow;
			// The grid item index is used directly as the row index in ds.Tables[0], the table the
			// grid was bound to.
			SetEmpId((int)ds.Tables[0].Rows[nowRow][DataField.EmpID.FieldName]);
				
			for(int i=0;i<propNames.Length;i++)
			{
				if(propNames[i]==propName)
				{
					this.Webtab2.ActiveTab=i;
					Pnl.Visible=true;
					PnlGrid.Visible=false;
				}
			}
		}

		protected override string TranslateArguments(string key, string value)
		{
			// A null key yields an empty string; "property" passes through unchanged, and other
			// keys go to the base class.
			if(key==null)
				return "";

			if(key=="property")
				return value;

			return base.TranslateArguments (key, value);
		}

		private void EmpListModule1_SelectOK(object sender, System.EventArgs e)
		{
			this.empid=this.EmpListModule1.SelectedEmpID;
			this[LocalKey+"empid"]=empid;
			SetEmpId(empid);

			for(int i=0;i<propNames.Length;i++)
			{
				if(propNames[i]==propName)
				{
					this.Webtab2.ActiveTab=i;
					Pnl.Visible=true;
					PnlGrid.Visible=false;
				}
			}

		}




	}
}
