/*
 * Renders a list of records from a DataSet as an editable grid laid out by a form definition, and
 * writes the edited values back. The host calls InitModle with the form and data. OnPreRender then
 * uses DrawTable to set up one TableBuilder column per form item and to emit the data island and
 * sizing scripts, and uses PrepareScript to register the client-side calculate function for
 * expression columns. On postback, AcceptUpdatedData loads the edited XML from the cache and
 * raises PreUpdate or UpdateNull. Update then copies that XML into the DataSet rows and passes
 * them to the executor, raising UpdateOK or UpdateError. Form item i, DataSet column i and XML
 * attribute i refer to the same field throughout.
 */
namespace Salary.Web.DataModi
{
	using System;
	using System.Collections.Specialized;
	using Salary.Common.Field;
	using System.Data;
	using System.Text;
	using System.Web.UI.WebControls;
	using System.Xml;
	using Salary.Common.Context;
	using Salary.Common.Time;
	using Salary.DataAccess;
	using Salary.Common.Enum;
	using Fetch.Common;
	using Salary.Common.Etype;
	using Salary.Common.Expression;
	using Salary.Common.ExecuteInfo;
	using System.Web.UI;
	using System.Web;
	using Enum = Salary.Common.Enum.Enum;
	/// <summary>
	///		单个界面的显示控制。
	///
	///		界面包含一个列表状的数据，需要显示列表状的XML。
	///
	/// </summary>
	public class MultiFormModule : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.Xml Xml1;
		/// <summary>
		/// Set only by InitModle; while it is null, OnPreRender draws nothing.
		/// </summary>
		protected Salary.DataModi.Form.Form _Form;
		/// <summary>
		/// Its first table supplies the rows. Column order must match _Form.Items, because cells
		/// are read and written by item index.
		/// </summary>
		protected System.Data.DataSet _Ds;
		protected System.Web.UI.WebControls.Table TblData;
		protected System.Web.UI.WebControls.Table TblDataTitle;
		protected System.Web.UI.WebControls.Table TblKey;
		protected System.Web.UI.WebControls.Table TblKeyTitle;
		protected Fetch.WebControls.TextButton BtnSave;
		protected Fetch.WebControls.TextButton BtnReset;
		protected System.Web.UI.HtmlControls.HtmlInputHidden TxtXml;
		protected System.Web.UI.WebControls.Literal DataIsland;

		/// <summary>
		/// Filled by AcceptUpdatedData and read by Update, so AcceptUpdatedData must run first in
		/// the same request.
		/// </summary>
		private XmlDocument returnXml;
		/// <summary>
		/// Created in InitModle; Update shows messages through it, so InitModle must also run on
		/// the postback before Update.
		/// </summary>
		private Fetch.Common.WebCommonDialog Dialog;

		protected string LocalKey = "ad7f0c1e-82b8-463b-8f2c-862afb00867c";

		#region 界面生成以及主界面的交互

