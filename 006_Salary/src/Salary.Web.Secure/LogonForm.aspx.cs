/*
 * Authenticates typed or query-string credentials and also answers polling requests from the
 * client-side __myAjax script object. A new MyAjajHelper registers a startup script that sends the
 * first 'select' command. A later request that finds an existing helper goes to behind(), which
 * reports the startup background task's progress or enables the login button once that task is
 * gone, then writes the helper's reply and ends the response. A verified Logon from either
 * credential source is stored in Session["Logon"] before forms authentication redirects onward.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Salary.Login ;
using System.Web.Security;
using Fetch.Common;
using System.Collections.Specialized ;
using System.Web.Caching;
using Jordao.MasterPages;
using Salary.SystemFramework;

namespace Salary.Web.Secure
{
	/// <summary>
	/// 用于登录系统的入口。
	/// </summary>
	[NotMastered]//这个窗口不需要原始的页面框架
	public class LogonForm : System.Web.UI.Page ,IMyAjaxBeginCaller
	{
		protected System.Web.UI.WebControls.TextBox TxtLoginName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.Button BtnLogin;
		protected System.Web.UI.WebControls.TextBox TxtPassword;

		protected string cmd;
		protected string param;
		protected MyAjajHelper helper=null;
		bool isbehind=false;

		public void SetCommand(string cmd)
		{
			this.cmd=cmd;
		}

		public Cache GetCache()
		{
			return this.Cache;
		}

		public System.Collections.Specialized.NameValueCollection GetCommandParam()
		{
			return this.Request.QueryString;
		}

		public string CallerName
		{
			get{return "Logon";}
		}

		/// <summary>
		/// Created on first read and kept in ViewState, so the key stays the same across postbacks
		/// of one page.
		/// </summary>
		public Guid AjaxKey
		{
			get
			{
				object o=ViewState["AjaxKey"];
				if(o==null)
				{
					o=Guid.NewGuid();
					ViewState["AjaxKey"]=o;
				}
				return (Guid)o;
			}
		}

		public void Write(string xml)
		{
			Response.Write(xml);
		}

		/// <summary>
		/// Returns null because this caller offers no file downloads.
		/// </summary>
		public string FileDownloadUrl(string srcfile,string fname)
		{
			return null;
		}
		
		#region 初始化事件
		#region Web 窗体设计器生成的代码
		private void Page_Load(object sender, System.EventArgs e)
		{
			// On postback the typed credentials are tried first, and a verified login redirects.
			// Otherwise a fresh polling script is registered and the method returns, so the
			// query-string login below is skipped.
			if(this.Page.IsPostBack)
			{
				BtnLogin_Click(null,null);
                
				WebPowerTools.RegistRootPath(this);
				helper=new MyAjajHelper(this,ApplicationConfiguration.ApplicationFilePath+"\\Temp");
				RegisterStartupScript("HelperKey","\r\n\t\t\t<script>\r\n\t\t\t\tvar __myAjax=new MyAjax(\"__myAjax\");\r\n\t\t\t\t__myAjax.url=\"/secure/Logon.aspx?Command=\";\r\n\t\t\t\t__myAjax.myAjaxKey='"+helper.keyId+"';"+"__myAjax.Command('select','','')</script>");
				helper.Save();
				return;
			}
			else
			{
				WebPowerTools.RegistRootPath(this);
				helper=new MyAjajHelper(this,ApplicationConfiguration.ApplicationFilePath+"\\Temp");
				if(helper.isNew)
				{
					RegisterStartupScript("HelperKey","\r\n\t\t\t<script>\r\n\t\t\t\tvar __myAjax=new MyAjax(\"__myAjax\");\r\n\t\t\t\t__myAjax.url=\"/secure/Logon.aspx?Command=\";\r\n\t\t\t\t__myAjax.myAjaxKey='"+helper.keyId+"';"+"__myAjax.Command('select','','')</script>");
					helper.Save();
				}
				else
				{
					// isbehind makes OnPreRender end the response, so no page markup follows the
					// helper's reply. A helper saved under another CallerName holds another page's
					// state, and the client is told to re-login and is sent to default.htm.
					isbehind=true;
					if(helper["CallerName"]!=CallerName)
					{
						helper.PutScript("alert('由于长时间没有操作，请重新登录系统');window.location='"+this.Request.ApplicationPath.TrimEnd('/')+"/default.htm';");
						helper.SetSuccess();
						helper.Save();
						helper.Write();
						Response.End();
					}
					else
					{
						behind();
					}
				}
			}

			//从合法的外部系统单点登录本系统的处理代码
			try
			{
				// For a login from another system, PWD is DES-decoded with a key and IV read from
				// the EncodeSettings config sections and must split on '#' into exactly a name and
				// a password. A failed decode, a wrong part count, a bad character or any
				// exception returns quietly and the page renders normally.
				string strPWD=this.Request.QueryString["PWD"];
				if(strPWD!=null && strPWD!="")
				{
					strPWD=strPWD.Replace(' ','+');//IE支持 + 作为特殊字符 因为URL不支持+所以在传输中+被转化为空格 需要人还原
					string key="";
					string iv="";
					System.Collections.IDictionary dictionary=(System.Collections.IDictionary)System.Configuration.ConfigurationSettings.GetConfig("EncodeSettings/EncodeKey");
					if(dictionary!=null && dictionary["value"]!=null)
					{
						key=(string)dictionary["value"];
					}
					dictionary=(System.Collections.IDictionary)System.Configuration.ConfigurationSettings.GetConfig("EncodeSettings/EncodeIV");
					if(dictionary!=null && dictionary["value"]!=null)
					{
						iv=(string)dictionary["value"];
					}
					string strResult=Fetch.Common.PowerTools.DESDecode(strPWD,key,iv);
					if(strResult==null)
						return;
					string[] arrString=strResult.Split('#');
					if(arrString.Length!=2)
						return;
                    	
					string strName=arrString[0];
					string strPW=arrString[1];

					// 小心脚本攻击
					if(Fetch.Common.PowerTools.ContainBadChar(strName)||Fetch.Common.PowerTools.ContainBadChar(strPW))
						return ;
					Logon logon=LoginManager.login(strName,strPW);

					if((logon!=null)&&logon.Vertifyed) 
					{
						Session.Add("Logon",logon);
						System.Web.Security.FormsAuthentication.RedirectFromLoginPage(logon.LoginClass.LoginClassName+"_"+logon.LoginName,false);
					}
				}
			}
			catch
			{

			}
		}

		private void behind()
		{
			helper=new MyAjajHelper(this,ApplicationConfiguration.ApplicationFilePath+"\\Temp");
			// A non-empty Global.BeginTaskID means startup work is pending. The reply then shows
			// the task's latest message, or a default wait text, and asks the client to poll again
			// after 1000 ms. Once the ID is empty, the wait box is hidden, Enter is bound to
			// keyenter and the login button is enabled.
			if(Global.BeginTaskID!=Guid.Empty)
			{
				IBackgroundTask task=BackgroundTaskContainer.GetTask(Global.BeginTaskID);
				if(task==null)
				{
					helper.PutScript("DispWait('正在加载，请等待...');window.setTimeout(\"__myAjax.Command('select','','')\",1000)");
				}
				else
				{
					string [] messages=BackgroundTaskContainer.GetMessage(Global.BeginTaskID);
					if(messages!=null && messages.Length>0)
					{
						helper.PutScript("DispWait('"+messages[messages.Length-1]+"');window.setTimeout(\"__myAjax.Command('select','','')\",1000)");
					}
					else
					{
						helper.PutScript("DispWait('正在加载，请等待...');window.setTimeout(\"__myAjax.Command('select','','')\",1000)");
					}
				}
			}
			else
			{
				helper.PutScript("try{HideWait();document.body.attachEvent('onkeydown',function(){return keyenter();});}catch(e){} ");
				helper.EnableControl("BtnLogin");
			}
			helper.SetSuccess();
			helper.Save();
			helper.Write();
			Response.End();
		}
		protected override void OnPreRender(EventArgs e)
		{
			if(isbehind)
			{
				Response.End();
				return;
			}
			base.OnPreRender(e);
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
			this.BtnLogin.Click += new System.EventHandler(this.BtnLogin_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion


		#endregion

		#endregion


		/// <summary>
		/// An empty name, or a name or password with bad characters, clears that field and returns.
		/// On a verified Logon the session keeps it, and RedirectFromLoginPage issues a
		/// non-persistent ticket named from the login class name, an underscore and the login name.
		/// </summary>
		private void BtnLogin_Click(object sender, System.EventArgs e)
		{
			// 去掉帐户密码两端的空白
			string loginName=TxtLoginName.Text.Trim();
            
			// 防止特殊字符的攻击 这些特殊字符用于通过脚本
			if(loginName==""||Fetch.Common.PowerTools.ContainBadChar(loginName))
			{
				TxtLoginName.Text = "";
				return;
			}

			string pw=TxtPassword.Text.Trim();
			if(Fetch.Common.PowerTools.ContainBadChar(pw))
			{
				TxtPassword.Text = "";
				return;
			}

			Logon logon=LoginManager.login(TxtLoginName.Text,TxtPassword.Text);

			if((logon!=null)&&logon.Vertifyed) 
			{
				Session.Add("Logon",logon);
				System.Web.Security.FormsAuthentication.RedirectFromLoginPage(logon.LoginClass.LoginClassName+"_"+logon.LoginName,false);
			}
		}
	}
}
