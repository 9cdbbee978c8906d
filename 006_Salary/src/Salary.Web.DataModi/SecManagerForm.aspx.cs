/*
 * Shows the sections of one department as a tree and opens section forms in a cover module.
 * Page_Load takes the department id from the query string on the first request, keeps it in
 * ViewState, rebuilds the SecTree on every request and hands it to TreeView1. OnPreRender adds a
 * popup menu item for each configured form, runs Command to act on the tree's command and then
 * binds the tree. The chosen entry is kept in ViewState "FormEntry", so later postbacks rebuild
 * the same executor while the cover module stays open. A successful save raises UpdateOK, which
 * reloads the tree.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Fetch.WebControls;
using Fetch.WebControls.WebMenu;

using Salary.Common;
using Salary.Common.Context;
using Salary.Common.Time;
using Salary.Common.ExecuteInfo;
using Salary.Common.Field;

using Salary.DataAccess;
using Salary.Purview;
using Salary.DataModi.Form;

namespace Salary.Web.DataModi
{
	/// <summary>
	/// SecManagerForm 的摘要说明。
	/// </summary>
	public class SecManagerForm : Salary.UIP.WebViewBase , ITreeItemDrawer
	{	
		#region 相关变量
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

		Form form;
		SecTree secTree;
		Fetch.Common.WebCommonDialog Dialog;
		
		protected Fetch.WebControls.TextButton BtnDept;

		int deptId;

		/// <summary>
		/// Guid.Empty when nothing is stored, and BaseInfo and AddSection read that as no base form
		/// set.
		/// </summary>
		private System.Guid SecBaseFormId
		{
			get
			{
				object obj = ViewState ["SecBaseForm"];
				if (obj == null)
					return System.Guid.Empty;
				else
					return (System.Guid) obj;
			}
			set
			{
				ViewState["SecBaseForm"] = value;
			}
		}
		private string SecBaseFormDriver
		{
			get
			{
				object obj = ViewState ["SecBaseFormDriver"];
				if (obj == null)
					return "";
				else
					return (string) obj;
			}
			set
			{
				ViewState["SecBaseFormDriver"] = value;
			}
		}
		protected Fetch.WebControls.TextButton BtnAdd;
		protected Fetch.WebControls.TextButton TextButton1;

		/// <summary>
		/// Caches the ViewState array for the rest of the request; the setter writes both.
		/// OnPreRender reads Length with no null check, so it relies on Page_Load storing an array
		/// on the first request.
		/// </summary>
		String [] _SecForms;
		private String [] SecForms
		{
			get
			{
				if (_SecForms != null)
					return _SecForms;
				object obj = ViewState ["SecForms"];
				if (obj == null)
					return null;

				_SecForms = (String []) obj;
				return _SecForms;
			}
			set
			{
				_SecForms = value;
				ViewState["SecForms"] = value;
			}
		}

		#endregion
		
		private void Page_Load(object sender, System.EventArgs ev)
		{
			Dialog = new Fetch.Common.WebCommonDialog (this);

			// With this page as Drawer, TreeView1 calls Draw to render each node's text.
			TreeView1.Drawer = this;
			SingleFormCoverModule1.NeedKey13 = false;

			Salary.Common.Context.Context context = new WebContext (this.Page);

			if (!Page.IsPostBack)
			{
				/* 部门ID参数 */
				string deptIdStr = this.Request.QueryString["deptid"];
				// Gives "?deptid=12" → 12, while a missing or non-integer value → 0. Postbacks
				// read ViewState instead of the query string.
				if (Fetch.Common.PowerTools.IsInteger (deptIdStr))
					deptId = int.Parse (deptIdStr);
				else
					deptId = 0;
				ViewState["deptId"] = deptId;

				DeptFixDS deptFixFD = DeptFixDS.GenerateDeptFixDS (context);
				BtnDept.Text = deptFixFD.GetNameByID (deptId);

                // Id and driver are stored only when the entry is valid; otherwise they stay empty
                // and the base form actions return false.
                FormEntry f = new FormEntry (this.GetArgument ("SecBaseInfo"));
				if (f.IsValid ())
				{
					SecBaseFormId = f.formId;
					SecBaseFormDriver = f.driver;
				}

				SecForms = new string[0];

                // A comma list such as "a,b" gives two entries, and each one later becomes a popup
                // menu item.
                string str = this.GetArgument("SecForms");
				if (str != null && str != "")
					SecForms = str.Split (',');
			}
			else
			{
				deptId = (int) ViewState["deptId"];
			}

			// Nothing keeps the tree between requests, so it is rebuilt here each time.
			secTree = new SecTree (deptId, context);
			secTree.GrenerateTree ();
			TreeView1.OpenNode("0");
			TreeView1.DataSource = secTree;
			TreeView1.TextField = "sec_name";

			// The executor must exist again before the module handles its postback events. The
			// switch replays only the two fixed entries, and other stored entries are replayed by
			// Command.
			if (this.SingleFormCoverModule1.Visible)
			{
				this.SingleFormCoverModule1.UpdateOK += new System.EventHandler (SingleFormCoverModule1_UpdateOK);

				switch ((string) this.ViewState ["FormEntry"])
				{
					case "baseinfo":
						this.BaseInfo ();
						break;
					case "addsection":
						this.AddSection ((int) this.ViewState ["ParentSecId"]);
						break;
					default:
						break;
				}
			}
		}
		protected override void OnPreRender(EventArgs e)
		{		
			// The separator is added only when at least one form entry follows it.
			if (SecForms.Length > 0)
			{
				WebMenuItem menuitem8 = new WebMenuItem ();
				menuitem8.MenuItemStyle = Fetch.WebControls.WebMenu.ItemStyle.Split;
				PopMenu.Controls.Add (menuitem8);
			}
                WebContext context = new WebContext(this.Page, true);
                TimeScope timeScope = new TimeScope(context);
				for (int i = 0; i < SecForms.Length; i ++)
				{
					FormEntry menu = new FormEntry (SecForms [i]);
					if (menu.IsValid ())
					{
						Form [] forms = FormDataAccess.SearchByID (menu.formId, context, timeScope);
						if (forms.Length > 0)
						{
							WebMenuItem menuitem = new WebMenuItem ();
							menuitem.MenuItemStyle = Fetch.WebControls.WebMenu.ItemStyle.ListItem;
							menuitem.Text = forms [0].Name;
							// Writes "ExeForm:<entry>" into the tree's command field and submits
							// the form, so Command handles it on the next postback.
							menuitem.ClientScript = "TreeView1_Command.value='ExeForm:" + SecForms [i] + "';Form1.submit();";
							PopMenu.Controls.Add (menuitem);
                        }
                    }
                }
                context.Close();

            // Runs before DataBind, so a tree rebuilt by "remove" or a changed node status is what
            // gets bound.
            Command (); // Process Command

			try
			{
				TreeView1.DataBind();
			}
			catch (Exception e1)
			{
				Dialog.ShowError ("操作单位时出错，请将下面的信息提交技术支持人员", e1);
			}

			base.OnPreRender(e);
		}

		/// <summary>
		/// Matches the command case-insensitively, and each named case returns once handled.
		/// </summary>
		private void Command ()
		{
			switch (TreeView1.Command.ToLower())
			{
				case "expand":
					TreeView1.ChangeNodeStatus ();
					return;
				case "baseinfo":
					this.ViewState ["FormEntry"] = "baseinfo";
					if (this.BaseInfo ())
						this.SingleFormCoverModule1.Show ();
					return;

				case "addsection":
					this.ViewState ["FormEntry"] = "addsection";
					if (this.AddSection (Int32.Parse (this.TreeView1.SelectNodeKey1)))
						this.SingleFormCoverModule1.Show();
					return;

				// Deletes the selected section in a transaction and rebuilds the tree only after
				// Commit. On failure it rolls back and shows the error, and the context is closed
				// in every case.
				case "remove": 
					WebContext con1 = new WebContext (this.Page);
					con1.BeginTrans ();
					try
					{
						Section sec = new Section (deptId, Int32.Parse (this.TreeView1.SelectNodeKey1));
						sec.SetEnv (con1, new TimeScope (con1));
						sec.Delete ();
						con1.Commit ();
						secTree = new SecTree (deptId, con1);
						secTree.GrenerateTree ();
						TreeView1.DataSource = secTree;
						TreeView1.TextField = "sec_name";
					}
					catch (Exception e1)
					{
						con1.Rollback ();
						Dialog.ShowError ("删除部门失败", e1);
					}
					finally
					{
						con1.Close ();
					}
					return;
			}

			string cmd = TreeView1.Command;
			if (cmd.ToLower ().StartsWith ("exeform:"))
			{
				// "exeform:" is 8 characters, so "ExeForm:abc" gives "abc". It is stored so later
				// postbacks can replay it.
				this.ViewState ["FormEntry"] = cmd.Substring (8);
				FormEntry exeForm = new FormEntry (cmd.Substring (8));
				if (exeForm.IsValid () && this.ShowFormById (exeForm.formId, exeForm.driver))
					this.SingleFormCoverModule1.Show ();
				return;
			}

			// Reached when no command matched. It rebuilds the executor for a stored form entry if
			// that entry parses as valid.
			FormEntry form = new FormEntry ((string) this.ViewState ["FormEntry"]);
			if (form.IsValid ())
				this.ShowFormById (form.formId, form.driver);
		}

		/// <summary>
		/// Returns false for an empty id, for a form that is not found, or for an executor that
		/// cannot run. In that last case it shows the errors and hides the module.
		/// </summary>
		private bool ShowFormById (System.Guid id, string driver)
		{
			if (id == System.Guid.Empty)
				return false;

			WebContext context = new WebContext (this.Page);
			TimeScope timeScope = new TimeScope (context);

			Form []forms = FormDataAccess.SearchByID (id, new WebContext (this), timeScope);
			if (forms.Length == 0)
				return false;

			form = forms [0];
			FormDataAccess.LoadDetail (form, context);
			form.LoadItemDetails (null, timeScope.FromDate, context);
			form.Driver = driver;

			RuntimeInfo runInfo = new RuntimeInfo ();
			runInfo.Time = timeScope;
			runInfo.DeptID = deptId;

			// Takes the section id from the selected node, so a node must be selected.
			runInfo.SecID = (int)TreeView1.SelectNode1.KEY ();

			FormNormalExecutor exec = form.BuildNormalExecutor (runInfo, timeScope, context);
			if (!exec.Runable)
			{
				this.Dialog.ShowMessage (string.Join("\r\n", exec.ErrorMessages));
				this.SingleFormCoverModule1.Visible = false;
				return false;
			}

			ExceuteInformation env = this.GetExecuteInfo ();
			SingleFormCoverModule1.SetExecutor (exec, env);

			return true;
		}

		/// <summary>
		/// Returns true only when the base form was found and its executor can run.
		/// </summary>
		private bool BaseInfo ()
		{
			// 为空返回false
			if (this.SecBaseFormId == System.Guid.Empty)
				return false;

			if (this.ShowFormById (this.SecBaseFormId, this.SecBaseFormDriver))
			{
                this.ViewState["FormEntry"] = "baseinfo";
				return true;
			}
			else
				return false;
		}
		/// <summary>
		/// Builds a create executor for a new section under parentSecId. BtnAdd passes 0, the key
		/// Page_Load opens as the tree root.
		/// </summary>
		private bool AddSection(int parentSecId)
		{
            // 若未设置新增部门基本表信息，则返回false
            if (this.SecBaseFormId == System.Guid.Empty)
                return false;

			WebContext context = new WebContext (this.Page);
			TimeScope time = new TimeScope (context);

			Form []forms = FormDataAccess.SearchByID (this.SecBaseFormId, new WebContext (this), time);
			if (forms.Length == 0)
				return false;

			form = forms [0];
			FormDataAccess.LoadDetail (form, context);
			form.LoadItemDetails (null, time.FromDate, context);
			form.Driver = SecBaseFormDriver;

			RuntimeInfo runtime = new RuntimeInfo (context);
			runtime.DeptID = deptId;
			runtime.SecID = parentSecId;

			FormCreateExecutor exec = new FormCreateExecutor (form, runtime, time, context);
			if (!exec.Runable)
			{
				this.Dialog.ShowMessage (string.Join("\r\n", exec.ErrorMessages));
				this.SingleFormCoverModule1.Visible = false;
				return false;
			}

			ExceuteInformation env = this.GetExecuteInfo ();

			SingleFormCoverModule1.SetExecutor (exec, env);

            // Stored so Page_Load can rebuild this executor under the same parent on the next
            // postback.
            this.ViewState["FormEntry"] = "addsection";
            this.ViewState["ParentSecId"] = parentSecId;


			return true;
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
			this.BtnDept.Click += new System.EventHandler(this.BtnDept_Click);
			this.BtnAdd.Click += new System.EventHandler(this.BtnAdd_Click);
			this.TextButton1.Click += new System.EventHandler(this.TextButton1_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		/// <summary>
		/// Saves the module's execute info on the page, hides the module and reloads the tree,
		/// which OnPreRender then binds.
		/// </summary>
		private void SingleFormCoverModule1_UpdateOK(object sender, System.EventArgs e)
		{
			base.SetExecuteInfo (this.SingleFormCoverModule1._Einfo);
			this.SingleFormCoverModule1.Hide ();
			WebContext context = new WebContext (this.Page);
			secTree = new SecTree(deptId, context);
			secTree.GrenerateTree();
			TreeView1.DataSource = secTree;
			TreeView1.TextField = "sec_name";
		}

		#region ITreeItemDrawer 成员

		/// <summary>
		/// The setter ignores its value, so this always returns TreeView1.
		/// </summary>
		public Fetch.WebControls.TreeView Tv
		{
			get
			{
				return TreeView1;
			}
			set
			{
			}
		}

		public void Draw(System.Web.UI.WebControls.WebControl Container, Fetch.Common.TreeNode node)
		{
			Literal literal = new Literal ();
			// Trims the section name and HTML-encodes it, so the name renders as text and not as
			// markup.
			literal.Text = HttpUtility.HtmlEncode (((string)((Fetch.Common.DbTreeNode)node) [Salary.Common.Field.DataField.SecName.FieldName]).Trim ());
			Container.Controls.Add (literal);
		}

		#endregion

		/// <summary>
		/// Copies every query argument except "deptid" and redirects to DeptManagerForm. The
		/// compare is case-sensitive, so a key spelled "DeptId" is kept.
		/// </summary>
		private void BtnDept_Click(object sender, System.EventArgs e)
		{
			// 将所有除了部门之外的参数增加到部门管理界面
			string args = "";

			foreach (string key in this.Request.QueryString.Keys)
			{
				if (string.Compare (key, "deptid") == 0)
					continue;

				if (args != "")
					args += "&";

				args += key + "=" + this.Request.QueryString [key];
			}

			this.Response.Redirect ("DeptManagerForm.aspx?" + args, false);
		}

		/// <summary>
		/// Opens the add form for a section under key 0.
		/// </summary>
		private void BtnAdd_Click(object sender, System.EventArgs e)
		{
			if (this.AddSection (0))
				this.SingleFormCoverModule1.Show ();
			
		}

		/// <summary>
		/// Does the same redirect as BtnDept_Click.
		/// </summary>
		private void TextButton1_Click(object sender, System.EventArgs e)
		{
			// 将所有除了部门之外的参数增加到部门管理界面
			string args = "";

			foreach (string key in this.Request.QueryString.Keys)
			{
				if (string.Compare (key, "deptid") == 0)
					continue;

				if (args != "")
					args += "&";

				args += key + "=" + this.Request.QueryString [key];
			}

			this.Response.Redirect ("DeptManagerForm.aspx?" + args, false);
		}
	}
}
