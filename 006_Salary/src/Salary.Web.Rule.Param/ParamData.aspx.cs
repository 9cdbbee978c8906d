/*
 * An ASP.NET page for viewing and editing the data grid of one parameter instance, and for moving
 * that data in and out. On the first request it resolves the instance from the query string, keeps
 * it in ViewState, and sends the user to the list or define page when there is no instance or no
 * grid structure. Every request rebuilds the data matrix from the instance. Event handlers run
 * before OnPreRender, which doubles the matrix width for enum display text, draws the tables and
 * writes the matrix XML into the page. Save and import read posted XML from the server cache
 * through a key held in a hidden field.
 */
namespace Salary.Web.Rule.Param
{
	using System;
	using Salary.Common.Context;
	using Salary.Rule.Parameter;
	using Fetch.Common;
	using Salary.Common.Time;
	using Salary.Common.Enum;
	using Salary.Common.Field;
	using Salary.UIP;
	using Fetch.WebControls;
	using System.Xml;
	using System.Web.UI.HtmlControls;


	public class ParamData : WebViewBase
	{
		protected System.Web.UI.WebControls.Table TblData;
		protected System.Web.UI.WebControls.Table TblKey;
		protected System.Web.UI.WebControls.Table TblDataTitle;
		protected System.Web.UI.WebControls.Table TblKeyTitle;
		protected System.Web.UI.WebControls.Literal DataIsland;
		/// <summary>
		/// The instance being edited; on postbacks it comes back from ViewState rather than from
		/// the query string.
		/// </summary>
		protected Salary.Rule.Parameter.ParameterInstance pg;
		protected Salary.Rule.Parameter.ParameterInstance[] pgInSerial;
		/// <summary>
		/// The data matrix generated from pg on each request; OnPreRender replaces it with a copy
		/// twice as wide.
		/// </summary>
		private Matrix matrix;
		private WebCommonDialog Dialog;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation1;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.HtmlControls.HtmlInputHidden TxtNamedId;
		protected System.Web.UI.HtmlControls.HtmlInputHidden TxtParamId;
		/// <summary>
		/// Holds a Cache key, not XML; GetXmlFromCache looks the document up under this value.
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlInputHidden TxtXml;
		protected System.Web.UI.WebControls.Label LblParamDesc;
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
		protected Fetch.WebControls.TextButton btnExport;

