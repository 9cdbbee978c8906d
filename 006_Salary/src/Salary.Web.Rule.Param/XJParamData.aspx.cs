/*
 * Shows one parameter instance's data as an editable grid, exports it to Excel and takes edited
 * grid data back from the browser. On first load Page_Load finds the instance from the query
 * string, or from the parameter's first instance, or builds a new one. It keeps the instance in
 * ViewState and regenerates its matrix on every request, so the button handlers and OnPreRender
 * always work on a current matrix. OnPreRender widens the matrix with display columns, draws the
 * key and data tables with TableBuilder, and writes the matrix XML into the page for client
 * script. Enum columns carry both the stored key and its display name.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml;

using Salary.UIP;
using Salary.DataAccess;
using Salary.Common.Context;
using Salary.Rule.Parameter;

using Fetch.Common;
using Fetch.DatabaseAccess;

using Track=System.Diagnostics.Trace;



namespace Salary.Web.Rule.Param
{
	public class XJParamData : WebViewBase
	{
		#region 变量

		protected System.Web.UI.WebControls.Table TblData;
		protected System.Web.UI.WebControls.Table TblKey;
		protected System.Web.UI.WebControls.Table TblDataTitle;
		protected System.Web.UI.WebControls.Table TblKeyTitle;
		protected System.Web.UI.WebControls.Literal DataIsland;
		/// <summary>
		/// Instance being shown; restored from ViewState on each postback and needed by every
		/// handler that touches the grid.
		/// </summary>
		protected ParameterInstance pg;
		protected ParameterInstance[] pgInSerial;
		/// <summary>
		/// Data matrix of pg, indexed from 1 by [row, column]; it stays null when nothing can be
		/// shown, and OnPreRender then draws no table.
		/// </summary>
		private Matrix matrix;

		#endregion

		#region 变量

		protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation1;
		protected Fetch.WebControls.ImageTextButton BtnSave;
		protected Fetch.WebControls.ImageButton BtnSaveAs;
		protected Fetch.WebControls.ImageTextButton BtnNew;
		protected Fetch.WebControls.ImageTextButton BtnDelete;
		protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation2;
		protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation3;
		protected Salary.Web.Common.Time.TimeModule TimeModule1;
		protected Fetch.WebControls.ImageTextButton btnDefine;


		protected Fetch.WebControls.ImageTextButton Imagetextbutton1;
		protected Fetch.WebControls.ToolBarSeparation Toolbarseparation4;
		protected Fetch.WebControls.ImageTextButton Imagetextbutton2;
		protected Fetch.WebControls.ImageTextButton ItbReturn;

		
		#endregion

		#region Web 窗体设计器生成的代码

		protected Fetch.WebControls.TextButton btnExport;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.HtmlControls.HtmlInputHidden TxtNamedId;
		protected System.Web.UI.HtmlControls.HtmlInputHidden TxtParamId;
		/// <summary>
		/// Holds a cache key, not the XML itself; GetXmlFromCache uses it to fetch the submitted
		/// document.
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlInputHidden TxtXml;
		protected System.Web.UI.WebControls.Label LblParamDesc;
		#region
		private Fetch.Common.WebCommonDialog Dialog;

		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{  
			this.BtnSave.Click += new System.EventHandler(this.ImageTextButton1_Click);
			this.BtnSaveAs.Click += new System.EventHandler(this.BtnSaveAs_Click);
			this.BtnNew.Click += new System.EventHandler(this.BtnNew_Click);
			this.BtnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
			this.btnDefine.Click += new System.EventHandler(this.btnDefine_Click);
			this.Imagetextbutton1.Click += new System.EventHandler(this.Imagetextbutton1_Click);
			this.ItbReturn.Click += new System.EventHandler(this.ItbReturn_Click);
			this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}

		#endregion



		#endregion

		#region 页面初始化

		private void Page_Load(object sender, System.EventArgs e)
		{

			Dialog=new Fetch.Common.WebCommonDialog(this.Page);
			// Wired here rather than in InitializeComponent; this still works because postback
			// events are raised after Load.
			this.TimeModule1.SelectedIndexChanged+=new EventHandler(TimeModule1_SelectedIndexChanged);
			this.Imagetextbutton2.Click+=new EventHandler(Imagetextbutton2_Click);
			// A "state" value of "Hidden" turns the page into a read-only view with only a return
			// button.
			if((string)this["state"]=="Hidden")
			{
				btnDefine.Visible=false;
				BtnSaveAs.Visible=false;
				BtnDelete.Visible=false;
				BtnNew.Visible=false;
				ItbReturn.Visible=true;
			}
			
			if(!IsPostBack)
			{
				Salary.Common.Context.WebContext context=new WebContext(this.Page,true);

				string InstID=Request.QueryString["inst_id"];
				string ParameterID=Request.QueryString["param_id"];

				// The query string wins; the page item "param_id" is used only when the query
				// string has no value.
				if(ParameterID==null || ParameterID=="")
				{
					ParameterID=Convert.ToString(this["param_id"]);
				}


				// Both ids valid selects one exact instance; a valid parameter id alone falls back
				// to that parameter's first instance.
				if(Fetch.Common.PowerTools.IsInteger(InstID) && Fetch.Common.PowerTools.IsInteger( ParameterID) )
				{
					this.pg=ParameterInstanceDataAccess.SearchByID(int.Parse(InstID),int.Parse(ParameterID),context);
				}
				else if(Fetch.Common.PowerTools.IsInteger( ParameterID) )
				{
					Salary.Rule.Parameter.Parameter p=ParameterDataAccess.SearchByID(int.Parse(ParameterID),context);
					if(p!=(Salary.Rule.Parameter.Parameter)null)
					{
						pg=ParameterInstanceDataAccess.SearchFirstByParameter(p,context);
					}
					// No stored instance yet, so a new one is built that starts and is implemented
					// on the current date and runs to the maximum date.
					if(pg==null)
					{
						pg=new ParameterInstance();
						pg._Parameter=p;
						pg.Bgn_Date=Salary.Common.Time.TimeController.CurrentDate(context);
						pg.End_Date=Salary.Common.Time.TimeController.MaxDate();
						pg.Implement_Date=Salary.Common.Time.TimeController.CurrentDate(context);
						pg.Disable_Date=Salary.Common.Time.TimeController.MaxDate();
					}
				}

				// Reached when no usable id was given or the lookup found nothing; Redirect with
				// true ends the response here.
				if(pg==null)
				{
					context.Close();
					this.Page.Response.Redirect("../TFGZ/XJParamListForm.aspx",true);
					return ;
				}
				pg.LoadDetail(context);
				// With no dividing or value columns there is no grid, so matrix stays null and
				// OnPreRender skips drawing.
				if(pg._Parameter.Divs.Count==0 || pg._Parameter.Vals.Count==0)
				{
					context.Close();
					return;
				}

				// Stored so later postbacks can rebuild pg without the query string.
				this.ViewState["ParameterInstance"]=pg;
				TxtNamedId.Value=pg.ParameterID.ToString();
				TxtParamId.Value=pg.ID.ToString();
				Label1.Text=pg._Parameter.Name;
				
				
				pgInSerial=ParameterInstanceDataAccess.SearchByParameter(pg._Parameter,context);
				this.TimeModule1.TimeObject=pg;

				this.DataBind();

				// Generated before context.Close because GenerateMatrix reads through the context.
				matrix=pg.GenerateMatrix(context);
				context.Close();
			}
			else
			{
				Salary.Common.Context.WebContext context=new WebContext(this.Page,true);

				// If ViewState has no instance, pg and matrix stay null and nothing is drawn on
				// this postback.
				if(this.ViewState["ParameterInstance"]!=null)
				{
					pg=(ParameterInstance)this.ViewState["ParameterInstance"];
					pg.LoadDetail(context);
					if (pg!=null)
						matrix=pg.GenerateMatrix(context);

					this.TimeModule1.TimeObject=pg;
				}
				context.Close();
			}
		}
		/// <summary>
		/// Sets up one TableBuilderColumn per title-matrix column and then draws the tables. Key
		/// columns come first; value columns after them take their settings from pg.Vals in turn,
		/// with v wrapping back to 0. Example: 3 divisions give 2 key columns; with 6 columns and 2
		/// values, columns 2 to 5 use Vals 0, 1, 0, 1. Needs matrix already widened by AddDispCol.
		/// </summary>
		private void BuildTable()
		{
			Salary.Common.Context.WebContext context=new WebContext(this.Page);

			Fetch.Common.TableBuilder tb=new Fetch.Common.TableBuilder();
			// One fewer key column than divisions, but never 0: a single division still gives one
			// key column.
			int keyColCount=pg.Divs.Count-1;
			if(keyColCount==0)
				keyColCount=1;

			tb.TblData=TblData;
			tb.TblKey=TblKey;
			tb.TblDataTitle=TblDataTitle;
			tb.TblKeyTitle=TblKeyTitle;
			tb.TblKeyBind=false;

			Matrix titlematrix=pg._Parameter.TitleMatrix();

			tb.Cols=new TableBuilderColumn[titlematrix.ColCount];
			for(int i=0;i<tb.Cols.Length;i++)
			{
				tb.Cols[i]=new TableBuilderColumn();
			}
			tb.SetMatrix(titlematrix,matrix);
			
			int v=0;
			for(int i=0;i<keyColCount;i++)
			{
				tb.Cols[i].IsKey=true;
			}
			for(int i=keyColCount;i<tb.Cols.Length;i++)
			{
				tb.Cols[i].DataType=pg.Vals[v].DataType.Type;
				string Len=pg.Vals[v].Len;
				// An explicit integer length wins; otherwise Int defaults to 4 and Decimal to 9,
				// and other types keep the builder's default.
				if(PowerTools.IsInteger(Len))
						tb.Cols[i].DataLen=int.Parse(Len);
				else
				{
					if(tb.Cols[i].DataType==Salary.Common.Field.SupportedType.Int.Type)
						tb.Cols[i].DataLen=4;
					if(tb.Cols[i].DataType==Salary.Common.Field.SupportedType.Decimal.Type)
						tb.Cols[i].DataLen=9;
				}

				if(pg.Vals[v].EnumId!=0)
				{
					tb.Cols[i].EditControl="EnumSelect";
					tb.Cols[i].Attributes["EnumID"]=pg.Vals[v].EnumId.ToString();
					int maxLen=0;
					Salary.Common.Enum.Enum enumR=Salary.Common.Enum.EnumDataAccess.GetEnumByID(pg.Vals[v].EnumId,context);
					for(int ei=0;ei<enumR.Count;ei++)
					{
						// The column is sized to its longest enum name, measured by RealLen with a
						// factor of 1.765.
						int rlen=PowerTools.RealLen(enumR[ei].Name,1.765f);
						if(rlen>maxLen)
							maxLen=rlen;
					}

					tb.Cols[i].DataLen=maxLen;
					tb.Cols[i].HasDispCol=true;

					// Writes each cell's display name into the widened half of the matrix at
					// column Cols.Length+i+1. Example: with 6 columns, data column i=3 reads its
					// key from matrix column 4 and writes its name to column 10. A key with no
					// enum entry is shown as the raw key.
					for(int mrc=1;mrc<=matrix.RowCount;mrc++)
					{
						string valueString=enumR.GetByKey((string)matrix[mrc,i+1]);
						if(valueString==string.Empty)
						{
							valueString=(string)matrix[mrc,i+1];
						
						}

						matrix[mrc,tb.Cols.Length+i+1]=valueString;
					}
				}

				v++;
				if(v==pg.Vals.Count)
					v=0;

				tb.Cols[i].AllowEdit=true;
				
				if(v==pg.Vals.Count)
					v=0;
			}


			tb.DrawTable();
			// Passes the key width, title height and the last row and column indexes, each count
			// minus one, to the client resize script.
			this.Page.RegisterStartupScript(
				"CommonTableResize",
				string.Format(
				"<script language=javascript>CommonTableKeyWidth={0};CommonTableTitleHeight={1};maxrow={2};maxcol={3};CommTableResize();load();</script>",
				tb.KeyWidth,tb.TitleHeight,matrix.RowCount-1,tb.DataDispColCnt-1));
			this.Page.RegisterStartupScript(
				"MatrixSize",
				"<script language=\"javascript\">var TitleMatrixRowCount="+titlematrix.RowCount+";var MatrixColCount="+matrix.ColCount+";var DataMatrixRowCount="+matrix.RowCount+";</script>");

		

		}

		#endregion

		#region 事件处理

		/// <summary>
		/// Runs after all event handlers, so the grid shows any changes they made to the matrix.
		/// The matrix is widened first because BuildTable writes display names into the added
		/// columns.
		/// </summary>
		protected override void OnPreRender(EventArgs e)
		{
			if(matrix!=null)
			{
				matrix=AddDispCol(matrix);
				BuildTable();
				DataIsland.Text=matrix.GetXmldoc().InnerXml;
			}
			base.OnPreRender (e);
		}
		
		private void ImageTextButton1_Click(object sender, System.EventArgs e)
		{
		}



		/// <summary>
		/// Returns a matrix twice as wide with the same rows, the original cells in the left half
		/// and the right half left free for display text; for example, 4 columns by 3 rows becomes
		/// 8 by 3.
		/// </summary>
		private Matrix AddDispCol(Matrix matrix)
		{
			Matrix m=new Matrix(matrix.ColCount*2,matrix.RowCount);

			for(int mr=1;mr<=matrix.RowCount;mr++)
			{
				for(int mc=1;mc<=matrix.ColCount;mc++)
				{
					m[mr,mc]=matrix[mr,mc];
				}
			}
			return m;
		}

		/// <summary>
		/// Keeps only the left half of the columns; integer division means 8 columns become 4.
		/// </summary>
		private Matrix RemoveDispCol(Matrix matrix)
		{
			Matrix m=new Matrix(matrix.ColCount/2,matrix.RowCount);

			for(int mr=1;mr<=matrix.RowCount;mr++)
			{
				for(int mc=1;mc<=m.ColCount;mc++)
				{
					m[mr,mc]=matrix[mr,mc];
				}
			}
			return m;
		}

		/// <summary>
		/// Reads and removes the cached entry and clears the hidden field, so each submitted
		/// document can be fetched only once; returns null if the entry is gone.
		/// </summary>
		private System.Xml.XmlDocument GetXmlFromCache()
		{
			object o=Cache.Get(TxtXml.Value);

			Cache.Remove(TxtXml.Value);
			TxtXml.Value="";
			if(o==null)
				return null;

			return (XmlDocument)o;
		}

		private void RegistError(string key,string msg)
		{
			// RegisterStartupScript keeps only the first script under a key, so repeated errors
			// with the same key show once.
			this.Page.RegisterStartupScript(key,string.Format("<script language=javascript>alert(\"{0}\")</script>",msg));
		}
		
		#endregion
		private void TimeModule1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			
		}

		private void BtnSaveAs_Click(object sender, System.EventArgs e)
		{
		}

		private void BtnNew_Click(object sender, System.EventArgs e)
		{
			
		}

		private void btnDefine_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Export: builds an Excel table from the current matrix, stores it in Session and sends
		/// the browser to the shared Excel page. Enum columns become string columns, and their keys
		/// are replaced in the matrix by display names.
		/// </summary>
		private void Imagetextbutton1_Click(object sender, System.EventArgs e)
		{
			
			Salary.Common.Context.WebContext context=new WebContext(this.Page);
		
			TableBuilder tb=new TableBuilder();
			int keyColCount=pg.Divs.Count-1;
			if(keyColCount==0)
				keyColCount=1;

			tb.ExcelTable=new System.Web.UI.HtmlControls.HtmlTable();

			Matrix titlematrix=pg._Parameter.TitleMatrix();

			tb.Cols=new TableBuilderColumn[titlematrix.ColCount];
			for(int i=0;i<tb.Cols.Length;i++)
			{
				tb.Cols[i]=new TableBuilderColumn();
			}
			
			int v=0;
			for(int i=0;i<keyColCount;i++)
			{
				tb.Cols[i].DataType=pg.Divs[i].DataType.Type;
				tb.Cols[i].IsKey=true;
			}
			for(int i=keyColCount;i<tb.Cols.Length;i++)
			{
				tb.Cols[i].DataType=pg.Vals[v].DataType.Type;

				string Len=pg.Vals[v].Len;
				if(PowerTools.IsInteger(Len))
					tb.Cols[i].DataLen=int.Parse(Len);
				else
				{
					if(tb.Cols[i].DataType==Salary.Common.Field.SupportedType.Int.Type)
						tb.Cols[i].DataLen=4;
					if(tb.Cols[i].DataType==Salary.Common.Field.SupportedType.Decimal.Type)
						tb.Cols[i].DataLen=9;
				}

				if(pg.Vals[v].EnumId!=0)
				{
					tb.Cols[i].EditControl="EnumSelect";
					tb.Cols[i-1].Attributes["EnumID"]=pg.Vals[v].EnumId.ToString();

					int maxLen=0;
					Salary.Common.Enum.Enum enumR=Salary.Common.Enum.EnumDataAccess.GetEnumByID(pg.Vals[v].EnumId,context);
					for(int ei=0;ei<enumR.Count;ei++)
					{
						int rlen=PowerTools.RealLen(enumR[ei].Name,1.765f);
						if(rlen>maxLen)
							maxLen=rlen;
					}

					tb.Cols[i].DataLen=maxLen;
					tb.Cols[i].DataType=typeof(string);

					for(int mrc=1;mrc<=matrix.RowCount;mrc++)
					{
						string valueString=enumR.GetByKey((string)matrix[mrc,i+1]);
						if(valueString==string.Empty)
						{
							valueString=(string)matrix[mrc,i+1];
						}

						matrix[mrc,i+1]=valueString;
					}
				}

				v++;
				if(v==pg.Vals.Count)
					v=0;
			}

			// SetMatrix comes after the column setup here, so the builder sees the string types
			// set for enum columns.
			tb.SetMatrix(titlematrix,matrix);


			tb.DrawExcelTable();


			Session["ExcelTable"]=tb.ExcelTable;

			// endResponse is false, so the page lifecycle continues after the redirect is set; the
			// file is named from the parameter name and the instance name.
			Response.Redirect(Request.ApplicationPath.TrimEnd('/')+"/Common/Excel.aspx?notmastered=yes&filename="+pg._Parameter.Name+"_"+pg.Name+".xls",false);


		}

		/// <summary>
		/// Takes the grid data the browser submitted through the cache and loads it into matrix;
		/// OnPreRender then redraws from it.
		/// </summary>
		private void Imagetextbutton2_Click(object sender, System.EventArgs e)
		{
			Salary.Common.Context.WebContext context=new WebContext(this.Page);

			XmlDocument xmldoc=GetXmlFromCache();
			if(xmldoc==null)
			{
				Dialog.ShowMessage("提交数据失败，再试一次。");
				return ;
			}

			if(!matrix.Load(xmldoc,true))
			{
				///Values List.Count==maxrow*maxcol
				Dialog.ShowMessage("提交的数据行列不符。");
				return ;
			}



			Matrix titlematrix=pg._Parameter.TitleMatrix();

			int keyColCount=pg.Divs.Count-1;
			if(keyColCount==0)
				keyColCount=1;

			int v=0;


			// Maps each enum cell back to a key: a display name becomes its key; a value that is
			// already a key is kept as it is; a value that is neither becomes empty.
			for(int i=keyColCount;i<titlematrix.ColCount;i++)
			{
				if(pg.Vals[v].EnumId!=0)
				{
					Salary.Common.Enum.Enum enumR=Salary.Common.Enum.EnumDataAccess.GetEnumByID(pg.Vals[v].EnumId,context);
					for(int mrc=1;mrc<=matrix.RowCount;mrc++)
					{
						string valueString=enumR.GetByName((string)matrix[mrc,i+1]);
						if(valueString==string.Empty)
						{
							valueString=enumR.GetByKey((string)matrix[mrc,i+1]);
							if(valueString!=string.Empty)
							{
								valueString=(string)matrix[mrc,i+1];
							}
						}

						matrix[mrc,i+1]=valueString;
					}
				}

				v++;
				if(v==pg.Vals.Count)
					v=0;

			}


			
		
		}

		private void ItbReturn_Click(object sender, System.EventArgs e)
		{
			// Return target used by the "Hidden" read-only view.
			this.Page.Response.Redirect("../TFGZ/XJParamListForm.aspx");
		}

		private void btnExport_Click(object sender, System.EventArgs e)
		{
		}

		private void BtnDelete_Click(object sender, System.EventArgs e)
		{
		}

	}
}
