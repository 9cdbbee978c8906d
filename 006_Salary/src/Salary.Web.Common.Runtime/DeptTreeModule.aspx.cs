/*
 * A department picker page. Page_Load builds a data context from the "server" value and binds a
 * DeptTree to the TVDept tree view. It then acts on the tree's expand or select command, loads
 * keyword lists and emits script that draws one button per keyword in Panel1. Clicking a keyword
 * puts its text in TxtDeptName and submits, and the postback rebinds the tree with a DeptTree
 * filtered by that text. Keywords come from an all-users KeyWord.xml and a per-login KeyWord.xml.
 * The Ajax methods AddChild and DeleteChild reload and rewrite the per-login file. The page also
 * renders each tree node itself through ITreeItemDrawer.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Fetch.Common;
using Fetch.WebControls;

using Salary.DataAccess;
using Salary.Common;
using Salary.Common.Context;
using Salary.Common.Field;
using Salary.Common.Time;
using Salary.Rule;
using System.Xml;
using System.IO;

using Fetch.WebControls;
using Fetch.Common;
using Salary.UIP;
using Microsoft.ApplicationBlocks.UIProcess;
using System.Text;
using Ajax;
using Jordao.MasterPages;

namespace Salary.Web.Common.Runtime
{
	/// <summary>
	/// DeptTree 的摘要说明。
	/// </summary>
	/// 
	[NotMastered]
	public class DeptTreeModule : System.Web.UI.Page,ITreeItemDrawer
	{
		protected Fetch.WebControls.TreeView TVDept;
		protected System.Web.UI.HtmlControls.HtmlInputHidden return_string;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected System.Web.UI.WebControls.TextBox TxtDeptName;
		/// <summary>
		/// Filled by InitialDoc with the value attribute of each keyword element. RegisterScript
		/// reads both arrays, so InitialDoc must run first.
		/// </summary>
		protected String[] UserKeyword;///用户部门选择框关键字
		protected String[] SysKeyword;///补充关键字
		private Fetch.Common.WebCommonDialog Dialog;
		/// <summary>
		/// Stays null when InitialDoc has just created the per-user file, because the new file is
		/// not loaded.
		/// </summary>
		private XmlDocument usrDoc = null;//用户关键字xml
		protected Fetch.WebControls.TextButton TextButton1;
		protected System.Web.UI.HtmlControls.HtmlInputHidden HidRootPath;
		/// <summary>
		/// Full path of the current login's KeyWord.xml, set by InitialDoc. AddChild and
		/// DeleteChild save to this path.
		/// </summary>
		private string usrPath;

		private void Page_Load(object sender, System.EventArgs e)
		{
			this.Response.Cache.SetCacheability(HttpCacheability.NoCache);

            Salary.Common.Context.Context Context;

            //初始化Context;
            string strServer;
            // The server value is read from the query string only on the first request and kept in
            // ViewState, so every postback reuses that first value.
            if (!this.IsPostBack)
            {
                strServer = this.Request.QueryString["server"];
                ViewState["Context"] = strServer;
            }
            else
            {
                strServer = (string)ViewState["Context"];
            }

            // A null or empty server value selects the plain WebContext. Any other value gets a
            // WebServerContext bound to that server.
            if (strServer != null && strServer != "")
                Context = new WebServerContext(this, strServer);
            else
                Context = new WebContext(this);
            //Context生成完毕


            HidRootPath.Value = HttpContext.Current.Request.ApplicationPath;
			DeptTree dept_tree=new DeptTree(Context);			
			this.TVDept.TextField=DeptFixDS.FLD_NAME;
			this.TVDept.KeyField=dept_tree.KeyField;			
			this.TVDept.DragAble=false;
			// The page is its own drawer, so Draw below supplies the text of every node.
			this.TVDept.Drawer=this;									
			// The first load opens node "0". On a postback with non-empty TxtDeptName, the tree is
			// rebuilt filtered by that text. An empty box, as set by the "全部" button, keeps the
			// unfiltered tree.
			if(!this.IsPostBack)
			{
				this.TVDept.OpenNode("0");
			}
			else if(this.TxtDeptName.Text!="")
			dept_tree=new DeptTree(Context,this.TxtDeptName.Text);
			this.TVDept.DataSource=dept_tree;
			
			// Commands are handled before DataBind, so a node status change from "expand" is in
			// place when the tree is bound.
			Command();
			this.TVDept.DataBind();
			// Registers this type with the Ajax library, so client script can call the AjaxMethod
			// members AddChild and DeleteChild.
			Ajax.Utility.RegisterTypeForAjax(typeof(DeptTreeModule));
			// InitialDoc runs before RegisterScript because the script is built from the
			// SysKeyword and UserKeyword arrays it fills.
			InitialDoc();
			RegisterScript();
			Dialog = new WebCommonDialog(this.Page);
		}

		private void Command()
		{
			DbTreeNode node=(DbTreeNode)TVDept.SelectNode1;
			// "expand" toggles the selected node. "select" copies the node's key into the
			// return_string hidden field and emits a call to the client function ppp(). Any other
			// command does nothing.
			switch(TVDept.Command)
			{
				case "expand":
					TVDept.ChangeNodeStatus();
					break;
				case "select":
					return_string.Value=node[TVDept.KeyField].ToString();
					this.Page.RegisterStartupScript("close","<Script>ppp();</script>");
					break;
				default:
					break;
			}
			
		}
/// <summary>
///以下都是部门选择框关键字处理
/// </summary>
		private void InitialDoc()
		{
			this.usrDoc = null;
			XmlDocument sysDoc = null;
			// The session must hold a LogonBase under "Logon". Its LoginName picks the per-user
			// folder.
			LogonBase lb = (LogonBase) this.Session["Logon"];
			string LoginName = lb.LoginName;
			string appPath = HttpContext.Current.Request.PhysicalApplicationPath;
			string userFile = appPath + @"../SalaryApplicationFiles/Documents_and_Settings/"+LoginName;
			usrPath = userFile + @"/KeyWord.xml";
			string sysPath = appPath + @"../SalaryApplicationFiles/Documents_and_Settings/All_Users/KeyWord.xml";
			
			FileInfo usrFile = new System.IO.FileInfo(usrPath);
			sysDoc = new XmlDocument();
			// The all-users file is always loaded. XmlDocument.Load throws if it is missing or is
			// not well-formed XML.
			sysDoc.Load(sysPath);
			int sysNodeCount = sysDoc.DocumentElement.ChildNodes.Count;
			int usrNodeCount = 0;

			if(!usrFile.Exists)
			{
				//创建目录
				if(!System.IO.Directory.Exists(userFile))
				{
					System.IO.Directory.CreateDirectory(userFile);
				}

				//创建文件写入默认关键字
				StreamWriter sr;
				// The file does not exist yet, so opening in append mode creates it. The three
				// lines form an empty gb2312 XML document with a UserKeywords root.
				sr = new StreamWriter(usrPath,true);
				sr.WriteLine("<?xml version=\"1.0\" encoding=\"gb2312\"?>");
				sr.WriteLine("<UserKeywords>");
				sr.WriteLine("</UserKeywords>");
				sr.Flush();
				sr.Close();
			}
			else
			{
				this.usrDoc = new XmlDocument();
				try
				{
					this.usrDoc.Load(usrPath);
				}
				catch(Exception err)
				{
					Dialog.ShowMessage(err.Message);
				}
				// After a successful load, the number of child nodes under the root sets the size
				// of UserKeyword.
				usrNodeCount = usrDoc.DocumentElement.ChildNodes.Count;
			}
			SysKeyword = new String[sysNodeCount];
			UserKeyword = new String[usrNodeCount];
			for(int i=0;i<sysNodeCount;i++)
			{
				// Every child node of the root is read as a keyword and is expected to carry a
				// value attribute. Comments or text nodes under the root would also be counted
				// here.
				SysKeyword[i] = ((XmlNode)sysDoc.DocumentElement.ChildNodes[i].Attributes["value"]).Value;
			}
			if(this.usrDoc!=null)
			{
				for(int i=0;i<usrNodeCount;i++)
				{
					UserKeyword[i] = ((XmlNode)usrDoc.DocumentElement.ChildNodes[i].Attributes["value"]).Value;
				}
			}
		}

		/// <summary>
		/// Emits an addButton function that runs on body load and fills Panel1. The panel gets a
		/// "全部" button that clears TxtDeptName and submits, then one submit button per system
		/// keyword. Each user keyword gets a submit button plus a × button that calls Delete with
		/// its index. Last come a text box and an "添加" button calling Add.
		/// </summary>
		private void RegisterScript()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("<script language='javascript'>\n");
			sb.Append("function addButton()\n");
			sb.Append("{\n");
			sb.Append("strBtn='<input type=\"button\" value=\"全部\" onclick=\"TxtDeptName.value=\\'\\';Form1.submit();\"/><BR>';\n");
			
			for(int i=0;i<SysKeyword.Length;i++)
			{
				sb.Append("strBtn +='<input type=\"button\" value=\"" + SysKeyword[i] + "\" onclick=\"TxtDeptName.value=\\'" + SysKeyword[i] + "\\';Form1.submit();\"/><BR>';\n");
			}

			for(int i=0;i<UserKeyword.Length;i++)
			{
				// The index passed to Delete is the keyword's position in UserKeyword, which
				// matches the child position DeleteChild removes. For example, the third user
				// keyword sends "2".
				string _i = Convert.ToString(i);
				sb.Append("strBtn +='<input type=\"button\" value=\"" + UserKeyword[i] + "\" onclick=\"TxtDeptName.value=\\'" + UserKeyword[i] + "\\';Form1.submit();\"/><input type=\"button\" value=\"×\" onclick=\"Delete(\\'"+_i+"\\') ;\"/><BR>';\n");
			}
			
			sb.Append("strBtn +='<BR><Div style=\"font-size:10pt\">添加关键字：<Div/>'; \n");
			sb.Append("strBtn +='<input type=\"text\" value=\"\" style=\"WIDTH: 75px\" id=\"addText\"/><input type=\"button\" value=\"添加\" onclick=\"Add(addText.value);\"/><BR>';\n");

			sb.Append("Panel1.innerHTML = strBtn ;\n");
			sb.Append("}\n");
			sb.Append("document.body.onload=addButton;\n ");
			sb.Append("</script>\n");
			RegisterStartupScript("addKey",sb.ToString());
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
			this.TextButton1.Click += new System.EventHandler(this.TextButton1_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		#region 实现 ITreeItemDrawer

		/// <summary>
		/// The getter always returns TVDept and the setter ignores the value given.
		/// </summary>
		public Fetch.WebControls.TreeView Tv
		{
			get
			{
				return TVDept;
			}
			set
			{
			}
		}

		/// <summary>
		/// Each node shows only its department name, trimmed and HTML-encoded, as a Literal inside
		/// the container the tree supplies.
		/// </summary>
		public void Draw(WebControl Container, Fetch.Common.TreeNode node)
		{
			Literal literal=new Literal();
			literal.Text=HttpUtility.HtmlEncode(((string)((DbTreeNode)node)[DataField.DeptName.FieldName]).Trim());
			Container.Controls.Add(literal);
		}
		#endregion		


		#region 响应部门关键字添加与删除信息
		/// <summary>
		/// Reloads the files first, so usrDoc and usrPath match the current session's login. It
		/// then appends a Keyword element and saves the whole document. Any exception makes it
		/// return false.
		/// </summary>
		[AjaxMethod(HttpSessionStateRequirement.Read)]
		public bool AddChild(string Key)
		{
			try
			{
				InitialDoc();
				System.Xml.XmlElement keyNode = CreateElemAtt(Key);
				usrDoc.DocumentElement.AppendChild(keyNode);
				usrDoc.Save(usrPath);
				return true;
			}
			catch
			{
				return false;
			}
		}
		/// <summary>
		/// Index is the zero-based string produced by RegisterScript. Non-numeric text makes
		/// Convert.ToInt32 throw, which returns false. Otherwise the child at that position is
		/// removed and the file saved.
		/// </summary>
		[AjaxMethod(HttpSessionStateRequirement.Read)]
		public bool DeleteChild(string Index)
		{			
			try
			{int i = Convert.ToInt32(Index);
				 InitialDoc();
				usrDoc.DocumentElement.RemoveChild(usrDoc.DocumentElement.ChildNodes[i]);
				usrDoc.Save(usrPath);
				return true;
			}
			catch
			{
				return false;
			}
		}

		

		/// <summary>
		/// Creates a Keyword element with a value attribute, the shape InitialDoc reads back. The
		/// element is not attached until the caller appends it.
		/// </summary>
		private System.Xml.XmlElement CreateElemAtt(string key)
		{
			XmlElement keyNode = usrDoc.CreateElement("Keyword");
			XmlAttribute keyAtt = usrDoc.CreateAttribute("value");
			keyAtt.Value = key;
			keyNode.SetAttributeNode(keyAtt);
			return keyNode;
		}

		#endregion

		/// <summary>
		/// Switches to MultiDeptTreeModule.aspx and forwards the server value kept in ViewState
		/// when it is non-empty.
		/// </summary>
		private void TextButton1_Click(object sender, System.EventArgs e)
		{
			string strServer = (string)ViewState["Context"];
			if (strServer != null && strServer != "")
			{
				Response.Redirect("MultiDeptTreeModule.aspx?server=" + strServer);
				return;
			}
			Response.Redirect("MultiDeptTreeModule.aspx");

		}


	}
}
