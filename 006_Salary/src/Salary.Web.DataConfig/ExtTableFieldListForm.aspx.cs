/*
 * Edits the definition and field list of one extension table named by the TableName request value;
 * a missing name means a new, empty table. The ExtTable loaded on the first request is kept in
 * ViewState and restored on each postback, and every change writes it back. Grid commands open
 * ExtTableFieldEditModule and record the target row in ViewState["Index"]. The module's OK handler
 * applies the edit and either replaces that row or appends a new field. Save copies the header
 * settings into the table, saves it in a transaction and returns to the table list.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Salary.Common.Context;

using Salary.Common.Field;



using Fetch.Common;

using Salary.DataConfig.Field;

namespace Salary.Web.DataConfig
{
	/// <summary>
	///		ExtTableFieldListForm 中可用的摘要说明。
	/// </summary>
	public class ExtTableFieldListForm : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.DataGrid dgFields;
		private ExtTable _Table;
		protected Salary.DataConfig.Field.ExtTableFieldCollection Fields;
		protected System.Web.UI.WebControls.Label LblTableName;
		protected System.Web.UI.WebControls.TextBox TxtTableName;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label LblTableState;
		protected Salary.Web.DataConfig.ExtTableFieldEditModule ExtTableFieldEditModule1;
		protected Fetch.WebControls.ImageTextButton BtnSave;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.DropDownList ddlEdit;
		protected System.Web.UI.WebControls.DropDownList ddlType;
		protected System.Web.UI.WebControls.TextBox txtField;
		protected System.Web.UI.WebControls.DropDownList ddlUp;
		protected System.Web.UI.WebControls.Label Label4;
		private Fetch.Common.WebCommonDialog Dialog;

		private void Page_Load(object sender, System.EventArgs e)
		{
			Dialog=new Fetch.Common.WebCommonDialog(this);
			// Event wiring is not kept across requests, so the handler is attached on every load.
			ExtTableFieldEditModule1.OK+=new System.EventHandler(ExtTableFieldEditModule1_OK);
			if(! Page.IsPostBack)
			{
				string TableName=Request["TableName"];
				if(TableName==null) 
					TableName="";
				WebContext oc=new WebContext(Page);
				_Table=new ExtTable(TableName,oc,true);
				ViewState["Table"]=_Table;
				TxtTableName.Text=TableName;
				LblTableName.Text=TableName;
				txtField.Text= _Table.KeyField;
				// If no item has the value, IndexOf gets null and returns -1, which clears the
				// selection.
				ddlEdit.SelectedIndex =ddlEdit.Items.IndexOf(ddlEdit.Items.FindByValue(_Table.Editable.ToString()));

				if (_Table.OrderByKey)
				{
					ddlUp.SelectedIndex=ddlUp.Items.IndexOf(ddlUp.Items.FindByValue("1"));
				}
				else
				{
					ddlUp.SelectedIndex=ddlUp.Items.IndexOf(ddlUp.Items.FindByValue("0"));
				}
				ddlType.SelectedValue=((int)_Table.KeyMode).ToString();

				// An existing table shows its name as a fixed label. A new table gets an editable
				// name box and the state label.
				if(_Table.TableExist)
				{					
					TxtTableName.Visible=false;
					LblTableName.Visible=true;
					
					LblTableState.Visible=false;
				}
				else
				{
					TxtTableName.Visible=true;
					LblTableName.Visible=false;
					LblTableState.Visible=true;
				}


				dgFields.DataSource=_Table.Fields;
				dgFields.DataBind();
			}
			else
			{
				// Postbacks work on the copy restored from view state, not on the database.
				_Table=(ExtTable)ViewState["Table"];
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
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
			this.dgFields.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgFields_ItemCommand);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void dgFields_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{ 
			int r;
			ExtTableField field;
			r=e.Item.ItemIndex;
			// Rows outside the data items, such as a header or footer row, have a negative
			// ItemIndex and get a fresh field instead.
			if (r>=0)
			{
				field =_Table.Fields[r];
			}
			else
			{
				field=_Table.NewField("");
			}

			switch(e.CommandName.ToLower())
			{
				case "select":
					ExtTableFieldEditModule1.Show();
					ExtTableFieldEditModule1.Bind(_Table,field);
					// Saved so the OK postback knows which row to update.
					ViewState["Index"]=r;
					break;
				case "movepre":
			
					// Swaps the row with the one above it; row 0 stays put.
					if(r>0)
					{
						_Table.Fields[r]=_Table.Fields[r-1];
						_Table.Fields[r-1]=field;
					}
					dgFields.DataSource=_Table.Fields;
					dgFields.DataBind();
					ViewState["Table"]=_Table;
					break;
				case "movenext":
					// Swaps the row with the one below it; the last row stays put.
					if(r<_Table.Fields.Count-1)
					{
						_Table.Fields[r]=_Table.Fields[r+1];
						_Table.Fields[r+1]=field;
					}
					dgFields.DataSource=_Table.Fields;
					dgFields.DataBind();
					ViewState["Table"]=_Table;

					break;
				case "add":
					ExtTableFieldEditModule1.Show();
					ExtTableFieldEditModule1.Bind(_Table,field);
					// An index equal to Count makes the OK handler append. For example, with 5
					// fields Index is 5, so a new field is created and added.
					ViewState["Index"]=_Table.Fields.Count;
					break;
			}
		}

		private void ExtTableFieldEditModule1_OK(object sender, System.EventArgs e)
		{
			int Index=(int)ViewState["Index"];
			ExtTableField field;
			// Indexes below Count edit an existing field; any other value creates a new field.
			if(Index<_Table.Fields.Count)
			{
				field=_Table.Fields[Index];
			}
			else
			{
				field=_Table.NewField("");
			}
			ExtTableFieldEditModule1.SetField(field);

			if(Index<_Table.Fields.Count)
			{
				_Table.Fields[Index]=field;
			}
			else
			{
				_Table.Fields.Add(field);
			}

			dgFields.DataSource=_Table.Fields;
			dgFields.DataBind();
			ViewState["Table"]=_Table;

		}

		private void BtnSave_Click(object sender, System.EventArgs e)
		{
			WebContext oc=new WebContext(Page);
			oc.BeginTrans();
			try
			{
				// The name box is read even for an existing table, where it is hidden but still
				// keeps the name set on the first load.
				_Table.TableName=TxtTableName.Text;				
				_Table.KeyField =txtField.Text;
				// Parse and cast rely on the drop-down values being numeric.
				_Table.Editable = int.Parse(ddlEdit.SelectedItem.Value);
				_Table.OrderByKey = (ddlUp.SelectedItem.Value=="1"?true:false);
				_Table.KeyMode=(ExtTable.KeyModeEnum)Convert.ToInt32(ddlType.SelectedItem.Value);
				_Table.Save(oc);
				oc.Commit();
				oc.Close();
				ViewState["Table"]=_Table;
				Dialog.ShowMessage("保存成功！");
				// false lets the response finish instead of ending it at the redirect.
				Response.Redirect("ExtTableListForm.aspx",false);
			}
			catch(System.Exception er)
			{
				// Any failure in copying, saving or committing rolls back, closes the context and
				// shows the error.
				oc.Rollback();
				oc.Close();
				Dialog.ShowError("保存扩展属性表时出错",er);
			}
		}
	}
}
