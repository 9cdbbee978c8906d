/*
 * Edits one list of code/text items held in an Enum object. The first request loads the Enum by
 * the Enum_Id query value, or starts an empty one, and keeps it in ViewState. Each postback takes
 * it back out and copies the name, table and category boxes onto it. Grid commands add, insert,
 * edit, move and delete items, and ViewState["Kind"] remembers which kind of edit the open row
 * belongs to until OK or Cancle closes it. Saving writes the whole Enum inside one transaction,
 * and the export button writes it to an exchange file and hands that file to the download page.
 */
namespace Salary.Web.Special.TFGZ
{
	using System;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Fetch.WebControls;
	using Salary.Common.Context;
	using Salary.Common.Enum;

	/// <summary>
	/// CYXMManageEditForm 的摘要说明。
	/// </summary>
	public class CYXMManageEditForm : System.Web.UI.Page
	{
		protected Fetch.WebControls.ImageTextButton lbtAdd;
		protected Fetch.WebControls.ImageTextButton BtnSave;
		protected System.Web.UI.WebControls.DataGrid dgrItems;
		/// <summary>
		/// The item list being edited. Page_Load rebuilds it from ViewState on each postback, so
		/// the handlers that run after it see the current list.
		/// </summary>
		protected Salary.Common.Enum.Enum _enum=null;
		protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation1;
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
		protected Fetch.WebControls.ImageTextButton Btn_SaveAs;

		/// <summary>
		/// Created in Page_Load on every request and used by the save and export handlers to show
		/// results and errors.
		/// </summary>
		private Fetch.Common.WebCommonDialog Dialog;

