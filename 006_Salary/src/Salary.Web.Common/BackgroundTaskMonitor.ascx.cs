/*
 * Progress bar user control for a background task, identified by a Guid kept in view state. init
 * registers the progress bar stylesheet and a style block whose image URLs are rooted at the
 * application path. Once a task id is set, it also registers a script variable holding the id plus
 * the progress bar script. Left and Top position the control's main div.
 */
namespace Salary.Web.Common
{
	using System;
	using System.Drawing;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Fetch.Common;

	/// <summary>
	///		BackgroundTaskMonitor 的摘要说明。
	/// </summary>
	public class BackgroundTaskMonitor : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.Image Image1;
		protected System.Web.UI.WebControls.Image Image2;
		protected System.Web.UI.WebControls.Image Image3;
		protected System.Web.UI.WebControls.Image Image4;
		protected System.Web.UI.HtmlControls.HtmlGenericControl MainDiv;

		public Guid btaskId
		{
			get
			{
				// Guid.Empty stands for no task when nothing has been stored.
				if (this.ViewState["__btaskId"] == null)
					return Guid.Empty;
				return (Guid) this.ViewState["__btaskId"];
			}
			set
			{
				if(PowerTools.IsGuidString(value.ToString()))this.ViewState["__btaskId"] = value;
				else throw new Exception("类型不对,请确认是不是Guid!");
			}
		}

		private void Page_Load(object sender, System.EventArgs e)
		{
		}

		protected override void OnPreRender(EventArgs e) 
		{
			init();
			base.OnPreRender (e);
		}

		private void init()
		{
			Fetch.Common.WebPowerTools.RegistCssFile(this.Page,"/css/progressbar.css");
			string script;
			// init also runs from OnInit, before view state is loaded, so usually only the
			// PreRender call sees an id; the fixed block keys make the second registration of the
			// same block a no-op.
			if(this.btaskId!=Guid.Empty)
			{
				this.Page.RegisterClientScriptBlock("taskId","<script>var backgroundTaskId='"+btaskId.ToString()+"';</script>");
				Fetch.Common.WebPowerTools.RegistScriptFile(this.Page,"/scripts/progressbar.js");
			}
			// TrimEnd('/') avoids a double slash: an application path of "/" gives
			// /images/pgb_top.gif, and "/app" gives /app/images/pgb_top.gif.
			script = @"<style type=text/css>
.ProgressBarTopTD{BACKGROUND-IMAGE: url(" + this.Page.Request.ApplicationPath.TrimEnd('/') +@"/images/pgb_top.gif)}
.ProgressBarBottomTD{BACKGROUND-IMAGE: url(" + this.Page.Request.ApplicationPath.TrimEnd('/') + @"/images/pgb_bottom.gif)}
</style>";
			this.Page.RegisterClientScriptBlock("ProgerssBarCss",script);
		}
		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			this.init();
			base.OnInit(e);
		}
		
		/// <summary>
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		public string Left
		{
			get
			{
				return MainDiv.Style["Left"];
			}
			set
			{
				MainDiv.Style["Left"]=value;
			}
		}

		public string Top
		{
			get
			{
				return this.MainDiv.Style["Top"];
			}
			set
			{
				this.MainDiv.Style["Top"]=value;
			}
		}
	}
}
