/*
 * Keeps one enumeration, loaded by the fixed ID 55, as an editable list of codes and texts in a
 * DataGrid, and exports related data as an exchange package. Page_Load reads the enumeration on
 * the first request and keeps it in ViewState, so later postbacks work on the restored copy in
 * _enum. Grid commands edit rows in place, and ViewState["Kind"] tells the OK handler whether the
 * open edit row is a new item or a changed one. Each change is written through Save inside a
 * transaction, and deletion first runs two lookups and refuses while anything still refers to the
 * code. The save button writes an SQL script of DepartmentFix updates, builds an exchange file and
 * redirects to its download.
 */
namespace Salary.Web.Special.TFGZ
{
	using System;
	using System.Web.UI.WebControls;
	using System.IO;
    using System.Collections;
    using System.Text;
	using Salary.Common.Enum;
	using Salary.Common;
    using Salary.Common.Context;
	using Fetch.Common;
    using Fetch.WebControls;
	using Salary.UIP;
    using Salary.Common.Time;
    using Salary.Feedback;
    using Salary.SystemFramework;

	/// <summary>
	/// 岗位津贴增加 类型 的摘要说明。
	/// </summary>
	public class XZBTEditForm : WebViewBase
	{
        protected ModalDialog ModalDialog1=new ModalDialog();  //添加模态窗口
		protected Salary.Common.Enum.Enum _enum;
        protected Fetch.WebControls.ImageTextButton Imagetextbutton1;
        protected System.Web.UI.WebControls.TextBox TxtCategray;
		/// <summary>
		/// Created again on every request in Page_Load, so every handler can use it.
		/// </summary>
		WebCommonDialog Dialog;
        protected System.Web.UI.WebControls.DataGrid dgrItems;
        protected Fetch.WebControls.ImageTextButton lbtAdd;
        protected System.Web.UI.WebControls.TextBox TextBox1;
        protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation4;
        protected Fetch.WebControls.ToolBarSeparation Toolbarseparation1;
        protected Fetch.WebControls.ToolBarSeparation Toolbarseparation3;
        protected Fetch.WebControls.ImageTextButton BtnSave;
        protected Fetch.WebControls.ToolBarSeparation Toolbarseparation2;
        protected System.Web.UI.WebControls.DropDownList DDLSection;
	
