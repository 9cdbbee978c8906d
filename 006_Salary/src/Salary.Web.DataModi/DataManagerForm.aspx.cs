/*
 * Shows a department tree whose command string, posted back through TreeView1, decides what
 * happens: expanding nodes, deleting a department in a transaction, moving to the section page, or
 * opening a form for the selected department in SingleFormCoverModule1. The department base form
 * and the extra department forms come from page arguments on the first request and are carried in
 * ViewState after that. Opening a form means loading it, building an executor for a department and
 * handing that executor to the cover module. ViewState["FormEntry"] records which form is open, so
 * Page_Load can rebuild the executor on every postback while the module is visible. After a new
 * department is saved, UpdateOK steps through DeptForms one form at a time for that department,
 * counting the steps in ViewState["NaveMode"].
 */
using System;
using System.Collections;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Fetch.Common;
using Fetch.DatabaseAccess;
using Fetch.WebControls.WebMenu;

using Salary.Common.Context;
using Salary.Common.Time;
using Salary.DataAccess;
using Salary.UIP;
using Salary.DataModi.Form;

namespace Salary.Web.DataModi
{
	/// <summary>
	/// 数据管理模块 的摘要说明。
	/// </summary>
	public class DataManagerForm : WebViewBase
	{
		protected Fetch.WebControls.WebMenu.WebMenu PopMenu;
        protected Fetch.WebControls.WebMenu.WebMenuItem WebMenuItemModi;
        protected Fetch.WebControls.WebMenu.WebMenuItem Webmenuitem3;
        protected Fetch.WebControls.WebMenu.WebMenuItem Webmenuitem4;
        protected Fetch.WebControls.WebMenu.WebMenuItem Webmenuitem5;
        protected Fetch.WebControls.WebMenu.WebMenu Webmenu1;
        protected Fetch.WebControls.WebMenu.WebMenuItem Webmenuitem1;
        protected Fetch.WebControls.WebMenu.WebMenuItem Webmenuitem6;
        protected Fetch.WebControls.WebMenu.WebMenuItem Webmenuitem7;
        protected Fetch.WebControls.WebMenu.WebMenuItem Webmenuitem8;
        protected Fetch.WebControls.WebMenu.WebMenu Webmenu2;
        protected Fetch.WebControls.WebMenu.WebMenuItem Webmenuitem2;
		
		protected Fetch.WebControls.TreeView TreeView1;
		protected Salary.Web.DataModi.SingleFormCoverModule SingleFormCoverModule1;

		/// <summary>
		/// Form most recently loaded by ShowFormById or AddDepartment; each call replaces it.
		/// </summary>
		private Salary.DataModi.Form.Form form;

		private DeptTree deptTree;

        protected Fetch.WebControls.TextButton Btn;

		private WebCommonDialog Dialog;
		protected Fetch.WebControls.TextButton BtnAdd;
		protected System.Web.UI.WebControls.TextBox TxtDeptName;
		/// <summary>
		/// Department that the post-add sequence of forms applies to; read from
		/// ViewState["Dept_id"].
		/// </summary>
		private int dept_id;
		/// <summary>
		/// Contexts opened by ShowFormById and AddDepartment stay open for the rest of the request,
		/// because the executors handed to the cover module were built on them; OnUnload closes
		/// them all.
		/// </summary>
		private ArrayList openContexts = new ArrayList();

		
		#region 数据成员函数
		/// <summary>
		/// Id of the department base form, used both for base info and for adding departments. It
		/// is Guid.Empty when no valid DeptBaseInfo argument was given, and then ShowFormById and
		/// AddDepartment both return false.
		/// </summary>
		private Guid DeptBaseFormId
		{
			get
			{
				Object temp = ViewState["DeptBaseForm"];
				if ( temp == null )
					return Guid.Empty;
				else
					return (Guid)temp;
			}
			set
			{
				ViewState["DeptBaseForm"] = value;
			}
		}
		/// <summary>
		/// Driver paired with DeptBaseFormId; an empty string until a valid entry is stored.
		/// </summary>
		private string DeptBaseFormDriver
		{
			get
			{
				Object temp = ViewState["DeptBaseFormDriver"];
				if ( temp == null )
					return "";
				else
					return (string)temp;
			}
			set
			{
				ViewState["DeptBaseFormDriver"] = value;
			}
		}
		private string[] _DeptForms;
		/// <summary>
		/// Form entry strings from the comma-separated DeptForms argument; FormEntry parses each
		/// one later. The getter caches the ViewState array in _DeptForms for the request.
		/// Page_Load stores an empty array on the first request, so OnPreRender and UpdateOK read
		/// Length without a null check.
		/// </summary>
		private string[] DeptForms
		{
			get
			{
				if ( _DeptForms != null )
					return _DeptForms;

				Object temp = ViewState["DeptForms"];
				if ( temp == null )
					return null;
				_DeptForms = (string[])temp;
				return _DeptForms;
			}
			set
			{
				_DeptForms = value;
				ViewState["DeptForms"] = value;
			}
		}
		#endregion

