/*
 * Edits a per-row yes/no grid backed by three parameter instance tables. Each table is filtered by
 * the scale code taken from the session. On first load, the three tables' val_1 values are joined
 * on div_1 and shown as "是" or "否", and the resulting DataSet is cached in ViewState. Later
 * postbacks reuse that cached DataSet for the grid commands. Saving one row writes 1 or 0 back
 * into each of the three tables for that row's div_1 and updates the cached copy to match.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;

namespace Salary.Web.Special.TFGZ
{
	public class SYBTNaRuEditForm : System.Web.UI.Page
	{		
		protected System.Web.UI.WebControls.Label lbBTName;
        protected System.Web.UI.WebControls.DataGrid dgrItems;
        private string BTZL;
		private string scale_C;
		private string scale_disp;
        protected Fetch.WebControls.ToolBarSeparation Toolbarseparation4;
        protected Fetch.WebControls.ImageTextButton BtnReturn;
        protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation2;
        protected System.Web.UI.WebControls.Label Label1;
		/// <summary>
		/// Built once on first load and restored from ViewState on every postback. Page_Load runs
		/// before the grid events, so dgrItems_ItemCommand can always rebind from it.
		/// </summary>
		private System.Data.DataSet ParamDS;
		private void Page_Load(object sender, System.EventArgs e)
		{			
            // The return handler is attached on every load; click events are raised after Load, so
            // the postback still reaches BtnReturn_Click.
            this.BtnReturn.Click += new System.EventHandler(this.BtnReturn_Click);
			Salary.Common.Context.WebContext answerContext = new Salary.Common.Context.WebContext(this);			
			string str用户名 = "类型";			
			// The session values are read on every request. scale_C filters both the query and the
			// updates, and scale_disp becomes the heading label.
			BTZL = (string)Session["BTZL"];
			scale_C = (string)Session["scale_C"];
			scale_disp = (string)Session["scale_disp"];
			this.lbBTName.Text = this.scale_disp;
			System.Data.DataTable DisplayParam;
			if(!IsPostBack)
			{
                // The column order NRYF, NRYL, NRGJJ, BTLX, DIV1 must match the object array added
                // per row below.
                DisplayParam = new DataTable("Param");
                DataColumn DC;
                DC = new DataColumn("NRYF", typeof(string));
                DisplayParam.Columns.Add(DC);
                DC = new DataColumn("NRYL", typeof(string));
                DisplayParam.Columns.Add(DC);
                DC = new DataColumn("NRGJJ", typeof(string));
                DisplayParam.Columns.Add(DC);
                DC = new DataColumn("BTLX",typeof(string));
                DisplayParam.Columns.Add(DC);
                DC = new DataColumn("DIV1", typeof(string));
                DisplayParam.Columns.Add(DC);

                // Each call looks up the table that currently holds that parameter. The same three
                // lookups are repeated on save, so both paths always use the same tables.
                string table1 = GetLatestParamTable(64);
                string table2 = GetLatestParamTable(65);
                string table3 = GetLatestParamTable(68); 
                // Inner join on div_1 across the three tables, restricted to the current scale
                // code in each one. Only div_1 values present in all three tables produce a row.
                string strSQL = "SELECT {0}.val_1 AS NRYF, {1}.val_1 AS NRYL,{2}.val_1 AS NRGJJ, {0}.div_1 AS DIV1 FROM {0},{1},{2} WHERE ({0}.div_2 = '{3}' AND {1}.div_2 = '{3}' AND {2}.div_2 = '{3}' AND {0}.div_1={1}.div_1 AND {0}.div_1 = {2}.div_1) ORDER BY {0}.div_1";
                strSQL = string.Format(strSQL, table1, table2, table3, QuoteSql(scale_C));
                answerContext.ExecuteReader(strSQL);
                int k = 1;
                while (answerContext.Reader.Read())
                {
                    object[] objects = { 0,0,0, str用户名 + k.ToString(), 0 };
                    // The reader returns four fields, so GetValues fills only the first four
                    // slots. DIV1 briefly lands in slot 3, then is overwritten with the label and
                    // moved to slot 4.
                    answerContext.Reader.GetValues(objects);
                    objects[3] = str用户名 + k.ToString();
                    objects[4] = answerContext.Reader.GetValue(3);
                    // Converts the three flags to text: 1 becomes "是" and any other integer
                    // becomes "否". For example, val_1 values 1, 0, 1 with div_1 5 on the second
                    // row give {"是", "否", "是", "类型2", 5}.
                    for (int i = 0; i < 3; i++)
                    {
                        if (int.Parse(objects[i].ToString()) == 1)
                        {
                            objects[i] = "是";
                        }
                        else
                        {
                            objects[i] = "否";
                        }
                    }
                    DisplayParam.Rows.Add(objects);
                    k++;
                }
                answerContext.Reader.Close();
                this.ParamDS = new DataSet();
                this.ParamDS.Tables.Add(DisplayParam);
                this.dgrItems.DataSource = ParamDS;
                this.dgrItems.DataBind();
                // The DataSet is cached in ViewState so postbacks can rebind and look up DIV1
                // without querying again.
                this.ViewState["ParamDS"] = this.ParamDS;
                
            }
            else
            {
                this.ParamDS = (DataSet)this.ViewState["ParamDS"];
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
            this.dgrItems.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgrItems_ItemCommand);
            this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion		
		private void dgrItems_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			switch(e.CommandName)
			{
				case "EditNRYF":
                    this.dgrItems.EditItemIndex = (int)(e.Item.ItemIndex);
                    // Focuses the drop-down by its generated client id, taking the item at index n
                    // as ctl(n+2). For example, row 0 becomes Form1.dgrItems__ctl2_NRYF.
                    this.RegisterStartupScript("Focus:dgrItems__ctl", "<script>Form1.dgrItems__ctl" + (dgrItems.EditItemIndex + 2) + "_NRYF.focus();</script>");
                     this.dgrItems.DataSource = this.ParamDS;
                     this.dgrItems.DataBind();
                    break;
                case "EditNRYL":
                    this.dgrItems.EditItemIndex = (int)(e.Item.ItemIndex);
                    this.RegisterStartupScript("Focus:dgrItems__ctl", "<script>Form1.dgrItems__ctl" + (dgrItems.EditItemIndex + 2) + "_NRYL.focus();</script>");
                   
                    this.dgrItems.DataSource = this.ParamDS;
                    this.dgrItems.DataBind();
                    break;
                case "EditNRGJJ":
                    this.dgrItems.EditItemIndex = (int)(e.Item.ItemIndex);
                    this.RegisterStartupScript("Focus:dgrItems__ctl", "<script>Form1.dgrItems__ctl" + (dgrItems.EditItemIndex + 2) + "_NRGJJ.focus();</script>");

                    this.dgrItems.DataSource = this.ParamDS;
                    this.dgrItems.DataBind();
                    break;
                case "OK":

                    // Each flag defaults to 1 and drops to 0 only when its drop-down reads "否".
                    int NRYF=1, NRYL=1, NRGJJ=1;
                    string table1 = GetLatestParamTable(64);
                    string table2 = GetLatestParamTable(65);
                    string table3 = GetLatestParamTable(68);
                    // The drop-downs are read from the row in edit mode, while DIV1 comes from
                    // e.Item, the row whose OK was clicked.
                    string SM1 = ((DropDownList)this.dgrItems.Items[this.dgrItems.EditItemIndex].FindControl("NRYF")).SelectedValue;
                    string SM2 = ((DropDownList)this.dgrItems.Items[this.dgrItems.EditItemIndex].FindControl("NRYL")).SelectedValue;
                    string SM3 = ((DropDownList)this.dgrItems.Items[this.dgrItems.EditItemIndex].FindControl("NRGJJ")).SelectedValue;
                    if(SM1 == "否")
                    {
                        NRYF =0;
                    }
                    if (SM2 == "否")
                    {
                        NRYL = 0;
                    }
                    if (SM3 == "否")
                    {
                        NRGJJ = 0;
                    }
                    string str1 = "UPDATE {0} SET val_1 = {1} WHERE (div_1 = {2}) AND (div_2 = '{3}')";
                    string str2 = "UPDATE {0} SET val_1 = {1} WHERE (div_1 = {2}) AND (div_2 = '{3}')";
                    string str3 = "UPDATE {0} SET val_1 = {1} WHERE (div_1 = {2}) AND (div_2 = '{3}')";
                    // DIV1 holds the div_1 key carried over from the first-load query and
                    // identifies the row in all three tables.
                    int i=int.Parse(this.ParamDS.Tables["Param"].Rows[e.Item.ItemIndex]["DIV1"].ToString());
                    str1 = string.Format(str1, table1, NRYF, i, QuoteSql(scale_C));
                    str2 = string.Format(str2, table2, NRYL, i, QuoteSql(scale_C));
                    str3 = string.Format(str3, table3, NRGJJ, i, QuoteSql(scale_C));
                    Salary.Common.Context.WebContext answerContext = new Salary.Common.Context.WebContext(this);
                    int num = answerContext.ExecuteNonQuery(str1);
                    num += answerContext.ExecuteNonQuery(str2);
                    num += answerContext.ExecuteNonQuery(str3);
                    Fetch.Common.WebCommonDialog Dialog = new Fetch.Common.WebCommonDialog(this.Page);
                    // The message appears only when the three affected-row counts sum to 3, for
                    // example one row in each table. Otherwise the save is silent.
                    if (num == 3)
                    {
                        Dialog.ShowMessage("保存成功！");
                    }
                    this.dgrItems.EditItemIndex = -1;
                    // The selected texts are written back into the cached table, so the rebind
                    // shows the saved values without re-reading the database.
                    this.ParamDS.Tables["Param"].Rows[e.Item.ItemIndex][this.ParamDS.Tables["Param"].Columns["NRYF"]] = SM1;
                    this.ParamDS.Tables["Param"].Rows[e.Item.ItemIndex][this.ParamDS.Tables["Param"].Columns["NRYL"]] = SM2;
                    this.ParamDS.Tables["Param"].Rows[e.Item.ItemIndex][this.ParamDS.Tables["Param"].Columns["NRGJJ"]] = SM3;
              
                    this.dgrItems.DataSource = this.ParamDS;
                    this.dgrItems.DataBind();
                    
                    break;
           
                // Leaves edit mode without saving and rebinds from the cached DataSet.
                case "Cancle":
                    this.dgrItems.EditItemIndex = -1;
                    this.dgrItems.DataSource = this.ParamDS;
                    this.dgrItems.DataBind();
                    break;
            }
       }
        /// <summary>
        /// Returns the instance table name for a parameter id, taken from the row whose end and
        /// disable dates both equal the open-ended value in the query. Expects at least one such
        /// row, because the scalar result is converted to a string directly.
        /// </summary>
        private string GetLatestParamTable(int paramid)
        {
            Salary.Common.Context.WebContext answerContext = new Salary.Common.Context.WebContext(this);
            string strSQL = "SELECT instance_table FROM ParameterInstance WHERE (parameter_id = {0}) AND (end_date = '9999-12-31') AND (disable_date = '9999-12-31')";
            strSQL = string.Format(strSQL, paramid);
            object obj = answerContext.ExecuteScalar(strSQL);
            string name = obj.ToString();
            return name;
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a '...' SQL literal. For example, a'b
        /// becomes a''b. A null value is returned as is.
        /// </summary>
        private static string QuoteSql(string value)
        {
            if (value == null)
            {
                return value;
            }
            return value.Replace("'", "''");
        }

        private void BtnReturn_Click(object sender, System.EventArgs e)
        {

            this.Response.Redirect("SYBTEditForm.aspx");
        }
	}
}
