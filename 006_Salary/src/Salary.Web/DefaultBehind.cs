/*
 * Serves the ajax calls of a home page built from panels, each filled by a content provider.
 * DefaultBehind receives a command through its IMyAjaxCaller members and lazily builds two static
 * lists shared by all requests. One holds provider instances, including any loaded from plug-in
 * DLLs. The other holds panel configs read from XML files. On "Init" every panel is initialised
 * and framed on the client; any other command is a panel key, and the request parameter is passed
 * to that panel's provider. MailBoxPanelContentProvider lists and deletes mail, while
 * QueryPanelContentProvider shows the first rows of a stored query and hands the full result to
 * another page.
 */
namespace Salary.Web
{
	#region Using Directives

	using System;
	using System.Collections;
	using System.Collections.Specialized;
	using NameValueCollection = System.Collections.Specialized.NameValueCollection;
	using System.Text;
	using System.Web;
	using System.Web.Caching;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.HtmlControls;
	using System.Web.UI.WebControls;
	using System.IO;
	using System.Reflection;

	using Salary.DataAccess;
	using Salary.SystemFramework;
	using Salary.Common;
	using Salary.Query.DataAccess;
	using Salary.Purview;
	using Salary.Login;
	using Salary.Common.Context;
	using Salary.Common.Time;
	using Fetch.Common;
	using Fetch.WebControls.FirstPagePanel;
	using Jordao.MasterPages;


	#endregion

	/// <summary>
	/// Ajax endpoint for the home page: it renders no markup of its own, and its whole response is
	/// produced by helper in Page_Load.
	/// </summary>
	[NotMasteredAttribute()]
	public class DefaultBehind : System.Web.UI.Page , IMyAjaxCaller
	{
		/// <summary>
		/// Registered provider instances, used only as templates: PanelCommand matches them by
		/// ProviderName and creates a fresh instance of the same type for each request.
		/// </summary>
		public static ArrayList PanelProviders = null;
		/// <summary>
		/// PanelConfig entries from every custom XML file, in file order; PanelCommand takes the
		/// first entry whose Key matches.
		/// </summary>
		public static ArrayList CustomPanelConfigs = null;
		/// <summary>
		/// Builds PanelProviders once: the two built-in providers first, then every
		/// IPanelContentProvider type found in CustomFirstPagePanel.*.dll under the application
		/// root.
		/// </summary>
		public static void PanelProvidersInit()
		{
			if (PanelProvidersInited )
				return;
			// The list is replaced, not cleared, so if a DLL fails to load the flag stays false
			// and the next call starts again from an empty list.
			PanelProviders = new ArrayList();
			QueryPanelContentProvider queryContentProvider = new QueryPanelContentProvider ();
			PanelProviders.Add(queryContentProvider);
			MailBoxPanelContentProvider mailContentProvider = new MailBoxPanelContentProvider();
			PanelProviders.Add(mailContentProvider);

			if (System.IO.Directory.Exists(ApplicationConfiguration.AppRoot + "/CustomFirstPagePanel"))
			{
				string[] files = System.IO.Directory.GetFiles(ApplicationConfiguration.AppRoot + "/CustomFirstPagePanel/","CustomFirstPagePanel.*.dll");

				foreach(string file in files)
				{
					// Each matching type is created by its full name, so a plug-in provider needs
					// a public parameterless constructor.
					Assembly assembly = Assembly.LoadFrom(file);
					System.Type[] s = assembly.GetTypes();
					foreach(System.Type ss in s)
					{
						if (ss.GetInterface("Fetch.WebControls.FirstPagePanel.IPanelContentProvider") != null)
						{
							IPanelContentProvider ppp = (IPanelContentProvider)assembly.CreateInstance(ss.FullName);
							PanelProviders.Add(ppp);
						}
					}
				}
			}

			// Set last, so a partially built list is never marked as done.
			PanelProvidersInited = true;
		}

