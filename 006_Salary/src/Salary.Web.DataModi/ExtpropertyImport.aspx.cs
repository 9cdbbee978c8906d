/*
 * Imports a spreadsheet into a chosen extension-property table, running the write as a background
 * task. A postback whose event target is "First" takes an XmlDocument out of the ASP.NET cache,
 * using the key held in the hidden TxtXml field. It keeps a ten-node copy as the on-page preview
 * and writes the rest to a GUID-named temp file, whose name is remembered in ViewState. BtnRun
 * later reads that file back and queues an ExtPropertyImportExecutor, then opens a monitor dialog;
 * its SelectOK event reports success or the task's exception. The executor checks every row first,
 * resolving each employee id from the key columns and translating enum values, and writes to the
 * database only when no row produced an error.
 */
namespace Salary.Web.DataModi
{
	using System;
	using System.Collections;
	using System.Collections.Specialized;
	using System.Data;
	using System.IO;
	using System.Text.RegularExpressions;
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Xml;

	using Salary.Common;
	using Salary.Common.Context;
	using Salary.Common.Etype;
	using Salary.DataAccess;
	using Salary.Common.Field;
	using Salary.Common.Enum;
	using Salary.Common.Time;
    using Salary.Common.ExecuteInfo;
	using Salary.UIP;
	using Salary.DataConfig.Field;
	using Salary.DataConfig;
	using Salary.Common.DataSqlHelper;
	using Fetch.Common;
	using Fetch.WebControls;
	using ApplicationException=Salary.SystemFramework.ApplicationException;

	/// <summary>
	/// Page for the extension-property import; the preview XML, the temp-file name, the key fields
	/// and the task id survive between postbacks in ViewState or task-node state.
	/// </summary>
	public class ExtpropertyImportForm : WebViewBase
	{
		protected Fetch.WebControls.ImageTextButton Imagetextbutton2;
		protected Fetch.WebControls.TextButton BtnExcelFormat;
		protected System.Web.UI.WebControls.Xml Xml1;
		protected System.Web.UI.HtmlControls.HtmlInputHidden TxtXml;
		protected System.Web.UI.HtmlControls.HtmlInputHidden Items;
		protected Fetch.WebControls.ToolBarSeparation Toolbarseparation4;
		protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation3;
		protected System.Web.UI.HtmlControls.HtmlInputHidden ImportName;
        private WebCommonDialog Dialog;
		/// <summary>
		/// Refreshed from GetWorkingDate on every load.
		/// </summary>
		private Salary.Common.Time.TimeScope workingDate ;
		protected Fetch.WebControls.ModalDialog ModalDialog1;
		protected Fetch.WebControls.ImageTextButton BtnRun;
		protected System.Web.UI.WebControls.CheckBox CbMode;
		protected Fetch.WebControls.ModelessDialog ModelessDialog1;
		protected System.Web.UI.WebControls.DropDownList DDLExt;

		/// <summary>
		/// Not persisted: on the first load it comes from the "property" argument; on postbacks it
		/// comes from the dropdown, or from the argument again when the dropdown is hidden in
		/// simple mode. BtnRun and BtnExcelFormat read it after Page_Load has set it.
		/// </summary>
		string property;
		protected string PageTitle = "";
		/// <summary>
		/// Copied from CbMode at the end of each load; BtnRun passes CbMode.Checked to the task
		/// directly.
		/// </summary>
		private bool coverMode = false;


		/// <summary>
		/// 导入时keyfields
		/// </summary>
		private string KeyFields
		{
			// Pipe-separated column names that identify an employee. The default
			// "dept_name|sec_name|emp_name" applies until a valid KeyFields argument is stored.
			// The executor splits on '|' and also reads the spreadsheet key columns in this order.
			get
			{
				object s = this.ViewState["KeyFields"];
				if (s == null)
					return "dept_name|sec_name|emp_name";
				else
					return (string)s;
			}
			// Kept in ViewState so that the value chosen on the first request is still there when
			// BtnRun posts back.
			set 
			{
				this.ViewState["KeyFields"] = value;
			}
		}

		/// <summary>
		/// Wires the events, fills the dropdown and applies the query arguments on the first
		/// request, and handles the "First" upload postback. On every request it then restores the
		/// preview from task-node state if needed.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			WebPowerTools.RegistRootPath(this.Page);
            Dialog = new WebCommonDialog(this.Page);