		/// <summary>
		/// Both branches return at once; all drawing happens in OnPreRender, after the host has had
		/// a chance to call InitModle.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(!IsPostBack)
			{
				return;
			}
			return;
		}
		protected override void OnInit(EventArgs e)
		{
			//该调用是 ASP.NET Web 窗体设计器所必需的。
			InitializeComponent();
			base.OnInit(e);
		}
		#region InitializeComponent方法
		private void InitializeComponent()
		{
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
		/// <summary>
		///		初始化界面，赋值传入的两个参数。
		/// </summary>
		/// <param name="form"></param>
		/// <param name="ds"></param>
		public void InitModle(Salary.DataModi.Form.Form form, DataSet ds)
		{
			// The dialog is bound to the hosting page, so its messages are written into that
			// page's output.
			this.Dialog = new Fetch.Common.WebCommonDialog(this.Page);		

			_Form = form;
			_Ds = ds;
		}
		protected override void OnPreRender(EventArgs e)
		{
			// Rendering waits until pre-render so that a form and data supplied by the host during
			// Load or event handling are already in place.
			if(_Form != null)
			{
				// If any permission is lacking, the tables stay empty and no scripts are
				// registered.
				if(_Form.PurviewLack == null ||_Form.PurviewLack.Length ==0)
				{
					// 这个DrawTable 是画数据输入的那个表格。
					DrawTable();
					PrepareScript();
				}
			}
			base.OnPreRender (e);
		}
		/// <summary>
		///		根据传入的Form和Table在浏览器端输出界面。
		/// </summary>
		private void DrawTable()
		{
			WebContext ctx = new WebContext(this.Page);
			TableBuilder tb = new TableBuilder();

			tb.TblData = this.TblData;
			tb.TblKey = this.TblKey;
			tb.TblDataTitle = this.TblDataTitle;
			tb.TblKeyTitle = this.TblKeyTitle;
			tb.TblKeyBind =false;

			// One column per form item, so Cols[i], _Form.Items[i] and DataSet column i stay
			// aligned.
			tb.Cols = new TableBuilderColumn[_Form.Items.Count];
			for(int i=0;i<tb.Cols.Length;i++)
			{
				tb.Cols[i] = new TableBuilderColumn();
			}
			Matrix matrixTitle = PrepareTitleXml();
			Matrix matrixData = PrepareDataXml();
			// PrepareDataXml returns null when the DataSet is missing; in that case the whole
			// control is hidden rather than drawn empty.
			if(matrixData == null || matrixTitle == null)
			{
				this.Visible = false;
				return ;
			}
			tb.SetMatrix(matrixTitle,matrixData);

			int FirstEnablePosition = -1;
			for(int i=0;i<tb.Cols.Length;i++)
			{
				// 这里 isKey 和 是不是编辑列是两码事。
				tb.Cols[i].HasDispCol = true;
				// A blank title hides the column, but its values still go into both matrices and
				// the data island.
				if(_Form.Items[i].ItemTitle == null || _Form.Items[i].ItemTitle.Trim() =="")
				{
					// 界面上没有列标题，则隐藏之。
					tb.Cols[i].Visible = false;
				}
				tb.Cols[i].DataType = _Form.Items[i].ItemField.DataType.Type;
				// Fallback widths when ItemLength is 0: Int 4, Decimal 9, DateTime 10. Any other
				// type keeps the TableBuilderColumn default.
				if(_Form.Items[i].ItemLength !=0)
				{
					tb.Cols[i].DataLen = _Form.Items[i].ItemLength;
				}
				else
				{
					// 否则给个初始值。
					if(tb.Cols[i].DataType==SupportedType.Int.Type)
					{
						tb.Cols[i].DataLen = 4;
					}
					if(tb.Cols[i].DataType==SupportedType.Decimal.Type)
					{
						tb.Cols[i].DataLen = 9;
					}
					if(tb.Cols[i].DataType==SupportedType.DateTime.Type)
					{
						tb.Cols[i].DataLen = 10;
					}
				}
				// Key, read-only, invisible and expression-computed items are locked. Computed
				// values are filled in on the client by calculate(), not typed in.
				if(_Form.Items[i].ItemIsKey ||
					_Form.Items[i].ItemReadOnly ||
					_Form.Items[i].ItemInvisible 
					|| (_Form.Items[i].ItemExpression!=null && _Form.Items[i].ItemExpression.Exp.Trim()!="")
					)
				{
					//应该取消和是否关键字的关系
					tb.Cols[i].AllowEdit = false;
				}
				else
				{
					tb.Cols[i].AllowEdit = true;
				}

				if(_Form.Items[i].ItemIsKey)
				{
					tb.Cols[i].IsKey = true;
				};


				// FirstEnablePosition remembers the first editable column. Every locked,
				// non-computed column before it becomes a key. Example: items [code readonly, name
				// readonly, amount editable] gives code and name IsKey, and FirstEnablePosition 2.
				if(FirstEnablePosition==-1 && tb.Cols[i].AllowEdit)
				{
					FirstEnablePosition = i;
				}
				// 是第一个，那么这个列就肯定是关键字。
				if(!tb.Cols[i].AllowEdit && FirstEnablePosition==-1)
				{
					if(_Form.Items[i].ItemExpression==null || _Form.Items[i].ItemExpression.Exp.Trim() =="")
					{
						tb.Cols[i].IsKey = true;
					}
				}



				if(tb.Cols[i].AllowEdit)
				{
					#region 默认列《部门编码》的处理
					// 部门升级
					if(_Form.Items[i].ItemField.FieldName == DataField.SuperDepartment.FieldName ||
						_Form.Items[i].ItemField.FieldName == DataField.DeptID.FieldName)
					{
						// With more than 30 departments, a hidden dialog button replaces the
						// dropdown. Because of the continue, NullAble is set here, and the
						// display-column handling below is skipped for this column.
						DeptFixDS ds = DeptFixDS.GenerateDeptFixDS(ctx);
						if(ds.Tables[0].Rows.Count > 30)
						{
							// 生成一个button
							System.Web.UI.HtmlControls.HtmlButton btn = new System.Web.UI.HtmlControls.HtmlButton();
							btn.EnableViewState = false;
							btn.ID ="btn"+i;
							btn.Attributes["style"] = "BORDER-style: solid; BORDER-width: 1px ; BACKGROUND-COLOR: whitesmoke;overflow:hidden;Z-INDEX: 101; LEFT: 2px; POSITION: absolute; TOP: 2px;VISIBILITY: hidden;";
							btn.Attributes["onfocus"] = "keyenterEnable=true;";
							btn.Attributes["onclick"] = "ShowDepartmentDialog(this)";
							// The button is inserted among this control's children so that its
							// ClientID exists and can be referenced as the column's edit control.
							this.Controls.AddAt(1,btn);
							tb.Cols[i].EditControl = btn.ClientID;
							tb.Cols[i].DispLen = 20;

							tb.Cols[i].NullAble = _Form.Items[i].ItemField.CanBeNull;
							continue;
						}
						else
						{
							// 采用下来框，那么用 EnumID==-1，做下标。
							_Form.Items[i].ItemField.EnumID = -1;
						}
					}
					// 变动类别
					if(_Form.Items[i].ItemField.FieldName == DataField.SuperSection.FieldName ||
						_Form.Items[i].ItemField.FieldName == DataField.SecID.FieldName)
					{
						// 《是否编辑过’部门编码‘具体列》
						int j;
						// Looks for a department-code item in the form. If there is none and this
						// is not the super-section field, the continue skips every remaining
						// setting for this column, NullAble included.
						for(j=0;j<_Form.Items.Count;j++)
						{
							if(_Form.Items[j].ItemField.FieldName == DataField.DeptID.FieldName )
							{
								break;
							}
						}
						if(j>= _Form.Items.Count && _Form.Items[i].ItemField.FieldName != DataField.SuperSection.FieldName)
						{
							// 也没有合法的部门编码，那直接去全库！
							continue;
						}
						// 采用下来框，那么用 EnumID==-2，做下标。
						_Form.Items[i].ItemField.EnumID = -2;
						// 并且记住关联的部门字段的名字。
						_Form.Items[i].ItemField.EnumField = "dept_id";
					}
					#endregion
					if(_Form.Items[i].ItemField.EnumID==0)
					{
						// An Etype field without an enum gets a dialog button instead of a text
						// box. As with the department button, the continue skips the NullAble and
						// display-column settings.
						if(_Form.Items[i].ItemField.FieldName == DataField.EtypeID.FieldName ) 
						{
							// 生成一个button
							System.Web.UI.HtmlControls.HtmlButton btn = new System.Web.UI.HtmlControls.HtmlButton();
							btn.EnableViewState = false;
							btn.ID ="btn"+i;
							btn.Attributes["style"] = "BORDER-style: solid; BORDER-width: 1px ; BACKGROUND-COLOR: whitesmoke;overflow:hidden;Z-INDEX: 101; LEFT: 2px; POSITION: absolute; TOP: 2px;VISIBILITY: hidden;";
							btn.Attributes["onfocus"] = "keyenterEnable=true;";
							this.Controls.AddAt(1,btn);
							btn.Attributes["onclick"] = "ShowEtypeDialog(this)";
							tb.Cols[i].EditControl = btn.ClientID;
							tb.Cols[i].DispLen = 20;
							continue;
						}
						// Plain text editor; the name is the editor key that TableBuilder receives
						// through EditControl.
						tb.Cols[i].EditControl = "Text1";
					}
					else
					{
						// enum已经被生成
						Enum e = null;
						// The enum is loaded lazily. A positive ID reads it from storage; -1 and
						// -2 build department and section enums for the current time scope.
						if(_Form.Items[i].ItemField.Enum == null)
						{
							if(_Form.Items[i].ItemField.EnumID>0)
							{
								_Form.Items[i].ItemField.Enum = EnumDataAccess.GetEnumByID(_Form.Items[i].ItemField.EnumID,ctx);
							}else
							{
								if(_Form.Items[i].ItemField.EnumID==-1)
								{
									_Form.Items[i].ItemField.Enum = new DepartmentEnum(new TimeScope(ctx),ctx);
								}
								if(_Form.Items[i].ItemField.EnumID==-2)
								{
									_Form.Items[i].ItemField.Enum = new SectionEnum(new TimeScope(ctx),ctx);
								}
							}
						}
						// 记录相关的enumField的下标。

						if(_Form.Items[i].ItemField.Enum != null && _Form.Items[i].ItemField.Enum is ProxyEnum)
						{
							ProxyEnum em = (ProxyEnum)_Form.Items[i].ItemField.Enum;

							// EnumFieldIndex -1 means not yet resolved. The search stores the
							// controlling item's index, or -2 when it is absent, so the search
							// runs once per item. A proxy enum is used only when the controlling
							// column exists; otherwise e stays null and the column falls back to a
							// text box.
							if(_Form.Items[i].EnumFieldIndex == -1 && 
								_Form.Items[i].ItemField.EnumField != "" && 
								_Form.Items[i].ItemField != null)
							{
								int j;
								for(j=0;j<_Form.Items.Count;j++)
								{
									if(_Form.Items[j].ItemField.FieldName == _Form.Items[i].ItemField.EnumField )break;
								}
								if( j<_Form.Items.Count)
								{
									_Form.Items[i].EnumFieldIndex = j;
								}
								else
								{
									_Form.Items[i].EnumFieldIndex = -2;
								}
							}

							if(_Form.Items[i].EnumFieldIndex >= 0)
							{
								e=em;
							}
						}else
						{
							e=_Form.Items[i].ItemField.Enum;
						}
						if(e!= null)
						{
							//计算列宽
							int max_width = 0;
							if(e is ProxyEnum)
							{
								if(_Form.Items[i].EnumFieldIndex >= 0)
								{
									ProxyEnum proxy = (ProxyEnum)e;
									
									// The client receives the controlling column index and the
									// enum ID through column attributes, so it can filter the
									// dropdown per row.
									tb.Cols[i].Attributes["EnumField"] = _Form.Items[i].EnumFieldIndex.ToString();
									if(!(e is SectionEnum))
									{
										Fetch.Common.NameValueCollection arrL = proxy.GetProxyKeys();
										for(int j=0;j<arrL.Count;j++)
										{
											if(proxy.SetProxyKey(arrL[j]._Text,ctx))
											{
												for(int k=0;k<((Enum)proxy).Count;k++)
												{
													int len = Fetch.Common.PowerTools.RealLen(((Enum)proxy)[k].Name,1.765f);
													if(len > max_width)max_width = len;
												}
											}
										}
									}
									else
									{
										int len = Fetch.Common.PowerTools.RealLen("000000000000",1.765f);
										if(len > max_width)max_width = len;
									}
								}
							}
							else
							{
								for(int j=0;j<e.Count;j++)
								{
									int len = Fetch.Common.PowerTools.RealLen(e[j].Name,1.765f);
									if(len > max_width)max_width = len;
								}
							}
							tb.Cols[i].EditControl = "EnumSelect";
							tb.Cols[i].Attributes["EnumID"] = e.ID.ToString();
							tb.Cols[i].DispLen = max_width+1;
							// The department and section enums built above are dropped from the
							// field after sizing, so the field does not keep them.
							if(_Form.Items[i].ItemField.EnumID == -1)
							{
								// 清空临时变量
								_Form.Items[i].ItemField.Enum = null;
							}
							if(_Form.Items[i].ItemField.EnumID == -2)
							{
								// 清空临时变量
								_Form.Items[i].ItemField.Enum = null;
							}
						}
						else
						{
							tb.Cols[i].EditControl = "Text1";
						}
					}
				}
				tb.Cols[i].NullAble = _Form.Items[i].ItemField.CanBeNull;
				
				// 强制没有部门名称的隐藏部门编码为不可见
				if(_Form.Items[i].ItemField == DataField.DeptID)
				{
					int j;
					for(j=0;j<_Form.Items.Count;j++)
					{
						if(_Form.Items[j].ItemField.FieldName == DataField.DeptName.FieldName )break;
					}
					if(j< _Form.Items.Count)
					{
						tb.Cols[i].HasDispCol = false;
					}
				}
				// 强制没有变动类别名称的隐藏变动类别为不可见
				if(_Form.Items[i].ItemField == DataField.SecID)
				{
					int j;
					for(j=0;j<_Form.Items.Count;j++)
					{
						if(_Form.Items[j].ItemField.FieldName == DataField.SecName.FieldName )break;
					}
					if(j < _Form.Items.Count)
					{
						tb.Cols[i].HasDispCol = false;
					}
				}
				
			}

			// 准备数据
			tb.DrawTable();
			// The island holds the data matrix as XML: attributes 0..n-1 are raw values and
			// n..2n-1 are display strings. calculate() reads and writes both halves by these
			// indexes.
			DataIsland.Text = matrixData.GetXmldoc().InnerXml;
			

			#region 输出可以重设大小的JS
			// maxrow and maxcol are zero-based last indexes, so an empty table gives maxrow -1.
			this.Page.RegisterStartupScript("CommonTableResize",string.Format(
				"<script language=javascript>CommonTableKeyWidth="+tb.KeyWidth
				+";var TblData="+this.TblData.ClientID
				+";var TblDataTitle="+this.TblDataTitle.ClientID
				+";CommonTableTitleHeight={0};maxrow={1};maxcol={2};CommTableResize();load();</script>",
				tb.TitleHeight,_Ds.Tables[0].Rows.Count-1,tb.DataDispColCnt-1));
			#endregion

			// Exposes the hidden field and the matrix sizes to the client script; allowAdd "0"
			// means rows cannot be added.
			this.Page.RegisterStartupScript("MatrixSize",
				"<script language=\"javascript\">"+
				"var __TxtXml=document.Form1."+this.TxtXml.ClientID+";"+
				"var allowAdd=\"0\";var TitleMatrixRowCount=1;var MatrixColCount="+tb.Cols.Length+";var DataMatrixRowCount="+(_Ds.Tables[0].Rows.Count-1)+";</script>");

		}
		private Matrix PrepareTitleXml()
		{
			Matrix matrix;
			// Matrix takes (columns, rows) and is indexed [row, column] from 1. Here it is a
			// single title row with one cell per item.
			matrix = new Matrix(_Form.Items.Count,1);
			for(int i=0;i<_Form.Items.Count;i++)
			{
				matrix[1,i+1]=_Form.Items[i].ItemTitle;
			}
			return matrix;
		}
		
		private Matrix PrepareDataXml()
		{
			if(_Form == null || _Ds ==null)
			{
				return null;
			}
			WebContext ctx = new WebContext(this.Page);

			Matrix matrix;
			// Each row has 2n cells: cells 1..n hold the stored value (stro) and cells n+1..2n
			// hold the display text (strd). Example: a department code 12 gives raw "12" and the
			// department's name as display.
			matrix = new Matrix(_Form.Items.Count*2,_Ds.Tables[0].Rows.Count);
			int dept_index =-1;
			for(int j=0;j<_Ds.Tables[0].Rows.Count;j++)
			{
				DataRow dr = _Ds.Tables[0].Rows[j];
				for (int i=0;i<_Form.Items.Count;i++)
				{
					object o = dr[i];
					string stro;
					string strd;
					// A null number becomes "0" in both halves; any other null type becomes an
					// empty string.
					if(o==null || o is DBNull)
					{
						if(_Form.Items[i].ItemField.DataType == SupportedType.Decimal || _Form.Items[i].ItemField.DataType == SupportedType.Int )
						{
							o =0;
							stro="0";
							strd="0";
						}
						else
						{
							stro="";
							strd="";
						}
					}
					else
					{
						stro =o.ToString().Trim();
						strd=stro;
					}
					if(_Form.Items[i].ItemField.FieldName == DataField.SuperDepartment.FieldName ||
						_Form.Items[i].ItemField.FieldName == DataField.DeptID.FieldName)
					{
						// Department "0" means none, so the display half is left empty.
						if(stro == "0")
						{
							strd="";
						}
						else
						{
							DeptFixDS ds = DeptFixDS.GenerateDeptFixDS(ctx);
							strd = ds.GetNameByID(int.Parse(stro));
						}
					}
					if(_Form.Items[i].ItemField.FieldName == DataField.SuperSection.FieldName ||
						_Form.Items[i].ItemField.FieldName == DataField.SecID.FieldName)
					{
						if(stro == "0")
						{
							strd="";
						}
						else
						{
							// The department column index is searched once and reused for later
							// rows. If the form has no department item, the index equals
							// Items.Count and the section name is not looked up.
							if(dept_index ==-1)
							{
								dept_index =0;
								for(;dept_index<_Form.Items.Count;dept_index++)
								{
									if(_Form.Items[dept_index].ItemField.FieldName == DataField.DeptID.FieldName)break;
								}
							}
							if(dept_index >=0 && dept_index< _Form.Items.Count)
							{
								// The section list depends on the row's department, which is read
								// as an int from the department column.
								int deptid = (int)dr[dept_index];
								SecDS ds = SecDS.GenerateSecDS(deptid,ctx);
								strd = ds.GetNameByID(int.Parse(stro));								
							}
						}
					}
					if(_Form.Items[i].ItemField.FieldName == DataField.EtypeID.FieldName ) 
					{
						// The Etype display name replaces the raw text only when a matching Etype
						// is found.
						EtypeData etype = EtypeHelper.GetEtypeData(int.Parse(stro));
						if(etype != null)
						{
							strd = etype.Name;
						}
					}

					// A date's raw value is stored as yyyyMMdd, and Update parses it back with
					// that pattern. A missing display format is defaulted to yyyy-MM-dd and saved
					// on the item.
					if(o is DateTime)
					{
						stro = DateFormat.Format((DateTime)o,"yyyyMMdd");
						if(_Form.Items[i].ItemFormat == null || _Form.Items[i].ItemFormat == "")
						{
							_Form.Items[i].ItemFormat = "yyyy-MM-dd";
						}
						strd = string.Format("{0:"+_Form.Items[i].ItemFormat+"}",o);
					}
					// A decimal with no format gets "#,##0.00", saved on the item. Example: 1234.5
					// is shown as "1,234.50" while the raw half keeps "1234.5".
					if(o is decimal)
					{
						if(_Form.Items[i].ItemFormat == null || _Form.Items[i].ItemFormat == "")
						{
							_Form.Items[i].ItemFormat = "#,##0.00";
						}
						strd = string.Format("{0:"+_Form.Items[i].ItemFormat+"}",o);
					}
					// An enum field shows the option name for its key. For a proxy, the row's
					// controlling-column value selects the list; if SetProxyKey fails, the display
					// keeps its earlier text.
					if(_Form.Items[i].ItemField.EnumID != 0)
					{
						Enum e=null;
						if(_Form.Items[i].ItemField.Enum == null)
						{
							_Form.Items[i].ItemField.Enum = EnumDataAccess.GetEnumByID(_Form.Items[i].ItemField.EnumID,ctx);
						}
						if(_Form.Items[i].ItemField.Enum is ProxyEnum)
						{
							ProxyEnum proxy = (ProxyEnum)_Form.Items[i].ItemField.Enum;
							if(_Form.Items[i].EnumFieldIndex == -1 && 
								_Form.Items[i].ItemField.EnumField != "" && 
								_Form.Items[i].ItemField != null)
							{
								int x;
								for(x=0;x<_Form.Items.Count;x++)
								{
									if(_Form.Items[x].ItemField.FieldName == _Form.Items[i].ItemField.EnumField )break;
								}
								if( x<_Form.Items.Count)
								{
									_Form.Items[i].EnumFieldIndex = x;
								}
								else
								{
									_Form.Items[i].EnumFieldIndex = -2;
								}
							}

							if(_Form.Items[i].EnumFieldIndex >= 0)
							{
								string key = dr[_Form.Items[i].EnumFieldIndex].ToString();
								bool ok = proxy.SetProxyKey(key,ctx);
								if(ok)
								{
									e=proxy;
								}
							}
						}
						else
						{
							e=_Form.Items[i].ItemField.Enum;
						}

						if(e != null)
						{
							strd = e.GetByKey(stro);
						}
					}
					// The display text goes into the second half at offset n, and the raw value
					// into the first half.
					matrix[j+1,i+1+_Form.Items.Count]=strd.Trim();
					matrix[j+1,i+1]=stro.Trim();
				}
			}
			return matrix;
		}
		
		#endregion
		
		#region 效验脚本

		/// <summary>
		/// Builds the client calculate(). p[i] holds item i's expression, with field names replaced
		/// by " fwqtJ " tokens. q[i] is "2" for a plain value not yet read, "0" for a pending
		/// expression and "1" once resolved. Each pass reads needed values from the current
		/// data-island row, substitutes resolved ones (quoting non-numbers), and evaluates any
		/// expression with no tokens left. It writes both the raw and display attributes. If a pass
		/// resolves nothing, it alerts a cycle and returns false.
		/// </summary>
		private void PrepareScript()
		{
			string s2;
			StringBuilder sb = new StringBuilder();
			// 准备浏览器端计算用的脚本。
			if(!this.Page.IsClientScriptBlockRegistered("calculate"))
			{
				sb.Length = 0;
				sb.Append(
					"\r\n<script language=javascript>" +
						"\r\n\tfunction calculate()" +
						"\r\n\t{" +
						"\r\n\t\tvar p=new Array();" +
						"\r\n\t\tvar q=new Array();"
					);
				for(int i=0;i<_Form.Items.Count;i++)
				{
					if(_Form.Items[i].ItemExpression == null || _Form.Items[i].ItemExpression.Exp.Trim()=="")
					{
						// An item without an expression is an input: its value is read from the
						// data row the first time another expression needs it.
						sb.AppendFormat("p[{0}]=\"\";q[{0}]=\"2\";\r\n",i );
						continue;
					}

					s2 = _Form.Items[i].ItemExpression.ToJs();
					for(int j=0;j<_Form.Items.Count;j++)
					{
						// Field names become index tokens, and the wrapping spaces added below
						// match the " fwqtJ " pattern the client searches for. Example: p=[ "",
						// "", " fwqt0 + fwqt1 " ] with values 3 and 4 evaluates p[2] to 7 in one
						// pass.
						s2 = s2.Replace(_Form.Items[j].ItemField.FieldName,"fwqt"+j);
					}
					sb.AppendFormat("p[{1}]=\" {0} \";q[{1}]=\"0\";\r\n",s2,i );
				}
				sb.Append(
					"\r\n\t\t\t\t\twhile(1){"+
					"\r\n\t\t\t\t\t\tvar kk=0;"+
					"\r\n\t\t\t\t\t\tfor(var i=0;i<p.length;i++){"+
					"\r\n\t\t\t\t\t\t\tif(q[i]==\"0\")kk++;"+
					"\r\n\t\t\t\t\t\t}"+
					"\r\n\t\t\t\t\t\tif(kk==0)return true;"+
					"\r\n\t\t\t\t\t\tfor(var i=0;i<p.length;i++){"+
					"\r\n\t\t\t\t\t\t\tif(q[i]==\"0\"){"+
					"\r\n\t\t\t\t\t\t\t\tfor(var j=0;j<p.length;j++){"+
					"\r\n\t\t\t\t\t\t\t\t\tvar re = new RegExp(\" fwqt\"+j+\" \",\"g\");"+
					"\r\n\t\t\t\t\t\t\t\t\tif(q[j]==\"2\"){"+
					"\r\n\t\t\t\t\t\t\t\t\t\tvar vv=Data.lastChild.childNodes[curr_row].attributes[parseInt(j)].nodeValue;"+
					"\r\n\t\t\t\t\t\t\t\t\t\tp[j]=vv;"+
					"\r\n\t\t\t\t\t\t\t\t\t\tq[j]=\"1\";"+
					"\r\n\t\t\t\t\t\t\t\t\t}"+
					"\r\n\t\t\t\t\t\t\t\t\tif(q[j]==\"1\"){var v=String(p[j]);if(v!=\"\"&&isNaN(v))v=\"\\\"\"+v.replace(/\\\\/g,\"\\\\\\\\\").replace(/\"/g,\"\\\\\\\"\").replace(/\\r/g,\"\\\\r\").replace(/\\n/g,\"\\\\n\")+\"\\\"\";"+
					"\r\n\t\t\t\t\t\t\t\t\t\tp[i]=p[i].replace(re,function(){return \" \"+v+\" \";});}"+
					"\r\n\t\t\t\t\t\t\t\t\t}"+
					"\r\n\t\t\t\t\t\t\t\t\tif(p[i].indexOf(\"fwqt\")<0){"+
					"\r\n\t\t\t\t\t\t\t\t\t\tvar newVal=\"\";"+
					"\r\n\t\t\t\t\t\t\t\t\t\ttry{"+
					"\r\n\t\t\t\t\t\t\t\t\t\t\teval(\"newVal=\"+p[i]);"+
					"\r\n\t\t\t\t\t\t\t\t\t\t}catch(e){}"+
					"\r\n\t\t\t\t\t\t\t\t\t\t"+
					"\r\n\t\t\t\t\t\t\t\t\t\t;"+
					"\r\n\t\t\t\t\t\t\t\t\t\t"+
					"\r\n\t\t\t\t\t\t\t\t\t\tData.lastChild.childNodes[curr_row].attributes[i].nodeValue=newVal;"+
					"\r\n\t\t\t\t\t\t\t\t\t\t"+
					"\r\n\t\t\t\t\t\t\t\t\t\tfor(k=i;k>=0;k--)"+
					"\r\n\t\t\t\t\t\t\t\t\t\t{"+
					"\r\n\t\t\t\t\t\t\t\t\t\t\tvar o = TblData.childNodes[curr_row].all(\"f\"+k);"+
					"\r\n\t\t\t\t\t\t\t\t\t\t\tif(o&&o.dataindex&&o.dataindex==i)"+
					"\r\n\t\t\t\t\t\t\t\t\t\t\t\tbreak;"+
					"\r\n\t\t\t\t\t\t\t\t\t\t}\t\t"+
					"\r\n\t\t\t\t\t\t\t\t\t\tif(k>=0)\t\t"+
					"\r\n\t\t\t\t\t\t\t\t\t\t\tData.lastChild.childNodes[curr_row].attributes[parseInt(i)+parseInt(p.length)].nodeValue = getDispString(newVal,k);"+
					"\r\n\t\t\t\t\t\t\t\t\t\telse"+
					"\r\n\t\t\t\t\t\t\t\t\t\t\tData.lastChild.childNodes[curr_row].attributes[parseInt(i)+parseInt(p.length)].nodeValue = newVal;"+
					"\r\n\r\n\t\t\t\t\t\t\t\t\t\t"+
					"\r\n\t\t\t\t\t\t\t\t\t\tq[i]=\"1\";"+
					"\r\n\t\t\t\t\t\t\t\t\t\tp[i]=newVal;"+
					"\r\n\t\t\t\t\t\t\t\t\t}"+
					"\r\n\t\t\t\t\t\t\t\t}"+
					"\r\n\t\t\t\t\t\t\t}"+
					"\r\n\t\t\t\t\t\t\tfor(var i=0;i<p.length;i++){"+
					"\r\n\t\t\t\t\t\t\t\tif(q[i]==\"0\")kk--;"+
					"\r\n\t\t\t\t\t\t\t}"+
					"\r\n\t\t\t\t\t\t\tif(kk==0){"+
					"\r\n\t\t\t\t\t\t\t\talert(\"循环调用！请联系系统管理员处理。\");"+
					"\r\n\t\t\t\t\t\t\t\treturn false;"+
					"\r\n\t\t\t\t\t\t\t}"+
					"\r\n\t\t\t\t\t\t}"+
					"\r\n\t\t\t\t\t}</SCRIPT>\r\n\t\t\t\t"
					);
				this.Page.RegisterClientScriptBlock("calculate",sb.ToString());
			}
		}
		#endregion


		/// <summary>
		/// If the executor already reports errors, they are shown and nothing is written.
		/// </summary>
		public void Update(Salary.DataModi.Form.FormExecutorBase executor,ExceuteInformation eif)
		{
			if(executor.ErrorMessages != null && executor.ErrorMessages.Length>0)
			{
				Dialog.ShowMessage(string.Join("\r\n",executor.ErrorMessages));
				return;
			}
			try
			{

				// 将数据按照集合写入对应的_Ds.tables[0]中，记录必须要已经存在了。
				for(int i=0;i<_Ds.Tables[0].Rows.Count;i++)
				{
					DataRow dr = _Ds.Tables[0].Rows[i];
					for(int j=0;j<_Form.Items.Count;j++)
					{

						// Read-only and key columns keep their loaded values.
						if(_Form.Items[j].ItemReadOnly)continue;
						if(_Form.Items[j].ItemIsKey)continue;

						object o =null;
						// Items with a format, which includes every date and decimal given a
						// default during rendering, are parsed with the yyyyMMdd pattern that
						// matches the raw dates.
						if(_Form.Items[j].ItemFormat != null && _Form.Items[j].ItemFormat!=string.Empty)
						{
							o = _Form.Items[j].ItemField.DataType.FromString(returnXml.LastChild.ChildNodes[i].Attributes[j].Value,"yyyyMMdd");
						}
						else
						{
							o = _Form.Items[j].ItemField.DataType.FromString(returnXml.LastChild.ChildNodes[i].Attributes[j].Value);
						}
						// A value the data type cannot produce is stored as DBNull.
						if(o == null)
						{
							o = DBNull.Value;
						}
						dr[j] = o;
					}
				}

				// 把DS提交到DataAccess 那里去执行修改。
				if(executor.AcceptData(_Ds,eif.DocumentElement))
				{
					OnUpdateOK(null);
				}
				else
					Dialog.ShowMessage(string.Join("\r\n",executor.ErrorMessages));
			}
			catch (Exception err)
			{
				// On an exception, the error is shown, the posted XML is put back into the data
				// island, and UpdateError is raised.
				this.Dialog.ShowError("执行界面数据修改:"+_Form.Name+"更改失败",err);
				// 将没有写入成功的数据，改写到第一个显示的form中去。
				
				DataIsland.Text=returnXml.InnerXml;
				this.OnUpdateError(null);
			}
		}

		#region 界面对主界面的事件处理

		/// <summary>
		/// PreUpdate is raised once the posted XML is found, UpdateNull when there is none, and
		/// UpdateOK or UpdateError when Update finishes.
		/// </summary>
		public event EventHandler PreUpdate;
		public event EventHandler UpdateOK;
		public event EventHandler UpdateError;
		public event EventHandler UpdateNull;

		protected virtual void OnUpdateOK(EventArgs e)
		{
			if(UpdateOK !=null)
			{
				UpdateOK(this,e);
			}
		}
		protected virtual void OnPreUpdate(EventArgs e)
		{
			if(PreUpdate != null)
			{
				PreUpdate(this,e);
			}
		}		

		protected virtual void OnUpdateError(EventArgs e)
		{
			if(UpdateError !=null)
			{
				UpdateError(this,e);
			}
		}
		protected virtual void OnUpdateNull(EventArgs e)
		{
			if(UpdateNull !=null)
			{
				UpdateNull(this,e);
			}
		}
		// 主界面调用这个方法传递全部的数据。
		public void AcceptUpdatedData(object sender,EventArgs e)
		{
		
			// 从Cache中取数据。
			returnXml = GetXmlFromCache();
			// Without posted XML, UpdateNull is raised and PreUpdate is not.
			if(returnXml == null)
			{
				this.OnUpdateNull(null);
				return;
			}
			// 传递到主界面，进行批准和修改的调用。
			this.OnPreUpdate(null);
		}

		/// <summary>
		/// The cache key is taken from the posted value named ClientID + ":TxtXml", falling back to
		/// TxtXml.Value. It returns null when both are empty or the cache entry is gone.
		/// </summary>
		private XmlDocument GetXmlFromCache()
		{
			string key = Request.Form[this.ClientID+":TxtXml"];
			if(TxtXml.Value == "" || TxtXml.Value == null)
			{
				if(key == null || key =="")
				{
					return null;
				}
			}
			if(key == null || key=="")
			{
				key = this.TxtXml.Value;
			}
			
			object o = Cache.Get(key);
			// The entry is removed on read, so a second call with the same key returns null.
			Cache.Remove(key);
			
			if(o == null)
			{
				return null;
			}
			return (XmlDocument)o;
		}

		#endregion
	}
}
