/*
 * Lists enums in a grid with inline add, edit and delete and a category filter. Each request
 * re-reads all enums; the first request binds the grid and the category list. Add binds a copy of
 * the list with an empty enum in front and sets ViewState["Kind"] to "Add". On OK, a set Kind
 * saves a new enum and opens its edit page. Otherwise OK loads the enum by its ID and updates it.
 * Each OK, Cancel, Delete and Edit rebinds both the grid and the category dropdown.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.UI;

namespace Salary.Web.Enum
{
	/// <summary>
	/// EnumListForm 的摘要说明。
	/// </summary>
	public class EnumListForm : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.DataGrid dgrEnum;
		protected Fetch.WebControls.ImageTextButton  lbtAdd;
		protected System.Web.UI.WebControls.Label LblCaption;
		protected Salary.Common.Enum.Enum[] enums;
		protected DropDownList ddlCategory;
		protected DropDownList ddlCategray;
		protected Label Labelxx ;
		private Fetch.Common.WebCommonDialog Dialog;
		private void Page_Load(object sender, System.EventArgs e)
		{
			// Read on every request, postbacks included, so Edit and Cancel bind current data.
			enums = Salary.Common.Enum.EnumDataAccess.Enums(new Salary.Common.Context.WebContext(this.Page));
			if(!this.Page.IsPostBack)
			{
				CategoryDataBind();
				this.dgrEnum.DataSource = enums;
				this.dgrEnum.DataBind();
			}
		}
		protected override void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}
		#region Web 窗体设计器生成的代码
		private void InitializeComponent()
		{    
			this.ddlCategory.SelectedIndexChanged += new System.EventHandler(this.ddlCategory_SelectedIndexChanged_1);
			this.lbtAdd.Click += new System.EventHandler(this.lbtAdd_Click);
			this.dgrEnum.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgrEnum_ItemCommand);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
		//查看下级
		private void dgrEnum_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// Created only here; just the error paths below use it.
			Dialog = new Fetch.Common.WebCommonDialog(this.Page);
			
			switch(e.CommandName)
			{
				case "Show":
				{
					this.dgrEnum.EditItemIndex =-1;
					// The enum's ID is read from a label in the row's template and passed to the
					// edit page in the query string.
					int Enum_ID = int.Parse(((Label)e.Item.FindControl("lblEnum_Id")).Text);
					Response.Redirect(string.Format("EnumEditForm.aspx?Enum_Id={0}",Enum_ID));
					break;
				}
				case "OK":
				{
					String Name = ((TextBox)dgrEnum.Items[e.Item.ItemIndex].FindControl("txtEnum_Name")).Text;
					String tablename = ((TextBox)dgrEnum.Items[e.Item.ItemIndex].FindControl("txtEnum_Table")).Text;
					String Category = ((TextBox)dgrEnum.Items[e.Item.ItemIndex].FindControl("txtEnum_Category")).Text;
					Salary.Common.Context.WebContext context = new Salary.Common.Context.WebContext(this.Page);
					context.BeginTrans();
					try
					{
						// Kind is set only by lbtAdd and cleared by Edit, so a non-null value
						// means this row is the new one.
						if(ViewState["Kind"]!=null)
						{
							Salary.Common.Enum.Enum _enum = new Salary.Common.Enum.Enum();
							_enum.Name = Name;
							_enum.Table = tablename;
							_enum.Category = Category;
							// Cleared before Save, so it stays cleared even if Save throws.
							ViewState["Kind"]=null;
							_enum.Save(context);
							context.Commit();
							// The new ID is read after Save, so the edit page opens on the record
							// just written; false keeps the redirect from ending the response
							// inside try.
							Response.Redirect( "EnumEditForm.aspx?Enum_Id=" + _enum.ID ,false);
						}
						else
						{
							// An existing row carries its ID in a label of the edit template.
							int Enum_ID = int.Parse(((Label)e.Item.FindControl("lblEdit_Enum_Id")).Text);	
							Salary.Common.Enum.Enum _enum = Salary.Common.Enum.EnumDataAccess.GetEnumByID(Enum_ID,new Salary.Common.Context.WebContext(this));
							_enum.Name = Name;
							_enum.Table = tablename;
							_enum.Category = Category;
							_enum.Save(context);
							context.Commit();
						}

					}
					catch(Exception ex)
					{
						context.Rollback();
						Dialog.ShowError("保存信息代码:"+Name+" 失败",ex);
					}
					finally
					{
						context.Close();
					}
					// Whether the save succeeded or failed, the grid leaves edit mode and is
					// rebound from a fresh read.
					this.dgrEnum.EditItemIndex =-1;
					this.dgrEnum.DataSource = Salary.Common.Enum.EnumDataAccess.Enums(context);
					this.dgrEnum.DataBind();
					this.CategoryDataBind();
					break;
				}
				case "Cancle":
				{
					this.dgrEnum.EditItemIndex =-1;
					this.dgrEnum.DataSource = enums;
					this.dgrEnum.DataBind();
					this.CategoryDataBind();
					break;
				}
				case "Delete":
				{
					this.dgrEnum.EditItemIndex =-1;
					int Enum_ID = System.Convert.ToInt32(((Label)e.Item.FindControl("lblEnum_Id")).Text);	
					Salary.Common.Enum.Enum _enum = Salary.Common.Enum.EnumDataAccess.GetEnumByID(Enum_ID,new Salary.Common.Context.WebContext(this));
					Salary.Common.Context.WebContext context = new Salary.Common.Context.WebContext(this.Page);
					context.BeginTrans();
					try
					{
						Salary.Common.Enum.EnumDataAccess.Delete(_enum,context);
						context.Commit();
					}
					catch(Exception ex)
					{
						context.Rollback();
						Dialog.ShowError("删除信息代码:"+_enum.Name+" 失败",ex);
					}
					finally
					{
						context.Close();
					}
					// The list is reread after the delete, so the grid drops the removed row.
					enums =Salary.Common.Enum.EnumDataAccess.Enums(context);
					this.dgrEnum.DataSource = enums;
					this.dgrEnum.DataBind();
					this.CategoryDataBind();
					break;
				}
				case "Edit":
				{
					ViewState["Kind"]=null;
					this.dgrEnum.EditItemIndex = e.Item.ItemIndex;
					this.dgrEnum.DataSource = enums;
					this.dgrEnum.DataBind();
					this.CategoryDataBind();
					break;
				}

			}			
		}
		//添加一行
		private void lbtAdd_Click(object sender, System.EventArgs e)
		{
			// With 3 enums the grid binds 4 rows: the empty enum at index 0, which is the one
			// edited, and the existing ones at 1 to 3.
			this.dgrEnum.EditItemIndex = 0;
			Salary.Common.Enum.Enum[] _enums = new Salary.Common.Enum.Enum[this.enums.Length+1];
			_enums[0] = new Salary.Common.Enum.Enum();
			for(int i=0;i<this.enums.Length;i++)
			{
				_enums[i+1] = this.enums[i];
			}
			this.dgrEnum.DataSource = _enums;
			this.dgrEnum.DataBind();
			ViewState["Kind"] = "Add";

		}
		//绑定类别
		private void CategoryDataBind()
		{
			// Cleared first because every grid command calls this again; "全部" always comes first,
			// and null categories are skipped.
			this.ddlCategory.Items.Clear();			
			String[] _data =Salary.Common.Enum.EnumDataAccess.Categorys(new Salary.Common.Context.WebContext(this.Page));
			ddlCategory.Items.Add("全部");
			for(int i=0;i<_data.Length;i++)
			{
				if(_data[i]!=null)
				{
					this.ddlCategory.Items.Add(_data[i]);
				}
			}
		}
		//类别选择
		private void ddlCategory_SelectedIndexChanged_1(object sender, System.EventArgs e)
		{
			// Filters by the selected item's text, so the first entry, "全部", is also passed on as
			// a category.
			this.dgrEnum.DataSource = Salary.Common.Enum.EnumDataAccess.EnumsByCategory(ddlCategory.SelectedItem.Text,new Salary.Common.Context.WebContext(this.Page));
			this.dgrEnum.DataBind();
			this.dgrEnum.EditItemIndex =-1;
		}
	}

}
