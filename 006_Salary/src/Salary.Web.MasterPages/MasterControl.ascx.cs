/*
 * Builds the shared frame around every page that uses this master control: it checks the session
 * logon, shows the user name, version and previous login details, builds the top menu, and merges
 * page-supplied list bar groups into the side list bar. MasterOnLoad runs the login check, labels
 * and menu setup, and PreRender then rebuilds the list bar. Items present when the page is first
 * built are tagged "Raw" so that DeAttechGroups never removes them. Page-supplied items are kept
 * only while the page still supplies them. Database and file errors in the informational parts are
 * swallowed so the page still renders.
 */
using System;
using System.Drawing;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Fetch.Common;
using System.Web.Security; 
using Salary.Common.Context;

using Salary.Common.Time;
using Salary.Menu; 
using Infragistics.WebUI.UltraWebListbar;
using Salary.Common;
using Salary.Common.InfragisticsCom;
using Salary.SystemFramework; 
using Salary.UIP;

namespace Salary.Web.MasterPages
{
	/// <summary>
	///		Salary.Web MasterControl 的摘要说明。
	/// </summary>
	public class MasterControl : Jordao.MasterPages.MasterControl
	{
		#region 基础类配置代码
		protected Jordao.MasterPages.MasterPlaceHolder MasterPlaceHolder1;
		protected System.Web.UI.WebControls.Image Image1;
		protected Infragistics.WebUI.UltraWebListbar.UltraWebListbar UltraWebListbar2;
		#endregion

		protected System.Web.UI.WebControls.Panel Panel1;
		protected System.Web.UI.WebControls.Label LblVersion;
		protected System.Web.UI.WebControls.Label LblMaster1;
		protected System.Web.UI.WebControls.Label LblCurrentTask1;
		protected System.Web.UI.WebControls.Label LblCurrentTask;
		protected System.Web.UI.WebControls.Label LblCurrentWorkingDate1;
	    protected Fetch.WebControls.WebMenu.WebMenu MasterPageTopMenu; 
	    protected Jordao.MasterPages.LeftPlaceHolder LeftHolder;
		protected Jordao.MasterPages.NeededPlaceHolder NeededHolder;
		protected System.Web.UI.WebControls.Label lblDiff;
		protected System.Web.UI.WebControls.Label LblLastLoginTime;
		protected System.Web.UI.WebControls.Label LblLastLoginIP;
		protected System.Web.UI.WebControls.Label LblMaster;
		protected System.Web.UI.WebControls.Label LblLastLoginTime_l;
		protected System.Web.UI.WebControls.Label LblLastLoginIP_l; 

		protected System.Web.UI.WebControls.Label LblCurrentWorkingDate;
		#region Web Form 设计器生成的代码

