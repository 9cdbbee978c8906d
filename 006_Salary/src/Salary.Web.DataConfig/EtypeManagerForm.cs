/*
 * Shows the etype tree and lets the user add, rename, stop or restart etypes, or open field
 * configuration for one. Each request binds the tree to EtypeHelper.Tree with this page as its
 * item drawer. Command then acts on the tree's pending command and selected node, and DataBind
 * renders the nodes through Draw. Adding and renaming take two round trips. The first ("add" or
 * "rename") makes Draw render an edit box on the selected node. Its confirm button sets the tree's
 * command to "AddOk" or "RenameOk", and the next postback saves the typed name through
 * EtypeManager inside a transaction.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Salary.Common.Context;


using Fetch.Common;

using Salary.Common.Etype;
using Salary.DataConfig.Etype;
namespace Salary.Web.DataConfig
{
	/// <summary>
	///		EtypeManagerForm 中可用的摘要说明。
	/// </summary>
	public class EtypeManagerForm : System.Web.UI.Page,Fetch.WebControls.ITreeItemDrawer
	{
		protected Fetch.WebControls.WebMenu.WebMenu WebMenu1;
		protected Fetch.WebControls.TreeView TvEtype;
		protected Fetch.WebControls.WebMenu.WebMenuItem WebmenuitemAddSon;
		protected Fetch.WebControls.WebTabItem WebTabItem1;
		protected Fetch.WebControls.WebMenu.WebMenuItem WebmenuitemStop;
		protected Fetch.WebControls.WebMenu.WebMenuItem WebmenuitemRename;
		/// <summary>
		/// The node the current command acts on. Command sets it from the tree's selection,
		/// replaces it with the new blank node for "add", and Draw compares it by reference.
		/// </summary>
		private Fetch.Common.DbTreeNode SelectedNode;
		protected Fetch.WebControls.WebMenu.WebMenuItem Webmenuitem1;
		private Fetch.Common.WebCommonDialog Dialog;
		private void Page_Load(object sender, System.EventArgs e)
		{
			Dialog=new WebCommonDialog(this);
			#region 填充并点亮树
			TvEtype.DataSource=EtypeHelper.Tree;
			TvEtype.KeyField="etype_id";
			TvEtype.PopMenuId=WebMenu1.ClientID;
			TvEtype.DragAble=false;
			TvEtype.Drawer=this;
			// On the first load, every etype listed by the selection for "*0" is opened, so the
			// tree starts expanded.
			if(!Page.IsPostBack)
			{
				EtypeSelection selection=new EtypeSelection("*0");
				TvEtype.OpenedNode=new System.Collections.ArrayList(selection.AllEtypes.ToString().Split(",".ToCharArray()));
			}
			#endregion
			// Command must run before DataBind so that added nodes and saved changes appear in
			// this response.
			Command();
			TvEtype.DataBind();

			// For "add", after the edit row has been rendered, a selected node whose etype ID is
			// -999 is taken back out of its container.
			if(TvEtype.Command.ToLower()=="add" && EtypeHelper.GetEtypeData(SelectedNode).ID==-999)
			{
				SelectedNode.Container.RemoveNode(SelectedNode,true);
			}
		}

		private void Command()
		{
			SelectedNode=(DbTreeNode) TvEtype.SelectNode1;
			switch(TvEtype.Command.ToLower())
			{
					
				case "fieldconfig":
					EtypeData etype0=EtypeHelper.GetEtypeData(SelectedNode);
					// Passing true ends the response, so nothing after the redirect runs.
					Response.Redirect("FieldManagerForm.aspx?etype="+etype0.ID.ToString(),true);
					break;
				case "stop":
					EtypeData etype=EtypeHelper.GetEtypeData(SelectedNode);
					// IDs of zero or below are not stopped or restarted; the method returns before
					// any context is opened.
					if(etype.ID<=0 )
						return;
					Salary.Common.Context.WebSystemContext oc= 
							new Salary.Common.Context.WebSystemContext(this);
							
					oc.BeginTrans();
					try
					{
						// The same command toggles: a running etype is stopped and a stopped one
						// is restarted.
						if(!etype.Stoped)
						{
							EtypeManager.StopEtype(etype,oc);
						}
						else
						{
							EtypeManager.UnStopEtype(etype,oc);
						}
						oc.Commit();

					}
					catch(System.Exception e_)
					{
						// Any failure in the manager call or in Commit rolls back and shows the
						// error. The context is closed on both paths.
						oc.Rollback();
						Dialog.ShowError("停用/启用人员类型失败",e_);
					}
					oc.Close();
					break;
				case "expand":
					TvEtype.ChangeNodeStatus();
					break;
				case "renameok":
					etype=EtypeHelper.GetEtypeData(SelectedNode);
					if(etype.ID<=0)
						return;
					// Stopped etypes cannot be renamed.
					if(etype.Stoped )
						return;
					// Reads the text box that Draw created with the ID TxtEtypeName on the
					// previous response.
					etype.Name=Page.Request.Form["TxtEtypeName"];
					oc= 
						new Salary.Common.Context.WebSystemContext(this);
							
					oc.BeginTrans();
					try
					{
						EtypeManager.RenameEtype(etype,oc);
						oc.Commit();

					}
					catch(System.Exception e_)
					{
						oc.Rollback();
						Dialog.ShowError("更新人员类型出错",e_);
					}
					oc.Close();
					break;
				case "addok":
					etype=EtypeHelper.GetEtypeData(SelectedNode);
					if(etype.Stoped)
						return;
					// The new etype is a child of the selected one; a stopped parent gets no
					// children.
					EtypeData ppetype=new EtypeData();
					ppetype.Parent=etype;
					ppetype.Name=Page.Request.Form["TxtEtypeName"];
					oc= 
						new Salary.Common.Context.WebSystemContext(this);
							
					oc.BeginTrans();
					try
					{
						EtypeManager.AddEtype(ppetype,oc);
						oc.Commit();

					}
					catch(System.Exception e_)
					{
						oc.Rollback();
						Dialog.ShowError("增加人员类型出错",e_);
					}
					oc.Close();
					break;
				case "add":
					etype=EtypeHelper.GetEtypeData(SelectedNode);
					// A stopped etype gets no blank child unless its ID is zero or below.
					if(etype.Stoped && etype.ID>0)
						return;
					DbTreeNode NewNode=EtypeHelper.BlankNode(SelectedNode);
					SelectedNode.AddNode(NewNode);
					SelectedNode=NewNode;
					break;
					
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
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
		#region ITreeItemDrawer Members

		/// <summary>
		/// The getter returns the page's tree; the setter ignores its value.
		/// </summary>
		public Fetch.WebControls.TreeView Tv
		{
			get
			{
				return TvEtype;
			}
			set
			{
			}
		}

		/// <summary>
		/// Called for each node during DataBind. For "add", or for "rename" on a non-zero ID, the
		/// selected node (if not stopped) gets a text box prefilled with its name, a confirm button
		/// and a cancel button. Every other node is drawn as "ID.Name" with the name HTML-encoded;
		/// for example, ID 12 and name "A&amp;B" give "12.A&amp;amp;B". Stopped nodes are coloured
		/// red.
		/// </summary>
		public void Draw(System.Web.UI.WebControls.WebControl Container, Fetch.Common.TreeNode node)
		{
			EtypeData etype=EtypeHelper.GetEtypeData((DbTreeNode)node);
			if( ((TvEtype.Command.ToLower()=="rename" && etype.ID!=0) 
				|| TvEtype.Command.ToLower()=="add"))
			{
				if(node==SelectedNode && !etype.Stoped )
				{
					
					TextBox edit=new TextBox();
				
					edit.Text=etype.Name;
					edit.ID="TxtEtypeName";
					Fetch.WebControls.TextButton btn=new Fetch.WebControls.TextButton();
					btn.Style["FONT-SIZE"]    = "medium";
					btn.Style["Z-INDEX"]      = "104";
					btn.Style["FONT-FAMILY"]  = "'Wingdings 2'";
					btn.Style["TEXT-ALIGN"]   = "center;";
					if(TvEtype.Command.ToLower()=="rename")
					{
						// The client script writes the next command into the tree's hidden command
						// field, which Command reads on the postback.
						btn.ClientScript="event.cancelBubble = true;"+TvEtype.ClientID+"_Command.value='RenameOk';";
					}
					if(TvEtype.Command.ToLower()=="add")
					{
						btn.ClientScript="event.cancelBubble = true;"+TvEtype.ClientID+"_Command.value='AddOk';";
					}

					btn.BackColor=TvEtype.BackColor;
					btn.Text="P";


					Fetch.WebControls.TextButton btn1=new Fetch.WebControls.TextButton();
					btn1.Style["FONT-SIZE"]    = "medium";
					btn1.Style["Z-INDEX"]      = "104";
					btn1.Style["FONT-FAMILY"]  = "'Wingdings 2'";
					btn1.Style["TEXT-ALIGN"]   = "center;";

					btn1.BackColor=TvEtype.BackColor;
					// The cancel button only stops the click from bubbling to the tree node; it
					// sets no command.
					btn1.ClientScript="event.cancelBubble = true;";
					btn1.Text="O";
					// Keeps clicks in the box from selecting the tree node underneath.
					edit.Attributes["onclick"]="event.cancelBubble = true;";
					Container.Controls.Add(edit);
					Container.Controls.Add(btn);
					Container.Controls.Add(btn1);
					TvEtype.SelectNode1=TvEtype.SelectNode1;
					return;
				}
			}
			if(!etype.Stoped)
			{
				System.Web.UI.WebControls.Literal lit=new System.Web.UI.WebControls.Literal();
				lit.Text=(etype.ID).ToString()+"."+ HttpUtility.HtmlEncode(etype.Name);
				Container.Controls.Add(lit);

			}
			else
			{
				Container.Style["color"]="red";
				System.Web.UI.WebControls.Literal lit=new System.Web.UI.WebControls.Literal();
				lit.Text=(etype.ID).ToString()+"."+ HttpUtility.HtmlEncode(etype.Name);
				Container.Controls.Add(lit);

			}
		}

		#endregion
	}
}
