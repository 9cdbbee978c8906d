/*
 * Loads rows from an Access comparison database in the temp directory into the application's four
 * T tables, then compares them. On the first request it resolves the runtime scope and gets
 * department code/name pairs from InputTTable.GetDWBMFromDeptID. It stores both in ViewState under
 * keys prefixed by LocalKey, and every request redisplays the department names from them. btnInput
 * clears the T tables and reloads them from data.mdb, filtered by department codes and month. It
 * then fills in employee ids and shows rows that could not be matched. btnCompare runs T_Compare
 * for each salary set and passes non-empty results to the Excel page through Session.
 */
using System;
using System.Security;
using System.Security.Permissions;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;


using Fetch.Common;
using Fetch.DatabaseAccess;

using Salary.DataAccess;
using Fetch.Report;
using Microsoft.ApplicationBlocks.UIProcess;
using Salary.Common;
using Salary.Common.Context;
using Salary.Query;
using Salary.Web.Common;
using Salary.UIP;

namespace Salary.Web.Special.TFGZ
{
	/// <summary>
	/// Summary description for InputTData.
	/// </summary>
	public class InputTData : Salary.UIP.WebViewBase
	{
		#region 成员
		protected System.Web.UI.WebControls.Label lblDept;
		protected Fetch.WebControls.TextButton btnInput;
		protected System.Web.UI.WebControls.Label lblText;
		protected Fetch.WebControls.TextButton btnCompare;
		protected Fetch.WebControls.TextButton btnCancel;
		private WebCommonDialog Dialog;
		protected BackgroundTaskMonitor BackgroundTaskMonitor1;

		private RuntimeInfo info;
		private WebContext context;
		private DataSet ds;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.WebControls.Label lblText1;
		protected System.Web.UI.WebControls.DataGrid DataGrid;

		#endregion

		private InputTTable itt;

		/// <summary>
		/// Fixed prefix for the ViewState keys "Info", "dw" and "ttable" used by this page.
		/// </summary>
		public string LocalKey
		{
			get
			{
				return "00338aa0-9d8c-4e2a-ac77-c5acd8faf9b6";
			}
		}

		/// <summary>
		/// The temp path is joined directly to fileName to form the file path checked and opened
		/// below.
		/// </summary>
		private string dir=System.IO.Path.GetTempPath();
		private string fileName="data.mdb";
		/// <summary>
		/// These names must match the cases handled in InputTTable.UpdateEmpid and
		/// ShowUnmatchingEmp.
		/// </summary>
		public string[] TTable=new string[]{"T101","TCGZ1","T103","TCLTGZ1"} ;


