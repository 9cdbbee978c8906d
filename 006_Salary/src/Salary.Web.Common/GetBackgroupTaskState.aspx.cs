/*
 * Returns a background task's state as XML for polling. A taskid query value that parses as a GUID
 * is looked up in BackgroundTaskContainer and its message document's root is written out. Any
 * other value, or none, gets a fixed document with State Empty and blank Percent, Messages and
 * Exception elements.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml;



using Salary.Common.Context;
using Salary.DataAccess;

using Fetch.Common;

using Salary.UIP;
using Salary;

namespace Salary.Web.Common
{
	/// <summary>
	/// GetBackgroupTaskState 的摘要说明
	/// </summary>
	[Jordao.MasterPages.NotMastered]
    public class GetBackgroupTaskState : WebOutPut
	{
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
            string taskid = Request.QueryString["taskid"];
            // Checked first so new Guid only gets well-formed input.
            if(PowerTools.IsGuidString(taskid))
            {
                XmlDocument doc = BackgroundTaskContainer.GetMsgAsXml(new Guid(taskid));
                this.Writer.Append(doc.DocumentElement.OuterXml);
            }
            else
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\"?><Root><State>Empty</State><Percent></Percent><Messages></Messages><Exception/></Root>");
                this.Writer.Append(doc.DocumentElement.OuterXml);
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

	}
}
