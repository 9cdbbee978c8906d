/*
 * Runs a standalone page that lets the user edit an etype selection passed in the "Value" query
 * string, working on a tree of etypes. On the first request it parses that string into _ES and
 * expands the selected nodes. On postbacks it rebuilds _ES from ViewState. In both cases it then
 * applies the tree's pending command and rebinds, and the current selection string is written to
 * the hidden return_etype_string field. Draw gives each node a clickable glyph chosen by how the
 * selection contains it, and clicking it posts a command back through the tree's hidden fields.
 * Exceptions during loading surface as a browser alert.
 */
namespace Salary.Web.Common.Etype
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;

	using System.Web.UI.HtmlControls;
	using Fetch.WebControls;
	using Fetch.Common;

	using Salary.Common;
	using Salary.Common.Etype;

	/// <summary>
	/// EtypeSelectionDialog 的摘要说明。
	/// </summary>
	[Jordao.MasterPages.NotMastered]
	public class EtypeSelectionDialog : System.Web.UI.Page, ITreeItemDrawer
	{
		protected Fetch.WebControls.TreeView TvEtype;
		protected Fetch.WebControls.WebMenu.WebMenuItem WebMenuItemAddAll;
		protected Fetch.WebControls.WebMenu.WebMenuItem WebmenuitemAdd;
        protected Fetch.WebControls.WebMenu.WebMenuItem WebmenuitemRmAll;
        protected Fetch.WebControls.WebMenu.WebMenuItem WebmenuitemRm;
		protected Fetch.WebControls.WebMenu.WebMenu PopMenu;
		protected System.Web.UI.HtmlControls.HtmlInputHidden return_etype_string;
		protected System.Web.UI.HtmlControls.HtmlInputHidden SaveError;
		protected Fetch.WebControls.WebMenu.WebMenuItem Webmenuitem1;
		protected Fetch.WebControls.WebMenu.WebMenuItem Webmenuitem2;

		/// <summary>
		/// Rebuilt on every request from the query string or ViewState, so Draw can always read it.
		/// </summary>
		EtypeSelection _ES;

		/// <summary>
		/// The tree setup must precede Command and DataBind, since both depend on the data source,
		/// key field and drawer.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			TvEtype.DataSource		= EtypeHelper.Tree;
			TvEtype.TextField		= "etype_name";
			TvEtype.KeyField		= "etype_id";
			TvEtype.DragAble		= false;
			TvEtype.Drawer			= this;
			
			try
			{
				if (!Page.IsPostBack)
				{
					Salary.Common.Context.WebContext context = new Salary.Common.Context.WebContext(this , true );
					
					// The incoming selection string; when it is absent the EtypeSelection
					// constructor receives null.
					string _value = Request.QueryString["Value"] ;
                    
					this.ViewState["__VALUE"] = _value;
					
					_ES = new EtypeSelection(_value);
					
					(context as Salary.Common.Context.Context).Close();

					// Expands every node already in the selection, so selected etypes are visible
					// on first display.
					for( int i  = 0 ; i < _ES.Count ; i ++)
					{
						TvEtype.OpenNode(_ES[i].Etype.ID.ToString() );
					}
					
					ViewState[ "ES" ] = _ES.ToString() ;

					// Seeds the hidden field so the initial selection is available even if no
					// command is ever posted.
					return_etype_string.Value = _ES.ToString() ;
				}
				else
				{
                    // A missing ViewState entry becomes an empty string, so the selection is
                    // rebuilt as empty instead of from null.
                    object v = ViewState[  "ES" ];
					if(v == null) v = "";
                    
					_ES = new EtypeSelection((string)v) ;
				}
			
				// The command comes from the tree's posted state; running it before DataBind lets
				// Draw see the changed selection.
				Command();

				TvEtype.DataBind();
			}
			catch(Exception ex)
			{
				// The message is JavaScript-string-encoded because RegistError places it inside a
				// double-quoted alert literal.
				RegistError("Error", HttpUtility.JavaScriptStringEncode(ex.Message));
			}
		}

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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
			
		#region HELPER
		/// <summary>
		/// Registers a startup alert under the given key; registering another script under the same
		/// key on the same request does not add a second alert.
		/// </summary>
		private void RegistError(string key , string msg)
		{
			this.RegisterStartupScript(key,"<script language=javascript>alert(\""+msg+"\")</script>");
		}

		/// <summary>
		/// Each editing case builds an EtypeSelectItem from the selected node with a Style mark,
		/// applies it, and then saves the new string to both ViewState and the hidden field.
		/// </summary>
		private void Command()
		{
			DbTreeNode node = (DbTreeNode)TvEtype.SelectNode1;
			
			switch(TvEtype.Command)
			{
				case "expand":
					// Returns at once, so an expand leaves the selection, ViewState and hidden
					// field untouched; Page_Load still rebinds afterwards.
					TvEtype.ChangeNodeStatus();
					return;
				case "addall":
					this.return_etype_string.Value = _ES.ToString() ;
					EtypeSelectItem Addallitem = new EtypeSelectItem();
					Addallitem.Etype = EtypeHelper.GetEtypeData(node);
					Addallitem.Style = "*";

					_ES.AddEtype(Addallitem);
					ViewState["ES"] = _ES.ToString() ;
					// The hidden field ends up holding the post-change string; the assignment at
					// the start of the case is overwritten here.
					this.return_etype_string.Value = _ES.ToString() ;
					break;
				case "addself":
					this.return_etype_string.Value = _ES.ToString() ;
					EtypeSelectItem Addselfitem = new EtypeSelectItem();
					Addselfitem.Etype	= EtypeHelper.GetEtypeData(node);
					Addselfitem.Style	= "+";
			
					_ES.AddEtype(Addselfitem);
					ViewState["ES"] = _ES.ToString() ;
					this.return_etype_string.Value = _ES.ToString() ;

					break;
				case "rmself" :
					this.return_etype_string.Value = _ES.ToString() ;
					EtypeSelectItem Rmselfitem = new EtypeSelectItem();
					Rmselfitem.Etype	= EtypeHelper.GetEtypeData(node);
					Rmselfitem.Style	= "-";
			
					_ES.AddEtype(Rmselfitem);
					ViewState["ES"] = _ES.ToString() ;
					this.return_etype_string.Value = _ES.ToString() ;
					break;
                case "rmall" :
					this.return_etype_string.Value = _ES.ToString() ;
					EtypeSelectItem Rmallitem = new EtypeSelectItem();
					Rmallitem.Etype	= EtypeHelper.GetEtypeData(node);
					Rmallitem.Style	= "/";
			
					_ES.AddEtype(Rmallitem);
					ViewState["ES"] = _ES.ToString() ;
					this.return_etype_string.Value = _ES.ToString() ;
					break;
				case "clear" :
					this.return_etype_string.Value = _ES.ToString() ;
					EtypeSelectItem Clearitem = new EtypeSelectItem();
					Clearitem.Etype = EtypeHelper.GetEtypeData(node);
					Clearitem.Style = "/";

					// "clear" removes the node's entry through RemoveEtype, while "clearall" uses
					// RemoveSons; both use the "/" Style mark.
					_ES.RemoveEtype(Clearitem);
					ViewState["ES"] = _ES.ToString() ;
					this.return_etype_string.Value = _ES.ToString() ;
					break;
				case "clearall" :
					this.return_etype_string.Value = _ES.ToString() ;
					EtypeSelectItem Clearallitem = new EtypeSelectItem();
					Clearallitem.Etype	= EtypeHelper.GetEtypeData(node);
					Clearallitem.Style	= "/";

					_ES.RemoveSons(Clearallitem);
					ViewState["ES"] = _ES.ToString() ;
					this.return_etype_string.Value = _ES.ToString() ;
					break;
				default :
					break;
			}
		}
		#endregion

		#region ITreeItemDrawer 成员

		public Fetch.WebControls.TreeView Tv
		{
			get
			{
				return TvEtype;
			}
			set{}
		}
		/// <summary>
		/// Same glyph and color scheme as the panel selector, but each glyph is wrapped in a
		/// clickable span that posts a command for this node.
		/// </summary>
		public void Draw(System.Web.UI.WebControls.WebControl Container, Fetch.Common.TreeNode node )
		{
			EtypeData data = EtypeHelper.GetEtypeData(node as DbTreeNode) ;
			
			int Flag  ;
			// The containment code picks both the glyph and the command its click sends; codes
			// outside 0–7 draw nothing.
			Flag = _ES.ContainEtype(data) ;

            HtmlGenericControl grp = new HtmlGenericControl("font");
			grp.Attributes.Add("face","WingDings 2");
			grp.Attributes.Add("style","FONT-WEIGHT:normal; FONT-SIZE: medium");

			Literal ltr;
			HtmlGenericControl span;
			// Click commands by code: 0 sends Clear, 1 sends RmAll, 2 and 7 send AddSelf, 3 and 4
			// send AddAll, 5 and 6 send RmSelf.
			switch(Flag)
			{
				case 0 :
					ltr = new Literal();
					ltr.Text = "Q";
					grp.Controls.Add(ltr);

					ltr = new Literal();
					ltr.Text = data.ID + "." + data.Name;

					span = new HtmlGenericControl("span");
					span.Controls.Add(grp);
					// The click writes the node ID into the tree's ClientID + "_Select1" field and
					// the command into TvEtype_Command, then submits Form1; cancelBubble keeps the
					// click from also reaching the surrounding tree item.
					span.Attributes["onclick"] ="Form1." + Tv.ClientID+"_Select1.value='"+ data.ID + "'; TvEtype_Command.value='Clear';Form1.submit();event.cancelBubble=true;"; 

					Container.Controls.Add(span);
					Container.Controls.Add(ltr);
					
					break;
				case 4:
					grp.Attributes.Add("color","DarkGray");
					
					ltr = new Literal();
					ltr.Text = "Q";
					grp.Controls.Add(ltr);

					ltr = new Literal();
					ltr.Text = data.ID + "." + data.Name;

					span = new HtmlGenericControl("span");
					span.Controls.Add(grp);
					// For node ID 12 this sets Select1 to '12' and the command to 'AddAll' before
					// submitting.
					span.Attributes["onclick"] ="Form1." + Tv.ClientID+"_Select1.value='"+ data.ID + "'; TvEtype_Command.value='AddAll';Form1.submit();event.cancelBubble=true;"; 

					Container.Controls.Add(span);
					Container.Controls.Add(ltr);

					break;
				case 1: 
					ltr = new Literal();
					ltr.Text = "R";
					grp.Controls.Add(ltr);

					ltr = new Literal();
					ltr.Text = data.ID + "." + data.Name;

					span = new HtmlGenericControl("span");
					span.Controls.Add(grp);
					span.Attributes["onclick"] ="Form1." + Tv.ClientID+"_Select1.value='"+ data.ID + "'; TvEtype_Command.value='RmAll';Form1.submit();event.cancelBubble=true;"; 

					Container.Controls.Add(span);
					Container.Controls.Add(ltr);
					break;
				case 7:
					grp.Attributes.Add("color","DimGray");
					ltr = new Literal();
					ltr.Text = "P";
					grp.Controls.Add(ltr);

					ltr = new Literal();
					ltr.Text = data.ID + "." + data.Name;

					span = new HtmlGenericControl("span");
					span.Controls.Add(grp);
					span.Attributes["onclick"] ="Form1." + Tv.ClientID+"_Select1.value='"+ data.ID + "'; TvEtype_Command.value='AddSelf';Form1.submit();event.cancelBubble=true;"; 

					Container.Controls.Add(span);
					Container.Controls.Add(ltr);

					break;
				case 2 :
					ltr = new Literal();
					ltr.Text = "P";
					grp.Controls.Add(ltr);

					ltr = new Literal();
					ltr.Text = data.ID + "." + data.Name;

					span = new HtmlGenericControl("span");
					span.Controls.Add(grp);
					span.Attributes["onclick"] ="Form1." + Tv.ClientID+"_Select1.value='"+ data.ID + "'; TvEtype_Command.value='AddSelf';Form1.submit();event.cancelBubble=true;"; 

					Container.Controls.Add(span);
					Container.Controls.Add(ltr);

					break;
				case 5:
					ltr = new Literal();
					ltr.Text = "O";
					grp.Controls.Add(ltr);

					ltr = new Literal();
					ltr.Text = data.ID + "." + data.Name;

					span = new HtmlGenericControl("span");
					span.Controls.Add(grp);
					span.Attributes["onclick"] ="Form1." + Tv.ClientID+"_Select1.value='"+ data.ID + "'; TvEtype_Command.value='RmSelf';Form1.submit();event.cancelBubble=true;"; 

					Container.Controls.Add(span);
					Container.Controls.Add(ltr);

					break;
				case 6:
					grp.Attributes.Add("color","DimGray");
					
					ltr = new Literal();
					ltr.Text = "O";
					grp.Controls.Add(ltr);

					ltr = new Literal();
					ltr.Text = data.ID + "." + data.Name;

					span = new HtmlGenericControl("span");
					span.Controls.Add(grp);
					span.Attributes["onclick"] ="Form1." + Tv.ClientID+"_Select1.value='"+ data.ID + "'; TvEtype_Command.value='RmSelf';Form1.submit();event.cancelBubble=true;"; 

					Container.Controls.Add(span);
					Container.Controls.Add(ltr);

					break;
				case 3 : 
					grp.Attributes.Add("color","DarkGray");
					
					ltr = new Literal();
					ltr.Text = "R";
					grp.Controls.Add(ltr);

					ltr = new Literal();
					ltr.Text = data.ID + "." + data.Name;

					span = new HtmlGenericControl("span");
					span.Controls.Add(grp);
					span.Attributes["onclick"] ="Form1." + Tv.ClientID+"_Select1.value='"+ data.ID + "'; TvEtype_Command.value='AddAll';Form1.submit();event.cancelBubble=true;"; 

					Container.Controls.Add(span);
					Container.Controls.Add(ltr);

					break;
				// An unknown code leaves the container empty, so the node shows neither glyph nor
				// text.
				default :
					break;
			}
		}
		#endregion
	}
}