		/// <summary>
		/// Builds CustomPanelConfigs once from every CustomFirstPagePanel.*.xml under the
		/// application root; a missing folder leaves an empty list.
		/// </summary>
		public static void CustomPanelConfigInit()
		{
			if (CustomPanelConfigInited)
				return;
			CustomPanelConfigs= new ArrayList();
			
			if (Directory.Exists(ApplicationConfiguration.AppRoot + "/CustomFirstPagePanel"))
			{
				string[] files = Directory.GetFiles(ApplicationConfiguration.AppRoot + "/CustomFirstPagePanel/","CustomFirstPagePanel.*.xml");
				foreach(string file in files)
				{
					//load file using dataset
					CustomPanelConfig ds= new CustomPanelConfig();
					// CustomPanelConfig is a typed dataset; each row of its Panel table becomes
					// one PanelConfig.
					ds.ReadXml(file);
					if (ds.Panel.Count>0)
					{
						for (int k=0;k<ds.Panel.Count;k++)
						{
							PanelConfig p = new PanelConfig();
							p.Key = ds.Panel[k].Key;
							p.Title = ds.Panel[k].Title;
							p.ProviderName = ds.Panel[k].ProviderName;
							// Setting RoleStr also fills Roles, for example "18,20" gives two Role
							// objects with IDs 18 and 20.
							p.RoleStr = ds.Panel[k].Roles;
							p.Param = ds.Panel[k].Param;
							CustomPanelConfigs.Add(p);
						}
					}

				}
			}

			CustomPanelConfigInited = true;
		}

		/// <summary>
		/// Both flags are static, so once set they hold for every later request in the process.
		/// </summary>
		private static bool PanelProvidersInited = false;
		private static bool CustomPanelConfigInited = false;
		// Execute Command
		private void Page_Load(object sender, System.EventArgs e)
		{
			// Every response goes through helper: success or failure is recorded on it, and
			// helper.Write() runs whether or not Command threw.
			helper = new MyAjajHelper(this,ApplicationConfiguration.ApplicationFilePath + "\\Temp");
			try
			{
				// cmd is only set through SetCommand; a request without one stops here and ends in
				// the catch block.
				if (cmd == null)
				{
					throw new System.ApplicationException("参数不全");
				}

				Command();

				helper.SetSuccess();
				// Save runs only after a successful command, not when an exception was caught.
				helper.Save();
			}
			catch(System.Exception ex)
			{
				// Exceptions of the Salary.SystemFramework type are reported as a plain failure
				// message; others are reported as errors with the formatted exception text.
				if (ex is Salary.SystemFramework.ApplicationException)
				{
					helper.SetFailur(ex.Message);
				}
				else
				{
					helper.SetError(ex.Message,ApplicationLog.FormatException(ex,""));
				}
			}
			helper.Write();
		}

		protected MyAjajHelper helper = null;
		protected string cmd;
		protected string param;
		/// <summary>
		/// One panel described by a custom XML file: Key is matched against the requested panel
		/// name and ProviderName against a registered provider.
		/// </summary>
		class PanelConfig
		{
			public string Key;
			public string Title;
			public string ProviderName;
			public string RoleStr
			{
				set
				{
					_rolestr = value;
					// An empty string leaves roles as the empty array, which PanelCommand treats
					// as visible to every user; a non-numeric entry makes int.Parse throw.
					if (_rolestr != "")
					{
						string[] s = _rolestr.Split(',');
						roles = new Role[s.Length];
						for (int k=0;k<s.Length;k++)
						{
							Role r = new Role();
							r.ID = int.Parse(s[k]);
							roles[k] = r;
						}
					}
				}
			}
			private string _rolestr;
			private Role[] roles = new Role[0];
			public Role[] Roles
			{
				get{return roles;}
			}
			public string Param;
		}
		/// <summary>
		/// Dispatches one ajax request after making sure both static lists exist.
		/// </summary>
		private void Command()
		{
			// init the panels
			if (!PanelProvidersInited || PanelProviders == null )
				PanelProvidersInit();
			if (!CustomPanelConfigInited|| CustomPanelConfigs == null)
				CustomPanelConfigInit();


			// "Init" starts every panel: custom ones in config order, then the mailbox and the two
			// query panels. Each writes its own frame and content to helper.
			if (cmd == "Init")
			{
				for (int k=0;k<CustomPanelConfigs.Count;k++)
				{
					PanelConfig p = (PanelConfig)CustomPanelConfigs[k];
					PanelCommand(p.Key,"Init");
				}

				PanelCommand("个人信箱","Init");
				PanelCommand("预定义任务","Init");
				PanelCommand("预定义任务2","Init");
				return;
			}

			// For other commands cmd is the panel key, and the parameter read from helper is the
			// command passed to that panel's provider, such as "More" or "Delete|<id>".
			param = helper.GetCommandParam();

			PanelCommand(cmd,param);
		}

