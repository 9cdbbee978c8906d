/*
 * A user control that shows and edits the rows of one extended property of one employee as an
 * editable grid. The parent must call Set before this control's Load handler runs, because Save
 * reads prop. On a postback the client's edited grid arrives as an XmlDocument in the server
 * cache, keyed by the hidden TxtXml value; Save applies it in a transaction and raises UpdateOK or
 * UpdateError. OnPreRender then redraws through DrawTable. If permission is refused or the save
 * throws, the posted matrix is kept in dataMatrix, so the redraw shows what the user submitted
 * rather than the stored rows.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml;
using Fetch.Common;
using WebApp.Web.Compilation;
using Salary.Common;
using Salary.Common.Context;
using Salary.Common.Field;
using Salary.Common.Enum;
using Salary.Common.Time;
using Salary.DataAccess;
using Salary.Web;
using Salary.Web.Common;

namespace Salary.Web.DataModi
{
	public class ExtInfoModule : System.Web.UI.UserControl , ICommandCaller
	{
		protected System.Web.UI.WebControls.Table TblData;
		protected System.Web.UI.WebControls.Table TblDataTitle;
		protected Fetch.WebControls.TextButton BtnInsert;
		protected Fetch.WebControls.TextButton BtnDelete;
		protected Fetch.WebControls.TextButton BtnSave;
		protected System.Web.UI.HtmlControls.HtmlInputHidden TxtXml;
		protected System.Web.UI.WebControls.Literal DataIsland;
		protected System.Web.UI.WebControls.Literal DataIslandBlank;
		protected Fetch.WebControls.TextButton BtnReset;
		/// <summary>
		/// Created again on every Load; Save uses it for wait state and messages, so Save must not
		/// run before Page_Load.
		/// </summary>
		WebCommonDialog Dialog;
		/// <summary>
		/// The property being edited; it is replaced after a successful commit so the redraw
		/// reflects stored data.
		/// </summary>
		ExtProperty prop;
		ExtProperties props;
		int empid;
		/// <summary>
		/// Kept with empid so Save can reload the property after commit.
		/// </summary>
		string propName;

		private void Page_Load(object sender, System.EventArgs e)
		{
			BtnSave.Click += new EventHandler(this.BtnSave_Click);
			Dialog = new WebCommonDialog(Page);

			if(Page.IsPostBack)
			{
				Save(); 
			}
		}

		/// <summary>
		/// Resolves the property by name from the given set, using a fresh context bound to the
		/// page.
		/// </summary>
		public void Set(ExtProperties _props , string prop_name)
		{
			empid = _props.EmpId;
			propName = prop_name;
			
			Salary.Common.Context.WebContext _context = new Salary.Common.Context.WebContext(Page);
			props = _props;
			prop = props.GetProperty(propName , _context);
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
			this.Load += new EventHandler(this.Page_Load);
		}
		#endregion

		private void BtnSave_Click(object sender, System.EventArgs e)
		{
		
		}
		
		public void Save()
		{
			// Marks the grid as the waiting element; the permission branch clears it again before
			// showing its message.
			Dialog.WaitObject = "TblData";
			// An empty hidden value means nothing was submitted, so Save does nothing.
			if(TxtXml.Value!="")
			{
				// Null when the cache entry has expired or was already taken by an earlier
				// request.
				XmlDocument doc = GetXmlFromCache();
				if(doc==null)
				{
					Dialog.ShowMessage("提交数据失败，再试一次。");
					return;
				}
				Matrix dataMatrix = new Matrix(doc);
				Salary.Common.Context.WebContext _context = new Salary.Common.Context.WebContext(Page);
				if(!prop.CanWrite(_context))
				{
					// Keeps the rejected input so DrawTable shows it instead of reloading from
					// storage.
					this.dataMatrix = dataMatrix;
					Dialog.WaitObject = "";
					Dialog.ShowMessage(string.Format("没有修改人员({0})的{1}的权限", empid, prop.ExtTable.TableName));
					return;
				}
				// AcceptMatrix and Commit run in one transaction; any exception rolls back every
				// change made through the context.
				_context.BeginTrans();
				try
				{	
					// Execution info is attached only when a caller has set ExeInfoContainer.
					if(exeInfoContainer!=null)
					{
						prop.SetExeInfo(exeInfoContainer);
					}
					prop.AcceptMatrix(dataMatrix , _context);
					_context.Commit();
					// Reloads through a new property set so the redraw reflects what was
					// committed.
					ExtProperties _props = new ExtProperties(empid  , _context);
					prop = _props.GetProperty(propName , _context);
					OnUpdateOK(null);
				}
				catch(System.Exception e0)
				{
					_context.Rollback();
					Dialog.ShowError("保存" + prop.ExtTable.TableName + "失败", e0);
					this.dataMatrix = dataMatrix;
					OnUpdateError(null);
				}
				finally
				{
					// Runs on success and failure alike, so the context is closed either way.
					_context.Close();
				}
			}
		}		

		/// <summary>
		/// Null means DrawTable loads rows from storage; Save sets it when posted data must be
		/// shown again.
		/// </summary>
		Matrix dataMatrix = null;

		/// <summary>
		/// Takes the entry once, then removes it and clears the hidden key, so a later postback
		/// cannot read the same document again.
		/// </summary>
		private XmlDocument GetXmlFromCache()
		{
			object o = Cache.Get(TxtXml.Value);
			Cache.Remove(TxtXml.Value);
			TxtXml.Value = "";
			if(o==null)
			{
				return null;
			}
			else
			{
				return (XmlDocument)o;
			}
		}

		protected override void OnPreRender(EventArgs e)
		{
			// Without a Set call there is nothing to draw, and the tables stay empty.
			if(prop!=null)
			{
				DrawTable();
			}
			base.OnPreRender (e);
		}

		private void DrawTable()
		{
			int maxrow;
			Salary.Common.Context.WebContext _context = new Salary.Common.Context.WebContext(Page);
			DataRow[] rows = prop.GetRows(TimeController.CurrentDate(_context));
			// Index of the last row; it is -1 when there are no rows for the current date.
			maxrow = rows.Length - 1;
			TableBuilder b = new TableBuilder();
			
			b.TblData = TblData;
			b.TblKey = null;
			b.TblDataTitle = TblDataTitle;
			b.TblKeyTitle = null;
			b.TblKeyBind = false;

			Matrix dataTitleMatrix = prop.GetTitleMatrix();

			if(dataMatrix == null)
			{
				dataMatrix = prop.GetDataMatrix(_context);
			}

			Matrix dataBlankMatrix = prop.GetBlankRowMatrix(_context);

			// One column per field plus a trailing column, which is hidden after SetMatrix.
			b.Cols = new TableBuilderColumn[prop.ExtTable.Fields.Count + 1];
			for(int i=0;i<b.Cols.Length;i++)
			{
				b.Cols[i] = new TableBuilderColumn();
			}

			b.Cols = new TableBuilderColumn[prop.ExtTable.Fields.Count + 1];
			for(int i=0;i<b.Cols.Length;i++)
			{
				b.Cols[i] = new TableBuilderColumn();
			}
			b.SetMatrix(dataTitleMatrix , dataMatrix);
			b.Cols[b.Cols.Length - 1].Visible = false;

			// Starting at 1 maps column i-1 to field i-1 and leaves the trailing hidden column
			// unconfigured.
			for(int i=1;i<b.Cols.Length;i++)
			{
				b.Cols[i-1].DataType = ((UnSchemedField)prop.ExtTable.Fields[i-1]).DataType.Type;
				string s="";
				// A positive integer Len sets the edit length directly, for example "20" gives 20.
				// Otherwise the type decides: Int gets 4, Decimal gets 9 and DateTime gets 10. Any
				// other type leaves DataLen unset.
				if(PowerTools.IsInteger(((UnSchemedField)prop.ExtTable.Fields[i-1]).Len)&&(int.Parse(((UnSchemedField)prop.ExtTable.Fields[i-1]).Len)>0))
				{
					s = int.Parse(((UnSchemedField)prop.ExtTable.Fields[i-1]).Len).ToString();
				}
				if(s!="")
				{
					b.Cols[i-1].DataLen = int.Parse(s);
				}
				else
				{
					if(b.Cols[i-1].DataType==Salary.Common.Field.SupportedType.Int.Type)
					{
						b.Cols[i-1].DataLen = 4;
					}
					if(b.Cols[i-1].DataType==Salary.Common.Field.SupportedType.Decimal.Type)
					{
						b.Cols[i-1].DataLen = 9;
					}
					if(b.Cols[i-1].DataType==Salary.Common.Field.SupportedType.DateTime.Type)
					{
						b.Cols[i-1].DataLen = 10;
					}
				}

				b.Cols[i-1].AllowEdit = true;
				b.Cols[i-1].EditControl = "Text1";
				b.Cols[i-1].NullAble = prop.ExtTable.Fields[i-1].CanBeNull;
				b.Cols[i-1].HasDispCol = true;

				if(i-1 < prop.ExtTable.Fields.Count)
				{
					// An EnumID of 0 means the field is plain text.
					if(prop.ExtTable.Fields[i-1].EnumID!= 0)
					{
						#region '当前字段为枚举'

						Salary.Common.Enum.Enum enu = null;
						// The enum is loaded on first use and cached on the field.
						if(prop.ExtTable.Fields[i-1].Enum == null)
						{
							prop.ExtTable.Fields[i-1].Enum = EnumDataAccess.GetEnumByID(prop.ExtTable.Fields[i-1].EnumID , _context);
						}
						if(prop.ExtTable.Fields[i-1].Enum is ProxyEnum)
						{
							ProxyEnum penum = (ProxyEnum)prop.ExtTable.Fields[i-1].Enum;
							// An index of -1 means the key field has not been looked up yet. The
							// search stores the matching field's position, or -2 when no field has
							// that name, so a failed search is not repeated. Only an index of 0 or
							// more lets the proxy enum be used.
							if(prop.ExtTable.Fields[i-1].EnumFieldIndex == -1)
							{
								if(prop.ExtTable.Fields[i-1].EnumField!=""&&prop.ExtTable.Fields[i-1]!=null)
								{
									int j;
									for(j=0;j<prop.ExtTable.Fields.Count;j++)
									{
										if(((UnSchemedField)prop.ExtTable.Fields[j]).Name==prop.ExtTable.Fields[i-1].EnumField)
										{
											break;
										}
									}
									if(j<prop.ExtTable.Fields.Count)
									{
										prop.ExtTable.Fields[i-1].EnumFieldIndex = j;
									}
									else
									{
										prop.ExtTable.Fields[i-1].EnumFieldIndex = -2;
									}
								}
							}
							if(prop.ExtTable.Fields[i-1].EnumFieldIndex >= 0)
							{
								enu = penum;
							}
						}
						else
						{
							enu = prop.ExtTable.Fields[i-1].Enum;
						}

						if(enu!=null)
						{
							// The display width is the longest item name. For a proxy enum it
							// covers the items for every proxy key that SetProxyKey accepts.
							int maxlen = 0;
							if(enu is ProxyEnum)
							{
								if(prop.ExtTable.Fields[i-1].EnumFieldIndex >= 0)
								{
									ProxyEnum proxyEnum = (ProxyEnum)enu;
									// Tells the client which column holds the key that picks the
									// proxy's item set.
									b.Cols[i-1].Attributes["EnumField"] = prop.ExtTable.Fields[i-1].EnumFieldIndex.ToString();
									Fetch.Common.NameValueCollection keys = proxyEnum.GetProxyKeys();
									for(int j=0;j<keys.Count;j++)
									{
										if(proxyEnum.SetProxyKey(keys[j]._Text , _context))
										{
											for(int k=0;k<proxyEnum.Count;k++)
											{
												int len = PowerTools.RealLen(proxyEnum[k].Name,1.765f);
												if(len>maxlen)maxlen = len;
											}
										}
									}
								}
							}
							else
							{
								for(int j=0;j<enu.Count;j++)
								{
									int len = PowerTools.RealLen(enu[j].Name,1.765f);
									if(len>maxlen)maxlen = len;
								}
							}
							b.Cols[i-1].EditControl = "EnumSelect";
							b.Cols[i-1].Attributes["EnumID"] = enu.ID.ToString();
							b.Cols[i-1].DispLen = maxlen + 1;
						}
						else
						{
							b.Cols[i-1].EditControl = "Text1";
						}
						#endregion
					}
				}
			}

			b.DrawTable();

			// The blank-row XML is written separately from the data rows.
			DataIslandBlank.Text = dataBlankMatrix.GetXmldoc().InnerXml;
			DataIsland.Text = dataMatrix.GetXmldoc().InnerXml;

			// Passes the client ids, title height, last row index and last display column index to
			// the page's resize script.
			Page.RegisterStartupScript("CommonTableResize" , "<script language=javascript>" + 
				"var TblData=" + TblData.ClientID + ";var TblDataTitle=" + TblDataTitle.ClientID + 
				";" + string.Format("CommonTableTitleHeight={0};maxrow={1};maxcol={2};CommTableResize();load();</script>" ,b.TitleHeight , maxrow , b.DataDispColCnt - 1));

			Page.RegisterStartupScript("MatrixSize" , "<script language=\"javascript\">var __TxtXml=document.Form1." + TxtXml.ClientID + ";" + 
				"var allowAdd=\"1\";var TitleMatrixRowCount=1;var MatrixColCount=" + b.Cols.Length + ";" +
				"var DataMatrixRowCount=" + (rows.Length-1) + ";" + 
				"</script>");

			// The data-source binding is set only when there are rows, and is removed otherwise.
			if(dataMatrix.RowCount > 0)
			{
				TblData.Attributes["dataSrc"] = "#Data";
			}
			else
			{
				TblData.Attributes.Remove("dataSrc");
			}
		}

		/// <summary>
		/// Raised after a committed save.
		/// </summary>
		public event EventHandler UpdateOK;
		/// <summary>
		/// Raised after a rollback.
		/// </summary>
		public event EventHandler UpdateError;
		public event EventHandler UpdateNull;
		
		protected virtual void OnUpdateOK(System.EventArgs e)
		{
			if(UpdateOK != null)
			{
				UpdateOK(this, e);
			}
		}
		
		protected virtual void OnUpdateError(System.EventArgs e)
		{
			if(UpdateError != null)
			{
				UpdateError(this, e);
			}
		}
		
		protected virtual void OnUpdateNull(System.EventArgs e)
		{
			if(UpdateNull != null)
			{
				UpdateNull(this, e);
			}
		}

		/// <summary>
		/// Names the caller after the property being modified.
		/// </summary>
		public string CallerDescription
		{
			get
			{
				return "界面修改" + propName;
			}
		} 
		
		public ICommandCallerStyle CallerStyle
		{
			get
			{
				return ICommandCallerStyle.ControlModify;
			}
		}

		/// <summary>
		/// Optional execution info that Save passes to the property before AcceptMatrix.
		/// </summary>
		XmlElement exeInfoContainer;
		public System.Xml.XmlElement ExeInfoContainer
		{
			get
			{
				return exeInfoContainer;
			}
			set
			{
				exeInfoContainer = value;
			}
		}

	}
}
