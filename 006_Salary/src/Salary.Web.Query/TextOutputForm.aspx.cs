/*
 * Web page that lists text output definitions, filters them by name and status, opens an add/edit
 * form for them, reactivates them and generates an output file for a chosen month range,
 * department and section. The current list is kept in view state under "Texts": the initial load,
 * the search handler and the activate command write it, and every postback rebinds the grid from
 * it. Department and section ids also live in view state; a modal tree picker sets them, and view
 * state key "Dialog" records which picker is open when its result returns. Generating a file reads
 * a template, builds it from the provider's data set and redirects to a shared download page.
 */
using System;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Salary.Common;
using Salary.Common.Context;
using Salary.Common.Time;
using Salary.Query.DataAccess;
using Salary.Query;
using Salary.SystemFramework;
using Fetch.Common;
using Salary.DataAccess;
using Salary.WorkFlow;
using Fetch.Report;
using System.IO;
namespace Salary.Web.Query
{
	/// <summary>
	/// Code-behind page whose handlers are attached in InitializeComponent, called from OnInit, so
	/// they are wired before Load and the postback events run.
	/// </summary>
	public class TextOutputForm : System.Web.UI.Page
	{
		/// <summary>
		/// Caption above the grid, rewritten by each search to show the search text and the
		/// selected report type.
		/// </summary>
		protected System.Web.UI.WebControls.Label LblCaption;

		
		protected Fetch.WebControls.ImageTextButton ImageTextButton1;
		protected System.Web.UI.WebControls.Label lblType;
		protected System.Web.UI.WebControls.Label LblSearch;
		
		/// <summary>
		/// Error and message dialog helper, created anew in Page_Load on every request, so handlers
		/// may use it only after Load.
		/// </summary>
		private Fetch.Common.WebCommonDialog Dialog;
		protected Fetch.WebControls.ModalDialog ModalDialog1;
		
		protected Fetch.WebControls.TextButton BtnLastMonth;
		protected Fetch.WebControls.TextButton BtnCurrentMonth;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.TextBox TxtToDate;
		protected System.Web.UI.WebControls.TextBox TxtFromDate;
		protected Fetch.WebControls.TextButton BtnDept2;
		protected System.Web.UI.WebControls.TextBox TxtEmpName;
		protected System.Web.UI.WebControls.Label Label1;
		protected Fetch.WebControls.TextButton BtnSec2;
		protected Fetch.WebControls.TextButton LbtSearch;
		protected System.Web.UI.WebControls.DropDownList DdlReportType;
		
		protected System.Web.UI.WebControls.TextBox txtSearch;

		protected System.Web.UI.WebControls.DataGrid DgTextOutputs;
		/// <summary>
		/// Add/edit form control; its Switch value ("Add" or "Edit") picks the mode before DataBind
		/// and Show.
		/// </summary>
		protected Salary.Web.Query.TextOutputDataModule TextOutputDataModule1;
		
		/// <summary>
		/// Selected department id kept across postbacks; 0 means no department has been picked, and
		/// the section picker refuses to open in that state.
		/// </summary>
		private int DeptID
		{
			get
			{
				object viewvalue = this.ViewState["DeptID"];
				if(viewvalue != null)
					return (int)viewvalue;
				else
					return 0;
			}
			set
			{
				this.ViewState["DeptID"] = value;
			}
		}

		/// <summary>
		/// Selected section id kept across postbacks; it defaults to 0 until the section picker
		/// returns a value.
		/// </summary>
		private int SecID
		{
			get
			{
				object viewvalue = this.ViewState["SecID"];
				if(viewvalue != null)
					return (int)viewvalue;
				else
					return 0;
			}
			set
			{
				this.ViewState["SecID"] = value;
			}
		}
		
		#region Web 窗体设计器生成的代码
		
