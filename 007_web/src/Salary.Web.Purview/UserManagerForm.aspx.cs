/*
 * Runs a Web Forms page that creates or edits one user account, along with its system-role grants
 * and extension properties. Page_Load reads the Mode and UserId query values, loads the edited
 * user into Logon in edit mode and binds the role panel and property grid. Save, Delete and New
 * run from the toolbar buttons. In new mode, the save handler runs Add first and then Save, so the
 * fresh account gets the same role and property writes as an edited one. The extension-property
 * grid keeps its rows in Session["ExtProps"] and rewrites them there after every grid command.
 */
using System;
using System.Collections;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Fetch.WebControls;
using Salary.Common;
using Salary.Common.Context;
using Salary.DataModi;
using Salary.Rule;

namespace Salary.Web.Purview
{
	/// <summary>
	/// 用户管理界面模块
	/// </summary>
	public partial class UserManagerForm : Page
	{
		protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation1;
		protected Fetch.WebControls.ImageTextButton BtnSave;
		protected Fetch.WebControls.ImageButton BtnSaveAs;
		protected Fetch.WebControls.ImageTextButton BtnNew;
		protected Fetch.WebControls.ImageTextButton BtnDelete;
		protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation2;
		protected Fetch.WebControls.ImageTextButton BtnUserList;
		protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation4;
		protected System.Web.UI.WebControls.TextBox Textbox1;
		protected System.Web.UI.WebControls.TextBox TxtName;
		protected System.Web.UI.WebControls.TextBox TxtRealName;
		protected System.Web.UI.WebControls.TextBox TxtPwd;
		protected System.Web.UI.WebControls.TextBox TxtPwdAgain;
		protected Fetch.WebControls.WebTabItem WebTabItem1;
		protected Fetch.WebControls.WebTabItem WebTabItem2;
		protected Fetch.WebControls.WebTab WebTab1;
		protected System.Web.UI.UserControl SelectItems1;
		protected System.Web.UI.WebControls.Panel Panel1;
		/// <summary>
		/// Its rows come from the list in Session["ExtProps"], not from the database;
		/// DGExtPorp_ItemCommand keeps both in step.
		/// </summary>
		protected System.Web.UI.WebControls.DataGrid DGExtPorp;
		protected System.Web.UI.WebControls.Panel PnlExt;

		#region "Web 窗体设计器生成代码"

		//该调用是 ASP.NET Web 窗体设计器所必需的。
		private void InitializeComponent()
		{

		}
		#endregion

		private void Page_Load(object sender, System.EventArgs e)
		{
			Commons.Module myModule = null;
			ArrayList alExtProp;

			myModule = new Commons.Module();
			// The signed-in account is read on every request, because every right check below
			// (insert, update, delete) uses it.
			m_clsCurLogon = (SpecificLogon)Session["Logon"];

			//---------------------------------------------------
			// 获取修改模块所需的必要参数
			//---------------------------------------------------
			m_strUserId = Request["UserId"];
			m_strMode = Request["Mode"];
			//---------------------------------------------------
			// 是新建还是修改模式？
			//---------------------------------------------------
			if (m_strMode == null)
			{
				// Without a Mode value the page cannot tell new from edit, so it stops here before
				// any control is filled.
				Salary.Web.Purview.Commons.ErrorMessage("程序地址错误！如有错，请与系统管理员联系。", Response);
				return;
			}

			// Controls are filled only on the first request. On postbacks the typed values come
			// back through view state and must not be overwritten before the button handlers read
			// them.
			if (!IsPostBack)
			{
				// 新增模式
				if (m_strMode.Equals("N"))
				{
					// A null Logon marks a new user. Delete tests for it and refuses, and the role
					// panel below loads with no user id.
					Logon = null;

					// 设置FORM TITLE
					Textbox1.Text = "新建用户";
					myModule.SetFormTitle((System.Web.UI.Page)this.Page, "新建用户", false);

					this.BtnDelete.Visible = false;					
					this.BtnUserList.Visible = false;
					// 绑定数据
					TxtName.Text = "";					
				}
				else if (m_strMode.Equals("E")) // 修改模式
				{
					m_clsGlobal = new GlobalBase();
					// GetObject loads the stored user, and ReadExtProps must run before the page
					// reads any extension property of it.
					Logon = m_clsGlobal.ObjLogon.GetObject(m_strUserId);
					Logon.ReadExtProps();

					// 设置FORM TITLE
					Textbox1.Text = "用户修改";
					myModule.SetFormTitle((System.Web.UI.Page)this.Page, "用户修改", false);					
					this.BtnUserList.Visible = true;
					// 绑定数据
					TxtName.Text = Logon.LoginName;
					TxtRealName.Text = Logon.RealName;
					
				}

				//提取扩展属录
				FrmValue = Logon;

				alExtProp = (ArrayList)Session["ExtProps"];
				DGExtPorp.DataSource = alExtProp;
				DGExtPorp.DataBind();

				// The panel is cleared before the role controls are added again, so loading twice
				// does not show each role twice.
				Panel1.Controls.Clear();
				Purview.Commons.LoadSystemRoles(this.Panel1, this.Request.ApplicationPath, Enumerations.SysRoleRelateType.User, "Sr_RoleId", true, Logon == null ? null : Logon.UserId);
				this.WebTabItem1.Visible = true;
			}
            // Set on every request, so the login name can be edited in both modes.
            TxtName.Enabled = true;
		}

