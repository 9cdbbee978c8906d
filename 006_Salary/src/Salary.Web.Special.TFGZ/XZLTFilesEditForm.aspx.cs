/*
 * Loads enumeration 61 into an editable page and saves it: header text boxes for name, table and
 * category, plus a grid of code/text items. The item list lives in `ViewState` between requests.
 * `Page_Load` restores the list and copies the text boxes onto it before any click handler runs.
 * Grid commands change the list only when an edit is confirmed or a row is moved or deleted.
 * `BtnSave_Click` then writes the whole enumeration in one transaction.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Fetch.Common;
using Salary.Web;

namespace Salary.Web.Special.TFGZ
{
	/// <summary>
	/// XZLTFilesEditForm 的摘要说明。
	/// </summary>
	public class XZLTFilesEditForm : System.Web.UI.Page
	{
		protected Fetch.WebControls.ImageTextButton lbtAdd;
		protected Fetch.WebControls.ImageTextButton BtnSave;
		protected System.Web.UI.WebControls.DataGrid dgrItems;
		protected Salary.Common.Enum.Enum _enum;
		protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation1;
		protected Fetch.WebControls.ImageTextButton Imagetextbutton1;
		protected Fetch.WebControls.ImageButton BtnSaveAs;
		protected Fetch.WebControls.ImageTextButton BtnNew;
		protected Fetch.WebControls.ImageTextButton BtnDelete;
		protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation2;
		protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation4;
		protected System.Web.UI.WebControls.TextBox TextBox1;
		protected System.Web.UI.WebControls.TextBox TxtName;
		protected System.Web.UI.WebControls.TextBox TxtTable;
		protected System.Web.UI.WebControls.TextBox TxtCategory;
		protected System.Web.UI.WebControls.TextBox TxtCategray;

		/// <summary>
		/// Created anew on every request in `Page_Load`; `BtnSave_Click` uses it to show the
		/// outcome of a save.
		/// </summary>
		private WebCommonDialog Dialog;

		private void Page_Load(object sender, System.EventArgs e)
		{
			Dialog = new WebCommonDialog(this.Page);
			this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
			if(!IsPostBack)
			{
				Salary.Common.Context.WebContext context  = new Salary.Common.Context.WebContext(Page);

				// A null result is replaced by an empty `Enum`, so the field assignments and
				// binding below always have an object to work on.
				this._enum = Salary.Common.Enum.EnumDataAccess.GetEnumByID(61, context);

				if(this._enum == null)
				{
					this._enum = new Salary.Common.Enum.Enum();
				}
				// Keeping the list in `ViewState` lets each postback work on the same items
				// without reading the database again.
				this.ViewState["Enum"] = this._enum;

				EnumDataBind(this._enum);
				this.TxtName.Text = this._enum.Name;
				this.TxtTable.Text = this._enum.Table;
				this.TxtCategory.Text = this._enum.Category;

			}
			else
			{
				// `Page_Load` runs before the click and item-command handlers. Because of that,
				// the restored list already carries the current header text boxes when a handler
				// edits or saves it.
				this._enum = (Salary.Common.Enum.Enum) this.ViewState["Enum"];
				this._enum.Name = this.TxtName.Text;
				this._enum.Table = this.TxtTable.Text;
				this._enum.Category = this.TxtCategory.Text;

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
			this.lbtAdd.Click += new System.EventHandler(this.lbtAdd_Click);
			this.dgrItems.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgrItems_ItemCommand);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void dgrItems_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			switch (e.CommandName)
			{
				case "Edit":			// 编辑
					ViewState["Kind"] = "Edit";
					dgrItems.EditItemIndex = e.Item.ItemIndex;

					// The client id of the edit row's text box is built from `EditItemIndex` plus
					// two, so row 0 gets focus on `dgrItems__ctl2_txtText`.
					RegisterStartupScript("Focus:dgrItems__ctl" , "<script>Form1.dgrItems__ctl" + (dgrItems.EditItemIndex + 2) + "_txtText.focus();</script>");
					EnumDataBind(this._enum);
					return ;

				case "Insert":			// 插入
					ViewState["Kind"] = "Insert";
					// A blank item is inserted only so the grid renders an empty edit row at this
					// position. It is removed right after binding, so the list stays unchanged
					// until "OK".
					Salary.Common.Enum.EnumItem newItem = new Salary.Common.Enum.EnumItem();
					this._enum.Insert(e.Item.ItemIndex,newItem);
					
					this.dgrItems.EditItemIndex = e.Item.ItemIndex;
					EnumDataBind(this._enum);	
					this._enum.RemoveAt(e.Item.ItemIndex);

					return ;

				case "MoveUp":
					{
						dgrItems.EditItemIndex = -1;

						ViewState.Remove("Kind");

						// The first row cannot move up. For row 2, the item is swapped with row 1.
						if(e.Item.ItemIndex == 0)
						{
							return ;
						}

						Salary.Common.Enum.EnumItem temp = this._enum[e.Item.ItemIndex - 1];

						this._enum[e.Item.ItemIndex - 1] = this._enum[e.Item.ItemIndex];
						this._enum[e.Item.ItemIndex] = temp;

						EnumDataBind(this._enum);

						this.ViewState["Enum"] = this._enum;
					}
					return ;

				case "MoveDown":
					{
						dgrItems.EditItemIndex = -1;

						ViewState.Remove("Kind");

						// The last row cannot move down. For row 1 of four items, the item is
						// swapped with row 2.
						if(e.Item.ItemIndex == this._enum.Count - 1)
						{
							return ;
						}

						Salary.Common.Enum.EnumItem temp = this._enum[e.Item.ItemIndex + 1];

						this._enum[e.Item.ItemIndex + 1] = this._enum[e.Item.ItemIndex];
						this._enum[e.Item.ItemIndex] = temp;

						EnumDataBind(this._enum);

						this.ViewState["Enum"] = this._enum;
					}
					return ;

				case "OK":				// 确定编辑
					{

						
						// Reads the code and text from the row in edit mode, so an "Edit",
						// "Insert" or add must have set `EditItemIndex` first.
						string code = ((TextBox)dgrItems.Items[dgrItems.EditItemIndex].FindControl("txtCode")).Text;
						string text = ((TextBox)dgrItems.Items[dgrItems.EditItemIndex].FindControl("txtText")).Text;

						Salary.Common.Enum.EnumItem me = new Salary.Common.Enum.EnumItem(code,text);
						string kind = (string)this.ViewState["Kind"];

						// An add appends to the end, even though its edit row was shown at the
						// top. An insert goes to the edit row's position: inserting at row 2 puts
						// the new item at 2 and shifts the old one to 3. An edit replaces the item
						// in place.
						if(kind == "Add")
						{
							this._enum.Add(me);
						}

						if(kind == "Insert")
						{
							this._enum.Insert(dgrItems.EditItemIndex,me);
						}

						if(kind == "Edit")
						{
							this._enum[this.dgrItems.EditItemIndex] = me;
						}
						// 从新绑定objects
						ViewState.Remove("Kind");

						dgrItems.EditItemIndex = -1;

						EnumDataBind(this._enum);

						this.ViewState["Enum"] = this._enum;
					}
					return ;

				// Cancelling only leaves edit mode; the placeholder rows were never kept in the
				// list, so nothing needs removing.
				case "Cancle":			// 取消编辑
					
					ViewState.Remove("Kind");

					dgrItems.EditItemIndex = -1;

					EnumDataBind(this._enum);
					return ;

				case "Delete":			// 删除
					// The item is removed from the list at once; the database changes only when
					// Save is clicked.
					this._enum.RemoveAt(e.Item.ItemIndex);
				
					EnumDataBind(this._enum);

					this.ViewState["Enum"] = this._enum;
					return ;
			}
		}

		/// <summary>
		/// Uses the same placeholder technique as "Insert", at row 0. The "Add" kind makes "OK"
		/// append the item instead of inserting it.
		/// </summary>
		private void lbtAdd_Click(object sender, System.EventArgs e)
		{
			ViewState["Kind"] = "Add";
			Salary.Common.Enum.EnumItem newItem = new Salary.Common.Enum.EnumItem();
			this._enum.Insert(0,newItem);					
			this.dgrItems.EditItemIndex = 0;
			RegisterStartupScript("Focus:dgrItems__ctl" , "<script>Form1.dgrItems__ctl" + (dgrItems.EditItemIndex + 2) + "_txtText.focus();</script>");
			EnumDataBind(this._enum);	
			this._enum.RemoveAt(0);

		}

		/// <summary>
		/// The enumeration is saved inside a transaction. Any exception rolls it back and is shown
		/// as an error, and the context is closed in every case.
		/// </summary>
		private void BtnSave_Click(object sender, System.EventArgs e)
		{
			Salary.Common.Context.WebContext context = new Salary.Common.Context.WebContext(Page);

			context.BeginTrans();

			try
			{
				this._enum.Save(context);
				context.Commit();
				Dialog.ShowMessage("保存信息代码：" + this._enum.Name + "成功！");
			}
			catch(Exception ex)
			{
				context.Rollback();
				Dialog.ShowError("保存信息代码：" + this._enum.Name + " 出错" , ex);
			}
			finally
			{
				context.Close();
			}
		}

		/// <summary>
		/// Copies the items into an array and binds the grid to it; a null enumeration leaves the
		/// grid as it was.
		/// </summary>
		private void EnumDataBind(Salary.Common.Enum.Enum _enum)
		{
			if(_enum != null)
			{
				Salary.Common.Enum.EnumItem[] o = new Salary.Common.Enum.EnumItem[_enum.Count];
				for(int i = 0 ; i != o.Length ; i ++)
				{
					o[i] = _enum[i];
				}
				this.dgrItems.DataSource = o;
				this.dgrItems.DataBind();
			}
		}
	}
}
