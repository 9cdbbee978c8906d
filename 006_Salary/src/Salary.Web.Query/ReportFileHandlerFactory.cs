/*
 * Serves each request routed to this factory with the FileDownload.aspx page under the application
 * root, after turning off response caching.
 */
using System.Web;
using WebApp.Web.Compilation.Runtime;
using Salary.SystemFramework;

namespace Salary.Web.Query
{
	/// <summary>
	/// 文件下载处理器工程类
	/// </summary>
    public class ReportFileHandlerFactory : IHttpHandlerFactory 
    {        

        public void ReleaseHandler(IHttpHandler handler)
        {            
        }

        public IHttpHandler GetHandler(  HttpContext context, string requestType, string url, string pathTranslated)
        {
            context.Response.Cache.SetCacheability(HttpCacheability.NoCache);            
            return CompiledControlManager.LoadPage(context, requestType, url, ApplicationConfiguration.AppRoot + "\\Common\\FileDownload.aspx");
        }

    }
}