		#region 由 Web 窗体设计器生成的代码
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
            BtnAdd.Click += new System.EventHandler(this.BtnAdd_Click);
            this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		#region LOAD事件
		private void Page_Load(object sender, EventArgs ev)
		{
			// Arguments are read only on the first request; on postbacks the values come back
			// through ViewState.
			if ( ! this.Page.IsPostBack ) 
			{
				string formId = base.GetArgument("DeptBaseInfo");
				FormEntry baseInfo = new FormEntry(formId);
				if ( baseInfo.IsValid() )
				{
					DeptBaseFormId = baseInfo.formId;
					DeptBaseFormDriver = baseInfo.driver;
				}

				DeptForms = new string[0];
				formId = base.GetArgument("DeptForms");
				if ( formId != null && formId != "" )
				{
					// For example "a,b" gives two entries; a missing or empty argument leaves the
					// empty array.
					DeptForms = formId.Split(',');
				}
			}
			
            // Page fields are not kept between requests, so the dialog is created again on each
            // one.
            Dialog = new WebCommonDialog(this);
			                    
			SingleFormCoverModule1.NeedKey13 = false;
			WebContext context = new WebContext(this.Page);

			// While the cover module is open, its executor has to exist before ASP.NET raises the
			// module's postback events after Load. For that reason the form recorded in
			// ViewState["FormEntry"] is rebuilt here and the OK and Cancel handlers are attached.
			if ( SingleFormCoverModule1.Visible )
			{
				SingleFormCoverModule1.UpdateOK += new EventHandler(SingleFormCoverModule1_UpdateOK);
				SingleFormCoverModule1.UpdateCancel += new EventHandler(SingleFormCoverModule1_UpdateCancel);
				string rtformid = (string)ViewState["FormEntry"];
				switch ( rtformid )
				{
					case "baseinfo":
						this.BaseInfo();
						break;
					case "adddepartment":
						// Set by AddDepartment together with the "adddepartment" entry.
						int ParentId = (int)ViewState["ParentDeptId"];
						this.AddDepartment(ParentId);
						break;
					default:
						FormEntry formEntry = new FormEntry(rtformid);
						if ( formEntry.IsValid() )
						{
                            // Dept_id defaults to 0 so the cast below never meets a null.
                            if (ViewState["Dept_id"] == null)
                            {
                                ViewState["Dept_id"] = 0;
                            }
                            // During the post-add sequence the form belongs to the newly saved
                            // department; otherwise it belongs to the node selected in the tree.
                            dept_id = (int)ViewState["Dept_id"];
                            //有导航
                            if (ViewState["NaveMode"] != null && dept_id != 0)
                            {
                                ShowFormById(formEntry.formId, formEntry.driver,dept_id);
                            }
                            else
                            {
                                ShowFormById(formEntry.formId, formEntry.driver,int.Parse(this.TreeView1.SelectNodeKey1));
                            }
                            
						}
						break;
				}
			}

			// Command runs after the rebuild above, so a new command can replace the form that is
			// open.
			Command();
            // A non-empty name builds a tree filtered by that name and clears the box, so the next
            // request shows the full tree again; otherwise the full tree is generated with node
            // "0" opened.
            if (TxtDeptName.Text != "")
            {
                deptTree = new DeptTree(new Salary.Common.Context.WebContext(this),TxtDeptName.Text);
                TxtDeptName.Text = "";
            }
            else
            {
                deptTree = new DeptTree(context);
                deptTree.GrenerateTree();
                this.TreeView1.OpenNode("0");
            }
			
			TreeView1.DataSource = deptTree;
            TreeView1.TextField = "dept_name";
		}