		private void Page_Load(object sender, System.EventArgs e)
		{
			Dialog=new Fetch.Common.WebCommonDialog(this.Page);
			// These two handlers are attached here rather than in InitializeComponent. Page_Load
			// runs before postback events are raised, so the clicks still reach them.
			BtnSave.Click+=new EventHandler(BtnSave_Click);
			Btn_SaveAs.Click+=new EventHandler(Btn_SaveAs_Click);

			if (!this.IsPostBack)
			{
				WebContext context=new WebContext(this.Page);
				// 在此处放置初始化页面的用户代码
				string strID=Request.QueryString["Enum_Id"];
				// A missing or non-integer Enum_Id skips the lookup. A lookup that returns null
				// falls through the same way, so in both cases the page starts with a new empty
				// Enum.
				if (Fetch.Common.PowerTools.IsInteger(strID))
				{	
					this._enum=EnumDataAccess.GetEnumByID(int.Parse(strID),context);
				}
				if(this._enum==null)
				{
					this._enum=new Salary.Common.Enum.Enum();
				}
				this.ViewState["Enum"]=this._enum;
				EnumDataBind(this._enum);

				this.TxtName.Text=this._enum.Name;
				this.TxtTable.Text=this._enum.Table;
				this.TxtCategory.Text=this._enum.Category;
			}
			else
			{
				// The box values are copied back before any click handler runs, so saving or
				// exporting uses the text as currently typed.
				this._enum=(Salary.Common.Enum.Enum)this.ViewState["Enum"];
				this._enum.Name=this.TxtName.Text;
				this._enum.Table=this.TxtTable.Text;
				this._enum.Category=this.TxtCategory.Text;
			}
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			
			this.lbtAdd.Click += new EventHandler(this.lbtAdd_Click);
			this.dgrItems.ItemCommand+=new DataGridCommandEventHandler(this.dgrItems_ItemCommand);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void dgrItems_ItemCommand(object source, DataGridCommandEventArgs e)
		{
			switch(e.CommandName)
			{
				case "Edit":
					#region 编辑
					// 使用处于编辑模式的项构成数据网格
					this.ViewState["Kind"] = "Edit";
					// The focus script finds the row's text box by its generated id: editing row 0
					// gives EditItemIndex 0, and the script targets dgrItems__ctl2_txtText.
					dgrItems.EditItemIndex = e.Item.ItemIndex;
					RegisterStartupScript("Focus:dgrItems__ctl",
						"<script>Form1.dgrItems__ctl"+(dgrItems.EditItemIndex+2).ToString()+"_txtText.focus();</script>");
					// 重新构造数据网格		
					EnumDataBind(this._enum);
					#endregion
					break;
				case "Insert":
					this.ViewState["Kind"] = "Insert";
					// 插入行
					EnumItem insertitem =new EnumItem();
					// The blank item is added only so the grid shows an empty edit row at this
					// position. It is removed again right after binding, and the real item is
					// inserted at EditItemIndex when OK is pressed.
					this._enum.Insert(e.Item.ItemIndex,insertitem);

					dgrItems.EditItemIndex = e.Item.ItemIndex;

					// 重新构造数据网格		
					EnumDataBind(this._enum);
					this._enum.RemoveAt(e.Item.ItemIndex);
					break;
				case "MoveUp":
					dgrItems.EditItemIndex = -1;
					this.ViewState.Remove("Kind");
					// The first row has nothing above it, so the command only closes any open edit
					// row.
					if(e.Item.ItemIndex==0)
						break;
					
					// 移动
					EnumItem item =this._enum[e.Item.ItemIndex-1];
					this._enum[e.Item.ItemIndex-1]=this._enum[e.Item.ItemIndex];
					this._enum[e.Item.ItemIndex]=item;

					EnumDataBind(this._enum);
					this.ViewState["Enum"]=this._enum;

					break;
				case "MoveDown":
					dgrItems.EditItemIndex = -1;
					this.ViewState.Remove("Kind");
					// The last row has nothing below it, so it gets the same early exit.
					if(e.Item.ItemIndex==this._enum.Count-1)
						break;
					
					// 移动
					EnumItem item1 =this._enum[e.Item.ItemIndex+1];
					this._enum[e.Item.ItemIndex+1]=this._enum[e.Item.ItemIndex];
					this._enum[e.Item.ItemIndex]=item1;

					EnumDataBind(this._enum);
					this.ViewState["Enum"]=this._enum;

					break;
				case "OK":
                    #region 确定
					// 提取相关数据
					string code = 
						((System.Web.UI.WebControls.TextBox)dgrItems.Items[dgrItems.EditItemIndex].FindControl("txtCode")).Text;
					string text = 
						((System.Web.UI.WebControls.TextBox)dgrItems.Items[dgrItems.EditItemIndex].FindControl("txtText")).Text;
					EnumItem enumitem =new EnumItem(code,text);
					string kind = (string)this.ViewState["Kind"];
					// Add appends the item to the end of the list, Insert places it at the edited
					// position, and Edit replaces the item there. With no Kind stored, none of
					// them runs and the edit just closes.
					if(kind == "Add")
						this._enum.Add( enumitem );
					if(kind == "Insert")
						this._enum.Insert(dgrItems.EditItemIndex, enumitem);
					if(kind == "Edit")
						this._enum[dgrItems.EditItemIndex] = enumitem;
					
					this.ViewState.Remove("Kind");
					dgrItems.EditItemIndex = -1;
					// 重新构造数据网格		
					EnumDataBind(this._enum);
					this.ViewState["Enum"]=this._enum;
					#endregion
					break;
				case "Cancle":
					this.ViewState.Remove("Kind");
					dgrItems.EditItemIndex = -1;
					// 重新构造数据网格		
					EnumDataBind(this._enum);
					break;
				case "Delete":
					#region 删除
					// Removes the item at the clicked row's index, which matches the list index
					// because EnumDataBind binds items in list order.
					this._enum.RemoveAt(e.Item.ItemIndex);
					EnumDataBind(this._enum);
					this.ViewState["Enum"]=this._enum;
					#endregion
					break;
			}
		}

		private void lbtAdd_Click(object sender, System.EventArgs e)
		{
			ViewState["Kind"] = "Add";
			EnumItem item =new EnumItem();
			// Uses the same placeholder approach as Insert: a blank item at position 0 gives an
			// editable first row, and it is taken out again after binding.
			this._enum.Insert(0,item);

			dgrItems.EditItemIndex = 0;
			RegisterStartupScript("Focus:dgrItems__ctl",
				"<script>Form1.dgrItems__ctl"+(dgrItems.EditItemIndex+2).ToString()+"_txtText.focus();</script>");
			// 重新构造数据网格		
			EnumDataBind(this._enum);
			this._enum.RemoveAt(0);
		}

		//------------------操作区-----------------

		/// <summary>
		/// 保存
		/// </summary>
		private void BtnSave_Click(object sender, System.EventArgs e)
		{
			Salary.Common.Context.WebContext context=new WebContext(this.Page);
			// Save runs inside one transaction. Any exception rolls it back and shows the error,
			// and the context is closed in every case.
			context.BeginTrans();
			try
			{
				this._enum.Save(context);
				context.Commit();

				Dialog.ShowMessage("保存信息代码："+this._enum.Name+"成功！");
			}
			catch(Exception ex)
			{
				context.Rollback();
				Dialog.ShowError("保存信息代码："+this._enum.Name+" 出错",ex);
			}
			finally
			{
				context.Close();
			}
		}
	
		private void EnumDataBind(Salary.Common.Enum.Enum _enum)
		{
			if(_enum!=null)
			{
				// Copies the items into an array in list order so grid rows and list indexes line
				// up. A null Enum leaves the grid unchanged.
				EnumItem[] items=new EnumItem[_enum.Count];
				for(int i=0;i<items.Length;i++)
				{
					items[i]=_enum[i];
				}
				dgrItems.DataSource=items;
				dgrItems.DataBind();
			}
		
		}

		/// <summary>
		/// 导出
		/// </summary>
		private void Btn_SaveAs_Click(object sender, System.EventArgs e)
		{
			WebContext context = new WebContext(this.Page);
			// Each export gets a new GUID file name in the application's Temp folder, so separate
			// exports never write to the same file.
			string fileName = Salary.SystemFramework.ApplicationConfiguration.ApplicationFilePath + "\\Temp\\" + System.Guid.NewGuid().ToString() + ".exchange";
			Salary.Feedback.Exchange exchange = Salary.Feedback.Exchange.GetBlank(fileName);
			// 加入定义
			exchange.AddEntity("通用信息代码", this._enum.ID.ToString(), this._enum.Name);
			// 注释
			Salary.Feedback.DTOComment comment = exchange.GetComment();
			comment.WorkingDate = Salary.Common.Time.TimeController.CurrentDate(context);
			comment.BuildDate = DateTime.Today;
			comment.Builder = context.Logon.RealName;
			exchange.SetComment(comment);
			// Generate
			exchange.Generate(context);
			string[] errorMessage = exchange.ErrorMessage;
			// Only an error-free generate leads to the download. The FileInfo travels in Session,
			// the query string carries a download name built from the Enum name, and false keeps
			// Redirect from ending the response here.
			if(errorMessage.Length==0)
			{
				System.IO.FileInfo fileInfo = new System.IO.FileInfo(fileName);
				this.Session["FileInfo"] = fileInfo;
				string outName = this._enum.Name + "项目.exchange";
				this.Response.Redirect(this.Request.ApplicationPath.TrimEnd('/') +  "/Common/FileDownload.aspx?FileName=" + outName + "&DeleteFile=yes", false);
			}
			else
			{
				// Otherwise every error message is shown, one per line.
				Dialog.ShowMessage("发生如下错误\r\n" + string.Join("\r\n", errorMessage));
			}
		}
	}
}
