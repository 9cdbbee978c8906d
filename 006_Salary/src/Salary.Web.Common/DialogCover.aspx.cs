/*
 * Loads the page named by the url query value into the CustomPage element through a startup
 * script, passing the whole query string along. Only relative or http/https URLs are accepted, and
 * the URL is escaped before it goes into the script's string literal.
 */
namespace Salary.Web.Common
{
	using System;
	using System.Web;

	/// <summary>
	/// DialogCover 的摘要说明。
	/// </summary>
	[Jordao.MasterPages.NotMastered]
	public class DialogCover : System.Web.UI.Page
	{
		private void Page_Load(object sender, System.EventArgs e)
		{
			string url=Request.QueryString["url"];
			if(!IsPageUrl(url))
				return;
			this.Page.RegisterStartupScript("pp1","<Script>document.all.CustomPage.src='"+JsEncode(url+"?"+Request.QueryString.ToString())+"';</Script>");
		}

		private static bool IsPageUrl(string url)
		{
			if(url==null)
				return true;
			int colon=url.IndexOf(':');
			// A '/', '?' or '#' before the first colon also means a relative URL: in "a/b:c" the
			// slash at 1 comes before the colon at 3.
			if(colon<0)
				return true;
			int delimiter=url.IndexOfAny(new char[]{'/','?','#'});
			if(delimiter>=0 && delimiter<colon)
				return true;
			string scheme=url.Substring(0,colon).ToLower();
			return scheme=="http" || scheme=="https";
		}

		private static string JsEncode(string value)
		{
			System.Text.StringBuilder sb=new System.Text.StringBuilder();
			foreach(char c in value)
			{
				if((c<128 && char.IsLetterOrDigit(c)) || "/?&=.-_%:#+,;~".IndexOf(c)>=0)
					sb.Append(c);
				else
					sb.Append("\\u").Append(((int)c).ToString("x4"));
			}
			return sb.ToString();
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
