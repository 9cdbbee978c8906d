/*
 * Shows a tree of etypes inside a dialog panel and lets the user build an EtypeSelection by
 * issuing commands on tree nodes. The selection lives in _ES and is stored as a string in
 * ViewState under a ClientID-based key. The host can seed it through ES, and Page_Load rebuilds it
 * on postback. OnPreRender then applies the tree's pending command and rebinds, and during binding
 * Draw decorates each node according to how the selection contains it. The two TextButtons hide
 * the dialog and raise OnOK or OnCANCEL.
 */
namespace Salary.Web.Common.Etype
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Fetch.WebControls;
	using Fetch.Common;
	using Salary.Common.Etype;
	

	/// <summary>
	/// Acts as its own tree item drawer, so TvEtype calls back into Draw for every node it renders.
	/// </summary>
	public class EtypeSelecter : Fetch.Common.PanleDialogBase, ITreeItemDrawer
	{
		protected System.Web.UI.WebControls.Panel PnlMain;
		protected Fetch.WebControls.TreeView TvEtype;
		protected Fetch.WebControls.WebMenu.WebMenuItem WebMenuItemAddAll;
		protected Fetch.WebControls.WebMenu.WebMenuItem WebmenuitemAdd;
        protected Fetch.WebControls.WebMenu.WebMenuItem WebmenuitemRmAll;
        protected Fetch.WebControls.WebMenu.WebMenuItem WebmenuitemRm;
		protected Fetch.WebControls.WebMenu.WebMenu PopMenu;
		protected Fetch.WebControls.WebMenu.WebMenuItem Webmenuitem1;
		protected Fetch.WebControls.WebMenu.WebMenuItem Webmenuitem2;

		/// <summary>
		/// Current selection; stays null until ES is set or a postback finds a saved string, and
		/// Command does nothing while it is null.
		/// </summary>
		EtypeSelection _ES ;

		protected System.Web.UI.HtmlControls.HtmlGenericControl ifr_DivParent;
		protected Fetch.WebControls.TextButton TextButton2;
		protected Fetch.WebControls.TextButton TextButton1;

        /// <summary> public property </summary>
		public EtypeSelection ES
		{
			get
			{
				return _ES;
			}
			// Setting a non-null selection expands each selected node in the tree and saves the
			// selection so later postbacks can rebuild it; setting null only clears the field.
			set
			{
				_ES = value ;

				if(value!=null)
				{
					for(int i =0  ; i < _ES.Count ; i ++)
					{
						TvEtype.OpenNode(_ES[i].Etype.ID.ToString());
					}

					// Same key that Page_Load reads back, so both must keep using ClientID + "ES".
					ViewState[ClientID+"ES"] = _ES.ToString();
				}
			}
		}

		/// <summary>
		/// Configures the tree on every request, because the data source, key field and drawer are
		/// not kept between requests.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			TvEtype.DataSource = EtypeHelper.Tree;
			
			TvEtype.KeyField = "etype_id";
			
			TvEtype.DragAble = false;
			
			TvEtype.Drawer = this;

			
			// Restores the selection only on postback; on a first request _ES stays null unless
			// the host sets ES.
			if (Page.IsPostBack && ViewState[ClientID+"ES"]!=null)
			{
				_ES = new EtypeSelection(ViewState[ClientID+"ES"].ToString());
			}
		}

		/// <summary>
		/// Commands run here rather than in Page_Load so that a selection assigned through ES
		/// during the page's own load or event handlers is already in place.
		/// </summary>
		protected override void OnPreRender(EventArgs e)
		{			
			Command();

			base.OnPreRender (e);
		}
		/// <summary> helper function </summary>
		private void Command()
		{
			if(_ES == null)
			{
                return;
			}
			
			DbTreeNode node;
			// The node the tree reports as selected; every command except "expand" turns it into
			// the EtypeData that is added or removed.
			node = (DbTreeNode)TvEtype.SelectNode1;

			switch(TvEtype.Command)
			{
				case "expand":
					// Expanding only toggles the node; the selection and ViewState are unchanged.
					TvEtype.ChangeNodeStatus();
					break;
				case "addall":
                    #region add all nodes
					// The four add/remove commands differ only in the Style mark ("*", "+", "-",
					// "/") given to the item; each one goes through AddEtype and then saves the
					// updated string.
					EtypeSelectItem Addallitem = new EtypeSelectItem();
					Addallitem.Etype = EtypeHelper.GetEtypeData(node);
					Addallitem.Style = "*";

					_ES.AddEtype(Addallitem);
					ViewState[ClientID+"ES"] = _ES.ToString() ;
					break;
                    #endregion
				case "addself":
                    #region add self
					EtypeSelectItem Addselfitem = new EtypeSelectItem();
					Addselfitem.Etype	= EtypeHelper.GetEtypeData(node);
					Addselfitem.Style	= "+";
			
					_ES.AddEtype(Addselfitem);
					ViewState[ClientID+"ES"] = _ES.ToString() ;
					break;
                    #endregion
				case "rmself" :
                    #region rm self
					EtypeSelectItem Rmselfitem = new EtypeSelectItem();
					Rmselfitem.Etype	= EtypeHelper.GetEtypeData(node);
					Rmselfitem.Style	= "-";
			
					_ES.AddEtype(Rmselfitem);
					ViewState[ClientID+"ES"] = _ES.ToString() ;
					break;
                    #endregion
				case "rmall" :
                    #region rm all
					EtypeSelectItem Rmallitem = new EtypeSelectItem();
					Rmallitem.Etype	= EtypeHelper.GetEtypeData(node);
					Rmallitem.Style	= "/";
			
					_ES.AddEtype(Rmallitem);
					ViewState[ClientID+"ES"] = _ES.ToString() ;
					break;
                    #endregion
				case "clear":
                    #region clear
					// Unlike the commands above, "clear" calls RemoveEtype, so the node's entry is
					// dropped instead of recorded with a mark.
					EtypeSelectItem Clearitem = new EtypeSelectItem();
					Clearitem.Etype = EtypeHelper.GetEtypeData(node);
					Clearitem.Style = "/";

					_ES.RemoveEtype(Clearitem);
					ViewState[ClientID+"ES"] = _ES.ToString() ;

					break;
                    #endregion
				case "clearall":
                    #region clear all
					EtypeSelectItem Clearallitem = new EtypeSelectItem();
					Clearallitem.Etype	= EtypeHelper.GetEtypeData(node);
					Clearallitem.Style	= "/";

					// RemoveSons is used here instead of RemoveEtype; the item's "/" Style matches
					// the one used by "clear".
					_ES.RemoveSons(Clearallitem);
					ViewState[ClientID+"ES"] = _ES.ToString() ;

					break;
                    #endregion
				default:
                    break;
			}
			
			// Rebinding after the switch makes Draw read the updated _ES, so the icons reflect
			// this request's command.
			TvEtype.DataBind();
		}

        #region PanleDialogBase members
        /// <summary>
        /// page's main panel
        /// </summary>
        protected override System.Web.UI.Control[] MainPanel()
		{
			// Returns both the main panel and the iframe container, in that order, as the controls
			// the dialog base works with.
			System.Web.UI.Control[] ctrls = new System.Web.UI.Control[2];
			ctrls[0] = this.PnlMain;
			ctrls[1] = this.ifr_DivParent;
			return ctrls;

		}
        #endregion

        #region Web 窗体设计器生成的代码
        protected override void OnInit(EventArgs e)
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
			this.TextButton2.Click += new System.EventHandler(this.TextButton2_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		#region ITreeItemDrawer 成员
		
		/// <summary>
		/// The setter ignores its value; the drawer always reports TvEtype.
		/// </summary>
		public Fetch.WebControls.TreeView Tv
		{
			get
			{
				return TvEtype;
			}
			set{}
		}
		public void Draw(System.Web.UI.WebControls.WebControl Container, Fetch.Common.TreeNode node )
		{
			EtypeData data = EtypeHelper.GetEtypeData(node as DbTreeNode) ;
			
			int Flag  ;
			// The containment code from ContainEtype decides which glyph and color are drawn;
			// codes outside 0–7 reach the default case and add nothing to the container.
			Flag = _ES.ContainEtype(data) ;

			// The glyph letters below are rendered in the WingDings 2 font, so the character shown
			// is not the letter itself.
			HtmlGenericControl grp = new HtmlGenericControl("font");
			grp.Attributes.Add("face","WingDings 2");
			grp.Attributes.Add("style","FONT-WEIGHT:normal; FONT-SIZE: medium");

			Literal ltr;
			// For example, node ID 12 named "A" with code 4 gets a DarkGray "Q" glyph followed by
			// the text "12.A"; code 0 gets the same glyph with no color.
			switch(Flag)
			{
				case 0 :
                    #region add optional
					ltr = new Literal();
					ltr.Text ="Q";
					grp.Controls.Add(ltr);

					ltr = new Literal();
					ltr.Text = data.ID + "." + data.Name;

					Container.Controls.Add(grp);
					Container.Controls.Add(ltr);
			
					break;
                    #endregion
				case 4:
                    #region add match optional
					grp.Attributes.Add("color","DarkGray");
					
					ltr = new Literal();
					ltr.Text ="Q";
					grp.Controls.Add(ltr);

					ltr = new Literal();
					ltr.Text = data.ID + "." + data.Name;

					Container.Controls.Add(grp);
					Container.Controls.Add(ltr);

					break;
                    #endregion
				case 1: 
                    #region remove optional
					ltr = new Literal();
					ltr.Text = "R";
					grp.Controls.Add(ltr);

					ltr = new Literal();
					ltr.Text = data.ID + "." + data.Name;

					Container.Controls.Add(grp);
					Container.Controls.Add(ltr);
					break;
                    #endregion
				case 7:
                    #region rm match optional
					grp.Attributes.Add("color","DimGray");
					ltr = new Literal();
					ltr.Text ="P";
					grp.Controls.Add(ltr);

					ltr = new Literal();
					ltr.Text = data.ID + "." + data.Name;

					Container.Controls.Add(grp);
					Container.Controls.Add(ltr);

					break;
                    #endregion
				case 2 :
                    #region add  match related
					ltr = new Literal();
					ltr.Text ="P";
					grp.Controls.Add(ltr);

					ltr = new Literal();
					ltr.Text = data.ID + "." + data.Name;

					Container.Controls.Add(grp);
					Container.Controls.Add(ltr);

					break;
                    #endregion
				case 5:
                    #region match related
					ltr = new Literal();
					ltr.Text ="O";
					grp.Controls.Add(ltr);

					ltr = new Literal();
					ltr.Text = data.ID + "." + data.Name;

					Container.Controls.Add(grp);
					Container.Controls.Add(ltr);

					break;
                    #endregion
				case 6:
                    #region rm match related
					grp.Attributes.Add("color","DimGray");
					
					ltr = new Literal();
					ltr.Text = "O";
					grp.Controls.Add(ltr);

					ltr = new Literal();
					ltr.Text = data.ID + "." + data.Name;

					Container.Controls.Add(grp);
					Container.Controls.Add(ltr);

					break;
                    #endregion
				case 3 : 
                    #region rm match selected optional
					grp.Attributes.Add("color","DarkGray");
					
					ltr = new Literal();
					ltr.Text = "R";
					grp.Controls.Add(ltr);

					ltr = new Literal();
					ltr.Text = data.ID + "." + data.Name;

					Container.Controls.Add(grp);
					Container.Controls.Add(ltr);
					break;
                    #endregion
				default:
                    break;
			}
		}
		#endregion

		/// <summary>
		/// Hides the dialog before raising OnOK, so handlers see it already closed; the cancel
		/// button follows the same order.
		/// </summary>
		private void TextButton1_Click(object sender, System.EventArgs e)
		{
			Hide();

			OnOK(e);
						
		}

		private void TextButton2_Click(object sender, System.EventArgs e)
		{
			Hide();
			
			OnCANCEL(e);
		}
	}
}