		private void Page_Load(object sender, System.EventArgs e)
		{
			
			// Created on every request, before any event handler runs, because the save, import
			// and delete handlers all report through it.
			Dialog = new WebCommonDialog(this);
			this.TimeModule1.SelectedIndexChanged += new System.EventHandler(this.TimeModule1_SelectedIndexChanged);
			this.Imagetextbutton2.Click += new System.EventHandler(this.Imagetextbutton2_Click);
			// In the "Hidden" state the define, copy, delete and new buttons are hidden and only
			// the return button is offered.
			if(Convert.ToString(this["state"]) == "Hidden")
			{
				this.btnDefine.Visible = false;
				this.BtnSaveAs.Visible = false;
				this.BtnDelete.Visible = false;
				this.BtnNew.Visible = false;
				this.ItbReturn.Visible = true;
			}
			// 在此处放置用户代码以初始化页面
			if(!IsPostBack)
			{
				WebContext context = new WebContext(this,true);
				
				string inst_id = Request.QueryString["inst_id"];
				string param_id = Request.QueryString["param_id"];
				// When the query string has no param_id, the page indexer's "param_id" value is
				// used instead.
				if (param_id == null||param_id == "")
				{
					param_id = Convert.ToString(this["param_id"]);
				}

				// With both ids, that exact instance is loaded; with only param_id, the
				// parameter's first instance is used.
				if(PowerTools.IsInteger(inst_id) && PowerTools.IsInteger(param_id))
				{
					pg = ParameterInstanceDataAccess.SearchByID(int.Parse(inst_id),int.Parse(param_id),context);
				}
				else if(PowerTools.IsInteger(param_id))
				{
					Parameter p = ParameterDataAccess.SearchByID(int.Parse(param_id),context);
					if (p != null)
					{
						pg  = ParameterInstanceDataAccess.SearchFirstByParameter(p,context);
					}
					// A parameter with no instance yet gets an unsaved one that runs from the
					// current date to the maximum date.
					if (pg == null && p != null)
					{
						this.pg = new ParameterInstance();
						this.pg._Parameter = p;
						this.pg.Bgn_Date = TimeController.CurrentDate(context);
						this.pg.End_Date = TimeController.MaxDate();
						this.pg.Implement_Date = TimeController.CurrentDate(context);
						this.pg.Disable_Date = TimeController.MaxDate();
					}
				}

				// No instance could be resolved, so the user goes back to the parameter list.
				if (pg == null)
				{
					context.Close();
					this.Page.Response.Redirect("ParamListForm.aspx",true);

					return;
				}

				pg.LoadDetail(context);
				// A grid needs both key divisions and value columns; without either, the parameter
				// must be defined first.
				if(( pg._Parameter.Divs.Count == 0 )||(pg._Parameter.Vals.Count == 0 ))
				{
					context.Close();					
					this.Page.Response.Redirect("ParamDefine.aspx?param_id=" + pg.ParameterID.ToString(),true);
					return;
				}
                
				// Kept in ViewState so postbacks can restore it without the query string, which
				// requires ParameterInstance to be serializable.
				ViewState["ParameterInstance"] = this.pg;

				this.TxtNamedId.Value = pg.ParameterID.ToString(); 
				this.TxtParamId.Value = pg.ID.ToString();          

				Label1.Text = pg._Parameter.Name;
				pgInSerial = ParameterInstanceDataAccess.SearchByParameter(pg._Parameter , context);

				this.TimeModule1.TimeObject = pg;
				this.DataBind();
				matrix = pg.GenerateMatrix(context);
                btnDefine.ClientScript= "document.location.href='ParamDefine.aspx?param_id=" + pg.ParameterID.ToString()+ "';return";
				context.Close();
			}
			else
			{
				WebContext context = new WebContext(this,true);
				if(ViewState["ParameterInstance"] != null)
				{
					// Details are reloaded on each postback because only the instance object
					// travels in ViewState.
					pg = (ParameterInstance)ViewState["ParameterInstance"];       
					pg.LoadDetail(context);
					if (pg != null)
					{
						matrix = pg.GenerateMatrix(context);
					}
					this.TimeModule1.TimeObject = pg;
				}
				context.Close();
			}
            // A postback whose ViewState lost the instance is sent to the define page with the
            // same query string.
            if (pg == null)
            {
                Response.Redirect("ParamDefine.aspx?"+Request.QueryString.ToString(),true);
            }
		}

		#region Web 窗体设计器生成的代码
		/// <summary>
		/// InitializeComponent runs before base.OnInit so that all handlers, including Load, are
		/// attached before the page raises those events.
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
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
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