			// Handlers are attached in code on every request, because postback events for these
			// controls would not fire unless they are wired before the event-raising phase.
			this.BtnRun.Click += new EventHandler(BtnRun_Click);
			DDLExt.SelectedIndexChanged += new EventHandler(DDLExt_SelectedIndexChanged);
			ModalDialog1.SelectOK += new EventHandler(ModalDialog1_SelectOK);
			this.BtnExcelFormat.Click +=new EventHandler(BtnExcelFormat_Click);

			WebContext context=new WebContext(this.Page);

			workingDate = GetWorkingDate();

			if(!Page.IsPostBack)
			{
				string[] Extables= ExtTable.TableList((Context)context,1);
				DDLExt.DataSource = Extables;
				DDLExt.DataBind();
			

				property = base.GetArgument("property");

				// Falls back to the first table when no name matches, case-insensitively,
				// including when the property argument is absent.
				DDLExt.SelectedIndex =0;
				for(int i=0;i< Extables.Length;i++)
				{
					if(string.Compare (property,Extables[i],true)==0)
					{
						DDLExt.SelectedIndex = i;
						break;
					}
				}

				//SimpleMode=yes时，界面上不出现表单选择和导入模式选择项目。
				if(GetArgument("SimpleMode") == "yes")
				{
					// Simple mode hides both the table choice and the mode choice, so the page
					// title names the fixed table instead.
					this.DDLExt.Visible=false;
					this.CbMode.Visible=false;
					PageTitle="导入"+property;
				}
				else
				{
					PageTitle="扩展属性电子表导入";
				}

				//绑定模式
				if(GetArgument("CoverMode") == "yes")
				{
					this.CbMode.Checked = true;
				}

				string colKeyFields = GetArgument("KeyFields");
				// The argument is accepted only if it is non-empty and made of letters, digits,
				// '_', '.' and '|'. Anything else leaves the default in place, which matters
				// because the executor splices these names directly into SQL text.
				if(colKeyFields != ""&& colKeyFields != null && Regex.IsMatch(colKeyFields, "^[A-Za-z0-9_.|]+$"))
					this.KeyFields = colKeyFields;
			}
			else
			{
				if(DDLExt.Visible)
					property  = DDLExt.SelectedValue; 
				else
					property = base.GetArgument("property");

				// Reading the cache also removes the entry, so a given upload is processed on
				// exactly one postback.
				XmlDocument xml = this.GetXmlFromCache();
				if(xml != null && Page.Request.Form["__EVENTTARGET"] =="First")
				{
					// The full text is saved first, because the trimming below mutates the same
					// document.
					string xmlDateSave = xml.OuterXml;
					// Keeps only the first ten children of the root's first node for display; for
					// example, 250 nodes shrink to nodes 0 through 9.
					while(xml.FirstChild.ChildNodes.Count > 10)
						xml.FirstChild.RemoveChild(xml.FirstChild.ChildNodes[10]);

					// Stored under the task-node key so that later postbacks, which have no cached
					// XML, can rebuild the preview at the end of Page_Load.
					this[TaskNodeString() + "displayXml"] = xml.OuterXml;

					Xml1.Document = new XmlDocument();
					Xml1.Document.LoadXml(xml.OuterXml);
				
					// Restores the untrimmed content; the first child is then dropped from the
					// data that is saved, while the preview still shows it.
					xml.LoadXml(xmlDateSave);

					if(xml.FirstChild.ChildNodes.Count > 0)
						xml.FirstChild.RemoveChild(xml.FirstChild.ChildNodes[0]);
				
					this.BrarivikImportXml(xml);
					this.SaveState();
				}
			}

			// Requests other than the upload postback leave Xml1 empty, so the preview is reloaded
			// from the stored string when one exists.
			if(this.Xml1.Document ==null)
			{
                Object s = this[TaskNodeString() + "displayXml"];
                if (s != null)
                {
                    this.Xml1.Document = new XmlDocument();
                    this.Xml1.Document.LoadXml((string)s);
                }
			}
			this.DataBind();
			// Taken after DataBind so that it reflects the posted checkbox state.
			this.coverMode = this.CbMode.Checked;
		}

