/*
 * Pop-up page that shows the sections of one unit as a tree and hands the key of the clicked node
 * back to the caller. The unit id comes from the "deptid" query value on first load and is kept in
 * ViewState afterwards. Each request builds a SecTree, which is replaced by a filtered tree when
 * TxtSecName has text on postback. The tree is bound with this page as its drawer, and Command
 * handles expand or select before DataBind.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Fetch.Common;
using Fetch.WebControls;

using Salary.DataAccess;
using Salary.Common.Context;
using static Salary.Common.Field.DataField;
using Jordao.MasterPages;
namespace Salary.Web.Common.Runtime
{
	/// <summary>
	/// SecTreeModule 的摘要说明。
	/// </summary>
	[NotMastered]
	public class SecTreeModule : System.Web.UI.Page,ITreeItemDrawer
	{
		protected Fetch.WebControls.TreeView TVSec;
		protected System.Web.UI.HtmlControls.HtmlInputHidden return_string;
		protected System.Web.UI.WebControls.TextBox TxtSecName;
		
		/// <summary>
		/// Read from ViewState without a null check, so it must be set on first load before any
		/// postback reads it.
		/// </summary>
		private int deptid
		{
			get
			{
				return (int)ViewState["deptid"];
			}
			set
			{
				ViewState["deptid"] = value;
			}
		}
		private void Page_Load(object sender, System.EventArgs e)
		{

			if ( !Page.IsPostBack )
			{
				string deptid_str		= Request.QueryString["deptid"];
				// A missing or non-integer deptid stores 0 and returns before the tree is built or
				// bound on that first load.
				if(!PowerTools.IsInteger(deptid_str))
				{
					deptid = 0;
					return;
				}
				deptid = int.Parse(deptid_str);
			}


            SecTree sectree = new SecTree(deptid, new WebContext(this));
			TVSec.TextField	= SecDS.FLD_NAME;
			TVSec.KeyField	= sectree.KeyField;
			
			TVSec.DragAble=false;
			//注册部门Treeview的使用者
			TVSec.Drawer	= this;
				
			if ( !Page.IsPostBack )
			{
				// On first load the root node "0" is opened.
				TVSec.OpenNode("0");
			}
			else if(TxtSecName.Text!="")
			{
                // On a postback where the filter box has text, the tree is rebuilt filtered by
                // that text. An empty box keeps the unfiltered tree.
                sectree = new SecTree(deptid, new WebContext(this), TxtSecName.Text);
			}
			TVSec.DataSource = sectree;
			
			// Command runs before DataBind so that an expand toggle or a selection is reflected in
			// this render.
			Command();
			TVSec.DataBind();

		}

		
		//与webcontrol刷新相关的方法
		private void Command()
		{
			DbTreeNode selectedNode = (DbTreeNode)TVSec.SelectNode1;
			switch(TVSec.Command)
			{
				case "expand":
					TVSec.ChangeNodeStatus();
					break;
				case "select":
					// The selected node's key goes into the hidden field, and a startup script
					// calls the client function ppp().
					return_string.Value=selectedNode[TVSec.KeyField].ToString();
					Page.RegisterStartupScript("close","<Script>ppp();</script>");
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

		#region ITreeItemDrawer 成员
		public Fetch.WebControls.TreeView Tv
		{
			get
			{
				return TVSec;
			}

			// Assignments are ignored; Tv always returns TVSec.
			set
			{
			}
		}

		public void Draw(System.Web.UI.WebControls.WebControl Container, Fetch.Common.TreeNode node)
		{
			Literal l	= new Literal();
			// Shows the node's section name, trimmed and HTML-encoded so markup in the name is
			// rendered as text.
			l.Text		= (string)((DbTreeNode)(Fetch.Common.DbTreeNode)node)[SecName.FieldName];
			l.Text = HttpUtility.HtmlEncode(l.Text.Trim());
			Container.Controls.Add(l);
		}

		#endregion
	}
}
