/*
 * Runs a two-step export. The first click checks the requested file names and copies a template
 * database to a uniquely named temp .mdb. It then runs a named validation and, if nothing fails,
 * queues a background task that builds into that copy. While the task runs, the progress panel is
 * shown. On the next postback, Page_Load reads the task's state and switches to a result or error
 * panel. A second click copies the finished file into its own temp folder and sends the user to
 * the shared download page.
 */
using System;

using Salary.SystemFramework;
using Salary.Query;

using Fetch.Common;
using Special.Tfgz;

namespace Salary.Web.Rule
{
	public class TMakerForm : Salary.UIP.WebViewBase
	{
		#region Properties
		/// <summary>
		/// Keeps the background task id across postbacks in ViewState. The getter casts directly,
		/// so read it only after Button1_Click has set it; Page_Load checks the raw ViewState entry
		/// for that reason.
		/// </summary>
		protected System.Guid btaskId
		{
			get
			{
				return (System.Guid)ViewState["btaskId"];
			}
			set
			{
				ViewState["btaskId"] = value;
			}
		}
        /// <summary>
        /// The request argument wins and is copied into ViewState, so later postbacks that lack the
        /// argument still see the same name. With neither present the name falls back to "TMaker",
        /// which Button1_Click turns into the resource path 基本配置\TMaker.xml.
        /// </summary>
        private string xmlfile
        {
            get
            {
                string strXmlfile = this.GetArgument("xmlfile");
                if (strXmlfile == null || strXmlfile == "")
                {
                    strXmlfile = (string)ViewState["xmlfile"];
                }
                else
                {
                    ViewState["xmlfile"] = strXmlfile;
                }
                if (strXmlfile == null || strXmlfile == "")
                {
                    strXmlfile = "TMaker";
                }
                return strXmlfile;
            }
        }
        /// <summary>
        /// Same lookup order as xmlfile: argument, then ViewState, then the default "BlankT". The
        /// result selects the template 基本配置\&lt;name&gt;.mdb.xml that is copied to the temp
        /// database.
        /// </summary>
        private string mdbfile
        {
            get
            {
                string strMdbfile = this.GetArgument("mdbfile");
                if (strMdbfile == null || strMdbfile == "")
                {
                    strMdbfile = (string)ViewState["mdbfile"];
                }
                else
                {
                    ViewState["mdbfile"] = strMdbfile;
                }
                if (strMdbfile == null || strMdbfile == "")
                {
                    strMdbfile = "BlankT";
                }
                return strMdbfile;
            }
        }
		#endregion

		#region Protected Members
		protected System.Web.UI.WebControls.LinkButton prePage;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected System.Web.UI.WebControls.Panel Panel2;
		protected System.Web.UI.WebControls.Panel Panel3;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Button Button2;
        
        protected Salary.Web.Common.BackgroundTaskMonitor BackgroundTaskMonitor1;
        #endregion
		Fetch.Common.WebCommonDialog Dialog;

