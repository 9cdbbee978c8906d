/*
 * Loads a feedback file, either one named by a Base64 "file" argument on the first request or one
 * uploaded through the page's button. Each handler copies the file into a fresh GUID-named folder
 * under Temp and parses that copy with Feedback.ReadFeedbackFile. It then requires exactly one
 * "<FrameName>.xml" in the frame directory. The result goes into the base indexer, followed by
 * Report("Success") or Report("Error"). On failure for an argument-named file, ReceiveError may
 * move that file to the exchange upload folder.
 */
using System;
using System.IO;
using System.Web.UI;
using Fetch.Common;
using Fetch.WebControls;
using Salary.Common.Context;
using Salary.UIP;
using System.Web.UI.HtmlControls;
using System.Configuration;
using Salary.Feedback;

namespace Salary.Web.Feedback
{
	/// <summary>
	/// ReadFeedbackFile 的摘要说明。
	/// </summary>
	public class ReadFeedbackFile : WebViewBase
	{
		/// <summary>
		/// Static, so it is read once when the type is initialised; both handlers search this
		/// directory for the frame definition XML.
		/// </summary>
		private static string ConfigDir = Salary.Feedback.Feedback.FrameFileBaseDir;


		protected System.Web.UI.HtmlControls.HtmlGenericControl divFile;
		protected System.Web.UI.HtmlControls.HtmlInputFile InputFile;
		protected Fetch.WebControls.ToolBarSeparation Toolbarseparation3;
		protected Fetch.WebControls.TextButton TextButton1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(!this.IsPostBack)
			{
				string FileName;
				string filename =  base.GetArgument("file");
				if(filename != "" && filename != null)
				{
					// Spaces are turned back into '+' because URL decoding turns a literal '+' in
					// a Base64 value into a space, so "ab+c" arrives as "ab c".
					filename = Fetch.Common.PowerTools.Base64Decode(filename.Replace(" ","+"));
					FileName=filename;
					Context context = new WebContext(this.Page);
					string store = Path.GetFullPath((SystemFramework.ApplicationConfiguration.ApplicationFilePath + "\\UploadFiles\\网络上报盘\\").Replace('\\', Path.DirectorySeparatorChar));
					// The decoded path must resolve, case-insensitively, to a location under the
					// upload store; any other path ends the request without a report.
					if(filename=="" || !Path.GetFullPath(filename.Replace('\\', Path.DirectorySeparatorChar)).StartsWith(store, StringComparison.OrdinalIgnoreCase))
					{
						return;
					}
					// If the path has no backslash, k is -1 and the Substring keeps the whole
					// name.
					int k=FileName.LastIndexOf('\\');
					//上传原始文件
					FileName=FileName.Substring(k+1,FileName.Length-k-1);
					// A new GUID folder per request keeps concurrent uploads of the same name
					// apart; only the copy is parsed.
					string PTempDir = SystemFramework.ApplicationConfiguration.ApplicationFilePath + "\\Temp\\" + Guid.NewGuid().ToString();
					if  ( ! Directory.Exists(PTempDir))
					{
						Directory.CreateDirectory(PTempDir);
					}
					FileInfo PYFile = new FileInfo(filename);//原始文件
					PYFile.CopyTo(PTempDir  + "\\" + FileName,true);
					Salary.Feedback.Feedback feedback = null;
					try 
					{
						feedback = Salary.Feedback.Feedback.ReadFeedbackFile(context, PTempDir  + "\\" + FileName);
					} 
					catch 
					{
						// The original path, not the temp copy, is passed so the source file can
						// be moved.
						ReceiveError(filename);
						WebCommonDialog Dialog = new WebCommonDialog(this.Page);
						Dialog.ShowMessage("指定的格式文件不存在");
						base["Exception"]=new Exception("指定的格式文件不存在");
						base.Report("Error");
						return;
					}

					string fname = feedback.FeedbackData.FrameName;

					System.IO.FileInfo[] files = new DirectoryInfo(ConfigDir).GetFiles(fname + ".xml");//判断是否根据配置文件存在格式
					// The name is used as a search pattern, and anything other than one match
					// counts as an unknown frame.
					if(files.Length != 1)
					{
						ReceiveError(filename);
						WebCommonDialog Dialog = new WebCommonDialog(this.Page);
						Dialog.ShowMessage("错误的上报文件，指定的'" + fname + "'格式文件不存在");
						base["Exception"]=new Exception("错误的上报文件，指定的'" + fname + "'格式文件不存在");
						base.Report("Error");
						return;
					}

					// Only this path stores FileName; the upload handler reports without it.
					base["FileName"]=filename;
					base["FeedbackData"]=feedback;
					base.Report("Success");
				}
			}
		}
		private void ReceiveError(string filename)
		{
			// The presence of the CenterServerSettings section alone decides whether the file is
			// moved.
			object x = ConfigurationSettings.GetConfig("CenterServerSettings");
			if(x!=null)
			{
				CancelReceive(filename);
			}
		}
		private void CancelReceive(string filename)
		{
			// The marker folder check is made on a lowercased copy, so it ignores case.
			if(filename!=null && filename!="" && filename.ToLower().IndexOf("salaryapplicationfiles\\uploadfiles\\网络上报盘") >= 0)
			{
				if(File.Exists(filename))
				{
					// The whole destination path is lowercased; for example, "...\网络上报盘\a\b.zip"
					// becomes "...\exchangeupload\a\b.zip".
					string DestFile=filename.ToLower().Replace("salaryapplicationfiles\\uploadfiles\\网络上报盘","salaryapplicationfiles\\exchangeupload");
					string dir=DestFile.Substring(0,DestFile.LastIndexOf('\\'));
					if(!Directory.Exists(dir))
					{
						Directory.CreateDirectory(dir);
					}
					if(File.Exists(DestFile))
					{
						// This tries b_1.zip, b_2.zip and so on until a free name is found, always
						// with a .zip extension.
						for(int i=1;;i++)
						{
							if(!File.Exists(DestFile.Substring(0,DestFile.LastIndexOf('.')) + "_" + i + ".zip"))
							{
								DestFile=DestFile.Substring(0,DestFile.LastIndexOf('.')) + "_" + i + ".zip";
								break;
							}
						}
					}
					File.Copy(filename,DestFile);

					// This is the parent folder with its trailing backslash; it is deleted once
					// the file removal leaves it empty.
					string filename1 =  filename.Substring(0 ,filename.LastIndexOf('\\') + 1);
					if(File.Exists(filename))
					{
						File.Delete(filename);
					}
					DirectoryInfo dri=new DirectoryInfo(filename1);
					FileInfo[] fri=dri.GetFiles();
					if(fri.Length==0)
					{
						dri.Delete(true);
					}
				}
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
			this.TextButton1.Click += new System.EventHandler(this.Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
			Context context = new WebContext(this.Page);
			string FileName=InputFile.PostedFile.FileName;
			if(FileName=="")
			{
				return;
			}
			// Some browsers post the client's full path, so both separators are stripped.
			int k=FileName.LastIndexOfAny(new char[] {'\\', '/'});
			//上传原始文件
			FileName=FileName.Substring(k+1,FileName.Length-k-1);
			string PTempDir = SystemFramework.ApplicationConfiguration.ApplicationFilePath + "\\Temp\\" + Guid.NewGuid().ToString();
			if  ( ! Directory.Exists(PTempDir))
			{
				Directory.CreateDirectory(PTempDir);
			}
			InputFile.PostedFile.SaveAs(PTempDir  + "\\" + FileName);
			Salary.Feedback.Feedback feedback = null;
			try 
			{
				feedback = Salary.Feedback.Feedback.ReadFeedbackFile(context, PTempDir  + "\\" + FileName);
			} catch 
			{
				WebCommonDialog Dialog = new WebCommonDialog(this.Page);
				Dialog.ShowMessage("指定的格式文件不存在");
				base["Exception"]=new Exception("指定的格式文件不存在");
				base.Report("Error");
				return;
			}

			string fname = feedback.FeedbackData.FrameName;
			System.IO.FileInfo[] files = new DirectoryInfo(ConfigDir).GetFiles(fname + ".xml");//判断是否根据配置文件存在格式
			if(files.Length != 1)
			{
				WebCommonDialog Dialog = new WebCommonDialog(this.Page);
				Dialog.ShowMessage("错误的上报文件，指定的'" + fname + "'格式文件不存在");
				base["Exception"]=new Exception("错误的上报文件，指定的'" + fname + "'格式文件不存在");
				base.Report("Error");
				return;
			}

			// Unlike the argument path, no FileName is stored here.
			base["FeedbackData"]=feedback;
			base.Report("Success");
		}
	}
}