		/// <summary>
		/// 将 xml 数据存储在临时文件中。
		/// </summary>
		/// <param name="xml"></param>
		private void BrarivikImportXml(XmlDocument xml)
		{
			WebContext context=new WebContext(this.Page);

           
            // A fresh GUID per upload gives each import its own temp file; ViewState carries the
            // name to the later BtnRun postback.
            string file_name = Guid.NewGuid().ToString();
			this.ViewState["ImportXmlFileName"] = file_name;

			string xmlfilename = SystemFramework.ApplicationConfiguration.GetResourceFileName("Temp\\"+file_name);

			// Passing false to StreamWriter overwrites rather than appends.
			using(StreamWriter writer = new StreamWriter(xmlfilename,false))
			{
				writer.Write(xml.OuterXml);	
			}
		        
		}

		/// <summary>
		/// Returns null either when no upload has been stored for this page's ViewState or when the
		/// temp file cannot be read or parsed, because the catch swallows every exception.
		/// </summary>
		private XmlDocument GetImportXml()
		{
			XmlDocument xml=new XmlDocument();

			WebContext context=new WebContext(this.Page);
			
			string file_name = (string)this.ViewState["ImportXmlFileName"];
			if(file_name == null)
				return null;

			string xmlfilename = SystemFramework.ApplicationConfiguration.GetResourceFileName("Temp\\"+file_name);

			try
			{
				using(StreamReader reader = new StreamReader(xmlfilename))
				{					
					xml.LoadXml(reader.ReadToEnd());
				}		

			}catch
			{
				return null;
			}
			return xml;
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

		/// <summary>
		/// 这个部分保证无论哪次刷新页面，始终保留记录。
		/// </summary>
		/// <returns></returns>
		private XmlDocument GetXmlFromCache()
		{
			// The cache key comes from the hidden TxtXml field; the entry is removed and the field
			// cleared so that a repeat postback finds nothing.
			Object obj = Cache.Get(this.TxtXml.Value);
			Cache.Remove(this.TxtXml.Value);
			this.TxtXml.Value="";
			if(obj == null)
				return null;

			return (XmlDocument)obj;
		}

		
		override protected void OnDataBinding(EventArgs e)
		{
			base.OnDataBinding(e);
		}

		/// <summary>
		/// Builds runtime info, falling back to department 0 and the etypes stored under the task
		/// node's "ImportEs" key, then loads the common data fields for those etypes and that time.
		/// </summary>
		override protected void OnPreRender(EventArgs e)
		{		
			
			WebContext context = new WebContext(Page);
			Salary.DataAccess.RuntimeInfo info= base.GetRuntimeInfo();

			if(info == null)
			{
				info = new Salary.DataAccess.RuntimeInfo(context);
				info.DeptID = 0;
				info.DeptIDs = new int[]{};
				info.EC=info.EC.And(new Salary.Common.Etype.EtypeSelection((string)base[TaskNodeString() + "ImportEs"]).AllEtypes);
			}
			DataFieldManager manager = new DataFieldManager(new Salary.Common.Etype.EtypeSelection(info.EC ),info.Time , context );
			DataFieldCollection fields = manager.GetCommonFields();


			System.Collections.SortedList hfields= new System.Collections.SortedList( );
			for(int i=0;i< fields.Count ;i++)
			{
				// The index suffix keeps SortedList keys distinct when descriptions repeat; for
				// example, two "Bonus" fields at positions 3 and 7 become "Bonus3" and "Bonus7".
				hfields.Add(fields[i].FieldDesc  + i.ToString(),fields[i]);
			}

			base.OnPreRender(e);
		}

		/// <summary>
		/// Does nothing when GetImportXml finds no stored upload. Otherwise it queues the import
		/// and shows the monitor dialog for the queued task.
		/// </summary>
		private void BtnRun_Click(object sender, System.EventArgs e)
		{	  
            WebContext context = new WebContext(this.Page);
            XmlDocument xml = GetImportXml();
            if (xml == null)
                return;

            ExtPropertyImportExecutor task = new ExtPropertyImportExecutor(this.property,GetImportXml(),base.GetRuntimeInfo(),context ,base.GetExecuteInfo(),this.KeyFields,this.CbMode .Checked);   
            Guid taskID = Fetch.Common.BackgroundTaskContainer.AddATask(task);
            // Saved so that ModalDialog1_SelectOK, which runs on a later postback, can query and
            // clear the same task.
            this.ViewState["taskId"] = taskID;
            ModalDialog1.Visible = true;
            ModalDialog1.Parameter = "Dialog";
            // The monitor page receives the task id in its query string and returns its result
            // through ModalDialog1.ReturnValue.
            ModalDialog1.Url = "/Common/BackgroundTaskMontor.aspx?btaskId=" + taskID.ToString();
            ModalDialog1.DialogFeatures = "status:no;scroll=no;help=no;edge=sunken;";
		}
        
		/// <summary>
		/// Builds a template table: three fixed header cells, then one header per extension field.
		/// Under each enum field's header it writes the allowed values, so the downloaded sheet
		/// doubles as a reference.
		/// </summary>
		private void BtnExcelFormat_Click(object sender, System.EventArgs e)
		{
            HtmlTable tbl = new HtmlTable();
			HtmlTableRow row = new HtmlTableRow();
			tbl.Rows.Add(row);
            {
                HtmlTableCell cell = new HtmlTableCell();
                cell.InnerText = "单位名称";
                row.Cells.Add(cell);
            }
            {
                HtmlTableCell cell = new HtmlTableCell();
				cell.InnerText = "部门名称";
				row.Cells.Add(cell);
            }
			{
				HtmlTableCell cell = new HtmlTableCell();
				cell.InnerText = "姓名";
				row.Cells.Add(cell);
			}

			WebContext context = new WebContext(this.Page);
			Salary.DataConfig.Field.ExtTable et = new Salary.DataConfig.Field.ExtTable(property,(Context)context);
			// Counts the extra rows created so far; those rows are shared by all enum columns, so
			// a longer list extends them and a shorter one reuses them.
			int m=0;
            for(int i=0;i<et.Fields.Count ;i++)
            {
                HtmlTableCell cell = new HtmlTableCell();
                cell.InnerText = et.Fields[i].Desc;
                row.Cells.Add(cell);

                //生成枚举类型带联动
                if (et.Fields[i].EnumID != 0)
                {
                    //获取枚举
                    Salary.Common.Enum.Enum ee = Salary.Common.Enum.EnumDataAccess.GetEnumByID(et.Fields[i].EnumID, (Context)context);
                    ArrayList ap = new ArrayList();
                    // A plain enum contributes its item names directly.
                    if (!(ee is Salary.Common.Enum.ProxyEnum))
                    {
                        for (int k = 0; k < ee.Count; k++)
                        {
                            ap.Add(ee[k].Name);
                        }
                    }
                    else
                    {
                        // A proxy enum depends on another field, named by EnumField. For each
                        // proxy key, a "when <that field's desc>=<key>" heading is written,
                        // followed by the indented names of the enum whose id is the key's Value.
                        Salary.Common.Enum.ProxyEnum pe = (Salary.Common.Enum.ProxyEnum)ee;
                        Fetch.Common.NameValueCollection c = pe.GetProxyKeys();
                        string ttt = "";
                        Salary.DataConfig.Field.ExtTableField iii = null;
                        for (int j = 0; j < et.Fields.Count; j++)
                        {
                            if (et.Fields[j].Name == et.Fields[i].EnumField)
                            {
                                iii = et.Fields[j];
                                if (iii != null)
                                    ttt = iii.Desc;
                            }
                        }                  
                        for (int j = 0; j < c.Count; j++)
                        {
                            string key = c[j].Text;
                            if (iii != null)
                            {
                                // When the controlling field is itself a plain enum, the key text
                                // is replaced by what GetByKey returns on that enum.
                                if (iii.EnumID != 0)
                                {
                                    ee = Salary.Common.Enum.EnumDataAccess.GetEnumByID(iii.EnumID, (Context)context);
                                    if (!(ee is Salary.Common.Enum.ProxyEnum))
                                    {
                                        key = ee.GetByKey(key);
                                    }
                                }
                            }
                            ap.Add("当" + ttt + "=" + key + "时");
                            ee = Salary.Common.Enum.EnumDataAccess.GetEnumByID(int.Parse(c[j].Value), (Context)context);
                            for (int k = 0; k < ee.Count; k++)
                            {
                                ap.Add("     " + ee[k].Name);
                            }
                        }
                    }
                    // Row x+1 is used because row 0 is the header, and cell i+3 because three
                    // fixed columns come first. For example, a first enum column with four values
                    // creates rows 1 to 4 (m=4), and a later column with six values adds rows 5
                    // and 6.
                    for (int x = 0; x < ap.Count; x++)
                    {
                        if (m <= x)
                        {
                            HtmlTableRow rowp = new HtmlTableRow();
                            tbl.Rows.Add(rowp);
                            for (int n = 0; n < et.Fields.Count + 3; n++)
                            {
                                HtmlTableCell cellp = new HtmlTableCell();
                                rowp.Cells.Add(cellp);
                            }
                            m++;
                        }
                        tbl.Rows[x + 1].Cells[i + 3].InnerText = (string)ap[x];
                    }
                }

				// The table object itself is put in Session for Excel.aspx. The script injects a
				// hidden iframe once and points it at that page, which triggers the download.
				Session["ExcelTable"] = tbl;		
			    
				string strFileName = this.Request.ApplicationPath.TrimEnd('/') +"/Common/Excel.aspx?filename=demo.xls";
	            this.Page.RegisterStartupScript("Download",
	            "<script>"
	            + "if(document.all('ifr_myajax_fileDownload')==null)"
	            + "{window.document.body.insertAdjacentHTML('afterBegin', \"<iframe id='ifr_myajax_fileDownload' src='about:blank' style='visibility:hidden'></iframe>\")}"
	            + "document.all('ifr_myajax_fileDownload').src='" + strFileName+"';"
	            + "</script>");
            }
		}

        /// <summary>
        /// A "Success" return value clears the task and confirms the import, closing the window in
        /// DialogMode. Any other value shows the task's stored exception before clearing it. In
        /// both branches the task is removed from the container.
        /// </summary>
        private void ModalDialog1_SelectOK(object sender, EventArgs e)
        {
            Guid taskId = (Guid)this.ViewState["taskId"];
            string s = ModalDialog1.ReturnValue;
            if (s == "Success")
            {
                BackgroundTaskContainer.ClearTask(taskId);
                this.Dialog.ShowMessage("导入成功！");//显示保存成功对话框
                ModalDialog1.Visible = false;
                if (this.Request.QueryString["DialogMode"] == "yes")
                    this.Page.RegisterStartupScript("OnSuccess", "<script>window.close();</script>");
            }
            else
            {
                Exception ex = BackgroundTaskContainer.GetException(taskId);
                BackgroundTaskContainer.ClearTask(taskId);
                this.Dialog.ShowMessage("导入失败！\r\n" + Salary.SystemFramework.ApplicationLog.FormatException(ex, ""));//显示保存失败对话框
                ModalDialog1.Visible = false;
            }
        }

        private void DDLExt_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

	}