		protected override void OnInit(EventArgs e) {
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
		private void InitializeComponent() {    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Page_Load(object sender, System.EventArgs e)
		{
		}

		public override void MasterOnLoad(object sender, System.EventArgs e) {
			// Turns off caching so that a page shown after sign-out cannot be served again from a
			// cache.
			Response.Cache.SetCacheability(HttpCacheability.NoCache);
			WebPowerTools.RegistRootPath(this.Page);
			object	 obj = Session["Logon"] ;
			int     i; 
			// Tagging runs only on the first request, so only the items built from the control's
			// markup count as permanent. DeAttechGroups removes any untagged or differently tagged
			// item.
			if (!this.Page.IsPostBack) {
				LblCurrentWorkingDate.Text = DateFormat.Format(TimeController.CurrentDate(new Salary.Common.Context.WebContext(this.Page)),"yyyy年MM月");
				for (i = 0; i < this.UltraWebListbar2.Groups.Count; i++) {
					for (int j = 0; j<this.UltraWebListbar2.Groups[i].Items.Count; j++) {
						UltraWebListbar2.Groups[i].Items[j].Tag = "Raw";
					}
				}
			}
			string url ;   
			// A missing session logon ends forms authentication and sends the user to the login
			// page with a return path. For example, ApplicationPath "/Salary" gives
			// "/Salary/default.htm?ReturnUrl=..."; for root "/", TrimEnd leaves "" so the URL
			// starts "/default.htm". Redirect with true ends the response, so nothing below runs.
			if(obj==null) {
				System.Web.Security.FormsAuthentication.SignOut();
				url = Page.Request.ApplicationPath.TrimEnd('/') +"/default.htm?ReturnUrl=" + Request.Path;
				Page.Response.Redirect(url,true); 
				return;
			}
			Salary.Login.Logon user = (Salary.Login.Logon)obj;
			LblMaster.Text = user.RealName;
			try {
				WebContext versionContext = new WebContext(this.Page);
				// The label is shown only when the parameter row exists and is not DBNull; any
				// failure leaves the label as it was.
				object o = versionContext.ExecuteScalar("select parameter_value from ApplicationParameter where parameter_name='版本'"); 
				if(o!=null && o!=Convert.DBNull){
					this.LblVersion.Visible=true;
					this.LblVersion.Text="当前版本:"+o.ToString(); 
				}
				else {
					this.LblVersion.Visible = false; 
				}
			} catch {
			}
			try {     
				if(user["NetLogin"] !=null) {
					WebLogonContext ctx = new WebLogonContext();
					DataSet ds = new DataSet(); 
					int uid = (int)user["EmpID"];
					// Rows come newest first and at most two are taken, so row index 1 is the
					// login before the current one. The labels appear only when exactly two rows
					// come back, so a first-ever login shows nothing.
					string sql_dt = "SELECT login_date, login_ip FROM WebLogin_Log WHERE (uid = " + uid + ") ORDER BY login_date DESC LIMIT 2";
					System.Data.IDbCommand dt_cmd = ctx.GetCommand();
					dt_cmd.CommandText = sql_dt;
					ctx.db.Fill(dt_cmd,ds);  
					if(ds.Tables[0]!=null && ds.Tables[0].Rows.Count==2) {
						LblLastLoginTime_l.Visible = true;
						LblLastLoginTime.Visible = true;
						LblLastLoginIP_l.Visible = true;
						LblLastLoginIP.Visible = true;
						LblLastLoginTime.Text = ds.Tables[0].Rows[1]["login_date"].ToString();
						LblLastLoginIP.Text = ds.Tables[0].Rows[1]["login_ip"].ToString();
					
					}  
				}
			}catch {
			}
			
			// The top menu is built from the logged-on user, which the adapter uses for that
			// user's menu.
			Salary.Menu.Menu menu_helper = new Salary.Menu.Menu((Salary.Login.Logon)obj);
			WebMenuAdapter webAdapter = new WebMenuAdapter(menu_helper,MasterPageTopMenu);
			webAdapter.RootMenu();
			// Pages that supply list bar content can get their click handler attached here, but
			// only when they also return groups.
			if (this.Page is Salary.Common.InfragisticsCom.IListBarContenetProvider) {
				Salary.Common.InfragisticsCom.IListBarContenetProvider provider = (Salary.Common.InfragisticsCom.IListBarContenetProvider)this.Page;
				if (provider.ListbarGroups != null && provider.ItemClickedEventHandler != null) {
					this.UltraWebListbar2.ItemClicked += provider.ItemClickedEventHandler;
				}
			}
			WebContext context = new WebContext(this.Page);
			string hrsalary_pkg_version = "";
			try {
				// With no version parameter, the difference label is shown at once and the file
				// check is skipped.
				object o = context.ExecuteScalar("select parameter_value from ApplicationParameter where parameter_name='版本'"); 
				if(o!=null && o!=Convert.DBNull){   
					hrsalary_pkg_version = o.ToString().Trim();
				}  
				else {
					this.lblDiff.Visible=true; 
					return;
				}  
				string xmlPath = ApplicationConfiguration.ApplicationFilePath;
				xmlPath += "\\Update\\Log.txt";
				if(System.IO.File.Exists(xmlPath)) {
					using(System.IO.StreamReader  sr=System.IO.File.OpenText(xmlPath)) {
						string strLine="";
						string[] strversion = null; 
						// Only the last line of the update log matters; each line is split on '|'
						// and overwrites the previous result.
						while ((strLine=sr.ReadLine())!=null) { 
							strversion=strLine.Split('|');  
						}  
						// Field 1 of that last line is compared with the stored version. For
						// example, a last line "x|1.2|y" with parameter "1.2" leaves the label
						// hidden, while "x|1.3|y" shows it.
						if(strversion[1]!=hrsalary_pkg_version) {
							this.lblDiff.Visible=true; 
						} 
					}
				}
			}
			catch {
			}
		}

		public override void MasterOnPreRender(object sender, System.EventArgs e) {
			if (this.Page is Salary.Common.InfragisticsCom.IListBarContenetProvider) {
				// Removal must come before attaching, so that items left over from earlier
				// requests which the page no longer supplies are dropped before the current groups
				// are merged in.
				this.DeAttechGroups();
				this.AttechGroups();
				if (this.Page is WebViewBase) {
					string TaskName = ((WebViewBase)this.Page).GetArgument("TaskName");
					// GetArgument is compared with string.Empty; an empty task name hides both the
					// caption label and the value label.
					if (TaskName!=string.Empty) {
						LblCurrentTask.Text = TaskName;
					} else {
						LblCurrentTask1.Visible = false;
						LblCurrentTask.Visible = false;
					}
				} else {
					LblCurrentTask1.Visible = false;
					LblCurrentTask.Visible = false;
				}
			}
			base.MasterOnPreRender(sender, e);
		}

		#region 主母版页私有方法
		
		/// <summary>
		/// Removes non-permanent items that the page no longer supplies, matching first by group
		/// key and then by item key. It walks items from the end so that removing one does not
		/// shift the indexes still to be visited.
		/// </summary>
		private void DeAttechGroups() {
			Salary.Common.InfragisticsCom.IListBarContenetProvider PageContinaer = (Salary.Common.InfragisticsCom.IListBarContenetProvider)this.Page;
			Infragistics.WebUI.UltraWebListbar.Group[] gs = PageContinaer.ListbarGroups;
			foreach (Infragistics.WebUI.UltraWebListbar.Group g in this.UltraWebListbar2.Groups) {
				for (int k = g.Items.Count - 1; k >= 0; k--) {//遍历该组的所有项
					Infragistics.WebUI.UltraWebListbar.Item item = g.Items[k];
					// Items tagged "Raw" are kept, as are items whose Tag is a non-string object.
					// Only null tags and other string tags are candidates for removal.
					if (null == item.Tag || item.Tag is string && "Raw" != (string)item.Tag) {
						bool CanDelete = true;
						// If the page returns no groups, every candidate item is removed.
						if (gs != null) {
							for (int i = 0; i<gs.Length; i++) {//在传入的Group数组中找到同名学
								if (gs[i].Key == g.Key) {
									for (int j = 0; j < gs[i].Items.Count; j ++) { //比较在子item一级的比较。
										if (item.Key == gs[i].Items[j].Key) {
											CanDelete = false;
											break;
										}
									}
									if (!CanDelete) {
										break;
									}
								}
							}

						}
						if (CanDelete) {
							g.Items.Remove(item);
						}
					}
				}
			}
		}


		/// <summary>
		/// Merges the page's groups into the list bar by key. Items in an existing group are
		/// replaced when their key matches and appended otherwise. Unknown groups are added whole,
		/// styled like the first existing group, so the list bar must already hold at least one
		/// group.
		/// </summary>
		private void AttechGroups() {
			Salary.Common.InfragisticsCom.IListBarContenetProvider PageContinaer = (Salary.Common.InfragisticsCom.IListBarContenetProvider)this.Page;
			if (LeftHolder.Controls.Count>0) {
				//只要是带有侧面模版页的页面都折叠导航条，以保证IE6不出现滚动条
				for (int i = 0; i<this.UltraWebListbar2.Groups.Count; i++) {
					this.UltraWebListbar2.Groups[i].Expanded = false;
				}
			}
			Infragistics.WebUI.UltraWebListbar.Group[] gs = PageContinaer.ListbarGroups;
			if (gs == null) {
				return;
			}
			for (int i = 0; i<gs.Length; i++) {//遍历传入的组i
				// The page's own groups are collapsed only on the first request, so an expand
				// state chosen by the user survives postbacks.
				if (LeftHolder.Controls.Count>0 && !this.Page.IsPostBack) {
					gs[i].Expanded = false;
				}
				Infragistics.WebUI.UltraWebListbar.Group newOne = null;
				for (int j = 0; j<this.UltraWebListbar2.Groups.Count; j++) {
					if (this.UltraWebListbar2.Groups[j].Key==gs[i].Key) {
						newOne = this.UltraWebListbar2.Groups[j];
						break;
					}
				}
				if (newOne!=null) {
					for (int j = 0; j<gs[i].Items.Count; j++) { 
						int m = 0;
						for (m = 0; m<newOne.Items.Count; m ++) {
							if (gs[i].Items[j].Key==newOne.Items[m].Key) {
								// A replaced item is re-tagged "Raw", which makes it permanent for
								// later DeAttechGroups passes. Appended items keep their own tag
								// and can be removed once the page stops supplying them.
								newOne.Items[m] = gs[i].Items[j];
								newOne.Items[m].Tag = "Raw"; 
								break;
							}
						}
						// When the inner loop runs to the end without a match, m equals the item
						// count, so the item is new to this group.
						if (m == newOne.Items.Count) {
							newOne.Items.Add(gs[i].Items[j]);
						}
					}
				} else {
					newOne = this.UltraWebListbar2.Groups.Add(gs[i]);
					newOne.ItemIconStyle = UltraWebListbar2.Groups[0].ItemIconStyle;
					newOne.TextAlign = UltraWebListbar2.Groups[0].TextAlign;
					newOne.ItemAlign = UltraWebListbar2.Groups[0].ItemAlign;
					newOne.ItemIconStyle = UltraWebListbar2.Groups[0].ItemIconStyle;
				}
			}
			if (PageContinaer.ItemClickedEventHandler != null) {
				this.UltraWebListbar2.ItemClicked += PageContinaer.ItemClickedEventHandler;
				}
		}
		#endregion
	}
}
