/*
 * Edits one enum and its items. On the first request it loads the enum whose ID is in the Enum_Id
 * query string, or makes a new empty one if there is none. It stores that enum in view state and
 * binds the grid and text boxes. On each postback it restores the enum from view state and copies
 * the text boxes into it before any click handler runs. Grid commands change the items in that
 * copy. ViewState["Kind"] tells OK whether to add, insert or replace. Save writes the enum in a
 * transaction and returns to the list on success.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.UI;

namespace Salary.Web.Enum
{
	/// <summary>
	/// EnumEditForm 的摘要说明。
	/// </summary>
	public class EnumEditForm : System.Web.UI.Page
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
		protected Fetch.WebControls.ImageTextButton BtnEnumList;
		protected System.Web.UI.WebControls.TextBox TextBox1;
		protected TextBox TxtName;
		protected TextBox TxtTable;
		protected TextBox TxtCategory;
		protected TextBox TxtCategray;
		/// <summary>
		/// Created anew in each Page_Load; only the save error path uses it.
		/// </summary>
		private Fetch.Common.WebCommonDialog Dialog;

		//方法:页面加载
		private void Page_Load(object sender, System.EventArgs e)
		{
			Dialog = new Fetch.Common.WebCommonDialog(this.Page);
			// These handlers are wired during Load, which still comes before postback events are
			// raised.
			this.BtnSave.Click +=new EventHandler(BtnSave_Click);
			this.BtnEnumList.Click +=new EventHandler(BtnEnumList_Click);
			if (!IsPostBack)
			{
				String ID = Request.QueryString["Enum_Id"];
				Salary.Common.Context.WebContext Context = new Salary.Common.Context.WebContext(this.Page);
				// A missing or non-integer ID skips the lookup, so the next check falls through to
				// a new empty enum.
				if(Fetch.Common.PowerTools.IsInteger(ID))
				{
					_enum = Salary.Common.Enum.EnumDataAccess.GetEnumByID(int.Parse(ID),Context);
				}
				if(_enum == null)
				{
					_enum = new Salary.Common.Enum.Enum();
				}
				// The working copy crosses postbacks only through view state, so the Enum type
				// must be serializable.
				ViewState["Enum"]=_enum;
				EnumDataBind(_enum);
				TxtName.Text =_enum.Name ;
				TxtTable.Text = _enum.Table;
				TxtCategory.Text =_enum.Category;
			}
			else
			{
				// The text boxes are copied back on every postback, so Save always sees the
				// current name, table and category.
				_enum = (Salary.Common.Enum.Enum)ViewState["Enum"];
				_enum.Name = this.TxtName.Text;
				_enum.Table = this.TxtTable.Text;
				_enum.Category = this.TxtCategory.Text;
			}
		}
		protected override void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}
		private void InitializeComponent()
		{    
			this.lbtAdd.Click += new EventHandler(lbtAdd_Click);
			this.dgrItems.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgrItems_ItemCommand);
			this.Load += new EventHandler(Page_Load);
		}

		private void dgrItems_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			#region 事件方法
			switch(e.CommandName)
			{
				case "Edit"://编辑
					this.ViewState["Kind"]="Edit";
					this.dgrItems.EditItemIndex = e.Item.ItemIndex;
					EnumDataBind(_enum);
					break;
				case "Insert"://当前行插入
				{
					this.ViewState["Kind"]="Insert";
					Salary.Common.Enum.EnumItem item = new Salary.Common.Enum.EnumItem();
					// The blank item only makes an editable row render at this position; it is
					// removed right after binding, so the stored enum changes only on OK.
					this._enum.Insert(e.Item.ItemIndex,item);
					this.dgrItems.EditItemIndex = e.Item.ItemIndex;
					EnumDataBind(_enum);
					this._enum.RemoveAt(e.Item.ItemIndex);
					break;
				}
				case "MoveUp"://上升
				{
					this.dgrItems.EditItemIndex =-1;
					this.ViewState.Remove("Kind");
					int CurrentIndex = e.Item.ItemIndex;
					// The first row has nothing above it, so the command only leaves edit mode.
					if(CurrentIndex==0)//说明已是第一条，不允许上升
					{
						break;
					}
					else
					{
						// Swaps the row with the one before it, e.g. A,B,C with MoveUp on index 1
						// becomes B,A,C.
						Salary.Common.Enum.EnumItem item = this._enum[e.Item.ItemIndex-1];
						this._enum[e.Item.ItemIndex-1] = this._enum[e.Item.ItemIndex];
						this._enum[e.Item.ItemIndex] = item;
						EnumDataBind(_enum);
						this.ViewState["Enum"]=_enum;
					}
					break;
				}	
				case "MoveDown"://下降，与下一条交换次序
				{
					this.dgrItems.EditItemIndex =-1;
					this.ViewState.Remove("Kind");
					int CurrentIndex = e.Item.ItemIndex;
					// The last row has nothing below it, so nothing is swapped.
					if(CurrentIndex==this._enum.Count-1)//说明已是最后一条，不允许下降
					{
						break;
					}
					else
					{
						Salary.Common.Enum.EnumItem item = this._enum[e.Item.ItemIndex+1];
						this._enum[e.Item.ItemIndex+1] = this._enum[e.Item.ItemIndex];
						this._enum[e.Item.ItemIndex] = item;
						EnumDataBind(_enum);
						this.ViewState["Enum"]=_enum;
					}
					break;
				}
				case "OK":
				{
					// The new values come from the row that is currently in edit mode, not from
					// the row that raised the command.
					String Code = ((TextBox)dgrItems.Items[dgrItems.EditItemIndex].FindControl("txtCode")).Text;
					String Text = ((TextBox)dgrItems.Items[dgrItems.EditItemIndex].FindControl("txtText")).Text;
					Salary.Common.Enum.EnumItem item = new Salary.Common.Enum.EnumItem(Code,Text);
					String Kind=(String)ViewState["Kind"];
					if(Kind=="Add")
					{
						// Add appends the item to the end of the list.
						_enum.Add(item);
					}
					if(Kind=="Insert")
					{
						// Insert puts the item at the position where the placeholder row was
						// shown.
						_enum.Insert(this.dgrItems.EditItemIndex,item);
					}
					if(Kind=="Edit")
					{
						_enum[this.dgrItems.EditItemIndex] = item;
					}

					ViewState.Remove("Kind");
					dgrItems.EditItemIndex =-1;
					EnumDataBind(_enum);
					ViewState["Enum"] = _enum;
					break;
				}
				// The command name must match the markup's spelling; placeholders are already
				// removed, so leaving edit mode is enough.
				case "Cancle":
				{
					ViewState.Remove("Kind");
					dgrItems.EditItemIndex =-1;
					EnumDataBind(_enum);
					break;
				}
				case "Delete":
				{
					_enum.RemoveAt(e.Item.ItemIndex);
					EnumDataBind(_enum);
					ViewState["Enum"] = _enum;
					break;
				}
			
			}//end switch
			#endregion
		}
		//方法:添加一行
		private void lbtAdd_Click(object sender, System.EventArgs e)
		{
			ViewState["Kind"]="Add";
			Salary.Common.Enum.EnumItem item = new Salary.Common.Enum.EnumItem();
			this._enum.Insert(0,item);
			dgrItems.EditItemIndex = 0;
			EnumDataBind(_enum);
			this._enum.RemoveAt(0);
		}
		//方法:保存
		private void BtnSave_Click(object sender, EventArgs e)
		{
			Salary.Common.Context.WebContext context = new Salary.Common.Context.WebContext(this.Page);
			context.BeginTrans();
			try
			{
				_enum.Save(context);
				context.Commit();
				// Passing false keeps Redirect from ending the response inside try, so no abort
				// exception reaches the catch and rolls back a committed save.
				Response.Redirect("EnumListForm.aspx",false);
			}
			catch(Exception ex)
			{
				context.Rollback();
				Dialog.ShowError("保存信息代码："+_enum.Name+" 出错",ex);
			}
			finally
			{
				context.Close();
			}
		}
		//方法:绑定数据
		private void EnumDataBind(Salary.Common.Enum.Enum _enum)
		{
			if(_enum != null)
			{
				// The items are copied into an array so that the grid binds to a plain sequence in
				// their current order.
				Salary.Common.Enum.EnumItem[] items = new Salary.Common.Enum.EnumItem[_enum.Count];
				for(int i=0;i<items.Length;i++)
				{
					items[i] = _enum[i];
				}
				dgrItems.DataSource =items;
				dgrItems.DataBind();
			}
		}
		//方法:取消
		private void BtnEnumList_Click(object sender, EventArgs e)
		{
			Response.Redirect("EnumListForm.aspx",false);
		}
	}
	
}
