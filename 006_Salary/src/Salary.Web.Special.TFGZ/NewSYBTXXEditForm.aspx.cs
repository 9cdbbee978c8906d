/*
 * Lists and edits the ParamDivScale rows that belong to one allowance type, where the type number
 * comes from Session["BTType"] on the first request. Page_Load builds an in-memory table from a
 * five-part UNION query and stores the DataSet, the type name and the type number in ViewState, so
 * postbacks reuse them instead of querying again. DgScale_ItemCommand drives the editing: the
 * grid's Edit, OK, Cancle and Delete commands change the in-memory rows and call Save_Add,
 * Save_Edit or Save_Delete to write matching SQL. Before that, any data-row command picks
 * param_div_id and the next scale_sort from the row's category. The EditGL, EditZJ, EditJG and
 * EditPG commands instead open a parameter page in a modal dialog.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using Fetch.Common;
using Fetch.WebControls;
using Salary.Common.Context;
using Salary.Common.Enum;
using Salary.Rule.Parameter;
using ParamDivScale = Salary.Rule.Parameter.ParamDivScale;
namespace Salary.Web.Special.TFGZ
{
	/// <summary>
	/// 事业补贴校验明细增加
	/// </summary>
	public class NewSYBTXXEditForm : Page
    {
        protected Fetch.WebControls.ImageButton BtnSaveAs;
        protected ImageTextButton BtnNew;
        protected ToolBarSeparation ToolBarSeparation2;
        protected DataGrid DgScale;
        /// <summary>
        /// In-memory copy of the grid rows, with a single table named ParamDivScale. Page_Load
        /// restores it from ViewState on every postback, and it is stored back after each change so
        /// the next request sees the edits.
        /// </summary>
        protected DataSet PDSds;
        protected ToolBarSeparation Toolbarseparation3;
        /// <summary>
        /// Lookup list loaded only on the first request, used to turn BTType into BTZLName.
        /// </summary>
        protected Salary.Common.Enum.Enum _enum;
        protected ToolBarSeparation Toolbarseparation4;
        protected ImageTextButton BtnReturn;

		#region WebForm设计器生成代码
        /// <summary>
        /// Display name of the current type, kept in ViewState across postbacks and written into
        /// the last column of every row; stays null if no enum entry matches BTType.
        /// </summary>
        protected string BTZLName;
        /// <summary>
        /// Type number read from Session on the first load and from ViewState afterwards; it
        /// filters the query and becomes param_expression_value1 of new rows.
        /// </summary>
        protected int BTType;

		private WebCommonDialog Dialog;
		/// <summary>
		/// These three fields are not kept in ViewState, so they hold values only within one
		/// request; DgScale_ItemCommand sets them from the row's category before the OK branch and
		/// the Save methods read them.
		/// </summary>
		private int param_div_id;
		private int scale_sort;
		private string scale_C;

		/// <summary>
		/// Stores a ParamDiv in ViewState as the object plus five indexed keys per scale; the
		/// getter rebuilds the scales list from those keys, so it needs the setter to have run
		/// first or the casts fail on missing entries.
		/// </summary>
		private ParamDiv Div 
		{
			get 
			{
				ParamDiv Div = (ParamDiv)ViewState["ParamDiv"];
				// Replaces the scale list stored with the object, so the indexed keys are what the
				// getter actually returns.
				Div.scales = new ParamDivScaleList();
				// i holds the stored count and j walks from 0 up to it, e.g. PDS_Count 2 reads the
				// keys ending in _0 and _1.
				for( int i=(int)ViewState["PDS_Count"], j = 0;j<i;j ++ )
				{
					// The data type key is read first because the scale constructor needs it
					// before the other values are set.
					ParamDivScale PDS = new ParamDivScale((Salary.Common.Field.SupportedType)ViewState["PDSDT_" + j.ToString()]);
					PDS.Disp = (string)ViewState["PDSDP_" + j.ToString()];
					PDS.Value = (string)ViewState["PDSV_" + j.ToString()];

					PDS.ExpressionValue1 = (int)ViewState["PDSEV1_" + j.ToString()];
					PDS.ExpressionValue2 = (int)ViewState["PDSEV2_" + j.ToString()];
                    
					Div.scales.Add(PDS);
				}
				return Div;
			}
			
			set
			{
				ViewState["ParamDiv"] = value;
				// The count is stored so the getter knows how many indexed key sets to read back.
				ViewState["PDS_Count"] = value.scales.Count;
				for( int i=0,j = value.scales.Count;i<j;i++ )
				{
					ViewState["PDSDT_" + i.ToString()] = value.scales[i].DataType;
					ViewState["PDSDP_" + i.ToString()] = value.scales[i].Disp;
					ViewState["PDSV_" + i.ToString()] = value.scales[i].Value;

					ViewState["PDSEV1_" + i.ToString()] = value.scales[i].ExpressionValue1;
					ViewState["PDSEV2_" + i.ToString()] = value.scales[i].ExpressionValue2;
				}
			}
		}

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Both handlers are attached on every request, including postbacks, because a button
			// click is raised only after the handler is attached in that same request.
			this.BtnNew.Click += new System.EventHandler(this.BtnNew_Click);
			this.BtnReturn.Click+=new EventHandler(BtnReturn_Click);
			if(!IsPostBack)
			{
				Salary.Common.Context.WebContext db = new WebContext(Page) ;
				DataTable fItemInfoTable = new DataTable("ParamDivScale");
				DataColumn fItemInfoColumn = new DataColumn("BTZLName", typeof(string));  
				DataColumn DE3;
                DataColumn DE4;

                // Throws if the session value is missing or is not an integer.
                BTType = int.Parse((Session["BTType"]).ToString());

                _enum = Salary.Common.Enum.EnumDataAccess.GetEnumByID(1006, db);  //事业补贴类型
				// If several entries match BTType the last one wins; if none match, BTZLName stays
				// null.
				for (int i=0;i<_enum.Count;i++)
				{
					if (int.Parse(_enum[i].ID)==BTType)
						BTZLName = _enum[i].Name;
				}

                // Columns are added in the same order as the SELECT list, because GetValues below
                // fills the row array by position; BTZLName goes last since the query does not
                // return it.
                DE3 = new DataColumn("param_div_id", typeof(System.Int32));
                DE3.AllowDBNull = false;
                DE4 = new DataColumn("scale_sort", typeof(System.Int32));
                DE4.AllowDBNull = false;

                fItemInfoTable.Columns.Add(DE3);
                fItemInfoTable.Columns.Add(DE4);
				fItemInfoTable.Columns.Add("scale_C", typeof(string));
				fItemInfoTable.Columns.Add("scale_disp", typeof(string)); 
				fItemInfoTable.Columns.Add("param_expression_value1", typeof(System.Int32));
				fItemInfoTable.Columns.Add("BTSuoShu", typeof(string));
				fItemInfoTable.Columns.Add(fItemInfoColumn);

				int total =0;
				// Five SELECTs, one each for division ids 1001 to 1005, each labelled with its
				// category text as BTSuoShu; {0} is replaced with BTType, and UNION drops
				// duplicate rows.
				string strSQL = @"SELECT param_div_id, scale_sort, scale_C, scale_disp, param_expression_value1, '事业物价性补贴' AS BTSuoShu FROM ParamDivScale WHERE param_div_id = 1001 AND param_expression_value1 = {0}" +
					@" UNION SELECT param_div_id, scale_sort, scale_C, scale_disp, param_expression_value1, '事业岗位性补贴'  FROM ParamDivScale WHERE param_div_id = 1002 AND param_expression_value1 = {0}"+
					@" UNION SELECT param_div_id, scale_sort, scale_C, scale_disp, param_expression_value1, '事业福利性补贴' FROM ParamDivScale WHERE param_div_id = 1003  AND param_expression_value1 = {0}"+
					@" UNION SELECT param_div_id, scale_sort, scale_C, scale_disp, param_expression_value1, '事业奖金' FROM ParamDivScale WHERE  param_div_id = 1004  AND param_expression_value1 = {0}" +
					@" UNION SELECT param_div_id, scale_sort, scale_C, scale_disp, param_expression_value1, '事业其他补贴' FROM ParamDivScale WHERE param_div_id = 1005  AND param_expression_value1 = {0}";
				strSQL = string.Format(strSQL,BTType);
				db.ExecuteReader(strSQL);
				while(db.Reader.Read())
				{
					// Defaults for all seven columns. The reader has six fields, so GetValues
					// overwrites only the first six slots and BTZLName stays in the seventh.
					object[] ItemInfos = new object[] {0,0,"","",0,"",BTZLName};
					db.Reader.GetValues(ItemInfos);							
					fItemInfoTable.Rows.Add(ItemInfos);	
					total = total +1;
				}
				db.Reader.Close();

				this.PDSds = new DataSet();
				this.PDSds.Tables.Add(fItemInfoTable);

				DataBind(PDSds);
				// Kept in ViewState so later postbacks restore the rows without running the query
				// again.
				this.ViewState["PDSds"] = PDSds;
                this.ViewState["BTZLName"] = BTZLName;
                this.ViewState["BTType"] = BTType;
			}			
			else
			{
				this.PDSds = new DataSet();
				PDSds = (DataSet)ViewState["PDSds"];
                BTZLName = (string)ViewState["BTZLName"];
                BTType = (int)ViewState["BTType"];
			}
		}

		protected override void OnInit(EventArgs e)
		{
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.DgScale.ItemCommand += new DataGridCommandEventHandler(DgScale_ItemCommand);
		    
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

        /// <summary>
		/// 响应表格内的按钮事件
		/// </summary>
		public void DgScale_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
            // Application virtual root with any trailing slash removed, used as the prefix for the
            // dialog address, e.g. "/" becomes an empty string.
            string url = System.Web.HttpRuntime.AppDomainAppVirtualPath.TrimEnd('/');
            PDSds = (DataSet)ViewState["PDSds"];
			// Header and footer items have ItemIndex -1, so only data rows go through the category
			// selection.
			if(e.Item.ItemIndex>-1)
			{		
			    string rowtype ="";
				// While a row is in edit mode, the category comes from that row's dropdown, so a
				// changed selection decides the target division; otherwise it is read from the
				// clicked row's BTSuoShu column.
				if(DgScale.EditItemIndex>-1)
				{
					rowtype = ((DropDownList)DgScale.Items[DgScale.EditItemIndex].FindControl("DdlistType")).SelectedValue;
				}
				else
				{
					DataRow rowInfo = PDSds.Tables["ParamDivScale"].Rows[e.Item.ItemIndex];
					rowtype = rowInfo[PDSds.Tables["ParamDivScale"].Columns["BTSuoShu"]].ToString();
				}
				// Each category sets param_div_id to its division id (1001 to 1005) and asks the
				// database for the next scale_sort. This runs for every data-row command,
				// including Edit and Delete.
				switch(rowtype)
				{
					case"事业物价性补贴":
						param_div_id =1001;
						scale_sort = GetDivScale_Sort(1001);
						scale_C = scale_sort.ToString();
                        switch (e.CommandName)
                        {
                            // Each Edit* command writes an inline script that opens ParamData.aspx
                            // for a fixed param_id in an 800x600 modal dialog. The script goes
                            // straight into the response, ahead of the page markup.
                            case "EditGL":
                                url+="/rule/Param/ParamData.aspx?param_id=10021" ;
                                Response.Write("<script language=javascript>window.showModalDialog('"+url+ "&notmastered=yes','','edge: Sunken;scroll:Yes; center: Yes; help: No; resizable: Yes; status: No;dialogWidth:800px;dialogHeight:600px');");
                                Response.Write("</script>");
                                break;
                            case "EditZJ":
                                url +="/rule/Param/ParamData.aspx?param_id=10022" ;
                                Response.Write("<script language=javascript>window.showModalDialog('"+url+ "&notmastered=yes','','edge: Sunken;scroll:Yes; center: Yes; help: No; resizable: Yes; status: No;dialogWidth:800px;dialogHeight:600px');");
                                Response.Write("</script>");
                                break;
                            case "EditJG":
                                url+="/rule/Param/ParamData.aspx?param_id=10023" ;
                                Response.Write("<script language=javascript>window.showModalDialog('"+url+ "&notmastered=yes','','edge: Sunken;scroll:Yes; center: Yes; help: No; resizable: Yes; status: No;dialogWidth:800px;dialogHeight:600px');");
                                Response.Write("</script>");
                                break;
                            case "EditPG":
                                url+="/rule/Param/ParamData.aspx?param_id=10024" ;
                                Response.Write("<script language=javascript>window.showModalDialog('"+url+ "&notmastered=yes','','edge: Sunken;scroll:Yes; center: Yes; help: No; resizable: Yes; status: No;dialogWidth:800px;dialogHeight:600px');");
                                Response.Write("</script>");
                                break;

                        }
						break;
					// Same pattern for division 1002, with param_id values 10013 to 10016.
					case"事业岗位性补贴":
						param_div_id =1002;
						scale_sort = GetDivScale_Sort(1002);
						scale_C = scale_sort.ToString();
                        switch (e.CommandName)
                        {
                            case "EditGL":
                                url+="/rule/Param/ParamData.aspx?param_id=10013" ;
                                Response.Write("<script language=javascript>window.showModalDialog('"+url+ "&notmastered=yes','','edge: Sunken;scroll:Yes; center: Yes; help: No; resizable: Yes; status: No;dialogWidth:800px;dialogHeight:600px');");
                                Response.Write("</script>");
                                break;
                            case "EditZJ":
                                url +="/rule/Param/ParamData.aspx?param_id=10014" ;
                                Response.Write("<script language=javascript>window.showModalDialog('"+url+ "&notmastered=yes','','edge: Sunken;scroll:Yes; center: Yes; help: No; resizable: Yes; status: No;dialogWidth:800px;dialogHeight:600px');");
                                Response.Write("</script>");
                                break;
                            case "EditJG":
                                url+="/rule/Param/ParamData.aspx?param_id=10015" ;
                                Response.Write("<script language=javascript>window.showModalDialog('"+url+ "&notmastered=yes','','edge: Sunken;scroll:Yes; center: Yes; help: No; resizable: Yes; status: No;dialogWidth:800px;dialogHeight:600px');");
                                Response.Write("</script>");
                                break;
                            case "EditPG":
                                url+="/rule/Param/ParamData.aspx?param_id=10016" ;
                                Response.Write("<script language=javascript>window.showModalDialog('"+url+ "&notmastered=yes','','edge: Sunken;scroll:Yes; center: Yes; help: No; resizable: Yes; status: No;dialogWidth:800px;dialogHeight:600px');");
                                Response.Write("</script>");
                                break;

                        }
						break;
					// Same pattern for division 1003, with param_id values 10017 to 10020.
					case"事业福利性补贴":
						param_div_id =1003;
						scale_sort = GetDivScale_Sort(1003);
						scale_C = scale_sort.ToString();
                        switch (e.CommandName)
                        {
                            case "EditGL":
                                url+="/rule/Param/ParamData.aspx?param_id=10017" ;
                                Response.Write("<script language=javascript>window.showModalDialog('"+url+ "&notmastered=yes','','edge: Sunken;scroll:Yes; center: Yes; help: No; resizable: Yes; status: No;dialogWidth:800px;dialogHeight:600px');");
                                Response.Write("</script>");
                                break;
                            case "EditZJ":
                                url +="/rule/Param/ParamData.aspx?param_id=10018" ;
                                Response.Write("<script language=javascript>window.showModalDialog('"+url+ "&notmastered=yes','','edge: Sunken;scroll:Yes; center: Yes; help: No; resizable: Yes; status: No;dialogWidth:800px;dialogHeight:600px');");
                                Response.Write("</script>");
                                break;
                            case "EditJG":
                                url+="/rule/Param/ParamData.aspx?param_id=10019" ;
                                Response.Write("<script language=javascript>window.showModalDialog('"+url+ "&notmastered=yes','','edge: Sunken;scroll:Yes; center: Yes; help: No; resizable: Yes; status: No;dialogWidth:800px;dialogHeight:600px');");
                                Response.Write("</script>");
                                break;
                            case "EditPG":
                                url+="/rule/Param/ParamData.aspx?param_id=10020" ;
                                Response.Write("<script language=javascript>window.showModalDialog('"+url+ "&notmastered=yes','','edge: Sunken;scroll:Yes; center: Yes; help: No; resizable: Yes; status: No;dialogWidth:800px;dialogHeight:600px');");
                                Response.Write("</script>");
                                break;
                        }
						break;
					// Same pattern for division 1004, with param_id values 10025 to 10028.
					case"事业奖金":						
						param_div_id =1004;
						scale_sort = GetDivScale_Sort(1004);
						scale_C = scale_sort.ToString();
                        switch (e.CommandName)
                        {
                            case "EditGL":
                                url+="/rule/Param/ParamData.aspx?param_id=10025" ;
                                Response.Write("<script language=javascript>window.showModalDialog('"+url+ "&notmastered=yes','','edge: Sunken;scroll:Yes; center: Yes; help: No; resizable: Yes; status: No;dialogWidth:800px;dialogHeight:600px');");
                                Response.Write("</script>");
                                break;
                            case "EditZJ":
                                url +="/rule/Param/ParamData.aspx?param_id=10026" ;
                                Response.Write("<script language=javascript>window.showModalDialog('"+url+ "&notmastered=yes','','edge: Sunken;scroll:Yes; center: Yes; help: No; resizable: Yes; status: No;dialogWidth:800px;dialogHeight:600px');");
                                Response.Write("</script>");
                                break;
                            case "EditJG":
                                url+="/rule/Param/ParamData.aspx?param_id=10027" ;
                                Response.Write("<script language=javascript>window.showModalDialog('"+url+ "&notmastered=yes','','edge: Sunken;scroll:Yes; center: Yes; help: No; resizable: Yes; status: No;dialogWidth:800px;dialogHeight:600px');");
                                Response.Write("</script>");
                                break;
                            case "EditPG":
                                url+="/rule/Param/ParamData.aspx?param_id=10028" ;
                                Response.Write("<script language=javascript>window.showModalDialog('"+url+ "&notmastered=yes','','edge: Sunken;scroll:Yes; center: Yes; help: No; resizable: Yes; status: No;dialogWidth:800px;dialogHeight:600px');");
                                Response.Write("</script>");
                                break;
                        }
						break;
					// Same pattern for division 1005, with param_id values 10029 to 10032.
					case"事业其他补贴":						
						param_div_id =1005;
						scale_sort = GetDivScale_Sort(1005);
						scale_C = scale_sort.ToString();
                        switch (e.CommandName)
                        {                            
                            case "EditGL":
                                url+="/rule/Param/ParamData.aspx?param_id=10029" ;
                                Response.Write("<script language=javascript>window.showModalDialog('"+url+ "&notmastered=yes','','edge: Sunken;scroll:Yes; center: Yes; help: No; resizable: Yes; status: No;dialogWidth:800px;dialogHeight:600px');");
                                Response.Write("</script>");
                                break;
                            case "EditZJ":
                                url +="/rule/Param/ParamData.aspx?param_id=10030" ;
                                Response.Write("<script language=javascript>window.showModalDialog('"+url+ "&notmastered=yes','','edge: Sunken;scroll:Yes; center: Yes; help: No; resizable: Yes; status: No;dialogWidth:800px;dialogHeight:600px');");
                                Response.Write("</script>");
                                break;
                            case "EditJG":
                                url+="/rule/Param/ParamData.aspx?param_id=10031" ;
                                Response.Write("<script language=javascript>window.showModalDialog('"+url+ "&notmastered=yes','','edge: Sunken;scroll:Yes; center: Yes; help: No; resizable: Yes; status: No;dialogWidth:800px;dialogHeight:600px');");
                                Response.Write("</script>");
                                break;
                            case "EditPG":
                                url+="/rule/Param/ParamData.aspx?param_id=10032" ;
                                Response.Write("<script language=javascript>window.showModalDialog('"+url+ "&notmastered=yes','','edge: Sunken;scroll:Yes; center: Yes; help: No; resizable: Yes; status: No;dialogWidth:800px;dialogHeight:600px');");
                                Response.Write("</script>");
                                break;
                        }
						break;					
				}
			}
			
			// Second dispatch on the command name. For data rows it runs after the category block,
			// so the OK branch can use the param_div_id and scale_sort chosen there.
			switch(e.CommandName)
			{
					//编辑行
				case "Edit":
					// Records that OK should update an existing row rather than insert one.
					this.ViewState["Kind"] = "Edit";
					DgScale.EditItemIndex = e.Item.ItemIndex;
					// Builds the generated control id of the name textbox by adding 2 to the edit
					// index, e.g. edit index 0 focuses DgScale__ctl2_TxtDisp.
					RegisterStartupScript("Focus:DgScale__ctl" ,"<script>Form1.DgScale__ctl" + (DgScale.EditItemIndex + 2) + "_TxtDisp.focus();</script>");
					DataBind(PDSds);
					break;
					//确认编辑
				case "OK":
					// Reads both inputs from the row that is in edit mode; if either is empty, a
					// message is shown and nothing is changed or saved.
					string BTSuoShu = ((DropDownList)DgScale.Items[DgScale.EditItemIndex].FindControl("DdlistType")).SelectedValue;
					string gzName = ((TextBox)DgScale.Items[DgScale.EditItemIndex].FindControl("TxtDisp")).Text;
					if (BTSuoShu=="" || gzName=="")
					{
						Dialog = new WebCommonDialog(Page);
						Dialog.ShowMessage("请输入完整信息。");
						return;
					}
										
					// Kind is "Add" after BtnNew_Click or "Edit" after the Edit command; if it is
					// absent, neither branch runs and the grid simply leaves edit mode.
					string Kind = (string)ViewState["Kind"];
                    if (Kind == "Add")
                    {
                        // The new row uses the division and next sort number chosen from the
                        // dropdown category, and BTType as param_expression_value1. It is appended
                        // last because Save_Add reads the last row.
                        object[] ItemInfos = new object[] { param_div_id, scale_sort, scale_C, gzName, BTType, BTSuoShu, BTZLName };
                        PDSds.Tables["ParamDivScale"].Rows.Add(ItemInfos);
                        Save_Add();
                        
                    }

                    if (Kind == "Edit")
                    {
                        // Writes the chosen category and the new name into the clicked row before
                        // Save_Edit reads that row.
                        PDSds.Tables["ParamDivScale"].Rows[e.Item.ItemIndex][PDSds.Tables["ParamDivScale"].Columns["BTSuoShu"]] = BTSuoShu.ToString();
						PDSds.Tables["ParamDivScale"].Rows[e.Item.ItemIndex][PDSds.Tables["ParamDivScale"].Columns["scale_disp"]] = gzName.ToString();
						Save_Edit(e.Item.ItemIndex);
					}

					// Leaves edit mode, rebinds and stores the changed DataSet back in ViewState.
					ViewState.Remove("Kind");
					DgScale.EditItemIndex = -1;
					DataBind(PDSds);
					ViewState["PDSds"] = PDSds;
					break;
					//取消编辑
				case "Cancle":
					// Only leaves edit mode. For a pending Add nothing needs removing, because
					// BtnNew_Click never kept the blank row in PDSds.
					ViewState.Remove("Kind");
					DgScale.EditItemIndex = -1;
					DataBind(PDSds);
					break;
					//删除行
				case "Delete":				
					// The database delete runs first. If it throws, the in-memory row is kept; if
					// no database row matched, the row is still removed locally.
					if (!Save_Delete(e.Item.ItemIndex))
					{
						return;
					}
					PDSds.Tables["ParamDivScale"].Rows.RemoveAt(e.Item.ItemIndex);
					DgScale.EditItemIndex = -1;
					DataBind(PDSds);
					ViewState["PDSds"] = PDSds;
					break;
			}
		}
        /// <summary>
        /// 取得事业补贴档次的下一个序号
        /// </summary>
		private int GetDivScale_Sort(int id)
		{
			WebContext db = new WebContext(Page);
			string strSQL = "SELECT MAX(scale_sort) FROM ParamDivScale WHERE param_div_id = {0}";
			strSQL = string.Format(strSQL,id);
			object obj = db.ExecuteScalar(strSQL);
			if (obj == null || obj is DBNull)
			{
				return 1;
			}
			else
			{
				// The result goes through ToString and int.Parse, so the stored maximum must be an
				// integer.
				int i = int.Parse(obj.ToString()) + 1;
                db.Close();
				return i;
			}
		}

		/// <summary>
		/// 响应新建按钮
		/// </summary>
		private void BtnNew_Click(object sender, System.EventArgs e)
		{
			ViewState["Kind"] = "Add";

			object[] ItemInfos = new object[]{0,0,"","",0,"",BTZLName};
			PDSds.Tables["ParamDivScale"].Rows.Add(ItemInfos);
			DgScale.EditItemIndex = PDSds.Tables["ParamDivScale"].Rows.Count - 1;

			DataBind(PDSds);
			
			// Rows.Count + 1 here equals the new row's index + 2, the same offset the Edit command
			// uses for focus.
			RegisterStartupScript("Focus:DgScale__ctl" ,
				
				"<script>Form1.DgScale__ctl" + (PDSds.Tables["ParamDivScale"].Rows.Count + 1) + 
				"_TxtDisp.focus();</script>");
			PDSds.Tables["ParamDivScale"].Rows.RemoveAt(PDSds.Tables["ParamDivScale"].Rows.Count - 1);
		}

		private void DataBind(DataSet ds)
		{
			// With no DataMember set, the grid binds to the first table of the DataSet, which is
			// the only table here.
			DgScale.DataSource = ds;
			DgScale.DataBind();
		}

        private void Save_Add()
        {
            // Reads the row the OK branch has just appended, so this must run right after that
            // append.
            DataRow DR = PDSds.Tables["ParamDivScale"].Rows[PDSds.Tables["ParamDivScale"].Rows.Count - 1];             
            // 数据保存
            param_div_id = int.Parse(DR["param_div_id"].ToString());
            scale_sort = int.Parse(DR["scale_sort"].ToString());
            // scale_C is the sort number as text and scale_N is written as 0;
            // param_expression_value7 and param_expression_value8 are fixed at 0 in the SQL.
            scale_C = scale_sort.ToString();
            int scale_N = 0;
            // Doubles single quotes so the name fits inside the quoted SQL literal.
            string scale_disp = DR["scale_disp"].ToString().Replace("'", "''");
            int param_expression_value1 = int.Parse(DR["param_expression_value1"].ToString());

            string strSQL = "INSERT INTO ParamDivScale (param_div_id, scale_sort, scale_C, scale_N, scale_disp, param_expression_value1,param_expression_value7, param_expression_value8)"+
                "VALUES ({0},{1},{2},{3},'{4}',{5},0,0)";
            strSQL = string.Format(strSQL,param_div_id,scale_sort,scale_C,scale_N,scale_disp,param_expression_value1);
                   
            WebContext db = new WebContext(Page);	
            int state = db.ExecuteNonQuery(strSQL);					 
            // The success message appears only when at least one row was affected.
            if (state>0)
            {
                Dialog = new WebCommonDialog(Page);
                Dialog.ShowMessage("保存成功！");
            }		    
        }
		/// <summary>
		/// Uses locals that hide the fields. The WHERE clause takes the row's current param_div_id
		/// and scale_sort, while SET uses the field chosen from the dropdown category, so a changed
		/// category moves the row to another division. The in-memory row is then updated to match.
		/// </summary>
		private void Save_Edit(int rowid)
		{
			DataRow rowInfo = PDSds.Tables["ParamDivScale"].Rows[rowid];
			// 数据保存
			int param_div_id = int.Parse(rowInfo["param_div_id"].ToString());
			int scale_sort = int.Parse(rowInfo["scale_sort"].ToString());			
			string scale_disp = rowInfo["scale_disp"].ToString().Replace("'", "''");
					
			string strSQL = "UPDATE ParamDivScale SET param_div_id = {0}, scale_disp = '{1}' WHERE (param_div_id = {2}) AND (scale_sort = {3})";
			strSQL = string.Format(strSQL,this.param_div_id,scale_disp,param_div_id,scale_sort);
			rowInfo["param_div_id"] = this.param_div_id;
		
			WebContext db = new WebContext(Page);	
			int state = db.ExecuteNonQuery(strSQL);					 
			if (state>0)
			{
				Dialog = new WebCommonDialog(Page);
				Dialog.ShowMessage("保存成功！");
			}		    	
		}

		/// <summary>
		/// Deletes by the row's division, sort number and type value. It returns false only when an
		/// exception occurs, which is also shown in the message box; otherwise it returns true,
		/// even if no database row matched.
		/// </summary>
		private bool Save_Delete(int rowid)
		{
			Dialog = new WebCommonDialog(Page);
			try
			{
				DataRow rowInfo = PDSds.Tables["ParamDivScale"].Rows[rowid];
				// 数据保存
				int param_div_id = int.Parse(rowInfo["param_div_id"].ToString());
				int scale_sort = int.Parse(rowInfo["scale_sort"].ToString());
                int param_expression_value1 = int.Parse(rowInfo["param_expression_value1"].ToString());
                				
				string strSQL = "DELETE FROM ParamDivScale WHERE (param_div_id = {0}) AND (scale_sort = {1}) AND (param_expression_value1 = {2})";
				strSQL = string.Format(strSQL,param_div_id,scale_sort,param_expression_value1);
				WebContext db = new WebContext(Page);	
				int state = db.ExecuteNonQuery(strSQL);					 
				if (state>0)
				{
					Dialog.ShowMessage("删除成功！");
				}
			}
			catch (Exception e)
			{
				Dialog.ShowMessage("发生错误：" + e.ToString());
				return false;
			}
			return true;		    	
		}

        private void BtnReturn_Click(object sender, EventArgs e)
        {
            Response.Redirect("NewSYBTEditForm.aspx");
        }
    }
}
