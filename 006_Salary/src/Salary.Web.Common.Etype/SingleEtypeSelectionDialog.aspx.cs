/*
 * Shows the etype tree in a pop-up page and lets the user pick one node. Page_Load binds the tree
 * to EtypeHelper.Tree and opens every node on first load. It then runs Command, which acts on the
 * tree's last command before DataBind, so any change shows in the same response. A "select" puts
 * the chosen etype_id into the hidden return field and starts the client function pp. The page is
 * also the tree's drawer, so Draw renders each node's label.
 */
using System;
using Salary.Common.Etype;
using System.Web.UI;
using Fetch.WebControls;
using System.Web.UI.WebControls;
using Jordao.MasterPages;
using System.Web.UI.HtmlControls;
using Fetch.Common;

namespace Salary.Web.Common.Etype
{
	/// <summary>
	/// SingleEtypeSelectionDialog 的摘要说明。
	/// </summary>
	[NotMastered]
	public class SingleEtypeSelectionDialog : System.Web.UI.Page, ITreeItemDrawer
	{
		protected Fetch.WebControls.TreeView TvEtype;
		protected HtmlInputHidden return_etype_string;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			this.TvEtype.DataSource = (Salary.Common.Etype.EtypeHelper.Tree);
			this.TvEtype.TextField = "etype_name";
			this.TvEtype.KeyField = "etype_id";
			this.TvEtype.DragAble = false;
			this.TvEtype.Drawer = this;
			this.TvEtype.PopMenuId = "";
			try
			{
				if(!this.Page.IsPostBack)
				{
					// This runs only when the request is not a postback, opening the node of each
					// etype in the "*0" selection so the tree starts expanded.
					EtypeSelection sel = new EtypeSelection("*0");
					for (int i=0;i<sel.AllEtypes.Count;i++)
					{
						this.TvEtype.OpenNode(sel.AllEtypes[i].ID.ToString());
					}		
					this.return_etype_string.Value = "";
				}
				Command();
				this.TvEtype.DataBind();
			}
			catch{};
		}

		private void Command()
		{
			DbTreeNode node = (DbTreeNode)this.TvEtype.SelectNode;
			switch(TvEtype.Command)
			{
				case "select":
					// Reads the node's value through KeyField, so the returned value follows
					// whatever KeyField is set to above.
					this.return_etype_string.Value = node[this.TvEtype.KeyField].ToString();
					this.Page.RegisterStartupScript("close","<Script>window.pp();</script>");
					break;
				case "expand":
					TvEtype.ChangeNodeStatus();
					break;
				default:
					break;
			}
			
		}
	

		#region Web 窗体设计器生成的代码
		override protected void OnInit(System.EventArgs e)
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



		#region ITreeItemDrawer 成员

		public Fetch.WebControls.TreeView Tv
		{
			get
			{
				return this.TvEtype;
			}
			// The setter discards its value; Tv always returns TvEtype.
			set
			{
				
			}
		}

		public void Draw(WebControl Container, Fetch.Common.TreeNode node)
		{
			EtypeData ed = EtypeHelper.GetEtypeData((DbTreeNode)node);
			Literal l = new Literal();
			// The label is the ID, a dot, then the name; ID 3 with name Staff gives "3.Staff".
			l.Text = ed.ID +"."+ ed.Name;			
			Container.Controls.Add(l);
		}
		#endregion
	}
}