		/// <summary>
		/// Sets up TableBuilder for on-screen editing. The first iKeyCount title columns are keys,
		/// and the rest are editable value columns typed from Vals. For enum columns, the display
		/// name of each cell goes into the right half that AddDispCol made. For example, with 5
		/// title columns the value column i=3 reads matrix column 4 and writes its name to column
		/// 5+3+1=9.
		/// </summary>
		private void BuildTable()
		{
			WebContext context = new WebContext(this.Page);
				
			//生成行列
			TableBuilder builder = new TableBuilder();
			int iKeyCount = pg.Divs.Count - 1;
			// Key columns are one fewer than Divs, but at least one: 1 division gives 0, which is
			// raised to 1.
			if( iKeyCount == 0 ) iKeyCount = 1; 
			builder.TblData     = this.TblData;
			builder.TblKey      = this.TblKey;
			builder.TblDataTitle= this.TblDataTitle;
			builder.TblKeyTitle = this.TblKeyTitle;
			builder.TblKeyBind  = false;                

			Matrix title = pg._Parameter.TitleMatrix();

			builder.Cols = new TableBuilderColumn[title.ColCount];
			for (int i=0;i<builder.Cols.Length;i++)
				builder.Cols[i] = new TableBuilderColumn();
			//给矩阵赋值
			builder.SetMatrix(title,matrix);

			int idx = 0;
			for(int i=0;i<iKeyCount;i++)
				builder.Cols[i].IsKey = true;
                
			for(int i = iKeyCount; i < builder.Cols.Length; i++)
			{                    
				// idx cycles through Vals: with 2 Vals and 6 value columns it goes 0,1,0,1,0,1, so
				// the definitions repeat across the columns.
				builder.Cols[i].DataType = pg.Vals[idx].DataType.Type;
				string len = pg.Vals[idx].Len;
				// A non-numeric Len leaves the width unset, except for Int (4) and Decimal (9).
				if (PowerTools.IsInteger(len))
					builder.Cols[i].DataLen = int.Parse(len);
				else
				{
					if (builder.Cols[i].DataType == SupportedType.Int.Type)
					{
						builder.Cols[i].DataLen = 4;
					}
					if (builder.Cols[i].DataType == SupportedType.Decimal.Type)
					{
						builder.Cols[i].DataLen = 9;
					}
				}
				if (pg.Vals[idx].EnumId != 0)
				{
					builder.Cols[i].EditControl = "EnumSelect";
					builder.Cols[i].Attributes["EnumID"] = pg.Vals[idx].EnumId.ToString();
					int len2 = 0;
					Salary.Common.Enum.Enum enum1 = Salary.Common.Enum.EnumDataAccess.GetEnumByID(pg.Vals[idx].EnumId, context);
					for (int ii=0;ii<enum1.Count;ii++)
					{
						// The enum column is as wide as its longest name, measured by RealLen with
						// factor 1.765.
						int t = PowerTools.RealLen(enum1[ii].Name,1.765f);
						if (t> len2) 
							len2 = t;
					}
					
					builder.Cols[i].DataLen = len2;                   
					builder.Cols[i].HasDispCol = true;
					for (int j=1;j<=matrix.RowCount;j++)
					{
						string key1 =(string)matrix[j,i+1];
						// A stored value with no matching key is shown as the raw value.
						string key=  enum1.GetByKey(key1);
						if (key == string.Empty)
						{
							key = (string)matrix[j,i+1];
						}
						matrix[j,builder.Cols.Length+i+1] = key;
					}
				}
				idx++;
				if (idx == pg.Vals.Count) idx = 0;

				builder.Cols[i].AllowEdit = true;
				if (idx == pg.Vals.Count) idx = 0;
			}
			context.Close();
			// DrawTable must run before the scripts below, which read KeyWidth, TitleHeight and
			// DataDispColCnt from the builder for client-side sizing.
			builder.DrawTable();

			//在页面上保存标题矩阵行数和列数用于客户端定位
			this.Page.RegisterStartupScript("CommonTableResize",
				string.Format("<script language=javascript>CommonTableKeyWidth={0};CommonTableTitleHeight={1};maxrow={2};maxcol={3};CommTableResize();load();</script>",
				builder.KeyWidth,builder.TitleHeight,matrix.RowCount - 1,builder.DataDispColCnt - 1));
			//在页面上保存标题矩阵行数和列数用于客户端定位
			this.Page.RegisterStartupScript("MatrixSize",
				"<script language=\"javascript\">var TitleMatrixRowCount=" + title.RowCount 
						+ ";var MatrixColCount=" + matrix.ColCount
						+ ";var DataMatrixRowCount=" + matrix.RowCount
						+ ";</script>");

		}

		/// <summary>
		/// Runs after the event handlers, so the table and DataIsland show the matrix as saved or
		/// imported. Widening must come before BuildTable, which writes into the added columns, and
		/// the XML sent to the client includes them.
		/// </summary>
		protected override void OnPreRender(EventArgs e)
		{
			this.matrix = AddDispCol(matrix);
			BuildTable();
			DataIsland.Text = matrix.GetXmldoc().InnerXml;
			base.OnPreRender (e);
		}
		public ParamData()
		{}