    #region | 后台任务 |

    /// <summary>
    /// 扩展属性excel导入后台作业
    /// </summary>
    class ExtPropertyImportExecutor : Fetch.Common.IBackgroundTask
    {

        /// <summary>
        /// Everything the task needs is captured in the constructor, because Run executes later,
        /// away from the page request.
        /// </summary>
        private Context context;
        private string extName;
        private RuntimeInfo info;

        private XmlDocument xml;
        /// <summary>
        /// Optional execution information; when it is present, its document element is attached to
        /// every record that is written.
        /// </summary>
        private ExceuteInformation eif;
        private string keyFields;
        /// <summary>
        /// 导入模式
        /// </summary>
        private bool blCoverMode;

        public ExtPropertyImportExecutor(string ExtName, XmlDocument xml, RuntimeInfo info, Context context, ExceuteInformation eif, string KeyFields,bool coverMode)
        {
            this.context = context;
            this.extName = ExtName;
            this.info = info;
            this.xml = xml;
            this.eif = eif;
            this.keyFields = KeyFields;
            this.blCoverMode=coverMode;
        }

        private System.Guid _BackgroundTaskID;
        /// <summary>
        /// Used as the key for every SetMessage, TaskFinished and TaskException call, so it must be
        /// set before Run starts.
        /// </summary>
        public System.Guid BackgroundTaskID
        {
            get { return _BackgroundTaskID; }
            set { _BackgroundTaskID = value; }
        }

