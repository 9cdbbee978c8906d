/*
 * Shows one extra-info property of one employee as an editable table and saves the edited rows.
 * The employee id and property name come from the query string on the first request and from
 * ViewState afterwards, and the property is rebuilt on every request. OnPreRender draws the table
 * through TableBuilder, emits the data and blank-row XML into two literals, and registers scripts
 * that give the client the table size. Save takes an XmlDocument from the cache under the key
 * posted in TxtXml, checks write permission and applies it as a Matrix inside a transaction.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Fetch.Common;
using Salary.Common.Context;
using Salary.Common;
using Salary.Common.Field;
using Salary.Common.Enum;
using Salary.DataAccess;
using Salary.Common.Time;
using Salary.DataConfig.Field;
using Salary.DataModi;


namespace Salary.Web.DataModi
{
	/// <summary>
	/// Summary description for ExtInfoForm.
	/// </summary>
	public class ExtInfoForm : System.Web.UI.Page
	{
		#region Skeleton Code

		protected System.Web.UI.WebControls.Table TblData;
		protected System.Web.UI.WebControls.Table TblDataTitle;
		protected Fetch.WebControls.TextButton BtnInsert;
		protected Fetch.WebControls.TextButton BtnDelete;
		protected Fetch.WebControls.TextButton BtnSave;
		protected System.Web.UI.HtmlControls.HtmlInputHidden TxtXml;
		protected System.Web.UI.WebControls.Literal DataIsland;
		protected System.Web.UI.WebControls.Literal DataIslandBlank;
		protected Fetch.WebControls.TextButton BtnReset;

		private WebCommonDialog Dialog;

		#endregion

		private ExtProperty prop;
		private int empid;
		private string propName;
		private void Page_Load(object sender, System.EventArgs e)
		{
			Dialog=new WebCommonDialog(this.Page);
			
			if(!Page.IsPostBack)
			{
				empid=0;
				string eID=Request.QueryString["empid"];
				// The id is parsed only when PowerTools.IsInteger accepts it; otherwise empid
				// stays 0 and the method returns, leaving prop null so nothing is drawn.
				if(PowerTools.IsInteger(eID))
				{
					empid=int.Parse(eID);
				}
				if(empid==0)
					return;
				
				propName=Request.QueryString["info"];

				if(propName=="" ||propName==null)
				{
					return;
				}
				
				
				this.ViewState["empid"]=empid;
				this.ViewState["propName"]=propName;
				
			}
			else
			{
				empid=(int)this.ViewState["empid"];
				propName=(string)this.ViewState["propName"];
			}
			
			WebContext ctx=new WebContext(this.Page);
			ExtProperties ps=new ExtProperties(empid,ctx);
			// Loaded on postbacks too, so the save handler works with data read in this request.
			prop=ps.GetProperty(propName,ctx);
		}

		#region Web Form Designer generated code
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		protected override void OnPreRender(EventArgs e)
		{
			
			if(prop!=null)
			{
				DrawTable();
			}
			
			base.OnPreRender (e);
		}


		private void DrawTable()
		{
			int maxrow;
			WebContext ctx=new WebContext(this.Page);
			DataRow[] ChangeRows=prop.GetRows(TimeController.CurrentDate(ctx));
			
			// Index of the last row, e.g. 3 rows give 2.
			maxrow=ChangeRows.Length-1;
			
			//绘制表格
			TableBuilder tbl=new TableBuilder();
			
			tbl.TblData=this.TblData;
			tbl.TblKey=null;
			
			tbl.TblDataTitle=this.TblDataTitle;
			tbl.TblKeyTitle=null;
			
			tbl.TblKeyBind=false;

			Matrix TitleMtx=prop.GetTitleMatrix();
			Matrix DataMtx=prop.GetDataMatrix(ctx);
			Matrix BlankRowMtx=prop.GetBlankRowMatrix(ctx);
			
			// With no saved rows, the blank-row template is loaded so the table shows one editable
			// row, and maxrow drops to 0.
			if(DataMtx.RowCount==0)
			{
				DataMtx.Load(BlankRowMtx.GetXmldoc(),false);
				maxrow=0;
			}

			// One column per field plus one for the row id: 4 fields give 5 columns, and index 4
			// is hidden below.
			tbl.Cols=new TableBuilderColumn[prop.ExtTable.Fields.Count+1];
			for(int k=0;k<tbl.Cols.Length;k++)
			{
				tbl.Cols[k]=new TableBuilderColumn();
			}
			tbl.SetMatrix(TitleMtx,DataMtx);
			
			tbl.Cols[tbl.Cols.Length-1].Visible=false;//隐藏ID列


			//设置DataType

			int EndWithEnumValue=0;
			// Starting at 1 and using i-1 configures every field column 0..Count-1 but not the
			// trailing id column.
			for(int i=1;i<tbl.Cols.Length;i++)
			{
				//--------------DataType--------------
				tbl.Cols[i-1].DataType=prop.ExtTable.Fields[i-1].DataType.Type;
				
				//--------------DataLen--------------
				string tmpstr="";
				
				// A field length is used only when it is a positive integer; otherwise Int
				// defaults to 4, Decimal to 9 and DateTime to 10, and other types keep the
				// column's default.
				if(PowerTools.IsInteger(prop.ExtTable.Fields[i-1].Len))
				{
					if (int.Parse(prop.ExtTable.Fields[i-1].Len)>0)
					{
						int l=int.Parse(prop.ExtTable.Fields[i-1].Len);
						tmpstr=l.ToString();
					}
				}
				
				if(tmpstr!="")
				{
					tbl.Cols[i-1].DataLen=int.Parse(tmpstr);
				}
				else
				{
					//缺省长度设置
					if(tbl.Cols[i-1].DataType==SupportedType.Int.Type)
					{
						tbl.Cols[i-1].DataLen=4;
					}
					if(tbl.Cols[i-1].DataType==SupportedType.Decimal.Type)
					{
						tbl.Cols[i-1].DataLen=9;
					}
					if(tbl.Cols[i-1].DataType==SupportedType.DateTime.Type)
					{
						tbl.Cols[i-1].DataLen=10;
					}
					
				}
				
				//--------------EditControl----------------
				
				tbl.Cols[i-1].AllowEdit=true;
				// Default editor for every column; enum columns replace it with their drop-down's
				// client id.
				tbl.Cols[i-1].EditControl="Text1";
				
				tbl.Cols[i-1].NullAble=prop.ExtTable.Fields[i-1].CanBeNull;
				
				tbl.Cols[i-1].HasDispCol=true;
				
				if((i-1)<prop.ExtTable.Fields.Count && prop.ExtTable.Fields[i-1].EnumID!=0)
				{
					if(prop.ExtTable.Fields[i-1].Enum==null)
					{
						// The enum is fetched only when absent and is then kept on the field
						// object.
						prop.ExtTable.Fields[i-1].Enum=EnumDataAccess.GetEnumByID(prop.ExtTable.Fields[i-1].EnumID,ctx);
					}
					
					EndWithEnumValue++;
					
					//绘制用于选择的下拉列表框
					System.Web.UI.HtmlControls.HtmlSelect drp=new System.Web.UI.HtmlControls.HtmlSelect();
					
					// An empty first option lets the user clear the value.
					drp.Items.Add(new ListItem("",""));
					int max=0;
					for(int k=0;k<prop.ExtTable.Fields[i-1].Enum.Count;k++)
					{
						drp.Items.Add(new ListItem(prop.ExtTable.Fields[i-1].Enum[k].Name,prop.ExtTable.Fields[i-1].Enum[k].ID));
						int l=PowerTools.RealLen(prop.ExtTable.Fields[i-1].Enum[k].Name,1.765f);
						if(l>max)
						{
							max=l;
						}
					}

                    drp.Attributes["style"]= "Z-INDEX: 101; LEFT: 2px; POSITION: absolute; TOP: 2px;VISIBILITY: hidden;";
					drp.Attributes["onfocus"]="keyenterEnable=true;";
					// The select is inserted at index 1 of the page's controls before its ClientID
					// is read for the column.
					this.Page.Controls.AddAt(1,drp);
					tbl.Cols[i-1].EditControl=drp.ClientID;
					// Display length is the longest measured option name plus one.
					tbl.Cols[i-1].DispLen=max+1;
					
				}
				
			}
			
			tbl.DrawTable();
			
			//绑定Blank行
			//绑定正式行
			DataIslandBlank.Text=BlankRowMtx.GetXmldoc().InnerXml;
			// The literals carry the saved and blank-row XML for the client; the scripts pass the
			// title height, maxrow, the last display column index and the matrix sizes.
			DataIsland.Text=DataMtx.GetXmldoc().InnerXml;
			//设置共用Tble维正确显示
			this.Page.RegisterStartupScript("CommonTableResize",
				string.Format("<script language=javascript>CommonTableTitleHeight={0};maxrow={1};maxcol={2};CommTableResize();load();</script>",tbl.TitleHeight,maxrow,tbl.DataDispColCnt-1)); 

			//用于客户端定位信息导入的起始位置
			this.Page.RegisterStartupScript("MatrixSize",
				"<script language=\"javascript\">var allowAdd=\"1\";var TitleMatrixRowCount=1;var MatrixColCount="+tbl.Cols.Length+";var DataMatrixRowCount="+(ChangeRows.Length-1)+";</script>");
			
		}



		private System.Xml.XmlDocument GetXmlFromCache()
		{
			// One-shot read: the entry is removed and the hidden field cleared, so a second post
			// with the same key finds nothing and gets null.
			object cacheobject=Cache.Get(this.TxtXml.Value);
			Cache.Remove(this.TxtXml.Value);
			TxtXml.Value="";

			if(cacheobject==null)
				return null;

			return (System.Xml.XmlDocument)cacheobject;
		}
		
		private void BtnSave_Click(object sender, System.EventArgs e)
		{
			Dialog.WaitObject="TblData";
			// An empty TxtXml means nothing was submitted, and the save is skipped.
			if(this.TxtXml.Value!="")
			{
				//准备数据
				System.Xml.XmlDocument xmldoc=GetXmlFromCache();
				
				if(xmldoc==null)
				{
					Dialog.ShowMessage("提交数据失败，再试一次。");
					return;
				}

				Matrix mtx=new Matrix(xmldoc);

				WebContext ctx=new WebContext(this.Page);
				
				// Permission is checked before the transaction starts, so a refused save touches
				// nothing.
				if(!prop.CanWrite(ctx))
				{
					Dialog.ShowMessage("没有修改人员("+empid+")的"+prop.ExtTable.TableName+"的权限");
					return;
				}
				//修改
				ctx.BeginTrans();
				try
				{
					//保存主键及可变列到数据库
					prop.AcceptMatrix(mtx,ctx);
					// After commit the property is reloaded, so OnPreRender redraws the saved
					// state.
					ctx.Commit();
					
					ExtProperties ps=new ExtProperties(empid,ctx);
					prop=ps.GetProperty(propName,ctx);

				}
				catch(Exception exp)
				{
					// Any failure rolls back the whole matrix; Close runs in every case.
					ctx.Rollback();
					Dialog.ShowError("保存"+prop.ExtTable.TableName+"失败",exp);
				}
				finally
				{
					ctx.Close();
				}
			}
		}
		
	}
}
