/*
 * Searches execution-information records by executor, date range, changed field and a chosen
 * person, unit or department, and opens a chosen record on ExeinfoDisplay.aspx. The filter lives
 * in a serializable BrowserParameter kept through the page indexer. Page_Load copies the posted
 * text boxes and executor list into it, the click and dialog handlers change it, and OnPreRender
 * writes it back into the controls, so the controls show the state the handlers left. The runtime
 * info travels as a string in view state, and the last search result is also kept there so grid
 * row commands can find the clicked record.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Fetch.Common;
using Fetch.DatabaseAccess;
using TextButton = Fetch.WebControls.TextButton;
using Salary;
using Salary.UIP;
using Salary.Common.Context;
using Salary.Common.Etype;
using Salary.Common.Field;
using Salary.Common.Time;
using Salary.Login;
using Salary.Common.ExecuteInfo;
using Salary.DataAccess;
using Salary.Web.Common.Field;

namespace Salary.Web.Common
{
	/// <summary>
	/// ExeInfo 的摘要说明。
	/// </summary>
	public class ExeInfoBrowser : WebViewBase
	{
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected Fetch.WebControls.TextButton BtnField;
		protected System.Web.UI.WebControls.TextBox TxtFromDate;
		protected System.Web.UI.WebControls.TextBox TxtToDate;
		protected System.Web.UI.WebControls.DropDownList DdlExecutor;
		protected System.Web.UI.WebControls.Label Label2;
		protected Salary.Web.Common.Field.FieldSelect2 FieldSelect;
		protected System.Web.UI.WebControls.Button BtnSearch;
		protected System.Web.UI.WebControls.Panel Panel2;
		protected System.Web.UI.WebControls.DataGrid dgRoles;
		protected System.Web.UI.WebControls.Button Button1;
		protected Fetch.WebControls.TextButton Textbutton3;
		protected Fetch.WebControls.ModalDialog ModalDialog1;
		protected System.Web.UI.WebControls.Button Button2;

		#region 页变量
		
		/// <summary>
		/// Rebuilt on every request from the runtime info's etype selection, and handed to
		/// FieldSelect in Page_Load so the field picker works on that selection.
		/// </summary>
		private DataFieldManager _DFM = null;

		private DataFieldManager DFM
		{
			set {_DFM = value;}
			get {return _DFM;}
		}

		/// <summary>
		/// Set only on postback, because the first-request branch uses a local of the same name;
		/// ModalDialog1_SelectOK relies on it being filled by then when it updates EC and re-saves
		/// it.
		/// </summary>
		private RuntimeInfo info;
		
		#endregion

		/// <summary>
		/// 浏览窗体的变量信息，在Request和PostBack时使用。在换用ViewState后，这里的代码不用修改，修改BP属性的读写即可。这段代码已经经过仔细设计。
		/// </summary>
		[Serializable()]
		protected class BrowserParameter
		{
			public DateTime fromDate;
			public DateTime toDate;
			/// <summary>
			/// id1 holds the picked person or unit ID and id2 the department ID; both start as
			/// empty arrays, not null, so the search gets arrays even when nothing was picked.
			/// </summary>
			public int[] id1 = new int[0];
			public int[] id2 = new int[0];
			public string field = string.Empty;
			/// <summary>
			/// An empty executor matches the blank first entry inserted into DdlExecutor, so Bind
			/// can select it.
			/// </summary>
			public string executor = string.Empty;
			/// <summary>
			/// Set to "emp", "dept" or "sec" by the dialog handler and passed as the last search
			/// argument.
			/// </summary>
			public string target = string.Empty;
		}

		/// <summary>
		/// Prefix of the key under which BrowserParameter is stored, keeping it apart from other
		/// entries reached through the page indexer.
		/// </summary>
		private string LocalKey = "E027711F-A97D-4d71-88B0-D9CE3BA6A740";		

		private BrowserParameter _BP = null;

		// 取BP参数的方式可以随时修改，变量名BP不要修改
		protected BrowserParameter BP
		{
			get 
			{
				// Loaded at most once per request: a stored object is reused, otherwise defaults
				// are created and stored at once so later reads in the request see the same
				// instance.
				if (_BP == null)
				{
					object obj = this[LocalKey + "BrowserParameter"];
					if (obj != null)
					{
						_BP = (BrowserParameter)obj;
					}
					else
					{
						_BP = new BrowserParameter();
						this[LocalKey + "BrowserParameter"] = _BP;
					}
				}
				return _BP;
			}

			set 
			{
				// Writing also updates the store; handlers use BP = BP to push their in-place
				// edits back, which matters if the store keeps a copy rather than this instance.
				_BP = value;
				this[LocalKey + "BrowserParameter"] = value;
			}
		}

		private void Page_Load(object sender, System.EventArgs e)
		{
			WebPowerTools.RegistRootPath(this.Page);

			// Handlers are attached on every request, because ASP.NET raises a control's event
			// only if the handler is attached on the postback that carries it.
			this.ModalDialog1.SelectOK += new EventHandler(ModalDialog1_SelectOK);

			this.BtnField.Click += new System.EventHandler(this.BtnField_Click);
            this.Button2.Click += new EventHandler(Button2_Click);  // 清除对象设置

			WebContext context = new WebContext(Page);

			this.FieldSelect.OK +=new EventHandler(FieldSelect_OK);

			if (!Page.IsPostBack)
			{
                // First request: reuse runtime info if the base page supplies it, otherwise build
                // it from the arguments and context, and default its time scope from the context.
                RuntimeInfo info;
			    info = GetRuntimeInfo();
                if (info == null)
                {
                    info = new RuntimeInfo(GetArguments(), context);
                }
                if (info.Time == null)
                {
                    info.Time = new TimeScope(context);
                }
                // Kept as a string so the postback branch can rebuild it with FromString.
                this.ViewState["RuntimeInfo"] = info.ToString();

				EtypeSelection etypeSelection = new EtypeSelection(info.EC);
				DFM = new DataFieldManager(etypeSelection, info.Time, context);
                FieldSelect.DFM = DFM;
                
                // Default search window runs from one month before to one month after the current
                // date, a two-month span.
                BP.fromDate = TimeController.CurrentDate(context).AddMonths(-1);
                BP.toDate = TimeController.CurrentDate(context).AddMonths(1);

                // All logons listed by the session's Logon fill the executor list; RealName is
                // both text and value, so the value passed to the search is a real name.
                Salary.Login.Logon lf = Session["Logon"] as Salary.Login.Logon;
                Salary.Login.Logon[] users = lf.LoginClass.ListLogon();
                DdlExecutor.DataSource = users;
                DdlExecutor.DataTextField = "RealName";
                DdlExecutor.DataValueField = "RealName";
                DdlExecutor.DataBind();

                DdlExecutor.Items.Insert(0, "");
			}
			else
			{
                // Postback: restore the runtime info into the field, rebuild DFM, then take the
                // dates and executor the user may have edited, all before any click handler runs.
                info = new RuntimeInfo();
                info.FromString((string)this.ViewState["RuntimeInfo"]);

                EtypeSelection etypeSelection = new EtypeSelection(info.EC);
                DFM = new DataFieldManager(etypeSelection, info.Time, context);
                FieldSelect.DFM = DFM;
			    BP.fromDate = DateFormat.Format(TxtFromDate.Text);
                BP.toDate = DateFormat.Format(TxtToDate.Text);
                BP.executor = DdlExecutor.SelectedValue;
                BP = BP;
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
            this.BtnSearch.Click += new System.EventHandler(this.BtnSearch_Click);
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
            this.Textbutton3.Click += new System.EventHandler(this.Textbutton3_Click);
            this.dgRoles.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgRoles_ItemCommand);
            this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

        /// <summary>
        /// Runs after all event handlers, so Bind shows BP as the handlers left it.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            Bind();

            base.OnPreRender(e);
        }

		private void BtnField_Click(object sender, System.EventArgs e)
		{
			FieldSelect.Show();
		}

		private void FieldSelect_OK(object sender, System.EventArgs e)
		{
			BtnField.Text = FieldSelect.SelectedDesc;
			BP.field = FieldSelect.Selected;
			FieldSelect.Hide();
		}

		// 绑定到界面
		private void Bind()
		{
			// Shown as yyyy-MM-dd, the form Page_Load parses back with DateFormat.Format on the
			// next postback.
			TxtFromDate.Text = DateFormat.Format(BP.fromDate, "yyyy-MM-dd");
			TxtToDate.Text = DateFormat.Format(BP.toDate, "yyyy-MM-dd");
            DdlExecutor.SelectedValue = BP.executor;
		}

        /// <summary>
        /// Runs the search with every BP filter and caches the array in view state; grid item
        /// indexes match array positions, which dgRoles_ItemCommand relies on.
        /// </summary>
        private void BtnSearch_Click(object sender, EventArgs e)
        {
            // 1. 执行集合
            LocalExeInfo exInfo = new LocalExeInfo();

            // 2. 执行的单位和人员
            EIData[] elist = exInfo.ExeInfoList(BP.executor, BP.fromDate, BP.toDate, BP.field, BP.id1, BP.id2,BP.target);
            this.ViewState["EIData"] = elist;

            // 3. 表内显示
            dgRoles.DataSource = elist;
            dgRoles.DataBind();
        }
        private void dgRoles_ItemCommand(object source, DataGridCommandEventArgs e)
        {
            EIData[] elist = (EIData[])this.ViewState["EIData"];

            if (elist != null)
            {
                // Header and footer rows have index -1 and are ignored, as is any index beyond the
                // cached array; with no search yet there is no array and nothing happens.
                if (e.Item.ItemIndex >= 0 && e.Item.ItemIndex < elist.Length)
                {

                    string infoName = elist[e.Item.ItemIndex].InfoName;
                    DateTime modiDate = elist[e.Item.ItemIndex].ModiDate;
                    // Opens the record with display=yes so the display page loads it at once; the
                    // name is URL-encoded and the date cut to the day.
                    Response.Redirect("ExeinfoDisplay.aspx?display=yes&info_name=" + HttpUtility.UrlEncode(infoName) + "&modi_date=" + DateFormat.Format(modiDate, "yyyy-MM-dd"));

                }
            }
        }

        // 清除对象设置
        private void Button2_Click(object sender, EventArgs e)
        {
            // Resets the person or unit selection and its button label, then writes BP back.
            BP.id1 = new int[0];
            Textbutton3.Text = "选择被修改的人员、单位";
            BP = BP;
        }
        // 清除项目设置
        private void Button1_Click(object sender, EventArgs e)
        {
            // Resets the field filter and its button label, then writes BP back.
            BP.field = "";
            BtnField.Text = "选择修改的项目…";
            BP = BP;
        }

        // 按人、按单位的远程设置界面
        private void Textbutton3_Click(object sender, EventArgs e)
        {
            // The dialog page returns its choice through ReturnValue, handled in
            // ModalDialog1_SelectOK.
            ModalDialog1.Url = "/Common/Runtime/SingleEmpSelectForm.aspx";
            ModalDialog1.Visible = true;
        }

        // 按人、按单位的远程返回内容
        private void ModalDialog1_SelectOK(object sender, EventArgs e)
        {
            // 初始化context 对象
            WebContext context = new WebContext(Page);

            string sec = ModalDialog1.ReturnValue;
            // ReturnValue is colon-separated: "Emp:id:name" and "Dept:id:name" have three parts,
            // "Sec:unitId:unitName:secId:secName" five; any other count is ignored.
            string[] ss = sec.Split(":".ToCharArray());
            if (ss.Length != 3 && ss.Length != 5)
            {
                return;
            }
            // 如果是按人
            if (ss[0] == "Emp" && ss.Length == 3 && PowerTools.IsInteger(ss[1]))
            {
                Textbutton3.Text = "个人：" + ss[2] + "，个人ID：" + ss[1];
                BP.id1 = new int[] { int.Parse(ss[1]) };
                BP.target = "emp";

                // 执行人按此人范围设置(此人的表达式，更改度量类型，执行人的可见人员集合改变)
                // 1. 根据返回的人ID，向APPLICATOR 要此人 employee 对象；
                //并进行声明，将对象的当前环境改成和当前界面相同的环境

                Employee emp = new Employee(int.Parse(ss[1]) );
                // The employee is set to the page's own context and time scope so its etype ID is
                // read in the same environment as the page.
                emp.SetEnv(context, new TimeScope(context));

                int etpid = (int)emp[DataField.EtypeID];

                // 2. 进行设置和绑定
                EtypeSelection es = new EtypeSelection("+" + etpid);
                info.EC = es.AllEtypes;
                ViewState["RuntimeInfo"] = info.ToString();

                DFM = new DataFieldManager(es, info.Time, context);
                BP = BP;

                return;

            }
            // 如果是按单位
            else if (ss[0] == "Dept" && ss.Length == 3 && PowerTools.IsInteger(ss[1]))
            {
                // A unit ID of 0 clears the selection instead of searching by it.
                if (int.Parse(ss[1]) == 0)
                {
                    this.Button2_Click(null, null);
                    return;
                }

                Textbutton3.Text = "单位：" + ss[2] + "，单位ID：" + ss[1];
                BP.id1 = new int[] { int.Parse(ss[1]) };
                BP.target = "dept";

                // 执行人按此单位设置
                // 1. 改变计量，改变执行人
                int etpid = 0;

                // 2. 进行设置和绑定
                EtypeSelection es = new EtypeSelection("+" + etpid);
                info.EC = es.AllEtypes;
                ViewState["RuntimeInfo"] = info.ToString();

                DFM = new DataFieldManager(es, info.Time, context);
                BP = BP;

                return;
            }
            // 如果是按部门
            else if (ss[0] == "Sec" && ss.Length == 5 && PowerTools.IsInteger(ss[1]) && PowerTools.IsInteger(ss[3]))
            {
                // Example: "Sec:7:U:12:D" sets id1 to {7}, id2 to {12} and target "sec"; a zero in
                // either ID clears the selection.
                if (int.Parse(ss[1]) == 0 || int.Parse(ss[3]) == 0)
                {
                    this.Button2_Click(null, null);
                    return;
                }

                Textbutton3.Text = "部门：" + ss[2] + " " + ss[4] + "，单位ID：" + ss[1] + "，部门ID：" + ss[3];
                BP.id1 = new int[] { int.Parse(ss[1]) };
                BP.id2 = new int[] { int.Parse(ss[3]) };
                BP.target = "sec";


                // 执行人按此部门设置
                // 1. 改变计量，改变执行人
                int etpid = 0;

                // 2. 进行设置和绑定
                EtypeSelection es = new EtypeSelection("+" + etpid);
                info.EC = es.AllEtypes;
                ViewState["RuntimeInfo"] = info.ToString();

                BP = BP;

                return;
            }
            else
            {
                // Unknown kinds or non-integer IDs clear the selection.
                this.Button2_Click(null, null);
                return;
            }
        }
	}
}
