/*
 * Edits one role together with three sets linked to it: the permissions assigned to it, the
 * operators holding it and the login classes it belongs to. On the first request Page_Load loads
 * the role from a digits-only Role_id (otherwise it starts a new Role), turns each linked set into
 * name/value pairs through the ToNV overloads, and stores the role and all three sets in view
 * state. One SelectItems control serves all three tabs: each tab method reloads its set from view
 * state, fills the control with owned and other items, and records its tab index. The moved event
 * writes the owned list back for the active tab. BtnSave_Click then writes the role and all three
 * link sets in one transaction.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Text.RegularExpressions;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Fetch.Common;
using Fetch.WebControls;
using Salary.Purview;
using Salary.Login;

using Salary.Common;
using Salary.Common.Context;

namespace Salary.Web.Purview
{
	/// <summary>
	/// RoleManagerForm 
	/// </summary>
	public class RoleManagerForm : System.Web.UI.Page
	{
		#region Fields

		/// <summary>
		/// Created anew in every Page_Load and used to report save errors.
		/// </summary>
		private WebCommonDialog Dialog;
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
		/// Restored from view state on postbacks, so Role has to be storable in view state.
		/// </summary>
		protected Role _Role;
		protected FieldPurview[] _FieldPurviews;
		protected Fetch.WebControls.WebTabItem Webtabitem3;
		protected System.Web.UI.WebControls.Panel Pnl;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected Fetch.WebControls.ImageTextButton BtnRoleList;
		protected Salary.Web.Common.SelectItems SelectItems1;

		//已分配给角色的权限
		NameValueCollection _Purviews = new NameValueCollection();
		//操作员安排中已选中的操作员
		NameValueCollection _Logons = new NameValueCollection();
		//拥有本角色的登录类
		NameValueCollection _LoginClasses = new NameValueCollection();

		#endregion


		protected void Page_Load(object sender, System.EventArgs e)
		{
			Dialog=new WebCommonDialog(this);
			// Handlers added in code are not kept between requests, so this subscription runs on
			// every request, postbacks included.
			SelectItems1.ItemMovedEvent+=new EventHandler(SelectItems1_ItemMovedEvent);

			if(Page.IsPostBack==false)
			{
				String id=Request.QueryString["Role_id"];
				WebSystemContext context=new WebSystemContext(this);

				// The pattern matches any non-digit character, so "12" loads role 12 while "12a"
				// or a missing value starts a new Role.
				if(id!=null  && !Regex.IsMatch(id,"[^0-9]"))
					_Role=RoleDataAccess.SearchByID(int.Parse(id),context);
				else
				{
					_Role= new Role();
				}

				// The role is stored before the link sets are built, so every later postback can
				// restore _Role.
				ViewState["Role"]=_Role;
				

				Salary.Purview.Purview[] purviews=PurviewDataAccess.SearchByRole(_Role,context);
				for(int i=0;i<purviews.Length;i++)
				{
					_Purviews.Add(ToNV(purviews[i]));
				}
				ViewState["Purviews"]=_Purviews;

			
				System.Web.UI.Page page=this;

				// Candidate operators are those listed by the login class of the logon kept in
				// session.
				Logon currentLogin=page.Session["Logon"] as Logon;
				Logon[] logons=currentLogin.LoginClass.ListLogon();
				for(int i=0;i<logons.Length;i++)
				{
					// The break adds an operator only once, even if several of its roles carry
					// this role's ID.
					for(int j=0;j<logons[i].Roles.Length;j++)
					{
						if(logons[i].Roles[j].ID==_Role.ID)
						{
							_Logons.Add(ToNV(logons[i]));
							break;
						}
					}
				}
				ViewState["Logons"]=_Logons;

				
				// A login class counts as owning this role when SearchByLoginClass returns a role
				// with the same ID.
				ILogin[] LoginClasss=(ILogin[])LoginManager.logins.ToArray(typeof(ILogin));
				for(int i=0;i<LoginClasss.Length;i++)
				{
					if(Array.Exists(RoleDataAccess.SearchByLoginClass(LoginClasss[i],false,context),r=>r.ID==_Role.ID)) _LoginClasses.Add(ToNV(LoginClasss[i]));
				}
				ViewState["LoginClasses"]=_LoginClasses;
				context.Close();
				
				// The permissions tab is filled first; DataBind then binds the whole page.
				PurviewTab();
				this.DataBind();       
			}
			else
				_Role=(Role)ViewState["Role"];
				
		}

		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
			this.BtnSaveAs.Click += new EventHandler(BtnSaveAs_Click);
			this.BtnNew.Click += new EventHandler(BtnNew_Click);
			this.BtnDelete.Click +=new EventHandler(BtnDelete_Click);
			this.BtnRoleList.Click +=new EventHandler(BtnRoleList_Click);
			this.WebTab1.TabIndexChanged+=new EventHandler(WebTab1_TabIndexChanged);
			this.Load += new System.EventHandler(this.Page_Load);

		}



		#region 权限Tab的选择设计和方法

		private void PurviewTab()
		{
			// The set is read from view state because on postbacks the field starts as a new,
			// empty collection.
			_Purviews=(NameValueCollection)ViewState["Purviews"];
			WebSystemContext context=new WebSystemContext(this);
			Salary.Purview.Purview[] systemPurviews=PurviewDataAccess.List(context);
			
			context.Close();
			NameValueCollection allPurviews=new NameValueCollection();
			for(int i=0;i<systemPurviews.Length;i++)
			{
				// j reaches Count only when no assigned entry has this ID; for example, with
				// assigned values "1" and "3" and system IDs 1, 2 and 3, only 2 is offered as
				// another permission.
				int j=0;
				for(;j<_Purviews.Count;j++)
					if(_Purviews[j].Value==systemPurviews[i].ID.ToString())
						break;
				if(j==_Purviews.Count)
					allPurviews.Add(ToNV(systemPurviews[i]));
			}

			SelectItems1.Caption="为角色"+_Role.Name+"("+_Role.Desc+") 分配权限";
			SelectItems1.OwnerTitle="已分配权限";
			SelectItems1.NotOwnerTitle="其他权限";
			SelectItems1.ImportValue(_Purviews ,allPurviews);
			// Tab index 0 matches the case used in WebTab1_TabIndexChanged and
			// SelectItems1_ItemMovedEvent.
			ViewState["CurrentPage"]=0;
		}


		#endregion

		#region 操作员Tab的选择设计和方法

		private void LogonTab()
		{
			_Logons=(NameValueCollection)ViewState["Logons"];
			System.Web.UI.Page page=this;
			WebSystemContext context=new WebSystemContext(this);
			Logon currentLogin=page.Session["Logon"] as Logon;
			// Unlike first load, every operator of the login class is listed and filtered by
			// LoginName, the value ToNV(Logon) stores.
			Logon[] logons=currentLogin.LoginClass.ListLogon();
			context.Close();
			NameValueCollection allLogons=new NameValueCollection();
			for(int i=0;i<logons.Length;i++)
			{
				int j=0;
				for(;j<_Logons.Count;j++)
					if(_Logons[j].Value==logons[i].LoginName)
						break;
				if(j==_Logons.Count)
					allLogons.Add(ToNV(logons[i]));
			}
			SelectItems1.Caption="为角色"+_Role.Name+"("+_Role.Desc+") 选择操作员";
			SelectItems1.OwnerTitle="角色内的操作员";
			SelectItems1.NotOwnerTitle="其他操作员";
			SelectItems1.ImportValue(_Logons ,allLogons);
			ViewState["CurrentPage"]=1;
		}
		
		#endregion

		#region 角色归类Tab的选择设计和方法

		private void LoginClassTab()
		{
			_LoginClasses=(NameValueCollection)ViewState["LoginClasses"];
			NameValueCollection logins=new NameValueCollection();

			// Registered login classes are matched by LoginClassName, the value ToNV(ILogin)
			// stores.
			for(int i=0;i<LoginManager.logins.Count;i++)
			{
				ILogin login=(ILogin)LoginManager.logins[i];
				int j=0;
				for(;j<_LoginClasses.Count;j++)
					if(_LoginClasses[j].Value==login.LoginClassName)
						break;
				if(j==_LoginClasses.Count)
					logins.Add(ToNV(login));
			}
			SelectItems1.Caption="将角色"+_Role.Name+"("+_Role.Desc+") 分配给登录类";
			SelectItems1.OwnerTitle="拥有本角色的登录类";
			SelectItems1.NotOwnerTitle="其他登录类";
			SelectItems1.ImportValue(_LoginClasses,logins);
			ViewState["CurrentPage"]=2;
		}

		#endregion

		#region 制表的公共设计部分

		private void WebTab1_TabIndexChanged(object sender, System.EventArgs e)
		{
			// Indexes 0, 1 and 2 map to permissions, operators and login classes, the same mapping
			// the moved event uses.
			switch(WebTab1.ActiveTab)
			{
				case 0:PurviewTab();break;
				case 1:LogonTab();break;
				case 2:LoginClassTab();break;
			}
		
		}

		private void SelectItems1_ItemMovedEvent(object sender, EventArgs e)
		{
			switch(WebTab1.ActiveTab){
				case 0:
					// Owned replaces the stored set, so a save after visiting other tabs still
					// sees this tab's latest choice.
					_Purviews=SelectItems1.Owned;
					ViewState["Purviews"]=_Purviews;
					break;
				case 1:
					_Logons=SelectItems1.Owned;
					ViewState["Logons"]=_Logons;
					break;
				case 2:
					_LoginClasses=SelectItems1.Owned;
					ViewState["LoginClasses"]=_LoginClasses;
					break;
			}
		}


		#endregion


		#region 主菜单相关方法
		
		private void BtnSave_Click(object sender, System.EventArgs e)
		{
			// The sets come from view state, so a tab never opened keeps the values loaded on the
			// first request.
			NameValueCollection Logons=(NameValueCollection)ViewState["Logons"];
			NameValueCollection LoginClasses=(NameValueCollection)ViewState["LoginClasses"];
			NameValueCollection Purviews=(NameValueCollection)ViewState["Purviews"];
			
			// The text box values overwrite the name and description held in view state.
			_Role.Name=TxtName.Text;
			_Role.Desc=TxtDesc.Text;

			WebSystemContext context=new WebSystemContext(this,false);
			// The role and all three link sets are written inside one transaction; any exception
			// rolls all of it back in the catch block.
			context.BeginTrans();
			try
			{
				_Role.Save(context);
				
			#region 赋值操作员
				Logon[] logons=new Logon[Logons.Count];
				for(int i=0;i<logons.Length;i++)
				{
					// Each operator is rebuilt from its login name alone, the only value stored
					// for it.
					logons[i]=new Logon(Logons[i].Value);
				}
				RoleDataAccess.SetLogon(_Role,logons,context);
			#endregion

			#region 赋值权限
				Salary.Purview.Purview[] purviews=new Salary.Purview.Purview[Purviews.Count];
				for(int i=0;i<purviews.Length;i++)
				{
					purviews[i]=new Salary.Purview.Purview();
					// The stored value is the permission ID text written by ToNV(Purview).
					purviews[i].ID=int.Parse(Purviews[i].Value);
				}
				RoleDataAccess.SetPurview(_Role,purviews,context);
			#endregion

			#region 赋值登录类
				ILogin[] loginClasses=new ILogin[LoginClasses.Count];
				for(int i=0;i<LoginClasses.Count;i++)
				{
					String loginClassName=LoginClasses[i].Value;
					for(int j=0;j<LoginManager.logins.Count;j++)
					{
						// Each stored class name is resolved to the registered ILogin with the
						// same LoginClassName.
						if(loginClassName==((ILogin)LoginManager.logins[j]).LoginClassName)
						{
							loginClasses[i]=(ILogin)LoginManager.logins[j];
							break;
						}
					}
				}
				RoleDataAccess.SetLoginClass(_Role,loginClasses,context);
			#endregion
				context.Commit();
				context.Close();
			}
			catch(Exception ex)
			{
				context.Rollback();
				context.Close();
				Dialog.ShowError("更新角色时出错",ex);
				// Returning skips the redirect, so the page stays open with the user's input.
				return;
			}
			this.Page.Response.Redirect("RoleListForm.aspx");
		}

		private Fetch.Common.NameValue ToNV(Salary.Login.ILogin login)
		{
			// The display text joins class name and description with a colon; the value is the
			// bare class name used for matching and saving.
			return new Fetch.Common.NameValue(login.LoginClassName+":"+login.LoginClassDesc,login.LoginClassName);
		}

		private void BtnSaveAs_Click(object sender, System.EventArgs e)
		{
			// Clears the ID and then runs the normal save path, including the link sets held in
			// view state.
			_Role.ID=0;
			BtnSave_Click(sender,e);
		}

		private void BtnNew_Click(object sender, System.EventArgs e)
		{
			// No Role_id is passed, so Page_Load starts a new role.
			this.Page.Response.Redirect("RoleManagerForm.aspx");
		}

		private void BtnDelete_Click(object sender, EventArgs e)
		{
			WebSystemContext context=new WebSystemContext(this,false);
			context.BeginTrans();
			// Deletes the role restored from view state, then returns to the list.
			RoleDataAccess.Delete(_Role,context);
			context.Commit();
			context.Close();
			this.Page.Response.Redirect("RoleListForm.aspx");
	
		}

		private void BtnRoleList_Click(object sender, EventArgs e)
		{
			this.Page.Response.Redirect("RoleListForm.aspx");
	
		}
		
		#endregion

		private Fetch.Common.NameValue ToNV(Salary.Purview.Purview purview)
		{
			// The value is the ID as text and is parsed back with int.Parse when saving.
			return new Fetch.Common.NameValue(purview.Name,purview.ID.ToString());
		}
		
		private Fetch.Common.NameValue ToNV(Salary.Login.Logon logon)
		{
			// The value is the login name; LogonTab matches on it and BtnSave_Click rebuilds Logon
			// objects from it.
			return new Fetch.Common.NameValue(logon.RealName+"("+logon.LoginName+")", logon.LoginName);
		}

}
}
