/*
 * Shows a calculation rule's description as indented lines and lets the user download it as a
 * tab-indented text file. On the first request Page_Load checks the RuleID query value and keeps
 * it in ViewState. GetDesc then loads the rule and asks a RuleExecutor for its description items,
 * and Draw renders them. On Save, GetDesc runs again and the items are written to a file under the
 * Temp folder. The FileInfo is put in Session under a new GUID, and a startup script points a
 * hidden iframe at the download page with that GUID.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Salary.SystemFramework;
using Salary.DataAccess;
using Salary.Common;
using Salary.Common.Context;
using Salary.Common.Time;
using Salary.Common.ExecuteInfo;
using Fetch.Common;
using Fetch.WebControls;
using Salary.Rule;
using Salary.Rule.Common;

namespace Salary.Web.Common
{
	/// <summary>
	///  计算方法记录的详细表达式。
	/// </summary>
	public class RuleDescripForm : System.Web.UI.Page
	{
        protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation1;
        protected Fetch.WebControls.ImageTextButton BtnSave;
        protected Fetch.WebControls.ImageTextButton BtnPrint;
        protected System.Web.UI.WebControls.Panel Panel1;
		private WebCommonDialog Dialog;
		/// <summary>
		/// Set only by GetDesc and not kept across requests, so BtnSave_Click must call GetDesc
		/// before it reads RuleName.
		/// </summary>
		private RuleData rule;

		private void Page_Load(object sender, System.EventArgs e)
		{
			Response.Cache.SetCacheability(HttpCacheability.NoCache);
			BtnSave.Click+=new EventHandler(BtnSave_Click);
			Dialog = new WebCommonDialog(this.Page);

			WebPowerTools.RegistRootPath(this.Page);

			if (!IsPostBack)
			{
				string ruleId = Request.QueryString["RuleID"];
				if(!PowerTools.IsGuidString(ruleId))
				{
					Dialog.ShowMessage("计算方法ID非法！");
					return;
				}
				
				// GetDesc reads the id from here rather than from the query string, so the Save
				// postback depends on this value.
				this.ViewState["RuleID"] = ruleId;

				ArrayList ar = GetDesc();
				Draw(ar);
			}
			
		}

		override protected void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}

		private void InitializeComponent()
		{
			this.Load += new System.EventHandler(this.Page_Load);
		}

		private ArrayList GetDesc()
		{
			string ruleId = (string)this.ViewState["RuleID"];
			// This RuleData only carries the Guid, and the loaded record replaces it a few lines
			// down.
			rule = new RuleData( new Guid(ruleId));
			WebContext context = new WebContext(this.Page);
			string wd = Request.QueryString["WorkingDate"];
			// A missing or empty WorkingDate falls back to the current date; otherwise the value
			// is parsed with the pattern yyyyMM.
			DateTime workingDate = (wd==string.Empty||wd==null)?TimeController.CurrentDate(context):Fetch.Common.DateFormat.Format(wd,"yyyyMM");

			rule = RuleDataAccess.GetRuleDataByID(rule.ID,context);

			RuntimeInfo runtimeInfo = new RuntimeInfo( this.Request.QueryString,context );
			ExceuteInformation info = ExceuteInformation.GenerateExceuteInformation(Guid.NewGuid().ToString(),context.Logon);

			RuleExecutor re = new RuleExecutor(rule,workingDate,runtimeInfo,context,info);
			ArrayList ar = re.Description();

			return ar;
		}

		private void Draw(ArrayList al)
		{
			if(al!=null)
			for(int i=0;i<al.Count;i++)
			{
				DescriptionItem item = (DescriptionItem)al[i];

				HtmlGenericControl span = new HtmlGenericControl("span");
				span.InnerText = item.desc;
				// Each depth level indents by 40px, so an item at deep 2 gets "80px".
				span.Style["padding-left"] = item.deep*40 + "px";
                span.Style["width"] = "100%";
				this.Panel1.Controls.Add(span);
			}
		}

		private void BtnSave_Click(object sender, EventArgs e)
		{
			ArrayList ar = GetDesc();
			if(ar!=null)
			{
		
				string fileName = ToFileName(rule.RuleName)+".txt";
				string fileFullName = ApplicationConfiguration.ApplicationFilePath + "\\Temp\\" + fileName;
				System.IO.FileInfo fi = new System.IO.FileInfo(fileFullName);

				// FileMode.Create overwrites an existing file, so rules whose sanitized names
				// match share one file.
				System.IO.StreamWriter sw = new System.IO.StreamWriter(fi.Open(System.IO.FileMode.Create,System.IO.FileAccess.Write));
				for(int i=0;i<ar.Count;i++)
				{
					DescriptionItem item = (DescriptionItem)ar[i];
					string blank = "";
					// Writes one tab per depth level, so an item at deep 3 is written as three
					// tabs followed by its text.
					for(int j=0;j<item.deep;j++)
					{
						blank+="\t";
					}
					blank+=item.desc;
					sw.WriteLine(blank);
				}
				sw.Close();

				Guid fileGuid = Guid.NewGuid();
				// The session key is "FileInfo" plus the GUID, and the same GUID is passed as the
				// key parameter in the URL below.
				Session["FileInfo"+fileGuid] = fi;

				string url = Request.ApplicationPath.TrimEnd('/') + "/Common/FileDownload.aspx?key=" + fileGuid;
			    if(fileName!="")
			    {
				    // Apostrophes become %27 because the URL is placed inside a single-quoted
				    // JavaScript string.
				    url = url + "&FileName=" + HttpUtility.UrlEncode(fileName).Replace("'", "%27");
			    }

			    // The iframe is created only if none with that id exists. Setting its src starts
			    // the download without leaving the page.
			    string script = @"<script>if(document.all('ifr_myajax_x')==null){window.document.body.insertAdjacentHTML('afterBegin', ""<iframe id='ifr_myajax_x' src='about:blank' style='display:none'></iframe>"")}document.all('ifr_myajax_x').src='"+url+@"'</script>";
			    this.Page.RegisterStartupScript("<down>",script);

				// Spans added in Draw are not rebuilt on postback, so the panel is drawn again
				// here.
				Draw(ar);
			}
		}

		/// <summary>
		/// Replaces every invalid file-name character with '_', so "A/B" becomes "A_B"; a null name
		/// yields "", giving the file name ".txt".
		/// </summary>
		private static string ToFileName(string name)
		{
			if(name==null)
			{
				return "";
			}
			foreach(char c in System.IO.Path.GetInvalidFileNameChars())
			{
				name = name.Replace(c,'_');
			}
			return name;
		}
	}
}
