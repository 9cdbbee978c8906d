/*
 * Logs users into the TFGZ area by two routes, both ending in LoginManager.login, a "Logon"
 * session entry and a forms-authentication redirect. A GET carrying PWD holds a DES-encrypted
 * "userid#password" pair; key and IV come from configuration. Otherwise users pick a department
 * and user, or type a user number, and press BtnLogin. The first GET also registers a MyAjax
 * script that calls this page back with a "select" command. Each callback runs behind(), which
 * polls the startup background task, shows progress, and enables the login button once no task is
 * pending.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using Fetch.Common;
using Salary.Common.Context;
using Salary.Login;
using Salary.SystemFramework;
using System.Collections;
using System.Configuration;

namespace Salary.Web.Special.Tfgz
{
	/// <summary>
	/// WebLogon 的摘要说明。
	/// </summary>
	[Jordao.MasterPages.NotMastered]
	public class WebLogon : System.Web.UI.Page , IMyAjaxBeginCaller, IMyAjaxCaller
	{
		#region 变量定义
		protected System.Web.UI.WebControls.Button BtnLogin;
		protected System.Web.UI.WebControls.DropDownList drpDepts;
		protected System.Web.UI.WebControls.DropDownList drpUsers;
		protected System.Web.UI.WebControls.RadioButtonList rblLoginType;
		protected System.Web.UI.WebControls.Panel pnl1;
		protected System.Web.UI.WebControls.TextBox TxtPassword;
		protected System.Web.UI.WebControls.TextBox tbUserID;
		protected System.Web.UI.WebControls.Panel pnl2;

		#region Ajax对象
		/// <summary>
		/// Ajax state saved under the application's Temp folder; isNew separates the first page
		/// request from a script callback.
		/// </summary>
		protected MyAjajHelper helper=null;
		/// <summary>
		/// Set on callback requests so OnPreRender ends the response before any page HTML is
		/// written.
		/// </summary>
		private bool isbehind=false;
		#endregion
		#endregion
		private void Page_Load(object sender, System.EventArgs e)
		{
			#region AJAX处理

			#region Ajax回调
			// On postbacks the script is re-registered and Load returns early; button and list
			// events still fire afterwards, because control events run after Load.
			if(Page.IsPostBack)
			{
				WebPowerTools.RegistRootPath(this.Page);
				helper=new MyAjajHelper(this,Salary.SystemFramework.ApplicationConfiguration.ApplicationFilePath+@"\Temp");
				RegisterStartupScript("HelperKey","\r\n\t\t\t<script>\r\n\t\t\t\tvar __myAjax=new MyAjax(\"__myAjax\");\r\n\t\t\t\t__myAjax.url=\"/special/tfgz/weblogon.aspx?Command=\";\r\n\t\t\t\t__myAjax.myAjaxKey='"+helper.keyId+"';"
					+"__myAjax.Command('select','','')</script>");
				helper.Save();
				return;
			}
			#endregion


			#region 初始
			WebPowerTools.RegistRootPath(this.Page);
			helper=new MyAjajHelper(this,Salary.SystemFramework.ApplicationConfiguration.ApplicationFilePath+@"\Temp");
			if(helper.isNew)
			{
				#region 判断是不是ajax调用初始化
				RegisterStartupScript("HelperKey","\r\n\t\t\t<script>\r\n\t\t\t\tvar __myAjax=new MyAjax(\"__myAjax\");\r\n\t\t\t\t__myAjax.url=\"/special/tfgz/weblogon.aspx?Command=\";\r\n\t\t\t\t__myAjax.myAjaxKey='"+helper.keyId+"';"
					+"__myAjax.Command('select','','')</script>");
				helper.Save();
				#endregion
			}
			else
			{
				#region 回调
				isbehind=true;
				// A callback whose saved CallerName does not match, e.g. stale Ajax state, alerts
				// the user and sends the browser back to default.htm.
				if(helper["CallerName"]==this.CallerName)
				{
					behind();
				}
				else
				{
					helper.PutScript("alert('由于长时间没有操作，请重新登录系统');window.location='"+Request.ApplicationPath.TrimEnd('/')+"/default.htm';");
					helper.SetSuccess();
					helper.Save();
					helper.Write();
					// Response.End stops the request here, so nothing below runs for a callback.
					Response.End();
				}
				
				#endregion
			}
			#endregion
			#endregion

			#region 非AJAX处理
			string pwd=Request.QueryString["PWD"];
			if(pwd!=null&&pwd!="")
			{
				// Query-string decoding turns "+" into a space, so the spaces are changed back
				// before the Base64-style text is decrypted.
				pwd=pwd.Replace(' ','+');
				//解密信息
				String key="";
				String iv="";
				{
					// Key and IV come from the EncodeSettings sections and stay "" when a section
					// or its value is missing.
					IDictionary keydic=(IDictionary)ConfigurationSettings.GetConfig("EncodeSettings/EncodeKey");
					if(keydic!=null&&keydic["value"]!=null)
						key=(string)keydic["value"];
					
					keydic=(IDictionary)ConfigurationSettings.GetConfig("EncodeSettings/EncodeIV");
					if(keydic!=null&&keydic["value"]!=null)
						iv=(string)keydic["value"];
				}
				string src=PowerTools.DESDecode(pwd,key,iv);
				if(src==null)
					return;

				#region 格式验证
				// Exactly one "#" is accepted: "u#p" splits in two, while a password containing
				// "#" gives more parts and is rejected.
				String[] col=src.Split('#');
				if(col.Length!=2)
					return;
				String userid=col[0];
				string passwd=col[1];
				if(PowerTools.ContainBadChar(userid)||PowerTools.ContainBadChar(passwd))
				{
					return;
				}
				#endregion

				#region 验证登陆
				Salary.Login.Logon logon=LoginManager.login(userid,passwd);
				// Success stores the Logon in session and redirects with the name "<login
				// class>_<login name>" and a non-persistent cookie.
				if(logon!=null&&logon.Vertifyed)
				{
					Session.Add("Logon",logon);
					if(logon.LoginClass.LoginClassName=="FsWebLogin")
					{
						//登录日志记录
						AddLog((int)logon["EmpID"]);
					}
					System.Web.Security.FormsAuthentication.RedirectFromLoginPage( logon.LoginClass.LoginClassName + "_" + logon.LoginName , false);
				}
				#endregion
				else
				{
					// A failed automatic login falls back to the normal form with the department
					// list.
					DrpDeptsBind();
				}
			}
			#endregion
			else
			{
				DrpDeptsBind();
			}
		}

		#region 网上人员登录日志

		/// <summary>
		/// Writes uid, server time and client IP to WebLogin_Log, doubling quotes in the IP; any
		/// failure is ignored, so logging cannot stop the redirect.
		/// </summary>
		private void AddLog(int  empid)
		{
			try
			{
				WebLogonContext cont = new WebLogonContext(true);
				string sql = "insert into WebLogin_Log (uid,login_date,login_ip) values ({0},'{1}','{2}')";
				string ip = IPAddress;
				if(ip!=null)
					ip = ip.Replace("'","''");
				sql = string.Format(sql,empid,DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") , ip );
				cont.ExecuteNonQuery(sql); //插入登录日志	  
			}
			catch
			{}
		}

		/// <summary>
		/// 取客户端IP(没有通过代理的)
		/// </summary>
		/// <returns></returns>
		private string GetClientIpAddress()
		{
			// Takes the X-Forwarded-For header as given, then REMOTE_ADDR, then UserHostAddress,
			// whichever is first non-empty.
			string result=String.Empty;
			
			result=System.Web.HttpContext.Current.Request.ServerVariables["HTTP_X_FORWARDED_FOR"];
			
			if (result==null || result==String.Empty)
			{
				result=System.Web.HttpContext.Current.Request.ServerVariables["REMOTE_ADDR"];
			}
			if (result==null || result==String.Empty)
			{
				result=System.Web.HttpContext.Current.Request.UserHostAddress;
			}
			return result;
		}

		/// <summary>
		/// 获取客户端IP(通过代理也可以取到)
		/// </summary>
		public string IPAddress
		{
			get
			{
				string result=String.Empty;
				result=System.Web.HttpContext.Current.Request.ServerVariables["HTTP_X_FORWARDED_FOR"];
				//可能有代理
				if (result!=null && result!=String.Empty)
				{
					//没有"." 肯定是非IP格式
				if (result.IndexOf(".")==-1)
				{
					result=null;
					//有","，估计多个代理。取第一个不是内网的IP。
				}
				else if (result.IndexOf(",")!=-1)
				{
					result=result.Replace(" ","").Replace("'","");
					string[] temparyip=result.Split(",;".ToCharArray());
					for (int i=0;i<temparyip.Length;i++)
					{
						// IsIPAddress ensures at least seven characters, so the Substring(0,7)
						// calls cannot run past the end.
						if (IsIPAddress(temparyip[i])
							&& temparyip[i].Substring(0,3)!="10."
							&& temparyip[i].Substring(0,7)!="192.168"
							&& temparyip[i].Substring(0,7)!="172.16.")
						{
							return temparyip[i];	//找到不是内网的地址
						}
					}
				}
				else if (IsIPAddress(result)) 
					//代理即是IP格式
					return result;
				else 
					//代理中的内容 非IP，取IP
					result=null;
				}
				if  (System.Web.HttpContext.Current.Request.ServerVariables["HTTP_X_FORWARDED_FOR"]!=null
					&& (System.Web.HttpContext.Current.Request.ServerVariables["HTTP_X_FORWARDED_FOR"]!=string.Empty
					)) 
				{
					string tmp=System.Web.HttpContext.Current.Request.ServerVariables["HTTP_X_FORWARDED_FOR"];
				}
				else 
				{
					string tmp=System.Web.HttpContext.Current.Request.ServerVariables["REMOTE_ADDR"];
				}	
				if (result==null || result==String.Empty)
				{
					result=System.Web.HttpContext.Current.Request.ServerVariables["REMOTE_ADDR"];
				}
				if (result==null || result==String.Empty)
				{
					result=System.Web.HttpContext.Current.Request.UserHostAddress;
				}
				return result;
			}
		}
		//判断是否是IP
		public bool IsIPAddress(string str1)
		{
			if (str1==null || str1==string.Empty ||str1.Length<7 || str1.Length>15) return false;
			
			string regformat=@"^\d{1,3}[\.]\d{1,3}[\.]\d{1,3}[\.]\d{1,3}$";
			
			System.Text.RegularExpressions.Regex regex=new System.Text.RegularExpressions.Regex(regformat,System.Text.RegularExpressions.RegexOptions.IgnoreCase);
			return regex.IsMatch(str1);
		}

		#endregion

		/// <summary>
		/// Lists distinct department names from WebLogin, with an empty row inserted first so no
		/// department starts selected.
		/// </summary>
		private void DrpDeptsBind()
		{
			DataSet ds = new DataSet();
			Salary.Common.Context.Context cont=new WebLogonContext();
			string sql = "select distinct dept_name from WebLogin";
			System.Data.IDbCommand com = cont.GetCommand();
			com.CommandText=sql;
			cont.db.Fill(com,ds);
			DataRow row=ds.Tables[0].NewRow();
			row["dept_name"]="";
			ds.Tables[0].Rows.InsertAt( row , 0);
			this.drpDepts.DataSource=ds.Tables[0];
			this.drpDepts.DataTextField="dept_name";
			this.drpDepts.DataValueField="dept_name";
			this.drpDepts.DataBind();
		}

		/// <summary>
		/// An empty department clears the user list; otherwise users are loaded with uid as value,
		/// which BtnLogin_Click reads in mode "1".
		/// </summary>
		private void drpDepts_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			DataSet ds = new DataSet();
			Salary.Common.Context.Context cont=new WebLogonContext();
			string deptname = drpDepts.SelectedValue;
			if(deptname!="")
			{
				string sql = "select uid as UserID,emp_name as UserName from WebLogin where dept_name = '"+deptname.Replace("'","''")+"'";
				System.Data.IDbCommand com = cont.GetCommand();
				com.CommandText=sql;
				cont.db.Fill(com,ds,"UserName");
				this.drpUsers.DataSource=ds.Tables[0];
				this.drpUsers.DataTextField="UserName";
				this.drpUsers.DataValueField="UserID";
				this.drpUsers.DataBind();
			}
			else
			{
				this.drpUsers.Items.Clear();
			}
		}

		/// <summary>
		/// While Global.BeginTaskID is set, it shows the task's latest message, or a default wait
		/// text, and schedules another "select" callback in one second. Once the ID is empty, it
		/// hides the wait display, binds the Enter key and enables BtnLogin.
		/// </summary>
		private void behind()
		{
			helper=new MyAjajHelper(this,Salary.SystemFramework.ApplicationConfiguration.ApplicationFilePath+@"\Temp");
			if(Global.BeginTaskID!=Guid.Empty)
			{
				IBackgroundTask task=BackgroundTaskContainer.GetTask(Global.BeginTaskID);
				if(task==null)
				{
					helper.PutScript("DispWait('正在加载，请等待...');window.setTimeout(\"__myAjax.Command('select','','')\",1000)");
				}
				else
				{
					string[] msg=BackgroundTaskContainer.GetMessage(Global.BeginTaskID);
					if(msg!=null&&msg.Length>0)
					{
						// The last message entry is the most recent progress text.
						helper.PutScript("DispWait('"+msg[msg.Length-1]+"');window.setTimeout(\"__myAjax.Command('select','','')\",1000)");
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
		

		/// <summary>
		/// Callback responses must carry only the Ajax output, so the page render is cut off here.
		/// </summary>
		protected override void OnPreRender(EventArgs e)
		{
			if(isbehind)
			{
				Response.End();
			}
			base.OnPreRender (e);
		}

		#region Web 窗体设计器生成的代码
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
			this.rblLoginType.SelectedIndexChanged += new System.EventHandler(this.rblLoginType_SelectedIndexChanged);
			this.drpDepts.SelectedIndexChanged += new System.EventHandler(this.drpDepts_SelectedIndexChanged);
			this.BtnLogin.Click += new System.EventHandler(this.BtnLogin_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		/// <summary>
		/// Mode "1" takes the user from drpUsers and mode "2" from tbUserID, which clears the box
		/// on empty or rejected input. Any other mode leaves userid empty and does nothing. A
		/// password with rejected characters clears the box, and a failed login shows no message.
		/// </summary>
		private void BtnLogin_Click(object sender, System.EventArgs e)
		{
			string userid="";
			switch(this.rblLoginType.SelectedValue)
			{
				case "1":
					//采集端
					userid=this.drpUsers.SelectedValue.Trim();
					break;
				case "2":
					//网上人员
					string xuhao = tbUserID.Text.Trim();
					if( xuhao == "" || PowerTools.ContainBadChar(xuhao) ) 
					{
						this.tbUserID.Text = "";
						return ;
					}
					userid=xuhao;
					break;
			}
			if(userid!="")
			{
				if(PowerTools.ContainBadChar(this.TxtPassword.Text))
				{
					this.TxtPassword.Text="";
				}
				else
				{
					Salary.Login.Logon logon=LoginManager.login(userid,this.TxtPassword.Text);
					if(logon!=null&&logon.Vertifyed)
					{
						Session.Add("Logon",logon);
						if(logon.LoginClass.LoginClassName=="FsWebLogin")
						{
							//登录日志记录
							AddLog((int)logon["EmpID"]);
						}
						System.Web.Security.FormsAuthentication.RedirectFromLoginPage( logon.LoginClass.LoginClassName + "_" + logon.LoginName , false);
					}
				}
			}
		}

		#region IMyAjaxCaller 成员

		/// <summary>
		/// Created on first read and kept in ViewState, so it stays the same across postbacks of
		/// this page.
		/// </summary>
		public System.Guid AjaxKey
		{
			get
			{
				object obj=ViewState["AjaxKey"];
				if(obj==null)
				{
					obj=System.Guid.NewGuid();
					ViewState["AjaxKey"]=obj;
				}
				return (System.Guid)obj;
			}
		}

		protected string cmd;
		protected string param;
		public void SetCommand(string cmd)
		{
			this.cmd=cmd;
		}

		public System.Web.Caching.Cache GetCache()
		{
			return Cache;
		}

		/// <summary>
		/// Ajax command parameters are read from the query string.
		/// </summary>
		public System.Collections.Specialized.NameValueCollection GetCommandParam()
		{
			return Request.QueryString;
		}


		#endregion

		#region IMyAjaxCaller 成员

		/// <summary>
		/// Compared in Page_Load with the caller name saved in the helper, to tell valid callbacks
		/// from stale ones.
		/// </summary>
		public string CallerName
		{
			get
			{
				return "WebLogon";
			}
		}

		public void Write(string xml)
		{
			Response.Write(xml);
		}

		/// <summary>
		/// No file downloads are offered through the Ajax helper.
		/// </summary>
		public string FileDownloadUrl(string srcfile, string fname)
		{
			return null;
		}

		#endregion

		/// <summary>
		/// Shows pnl1 for mode "1" or pnl2 for mode "2", matching the inputs BtnLogin_Click reads
		/// for each mode.
		/// </summary>
		private void rblLoginType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			switch(this.rblLoginType.SelectedValue)
			{
				case "1":
					//采集端
					this.pnl1.Visible=true;
					this.pnl2.Visible=false;
					break;
				case "2":
					//网上人员
					this.pnl1.Visible=false;
					this.pnl2.Visible=true;
					break;
			}
		}

	}
}
