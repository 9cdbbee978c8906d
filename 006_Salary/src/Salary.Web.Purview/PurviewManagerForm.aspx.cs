/*
 * Edits one purview, chosen by a numeric Purview_id in the query string, or creates a new one when
 * there is no valid ID. The first request loads the purview, its assigned roles, its raw purviews
 * and its field purviews, and stores them all in ViewState; later postbacks restore the purview
 * itself from there. Tabs 0 (roles) and 1 (raw purviews) both use SelectItems1 in Pnl to split
 * items into owned and not owned, tab 2 shows the field purview grid, and tab 3 shows object
 * purviews for RuleData. Moving an item in SelectItems1 saves the owned list for the active tab
 * back to ViewState. BtnSave then writes the name, description, roles and raw purviews in a single
 * transaction.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Text.RegularExpressions;
using Salary.Common.Context;
using Salary.Common.Time;
using Salary.Common.Field;
using Salary.Common.Etype;
using Salary.Purview;
using Salary.Web.Common;
using Salary.Rule;

namespace Salary.Web.Purview
{
	/// <summary>
	/// Summary description for PurviewManagerForm.
	/// </summary>
	public class PurviewManagerForm : System.Web.UI.Page
	{
		/// <summary>
		/// Created in each Page_Load and used to show save errors.
		/// </summary>
		Fetch.Common.WebCommonDialog Dialog;

		/// <summary>
		/// Each entry holds the role name as Name and the role ID as a string in Value (see ToNV).
		/// Entries are matched by comparing Value strings and are turned back into IDs with
		/// int.Parse when saving.
		/// </summary>
		Fetch.Common.NameValueCollection _Roles = new Fetch.Common.NameValueCollection();
		Fetch.Common.NameValueCollection _RawPurviews = new Fetch.Common.NameValueCollection();
		
		protected System.Web.UI.WebControls.TextBox TextBox2;
		protected System.Web.UI.WebControls.TextBox Txt;
		protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation1;
		protected Fetch.WebControls.ImageTextButton BtnSave;
		protected Fetch.WebControls.ImageButton BtnSaveAs;
		protected Fetch.WebControls.ImageTextButton BtnNew;
		protected Fetch.WebControls.ImageTextButton BtnDelete;
		protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation2;
		protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation4;
		protected System.Web.UI.WebControls.TextBox TxtName;
		protected System.Web.UI.WebControls.TextBox TxtDesc;
		protected Fetch.WebControls.WebTabItem WebTabItem1;
		protected Fetch.WebControls.WebTabItem WebTabItem2;
		protected Fetch.WebControls.WebTab WebTab1;

		/// <summary>
		/// On postbacks this is restored from ViewState in Page_Load, before any button or tab
		/// handler runs.
		/// </summary>
		protected Salary.Purview.Purview _Purview;
		protected Salary.Purview.FieldPurview[] _FieldPurviews;
		protected Fetch.WebControls.ImageTextButton BtnPurviewList;
		protected Fetch.WebControls.WebTabItem Webtabitem3;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected System.Web.UI.WebControls.Panel Pnl;
		protected System.Web.UI.WebControls.Panel PnlField;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected Fetch.WebControls.WebTabItem Webtabitem4;
		protected System.Web.UI.WebControls.DataGrid DgObject;
		protected System.Web.UI.WebControls.Panel PnlObject;
		protected SelectItems SelectItems1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			Dialog = new Fetch.Common.WebCommonDialog(this);
			// Event subscriptions do not carry over between requests, so the handler is attached
			// on every load. Without it, items moved during a postback would not be recorded.
			SelectItems1.ItemMovedEvent += new System.EventHandler(this.SelectItems1_ItemMovedEvent);

			if( !this.IsPostBack )
			{
				// 显示一个权限
				string purviewId = this.Request.QueryString["Purview_id"];
				WebSystemContext context = new WebSystemContext(this,true);
				// The pattern matches any non-digit character, so only all-digit IDs are looked
				// up. For example, "12" loads purview 12, while "12a" or a missing parameter
				// starts a new purview.
				if( purviewId != null && !Regex.IsMatch(purviewId,"[^0-9]") )
				{
					_Purview = PurviewDataAccess.SearchByID( int.Parse(purviewId),context);
				}
				else
				{
					_Purview = new Salary.Purview.Purview();
				}
				this.ViewState["Purview"] = _Purview;
				
				// The roles and raw purviews already linked to the purview become the initial
				// owned lists.
				Salary.Purview.Role[] roles = Salary.Purview.RoleDataAccess.SearchByPurview( _Purview,context );
				for( int i=0;i<roles.Length;i++)
				{
					_Roles.Add(ToNV( roles[i] ));
				}
				this.ViewState["Roles"] = _Roles;
				RawPurview[] rawPurviews = RawPurviewDataAccess.SearchByPurview( _Purview,context );
				for( int i=0;i<rawPurviews.Length;i++)
				{
					_RawPurviews.Add(ToNV(rawPurviews[i]));
				}
				this.ViewState["RawPurviews"] = _RawPurviews;
				FieldPurview[] fieldPurviews = FieldPurviewDataAccess.SearchByPurview(_Purview, context);
				FieldPurviewDataAccess.LoadDetail(fieldPurviews, context);

				//取出字段菜单项的说明
				for (int i = 0; i < fieldPurviews.Length; i++)
				{
					// For each field purview, a DataFieldManager is built for its Scope and the
					// current TimeScope, so that the field's description can be found by name. If
					// no field is found, the loaded description is kept.
					EtypeSelection etypeSelection = new EtypeSelection(fieldPurviews[i].Scope, context);
					DataFieldManager mgr = new DataFieldManager(etypeSelection, new TimeScope(context), context);
					DataField dataField = mgr.GetFieldByName(fieldPurviews[i].FieldName);

					if (dataField != null)
					{
						fieldPurviews[i].Field.FieldDesc = dataField.FieldDesc;
					}
				}

				this.ViewState["FieldPurviews"] = fieldPurviews;
				context.Close();
				// Evaluates the page's binding expressions while _Purview is set. This happens
				// only on the first request. RoleTab then fills the selector with roles.
				this.DataBind();
				RoleTab();
				
			}
			else
			{
				// Only the purview itself is restored here. The role and raw purview lists are
				// read from ViewState by the methods that need them.
				_Purview = (Salary.Purview.Purview)this.ViewState["Purview"];
			}
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
			this.BtnSaveAs.Click += new System.EventHandler(this.BtnSaveAs_Click);
			this.BtnNew.Click += new System.EventHandler(this.BtnNew_Click);
			this.BtnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
			this.BtnPurviewList.Click += new System.EventHandler(this.BtnPurviewList_Click);
			this.WebTab1.TabIndexChanged += new System.EventHandler(this.WebTab1_TabIndexChanged);
			this.DgObject.SelectedIndexChanged += new System.EventHandler(this.DgObject_SelectedIndexChanged);
			this.Load += new System.EventHandler(this.Page_Load);


		}
		#endregion

		/// <summary>
		/// Loads every raw purview and puts into the not-owned list those whose ID is not among the
		/// owned values. Example: with all IDs 1,2,3 and owned values {"2"}, the not-owned list is
		/// 1 and 3.
		/// </summary>
		private void RawPurviewTab()
		{
			_RawPurviews = (Fetch.Common.NameValueCollection)this.ViewState["RawPurviews"];
			WebSystemContext context = new WebSystemContext(this,true);
			RawPurview[] rawPurviews = RawPurviewDataAccess.RawPurviews(context);
			context.Close();
			Fetch.Common.NameValueCollection notPurveiwRawPurview = new Fetch.Common.NameValueCollection();
			for( int i=0;i<rawPurviews.Length;i++)
			{
				int j;
				for( j=0;j<_RawPurviews.Count;j++)
				{
					if( _RawPurviews[j].Value == rawPurviews[i].ID.ToString() )
						break;
				}
				// The inner loop reaches j == Count only when no owned entry matched.
				if( j==_RawPurviews.Count)
				{
					notPurveiwRawPurview.Add( ToNV( rawPurviews[i] ) );
				}
			}

			SelectItems1.Caption = "为权限"+_Purview.Name+"("+_Purview.Desc+") 映射系统权限";
			SelectItems1.OwnerTitle = "已映射的系统权限";
			SelectItems1.NotOwnerTitle = "其他系统权限";
			SelectItems1.ImportValue(_RawPurviews,notPurveiwRawPurview);
			// Records which list the selector holds: 1 for raw purviews and 0 for roles.
			this.ViewState["CurrentPage"] = 1;
		}

		/// <summary>
		/// Works like RawPurviewTab, but for roles. It splits all roles into those already assigned
		/// to the purview and the rest, then loads both into SelectItems1.
		/// </summary>
		private void RoleTab()
		{
			_Roles = (Fetch.Common.NameValueCollection)this.ViewState["Roles"];
			WebSystemContext context = new WebSystemContext(this,true);
			Salary.Purview.Role[] roles = Salary.Purview.RoleDataAccess.List(context);
			context.Close();
			Fetch.Common.NameValueCollection notPurveiwRoles = new Fetch.Common.NameValueCollection();
			for( int i=0;i<roles.Length;i++)
			{
				int j;
				for( j=0;j<_Roles.Count;j++)
				{
					if( _Roles[j].Value == roles[i].ID.ToString() )
						break;
				}
				if( j==_Roles.Count)
				{
					notPurveiwRoles.Add( ToNV( roles[i] ) );
				}
			}

			SelectItems1.Caption = "将权限"+_Purview.Name+"("+_Purview.Desc+") 分配给角色";
			SelectItems1.OwnerTitle = "已分配的角色";
			SelectItems1.NotOwnerTitle = "其他角色";
			SelectItems1.ImportValue(_Roles,notPurveiwRoles);

			this.ViewState["CurrentPage"] = 0;
		}

		/// <summary>
		/// Rebinds the grid from the ViewState array every time tab 2 is chosen. The field
		/// descriptions were filled in on the first load.
		/// </summary>
		private void FieldTab()
		{
			FieldPurview[] fieldPurviews = (FieldPurview[])this.ViewState["FieldPurviews"];
			DataGrid1.DataSource = fieldPurviews;
			DataGrid1.DataBind();
		}

		private void ObjectTab( IPurviewObject ipo )
		{
			// Columns are built only while the grid has none: ObjectDisp, then ScopeName if scope
			// is enabled, then one column per PurviewAttribute bound to its Value plus "_name".
			// The data is loaded and bound only inside this same branch.
			if( this.DgObject.Columns.Count == 0 )
			{
				BoundColumn bc = new BoundColumn();
				bc.DataField = "ObjectDisp";
				bc.HeaderText = ipo.PurviewObjectTypeInZH;
				this.DgObject.Columns.Add(bc);
				if( ipo.PurviewScopeEnabled == true )
				{
					bc = new BoundColumn();
					bc.DataField = "ScopeName";
					bc.HeaderText = "权限范围";
					this.DgObject.Columns.Add(bc);
				}

				for(int i=0;i<ipo.PurviewAttribute.Count;i++ )
				{
					bc = new BoundColumn();
					bc.HeaderText = ipo.PurviewAttribute[i].Text;
					bc.DataField = ipo.PurviewAttribute[i].Value + "_name";
					this.DgObject.Columns.Add(bc);
				}
				WebContext context = new WebContext(this.Page,true );
				ObjectPurview[] objectPurviews = ObjectPurviewDataAccess.SearchByPurview(ipo,_Purview,context);
				ObjectPurviewDataAccess.LoadDetail(objectPurviews,context);	
				context.Close();
				this.DgObject.DataSource = objectPurviews;
				this.DgObject.DataBind();
			}
		}


		/// <summary>
		/// Tabs 0 and 1 share the Pnl panel and differ only in what they load into SelectItems1.
		/// </summary>
		private void WebTab1_TabIndexChanged(object sender, System.EventArgs e)
		{
			// 进行TAB页面切换
			switch(this.WebTab1.ActiveTab)
			{
				case 0:	// Role
					this.PnlObject.Visible = false;
					this.Pnl.Visible = true;
					this.PnlField.Visible = false;
					RoleTab();
					break;
				case 1: // Raw Purview
					this.PnlObject.Visible = false;
					Pnl.Visible = true;
					PnlField.Visible = false;
					RawPurviewTab();
					break;
				case 2: // FieldPurview
					this.FieldTab();
					this.PnlObject.Visible = false;
					Pnl.Visible = false;
					PnlField.Visible = true;
					break;
				case 3: // DataModi Purview
					this.PnlObject.Visible = true;
					this.PnlField.Visible = false;
					this.Pnl.Visible = false;
					// RuleData supplies the column headers and attributes for the object purview
					// grid.
					RuleData ruleData = new RuleData();
					this.ObjectTab(ruleData);
					break;
			}
		}

		/// <summary>
		/// Only tabs 0 and 1 save changes: the owned list from SelectItems1 replaces the stored
		/// list for the active tab. Moves made on other tabs are not stored.
		/// </summary>
		private void SelectItems1_ItemMovedEvent(object sender, System.EventArgs e)
		{
			switch(this.WebTab1.ActiveTab)
			{
				case 0:	// Role
					_Roles = SelectItems1.Owned;
					this.ViewState["Roles"] = _Roles;
					break;
				case 1: // Raw Purview
					_RawPurviews = SelectItems1.Owned;
					this.ViewState["RawPurviews"] = _RawPurviews;
					break;
			}
		}


		private void BtnSave_Click(object sender, System.EventArgs e)
		{
			// The lists are read from ViewState because earlier postbacks, including item moves,
			// stored their latest state there.
			_Roles = (Fetch.Common.NameValueCollection)this.ViewState["Roles"];
			_RawPurviews = (Fetch.Common.NameValueCollection)this.ViewState["RawPurviews"];
			_Purview.Name = this.TxtName.Text;
			_Purview.Desc = this.TxtDesc.Text;
			
			WebSystemContext context = new WebSystemContext(this,false );
			context.BeginTrans();
			// 保存权限对象主表
			try
			{
				_Purview.Save(context);

				// 保存权限对象相关的角色
				Salary.Purview.Role[] roles = new Salary.Purview.Role[_Roles.Count];
				for(int i=0;i<roles.Length;i++)
				{
					roles[i] = new Salary.Purview.Role();
					roles[i].ID = int.Parse(_Roles[i].Value);
				}
				Salary.Purview.PurviewDataAccess.SetRole(_Purview,roles,context);

				// 保存权限对象相关的底层权限
				RawPurview[] rawPurviews = new RawPurview[_RawPurviews.Count];
				for(int i=0;i<rawPurviews.Length;i++)
				{
					rawPurviews[i] = new RawPurview();
					rawPurviews[i].ID = int.Parse(_RawPurviews[i].Value);
				}
				RawPurviewDataAccess.SetRawPurview(_Purview,rawPurviews,context);
				// Commit and Close are inside the try block, while the redirect to the list comes
				// after the try/catch. An error rolls everything back, shows a message and keeps
				// the user on this page.
				context.Commit();
				context.Close();
			}
			catch(Exception ex)
			{
				context.Rollback();
				context.Close();
				Dialog.ShowError("更新权限时出错",ex);
				return;
			}
			// Return to the PurviewListform
			this.Page.Response.Redirect("PurviewListForm.aspx");			
		}

		private void BtnSaveAs_Click(object sender, System.EventArgs e)
		{
			// Clears the ID of the purview restored from view state, then runs the normal save
			// path with the edited name, description, roles and raw purviews.
			_Purview.ID = 0;	// Save as 会产生新的过程代码
			this.BtnSave_Click(sender,e);
		}

		private void BtnNew_Click(object sender, System.EventArgs e)
		{
			this.Page.Response.Redirect("PurviewManagerForm.aspx");
		}

		private void BtnDelete_Click(object sender, System.EventArgs e)
		{
			WebSystemContext context = new WebSystemContext(this,false);
			// Deletes the purview restored from view state, then returns to the list.
			PurviewDataAccess.Delete(_Purview,context);
			this.Page.Response.Redirect("PurviewListForm.aspx");
		}

		private void BtnPurviewList_Click(object sender, System.EventArgs e)
		{
			this.Page.Response.Redirect("PurviewListForm.aspx");	
		}

		private Fetch.Common.NameValue ToNV( RawPurview rawPurview )
		{
			// Name is the display text and Value is the ID string. These are the values that
			// RawPurviewTab compares and BtnSave parses.
			return new Fetch.Common.NameValue( rawPurview.Name,rawPurview.ID.ToString());
		}

		private void DgObject_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		
		}

		private Fetch.Common.NameValue ToNV(Salary.Purview.Role role)
		{ 
			return new Fetch.Common.NameValue( role.Name,role.ID.ToString() );
		}
	}
}