		/// <summary>
		/// After a separator, adds one popup menu item for each department form that is found.
		/// Clicking an item puts "ExeForm:" plus the entry into TreeView1_Command and submits, and
		/// Command handles that in its default branch. The tree is bound last, and binding errors
		/// go to the error dialog instead of failing the page.
		/// </summary>
		protected override void OnPreRender(EventArgs e)
		{
			if ( DeptForms.Length > 0 )
			{
				WebMenuItem mi = new WebMenuItem();
				mi.MenuItemStyle = ItemStyle.Separator;
				PopMenu.Controls.Add(mi);
			}
			WebContext context = new WebContext(this.Page,true);
			TimeScope ts = new TimeScope(context);
			
			for ( int i = 0; i < DeptForms.Length; i ++ )
			{
				FormEntry EntryInfo = new FormEntry(DeptForms[i]);
				if ( EntryInfo.IsValid() )
				{
                    Salary.DataModi.Form.Form[] formArray = FormDataAccess.SearchByID(EntryInfo.formId, context, ts);
					if ( formArray.Length > 0 )
					{
						WebMenuItem mi = new WebMenuItem();
						mi.MenuItemStyle = ItemStyle.Command;
						mi.Text = formArray[0].Name;
                        mi.ClientScript = "TreeView1_Command.value='ExeForm:" +DeptForms[i] + "';Form1.submit();";
						PopMenu.Controls.Add(mi);
					}
				}
			}
			// This context serves only the menu lookups, so it is closed before binding.
			context.Close();

			#region 捕捉生成数据时产生的错误
			try
			{
				this.TreeView1.DataBind();
			}
			catch ( Exception ex )
			{
				Dialog.ShowError("操作单位时出错，请将下面的信息提交技术支持人员",ex);
			}
			#endregion
			base.OnPreRender (e);
		}

		protected override void OnUnload(EventArgs e)
		{
			foreach ( WebContext c in openContexts )
				c.Close();
			openContexts.Clear();
			base.OnUnload(e);
		}

