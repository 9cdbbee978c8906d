/*
 * Renders one data row as an editable form and writes the edited values back. Init stores the form
 * definition and row and normalizes date and decimal formats. OnPreRender builds three things from
 * them: an XML island holding the row's values, HTML inputs and selects bound to that island, and
 * client scripts that recalculate expression fields and validate input. Update reads an edited
 * XmlDocument from the cache, keyed by the posted TxtXml value. It converts the values into a copy
 * of the row, hands that copy to the executor, and raises UpdateOK, UpdateNull or UpdateError.
 * TextButtonTemplate turns integer codes into display names through enums, employee-type,
 * department or section lookups.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Salary.Common;
using Salary.Common.Context;
using Salary.Common.Field;
using Salary.Common.Time;
using Salary.Common.Enum;
using Salary.Common.Etype;
using Salary.Common.Expression;
using Salary.Common.ExecuteInfo;
using Salary.DataConfig.Field;
using Salary.DataModi.Form;
using Salary.DataAccess;
using Fetch.WebControls;
using Fetch.Common;
using Salary.Web;
using System.Text;
using System.Xml;

namespace Salary.Web.DataModi
{
	/// <summary>
	///		Form 的摘要说明。
	/// </summary>
	public  class SingleFormModule : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.Panel Panel1;
        /// <summary>
        /// Set by Init; PrepareXml, PrepareControls, PrepareScript and Update all index its Items
        /// by position, so item i must match column i of _Row.
        /// </summary>
        private Salary.DataModi.Form.Form _Form;
		/// <summary>
		/// The row being edited; its columns are read positionally in PrepareXml and Update, so
		/// column order must match _Form.Items.
		/// </summary>
		private DataRow _Row;
		/// <summary>
		/// Defaults to true; OnPreRender shows or hides both buttons from this value on every
		/// render.
		/// </summary>
		private bool _DisplayButton=true;

		protected System.Web.UI.WebControls.Xml Xml1;

		protected Fetch.WebControls.TextButton BtnOk;
		protected Fetch.WebControls.TextButton BtnReset;

		/// <summary>
		/// Created in Init, so Update relies on Init having been called earlier in the same
		/// request.
		/// </summary>
		private WebCommonDialog Dialog;
			
		#region 页面初始化

		/// <summary>
		/// Page 初始化时使用的处理例程
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Page_Load(object sender, System.EventArgs e)
		{
			// Registers the client script file on every load; the generated markup calls functions
			// such as ShowDepartmentDialog, ShowEtypeDialog, LoadEnum and TextBoxScroll.
			WebPowerTools.RegistScriptFile(this.Page,"/aspnet_client/Salary.Net/SingleDataModiFormModule.js");
		}

		#region Web 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
		
		#endregion
		
		#region 初始化控件

		/// <summary>
		/// 初始化Form和数据行
		/// <remarks>
		///		设置日期和小数字段的默认格式
		/// </remarks>
		/// </summary>
		/// <param name="form"></param>
		/// <param name="row"></param>
		public void Init(Salary.DataModi.Form.Form form,System.Data.DataRow row)
		{
			// Init must run before OnPreRender and Update, because both dereference _Form, _Row
			// and Dialog.
			Dialog = new WebCommonDialog(this.Page);

			_Form=form;
			// Rewrites the shared form item formats in place, so every later use of ItemFormat
			// sees the normalized value.
			for(int i=0;i<form.Items.Count;i++)
			{
				if(form.Items[i].ItemField.DataType==SupportedType.DateTime)
				{
					// Date items are always shown and entered as compact yyyyMMdd text, whatever
					// format was configured.
					form.Items[i].ItemFormat="yyyyMMdd";
				}
				if(form.Items[i].ItemField.DataType==SupportedType.Decimal )
				{
                    // Decimals with no format get "###0.00"; otherwise grouping commas are
                    // stripped, so "#,##0.00" becomes "##0.00" and the shown text has no
                    // separators.
                    if (form.Items[i].ItemFormat == "" || form.Items[i].ItemFormat == null)
                        form.Items[i].ItemFormat = "###0.00";
                    else
                        form.Items[i].ItemFormat = form.Items[i].ItemFormat.Replace(",", "");
				}
			}
			
			
			_Row=row;
        }

		/// <summary>
		/// 页面输出前调用的方法
		/// <remarks>
		///		通过该方法产生Html代码，并且生成针对Form的校验代码
		/// </remarks>
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPreRender(System.EventArgs e)
		{
			// Disables caching so the browser re-requests the form instead of showing values from
			// an earlier render.
			Response.Cache.SetCacheability(HttpCacheability.NoCache);
			if(!_DisplayButton)
			{
				BtnOk.Visible=false;
				BtnReset.Visible=false;
			}
			else
			{
				BtnOk.Visible=true;
				BtnReset.Visible=true;
			}
			// Without both a form and a row the control renders only its buttons, with no fields
			// and no scripts.
			if(_Form!=null && _Row!=null)
			{
				PrepareXml();
				PrepareControls();
				PrepareScript();
			}
			base.OnPreRender (e);
		}

		/// <summary>
		/// prepareXML
		/// </summary>
		/// <returns></returns>
		private void PrepareXml()
		{
			// Builds a fresh island shaped as root/row, with one attribute per form item; the
			// inputs bind to it through datasrc=#oXML and datafld.
			Xml1.Document=new XmlDocument();
			Xml1.Document.LoadXml("<root><row/></root>");

			for(int i=0;i<_Form.Items.Count;i++)
			{
                // Attribute names f0, f1, ... follow item order; datafld="f{i}" in PrepareControls
                // and attributes[i] in the scripts depend on that order.
                XmlAttribute a = Xml1.Document.CreateAttribute("f"+i);
					
					// 得到数值。
					object aVal=_Row[i];
					// Null and DBNull both become an empty string, so the attribute always exists
					// and keeps positional indexing aligned.
					if(aVal==null || aVal is DBNull)
						aVal="";
					
					// 如果是日期类型。
					if(aVal is DateTime)
					{
						// Forces the format again for date values, so a date column is rendered as
						// yyyyMMdd even when its item is not typed as DateTime.
						_Form.Items[i].ItemFormat="yyyyMMdd";
						aVal=String.Format("{0:"+_Form.Items[i].ItemFormat+"}",aVal);
					}
				
					// 如果是小数的话，加上默认的格式
					if(aVal is decimal)
					{
						// Example: value 1234.5 with format "#,##0.00" becomes format "##0.00" and
						// text "1234.50"; an empty format gives "###0.00".
						if(_Form.Items[i].ItemFormat==null || _Form.Items[i].ItemFormat=="")
							_Form.Items[i].ItemFormat="###0.00";
						_Form.Items[i].ItemFormat = _Form.Items[i].ItemFormat.Replace(",","");
						aVal=String.Format("{0:"+_Form.Items[i].ItemFormat+"}",aVal);
					}
					// Every value is trimmed before storing, so leading and trailing spaces in the
					// row never reach the client.
					a.Value = aVal.ToString().Trim();
					((XmlNode)this.Xml1.Document).ChildNodes[0].ChildNodes[0].Attributes.Append(a);
			}
		}
		
		/// <summary>
		/// 准备控件
		/// </summary>
		/// <remarks>
		/// 根据Form的详细信息动态准备Html
		/// </remarks>
		private void PrepareControls()
		{
			// One context serves all enum, department and section lookups in the loop and is
			// closed after the loop.
			Salary.Common.Context.WebContext context = new Salary.Common.Context.WebContext(Page,true);
			StringBuilder aHtml = new StringBuilder();
			
			// 为每个FormItem生成html标记。				
			for(int i=0;i<_Form.Items.Count;i++)
			{
				// 检查是否是不可视的。
				if(_Form.Items[i].ItemInvisible)
					continue;

				// 写入标题
                aHtml.AppendFormat("<label style=\"width:200px;text-align:right;\">{0}：</label>", _Form.Items[i].ItemTitle.Trim());
				
				// 如果是部门字段的话
				int iIndex=0;
				// For a department ID item, looks for a department-name item; iIndex equals
				// Items.Count when none exists, and stays 0 for other fields.
				if(_Form.Items[i].ItemField==DataField.DeptID)
				{
					// 寻找DeptName
					iIndex=0;
					for(;iIndex<_Form.Items.Count;iIndex++)
					{
						if(_Form.Items[iIndex].ItemField.FieldName==DataField.DeptName.FieldName)
							break;
					}
				}
					

				// 如果找不到DeptName，或者是上级部门字段，那么生成一个获取Dept的点击链接。
				if(iIndex==_Form.Items.Count && _Form.Items[i].ItemField.FieldName==DataField.DeptID.FieldName
					|| _Form.Items[i].ItemField.FieldName==DataField.SuperDepartment.FieldName)
				{
					// 如果部门数量大于30的话
					DeptFixDS ds=DeptFixDS.GenerateDeptFixDS(context);
                    // The department block is entered for a department ID with no name item, or
                    // for any superior-department item. Above 30 departments, it renders a name
                    // label or a dialog link instead of a list. At 30 or fewer, EnumID is set to
                    // -1, so the enum branch below builds a DepartmentEnum drop-down.
                    if (ds.Tables[0].Rows.Count > 30)
                    {
                        // Name lookup only happens when the row value is an integer; otherwise a
                        // run of non-breaking spaces gives the label a clickable width.
                        string name = "";
                        object id = _Row[i];
                        if (id != null)
                        {
                            if (PowerTools.IsInteger(id.ToString()))
                                name = HttpUtility.HtmlEncode(ds.GetNameByID((int)id));
                        }
                        if (name == "")
                            name = "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;";
                        // Read-only and key items get a plain label; editable ones get a label
                        // that opens the department dialog with the item index.
                        if (_Form.Items[i].ItemReadOnly || _Form.Items[i].ItemIsKey)
                        {
                            aHtml.AppendFormat("<label>{0}</label><br>", name);
                        }
                        else
                        {
                            aHtml.AppendFormat("<label class=\"button\" onclick='ShowDepartmentDialog({0})'>{1}</label><br>", i, name);
                        }
                        continue;
                    }
                    else
                        _Form.Items[i].ItemField.EnumID = -1;
				
				}

                 // Section fields need a department, so this finds the index of the department ID
                 // item; fis equals Items.Count when the form has none.
                 if (_Form.Items[i].ItemField.FieldName == DataField.SuperSection.FieldName
                    || _Form.Items[i].ItemField.FieldName == DataField.SecID.FieldName)
                {
                    int fis = 0;
                    for (; fis < _Form.Items.Count; fis++)
                    {
                        if (_Form.Items[fis].ItemField.FieldName == DataField.DeptID.FieldName)
                            break;
                    }

                    string name = "";
                    // The section name is looked up only when a department ID item exists and the
                    // row's department is not null, because sections are listed per department.
                    if (fis < _Form.Items.Count && !_Row.IsNull(DataField.DeptID.FieldName))
                    {
                        int deptid = (int)_Row[DataField.DeptID.FieldName];
                        object id = _Row[i];
                        if (id != null)
                        {
                            if (PowerTools.IsInteger(id.ToString()))
                            {
                                SecDS ds = SecDS.GenerateSecDS(deptid, context);
                                name = HttpUtility.HtmlEncode(ds.GetNameByID((int)id));
                            }
                        }
                    }
                    if (name == "")
                        name = "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;";
                    // Without a department ID item the section cannot be picked, so it is shown
                    // read-only like key and read-only items.
                    if (_Form.Items[i].ItemReadOnly || _Form.Items[i].ItemIsKey || fis == _Form.Items.Count)
                    {
                        aHtml.AppendFormat("<label>{0}</label><br>", name);
                        continue;
                    }
                    else
                    {
                        // EnumID -2 makes the enum branch build a SectionEnum; EnumField names the
                        // column its options depend on.
                        _Form.Items[i].ItemField.EnumID = -2;
                        _Form.Items[i].ItemField.EnumField = "dept_id";
                    }
                }
				// 如果是Etype字段的话
				if(_Form.Items[i].ItemField.FieldName==DataField.EtypeID.FieldName)
				{
					// Employee-type items always render as a label or a dialog link and skip the
					// generic input code.
					object id=_Row[i];
					string name="";
					if(id!=null)
					{
						if(PowerTools.IsInteger(id.ToString()))
						{
							EtypeData data=EtypeHelper.GetEtypeData((int)id);
							if(data!=null)
								name=HttpUtility.HtmlEncode(data.Name);
						}
					}
					
					if(name=="")
						name="&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;";
					if(_Form.Items[i].ItemReadOnly || _Form.Items[i].ItemIsKey)
					{
						aHtml.AppendFormat("<label>{0}</label><br>",name);
					}
					else
					{
						aHtml.AppendFormat("<label class=\"button\" onclick='ShowEtypeDialog({0})'>{1}</label><br>",i,name);
					}
	
					continue;
				
				}
				// 如果是ReadOnly、IsKey或者含有表达式，并且不含有枚举，那么采用只读标记
				if(_Form.Items[i].ItemReadOnly|| _Form.Items[i].ItemIsKey
					|| _Form.Items[i].ItemExpression!=null &&_Form.Items[i].ItemExpression.Exp.Trim()!=string.Empty)
				{
					// Read-only, key and expression items show a bound label only when they have
					// no enum (EnumID 0); with an enum they fall through to a select, which is
					// disabled when read-only.
					if(_Form.Items[i].ItemField.EnumID==0)
					{
						aHtml.AppendFormat("<label datasrc=#oXML datafld=\"f{0}\"></label><br>",i);
						continue;
					}
				}
				
				// 动态产生Html
				if(_Form.Items[i].ItemField.EnumID==0)
				{
					if(_Form.Items[i].ItemField.FieldName.IndexOf("password")>0)
						aHtml.AppendFormat("<INPUT size=10 onscroll=\"TextBoxScroll()\" type=\"password\"  datasrc=#oXML datafld=\"f{0}\" ID=\"{1}\" NAME=\"{1}\" onchange='__DataModied=true;'>",i,_Form.Items[i].ItemField.FieldName.Trim());
					else
					{
						// Fixed width for plain text inputs; the format, when set, is shown after
						// the box as a hint such as "(###0.00)".
						int iLength = 20;
						aHtml.AppendFormat("<INPUT size={2} type=\"text\" onscroll=\"TextBoxScroll()\" datasrc=#oXML datafld=\"f{0}\" ID=\"{1}\" NAME=\"{1}\" onchange='__DataModied=true;'>",i,_Form.Items[i].ItemField.FieldName.Trim(),iLength);
						if(_Form.Items[i].ItemFormat!="" && _Form.Items[i].ItemFormat!=null)
							aHtml.Append("(").Append(_Form.Items[i].ItemFormat.Trim()).Append(")");
					}
				}
				else
				{
					// 迟加载
					if(_Form.Items[i].ItemField.Enum==null)
					{
						// Enums are loaded on first use: a positive ID is fetched from storage,
						// while -1 and -2 build department and section enums for the current time
						// scope.
						if(_Form.Items[i].ItemField.EnumID>0)
						{
							_Form.Items[i].ItemField.Enum=EnumDataAccess.GetEnumByID(_Form.Items[i].ItemField.EnumID,context);
						}
						else{
							if(_Form.Items[i].ItemField.EnumID==-1)
            	 	 			_Form.Items[i].ItemField.Enum=new DepartmentEnum(new TimeScope(context),context);
            	 	 		if(_Form.Items[i].ItemField.EnumID==-2)
                                _Form.Items[i].ItemField.Enum = new SectionEnum(new TimeScope(context),context);
						}
					}

					Salary.Common.Enum.Enum theEnum=_Form.Items[i].ItemField.Enum;
					// A proxy enum's options depend on another column; EnumFieldIndex of -1 means
					// that column's item index is not yet resolved.
					if(theEnum is ProxyEnum)
					{
						ProxyEnum pe=(ProxyEnum)theEnum;
						if(_Form.Items[i].EnumFieldIndex==-1 && _Form.Items[i].ItemField.EnumField!=""
							&& _Form.Items[i].ItemField!=null)
						{
							int eindex=0;
							for(;eindex<_Form.Items.Count;eindex++)
							{
								if(_Form.Items[eindex].ItemField.FieldName==_Form.Items[i].ItemField.EnumField)
									break;
							}
							// If no item carries the dependent field, the enum is dropped and a
							// plain text input or label is rendered instead.
							if(eindex==_Form.Items.Count)
							{
								// 这种情况其实也是不正常，应该给用户提示错误。
								theEnum=null; // 不使用该枚举
							}
							else
							{
								// Caches the dependent item's index so later renders skip the
								// search; a null dependent value keeps the enum, while a rejected
								// key drops it.
								_Form.Items[i].EnumFieldIndex=eindex;
								if(!_Row.IsNull(eindex) && !pe.SetProxyKey(_Row[eindex].ToString().Trim(),context))
									theEnum=null; // 不使用该枚举
							}
						}
					}
					
					// 构造选择框
					if(theEnum!=null)
					{
						// 保留所有的
						aHtml.AppendFormat("<SELECT onchange='__DataModied=true;' datasrc=#oXML datafld=\"f{0}\" ID=\"{1}\" NAME=\"{1}\"",i,_Form.Items[i].ItemField.FieldName.Trim());
						// Proxy selects carry EnumID and the dependent item index as attributes,
						// so LoadEnum can reload the options on focus.
						if(_Form.Items[i].ItemField.Enum is ProxyEnum)
						{
							aHtml.Append(" onfocus='LoadEnum();' EnumID='"+_Form.Items[i].ItemField.Enum.ID+"' EnumField='"+_Form.Items[i].EnumFieldIndex+"' ");
							((ProxyEnum)_Form.Items[i].ItemField.Enum).SetProxyKey(_Row[_Form.Items[i].EnumFieldIndex].ToString().Trim(),context);
						}


						if(_Form.Items[i].ItemReadOnly)
							aHtml.Append(" disabled=\"true\"");
						// The leading empty option lets the user clear the value.
						aHtml.Append("><OPTION></OPTION>");
				
						// bFind tracks whether the current value matches an option; an empty value
						// counts as found.
						bool bFind=false;
						
						string field="";
						
						if(_Row.IsNull(_Form.Items[i].ColumnName))
							field="";
						else
							field=_Row[_Form.Items[i].ColumnName].ToString();
						
						if(field=="")
							bFind=true;
						

						
						for(int vv=0;vv<_Form.Items[i].ItemField.Enum.Count;vv++)
						{
							// Department and section lists skip the entry whose ID is "0".
							if((_Form.Items[i].ItemField.EnumID==-1
								 || _Form.Items[i].ItemField.EnumID==-2)
								&& _Form.Items[i].ItemField.Enum[vv].ID=="0")
							{
								continue;
							}
							if(field==_Form.Items[i].ItemField.Enum[vv].ID)
								bFind=true;

							aHtml.AppendFormat("<option value='{0}'>{1}</option>",
								HttpUtility.HtmlEncode(_Form.Items[i].ItemField.Enum[vv].ID),
								HttpUtility.HtmlEncode(_Form.Items[i].ItemField.Enum[vv].Name.Trim()));
						}

						// A stored value missing from the list is still offered as an option,
						// labelled as incorrect, so the select can display it and the user is
						// asked to change it.
						if(bFind==false)
							aHtml.AppendFormat("<option value='{0}'>{1}</option>",HttpUtility.HtmlEncode(field),HttpUtility.HtmlEncode(field)+",不正确请修改");
						aHtml.Append("</SELECT>");
						// 用过即弃去
						if(_Form.Items[i].ItemField.EnumID==-1)
						{
							// Department and section enums are discarded after rendering, so the
							// next render rebuilds them with fresh data.
							_Form.Items[i].ItemField.Enum=null;
						}
						if(_Form.Items[i].ItemField.EnumID==-2)
						{
							_Form.Items[i].ItemField.Enum=null;
						}
					}
					else
					{
						if(!_Form.Items[i].ItemReadOnly)
							aHtml.AppendFormat("<INPUT onchange='__DataModied=true;' size=20 onscroll=\"TextBoxScroll()\" type=\"text\" datasrc=#oXML datafld=\"f{0}\" ID=\"{1}\" NAME=\"{1}\">",i,_Form.Items[i].ItemField.FieldName.Trim());
						else
							aHtml.AppendFormat("<label datasrc=#oXML datafld=\"f{0}\"></label>",i);
					}
				}
				// 如果这个字段是不能为空的，那么写上标记
				if(!_Form.Items[i].ItemField.CanBeNull)
				{
					aHtml.Append("<font color=red>(必填)</font>");
				}
				aHtml.Append("<br>");

			}
			// Output goes into Panel1 as one literal control, after the context is closed.
			context.Close();
			// 最后加入到Panel里面
			LiteralControl lit = new LiteralControl(aHtml.ToString());
			this.Panel1.Controls.Add(lit);
			
		}

		#endregion

		#region 产生校验代码

		/// <summary>
		/// 产生前端检验代码
		/// <remarks>
		///	产生前端检验代码
		/// </remarks>
		/// </summary>
		private void PrepareScript()
		{
			StringBuilder sb=new StringBuilder();
			#region 生成Client检验代码
			// Script blocks are registered once per page by key, so a second instance of this
			// control on the same page reuses the first instance's script.
			if(!Page.IsClientScriptBlockRegistered("calculate"))
			{
				sb.Length=0;
				sb.Append("<script language=javascript>");

				// p[i] holds either an expression or a resolved value, and q[i] holds its state.
				// State "2" means a plain field not yet read, "1" means resolved, and "0" means an
				// expression still pending.
				sb.Append("function calculate(row){var p=new Array();var q=new Array();");
				
				for(int i=0;i<_Form.Items.Count;i++)
				{
					if(_Form.Items[i].ItemExpression==null || _Form.Items[i].ItemExpression.Exp.Trim()=="")
					{
						sb.AppendFormat("p[{0}]=\"\";q[{0}]=\"2\";",i);
					}
					else
					{
						// 获取表达式，替换其中的字段名。
						string exp = _Form.Items[i].ItemExpression.ToJs();
						// Field names inside the JavaScript expression become placeholders fwqt0,
						// fwqt1, ..., numbered by item index.
						for(int j=0;j<_Form.Items.Count;j++)
						{
							exp=exp.Replace(_Form.Items[j].ItemField.FieldName,"fwqt"+j);
						}

						sb.AppendFormat("p[{1}]=\" {0} \";q[{1}]=\"0\";",exp,i);
					}
				}

				// Each pass counts the pending expressions in kk and returns true when none
				// remain.
				sb.Append("while(1){var kk=0;for(var i=0;i<p.length;i++){if(q[i]==\"0\")kk++;}");
				sb.Append("if(kk==0)return true;for(var i=0;i<p.length;i++){");
				sb.Append("if(q[i]==\"0\"){for(var j=0;j<p.length;j++){");
				// A placeholder is replaced only where it is surrounded by spaces.
				sb.Append("var re = new RegExp(\" fwqt\"+j+\" \",\"g\");");
				sb.Append("if(q[j]==\"2\"){");
				// Plain fields are read lazily from the XML attribute with the same index in row
				// 'row', then marked resolved.
				sb.Append("var vv=oXML.lastChild.childNodes[row].attributes[parseInt(j)].nodeValue;");
				sb.Append("p[j]=vv;q[j]=\"1\";}");
				// Non-numeric values are quoted, and backslashes, quotes, CR and LF are escaped,
				// so eval sees a string literal; numbers and empty values are inserted as they
				// are.
				sb.Append("if(q[j]==\"1\"){var v=String(p[j]);if(v!=\"\"&&isNaN(v))v=\"\\\"\"+v.replace(/\\\\/g,\"\\\\\\\\\").replace(/\"/g,\"\\\\\\\"\").replace(/\\r/g,\"\\\\r\").replace(/\\n/g,\"\\\\n\")+\"\\\"\";");
				sb.Append("p[i]=p[i].replace(re,function(){return \" \"+v+\" \";});}}");
				// Once no placeholder remains, the expression is evaluated. Its result, or an
				// empty string if eval throws, is written back to the XML attribute, which updates
				// the bound label, and the item is marked resolved.
				sb.Append("if(p[i].indexOf(\"fwqt\")<0){");
				sb.Append("var newVal=\"\";try{eval(\"newVal=\"+p[i]);}catch(e){}");
				sb.Append("oXML.lastChild.childNodes[row].attributes[i].nodeValue=newVal;");
				sb.Append("q[i]=\"1\";p[i]=newVal;}}}");
				// Subtracts the expressions still pending after the pass; kk reaching 0 means no
				// progress was made. Example: two expressions that reference each other both stay
				// pending, giving 2-2=0.
				sb.Append("for(var i=0;i<p.length;i++){");
				sb.Append("if(q[i]==\"0\")kk--;}");
				// No progress means a circular reference, so the function alerts the user and
				// returns false instead of looping forever.
				sb.Append("if(kk==0){alert(\"循环调用！请联系系统管理员处理。\");return false;}}}</script>");

				Page.RegisterClientScriptBlock("calculate",sb.ToString());
			}


			// ValidateCurrentElement
			if(!Page.IsClientScriptBlockRegistered("validateCurrentElement"))
			{
				sb.Length=0;
				sb.Append("<script language=javascript>");
				// 验证一个元素
				sb.Append("function validateCurrentElement(ename){");
				for(int i=0;i<_Form.Items.Count;i++)
				{
					// Read-only and key items get no validation code.
					if(_Form.Items[i].ItemReadOnly || _Form.Items[i].ItemIsKey)
						continue;
					
					string field=_Form.Items[i].ItemField.FieldName.Trim();
					// 如果有表达式
					if(_Form.Items[i].ItemExpression!=null && _Form.Items[i].ItemExpression.Exp.Trim()!=string.Empty)
					{
						// Each check runs when ename is "*", meaning all fields, or the field's
						// own name, and only if that element exists on Form1. Expression fields
						// just recalculate.
						sb.Append("if((ename==\"*\"||ename==\""+field+"\")&&Form1.all."+field+"!=null){");
						sb.Append("calculate(0);}");
						continue;
					}

					// 验证代码生成
					sb.Append("if((ename==\"*\"||ename==\""+field+"\")&&Form1.all."+field+"!=null){");

					// 如果不能为空
					if(!_Form.Items[i].ItemField.CanBeNull)
					{
						sb.Append("if(Form1.all."+field+".value==\"\")return '"+_Form.Items[i].ItemField.FieldDesc+"不可以为空';");
					}
					sb.Append("if(Form1.all."+field+".value!=\"\"){");

					// 如果是int
					if(_Form.Items[i].ItemField.DataType==SupportedType.Int)
					{
						// Parsed numbers are written back to the input, so "12abc" becomes 12; a
						// non-numeric value returns an error message.
						sb.Append("ls=parseInt(Form1.all."+field+".value);if(isNaN(ls))return '"+_Form.Items[i].ItemField.FieldDesc+"必须是数字';Form1.all."+field+".value=ls;");
					}
					if(_Form.Items[i].ItemField.DataType==SupportedType.Decimal)
					{
						sb.Append("ls=parseFloat(Form1.all."+field+".value);if(isNaN(ls))return '"+_Form.Items[i].ItemField.FieldDesc+"必须是数字';Form1.all."+field+".value=ls;");
					}
					if(_Form.Items[i].ItemField.DataType==SupportedType.DateTime)
					{
						// PowerIsDate returns normalized date text, or an empty string when the
						// input is not accepted.
						sb.Append("var vDate=PowerIsDate(Form1.all."+field+".value);");
						sb.Append(" if(vDate==\"\")return '"+_Form.Items[i].ItemField.FieldDesc+"不可以为空';");
						sb.Append("Form1.all."+field+".value=vDate;");
					}
					// The length check applies only to string items with a positive ItemLength.
					if(_Form.Items[i].ItemField.DataType==SupportedType.String && _Form.Items[i].ItemLength>0)
					{
						sb.Append("var vLen=Form1.all."+field+".value.length;");
						sb.Append(" if(vLen>"+_Form.Items[i].ItemLength+"){return '"+_Form.Items[i].ItemField.FieldDesc+"的录入的数据超过规定长度"+_Form.Items[i].ItemLength+"';}");
					}
					// After a field passes its checks, expressions are recalculated for row 0, and
					// a circular reference is reported against that field. The function returns ''
					// when every check passes.
					sb.Append("}if(!calculate(0))return '"+_Form.Items[i].ItemField.FieldDesc+"出现错误';}");

				}
				
				sb.Append("return '';}");

				sb.Append("</script>");
				Page.RegisterClientScriptBlock("validateCurrentElement",sb.ToString());
			}
			#endregion
		}

		#endregion

		#region 更新逻辑

		/// <summary>
		/// 更新逻辑
		/// </summary>
		/// <param name="executor"></param>
		/// <param name="eif"></param>
		public bool Update(FormExecutorBase executor,ExceuteInformation eif)
		{
			// A non-runnable executor aborts without raising any event.
			if(!executor.Runable)
				return false;

			// 从客户端得到新的数据。
			if(this.Request.Form["TxtXml"]!="" && Request.Form["TxtXml"]!=null)
			{
				// TxtXml holds a cache key rather than XML. A missing or expired cache entry
				// raises UpdateNull.
				XmlDocument theXML = GetXmlFromCache();
				if(theXML==null)
				{
					OnUpdateNull(null);
					return false;
				}

				try
				{
				// 克隆
				DataSet ds=new DataSet();
				// Edits go to a copy of the row in its own DataSet, so the executor validates the
				// copy.
				ds.Tables.Add(_Row.Table.Clone());
				DataRow newRow=ds.Tables[0].NewRow();
				newRow.ItemArray=_Row.ItemArray;

				// 将数据拷贝到_Row,newRow里面去
				for(int i=0;i<_Form.Items.Count;i++)
				{
					// Read-only and key items keep their original values.
					if(_Form.Items[i].ItemReadOnly || _Form.Items[i].ItemIsKey)
						continue;

					object vv;
					if(_Form.Items[i].ItemFormat!=null && _Form.Items[i].ItemFormat!=string.Empty)
					{
					vv=_Form.Items[i].ItemField.DataType.FromString(theXML.LastChild.ChildNodes[0].Attributes[i].Value,"yyyyMMdd");
					}
					else
					vv=_Form.Items[i].ItemField.DataType.FromString(theXML.LastChild.ChildNodes[0].Attributes[i].Value);
					// A conversion that yields null is stored as DBNull.
					if(vv==null)
						vv=DBNull.Value;
					_Row[i]=vv;
					newRow[i]=vv;
				}

                ds.Tables[0].Rows.Add(newRow);

                    // Only accepted data is copied into _Row before UpdateOK is raised. Rejection
                    // shows the executor's messages one per line and raises UpdateNull.
                    if (executor.AcceptData(ds,eif.DocumentElement))
                    {
                        _Row.ItemArray = newRow.ItemArray;
                        OnUpdateOK(null);
                    }
                    else
                    {
                        this.Dialog.ShowMessage(String.Join("\r\n", executor.ErrorMessages));
                        OnUpdateNull(null);
                        return false;
                    }
					
				}
				catch(Exception ee)
				{
					// Any exception during conversion or execution is shown with the form's text
					// and raises UpdateError.
					Dialog.ShowError("执行界面数据修改:"+_Form+"更改失败",ee);
					OnUpdateError(null);
					return false;
				}
			}
			else
			{
				OnUpdateNull(null);
				return false;
			}
            return true;

        }
		#endregion

		#region 事件

        /// <summary>
        /// Explicit backing delegates for the three update events. Update raises exactly one of
        /// them, or none when the executor is not runnable.
        /// </summary>
        private EventHandler _UpdateOK;
		/// <summary>
		/// 事件
		/// </summary>
		public event EventHandler UpdateOK
		{
			add
			{
				_UpdateOK += value;
			}
			remove
			{
				_UpdateOK -= value;
			}
		}
        private EventHandler _UpdateError;
		/// <summary>
		/// 事件
		/// </summary>
		public event EventHandler UpdateError
		{
			add
			{
				_UpdateError += value;
			}
			remove
			{
				_UpdateError -= value;
			}
		}
        private EventHandler _UpdateNull;
		/// <summary>
		/// 事件
		/// </summary>
		public event EventHandler UpdateNull
		{
			add
			{
				_UpdateNull += value;
			}
			remove
			{
				_UpdateNull -= value;
			}
		}

        /// <summary>
        /// Each raiser checks for subscribers first; Update passes null event args.
        /// </summary>
        protected virtual void OnUpdateOK(EventArgs e)
        {
			if(_UpdateOK!=null)
			{
				_UpdateOK(this,e);
			}
        }
        protected virtual void OnUpdateError(EventArgs e)
        {
			if(_UpdateError!=null)
			{
				_UpdateError(this,e);
			}
        }
        protected virtual void OnUpdateNull(EventArgs e)
        {
			if(_UpdateNull!=null)
			{
				_UpdateNull(this,e);
			}
        }


		private XmlDocument GetXmlFromCache()
		{
			if(this.Request.Form["TxtXml"]=="" || Request.Form["TxtXml"]==null)
				return null;
			// The entry is removed right after it is read, so each posted key can be used for one
			// update only.
			object vv=Cache.Get(Request.Form["TxtXml"]);
			Cache.Remove(Request.Form["TxtXml"]);
			if(vv==null)
				return null;
			return (XmlDocument)vv;
		}
		#endregion

		/// <summary>
		/// 是否显示按钮。
		/// </summary>
		public bool DisplayButton
		{
			get
			{
				return _DisplayButton;
			}
			set
			{
				_DisplayButton=value;
			}
		}
	
	}
}
namespace Salary.Web.DataModi
{
	/// <summary>
	/// TextButtonTemplate 的摘要说明。
	/// </summary>
	public class TextButtonTemplate : Fetch.WebControls.TextButtonTemplate
	{
		/// <summary>
		/// Field definition for the column whose codes this button template translates into names.
		/// </summary>
		private Salary.DataConfig.Field.Field _Field=null;

		/// <summary>
		/// 构造函数
		/// <remarks>
		///	构造函数
		/// </remarks>
		/// </summary>
		/// <param name="field"></param>
		/// <param name="cmdname"></param>
		/// <param name="_page"></param>
		public TextButtonTemplate(Salary.DataConfig.Field.Field field,string cmdname,System.Web.UI.Page _page) :base(field.FieldName,cmdname,_page)
		{
			_Field=field;
			
		}
		
		/// <summary>
		/// GetBtnText
		/// </summary>
		/// <returns></returns>
		protected override string GetBtnText()
		{
			// Only integer texts are translated; anything else falls through to the base text.
			string val=base.GetBtnText();
			
			// When the field has an enum, it is loaded on first use and its key lookup result is
			// returned directly.
			if(_Field!=null && PowerTools.IsInteger(val))
			{
				// 如果含有枚举，再让枚举重新进行转换。
				if(_Field.EnumID!=0)
				{
					Salary.Common.Context.WebContext context = new Salary.Common.Context.WebContext(page);
					if(_Field.Enum==null)
					{
						_Field.Enum= EnumDataAccess.GetEnumByID(_Field.EnumID,context);
					}
					if(_Field.Enum!=null)
					{
						return _Field.Enum.GetByKey(val);
					}
				}
				// Employee types are named only when the data item has no employee-name column.
				if(_Field.FieldName==Salary.Common.Field.DataField.EtypeID.FieldName
					&& !_DataItem.HasColumn(Salary.Common.Field.DataField.EmpName.FieldName))
				{
					EtypeData etypedata=EtypeHelper.GetEtypeData(int.Parse(val));
					if(etypedata!=null)
						return etypedata.Name;
				}

				// 增加对dept的支持。
				if(_Field.FieldName==Salary.Common.Field.DataField.SuperDepartment.FieldName
					|| _Field.FieldName==Salary.Common.Field.DataField.DeptID.FieldName
					&& ! _DataItem.HasColumn(Salary.Common.Field.DataField.DeptName.FieldName))
				{
					// Reached for superior-department fields always, or for department ID fields
					// without a department-name column, because && binds tighter than ||.
					Salary.Common.Context.WebContext context = new Salary.Common.Context.WebContext(page);
					DeptFixDS labDept=DeptFixDS.GenerateDeptFixDS(context);
	        	 	string name=labDept.GetNameByID(int.Parse(val));
					if(name!=string.Empty)
						return name;
				}

                // 增加对section的支持。
                if (_Field.FieldName == Salary.Common.Field.DataField.SuperSection.FieldName
                    || _Field.FieldName == Salary.Common.Field.DataField.SecID.FieldName
                    && !_DataItem.HasColumn(Salary.Common.Field.DataField.SecName.FieldName))
                {
                    // Section names are looked up within the data item's department; reached for
                    // superior-section fields, or for section ID fields without a section-name
                    // column.
                    Salary.Common.Context.WebContext context = new Salary.Common.Context.WebContext(page);
                    string deptid = this._DataItem.GetValue(Salary.Common.Field.DataField.DeptID.FieldName);

                    SecDS labSection = SecDS.GenerateSecDS(int.Parse(deptid), context);
                    string name = labSection.GetNameByID(int.Parse(val));
                    if (name != string.Empty)
                        return name;
                }
                
				
			}
			
			// No lookup produced a name, so the untranslated base text is returned.
			return base.GetBtnText();
		}
		
	}
}