		#region Event Handler
		/// <summary>
		/// Save: takes the grid XML that the client put into the cache, strips the display columns,
		/// checks the shape against the current matrix, and writes it inside a transaction.
		/// </summary>
		private void ImageTextButton1_Click(object sender, System.EventArgs e)
		{
			Dialog.WaitObject = "TblData";
			if(this.TxtXml.Value != "")
			{
				try
				{
					// The cache entry is used once; a missing entry, for example one already read,
					// gives a retry message.
					XmlDocument mdom = GetXmlFromCache();
					if (mdom == null)
					{
						Dialog.ShowMessage("提交数据失败，再试一次。");
						return;
					}
					
					// Display columns are dropped first so the shape matches the matrix that Load
					// checks; a mismatch stops the save.
					mdom = RemoveDispCol(new Matrix(mdom)).GetXmldoc();

					if (!matrix.Load(mdom,true))
					{
						Dialog.ShowMessage("提交的数据行列不符。");
						return;
					}

					// The time module's values are accepted before the matrix is written.
					this.TimeModule1.AcceptTime();

					WebContext context = new WebContext(this);
					// A failure rolls back and is rethrown to the outer catch, which shows the
					// error; the context is closed in every case.
					context.BeginTrans();
					try
					{
						pg.SetMatrix(matrix,context);

						pgInSerial = ParameterInstanceDataAccess.SearchByParameter(pg._Parameter , context);

						context.Commit();

						this.DataBind();
						Dialog.ShowMessage("更新数据成功!");
					}
					catch(Exception ex)
					{
						context.Rollback();
						throw ex;
					}
					finally
					{
						context.Close();
					}
					this.btnDefine.ClientScript= "document.location.href='ParamDefine.aspx?param_id=" + pg.ParameterID.ToString()+ "';return";                    

				}
				catch(Exception ex)
				{
					this.Dialog.ShowError("保存参数表失败，详细请看下面的信息。",ex);
				}
			}
			// Reached after a successful save, after an error shown by the outer catch, and when
			// no key was posted; the early returns above skip it.
			this.Report("Success");
		}
		#endregion

		/// <summary>
		/// Returns a matrix with the same rows and twice the columns, with the left half copied.
		/// The new right half takes enum display text; 5 columns become 10.
		/// </summary>
		private Matrix AddDispCol(Matrix matrix)
		{
			Matrix mat = new Matrix(matrix.ColCount * 2,matrix.RowCount);
			for (int r=1;r<=matrix.RowCount;r++)
			{
				for (int c=1;c<=matrix.ColCount;c++)
				{
					mat[r,c] = matrix[r,c];
				}
			}
			return mat;
		}
		private Matrix RemoveDispCol(Matrix matrix)
		{
			// Keeps the left half only; integer division means 11 columns become 5.
			Matrix mat = new Matrix(matrix.ColCount / 2,matrix.RowCount);
			for (int r=1;r<=matrix.RowCount;r++)
			{
				for (int c=1;c<=mat.ColCount;c++)
				{
					mat[r,c] = matrix[r,c];
				}
			}
			return mat;
		}
		/// <summary>
		/// Reads and removes the cache entry under the key in TxtXml and clears the field, so each
		/// key works once; returns null when nothing is cached.
		/// </summary>
		private XmlDocument GetXmlFromCache()
		{
			object obj =  Cache.Get(this.TxtXml.Value);
			Cache.Remove(this.TxtXml.Value);
			this.TxtXml.Value = "";
			if (obj == null) return null;
			return (XmlDocument) obj;
		}
		private void RegistError(string key,string msg)
		{
			// Registering under a key means repeated calls with the same key add the alert only
			// once.
			Page.RegisterStartupScript(key,string.Format("<script language=javascript>alert(\"{0}\")</script>",msg));
			
		}

		/// <summary>
		/// Reloads the page on the instance picked in the time module, for the same parameter.
		/// </summary>
		private void TimeModule1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string inst_id = this.TimeModule1.SelectItem;
			this.Page.Response.Redirect("ParamData.aspx?inst_id=" + inst_id + "&param_id=" + pg.ParameterID.ToString(),true);
		}

		/// <summary>
		/// Save as copy. The parameter's ID is reset to 0 and it is inserted with a prefixed name,
		/// which gives it a new ID; the instance is then saved as new under that parameter, in one
		/// transaction. These changes are made to pg in memory.
		/// </summary>
		private void BtnSaveAs_Click(object sender, System.EventArgs e)
		{
			WebContext context = new WebContext(Page);
			context.BeginTrans();
			try
			{
				pg._Parameter.ID = 0;
				pg._Parameter.Name ="复件"+ pg._Parameter.Name;
				ParameterDataAccess.Insert(pg._Parameter,context);
				pg.ID = 0;
				pg.ParameterID = pg._Parameter.ID;
				TimeController.Save(pg,context);

				context.Commit();
			}
			catch (Exception ex)
			{
				this.Report("False");
				context.Rollback();
				Dialog.ShowError("另存参数表失败",ex);
			}
			finally
			{
				context.Close();
			}
			this.DataBind();
			this.Report("Success");
		}

