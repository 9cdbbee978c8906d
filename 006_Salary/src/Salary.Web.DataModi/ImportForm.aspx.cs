/*
 * Web Forms page that edits, saves and runs a data import definition, the Import object, which is
 * kept in page state under "import". Page_Load rebuilds the working month, restores that object,
 * and copies into it the name and column mapping posted back in hidden fields. When an XML
 * document arrives through the Cache, the page keeps a preview for display and writes the data to
 * a temp file whose name is stored in ViewState. BtnRun_Click reads that file back and queues a
 * background executor, and ModalDialog2 reports the result. The etype selection string is stored
 * under TaskNodeString()+"ImportEs" and shared by the load, save, run, dialog and render code.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml;
using System.IO;

using Salary.DataModi.Import;
using Salary.UIP;
using Salary.Common;
using Salary.Common.Time;
using Salary.Common.Context;
using Salary.Common.Etype;
using Salary.Common.Field;
using Salary.Common.Enum;
using Salary.Common.ExecuteInfo;

using Fetch.WebControls;
using Fetch.Common;

namespace Salary.Web.DataModi
{
	/// <summary>
	/// Its state survives postbacks only through base[...] page state, ViewState, the hidden inputs
	/// and the temp file, so each handler first relies on Page_Load having restored _Import.
	/// </summary>
	public class ImportForm : WebViewBase
	{
		protected Fetch.WebControls.ImageTextButton BtnSave;
		protected Fetch.WebControls.ImageButton BtnSaveAs;
		protected Fetch.WebControls.ImageTextButton BtnNew;
		protected Fetch.WebControls.ImageTextButton BtnDelete;
		protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation2;
		protected Fetch.WebControls.ImageTextButton Imagetextbutton2;
		protected System.Web.UI.WebControls.Xml Xml1;
		/// <summary>
		/// Holds the Cache key of an uploaded XML document; GetXmlFromCache reads the entry and
		/// then clears both the entry and this value.
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlInputHidden TxtXml;
		protected System.Web.UI.WebControls.DropDownList DropDownList1;
		/// <summary>
		/// Carries the import's column mapping as text, written by Items.ToString in OnDataBinding
		/// and read back by Items.FromString in Page_Load.
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlInputHidden Items;
		protected Fetch.WebControls.ToolBarSeparation Toolbarseparation4;
		protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation3;
		protected System.Web.UI.HtmlControls.HtmlInputHidden ImportName;
		protected System.Web.UI.WebControls.CheckBox CheckBox1;
		protected System.Web.UI.HtmlControls.HtmlGenericControl fields_in;
		private WebCommonDialog Dialog;
		protected Fetch.WebControls.ImageTextButton BtnEtype;
		protected Fetch.WebControls.ModalDialog ModalDialog1;
		protected Fetch.WebControls.ModalDialog ModalDialog2;
		/// <summary>
		/// Rebuilt on every request from the query arguments, so it always covers a single month.
		/// </summary>
		private Salary.Common.Time.TimeScope workingDate;
		protected Fetch.WebControls.ImageTextButton BtnRun;
		protected Fetch.WebControls.ModelessDialog ModelessDialog1;
		protected Fetch.WebControls.TextButton BtnExcelFormat;
		protected System.Web.UI.WebControls.CheckBox ChkAllowMulti;
		protected Fetch.WebControls.TextButton BtnCommand;
		/// <summary>
		/// The import definition being edited; restored from base["import"] on each postback before
		/// any event handler runs.
		/// </summary>
		protected Salary.DataModi.Import.Import _Import;

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// 设计器支持所需的方法 - 不要使用代码编辑器修改
			// 此方法的内容。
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
			this.BtnRun.Click += new System.EventHandler(this.BtnRun_Click);
			this.BtnEtype.Click += new System.EventHandler(this.BtnEtype_Click);
			this.DropDownList1.SelectedIndexChanged += new System.EventHandler(this.DropDownList1_SelectedIndexChanged);
			this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
			this.BtnSaveAs.Click += new System.EventHandler(this.BtnSaveAs_Click);
			this.BtnNew.Click += new System.EventHandler(this.BtnNew_Click);
			this.BtnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
			this.BtnExcelFormat.Click += new System.EventHandler(this.BtnExcelFormat_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
		#region 主程序
		private void Page_Load(object sender, System.EventArgs e)
		{
			WebPowerTools.RegistRootPath(Page);
			
			Dialog = new WebCommonDialog(this.Page);
			ModalDialog1.SelectOK += new EventHandler(ModalDialog1_SelectOK);
			ModalDialog2.SelectOK += new EventHandler(ModalDialog2_SelectOK);
			ModelessDialog1.Visible=false;

			WebContext _WebContext = new WebContext(this.Page);
			DateTime dtmWorkingFrom;
			DateTime dtmWorkingTo;
			// The "workindDate" argument wins, then "workindDateFrom"; if both are empty the
			// current date from TimeController is used. Both arguments are parsed with the
			// "yyyyMM" pattern.
			string strWorkingDate = GetArgument("workindDate");
			if(strWorkingDate == "")
			{
				strWorkingDate = GetArgument("workindDateFrom");
				if(strWorkingDate == "")
				{
					dtmWorkingFrom = Salary.Common.Time.TimeController.CurrentDate(_WebContext);
				}
				else
				{
					dtmWorkingFrom = DateFormat.Format(strWorkingDate,"yyyyMM");
				}
			}
			else
			{
				dtmWorkingFrom = DateFormat.Format(strWorkingDate,"yyyyMM");
			}
			// The scope ends on the last day of the month of dtmWorkingFrom, so one month is
			// covered.
			dtmWorkingTo = PowerTools.LastDayOfMonth(dtmWorkingFrom);
			workingDate = new TimeScope(dtmWorkingFrom,dtmWorkingTo,_WebContext);

			if(!this.Page.IsPostBack)
			{
				// On the first request the import named by the "importid" argument is loaded
				// through GetImportByID.
				object obj = GetObjectOnLoad("importid", "import", new GetObjectDelegate(this.GetImportByID) );
				
				if (obj != null)
				{
					_Import = (Salary.DataModi.Import.Import)obj ;
					if (GetArgument("SimpleMode") == "yes") 
					{
						BtnDelete.Visible=false;
						BtnEtype.Visible=false;
						BtnNew.Visible=false;
						BtnSave.Visible=false;
						BtnNew.Visible=false;
						DropDownList1.Visible=false;
						BtnSaveAs.Visible=false; 
						BtnCommand.Visible=false;
					}
				}
				if (_Import==null)
				{
					_Import = new Salary.DataModi.Import.Import();
				}
				base["import"] = _Import;

				Salary.DataModi.Import.Import[] imports = Salary.DataModi.Import.ImportDataAccess.List(_WebContext);
				// The list gets one extra slot at index 0 for a blank Import, so three saved
				// imports give four entries and saved item i sits at index i+1.
				Salary.DataModi.Import.Import[] imports1 = new Salary.DataModi.Import.Import[imports.Length + 1];
				for(int i = 0; i < imports.Length; i++) 
				{
					imports1[i + 1] = imports[i];
				}
				imports1[0] = new Salary.DataModi.Import.Import();
				this.DropDownList1.DataSource = imports1;
				this.DropDownList1.DataBind();
			}
			else
			{
				_Import = (Salary.DataModi.Import.Import)base["import"] ;
				if (_Import==null)
				{
					_Import = new Salary.DataModi.Import.Import();
				}
				// The client may have edited the name and mapping, so the hidden field values
				// overwrite what page state held.
				_Import.Name = ImportName.Value;
				_Import.Items.FromString(Items.Value);
				base["import"] = _Import;
				XmlDocument xml = GetXmlFromCache();
				// The cached document is processed only when the posted event target is "First";
				// GetXmlFromCache clears the cache entry whatever the target is.
				if ((xml!=null) && (this.Page.Request.Form["__EVENTTARGET"]=="First"))
				{
					// The full text is kept because the trimming below changes xml in place; it is
					// reloaded from tt before the data is written out.
					string tt = xml.OuterXml;
					// Children of the document's first node are removed from position 10 onward,
					// so 25 children become 10 for the preview.
					while(xml.FirstChild.ChildNodes.Count > 10) 
					{
						xml.FirstChild.RemoveChild(xml.FirstChild.ChildNodes[10]);
					}
					base[TaskNodeString() + "displayXml"] = xml.OuterXml;
					xml.LoadXml(tt);
					// The data copy drops the first child node, so the preview shows that node but
					// the temp file and the run do not.
					if(xml.FirstChild.ChildNodes.Count > 0) 
					{
						xml.FirstChild.RemoveChild(xml.FirstChild.ChildNodes[0]);
					}
					KerpImportXml(xml);
					SaveState();
				}
			}

			// The selection is computed once from the import and cached as text. Later loads
			// rebuild _Import.ES from that text, so a choice made in ModalDialog1 lasts until
			// saved.
			if (base[TaskNodeString() + "ImportEs"] == null)
			{
				EtypeSelection es = new EtypeSelection(_Import,_WebContext);
				base[TaskNodeString() + "ImportEs"] = es.ToString();
			}
			else
			{
				_Import.ES=new EtypeSelection((string)base[TaskNodeString() + "ImportEs"]);
			}
			// The preview is restored from page state whenever Xml1 has no document, so it
			// survives unrelated postbacks.
			if (Xml1.Document==null)
			{
				object xml = base[TaskNodeString() + "displayXml"] ;
				if (xml!=null) 
				{
					Xml1.Document = new XmlDocument();
					Xml1.Document.LoadXml((string)xml);
				}
			}
			// Triggers OnDataBinding, which writes _Import back into the hidden fields.
			this.DataBind();
		}
		#region 读取XML文件
		/// <summary>
		/// Each call writes the XML to a new GUID-named file under Temp, overwriting nothing, and
		/// records that name in ViewState for GetImportXml.
		/// </summary>
		private void KerpImportXml(XmlDocument xml)
		{
			WebContext _WebContext = new WebContext(this.Page);
			string strFile = System.Guid.NewGuid().ToString();
			ViewState["ImportXmlFileName"] = strFile;
			string strFilenameFull = Salary.SystemFramework.ApplicationConfiguration.GetResourceFileName("Temp\\" + strFile);
			StreamWriter objWriter = new StreamWriter(strFilenameFull, false);
			try
			{
				objWriter.Write(xml.OuterXml);
			}
			finally
			{
				if (objWriter != null)
				{
					objWriter.Dispose();
				}
			}
		}
		/// <summary>
		/// Returns null if no file name was recorded or if reading or parsing fails; BtnRun_Click
		/// then does nothing.
		/// </summary>
		private XmlDocument GetImportXml()
		{
			XmlDocument xml = new XmlDocument();
			WebContext _WebContext = new WebContext(this.Page);
			string strFilename = (string)ViewState["ImportXmlFileName"];
			if (strFilename == null)
			{
				return null;
			}
			string strFilenameFull = Salary.SystemFramework.ApplicationConfiguration.GetResourceFileName("Temp\\" + strFilename);
			try
			{
				using (StreamReader objReader = new StreamReader(strFilenameFull))
				{				
					xml.LoadXml(objReader.ReadToEnd());
				}
			}
			catch
			{
				return null;
			}
			
			return xml;
		}
		/// <summary>
		/// The read is one-shot: the entry is removed and TxtXml emptied, so a later postback
		/// cannot process the same document twice.
		/// </summary>
		private XmlDocument GetXmlFromCache()
		{
			object obj = Cache.Get(TxtXml.Value);
			Cache.Remove(TxtXml.Value);			
			TxtXml.Value="";
			if (obj==null)
			{
				return null;
			}
			return (XmlDocument)obj ;			
		}
		#endregion
		/// <summary>
		/// Pushes name and mapping into the hidden inputs so client script can edit them and post
		/// them back.
		/// </summary>
		protected override void OnDataBinding(EventArgs e)
		{
			Items.Value=_Import.Items.ToString();
			ImportName.Value=_Import.Name;
			base.OnDataBinding(e);
		}
		protected override void OnPreRender(EventArgs e)
		{
			// For a saved import, the drop-down entry whose value matches its ID is selected; an
			// unsaved import (empty ID) leaves the selection alone.
			if (_Import.ID!=System.Guid.Empty) 
			{
				if (GetArgument("SimpleMode")=="yes") 
				{
					// Tells client script that columns cannot be set in SimpleMode.
					this.RegisterStartupScript("UnableSet","<script>EnableSetCol=false;</script>");
				}
				for(int i=0;i<DropDownList1.Items.Count;i++) 
				{
					System.Guid id=_Import.ID;
					if (id.ToString()==DropDownList1.Items[i].Value)
					{
						DropDownList1.SelectedIndex=i; 
						break;
					}
				}
			}
			
			WebContext _WebContext = new WebContext(this.Page);
			Salary.DataAccess.RuntimeInfo _RuntimeInfo = GetRuntimeInfo() ;
			if (_RuntimeInfo==null) 
			{
				_RuntimeInfo = new Salary.DataAccess.RuntimeInfo(_WebContext );
				_RuntimeInfo.DeptID = 0;
				_RuntimeInfo.DeptIDs=new int[0]; 
				_RuntimeInfo.EC=new EtypeSelection("*0").AllEtypes;
			}			 
			if (_Import.ID!=System.Guid.Empty) 
			{
				EtypeSelection es=new EtypeSelection((string)base[TaskNodeString() + "ImportEs"]);
				_RuntimeInfo.EC=_RuntimeInfo.EC.And(es.AllEtypes);
			}
			DataFieldManager _DataFieldManager = new DataFieldManager(new EtypeSelection(_RuntimeInfo.EC) ,_RuntimeInfo.Time,_WebContext);

			DataFieldCollection dfs = _DataFieldManager.GetCommonFields();
			// Keys are description plus index, so equal descriptions still get distinct keys in
			// the SortedList. Index 3 with description "X" gives "X3", and buttons come out in
			// string order of these keys.
			System.Collections.SortedList sl=new SortedList();
			for(int i=0;i<dfs.Count;i++) 
			{
				sl.Add(dfs[i].FieldDesc+i.ToString(),dfs[i]);
			}

			// The palette is rebuilt on every render: common-use fields first, then the sorted
			// fields, then the InCommonUse fields. Each button calls client modiAid with the field
			// name and description.
			fields_in.Controls.Clear() ;

			dfs=new Salary.Common.Field.CommonUseDataFieldCollection();
			for (int i = 0; i < dfs.Count; i++)
			{
				Fetch.WebControls.TextButton tb = new TextButton();
				tb.Text = dfs[i].FieldDesc;
				tb.Width = Unit.Parse("120px");
				tb.BackColor = System.Drawing.Color.FromName("LightGray");
				tb.ToolTip= dfs[i].FieldName;
				tb.CssClass = "button"; 
				tb.ClientScript="modiAid('" + dfs[i].FieldName + "','" + dfs[i].FieldDesc + "');return;";
                fields_in.Controls.Add(tb);
			}
			for(int i=0;i<sl.Count;i++) 
			{
				TextButton tb = new TextButton();
				tb.Text = ((DataField)sl.GetValueList()[i]).FieldDesc ;
				tb.Width = Unit.Parse("120px") ;
				tb.BackColor = System.Drawing.Color.LightGray;
				tb.ToolTip= ((DataField)sl.GetValueList()[i]).FieldName ;
				tb.CssClass = "button"; 
				tb.ClientScript="modiAid('" + ((DataField)sl.GetValueList()[i]).FieldName + "','" + ((DataField)sl.GetValueList()[i]).FieldDesc + "');return;";
				fields_in.Controls.Add(tb) ;
			}
			dfs=new Salary.Common.Field.InCommonUseDataFieldCollection();
			for (int i = 0; i < dfs.Count; i++)
			{
				Fetch.WebControls.TextButton tb = new TextButton();
				tb.Text = dfs[i].FieldDesc;
				tb.Width = Unit.Parse("120px");
				tb.BackColor = System.Drawing.Color.LightGray;
				tb.ToolTip= dfs[i].FieldName;
				tb.CssClass = "button"; 
				tb.ClientScript="modiAid('" + dfs[i].FieldName + "','" + dfs[i].FieldDesc + "');return;";
				fields_in.Controls.Add(tb) ;
			}
			
			base.OnPreRender(e);
		}
		#endregion

		#region 参数中文化
		/// <summary>
		/// For an "importid" value that passes IsInteger and resolves to an import, the import's
		/// name is shown; other keys and failed lookups fall through to the base translation.
		/// </summary>
		protected override string TranslateArguments(string key, string value)
		{
			if (key.ToLower()=="importid" && PowerTools.IsInteger(value))
			{
				WebContext _WebContext = new WebContext(this.Page);
				Salary.DataModi.Import.Import impOne = Salary.DataModi.Import.ImportDataAccess.SearchByID(new System.Guid(value),_WebContext);
				if (impOne!=null) 
				{
					return impOne.Name;
				}
			}
			return base.TranslateArguments (key, value) ;
		}
		#endregion

		#region [事件处理]
        #region [加载数据]
        /// <summary>
        /// Delegate used by GetObjectOnLoad; the id text must parse as a Guid.
        /// </summary>
        private Object GetImportByID(string id)
        {
            WebContext _WebContext = new WebContext(this.Page);
            return Salary.DataModi.Import.ImportDataAccess.SearchByID(new System.Guid(id), _WebContext);
        }

        /// <summary>
        /// Loads the chosen import, recomputes and stores its etype selection, and rebinds so the
        /// hidden fields hold the new mapping.
        /// </summary>
        private void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
        {
            WebContext _WebContext = new WebContext(this.Page);
            _Import=Salary.DataModi.Import.ImportDataAccess.SearchByID(new System.Guid(DropDownList1.SelectedValue),_WebContext);
            EtypeSelection es=new EtypeSelection(_Import,_WebContext);
            base[TaskNodeString() + "ImportEs"]=es.ToString();
            base["import"] = _Import;

            DataBind();
        }

        #endregion

        #region [保存操作]
        /// <summary>
        /// Insert or Update runs in one transaction with saving the etype selection. Any exception
        /// rolls both back and shows an error, and the context is closed in every case.
        /// </summary>
        private void BtnSave_Click(object sender, System.EventArgs e)
		{		
			WebContext _WebContext = new WebContext(this.Page);
			_WebContext.BeginTrans();
			try
			{
				if (_Import.ID==System.Guid.Empty) 
				{
					Salary.DataModi.Import.ImportDataAccess.Insert(_Import,_WebContext);					
				}
				else 
				{
					Salary.DataModi.Import.ImportDataAccess.Update(_Import,_WebContext) ;
				}
				// Combines the import with the selection text held in page state, which may
				// include unsaved dialog choices.
				EtypeSelection es=new EtypeSelection(_Import,(string)base[TaskNodeString() + "ImportEs"]);
				es.SaveToDB(_Import,_WebContext);
				_WebContext.Commit();
			}
			catch(Exception exc)
			{
				_WebContext.Rollback();
				Dialog.ShowError("保存数据导入失败",exc);
			}
			finally
			{
				_WebContext.Close();
			}
		}
        /// <summary>
        /// Clearing the ID makes BtnSave_Click insert a new record, whose name is prefixed with "复件
        /// ".
        /// </summary>
        private void BtnSaveAs_Click(object sender, System.EventArgs e)
        {
            _Import.ID = Guid.Empty;
            _Import.Name = "复件 " + _Import.Name;
            this.BtnSave_Click(sender, e);
        }
        /// <summary>
        /// Only marks the current definition as new and renames it; nothing is stored until Save.
        /// </summary>
        private void BtnNew_Click(object sender, System.EventArgs e)
        {
            _Import.ID = Guid.Empty;
            _Import.Name = "复件" + _Import.Name;
        }
        private void BtnDelete_Click(object sender, System.EventArgs e)
        {
            // Only a saved import has a record to delete; an unsaved one is simply discarded.
            if (_Import.ID != Guid.Empty)
            {
                WebContext _WebContext = new WebContext(this.Page);
                Salary.DataModi.Import.ImportDataAccess.Delete(_Import, _WebContext);
            }
            _Import = new Salary.DataModi.Import.Import();
            // The stored selection is set to a non-null value, so Page_Load builds ES from it
            // instead of recomputing it from the import.
            base[TaskNodeString() + "ImportEs"] = "";
            base["import"] = _Import;
        }
        #endregion
		
		#region 设置作用范围事件
		/// <summary>
		/// 指定作用范围
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BtnEtype_Click(object sender, System.EventArgs e)
		{			
			ModalDialog1.Visible=true;
			// The current selection text is URL-encoded into the dialog's query string.
			ModalDialog1.Url="/Common/Etype/EtypeSelectCover.aspx?Value=" + System.Web.HttpUtility.UrlEncode((string)base[TaskNodeString() + "ImportEs"]);
		}
		private void ModalDialog1_SelectOK(object sender,EventArgs e)
		{
			// The returned selection only replaces the text in page state; it reaches the database
			// when BtnSave_Click runs.
			base[TaskNodeString() + "ImportEs"]=ModalDialog1.ReturnValue;
			ModalDialog1.Visible=false;
			EtypeSelection es=new EtypeSelection(_Import,ModalDialog1.ReturnValue);
			base["import"] = _Import;
		}
		#endregion
	
		#region 
		/// <summary>
		/// 运行导入
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BtnRun_Click(object sender, System.EventArgs e)
		{
			XmlDocument xml=GetImportXml();
			// Without a readable temp file from the "First" upload there is nothing to run.
			if(xml==null){return;}

			WebContext _WebContext = new WebContext(this.Page);
			Salary.DataAccess.RuntimeInfo _RuntimeInfo = GetRuntimeInfo() ;
			if (_RuntimeInfo==null) 
			{
				_RuntimeInfo = new Salary.DataAccess.RuntimeInfo(_WebContext );
				_RuntimeInfo.DeptID = 0;
				_RuntimeInfo.DeptIDs=new int[0]; 
			}			
			EtypeSelection es=new EtypeSelection((string)base[TaskNodeString() + "ImportEs"]);
			// The runtime etypes are narrowed to those in the import's current selection.
			_RuntimeInfo.EC=_RuntimeInfo.EC.And(es.AllEtypes);

			Fetch.Common.Matrix imx=new Matrix(xml);
			ExceuteInformation excuteInfo=GetExecuteInfo();
			Salary.DataModi.Import.ImportNormalExecutor impExec=new ImportNormalExecutor(_Import,_RuntimeInfo,workingDate,imx,excuteInfo.DocumentElement,_WebContext);
			
			// The executor runs as a background task. Its ID is kept in ViewState so
			// ModalDialog2_SelectOK can read the result and clear the task.
			System.Guid taskId=Fetch.Common.BackgroundTaskContainer.AddATask(impExec);
			ViewState["taskId"]=taskId;
			ModalDialog2.Visible=true;
			ModalDialog2.Parameter="Dialog";
			ModalDialog2.Url="/Common/BackgroundTaskMontor.aspx?btaskId="+taskId.ToString();
			ModalDialog2.DialogFeatures="status:no;scroll=no;help=no;"; 
		}
		private void ModalDialog2_SelectOK(object sender, System.EventArgs e)
		{
			System.Guid taskId=(System.Guid)ViewState["taskId"];
			string status=ModalDialog2.ReturnValue;
			// Only the return value "Success" counts as success; the task is cleared in both
			// branches, and Report receives "Success" or "Error".
			if (status=="Success")
			{
				ExceuteInformation excuteInfo=GetExecuteInfo();
				this.SetExecuteInfo(excuteInfo);
				Fetch.Common.BackgroundTaskContainer.ClearTask(taskId);
				Dialog.ShowMessage("导入成功！");
				ModalDialog2.Visible=false;
				Report("Success");
			}
			else
			{
				// The task's exception, when present, supplies the message shown to the user.
				System.Exception exc=Fetch.Common.BackgroundTaskContainer.GetException(taskId);
				Fetch.Common.BackgroundTaskContainer.ClearTask(taskId);
				if (exc!=null) 
				{
					Dialog.ShowMessage("导入失败！\r\n"+exc.Message);
				}
				else
				{
					Dialog.ShowMessage("导入失败！");
				}
				Report("Error");
				ModalDialog2.Visible=false;
			}
		}
		#endregion

		#region [Excel格式]

		/// <summary>
		/// Builds an HTML table as a spreadsheet template: row 0 holds column headers placed by
		/// column number, key columns in red, and for enum-typed columns the allowed values run
		/// down the rows below.
		/// </summary>
		private void BtnExcelFormat_Click(object sender, System.EventArgs e)
		{
			WebContext _WebContext = new WebContext(this.Page);
			System.Web.UI.HtmlControls.HtmlTable table=new System.Web.UI.HtmlControls.HtmlTable();
			System.Web.UI.HtmlControls.HtmlTableRow row=new System.Web.UI.HtmlControls.HtmlTableRow();
			table.Rows.Add(row);
			int j=0; 
			int i1=0;
			for(int i=0;i<_Import.Items.Count;i++) 
			{
				// Column names are "col" plus a number, and j pads gaps: items col0 and col2
				// produce the header cells col0, empty, col2.
				string col = _Import.Items[i].ColumnName.Replace("col","");
				int n=int.Parse(col);
				while(j<n) 
				{
					System.Web.UI.HtmlControls.HtmlTableCell emptyCell=new System.Web.UI.HtmlControls.HtmlTableCell();
					row.Cells.Add(emptyCell);
					j++;
				}
				System.Web.UI.HtmlControls.HtmlTableCell cell=new System.Web.UI.HtmlControls.HtmlTableCell();
				// Without a description the field is looked up for the import's first etype and
				// set as the item's Target; its FieldName is shown if it also lacks a description.
				if(_Import.Items[i].ColumnField.FieldDesc == "")
				{
					Salary.DataConfig.Field.Field dataField = Salary.DataConfig.Field.FieldDictionary.GetField(_Import.Items[i].ColumnField,_Import.ES.AllEtypes[0],new TimeScope(_WebContext),_WebContext);
					_Import.Items[i].Target = dataField;
					cell.InnerText = dataField.FieldDesc;
					if (dataField.FieldDesc=="") 
					{
						cell.InnerText = dataField.FieldName;
					}
				} 
				else 
				{
					cell.InnerText = _Import.Items[i].ColumnField.FieldDesc;
				}
				if (_Import.Items[i].IsKey) 
				{
					cell.Style["color"] = "red";
				}
				row.Cells.Add(cell);
				if (_Import.Items[i].Target.EnumID != 0) 
				{
					Salary.Common.Enum.Enum enumValue = Salary.Common.Enum.EnumDataAccess.GetEnumByID(_Import.Items[i].Target.EnumID,_WebContext);
					ArrayList arrayList = new ArrayList();
					if (!(enumValue is ProxyEnum)) 
					{
						for(int k = 0; k < enumValue.Count; k++) 
						{
							arrayList.Add(enumValue[k].Name);
						}
					} 
					else 
					{
						ProxyEnum proxyEnum = (ProxyEnum)enumValue;
						NameValueCollection hashtable = proxyEnum.GetProxyKeys();
						string enumName = "";
						Salary.DataConfig.Field.Field enumField = null;
						for(int k = 0; k < _Import.Items.Count; k++) 
						{
							// Finds the item whose field is the one the proxy enum depends on; if
							// several match, the last one wins.
							if (_Import.Items[k].ColumnField.FieldName == _Import.Items[i].Target.EnumField) 
							{
								enumField = Salary.DataConfig.Field.FieldDictionary.GetField(_Import.Items[k].ColumnField,_Import.ES.AllEtypes[0],new TimeScope(_WebContext),_WebContext);
								if ((DataField)enumField != (DataField)null) 
								{
									enumName = enumField.FieldDesc;
								}
							}
						}
						// For each proxy key a line naming the controlling field and key is added,
						// with the key translated through that field's enum when it is not a
						// proxy, then the names of the enum with that key's ID, indented.
						for(int k = 0; k < hashtable.Count; k++) 
						{
							String enumKey = hashtable[k].Text;
							if ((DataField)enumField != (DataField)null && enumField.EnumID != 0) 
							{
								enumValue = Salary.Common.Enum.EnumDataAccess.GetEnumByID(enumField.EnumID,_WebContext);
								if (!(enumValue is ProxyEnum)) 
								{
									enumKey = enumValue.GetByKey(enumKey);
								}
							}
							arrayList.Add("当" + enumName + "=" + enumKey + "时");
							enumValue = Salary.Common.Enum.EnumDataAccess.GetEnumByID(Int32.Parse(hashtable[k].Value),_WebContext);
							for(int j1 = 0; j1 < enumValue.Count; j1++) 
							{
								arrayList.Add("     " + enumValue[j1].Name);
							}
						}
					}
					for(int k = 0; k < arrayList.Count; k++) 
					{
						// i1 counts the value rows made so far, and a row is added only when k
						// reaches it. A first enum column with 3 values makes rows 1 to 3, and a
						// later one with 5 adds rows 4 and 5.
						if (i1 <= k) 
						{
							System.Web.UI.HtmlControls.HtmlTableRow tableRow=new System.Web.UI.HtmlControls.HtmlTableRow();
							table.Rows.Add(tableRow);
							for(int j1=0;j1<_Import.Items.Count;j1++) 
							{
								System.Web.UI.HtmlControls.HtmlTableCell emptyCell=new System.Web.UI.HtmlControls.HtmlTableCell();
								tableRow.Cells.Add(emptyCell);
							}
							i1++;
						}
						// Rows made earlier may be shorter than column j, so they are padded
						// before the cell is written.
						while(table.Rows[k + 1].Cells.Count <= j) 
						{
							table.Rows[k + 1].Cells.Add(new System.Web.UI.HtmlControls.HtmlTableCell());
						}
						table.Rows[k + 1].Cells[j].InnerText = (string)arrayList[k];
					}
				}
				j++;
			}
			// The table goes into Session under "ExcelTable", and a startup script points a hidden
			// iframe, created once, at /Common/Excel.aspx?filename=demo.xls to start the download.
			Session["ExcelTable"]=table;
			string path = base.Request.ApplicationPath.TrimEnd('/')+"/Common/Excel.aspx?filename=demo.xls";
			this.Page.RegisterStartupScript("Download","<script>if(document.all('ifr_myajax_fileDownload')==null){window.document.body.insertAdjacentHTML('afterBegin', \"<iframe id='ifr_myajax_fileDownload' src='about:blank' style='visibility:hidden'></iframe>\")}document.all('ifr_myajax_fileDownload').src='"+path+"';</script>");
		}
		#endregion 

		#endregion
    }
}