		private void Page_Load(object sender, System.EventArgs e)
		{	
			// Handlers are attached on every request because event wiring is not kept across
			// postbacks; Page_Load runs before postback events, so clicks still reach them.
			Dialog = new WebCommonDialog(this.Page);
            this.lbtAdd.Click +=new EventHandler(lbtAdd_Click);
            this.BtnSave.Click += new EventHandler(BtnSave_Click);

            if (!this.IsPostBack)
            { 
                Context context = new WebContext(Page);
                // A null result is replaced by an empty enumeration, so the grid code can count,
                // index and add without null checks.
                this._enum = EnumDataAccess.GetEnumByID(55, context);
                if (this._enum == null)
                {
                    this._enum = new Salary.Common.Enum.Enum();
                }
                // ViewState is serialized between requests, so each postback gets its own restored
                // object, and an edit only carries into later requests if _enum is stored here
                // again.
                this.ViewState["Enum"] = this._enum;
                this.EnumDataBind(this._enum);
            }
            else
            {
                // Assumes the first request stored the enumeration; the handlers below all rely on
                // _enum being set.
                this._enum = (Salary.Common.Enum.Enum)this.ViewState["Enum"];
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
		
		private void InitializeComponent()
		{    
			this.dgrItems.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgrItems_ItemCommand);
            this.Load += new System.EventHandler(this.Page_Load);
        }
		#endregion

        /// <summary>
        /// datagrid的itemcommand事件
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        private void dgrItems_ItemCommand(object source, DataGridCommandEventArgs e)
        {
            string value = "";
            string text = "";
            Salary.Common.Enum.EnumItem enumItem = new EnumItem();
            switch (e.CommandName)
            {
                case "Edit":   //修改时，将Kind设为Edit									
                    this.ViewState["Kind"] = "Edit";
                    // Setting EditItemIndex and then rebinding is what renders the row's edit
                    // template, which holds the txtCode and txtText boxes read later.
                    this.dgrItems.EditItemIndex = e.Item.ItemIndex;
                    this.EnumDataBind(this._enum);	
                    break;
                case "EditDetail": //修改子工资项										
                    this.ViewState["Kind"] = "EditDetail";
                    // The grid row index equals the position in _enum because EnumDataBind copies
                    // the items in order.
                    enumItem = this._enum[e.Item.ItemIndex];
                    // The item ID is passed to the next page through Session, not the query
                    // string.
                    this.Session["BTType"] = enumItem.ID;								
                    //跳转到编辑子工资项页面									
                    Response.Redirect("XZBTXXEditForm.aspx");
                    break;
                case "EditDept": //修改享受补贴的单位										
                    this.ViewState["Kind"] = "EditDept";
                    enumItem = this._enum[e.Item.ItemIndex];
                    this.Session["BTType"] = enumItem.ID;								
                    //跳转到单位补贴编辑页面											
                    Response.Redirect("XZBTDeptEditForm.aspx");
                    break;
                case "OK":    //确定 //如果是修改，就要修改工资项/修改子工资项，如果是增加，就是增加工资项/增加子工资项									
                    // Reads the row that is open for editing; after lbtAdd_Click this is row 0,
                    // the blank row shown for a new item.
                    value = ((TextBox)this.dgrItems.Items[this.dgrItems.EditItemIndex].FindControl("txtCode")).Text;										
                    text = ((TextBox)this.dgrItems.Items[this.dgrItems.EditItemIndex].FindControl("txtText")).Text;

                    // If either box is empty, the message is shown, the edit row stays open and
                    // nothing is saved.
                    if ((value == "") || (text == ""))
                    {
                        Dialog.ShowMessage("请输入完整信息。");
                        return;
                    }

                    enumItem = new EnumItem(value, text);																
                    string Kind = (string)ViewState["Kind"];
                    // If Kind is neither Add nor Edit, the edit row still closes below but nothing
                    // is saved.
                    if (Kind == "Add")
                    {									
                        this._enum.Add(enumItem);
                        this.Save();
                    }
                    if (Kind == "Edit")
                    {
                        // For Edit, the entered item replaces the one at the grid row's index.
                        this._enum[this.dgrItems.EditItemIndex] = enumItem;
                        this.Save();
                    }
                    this.ViewState.Remove("Kind");
                    this.dgrItems.EditItemIndex = -1;
                    this.EnumDataBind(this._enum);	
                    // Stored back so the next postback sees the added or changed item.
                    this.ViewState["Enum"] = this._enum;
                    break;
                case "Cancle":   //取消
                    this.ViewState.Remove("Kind");
                    this.dgrItems.EditItemIndex = -1;									
                    this.EnumDataBind(this._enum);	
                    break;
                case "Delete":			//删除，要先判断，如果类型下面还有子工资项，暂时不能删除！					
                    WebContext context1 = new WebContext(Page);
                    // The row is put into edit mode and rebound only so its code and text can be
                    // read from the edit template's text boxes.
                    this.dgrItems.EditItemIndex = e.Item.ItemIndex;
                    this.EnumDataBind(this._enum);	
                    value = ((TextBox)this.dgrItems.Items[e.Item.ItemIndex].FindControl("txtCode")).Text;
                    text = ((TextBox)this.dgrItems.Items[e.Item.ItemIndex].FindControl("txtText")).Text;

                    string cmdText = "SELECT * FROM ParamDivScale WHERE "
                        + "(param_expression_value1 = {0}) AND (param_div_id = 43 OR param_div_id = 44 OR param_div_id = 45 OR param_div_id = 46 OR param_div_id = 88)";
                    // int.Parse throws a FormatException if the code is not a whole number; for
                    // code "3" the condition becomes param_expression_value1 = 3.
                    cmdText = string.Format(cmdText, int.Parse(value));
                    object obj = context1.ExecuteScalar(cmdText);

                    // A non-null result is taken as proof that a row still uses this code, so
                    // deletion stops and the row leaves edit mode.
                    if (obj != null)
                    {
                        Dialog.ShowMessage("不能删除该类型。该类型下面还有补贴，请先进入补贴设置，进行删除！");
                        this.dgrItems.EditItemIndex = -1;											
                        this.EnumDataBind(this._enum);	
                        return;
                    }
                    // Second check: the code must not be assigned to any department in
                    // DepartmentFix.dfn04.
                    cmdText = "SELECT dfn04 FROM DepartmentFix WHERE (dfn04 = {0})";
                    cmdText = string.Format(cmdText, int.Parse(value));
                    obj = context1.ExecuteScalar(cmdText);
                    if (obj != null)
                    {
                        Dialog.ShowMessage("不能删除该类型。还有单位享受该补贴类型，请先进入单位补贴设置，进行移除！");
                        this.dgrItems.EditItemIndex = -1;
                        this.EnumDataBind(this._enum);
                        return;
                    }
                    enumItem = new EnumItem(value, text);
                    // Removal is by a new item built from the row's code and text, not by index.
                    this._enum.Remove(enumItem);
                    this.Save();
                    this.dgrItems.EditItemIndex = -1;
                    this.EnumDataBind(this._enum);	
                    break;
            }		
        }

        /// <summary>
        /// 添加信息组记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbtAdd_Click(object sender, System.EventArgs e)
        {
            //先设置Kind
            this.ViewState["Kind"] = "Add";
            // A blank item is inserted at 0 and bound so the grid shows an empty edit row on top,
            // then removed again, so _enum is unchanged; the OK handler later appends the entered
            // item with Add. With 3 items the grid shows 4 rows, row 0 editable, and _enum is back
            // to 3.
            Salary.Common.Enum.EnumItem enumItem = new EnumItem();
            this._enum.Insert(0, enumItem);
            this.dgrItems.EditItemIndex = 0;
            this.EnumDataBind(this._enum);						
            this._enum.RemoveAt(0);
        }
        /// <summary>
        /// 保存_enum中的数据
        /// </summary>
        private void Save()
        {
            // Each call opens its own context; a failure rolls back and shows the error, and Close
            // runs in either case.
            WebContext context = new WebContext(this.Page);
            context.BeginTrans();
            try
            {
                this._enum.Save(context);
                context.Commit();
                this.Dialog.ShowMessage("保存成功！");
            }
            catch (Exception ex)
            {	
                context.Rollback();				
                this.Dialog.ShowError("保存信息代码：" + this._enum.Name + " 出错", ex);
            }

            finally
            {    
                context.Close();
            }
        }
        /// <summary>
        /// 让dgrItems绑定_enum
        /// </summary>
        /// <param name="_enum"></param>
        private void EnumDataBind(Salary.Common.Enum.Enum _enum)
        {
            if (_enum != null)
            {
                    // The items are copied into an array in index order, which keeps grid row i
                    // matched to _enum[i].
                    EnumItem[] arrEnumItem = new EnumItem[_enum.Count];
                    for (int loop = 0; loop < arrEnumItem.Length; loop++)
                    {
                        arrEnumItem[loop] = _enum[loop];
                    }
                    this.dgrItems.DataSource = arrEnumItem;
                    this.dgrItems.DataBind();
            }
        }
        /// <summary>
        /// 保存时，生成数据包
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            // The SQL script is written before the package is built, since the package below lists
            // a database change under the same name.
            this.NewDataBaseChangeEntity();   //“机关单位补贴设置.sql”

            WebContext context = new WebContext(Page);
            // A new Guid gives each export its own temp file name, so concurrent exports do not
            // overwrite each other.
            string fileName = @ApplicationConfiguration.ApplicationFilePath + @"\Temp\" + Guid.NewGuid() + ".exchange";
            Exchange exchange = Exchange.GetBlank(fileName);

            // Each entity is added with a category, an ID and a display name; the IDs are passed
            // as text.
            exchange.AddEntity("标准表", "47", "行政公务员物价性补贴金额标准");
            exchange.AddEntity("标准表", "52", "行政技术工人物价性补贴金额标准");
            exchange.AddEntity("标准表", "53", "行政普通工人物价性补贴金额标准");
            exchange.AddEntity("标准表", "54", "行政新参加人员物价性补贴金额标准");

            exchange.AddEntity("标准表", "48", "行政公务员岗位津贴金额标准");
            exchange.AddEntity("标准表", "49", "行政技术工人岗位津贴金额标准");
            exchange.AddEntity("标准表", "50", "行政普通工人岗位津贴金额标准");
            exchange.AddEntity("标准表", "51", "行政新参加人员岗位津贴金额标准");

            exchange.AddEntity("标准表", "55", "行政公务员福利性补贴金额标准");
            exchange.AddEntity("标准表", "56", "行政技术工人福利性补贴金额标准");
            exchange.AddEntity("标准表", "57", "行政普通工人福利性补贴金额标准");
            exchange.AddEntity("标准表", "58", "行政新参加人员福利性补贴金额标准");

            exchange.AddEntity("标准表", "59", "行政公务员奖金标准");
            exchange.AddEntity("标准表", "60", "行政技术工人奖金标准");
            exchange.AddEntity("标准表", "61", "行政普通工人奖金标准");
            exchange.AddEntity("标准表", "62", "行政新参加人员奖金标准");

            exchange.AddEntity("标准表", "140", "行政公务员其他补贴金额标准");
            exchange.AddEntity("标准表", "141", "行政技术工人其它补贴金额标准");
            exchange.AddEntity("标准表", "142", "行政普通工人其他补贴标准");
            exchange.AddEntity("标准表", "143", "行政新参加人员其他补贴金额标准");
            
            exchange.AddEntity("通用信息代码", "55", "行政岗位津贴类型代码");          
            exchange.AddEntity("数据库变更", "机关单位补贴设置", "机关单位补贴设置");

            // The package comment records the working date from TimeController, today's date and
            // the logged-on user's real name.
            DTOComment comment = exchange.GetComment();
            comment.WorkingDate = TimeController.CurrentDate(context);
            comment.BuildDate = DateTime.Today;
            comment.Builder = context.Logon.RealName;
            exchange.SetComment(comment);
            exchange.Generate(context);

            string[] ss = exchange.ErrorMessage;
            // The file is offered for download only when Generate reported no errors; otherwise
            // every message is shown, one per line.
            if (ss.Length == 0)
            {
                FileInfo fi = new FileInfo(fileName);
                // The FileInfo is handed to the download page through Session, and the query asks
                // that page to delete the file.
                this.Session["FileInfo"] = fi;
                // The download name ends with the current working date formatted yyyy-MM-dd and
                // the .exchange extension.
                string datePart = DateFormat.Format(TimeController.CurrentDate(context), "yyyy-MM-dd") + ".exchange";
                // Passing false lets the request finish normally instead of ending the response at
                // once.
                Response.Redirect(Request.ApplicationPath.TrimEnd('/') + "/Common/FileDownload.aspx?FileName=行政补贴" + datePart + "&DeleteFile=yes", false);
            }
            else
            {
                this.Dialog.ShowMessage("发生如下错误\r\n" + string.Join("\r\n", ss));
            }
        }
        /// <summary>
        /// 生成“机关单位补贴设置.sql”文件
        /// </summary>
        private void NewDataBaseChangeEntity()
        {
            ArrayList al = new ArrayList();
            WebContext context = new WebContext(Page);
            TimeScope ts = new TimeScope(context);

            // Only DepartmentFix rows within the current time and version filters from TimeScope
            // are read.
            string sql = "SELECT dfn04, dfc00 FROM DepartmentFix where " + ts.TableTimeString("DepartmentFix", context) + " and " + ts.TableVersionString("DepartmentFix", context);
            context.ExecuteReader(sql);
            while (context.Reader.Read())
            {
                string updateSql = "UPDATE DepartmentFix SET dfn04={0} WHERE dfc00='{1}'";
                // Rows whose dfn04 is null produce no statement.
                if (!context.Reader.IsDBNull(0))
                {
                    string range = context.Reader.GetInt32(0).ToString();
                    // Single quotes are doubled so the code stays a valid SQL string literal; a
                    // code of A'B is written as 'A''B'.
                    string sectionCode = context.Reader.GetString(1).Trim().Replace("'", "''");
                    updateSql = string.Format(updateSql, range, sectionCode);
                    al.Add(updateSql);
                }
            }
            string fileName = "机关单位补贴设置.sql";
            string resourceFile = ApplicationConfiguration.GetResourceFileName("数据库变更") + @"\" + fileName;
            // Any earlier script is removed first, so the file holds only this run's statements.
            if (File.Exists(resourceFile))
            {
                File.Delete(resourceFile);
            }
            using (FileStream sf = File.Create(resourceFile, 1024))
            {
                for (int i = 0; i < al.Count; i++)
                {
                    AddText(sf, al[i].ToString());
                    // Each statement is followed by a semicolon and CRLF, one per line.
                    AddText(sf, ";\r\n");
                }
            }
        }
        /// <summary>
        /// 帮助生成文件
        /// </summary>
        /// <param name="fs"></param>
        /// <param name="value"></param>
        private static void AddText(FileStream fs, string value)
        {
            // GetBytes never emits the byte order mark, so only the given text is encoded and
            // appended at the stream's current position.
            byte[] info = new UTF8Encoding(true).GetBytes(value);
            fs.Write(info, 0, info.Length);
        }
    }
}