		private void BtnNew_Click(object sender, System.EventArgs e)
		{
			this.Page.Response.Redirect("ParamDefine.aspx",true);
		}

		private void btnDefine_Click(object sender, System.EventArgs e)
		{
			this.Page.Response.Redirect("ParamDefine.aspx?param_id=" + pg.ParameterID.ToString(),true);
		}

		/// <summary>
		/// Excel export. Like BuildTable, but enum keys in the value columns are replaced in place
		/// by their names and typed as string. The HtmlTable is stored in Session for Excel.aspx,
		/// and the file is named from the parameter and instance names.
		/// </summary>
		private void Imagetextbutton1_Click(object sender, System.EventArgs e)
		{
			WebContext context = new WebContext(Page);				
			//进行转换并生成Excel
			TableBuilder builder = new TableBuilder();
			int iKeyCount = pg.Divs.Count - 1;
			if( iKeyCount == 0 ) iKeyCount = 1;
			builder.ExcelTable = new HtmlTable();
			Matrix title = pg._Parameter.TitleMatrix();

			builder.Cols = new TableBuilderColumn[title.ColCount];
			for (int i=0;i<builder.Cols.Length;i++)
				builder.Cols[i] = new TableBuilderColumn();

			int idx = 0;
			for(int i=0;i<iKeyCount;i++)
			{
				builder.Cols[i].DataType = pg.Divs[i].DataType.Type;
				builder.Cols[i].IsKey = true;
			}
			for(int i = iKeyCount; i < builder.Cols.Length; i++)
			{
				builder.Cols[i].DataType = pg.Vals[idx].DataType.Type;
				string len = pg.Vals[idx].Len;
				if (PowerTools.IsInteger(len))
					builder.Cols[i].DataLen = int.Parse(len);
				else
				{
					if (builder.Cols[i].DataType == SupportedType.Int.Type)
					{
						builder.Cols[i].DataLen = 4;
					}
					if (builder.Cols[i].DataType == SupportedType.Decimal.Type)
					{
						builder.Cols[i].DataLen = 9;
					}
				}
				if (pg.Vals[idx].EnumId != 0)
				{
					builder.Cols[i].EditControl = "EnumSelect";
					builder.Cols[i-1].Attributes["EnumID"] = pg.Vals[idx].EnumId.ToString();
					int len2 = 0;
					Salary.Common.Enum.Enum enum1 = Salary.Common.Enum.EnumDataAccess.GetEnumByID(pg.Vals[idx].EnumId, context);
					for (int ii=0;ii<enum1.Count;ii++)
					{
						int t = PowerTools.RealLen(enum1[ii].Name,1.765f);
						if (t> len2) 
							len2 = t;
					}
					
					builder.Cols[i].DataLen = len2;
					builder.Cols[i].DataType = typeof(string);
					for (int j=1;j<=matrix.RowCount;j++)
					{
						string key1 =(string)matrix[j,i+1];
						string key=  enum1.GetByKey(key1);
						if (key == string.Empty)
						{
							key = (string)matrix[j,i+1];
						}
						matrix[j,i+1] = key;
					}
				}
				idx++;
				if (idx == pg.Vals.Count) idx = 0;
			}
			// The matrix is set only after the conversion so the export carries names, not keys.
			builder.SetMatrix(title,matrix);
			builder.DrawExcelTable();
			Session["ExcelTable"] = builder.ExcelTable;

			//生成Excel文件完成
			Response.Redirect(this.Request.ApplicationPath.TrimEnd('/') + "/Common/Excel.aspx?notmastered=yes&filename=" + pg._Parameter.Name + "_" + pg.Name+".xls",false);
		}