		#region Command
		/// <summary>
		/// Dispatches on the lowercased command posted by the tree; a command that matches no case
		/// and does not start with "exeform:" does nothing. Cases that open a form show the cover
		/// module only when its executor was built.
		/// </summary>
		private void Command()
		{
			switch ( this.TreeView1.Command.ToLower() )
			{
                case "expand":
                    TreeView1.ChangeNodeStatus();
				    break;
                case "baseinfo":
                    if (BaseInfo())
                    {
                        this.SingleFormCoverModule1.Show();
                    }
				    break;
                case "adddepartment":
                    if (AddDepartment(int.Parse(TreeView1.SelectNodeKey1)))
                    {
                        this.SingleFormCoverModule1.Show();
                    }
                    break;
                case "sectionmanager":
                    // Passes the current query string on and adds the selected node key as deptid;
                    // the true argument ends the response here.
                    Response.Redirect("SecManagerForm.aspx?" + Request.QueryString.ToString() + "&deptid=" + this.TreeView1.SelectNodeKey1.ToString(), true);
                    break;
			    case "remove":
				    // The department is deleted in its own transaction. Any exception rolls it
				    // back and is reported, and the context is closed in every case.
				    WebContext context = new WebContext(this.Page);
				    context.BeginTrans();
				    try
				    {
					    Department dept = new Department(int.Parse(this.TreeView1.SelectNodeKey1));
					    dept.SetEnv(context,new TimeScope(context));
					    dept.Delete();
					    context.Commit();
				    }
				    catch ( Exception ex )
				    {
					    context.Rollback();
					    Dialog.ShowError("删除部门失败",ex);
				    }
				    finally
				    {
					    context.Close();
				    }
				    break;
				default:
                    if (this.TreeView1.Command.ToLower().StartsWith("exeform:"))
                    {
                        // Substring(8) drops the eight-character "exeform:" prefix, so "ExeForm:x"
                        // yields "x". The case-insensitive test matches the menu scripts built in
                        // OnPreRender.
                        FormEntry formEntry = new FormEntry(this.TreeView1.Command.Substring(8));
                        if (formEntry.IsValid() && ShowFormById(formEntry.formId, formEntry.driver,int.Parse(TreeView1.SelectNodeKey1)))
                        {
                            // Recorded so that Page_Load reopens this form on the next postback.
                            ViewState["FormEntry"] = this.TreeView1.Command.Substring(8);
                            this.SingleFormCoverModule1.Show();
                        }
                    }
					break;
			}
			
		}
		#endregion
		#region ShowFormById
        /// <summary>
        /// Loads form id with its details, and its item details as of the time scope's start date,
        /// then builds a normal executor for deptid. It returns false for Guid.Empty, for an id
        /// that finds no form, or when the executor is not runnable. In that last case the
        /// executor's error messages are shown one per line and the cover module is hidden. The
        /// context goes into openContexts and is not closed here.
        /// </summary>
        private bool ShowFormById(Guid id, string driver,int deptid)
        {
            if (id == Guid.Empty) return false;
            WebContext context = new WebContext(this.Page);
            openContexts.Add(context);
            TimeScope ts = new TimeScope(context);
            Salary.DataModi.Form.Form[] formArray = FormDataAccess.SearchByID(id, context, ts);

            if (formArray.Length == 0) return false; // 如果试图显示的窗体为不存在

            form = formArray[0];

            FormDataAccess.LoadDetail(form, context);
            form.LoadItemDetails(null, ts.FromDate, context);
            form.Driver = driver;
            RuntimeInfo RInfo = new RuntimeInfo();
            RInfo.Time = ts;
            RInfo.DeptID = deptid;
                FormNormalExecutor exc = form.BuildNormalExecutor(RInfo, ts, context);

            // 如果生成的执行器报告错误
            if (!exc.Runable)
            {
                Dialog.ShowMessage(String.Join("\r\n", exc.ErrorMessages));
                this.SingleFormCoverModule1.Visible = false;
                return false;
            }

            // The page's execute info goes to the module together with the executor.
            Salary.Common.ExecuteInfo.ExceuteInformation einfo = base.GetExecuteInfo();

            this.SingleFormCoverModule1.SetExecutor(exc, einfo);

            return true;
		}
		
		#endregion
		#region BaseInfo
		/// <summary>
		/// Opens the department base form for the selected node; on success FormEntry becomes
		/// "baseinfo" so postbacks reopen it.
		/// </summary>
		private bool BaseInfo()
		{
            if (ShowFormById(DeptBaseFormId, DeptBaseFormDriver,int.Parse(TreeView1.SelectNodeKey1)))
			{
				ViewState["FormEntry"] = "baseinfo";
				return true;
			}
			return false;
		}

        /// <summary>
        /// Parent id 0 adds a top-level department.
        /// </summary>
        void BtnAdd_Click(object sender, EventArgs e)
        {
            if (AddDepartment(0))
            {
                this.SingleFormCoverModule1.Show();
            }

        }
		#endregion
		#region AddDepartment

