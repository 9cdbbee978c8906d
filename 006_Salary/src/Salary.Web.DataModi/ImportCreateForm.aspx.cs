/*
 * Edits a saved import definition (its name, column items and employee-type selection), runs it
 * against uploaded XML as a background task, and can export the column layout as an Excel
 * template. Page_Load works out a one-month time scope, loads or restores the import, and on a
 * "First" postback splits cached XML into a ten-row display copy and a temp file that BtnRun later
 * reads. The type selection travels between requests as a string under a TaskNodeString()-prefixed
 * key, and OnDataBinding writes the name and items into hidden fields that the next postback reads
 * back. OnPreRender rebuilds the field buttons on every request.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml;
using System.IO;

using Fetch.Common;
using Fetch.WebControls;

using Salary.Common.Enum;
using Salary.Common.Context;
using Salary.Common.Etype;
using Salary.Common.ExecuteInfo;
using Salary.Common.Field;
using Salary.Common.Time;

using Salary.DataConfig.Etype;
using Salary.DataConfig.Field;

using Salary.DataAccess;

using Salary.UIP;

using Salary.DataModi.Import;

namespace Salary.Web.DataModi
{
	public class ImportCreateForm : WebViewBase
	{
		protected Fetch.WebControls.ImageTextButton BtnSave;
		protected Fetch.WebControls.ImageButton BtnSaveAs;
		protected Fetch.WebControls.ImageTextButton BtnNew;
		protected Fetch.WebControls.ImageTextButton BtnDelete;
		protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation2;
		protected Fetch.WebControls.ImageTextButton Imagetextbutton2;
		protected System.Web.UI.WebControls.Xml Xml1;
		protected System.Web.UI.HtmlControls.HtmlInputHidden TxtXml;
		protected System.Web.UI.WebControls.DropDownList DropDownList1;
		protected Salary.DataModi.Import.Import _Import;
		protected System.Web.UI.HtmlControls.HtmlInputHidden Items;
		protected Fetch.WebControls.ToolBarSeparation Toolbarseparation4;
		protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation3;
		protected System.Web.UI.HtmlControls.HtmlInputHidden ImportName;
		protected System.Web.UI.WebControls.CheckBox CheckBox1;
		protected System.Web.UI.HtmlControls.HtmlGenericControl fields_in;
		/// <summary>
		/// Month range built in Page_Load on every request and handed to the executor in
		/// BtnRun_Click.
		/// </summary>
		private Salary.Common.Time.TimeScope workingDate;
		private WebCommonDialog Dialog;
		protected Fetch.WebControls.ImageTextButton BtnEtype;
		protected Fetch.WebControls.ModalDialog ModalDialog1;
		protected Fetch.WebControls.ModalDialog ModalDialog2;
		protected Fetch.WebControls.ImageTextButton BtnRun;
		protected Fetch.WebControls.ModelessDialog ModelessDialog1;
		protected Fetch.WebControls.TextButton BtnExcelFormat;

		/// <summary>
		/// Picks the working month from the "workindDate" argument first, then "workindDateFrom",
		/// then the current date. For example, "200403" is parsed with the yyyyMM pattern, and the
		/// scope ends at the date LastDayOfMonth returns for it.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			WebPowerTools.RegistRootPath(this.Page);
			Dialog = new WebCommonDialog(this.Page);
			
			// Handlers are attached on every request, since event wiring does not persist across
			// postbacks; without them the dialog results would never raise SelectOK.
			this.ModalDialog1.SelectOK += new EventHandler(ModalDialog1_SelectOK);
			this.ModalDialog2.SelectOK += new EventHandler(ModalDialog2_SelectOK);

			this.ModelessDialog1.Visible=false;

			WebContext context = new WebContext(this.Page);
			DateTime from;
			if (this.GetArgument("workindDate")=="")
			{
				string workindDateString = this.GetArgument("workindDateFrom");
				if (workindDateString == "") 
				{
					from = TimeController.CurrentDate(context);
				}
				else 
				{
					from = DateFormat.Format(workindDateString ,"yyyyMM");
				}
			}
			else 
			{
				from = DateFormat.Format(this.GetArgument("workindDate")	,"yyyyMM");
			}
			DateTime to = PowerTools.LastDayOfMonth(from);
			
			workingDate = new TimeScope(from, to, context);

			// First request: load the import named by "importid", or start a new one.
			if(!Page.IsPostBack )
			{
				object oImport = GetObjectOnLoad("importid", "import", new GetObjectDelegate(GetImportByID));
                if (oImport != null)
				{
					_Import = (Import)oImport;

					// SimpleMode hides every editing control so the import can only be run;
					// OnPreRender also turns off client column setting in this mode.
					if (this.GetArgument("SimpleMode")=="yes")
					{
						this.BtnDelete.Visible = false;
						this.BtnEtype.Visible = false;
						this.BtnNew.Visible = false;
						this.BtnSave.Visible = false;
						this.BtnNew.Visible = false;
						this.DropDownList1.Visible = false;
						this.BtnSaveAs.Visible = false;
					}
				}
				if (_Import == null)
				{
					_Import = new Import();
				}
				

				this["import"] = _Import;

				// Slot 0 holds a blank Import so the list starts with an empty entry and the
				// stored imports shift down by one; three stored imports give four entries.
				Import[] imports = ImportDataAccess.List(context);
				Import[] newImports = new Import[imports.Length + 1];
				for(int i=0;i<imports.Length;i++)
				{
					newImports[i+1] = imports[i];
				}
				newImports[0] = new Import();
				this.DropDownList1.DataSource = newImports;
				this.DropDownList1.DataBind();
			}
			else
			{
				// Postback: restore the import from page state, then overwrite its name and items
				// from the hidden fields, which client script may have changed since OnDataBinding
				// filled them.
				_Import = (Import)this["import"];
				if (_Import == null)
				{
					_Import = new Import();
				}
				_Import.Name = this.ImportName.Value ;
				_Import.Items.FromString(Items.Value);

				this["import"] = _Import;
				XmlDocument xml = GetXmlFromCache();
				// Runs only when the postback's __EVENTTARGET is "First" and the cache still held
				// the uploaded XML.
				if (xml!=null && this.Page.Request.Form["__EVENTTARGET"]=="First")
				{
					// A full copy is kept because the trimming below changes the document in
					// place.
					string xmlBak = xml.OuterXml;
					//保留十行记录在页面显示
					while (xml.FirstChild.ChildNodes.Count>10)
					{ 
						// Removing index 10 repeatedly leaves the first ten rows; 25 rows means 15
						// removals.
						xml.FirstChild.RemoveChild(xml.FirstChild.ChildNodes[10]);
					}
					this[TaskNodeString()+"displayXml"] = xml.OuterXml;
					//保留第一行记录在数据初始化时使用之后删除
					xml.LoadXml(xmlBak);
					if (xml.FirstChild.ChildNodes.Count>0)
					{
						xml.FirstChild.RemoveChild(xml.FirstChild.ChildNodes[0]);
					}
					KerpImportXml(xml);
					this.SaveState();
				}
			}

			// On first use the selection is derived from the import and stored as a string; later
			// requests rebuild _Import.ES from that string, so choices made in the dialog survive
			// postbacks.
			if (this[TaskNodeString()+"ImportEs"]==null)
			{
				EtypeSelection es = new EtypeSelection(_Import, context);
				this[TaskNodeString()+"ImportEs"] = es.ToString();
			}
			else
			{
				_Import.ES = new EtypeSelection((string)this[TaskNodeString()+"ImportEs"]);
			}
			// The display XML is reloaded from page state on each request so the preview stays
			// visible after other postbacks.
			if (Xml1.Document==null)
			{
				object displayXml = this[TaskNodeString()+"displayXml"];
						
				if (displayXml!=null)
				{
					Xml1.Document = new XmlDocument();
					Xml1.Document.LoadXml((string)displayXml);
				}
			}
			this.DataBind ();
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

		/// <summary>
		/// Writes the XML to a file in the Temp resource folder, named by a new Guid. The name goes
		/// into ViewState, so only later postbacks of this page find it. The writer overwrites
		/// rather than appends.
		/// </summary>
		private void KerpImportXml(XmlDocument xml)
		{
			WebContext context = new WebContext(this.Page);
			string tempFileName = System.Guid.NewGuid().ToString();
			
			this.ViewState["ImportXmlFileName"] = tempFileName;

			string tempFile = Salary.SystemFramework.ApplicationConfiguration.GetResourceFileName(@"Temp\"+tempFileName);
			using (StreamWriter sw = new StreamWriter(tempFile, false))
			{
				sw.Write(xml.OuterXml);
			}
		}

		/// <summary>
		/// Returns null when no file name is stored or the file cannot be read or parsed;
		/// BtnRun_Click then does nothing.
		/// </summary>
		private XmlDocument GetImportXml()
		{
			XmlDocument xml = new XmlDocument();
			WebContext context = new WebContext(this.Page);
			string tempFileName = (string)this.ViewState["ImportXmlFileName"];
			if (tempFileName==null)
			{
				return null;
			}

			string tempFile = Salary.SystemFramework.ApplicationConfiguration.GetResourceFileName(@"Temp\"+tempFileName);
			try 
			{
				using (StreamReader sw = new StreamReader(tempFile))
				{
					xml.LoadXml(sw.ReadToEnd());
				}
			}
			catch 
			{
				return null;
			}
			return xml;
		}


		/// <summary>
		/// The hidden TxtXml field carries the cache key. The entry is removed and the key cleared,
		/// so each cached document is used by one postback only; a missing entry yields null.
		/// </summary>
		private XmlDocument GetXmlFromCache()
		{
			
			object xml = this.Cache.Get(TxtXml.Value);
			this.Cache.Remove(TxtXml.Value);
			TxtXml.Value = "";
			if (xml == null)
			{
				return null;
			}

			return (XmlDocument)xml;
		}

		/// <summary>
		/// Serializes the import into the hidden fields; Page_Load reads them back on the next
		/// postback, completing the round trip.
		/// </summary>
		protected override void OnDataBinding(EventArgs e)
		{
			Items.Value = _Import.Items.ToString();
			ImportName.Value = _Import.Name;
			base.OnDataBinding (e);
		}

		/// <summary>
		/// Selects the drop-down entry whose value equals the import's Guid string, then rebuilds
		/// the field buttons.
		/// </summary>
		protected override void OnPreRender(EventArgs e)
		{
			if (_Import.ID!=Guid.Empty)
			{
				if (this.GetArgument("SimpleMode")=="yes")
				{
					this.RegisterStartupScript("UnableSet","<script>EnableSetCol=false;</script>");
				}
				for (int i=0;i<DropDownList1.Items.Count;i++)
				{
					if (_Import.ID.ToString()==DropDownList1.Items[i].Value)
					{
						DropDownList1.SelectedIndex=i;
						break;
					}
				}
			}

			WebContext context  = new WebContext(this.Page);
			
			// Without runtime info, the page falls back to no department and every employee type
			// ("*0").
			RuntimeInfo	rtif = this.GetRuntimeInfo ();
			if (rtif==null)
			{
				rtif = new RuntimeInfo(context);
				rtif.DeptID = 0;
				rtif.DeptIDs = new int[]{};
				//所有人员的业务员类型
				rtif.EC = new EtypeSelection("*0").AllEtypes;
			}

			// A saved import narrows the types to those also in its own selection.
			if (_Import.ID!=Guid.Empty)
			{
				EtypeSelection es = new EtypeSelection((string)this[TaskNodeString()+"ImportEs"]);
				rtif.EC = rtif.EC.And(es.AllEtypes);
			}
			
			
			DataFieldManager fm = new DataFieldManager(new EtypeSelection(rtif.EC), rtif.Time, context);
			DataFieldCollection fields = fm.GetCommonFields();
			// Keys combine description and index so that duplicate descriptions stay distinct and
			// the buttons come out sorted by description; two fields named "Base" at positions 3
			// and 7 get keys "Base3" and "Base7".
			SortedList list = new SortedList();
			for (int i=0;i<fields.Count;i++)
			{
				list.Add (fields[i].FieldDesc+i.ToString(),fields[i]);
			}

			// Cleared because the buttons are created again on every render.
			this.fields_in.Controls.Clear();
			
			
			// Button order: common-use fields, then the sorted type-specific fields, then the
			// in-common-use fields. Each button calls the client function modiAid with the field
			// name and description.
			fields = new CommonUseDataFieldCollection();
			for (int i=0;i<fields.Count;i++)
			{
				TextButton btn = new TextButton();
				btn.Text = fields[i].FieldDesc;
				btn.Width = new Unit("120px");
				btn.BackColor = Color.LightGray ;
				btn.ToolTip = fields[i].FieldName;
				btn.CssClass="button";
				btn.ClientScript = "modiAid('"+fields[i].FieldName+"','"+fields[i].FieldDesc+"');return;";
				this.fields_in.Controls.Add(btn);
			}
			
			for (int i=0;i<list.Count;i++)
			{
				TextButton btn = new TextButton();
				btn.Text = ((DataField)list.GetValueList()[i]).FieldDesc;
				btn.Width = new Unit("120px");
				btn.BackColor = Color.LightGray ;
				btn.ToolTip = ((DataField)list.GetValueList()[i]).FieldName;
				btn.CssClass="button";
				btn.ClientScript = "modiAid('"+((DataField)list.GetValueList()[i]).FieldName+"','"+((DataField)list.GetValueList()[i]).FieldDesc+"');return;";
				this.fields_in.Controls.Add(btn);
			}
			
			fields = new InCommonUseDataFieldCollection();
			for (int i=0;i<fields.Count;i++)
			{
				TextButton btn = new TextButton();
				btn.Text = fields[i].FieldDesc;
				btn.Width = new Unit("120px");
				btn.BackColor = Color.LightGray ;
				btn.ToolTip = fields[i].FieldName;
				btn.CssClass="button";
				btn.ClientScript = "modiAid('"+fields[i].FieldName+"','"+fields[i].FieldDesc+"');return;";
				this.fields_in.Controls.Add(btn);
			}
			
			base.OnPreRender(e);
		}


		/// <summary>
		/// For an "importid" argument that passes IsInteger, the stored import's name is shown
		/// instead of the raw value; otherwise the base translation applies.
		/// </summary>
		protected override string TranslateArguments(string key, string value)
		{
			if (key.ToLower()=="importid" && PowerTools.IsInteger(value))
			{
				WebContext context = new WebContext(this.Page);
				Import import = ImportDataAccess.SearchByID(new Guid(value),context);
				if(import!=null)
				{
				return import.Name; 
				}
			}
			return base.TranslateArguments (key, value);
		}
		/// <summary>
		/// Delegate for GetObjectOnLoad: turns the id text into a Guid and looks the import up.
		/// </summary>
		private Object GetImportByID(string id)
		{
			WebContext context = new WebContext(this.Page);
			return ImportDataAccess.SearchByID(new Guid(id), context);
		}
		/// <summary>
		/// Switches to the chosen stored import, or to a new one when none is found, and resets the
		/// type selection string from it.
		/// </summary>
		private void DropDownList1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			WebContext context = new WebContext(this.Page);
			_Import = ImportDataAccess.SearchByID(new Guid(DropDownList1.SelectedValue), context);
			if (_Import == null)
			{
				_Import = new Import();
			}
			EtypeSelection es = new EtypeSelection(_Import, context);
			this[TaskNodeString()+"ImportEs"] = es.ToString ();
			this["import"] = _Import;
			this.DataBind ();
		}
		/// <summary>
		/// Inserts when the import has no ID and updates otherwise, then saves the type selection,
		/// all in one transaction. Any failure rolls back and shows an error; the connection is
		/// closed either way.
		/// </summary>
		private void BtnSave_Click(object sender, System.EventArgs e)
		{
			WebContext context = new WebContext(this.Page);
			context.BeginTrans ();
			try
			{
				if (_Import.ID==Guid.Empty)
				{
					ImportDataAccess.Insert(_Import, context);
				}
				else
				{
					ImportDataAccess.Update(_Import, context);
				}
				EtypeSelection es = new EtypeSelection(_Import, (string)this[TaskNodeString()+"ImportEs"]);
				es.SaveToDB (_Import, context);
				context.Commit();
			}
			catch(Exception er)
			{
				context.Rollback();
				Dialog.ShowError("保存数据导入失败",er);
			}
			finally 
			{
                context.Close();
			}

		}
		/// <summary>
		/// Clearing the ID makes BtnSave_Click insert a new record instead of updating, under a
		/// name with a copy prefix.
		/// </summary>
		private void BtnSaveAs_Click(object sender, System.EventArgs e)
		{
			_Import.ID=Guid.Empty;
			_Import.Name = "复件 "+_Import.Name;
			this.BtnSave_Click(sender, e);
		}
		/// <summary>
		/// Same reset as Save As, but nothing is saved until the user clicks Save.
		/// </summary>
		private void BtnNew_Click(object sender, System.EventArgs e)
		{
			_Import.ID=Guid.Empty;
			_Import.Name = "复件"+_Import.Name;
		}
		/// <summary>
		/// Deletes only imports that exist in the database, then resets the page to a blank import
		/// with an empty selection.
		/// </summary>
		private void BtnDelete_Click(object sender, System.EventArgs e)
		{
			if (_Import.ID!=Guid.Empty)
			{
				WebContext context = new WebContext(this.Page);
				ImportDataAccess.Delete(_Import,context);
			}			
			_Import = new Import ();
			this[TaskNodeString()+"ImportEs"] = "";
			this["import"] = _Import;
		}
		/// <summary>
		/// Opens the type picker with the current selection URL-encoded; the result arrives in
		/// ModalDialog1_SelectOK.
		/// </summary>
		private void BtnEtype_Click(object sender, System.EventArgs e)
		{
			this.ModalDialog1.Visible = true;
			this.ModalDialog1.Url = "/Common/Etype/EtypeSelectCover.aspx?Value="+ HttpUtility.UrlEncode((string)this[TaskNodeString()+"ImportEs"]);
		}

		#region 设置业务人员类型

		/// <summary>
		/// Stores the returned selection string; Page_Load rebuilds _Import.ES from it on later
		/// requests.
		/// </summary>
		private void ModalDialog1_SelectOK(object sender, EventArgs e)
		{
			this[TaskNodeString()+"ImportEs"] = this.ModalDialog1.ReturnValue;
			this.ModalDialog1.Visible = false;

			EtypeSelection es = new EtypeSelection(_Import, this.ModalDialog1.ReturnValue);
			this["import"] = _Import;
		}
		#endregion

		/// <summary>
		/// Needs the temp file written by a "First" postback. The runtime types are narrowed by the
		/// import's selection, the XML becomes a Matrix, and the executor is queued as a background
		/// task whose ID is kept in ViewState for the monitor dialog's result.
		/// </summary>
		private void BtnRun_Click(object sender, System.EventArgs e)
		{
			XmlDocument xml = GetImportXml();
			if (xml==null)
			{
				return;
			}
			WebContext context = new WebContext(this.Page);
			RuntimeInfo	rtif = this.GetRuntimeInfo ();
			if (rtif==null)
			{
				rtif = new RuntimeInfo (context);
				rtif.DeptID = 0;
				rtif.DeptIDs = new int[]{};
			}

			rtif.EC = rtif.EC.And(new EtypeSelection((string)this[TaskNodeString()+"ImportEs"]).AllEtypes);


			Matrix matrix = new Matrix(xml);
			ExceuteInformation ei = this.GetExecuteInfo();
			ImportCreateExecutor executor = new ImportCreateExecutor(_Import, rtif, workingDate, matrix, ei.DocumentElement, context);
			Guid id = BackgroundTaskContainer.AddATask(executor);
			this.ViewState["taskId"]= id;

			ModalDialog2.Visible=true;
			ModalDialog2.Parameter = "Dialog";
			ModalDialog2.Url ="/Common/BackgroundTaskMontor.aspx?btaskId="+id.ToString();
			ModalDialog2.DialogFeatures = "status:no;scroll=no;help=no;";
		}

		/// <summary>
		/// "Success" keeps the execute info, clears the task and reports success. Any other value
		/// reads the task's exception before the task is cleared, then shows it.
		/// </summary>
		private void ModalDialog2_SelectOK(object sender, EventArgs e)
		{
			Guid id = (Guid)this.ViewState["taskId"];
			string msg = ModalDialog2.ReturnValue;
			if (msg=="Success")
			{
				ExceuteInformation ei = this.GetExecuteInfo ();
				this.SetExecuteInfo(ei);
				BackgroundTaskContainer.ClearTask(id);
				Dialog.ShowMessage("导入成功！");
				this.ModalDialog2.Visible = false;

				this.Report("Success");
				return;
			}
			Exception se = BackgroundTaskContainer.GetException(id);
			BackgroundTaskContainer.ClearTask(id);
			if(se != null)
			{
				Dialog.ShowMessage("导入失败！\r\n" + se.Message);
			}
			else
			{
				Dialog.ShowMessage("导入失败！");
			}
			this.Report("Error");
			this.ModalDialog2.Visible = false;
		}

		/// <summary>
		/// Builds a header row from the items, placing each at the number after "col" in its
		/// ColumnName. The items are expected in ascending column order: items col0 and col3 give
		/// the cells [A, "", "", B], because two empty cells are padded in before col3.
		/// </summary>
		private void BtnExcelFormat_Click(object sender, System.EventArgs e)
		{
			WebContext context = new WebContext(this.Page);

			HtmlTable table = new HtmlTable ();
			HtmlTableRow row  = new HtmlTableRow ();
			table.Rows.Add(row);

			int col = 0;
			int rows =0;
			for (int i=0;i< _Import.Items.Count ;i++)
			{
				string colIndex = _Import.Items[i].ColumnName.Replace("col","");//second column's attri is "col1";
				for (int colCount=int.Parse(colIndex);col<colCount;col++)
				{
					HtmlTableCell cell = new HtmlTableCell();
					row.Cells.Add(cell);
				}
				HtmlTableCell cell2 = new HtmlTableCell();

				//处理假的列
				if (_Import.Items[i].ColumnField.FieldDesc == "")
				{
					Salary.DataConfig.Field.Field field =  FieldDictionary.GetField(_Import.Items[i].ColumnField, _Import.ES.AllEtypes[0], new TimeScope(context),context);
					_Import.Items[i].Target = field;

					cell2.InnerText =  field.FieldDesc;
					if (field.FieldDesc == "")
						cell2.InnerText = field.FieldName;
				}
				else
					cell2.InnerText = _Import.Items[i].ColumnField.FieldDesc;
				
				// Key columns are shown in red.
				if(_Import.Items[i].IsKey)	
				{
					cell2.Style["color"]="red";
				}

				row.Cells.Add(cell2);
				// For enum targets, the enum's values are written down the column below the
				// header, one per row.
				if(_Import.Items[i].Target.EnumID!=0)
				{
					Salary.Common.Enum.Enum enums = EnumDataAccess.GetEnumByID(_Import.Items[i].Target.EnumID,context);
					ArrayList arrayRows = new ArrayList ();
					

					if (!(enums is ProxyEnum))
					{
						for (int j=0;j<enums.Count;j++)
						{
							arrayRows.Add (enums[j].Name);
						}
					}
					else
					{

						#region 动态枚举
						// A proxy enum lists, for each key, a heading "当<description>=<key>时"
						// followed by the indented names of the enum that key maps to. The key is
						// shown by its name when the governing field has an ordinary enum.
						ProxyEnum proxyEnum = (ProxyEnum)enums ;
						Fetch.Common.NameValueCollection proxyKeys = proxyEnum.GetProxyKeys () ;
						string fieldDesc = "" ;
						Salary.DataConfig.Field.Field field = null ;
						for (int j=0;j<_Import.Items.Count;j++)
						{
							if (_Import.Items[j].ColumnField.FieldName == _Import.Items[i].Target.EnumField)
							{
								field = FieldDictionary.GetField(_Import.Items[j].ColumnField,_Import.ES.AllEtypes[0],new TimeScope(context),context);
								if (field!=null)
									fieldDesc = field.FieldDesc;
							}
						}
						for (int j=0;j<proxyKeys.Count;j++)
						{
							string enumKey = proxyKeys[j].Text ;
							if (field != null && field.EnumID != 0)//如果从枚举项里找到的字段有枚举，取得枚举值
							{
								enums = EnumDataAccess.GetEnumByID (field.EnumID,context) ;
								if (!(enums is ProxyEnum))
									enumKey = enums.GetByKey(enumKey) ;
							}
							arrayRows.Add("当"+fieldDesc+"="+enumKey+"时");
							enums = EnumDataAccess.GetEnumByID (int.Parse(proxyKeys[j].Value),context);
							for (int k=0;k<enums.Count;k++)
							{
								arrayRows.Add ("     "+enums[k].Name);
							}
						}
						#endregion
					}

					// Rows are added only as needed, each with one cell per item; value k goes
					// into cell i of row k+1, since row 0 is the header. A column with 3 values
					// creates rows 1 to 3, and a later column with 5 values adds rows 4 and 5.
					for (int k =0 ;k<arrayRows.Count;k++)
					{
						if (rows<=k)
						{
							HtmlTableRow row2 = new HtmlTableRow ();
							table.Rows.Add(row2);
							for (int q=0;q<_Import.Items.Count;q++)
							{
								HtmlTableCell ce = new HtmlTableCell();
								row2.Cells.Add(ce);
							}
							rows++;
						}
						table.Rows[k+1].Cells[i].InnerText = (string)arrayRows[k];
					}
				}
				col ++;
			}
			// Excel.aspx receives the table through Session. The script creates a hidden iframe
			// once and points it at the download URL, so the page itself does not navigate away.
			this.Session["ExcelTable"]= table;
			string url = Request.ApplicationPath.TrimEnd('/')+@"/Common/Excel.aspx?filename=demo.xls";
			Page.RegisterStartupScript("Download","<script>if(document.all('ifr_myajax_fileDownload')==null){window.document.body.insertAdjacentHTML('afterBegin', \"<iframe id='ifr_myajax_fileDownload' src='about:blank' style='visibility:hidden'></iframe>\")}document.all('ifr_myajax_fileDownload').src='"+url+"';</script>"); 
		}
	}
}