		private void Page_Load(object sender, System.EventArgs e)
		{

			// The SelectOK handler is attached on every request because event subscriptions do not
			// survive a postback, and it must be attached before the control raises its events.
			ModalDialog1.SelectOK+=new EventHandler(ModalDialog1_SelectOK);
			Dialog=new Fetch.Common.WebCommonDialog(this);
			// 在此处放置用户代码以初始化页面
			if(!this.Page.IsPostBack)
			{
				Salary.Common.Context.Context context=new WebContext(this);
				// Only the first request reads the database; later postbacks reuse this stored
				// list.
				this.ViewState["Texts"]=TextOutputDataAccess.TextOutputList(context);
				DgTextOutputs.DataSource=(Salary.Query.TextOutput[])this.ViewState["Texts"];
				DgTextOutputs.DataBind();
			}
			else
			{
				// Rebinds from the stored list so the grid keeps the last loaded or filtered rows
				// without another database read.
				if(this.ViewState["Texts"]!=null)
				{
					DgTextOutputs.DataSource=(Salary.Query.TextOutput[])this.ViewState["Texts"];
					DgTextOutputs.DataBind();
				}
			}
		}
		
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
			this.BtnDept2.Click += new System.EventHandler(this.BtnDept2_Click);
			this.BtnSec2.Click += new System.EventHandler(this.BtnSec2_Click);
			this.BtnCurrentMonth.Click += new System.EventHandler(this.BtnCurrentMonth_Click);
			this.BtnLastMonth.Click += new System.EventHandler(this.BtnLastMonth_Click);
			this.LbtSearch.Click += new System.EventHandler(this.LbtSearch_Click);
			this.ImageTextButton1.Click += new System.EventHandler(this.ImageTextButton1_Click);
			this.DgTextOutputs.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DgTextOutputs_ItemCommand);
			this.Load += new System.EventHandler(this.Page_Load);
			
		}
		#endregion

		private void DgTextOutputs_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// The row's id comes from the hidden label in the first cell; text that is not a Guid
			// makes the constructor throw before any command runs.
			System.Guid id=new Guid(((Label)e.Item.Cells[0].FindControl("lblReportID")).Text);
			Salary.Common.Context.Context context=new WebContext(this);
			Salary.Query.TextOutput searchByID=Salary.Query.DataAccess.TextOutputDataAccess.SearchById(id,context);

			switch(((LinkButton)e.CommandSource).CommandName)
			{
				case "Show":
					Session["text"]=searchByID;
					break;
				case "Edit":
					
					TextOutputDataModule1.Switch="Edit";
					TextOutputDataModule1.Title="修改接口";
					TextOutputDataModule1.Text=searchByID;
					TextOutputDataModule1.DataBind();
					TextOutputDataModule1.Show();
					break;
				case "Active":
					// Reactivates the definition; an update failure is shown in the dialog and the
					// list is still reloaded.
					searchByID.Stoped=false;
					try
					{
						Salary.Query.DataAccess.TextOutputDataAccess.Update(searchByID,context);
					}
					catch(Exception exp)
					{
						Dialog.ShowError("修改接口错误",exp);
					}
					this.ViewState["Texts"]=Salary.Query.DataAccess.TextOutputDataAccess.TextOutputList(context);
					// Reruns the search handler so the grid shows the refreshed list with the
					// current search text and type filter applied.
					LbtSearch_Click(LbtSearch,new EventArgs());
					break;
					
				case "Detail":
					
					Salary.Query.ITextDataProvider pro=TextProviderManager.GetProvider(searchByID,context);
					// Empty boxes default to the current month, and an empty end box copies the
					// start, so leaving both blank runs a single-month range.
					if(TxtFromDate.Text=="")
					{
						TxtFromDate.Text=DateFormat.Format(TimeController.CurrentDate(context),"yyyyMM");
					}
					if(TxtToDate.Text=="")
					{
						TxtToDate.Text =TxtFromDate.Text;
					}
					DateTime FromDate =DateFormat.Format(TxtFromDate.Text,"yyyyMM");
					// The end date is moved to the last day of its month, but it is formatted back
					// to "yyyyMM" below, so the provider receives whole months only.
					DateTime ToDate=PowerTools.LastDayOfMonth(DateFormat.Format(TxtToDate.Text,"yyyyMM"));
					
					System.Collections.Specialized.NameValueCollection c = new System.Collections.Specialized.NameValueCollection();
					c.Add("fromdate",DateFormat.Format(FromDate,"yyyyMM"));
					c.Add("todate",DateFormat.Format(ToDate,"yyyyMM"));
					c.Add("deptid",DeptID.ToString());
					c.Add("secid",SecID.ToString());

					Salary.DataAccess.RuntimeInfo info=new RuntimeInfo(c,context);
					// The workflow check uses the runtime info built from the same parameters; a
					// refusal throws out of the handler and no file is built.
					if(!Salary.WorkFlow.WorkFlow.Allow(info.EC,"TextOutput",searchByID.Id.ToString(),context))
					{
						throw new Exception("系统当前状态下不能运行该文本输出");
					}

					// A null data set is the provider's signal for no data or no permission; the
					// handler returns before any template is read.
					DataSet data = pro.GetData(c);
					if(data==null)
					{	
						Dialog.ShowMessage("没有满足条件的数据或无权限");
						return;
					}
					//所要读的文本模版所在路径
					string sourceDir = ApplicationConfiguration.ApplicationFilePath+@"\TextOutputConfig\";
					//存放的路径
					string dest = ApplicationConfiguration.ApplicationFilePath+@"\TextOutputInstance\";
					//对应报表的模版文件名+路径
					string sourceFileName=sourceDir+searchByID.FormatFile;
					//取得模版
					TextFrame frame=new TextFrame();

					frame.ReadXml(sourceFileName);

					TextBuilder builder=new TextBuilder(data,frame);
					
					// Build returns a file name relative to the destination folder, which is
					// joined back to the folder for the download page.
					string fileName=builder.Build(dest);

					FileInfo fileInfo = new FileInfo(dest+fileName);
					Session["FileInfo"] = fileInfo;
					// Passing true ends the response after the redirect, so the code after this
					// line does not run.
					Response.Redirect(Request.ApplicationPath.TrimEnd('/')+"/Common/FileDownload.aspx",true);
					
					break;
			}
		}


		private void LbtSearch_Click(object sender, System.EventArgs e)
		{
			// The caption shows the search text only when one was entered; otherwise it shows just
			// the report type name.
			if(txtSearch.Text!="")
				LblCaption.Text="按"+txtSearch.Text+"查看"+DdlReportType.SelectedItem.Text;
			else
				LblCaption.Text=DdlReportType.SelectedItem.Text;

			WebContext context=new WebContext(this);
			System.Collections.ArrayList texts=new System.Collections.ArrayList();
			foreach(Salary.Query.TextOutput text in TextOutputDataAccess.TextOutputList(context))
				if(text.Name.IndexOf(txtSearch.Text)>=0 && (DdlReportType.SelectedValue!="已停用" || text.Stoped))
					texts.Add(text);
			this.ViewState["Texts"]=texts.ToArray(typeof(Salary.Query.TextOutput));
			DgTextOutputs.DataSource=(Salary.Query.TextOutput[])this.ViewState["Texts"];
			DgTextOutputs.DataBind();
		}


		private void ImageTextButton1_Click(object sender, System.EventArgs e)
		{
			TextOutputDataModule1.Switch="Add";
			TextOutputDataModule1.Title="增加报表";
			TextOutputDataModule1.DataBind();
			TextOutputDataModule1.Show();		
			
		}
		
		private void BtnDept2_Click(object sender, System.EventArgs e)
		{
			// The "Dept" marker tells ModalDialog1_SelectOK to store the returned value as DeptID.
			ModalDialog1.DialogFeatures="status:no;scroll=no;help=no;edge=sunken;";
			ModalDialog1.Visible=true;
			this.ViewState["Dialog"]="Dept";
			ModalDialog1.Url="/Common/Runtime/DeptTreeModule.aspx";
		}

		private void BtnSec2_Click(object sender, System.EventArgs e)
		{
			// The section tree is scoped to a department, so without a department the click does
			// nothing.
			if(DeptID == 0)
				return;
			ModalDialog1.Visible=true;
			this.ViewState["Dialog"]="Sec";
			ModalDialog1.Url="/Common/Runtime/SecTreeModule.aspx?DeptID="+DeptID;
		}

		private void ModalDialog1_SelectOK(object sender, EventArgs e)
		{
			// The picker must return an integer string; anything else makes int.Parse throw.
			string where=ModalDialog1.ReturnValue;
			switch((string)this.ViewState["Dialog"])
			{
				case "Dept":
					DeptID=int.Parse(where);
					break;
				case "Sec":
					SecID=int.Parse(where);
					
					break;
			}
			// Refreshes the caption of whichever button opened the picker, using the marker read
			// just above.
			Bind((string)this.ViewState["Dialog"]);
		}


		private void Bind(string cmd)
		{
			switch(cmd)
			{
				case "Dept":
					// Department names are resolved from a freshly generated lookup on each call;
					// an id of 0 restores the placeholder text.
					if(DeptID!=0)
					{
						WebContext context = new WebContext(this);

						DeptFixDS ds = DeptFixDS.GenerateDeptFixDS(context);
						BtnDept2.Text = ds.GetNameByID(DeptID);
					}
					else
						BtnDept2.Text = "选择单位…";
					break;
				case "Sec":
					// The section lookup is generated for the current department, so a section id
					// is only resolved against the department chosen before it.
					if(DeptID!=0&&SecID>=0)
					{
						WebContext context = new WebContext(this);
						SecDS ds = SecDS.GenerateSecDS(DeptID,context);;
						BtnSec2.Text = ds.GetNameByID(SecID);
					}
					else
						BtnSec2.Text = "选择部门…";
					break;
			}
		}
		/// <summary>
		/// 本月
		/// </summary>
		/// <param name="sender">触发源</param>
		/// <param name="e">参数</param>
		private void BtnCurrentMonth_Click(object sender, System.EventArgs e)
		{
			WebContext context = new WebContext(this);
			TxtFromDate.Text=DateFormat.Format(TimeController.CurrentDate(context),"yyyyMM");
			// The last day of the current month formats to the same "yyyyMM" as the start, so both
			// boxes end up holding the current month.
			TxtToDate.Text=DateFormat.Format(PowerTools.LastDayOfMonth(TimeController.CurrentDate(context)),"yyyyMM");
		}        
		/// <summary>
		/// 上月
		/// </summary>
		/// <param name="sender">触发源</param>
		/// <param name="e">参数</param>
		private void BtnLastMonth_Click(object sender, System.EventArgs e)
		{
			WebContext context = new WebContext(this);
			// DateAdd with "m" and -1 moves back one month, and both boxes receive that previous
			// month.
			TxtFromDate.Text=DateFormat.Format(PowerTools.DateAdd("m",-1,TimeController.CurrentDate(context)),"yyyyMM");
			TxtToDate.Text=DateFormat.Format(PowerTools.LastDayOfMonth(PowerTools.DateAdd("m",-1,TimeController.CurrentDate(context))),"yyyyMM");
		}
		/// <summary>
		/// 生成全部
		/// </summary>
		/// <param name="sender">触发器</param>
		/// <param name="e">设置参数</param>
		private void Textbutton10_Click(object sender, System.EventArgs e)
		{
			// Builds files for every definition in the stored list with the same date and
			// department parameters, using QueryTextDataProvider directly for each one.
			Salary.Common.Context.Context context=new WebContext(this);
			if(TxtFromDate.Text=="")
			{
				TxtFromDate.Text=DateFormat.Format(TimeController.CurrentDate(context),"yyyyMM");
			}
			if(TxtToDate.Text=="")
			{
				TxtToDate.Text =TxtFromDate.Text;
			}
			DateTime FromDate =DateFormat.Format(TxtFromDate.Text,"yyyyMM");
			DateTime ToDate=PowerTools.LastDayOfMonth(DateFormat.Format(TxtToDate.Text,"yyyyMM"));
			System.Collections.Specialized.NameValueCollection c = new System.Collections.Specialized.NameValueCollection();
			c.Add("fromdate",DateFormat.Format(FromDate,"yyyyMM"));
			c.Add("todate",DateFormat.Format(ToDate,"yyyyMM"));
			c.Add("deptid",DeptID.ToString());
			c.Add("secid",SecID.ToString());

			Salary.DataAccess.RuntimeInfo info=new RuntimeInfo(c,context);
			

			foreach(Salary.Query.TextOutput rpt in (Salary.Query.TextOutput[])this.ViewState["Texts"])
			{
				// A refused definition throws and stops the loop, so the files for later
				// definitions are not built.
				if(!Salary.WorkFlow.WorkFlow.Allow(info.EC,"TextOutput",rpt.Id.ToString(),context))
				{
					throw new Exception("系统当前状态下不能运行该文本输出");
				}

				QueryTextDataProvider pro=new QueryTextDataProvider();
				pro.Init(rpt,context);
				DataSet data = pro.GetData(c);
				if(data==null)
				{	
					Dialog.ShowMessage("没有满足条件的数据或无权限");
					// A null data set shows the message and break ends the whole loop, not just
					// this definition.
					break;
				}

				//报表定义的根目录
				System.Collections.IDictionary configSettings = (System.Collections.IDictionary)ConfigurationSettings.GetConfig ("Report");
				// Templates here come from the "DefineUrl" entry of the "Report" configuration
				// section under the mapped application root, not from the TextOutputConfig folder
				// used by the single-file command.
				string applicationPath=Server.MapPath(Request.ApplicationPath);
				string applicationDefinePath=(string)configSettings["DefineUrl"];
				string sourcePath=applicationPath+applicationDefinePath;

				
				//银行文件的目录
				string dest = "D:\\cyletro\\salary.net\\Salary.net\\SalaryApplicationFiles\\bankfiles\\";
				//读取对应的报表的模板
				string sourceFileName=sourcePath+rpt.FormatFile;
				TextFrame frame=new TextFrame();
				frame.ReadXml(sourceFileName);

				TextBuilder builder=new TextBuilder(data,frame);
				// The returned file name is discarded, so these files are written to the
				// destination folder without being offered for download.
				builder.Build(dest);
			}
			
		}
	}
}
