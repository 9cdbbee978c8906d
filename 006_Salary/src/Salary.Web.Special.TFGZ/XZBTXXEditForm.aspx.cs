/*
 * Lists and edits ParamDivScale rows for the five param_div_id values 43, 44, 45, 46 and 88 whose
 * param_expression_value1 equals the BTType held in session, and shows them in DgScale. On first
 * load one UNION query fills a DataTable that tags each row with a fixed label in BTSuoShu. The
 * page binds that table and keeps it, BTZLName and BTType in ViewState, so postbacks restore them
 * without querying again. Grid commands run an edit cycle: "Edit" or BtnNew opens a row, "OK"
 * writes through Save_Add or Save_Edit and updates the cached table, "Cancle" closes editing, and
 * "Delete" goes through Save_Delete. Commands starting with "Edit" plus a suffix also open a modal
 * ParamData.aspx dialog chosen by the row's label.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Fetch.Common;
using Salary.Rule.Parameter;
using Salary.Common.Enum;
using Salary.Common.Context;
using Salary.Common.Field;

namespace Salary.Web.Special.TFGZ
{
	/// <summary>
	/// A new page object is built for every request, so anything that must survive a postback is
	/// kept in ViewState. The fields param_div_id, scale_sort and scale_C only hold values during
	/// the DgScale_ItemCommand call that sets them.
	/// </summary>
	public class XZBTXXEditForm : System.Web.UI.Page
	{
        protected Fetch.WebControls.ImageButton BtnSaveAs;
        protected Fetch.WebControls.ImageTextButton BtnNew;
        protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation2;
        protected System.Web.UI.WebControls.DataGrid DgScale;
        /// <summary>
        /// Holds a single table named "ParamDivScale" with seven columns in a fixed order; on
        /// postback it is replaced by the copy stored in ViewState.
        /// </summary>
        protected System.Data.DataSet PDSds;
        protected Fetch.WebControls.ToolBarSeparation Toolbarseparation3;
        /// <summary>
        /// Filled only on the first load, where it is used to look up BTZLName.
        /// </summary>
        protected Salary.Common.Enum.Enum _enum;
        /// <summary>
        /// Text of the enum entry whose ID equals BTType; it stays null when no entry matches.
        /// </summary>
        protected string BTZLName;
        protected int BTType;
        protected Fetch.WebControls.ToolBarSeparation Toolbarseparation4;
        protected Fetch.WebControls.ImageTextButton BtnReturn;        

		private Fetch.Common.WebCommonDialog Dialog;
        
        /// <summary>
        /// These three fields are set by the label switch in DgScale_ItemCommand before the "OK"
        /// command reads them, both for a new row and as the target value in Save_Edit.
        /// </summary>
        private int param_div_id;//分区段ID
        private int scale_sort;//级次
        private string scale_C;//代码

		#region Page_Load
        /// <summary>
        /// Stores a ParamDiv in ViewState and also flattens its scales into indexed keys, so two
        /// scales give PDS_Count = 2 and keys PDSDT_0 … PDSEV2_1. The getter rebuilds div.scales
        /// from those keys and replaces whatever list the stored object held. The setter must have
        /// run earlier for this page's ViewState, or the keys the getter casts will be missing.
        /// </summary>
        ParamDiv Div
        {
            get
            {
                ParamDiv div = (ParamDiv)this.ViewState["ParamDiv"];
                div.scales = new ParamDivScaleList();
                int count = (int)this.ViewState["PDS_Count"];
                for (int i = 0; i < count; ++i)
                {
                    ParamDivScale scale = new ParamDivScale(
                        (SupportedType)this.ViewState["PDSDT_" + i.ToString()]);

                    scale.Disp = (string)this.ViewState["PDSDP_" + i.ToString()];
                    scale.Value = (string)this.ViewState["PDSV_" + i.ToString()];
                    scale.ExpressionValue1 = (int)this.ViewState["PDSEV1_" + i.ToString()];
                    scale.ExpressionValue2 = (int)this.ViewState["PDSEV2_" + i.ToString()]; 
                    div.scales.Add(scale);
                }

                return div;
            }
            set
            {
                this.ViewState["ParamDiv"] = value;
                this.ViewState["PDS_Count"] = value.scales.Count;
                for (int i = 0; i < value.scales.Count; ++i)
                {
                    this.ViewState["PDSDT_" + i.ToString()] = value.scales[i].DataType;
                    this.ViewState["PDSDP_" + i.ToString()] = value.scales[i].Disp;
                    this.ViewState["PDSV_" + i.ToString()] = value.scales[i].Value;
                    this.ViewState["PDSEV1_" + i.ToString()] = value.scales[i].ExpressionValue1;
                    this.ViewState["PDSEV2_" + i.ToString()] = value.scales[i].ExpressionValue2;
                }
            }
        }
        /// <summary>
        /// Click handlers are attached on every request because a new page object does not keep
        /// event wiring, and they must be in place before postback events fire after Load.
        /// </summary>
        private void Page_Load(object sender, System.EventArgs e)
        {
            this.BtnNew.Click += new EventHandler(BtnNew_Click);
            this.BtnReturn.Click += new EventHandler(BtnReturn_Click);            

            if (!this.IsPostBack)
            {
                // Inside this method the locals param_div_id and scale_sort below hide the fields
                // of the same names.
                WebContext context = new WebContext(this);//新建一个查询
                // 构造列
                System.Data.DataTable dt = new System.Data.DataTable("ParamDivScale");
                DataColumn BTZLNameColumn = new DataColumn("BTZLName", typeof(string));
                DataColumn param_div_id = new DataColumn("param_div_id", typeof(int));
                DataColumn scale_sort = new DataColumn("scale_sort", typeof(int));

                // Session["BTType"] must hold integer text; this value picks both the enum name
                // and the rows that are loaded.
                BTType = Int32.Parse(Session["BTType"].ToString());

                //枚举取补贴类别的类型
                _enum = EnumDataAccess.GetEnumByID(55, context);

                // The whole list is scanned, so if several IDs match, the last match's Name wins.
                for (int i = 0; i < _enum.Count; i++)
                {
                    if (Int32.Parse(_enum[i].ID) == BTType)
                    {
                        BTZLName = _enum[i].Name;
                    }
                }

                param_div_id.AllowDBNull = false;
                scale_sort.AllowDBNull = false;

                // The column order must match the SELECT column order, because GetValues fills the
                // row array by position. BTZLName comes last and is not returned by the query.
                dt.Columns.Add(param_div_id);
                dt.Columns.Add(scale_sort);
                dt.Columns.Add("scale_C", typeof(string));
                dt.Columns.Add("scale_disp", typeof(string));
                dt.Columns.Add("param_expression_value1", typeof(int));
                dt.Columns.Add("BTSuoShu", typeof(string));
                dt.Columns.Add(BTZLNameColumn);
                               
                int count_i = 0;

                // Each of the five SELECTs adds a constant label as its sixth column. UNION takes
                // column names from the first SELECT, so only that one needs the BTSuoShu alias.
                // UNION also drops duplicate rows. Every {0} is replaced by BTType.
                String sqlString = "SELECT param_div_id, scale_sort, scale_C, scale_disp, param_expression_value1, '行政物价性补贴' AS BTSuoShu " +
                                       "FROM ParamDivScale " +
                                       "WHERE param_div_id = 43 " +
                                         "AND param_expression_value1 = {0}" +
                                   " UNION " +
                                   "SELECT param_div_id, scale_sort, scale_C, scale_disp, param_expression_value1, '行政岗位性补贴'  " +
                                       "FROM ParamDivScale " +
                                       "WHERE param_div_id = 44 " +
                                         "AND param_expression_value1 = {0}" +
                                   " UNION " +
                                   "SELECT param_div_id, scale_sort, scale_C, scale_disp, param_expression_value1, '行政福利性补贴' " +
                                       "FROM ParamDivScale " +
                                       "WHERE param_div_id = 45 " +
                                        " AND param_expression_value1 = {0}" +
                                   " UNION " +
                                   "SELECT param_div_id, scale_sort, scale_C, scale_disp, param_expression_value1, '行政奖金' " +
                                       "FROM ParamDivScale " +
                                       "WHERE  param_div_id = 46 " +
                                        " AND param_expression_value1 = {0}" +
                                   " UNION " +
                                   "SELECT param_div_id, scale_sort, scale_C, scale_disp, param_expression_value1, '行政其他补贴' " +
                                       "FROM ParamDivScale " +
                                       "WHERE param_div_id = 88 " +
                                        " AND param_expression_value1 = {0}";

                sqlString = string.Format(sqlString, BTType);

                context.ExecuteReader(sqlString);
                //访问检查结果
                while (context.Reader.Read())
                {
                    // The seventh slot is preset to BTZLName. GetValues copies only as many values
                    // as the reader has columns (six), so that slot keeps its preset value.
                    Object[] ob = new Object[]{0, 0, "", "", 0, "", BTZLName};//初始化数组

                    context.Reader.GetValues(ob);//从当前行中，得到所有的列的值
                    dt.Rows.Add(ob);
                    count_i++;                    
                }
                context.Reader.Close();

                PDSds = new DataSet();
                PDSds.Tables.Add(dt);
                // Calls the private DataBind(DataSet) overload below, not the parameterless
                // Page.DataBind.
                this.DataBind(PDSds);
                                
                // The DataSet is serialized into ViewState, and postbacks and the command handler
                // read it back from there.
                this.ViewState["PDSds"] = PDSds;                     
                this.ViewState["BTZLName"] = BTZLName;
                this.ViewState["BTType"] = BTType;

            }
            else
            {
                // Postback path: these casts need the three keys written on the first load; BTType
                // is stored boxed as int.
                PDSds = new DataSet();
                PDSds = (DataSet)this.ViewState["PDSds"];
                BTZLName = (string)this.ViewState["BTZLName"];
                BTType = (int)this.ViewState["BTType"];
            }
        }
        #endregion

        #region Web 窗体设计器生成的代码
		/// <summary>
		/// InitializeComponent runs before base.OnInit, so the Load handler is attached before the
		/// Load event is raised.
		/// </summary>
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.DgScale.ItemCommand += new DataGridCommandEventHandler(DgScale_ItemCommand);
            this.Load += new System.EventHandler(this.Page_Load);
		}
        #endregion

        #region 事件响应

        /// <summary>
        /// First, for data rows, the label switch sets the division fields and may emit a dialog
        /// script. Then a second switch on CommandName handles the edit cycle. Both switches run
        /// for every command.
        /// </summary>
        public void DgScale_ItemCommand(object source, DataGridCommandEventArgs e)
        {            
            // Application virtual path without its trailing slash, so "/Salary/" becomes "/Salary"
            // and a root app gives "", before "/rule/..." is appended.
            string tempURL_NSK = System.Web.HttpRuntime.AppDomainAppVirtualPath.TrimEnd('/');
            PDSds = (DataSet)this.ViewState["PDSds"];//取表
            //未开启编辑前读取当前行的补贴所属类型，开启后读取编辑行的补贴类型
            #region
            if (e.Item.ItemIndex > -1)
            {
                string CSType_1="";
                // While any row is being edited, the label comes from that row's DdlistType
                // dropdown, even if the command came from another row. Otherwise it comes from
                // BTSuoShu in the cached row for the clicked item.
                if (DgScale.EditItemIndex > -1)
                {
                    CSType_1 = ((DropDownList)DgScale.Items[DgScale.EditItemIndex].FindControl("DdlistType")).SelectedValue;
                }
                else
                {
                    DataRow dr1 = PDSds.Tables["ParamDivScale"].Rows[e.Item.ItemIndex];
                    CSType_1 = dr1[PDSds.Tables["ParamDivScale"].Columns["BTSuoShu"]].ToString();     
                }
                // Each label case sets param_div_id to the division its label comes from in the
                // load query, and sets scale_sort and scale_C to the next free sort. For example,
                // a maximum scale_sort of 7 under 43 gives scale_sort 8 and scale_C "8". A label
                // outside the five cases leaves all three fields at their defaults.
                switch (CSType_1)
                {
                    case "行政物价性补贴":
                        param_div_id = 43;

                        scale_sort = this.GetDivScale_Sort(43);//查询下个参数级次
                        scale_C = scale_sort.ToString();
                        ////代码
                        switch (e.CommandName)
                        {
                            case "EditGWY": //岗位级
                                tempURL_NSK += "/rule/Param/ParamData.aspx?param_id=47";
                                Response.Write("<script language=javascript>window.showModalDialog('" + tempURL_NSK + "&notmastered=yes','','edge: Sunken;scroll:Yes; center: Yes; help: No; resizable: Yes; status: No;dialogWidth:800px;dialogHeight:600px');");
                                Response.Write("</script>");
                                break;
                            case "EditJG": //级别
                                tempURL_NSK += "/rule/Param/ParamData.aspx?param_id=52";
                                Response.Write("<script language=javascript>window.showModalDialog('" + tempURL_NSK + "&notmastered=yes','','edge: Sunken;scroll:Yes; center: Yes; help: No; resizable: Yes; status: No;dialogWidth:800px;dialogHeight:600px');");
                                Response.Write("</script>");
                                break;
                            case "EditPG": //评估
                                tempURL_NSK += "/rule/Param/ParamData.aspx?param_id=53";
                                Response.Write("<script language=javascript>window.showModalDialog('" + tempURL_NSK + "&notmastered=yes','','edge: Sunken;scroll:Yes; center: Yes; help: No; resizable: Yes; status: No;dialogWidth:800px;dialogHeight:600px');");
                                Response.Write("</script>");
                                break;
                            case "EditXCJ": //行政级
                                tempURL_NSK += "/rule/Param/ParamData.aspx?param_id=54";
                                Response.Write("<script language=javascript>window.showModalDialog('" + tempURL_NSK + "&notmastered=yes','','edge: Sunken;scroll:Yes; center: Yes; help: No; resizable: Yes; status: No;dialogWidth:800px;dialogHeight:600px');");
                                Response.Write("</script>");
                                break;

                        }
                        break;
                    // Same pattern for division 44, with param_id values 48 to 51.
                    case "行政岗位性补贴":
                        param_div_id = 44;
                        scale_sort = this.GetDivScale_Sort(44);//查询下个参数级次
                        scale_C = scale_sort.ToString();

                        switch (e.CommandName)
                        {
                            case "EditGWY": //岗位级
                                tempURL_NSK += "/rule/Param/ParamData.aspx?param_id=48";
                                Response.Write("<script language=javascript>window.showModalDialog('" + tempURL_NSK + "&notmastered=yes','','edge: Sunken;scroll:Yes; center: Yes; help: No; resizable: Yes; status: No;dialogWidth:800px;dialogHeight:600px');");
                                Response.Write("</script>");
                                break;
                            case "EditJG": //级别
                                tempURL_NSK += "/rule/Param/ParamData.aspx?param_id=49";
                                Response.Write("<script language=javascript>window.showModalDialog('" + tempURL_NSK + "&notmastered=yes','','edge: Sunken;scroll:Yes; center: Yes; help: No; resizable: Yes; status: No;dialogWidth:800px;dialogHeight:600px');");
                                Response.Write("</script>");
                                break;
                            case "EditPG": //评估
                                tempURL_NSK += "/rule/Param/ParamData.aspx?param_id=50";
                                Response.Write("<script language=javascript>window.showModalDialog('" + tempURL_NSK + "&notmastered=yes','','edge: Sunken;scroll:Yes; center: Yes; help: No; resizable: Yes; status: No;dialogWidth:800px;dialogHeight:600px');");
                                Response.Write("</script>");
                                break;
                            case "EditXCJ": //行政级
                                tempURL_NSK += "/rule/Param/ParamData.aspx?param_id=51";
                                Response.Write("<script language=javascript>window.showModalDialog('" + tempURL_NSK + "&notmastered=yes','','edge: Sunken;scroll:Yes; center: Yes; help: No; resizable: Yes; status: No;dialogWidth:800px;dialogHeight:600px');");
                                Response.Write("</script>");
                                break;

                        }
                        break;
                    // Same pattern for division 45, with param_id values 55 to 58.
                    case "行政福利性补贴":
                        param_div_id = 45;
                        scale_sort = this.GetDivScale_Sort(45);//查询下个参数级次
                        scale_C = scale_sort.ToString();
                        switch (e.CommandName)
                        {
                            case "EditGWY": //岗位级
                                tempURL_NSK += "/rule/Param/ParamData.aspx?param_id=55";
                                Response.Write("<script language=javascript>window.showModalDialog('" + tempURL_NSK + "&notmastered=yes','','edge: Sunken;scroll:Yes; center: Yes; help: No; resizable: Yes; status: No;dialogWidth:800px;dialogHeight:600px');");
                                Response.Write("</script>");
                                break;
                            case "EditJG": //级别
                                tempURL_NSK += "/rule/Param/ParamData.aspx?param_id=56";
                                Response.Write("<script language=javascript>window.showModalDialog('" + tempURL_NSK + "&notmastered=yes','','edge: Sunken;scroll:Yes; center: Yes; help: No; resizable: Yes; status: No;dialogWidth:800px;dialogHeight:600px');");
                                Response.Write("</script>");
                                break;
                            case "EditPG": //评估
                                tempURL_NSK += "/rule/Param/ParamData.aspx?param_id=57";
                                Response.Write("<script language=javascript>window.showModalDialog('" + tempURL_NSK + "&notmastered=yes','','edge: Sunken;scroll:Yes; center: Yes; help: No; resizable: Yes; status: No;dialogWidth:800px;dialogHeight:600px');");
                                Response.Write("</script>");
                                break;
                            case "EditXCJ": //行政级
                                tempURL_NSK += "/rule/Param/ParamData.aspx?param_id=58";
                                Response.Write("<script language=javascript>window.showModalDialog('" + tempURL_NSK + "&notmastered=yes','','edge: Sunken;scroll:Yes; center: Yes; help: No; resizable: Yes; status: No;dialogWidth:800px;dialogHeight:600px');");
                                Response.Write("</script>");
                                break;

                        }
                        break;
                    // Same pattern for division 46, with param_id values 59 to 62.
                    case "行政奖金":
                        param_div_id = 46;
                        scale_sort = this.GetDivScale_Sort(46);//查询下个参数级次
                        scale_C = scale_sort.ToString();
                        switch (e.CommandName)
                        {
                            case "EditGWY": //岗位级
                                tempURL_NSK += "/rule/Param/ParamData.aspx?param_id=59";
                                Response.Write("<script language=javascript>window.showModalDialog('" + tempURL_NSK + "&notmastered=yes','','edge: Sunken;scroll:Yes; center: Yes; help: No; resizable: Yes; status: No;dialogWidth:800px;dialogHeight:600px');");
                                Response.Write("</script>");
                                break;
                            case "EditJG": //级别
                                tempURL_NSK += "/rule/Param/ParamData.aspx?param_id=60";
                                Response.Write("<script language=javascript>window.showModalDialog('" + tempURL_NSK + "&notmastered=yes','','edge: Sunken;scroll:Yes; center: Yes; help: No; resizable: Yes; status: No;dialogWidth:800px;dialogHeight:600px');");
                                Response.Write("</script>");
                                break;
                            case "EditPG": //评估
                                tempURL_NSK += "/rule/Param/ParamData.aspx?param_id=61";
                                Response.Write("<script language=javascript>window.showModalDialog('" + tempURL_NSK + "&notmastered=yes','','edge: Sunken;scroll:Yes; center: Yes; help: No; resizable: Yes; status: No;dialogWidth:800px;dialogHeight:600px');");
                                Response.Write("</script>");
                                break;
                            case "EditXCJ": //行政级
                                tempURL_NSK += "/rule/Param/ParamData.aspx?param_id=62";
                                Response.Write("<script language=javascript>window.showModalDialog('" + tempURL_NSK + "&notmastered=yes','','edge: Sunken;scroll:Yes; center: Yes; help: No; resizable: Yes; status: No;dialogWidth:800px;dialogHeight:600px');");
                                Response.Write("</script>");
                                break;

                        }

                        break;

                    // Same pattern for division 88, with param_id values 140 to 143.
                    case "行政其他补贴":
                        param_div_id = 88;
                        scale_sort = this.GetDivScale_Sort(88);//查询下个参数级次
                        scale_C = scale_sort.ToString();
                        switch (e.CommandName)
                        {
                            case "EditGWY": //岗位级
                                tempURL_NSK += "/rule/Param/ParamData.aspx?param_id=140";
                                Response.Write("<script language=javascript>window.showModalDialog('" + tempURL_NSK + "&notmastered=yes','','edge: Sunken;scroll:Yes; center: Yes; help: No; resizable: Yes; status: No;dialogWidth:800px;dialogHeight:600px');");
                                Response.Write("</script>");
                                break;
                            case "EditJG": //级别
                                tempURL_NSK += "/rule/Param/ParamData.aspx?param_id=141";
                                Response.Write("<script language=javascript>window.showModalDialog('" + tempURL_NSK + "&notmastered=yes','','edge: Sunken;scroll:Yes; center: Yes; help: No; resizable: Yes; status: No;dialogWidth:800px;dialogHeight:600px');");
                                Response.Write("</script>");
                                break;
                            case "EditPG": //评估
                                tempURL_NSK += "/rule/Param/ParamData.aspx?param_id=142";
                                Response.Write("<script language=javascript>window.showModalDialog('" + tempURL_NSK + "&notmastered=yes','','edge: Sunken;scroll:Yes; center: Yes; help: No; resizable: Yes; status: No;dialogWidth:800px;dialogHeight:600px');");
                                Response.Write("</script>");
                                break;
                            case "EditXCJ": //行政级
                                tempURL_NSK += "/rule/Param/ParamData.aspx?param_id=143";
                                Response.Write("<script language=javascript>window.showModalDialog('" + tempURL_NSK + "&notmastered=yes','','edge: Sunken;scroll:Yes; center: Yes; help: No; resizable: Yes; status: No;dialogWidth:800px;dialogHeight:600px');");
                                Response.Write("</script>");
                                break;                          
                        }

                        break;
                }

            }

            #endregion         
  
            //开启编辑模式
            switch (e.CommandName)
            {
                // Kind = "Edit" tells a later "OK" to update the clicked row instead of inserting
                // a new one.
                case "Edit":                    
                    this.ViewState["Kind"] = "Edit";
                    DgScale.EditItemIndex = e.Item.ItemIndex;
                    
                    // The focus target id adds 2 to the edit index, so editing row 0 focuses
                    // DgScale__ctl2_TxtDisp; BtnNew_Click computes the same id.
                    RegisterStartupScript("Focus:DgScale__ctl", "<script>Form1.DgScale__ctl" + (DgScale.EditItemIndex + 2).ToString() + "_TxtDisp.focus();</script>");//设置焦点
                    this.DataBind(PDSds);
                    break;
                #region 设置
                case "OK":
                    // Both controls are read from the row in edit mode, so "OK" expects
                    // EditItemIndex to be 0 or more.
                    string OK_CSType = ((DropDownList)DgScale.Items[DgScale.EditItemIndex].FindControl("DdlistType")).SelectedValue;
                    string OK_CSMC = ((TextBox)DgScale.Items[DgScale.EditItemIndex].FindControl("TxtDisp")).Text;

                    // An empty choice or text shows a message and stops here. The row stays in
                    // edit mode and Kind stays in ViewState, so the user can correct it and press
                    // OK again.
                    if (OK_CSType == "" || OK_CSMC == "")
                    {
                        Dialog = new WebCommonDialog(this.Page);
                        Dialog.ShowMessage("请输入完整信息。");
                        break;
                    }

                    //进行数据库操作
                    string Kind = (string)this.ViewState["Kind"];
                    if (Kind == "Add")
                    {
                        // The values follow the table's column order. param_div_id and scale_sort
                        // come from the label switch above, which read the dropdown of the edited
                        // row, and BTType fills param_expression_value1. Save_Add reads back this
                        // last row.
                        Object[] ob = new Object[] { param_div_id, scale_sort, scale_C, OK_CSMC, BTType, OK_CSType, BTZLName };//初始化数组
                        PDSds.Tables["ParamDivScale"].Rows.Add(ob);                       
                        Save_Add();
                    }

                    // The cached row for the clicked item gets the new label and text first,
                    // because Save_Edit reads scale_disp from that row.
                    if (Kind == "Edit")
                    {
                        PDSds.Tables["ParamDivScale"].Rows[e.Item.ItemIndex][PDSds.Tables["ParamDivScale"].Columns["BTSuoShu"]] = OK_CSType.ToString();
                        PDSds.Tables["ParamDivScale"].Rows[e.Item.ItemIndex][PDSds.Tables["ParamDivScale"].Columns["scale_disp"]] = OK_CSMC.ToString();
                        Save_Edit(e.Item.ItemIndex);
                    }

                    // Clearing Kind and the edit index returns the grid to read-only rows before
                    // it is rebound.
                    this.ViewState.Remove("Kind");
                    DgScale.EditItemIndex = -1;
                    this.DataBind(PDSds);  
                    // The changed table is written back to ViewState so later postbacks see it;
                    // "Cancle" changes no data and does not need this.
                    this.ViewState["PDSds"] = PDSds;
                    break;
                #endregion
                // The command name is matched as spelled, so it must equal the CommandName used in
                // the grid markup.
                case "Cancle":                    
                    this.ViewState.Remove("Kind");
                    DgScale.EditItemIndex = -1;
                    this.DataBind(PDSds);                    
                    break;
                case "Delete":                    
                    // The database delete runs first, and the cached row is removed only when
                    // Save_Delete returns true. That happens even when no row matched, as long as
                    // no exception was thrown.
                    if (!Save_Delete(e.Item.ItemIndex))
                        break;
                    PDSds.Tables["ParamDivScale"].Rows.RemoveAt(e.Item.ItemIndex);                    
                    DgScale.EditItemIndex = -1;
                    this.DataBind(PDSds);
                    this.ViewState["PDSds"] = PDSds;

                    break;
            }
        }
        #endregion

        #region 自定义函数      
        /// <summary>
        /// Returns MAX(scale_sort) + 1 for the given division, so a maximum of 12 gives 13. A
        /// division with no rows gives NULL from MAX, which returns 1.
        /// </summary>
        private int GetDivScale_Sort(int id)//根据区段ID获得代码
        {
            //初始化数据库连接
            WebContext context = new WebContext(this);//新建一个查询
            //数据库查询检查项目
            String sqlString = "SELECT MAX(scale_sort) FROM ParamDivScale WHERE param_div_id = {0}";
              sqlString = string.Format(sqlString, id);

            //返回SQL查询结果_Code或者为空
            Object _code = context.ExecuteScalar(sqlString);
            if (_code == null || _code is DBNull)
            {
                return 1;
            }
            int code = int.Parse(_code.ToString()) + 1;
            context.Close();
            return code;
        }

        #region New按钮响应事件
        /// <summary>
        /// Adds a blank row, makes it the edit row and binds, then removes it from the table again.
        /// The rendered grid shows the blank row, but the cached DataSet is unchanged. The real row
        /// is only added when "OK" runs with Kind = "Add".
        /// </summary>
        private void BtnNew_Click(object sender, System.EventArgs e)
        {
            this.ViewState["Kind"] = "Add";            
            Object[] ob = new Object[]{0, 0, "", "", 0, "", BTZLName};//初始化数组
            PDSds.Tables["ParamDivScale"].Rows.Add(ob);
            DgScale.EditItemIndex = PDSds.Tables["ParamDivScale"].Rows.Count - 1;
            this.DataBind(PDSds);

            //设置焦点
            RegisterStartupScript("Focus:DgScale__ctl", "<script>Form1.DgScale__ctl" + (PDSds.Tables["ParamDivScale"].Rows.Count + 1).ToString() + "_TxtDisp.focus();</script>");
            
            //恢复
            PDSds.Tables["ParamDivScale"].Rows.RemoveAt(PDSds.Tables["ParamDivScale"].Rows.Count - 1);
        }
        #endregion

        #region DataBind
        /// <summary>
        /// With no DataMember set, the grid binds to the first table in the DataSet, which here is
        /// "ParamDivScale".
        /// </summary>
        private void DataBind(DataSet ds)
        {
            this.DgScale.DataSource = ds;
            this.DgScale.DataBind();
        }
        #endregion

        #region 数据库操作
        /// <summary>
        /// Inserts the last row of the cached table, which the "OK" handler has just appended.
        /// scale_N is always 0, and param_expression_value7 and 8 are written as 0. scale_C is
        /// placed unquoted in the SQL. Single quotes in scale_disp are doubled so the text stays
        /// one SQL string literal.
        /// </summary>
        private void Save_Add()
        {
            
            DataRow dr = PDSds.Tables["ParamDivScale"].Rows[PDSds.Tables["ParamDivScale"].Rows.Count - 1];

            param_div_id = Int32.Parse(dr["param_div_id"].ToString());
            scale_sort = Int32.Parse(dr["scale_sort"].ToString());
            scale_C = scale_sort.ToString();//代码
            int scale_N = 0;//编号
            string scale_disp = dr["scale_disp"].ToString();
            int param_expression_value1 = Int32.Parse(dr["param_expression_value1"].ToString());
            
            string sqlString = "INSERT INTO ParamDivScale (param_div_id, scale_sort, scale_C, scale_N, scale_disp, param_expression_value1," +
                                "param_expression_value7, param_expression_value8)" +
                                "VALUES ({0},{1},{2},{3},'{4}',{5},0,0)";
              sqlString = string.Format(sqlString, param_div_id, scale_sort, scale_C, scale_N, scale_disp.Replace("'", "''"), param_expression_value1);
  
            WebContext context = new WebContext(this);//新建一个查询

            int result = context.ExecuteNonQuery(sqlString);
            // The success message appears only when the insert reports affected rows; otherwise
            // nothing is shown.
            if (result > 0)
            {
                Dialog = new WebCommonDialog(this.Page);
                Dialog.ShowMessage("保存成功！");
            }
        }
        
        /// <summary>
        /// The locals taken from the row are the old keys used in WHERE, while this.param_div_id,
        /// set by the label switch from the edit dropdown, is the new division. For example, a row
        /// under 43 with sort 5 whose label is switched to the one for 44 becomes SET param_div_id
        /// = 44 WHERE param_div_id = 43 AND scale_sort = 5.
        /// </summary>
        private void Save_Edit(int rowid)
        {
            
            DataRow dr = PDSds.Tables["ParamDivScale"].Rows[rowid];
            int param_div_id = Int32.Parse(dr["param_div_id"].ToString());
            int scale_sort = Int32.Parse(dr["scale_sort"].ToString());
            string scale_disp = dr["scale_disp"].ToString();

            string sqlString = "UPDATE ParamDivScale SET param_div_id = {0}, scale_disp = '{1}' " +
                                   "WHERE (param_div_id = {2}) AND (scale_sort = {3})";
            sqlString = string.Format(sqlString, this.param_div_id, scale_disp.Replace("'", "''"), param_div_id, scale_sort);
            // The cached row takes the new division too, so it matches the database row that the
            // UPDATE moved.
            dr["param_div_id"] = this.param_div_id;

            WebContext context = new WebContext(this);//新建一个查询

            int result = context.ExecuteNonQuery(sqlString);
            if (result > 0)
            {
                Dialog = new WebCommonDialog(this.Page);
                Dialog.ShowMessage("保存成功！");
            }
        }
        
        /// <summary>
        /// Deletes the database row matching the cached row's division, sort and
        /// param_expression_value1. Any exception, including a bad row index or a parse error, is
        /// shown with its full text and returns false so the caller keeps the row.
        /// </summary>
        private bool Save_Delete(int rowid)//删除
        {
            Dialog = new WebCommonDialog(this.Page);
            try
            {
                DataRow dr = PDSds.Tables["ParamDivScale"].Rows[rowid];
                int param_div_id = Int32.Parse(dr["param_div_id"].ToString());
                int scale_sort = Int32.Parse(dr["scale_sort"].ToString());
                int param_expression_value1 = Int32.Parse(dr["param_expression_value1"].ToString());
              
                string sqlString = "DELETE FROM ParamDivScale WHERE (param_div_id = {0}) AND " +
                                  "(scale_sort = {1}) AND (param_expression_value1 = {2})";
                  sqlString = string.Format(sqlString, param_div_id, scale_sort, param_expression_value1);
                WebContext context = new WebContext(this);//新建一个查询
                int result = context.ExecuteNonQuery(sqlString);
                if (result > 0)
                {
                    Dialog.ShowMessage("删除成功！");
                }

            }
            catch (Exception ee)
            {
                Dialog.ShowMessage("发生错误：" + ee.ToString());
                return false;
            }
            return true;
        }
        #endregion

        #region BtnReturn_Click
        /// <summary>
        /// Leaves this page for XZBTEditForm.aspx; the cached state in this page's ViewState is not
        /// carried over.
        /// </summary>
        private void BtnReturn_Click(object sender, System.EventArgs e)
        {
            Response.Redirect("XZBTEditForm.aspx");
        }
        #endregion
        
        #endregion
    }
}