		private void Page_Load(object sender, System.EventArgs e)
		{
			Dialog = new Fetch.Common.WebCommonDialog(Page);

			// Only a postback that carries a stored task id polls the task; the first GET and
			// later postbacks skip this block.
			if(this.ViewState["btaskId"] != null && this.Page.IsPostBack)
			{
				Fetch.Common.BackgroundTaskContainer.TaskState state = Fetch.Common.BackgroundTaskContainer.GetTaskState(btaskId);
				if(state == Fetch.Common.BackgroundTaskContainer.TaskState.Completed)
				{
					Fetch.Common.BackgroundTaskContainer.ClearTask(btaskId);
					Panel3.Visible = true;
					Panel2.Visible = false;
				}
				if(state == Fetch.Common.BackgroundTaskContainer.TaskState.Error)
				{
					Exception error = Fetch.Common.BackgroundTaskContainer.GetException(btaskId);
					Fetch.Common.BackgroundTaskContainer.ClearTask(btaskId);
					if( error != null)
					{
						Panel1.Visible = true;
						Panel2.Visible = false;
						Dialog.ShowError("" , error);
					}
				}
				// The monitor is hidden and the id dropped whatever state was read, including a
				// task still running, so each started task is inspected on one postback only.
				BackgroundTaskMonitor1.Visible = false;
				this.ViewState["btaskId"] = null;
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
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
            this.Button2.Click += new System.EventHandler(this.Button2_Click);
            this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion


		private void Button1_Click(object sender, System.EventArgs e)
		{
            // Both names are concatenated into resource paths below, so rooted names, drive colons
            // and ".." segments are refused before any file is touched.
            if (!IsRelativeName(mdbfile) || !IsRelativeName(xmlfile))
            {
                Dialog.ShowMessage("文件名无效。");
                return;
            }
            string src = ApplicationConfiguration.GetResourceFileName("基本配置\\" + mdbfile + ".mdb.xml");
            // A fresh GUID names every output file, and the path is saved in ViewState because
            // Button2_Click copies from it on a later request.
            string outT = ApplicationConfiguration.ApplicationFilePath
                + "\\Temp\\" + System.Guid.NewGuid().ToString() + ".mdb";
            this.ViewState["OutT"] = outT;
            // Any read-only attribute is cleared before the overwrite and again on the copy, so
            // the copy can be written even if the template was read-only.
            if (System.IO.File.Exists(outT))
            {
                System.IO.File.SetAttributes(outT, System.IO.FileAttributes.Normal);                
            }
            System.IO.File.Copy(src, outT, true);
            System.IO.File.SetAttributes(outT, System.IO.FileAttributes.Normal);
            Salary.Common.Context.WebContext answerContext = new Salary.Common.Context.WebContext(this.Page);
            Salary.DataAccess.RuntimeInfo aRuntimeInfo = GetRuntimeInfo();
            if (aRuntimeInfo == null)
            {
                aRuntimeInfo = new Salary.DataAccess.RuntimeInfo(GetArguments(), answerContext);
            }
            // Runs the validation named 通用验证 with all rows (-1, -1). Only the first result table
            // is read.
            DataValidate aDataValidate = DataValidate.GetValidate("通用验证");
            ValidateExecutor aValidateExecutor = new ValidateExecutor(aDataValidate, aRuntimeInfo);
            aValidateExecutor.PrepareRun(answerContext);
            QueryResultCollection results = aValidateExecutor.Execute(answerContext, -1, -1);
            string sError = "";
            // Each failing row adds columns 1, 3, 9 and 10, one per line. For example, two failing
            // rows give eight lines of text.
            if (results != null && results.Count > 0 && results[0].DataMatrix.Rows.Count>0)
            {
                for (int i = 0; i < results[0].DataMatrix.Rows.Count; i++)
                {
                    sError += results[0].DataMatrix.Rows[i][1].ToString()
                        + "\r\n" + results[0].DataMatrix.Rows[i][3].ToString()
                        + "\r\n" + results[0].DataMatrix.Rows[i][9].ToString()
                        + "\r\n" + results[0].DataMatrix.Rows[i][10].ToString()
                        + "\r\n";
                }
            }
            // Any validation text stops the export here, so no background task is queued and the
            // panels stay as they were.
            if(sError!="")
            {
                Dialog.ShowMessage(sError);
                return ;
            }
            string xmlFile = ApplicationConfiguration.GetResourceFileName("基本配置\\" + xmlfile + ".xml");
            NewTMaker maker = new NewTMaker(xmlFile, outT, answerContext, aRuntimeInfo);

            // The task id goes both to ViewState, for the Page_Load poll, and to the monitor
            // control. The startup script exposes it to the client as backgroundTaskId.
            this.btaskId = BackgroundTaskContainer.AddATask(maker);
            this.BackgroundTaskMonitor1.btaskId = this.btaskId;

            BackgroundTaskMonitor1.btaskId = btaskId;
            Page.RegisterStartupScript("taskId", "<script>var backgroundTaskId='" + btaskId.ToString() + "';</script>");

            Fetch.Common.WebPowerTools.RegistCssFile(Page, "/css/progressbar.css");
            Fetch.Common.WebPowerTools.RegistScriptFile(Page, "/scripts/progressbar.js");

            Panel1.Visible = false;
            Panel2.Visible = true;

		}

		/// <summary>
		/// Rejects rooted paths, any colon, and any segment that contains ".." and consists only of
		/// dots and spaces. For example, "a\..\b" and " ... " fail, while "a..b" and "sub/x" pass.
		/// </summary>
		private static bool IsRelativeName(string name)
		{
			if (System.IO.Path.IsPathRooted(name) || name.IndexOf(':') >= 0)
			{
				return false;
			}
			foreach (string part in name.Split('\\', '/'))
			{
				if (part.IndexOf("..") >= 0 && part.Trim('.', ' ').Length == 0)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Requires an earlier Button1_Click on this page, since the source path comes from
		/// ViewState["OutT"]. The copy lands as T.mdb in a new GUID folder, and its FileInfo is
		/// handed to FileDownload.aspx through the session key "FileInfo".
		/// </summary>
		private void Button2_Click(object sender, System.EventArgs e)
		{
			string srcFilename = (string)this.ViewState["OutT"];
			string destFilename = Salary.SystemFramework.ApplicationConfiguration.ApplicationFilePath+"\\Temp\\"+System.Guid.NewGuid().ToString()+"\\T.mdb";
			System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(destFilename));
			System.IO.File.Copy(srcFilename,destFilename,true);
			this.Session.Add("FileInfo",new System.IO.FileInfo(destFilename));
			this.Response.Redirect(this.Request.ApplicationPath.TrimEnd('/') + "/Common/FileDownload.aspx?FileName=T.mdb",true);
		}
	}
}