		/// <summary>
		/// Builds a create executor on the department base form, with parentDeptId as the runtime
		/// department, using the same load steps and error handling as ShowFormById. On success it
		/// records the add in ViewState and sets NaveMode and Dept_id to 0. That tells UpdateOK to
		/// take the new department's id from the saved data and start the sequence over DeptForms.
		/// </summary>
		private bool AddDepartment(int parentDeptId)
		{
			if ( this.DeptBaseFormId == Guid.Empty ) return false;
			
			WebContext context = new WebContext(this.Page);
			openContexts.Add(context);
			TimeScope ts = new TimeScope(context);
                Salary.DataModi.Form.Form[] saForm = FormDataAccess.SearchByID(DeptBaseFormId, context, ts);

			if ( saForm.Length == 0 ) return false; // 如果试图显示的窗体不存在

			form = saForm[0];
			form.Driver = DeptBaseFormDriver;
			FormDataAccess.LoadDetail(form,context);
            form.LoadItemDetails(null, ts.FromDate, context);
			
			RuntimeInfo info = new RuntimeInfo();
			info.Time = ts;
			info.DeptID = parentDeptId;
                FormCreateExecutor exc = form.BuildCreateExecutor(info, ts, context);
			
			// 如果生成的执行器报告错误
			if ( ! exc.Runable )
			{
				Dialog.ShowMessage(String.Join("\r\n",exc.ErrorMessages));
				this.SingleFormCoverModule1.Visible = false;
				return false;
			}

			Salary.Common.ExecuteInfo.ExceuteInformation einfo = base.GetExecuteInfo();
			this.SingleFormCoverModule1.SetExecutor(exc,einfo);
			this.ViewState["FormEntry"] = "adddepartment";
			this.ViewState["ParentDeptId"] = parentDeptId;
            this.ViewState["NaveMode"] = 0;
            this.ViewState["Dept_id"] = 0;
			return true;
		}
		#endregion

        #region 提交命令触发的响应程序	

        /// <summary>
        /// Clears the open form and stores the module's execute info. NaveMode 0 means the
        /// department was just added, so its id is read from the first row of the module's first
        /// table. Each later OK opens DeptForms[NaveMode] for that department and advances the
        /// counter, whether or not the form opened. With two entries the counter goes 0, 1, 2; at
        /// 2, equal to the length, the sequence ends and the module is hidden. Without NaveMode the
        /// module is simply hidden.
        /// </summary>
        private void SingleFormCoverModule1_UpdateOK(object sender, EventArgs e)
        {
            ViewState.Remove("FormEntry");
            base.SetExecuteInfo(SingleFormCoverModule1._Einfo);
            if (ViewState["NaveMode"] != null && (int)ViewState["NaveMode"] == 0)
            {
                dept_id = (int)this.SingleFormCoverModule1._DS.Tables[0].Rows[0]["dept_id"];
                ViewState["Dept_id"] = dept_id;
            }
            if (ViewState["NaveMode"] != null)
            {
                dept_id = (int)this.ViewState["Dept_id"];
                int diao = (int)ViewState["NaveMode"];
                if (diao == DeptForms.Length)
                {
                    ViewState.Remove("NaveMode");
                    SingleFormCoverModule1.Hide();
                    return;
                }
                FormEntry formEntry = new FormEntry(DeptForms[diao]);
                if (formEntry.IsValid() && ShowFormById(formEntry.formId, formEntry.driver,dept_id))
                {
                    ViewState["FormEntry"] = DeptForms[diao];
                    this.SingleFormCoverModule1.Show();
                }
                diao++;
                ViewState["NaveMode"] = diao;
                return;
            }
            this.SingleFormCoverModule1.Hide();
        }
		/// <summary>
		/// Cancel closes the open form and also ends any post-add sequence.
		/// </summary>
		private void SingleFormCoverModule1_UpdateCancel(object sender, EventArgs e)
		{
			ViewState.Remove("FormEntry");
			ViewState.Remove("NaveMode");
			this.SingleFormCoverModule1.Hide();
		}
        #endregion
		#endregion
	}
}
