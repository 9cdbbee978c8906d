/*
 * Hosts an AJAX panel for runtime parameters inside a page. Init creates a GUID key on first load
 * and restores it from ViewState on postbacks. It then builds a MyAjajHelper backed by a Temp
 * folder, marks simple mode, records any PreCondition argument on first load, and saves. The Info
 * setter stores a RuntimeInfo in the helper. The getter merges the stored Info, PreCondition and
 * inlist through RuntimeInfo.Compress. Page_Load emits a startup script that creates the client
 * MyAjax object with the helper's keyId and sends an Init command, so Init must have run first.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Fetch.Common;
using Fetch.WebControls;

using Salary.Common;
using Salary.Common.Context;
using Salary.Common.Time;
using Salary.DataAccess;
using Salary.UIP;

using Jordao.MasterPages;

namespace Salary.Web.Common.Runtime
{
    using System.Collections;

	/// <summary>
	///		RuntimeInfoModule 的摘要说明。
	/// </summary>
	public class RuntimeInfoModule : System.Web.UI.UserControl, IMyAjaxBeginCaller, ILeftControl
	{
	    /// <summary>
        /// 该AJAX控件的行为 Behind 页面 QueryString的名称
	    /// </summary>
        public string behindUrl
        {
            get
            {
                // Used in the startup script as the AJAX URL, with "?Command=" appended to it.
                return "/Common/Runtime/RuntimeInfoFormBehind.aspx";
            }
        }



        /// <summary>
        /// 该AJAX控件调用方的名称，该值必须与IMyAjaxCaller调用方类型名称相同
        /// </summary>
        public string CallerName
        {
            get
            {
                return "RuntimeInfoForm";
            }
        }



        /// <summary>
        /// 该AJAX控件的调用方面的唯一标识
        /// </summary>
        private Guid ajaxKey;
        /// <summary>
        /// Stays Guid.Empty until Init runs.
        /// </summary>
        public Guid AjaxKey
        {
            get
            {
                return this.ajaxKey;
            }
        }


        /// <summary>
        /// 获取文件下载的路径。文件为webRoot下的文件。
        /// </summary>
        /// <param name="srcfile">webRoot下的文件相对路径。</param>
        /// <param name="fname">文件下载是表现的名称。</param>
        /// <returns>文件在网站中的下载路径。</returns>
        /// <remarks>
        /// 该成员未实现。
        /// </remarks>
        public string FileDownloadUrl(string srcfile, string fname)
        {
            return null;
        }


        /// <summary>
        /// 把指定的字符串写到输出流中去。
        /// </summary>
        /// <param name="xml">要写入输出流的字符串。</param>
        /// <remarks>
        /// 该成员未实现。
        /// </remarks>
        public void Write(string xml)
        {
        }


        /// <summary>
        /// 获取缓存。
        /// </summary>
        /// <returns>缓存。</returns>
        public System.Web.Caching.Cache GetCache()
        {
            // Returns the cache of the hosting page, so entries are shared with that page's other
            // users of Page.Cache.
            return this.Page.Cache;
        }


        /// <summary>
        /// 获取命令的参数。
        /// </summary>
        /// <returns>命令的参数。</returns>
        public System.Collections.Specialized.NameValueCollection GetCommandParam()
        {
            // The page's own query string is handed over as the command parameters; nothing is
            // copied or filtered here.
            return this.Page.Request.QueryString;
        }


        /// <summary>
        /// 设置命令，该命令传递给Behind文件。
        /// </summary>
        /// <param name="cmd">要传递给Behind的命令。</param>
        public void SetCommand(string cmd)
        {
        }


        /// <summary>
        /// 取得RuntimeInfoModule里保存的运行时参数信息。
        /// </summary>
        public Salary.DataAccess.RuntimeInfo Info
        {
            set
            {
                // Calling Init here lets a host assign Info before calling Init. A second Init
                // call still builds a fresh helper.
                if(this.helper == null)
                {
                    Init();
                }
                // When no time scope is given, one is built from the current page context.
                if(value.Time == null)
                {
                    value.Time = new TimeScope(new WebContext(this.Page));
                }
                this.helper["Info"] = value;
                // Each assignment is saved at once, so a value set on first load is available to
                // later requests that rebuild the helper.
                this.helper.Save();
            }
            get
            {
                // The getter reads the helper directly, so Init must have been called on this
                // request. The "PreCondition" and "inlist" keys are not written in this class, so
                // Compress gets whatever the helper holds under them.
                return Salary.DataAccess.RuntimeInfo.Compress( 
                        (RuntimeInfo)this.helper["Info"],
                        (string)this.helper["PreCondition"],
                        (ArrayList)this.helper["inlist"],
                        new WebContext(this.Page));
            }
        }

        /// <summary>
        /// 初始化。
        /// 请在Page_Load里的首行执行该方法
        /// </summary>
        public void Init()
        {
            // A new key is made only on the first request. Postbacks reuse the ViewState copy, so
            // the key stays the same for the life of the page instance.
            if(!this.Page.IsPostBack)
            {
                this.ajaxKey = Guid.NewGuid();
                this.ViewState["ajaxKey"] = this.ajaxKey;
            }
            else
            {
                this.ajaxKey = (Guid)this.ViewState["ajaxKey"];
            }

            // The helper is rebuilt on every request. Its storage sits under the application's
            // Temp directory.
            this.helper = new MyAjajHelper(this,Salary.SystemFramework.ApplicationConfiguration.ApplicationFilePath+"\\Temp");
			// Must match the JavaScript variable name declared in the startup script below.
			this.helper.ClientControlID = "__RuntimeInfoModule_myAjax";

			this.helper["RuntimeInfoInSimpleMode"] = true;

            //在RuntimeInfo.ascx中设置、取得前置条件
            if (!this.Page.IsPostBack)
            {
                string preCondition;
                // WebViewBase pages supply arguments through GetArgument; other pages fall back to
                // the query string.
                if (this.Page is WebViewBase)
                {
                    preCondition = ((WebViewBase)this.Page).GetArgument("PreCondition");

                }
                else
                {
                    preCondition = this.Page.Request.QueryString["PreCondition"];
                }
                // The key is written only when the argument is present, so an absent PreCondition
                // leaves any earlier value untouched.
                if (preCondition != null)
                {
                    this.helper["PreConditionInCaller"] = preCondition;
                }
            }

            this.helper.Save();
        }

        /// <summary>
        /// Public so host pages can add their own keys and then call Save.
        /// </summary>
        public MyAjajHelper helper = null;

		private void Page_Load(object sender, System.EventArgs e)
		{
		    WebPowerTools.RegistScriptFile(this.Page,"/aspnet_client/Fetch/MyAjax.js");
			WebPowerTools.RegistCssFile(this.Page,"/css/button.css");
			WebPowerTools.RegistCssFile(this.Page,"/css/table.css");

			// Reads helper.keyId, so Init must have run earlier in the request. A host page's Load
			// runs before this control's Load, so calling Init there is in time.
			this.Page.RegisterStartupScript("RuntimeInfoModuleHelperKey",
				string.Format(
				@"
				<script>
					var __RuntimeInfoModule_myAjax=new MyAjax(""__RuntimeInfoModule_myAjax"");
					__RuntimeInfoModule_myAjax.url=""{0}?Command="";
					__RuntimeInfoModule_myAjax.myAjaxKey='" + this.helper.keyId + @"';__RuntimeInfoModule_myAjax.Command('Init','','正在加载数据，请稍侯...');</script>",
				this.behindUrl) );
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
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