		/// <summary>
		/// Import. Loads the cached XML into the matrix and turns enum names back into keys,
		/// without saving. A cell matching a name becomes its key, a cell already holding a valid
		/// key is kept, and any other cell becomes empty. OnPreRender then shows the result.
		/// </summary>
		private void Imagetextbutton2_Click(object sender, System.EventArgs e)
		{
			//导入
			WebContext context = new WebContext(Page);				

			XmlDocument mdom = GetXmlFromCache();
			if (mdom == null)
			{
				Dialog.ShowMessage("提交数据失败，再试一次。");
				return;
			}

			if (!matrix.Load(mdom,true))
			{
				Dialog.ShowMessage("提交的数据行列不符。");
				return;
			}

			Matrix title = pg._Parameter.TitleMatrix();

			int iKeyCount = pg.Divs.Count - 1;
			if( iKeyCount == 0 ) iKeyCount = 1;
			int idx=0;
			for(int i = iKeyCount; i < title.ColCount; i++)
			{
				if (pg.Vals[idx].EnumId != 0)
				{
					Salary.Common.Enum.Enum enum1 = Salary.Common.Enum.EnumDataAccess.GetEnumByID(pg.Vals[idx].EnumId, context);
					for (int j=1;j<=matrix.RowCount;j++)
					{
						string key1 =(string)matrix[j,i+1];
						string key=  enum1.GetByName(key1);
						if (key == string.Empty)
						{
							key = enum1.GetByKey(key1);
							if (key != string.Empty)
							{
								key = (string)matrix[j,i+1];
							}
						}
						matrix[j,i+1] = key;
					}
				}
				idx++;
				if (idx == pg.Vals.Count)
					idx = 0;
			}

		}
		#region ItbReturn_Click
		/// <summary>
		/// Returns to the caller by reporting success, without saving.
		/// </summary>
		private void ItbReturn_Click(object sender, System.EventArgs e)
		{
			this.Report("Success");
		}
		#endregion

		/// <summary>
		/// Builds an exchange file for this parameter in a uniquely named temp file. On success it
		/// puts the FileInfo in Session and redirects to the download page with DeleteFile=yes; the
		/// download name is the parameter name followed by the current working date. On failure it
		/// lists the errors.
		/// </summary>
		private void btnExport_Click(object sender, System.EventArgs e)
		{
			Dialog = new WebCommonDialog(this.Page);
			WebContext context = new WebContext(Page);

			string tmpfile=
				Salary.SystemFramework.ApplicationConfiguration.ApplicationFilePath+"\\Temp\\"+
				System.Guid.NewGuid().ToString() + ".exchange";
			Salary.Feedback.Exchange exc = Salary.Feedback.Exchange.GetBlank(tmpfile);

			exc.AddEntity("标准表",pg.ParameterID.ToString(),pg._Parameter.Name);
			Salary.Feedback.DTOComment comment = exc.GetComment();
			comment.WorkingDate = TimeController.CurrentDate(context);
			comment.BuildDate = System.DateTime.Today;
			comment.Builder = context.Logon.RealName;
			exc.SetComment(comment);
			
			exc.Generate(context);

			string[] error = exc.ErrorMessage;
			if (error.Length == 0)
			{
				System.IO.FileInfo file = new System.IO.FileInfo(tmpfile);
				this.Session["FileInfo"] = file;
				string filename = DateFormat.Format(TimeController.CurrentDate(context),@"yyyy-MM-dd") + ".exchange";
				Response.Redirect(this.Request.ApplicationPath.TrimEnd('/') + "/Common/FileDownload.aspx?FileName=" + pg._Parameter.Name + filename + "&DeleteFile=yes",false);
			}
			else
			{
                Dialog.ShowMessage("发生如下错误\r\n" + string.Join("\r\n",error));
			}


		}

		#region BtnDelete_Click
		/// <summary>
		/// Deletes the current instance in a transaction and reloads the page for the same
		/// parameter, where Page_Load picks the first remaining instance or a new blank one. The
		/// empty catch keeps a failing rollback or close from hiding the error already shown.
		/// </summary>
		private void BtnDelete_Click(object sender, System.EventArgs e)
		{
			WebContext context = new WebContext(this);
			context.BeginTrans();
			try
			{
				TimeController.Delete(pg,context);
				context.Commit();
				context.Close();
				this.Page.Response.Redirect("../Param/ParamData.aspx?param_id=" + pg.ParameterID.ToString());
			}
			catch(Exception ex)
			{
				Dialog.ShowError(@"",ex);
				try
				{
					context.Rollback();
					context.Close();
				}
				catch
				{
				}
			}
		}
		#endregion

    }
}