        /// <summary>
        /// Runs in two phases. The check phase walks every row and fills rx with errors and htEmpKV
        /// with converted values grouped by employee. The write phase runs only when rx is empty
        /// and saves each employee inside one transaction. Every outcome is reported through
        /// BackgroundTaskContainer rather than thrown.
        /// </summary>
        public void Run()
        {
            string message = "";
            try
            {
                ExtTable extTable = new ExtTable(extName, context);
                if (info == null)
                {
                    info = new RuntimeInfo(context);
                    info.DeptID = 0;
                    info.DeptIDs = new int[] { };
                    // Without page runtime info, the task falls back to department 0 and the
                    // etypes selected by "*0".
                    info.EC = new Salary.Common.Etype.EtypeSelection("*0").AllEtypes;
                }

                // Cells are addressed as r[row, column], with rows counted from 1 to RowCount. Key
                // values start at column 2 and field values follow right after the key columns.
                Matrix r = new Matrix(xml);

                //构造取emp_id的sql语句
                string SqlGetEmp_id = "select emp_id from ";
                // Builds a format template from the key names. For example, "dept_name|emp_name"
                // becomes "dept_name='{0}' and emp_name='{1}'", which is filled per row with
                // string.Format.
                string tablenames = "";
                string[] keys = keyFields.Split("|".ToCharArray());
                for (int i = 0; i < keys.Length; i++)
                {
                    if (tablenames != "")
                        tablenames = tablenames + " and " + keys[i] + "='{" + i + "}'";
                    else
                        tablenames = keys[i] + "='{" + i + "}'";
                }
                // The same condition feeds both the FROM clause and the WHERE clause. Relation,
                // time and version conditions are added for info.Time, and AttechFieldPrefix then
                // qualifies the column names.
                TableClause table = new TableClause();
                table.AddTable(tablenames);
                table.AddTable(info.Clause(context));
                SqlGetEmp_id +=
                    table.FromTableString(info.Time, context) + " ";
                WhereBuilder wb = new WhereBuilder();
                wb.AddAnd(tablenames);
                wb.AddAnd(info.Clause(context));
                wb.AddAnd(table.BuildRelationSql());
                wb.AddAnd(table.BuildTimeSql(info.Time, context));
                wb.AddAnd(table.BuildVersionSql(info.Time, context));
                SqlGetEmp_id += wb.EndString();
                SqlGetEmp_id = table.AttechFieldPrefix(SqlGetEmp_id);


                // htEmpCache maps joined key values to an emp_id, or to -2 when no match was found
                // or -3 when several were. htEmpKV maps each emp_id to a SortedList of rows keyed
                // by the row key value. rx collects the error texts.
                Hashtable htEmpCache = new Hashtable();
                Hashtable htEmpKV = new Hashtable();
                ArrayList rx = new ArrayList();

                BackgroundTaskContainer.SetMessage(this._BackgroundTaskID, "开始检查数据...");

                int msgFlag = 0;
                //1.先执行检查
                for (int i = 1; i <= r.RowCount; i++)
                {
                    // Row label reused by the outer catch to say where an unexpected failure
                    // happened.
                    message ="第" +i+"行";

                    msgFlag++;

                    //获取关键字值数组
                    string empCacheKey = "";
                    string[] empcols = new string[keys.Length];
                    for (int cols = 0; cols < keys.Length; cols++)
                    {
                        // With three keys, row i reads columns 2, 3 and 4; values "A", "B" and "C"
                        // give the cache key "A,B,C".
                        empcols[cols] = ((string)r[i, cols + 2]).Trim();
                        if (cols > 0)
                            empCacheKey += ",";
                        empCacheKey += empcols[cols];
                    }

                    //查找对应员工emp_id
                    int emp_id = -1;
                    if (htEmpCache.Contains(empCacheKey))
                    {
                        emp_id = (int)htEmpCache[empCacheKey];
                    }
                    else
                    {
                        //sql语句
                        string[] sqlcols = new string[empcols.Length];
                        for (int k = 0; k < empcols.Length; k++)
                            sqlcols[k] = empcols[k].Replace("'", "''");
                        string sqlone = string.Format(SqlGetEmp_id, sqlcols);
                        this.context.ExecuteReader(sqlone);
                        //循环计数
                        int rc = 0;
                        // Counts the matches; if there are several, emp_id holds the last one, but
                        // the rc>1 branch discards it.
                        while (this.context.Reader.Read())
                        {
                            emp_id = this.context.Reader.GetInt32(0);
                            rc++;
                        }
                        this.context.Reader.Close();
                        //判断是否从数据库找到了，找到一个，则缓存这个emp_id，然后继续
                        //没找到则缓存一个-2表示没有，继续。
                        if (rc == 0)
                        {
                            rx.Add("第" + i + "行 " + empCacheKey + ",找不到");
                            // Negative results are cached too, so repeated keys do not query the
                            // database again.
                            htEmpCache[empCacheKey] = -2;
                            continue;
                        }
                        else
                            if (rc > 1)
                            {
                                rx.Add("第" + i + "行 " + empCacheKey + ",有多个同名的，只能手工在录入界面修改。");
                                htEmpCache[empCacheKey] = -3;
                                continue;
                            }
                            else htEmpCache[empCacheKey] = emp_id;
                    }
                    // Rows whose key was already cached as missing or ambiguous are reported here,
                    // so every affected row appears in rx.
                    if (emp_id == -2)
                        rx.Add("第" + i + "行 " + empCacheKey + ",找不到");
                    if (emp_id == -3)
                        rx.Add("第" + i + "行 " + empCacheKey + ",有多个同名的，只能手工在录入界面修改。");
                    //检查数据
                    if (emp_id > 0)
                    {
                        ListDictionary by_fname = new ListDictionary();
                        object emppk = i;
                        int j = 0;
                        for (; j < extTable.Fields.Count; j++)
                        {
                            // With three keys, field 0 is at column 5 and field 1 at column 6.
                            string v = (string)r[i, keys.Length + j + 2];
                            if (v == null) v = "";
                            
                            //修改枚举数据
                            if (v.Trim() != string.Empty&&extTable.Fields[j].EnumID!=0)
                            {
                                // The enum is loaded once and kept on the field object, so later
                                // rows reuse it.
                                if (extTable.Fields[j].Enum == null)
                                    extTable.Fields[j].Enum = Salary.Common.Enum.EnumDataAccess.GetEnumByID(extTable.Fields[j].EnumID, context);
                                if (extTable.Fields[j].Enum != null)
                                {
                                    //获取用户输入的键值
                                    if (!(extTable.Fields[j].Enum is Salary.Common.Enum.ProxyEnum))
                                    {
                                        // The cell may hold a display name, which is converted to
                                        // its key, or an existing key, which is checked with
                                        // GetByKey. A value that is neither is recorded as an
                                        // error and the field is skipped.
                                        string tempk = extTable.Fields[j].Enum.GetByName(v);
                                        if (tempk != string.Empty)
                                            v = tempk;
                                        else
                                        {
                                            tempk = extTable.Fields[j].Enum.GetByKey(v);
                                        if(tempk==string.Empty)
                                        {
                                            rx.Add("第" + i + "行 " + empCacheKey + extTable.Fields[j].Desc + "的值： " + v + "  有错误");
                                            continue;
                                            }

                                        }
                                        // The resolved key is written back into the matrix;
                                        // dependent proxy fields in this row read their
                                        // controlling value from here.
                                        r[i, keys.Length + j + 2] = tempk;

                                    }
                                    else
                                    {
                                        // The proxy enum is pointed at this row's value of the
                                        // controlling field before the lookup, so the allowed
                                        // values depend on that cell. If no field matches
                                        // EnumField, the value is reported as an error.
                                        string tempk = v;
                                        bool findinealtive = false;
                         
                                        //已经输入的依赖性数据字段
                                        for (int tj = 0; tj < extTable.Fields.Count; tj++)
                                        {
                                            if (extTable.Fields[tj].Name == extTable.Fields[j].EnumField)
                                            {
                                                string tableval = (string)r[i, keys.Length + tj + 2];
                                                Salary.Common.Enum.ProxyEnum pe = (Salary.Common.Enum.ProxyEnum)extTable.Fields[j].Enum;
                                                //计算第二个输入的数据
                                                pe.SetProxyKey(tableval, context);
                                                tempk = pe.GetByName(v);
                                                if (tempk != string.Empty)
                                                {
                                                    findinealtive = true;
                                                    v = tempk;
                                                    break;
                                                }
                                                tempk = pe.GetByKey(v);
                                                if (tempk == string.Empty)
                                                {
                                                    rx.Add("第" + i + "行 " + empCacheKey + extTable.Fields[j].Desc + "的值： " + v + "  有错误");
                                                    break;
                                                }
                                                findinealtive = true;
                                            }
                                        }
                                        if (!findinealtive)
                                        {
                                            rx.Add("第" + i + "行 " + empCacheKey + extTable.Fields[j].Desc + "的值： " + v + "  有错误");
                                            continue;
                                        }
                                        r[i, keys.Length + j + 2] = tempk;
                                    }
                                }
                            }
                            //转换数据

                            object fieldvalue = "";
                            try
                            {
                                // The field's data type parses the text; a parse failure records
                                // the exception message and skips only this field.
                                fieldvalue = extTable.Fields[j].DataType.FromString(v);
                            }
                            catch (Exception ex)
                            {
                                rx.Add("第" + i + "行 " + empCacheKey + extTable.Fields[j].Desc + "的值： " + v + "  有错误：" + ex.Message);
                                continue;
                            }

                            // Values are keyed by field description, and emppk defaults to the row
                            // number unless the field named by KeyField supplies it.
                            by_fname[extTable.Fields[j].Desc] = fieldvalue;
                            if (extTable.Fields[j].Name == extTable.KeyField)
                                emppk = fieldvalue;
                        }

                        if (j >= extTable.Fields.Count)
                        {
                            // Rows are grouped per employee under the row key value.
                            SortedList byemp = (SortedList)htEmpKV[emp_id];
                            if (byemp == null) byemp = new SortedList();
                            if (emppk == null || emppk == (object)"")
                            {
                                rx.Add("第" + i + "行 关键数据不可以为空");
                                continue;
                            }
                            // When two rows give the same employee the same key value, the first
                            // row is kept and the later one is ignored.
                            if (!byemp.ContainsKey(emppk))
                            {
                                byemp.Add(emppk, by_fname);
                            }
                            htEmpKV[emp_id] = byemp;
                        }
                    }

                    //显示信息
                    if (msgFlag == 100)
                    {
                        BackgroundTaskContainer.SetMessage(this._BackgroundTaskID, "已经检查" + i + "行数据，共有" + r.RowCount + "行");
                        msgFlag = 0;
                    }
                }//检查结束。

                //根据检查值执行操作
                if (rx.Count == 0)
                {
                    //执行数据库操作
                    BackgroundTaskContainer.SetMessage(this._BackgroundTaskID, "开始接收数据...");
                    // All writes share one transaction, so a failure for any employee rolls back
                    // every employee's changes.
                    try
                    {
                        context.BeginTrans();
                        msgFlag = 0;
                        int j = 0;
                        int all = htEmpKV.Count;
                        foreach (int ix in htEmpKV.Keys)
                        {
                            //显示信息
                            msgFlag++;
                            j++;

                            //取出数组，构造数组
                            SortedList bysf = (SortedList)htEmpKV[ix];
                            // The SortedList yields rows ordered by key value.
                            ListDictionary[] by_fs = new ListDictionary[bysf.Count];
                            for (int z = 0; z < by_fs.Length; z++)
                            {
                                by_fs[z] = (ListDictionary)bysf.GetByIndex(z);
                            }
                            //执行接收
                            int emp_id = (int)ix;
                            // Each employee's existing properties for info.Time are loaded, and
                            // write permission is checked before any change is applied; a refusal
                            // throws, which rolls back the transaction.
                            ExtProperties EMPSAL = new ExtProperties(emp_id, info.Time, context);
                            ExtProperty SAL = new ExtProperty(EMPSAL, extTable, context);
                            if (!SAL.CanWrite(context))
                            {
                                throw new ApplicationException(string.Format("没有修改人员({0})的{1}的权限", emp_id, SAL.ExtTable.TableName));
                            }

                            if (eif != null)
                                SAL.SetExeInfo(eif.DocumentElement);

                            //覆盖
                            if (blCoverMode)
                            {
                                SAL.AcceptListDictionaryArray(by_fs, context);
                            }
                            else
                                //更新
                                for (int y = 0; y < by_fs.Length; y++)
                                {
                                    SAL.AcceptSingleListDictionary(by_fs[y], context);
                                }

                            // Saved per employee, still inside the open transaction.
                            SAL.SaveDirect(context);
                            //显示信息
                            if (j == 100)
                            {
                                // j counts employees since the last message and resets every 100,
                                // while msgFlag keeps the running total shown to the user.
                                j = 0;
                                BackgroundTaskContainer.SetMessage(this._BackgroundTaskID, "已经处理" + msgFlag + "人的数据，共有" + all + "人");
                            }


                        }
                        // Commit comes before TaskFinished, so the monitor reports success only
                        // after the data is stored.
                        context.Commit();

                        BackgroundTaskContainer.TaskFinished(this._BackgroundTaskID);
                    }
                    catch (Exception e)
                    {
                        context.Rollback();
                        BackgroundTaskContainer.TaskException(this._BackgroundTaskID, e);
                    }
                }
                else
                {
                    // All check errors, one per line, travel as a single exception message, and
                    // nothing is written.
                    Exception e = new Exception("数据有以下错误:\r\n" + string.Join("\r\n", (string[])rx.ToArray(typeof(string))));
                    BackgroundTaskContainer.TaskException(this._BackgroundTaskID, e);
                }



            }
            catch (Exception ex)
            {
                // The row label in message shows how far the check phase had got, and the original
                // exception is kept as the inner exception.
                BackgroundTaskContainer.TaskException(this._BackgroundTaskID, new Exception(message, ex));

            }
        }
    }
    #endregion
}
