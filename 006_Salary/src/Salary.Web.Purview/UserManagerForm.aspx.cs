/*
 * Edits one login, or a new one, across postbacks by keeping the Logon, its assigned roles and its
 * extension-property table in view state. Page_Load loads or creates the Logon on the first
 * request and restores it afterwards. The role tab and SelectItems1 keep ViewState["_Roles"]
 * current. The property grid edits Logon.ExtProps and a display table side by side. BtnSave_Click
 * validates the input, copies the roles onto the Logon, saves it and optionally sets its password.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Salary.Purview;
using Fetch.Common;
using Salary.UIP;
using Salary.Common;
using Salary.Common.Field;
using Salary.Common.Context;

namespace Salary.Web.Purview
{
	/// <summary>
	/// UserManagerForm 的摘要说明。
	/// </summary>
	public class UserManagerForm :  System.Web.UI.Page
	{
		Fetch.Common.WebCommonDialog Dialog;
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
		protected Fetch.WebControls.WebTabItem WebTabItem1;
		protected Fetch.WebControls.WebTabItem WebTabItem2;
		protected Fetch.WebControls.WebTab WebTab1;
		protected System.Web.UI.WebControls.Panel Pnl;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected Salary.Login.Logon _Logon;
		Salary.Login.Logon logon;
		/// <summary>
		/// Stored in view state; a missing entry counts as a new user, so a page without a saved
		/// flag starts in create mode.
		/// </summary>
		private bool IsNewUser
		{
			get
			{
				object obj = ViewState["IsNewUser"];
				if(obj == null) return true;
				else return (bool)obj;
			}
			set{ViewState["IsNewUser"] = value;}
		}
		protected Fetch.WebControls.ImageTextButton BtnUserList;
		protected System.Web.UI.WebControls.TextBox TxtRealName;
		protected System.Web.UI.WebControls.TextBox Textbox1;
		protected System.Web.UI.WebControls.TextBox TxtPwd;
		protected System.Web.UI.WebControls.TextBox TxtPwdAgain;
		/// <summary>
		/// Each entry holds a role name and that role's ID as a string, as built by ToNV;
		/// BtnSave_Click parses the values back to integers.
		/// </summary>
		NameValueCollection _Roles = new NameValueCollection();
		protected System.Web.UI.WebControls.DataGrid DGExtPorp;
		protected System.Web.UI.WebControls.Panel PnlExt;
		protected Salary.Web.Common.SelectItems SelectItems1;
		System.Data.DataTable ExtPropTable;
		/// <summary>
		/// Every role available to the session login, fetched again on each request; RoleTab and
		/// ToNV resolve role IDs against it.
		/// </summary>
		private Salary.Purview.Role[] all;


		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			logon = Session["Logon"] as Salary.Login.Logon;   //获取登录对象
			Dialog = new Fetch.Common.WebCommonDialog(this);
			Salary.Common.Context.WebSystemContext _CurrCompany = new Salary.Common.Context.WebSystemContext(this);
			this.all = Salary.Login.LoginManager.GetRolesByLogin(logon.LoginClass);
			// Event subscriptions are not kept across requests, so this must run on every load,
			// postbacks included.
			SelectItems1.ItemMovedEvent += new EventHandler(SelectItems1_ItemMovedEvent);
			if(!Page.IsPostBack)
			{
				string uname = Request.QueryString["User_Name"];
				// With no User_Name query value, or a name GetLogon does not resolve, _Logon stays
				// null and a blank Logon is created below.
				if (uname!="" && uname!=null)
				{
					_Logon = logon.LoginClass.GetLogon(uname);
				}
				
				if(_Logon != null)
				{
					IsNewUser = false;
				}
				else
				{
					IsNewUser = true;
					_Logon = new Salary.Login.Logon();
				}
				//完成实体化工作
				ViewState["_Logon"] = _Logon;
				//完成角色的实体化工作
				if(!IsNewUser)//为系统用户进行角色处理
				{
					// Roles whose ID is missing from all get a null from ToNV and are dropped, so
					// only roles the session login can see are listed.
					for(int i=0; i<_Logon.Roles.Length; i++)
					{
						NameValue _nv = ToNV(_Logon.Roles[i]);
						if(_nv != null)_Roles.Add(_nv);
					}
				}
				else
				{
					_Roles.Clear();
				}
				ViewState["_Roles"] = _Roles;
				_CurrCompany.Close();
				
				//设置选择角色选项卡界面
				RoleTab();
				//数据绑定
				DataBind();

				// Starts the grid's edit state as idle; DGExtPorp_ItemCommand calls ToString on
				// this entry and relies on it being set.
				ViewState["EditMode"]="";
			}
			else
			{
				// On postback the working Logon always comes from view state, so handlers edit
				// that copy; view state requires the type to be serializable.
				_Logon = (Salary.Login.Logon)ViewState["_Logon"];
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
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
			this.BtnSaveAs.Click += new System.EventHandler(this.BtnSaveAs_Click);
			this.BtnNew.Click += new System.EventHandler(this.BtnNew_Click);
			this.BtnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
			this.BtnUserList.Click += new System.EventHandler(this.BtnUserList_Click);
			this.WebTab1.TabIndexChanged += new System.EventHandler(this.WebTab1_TabIndexChanged);
			this.DGExtPorp.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DGExtPorp_ItemCommand);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		/// <summary>
		/// Runs after click handlers, so BtnSaveAs_Click setting IsNewUser unlocks the login-name
		/// box in the same response.
		/// </summary>
		protected override void OnPreRender(EventArgs e)
		{
			//进入修改状态或查看状态处于不可修改状态
			if(IsNewUser)
			{
				TxtName.ReadOnly = false;
			}
			else
			{
				TxtName.ReadOnly = true;
			}
			base.OnPreRender (e);
		}

		/// <summary>
		/// Splits all into assigned and unassigned roles and loads both lists into SelectItems1.
		/// </summary>
		private void RoleTab()
		{
			this._Roles = (NameValueCollection)ViewState["_Roles"];
			NameValueCollection _AllNoOwned = new NameValueCollection();  //还没有分配的角色
			for (int i=0;i<all.Length;i++)
			{
				int j=0;
				for (;j<this._Roles.Count;j++)
				{
					if (_Roles[j].Value==all[i].ID.ToString())
						break;
				}
				// j reaches Count only when no assigned value matched this ID as a string. With
				// all IDs 1, 2 and 3 and _Roles values "2", the unassigned list gets 1 and 3.
				if (j==_Roles.Count)   //说明此条Login未分配的角色
				{
					NameValue _nv = this.ToNV(all[i]);
					if(_nv != null) _AllNoOwned.Add(_nv);
				}
			}
			this.SelectItems1.Caption = string.Concat("为用户",_Logon.LoginName,"(",_Logon.RealName,") 分配角色");
			this.SelectItems1.OwnerTitle = "已分配角色";
			this.SelectItems1.NotOwnerTitle = "其他角色";
			SelectItems1.ImportValue(this._Roles, _AllNoOwned);
		}

		/// <summary>
		/// Rebuilds the four-column string table from the view-state Logon, then stores it in
		/// ViewState["ExtPorpTab"] for DGExtPorp_ItemCommand to edit.
		/// </summary>
		private void ExtPorpertyTab()
		{
			this._Logon = (Salary.Login.Logon)ViewState["_Logon"];
			ExtPropTable = new System.Data.DataTable();
			ExtPropTable.Columns.Add(new System.Data.DataColumn("ExtPorpName", System.Type.GetType("System.String")));
			ExtPropTable.Columns.Add(new System.Data.DataColumn("DataType", System.Type.GetType("System.String")));
			ExtPropTable.Columns.Add(new System.Data.DataColumn("Value", System.Type.GetType("System.String")));
			ExtPropTable.Columns.Add(new System.Data.DataColumn("DataTypeHZ", System.Type.GetType("System.String")));

			if(_Logon.ExtProps.Count>0)
			{
				foreach(string ExtProName in _Logon.ExtProps.Keys)
				{
					SupportedType st = new SupportedType(_Logon.ExtProps[ExtProName].GetType());
					System.Data.DataRow Row = ExtPropTable.NewRow();
					Row[0] = ExtProName;
					Row[1] = st.ShortName;
					// Dates are shown as yyyyMMdd so the value round-trips through EditOK's
					// parsing; other types use ToString.
					if(st == SupportedType.DateTime)
					{
						Row[2] = DateFormat.Format((System.DateTime)_Logon.ExtProps[ExtProName],"yyyyMMdd");
					}
					else
					{
						Row[2] = _Logon.ExtProps[ExtProName].ToString();
					}
					Row[3] = st.FullNameInZH;
					ExtPropTable.Rows.Add(Row);
				}
			}

			ViewState["ExtPorpTab"] =ExtPropTable;
			DGExtPorp.DataSource = ExtPropTable;
			DGExtPorp.DataBind();
		}
		/// <summary>
		/// Tab 0 shows the role panel and refreshes its lists; tab 1 rebuilds the property table
		/// from the Logon.
		/// </summary>
		private void WebTab1_TabIndexChanged(object sender, System.EventArgs e)
		{
			switch(WebTab1.ActiveTab)
			{
				case 0:
					Panel1.Visible = true;
					PnlExt.Visible = false;
					RoleTab();
					break;
				case 1:
					ExtPorpertyTab();
					Panel1.Visible = false;
					PnlExt.Visible = true;
					DGExtPorp.Visible = true;
					break;
			}
		}

		/// <summary>
		/// Copies SelectItems1.Owned into view state after each move, so BtnSave_Click sees the
		/// latest assignment; moves on other tabs are ignored.
		/// </summary>
		private void SelectItems1_ItemMovedEvent(object sender, EventArgs e)
		{
			int TabIndex=WebTab1.ActiveTab;
			switch(TabIndex)
			{
				case 0://角色
					this._Roles = SelectItems1.Owned;
					ViewState["_Roles"]=this._Roles;
					break;
			}
		}
		/// <summary>
		/// An existing user can change only the real name here. A new user must pass each check in
		/// order, and the first failure shows a message and returns before anything is saved.
		/// </summary>
		private void BtnSave_Click(object sender, System.EventArgs e)
		{
			NameValueCollection _Roles = (NameValueCollection)ViewState["_Roles"];
			//更新系统用户,那么可以修改真实姓名信息
			if(!IsNewUser)
			{
				if(_Logon.RealName!=this.TxtRealName.Text.ToString().Trim())
				{
					_Logon.RealName = TxtRealName.Text.ToString().Trim();
				}
			}
			else
			{
				if(TxtName.Text.ToString().Trim() == "")
				{
					Dialog.ShowMessage("新用户必须输入登录名！");
					return;
				}

				// The existence check uses a fresh DefaultLogin, not the session login's class.
				Salary.Login.DefaultLogin NullLogin=new Salary.Login.DefaultLogin();
				if(NullLogin.FindLogon(TxtName.Text.ToString().Trim(),false).Length>0)
				{
					Dialog.ShowMessage("该用户名已存在！");
					return;
				}

				if(TxtPwd.Text.ToString().Trim() == "")
				{
					Dialog.ShowMessage("新用户必须输入密码！");
					return;
				}
				if(TxtPwd.Text.ToString().Trim() != TxtPwdAgain.Text.ToString().Trim())
				{
					Dialog.ShowMessage("密码与确认密码输入不同！");
					return;
				}
				if (Fetch.Common.PowerTools.ContainBadChar(TxtPwd.Text.ToString().Trim()))
				{
					Dialog.ShowMessage("操作失败，密码中请不要包含以下字符： @@ + ' -- % ^ & ? ( ) < > [ ] { } / \\ ; : \" \"\"  ，请修改后重试！");
					return;
				}
				_Logon.SetAsNew(TxtName.Text.Trim(),TxtRealName.Text.Trim());
			}
			try
			{
				// Roles carry only their IDs; ClearRole then AddRoles replaces the whole set with
				// the current selection.
				Role[] roles = new Role[_Roles.Count];
				for(int i=0; i<roles.Length; i++)
				{
					roles[i] = new Role();
					roles[i].ID = int.Parse(_Roles[i].Value);
				}
				_Logon.ClearRole();
				_Logon.AddRoles(roles);

				// Saving comes first, so ChangePassword receives the stored Logon. A blank
				// password box leaves an existing user's password unchanged.
				logon.LoginClass.SaveLogon(_Logon);
				//修改用户密码
				if(TxtPwd.Text.ToString().Trim()!="")
				{
					// For an existing user these checks run here first; for a new user they repeat
					// the ones above.
					if(TxtPwd.Text.ToString().Trim() != TxtPwdAgain.Text.ToString().Trim())
					{
						Dialog.ShowMessage("密码与确认密码输入不同！");
						return;
					}
					if (Fetch.Common.PowerTools.ContainBadChar(TxtPwd.Text.ToString().Trim()))
					{
						Dialog.ShowMessage("密码修改失败，新密码中请不要包含以下字符： @@ + ' -- % ^ & ? ( ) < > [ ] { } / \\ ; : \" \"\"  ，请修改后重试！");
						return;
					}
					logon.LoginClass.ChangePassword(_Logon, TxtPwd.Text.ToString().Trim());
				}
				IsNewUser = false;
			}
			catch(Exception ex)
			{
				// Any failure in saving, role building or the password change ends here, and the
				// page stays instead of going back to the list.
				Dialog.ShowError("更新用户时出错", ex);
				return;
			}

			Page.Response.Redirect("UserListForm.aspx");
		}

		/// <summary>
		/// Looks the role up in all by ID, copies that name onto the given role, and returns a
		/// name/ID pair, or null when the ID is not in all.
		/// </summary>
		private NameValue ToNV(Role role)
		{
			int i=0;
			for(; i<all.Length; i++)
			{
				if(all[i].ID == role.ID)
				{
					role.Name = all[i].Name;
					break;
				}
			}
			if(i<all.Length)return new NameValue(role.Name, role.ID.ToString());
			else return null;
		}

		/// <summary>
		/// Detaches the loaded Logon so the next save goes down the new-user path, which then
		/// requires a new login name and password. ViewState["_Roles"] is left as is, so the role
		/// selection carries over.
		/// </summary>
		private void BtnSaveAs_Click(object sender, System.EventArgs e)
		{
			_Logon.SetAsNew();
			ViewState["_Logon"] = _Logon;
			IsNewUser = true;
			TxtName.Text="";
			TxtRealName.Text="";
		}

		private void BtnNew_Click(object sender, System.EventArgs e)
		{
			Page.Response.Redirect("UserManagerForm.aspx");
		}

		private void BtnDelete_Click(object sender, System.EventArgs e)
		{
			logon.LoginClass.RemoveLogon(_Logon);
			Page.Response.Redirect("UserListForm.aspx");
		}


		private void BtnUserList_Click(object sender, System.EventArgs e)
		{
			Page.Response.Redirect("UserListForm.aspx");
		}
		/// <summary>
		/// ViewState["EditMode"] is "" when idle, "Add" while a blank appended row is being edited,
		/// and "Edit" while an existing row is.
		/// </summary>
		private void DGExtPorp_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			int currentrow=e.Item.ItemIndex;
			System.Data.DataTable myDataTable = (System.Data.DataTable)ViewState["ExtPorpTab"];
			
			switch (e.CommandName)
			{
					#region 增加
				case "Add":
					// Only one pending new row is allowed at a time.
					if(ViewState["EditMode"].ToString() == "Add")return;
					ViewState["EditMode"]="Add";
					myDataTable.Rows.Add(myDataTable.NewRow());
					// The new row defaults to the String type so the type selector starts on a
					// valid entry.
					myDataTable.Rows[myDataTable.Rows.Count-1]["DataType"] = SupportedType.String.ShortName;
					DGExtPorp.EditItemIndex=myDataTable.Rows.Count-1;
					DGExtPorp.DataSource = myDataTable;
					DGExtPorp.DataBind();
					ViewState["ExtPorpTab"] =myDataTable;
					break;
					#endregion
				
					#region 编辑
				case "Edit":
					// Switching from an unfinished add to an edit drops the blank appended row
					// first.
					if(ViewState["EditMode"].ToString() == "Add")
					{
						myDataTable.Rows.RemoveAt(myDataTable.Rows.Count -1);
					}
					ViewState["EditMode"] = "Edit";
					DGExtPorp.EditItemIndex=-1;
					// Stores the row's current name so EditOK can allow an unchanged name and
					// remove the old key.
					ViewState["OldName"] = ((Label)e.Item.FindControl("LblName")).Text.Trim();
					DGExtPorp.EditItemIndex=currentrow;
					DGExtPorp.DataSource = myDataTable;
					DGExtPorp.DataBind();
					break;
					#endregion

					#region 删除
				case "Delete":
					string DelRowName = ((Label)e.Item.FindControl("LblName")).Text.Trim();
					// The row is removed only when its name is an ExtProps key; otherwise the grid
					// is just rebound.
					if(_Logon.ExtProps.ContainsKey(DelRowName))
					{
						_Logon.ExtProps.Remove(DelRowName);
						myDataTable.Rows.RemoveAt(currentrow);
					}
					DGExtPorp.DataSource = myDataTable;
					DGExtPorp.DataBind();
					ViewState["ExtPorpTab"] = myDataTable;
					break;
					#endregion

					#region 确定
				case "EditOK":
					string NewName = ((TextBox)e.Item.FindControl("TxtExtProp")).Text.Trim();
					if(NewName=="")
					{
						Dialog.ShowMessage("扩展属性名不能为空！");
						return;
					}
					string NewValue = ((TextBox)e.Item.FindControl("TxtValue")).Text.Trim();
					if(NewValue=="")
					{
						Dialog.ShowMessage("必须输入值！");
						return;
					}

					string NewType = ((DropDownList)e.Item.FindControl("DropDownListDataType")).SelectedValue;

					SupportedType nt = new SupportedType(NewType);
					object obj;
					object ExtValue;
					try
					{
						if(nt == SupportedType.DateTime)
						{
							// A date is passed through DateFormat.Format twice with the yyyyMMdd
							// pattern, and the resulting string is parsed. obj holds that string
							// for display, while other types display their parsed value.
							string tmp = DateFormat.Format(DateFormat.Format(NewValue,"yyyyMMdd"),"yyyyMMdd");
							obj = tmp;
							ExtValue = nt.FromString((string)obj);
						}
						else
						{
							obj = nt.FromString(NewValue);
							ExtValue = obj;
						}
					}
					catch
					{
						Dialog.ShowMessage("输入的值与数据类型不符！");
						return;
					}
					bool IsEdit = (string)ViewState["EditMode"] == "Edit";
					// A name that already exists is rejected unless it is the row being edited
					// keeping its own name. Editing "Dept" and keeping "Dept" passes, but renaming
					// it to an existing "Age" fails.
					if(_Logon.ExtProps.ContainsKey(NewName) && !(IsEdit && NewName == (string)ViewState["OldName"]))
					{
						Dialog.ShowMessage("扩展属性名重复！");
						return;
					}
					// A rename or retype is done as remove then add under the new name.
					if(IsEdit)
						_Logon.ExtProps.Remove(ViewState["OldName"]);
					_Logon.ExtProps.Add(NewName, ExtValue);
					
					// For an add, currentrow is the appended last row, because Add put that row
					// into edit mode.
					myDataTable.Rows[currentrow]["ExtPorpName"] = NewName;
					myDataTable.Rows[currentrow]["DataType"] = NewType;
					myDataTable.Rows[currentrow]["Value"] = obj.ToString();
					myDataTable.Rows[currentrow]["DataTypeHZ"] = new SupportedType(NewType).FullNameInZH;
					DGExtPorp.EditItemIndex =-1;
					DGExtPorp.DataSource = myDataTable;
					DGExtPorp.DataBind();
					ViewState["ExtPorpTab"] = myDataTable;
					ViewState["EditMode"] = "";
					break;
					#endregion

					#region 取消
				case "EditCancel":
					DGExtPorp.EditItemIndex=-1;
					// Cancelling an add discards the blank row it appended.
					if(ViewState["EditMode"].ToString() == "Add")
					{
						myDataTable.Rows.RemoveAt(myDataTable.Rows.Count -1);
					}
					DGExtPorp.DataSource = myDataTable;
					DGExtPorp.DataBind();
					ViewState["ExtPorpTab"] = myDataTable;
					ViewState["EditMode"] = "";
					break;
				#endregion
			}
		}

		/// <summary>
		/// Only resets the edit index; the table and EditMode stay unchanged, and the grid reflects
		/// this only after its next DataBind.
		/// </summary>
		public void Cancel()
		{
			DGExtPorp.EditItemIndex=-1;
		}
	}
}
