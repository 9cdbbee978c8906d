/*
 * Hosts the expression editor in its own pop-up page. The opener leaves a Triplet in session,
 * under the key named by the SessionKey query value, holding the expression, keyword rows and
 * expression style. On first load the page takes that entry, fills the editor and shows it. OK
 * returns the edited expression as the window's returnValue, and Cancel returns 'Cancel'.
 */
using System;
using System.Web;
using System.Web.UI;
using Salary.Common.Expression;
using Fetch.Common;

namespace Salary.Web.Common.Expression
{
	/// <summary>
	/// ExpressionEditorForm 的摘要说明。
	/// </summary>
	public class ExpressionEditorForm : System.Web.UI.Page
	{
		//表达式编辑器控件
		protected ExpressionEditor ExpressionEditor1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			Response.Cache.SetCacheability(HttpCacheability.NoCache);

			// Attached on every load, so OK and Cancel raised during postback events reach this
			// page.
			this.ExpressionEditor1.OK+=new EventHandler(ExpressionEditor1_OK);
			this.ExpressionEditor1.CANCEL+=new EventHandler(ExpressionEditor1_CANCEL);



			if(!this.IsPostBack)
			{
				string SessionKey=Request.QueryString["SessionKey"];
				if(SessionKey==null || SessionKey=="")
				{
					// No key closes with an empty returnValue; a key with no session entry closes
					// with 'Cancel'.
					this.RegisterStartupScript("Close","<script>returnValue='';window.close();</script>");
					return;
				}
				object o=this.Session[SessionKey];

				if(o==null)
				{
					this.RegisterStartupScript("Close","<script>returnValue='Cancel';window.close();</script>");
					return;
				}
				string exp=(string)((Triplet)o).First;

				NameValueCollection  RowCollection=(NameValueCollection)((Triplet)o).Second;

				ExpressionStyle ExpressionStyle=(ExpressionStyle)((Triplet)o).Third;
				// Removed after reading, so each session entry serves a single opening of the
				// dialog.
				this.Session.Remove(SessionKey);



				//填写字段列表
				for(int i=0;i<RowCollection.Count;i++)
				{
					ExpressionEditor1.InsertKeyword(i,RowCollection[i]);
				}
				this.ExpressionEditor1.BindKeywords();

				// The style is set before Expression because that setter translates the text with
				// the current style.
				ExpressionEditor1.ExpressionStyle=ExpressionStyle;
				ExpressionEditor1.Expression=exp;
				ExpressionEditor1.Show();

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

		private void ExpressionEditor1_OK(object sender, EventArgs e)
		{
			// Encoding keeps quotes and line breaks in the expression from ending the script
			// string.
			string HtmlJavascript="<script>returnValue='"+HttpUtility.JavaScriptStringEncode(this.ExpressionEditor1.Expression)+"';window.close();</script>";
			this.RegisterStartupScript("Close",HtmlJavascript);
		}

		private void ExpressionEditor1_CANCEL(object sender, EventArgs e)
		{
			this.RegisterStartupScript("Close","<script>returnValue='Cancel';window.close();</script>");
		}



	}
}
