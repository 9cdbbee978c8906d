/*
 * Shows the Etype tree as a pick list in which each node carries one of eight selection states,
 * and keeps the chosen set as the string form of an EtypeSelection. On the first request the set
 * is parsed from the Value query string; on postbacks it is rebuilt from ViewState. Command then
 * applies the tree's pending command to the selected node. After that, TvEtype.DataBind draws each
 * node through Draw, because the page is set as the tree's drawer. After each change the string is
 * written both to ViewState and to the return_etype_string hidden field.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Fetch.WebControls;
using Fetch.WebControls.WebMenu;
using Salary.Common.Etype;
using Salary.Common.Context;
using Jordao.MasterPages;

namespace Salary.Web.Common.Etype
{
	/// <summary>
	/// EtypeSelect 的摘要说明。
	/// </summary>
	/// 
	[NotMastered()]
	public class EtypeSelect : System.Web.UI.Page, ITreeItemDrawer
	{
		protected Fetch.WebControls.TreeView TvEtype;
		protected Fetch.WebControls.WebMenu.WebMenuItem WebMenuItemAddAll;
		protected Fetch.WebControls.WebMenu.WebMenuItem WebmenuitemAdd;
		protected Fetch.WebControls.WebMenu.WebMenuItem WebmenuitemRmAll;
		protected Fetch.WebControls.WebMenu.WebMenuItem WebmenuitemRm;
		protected Fetch.WebControls.WebMenu.WebMenu PopMenu;
		protected Fetch.WebControls.WebMenu.WebMenuItem Webmenuitem1;
		protected Fetch.WebControls.WebMenu.WebMenuItem Webmenuitem2;
		protected System.Web.UI.HtmlControls.HtmlInputHidden return_etype_string;
		protected System.Web.UI.HtmlControls.HtmlInputHidden SaveError;

		/// <summary>
		/// Holds the current selection; rebuilt on every request from the query string or
		/// ViewState, changed by Command and read by Draw during data binding.
		/// </summary>
		private Salary.Common.Etype.EtypeSelection _ES;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			// The tree settings are applied on every request, outside the try block, so first
			// loads and postbacks bind the same source with this page as drawer.
			this.TvEtype.DataSource=Salary.Common.Etype.EtypeHelper.Tree;
			this.TvEtype.TextField="etype_name";
			this.TvEtype.KeyField="etype_id";
			this.TvEtype.DragAble=false;
			this.TvEtype.Drawer=this;
			try
			{
				if(!Page.IsPostBack)
				{
					//初始化查看器
					Salary.Common.Context.WebContext m_context=new
						Salary.Common.Context.WebContext(this.Page,true);

					//取回传入参数
					string return_array=HttpContext.Current.Request.QueryString["Value"];
					this._ES=new EtypeSelection(return_array);

					//按照输入打开相应的树控件节点
					for(int i=0;i<this._ES.Count;i++)
					{
						// Each selected Etype's node is opened so the saved choices are visible
						// when the tree first draws.
						this.TvEtype.OpenNode(this._ES[i].Etype.ID.ToString());
					}

					//保存设定
					this.ViewState["ES"]=this._ES.ToString();
					this.return_etype_string.Value=this._ES.ToString();							
			}
				else
				{	
					object o=this.ViewState["ES"];
					string saveIndex=(string)o;
					this._ES=new EtypeSelection(saveIndex);
			} 

					// Runs on first load and on postbacks alike, and before DataBind, so Draw sees
					// the selection after the command has been applied.
					Command();		

				TvEtype.DataBind();			
			}
			catch(Exception ex)
			{
				// Escaping for the alert string: backslashes are doubled first so the ones added
				// for quotes are not doubled again. CR and LF become spaces because a script
				// string literal cannot span lines, and </ is split so a message containing
				// </script> cannot close the script block. Example: a"b becomes a\"b.
				RegistError("SaveError", ex.Message.Replace("\\","\\\\").Replace("\"","\\\"").Replace("\r"," ").Replace("\n"," ").Replace("</","<\\/"));
			}
		}

		private void Command()
		{
			// SelectNode1 is cast to DbTreeNode; this is the node every command below acts on.
			Fetch.Common.DbTreeNode node=(Fetch.Common.DbTreeNode)this.TvEtype.SelectNode1;

			// Each add or remove command appends an item whose Style marks its kind (* for addall,
			// + for addself, - for rmself, / for rmall). Clear and clearall instead remove the
			// node's item or its children's items. Every branch then stores the new string in
			// ViewState and the hidden field, so the next postback and the client see the same
			// selection.
			switch(TvEtype.Command)
			{
				case "expand":
					TvEtype.ChangeNodeStatus();
					break;
					
				case "addall":
					this.return_etype_string.Value=this._ES.ToString();
					EtypeSelectItem esi=new EtypeSelectItem ();
					esi.Etype=EtypeHelper.GetEtypeData(node);
					esi.Style="*";
					this._ES.AddEtype(esi);

					this.ViewState["ES"]=this._ES.ToString();
					this.return_etype_string.Value=this._ES.ToString();							
					break;
				
				case "addself":
					this.return_etype_string.Value=this._ES.ToString();
					esi=new EtypeSelectItem ();
					esi.Etype=EtypeHelper.GetEtypeData(node);
					esi.Style="+";
					this._ES.AddEtype(esi);

					this.ViewState["ES"]=this._ES.ToString();
					this.return_etype_string.Value=this._ES.ToString();							
					break;
				
				case "rmself":
					this.return_etype_string.Value=this._ES.ToString();
					esi=new EtypeSelectItem ();
					esi.Etype=EtypeHelper.GetEtypeData(node);
					esi.Style="-";
					this._ES.AddEtype(esi);

					this.ViewState["ES"]=this._ES.ToString();
					this.return_etype_string.Value=this._ES.ToString();							
					break;
				case "rmall":
					this.return_etype_string.Value=this._ES.ToString();
					esi=new EtypeSelectItem ();
					esi.Etype=EtypeHelper.GetEtypeData(node);
					esi.Style="/";
					this._ES.AddEtype(esi);

					this.ViewState["ES"]=this._ES.ToString();
					this.return_etype_string.Value=this._ES.ToString();							
					break;
				case "clear":
					this.return_etype_string.Value=this._ES.ToString();
					esi=new EtypeSelectItem ();
					esi.Etype=EtypeHelper.GetEtypeData(node);
					esi.Style="/";
					this._ES.RemoveEtype(esi);

					this.ViewState["ES"]=this._ES.ToString();
					this.return_etype_string.Value=this._ES.ToString();							

					break;
				case "clearall":
					this.return_etype_string.Value=this._ES.ToString();
					esi=new EtypeSelectItem ();
					esi.Etype=EtypeHelper.GetEtypeData(node);
					esi.Style="/";
					this._ES.RemoveSons(esi);

					this.ViewState["ES"]=this._ES.ToString();
					this.return_etype_string.Value=this._ES.ToString();							
					break;

			}
		}

		/// <summary>
		/// 对话框信息反馈
		/// </summary>
		private  void RegistError(string key, string msg)
		{
			// The message is placed inside a double-quoted script string, so callers must escape
			// it as Page_Load does; a second registration with the same key in one request is
			// ignored.
			Page.RegisterStartupScript(key, "<script language=javascript>alert(\"" + msg + "\")</script>");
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
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		#region 树控件绘制器

		/// <summary>
		/// Returns TvEtype; the setter discards any value.
		/// </summary>
		public Fetch.WebControls.TreeView Tv
		{
			get
			{
				return this.TvEtype;
			}
			set
			{
			}
		}

		/// <summary>
		/// ContainEtype gives the node's state as a number, and each state from 0 to 7 draws one
		/// Wingdings 2 glyph inside a clickable span, followed by the text ID.Name. A click writes
		/// the node ID into the tree's ClientID_Select1 field and a command into TvEtype_Command,
		/// then submits Form1. It also cancels bubbling so the tree row does not handle the same
		/// click. States 3 and 4 are tinted DarkGray, and 6 and 7 DimGray; any other value draws
		/// nothing for the node.
		/// </summary>
		public void Draw(System.Web.UI.WebControls.WebControl Container, Fetch.Common.TreeNode node)
		{
			//// 按节点的状态构造控件,参数为id
			EtypeData etd=Salary.Common.Etype.EtypeHelper.GetEtypeData((Fetch.Common.DbTreeNode)node);			
			int IsSelected=this._ES.ContainEtype(etd);
			HtmlGenericControl icon=new HtmlGenericControl("font");
			icon.Attributes.Add("face","WingDings 2");
			icon.Attributes.Add("style","FONT-WEIGHT:normal; FONT-SIZE: medium");

			// The click command per state: 0 sends Clear, 1 RmAll, 2 and 7 AddSelf, 3 and 4
			// AddAll, 5 and 6 RmSelf; the ID is written inside single quotes in the script.
			switch(IsSelected)
			{
				case 0://选中的状态
				{
					Literal ltl=new Literal();
					ltl.Text="Q";
					icon.Controls.Add(ltl);

					ltl=new Literal();
					ltl.Text=etd.ID+"."+etd.Name;

					HtmlGenericControl link=new HtmlGenericControl("span");
					link.Controls.Add(icon);
					link.Attributes["onclick"]="Form1."+this.Tv.ClientID+"_Select1.value='"+etd.ID+"'; TvEtype_Command.value='Clear';Form1.submit();event.cancelBubble=true;";	
					Container.Controls.Add(link);
					Container.Controls.Add(ltl);
					break;
				}
				
				case 1://全包的状态
				{
					Literal ltl=new Literal();
					ltl.Text="R";
					icon.Controls.Add(ltl);

					ltl=new Literal();
					ltl.Text=etd.ID+"."+etd.Name;

					HtmlGenericControl link=new HtmlGenericControl("span");
					link.Controls.Add(icon);
					link.Attributes["onclick"]="Form1."+this.Tv.ClientID+"_Select1.value='"+etd.ID+"'; TvEtype_Command.value='RmAll';Form1.submit();event.cancelBubble=true;";	
					Container.Controls.Add(link);
					Container.Controls.Add(ltl);
					break;
				}
				case 2://不包括子结点的状态
				{
					Literal ltl=new Literal();
					ltl.Text="P";
					icon.Controls.Add(ltl);

					ltl=new Literal();
					ltl.Text=etd.ID+"."+etd.Name;

					HtmlGenericControl link=new HtmlGenericControl("span");
					link.Controls.Add(icon);
					link.Attributes["onclick"]="Form1."+this.Tv.ClientID+"_Select1.value='"+etd.ID+"'; TvEtype_Command.value='AddSelf';Form1.submit();event.cancelBubble=true;";	
					Container.Controls.Add(link);
					Container.Controls.Add(ltl);
					break;
				}
				case 3://半包含子状态
				{
					icon.Attributes.Add("color","DarkGray");
					Literal ltl=new Literal();
					ltl.Text="R";
					icon.Controls.Add(ltl);

					ltl=new Literal();
					ltl.Text=etd.ID+"."+etd.Name;
					HtmlGenericControl link=new HtmlGenericControl("span");
					link.Controls.Add(icon);
					link.Attributes["onclick"]="Form1."+this.Tv.ClientID+"_Select1.value='"+etd.ID+"'; TvEtype_Command.value='AddAll';Form1.submit();event.cancelBubble=true;";	
					Container.Controls.Add(link);
					Container.Controls.Add(ltl);
					break;
				}
				case 4://继承全包的状态
				{
					icon.Attributes.Add("color","DarkGray");
					Literal ltl=new Literal();
					ltl.Text="Q";
					icon.Controls.Add(ltl);

					ltl=new Literal();
					ltl.Text=etd.ID+"."+etd.Name;

					HtmlGenericControl link=new HtmlGenericControl("span");
					link.Controls.Add(icon);
					link.Attributes["onclick"]="Form1."+this.Tv.ClientID+"_Select1.value='"+etd.ID+"'; TvEtype_Command.value='AddAll';Form1.submit();event.cancelBubble=true;";	
					Container.Controls.Add(link);
					Container.Controls.Add(ltl);
					break;
				}
				case 5://个体选中状态
				{
					Literal ltl=new Literal();
					ltl.Text="O";
					icon.Controls.Add(ltl);

					ltl=new Literal();
					ltl.Text=etd.ID+"."+etd.Name;
					
					HtmlGenericControl link=new HtmlGenericControl("span");
					link.Controls.Add(icon);
					link.Attributes["onclick"]="Form1."+this.Tv.ClientID+"_Select1.value='"+etd.ID+"'; TvEtype_Command.value='RmSelf';Form1.submit();event.cancelBubble=true;";	
					Container.Controls.Add(link);
					Container.Controls.Add(ltl);
					break;
				}
				case 6://继承取消的半包含状态
				{
					icon.Attributes.Add("color","DimGray");
					Literal ltl=new Literal();
					ltl.Text="O";
					icon.Controls.Add(ltl);

					ltl=new Literal();
					ltl.Text=etd.ID+"."+etd.Name;

					HtmlGenericControl link=new HtmlGenericControl("span");
					link.Attributes["onclick"]="Form1."+this.Tv.ClientID+"_Select1.value='"+etd.ID+"'; TvEtype_Command.value='RmSelf';Form1.submit();event.cancelBubble=true;";	
					link.Controls.Add(icon);

					Container.Controls.Add(link);
					Container.Controls.Add(ltl);
					break;
				}
				case 7://继承全没有包含的状态
				{
					icon.Attributes.Add("color","DimGray");
					Literal ltl=new Literal();
					ltl.Text="P";
					icon.Controls.Add(ltl);

					ltl=new Literal();
					ltl.Text=etd.ID+"."+etd.Name;

					HtmlGenericControl link=new HtmlGenericControl("span");
					link.Controls.Add(icon);
					link.Attributes["onclick"]="Form1."+this.Tv.ClientID+"_Select1.value='"+etd.ID+"'; TvEtype_Command.value='AddSelf';Form1.submit();event.cancelBubble=true;";	
					Container.Controls.Add(link);
					Container.Controls.Add(ltl);
					break;
				}
				default:
				{
					break;
				}
			}
			return;
		}
		#endregion
	}
}