		private void Page_Load(object sender, System.EventArgs e)
		{
			lblText.Text="请将比较数据库文件拷贝到 "+dir+" 目录下！并将文件名重命名为 "+fileName+" ！";

			Dialog=new WebCommonDialog(this.Page);
			context=new WebContext(this.Page);
			itt = new InputTTable();
			if (!IsPostBack)
			{
				info=GetRuntimeInfo();
				if (info==null)
				{
					info = new RuntimeInfo(GetArguments(),context);
					// A scope whose clause is empty counts as no scope, so the message below is
					// shown instead.
					if(info.Clause(context)=="")
						info=null;
				}

				if (info==null)
				{
					Dialog.ShowMessage("指定范围内没有符合条件的数据。");
					return;
				}

				// Fields do not survive postbacks, so the scope is kept in ViewState for the
				// button handlers.
				ViewState[LocalKey+"Info"]=info;

				ArrayList al=new ArrayList();
				// The list alternates code and name, e.g. ["01","A","02","B"]; odd indices are
				// names, so the label becomes "A,B".
				al=itt.GetDWBMFromDeptID (info,context);
				string s="";
				if(al.Count>0)
				{
					for(int i=1;i<al.Count;i+=2)
					{
						if(i!=1)s+=",";
						s+=al[i].ToString();
					}
				}
				lblDept.Text=s;
				ViewState[LocalKey+"dw"]=al;
			}
			else
			{
				// Postbacks rebuild the same text from the stored list. If the list is missing,
				// the label is left as is.
				ArrayList al=(ArrayList)ViewState[LocalKey+"dw"];
				string s="";
				if(al==null)
					return ;
				for( int i=1 ; i<al.Count ; i+=2 )
				{
					if( i!=1 )
						s+=",";
					s+=al[i].ToString();
				}
				lblDept.Text=s;
			}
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
			this.btnInput.Click += new System.EventHandler(this.btnInput_Click);
			this.btnCompare.Click += new System.EventHandler(this.btnCompare_Click);
			this.btnCancel.Click +=new EventHandler(this.btnCancel_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void btnInput_Click(object sender, System.EventArgs e)
		{
			// The file is checked before the T tables are cleared, so a missing file leaves their
			// contents untouched.
			if(!System.IO.File.Exists(dir+fileName))
			{
				Dialog.ShowMessage(dir+"目录下未找到 "+fileName+" 文件！");
				return;
			}

			info=(RuntimeInfo)ViewState[LocalKey+"Info"];
			ArrayList dwbms=(ArrayList)ViewState[LocalKey+"dw"];
			if(dwbms==null)return ;

			for(int i=0;i<TTable.Length;i++)
				itt.ClearTTable(TTable[i],context);

			ArrayList al=new ArrayList();
			// Even indices of the pair list are department codes, which feed the IN filter of
			// FillDsFromSrc.
			for(int i=0;i<dwbms.Count;i+=2)
			al.Add(dwbms[i]);


			// The first day of the scope's starting month is the month value the source rows are
			// filtered on.
			DateTime worktime=Fetch.Common.PowerTools.FirstDayOfMonth(info.Time.FromDate);
			ds=new DataSet();
			DB db=new DB("oleDb","Provider=Microsoft.Jet.OLEDB.4.0;Data source="+dir+fileName);
			itt.FillDsFromSrc(db,TTable,al,ds,worktime);


			itt.InsertToSQL (this.context,ds);

			ArrayList toInsert=new ArrayList();
			foreach(DataTable tb in ds.Tables)
			{
				toInsert.Add (tb.TableName);
			}
			ViewState[LocalKey+"ttable"]=toInsert;
			// Only tables named in TTable get employee ids mapped and unmatched rows collected.
			for(int i=0;i<ds.Tables.Count;i++)
			{
				for(int j=0;j<TTable.Length;j++)
				{
					if(TTable[j]==ds.Tables[i].TableName)
					{
						//更新T表的人员。
						itt.UpdateEmpid ( info,context, ds.Tables[i].TableName);
						itt.ShowUnmatchingEmp( context,ds.Tables[i].TableName,ds);
					}
				}
			}
			// When an UnMatch table is present, its rows are listed in DataGrid1; otherwise the
			// grid is hidden and the label reports that matching finished.
			if(ds.Tables["UnMatch"]!=null)
			{
				DataGrid1.DataSource=ds.Tables["UnMatch"];
				DataGrid1.DataBind();
				DataGrid1.Visible=true;
				lblText1.Text="无法确认的人员：";
				lblText1.Visible=true;
			}
			else
			{
				DataGrid1.DataSource=null;
				DataGrid1.DataBind();
				DataGrid1.Visible=false;
				lblText1.Text="人员匹配完成。";
				lblText1.Visible=true;
			}
		}

		private void btnCompare_Click(object sender, System.EventArgs e)
		{
			info=(RuntimeInfo)ViewState[LocalKey+"Info"];
			if(info==null)
			{
				Dialog.ShowMessage("指定范围内没有符合条件的数据。");
				return;
			}

			Salary.Query.QueryResultCollection reports=new Salary.Query.QueryResultCollection();
			reports.Name="新旧系统T表比较";

			for (int b=0;b<info.EC.Count;b++)//遍历每个年月的工资套
			{
				// Salary sets with ID 0 are skipped.
				if(info.EC[b].ID!=0)
				{
					global::Special.Tfgz.T_Compare compare=new global::Special.Tfgz.T_Compare( info.EC[b].ID,info);
					compare.Compare(context);
					Salary.Query.QueryResultCollection results=compare.CompareResults;
					for(int i=0;i<results.Count;i++)//遍历比较结果集
					{
						// Only comparison tables with at least one row are added to the report.
						if(results[i].DataMatrix.Rows.Count>0)
							reports.AddItem(results[i]);
					}
				}
			}


			if (reports.Count > 0) 
			{
				// A new Guid keys the Session entry and is passed as resultid so ExcelFormat.aspx
				// can fetch the collection.
				Guid id=Guid.NewGuid();
				Session["QueryObject"+id.ToString()]=reports;
				Response.Redirect("../../Query/ExcelFormat.aspx?rowsperpage=30&notmastered=yes"+"&resultid="+id.ToString(),true);
			} 
			else
				Dialog.ShowMessage("没有差异!");
		}

		private void btnCancel_Click(object sender,EventArgs e)
		{
			// Reports the Cancel outcome through the WebViewBase navigation.
			Report("Cancel");
		}
	
	}
}
