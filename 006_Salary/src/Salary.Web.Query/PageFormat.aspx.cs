/*
 * Renders one or more query results as printable HTML tables. Page_Load gets the query object
 * either from the session slot named by resultid or from the page's stored QueryObject. It lets
 * GetQueryObject check permissions and fill QRC, then calls Draw for each result into PnlMain.
 * Draw turns each data row into a table row and sizes columns from cell text and titles. It then
 * splits the rows into tables of RowsPerPage rows separated by p elements; with PageBreak on, a
 * style makes every p start a new printed page.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Fetch.Common;
using Salary.Common.Etype;
using Salary.Query;
using Salary.UIP;
using Salary.DataAccess;
using Salary.Common;
using Salary.Common.Context;
using Salary.Common.Time;
using Salary.Purview;
using Salary.SystemFramework;

namespace Salary.Web.Query
{
	/// <summary>
	/// PageFormat 的摘要说明。
	/// </summary>
	public class PageFormat : QueryOutPutBase
	{
		protected int TotalWidth;

		protected System.Web.UI.WebControls.Panel PnlMain;

		/// <summary>
		/// Read only on first load: true unless pagebreak is "no" in any letter case. On a postback
		/// the field keeps false.
		/// </summary>
		protected bool PageBreak;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(!Page.IsPostBack)
			{
				//从其他窗口传来的QueryResult对象
				string resultid=Request.QueryString["resultid"];
				if(resultid!=null && resultid!="")
				{
					// The session slot is removed once read, so a resultid hands its object over
					// only once. The object is then kept in this["QueryObject"] for postbacks.
					Object o=Session["QueryObject"+resultid];
					if(o!=null)
						Session.Remove("QueryObject"+resultid);
					try
					{
						// False means permissions are missing and PurviewLack lists them. An
						// exception is logged through Report("Error") and shown in a dialog.
						if(!GetQueryObject(o))
						{
							WebCommonDialog d = new WebCommonDialog(Page);
							d.ShowMessage("缺乏以下权限：\r\n" + String.Join("\r\n",PurviewLack));
							return ;
						}						
						this["QueryObject"]=o;		
					}
					catch(Exception ex)
					{
						this["Exception"] = ex;
						Report("Error");
						WebCommonDialog d = new WebCommonDialog(Page);
						d.ShowError("执行查询时出错",ex);
						return ;
					}
				}

				//配置文件中指定的其他页面传来的QueryResult对象
				if(QRC==null)
				{
					try
					{
						// Used when there was no resultid or it produced no QRC: the object
						// already stored on the page is used.
						Object o=this["QueryObject"];
						if(!GetQueryObject(o))
						{
							WebCommonDialog d = new WebCommonDialog(Page);
							d.ShowMessage("缺乏以下权限：\r\n" + String.Join("\r\n",PurviewLack));
							return ;
						}
					}
					catch(Exception ex)
					{
						this["Exception"] = ex;
						Report("Error");
						WebCommonDialog d = new WebCommonDialog(Page);
						d.ShowError("执行查询时出错",ex);
						return ;
					}
				}
				
				// Non-numeric or missing rowsperpage leaves RowsPerPage at 0, which Draw reads as
				// no paging.
				string rp=Request.QueryString["rowsperpage"];
				if(PowerTools.IsInteger(rp))
					this.RowsPerPage=int.Parse(rp);

				rp = Request.QueryString["pagebreak"];
				if(rp==null || rp.ToLower()!="no")
					PageBreak = true;
				else
					PageBreak = false;
			}	
			else
			{
				// Postbacks rebuild QRC from the stored object; PageBreak and RowsPerPage keep
				// their defaults here.
				Object o=this["QueryObject"];
				try
				{
					if(!GetQueryObject(o))
					{
						WebCommonDialog d = new WebCommonDialog(Page);
						d.ShowMessage("缺乏以下权限：\r\n" + String.Join("\r\n",PurviewLack));
						return ;
					}
				}
				catch(Exception ex)
				{
					this["Exception"] = ex;
					Report("Error");
					WebCommonDialog d = new WebCommonDialog(Page);
					d.ShowError("执行查询时出错",ex);
					return ;
				}
			}
			if(QRC==null) return ;
			
			// An empty p goes between results but not after the last one, so the page-break style
			// separates results.
			for(int i=0;i<this.QRC.Count;i++)
			{
				Draw(QRC[i],PnlMain,true,_DataObject._RuntimeInfo,new WebContext(Page),RowsPerPage);
				if(i<this.QRC.Count-1)
				{
					//结构之间分页
					System.Web.UI.HtmlControls.HtmlGenericControl p=new HtmlGenericControl("p");
					PnlMain.Controls.Add(p);
				}			
			}
			if(PageBreak)
				Page.RegisterClientScriptBlock("PageBreakStyle","<style> p{page-break-before:always}</style>");
		}
		/// <summary>
		/// Rows per table; 0 or less makes Draw put every row in a single table.
		/// </summary>
		protected  int RowsPerPage=0;
		
		/// <summary>
		/// head controls both the title paragraph and the header row of every table. Cell j of a
		/// row reads DataMatrix column j for Items[j], so the two must line up. Items without a
		/// Title produce neither a cell nor a header.
		/// </summary>
		public static void Draw(QueryResult QR,System.Web.UI.Control _PnlMain,bool head,RuntimeInfo rif,Context context,int _RowsPerPage)
		{
			if(head && QR.DataMatrix.Rows.Count>0)
			{
				System.Web.UI.WebControls.Literal WelcomeMessage;
				WelcomeMessage = new System.Web.UI.WebControls.Literal();
				WelcomeMessage.Text = "<p>" + QR.QueryName + "</p>";
				_PnlMain.Controls.Add(WelcomeMessage);
			}			
			// Largest measured width per column, in character units; it only grows across rows.
			int[] widths=new int[QR.Items.Length+1];
			ArrayList rows=new ArrayList();
			//生成数据行
			for(int i=0;i<QR.DataMatrix.Rows.Count;i++)
			{
				System.Web.UI.HtmlControls.HtmlTableRow dr=new HtmlTableRow();
				for(int j=0;j<QR.Items.Length;j++)
				{
					if(QR.Items[j].Title!="" && QR.Items[j].Title!=null)
					{
						HtmlTableCell dc=new HtmlTableCell();
						dc.NoWrap=true;
						dc.Style.Add("overflow","hidden");
						object v=QR.DataMatrix.Rows[i][j];
						string temp="";
						bool isHTML=false;
						//以下翻译对象
						if(v==null || v is DBNull || v.ToString().Trim()=="")
						{
							// Null, DBNull and blank values print as a non-breaking space and are
							// not measured for width.
							dc.InnerHtml="&nbsp;";
						}
						else
						{
							// Unless the format is "Raw", GetPublicTranslate is tried first; an
							// empty result falls back to the value's own trimmed text.
							if(QR.Items[j].Format!="Raw")
								temp=GetPublicTranslate(QR,rif,i,j,context);
							
							if(temp=="")
							{
								{
									temp=v.ToString().Trim();
									if(v is decimal || v is double || v is float || v is System.Int16 || v is System.Int32 || v is System.Int64 || v is System.UInt16 || v is System.UInt32 || v is System.UInt64)
									{
										// Numeric formats apply only when the format starts with
										// '#', so "#0" turns 12.6 into "13". Floating and decimal
										// values are right-aligned; integers keep the default
										// alignment.
										if(QR.Items[j].Format.Length>0 && QR.Items[j].Format[0]=='#')
										{
											if(v is double)
											{
												temp=((double)v).ToString(QR.Items[j].Format);
												dc.Align="Right";
											}
											if(v is float)
											{
												temp=((float)v).ToString(QR.Items[j].Format);
												dc.Align="Right";
											}
											if(v is decimal)
											{
												temp=((decimal)v).ToString(QR.Items[j].Format);
												dc.Align="Right";
											}
											if(v is System.Int16 || v is System.Int32 || v is System.Int64 || v is System.UInt16 || v is System.UInt32 || v is System.UInt64)
											{
												temp=Convert.ToInt64(v).ToString(QR.Items[j].Format);
											}
										}
									}
									else if(v is System.DateTime)
									{
										if(QR.Items[j].Format.Length>0)
											temp=((System.DateTime)v).ToString(QR.Items[j].Format);
									}
								}
							}

							// Text starting with &html; is written as raw HTML, with &root;
							// replaced by the application path plus "/" and &content; markers
							// removed. All other text is HTML-encoded through InnerText.
							if(temp.StartsWith("&html;"))
							{
								temp=temp.Replace("&html;","");
								dc.InnerHtml=temp.Replace("&root;",System.Web.HttpRuntime.AppDomainAppVirtualPath.TrimEnd('/')+"/").Replace("&content;","");
								isHTML = true;
							}
							else
								dc.InnerText=temp;					
						}
						dr.Cells.Add(dc);
						#region 计算长度
						{
							// A column with an explicit Length is never measured; the header loop
							// uses that Length as its width.
							if(QR.Items[j].Length==0)//设置了长度不用计算
							{
								if(isHTML)
								{
									// Only the text between &content; markers is measured:
									// "<b>&content;Name&content;</b>" measures "Name". Text that
									// starts with the marker is measured whole.
									int end = temp.IndexOf("&content;");
									if(end > 0)
									{
										temp = temp.Substring(temp.IndexOf("&content;")+9);
										end = temp.IndexOf("&content;");
										if(end >=0 )
											temp=temp.Substring(0,end);
									}
								}
								int len=PowerTools.RealLen(temp,1.765f);								
								if(len>widths[j])
									widths[j]=len;
							}
						}
						#endregion
					}
				}
				rows.Add(dr);
			}
			
			//生成分页表格
			//分页上限都是根据第一栏抬头可设置的最大能填入的中文数目来推算的
			int p=0;//行指针
			//先生成一个表
			//1.生成一个表格，注意如果按照实际宽度，有的表格会接连成为一个表格，需要在PnlMain：div里面考虑边框问题。现在的做法是：给其加宽2个字符
			while(p<rows.Count)
			{
				HtmlTable outt=new HtmlTable();
				HtmlTableRow dr=new HtmlTableRow();
				int width=0;
				for(int j=0;j<QR.Items.Length;j++)
				{
					if(QR.Items[j].Title!="" && QR.Items[j].Title!=null)
					{
						// Titles add two characters of padding, and an explicit Length overrides
						// both measurements. Each unit is 8px and each column adds 1px: widths 10
						// and 6 give 80px and 48px cells and a 130px table.
						int t=PowerTools.RealLen(QR.Items[j].Title,1.765f)+2;//每格加宽2个字符
						if(t>widths[j])
							widths[j]=t;
						if(QR.Items[j].Length>0)
							widths[j]=QR.Items[j].Length;
						HtmlTableCell dc=new HtmlTableCell();
						dc.InnerHtml=QR.Items[j].Title;
						dc.Style.Add("BACKGROUND-COLOR","lightgrey"); 
						dr.Cells.Add(dc);
						dc.Style.Add("Width",(widths[j]*8).ToString()+"px");
						width+=widths[j]*8+1;
					}
				}
				outt.Width=width.ToString()+"px";
				outt.CellPadding=0;outt.CellSpacing=0;
				outt.Border=1;
				outt.Style.Add("BORDER-COLLAPSE","collapse"); 
				outt.Style.Add("font-size","x-small");
				if(head)
					outt.Rows.Add(dr);//Head
				// With no paging every row goes in one table. With 25 rows at 10 per page, the
				// tables hold 10, 10 and 5 rows with a p between them. Zero rows draw no table at
				// all, and the header row is rebuilt so each table repeats it.
				if(_RowsPerPage<=0)
					_RowsPerPage =rows.Count;//不分页
				for(int i=0;i<_RowsPerPage;i++)
				{
					outt.Rows.Add((System.Web.UI.HtmlControls.HtmlTableRow)rows[p]);
					p++;
					if(p==rows.Count)
						break;
				}
				_PnlMain.Controls.Add(outt);
				if(p<rows.Count)
				{
					//分页
					System.Web.UI.HtmlControls.HtmlGenericControl br=new HtmlGenericControl("p");
					_PnlMain.Controls.Add(br);
				}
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
