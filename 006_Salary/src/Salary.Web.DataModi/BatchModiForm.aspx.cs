/*
 * Builds the page for editing one batch modification: an employee-type selection, a department, a
 * section and an extra where condition that filter a grid of employees with checkboxes, plus an
 * ordered list of items that each pair a field with an expression. The Batch being edited travels
 * between requests in ViewState["batch"], and every handler that changes it writes it back there.
 * Department, section, name filter and the selected employee IDs live in the RuntimeInfo kept
 * through GetRuntimeInfo and SetRuntimeInfo. ViewState["Dialog"] records which modal dialog is
 * open, and ViewState["operate"], ViewState["Index"] and ViewState["tempBatchItem"] carry an item
 * edit from the field selector through the expression editor to OK or Cancel. Save and Delete pass
 * the batch to BatchDataAccess.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Salary.Common;
using Salary.Common.Field;
using Salary.Common;
using Salary.Common.Context;
using Salary.Common.Expression;
using Salary.Common.Etype;
using Salary.DataAccess;
using Salary.Query;
using Salary.UIP;
using Salary.Web.Common.Field;
using Salary.Web.Common.Expression;
using Salary.DataModi.Batch;
using Fetch.Common;
using Fetch.WebControls;

namespace Salary.Web.DataModi
{
	public class BatchModiForm : WebViewBase
	{
		protected Salary.Web.Common.Expression.ExpressionEditor ExpressionEditor1;
		protected Salary.Web.Common.Field.FieldSelect2 FieldSelect;
		protected System.Web.UI.WebControls.Label Label1;
		protected Fetch.WebControls.TextButton BtnDept2;
		protected Fetch.WebControls.TextButton BtnCondition2;
		protected Fetch.WebControls.TextButton BtnSec2;
		protected Fetch.WebControls.TextButton BtnEtype2;
		protected Fetch.WebControls.ModalDialog ModalDialog1;
		protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation1;
		protected Fetch.WebControls.ImageTextButton BtnSave;
		protected Fetch.WebControls.ImageButton BtnSaveAs;
		protected Fetch.WebControls.ImageTextButton BtnNew;
		protected Fetch.WebControls.ImageTextButton BtnDelete;
		protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation2;
		protected Fetch.WebControls.ImageTextButton BtnBatchList;
		protected Fetch.WebControls.ImageTextButton BtnExecute;
		protected System.Web.UI.HtmlControls.HtmlInputHidden GridScroll;
		private WebCommonDialog Dialog;
		private DataFieldManager _DFM;
		/// <summary>
		/// Assigning DFM also hands its field collection to the expression editor and attaches the
		/// fixed fields, so the editor offers fields built from the current batch's employee types.
		/// Page_Load assigns it on every request.
		/// </summary>
		private DataFieldManager DFM
		{
			get 
			{
				return _DFM;
			}
			set 
			{
				_DFM=value;
				ExpressionEditor1.Fields=value.DFC;
				ExpressionEditor1.AttachFixFields();
			}
		}

	
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
		protected System.Web.UI.WebControls.DataGrid DgEmp;
		protected System.Web.UI.WebControls.DataGrid DgBatchItem;
		protected System.Web.UI.WebControls.TextBox TxtBatchName;
		protected System.Web.UI.WebControls.TextBox TxtEmpName;
		protected System.Web.UI.WebControls.Label Label2;
		protected Fetch.WebControls.ToolBarSeparation Toolbarseparation3;
		protected Fetch.WebControls.ImageTextButton BtnAddItem;
		/// <summary>
		/// Rebuilt from ViewState["batch"] on each postback. A change is lost on the next request
		/// unless the handler stores the batch back.
		/// </summary>
		private Batch batch;
		/// <summary>
		/// Holds department, section, employee-name filter and selected employee IDs. It is reused
		/// from GetRuntimeInfo or built from the query string.
		/// </summary>
		private RuntimeInfo rif;
		#region Web 窗体设计器生成的代码
		protected override void OnInit(EventArgs e)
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
			this.DgEmp.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DgEmp_ItemCommand);
			this.DgBatchItem.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DgBatchItem_ItemCommand);
			this.TxtEmpName.TextChanged += new System.EventHandler(this.TxtEmpName_TextChanged);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		/// <summary>
		/// Used by Bind("Condition") to turn the stored where expression into display text.
		/// </summary>
		public Translater translater
		{
			get
			{
				return this.ExpressionEditor1.Translater;
			}
		}
	
		/// <summary>
		/// Button and dialog handlers are attached in code on every request, because delegates
		/// added at run time are not kept between requests.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			this.BtnNew.Click += new EventHandler(BtnNew_Click);
			this.BtnSave.Click += new EventHandler(BtnSave_Click);
			this.BtnSaveAs.Click += new EventHandler(BtnSaveAs_Click);
			this.BtnDelete.Click += new EventHandler(BtnDelete_Click);
			this.BtnAddItem.Click += new EventHandler(BtnAddItem_Click);
			this.BtnBatchList.Click += new EventHandler(BtnBatchList_Click);
			this.BtnCondition2.Click += new EventHandler(BtnCondition2_Click);
			this.BtnEtype2.Click += new EventHandler(BtnEtype2_Click); 
			this.BtnDept2.Click += new EventHandler(BtnDept2_Click);
			this.BtnSec2.Click += new EventHandler(BtnSec2_Click);
			this.ModalDialog1.SelectOK += new EventHandler(ModalDialog1_SelectOK);
			this.ExpressionEditor1.OK += new System.EventHandler(this.ExpressionEditor1_OK);
			this.ExpressionEditor1.CANCEL += new System.EventHandler(this.ExpressionEditor1_CANCEL);
			this.DgEmp.ItemCreated += new DataGridItemEventHandler(DgEmp_ItemCreated_Enable);
			this.FieldSelect.OK+=new EventHandler(FieldSelect_OK);
			Dialog=new WebCommonDialog(this.Page);
			WebContext wContext=new WebContext(Page);
			// An existing RuntimeInfo is reused; otherwise one is built from the query string and
			// stored so later requests find it.
			rif=this.GetRuntimeInfo();
			if(rif==null)
			{
				rif=new RuntimeInfo(Request.QueryString,wContext);
				this.SetRuntimeInfo(rif);
			}
			
			//加载批量修改记录
			if(!this.Page.IsPostBack)
			{
				// A well-formed BatchID that is found loads that batch; a missing, malformed or
				// unknown ID starts a new empty Batch.
				string BatchID=this.Page.Request.QueryString["BatchID"];
				if(Fetch.Common.PowerTools.IsGuidString(BatchID) )
				{
					batch=
						BatchDataAccess.SearchByID(new Guid(BatchID),wContext);
					if(batch!=null)
					{
						this.ViewState["batch"]=batch;
						if(this.rif.EC.ToString()=="")
						{
							this.rif.EC=new EtypeSelection("*0").AllEtypes;
						}
							
						// Narrows the runtime employee-type filter with And to the types of the
						// loaded batch.
						this.rif.EC=this.rif.EC.And(this.batch.ES.AllEtypes);
						SetRuntimeInfo(rif);
									
						this.TxtBatchName.Text=batch.Name;
					}
					else 
					{
						batch=new Batch();
						this.ViewState["batch"]=batch;
					}
				}
				//无搜索
				else
				{
					batch=new Batch();
					// With a null sender the handler only rebuilds rif.EmpIDs from the grid's
					// checked rows. The grid has no rows yet, so the selection becomes an empty
					// array.
					chk_CheckedChanged(null,null);
					this.ViewState["batch"]=batch;
				}
				// Built from the batch's employee-type selection and the runtime time; the setter
				// also refreshes the expression editor.
				DFM= new DataFieldManager(batch.ES,rif.Time,wContext);
				this.Bind("Etype");
				this.Bind("Dept");
				this.Bind("Sec");
				this.Bind("Condition");
				this.Bind("BatchModiEmp");
				this.Bind("BatchItem");
				// Runs after the grid is bound, so rif.EmpIDs is rebuilt from the boxes that Bind
				// ticked and the rows are coloured.
				chk_CheckedChanged(null,null);
			}
			else
			{
				// Fields do not survive a request, so the batch is restored from view state and
				// DFM is rebuilt before any event handler runs.
				batch=(Batch)this.ViewState["batch"];
				DFM= new DataFieldManager(batch.ES,rif.Time,wContext);
				
				// Copies the name filter into rif on each postback, so the next employee bind uses
				// it; a blank box clears the filter.
				if(TxtEmpName.Text.Trim()!="")
				{
					rif.EmpNameLike=TxtEmpName.Text.Trim();

				}
				else
				{
					rif.EmpNameLike="";
				}

				this.Bind("Etype");
				this.Bind("Dept");
				this.Bind("Sec");
				this.Bind("Condition");
				
				// Grid rows recreated from view state need their checkbox state reapplied. With 49
				// or more rows every box is disabled, matching DgEmp_ItemCreated_Disable.
				// Otherwise CheckedChanged handlers are attached again so checkbox changes raise
				// their events; only enabled row boxes get one.
				Control chkAll=findCheckAll(this.DgEmp);
				if(this.DgEmp.Items.Count>=49)
				{
					//全选框禁用
					if(chkAll!=null)
					{
						((CheckBox)chkAll).Enabled=false;
					}
					foreach(DataGridItem item in this.DgEmp.Items)
					{
						if(item.ItemType==ListItemType.Item || item.ItemType==ListItemType.AlternatingItem )
						{
							CheckBox aChecked=(CheckBox)item.FindControl("chkOne");
							if(aChecked!=null)
							{
								aChecked.Enabled=false;
							}
						}

					}
				}
				else
				{
					//事件绑定
					if(chkAll!=null)
					{
						((CheckBox) chkAll).CheckedChanged+=new EventHandler(this.chk_CheckedChanged);
					}
					foreach(DataGridItem item in this.DgEmp.Items)
					{
						if(item.ItemType==ListItemType.Item || item.ItemType==ListItemType.AlternatingItem )
						{
							
							object aChecked=item.FindControl("chkOne");
							if(aChecked!=null)
							{
								CheckBox check=(CheckBox)item.FindControl("chkOne");
								if(check.Enabled)
									check.CheckedChanged+=new EventHandler(chk_CheckedChanged);
							}
						}

					}
				}
			}
		}
		/// <summary>
		/// Refreshes the part of the page named by cmd; an unknown cmd does nothing.
		/// </summary>
		private void Bind(string cmd)
		{
			Context wContext=new WebContext(Page);
			switch(cmd)
			{
				case "Etype":
					((LinkButton)BtnEtype2).Text="人员类型："+this.batch.ES.ToStringInHZ();
					break;
				case "Dept":
					// DeptID 0 means no department is chosen, so the button shows its placeholder
					// text.
					if(this.rif.DeptID !=0)
					{
						DeptFixDS deptFixDS=DeptFixDS.GenerateDeptFixDS(wContext);
						((LinkButton)BtnDept2).Text=deptFixDS.GetNameByID(rif.DeptID);
					}
					else
					{
						((LinkButton)BtnDept2).Text="选择单位…";
					}
					break;
				case "Sec":
					// A section label needs both a department and a SecID of zero or more, because
					// the section list is loaded per department.
					if(this.rif.DeptID !=0 && this.rif.SecID>=0)
					{
						SecDS secDs=SecDS.GenerateSecDS(this.rif.DeptID,wContext);
						
						((LinkButton)BtnSec2).Text=secDs.GetNameByID(rif.SecID);
					}
					else
					{
						((LinkButton)BtnSec2).Text="选择部门…";
					}
					break;
				case "Condition":
					// An empty where expression shows the placeholder. Otherwise the label shows
					// the translated expression and the tooltip shows its SQL.
					if(batch.Where.Exp == "")
					{
						((LinkButton)BtnCondition2).Text="其他条件…";
					}
					else
					{
						((LinkButton)BtnCondition2).Text=translater.Translate(batch.Where.Exp);
						BtnCondition2.ToolTip=batch.Where.ToSql(new WebContext(this.Page));
					}
					break;
				case "BatchModiEmp":
					// The query runs on a clone with the employee-ID filters cleared, so it
					// matches by type, department, section and name, and rif keeps its selection.
					RuntimeInfo aruntime=this.rif.Clone();
					aruntime .EmpIDs=new int[0];
					aruntime.EmpID=0;
					string str="";
					RuntimeInfo runtimeCon;
					//判段是否已选定，加入已选定项
					if(this.rif.EmpIDs.Length>0)
					{
						runtimeCon=new RuntimeInfo(wContext);
						
						str=Salary.Common.Field.DataField.EmpID.FieldName+" in (";
						for(int t=0;t<this.rif.EmpIDs.Length;t++)
						{
							if(t>0)
								str+=" ,";
							str+=this.rif.EmpIDs[t];
						}
						str+=" )";
						str+=" or ( "+
							aruntime.Clause(wContext)
							+" )";
						runtimeCon.AddtionalCondition=new Expression(str);
					}
					else
					{
						runtimeCon=aruntime;
					}
					//每页方式取数。
					DataView view=QueryExecutor.BaseInfo( runtimeCon,wContext,0,49).DataMatrix.DefaultView;
					this.DgEmp.DataSource=view;
					if(view.Count<49)
						this.DgEmp.ItemCreated += new DataGridItemEventHandler(DgEmp_ItemCreated_Enable);
					else
						this.DgEmp.ItemCreated += new DataGridItemEventHandler(DgEmp_ItemCreated_Disable);
					this.DgEmp.DataBind();
					// Ticks each row whose EmpID in the first cell is in rif.EmpIDs. The inner
					// loop ending with j equal to the length means the ID was not found.
					for(int i=0;i<this.DgEmp.Items.Count;i++)
					{
						int j=0;
						int EmpID=int.Parse(DgEmp.Items[i].Cells[0].Text);
						if(this.rif.EmpIDs!=null)
						{
							for(j=0;j<this.rif.EmpIDs.Length;j++)
							{
								if(EmpID==this.rif.EmpIDs[j])
									break;
							}
							if(j<this.rif.EmpIDs.Length)
							{
								CheckBox aCheckBox=(CheckBox)this.DgEmp.Items[i].FindControl("chkOne");
								aCheckBox.Checked=true;
							}
						}
					
					}
					break;
			
				case "BatchItem":
					if(this.batch.ModiItems.Count>0)
					{
						this.DgBatchItem.DataSource=batch.ModiItems;
						this.DgBatchItem.DataBind();
					}
					break;
			}
		}



		private void BtnEtype2_Click(object sender, System.EventArgs e)
		{
			ModalDialog1.Visible=true;
			this.ViewState["Dialog"]="Etype";
			// Stores "Etype" so ModalDialog1_SelectOK knows how to apply the return value, and
			// passes the current selection URL-encoded.
			ModalDialog1.Url="/Common/Etype/EtypeSelectCover.aspx?Value="+HttpUtility.UrlEncode(batch.ES.ToString());
		}

		private void BtnDept2_Click(object sender, System.EventArgs e)
		{
			ModalDialog1.DialogFeatures="status:no;scroll=yes;help=no;edge=sunken;";
			ModalDialog1.Visible=true;
			// The dialog kind is stored before the dialog opens; the return value is read as a
			// department ID.
			this.ViewState["Dialog"]="Dept";
			ModalDialog1.Url="/Common/Runtime/DeptTreeModule.aspx";
		}
		private void BtnSec2_Click(object sender, System.EventArgs e)
		{
			// Sections are listed per department, so this button does nothing until a department
			// is chosen.
			if(this.rif.DeptID==0)
			{
				return ;
			}
			ModalDialog1.Visible=true;
			this.ViewState["Dialog"]="Sec";
			ModalDialog1.Url="/Common/Runtime/SecTreeModule.aspx?DeptID="+this.rif.DeptID.ToString();
		}
		private void BtnCondition2_Click(object sender, System.EventArgs e)
		{
			//batch condition 运用表达式编辑器修改
				ViewState["operate"]="where";
				ExpressionEditor1.Title="编辑条件";
				ExpressionEditor1.Expression =batch.Where.Exp;
				ExpressionEditor1.Show();

		}

		private void ModalDialog1_SelectOK(object sender, System.EventArgs e)
		{
			// For Dept and Sec the return value must be an integer; int.Parse throws on any other
			// text.
			string strReturnVal=this.ModalDialog1.ReturnValue;
			switch((string)ViewState["Dialog"])
			{
				case "Etype":
					new EtypeSelection(batch,strReturnVal);
					this.ViewState["batch"]=batch;
					break;
				case "Dept":
					this.rif.DeptID=int.Parse(strReturnVal);
					break;
				case "Sec":
					this.rif.SecID=int.Parse(strReturnVal);
					break;
			}
			this.ViewState["batch"]=batch;
			// Refreshes the label for the dialog kind just used, then queries the employee grid
			// again under the new filter.
			Bind((string)this.ViewState["Dialog"]);
			Bind("BatchModiEmp");

		}


		private void ExpressionEditor1_OK(object sender, System.EventArgs e)
		{
			// "insert" writes to the last item, which BtnAddItem_Click has just appended; "update"
			// writes to the item at ViewState["Index"]. Afterwards the operation state is cleared,
			// including the backup, so a later Cancel cannot restore it.
			switch(this.ViewState["operate"].ToString())
			{
				case "where":
					batch.Where.Exp=ExpressionEditor1.Expression;
					Bind("Condition");
					Bind("BatchModiEmp");
					break;
				case "insert":
					batch.ModiItems[batch.ModiItems.Count-1].ItemExpression.Exp=ExpressionEditor1.Expression;
					this.Bind("BatchItem");
					break;
				case "update":
					int Index=int.Parse(this.ViewState["Index"].ToString());
					batch.ModiItems[Index].ItemExpression.Exp=ExpressionEditor1.Expression;
					this.Bind("BatchItem");
					break;
			}
			this.ViewState["batch"]=batch;
			this.ViewState.Remove("tempBatchItem");
			this.ViewState.Remove("operate");
			this.ViewState.Remove("Index");
		}

		private void DgEmp_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			
			// Toggles the row's EmpID in rif.EmpIDs by building a new array. For example, {3,7,9}
			// with 7 gives {3,9}, and with 5 gives {3,7,9,5}.
			int EmpID=int.Parse(e.Item.Cells[0].Text);
			int i=0;
			for(i=0;i<this.rif.EmpIDs.Length;i++)
			{
				if(EmpID==rif.EmpIDs[i])
					break;
			}
			if(i<rif.EmpIDs.Length)
			{
				int[] newEmpIDs=new int[this.rif.EmpIDs.Length-1];
				int j=0;
				for(int t=0;t<this.rif.EmpIDs.Length;t++)
				{
					if(t==i)
						continue;
					newEmpIDs[j++]=rif.EmpIDs[t];
				}
				rif.EmpIDs=newEmpIDs;
			}
			else
			{
				int[] newEmpIDs=new int[this.rif.EmpIDs.Length+1];
				for( i=0;i<this.rif.EmpIDs.Length;i++)
				{
					newEmpIDs[i]=rif.EmpIDs[i];
				}
				newEmpIDs[i]=EmpID;
				rif.EmpIDs=newEmpIDs;
			}
			this.ViewState["batch"]=batch;

		}

		/// <summary>
		/// Runs as each row is created during DataBind and attaches CheckedChanged to the header
		/// and row checkboxes. The Disable variant below turns them off instead.
		/// </summary>
		private void DgEmp_ItemCreated_Enable(Object sender, DataGridItemEventArgs e)
		{
			if(e.Item.ItemType==ListItemType.Header) 
			{
				CheckBox chkAll=(CheckBox)e.Item.FindControl("chkAll");
				chkAll.CheckedChanged+=new EventHandler(this.chk_CheckedChanged);
			}
			if(e.Item.ItemType==ListItemType.Item
				|| e.Item.ItemType==ListItemType.AlternatingItem)
			{
				CheckBox chkOne=(CheckBox)e.Item.FindControl("chkOne");
				chkOne.CheckedChanged+=new EventHandler(this.chk_CheckedChanged);
			}
		}
		private void DgEmp_ItemCreated_Disable(Object sender, DataGridItemEventArgs e)
		{
			if(e.Item.ItemType==ListItemType.Header) 
			{
				CheckBox chkAll=(CheckBox)e.Item.FindControl("chkAll");
				chkAll.Enabled=false;
			}
			if(e.Item.ItemType==ListItemType.Item
				|| e.Item.ItemType==ListItemType.AlternatingItem)
			{
				CheckBox chkOne=(CheckBox)e.Item.FindControl("chkOne");
				chkOne.Enabled=false;
			}
		}
		/// <summary>
		/// Checks all direct children for a ClientID that contains "chkAll" after its first
		/// character, then searches each child's subtree in order. Returns the first match, or
		/// null.
		/// </summary>
		private Control findCheckAll(Control mainControl)
		{
			foreach(Control childControl in mainControl.Controls)
			{
				if(childControl.ClientID.IndexOf("chkAll")>0)
					return childControl;
			}
			foreach(Control childControl in mainControl.Controls)
			{
				Control control=findCheckAll(childControl);
				if(control!=null)
					return control;
			}
			return null;

		}
		private void chk_CheckedChanged(object sender,EventArgs e)
		{
			// A header box copies its state to every row box, and unchecking a row clears the
			// header box. The cast chain assumes the box sits directly in a cell of a grid item.
			if(sender!=null)
			{
				CheckBox aCheckBox=(CheckBox)sender;
				TableCell tableCell=(TableCell)aCheckBox.Parent;
				DataGridItem aDataGridItem=(DataGridItem)tableCell.Parent;
				if(aDataGridItem.ItemType==ListItemType.Header)
				{
					foreach(DataGridItem item in this.DgEmp.Items)
					{
						object aChecked=item.FindControl("chkOne");
						if(aChecked!=null)
						{
							CheckBox theCheckBox=(CheckBox)item.FindControl("chkOne");
							theCheckBox.Checked=aCheckBox.Checked;
						}
					}
				}
				if(aDataGridItem.ItemType==ListItemType.Item
					||aDataGridItem.ItemType==ListItemType.AlternatingItem)
				{
					if(!aCheckBox.Checked)
					{
						Control control=findCheckAll(this.DgEmp);
						if(control!=null)
						{
							CheckBox theCheckBox=(CheckBox)control;
							theCheckBox.Checked=false;
						}
					}
				}
			}
			//部分更改
			ArrayList alEmpIDs=new ArrayList();
			// Always rebuilds rif.EmpIDs from the rows shown in the grid, and colours checked rows
			// AliceBlue and unchecked rows WhiteSmoke.
			foreach(DataGridItem item in this.DgEmp.Items)
			{
				object aChecked=item.FindControl("chkOne");
				if(aChecked!=null)
				{
					CheckBox theCheckBox=(CheckBox)item.FindControl("chkOne");
					if(theCheckBox.Checked)
					{
						alEmpIDs.Add(int.Parse(item.Cells[0].Text));
						item.BackColor=Color.AliceBlue;
					}
					else
					{
						item.BackColor=Color.WhiteSmoke;
					}
				}
			}
			rif.EmpIDs=(int[])alEmpIDs.ToArray(Type.GetType("System.Int32"));
			this.ViewState["batch"]=batch;

		}

		private void BtnNew_Click(object sender, EventArgs e)
		{
			Response.Redirect("BatchModiForm.aspx",false);
		}

		private void BtnDelete_Click(object sender, EventArgs e)
		{
			WebContext wContext=new WebContext(this);
			// A batch with an empty ID was never saved, so there is nothing to delete and the page
			// goes straight to the list. A failed delete shows a message and stays on the page.
			if(batch.ID==Guid.Empty)
			{
				Response.Redirect("BatchModiListForm.aspx",false);
				return;
			}
			if(!BatchDataAccess.Delete(batch,wContext))
			{
				Dialog.ShowMessage("删除批量修改失败！");
				return;
			}
			Response.Redirect("BatchModiListForm.aspx",false);

		}

		private void BtnSave_Click(object sender, EventArgs e)
		{
			WebContext wContext=new WebContext(this);
			// A name is required. Only a new batch is checked for a duplicate name.
			if(this.TxtBatchName.Text.Trim()=="")
			{
				Dialog.ShowMessage("请输入批量修改的名称！");
				return;
			}
			string thisName=this.TxtBatchName.Text.Trim();
			//新增
			if(batch.ID==Guid.Empty && BatchDataAccess.BatchNameEqual(thisName,wContext))
			{
				Dialog.ShowMessage("已存在该名称！");
				return;
			}
			batch.Name=thisName;
			// Insert or update is chosen by whether the ID is empty. The work is committed and the
			// context closed; any exception shows the error and rolls back.
			wContext.BeginTrans();
			try
			{
				if(batch.ID==Guid.Empty)
				{
					BatchDataAccess.Insert(batch,wContext);
					
				}
				else
				{
					BatchDataAccess.Update(batch,wContext);
				}
				wContext.Commit();
				wContext.Close();
				Dialog.ShowMessage("保存成功！");

			}
			catch (Exception ex)
			{
				
				Dialog.ShowError("保存批量修改出错！",ex);
				
				wContext.Rollback();
			}
		}

		private void BtnSaveAs_Click(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Makes a deep copy through a binary serialization round trip, so the backup shares no
		/// objects with the item being edited. BatchItem and everything it references must be
		/// serializable, and Position is reset so deserialization reads from the start.
		/// </summary>
		private static BatchItem CopyBatchItem(BatchItem item)
		{
			using(System.IO.MemoryStream ms=new System.IO.MemoryStream())
			{
				System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf=new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
				bf.Serialize(ms,item);
				ms.Position=0;
				return (BatchItem)bf.Deserialize(ms);
			}
		}

		private void BtnBatchList_Click(object sender, EventArgs e)
		{
			Response.Redirect("BatchModiListForm.aspx",false);
		}

		private void BtnAddItem_Click(object sender, EventArgs e)
		{
			// Appends a new item, records its index under "insert" and opens the field selector;
			// the rest of the flow continues in FieldSelect_OK.
			ViewState["operate"]="insert";
			batch.ModiItems.Add(new BatchItem(batch));
			ViewState["Index"]=batch.ModiItems.Count-1;
			
			FieldSelect.DFM=DFM;
			FieldSelect.Show();
			ViewState["batch"]=batch;


		}
		private void FieldSelect_OK(object sender,EventArgs e)
		{
			int index=System.Convert.ToInt16(ViewState["Index"].ToString());			
			// Picking the field the item already has closes the selector and leaves the item
			// unchanged.
			if(FieldSelect.Selected==batch.ModiItems[index].ItemField.FieldName)
			{
				this.FieldSelect.Hide();
				return;
			}
			if(this.ViewState["operate"].ToString()=="update")
			{
				// For updates, the item is backed up before it changes, so
				// ExpressionEditor1_CANCEL can put it back.
				ViewState["tempBatchItem"]=CopyBatchItem(batch.ModiItems[index]);
			}
			batch.ModiItems[index].ItemField.FieldName=FieldSelect.Selected;
			batch.ModiItems[index].ItemField.FieldDesc=FieldSelect.SelectedDesc;
			this.FieldSelect.Hide();

			this.ExpressionEditor1.Title="编辑表达式";
			if(this.ViewState["operate"].ToString()=="insert"||this.ViewState["operate"].ToString()=="update")
			{
				// A new field starts with an empty expression rather than the old one.
				this.ExpressionEditor1.Expression="";
			}
			this.ExpressionEditor1.Show();

			ViewState["batch"]=batch;
		}


	

		private void DgBatchItem_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// Rows are addressed by ItemIndex, which matches positions in ModiItems because the
			// grid is bound straight to that list. For example, MovePre on row 1 of [A,B,C] gives
			// [B,A,C]; MovePre on the first row and MoveNext on the last do nothing.
			switch(e.CommandName)
			{
				case "SelectFld":
					ViewState["operate"]="update";
					ViewState["Index"]=e.Item.ItemIndex;
					FieldSelect.DFM=DFM;
					FieldSelect.Show();
					break;
				case "SelectExp":
					ViewState["operate"]="update";
					ViewState["Index"]=e.Item.ItemIndex;

					ExpressionEditor1.Title="编辑条件";
					ExpressionEditor1.Expression=batch.ModiItems[e.Item.ItemIndex].ItemExpression.Exp;
					ExpressionEditor1.Show();
					break;
				case "MovePre":
					if(e.Item.ItemIndex==0 || batch.ModiItems.Count<2)
					{
						return;
					}
					BatchItem itm=batch.ModiItems[e.Item.ItemIndex];
					batch.ModiItems[e.Item.ItemIndex]=batch.ModiItems[e.Item.ItemIndex-1];
					batch.ModiItems[e.Item.ItemIndex-1]=itm;
					ViewState["batch"]=batch;
					Bind("BatchItem");
					break;
				case "MoveNext":
					if(e.Item.ItemIndex==batch.ModiItems.Count-1 || batch.ModiItems.Count<2)
					{
						return;
					}
					 itm=batch.ModiItems[e.Item.ItemIndex];
					batch.ModiItems[e.Item.ItemIndex]=batch.ModiItems[e.Item.ItemIndex+1];
					batch.ModiItems[e.Item.ItemIndex+1]=itm;
					ViewState["batch"]=batch;
					Bind("BatchItem");

					break;
				case "Delete":
					batch.ModiItems.RemoveAt(e.Item.ItemIndex);
					ViewState["batch"]=batch;
					Bind("BatchItem");
					break;
			}
		}

		private void ExpressionEditor1_CANCEL(object sender, System.EventArgs e)
		{
			// Only an update with a stored backup is undone. Cancelling any other operation leaves
			// the batch as it is.
			switch(this.ViewState["operate"].ToString())
			{
				case "update":
					if(this.ViewState["tempBatchItem"]!=null)
					{
						
						batch.ModiItems[int.Parse(this.ViewState["Index"].ToString())]
							=(BatchItem)this.ViewState["tempBatchItem"];
						ViewState["batch"]=batch;
						Bind("BatchItem");
						ViewState.Remove("tempBatchItem");
					}
					break;
			}
			this.ViewState.Remove("operate");
			this.ViewState.Remove("Index");
		}

		private void TxtEmpName_TextChanged(object sender, System.EventArgs e)
		{
			// Page_Load has already copied the text into rif.EmpNameLike, so rebinding applies the
			// new name filter.
			this.Bind("BatchModiEmp");
		}
	}
}
