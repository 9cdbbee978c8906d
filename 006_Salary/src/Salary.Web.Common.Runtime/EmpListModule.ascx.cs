/*
 * A user control that lists employee names in pages of 100. SetRuntimeInfo stores a clone of the
 * query settings in ViewState and, when they resolve to exactly one department, fills DDLSectin
 * with that department's sections. OnPreRender runs the query from fromPos, binds DLName and gives
 * each item a client script built from ItemClientScript. The Prev and Next buttons move fromPos by
 * 100. Clicking a name reruns the same query to find its emp_id, sets SelectedEmpID and raises
 * SelectOK. The list's scroll offset round-trips through the GridScroll hidden field.
 */
using System;
using System.Data;
using System.Globalization;
using System.Data.SqlTypes;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Fetch.WebControls;
using Fetch.Common;
using Salary.UIP;
using Jordao.MasterPages;
using Microsoft.ApplicationBlocks.UIProcess;
using Salary.Query;
using Salary.DataAccess;
using Salary.Common.Context;

namespace Salary.Web.Common.Runtime
{
	/// <summary>
	///		EmpListModule 的摘要说明。
	/// </summary>
	public class EmpListModule : System.Web.UI.UserControl , ILeftControl
	{
		protected System.Web.UI.WebControls.DataList DLName;
		protected Fetch.WebControls.TextButton BtnPre;
		protected Fetch.WebControls.TextButton BtnNext;
		protected System.Web.UI.WebControls.Panel PnlMain;
		protected System.Web.UI.WebControls.DropDownList DDLSectin;
		protected System.Web.UI.WebControls.Label LblTitle;
		protected System.Web.UI.HtmlControls.HtmlInputHidden GridScroll;
	
		#region //From Table
		/// <summary>
		/// Zero-based offset of the first listed row, kept in ViewState, and 0 when never set. It
		/// only ever changes in steps of 100 or is reset to 0.
		/// </summary>
		private int fromPos
		{
			get
			{
				object obj = ViewState["fromPos"];
				if (obj == null) return 0;
				return (int) obj;
			}
			set
			{
				ViewState["fromPos"] = value;
			}
		}
		#endregion 
		/// <summary>
		/// A format string given {0} as the employee id and {1} as the name for each listed row.
		/// </summary>
		public string ItemClientScript ="";

		public int SelectedEmpID=0;

		/// <summary>
		/// Returns the stored RuntimeInfo, or a new one built from a WebContext when none is
		/// stored. The new one is not saved, so a change only persists when assigned back through
		/// the setter.
		/// </summary>
		private RuntimeInfo Info
		{
			get
			{
				object obj = ViewState["RuntimeInfo"];
				if (obj != null) return (RuntimeInfo) ViewState["RuntimeInfo"];

				return new RuntimeInfo(new WebContext(this.Page));
			}
			set
			{
				ViewState["RuntimeInfo"] = value;
			}
		}

		/// <summary>
		/// Handlers are attached on every load, because the delegate list is not kept across
		/// requests. Load runs before postback events, so the handlers are in place before those
		/// events fire.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			this.DDLSectin.SelectedIndexChanged += new System.EventHandler(this.DDLSectin_SelectedIndexChanged);
			this.BtnNext.Click += new System.EventHandler(this.BtnNext_Click);
			this.BtnPre.Click += new System.EventHandler(this.BtnPre_Click);
			this.DLName.ItemCommand += new DataListCommandEventHandler(DLName_ItemCommand);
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


		#region ILeftControl 成员

		public void SetRuntimeInfo(RuntimeInfo info)
		{
			WebContext context = new WebContext(this.Page);

			// A clone is stored, so later changes to the caller's object do not reach this
			// control's state.
			ViewState["RuntimeInfo"] = info.Clone();

			int[][] Depts =info.QuickIDs(Salary.Common.Field.DataTable._DepartmentFix, context);
			// With exactly one department, the section drop-down replaces the title label. With
			// zero or several departments, the title is shown and the drop-down is hidden.
			if (Depts.Length==1)
			{
				this.LblTitle.Visible=false;
				this.DDLSectin.Visible=true;
				this.DDLSectin.Items.Clear();
				int DeptID=Depts[0][0];
				SecDS secDS = SecDS.GenerateSecDS(DeptID,context);
				// The first entry, "全部", has value "0". Section entries follow in the order
				// QuickIDs returns them.
				ListItem ltm = new ListItem("全部","0");
				this.DDLSectin.Items.Add(ltm);
				int[][] Sec = info.QuickIDs(Salary.Common.Field.DataTable._Section, context);
				for (int i=0 ; i<Sec.Length;i++)
				{
					// Each section id from QuickIDs must exist in the department's section table,
					// because dr[0] is read without checking for a match.
					DataRow[] dr=secDS.Tables[0].Select("sec_id="+Sec[i][0]);
					ltm = new ListItem((string)dr[0][SecDS.FLD_NAME],dr[0][SecDS.FLD_ID].ToString());
					this.DDLSectin.Items.Add(ltm);
				}
				// Rereads the stored clone, sets its DeptID to the single department and writes it
				// back. This replaces the parameter, so the caller's object is not changed.
				info = this.Info;
				info.DeptID=DeptID;
				this.Info=info;
			}
			else
			{
				this.LblTitle.Visible=true;
				this.DDLSectin.Visible=false;
			}
		}


