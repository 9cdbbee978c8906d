/*
 * Exports selected configuration entities into an ".exchange" file, or imports one and accepts its
 * entities, with the choice made in a checkbox tree. Candidate entries live in al as object[] rows
 * {display, config name, key value, is-child, index string, checked}, and al1 holds the al indexes
 * of selected children. Both lists are stored through MyAjajHelper under "Source" and "Source1"
 * and reloaded on postback. Checkbox clicks go by script to ConfigExchangeFormBehind, which edits
 * those same entries. The Mode query value picks the flow: "Accept" and "Edit" start at the upload
 * panel, and any other value shows the local entities at once.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Fetch.Common;
using Fetch.WebControls;
using Salary.Feedback;
using Salary.Common.Context;
using Salary.SystemFramework;
using Salary.Common.Time;
using System.IO;

namespace Salary.Web.Feedback
{
	/// <summary>
	/// ConfigExchangeForm 的摘要说明。
	/// </summary>
	public class ConfigExchangeForm : CompressedPage,ITreeItemDrawer,IMyAjaxBeginCaller,IMyAjaxCaller
	{
		protected System.Web.UI.HtmlControls.HtmlInputFile InputFile;
		protected Fetch.WebControls.TreeView TVSrc;
		protected System.Web.UI.WebControls.Panel Panel2;
		protected System.Web.UI.WebControls.Button Button1;
		protected Fetch.WebControls.TextButton BtnRead;
		protected Fetch.WebControls.TextButton BtnSave;
		protected Fetch.WebControls.TextButton BtnClear;
		protected Fetch.WebControls.TextButton BtnAccept;
		public ArrayList al;
		public ArrayList al1;
		protected System.Web.UI.WebControls.TextBox TextBox2;
		protected System.Web.UI.WebControls.TextBox TxtVersion;
		protected System.Web.UI.WebControls.TextBox TxtWorkingDate;
		protected System.Web.UI.WebControls.TextBox TxtBuildDate;
		protected System.Web.UI.WebControls.TextBox TxtBuilder;
		protected System.Web.UI.WebControls.TextBox TxtComment;
		protected System.Web.UI.WebControls.TextBox TxtNeedVersion;
		protected System.Web.UI.HtmlControls.HtmlTableRow TRComment;
		private Tree treeSrc=new Tree();
		protected MyAjajHelper helper=null;
		private WebCommonDialog Dialog=null;

		#region 树元素定义
		/// <summary>
		/// STreeNode继承自TreeNode,与数据绑定控件结合
		/// </summary>
		internal class STreeNode: Fetch.Common.TreeNode
		{
			ArrayList al;
			public STreeNode(ArrayList _al,object v):base(v)
			{
				al=_al;
			}
			/// <summary>
			/// Returns columns 0 to 4 of the node's row for keys "0" to "4", and "" for any other
			/// key; valObject is the row index as a string.
			/// </summary>
			public override Object this[string index]
			{
				get
				{
					object[] obj1=(object[])al[int.Parse((string)valObject)];
					if(index.Equals("0")) {return obj1[0];}
					if(index.Equals("1")) {return obj1[1];}
					if(index.Equals("2")) {return obj1[2];}
					if(index.Equals("3")) {return obj1[3];}
					if(index.Equals("4")) {return obj1[4];}
					return "";
				}
				set
				{
					base[index]=value;
				}
			}
		}
		#endregion
		#region 页面处理
		private void Page_Load(object sender, System.EventArgs e)
		{
			this.Dialog=new WebCommonDialog(this.Page);
			// The helper keeps its state under the application's Temp folder; its keyId is given
			// to the client MyAjax object, which calls ConfigExchangeFormBehind.
			helper=new MyAjajHelper(this,ApplicationConfiguration.ApplicationFilePath+@"\Temp");
			WebPowerTools.RegistScriptFile(this,"/aspnet_client/Fetch/MyAjax.js");
			this.RegisterStartupScript("HelperKey",
				@"
			<script>
				var __myAjax=new MyAjax(""__myAjax"");
				__myAjax.url=""/Feedback/ConfigExchangeFormBehind.aspx?Command="";
				__myAjax.myAjaxKey='"+helper.keyId+"';</script>");
			if(!this.IsPostBack)
			{
				WebContext context=new WebContext(this.Page);
				TxtWorkingDate.Text=DateFormat.Format(TimeController.CurrentDate(context),"yyyy-MM-dd");
				TxtBuildDate.Text=DateFormat.Format(DateTime.Today,"yyyy-MM-dd");
				TxtBuilder.Text=context.Logon.RealName;
				Exchange exchange=Exchange.GetBlank("Temp");
				string[] configNames=exchange.ListElement();
				al=new ArrayList();
				al1=new ArrayList();
				string mode=Request.QueryString["Mode"];
				this.ViewState["mode"]=mode;
				if(mode=="Accept")
				{
					this.Panel2.Visible=true;
					this.TVSrc.Visible=false;
					this.BtnSave.Visible=false;
					this.TRComment.Style["display"]="none";
				}
				else
				{
					this.BtnAccept.Visible=false;
					for(int i=0;i<configNames.Length;i++)
					{
						// Parent row: config name as display, empty config and key columns, not a
						// child, unchecked, and its index is its position in al. Its child rows
						// follow it directly, which LoadTree needs.
						object[] objs=new object[]{configNames[i],"","",false,al.Count.ToString(),false};
						al.Add(objs);
						NameValueCollection nvc=exchange.ListExhcangableEntity(configNames[i],context);
						for(int j=0;j<nvc.Count;j++)
						{
							objs=new object[]{nvc[j].Text,configNames[i],nvc[j].Value,true,al.Count.ToString(),false};
							al.Add(objs);
						}
					}
					// Edit keeps the local listing but starts at the upload panel; Button1_Click
					// then checks the rows that match the uploaded file.
					if(mode=="Edit")
					{
						this.Panel2.Visible=true;
						this.TVSrc.Visible=false;
					}

				}
				this.helper["Source"]=al;
				this.helper["Source1"]=al1;
			}
			else
			{
				object o=this.helper["Source"];
				if(o!=null)
				{
					this.al=(ArrayList)o;
				}
				o=this.helper["Source1"];
				if(o!=null)
				{
					this.al1=(ArrayList)o;
				}
			}
			this.helper.Save();
		}

		/// <summary>
		/// Each non-child row starts a root and each child row attaches to the latest root, so al
		/// must start with a parent row.
		/// </summary>
		private void LoadTree(ArrayList al)
		{
			STreeNode parent=null;
			for(int i=0;i<al.Count;i++)
			{
				object[] objs=(object[])al[i];
				if(!(bool)objs[3])
				{
					parent=new STreeNode(al,objs[4]);
					this.treeSrc.AddNode(parent);
				}
				else
				{
					STreeNode node=new STreeNode(al,objs[4]);
					parent.AddNode(node);
				}
			}
		}
		
		protected override void OnPreRender(EventArgs e)
		{
			// The tree is rebuilt here so it shows selection changes made by click handlers
			// earlier in the request.
			if(this.TVSrc.Visible)
			{
				this.LoadTree(al);
				this.TVSrc.DataSource=this.treeSrc;
				// Runs after DataSource is set and before DataBind, so a toggled flag shows in the
				// drawn checkboxes.
				Command();
				TVSrc.Drawer=this;
				this.TVSrc.DataBind();
				string mode=Request.QueryString["Mode"];
				this.ViewState["mode"]=mode;
				if(mode=="Accept")
				{
					this.BtnAccept.Visible=true;
				}
				this.BtnRead.Visible=true;
				this.TRComment.Style["display"]="block";
			}
			else
			{
				this.TRComment.Style["display"]="none";
				this.BtnAccept.Visible=false;
				this.BtnClear.Visible=false;
				this.BtnRead.Visible=false;
				this.BtnSave.Visible=false;
			}
			base.OnPreRender (e);
		}

		private void Command()
		{
			STreeNode snode=(STreeNode)(object)this.TVSrc.SelectNode1;
			switch (TVSrc.Command)
			{
				case "expand":
					TVSrc.ChangeNodeStatus();
					return;
				case "select":
					object[] objs=(object[])al[int.Parse((string)snode.valObject)];
					// Example: a parent at index 0 with children 1 and 2, all unchecked. Selecting
					// it sets all three flags true and adds 1 and 2 to al1; selecting it again
					// clears them and removes 1 and 2.
					bool c=!(bool)objs[5];
					objs[5]=c;
					if(!(bool)objs[3])//如果是父节点
					{
						for(int i=0;i<snode.Branch.Count;i++)
						{
							objs=(object[])al[int.Parse((string)snode.Branch[i].valObject)];
							objs[5]=c;
							if(!c)
							{
								// ArrayList.Remove takes the boxed index as a value and removes
								// its first occurrence, not the item at that position.
								al1.Remove(int.Parse((string)(object)snode.Branch[i].valObject));
							}
							else
							{
								al1.Add(int.Parse((string)(object)snode.Branch[i].valObject));
							}
						}
					}
					else //如果是子节点
					{
						if(!c)//如果是取消选择
						{
							// Unchecking a child also clears the flag of the row given by the
							// container's root.
							objs=(object[])al[int.Parse((string)snode.Container.Root.valObject)];
							objs[5]=c;
							al1.Remove(int.Parse((string)(object)snode.valObject));
						}
						else//如果是选择
						{
							al1.Add(int.Parse((string)(object)snode.valObject));
						}
					}
                    this.helper["Source"]=al;
					this.helper["Source1"]=al1;
                    this.helper.Save();
					break;
			}
		}

		#endregion

		#region 编译器生成的代码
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
			this.BtnRead.Click += new System.EventHandler(this.BtnRead_Click);
			this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
			this.BtnClear.Click += new System.EventHandler(this.BtnClear_Click);
			this.BtnAccept.Click += new System.EventHandler(this.BtnAccept_Click);
			Button1.Click+=new EventHandler(Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		public Fetch.WebControls.TreeView Tv
		{
			get
			{
				return this.TVSrc;
			}
			set
			{
			}
		}

		/// <summary>
		/// Draws a checkbox from column 5 followed by the column 0 text; a click sends a "select"
		/// command with the row index to the behind page instead of posting back.
		/// </summary>
		public void Draw(WebControl Container, Fetch.Common.TreeNode node)
		{
			Literal l=new Literal();
			STreeNode snode=(STreeNode)node;
			object[] objs=(object[])al[int.Parse((string)snode.valObject)];
			l.Text=objs[0].ToString();
			CheckBox cb=new CheckBox();
			Container.Controls.Add(cb);
			if((bool)objs[5])
			{
				cb.Checked=true;
			}
			cb.Attributes["onclick"]="__myAjax.Command('select','"+objs[4]+"','处理中，请稍侯...');";
			Container.Controls.Add(l);
		}

		private void Button1_Click(object sender,EventArgs e)
		{
			// Only a client file name ending in ".exchange" is processed; any other upload leaves
			// the page unchanged.
			string fullFileName=this.InputFile.PostedFile.FileName;
			if(fullFileName.EndsWith(".exchange"))
			{
				string fileName=Path.GetFileName(fullFileName);
				// A fresh Guid folder per upload keeps the file name as sent without clashing with
				// earlier uploads.
				string fileDir=ApplicationConfiguration.ApplicationFilePath+@"\Temp\"+System.Guid.NewGuid().ToString()+@"\";
				if(!Directory.Exists(fileDir))
				{
					Directory.CreateDirectory(fileDir);
				}
				this.InputFile.PostedFile.SaveAs(fileDir+fileName);
				Exchange exchange=new Exchange(fileDir+fileName);
				DTOComment comment=exchange.GetComment();
				this.TxtVersion.Text=comment.Version;
				this.TxtWorkingDate.Text=DateFormat.Format(comment.WorkingDate,"yyyy-MM-dd");
				this.TxtBuildDate.Text=DateFormat.Format(comment.BuildDate,"yyyy-MM-dd");
				this.TxtBuilder.Text=comment.Builder;
				this.TxtComment.Text=comment.Comment;
				this.TxtNeedVersion.Text=string.Join(";",comment.NeedVersions);
				this.ViewState["ImportFile"]=fileDir+fileName;
				string mode=(string)this.ViewState["mode"];
				if(mode=="Accept")
				{
					al=new ArrayList();
					al1=new ArrayList();
					// In Accept mode the tree comes from the file. The parent key is the config
					// name and the child key is "config:display:i", where i keeps repeated
					// displays apart; every row starts checked.
					System.Collections.SortedList sl=new System.Collections.SortedList();
					for(int i=0;i<exchange.ExchangeEntites.Length;i++)
					{
						string configName=exchange.ExchangeEntites[i].ConfigName;
						if(!sl.Contains(configName))
						{
							sl.Add(configName,new object[]{configName,"","",false,sl.Count.ToString(),true});
						}
						object[] o=new object[]{exchange.ExchangeEntites[i].Display,
												   configName,
												   exchange.ExchangeEntites[i].KeyValue,
												   true,
												   sl.Count.ToString(),
												   true};
						sl.Add(configName+":"+exchange.ExchangeEntites[i].Display+":"+i.ToString(),o);
					}
					// Rows are appended in key order, and column 4 is rewritten to each row's new
					// position because valObject lookups index al directly.
					for(int i=0;i<sl.Count;i++)
					{
						object[] o=(object[])sl[sl.GetKey(i)];
						o[4]=i.ToString();
						al.Add(o);
					}
					this.BtnAccept.Visible=true;
				}
				else
				{
					// In the other modes, each file entity checks the first row whose config name
					// and key match, ignoring case, and adds that row to al1.
					for(int i=0;i<exchange.ExchangeEntites.Length;i++)
					{
						for(int j=0;j<al.Count;j++)
						{
							object[] obj=(object[])al[j];
							if(string.Compare((string)obj[1],
								exchange.ExchangeEntites[i].ConfigName,true)==0
								&& string.Compare((string)obj[2],
								exchange.ExchangeEntites[i].KeyValue,true)==0 )
							{
								obj[5]=true;
								al1.Add(j);
								break;
							}
						}
					}
					this.BtnSave.Visible=true;
					this.helper["Source1"]=al1;
				}
				this.helper["Source"]=al;
				this.BtnClear.Visible=true;
				this.BtnRead.Visible=true;
				this.TVSrc.Visible=true;
				this.Panel2.Visible=false;
			}
		}

		private void BtnRead_Click(object sender, System.EventArgs e)
		{
			this.TVSrc.Visible=false;
			this.Panel2.Visible=true;
			this.BtnSave.Visible=false;
			this.BtnRead.Visible=false;
			this.BtnAccept.Visible=false;
			this.BtnClear.Visible=false;
		}

		private void BtnClear_Click(object sender, System.EventArgs e)
		{
			// Clears only the checked flags; al1 keeps its indexes.
			for(int i=0;i<al.Count;i++)
			{
				object[] obj=(object[])al[i];
				obj[5]=false;
			}
			this.helper["Source"]=al;
		}

		private void BtnSave_Click(object sender, System.EventArgs e)
		{
			WebContext c=new WebContext(this.Page);
            string filePath=Salary.SystemFramework.ApplicationConfiguration.ApplicationFilePath+@"\Temp\"+System.Guid.NewGuid().ToString()+".exchange";
			Exchange exchange=Exchange.GetBlank(filePath);
			for(int i=0;i<al1.Count;i++)
			{
				object[] o=(object[])al[(int)al1[i]];
				// Only rows that are both checked children and listed in al1 are exported.
				if((bool)o[5] && (bool)o[3] /*子节点*/)
				{
					exchange.AddEntity((string)o[1],(string)o[2],(string)o[0]);
				}
			}
			DTOComment comment=exchange.GetComment();
			comment.Version=TxtVersion.Text;
			// Working date, build date and builder come from the current context, not the text
			// boxes.
			comment.WorkingDate=TimeController.CurrentDate(c);
			comment.BuildDate=DateTime.Today;
			comment.Builder=c.Logon.RealName;
			comment.Comment=TxtComment.Text;
			// Example: "1.0; ;2.1 " gives NeedVersions {"1.0","2.1"}, because parts are trimmed
			// and blanks dropped.
			string[] vers=TxtNeedVersion.Text.Split(";".ToCharArray());
			ArrayList a=new ArrayList();
			for(int i=0;i<vers.Length;i++)
			{
				if(vers[i].Trim()!="")
				{
					a.Add(vers[i].Trim());
				}
			}
			comment.NeedVersions=(string[])a.ToArray(typeof(string));
			exchange.SetComment(comment);
			exchange.Generate(c);

			string[] err=exchange.ErrorMessage;
			if(err.Length==0)
			{
				FileInfo finfo=new FileInfo(filePath);
				this.Session["FileInfo"]=finfo;
				string downloadFileName=DateFormat.Format(TimeController.CurrentDate(c),"yyyy-MM-dd")+".exchange";
				// The file is passed through Session and named by the working date. Redirect is
				// given false, so the response is not ended here.
				Response.Redirect(Request.ApplicationPath.TrimEnd('/')+"/Common/FileDownload.aspx?FileName="+downloadFileName+"&DeleteFile=yes",false);
			}
			else
			{
				Dialog.ShowMessage("发生如下错误\r\n"+string.Join("\r\n",err));
			}
		}

		/// <summary>
		/// Removes every unchecked child from the uploaded file, then accepts it. On success with
		/// DelayLoad the message says part of the work continues at restart, and default.htm opens
		/// instead of the logoff page.
		/// </summary>
		private void BtnAccept_Click(object sender, System.EventArgs e)
		{
			WebContext context=new WebContext(this.Page);
			string filename=(string)this.ViewState["ImportFile"];
			Exchange exchange=new Exchange(filename);
			for(int i=0;i<al.Count;i++)
			{
				object[] o=(object[])al[i];
				if((bool)o[3]/*子节点*/ && !((bool)o[5]))
				{
					exchange.RemoveEntity((string)o[1],(string)o[2]);
				}
			}
			exchange.Accept(context);
			string[] err=exchange.ErrorMessage;
			if(err.Length==0)
			{
				if(!exchange.DelayLoad)
				{
					this.Page.RegisterStartupScript("zzzzRestartApplication","<script>alert('接收成功！请重新登录系统。');window.open(ApplicationRootPath+'/secure/logoff.aspx','_self');</script>");
				}
				else
				{
					this.Page.RegisterStartupScript("zzzzRestartApplication","<script>alert('正常接收，有部分接收工作将在系统重启时继续执行。请重新登录系统。');window.open(ApplicationRootPath+'/default.htm','_self');</script>");
				}
			}
			else
			{
				Dialog.ShowMessage("发生如下错误\r\n"+string.Join("\r\n",err));
			}
		}

		#region IMyAjaxExecutor 成员

		/// <summary>
		/// Created on first read and kept in ViewState, so the key stays the same across postbacks.
		/// </summary>
		public Guid AjaxKey
		{
			get
			{
				object o=this.ViewState["AjaxKey"];
				if(o==null)
				{
					o=System.Guid.NewGuid();
					this.ViewState["AjaxKey"]=o;
				}
				return (Guid)o;
			}
		}

		#endregion

		#region IMyAjaxCaller成员
		/// <summary>
		/// SetCommand and Write do nothing here; this page handles tree commands in Command.
		/// </summary>
		public void SetCommand(string cmd)
		{
			
		}
		
		public System.Web.Caching.Cache GetCache()
		{
			return Cache;
		}
		
		public System.Collections.Specialized.NameValueCollection GetCommandParam()
		{
			return this.Request.QueryString;
		}
		public string CallerName
		{
			get
			{
				return "ConfigExchange";
			}

		}
		
		public void Write(string xml)
		{

		}

		public string FileDownloadUrl(string srcfile,string fname)
		{
			return null;
		}

		#endregion
	}
}