		#region Design
		protected override void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}		
		/// <summary>
		///	Required method for Designer support - do not modify
		///	the contents of this method with the code editor.
		///	</summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		#region IMyAjaxCaller 成员
		// Ajax 封装对象在此返回它自己的类型名。
		// 所谓类型名是通过一个通讯相对进行沟通的标志，
		public string CallerName
		{
			// Name by which the ajax helper identifies this caller.
			get
			{
				return  "Default";
			}
		}

		/// <summary>
		/// Ajax 可以返回到客户端的 文件的下载路径 
		/// 使用例：
		/// return helper.FileDownloadUrl([文件名包括物理地址],[客户端文件名])
		/// 
		/// 比如：
		/// return helper.FileDownloadUrl("c:\\windows\\temp\\aa.txt","data.txt");
		/// 
		/// 使用提示：
		/// 1,客户端文件名必须要加入文件的后缀名
		///    正常的情况下客户端文件名如果不写，则为服务端的名称
		/// 
		/// 2,默认情况下，下载完成后不会删除服务器端的文件
		/// </summary>
		/// <param name="srcfile">文件名包括物理地址</param>
		/// <param name="fname">客户端的文件名</param>
		/// <returns></returns>
		public string FileDownloadUrl(string srcfile,string fname)
		{
			// Only a FileInfo is kept in Session under a new Guid key; FileDownload.aspx is
			// expected to look it up by that key. The file itself is neither copied nor deleted
			// here.
			FileInfo srcFileinfo = new FileInfo(srcfile);
			Guid key = Guid.NewGuid();
			Session["FileInfo"+key]=srcFileinfo;
			string url = Request.ApplicationPath.TrimEnd('/') + "/Common/FileDownload.aspx?key="+key;
			if (fname != "")
				url += "&FileName="+fname; 
			return url;
		}
			

		/// <summary>
		/// 向浏览器上输出回馈消息 
		/// </summary>
		/// <param name="xml"></param>
		public void Write(string xml)
		{
			// Writes the helper's reply directly into the response body.
			Response.Write(xml);
		}

		/// <summary>
		/// Ajax 可以获得应用程序的缓冲区
		/// 通过该缓冲区可以进行数据在线的保存的读取 
		/// </summary>
		/// <returns></returns>
		public System.Web.Caching.Cache GetCache()
		{
			return Cache;
		}

		/// <summary>
		/// Ajax 可以获得URL的请求参数
		/// 使用关键字来获得
		/// 可以参看　NameValueCollection 的用法
		/// </summary>
		/// <returns></returns>
		public NameValueCollection GetCommandParam()
		{
			// Hands the raw query string to the helper.
			return Request.QueryString;
		}

		/// <summary>
		/// Ajax 可以被设置进去一个 请求过来的命令
		/// </summary>
		/// <param name="cmd"></param>
		public void SetCommand(string cmd)
		{
			this.cmd = cmd;
		}

