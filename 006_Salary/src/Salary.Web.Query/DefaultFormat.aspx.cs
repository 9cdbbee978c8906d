/*
 * Shows a query's results as a tabbed HTML grid, with one tab per result set, split into a
 * frozen-column table and a scrolling table. Page_Load takes the query object handed over through
 * Session by resultid and keeps it in base["QueryObject"]. OnPreRender then runs the query for the
 * current page of rows, applies any column-freeze toggle and calls Draw, which builds both tables
 * through DrawData and sizes them. Per-tab state lives in ViewState: the start row and the
 * fixed-column flags are keyed by the active tab index, while the page size is shared. The paging
 * buttons only move startRow, and the export buttons pass the query on to other pages through new
 * Session keys.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Salary.Query;
using Salary.DataModi;
using Fetch.Common;
using Salary.DataAccess;

namespace Salary.Web.Query
{
	public class DefaultFormat : QueryOutPutBase
	{
		protected System.Web.UI.WebControls.Panel PnlData;
		protected System.Web.UI.HtmlControls.HtmlTable TblData;
		protected System.Web.UI.HtmlControls.HtmlTable TblFixData;
        /// <summary>
        /// Pixel widths of the frozen and scrolling tables. DrawData fills them in and Draw reads
        /// them; they are not kept in ViewState, so they are recomputed on every render.
        /// </summary>
        protected int FixWidth=0,DataWidth=0;
		private bool[] fixCols;
		protected System.Web.UI.HtmlControls.HtmlTableCell TDFix;

		protected System.Web.UI.WebControls.TextBox TxtRowPerPage;
		protected System.Web.UI.WebControls.CheckBox CheckBox1;
		protected Fetch.WebControls.ImageTextButton BtnPage;
		protected Fetch.WebControls.ImageTextButton BtnBar;
		protected Fetch.WebControls.ImageTextButton BtnExcel;
		protected System.Web.UI.WebControls.Literal RowCount;
		protected System.Web.UI.HtmlControls.HtmlGenericControl div_body_FIX;
		protected System.Web.UI.WebControls.Button Button1;
        protected Fetch.WebControls.TextButton BtnNext;
        protected Fetch.WebControls.TextButton BtnPre;
		protected Fetch.WebControls.WebTab WebTab1;
		protected System.Web.UI.WebControls.Panel PnlCommon;
		private WebCommonDialog Dialog;
		/// <summary>
		/// First row of the current page for the active tab. It is kept per tab so each tab pages
		/// on its own, and it reads 0 until a paging button has moved it.
		/// </summary>
		protected int startRow
		{
			get
			{
				object o=ViewState["QueryResultStartRow"+WebTab1.ActiveTab]; 
				if (o==null) return 0;
				else return (int)o;
			}
			set
			{
				ViewState["QueryResultStartRow"+WebTab1.ActiveTab]=value;
			}
		}

		/// <summary>
		/// Rows fetched per page, shared by all tabs; it reads 500 when ViewState holds no value.
		/// </summary>
		protected int rowCount
		{
			get
			{
				object o=ViewState["QueryResultRowCount"]; 
				if (o==null) return 500;
				else return (int)o;
			}
			set
			{
				ViewState["QueryResultRowCount"]=value;
			}
		}

		/// <summary>
		/// Freeze flag for each column of the active tab, null until OnPreRender has stored flags
		/// with SetFixCols. Code that changes an entry writes the array back through SetFixCols so
		/// ViewState keeps the change.
		/// </summary>
		protected bool[] FixCols
		{
			get
			{		
				object o=ViewState["FixCols_"+WebTab1.ActiveTab]; 
				return (bool[])o;
			}
		}
		
		protected void SetFixCols(int index,bool[] value)
		{		
			ViewState["FixCols_"+index.ToString()]=value;
		}


		/// <summary>
		/// Only on the first request does the query object move out of Session into base storage.
		/// The Session entry is removed, so it is used once and later postbacks rely on
		/// base["QueryObject"].
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			Response.Cache.SetCacheability(HttpCacheability.NoCache);
			Dialog =new WebCommonDialog(this.Page);

			WebTab1.TabIndexChanged += new EventHandler(WebTab1_TabIndexChanged) ;
			if (!IsPostBack)
			{
				string resultid=Request.QueryString["resultid"];
				if (resultid!=null && resultid!="")
				{
					object obj=Session["QueryObject"+resultid];
					if (obj!=null)
					{
						Session.Remove("QueryObject"+resultid);
						base["QueryObject"]=obj;						
					}
				}

				object QO=base["QueryObject"];
				if (QO==null) 
				{
					// Shows a message that no query was given and stops setting up the page.
					Dialog.ShowMessage("未指定查询");
					return;
				}
				ViewState["FixColWidth"]=0;


				// The optional groupcol argument picks the column whose value changes alternate
				// the row shading in DrawData; emp_id is used when it is absent.
				string QueryId=Request.QueryString["groupcol"];
				if (QueryId!=null) this.ViewState["groupcol"]=QueryId;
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
			this.BtnPre.Click += new System.EventHandler(this.BtnPre_Click);
			this.BtnNext.Click += new System.EventHandler(this.BtnNext_Click);
			this.BtnBar.Click += new System.EventHandler(this.BtnBar_Click);
			this.BtnExcel.Click += new System.EventHandler(this.BtnExcel_Click);
			this.BtnPage.Click += new System.EventHandler(this.BtnPage_Click);

			this.Load += new System.EventHandler(this.Page_Load);

		}

		/// <summary>
		/// Draws the frozen table first and the scrolling table second, because each DrawData call
		/// sets the width applied just below. It then passes FixWidth to the client resize() script
		/// so the header lines up with the frozen block.
		/// </summary>
		private void Draw()
		{
			DrawData(true);
			DrawData(false);

			TDFix.Width =FixWidth.ToString()+"px";
			TDFix.Style.Add("width",FixWidth.ToString()+"px");
			div_body_FIX.Style["width"]=FixWidth.ToString()+"px";
			TblFixData.Style["width"]=FixWidth.ToString()+"px";

			TblData.Style["width"]=DataWidth.ToString()+"px";

			//根据固定列宽度调整表头宽度
			Page.RegisterStartupScript("Resize","<Script>fixWidth="+FixWidth.ToString()+";resize();</Script>");

		}

		/// <summary>
		/// Fills one of the two tables with the active tab's rows. It takes only columns whose
		/// freeze flag equals fix and whose title is not empty, so each shown column lands in
		/// exactly one table. It tracks the widest text per column in maxLen, then builds the
		/// header, turns maxLen into pixels, records the total width and inserts the header above
		/// the data rows.
		/// </summary>
		private void DrawData(bool fix)
		{
			HtmlTable htmltableDraw;
            if(!fix)
				htmltableDraw=TblData;
			else
				htmltableDraw=TblFixData;

			HtmlTableRow rowHeader=new HtmlTableRow();
    		int[] maxLen=new int[QRC[WebTab1.ActiveTab].Items.Length+1];

            string groupCol=(string)ViewState["groupcol"];
			if (groupCol==null) groupCol="emp_id";
			// Grouping is dropped when the result set has no such column, so every row stays
			// white.
			if(!QRC[WebTab1.ActiveTab].DataMatrix.Columns.Contains(groupCol)) groupCol=null;
			object oldValue=null;
			bool hasGroup=false;
			string bgcolor="white";

			// Shading flips each time the group value differs from the previous row: the values A,
			// A, B, B, C give white, white, lightgray, lightgray, white. Both tables walk the same
			// rows, so their shading matches row by row.
			for(int i=0;i<QRC[WebTab1.ActiveTab].DataMatrix.Rows.Count;i++)
			{
				HtmlTableRow tblRow=new HtmlTableRow();
				if (groupCol!=null)
				{
					object value=QRC[WebTab1.ActiveTab].DataMatrix.Rows[i][groupCol];
					if (i==0) 
					{
						oldValue=QRC[WebTab1.ActiveTab].DataMatrix.Rows[0][groupCol];
					}
					else if (!oldValue.Equals(value)) 
					{
						oldValue=value;
						hasGroup=true;
					}
					else
					{
						hasGroup=false;
					}
				}
				if (hasGroup)
				{
					if (bgcolor=="white") bgcolor="lightgray";
					else bgcolor="white";
				}
				tblRow.Style["background-color"]=bgcolor;
				for(int j=0;j<QRC[WebTab1.ActiveTab].Items.Length;j++)
				{
					bool hasHtml=false;
					if(FixCols[j]==fix && QRC[WebTab1.ActiveTab].Items[j].Title!="" && QRC[WebTab1.ActiveTab].Items[j].Title!=null)
					{
						HtmlTableCell cell=new HtmlTableCell();
						cell.NoWrap=true;
						cell.Style.Add("overflow","hidden");
						object value=QRC[WebTab1.ActiveTab].DataMatrix.Rows[i][j];
						string str="";
						// Null, DBNull and blank values render as a non-breaking space so the cell
						// keeps its height.
						if(value==null || value is System.DBNull ||value.ToString().Trim()=="")
							cell.InnerHtml="&nbsp;";
						else
						{
							// Unless the column is marked Raw, a shared translation is tried first
							// and used as is. Only an empty translation falls back to the value's
							// own text with number or date formatting.
							if(QRC[WebTab1.ActiveTab].Items[j].Format!="Raw")
								str=QueryOutPutBase.GetPublicTranslate(QRC[WebTab1.ActiveTab],_DataObject._RuntimeInfo,i,j,new Salary.Common.Context.WebContext(this.Page));
							if(str=="")
							{
								str=value.ToString().Trim();

								//数字的格式处理
								if(value is Decimal||value is double||value is float||
									value is short||value is int||value is long||
									value is ushort||value is uint||value is ulong)
								{
									// Number formats apply only when the column format starts with
									// '#'; for example, decimal 1234.5 with "#,##0.00" gives
									// "1,234.50". Double, float and decimal values are
									// right-aligned, while integer types keep the default
									// alignment.
									if(QRC[WebTab1.ActiveTab].Items[j].Format.Length>0&&QRC[WebTab1.ActiveTab].Items[j].Format[0]=='#')
									{
										if(value is Double)
										{
											double d=(Double)value;
											str=d.ToString(QRC[WebTab1.ActiveTab].Items[j].Format);
											cell.Align="Right";
										}
										if(value is float)
										{
											float f=(float)value;
											str=f.ToString(QRC[WebTab1.ActiveTab].Items[j].Format);
											cell.Align="Right";
										}
										if(value is Decimal)
										{
											Decimal d=(Decimal)value;
											str=d.ToString(QRC[WebTab1.ActiveTab].Items[j].Format);
											cell.Align="Right";
										}
										if(value is short||value is int||value is long||
											value is ushort||value is uint||value is ulong)
										{
											long i1=Convert.ToInt64(value);
											str=i1.ToString(QRC[WebTab1.ActiveTab].Items[j].Format);
										}
									}
								}
									//日期的缺省格式
								else if(value is DateTime)
								{
									// A date column with no format gets yyyy-MM-dd, written back
									// into the column item so the following rows reuse it.
									if(QRC[WebTab1.ActiveTab].Items[j].Format.Length==0)
										QRC[WebTab1.ActiveTab].Items[j].Format="yyyy-MM-dd";
									if(QRC[WebTab1.ActiveTab].Items[j].Format.Length>0)
										str=((DateTime)value).ToString(QRC[WebTab1.ActiveTab].Items[j].Format);
								}
							}
							//查询结果中的超级链接处理
							if(str.StartsWith("&html;"))
							{
								str=str.Replace("&html;","");
								cell.InnerHtml=str.Replace("&root;",Request.ApplicationPath.TrimEnd('/')+"/")     //相对页面路径
												  .Replace("&content;","");
								hasHtml=true;
							}
							else cell.InnerText=str;

						}
						tblRow.Cells.Add(cell);
						// Measured width counts only when the column has no fixed Length; a fixed
						// Length replaces maxLen when the header is built.
						if(QRC[WebTab1.ActiveTab].Items[j].Length==0)
						{
							//超链接的字数显示在单元格时，非超链接那部分所占的宽度不计算
							if(hasHtml)
							{
								// For markup, only the visible part between the first two
								// &content; markers is measured. str still holds the markers
								// because the replaced text went only into the cell, so "<a
								// href='x'>&content;Name&content;</a>" is measured as "Name".
								int startPos=str.IndexOf("&content");
								if(startPos>0)
								{
									str=str.Substring(str.IndexOf("&content;")+9);
									startPos=str.IndexOf("&content;");
									if(startPos>=0)
										str=str.Substring(0,startPos);
								}
							}


							int len=PowerTools.RealLen(str,1.765f);	//得到宽度
							if(len>maxLen[j]) maxLen[j]=len;	//比较出最宽

						}
					}	
				}
				htmltableDraw.Rows.Add(tblRow);
			}
			string link="";
			// {0} is the column title and {1} the column index passed to the client FixCol
			// function. The frozen table shows the fixedOn image and the scrolling table shows
			// fixedOff.
			if(fix)
				link="<img  style=\"cursor:hand\" src=\"../images/fixedOn.gif\" onclick='FixCol({1})'><nobr>{0}</nobr>";
			else
				link="<img style=\"cursor:hand\" src=\"../images/fixedOff.gif\" onclick='FixCol({1})'><nobr>{0}</nobr>";

			int PixTotal=0;		//总宽度
			for(int i=0;i<QRC[WebTab1.ActiveTab].Items.Length;i++)
			{
				if(FixCols[i]==fix&&QRC[WebTab1.ActiveTab].Items[i].Title!="" && QRC[WebTab1.ActiveTab].Items[i].Title!=null)
				{
					// Header titles get two extra units of room, and a column's fixed Length
					// overrides both the data width and the title width.
					int title=PowerTools.RealLen(QRC[WebTab1.ActiveTab].Items[i].Title,1.765f)+2;
					if(title>maxLen[i]) maxLen[i]=title;
					if(QRC[WebTab1.ActiveTab].Items[i].Length>0) 
						maxLen[i]=QRC[WebTab1.ActiveTab].Items[i].Length;
					HtmlTableCell cell=new HtmlTableCell();

					cell.InnerHtml=string.Format(link,QRC[WebTab1.ActiveTab].Items[i].Title,i);
					cell.Style.Add("BACKGROUND-COLOR","lightgrey");
					rowHeader.Cells.Add(cell);
					// Each width unit is 8 pixels, and the total adds 1 pixel per column: a column
					// with maxLen 10 is 80px wide and adds 81 to PixTotal.
					cell.Style.Add("Width",(maxLen[i]*8).ToString()+"px");
					PixTotal+=(maxLen[i]*8+1);
				}
			}
			if(fix) FixWidth=PixTotal;
			else DataWidth=PixTotal;
			// The header is inserted at index 0 after the data rows are added, so it ends up
			// first.
			htmltableDraw.Rows.Insert(0,rowHeader);
		}

		#endregion

		/// <summary>
		/// Hands the same query object to PageFormat.aspx under a fresh Session key, asking for one
		/// row per page with no page breaks. Redirect with false lets the current request finish
		/// instead of ending it.
		/// </summary>
		private void BtnBar_Click(object sender, System.EventArgs e)
		{
			Guid g=Guid.NewGuid();
			Session["QueryObject"+g.ToString()]=base["QueryObject"];
			
			Response.Redirect("PageFormat.aspx?notmastered=yes&rowsperpage=1&pagebreak=no&resultid="+g.ToString(),false);
		}

	
		private void BtnPage_Click(object sender, System.EventArgs e)
		{
			Guid g=Guid.NewGuid();
			Session["QueryObject"+g.ToString()]=base["QueryObject"];
		
			int rowsPerPage=0;
			// A non-integer entry leaves rowsPerPage at 0 in the URL.
			if(PowerTools.IsInteger(TxtRowPerPage.Text))rowsPerPage=int.Parse(TxtRowPerPage.Text);
			Response.Redirect("PageFormat.aspx?notmastered=yes&rowsperpage="+rowsPerPage.ToString()+"&resultid="+g.ToString(),false);
		}

		/// <summary>
		/// Runs the query only when no result sets are loaded yet, fetching rowCount rows from
		/// startRow. It returns false after showing a message in two cases: a permission gap, whose
		/// missing permissions are listed from PurviewLack, or an exception, which is stored and
		/// reported under Error.
		/// </summary>
		private bool GetResult()
		{
			if (QRC==null || QRC.Count==0)
			{
				object QO=base["QueryObject"];
				try
				{
					if (!GetQueryObject(QO,startRow,rowCount))
					{
						Dialog.ShowMessage("缺乏以下权限：\r\n"+string.Join("\r\n",PurviewLack));
						return false;
					}
				}
				catch(Exception ex)
				{
					this["Exception"]=ex;
					Report("Error");

					Dialog.ShowError("执行查询时出错",ex);

					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Results load here, after postback handlers such as the paging buttons have changed
		/// startRow, so a page move takes effect in the same request.
		/// </summary>
		protected override void OnPreRender(EventArgs e)
		{
			if(GetResult())
			{
				if (QRC!=null && QRC.Count>0)
				{
					for(int i=0;i<QRC.Count ;i++ )
					{
						// Tabs are re-created on every request, one per result set, each titled
						// with its query name.
						Fetch.WebControls.WebTabItem WebTabItem1 =new Fetch.WebControls.WebTabItem();
						WebTabItem1.Text =QRC[i].QueryName ;
						WebTab1.Controls.Add(WebTabItem1);
					}
					if (!this.IsPostBack)
					{
						// On the first request every column of every tab starts unfrozen.
						for(int i=0;i<QRC.Count;i++)
						{
							bool[] vv=new bool[QRC[i].Items.Length];
							for(int j=0;j<vv.Length;j++)
							{
								vv[j]=false;
							}
							SetFixCols(i,vv);
						}
					}

					else
					{
						// On postback the client posts the clicked column index in FixColIndex. An
						// in-range index moves that column to the other table, and the flags are
						// stored back for the active tab.
						string resetFixColIndex=Request.Form["FixColIndex"];
						if(resetFixColIndex!=null&& PowerTools.IsInteger(resetFixColIndex))
						{
							int index=int.Parse(resetFixColIndex);
							if (index>=0 && index<QRC[WebTab1.ActiveTab].Items.Length)
							{
								FixCols[index]=!FixCols[index];
								SetFixCols(WebTab1.ActiveTab,FixCols);
							}
						}
					}

					Draw();
					// Row label: a full page shows a range, so startRow 500 with 500 rows gives
					// 501 to 1000. A short later page shows the range up to its last row, and a
					// short first page shows the total.
					if(QRC[WebTab1.ActiveTab].DataMatrix.Rows.Count==rowCount)
						RowCount.Text="第"+(startRow+1).ToString()+"至"+(startRow+rowCount)+"条";
					else if (startRow>0)
						RowCount.Text="第"+(startRow+1).ToString()+"至"+(startRow+QRC[WebTab1.ActiveTab].DataMatrix.Rows.Count)+"条";
					else
						RowCount.Text="共"+QRC[WebTab1.ActiveTab].DataMatrix.Rows.Count+"条";


					if (startRow>0) BtnPre.Visible=true;
					else BtnPre.Visible=false;

					// Next is offered only when the active tab returned exactly 500 rows.
					if (QRC[WebTab1.ActiveTab].DataMatrix.Rows.Count==500) BtnNext.Visible=true;
					else BtnNext.Visible=false;
				}
				else
				{
					WebTab1.Visible=false;
					PnlData.Visible=false;

				}
			}
			else
			{
				PnlData.Visible=false;
				WebTab1.Visible=false;
			}
			base.OnPreRender(e);
		}

		/// <summary>
		/// Instead of navigating away, registers script that creates a hidden iframe once and
		/// points it at ExcelFormat.aspx. The file then downloads while this page stays shown.
		/// </summary>
		private void BtnExcel_Click(object sender, System.EventArgs e)
		{
			Guid g=Guid.NewGuid();
			Session["QueryObject"+g.ToString()]=base["QueryObject"];
		
			string s="";
			int rowsPerPage=0;
			if(PowerTools.IsInteger(TxtRowPerPage.Text))rowsPerPage=int.Parse(TxtRowPerPage.Text);
			s=Request.ApplicationPath.TrimEnd('/')+"/Query/ExcelFormat.aspx?notmastered=yes&rowsperpage="+rowsPerPage.ToString()+"&resultid="+g.ToString();
			Page.RegisterStartupScript("Download","<script>if(document.all('ifr_myajax_fileDownload')==null){window.document.body.insertAdjacentHTML('afterBegin', \"<iframe id='ifr_myajax_fileDownload' src='about:blank' style='display:none;visibility:hidden'></iframe>\")}document.all('ifr_myajax_fileDownload').src='"+s+"';</script>");
		}

		private void BtnPre_Click(object sender, System.EventArgs e)
		{
			// Moves back one page, clamped at row 0; the reload happens in OnPreRender.
			startRow-=rowCount;
			if (startRow<0) startRow=0;
		}

		private void BtnNext_Click(object sender, System.EventArgs e)
		{
			// No upper bound is checked here; BtnNext is shown only when a full page came back.
			startRow+=rowCount;
		}

		private void WebTab1_TabIndexChanged(object sender, EventArgs e)
		{
		}
	}
}
