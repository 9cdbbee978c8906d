/*
 * Provides a dialog panel for editing one menu tree node. On first load it fills the permission
 * list with a blank entry followed by every permission from the data layer. BindNode copies a node
 * into the form, and FillNode copies the form back into a node. The permission is stored on the
 * node as a 248-bit array in which either every bit is set, for no restriction, or only the chosen
 * permission's ID bit is set. Nodes that have a Branch keep their permission untouched, and the
 * list is disabled for them.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Salary.Menu;
using Fetch.Common;
using Salary.Purview;
using Salary.Common;
using Salary.Common.Context;
namespace Salary.Web.Menu
{
	/// <summary>
	///		MenuItemModule 的摘要说明。
	/// </summary>
	public class MenuItemModule : Fetch.Common.PanleDialogBase
	{
		protected System.Web.UI.WebControls.Panel PnlMain;
		protected Fetch.WebControls.TextButton BtnCancel;
		protected Fetch.WebControls.TextButton BtnOk;
		protected System.Web.UI.HtmlControls.HtmlGenericControl ifr_DivParent;
		protected TextBox TxtTitle;
		protected DropDownList DdlPurview;
		protected TextBox TxtHint;
		protected TextBox TxtClientScript;
		protected DropDownList DdlTarget;
		protected TextBox TxtUrl;
		#region Web Form 设计器生成的代码
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!Page.IsPostBack)
			{
				this.DdlPurview.Items.Clear();
				// The blank entry stands for "no restriction" and maps to an all-true bit array in
				// FillNode.
				this.DdlPurview.Items.Add(new ListItem("",""));
				Salary.Common.Context.WebContext context = new Salary.Common.Context.WebContext(this.Page);
				Salary.Purview.Purview[] ps =PurviewDataAccess.List(context);
				for(int i = 0;i<ps.Length;i++)
				{
					this.DdlPurview.Items.Add(new ListItem(ps[i].Name,ps[i].ID.ToString()));
				}
			}
		}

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
		/// <summary>
		/// 将web页面上的数据归并到MenuTreeNode上
		/// </summary>
		/// <param name="node"></param>
		/// <returns></returns>
		public bool FillNode(MenuTreeNode node) { 
			// Re-enabled first because BindNode disables the list for Branch nodes; a null node
			// then returns false with nothing copied.
			this.DdlPurview.Enabled = true;
			if (node == null) {
				return false;
			}
			node.Title = TxtTitle.Text;
			node.Hint = TxtHint.Text;
			node.Url = TxtUrl.Text;
			node.ClientScript = TxtClientScript.Text;  
			node.Target = DdlTarget.SelectedItem.Value;
			//如果Branch属性不为空的话，那么该结点必然是一不是一个本文件中的结点
			if (node.Branch == null) {
				
				System.Collections.BitArray tmpPur;
				// A blank selection sets all 248 bits. Otherwise only the bit at the selected ID
				// is set; for example, ID 5 sets bit 5 alone. An ID outside 0–247 leaves every bit
				// clear.
				if(DdlPurview.SelectedValue==null||DdlPurview.SelectedValue=="")
				{
					tmpPur=new System.Collections.BitArray(248,true);
				}
				else
				{
					tmpPur= new System.Collections.BitArray(248,false);
					//添加一个权限检测，防止不定的进位字符插入到权限数组中去。
					int currentPur=System.Int32.Parse(this.DdlPurview.SelectedValue);
					if(currentPur<tmpPur.Length && currentPur>=0)
					{
						tmpPur[currentPur]=true;
					}
				}
				node.Purview = tmpPur;
				}
			return true;
		}
		/// <summary>
		/// 将node上的数据现实到Dialog的超控中
		/// </summary>
		/// <param name="node"></param>
		/// <returns></returns>
		public void BindNode(MenuTreeNode node) {
			if (node == null) {
				TxtTitle.Text = "";
				TxtHint.Text = "";
				TxtUrl.Text = "";
				TxtClientScript.Text = "";
				DdlTarget.SelectedValue = ""; 
				DdlPurview.ClearSelection();
				return;
			}
			TxtTitle.Text = node.Title;
			TxtHint.Text = node.Hint;
			TxtUrl.Text = node.Url;
			TxtClientScript.Text = node.ClientScript; 
			DdlTarget.SelectedValue = node.Target; 
			DdlPurview.ClearSelection();
			if (node.Branch == null) {

				DdlPurview.ClearSelection();
				System.Collections.BitArray pur = node.Purview;
				// An all-true array leaves the blank entry in place. Otherwise the lowest set
				// bit's index is chosen as the list value, which works because list values are
				// permission IDs.
				bool AllCheck = true;
				for(int i=0;i<pur.Length;i++)
				{
					if(!pur[i])
					{
						AllCheck=false;
						break;
					}
				}
				if (!AllCheck) {
					for (int i = 0; i<node.Purview.Length; i++) {
						if (node.Purview[i]) {
							DdlPurview.SelectedValue = i.ToString();
							break;
							}
					}
				}
			} else {
				DdlPurview.Enabled = false;
			}
		}
		/// <summary>
		/// 构成主面板
		/// </summary>
		/// <returns></returns>
		protected override System.Web.UI.Control[] MainPanel() {
			// The edit panel and the inner frame container are the two controls that the dialog
			// base treats as its main content.
			System.Web.UI.Control[] Panels = new System.Web.UI.Control[2];
			Panels[0] = PnlMain;
			Panels[1] = ifr_DivParent;
			return Panels;
		}
		/// <summary>
		/// 将弹出界面的编辑域的焦点设置
		/// </summary>
		private void EditMode() {
			this.RegistKey13Function();
			Page.RegisterStartupScript("MenuFormEnterEditModeScript","<script language='javascript'>curr_container=PnlMain;</script>");
		}

		private void RegistKey13Function() {
			WebPowerTools.RegistScriptFile(this.Page,"/aspnet_client/Salary.Net/key13.js");				
		}
	}
}
