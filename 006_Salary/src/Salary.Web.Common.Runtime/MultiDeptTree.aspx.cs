/*
 * Serves a popup page for choosing several departments from a tree and for keeping a list of
 * quick-filter keywords. The selection is carried between postbacks as a string in ViewState and
 * rebuilt into a DeptSelection on every request. Page_Load sets up the tree, runs the posted tree
 * command against that selection, and then binds the tree. Binding calls back into Draw once per
 * node, and Draw renders a clickable glyph that posts the next command. Keyword buttons come from
 * a system KeyWord.xml merged with a per-user copy, and two Ajax methods append entries to the
 * user file or remove them from it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.Security.AntiXss;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml ;
using Salary.Web;
using Salary.Web.Common;
using Salary.Common;
using Salary.Common.Context;
using Salary.DataAccess;
using Salary.SystemFramework;
using Fetch.Common;
using Fetch.WebControls;
using Fetch.WebControls.WebMenu;


namespace Salary.Web.Common.Runtime
{
	using Jordao.MasterPages;

	[
	NotMastered
	]
	public class MultiDeptTreeModule : System.Web.UI.Page,ITreeItemDrawer
	{
		protected Fetch.WebControls.TreeView TVDept ;
		protected System.Web.UI.HtmlControls.HtmlInputHidden return_string;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected System.Web.UI.WebControls.TextBox TxtDeptName;
		/// <summary>
		/// Serialized department selection. The getter reads ViewState only once per request and
		/// caches the result in _dsstr. The setter writes both places, so the new value survives
		/// the next postback.
		/// </summary>
		string DSstr
		{
			get 
			{
				if ( _dsstr == null ) 
					_dsstr = (string)this.ViewState["DeptSelection"];
				return _dsstr;
			}
			set 
			{
				_dsstr = value;
				this.ViewState ["DeptSelection"] = value;
			}
		}
		private string _dsstr = null;
		protected string[]  UserKeyword ;
		protected string[]  SysKeyword	 ;
		WebCommonDialog Dialog;
		/// <summary>
		/// Order matters here: Command must run before DataBind so that Draw sees the updated
		/// selection, and InitialDoc must run before RegisterScript because the script is built
		/// from the keyword arrays.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			Context context ;
			string server ;
			//初始化
			if( !Page.IsPostBack )
			{
				// The optional server name is read from the query string only on the first request
				// and kept in ViewState, so postbacks keep using the same context.
				server = Page.Request.QueryString["server"] ;
				this.ViewState ["Context"] = server ;
			}
			else
				server = (string)this.ViewState ["Context"] ;
			if( server!=null && server != "" )
				context = new WebServerContext( this,server ) ;
			else
				context = new WebContext( this ) ;
			DeptTree tree = new DeptTree( context );
			Response.Cache.SetCacheability(System.Web.HttpCacheability.NoCache);
			TVDept.TextField = DeptFixDS.FLD_NAME ;
			TVDept.KeyField = tree.KeyField ;
			TVDept.DragAble = false ;
			TVDept.Drawer = this ;

			if(!Page.IsPostBack )
			{
					//打开根节点
				this.DSstr = Request.QueryString["Value"];
				TVDept.OpenNode("0");
				this.DS = new DeptSelection(this.DSstr,context);
				for (int i = 0; i < this.DS.AllDepts.Length ; i++)
					TVDept.OpenNode(this.DS.AllDepts[i].ToString());
			}
			else
			{
				// On postback a non-empty name filter replaces the full tree with a tree filtered
				// by that text. An empty box keeps the full tree.
				if(TxtDeptName.Text!="")
					tree = new DeptTree( context,TxtDeptName.Text);
				//取部门树、选中部门列表
				this.DS = new DeptSelection(this.DSstr,context);
			}
			TVDept.DataSource = tree ;
			Command();
			TVDept.DataBind();
			Ajax.Utility.RegisterTypeForAjax (typeof (MultiDeptTreeModule));
			this.Dialog = new WebCommonDialog(this.Page);
			InitialDoc();
			this.RegisterScript();
		}
		#region 命令
		void Command()
		{
			// Every case except "expand" reads dept_id from the selected node, so those commands
			// expect a node to be selected.
			DbTreeNode node = (DbTreeNode)TVDept.SelectNode1;
			// Each add or remove case builds a DeptSelectItem for the selected department with a
			// mode character and applies it to DS. The result is then serialized into DSstr, so it
			// survives the postback, and into return_string, so the client can read it.
			switch( TVDept.Command )
			{
				case "expand":
					TVDept.ChangeNodeStatus();
					break;
				case  "addall":
					//用管道线传给值
					this.return_string.Value = this.DS.ToString();
					DeptSelectItem sel = new Salary.DataAccess.DeptSelectItem(Convert.ToInt32(node.valObject["dept_id"]),"*");
					DS.AddDept( sel );
					this.DSstr = DS.ToString();
					this.return_string.Value = this.DSstr;
					break;
				case "addself":
					//用管道线传给值
					this.return_string.Value = this.DS.ToString();
					DeptSelectItem sel1 = new Salary.DataAccess.DeptSelectItem(Convert.ToInt32(node.valObject["dept_id"]),"+");
					DS.AddDept( sel1 );
					this.DSstr = DS.ToString();
					this.return_string.Value = this.DSstr;
					break;
				case "rmself":
					//用管道线传给值
					this.return_string.Value = this.DS.ToString();
					DeptSelectItem sel2 = new Salary.DataAccess.DeptSelectItem(Convert.ToInt32(node.valObject["dept_id"]),"-");
					DS.AddDept( sel2 );
					this.DSstr = DS.ToString();
					this.return_string.Value = this.DSstr;
					break;
				case "rmall":
					DeptSelectItem sel3 = new Salary.DataAccess.DeptSelectItem(Convert.ToInt32(node.valObject["dept_id"]),"/");
					DS.AddDept( sel3 );
					this.DSstr = DS.ToString();
					this.return_string.Value = this.DSstr;
					break;
				case "clear":
					this.return_string.Value = this.DS.ToString();
					DeptSelectItem sel4 = new Salary.DataAccess.DeptSelectItem(Convert.ToInt32(node.valObject["dept_id"]),"-");
					// The selection string from before the removal is kept in ViewState["DS"].
					ViewState["DS"] = this.DS.ToString();
					DS.RemoveDept( sel4 );
					this.DSstr = DS.ToString();
					this.return_string.Value = this.DSstr;
					break;
                    
				case "clearall":
					this.return_string.Value = this.DS.ToString();
					DeptSelectItem sel6 = new Salary.DataAccess.DeptSelectItem(Convert.ToInt32(node.valObject["dept_id"]),"-");
					ViewState["DS"] = this.DS.ToString();
					DS.RemoveSons( sel6);
					this.DSstr = DS.ToString();
					this.return_string.Value = this.DSstr;
					break;

			}
		}
		#endregion
		#region KeyWord操作
		/// <summary>
		/// Loads keyword text into SysKeyword and UserKeyword from the value attribute of each
		/// child of the two XML roots. It also sets usrDoc and usrPath, which the Ajax methods
		/// depend on. It reads Session["Logon"], so it needs session state.
		/// </summary>
		private void InitialDoc()
		{
			usrDoc = null ;//定义KeyWord.xml文档（用户定制文件的）
			XmlDocument doc = null ;//定义KeyWord.xml文档（系统默认的）

			LogonBase logon = (LogonBase)Session["Logon"];
			string UserName = logon.LoginName ;
			usrPath = ApplicationConfiguration.GetResourceFileName(UserName,"KeyWord.xml");  
			string SysPath = ApplicationConfiguration.GetResourceFileName("KeyWord.xml");
			System.IO.FileInfo usrfi = new System.IO.FileInfo(usrPath);
			doc = new XmlDocument();
			doc.Load(SysPath);
			// 得到系统的子节点数目
			int sysNodeC = doc.DocumentElement.ChildNodes.Count;
			XmlNode SRoot = doc.DocumentElement;
			// 得到用户定义个性化文件的子节点数目
			int usrNodeC =0;
			// A missing user file is created with an empty UserKeywords root. In that case usrDoc
			// stays null and UserKeyword ends up with zero entries on this request.
			if (usrfi.Exists==false)
			{
				System.IO.StreamWriter sw = new System.IO.StreamWriter(usrPath,true);//此处路径可以是动态的...
				sw.WriteLine("<?xml version=\"1.0\" encoding=\"gb2312\"?>");
				sw.WriteLine("<UserKeywords>");
				sw.WriteLine("</UserKeywords>");
				sw.Flush();
				sw.Close();
			}
			else
			{
				usrDoc = new XmlDocument();
				try
				{
					usrDoc.Load(usrPath);
					usrNodeC = usrDoc.DocumentElement.ChildNodes.Count;
				}
				catch(Exception ex)
				{
					usrDoc = null;
					Dialog.ShowMessage(ex.Message);
				}
			}
			this.SysKeyword = new string[sysNodeC];
			this.UserKeyword = new string[usrNodeC];

			for (int  i=0;i<sysNodeC;i++ )//初始化系统默认的关键字
			{
				XmlNode xx = SRoot.ChildNodes[i];
				this.SysKeyword[i] = xx.Attributes["value"].Value;
			}
			if (usrDoc!=null)
			{
				XmlNode Uroot = usrDoc.DocumentElement;
				//初始化用户定制的关键字
				for (int j=0;j<usrNodeC;j++)
				{
					XmlNode yy = Uroot.ChildNodes[j];
					this.UserKeyword[j]  = yy.Attributes["value"].Value;
				}
			}

		}
		/// <summary>
		/// Builds a startup script that fills Panel1 on body load. The first button clears the
		/// filter and resubmits. Each keyword button writes its text into TxtDeptName and submits,
		/// and each user keyword also gets a × button. The panel ends with a box for adding a
		/// keyword.
		/// </summary>
		private void RegisterScript()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("<script language='javascript'>\n");
			sb.Append("function addButton()\n");
			sb.Append("{\n");
			sb.Append("strBtn='<input type=\"button\" value=\"全部\" onclick=\"TxtDeptName.value=\\'\\';Form1.submit();\"/><BR>';\n");
			int i ;
			for(i=0;i<this.SysKeyword.Length;i++)
			{
				sb.Append("strBtn +='<input type=\"button\" value=\""+ScriptAttributeText(this.SysKeyword[i])+"\" onclick=\"TxtDeptName.value=\\'"+ScriptHandlerText(this.SysKeyword[i])+"\\';Form1.submit();\"/><BR>';\n");
			}
			int j ;
			for(j =0;j<this.UserKeyword.Length;j++)
			{ 
				// The index passed to Delete is the keyword's position in UserKeyword, which
				// follows the child order of the user XML root that DeleteChild indexes.
				string index = Convert.ToString(j);
				sb.Append("strBtn +='<input type=\"button\" value=\""+ScriptAttributeText(this.UserKeyword[j])+"\" onclick=\"TxtDeptName.value=\\'"+ ScriptHandlerText(this.UserKeyword[j]) +"\\';Form1.submit();\"/><input type=\"button\" value=\"×\" onclick=\"Delete(\\'"+ index +"\\') ;\"/><BR>';\n");
			}
			sb.Append("strBtn +='<BR><Div style=\"font-size:10pt\">添加关键字：<Div/>'; \n" );//此处相当于我插入标题
			sb.Append("strBtn +='<input type=\"text\" value=\"\" style=\"WIDTH: 75px\" id=\"addText\"/><input type=\"button\" value=\"添加\" onclick=\"Add(addText.value);\"/><BR>';\n");
			sb.Append("Panel1.innerHTML = strBtn ;\n");
			sb.Append("}\n");
			sb.Append("document.body.onload=addButton;\n ");

			sb.Append("</script>\n");
				RegisterStartupScript("addKey",sb.ToString());
		}
		// 文本放入脚本字符串中的 HTML 属性值
		private static string ScriptAttributeText(string text)
		{
			// The text ends up as an HTML attribute value inside a single-quoted JavaScript
			// literal that becomes innerHTML. It is therefore attribute-encoded first and then
			// escaped for the literal.
			return HttpUtility.JavaScriptStringEncode(HttpUtility.HtmlAttributeEncode(text));
		}
		// 文本放入脚本字符串中 onclick 属性里的脚本字符串
		private static string ScriptHandlerText(string text)
		{
			// Here the text sits in a script string inside an onclick attribute inside the outer
			// literal. It is therefore encoded three times, innermost context first.
			return HttpUtility.JavaScriptStringEncode(HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(text)));
		}
		#endregion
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
			this.Load+=new System.EventHandler(this.Page_Load);
		}
		#endregion
		#region ITreeItemDrawer 成员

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
		/// Rebuilt from DSstr on every request in Page_Load. Draw and Command both read it.
		/// </summary>
		private DeptSelection DS;

		/// <summary>
		/// Called for each bound node. The label is the HTML-encoded name followed by the id in
		/// brackets. The code from ContainDept picks the WingDings 2 glyph, its colour and the
		/// command that a click posts.
		/// </summary>
		public void Draw(System.Web.UI.WebControls.WebControl Container, Fetch.Common.TreeNode node)
		{
			int dept_id = (int)((System.Data.DataRow)node.valObject)["dept_id"];
			string dept_name = HttpUtility.HtmlEncode((string)((System.Data.DataRow)node.valObject)["dept_name"]);
			int id = DS.ContainDept(dept_id) ;
			System.Web.UI.HtmlControls.HtmlGenericControl font;
			System.Web.UI.HtmlControls.HtmlGenericControl span;
			font = new HtmlGenericControl("font");
			font.Attributes.Add("face","WingDings 2");
			font.Attributes.Add("style","FONT-WEIGHT:normal; FONT-SIZE: medium");
			Literal lit;
			switch( id )
			{
				case 0:
					lit = new Literal();
					lit.Text = "Q";
					font.Controls.Add( lit );		
				
					lit = new Literal();
					lit.Text = string.Concat(dept_name,"(",dept_id,")");

					span = new HtmlGenericControl("span");
					span.Controls.Add( font );
					// The click stores this dept_id in the tree's Select1 field, sets the command
					// and submits. cancelBubble keeps the click from also reaching the enclosing
					// node element.
					span.Attributes["onclick"] = "Form1."+Tv.ClientID+"_Select1.value='"+dept_id+"'; TVDept_Command.value='Clear';Form1.submit();event.cancelBubble=true;";
					Container.Controls.Add( span );
					Container.Controls.Add( lit );
					break;
				// Codes 4 and 3 share the AddAll command and the DarkGray colour but draw
				// different glyphs.
				case 4:
					font.Attributes.Add("color","DarkGray");

					lit = new Literal();
					lit.Text = "Q";
					font.Controls.Add( lit );		

					lit = new Literal();
					lit.Text = string.Concat(dept_name,"(",dept_id,")");
					span = new HtmlGenericControl("span");
					span.Controls.Add( font );
					span.Attributes["onclick"] = "Form1."+Tv.ClientID+"_Select1.value='"+dept_id+"'; TVDept_Command.value='AddAll';Form1.submit();event.cancelBubble=true;";
					Container.Controls.Add( span );
					Container.Controls.Add( lit );
					break;
				case 1:
					lit = new Literal();
					lit.Text = "R";
					font.Controls.Add( lit );		

					lit = new Literal();
					lit.Text = string.Concat(dept_name,"(",dept_id,")");
					span = new HtmlGenericControl("span");
					span.Controls.Add( font );
					span.Attributes["onclick"] = "Form1."+Tv.ClientID+"_Select1.value='"+dept_id+"'; TVDept_Command.value='RmAll';Form1.submit();event.cancelBubble=true;";
					
					Container.Controls.Add( span );
					Container.Controls.Add( lit );
					break;
				// Codes 7 and 2 both post AddSelf, and 5 and 6 both post RmSelf. In each pair the
				// code that adds DimGray is the only difference.
				case 7:
					font.Attributes.Add("color","DimGray");
					lit = new Literal();
					lit.Text = "P";
					font.Controls.Add( lit );		
					
					lit = new Literal();
					lit.Text = string.Concat(dept_name,"(",dept_id,")");
					span = new HtmlGenericControl("span");
					span.Controls.Add( font );
					span.Attributes["onclick"] = "Form1."+Tv.ClientID+"_Select1.value='"+dept_id+"'; TVDept_Command.value='AddSelf';Form1.submit();event.cancelBubble=true;";
					Container.Controls.Add( span );
					Container.Controls.Add( lit );
					break;
				case 2:
					lit = new Literal();
					lit.Text = "P";
					font.Controls.Add( lit );		
					
					lit = new Literal();
					lit.Text = string.Concat(dept_name,"(",dept_id,")");
					span = new HtmlGenericControl("span");
					span.Controls.Add( font );
					span.Attributes["onclick"] = "Form1."+Tv.ClientID+"_Select1.value='"+dept_id+"'; TVDept_Command.value='AddSelf';Form1.submit();event.cancelBubble=true;";
					Container.Controls.Add( span );
					Container.Controls.Add( lit );
					break;
				case 5:
					lit = new Literal();
					lit.Text = "O";
					font.Controls.Add( lit );		

					lit = new Literal();
					lit.Text = string.Concat(dept_name,"(",dept_id,")");

					span = new HtmlGenericControl("span");
					span.Controls.Add( font );
					span.Attributes["onclick"] = "Form1."+Tv.ClientID+"_Select1.value='"+dept_id+"'; TVDept_Command.value='RmSelf';Form1.submit();event.cancelBubble=true;";

					Container.Controls.Add( span );
					Container.Controls.Add( lit );
					break;
				case 6:
					font.Attributes.Add("color","DimGray");
					lit = new Literal();
					lit.Text = "O";
					font.Controls.Add( lit );		

					lit = new Literal();
					lit.Text = string.Concat(dept_name,"(",dept_id,")");

					span = new HtmlGenericControl("span");
					span.Controls.Add( font );
					span.Attributes["onclick"] = "Form1."+Tv.ClientID+"_Select1.value='"+dept_id+"'; TVDept_Command.value='RmSelf';Form1.submit();event.cancelBubble=true;";

					Container.Controls.Add( span );
					Container.Controls.Add( lit );
					break;
				case 3:
					font.Attributes.Add("color","DarkGray");
					lit = new Literal();
					lit.Text = "R";
					font.Controls.Add( lit );		

					lit = new Literal();
					lit.Text = string.Concat(dept_name,"(",dept_id,")");
					span = new HtmlGenericControl("span");
					span.Controls.Add( font );
					span.Attributes["onclick"] = "Form1."+Tv.ClientID+"_Select1.value='"+dept_id+"'; TVDept_Command.value='AddAll';Form1.submit();event.cancelBubble=true;";
					Container.Controls.Add( span );
					Container.Controls.Add( lit );
					break;			

			}




		}

		#endregion
		#region 方法
		
		[ Ajax.AjaxMethod(Ajax.HttpSessionStateRequirement.Read) ] 
		public bool AddChild(string Key)
		{
			try
			{
				InitialDoc();
				XmlElement el = CreateElemAtt(Key);
				usrDoc.DocumentElement.AppendChild(el);
				usrDoc.Save(this.usrPath);
				return true;
			}
			catch
			{
				return false;
			}
		}
		[ Ajax.AjaxMethod(Ajax.HttpSessionStateRequirement.Read) ] 
		public bool DeleteChild(string Index)
		{
			try
			{
				// Index is a position among the children of the user root element. A non-numeric
				// value makes Convert.ToInt32 throw, and the method then returns false.
				int a = Convert.ToInt32(Index);
				InitialDoc();
				usrDoc.DocumentElement.RemoveChild(usrDoc.DocumentElement.ChildNodes[a]);
				usrDoc.Save(this.usrPath);
				return true;
			}
			catch
			{
				return false;
			}
		}
		/// <summary>
		/// Builds a Keyword element with a value attribute from usrDoc, so usrDoc must already be
		/// loaded.
		/// </summary>
		private XmlElement CreateElemAtt(string key)
		{
			XmlElement elem;
			elem= usrDoc.CreateElement("Keyword");
			XmlAttribute att = usrDoc.CreateAttribute("value");
			att.Value = key ;
			elem.SetAttributeNode(att);
			return elem;
		}
		#endregion
		private XmlDocument usrDoc ;
		private string usrPath ;
		protected Fetch.WebControls.WebMenu.WebMenuItem WebMenuItemAddAll;
		protected Fetch.WebControls.WebMenu.WebMenuItem WebmenuitemAdd;
		protected Fetch.WebControls.WebMenu.WebMenuItem WebmenuitemRmAll;
		protected Fetch.WebControls.WebMenu.WebMenuItem WebmenuitemRm;
		protected Fetch.WebControls.WebMenu.WebMenuItem Webmenuitem1;
		protected Fetch.WebControls.WebMenu.WebMenuItem Webmenuitem2;
		protected Fetch.WebControls.WebMenu.WebMenu PopMenu ;
		protected TextButton BtnOK;
		protected TextButton BtnCancel;

	}
}
