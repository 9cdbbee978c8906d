/*
 * Edits a list of allowance categories, stored as ParamDivScale rows with param_div_id 48, each
 * joined by scale_C to the current instance table of parameter 70, whose val_1 (1 to 5) picks one
 * of five category labels. On first load it deletes scale rows that have no matching instance row,
 * reads the joined rows into a DataTable held in ViewState, and binds it to the grid; every
 * postback restores the DataSet from ViewState. Grid commands add, edit and delete rows and write
 * each change straight to the database, spreading inserts and deletes to other parameter instance
 * tables found through GetLatestParamTable. The save button writes a SQL script file and packages
 * an exchange file for download, while the other buttons open parameter editors or redirect.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Fetch.Common;
using Salary.Common;
using Salary.Common.Context;
using Salary.Common.Time;
namespace Salary.Web.Special.TFGZ
{
	public class SYBTEditForm : System.Web.UI.Page
	{
    protected Fetch.WebControls.ToolBarSeparation Toolbarseparation3;
    protected Fetch.WebControls.ToolBarSeparation Toolbarseparation1;
    protected Fetch.WebControls.ImageTextButton BtnSave;
    protected Fetch.WebControls.ToolBarSeparation Toolbarseparation2;
    protected System.Web.UI.WebControls.TextBox TextBox1;
    protected System.Web.UI.WebControls.DataGrid dgrItems;
    /// <summary>
    /// Holds one table named "ParamDivScale". It is rebuilt from ViewState on each postback, so a
    /// change survives to the next request only if the DataSet is stored back into
    /// ViewState["PDSds"].
    /// </summary>
    private System.Data.DataSet PDSds;	
    protected Fetch.WebControls.ImageTextButton BtnAdd;
    protected Fetch.WebControls.ToolBarSeparation Toolbarseparation4;
    protected Fetch.WebControls.ToolBarSeparation Toolbarseparation5;
    protected Fetch.WebControls.ToolBarSeparation Toolbarseparation6;
    protected Fetch.WebControls.ToolBarSeparation Toolbarseparation7;
    protected Fetch.WebControls.ImageTextButton BtnEditGL;
    protected Fetch.WebControls.ImageTextButton BtnEditZY;
    protected Fetch.WebControls.ImageTextButton BtnEditJG;
    protected Fetch.WebControls.ImageTextButton BtnEditPG;
    protected Fetch.WebControls.ImageTextButton BtnEditDept;
    protected Fetch.WebControls.ToolBarSeparation Toolbarseparation8;
    /// <summary>
    /// Created just before a message is shown; it is never reused across requests.
    /// </summary>
    private WebCommonDialog Dialog;
	
		/// <summary>
		/// The click handlers are attached on every request, postbacks included, because click
		/// events are raised after Load and need a handler in place by then.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
      BtnAdd.Click+=new EventHandler(BtnAdd_Click);
      BtnSave.Click+=new EventHandler(BtnSave_Click);
      BtnEditGL.Click+=new EventHandler(BtnEditGL_Click);
      BtnEditZY.Click+=new EventHandler(BtnEditZY_Click);
      BtnEditJG.Click+=new EventHandler(BtnEditJG_Click);
      BtnEditPG.Click+=new EventHandler(BtnEditPG_Click);
      BtnEditDept.Click+=new EventHandler(BtnEditDept_Click);
      
				if (!IsPostBack) 
				{
          Salary.Common.Context.WebContext context = new Salary.Common.Context.WebContext((System.Web.UI.Page)this);
          string _table = GetLatestParamTable(70);
          // Removes scale rows under 48 whose scale_C has no div_1 in the current parameter 70
          // table, so the grid shows no category without a type.
          context.ExecuteNonQuery("delete from paramdivscale where param_div_id=48 and scale_C not in (select div_1 from " + _table+ ")");
          // Holds one SELECT per val_1 value from 1 to 5, each tagging its rows with a fixed label
          // in BTZL. Rows whose val_1 is outside 1 to 5 are never shown, and UNION drops exact
          // duplicates.
          String sql = @"SELECT ParamDivScale.param_div_id, '事业物价性补贴' as BTZL,{0}.val_1, ParamDivScale.scale_sort, ParamDivScale.scale_C, ParamDivScale.scale_N, ParamDivScale.scale_disp " + 
                        @"FROM {0} INNER JOIN ParamDivScale ON {0}.div_1 = ParamDivScale.scale_C " + 
                        @"WHERE (ParamDivScale.param_div_id = 48 and {0}.val_1 = 1) " + 
                        @"UNION " +
                        @"SELECT ParamDivScale.param_div_id, '事业福利性补贴'AS BTZL,{0}.val_1, ParamDivScale.scale_sort, ParamDivScale.scale_C, ParamDivScale.scale_N, ParamDivScale.scale_disp " +
                        @"FROM {0} INNER JOIN ParamDivScale ON {0}.div_1 = ParamDivScale.scale_C " +
                        @"WHERE (ParamDivScale.param_div_id = 48 and {0}.val_1 = 2) " +
                        "UNION " +
                        @"SELECT ParamDivScale.param_div_id, '事业岗位性补贴'AS BTZL,{0}.val_1, ParamDivScale.scale_sort, ParamDivScale.scale_C, ParamDivScale.scale_N, ParamDivScale.scale_disp " +
                        @"FROM {0} INNER JOIN ParamDivScale ON {0}.div_1 = ParamDivScale.scale_C " +
                        @"WHERE (ParamDivScale.param_div_id = 48 and {0}.val_1 = 3) " +
                        "UNION " +
                        @"SELECT ParamDivScale.param_div_id, '事业奖金'AS BTZL,{0}.val_1, ParamDivScale.scale_sort, ParamDivScale.scale_C, ParamDivScale.scale_N, ParamDivScale.scale_disp " +
                        @"FROM {0} INNER JOIN ParamDivScale ON {0}.div_1 = ParamDivScale.scale_C " +
                        @"WHERE (ParamDivScale.param_div_id = 48 and {0}.val_1 = 4) " +
                        "UNION " +
                        @"SELECT ParamDivScale.param_div_id, '事业其他补贴'AS BTZL,{0}.val_1, ParamDivScale.scale_sort, ParamDivScale.scale_C, ParamDivScale.scale_N, ParamDivScale.scale_disp " +
                        @"FROM {0} INNER JOIN ParamDivScale ON {0}.div_1 = ParamDivScale.scale_C " +
                        @"WHERE (ParamDivScale.param_div_id = 48 and {0}.val_1 = 5) " +
                        "ORDER BY scale_sort";
          sql=string.Format(sql, _table);
          // The columns must keep the same order and count as the SELECT list, because GetValues
          // fills the array by position.
          DataTable dt=new System.Data.DataTable("ParamDivScale");
          dt.Columns.Add("param_div_id",typeof(int));
          dt.Columns.Add("BTZL",typeof(string));
          dt.Columns.Add("val_1",typeof(int));
          dt.Columns.Add("scale_sort",typeof(int));
          dt.Columns.Add("scale_C",typeof(string));
          dt.Columns.Add("scale_N",typeof(int));
          dt.Columns.Add("scale_disp",typeof(string));
          object[] values=new object[7];
          context.ExecuteReader(sql);
          while(context.Reader.Read())
          {
            // The same seven-slot array is refilled on each pass, and Rows.Add builds a new row
            // from its items.
            context.Reader.GetValues(values);
            dt.Rows.Add(values);
          }
          context.Reader.Close();
          PDSds = new DataSet();
          PDSds.Tables.Add(dt);
          // Keeps the loaded data for postbacks, so grid commands work on it without querying
          // again.
          this.ViewState["PDSds"] = PDSds;
          DataBind(this.PDSds);
				}
				else 
				{
					PDSds=(DataSet)ViewState["PDSds"];
				}
		}
		
		protected override void OnInit(EventArgs e)
		{
      // Hooks Load and ItemCommand before base.OnInit, so both handlers exist before the page
      // raises those events.
      InitializeComponent();
			base.OnInit(e);
		}
		
		private void InitializeComponent()
		{ 
      this.dgrItems.ItemCommand+=new DataGridCommandEventHandler(dgrItems_ItemCommand);	
      this.Load += new System.EventHandler(this.Page_Load);
		}

    /// <summary>
    /// Dispatches by command name. ViewState["Kind"] records whether the row in edit mode came from
    /// "Edit" or from BtnAdd_Click, and the "OK" branch reads it.
    /// </summary>
    private void dgrItems_ItemCommand(object source, DataGridCommandEventArgs e)
		{
      PDSds=(DataSet)ViewState["PDSds"];
      #region 
			switch(e.CommandName)
			{
				case "Edit":
					this.ViewState["Kind"] = "Edit";
					dgrItems.EditItemIndex=e.Item.ItemIndex;
					// Builds the client id of the edited row's text box from the edit index plus
					// 2; for example, index 0 targets dgrItems__ctl2_txtText.
					this.RegisterStartupScript("Focus:dgrItems__ctl" , "<script>Form1.dgrItems__ctl" + ( this.dgrItems.EditItemIndex + 2 ) + "_txtText.focus();</script>");
					this.DataBind(this.PDSds);
					break;
				case "OK":
          #region 保存
					{
						// Null when neither Edit nor Add set it; then neither save branch runs,
						// but edit mode is still cleared below.
						string kind = (string)ViewState["Kind"];
						// The label chosen in the row's drop-down becomes BTZL, and the switch
						// below maps it back to val_1.
						string scale= ((DropDownList)dgrItems.Items[dgrItems.EditItemIndex].FindControl("DdlBTZL")).SelectedValue;
						string scale_disp = ((TextBox)dgrItems.Items[dgrItems.EditItemIndex].FindControl("txtText")).Text;
						int val_1=0;
						// An unmatched label leaves val_1 at 0. Such a row matches none of the
						// five SELECTs, so it disappears from the grid on the next first load.
						switch(scale)
						{
							case "事业物价性补贴":
								val_1=1;
								break;
							case "事业福利性补贴":
								val_1=2;
								break;
							case "事业岗位性补贴":
								val_1=3;
								break;
							case "事业奖金":
								val_1=4;
								break;
							case "事业其他补贴":
								val_1=5;
								break;
						}
            #region 添加
						// The blank row that BtnAdd_Click showed was removed from the table after
						// binding, so a complete row is built and appended here.
						if(kind == "Add")
						{
							//取得当前Scale_C,scale_N 最大值+1
							string Scale_c = (Int32.Parse(this.GetMaxScale_C())+1).ToString();
							int Scale_N = Int32.Parse(Scale_c);
							// Get Max Sort And Max scale_c+1
							int Sort = GetMaxSort() + 1;
							object[] values = new object[]
              {48,	scale,	val_1, Sort, Scale_c, Scale_N, scale_disp};
							// Must be appended just before Save_Add, which always reads the
							// table's last row.
							this.PDSds.Tables["ParamDivScale"].Rows.Add(values);
							this.Save_Add();
						}
            #endregion
            #region 修改
						if(kind=="Edit")
						{
							// Uses the grid item index as the table row index, which relies on
							// grid items lining up one to one with table rows.
							string temp_c=this.PDSds.Tables["ParamDivScale"].Rows[e.Item.ItemIndex][this.PDSds.Tables["ParamDivScale"].Columns["scale_C"]].ToString();
							int temp=Int32.Parse(temp_c);
							// Resets scale_N to the integer value of scale_C, because Save_Edit
							// matches the database row by scale_N.
							this.PDSds.Tables["ParamDivScale"].Rows[e.Item.ItemIndex][this.PDSds.Tables["ParamDivScale"].Columns["scale_N"]] = temp;
							this.PDSds.Tables["ParamDivScale"].Rows[e.Item.ItemIndex][this.PDSds.Tables["ParamDivScale"].Columns["BTZL"]] = scale.ToString();
							this.PDSds.Tables["ParamDivScale"].Rows[e.Item.ItemIndex][this.PDSds.Tables["ParamDivScale"].Columns["val_1"]] = val_1;
							this.PDSds.Tables["ParamDivScale"].Rows[e.Item.ItemIndex][this.PDSds.Tables["ParamDivScale"].Columns["scale_disp"]] = scale_disp.ToString();
							// Save_Edit reads the just-updated row back by the same index.
							this.Save_Edit(e.Item.ItemIndex);
						}
            #endregion
						// Clears the mode, leaves edit mode, rebinds, and stores the changed
						// DataSet so the next postback sees it.
						this.ViewState.Remove("Kind");
						dgrItems.EditItemIndex=-1;
						DataBind(PDSds);
						this.ViewState["PDSds"] = PDSds;
					}
          #endregion
					break;
				// The command name is compared exactly as spelled here. The DataSet is not stored
				// again because nothing in it changed.
				case "Cancle":
          #region 取消
						this.ViewState.Remove("Kind");
						dgrItems.EditItemIndex=-1;
						DataBind(PDSds);
            #endregion
					break;
				case "Delete":
          #region 删除
						this.ViewState.Remove("Kind");
						// The database delete runs first. When Save_Delete returns false after an
						// exception, the method returns and the row stays in the grid.
						if(e.Item.ItemIndex>-1)
						{
							bool result=this.Save_Delete(e.Item.ItemIndex);
							if(!result)
							{
								return;
							}
						}
						// Removes the row by the same grid index, then stores the DataSet so later
						// indexes line up with the shortened table.
						this.PDSds.Tables["ParamDivScale"].Rows.RemoveAt(e.Item.ItemIndex);
						dgrItems.EditItemIndex=-1;
						DataBind(PDSds);
						this.ViewState["PDSds"] = PDSds;
            #endregion
					break;
        case "EditNaru":
            #region 参数细化
					 // Passes the row's BTZL, scale_C and scale_disp to the next page through
					 // Session. Response.Redirect with one argument ends the response, so
					 // execution does not continue past it.
					 if(e.Item.ItemIndex>-1)
					 {
						 DataRow myrow=this.PDSds.Tables["ParamDivScale"].Rows[e.Item.ItemIndex];
						 Session["BTZL"]=myrow["BTZL"];
						 Session["scale_C"] = myrow["scale_C"];
						 Session["scale_disp"] = myrow["scale_disp"];
						 Response.Redirect("SYBTNaRuEditForm.aspx");
					 }
            #endregion
          break;
			}
      #endregion
		}
    /// <summary>
    /// Binds the grid to the whole DataSet; with no DataMember set, the grid uses its first and
    /// only table.
    /// </summary>
    private void DataBind(System.Data.DataSet ds)
		{
			dgrItems.DataSource=ds;
			dgrItems.DataBind();
		}

    #region 修改参数
    /// <summary>
    /// Writes an edited row in two steps: it updates scale_disp in ParamDivScale, matched by
    /// param_div_id and scale_N, then updates val_1 in the parameter 70 table, matched by div_1
    /// equal to scale_C.
    /// </summary>
    private void Save_Edit(int rowid)
		{
			DataRow myrow=this.PDSds.Tables["ParamDivScale"].Rows[rowid];
			int param_div_id=Int32.Parse(myrow["param_div_id"].ToString());
			int val_1=Int32.Parse(myrow["val_1"].ToString());
			string scale_C=myrow["scale_C"].ToString().Replace("'", "''");
			int scale_N=Int32.Parse(myrow["scale_N"].ToString());
			string scale_disp=myrow["scale_disp"].ToString();
      #region 参数表修改
			string sql="UPDATE ParamDivScale SET scale_disp = '{0}' WHERE (param_div_id = {1}) AND (scale_N = {2})";
			// Single quotes in the text are doubled so they stay inside the SQL string literal.
			sql=string.Format(sql,scale_disp.Replace("'", "''"),param_div_id,scale_N);
			WebContext context= new WebContext(this);
			int result=context.ExecuteNonQuery(sql);
			// 工资参数 事业补贴设置
			string _table = GetLatestParamTable(70);
			sql="UPDATE {0} SET val_1 ={1} WHERE (div_1 = '{2}')";
			sql=string.Format(sql,_table,val_1,scale_C);
			result+=context.ExecuteNonQuery(sql);
      #endregion

			// The result sums the affected rows of both updates, so the message appears if either
			// statement changed a row.
			if(result>0)
      {
				Dialog=new WebCommonDialog(this.Page);
				Dialog.ShowMessage("保存参数表成功！");
			}
		}
    #endregion

    #region 添加新项目
    /// <summary>
    /// Shows an empty edit row at the end of the grid by adding a placeholder row, binding, and
    /// then removing the row again, which leaves the table as it was. The placeholder's scale_N
    /// holds the current maximum while its scale_C holds maximum plus one; the "OK" branch
    /// recomputes both.
    /// </summary>
    private void BtnAdd_Click(object sender, System.EventArgs e)
		{
			this.ViewState["Kind"] = "Add";
			// Get Max Sort And Max scale_c+1
			int Sort = GetMaxSort();
      string Scale_c=GetMaxScale_C();
      int Scale_N=Int32.Parse(Scale_c.ToString());
			object[] values = new object[]
			  {48,	"",	0, Sort+1, (Int32.Parse(Scale_c)+1).ToString(), Scale_N, ""};
			this.PDSds.Tables["ParamDivScale"].Rows.Add(values);
			this.dgrItems.EditItemIndex = this.PDSds.Tables["ParamDivScale"].Rows.Count - 1;
			DataBind(this.PDSds);
			// Rows.Count + 1 equals the new row's index plus 2, the same offset the Edit command
			// uses for focus.
			this.RegisterStartupScript("Focus:dgrItems__ctl" , "<script>Form1.dgrItems__ctl" + ( this.PDSds.Tables["ParamDivScale"].Rows.Count + 1 ) + "_txtText.focus();</script>");
			this.PDSds.Tables["ParamDivScale"].Rows.RemoveAt(this.PDSds.Tables["ParamDivScale"].Rows.Count - 1);

    }
    /// <summary>
    /// Returns 0 when no rows exist under 48, so the first added row gets sort 1.
    /// </summary>
    private int GetMaxSort()
		{
			string sql= "SELECT MAX(scale_sort) FROM ParamDivScale WHERE (param_div_id = 48)";
			WebContext context= new WebContext(this);
			object result = context.ExecuteScalar(sql);
			if (result == null || result is DBNull)
			{
				return 0;
			}
			int max=Int32.Parse(result.ToString());
			return max;
		}
		/// <summary>
		/// 取得最大编号
		/// </summary>
		/// <returns></returns>
		private string GetMaxScale_C()
		{
			// Casts to a number before taking MAX, so "10" ranks above "9". It returns "0" when
			// there are no rows, so the first code becomes "1".
			string sql= "SELECT MAX(cast(scale_C as signed)) FROM ParamDivScale WHERE (param_div_id = 48)";
			WebContext context= new WebContext(this);
			object result = context.ExecuteScalar(sql);
			if (result == null || result is DBNull)
			{
        return "0";
			}
      string max=result.ToString();
			return max;
		}
    #endregion

    #region 保存新添加的条目 
		/// <summary>
		/// Inserts the table's last row into ParamDivScale with today's working date and the
		/// constant end date in expression values 3 and 4. It then adds the type row to the
		/// parameter 70 table and 16 zero-valued rows to each of the tables for parameters 64, 65
		/// and 68.
		/// </summary>
		public void Save_Add()
		{
			WebContext context = new WebContext(this);
			DataRow myrow=this.PDSds.Tables["ParamDivScale"].Rows[this.PDSds.Tables["ParamDivScale"].Rows.Count-1];
			int param_div_id=Int32.Parse(myrow["param_div_id"].ToString());
			int val_1=Int32.Parse(myrow["val_1"].ToString());
			int scale_sort=Int32.Parse(myrow["scale_sort"].ToString());
			string scale_C=myrow["scale_C"].ToString().Replace("'", "''");
			int scale_N=Int32.Parse(myrow["scale_N"].ToString());
			string scale_disp=myrow["scale_disp"].ToString();
			// 生效日期
			string bgn_date=DateFormat.Format(TimeController.CurrentDate(context),"yyyy-MM-dd");
			// 失效日期
			string end_date="9999-12-31";
      #region 参数表 ParamDivScale
			string sql="INSERT INTO ParamDivScale (param_div_id, scale_sort, scale_C, scale_N, scale_disp, param_expression_value1,param_expression_value2,param_expression_value3,param_expression_value4) VALUES ({0}, {1}, '{2}', {3}, '{4}', 0, 0,'{5}','{6}')";
			sql=string.Format(sql,param_div_id,scale_sort,scale_C,scale_N,scale_disp.Replace("'", "''"),bgn_date,end_date);
			int result=context.ExecuteNonQuery(sql);
      #endregion
			// 工资参数 事业补贴设置
			string _table = GetLatestParamTable(70);
			sql="INSERT INTO {0} (div_1, val_1, val_2, val_3) VALUES ('{1}', {2}, '{3}', '{4}')";
			sql=string.Format(sql,_table,scale_C,val_1,bgn_date,end_date);
			result+=context.ExecuteNonQuery(sql);

			// 工资参数 单位类型表
			string _tableDT = GetLatestParamTable(64);
			// div_1 runs from 1 to 16; for scale_C "13" this inserts (1,'13',0) through
			// (16,'13',0).
			for(int i=1;i<=16;i++)
			{
			sql="INSERT INTO {0} (div_1, div_2, val_1) VALUES ({1}, '{2}', {3})";
			sql=string.Format(sql,_tableDT,i,scale_C,0);
			result+=context.ExecuteNonQuery(sql);
			}

			// 工资参数 事业奖励表
			string _tableCA = GetLatestParamTable(65);
			for(int i=1;i<=16;i++)
			{
				sql="INSERT INTO {0} (div_1, div_2, val_1) VALUES ({1}, '{2}', {3})";
				sql=string.Format(sql,_tableCA,i,scale_C,0);
				result+=context.ExecuteNonQuery(sql);
			}

			// 工资参数 补贴年功资
			string _tableAge = GetLatestParamTable(68);
			for(int i=1;i<=16;i++)
			{
				sql="INSERT INTO {0} (div_1, div_2, val_1) VALUES ({1}, '{2}', {3})";
				sql=string.Format(sql,_tableAge,i,scale_C,0);
				result+=context.ExecuteNonQuery(sql);
			}
			// The result sums the rows affected by all 50 inserts; the message appears if any of
			// them succeeded.
			if(result>0)
			{
				Dialog=new WebCommonDialog(this.Page);
				Dialog.ShowMessage("保存参数表成功！");
			}
		}
    #endregion

    #region 删除条目
    /// <summary>
    /// Deletes the ParamDivScale row by param_div_id and scale_sort, not by scale_C. It then
    /// deletes rows keyed by scale_C: by div_1 in the tables for parameters 70, 19, 155, 38 and 40,
    /// and by div_2 in those for 64, 65 and 68.
    /// </summary>
    private bool Save_Delete(int rowid)
		{
			Dialog=new WebCommonDialog(this.Page);
			WebContext context = new WebContext(this);
      try
      {
        DataRow myrow = this.PDSds.Tables["ParamDivScale"].Rows[rowid];
        int param_div_id = Int32.Parse(myrow["param_div_id"].ToString());
        int scale_sort = Int32.Parse(myrow["scale_sort"].ToString());
        string scale_C = myrow["scale_C"].ToString().Replace("'", "''");
        #region 参数表 ParamDivScale
        string sql = "DELETE FROM ParamDivScale WHERE (param_div_id = {0}) AND (scale_sort = {1})";
        sql = string.Format(sql, param_div_id, scale_sort);
        int result = context.ExecuteNonQuery(sql);
        #endregion
        // 工资参数 事业补贴设置
        string _table = GetLatestParamTable(70);
        sql = "DELETE FROM {0} WHERE (div_1 = '{1}')";
        sql = string.Format(sql, _table, scale_C);
        result += context.ExecuteNonQuery(sql);

        // 工资参数 单位类型表
        string _tableDT = GetLatestParamTable(64);
        sql = "DELETE FROM {0} WHERE (div_2 = '{1}')";
        sql = string.Format(sql, _tableDT, scale_C);
        result += context.ExecuteNonQuery(sql);

        // 工资参数 事业奖励表
        string _tableCA = GetLatestParamTable(65);
        sql = "DELETE FROM {0} WHERE (div_2 = '{1}')";
        sql = string.Format(sql, _tableCA, scale_C);
        result += context.ExecuteNonQuery(sql);

        // 工资参数 补贴年功资
        string _tableAge = GetLatestParamTable(68);
        sql = "DELETE FROM {0} WHERE (div_2 = '{1}')";
        sql = string.Format(sql, _tableAge, scale_C);
        result += context.ExecuteNonQuery(sql);

        // 工资参数 管理人员补贴标准
        string _tableZZGL = GetLatestParamTable(19);
        sql = "DELETE FROM {0} WHERE (div_1 = '{1}')";
        sql = string.Format(sql, _tableZZGL, scale_C);
        result += context.ExecuteNonQuery(sql);

        // 工资参数 专业技术人员补贴标准
        string _tableZYJS = GetLatestParamTable(155);
        sql = "DELETE FROM {0} WHERE (div_1 = '{1}')";
        sql = string.Format(sql, _tableZYJS, scale_C);
        result += context.ExecuteNonQuery(sql);

        // 工资参数 技术工人补贴标准
        string _tableTechJJ = GetLatestParamTable(38);
        sql = "DELETE FROM {0} WHERE (div_1 = '{1}')";
        sql = string.Format(sql, _tableTechJJ, scale_C);
        result += context.ExecuteNonQuery(sql);

        // 工资参数 普通工人工资补贴标准
        string _tableBJ = GetLatestParamTable(40);
        sql = "DELETE FROM {0} WHERE (div_1 = '{1}')";
        sql = string.Format(sql, _tableBJ, scale_C);
        result += context.ExecuteNonQuery(sql);

        if (result > 0)
        {
          Dialog.ShowMessage("删除成功！");
        }
      }
      catch (Exception ex)
      {
        // Shows the full exception text and returns false, so the caller keeps the row. Statements
        // that ran before the exception are not undone here.
        Dialog.ShowMessage("出现错误" + ex.ToString());
        return false;
      }
      return true;
		}
    /// <summary>
    /// Returns the instance table name of the parameter's version whose end_date and disable_date
    /// both equal the constant end date. When no row matches and the scalar comes back null, the
    /// ToString call throws.
    /// </summary>
    private string GetLatestParamTable(int paramid)
    {
			WebContext context= new WebContext(this);
      string sql = "SELECT instance_table FROM ParameterInstance WHERE (parameter_id = {0}) AND (end_date = '9999-12-31') AND (disable_date = '9999-12-31')";
			sql=string.Format(sql,paramid);
      object result=context.ExecuteScalar(sql);
      string _table=result.ToString();
      return _table;
    }
    #endregion

    #region 更新数据库变更脚本
    
    /// <summary>
    /// Regenerates the SQL script first, then builds an exchange file at a new GUID-named temp
    /// path. The file lists the eight standard tables, by parameter id, and one database-change
    /// entry, and the comment is stamped with the working date, today and the user's real name.
    /// </summary>
    private void BtnSave_Click(object sender, System.EventArgs e)
		{
      NewDataBaseChangeEntity();

			Dialog = new WebCommonDialog(this.Page);
			WebContext context = new WebContext(this.Page);
      string f = Salary.SystemFramework.ApplicationConfiguration.ApplicationFilePath
        + "\\Temp\\" + Guid.NewGuid().ToString() + ".exchange";

      Salary.Feedback.Exchange exchange = Salary.Feedback.Exchange.GetBlank(f);
      exchange.AddEntity("标准表", "70", "事业各种补贴所属类型和时效");
      exchange.AddEntity("标准表", "64", "事业纳入应发合计各种补贴表");
      exchange.AddEntity("标准表", "65", "事业纳入养老金补贴表");
      exchange.AddEntity("标准表", "68", "事业纳入公积金补贴表");
      exchange.AddEntity("标准表", "19", "事业管理人员补贴标准");
      exchange.AddEntity("标准表", "155", "06事业专业技术人员补贴标准");
      exchange.AddEntity("标准表", "38", "事业技术工人补贴标准");
      exchange.AddEntity("标准表", "40", "事业普通工人补贴标准");
      exchange.AddEntity("数据库变更", "事业单位补贴设置", "事业单位补贴设置");
      Salary.Feedback.DTOComment commt = exchange.GetComment();
      commt.WorkingDate = TimeController.CurrentDate(context);
      commt.BuildDate = DateTime.Today;
      commt.Builder = context.Logon.RealName;
      exchange.SetComment(commt);
      exchange.Generate(context);
      // ErrorMessage is a string array here; when it is empty, the FileInfo goes into Session and
      // the browser is sent to the download page with DeleteFile=yes.
      if (exchange.ErrorMessage.Length == 0)
      {
        System.IO.FileInfo fif = new System.IO.FileInfo(f);
        this.Session["FileInfo"] = fif;
        string s1 = DateFormat.Format(TimeController.CurrentDate(context), "yyyy-MM-dd") + ".exchange";
        // Passing false keeps the rest of the request running instead of ending the response at
        // once.
        this.Response.Redirect(this.Request.ApplicationPath.TrimEnd('/') + "/Common/FileDownload.aspx?FileName=事业补贴"+s1 + "&DeleteFile=yes", false);
      }
      else
      {
        Dialog.ShowMessage("发生如下错误\r\n" + string.Join("\r\n", exchange.ErrorMessage));
      }
		}

    private void BtnEditGL_Click(object sender, System.EventArgs e)
    {

      // Writes a script into the response that opens the parameter 19 data page as an 800 by 600
      // modal dialog; the next three handlers do the same for parameters 155, 38 and 40.
      string url = System.Web.HttpRuntime.AppDomainAppVirtualPath.TrimEnd('/');
      url=url+"/rule/Param/ParamData.aspx?param_id=19";
      Response.Write("<script language=javascript>window.showModalDialog('" + url +("&notmastered=yes','','edge:" + " Sunken;scroll:Yes; center: Yes; help: No; resizable: Yes; status: No;;dialogWidth:800px;dialogHeight:600px');"));
      Response.Write("</script>");
    }

    private void BtnEditZY_Click(object sender, System.EventArgs e)
    {
      string url = System.Web.HttpRuntime.AppDomainAppVirtualPath.TrimEnd('/');
      url = url + "/rule/Param/ParamData.aspx?param_id=155";
      Response.Write("<script language=javascript>window.showModalDialog('" + url + ("&notmastered=yes','','edge:" + " Sunken;scroll:Yes; center: Yes; help: No; resizable: Yes; status: No;dialogWidth:800px;dialogHeight:600px');"));
      Response.Write("</script>");
    }

    private void BtnEditJG_Click(object sender, System.EventArgs e)
    {
      string url = System.Web.HttpRuntime.AppDomainAppVirtualPath.TrimEnd('/');
      url = url + "/rule/Param/ParamData.aspx?param_id=38";
      Response.Write("<script language=javascript>window.showModalDialog('" + url + ("&notmastered=yes','','edge:" + " Sunken;scroll:Yes; center: Yes; help: No; resizable: Yes; status: No;;dialogWidth:800px;dialogHeight:600px');"));
      Response.Write("</script>");
    }

    private void BtnEditPG_Click(object sender, System.EventArgs e)
    {
      string url = System.Web.HttpRuntime.AppDomainAppVirtualPath.TrimEnd('/');
      url = url + "/rule/Param/ParamData.aspx?param_id=40";
      Response.Write("<script language=javascript>window.showModalDialog('" + url + ("&notmastered=yes','','edge:" + " Sunken;scroll:Yes; center: Yes; help: No; resizable: Yes; status: No;;dialogWidth:800px;dialogHeight:600px');"));
      Response.Write("</script>");
    }

    private void BtnEditDept_Click(object sender, System.EventArgs e)
    {
      Response.Redirect("SYBTDeptEditForm.aspx");
    }
    /// <summary>
    /// Reads dun06 and the department code for departments whose DepartmentUnfix row starts on the
    /// current working date, limited by the TimeScope time and version clauses. Each non-null dun06
    /// becomes an UPDATE statement, and all statements are written to a file in the database-change
    /// resource folder, each followed by ";\r\n".
    /// </summary>
    private void NewDataBaseChangeEntity()
    {
      System.Collections.ArrayList array = new System.Collections.ArrayList();
      Salary.Common.Context.WebContext context= new WebContext(Page);
      // 当前日期
      string _dateTime=DateFormat.Format(Salary.Common.Time.TimeController.CurrentDate(context),"yyyy-MM-dd");
      Salary.Common.Time.TimeScope scope=new TimeScope(context);
      string sql="SELECT DepartmentUnfix.dun06, DepartmentFix.dfc00 FROM DepartmentUnfix LEFT OUTER JOIN DepartmentFix ON DepartmentUnfix.dept_id = DepartmentFix.dept_id WHERE (DepartmentUnfix.bgn_date = '{0}') and "
          +scope.TableTimeString("DepartmentFix",context)
          +" and "
          +scope.TableVersionString("DepartmentFix",context)
          +" and "
          +scope.TableVersionString("DepartmentUnFix", context);

      sql = string.Format(sql,_dateTime);
      context.ExecuteReader(sql);
      while(context.Reader.Read())
      {
        string sql1="UPDATE DepartmentUnFix SET dun06={0} WHERE bgn_date='{1}' AND dept_id IN (SELECT dept_id FROM departmentfix WHERE dfc00='{2}')";
        // Rows with a null dun06 produce no statement. When no statement is produced, the file is
        // still created, with zero bytes.
        if (!context.Reader.IsDBNull(0))
        {
          string dun06 = context.Reader.GetInt32(0).ToString();
          string dept_code = context.Reader.GetString(1).Trim();
          sql1 = string.Format(sql1, dun06, _dateTime, dept_code);
          array.Add(sql1);
        }
      }
      string file="事业单位补贴设置.sql";
      string fileName = Salary.SystemFramework.ApplicationConfiguration.GetResourceFileName("数据库变更") + "\\" + file;
      // Deletes an existing file first, so the script holds only the statements from this run.
      if (System.IO.File.Exists(fileName))
      {
        System.IO.File.Delete(fileName);
      }
      using (System.IO.FileStream fs = System.IO.File.Create(fileName, 1024))
      {
        for (int i = 0; i < array.Count; i++)
        {
          AddText(fs, array[i].ToString());
          AddText(fs, ";\r\n");
        }
      }
    }
    private static void AddText(System.IO.FileStream fs, string value)
    {
      // GetBytes never emits the byte order mark, so the file is written as UTF-8 without one even
      // though the constructor flag asks for it.
      System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding(true);
      byte[] info =encoding.GetBytes(value);
      fs.Write(info, 0, info.Length);
    }
    #endregion  
	}
}