		#region "FormRelated"
		/// <summary>
		///  绑定数据的验证
		/// </summary>
		/// <returns>bool</returns>
		private bool CheckInput()
		{
			if (TxtRealName.Text.Trim() == "")
			{
				Salary.Web.Purview.Commons.WarningMessage("用户真名必须输入！", Response);
				return false;
			}

			if (TxtName.Text.Trim() == "")
			{
				Salary.Web.Purview.Commons.WarningMessage("用户名必须输入！", Response);
				return false;
			}

			// A password is required only when creating a user. In edit mode an empty box passes
			// this check, and a typed value must match its confirmation. For example, "abc" with
			// confirmation "abd" fails, and an empty box with any confirmation passes.
			if (TxtPwd.Text.Trim() == "" && m_strMode.Equals("N"))
			{
				Salary.Web.Purview.Commons.WarningMessage("用户登录口令必须输入！", Response);
				return false;
			}
			else
			{				
				if (TxtPwd.Text.Trim() != "" && TxtPwd.Text.Trim() != TxtPwdAgain.Text.Trim())
				{
					Salary.Web.Purview.Commons.WarningMessage("两次输入的登录口令不一致，请重新输入！", Response);
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// 新建
		/// </summary>
		private void New()
		{
			// Redirecting reloads the page in new mode, so all fields and state reset, instead of
			// clearing them here.
			Response.Redirect("UserManagerForm.aspx?Mode=N");
		}

		private void Delete()
		{
			if (Logon == null)
			{
				Salary.Web.Purview.Commons.ErrorMessage("该用户不存在！", Response);
				return ;
			}
			
			// The right is checked against the signed-in account, not against the user being
			// deleted.
			if (!m_clsCurLogon.HasRightToOper(Enumerations.BizCode.UserDelete))
			{
				Salary.Web.Purview.Commons.WarningMessage("该用户没有删除用户的授权！", Response);
				return ;
			}
			Logon.Delete();
			// After deleting, the page moves to a blank new-user form, since the shown record no
			// longer exists.
			New();
		}

		/// <summary>
		/// 新建
		/// </summary>
		/// <returns></returns>
		private bool Add()
		{
			String strLogonName;
			String strLogonPwd;
			DataModi.Common.RelateId clsRelateId ;

			if (!CheckInput())
				return false;

			if (!m_clsCurLogon.HasRightToOper(Enumerations.BizCode.UserInsert))
			{
				Salary.Web.Purview.Commons.WarningMessage("该用户没有新建用户的授权！", Response);
				return false;
			}

			//同名检查
			strLogonName = TxtName.Text.Trim();

			// The duplicate check is scoped to a relation id, so the same login name is refused
			// only within that relation scope.
			clsRelateId = GetEmpMenObjAppRelByEmpMenRelAndObjTypeAndObjId(Enumerations.BizCulType.Biz, "1", "SYSTEMROLES",fc_edu.HRCommonInterface("0"));
			if (m_clsGlobal.ObjLogonRgt.ExistsByRelId(strLogonName, clsRelateId.GetEmpMemObjAppRelId(), "User"))
			{
				Salary.Web.Purview.Commons.ErrorMessage("该用户已经存在！", Response);
				return false;
			}

			//新建用户
			strLogonPwd = TxtPwd.Text.Trim();
			m_clsGlobal.ObjLogon.Add(strLogonName, strLogonPwd, TxtRealName.Text.Trim(), Enumerations.Enabled.Enabled);

			//新建角色授权记录
			DataModi.Common.BusiArrays arrSrRoles;
			String strManRightsReferTo;

			// The selected role ids are taken from the SYSTEMROLES value and split on "☆" one at a
			// time. LeftStr yields the next id and RightStr the rest, and the loop ends once two
			// or fewer characters remain.
			strManRightsReferTo = Salary.Common.CommonFunc.GetValueBySplitLabel((String)Session["ExtProps"], "SYSTEMROLES", "Value", ",");
			arrSrRoles = new DataModi.Common.BusiArrays();
			while (strManRightsReferTo.Length > 2)
			{
				arrSrRoles.Add(Salary.Common.CommonFunc.LeftStr(strManRightsReferTo, "☆"));
				strManRightsReferTo = Salary.Common.CommonFunc.RightStr(strManRightsReferTo, "☆");
			}

			m_clsGlobal.ObjLogonRgt.InsertBathAsignSR(strLogonName, arrSrRoles);

			//新建扩展属性记录
			Logon = m_clsGlobal.ObjLogon.GetLogon(strLogonName, strLogonPwd);
			return true;
		}

		/// <summary>
		/// 保存用户修改
		/// </summary>
		/// <returns>当保存前不存在则提示，退回UserList并重新查询</returns>
		private bool Save()
		{
			DataModi.Common.BusiArrays arrSrRoles;
			String strManRightsReferTo;
			if (Logon == null)
			{
				// Response.Redirect(url) ends the current response by default, so the code below
				// never runs without a user.
				Response.Redirect("UserList.aspx");
			}

			//用户修改权限检查
			if (!m_clsCurLogon.HasRightToOper(Enumerations.BizCode.UserUpdate))
			{
				Salary.Web.Purview.Commons.WarningMessage("该用户没有修改用户信息的授权！", Response);
				return false;
			}
			
			//数据有效性验证
			if (CheckInput() == false)
				return false;

			String strLogonPwd=TxtPwd.Text.Trim();

			//保存用户信息
			Logon.LoginName = TxtName.Text.Trim();
			Logon.RealName = TxtRealName.Text.Trim();
            // The stored password is compared both as it is and after decryption. It is replaced
            // only when the typed value matches neither, so posting back the stored value that
            // Load put in the boxes keeps the old password.
            if (!(Logon.UserPassword == strLogonPwd || Basic.UserCryptography.Decrypt(Logon.UserPassword) == strLogonPwd))
				Logon.UserPassword = strLogonPwd;
			Logon.Update();

			//更新授权信息
			Logon.DelAllLogonRight();
			strManRightsReferTo = CommonFunc.GetValueBySplitLabel((String)Session["ExtProps"], "SYSTEMROLES", "Value", ",");
			arrSrRoles = new DataModi.Common.BusiArrays();
			while (strManRightsReferTo.Length > 2)
			{
				arrSrRoles.Add(CommonFunc.LeftStr(strManRightsReferTo, "☆"));
				strManRightsReferTo = CommonFunc.RightStr(strManRightsReferTo, "☆");
			}
			Logon.ObjLogonRgt.InsertBathAsignSR(Logon.LoginName, arrSrRoles);

			//----------------------------------------
			//保存扩展属性
			//----------------------------------------
			foreach (DataModi.RelationCode myRelationCode in Logon.GetExtPropIds())
			{
				String value = Request[myRelationCode.Name];

				// Properties with no posted field are skipped, so their stored values stay
				// unchanged.
				if (value == null)
					continue;

				Logon.SetExtProp(myRelationCode.Code, value, "");
			}
			return true;
		}

		/// <summary>
		/// 加载用户
		/// </summary>
		private void Load()
		{
			TxtRealName.Text = Logon.RealName;
			// Both password boxes are refilled with the stored value, which matches the comparison
			// in Save on the next click and keeps the password.
			TxtPwd.Text = Logon.UserPassword;
			TxtPwdAgain.Text = Logon.UserPassword;
		}

		#endregion register usercontrol event

		#region "UserControlEvent"
		/// <summary>
		/// 保存事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BtnSave_Click(object sender, System.EventArgs e)
		{
			if (m_strMode.Equals("N"))
			{
				//新建模式中，需要增加加载Logon/_clsLogonRight的过程
				if (Add() == false)
				{
					return;
				}
				// After a successful Add the page switches to edit mode, so the Save call below
				// updates the record that was just created.
				m_strMode = "E";
			}

			//是否可以保存
			if (!Save())
				return;

			m_clsGlobal = new GlobalBase();
			// When users edit their own account, the session copy is refreshed so later right
			// checks and names use the saved data.
			if (Equals(Logon.UserId, m_clsCurLogon.UserId))
				Session["Logon"] = m_clsGlobal.ObjLogon.GetObject(Logon.UserId);

			Salary.Web.Purview.Commons.InformationMessage("用户信息已被保存！");

			Load();
		}

		/// <summary>
		/// 删除事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BtnDelete_Click(object sender, System.EventArgs e)
		{
			Delete();			
		}

		/// <summary>
		/// 新建事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BtnNew_Click(object sender, System.EventArgs e)
		{
			New();
		}

		/// <summary>
		/// 返回列表事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BtnUserList_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("UserList.aspx");
		}

		/// <summary>
		/// 保存另存为
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BtnSaveAs_Click(object sender, System.EventArgs e)
		{
			// Unlike BtnSave_Click, this handler never calls Add, so in new mode it reaches Save
			// with a null Logon and is redirected to the list.
			if (!Save())
				return;
		}

		#endregion

		#region "ExtProp"
		private void DGExtPorp_ItemCommand(object sender, DataGridCommandEventArgs e)
		{
			ArrayList alExtProp;
			Salary.Common.Structs.ZdSelect myZdSelect;
			TextBox txtExtProp;
			Label LblDataType;
			DropDownList DropDownListDataType;
			Label LblDataTypeSn;

			// Every command edits this session list, which is written back and rebound at the end.
			// The duplicate-name branches return early and skip that step.
			alExtProp = (ArrayList)Session["ExtProps"];

			switch (((LinkButton)e.CommandSource).CommandName)
			{
				case "Delete":
					alExtProp.RemoveAt(e.Item.ItemIndex);

					break;
				case "Edit":
					DGExtPorp.EditItemIndex = e.Item.ItemIndex;

					break;
				case "EditOK":
					// The control positions come from the item template's order: indexes 1 and 3
					// are its first and second server controls. Changing the markup shifts them
					// and breaks these casts.
					txtExtProp = (TextBox)(e.Item.Cells[1].Controls[3]);
					DropDownListDataType = (DropDownList)(e.Item.Cells[2].Controls[3]);
					LblDataTypeSn = (Label)(e.Item.Cells[4].Controls[3]);

					//--------------------------
					//	如果变量已经存在，则报错
					//--------------------------
					if (RepatitByExtProps(alExtProp, txtExtProp.Text, DGExtPorp.Columns[1].HeaderText, e.Item.ItemIndex))
					{
						Commons.ErrorMessage("扩展属性 ：" + txtExtProp.Text + " 已存在，请换一个名称！", Response);
						return;
					}

					myZdSelect = (Salary.Common.Structs.ZdSelect)(alExtProp[e.Item.ItemIndex]);
					myZdSelect.ExtPorpName = txtExtProp.Text;
					myZdSelect.DataType = LblDataTypeSn.Text;
					LblDataType = (Label)(e.Item.Cells[2].Controls[1]);
					LblDataType.Text = DropDownListDataType.SelectedValue;
					myZdSelect.DataTypeHZ = DropDownListDataType.SelectedValue;

					// Setting -1 ends edit mode, so the rebind below shows the row as read-only.
					DGExtPorp.EditItemIndex = -1;

					break;
				case "Add":
					// The input controls for a new row are reached by position in the grid's
					// control tree. Reordering the grid or its template invalidates this path.
					txtExtProp = (TextBox)(DGExtPorp.Controls[0].Controls[0].Controls[2].Controls[1]);
					DropDownListDataType = (DropDownList)(DGExtPorp.Controls[0].Controls[0].Controls[2].Controls[3]);

					// A blank name adds nothing, but the box is still cleared and the grid
					// rebound.
					if (txtExtProp.Text.Trim() != "")
					{
						//--------------------------
						//	如果变量已经存在，则报错
						//--------------------------
						if (RepatitByExtProps(alExtProp, txtExtProp.Text, DGExtPorp.Columns[1].HeaderText, -1))
						{
							Commons.ErrorMessage("扩展属性 ：" + txtExtProp.Text + " 已存在，请换一个名称！", Response);
							return;
						}

						myZdSelect = new Salary.Common.Structs.ZdSelect();
						myZdSelect.ExtPorpName = txtExtProp.Text.Trim();
						myZdSelect.DataType = DropDownListDataType.SelectedItem.Value;
						myZdSelect.DataTypeHZ = DropDownListDataType.SelectedItem.Text.Trim();

						alExtProp.Add(myZdSelect);
					}

					txtExtProp.Text = "";
					break;
			}

			Session["ExtProps"] = alExtProp;
			DGExtPorp.DataSource = alExtProp;
			DGExtPorp.DataBind();
		}
		#endregion
	}
}
