/*
 * Shows one execution-information record as XML. On the first request Page_Load works out the
 * record name, an optional day-precision modification date and, for web users, a user ID, and
 * keeps them in view state. Button1_Click then loads the record either through ExceuteInformation
 * for the logged-on user, translating and saving it, or through WebExeInfo for the stored user ID,
 * translating only, and binds it to the Xml control. With display=yes in the query string the
 * record is loaded during the first request.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Fetch.DatabaseAccess;
using Fetch.Common;
using TextButton = Fetch.WebControls.TextButton;
using Salary.UIP;
using Salary.Common.ExecuteInfo;
using Salary.Common.Context;

namespace Salary.Web.Common
{
	/// <summary>
	/// ExeinfoDisplay 的摘要说明
	/// </summary>
	public class ExeinfoDisplay : WebViewBase
	{
		protected System.Web.UI.WebControls.Panel Panel1;
		protected Fetch.WebControls.TextButton BtnShow;
		protected System.Web.UI.WebControls.Xml Xml1;
		protected Fetch.WebControls.TextButton Textbutton2;

		#region 页变量

		private ExceuteInformation Info = null;

		/// <summary>
		/// Restored from view state on postbacks so Button1_Click can reload the same record.
		/// </summary>
		private string infoName = "";

		#endregion

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if (!IsPostBack)
			{
				infoName = Request.QueryString["info_name"];

				if (infoName == null || infoName == "")
				{
					// Without info_name in the query string, the record comes from the base page's
					// GetExecuteInfo and its name is reused.
					Info = GetExecuteInfo();

					infoName = Info.InfoName;
				}
				// 执行表现情况
				else
				{
					// 精确到日期，把秒数去掉，以便能在数据库准确查到
					string modiDate = Request.QueryString["modi_date"];
					DateTime modi = DateFormat.Format(modiDate, "yyyy-MM-dd");
					this.ViewState["modi_date"] = modi;


					// 判断是否是服务器端，则载入自己的UID用于执行
					Salary.Common.Context.WebContext context = new Salary.Common.Context.WebContext(this.Page, true);

					// A logon with NetLogin set uses its own EmpID; otherwise an integer uid query
					// value is taken, and anything else leaves WebUserID unset, which sends
					// Button1_Click down the logon path.
					if (context.Logon["NetLogin"] != null)
					{
						this.ViewState["WebUserID"] = context.Logon["EmpID"].ToString().Trim();
					}
					else
					{
						string strUID = Request.QueryString["uid"];
						if (strUID != null)
						{
							if (PowerTools.IsInteger(strUID))
							{
								this.ViewState["WebUserID"] = strUID;
							}
						}
					}

				}
			
				// next=yes shows the button that reports "Next".
				if (Request.QueryString["next"] == "yes")
				{
					Textbutton2.Visible = true;
				}


				this.ViewState["info_name"] = infoName;

				if (Request.QueryString["display"] == "yes")
				{
					this.Button1_Click(null,null);
				}
				Report("Load");
			}
			else
			{
				object obj = this.ViewState["info_name"];
				if (obj != null)
				{
					infoName = (string)obj;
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
            this.BtnShow.Click += new System.EventHandler(this.Button1_Click);
            this.Textbutton2.Click += new System.EventHandler(this.Textbutton2_Click);
            this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		#region 具体逻辑


		// 由呈现跳转转到环境，隐藏条件选择
		// 执行指标呈现图
		private void Button1_Click(object sender, System.EventArgs e)
		{
			WebContext context = new Salary.Common.Context.WebContext(this.Page,true);

			object obj = this.ViewState["WebUserID"];
			// No web user ID: build the record for the current logon, by date when one was passed.
			if (obj == null)
			{
				if (this.ViewState["modi_date"] == null)
				{
					Info = Salary.Common.ExecuteInfo.ExceuteInformation.GenerateExceuteInformation(infoName,context.Logon);
				}
				else
				{
					DateTime date = (DateTime)this.ViewState["modi_date"];
					Info = Salary.Common.ExecuteInfo.ExceuteInformation.GenerateExceuteInformation(infoName,date, context.Logon);
				}
				if (Info == null) 
				{
					return;
				}
				// 里边有无法从数据库中导出变量定义的语句就出问题了
				Info.Translate(context);
				// Only this path saves the translated record.
				Info.Save();
			}
			else
			{
				WebExeInfo wi = new WebExeInfo();

				string strUID = obj.ToString();

				if (this.ViewState["modi_date"] == null)
				{
					// Web user path: fetch the record for the stored user ID, by date when one was
					// passed; it is translated but not saved.
					Info = wi.GetWebUserExceuteInfo(infoName,strUID);
				}
				else
				{
					DateTime date = (DateTime)this.ViewState["modi_date"];
					Info = wi.GetWebUserExceuteInfo(infoName,date, strUID);
				}
				if (Info == null) 
				{
					return;
				}
				// 里边有无法从数据库中导出变量定义的语句就出问题了
				Info.Translate(context);
			}


			context.Close();

			// Info is cast to XmlDocument for display.
			Xml1.Document=(System.Xml.XmlDocument)Info;
			Xml1.Visible=true;
		}

		private void Textbutton2_Click(object sender, System.EventArgs e)
		{
            Report("Next");
		}
		#endregion

	}
}
