/*
 * Accepts an XML document posted in the request body and stores it in the ASP.NET cache for thirty
 * seconds under a random key made of "XML" and a non-negative number. The key is written back as
 * the response, so a later request can fetch the document with it.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using System.Xml;
using System.Web.Caching;
using System.IO;

using Salary.Common.Context;


using Fetch.Common;
namespace Salary.Web.Common
{
	/// <summary>
	///		XMLAccept 中可用的摘要说明。
	/// </summary>
	public class XMLAccept : Fetch.Common.WebOutPut
	{
		private void Page_Load(object sender, System.EventArgs e)
		{
			byte[] bytes=new byte[4];
			using(System.Security.Cryptography.RandomNumberGenerator rng=System.Security.Cryptography.RandomNumberGenerator.Create())
			{
				rng.GetBytes(bytes);
			}
			// Masking with int.MaxValue clears the sign bit so the key never contains a minus
			// sign. For example, bytes read as -5 become 2147483643.
			int i=BitConverter.ToInt32(bytes,0) & int.MaxValue;
			XmlDocument d=new XmlDocument();
			// With no resolver, external references in the posted XML are not fetched while it
			// loads.
			d.XmlResolver=null;
			Stream input=Request.InputStream;
			d.Load(input);
			// The entry expires 30 seconds from now, with no sliding window.
			this.Cache.Insert("XML"+i.ToString(),d ,null,DateTime.Now.AddSeconds(30),TimeSpan.Zero);
			Writer.Append("XML"+i.ToString());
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
