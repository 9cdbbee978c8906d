/*
 * Fills a grid with the staff that have data to restore for the user's current month and restores
 * the previous month's data for them. ShowInfo reads the optional nodeValue request parameter,
 * picks either a category query or a unit query from it, binds the first table of the result to
 * DgList and writes the code it used into LblEmpInfo. BtnRestore_onclick works out the previous
 * month, restores everyone or only the checked rows, then calls ShowInfo again so the grid shows
 * the new state; the cancel button only redraws through ShowInfo.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using Fetch.WebControls;
using Salary.Rule.DataModi;
using Salary.Web.UI;
using Salary.Common;
using Salary.Web.DataModi;

namespace Salary.Web.DataModi
{
	/// <summary>
	/// EmpRestore 的摘要说明。
	/// </summary>
	/// <include file='XmlDoc/datamodi.xml' path='Docs/Class[@Name="EmpRestore"]/*' />
	public class EmpRestore : PageBase
	{
		protected System.Web.UI.WebControls.Label LblEmpInfo;
		protected Fetch.WebControls.TextButton BtnRestore;
		protected Fetch.WebControls.TextButton BtnCancel;
		protected System.Web.UI.WebControls.Panel PnlGrid;
		protected System.Web.UI.WebControls.DataGrid DgList;
      protected DataView dv;
      ArrayList arr=new ArrayList();




		public EmpRestore()
		{
		   // Server.ScriptTimeout is measured in seconds and is set each time a page instance is
		   // created.
		   Page.Server.ScriptTimeout=30000000;
		}

		protected void Page_Load(object sender, EventArgs e)
		{
			// On post-back the grid is not rebound here, so the rows and check states restored
			// from view state are still in place when a button handler runs.
			if (!IsPostBack)
			{
				this.ShowInfo();
			}

		}


		public void ShowInfo()
		{
			string curMonth=CurUser.CurMonth;
            if (Request.Params["nodeValue"]!=null)   //通过审核点击树型节点，显示节点的信息
            {
                string strValue=Request.Params["nodeValue"].ToString();
                // nodeValue is read as space-separated parts whose first part is a number; 3
                // selects the category branch, any other number the unit branch.
                int firstNodeVaSpaceIndex = strValue.IndexOf(' ');
			    if (float.Parse(strValue.Substring(0,firstNodeVaSpaceIndex))==3)  //点击节点为类的类别
			    {
				    string typeCodes="";
					// Codes are taken only when the last space comes after the second part and at
					// least two characters follow it; for "3 abc 01,02," the first space is at 1
					// and the last at 5, so typeCodes becomes "01,02,".
					if ((strValue.LastIndexOf(' ')>firstNodeVaSpaceIndex+1)&&(strValue.LastIndexOf(' ')<strValue.Length-2))
						typeCodes=strValue.Substring(strValue.LastIndexOf(' ')+1,strValue.Length-1-strValue.LastIndexOf(' '));

			        if (typeCodes=="")
			        { 
				        MessageBox.Show(Request,Response,"参数错误！",false);
				        return;
			        }
			        else
			        {
				        // A trailing comma is dropped, turning "01,02," into "01,02".
				        if (typeCodes.Substring(typeCodes.Length-1,1)==",") typeCodes=typeCodes.Substring(0,typeCodes.Length-1);

					    DataSet ds=new EmpRestoreInfo().TotalShow(CurUser.GetLoginInfo(), curMonth,typeCodes);
                        // The code comes straight from the request, so it is HTML-encoded before
                        // display.
                        this.LblEmpInfo.Text = HttpUtility.HtmlEncode(typeCodes);
                        if (ds != null)
						{
							DataTable tableEmp=ds.Tables[0];
							this.DgList.DataSource=tableEmp;
							this.DgList.DataBind();
						}
					    else
					    {
						    MessageBox.Show(Request,Response,"没有要恢复数据的人员！",false);
						    return;
					    }
				    }
			    }
				else  //否则为单位节点
				{
					// Everything after the first space is the unit code: "2 0101" gives "0101",
					// while a value ending in that space gives an empty code and the error
					// message.
					string deptCode=strValue.Substring(firstNodeVaSpaceIndex+1,strValue.Length-1-firstNodeVaSpaceIndex);

					if (deptCode=="")
					{ 
						MessageBox.Show(Request,Response,"参数错误！",false);
						return;
					}
					else
					{
						DataSet ds=new EmpRestoreInfo().TotalDeptShow(CurUser.GetLoginInfo(), curMonth,deptCode);
                        this.LblEmpInfo.Text = HttpUtility.HtmlEncode(deptCode);
                        if (ds != null)
						{
							DataTable tableEmp=ds.Tables[0];
							this.DgList.DataSource=tableEmp;
							this.DgList.DataBind();
						}
						else
						{
							MessageBox.Show(Request,Response,"没有要恢复数据的人员！",false);
							return;
						}
					}
				}
			}
			else  //Request.Params["nodeValue"]==null  
			{
				// With no node chosen, an empty type filter is passed.
				DataSet ds=new EmpRestoreInfo().TotalShow(CurUser.GetLoginInfo(), curMonth,"");
				if (ds!=null)
				{
					DataTable tableEmp=ds.Tables[0];
					this.DgList.DataSource=tableEmp;
					this.DgList.DataBind();
				}
				else
				{
					MessageBox.Show(Request,Response,"没有符合条件记录！",false);
					return;
				}
			}
		}


		

		public void BtnRestore_onclick(object sender, System.EventArgs e)
		{
			int curMonth=int.Parse(CurUser.CurMonth);
			int yearMonth=curMonth/100*12+curMonth%100;
			int preMonth;
			// January steps back to December of the previous year, e.g. 202401 - 89 = 202312; any
			// other month just subtracts one, so 202405 becomes 202404.
			if (curMonth%100==1)
			   preMonth=curMonth-89;    //当年当月为一月，则恢复上一月为 当前月-（101-12）
			else
				preMonth=curMonth-1;     //则恢复上月为yearMonth-1 
		
			string msg="";
			// With the grid panel hidden, everyone is restored in one call with empty type and
			// code.
			if (PnlGrid.Visible!=true)
			{
				msg=new EmpRestoreInfo().DataRestore(CurUser.GetLoginInfo(), CurUser.CurMonth,preMonth,"","");
			}
			else
			{
			    int checkedCount=0;
				foreach (DataGridItem ddi in DgList.Items)
				{
					string code=ddi.Cells[0].Text;
					CheckBox chk1=(CheckBox) ddi.Cells[5].Controls[1];
					if (chk1.Checked==true)   //恢复前选择一个人员
					{
                        checkedCount++;
						// The last character of the code marks the row: T rows are restored by
						// type alone, E rows by the code without that suffix; any other ending
						// stops the loop with an error message.
						string type=code.Substring(code.Length-1,1);
						string EmpCode;
						string EmpType;
						if (type=="T") 
						{
					     	EmpType="T";
							EmpCode="";
						}
						else if  (type=="E")
						{
							EmpCode=code.Substring(0,code.Length-1);
							EmpType="" ;
						}
						else 
						{
							MessageBox.Show(Request,Response,"数据类型错误！",false);
							return;
						}

					   msg=new EmpRestoreInfo().DataRestore(CurUser.GetLoginInfo(), CurUser.CurMonth,preMonth,EmpType,EmpCode);

					   // The first non-empty message stops the loop, so later checked rows are not
					   // restored.
					   if (msg!="")
					   {
						   MessageBox.Show(Request,Response,msg,false);
						   return;
					   }
					}
				}
                if (checkedCount == 0)
                {
                    MessageBox.Show(Request, Response, "没有选择要恢复的人员！", false);
                    return;
                }
			}

			// The grid is reloaded after restoring, even when a message is shown first.
			if (msg!="") MessageBox.Show(Request,Response,msg,false);
			ShowInfo();
	 	}

		public void BtnCancel_onclick(object sender, System.EventArgs e)
		{
			// Cancel restores nothing and only reloads the grid with the current query.
			ShowInfo();
		}

	}
}
