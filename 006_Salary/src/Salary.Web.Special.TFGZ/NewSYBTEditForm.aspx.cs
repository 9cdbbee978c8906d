/*
 * Edits the items of the code enumeration loaded by ID 1006 in a DataGrid and keeps that
 * enumeration in ViewState between postbacks. Grid commands put rows into edit mode, save added or
 * edited items through Save, or pass the chosen item's ID in Session to one of two detail pages. A
 * delete is refused while rows in ParamDivScale or DepartmentFix still use the item's code. The
 * save button writes UPDATE statements for DepartmentFix to a resource .sql file, builds an
 * exchange file that lists standard tables, this enumeration and that change, and redirects to a
 * download page. ViewState["Kind"] records whether the next OK belongs to an add or an edit.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Text;

using Fetch.Common;



using Salary.Common.Context;
using Salary.Feedback;
using Salary.Common.Enum;


namespace Salary.Web.Special.TFGZ
{
    /// <summary>
    /// NewSYBTEditForm 背景类。
    /// </summary>
    public class NewSYBTEditForm : Salary.UIP.WebViewBase
    {
        protected Fetch.WebControls.ModalDialog ModalDialog1 = new Fetch.WebControls.ModalDialog();
        /// <summary>
        /// Working copy of the enumeration. It is restored from ViewState["Enum"] on each postback,
        /// so a change made to it lasts past the request only if it is stored back there.
        /// </summary>
        protected Salary.Common.Enum.Enum _enum;
        protected Fetch.WebControls.ImageTextButton Imagetextbutton1;
        protected System.Web.UI.WebControls.TextBox TxtCategray;
        private Fetch.Common.WebCommonDialog Dialog;
        protected System.Web.UI.WebControls.DataGrid dgrItems;
        protected Fetch.WebControls.ImageTextButton lbtAdd;
        protected System.Web.UI.WebControls.TextBox TextBox1;
        protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation4;
        protected Fetch.WebControls.ToolBarSeparation Toolbarseparation1;
        protected Fetch.WebControls.ToolBarSeparation Toolbarseparation3;
        protected Fetch.WebControls.ImageTextButton BtnSave;
        protected Fetch.WebControls.ToolBarSeparation Toolbarseparation2;
        protected System.Web.UI.WebControls.DropDownList DDLSection;

        /// <summary>
        /// 处理页面载入事件
        /// </summary>
        private void Page_Load(object sender, EventArgs e)
        {
            // The dialog and the click handlers are set up on every request, postbacks included,
            // because ASP.NET raises postback control events after Load and the handlers must
            // already be attached.
            Dialog = new WebCommonDialog(this.Page);
            lbtAdd.Click += new EventHandler(lbtAdd_Click);

            BtnSave.Click += new System.EventHandler(this.BtnSave_Click);


            if (!IsPostBack)
            {
                WebContext context = new WebContext(this.Page);
                _enum = EnumDataAccess.GetEnumByID(1006, context);
                // If the lookup returns null, an empty Enum is used instead, so the later indexer,
                // Count and Add calls have an object to work on.
                if (_enum == null)
                {
                    _enum = new Salary.Common.Enum.Enum();

                }

                ViewState["Enum"] = _enum;
                this.EnumDataBind(_enum);
            }
            else
            {
                _enum = (Salary.Common.Enum.Enum)ViewState["Enum"];
            }
        }

        protected override void OnInit(EventArgs e)
        {
            //
            // 设计器支持所需的
            //
            InitializeComponent();
            // InitializeComponent runs before base.OnInit, so the Load handler is attached before
            // the Load event fires.
            base.OnInit(e);
        }
		
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {    
            this.dgrItems.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgrItems_ItemCommand);
            this.Load += new System.EventHandler(this.Page_Load);

        }

        /// <summary>
        /// Handles the grid's row commands. EditItemIndex decides which row shows the txtCode and
        /// txtText boxes that OK and Delete read.
        /// </summary>
        private void dgrItems_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            string sCode = "";
            string sText = "";
            EnumItem item = new EnumItem();
            switch (e.CommandName)
            {
                // Rebinding after setting EditItemIndex renders the row with its edit text boxes.
                case "Edit":
                    this.ViewState["Kind"] = "Edit";
                    dgrItems.EditItemIndex = e.Item.ItemIndex;
                    this.EnumDataBind(_enum);
                    break;
                case "EditDetail": // 编辑具体类型
                    this.ViewState["Kind"] = "EditDetail";
                    // The row index is used directly as the index into _enum, which works only
                    // while the grid rows match the enumeration order one to one.
                    item = _enum[e.Item.ItemIndex];
                    this.Session["BTType"] = item.ID;
                    Response.Redirect("NewSYBTXXEditForm.aspx");
                    break;
                case "EditDept":
                    this.ViewState["Kind"] = "EditDept";
                    item = _enum[e.Item.ItemIndex];
                    this.Session["BTType"] = item.ID;
                    Response.Redirect("NewSYBTDeptEditForm.aspx");
                    break;

                // Both boxes must hold text. With Kind "Add" the item is appended at the end of
                // _enum, even though the blank edit row was shown at the top. With "Edit" it
                // replaces the item at the edited index. Any other Kind leaves _enum as it was and
                // only ends edit mode.
                case "OK":
                    sCode = ((TextBox)dgrItems.Items[dgrItems.EditItemIndex].FindControl("txtCode")).Text;
                    sText = ((TextBox)dgrItems.Items[dgrItems.EditItemIndex].FindControl("txtText")).Text;
                    if (sCode == "" || sText == "")
                    {
                        Dialog.ShowMessage("请输入完整信息。");
                        return;
                    }
                    item = new EnumItem(sCode, sText);
                    string state = (string)ViewState["Kind"];
                    if (state == "Add")
                    {
                        _enum.Add(item);
                        this.Save();
                    }
                    if (state == "Edit")
                    {
                        _enum[dgrItems.EditItemIndex] = item;
                        this.Save();
                    }
                    this.ViewState.Remove("Kind");

                    dgrItems.EditItemIndex = -1;
                    this.EnumDataBind(_enum);
                    this.ViewState["Enum"] = _enum;
                    break;
                // Ends edit mode without changing _enum, so any typed text is discarded.
                case "Cancle":
                    this.ViewState.Remove("Kind");
                    dgrItems.EditItemIndex = -1;
                    this.EnumDataBind(_enum);
                    return;

                case "Delete":
                    WebContext context = new WebContext(this.Page);

                    // The row is put into edit mode and rebound only so that its code and text can
                    // be read from the txtCode and txtText boxes.
                    dgrItems.EditItemIndex = e.Item.ItemIndex;
                    this.EnumDataBind(_enum);

                    sCode = ((TextBox)dgrItems.Items[e.Item.ItemIndex].FindControl("txtCode")).Text;
                    sText = ((TextBox)dgrItems.Items[e.Item.ItemIndex].FindControl("txtText")).Text;

                    string opSql = "SELECT * FROM ParamDivScale WHERE (param_expression_value1 = {0}) AND (param_div_id = 1001 OR param_div_id = 1002 OR param_div_id = 1003 OR param_div_id = 1004 OR param_div_id = 1005)";
                    int nCode;
                    // If the code is not an integer, for example "A1", TryParse leaves nCode at 0.
                    // Neither query is run, obj stays null, and the delete goes ahead.
                    bool isNumeric = int.TryParse(sCode, out nCode);
                    opSql = string.Format(opSql, nCode);

                    // Any row in ParamDivScale with this code as param_expression_value1 and a
                    // param_div_id from 1001 to 1005 blocks the delete.
                    object obj = isNumeric ? context.ExecuteScalar(opSql) : null;
                    if (obj != null)
                    {
                        Dialog.ShowMessage("不能删除该类型。该类型下面还有补贴，请先进入补贴设置，进行删除！");
                        dgrItems.EditItemIndex = -1;
                        this.EnumDataBind(_enum);
                        return;
                    }

                    opSql = "SELECT dfn07 FROM DepartmentFix WHERE (dfn07 = {0})";
                    opSql = string.Format(opSql, nCode);

                    // A second block applies when any DepartmentFix row has this code in dfn07.
                    obj = isNumeric ? context.ExecuteScalar(opSql) : null;
                    if (obj != null)
                    {
                        Dialog.ShowMessage("不能删除该类型。还有单位享受该补贴类型，请先进入单位补贴设置，进行移除！");
                        dgrItems.EditItemIndex = -1;
                        this.EnumDataBind(_enum);
                        return;
                    }                    

                    // Remove is passed a new EnumItem built from the row's code and text, not the
                    // indexed instance.
                    item = new EnumItem(sCode, sText);
                    _enum.Remove(item);
                    this.Save();
                    dgrItems.EditItemIndex = -1;
                    this.EnumDataBind(_enum);
                    break;
            }
        }

        /// <summary>
        /// Inserts a blank item at index 0 only so the grid renders an empty editable first row,
        /// then takes it out again. With 3 items, the grid binds 4 rows with row 0 in edit mode,
        /// and _enum goes back to 3 items.
        /// </summary>
        private void lbtAdd_Click(object sender, System.EventArgs e)
        {
            ViewState["Kind"] = "Add";
            EnumItem item = new EnumItem();
            _enum.Insert(0, item);
            dgrItems.EditItemIndex = 0;
            this.EnumDataBind(_enum);
            _enum.RemoveAt(0);
        }

        /// <summary>
        /// Saves the whole enumeration inside one transaction on a new context. It commits on
        /// success, rolls back and shows the error with the enumeration's name on any exception,
        /// and closes the context either way.
        /// </summary>
        private void Save()
        {
            WebContext context = new WebContext(this.Page);
            context.BeginTrans();
            try
            {
                _enum.Save(context);
                context.Commit();
                Dialog.ShowMessage("保存成功！");
            }
            catch (Exception err)
            {
                context.Rollback();
                Dialog.ShowError("保存信息代码：" + _enum.Name + " 出错", err);
            }
            finally
            {
                context.Close();
            }
        }

        /// <summary>
        /// Copies the items by index into an array and binds that array to the grid. A null
        /// argument leaves the grid's data unchanged. The parameter hides the field of the same
        /// name.
        /// </summary>
        private void EnumDataBind(Salary.Common.Enum.Enum _enum)
        {
            if (_enum != null)
            {
                EnumItem[] items = new EnumItem[_enum.Count];
                for (int i = 0; i < items.Length; i++)
                {
                    items[i] = _enum[i];
                }
                dgrItems.DataSource = items;

                dgrItems.DataBind();
            }
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            // Runs first so the .sql file exists before the 数据库变更 entity is added and the exchange
            // file is generated.
            NewDataBaseChangeEntity();

            WebContext context = new WebContext(Page);
            // A new GUID in the Temp folder gives each export its own file name.
            string fileName = Salary.SystemFramework.ApplicationConfiguration.ApplicationFilePath +
                "\\Temp\\" + Guid.NewGuid().ToString() + ".exchange";
            Exchange sending = Exchange.GetBlank(fileName);
            sending.AddEntity("标准表", "47", "行政公务员物价性补贴金额标准");
            sending.AddEntity("标准表", "52", "行政技术工人物价性补贴金额标准");
            sending.AddEntity("标准表", "53", "行政普通工人物价性补贴金额标准");
            sending.AddEntity("标准表", "54", "行政新参加人员物价性补贴金额标准");

            sending.AddEntity("标准表", "48", "行政公务员岗位津贴金额标准");
            sending.AddEntity("标准表", "49", "行政技术工人岗位津贴金额标准");
            sending.AddEntity("标准表", "50", "行政普通工人岗位津贴金额标准");
            sending.AddEntity("标准表", "51", "行政新参加人员岗位津贴金额标准");

            sending.AddEntity("标准表", "55", "行政公务员福利性补贴金额标准");
            sending.AddEntity("标准表", "56", "行政技术工人福利性补贴金额标准");
            sending.AddEntity("标准表", "57", "行政普通工人福利性补贴金额标准");
            sending.AddEntity("标准表", "58", "行政新参加人员福利性补贴金额标准");

            sending.AddEntity("标准表", "59", "行政公务员奖金标准");
            sending.AddEntity("标准表", "60", "行政技术工人奖金标准");
            sending.AddEntity("标准表", "61", "行政普通工人奖金标准");
            sending.AddEntity("标准表", "62", "行政新参加人员奖金标准");

            sending.AddEntity("标准表", "140", "行政公务员其他补贴金额标准");
            sending.AddEntity("标准表", "141", "行政技术工人其它补贴金额标准");
            sending.AddEntity("标准表", "142", "行政普通工人其他补贴标准");
            sending.AddEntity("标准表", "143", "行政新参加人员其他补贴金额标准");


            sending.AddEntity("通用信息代码", "1006", "事业岗位津贴类型代码");
            sending.AddEntity("数据库变更", "机关单位补贴设置", "机关单位补贴设置");



            DTOComment commtDTO;
            commtDTO = sending.GetComment();
            // The exchange comment records the working date from TimeController, today's build
            // date and the logged-on user's real name.
            commtDTO.WorkingDate = Salary.Common.Time.TimeController.CurrentDate(context);
            commtDTO.BuildDate = DateTime.Today;
            commtDTO.Builder = context.Logon.RealName;
            sending.SetComment(commtDTO);

            sending.Generate(context);
            string[] errorMessage = sending.ErrorMessage;
            // An empty ErrorMessage array counts as success. The FileInfo is put in Session for
            // the download page, and the download name is built from the working date in
            // yyyy-MM-dd form.
            if (errorMessage.Length == 0)
            {
                FileInfo fileInfo = new FileInfo(fileName);

                this.Session["FileInfo"] = fileInfo;

                string strTime = DateFormat.Format(Salary.Common.Time.TimeController.CurrentDate(context), "yyyy-MM-dd") + ".exchange";
                // Passing false to Redirect lets the request finish instead of being ended at this
                // point.
                Response.Redirect(Request.ApplicationPath.TrimEnd('/') + "/Common/FileDownload.aspx?FileName=行政补贴" + strTime + "&DeleteFile=yes", false);
            }
            else
            {
                Dialog.ShowMessage("发生如下错误\r\n" + string.Join("\r\n", errorMessage));
            }
        }

        /// <summary>
        /// Builds one UPDATE statement for each DepartmentFix row in the current time scope and
        /// version whose dfn04 is not null; rows with a null dfn04 are skipped. Single quotes in
        /// dfc00 are doubled so the literal stays intact. For example, dfn04 7 and dfc00 "A'B "
        /// give UPDATE DepartmentFix SET dfn04=7 WHERE dfc00='A''B'.
        /// </summary>
        private void NewDataBaseChangeEntity()
        {
            ArrayList arrayList = new ArrayList();
            WebContext context = new WebContext(this.Page);

            Salary.Common.Time.TimeScope scope = new Salary.Common.Time.TimeScope(context);
            string sql = "SELECT dfn04, dfc00 FROM DepartmentFix where " + scope.TableTimeString("DepartmentFix", context) + " and " + scope.TableVersionString("DepartmentFix", context);
            context.ExecuteReader(sql);
            while (context.Reader.Read())
            {
                string sqlUpdate = "UPDATE DepartmentFix SET dfn04={0} WHERE dfc00='{1}'";

                if (!context.Reader.IsDBNull(0))
                {
                    string dfn04 = context.Reader.GetInt32(0).ToString();
                    string dfc00 = context.Reader.GetString(1).Trim().Replace("'", "''");

                    sqlUpdate = string.Format(sqlUpdate, dfn04, dfc00);
                    arrayList.Add(sqlUpdate);
                }
            }
            // The reader is closed before its context.
            context.Reader.Close();
            context.Close();

            string fileName = "机关单位补贴设置.sql";
            string path = Salary.SystemFramework.ApplicationConfiguration.GetResourceFileName("数据库变更") + "\\" + fileName;
            // Any existing file is deleted first, so the file holds only this run's statements,
            // each followed by ";\r\n".
            if (File.Exists(path))
            {
                File.Delete(path);
            }
            using (FileStream fs = File.Create(path, 1024))
            {
                for (int i = 0; i < arrayList.Count; i++)
                {
                    AddText(fs, arrayList[i].ToString());
                    AddText(fs, ";\r\n");
                }
            }
        }

        private static void AddText(FileStream fs, string value)
        {
            // GetBytes does not emit the byte order mark that UTF8Encoding(true) allows, so each
            // piece is written as plain UTF-8 bytes with no marker.
            UTF8Encoding encoding = new UTF8Encoding(true);
            byte[] b = encoding.GetBytes(value);
            fs.Write(b, 0, b.Length);
        }
    }
}
