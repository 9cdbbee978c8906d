/*
 * Lists logged error messages in a grid, filtered by reporter and a date range, and lets a row be
 * opened in a modal dialog or deleted. Page_Load fills the reporter list once, and each later
 * rebind goes through BindDataGrid. BindDataGrid first normalizes the two date boxes with
 * FormatDate, then picks a query by whether a reporter is chosen. Grid row commands read the error
 * ID from the row's LblErrorID label.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Salary.Common.Context;
using Salary.Common.ErrorMessage;

namespace Salary.Web.Common.ErrorMessage
{
	/// <summary>
	/// ErrorMessageForm 的摘要说明。
	/// </summary>
	public class ErrorMessageForm : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Label1;
		protected Salary.Common.ErrorMessage.ErrorMessage[] errorMessages;
		protected System.Web.UI.WebControls.DataGrid dgError;
		protected System.Web.UI.WebControls.DropDownList DropDownListLogon;
		protected Fetch.WebControls.ModalDialog ModalDialog1;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.TextBox TxtBeginDate;
		protected System.Web.UI.WebControls.TextBox TxtEndDate;
		protected System.Web.UI.WebControls.Button BtnShow;
		protected Fetch.WebControls.TextButton lbtDleAll;
		protected DeleteErrors DeleteError1;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			Salary.Common.Context.WebContext context=new WebContext(this.Page);
			// Runs on every request, postbacks included; BindDataGrid overwrites errorMessages
			// with the filtered result whenever the grid is rebound.
			errorMessages=ErrorMessageDataAccess.Errors(context);
			if(!this.Page.IsPostBack)
			{
				this.DropDownListLogon.DataSource=ErrorMessageDataAccess.ListErrorReporter(context);
				this.DropDownListLogon.DataTextField="Text";
				this.DropDownListLogon.DataValueField="Value";
				this.DropDownListLogon.DataBind();

				// The entry inserted at index 0 has an empty value, which BindDataGrid treats as
				// no reporter filter.
				ListItem item=new ListItem("全部显示","");
				this.DropDownListLogon.Items.Insert(0,item);

				this.BindDataGrid();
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
			this.dgError.ItemCommand+=new DataGridCommandEventHandler(dgError_ItemCommand);
			this.DropDownListLogon.SelectedIndexChanged+=new EventHandler(DropDownListLogon_SelectedIndexChanged);
			this.BtnShow.Click+=new EventHandler(BtnShow_Click);
			this.lbtDleAll.Click+=new EventHandler(lbtDleAll_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void DropDownListLogon_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.BindDataGrid();
		}

		private void dgError_ItemCommand(object source, DataGridCommandEventArgs e)
		{
			// The command source is cast to LinkButton, so grid commands are expected to come from
			// link buttons; any other command name falls through the switch and does nothing.
			string str=((LinkButton)e.CommandSource).CommandName;
			switch(str)
			{
				case "Show":
					string errorIdStr=((Label)e.Item.FindControl("LblErrorID")).Text;
					ModalDialog1.Visible=true;
					// The ID is URL-encoded before it goes into the query string that
					// ErrorShow.aspx reads as errorid.
					ModalDialog1.Url="/common/ErrorMessage/ErrorShow.aspx?errorid="+HttpUtility.UrlEncode(errorIdStr);
					break;

				case "Delete":
					string errorIdStr1=((Label)e.Item.FindControl("LblErrorID")).Text;
						Salary.Common.ErrorMessage.ErrorMessage em=new Salary.Common.ErrorMessage.ErrorMessage();
						// Int64.Parse throws a FormatException if the label text is not a whole
						// number.
						em.ErrorID=Int64.Parse(errorIdStr1);
					ErrorMessageDataAccess.DeleteError(em,new WebContext(this));

					// Rebinding with the current filters drops the deleted row from the grid.
					this.BindDataGrid();
			

					break;
			}
		}
		private void BindDataGrid()
		{
			Salary.Common.Context.WebContext context=new WebContext(this.Page);
			// FormatDate must run first: it rewrites the text boxes, and the next two lines parse
			// that rewritten text, so an unreadable end date has already become today.
			this.FormatDate();
			DateTime beginDate=Fetch.Common.DateFormat.Format(this.TxtBeginDate.Text.Trim(),"yyyyMMdd");
			DateTime endDate=Fetch.Common.DateFormat.Format(this.TxtEndDate.Text.Trim(),"yyyyMMdd");
			string loginName=DropDownListLogon.SelectedValue;
			if(loginName!="")
				this.errorMessages=ErrorMessageDataAccess.ErrorByLoginNameAndErrorDate(loginName,beginDate,endDate,context);
			else
				this.errorMessages=ErrorMessageDataAccess.ErrorByErrorDate(beginDate,endDate,context);

			this.dgError.DataSource=this.errorMessages;
			this.dgError.DataBind();
		}

		private void BtnShow_Click(object sender, System.EventArgs e)
		{
			BindDataGrid();
		}
		private void FormatDate()
		{
			DateTime beginDate=Fetch.Common.DateFormat.Format(this.TxtBeginDate.Text.Trim(),"yyyyMMdd");
			DateTime endDate=Fetch.Common.DateFormat.Format(this.TxtEndDate.Text.Trim(),"yyyyMMdd");
			// When the end date text cannot be read, today's date is turned into yyyyMMdd text and
			// parsed back, so the end date comes from the same text form as typed input.
			if(endDate==Fetch.Common.DateFormat.ErrorDate())
				endDate=Fetch.Common.DateFormat.Format(
					Fetch.Common.DateFormat.Format(DateTime.Now,"yyyyMMdd"),
					"yyyyMMdd");
			this.TxtBeginDate.Text=Fetch.Common.DateFormat.Format(beginDate,"yyyyMMdd");
			this.TxtEndDate.Text=Fetch.Common.DateFormat.Format(endDate,"yyyyMMdd");

		}

		private void lbtDleAll_Click(object sender, System.EventArgs e)
		{
			// Only makes the DeleteError1 control visible; no errors are deleted here.
			DeleteError1.Visible=true;
		}

	}
}
