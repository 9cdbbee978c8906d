/*
 * Lets a user edit extension-property records for the employees picked by a runtime query, one
 * employee at a time. Page_Load runs the query into ds, binds the DgList grid, restores the
 * current employee id and property name from values stored under LocalKey, and builds one tab per
 * property name plus a list tab when there are several rows. The SingleAddExtInfoModule child is
 * pointed at the current employee and property through Set. Its UpdateOK event records the saved
 * row, and OnPreRender highlights that row. The Continue button, a grid row command and the
 * EmpListModule selection all change the employee through SetEmpId.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Fetch.Common;
using Salary.Common.Field;
using Fetch.WebControls;
using Salary.Common.Context;
using Salary.UIP;
using Salary.DataAccess;
using Salary.Query;
using Salary.Purview;
using Salary.DataConfig.Field;
using Salary.DataConfig;
using Salary.Web.Special.TFGZ;

namespace Salary.Web.DataModi
{
	public class SingleAddExtInfoEditForm : Salary.UIP.WebViewBase
	{
		#region 控件鸣明
		protected Fetch.WebControls.WebTab Webtab2;
		protected System.Web.UI.WebControls.Panel Pnl;
		protected System.Web.UI.WebControls.Panel PnlGrid;
		protected System.Web.UI.WebControls.DataGrid DgList;
		/// <summary>
		/// Row indexes into ds.Tables[0] of employees saved during this visit. They are stored
		/// under LocalKey+"updated", read back on each load and painted by OnPreRender.
		/// </summary>
		ArrayList updated;
		protected SingleAddExtInfoModule ExtInfoModule1;
		protected System.Web.UI.WebControls.Label LblEmpInfo;
		string[] propNames = null;
		int empid;
		string propName;
		ExtProperties props;
		protected Fetch.WebControls.TextButton BtnFinish;
		protected Fetch.WebControls.TextButton BtnContinue;
		protected System.Web.UI.WebControls.Repeater Repeater1;
		Fetch.Common.WebCommonDialog Dialog;
		protected Salary.Web.Common.Runtime.EmpListModule EmpListModule1;
		/// <summary>
		/// Prefix for every key this page writes through the base indexer (empid, propName,
		/// updated, index).
		/// </summary>
		private string LocalKey = "881e7778-c8e3-44f5-944f-f7e258c8c09a";
		protected System.Data.DataSet ds = null;
		#endregion

		#region 页面事件
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit (e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.BtnContinue.Click += new System.EventHandler(this.BtnContinue_Click);
			this.BtnFinish.Click += new System.EventHandler(this.BtnFinish_Click);
			this.DgList.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DgList_ItemCommand);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		protected override void OnPreRender(EventArgs e)
		{
			// updated stays null when Page_Load returned early because no data was found.
			if(DgList.Visible && updated!=null)
			{
				for(int i=0; i <updated.Count;i++)
				{
					// A stored index that is not smaller than the grid's item count is skipped.
					if(DgList.Items.Count>(int)updated[i])
					{
						DgList.Items[(int)updated[i]].BackColor=Color.AliceBlue;
						// Colours each cell and also its direct child web controls, so inputs
						// inside a cell show the highlight too.
						foreach(Control c in DgList.Items[(int)updated[i]].Controls)
						{
							if(c is WebControl)
							{
								foreach(Control c2 in c.Controls)
								{
									if(c2 is WebControl)
									{
										((WebControl)c2).BackColor=Color.AliceBlue;
									}
								}
								((WebControl)c).BackColor=Color.AliceBlue;
							}
						}
					}
				}
			}
			base.SaveState();
			base.OnPreRender (e);
		}

		/// <summary>
		/// Builds "name(type,dept[,section])" from the ds row whose EmpID equals empid. For
		/// example, name A, type T, dept D and no section gives "A(T,D)". The section is read with
		/// "as string", so a DBNull section becomes null and is left out.
		/// </summary>
		private void SetEmpInfo()
		{
			if(ds==null)
				return;
			DataRow[] row=ds.Tables[0].Select(DataField.EmpID.FieldName+"="+empid);
			string empname=(string)row[0][DataField.EmpName.FieldName];
			string deptname=(string)row[0][DataField.DeptName.FieldName];
			string secname=row[0][DataField.SecName.FieldName] as string;
			string empType=(string)row[0][DataField.EtypeName.FieldName];
				
			LblEmpInfo.Text=empname+"(";
			LblEmpInfo.Text+=empType+",";
			LblEmpInfo.Text+=deptname;
			//班组
			if(secname!=null && secname!="")
				LblEmpInfo.Text+=","+secname;
			LblEmpInfo.Text+=")";
		}

		private void Page_Load(object sender, System.EventArgs e)
		{
			WebPowerTools.RegistRootPath(this.Page);

			Dialog=new Fetch.Common.WebCommonDialog(this.Page);
			ExtInfoModule1.UpdateOK+=new EventHandler(ExtInfoModule1_UpdateOK);
			this.EmpListModule1.SelectOK+=new EventHandler(EmpListModule1_SelectOK);
			Webtab2.TabIndexChanged+=new System.EventHandler(Webtab2_TabIndexChanged);

			Salary.Common.Context.WebContext c=new WebContext(this.Page);
			// With no stored runtime info, one is built from the page arguments. An empty clause
			// is treated as having no data.
			RuntimeInfo rt=GetRuntimeInfo();

			if(rt==null)
			{
				rt=new RuntimeInfo(GetArguments(),c);
				if(rt.Clause(c)=="")
					rt=null;
			}

			if(rt!=null)
			{
				if(!Page.IsPostBack)
					EmpListModule1.SetRuntimeInfo(rt);

				//取得查询数据
				Salary.Query.QueryResult queryResult =Salary.Query.QueryExecutor.BaseInfo(rt,c);

				if(queryResult!=null)
				{
					ds=queryResult.DataMatrix.DataSet;
					// With at most one row there is no other employee to move to, so the list and
					// Continue are hidden.
					if(queryResult.DataMatrix.Rows.Count<=1)
					{
						EmpListModule1.Visible=false;
						BtnContinue.Visible=false;
					}

					//当前的员工号
					object oempid=this[LocalKey+"empid"];
					// On the first load empid defaults to the first row's EmpID and is stored for
					// later postbacks.
					if(oempid!=null)
						empid=(int)oempid;
					else
					{
						empid=(int)ds.Tables[0].Rows[0][DataField.EmpID.FieldName];
						this[LocalKey+"empid"]=empid;
					}

					DgList.DataSource=ds.Tables[0];
					DgList.DataBind();
				}
				else
				{
                    Dialog.ShowMessage("指定范围内没有符合条件的数据。");
					return;
				}
			}
			else
			{
				Dialog.ShowMessage("指定范围内没有符合条件的数据。");
				return;
			}

			updated=this[LocalKey+"updated"] as ArrayList;
			if(updated==null)
				updated=new ArrayList();

			if(!this.Page.IsPostBack) 
			{
				//扩展表名称
				string args_prop_names=GetArgument("property");
                if (args_prop_names != null && args_prop_names != "")
					propNames=args_prop_names.Split(new char[]{','});//将，号分隔的列名称列名

				//当前表名称
				propName=(string)this[LocalKey+"propName"];
				if(propName==""||propName==null)
					propName=GetArgument("property");

				//----人员扩展属性集合对象-----
				props=new ExtProperties(empid,c);
				// props and propNames go into ViewState so postbacks can restore them without
				// querying again. ExtProperties must therefore be serializable.
				this.ViewState["props"]=props;

				// With no "property" argument, the tab names come from ExtTable.TableList(c,1).
				if(propNames==null||propNames.Length==0)//未指定参考扩展信息名
					propNames=ExtTable.TableList(c,1);	//所有信息

				// Returning here skips the tab building and the module Set below.
				if(propNames.Length==0)
					return;

				if(propName==null||propName=="")
					propName=propNames[0];
				this[LocalKey+"propName"]=propName;
				this.ViewState["propNames"]=propNames;

				//设置表单
				SetEmpInfo();

				DgList.DataSource=ds.Tables[0];
				DgList.DataBind();
			}
			else
			{
				// The casts rely on the first load having stored these values.
				empid=(int)this[LocalKey+"empid"];
				propName=(string)this[LocalKey+"propName"];
				props=(ExtProperties)this.ViewState["props"];
				propNames=(string[])this.ViewState["propNames"];
			}

			// Tabs are added again on every request because dynamically added controls are not
			// recreated by ASP.NET. Only on the first load is the tab matching propName made
			// active.
			for(int i=0;i<propNames.Length;i++) //生成Tab
			{
				WebTabItem tab = new WebTabItem();
				tab.Text=propNames[i];
				tab.Attributes["font-size"]="x-small";
				Webtab2.Controls.Add(tab);
				if(!this.Page.IsPostBack && tab.Text==propName)
					Webtab2.ActiveTab=tab.Index;
			}
			// The list tab is added after the property tabs, so its index equals propNames.Length.
			// Webtab2_TabIndexChanged depends on this.
			if(ds.Tables[0].Rows.Count>1)
			{
				WebTabItem tab1= new WebTabItem();
				tab1.Text="进行修改的人员列表";
				tab1.Attributes["font-size"]="x-small";
				Webtab2.Controls.Add(tab1);
			}
			else
				BtnContinue.Visible=false;

			//显示扩展属性
			if(empid>0 && propName!="" && propName!=null)
				ExtInfoModule1.Set(props,propName);
		}

		/// <summary>
		/// Finds the grid row of empid by linear search; if it is absent, the index equals the row
		/// count and OnPreRender's bounds check skips it. If there is an "action" argument, it runs
		/// ActionAfterUpdate. Report("UpdateOK") is sent only when that action succeeds; any
		/// exception goes to Dialog.ShowError.
		/// </summary>
		private void ExtInfoModule1_UpdateOK(object sender, System.EventArgs e)
		{
			//保存到列表已修改
			int ds_index=0;
			for(;ds_index<ds.Tables[0].Rows.Count;ds_index++)
				if((int)ds.Tables[0].Rows[ds_index][DataField.EmpID.FieldName]==empid)
					break;

			updated.Add((int)ds_index);
			this[LocalKey+"updated"]=updated;

			this.SaveState();

			string aftercmd=GetArgument("action");
			if(aftercmd!="" && aftercmd!=null)
			{
				Salary.Common.Context.WebContext c=new WebContext(this.Page);
				ActionAfterUpdate clsau=new ActionAfterUpdate(empid,aftercmd);
				clsau.ExeInfoContainer=this.GetExecuteInfo().DocumentElement;
				try
				{
					clsau.Execute(c);
					Report("UpdateOK");
				}
				catch(Exception exp)
				{
					Dialog.ShowError("",exp);
				}
			}
		}

		private void Webtab2_TabIndexChanged(object sender, System.EventArgs e)
		{
			// Indexes below propNames.Length are property tabs that show the edit panel. The list
			// tab shows the grid panel instead.
			if(Webtab2.ActiveTab<propNames.Length)
			{
				propName=propNames[Webtab2.ActiveTab];
				this[LocalKey +"propName"]=propName;

				PnlGrid.Visible=false;
				Pnl.Visible=true;
				if(empid>0 && propName!=""&&propName!=null)
					ExtInfoModule1.Set(props,propName);
			}
			else
			{
				Pnl.Visible=false;
				PnlGrid.Visible=true;
			}
		}

		/// <summary>
		/// Saves the module's pending input, then reports "Finish".
		/// </summary>
		private void BtnFinish_Click(object sender, System.EventArgs e)
		{
			ExtInfoModule1.Save();

			//模块完成返回调用处
			Report("Finish");
		}

		private void BtnContinue_Click(object sender, System.EventArgs e)
		{
			//属性录入员返回调用参考，
			//以便调用者知道保存信息到那个表
			Report("Continue");

			// Moves to the next row after the current employee. For example, with 3 rows and the
			// current one at index 2, nothing changes.
			int ds_index=0;
			for(;ds_index<ds.Tables[0].Rows.Count;ds_index++)
				if((int)ds.Tables[0].Rows[ds_index][DataField.EmpID.FieldName]==empid)
					break;


			if(ds_index < ds.Tables[0].Rows.Count-1)
			{
				SetEmpId((int)ds.Tables[0].Rows[ds_index+1][DataField.EmpID.FieldName]);
			}
		}
		#region 方法
		//设置当前操作的人员
		private void SetEmpId(int emp_id)
		{
			// Stores the new id, refreshes the label, and reloads ExtProperties for that employee.
			// The module is then re-pointed at the same property name, so the active tab's
			// property is kept.
			empid=emp_id;
			this[LocalKey +"empid"]=empid;
			SetEmpInfo();

			props=new ExtProperties(empid,new Salary.Common.Context.WebContext(this.Page));
			this.ViewState["props"]=props;

			//设置表单
			if(empid>0 && propName!="" && propName!=null)
				ExtInfoModule1.Set(props,propName);
		}

		
		private void DgList_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// The grid is bound to ds.Tables[0], so the item index is used directly as the row
			// index.
			int ds_index=e.Item.ItemIndex;
			this[LocalKey +"index"]=ds_index;
			
			SetEmpId((int)ds.Tables[0].Rows[ds_index][DataField.EmpID.FieldName]);

			//设置tab
			for(int i=0; i < propNames.Length; i++)
			{
				if(propNames[i]==propName)
				{
					Webtab2.ActiveTab=i;
					Pnl.Visible=true;
					PnlGrid.Visible=false;
				}
			}
		}
		/// <summary>
		/// "property" is passed through unchanged, a null key gives "", and every other key goes to
		/// the base class.
		/// </summary>
		protected override string TranslateArguments(string key, string value)
		{
			if(key==null)
				return "";

			if(key=="property")
				return value;
			return base.TranslateArguments (key, value);
		}
		#endregion

		private void EmpListModule1_SelectOK(object sender, EventArgs e)
		{
			//设置当前要全部的人员
			empid=this.EmpListModule1.SelectedEmpID;
			this[LocalKey +"empid"]=empid;

			// SetEmpId also stores empid. The loop below then re-selects the tab for propName and
			// shows the edit panel.
			SetEmpId(empid);

			//设置tab
			for(int i=0; i < propNames.Length; i++)
			{
				if(propNames[i]==propName)
				{
					Webtab2.ActiveTab=i;
					Pnl.Visible=true;
					PnlGrid.Visible=false;
				}
			}			
		}
	}
}