		//Execute Sth
		private FirstPagePanel PanelCommand(string panelName,string command)
		{
			// 每个panel打开的过程是： 
			// [init]-->query to retrieve the data-->[More]
			// 				| 						 |
			//      与query的id绑定			 与第一次返回的id绑定

			FirstPagePanel panel = null;
			// The same context is given to whichever provider the panel gets.
			WebContext wc = new WebContext(Page); 
			switch(panelName)
			{
				case "预定义任务":
					panel = new FirstPagePanel();
					panel.Key = "预定义任务";
					panel.Title = "本月需要进行的工作提醒";
					// The two query panels are restricted to role ID 18 and get their query by a
					// fixed Guid; if it is not found the panel is dropped and nothing is written.
					panel.Roles = new Role[1];
					panel.Roles[0] = new Role();panel.Roles[0].ID = 18;
					panel.Provider = (IPanelContentProvider)new QueryPanelContentProvider();
					panel.Provider.Key = "预定义任务";;
					Salary.Query.Query query1 = Salary.Query.DataAccess.QueryDataAccess.SearchById(new System.Guid("00000000-3487-4b2a-9e5b-6fb20963f47c"),wc);
					if (query1 == null)
					{
						panel = null;
						break;
					}
					panel.Provider.Init(query1,wc,Page);
					break;
				case "预定义任务2":
					panel = new FirstPagePanel();
					panel.Key = "预定义任务2";
					panel.Title = "未来几个月需要进行的工作";
					panel.Roles = new Role[1];
					panel.Roles[0] = new Role();panel.Roles[0].ID = 18;
					panel.Provider = (IPanelContentProvider)new QueryPanelContentProvider();
					panel.Provider.Key = "预定义任务2";;
					Salary.Query.Query query2 = Salary.Query.DataAccess.QueryDataAccess.SearchById(new System.Guid("00000000-3487-4b2a-9e5b-6fb20963f47d"),wc);
					if (query2 == null)
					{
						panel = null;
						break;
					}
					panel.Provider.Init(query2,wc,Page);
					break;
				case "个人信箱":
					panel = new FirstPagePanel();
					panel.Key = "个人信箱";
					panel.Title = "个人邮箱";
					panel.Roles = new Role[0];
					panel.Provider = (IPanelContentProvider)new MailBoxPanelContentProvider();
					panel.Provider.Key = "个人信箱";;
					// The mailbox panel needs no parameter and has an empty role list, so every
					// user can see it.
					panel.Provider.Init(null,wc,Page);
					break;
				// Any other name must match a custom config. The not-found test follows the match
				// test, so a match on the last entry still breaks out before returning null.
				default:
					panel = new FirstPagePanel();
					PanelConfig p = null;
					for (int k=0;k<CustomPanelConfigs.Count;k++)
					{
						//find panel config
						p = (PanelConfig)CustomPanelConfigs[k];
						if (p.Key == panelName)
						{
							break;
						}
						//not found
						if (k == CustomPanelConfigs.Count -1)
							return null;
					}
					//now, found panel config,find user controller
					IPanelContentProvider provider = null;
					// The provider is found the same way, by comparing the config's ProviderName
					// with each registered provider's ProviderName.
					for (int k=0;k<PanelProviders.Count;k++)
					{
						provider = (IPanelContentProvider)PanelProviders[k];
						if (p.ProviderName == provider.ProviderName)
						{	
							break;
						}
						//not found,
						if (k == (PanelProviders.Count - 1))
							return null;
					}
					
					panel.Key = p.Key;
					panel.Title = p.Title;
					panel.Roles = p.Roles;
					// A new instance of the matching provider's type is used, so the state set by
					// Key and Init belongs to this request, not to the shared template.
					panel.Provider = (IPanelContentProvider)Activator.CreateInstance(provider.GetType());
					panel.Provider.Key = p.Key;;
					// Custom panels get the XML Param string as their Init parameter.
					panel.Provider.Init(p.Param,wc,Page);
					break;
			}

			if (panel != null)
			{
				// check if login user has the right to view this panel 
				bool right = false;
				// With roles required, the user needs at least one role ID equal to one of the
				// panel's; Session["Logon"] must hold the logged-in user.
				if (panel.Roles.Length == 0)
					right = true;
				else
				{
					Logon logon = (Logon)Session["Logon"];
					for (int k=0;k<logon.Roles.Length;k++)
					{
						for (int h=0;h<panel.Roles.Length;h++)
						{
							if (logon.Roles[k].ID == panel.Roles[h].ID)
							{
								right = true;
								break;
							}
						}
						if (right)
							break;
					}
				}

				// The container ID "pnl_" plus the panel name is also the id of the div that the
				// client script creates, so the rendered control is placed inside that frame.
				Panel pnl = new Panel();
				pnl.ID="pnl_"+panelName;
				if (right)
				{
					// Command runs first for every command, so "More" and "Delete|..." still take
					// effect; the frame script and control are output only for a successful
					// "Init".
					if (panel.Provider.Command(command,pnl,helper) && command == "Init")
					{
						helper.PutScript(string.Format(PnlString,Request.ApplicationPath.TrimEnd('/'),pnl.ID,"&nbsp;"+panel.Title));
						helper.PutControl(pnl);
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Script template: {0} is the application path for the header images, {1} the container
		/// div id and {2} the panel title. It appends the frame to the element "MainContainer".
		/// </summary>
		private static string PnlString = @"
var content ='&nbsp;<TABLE id=""Table1"" style=""color:DeepGray;font-size:x-small;border:1px;margintop:5px;marginleft:5px;marginright:5px;position:relative;width:100%"" cellSpacing=0 cellPadding=0 width=""90%"" border=0><TR height=18px><TD style=""WIDTH: 2px"" background=""{0}/images/Infragistics/leftdarkgray.gif""></TD><TD style=""WIDTH: 99%"" background=""{0}/images/Infragistics/BlueExplorer.gif"">{2}</TD><TD style=""WIDTH: 2px"" background=""{0}/images/Infragistics/rightdarkgray.gif""></TD></TR><TR><TD id=""WebTabContain"" style=""PADDING-RIGHT: 3px; PADDING-LEFT: 3px; PADDING-TOP: 0px; PADDING-BUTTOM: 0px"" vAlign=""bottom"" colSpan=""3""></TD></TR><TR><TD colspan=3 valign=top><div id={1} style=""BORDER:gray 1px solid; WIDTH: 100%; POSITION: relative;""></div></TD></TR></TABLE>';
document.all[""MainContainer""].insertAdjacentHTML('beforeEnd',content);
";
		#endregion

	}

	/// <summary>
	/// 内部信箱
	/// </summary>
	public class MailBoxPanelContentProvider : IPanelContentProvider 
	{
		/// <summary>
		/// Set by Init; Command and FirstProvid read Logon.LoginName from it, so Init must run
		/// first.
		/// </summary>
		private Context context;
		#region IPanelContentProvider 成员
		public string ProviderName
		{
			get{return "MailBoxPanelContentProvider";}
		}

		public string ProviderDesc
		{
			get{return "内部信箱";}
		}

		private string _key;
		public string Key
		{
			set
			{
				_key = value;
			}
		}

		public void Init(object param,Context _context,System.Web.UI.Page _page)
		{
			context = _context;
		}
		public bool Command(string cmd, System.Web.UI.Control container, Fetch.Common.MyAjajHelper helper)
		{
			switch(cmd)
			{
				case "Init":
					return FirstProvid(container,helper);
				case "More":
					return false;
			}
			// "Delete|<id>" removes that mail from the logged-in user's mailbox, for example
			// "Delete|abc" deletes "abc". It always returns false, so nothing new is rendered.
			if (cmd.StartsWith("Delete|"))
			{
				string gid = cmd.Replace("Delete|","");
				MailBox mail = new MailBox(context.Logon.LoginName);
				mail.Delete(gid);
			}
			return false;
		}

		/// <summary>
		/// Lists the user's own mail, then the mail of the "All_Users" mailbox, as one table. Each
		/// row uses columns 0 to 2 for display, column 3 as the delete id and column 4 as the
		/// format.
		/// </summary>
		private bool FirstProvid(System.Web.UI.Control container, Fetch.Common.MyAjajHelper helper)
		{
			MailBox mail = new MailBox(context.Logon.LoginName);
			string[][] mailBody = mail.ListView();

			mail = new MailBox("All_Users");
			string[][] mailBodyAll = mail.ListView();
			if (mailBody.Length >0 || mailBodyAll.Length>0)
			{
				HtmlTable table = new HtmlTable();
				table.Attributes["style"] = "FONT-SIZE: x-small; cursor:default;width:100%";
				table.CellPadding = 3;
				table.CellSpacing = 0;
				table.Border = 0;

				// Records the formatted column 1 of the first personal mail under the panel key
				// plus "_bgn".
				if (mailBody.Length > 0)
					helper[_key+"_bgn"] = Fetch.Common.DateFormat.Format(mailBody[0][1],"yyyy-MM-dd hh:mm:ss");
		
				for (int row=0;row<mailBody.Length;row++)
				{
					// _main row
					HtmlTableRow _body = new HtmlTableRow();
					for (int col=0;col<3;col++)
					{
						HtmlTableCell cell = new HtmlTableCell();
						// HTML bodies may hold two "&content;" markers splitting title, body and
						// tail: "A&content;BODY&content;Z" gives title "A", body "BODY", tail "Z"
						// and "ABODY...Z". Only the body is cut to 30 characters.
						if (col == 2 && string.Compare(mailBody[row][4],"HTML",true) == 0)
						{
							string body = mailBody[row][2];
							string title = "";
							string tail = "";
							int pos = body.IndexOf("&content");

							if (pos >0)
							{
								title = body.Substring(0,body.IndexOf("&content;"));
								body = body.Substring(body.IndexOf("&content;")+9);
								pos = body.IndexOf("&content;");
								if (pos >= 0)
								{
									tail = body.Substring(body.IndexOf("&content;")+9);
									body = body.Substring(0,pos);
								}
							}
							if (body.Length > 30)
							{
								cell.InnerHtml = title+body.Substring(0,30)+"..."+tail;
								cell.Attributes["title"] = body;
							}
							else
								cell.InnerHtml = title+body+"..."+tail;

						}
						else
						{
							// Plain columns go in as InnerText; text over 30 characters is cut,
							// with the full value kept in the tooltip.
							if (mailBody[row][col].Length>30)
							{
								cell.InnerText = mailBody[row][col].Substring(0,30)+"...";
								cell.Attributes["title"] = mailBody[row][col];
							}
							else
							{
								cell.InnerText = mailBody[row][col];
							}
						}
						cell.Style["BORDER-BOTTOM"]="darkgray 1px solid";

						_body.Cells.Add(cell);
					}
					HtmlTableCell cell2 = new HtmlTableCell();
					cell2.Style["BORDER-BOTTOM"]="darkgray 1px solid";
			
					HtmlGenericControl inner1 = new HtmlGenericControl("span"); 
					// The delete button removes its row in the browser first, then sends
					// "Delete|<id>" to this panel's key, which PanelCommand routes back to
					// Command.
					inner1.Attributes["onclick"] = "event.srcElement.parentNode.parentNode.parentNode.removeChild(event.srcElement.parentNode.parentNode);__myAjax.Command('"+_key+"','Delete|"+mailBody[row][3]+"','');";
					inner1.InnerText = "删除";
					inner1.Attributes["class"] = "buttonU";
					cell2.Controls.Add(inner1);
					_body.Cells.Add(cell2);

					table.Rows.Add(_body);
				}

				// Same layout for the shared mailbox; its delete also goes through Command, which
				// deletes from the logged-in user's mailbox.
				for (int row=0;row<mailBodyAll.Length;row++)
				{
					// _main row
					HtmlTableRow _body = new HtmlTableRow();
					for (int col=0;col<3;col++)
					{
						HtmlTableCell cell = new HtmlTableCell();
						if (col == 2 && string.Compare(mailBodyAll[row][4],"HTML",true) == 0)
						{
							string body = mailBodyAll[row][2];
							string title = "";
							string tail = "";
							int pos = body.IndexOf("&content");

							if (pos >0)
							{
								title = body.Substring(0,body.IndexOf("&content;"));
								body = body.Substring(body.IndexOf("&content;")+9);
								pos = body.IndexOf("&content;");
								if (pos >= 0)
								{
									tail = body.Substring(body.IndexOf("&content;")+9);
									body = body.Substring(0,pos);
								}
							}
							if (body.Length > 30)
							{
								cell.InnerHtml = title+body.Substring(0,30)+"..."+tail;
								cell.Attributes["title"] = body;
							}
							else
								cell.InnerHtml = title+body+"..."+tail;

						}
						else
						{
							if (mailBodyAll[row][col].Length>30)
							{
								cell.InnerText = mailBodyAll[row][col].Substring(0,30)+"...";
								cell.Attributes["title"] = mailBodyAll[row][col];
							}
							else
							{
								cell.InnerText = mailBodyAll[row][col];
							}
						}
						cell.Style["BORDER-BOTTOM"]="darkgray 1px solid";

						_body.Cells.Add(cell);
					}
					HtmlTableCell cell2 = new HtmlTableCell();
					cell2.Style["BORDER-BOTTOM"]="darkgray 1px solid";
			
					HtmlGenericControl inner1 = new HtmlGenericControl("span"); 
					inner1.Attributes["onclick"] = "event.srcElement.parentNode.parentNode.parentNode.removeChild(event.srcElement.parentNode.parentNode);__myAjax.Command('"+_key+"','Delete|"+mailBodyAll[row][3]+"','');";
					inner1.InnerText = "删除";
					inner1.Attributes["class"] = "buttonU";
					cell2.Controls.Add(inner1);
					_body.Cells.Add(cell2);

					table.Rows.Add(_body);
				}
			
				container.Controls.Add(table);
				StringBuilder sb = new StringBuilder();
				System.Web.UI.HtmlTextWriter xt = new System.Web.UI.HtmlTextWriter(new System.IO.StringWriter(sb));
				table.RenderControl(xt);
				return true;
			}
			else
				helper.PutScript("window.setTimeout(\"__myAjax.Command('"+_key+"','Init','')\",3000)");

			return false;
		}
		#endregion
	}

	/// <summary>
	/// Panel showing the first rows of a stored query, with a link to the full result.
	/// </summary>
	public class QueryPanelContentProvider : IPanelContentProvider 
	{
		private Salary.Query.Query query;

		private Context context;

		private System.Web.UI.Page page;

		#region IPanelContentProvider 成员
		public string ProviderName
		{
			get{return "QueryPanelContentProvider";}
		}

		public string ProviderDesc
		{
			get{return "查询功能";}
		}

		/// <summary>
		/// param must be a Query object or null; any other type makes the cast throw.
		/// </summary>
		public void Init(object param,Context _context,System.Web.UI.Page _page)
		{
			page = _page;
			query = (Salary.Query.Query)param;
			context = _context;
		}
		public bool Command(string cmd, System.Web.UI.Control container, Fetch.Common.MyAjajHelper helper)
		{
			switch(cmd)
			{
				case "Init":
					return FirstProvid(container,helper);
				case "More":
					// The "_hasMore" value stored by FirstProvid is only tested for null. When
					// set, a new executor for the whole query goes into Session under a new Guid
					// and the browser is sent to the result page with that id.
					if (helper[_key+"_hasMore"] != null)
					{
						Salary.DataAccess.RuntimeInfo ri1 = new Salary.DataAccess.RuntimeInfo (context);
						Salary.Query.QueryExecutor exe2 = new Salary.Query.QueryExecutor (query,context,ri1,Salary.Common.Time.TimeScope.TimeUnit.Month);

						Guid resultid = System.Guid.NewGuid();
						page.Session["QueryObject"+resultid.ToString()] = exe2;
						helper.PutScript("document.location='Query/DefaultFormat.aspx?resultid="+resultid.ToString()+"';");
					}
					break;
			}
			return false;

		}


		private bool FirstProvid(System.Web.UI.Control container, Fetch.Common.MyAjajHelper helper)
		{
			// Asks for rows 0 to 10 of the query at month granularity.
			Salary.DataAccess.RuntimeInfo ri = new Salary.DataAccess.RuntimeInfo (context);
			Salary.Query.QueryExecutor exe = new Salary.Query.QueryExecutor (query,context,ri,Salary.Common.Time.TimeScope.TimeUnit.Month);
			Salary.Query.QueryResultCollection results = exe.Execute(context,0,10);
			// No result table or no rows means nothing to show; the client asks for "Init" again
			// after 30 seconds.
			if (results == null || results.Count ==0 || results[0].DataMatrix.Rows.Count==0)
			{
				helper.PutScript("window.setTimeout(\"__myAjax.Command('"+_key+"','Init','')\",30000)");
				return false;
			}

			Salary.Web.Query.PageFormat.Draw (results[0],container,false,ri,context,50);

			#region HtmlTable to read Data

			// Relies on Draw having placed an HtmlTable as the container's first control.
			HtmlTable table = (HtmlTable)container.Controls[0];
			table.CellPadding = 1;
			table.CellSpacing = 1;
			table.Border = 0;

			#endregion

			// Exactly 10 rows means the page may be full, so a "More" button is added; fewer rows
			// clear the flag so "More" does nothing.
			if (results[0].DataMatrix.Rows.Count == 10)
			{
				helper[_key+"_hasMore"] = 0;

				// panel more

				HtmlGenericControl  inner1 = new HtmlGenericControl("span"); 
				inner1.Attributes["onclick"] = "__myAjax.Command('"+_key+"','More','');";
				inner1.InnerText = "更多...";
				inner1.Attributes["class"] = "buttonU";
				container.Controls.Add(inner1);
			}
			else
			{
				helper[_key+"_hasMore"] = null;
			}

			return true;
		}
		private string _key;
		public string Key
		{
			set
			{
				_key = value;
			}
		}
		#endregion


	}
}
