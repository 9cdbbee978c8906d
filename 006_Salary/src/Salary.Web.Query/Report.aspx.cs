/*
 * Lists the report definitions, then builds the one a user picks as a background task while a
 * monitor dialog shows its progress, and finally offers the file for download or shows the error.
 * Page_Load creates or restores the RuntimeInfo and binds the report list. DgReports_ItemCommand
 * records the chosen report name and registers the page itself with BackgroundTaskContainer. Run
 * reads the date range and build mode, calls the static Build and puts the result in Session.
 * Build writes one .xls file, or one file per department or per employee packed into a zip, and
 * ModalDialog2_SelectOK acts on the outcome once the dialog closes.
 */
namespace Salary.Web.Query
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Salary.Common.Context;
	using Salary.Common.Time;
	using Salary.UIP;
	using Salary.DataAccess;
	using Salary.Common;
	using System.IO;
	using Salary.Query;
	using Salary.Query.DataAccess;
	using Fetch.Common ;
	using Fetch.WebControls;
	using Salary.SystemFramework;
	using Salary.Common.Expression ;
	using Salary.Common.Field ;
	using Fetch.Report;
	
	/// <summary>
	/// Summary description for Report.
	/// </summary>
	public class ReportForm : Salary.UIP.WebViewBase,IBackgroundTask
	{
		protected System.Web.UI.WebControls.Label lblType;
		protected System.Web.UI.WebControls.Label LblSearch;
		WebCommonDialog Dialog;
		protected Fetch.WebControls.TextButton BtnLastMonth;
		protected Fetch.WebControls.TextButton BtnCurrentMonth;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.TextBox TxtToDate;
		protected System.Web.UI.WebControls.TextBox TxtFromDate;
		protected System.Web.UI.WebControls.DataGrid DgReports;
		protected System.Web.UI.WebControls.DataGrid DgTextOutputs;
		string InstanceDir;
        RuntimeInfo Info ;
		protected System.Web.UI.WebControls.DropDownList DDLBuildMode;
		protected Fetch.WebControls.ModalDialog ModalDialog2;
        /// <summary>
        /// Set by DgReports_ItemCommand and read by Run. It is held only on this instance and not
        /// in ViewState, so Run needs the same page object that was passed to AddATask.
        /// </summary>
        string reportname="";
		/// <summary>
		/// Path returned by Build, or null when nothing was generated.
		/// </summary>
		public string BuildedFile="";
		protected Salary.Web.Common.Runtime.RuntimeInfoModule RuntimeInfoModule1;
		protected Fetch.WebControls.ImageTextButton ImageTextButton1;
		protected Salary.Web.Query.ReportDataModule ReportDataModule1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			this.ModalDialog2.SelectOK += new EventHandler(ModalDialog2_SelectOK);
			// The module is initialised before its Info is read or assigned below, and OnPreRender
			// saves its helper so that the Info can be read back on postback.
			this.RuntimeInfoModule1.Init();
			Dialog=new WebCommonDialog(this.Page);
			if(!this.Page.IsPostBack)
			{
				// A stored RuntimeInfo is reused if one exists; otherwise one is built from the
				// page arguments and a WebContext and then stored.
				Info=(RuntimeInfo)GetRuntimeInfo();
				if (Info==null)
				{
					Context context = new WebContext(this.Page);
					Info = new RuntimeInfo(this.GetArguments(),context) ;
					SetRuntimeInfo(Info);
				}
				this.RuntimeInfoModule1.Info=Info;

                // The report array is kept in ViewState so that each postback can rebind the grid
                // without calling ReportList again.
                this.ViewState["Reports"]=XmlReportDataAccess.ReportList();
				DgReports.DataSource=(Report [])this.ViewState["Reports"];
				DgReports.DataBind();
			}
			else
			{
				this.Info = this.RuntimeInfoModule1.Info;
				// 通过这种方法可以避免对DataGrid的ViewState的处理，能加快图象显示
				if(this.ViewState["Reports"]!=null)
				{
					
					DgReports.DataSource=(Report [])this.ViewState["Reports"];
					DgReports.DataBind();
				}
			}
		}

		protected override void OnPreRender(EventArgs e)
		{
			// Saved before base.OnPreRender so that the postback branch of Page_Load can read Info
			// back from the module.
			this.RuntimeInfoModule1.helper.Save();
			base.OnPreRender(e);
		}

		#region Web 窗体设计器生成的代码
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的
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
			this.BtnCurrentMonth.Click += new System.EventHandler(this.BtnCurrentMonth_Click);
			this.BtnLastMonth.Click += new System.EventHandler(this.BtnLastMonth_Click);
			this.DgReports.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DgReports_ItemCommand);
			this.ImageTextButton1.Click += new System.EventHandler(this.ImageTextButton1_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void DgReports_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// CommandSource is cast to LinkButton, so the cast throws for any other control type;
			// any command name other than "Detail" does nothing.
			switch(((LinkButton)e.CommandSource).CommandName)
			{
				case "Detail":
				
					// Cell 0 holds the control with ID "reportname", and its text is the name Run
					// later passes to SearchByName.
					TextButton btnReportName=(TextButton)e.Item.Cells[0].FindControl("reportname");
					reportname = ((LinkButton)btnReportName).Text;
					// The page registers itself as the task, and the ID goes into ViewState
					// because ModalDialog2_SelectOK runs on a later postback and needs it.
					BackgroundTaskID=BackgroundTaskContainer.AddATask(this);	
					this.ViewState["btaskId"]=this.BackgroundTaskID;	

					this.ModalDialog2.Visible=true;
					this.ModalDialog2.Parameter="Dialog";
					this.ModalDialog2.Url="/Common/BackgroundTaskMontor.aspx?btaskId="+this.BackgroundTaskID;
					this.ModalDialog2.DialogFeatures="status:no;scroll=no;help=no;";

					break;
				default:
					break;
			}
		}


		private void ImageTextButton1_Click(object sender, System.EventArgs e)
		{
			ReportDataModule1.Switch="Add";
			ReportDataModule1.Title="增加报表";
			ReportDataModule1.DataBind();
			ReportDataModule1.Show();
		}

		private void BtnCurrentMonth_Click(object sender, System.EventArgs e)
		{
			Context context = new WebContext(this.Page);
			// Both values come from the current date and are formatted as yyyyMM, so both boxes
			// show the same month.
			TxtFromDate.Text=DateFormat.Format(TimeController.CurrentDate(context),"yyyyMM");
			TxtToDate.Text=DateFormat.Format(PowerTools.LastDayOfMonth(TimeController.CurrentDate(context)),"yyyyMM");
		}

		private void BtnLastMonth_Click(object sender, System.EventArgs e)
		{
			Context context = new WebContext(this.Page);
			// Same as the current-month button, but based on the current date moved back one month
			// with DateAdd("m",-1).
			TxtFromDate.Text=DateFormat.Format(PowerTools.DateAdd("m",-1,TimeController.CurrentDate(context)),"yyyyMM");
			TxtToDate.Text=DateFormat.Format(PowerTools.LastDayOfMonth(PowerTools.DateAdd("m",-1,TimeController.CurrentDate(context))),"yyyyMM");
		}


		/// <summary>
		/// Reads the text template from TextConfigDir plus FormatFile. It writes report.Name into a
		/// new Temp\&lt;new Guid&gt; folder and returns whatever builder.Build returns.
		/// </summary>
		static public string Build(TextOutput report,string outputPath,string buildMode,RuntimeInfo info,Context context,Guid guid)
		{

			string inputPath = TextOutputDataAccess.TextConfigDir;

			if(!Directory.Exists(outputPath))
			{
				Directory.CreateDirectory(outputPath);
			}

			string templateFileName = inputPath + report.FormatFile;
			NewTxtReportFrame template = new NewTxtReportFrame();
			template.ReadXml(templateFileName);

			NewTxtReportBuilder builder = new NewTxtReportBuilder(template,ApplicationConfiguration.GetResourceFileName("基本配置\\ReportProviderConfig.xml"));

			outputPath = ApplicationConfiguration.ApplicationFilePath+"\\Temp\\"+Guid.NewGuid().ToString();
			if(!Directory.Exists(outputPath))
			{
				Directory.CreateDirectory(outputPath);
			}

			string builded=builder.Build(context,info,outputPath+"\\"+report.Name);
			return builded;
		}

		/// <summary>
		/// Resolves the build mode in order: the argument, then the template's BuildMode, then
		/// "单一文件". Single-file mode writes one .xls file. Any other mode queries employees or
		/// departments; no rows gives null, one row gives a single file built with the original
		/// info, and several rows give one file each, zipped.
		/// </summary>
		static public string Build(Report report,string outputPath,string buildMode,RuntimeInfo info,Context context,Guid guid)
		{

			string inputPath = XmlReportDataAccess.ReportConfigDir;

			if(!Directory.Exists(outputPath))
			{
				Directory.CreateDirectory(outputPath);
			}

			string templateFileName = inputPath + report.FormatFile;
			string header = inputPath + report.ExcelFile;
			string outFileName=report.Name + ".xls";

			NewReportFrame template = new NewReportFrame();
			template.ReadXml(templateFileName);

			NewReportBuilder builder = new NewReportBuilder(template,header,ApplicationConfiguration.GetResourceFileName("基本配置\\ReportProviderConfig.xml"));

			outputPath = ApplicationConfiguration.ApplicationFilePath+"\\Temp\\"+Guid.NewGuid().ToString();
			if(!Directory.Exists(outputPath))
			{
				Directory.CreateDirectory(outputPath);
			}


			//取得生成模式
			if(buildMode=="")
			{
				NewReportFrame.ReportRow reportRow=builder.GetReport();
				if(!reportRow.IsBuildModeNull())
				{
					buildMode=reportRow.BuildMode;
				}
			}
			if(buildMode=="")
			{
				buildMode="单一文件";
			}
					
			if(buildMode=="单一文件")
			{
				//记录文件名
				string newfilename=outputPath+"\\"+outFileName;
				BackgroundTaskContainer.SetMessage(guid,"正在生成，请等待...");
				// A false result from the builder is turned into null, which Run reports as
				// "没有生成任何数据".
				if(builder.Build(context,info,outputPath+"\\"+outFileName))
				{
					return outputPath+"\\"+outFileName;
				}
				else
				{
					//如果没有数据,返回""
					return null;
				}
			}

			QueryResult result;
			
			// Removes every clause that contains "ext." from the condition. Example: "a=1 and
			// (ext.x=2) and b=3" finds the ")" before the next " and", and the previous " and"
			// lies before "(", so "(ext.x=2) and" is removed, giving "a=1 and  b=3". "(a=1 and
			// ext.x=2)" instead removes from the inner " and" up to ")", giving "(a=1)".
			string exp=info.AddtionalCondition.Exp;
			int adtPos=exp.IndexOf("ext.");
			int count;
			while(adtPos>-1)
			{
				count = exp.IndexOf(" and",adtPos);
				int close=exp.IndexOf(")",adtPos);
				int open=exp.LastIndexOf("(",adtPos);
				if(close>-1 && open>-1 && (count==-1 || close<count))
				{
					int prev=exp.LastIndexOf(" and",adtPos);
					if(prev>open)
					{
						exp=exp.Remove(prev,close-prev);
					}
					else
					{
						int end=close+1;
						if(exp.IndexOf(" and",end)==end)
						{
							end+=" and".Length;
						}
						exp=exp.Remove(open,end-open);
					}
				}
				else if(count==-1)
				{
					// If no " and" follows, the clause runs to the end of the string. Example:
					// "a=1 and ext.x=2" becomes "a=1 and ", and the trimming below then leaves
					// "a=1".
					count=exp.Length-1;
					exp=exp.Remove(adtPos,count-adtPos+1);
				}
				else
				{
					exp=exp.Remove(adtPos,count-adtPos+" and".Length);
				}
				adtPos=exp.IndexOf("ext.");
			}
			string oldExp;
			oldExp=exp;
			exp=exp.TrimEnd(new char[]{' '});
			if(exp.EndsWith(" and"))
			{
				exp=exp.Substring(0,exp.Length-" and".Length);
			}
			// Trailing "(" characters left behind by the removals are stripped along with any
			// spaces.
			while(exp.EndsWith("("))
			{
				exp=exp.Substring(0,exp.Length-1);
				exp=exp.Trim();
			}
			// The stripped condition goes only on a clone that is used for the base-info query.
			// The single-row build and the per-row builds start again from the unmodified info.
			RuntimeInfo runtimeInfo=info.Clone();
			runtimeInfo.AddtionalCondition = new Salary.Common.Expression.Expression(exp);
			
			if(buildMode=="按单位部门个人生成")
			{
				result=QueryExecutor.BaseInfo(runtimeInfo,Salary.Common.Field.DataTable.EmployeeFix,context);
			}
			else
			{
				result=QueryExecutor.BaseInfo(runtimeInfo,Salary.Common.Field.DataTable.DepartmentFix,context);
			}

			// Both a null result and an empty result produce null.
			if(result==null || result.DataMatrix.Rows.Count==0)
			{
				//如果没有数据,返回""
				return null;
			}
			
			if(result.DataMatrix.Rows.Count==1)
			{
				//如果只有一个人生成,那么直接输出为 xls 文件 
				string newfilename=outputPath+"\\"+outFileName;
				//只有一个人那么不需要显示进度窗口
				if(builder.Build(context,info,outputPath+"\\"+outFileName))
				{
					return outputPath+"\\"+outFileName;
				}
				else
				{
					//如果没有数据,返回""
					return null;
				}
			}

			// nRowOfEnvRows is the 1-based position used in progress messages. upto counts the
			// files built successfully and also serves as the suffix for duplicate names.
			int nRowOfEnvRows = 0;
			string messages="";
			int upto=0;
			foreach(DataRow row in result.DataMatrix.Rows)
			{
				nRowOfEnvRows ++;
				string newfilename;
				// The rows must supply dept_name. Employee mode also needs sec_name, emp_name and
				// emp_id, and department mode needs dept_id; the direct casts throw on DBNull.
				string dept_name = (string)row["dept_name"];
				RuntimeInfo nextInfo = info.Clone();
								
				if(buildMode=="按单位部门个人生成")
				{
					string sec_name = (string)row["sec_name"];
					string emp_name = (string)row["emp_name"];
					int emp_id=(int)row["emp_id"];
					nextInfo.EmpID=emp_id;					
					
					//按单位部门个人生成时需要创建目录
					string newPath = outputPath + "\\" + dept_name+ "\\" +sec_name ;
					//一个人时创建目录
					if(!Directory.Exists(newPath))
					{
						Directory.CreateDirectory(newPath);
					}

					newfilename= newPath + "\\" + emp_name + ".xls" ;
					// When emp_name.xls already exists, the file is named emp_name_<upto>_.xls,
					// for example emp_name_3_.xls after three successes. If that name is also
					// taken, the plain name is kept.
					if(File.Exists(newPath + "\\" + emp_name + ".xls"))
					{
						if(!File.Exists(newPath + "\\" + emp_name +"_"+ upto +"_.xls"))
						{
							newfilename= newPath + "\\" + emp_name +"_"+ upto +"_.xls" ;
						}
					}
					if(guid!=Guid.Empty)
					{
						messages="正在生成"+emp_name+"，第"+nRowOfEnvRows+"人，共"+result.DataMatrix.Rows.Count+"人";
					}
				}
				else
				{
					messages="正在生成"+dept_name+"，第"+nRowOfEnvRows+"个单位，共"+result.DataMatrix.Rows.Count+"个单位";
					nextInfo.DeptID=(int)row["dept_id"];
					newfilename= outputPath + "\\" + dept_name+ ".xls" ;
				}
				
				// A fresh builder is created for each file from the same template and header.
				builder = new NewReportBuilder(template,header,ApplicationConfiguration.GetResourceFileName("基本配置\\ReportProviderConfig.xml"));
				// A success increments upto and posts the progress message; a failure deletes the
				// target file.
				if(builder.Build(context,nextInfo,newfilename))
				{
					upto++;
					BackgroundTaskContainer.SetMessage(guid,messages);
				}
				else
				{
					//如果生成失败,删除该xls文件
					File.Delete(newfilename);
				}
			}

			// The whole output folder, including the department and section subfolders, is zipped
			// into Temp\<new Guid>.zip. If no file was built, null is returned instead.
			if(upto>0)
			{
				ZipFile zip =new ZipFile() ;

				string zipfile;
				zipfile=ApplicationConfiguration.ApplicationFilePath+"\\Temp\\"+Guid.NewGuid().ToString()+".zip";
				zip.Zipname=zipfile;
				zip.Unzipdir = outputPath ;
				zip.AddFolder(outputPath);
				
				zip.Zip() ;			
				
				return zipfile;
			}
			else
			{
				return null;
			}


		}

		#region IBackgroundTask 成员

		Guid _BackgroundTaskID;
		public Guid BackgroundTaskID
		{
			get
			{
				return _BackgroundTaskID;
			}
			set
			{
				_BackgroundTaskID=value;
			}
		}

		/// <summary>
		/// An empty From box defaults to the current month and an empty To box copies From. The To
		/// date becomes the last day of its month. Info's Time is changed in place, not on a clone.
		/// Every outcome, including any exception, is reported to BackgroundTaskContainer under
		/// this task's ID.
		/// </summary>
		public void Run()
		{
			Context context = new WebContext(this.Page);
			Report report=XmlReportDataAccess.SearchByName(reportname);
			if (this.TxtFromDate.Text=="")
				this.TxtFromDate.Text=DateFormat.Format(TimeController.CurrentDate(context),"yyyyMM");
			if (this.TxtToDate.Text=="")
				this.TxtToDate.Text=this.TxtFromDate.Text;
					
			DateTime fromDate =DateFormat.Format(this.TxtFromDate.Text,"yyyyMM");
			DateTime toDate =PowerTools.LastDayOfMonth(DateFormat.Format(this.TxtToDate.Text,"yyyyMM"));
			
			RuntimeInfo info=Info;
			info.Time.FromDate=fromDate;
			info.Time.ToDate=toDate;
			try
			{
				string buildMode = DDLBuildMode.SelectedValue;
				InstanceDir =  ApplicationConfiguration.ApplicationFilePath + "\\Temp";
				BuildedFile=Build(report,InstanceDir,buildMode,info, context,this.BackgroundTaskID);
		
				if(BuildedFile!="" && BuildedFile!=null)
				{
					//以网页的方式下载
					this.Session["FileInfo"]=new FileInfo(BuildedFile);
					
					BackgroundTaskContainer.TaskFinished(this.BackgroundTaskID);
				}
				else
				{
					BackgroundTaskContainer.TaskException(this.BackgroundTaskID,new System.ApplicationException("没有生成任何数据"));
				}

			}
			catch(Exception exp)
			{
				BackgroundTaskContainer.TaskException(this.BackgroundTaskID,exp);
			}	
		}

		#endregion

		/// <summary>
		/// "Success" redirects to the download page. Any other return value fetches the stored
		/// exception, stores it in this["Exception"], clears the task and shows the message. The
		/// unboxing cast throws if ViewState holds no "btaskId", that is, if no Detail command ran
		/// first.
		/// </summary>
		private void ModalDialog2_SelectOK(object sender, System.EventArgs e)
		{
			string ReturnValue = this.ModalDialog2.ReturnValue;
			Guid guid=(Guid)this.ViewState["btaskId"];
			if (ReturnValue=="Success")
				Response.Redirect(this.Request.ApplicationPath.TrimEnd('/') + "/Common/FileDownload.aspx",true);
			else
			{
				Exception exp=BackgroundTaskContainer.GetException(guid);
				this["Exception"]=exp;
				BackgroundTaskContainer.ClearTask(guid);

				this.Dialog.ShowMessage("生成失败！\r\n"+ApplicationLog.FormatException(exp,""));
			}
		}
	}
}
