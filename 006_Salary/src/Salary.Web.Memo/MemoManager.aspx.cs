/*
 * Keeps a per-user list of memos in an XML file and edits them through a DataGrid. Page_Load opens
 * the file on every request through InitialDoc. The grid's item commands then read the file's
 * child elements into Memo objects, and every add, edit or delete writes the whole document back
 * to disk at once. The ViewState key "EditState" carries across the postback whether the row being
 * confirmed is a new memo or an existing one.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Data.SqlClient;
using System.Xml;
using Salary.Rule;
using Salary.Common.Context;

using Fetch.Common;
using Salary.SystemFramework;
namespace Salary.Web.Memo
{
	/// <summary>
	/// Memo 的摘要说明。
	/// </summary>
	public class MemoManager : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label labLogonUser;
		/// <summary>
		/// Loaded on each request by InitialDoc; every other method reads or changes this instance
		/// and saves it to docPath.
		/// </summary>
		private System.Xml.XmlDocument doc; 
		protected System.Web.UI.WebControls.Label lblAlarm;
		protected System.Web.UI.WebControls.DataGrid DgViews;

		protected Salary.Rule.Memo[] Memo;

		private string docPath;
		protected System.Web.UI.WebControls.Label Label5;
		private Fetch.Common.WebCommonDialog Dialog = null;

		private void Page_Load(object sender, System.EventArgs e)
		{
			Dialog = new WebCommonDialog(this);
			// The document must be loaded before any command handler runs, since they all index
			// into its child nodes.
			InitialDoc();
			if(!IsPostBack)
			{
				
				Memo = getViews();
				DgViews.DataSource = Memo;
				DgViews.DataBind();
			}
		}
		//DataGrid中垂直滚动条出现时的状态保存 
		private void PersistScrollPosition()
		{
			//JavaScript进行事件接收，是滚动条出现时的下拉位置在传送到隐藏字段
			System.Text.StringBuilder sbf = new System.Text.StringBuilder();
			System.Text.StringBuilder sbfSet=new System.Text.StringBuilder();
			// Puts the div's scroll offset into a hidden field as the user scrolls. On postback
			// the value is read back and written into a script that restores it on load; a missing
			// or non-numeric value parses to 0.
			Page.RegisterHiddenField("__SCROLLPOS","0");
			sbf.Append("<script language='javascript'>");
			sbf.Append("function saveScrollPosition() {");
			sbf.Append("Form1.__SCROLLPOS.value= _div.scrollTop;}");
			sbf.Append("_div.onscroll=saveScrollPosition;");
			sbf.Append("</script>");
			RegisterStartupScript("saveScroll",sbf.ToString());
			//Javascript读取隐藏字段中的滚动条值，设置滚动条位置。
			if(this.IsPostBack)
			{
				int scrollPos;
				int.TryParse(Request["__SCROLLPOS"], out scrollPos);
				sbfSet.Append("<script language='javascript'>");
				sbfSet.Append("function setScrollPosition() {");
				sbfSet.Append("_div.scrollTop="+scrollPos+";}");
				sbfSet.Append("document.body.onload = setScrollPosition ;");
				sbfSet.Append("</script>");
				RegisterStartupScript("setScroll",sbfSet.ToString());
			}
		}
		//在文档中读取值返填到：
		private void InitialDoc()
		{
			// The folder is keyed by the user's real name, so two users with the same real name
			// share one memo file.
			LogonBase user = (LogonBase) Session["Logon"];
			
			string USERNAME = user.RealName;
			labLogonUser.Text="用户："+USERNAME;
			string appPath = ApplicationConfiguration.ApplicationFilePath;
			string path = appPath+"\\Documents_and_Settings\\"+USERNAME;
			
			if(! Directory.Exists(path))
			{
				Directory.CreateDirectory(path);
			}
			
			docPath = path+ "\\memo.xml";
			FileInfo memoXml=new FileInfo(docPath);
			
			//如果Doc丢失，自动放入一个新文件，并供给默认属性，否则用doc.Load()方法载入文档
			if(memoXml.Exists==false)
			{
				if(!Directory.Exists(path))
				{
					Directory.CreateDirectory(path);
				}
				// A missing file is created with an empty root element, so getViews returns an
				// empty array instead of failing.
				StreamWriter sw=new StreamWriter(docPath,true);
				sw.WriteLine("<MemoRoot>");
				sw.WriteLine("</MemoRoot>");
				sw.Flush();
				sw.Close();

				doc = new XmlDocument();
				doc.XmlResolver = null;
				doc.Load(docPath);
				lblAlarm.Text="没有备忘记录";
			}
			else
			{
				doc = new XmlDocument();
				doc.XmlResolver = null;
				// A load failure only shows the exception message; doc then holds no root element
				// for later calls.
				try 
				{
					doc.Load(docPath);
				} 
				catch(Exception ep)
				{
					lblAlarm.Text=ep.Message;
				}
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
			this.DgViews.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DgViews_ItemCommand);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
		/// <summary>
		/// 获取记录列表
		/// </summary>
		private Salary.Rule.Memo[] getViews()
		{
			// Each child of the root becomes one memo, in document order. That order is also the
			// grid's row index, which Delete and EditView rely on, and each child is expected to
			// carry name, content, date and state attributes.
			int recordCount=doc.DocumentElement.ChildNodes.Count;
			Salary.Rule.Memo[] memoes=new Salary.Rule.Memo[recordCount];
			for(int i=0;i<recordCount;i++)
			{
				memoes[i] =	new Salary.Rule.Memo();
			}

			for(int i=0;i<recordCount;i++)
			{
				memoes[i].MemoName=doc.DocumentElement.ChildNodes[i].Attributes["name"].Value;
				memoes[i].Content=doc.DocumentElement.ChildNodes[i].Attributes["content"].Value;
				memoes[i].MemoDate=doc.DocumentElement.ChildNodes[i].Attributes["date"].Value;
				// Only the exact text "true" counts as checked; any other value gives false.
				memoes[i].State=doc.DocumentElement.ChildNodes[i].Attributes["state"].Value=="true"?true:false;
			}

			return(memoes);
		}

		private void ViewsDataBinding()
		{
			Memo=getViews();
			DgViews.DataSource=Memo;
			DgViews.DataBind();
		}

		//重点，在数据库DataGrid中操作数据：添加、删除、修改数据

		private void DgViews_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			//添加数据的时候，因为编辑状态下只能修改列表中的数据，增加数据不显示，所以添加列表中一个空行。
			switch (e.CommandName)
			{
				#region Add
				// The grid can only edit existing rows, so a blank memo is placed at index 0 and
				// that row opened for editing. For example, three stored memos give a four-row
				// array. On confirm, AddView appends the memo to the end of the document, so after
				// rebinding it appears last, not first.
				case "Add":
					this.ViewState["EditState"]="Add";
					Memo = getViews();
					int oldLg = Memo.Length + 1;
					
					Salary.Rule.Memo[] newMemo = new Salary.Rule.Memo[oldLg];
					newMemo[0] =	new Salary.Rule.Memo();
					for(int i=0;i<Memo.Length;i++)
					{
						newMemo[i+1]=Memo[i];
					}
					DgViews.DataSource=newMemo;
					//设置编辑状态行为第一行。
					DgViews.EditItemIndex=0;
					DgViews.DataBind();
					break;
				#endregion

				#region Edit
				case "Edit":
					this.ViewState["EditState"]="Edit";
					DgViews.EditItemIndex=e.Item.ItemIndex;
					ViewsDataBinding();
					break;
				#endregion

				#region Delete
				case "Delete":
					// The grid row index maps directly to the child node index because the grid is
					// always bound in document order.
					DeleteChild(doc.DocumentElement.ChildNodes[e.Item.ItemIndex]);
					ViewsDataBinding();
					break;
				#endregion

				#region EditOK
				case "EditOK":                
					// Controls[1] is taken as the edit control in each template cell, in column
					// order: name, content, date, state.
					TextBox editMethodName=(TextBox)((TableRow)e.Item).Cells[0].Controls[1];
					TextBox editConfigFile=(TextBox)((TableRow)e.Item).Cells[1].Controls[1];
					
					TextBox editDate=(TextBox)((TableRow)e.Item).Cells[2].Controls[1];

					CheckBox editState=(CheckBox)((TableRow)e.Item).Cells[3].Controls[1];
					string tmpState=editState.Checked?"true":"false";

					//检测用户输入是否合法
					string Name=editMethodName.Text;
					string Content=editConfigFile.Text;
					string Date=editDate.Text;
					if(Name=="" || Content=="")
					{
						Dialog.ShowMessage("请输入属性“name”和“type”");
						return;
					}
					else
					{
						// An empty date becomes the current time with its last eight characters
						// cut off. For a value ending in a time such as "13:45:10", this keeps the
						// date part and the space before it.
						if(Date=="")
						{
							Date=DateTime.Now.ToString().Trim(); 
							Date=Date.Substring(0,Date.Length-8);
						}
					}
					try
					{
						// "Add" appends a new element; any other state replaces the node at the
						// row's index. After an error the grid still leaves edit mode and rebinds.
						if(this.ViewState["EditState"].ToString()=="Add")
						{
							AddView(Name,Content,Date,tmpState); 
						}
						else
						{
							int RecordIndex=e.Item.ItemIndex;
							XmlElement viewElem=CreateViewAtt(Name,Content,Date,tmpState);
							EditView(RecordIndex,viewElem);
						}
					}
					catch(Exception ex)
					{
						
						Dialog.ShowError("", ex);
					}

					DgViews.EditItemIndex=-1;
					ViewsDataBinding();
					break;
				#endregion

				#region EditCancel
				case "EditCancel":
					DgViews.EditItemIndex=-1;
					this.ViewState.Remove("EditState");
					ViewsDataBinding();
					break;
				#endregion

			}	
		}

		/// <summary>
		/// Builds a detached Memo element; each attribute is added only when its value is not
		/// empty, so empty fields leave no attribute.
		/// </summary>
		public XmlElement CreateViewAtt(string name,string content,
			string date,string state)
		{
			XmlElement viewElem = doc.CreateElement("Memo");
			if(name!=null && name!="")
			{
				XmlAttribute nameAttr=doc.CreateAttribute("name");
				nameAttr.Value = name;
				viewElem.SetAttributeNode(nameAttr);
			}
			if(content!="")
			{
				XmlAttribute contentAttr=doc.CreateAttribute("content");
				contentAttr.Value = content;
				viewElem.SetAttributeNode(contentAttr);
			}
			if(date!="")
			{
				XmlAttribute dateAttr=doc.CreateAttribute("date");
				dateAttr.Value = date;
				viewElem.SetAttributeNode(dateAttr);
			}
			if(state!="")
			{
				XmlAttribute stateAttr=doc.CreateAttribute("state");
				stateAttr.Value = state;
				viewElem.SetAttributeNode(stateAttr);
			}
			
			return(viewElem);
		}

		public void AddView(string name,string content,
			string date,string state)
		{			
			XmlElement viewElem=CreateViewAtt(name,content,
				date,state);

			doc.DocumentElement.AppendChild(viewElem);
			doc.Save(docPath);
		}

		public void EditView(int Index,XmlElement viewElem)
		{
			// Swaps the node in place so the memo keeps its position, then rewrites the file.
			doc.DocumentElement.ReplaceChild(viewElem,doc.DocumentElement.ChildNodes[Index]);

			doc.Save(docPath);
		}

		public void DeleteChild(XmlNode oldChild)
		{
			doc.DocumentElement.RemoveChild(oldChild);
			doc.Save(docPath);
		}
	}
}