		/// <summary>
		/// OnPreRender runs after the click and selection handlers, so their fromPos and SecID
		/// changes are already in the query. Rows come sorted by emp_name, at most 100 at a time. A
		/// null result hides the list.
		/// </summary>
		protected override void OnPreRender(EventArgs e)
		{
			RuntimeInfo runtime = Info;
			WebContext context = new WebContext(this.Page);
			QueryResult result = QueryExecutor.BaseInfo(runtime, context, fromPos, 100, "emp_name");
			if (result!=null)
			{
				this.DLName.Visible=true;
				this.DLName.DataSource=result.DataMatrix;
				this.DLName.DataBind();
				for(int i=0;i<this.DLName.Items.Count;i++)
				{
					TextButton tb =(TextButton)this.DLName.Items[i].FindControl("TextButton1");
					// DLName items are matched to DataMatrix rows by position, so item i gets the
					// id and name of row i.
					tb.ClientScript=String.Format(this.ItemClientScript,
						result.DataMatrix.Rows[i]["Emp_id"],result.DataMatrix.Rows[i]["Emp_Name"]);
				}
			}
			else
			{
				this.DLName.Visible=false;
			}
			base.OnPreRender (e);

			
			// The scroll value is parsed with the invariant culture. An empty or unparsable value
			// becomes "0", so "12.5" stays 12.5 and "abc" becomes 0. The result is then written
			// into the startup script that sets GridDiv.scrollTop.
			string script =this.GridScroll.Value;		
			if (script ==""||script ==null) script ="0";
			double scrollTop;
			if (!Double.TryParse(script, NumberStyles.Float, CultureInfo.InvariantCulture, out scrollTop)) script ="0";
			else script = scrollTop.ToString(CultureInfo.InvariantCulture);
			Page.RegisterStartupScript("GridScroll","<script language=javascript>GridDiv.scrollTop="+script+";</script>");
		}


		/// <summary>
		/// Moves forward only when more rows exist. For example, with 250 rows, fromPos 100 moves
		/// to 200, but fromPos 200 stays because 300 is not below 250. A move also resets the
		/// scroll to the top.
		/// </summary>
		private void BtnNext_Click(object sender, System.EventArgs e)
		{
			RuntimeInfo   runtime = Info;
			WebContext context = new WebContext(this.Page);

			int retRows = QueryExecutor.BaseInfoCount(runtime, context);
			if (fromPos+100 < retRows)
			{
				fromPos+=100;
				this.GridScroll.Value="0";
			}
		}

		/// <summary>
		/// Moves back only when fromPos is at least 100, so the first page stays at 0.
		/// </summary>
		private void BtnPre_Click(object sender, System.EventArgs e)
		{
			RuntimeInfo   runtime = Info;
			WebContext context = new WebContext(this.Page);

			int retRows = QueryExecutor.BaseInfoCount(runtime, context);
			if (fromPos-100 >= 0)
			{
				fromPos-=100;
				this.GridScroll.Value="0";
			}
		}

		#endregion


		/// <summary>
		/// Reruns the same query at the current fromPos, so ItemIndex indexes the same rows that
		/// were rendered, provided the data has not changed since.
		/// </summary>
		private void DLName_ItemCommand(object source, DataListCommandEventArgs e)
		{
			RuntimeInfo   runtime = Info;
			WebContext context = new WebContext(this.Page);

			QueryResult result = QueryExecutor.BaseInfo(runtime, context, fromPos, 100, "emp_name");
	
			int idx = e.Item.ItemIndex;
			this.SelectedEmpID=(int)result.DataMatrix.Rows[idx]["emp_id"];
			OnSelectOK(null);
		}

		public event EventHandler SelectOK;

		/// <summary>
		/// Raised with null arguments from ItemCommand, and only when a handler is attached.
		/// </summary>
		protected virtual void OnSelectOK(EventArgs e) 
		{
			if (SelectOK != null) 
			{
				SelectOK(this, e);
			}
		}
		
		/// <summary>
		/// A new section choice is stored in the runtime info, and the list returns to the first
		/// page.
		/// </summary>
		private void DDLSectin_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			RuntimeInfo   runtime = Info;
			runtime = Info;
			runtime.SecID= int.Parse(this.DDLSectin.SelectedValue);
			Info=runtime;
			fromPos=0;
		}

	}
}
