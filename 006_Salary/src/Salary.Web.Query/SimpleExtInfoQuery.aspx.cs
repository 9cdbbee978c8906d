/*
 * Builds a query form over one extension table. Page_Load picks the table and default conditions
 * from the page arguments, OnPreRender draws one operator list and one input per field, and
 * TextButton1_Click turns the posted values into a where clause and a QueryInstance. The current
 * table, the ops and vals arrays, the display fields and the format are kept in the page's keyed
 * store under LocalKey-prefixed names, so each postback restores them before any event handler
 * runs. The finished executor goes into the session under a fresh GUID, and the result page chosen
 * by "format" is opened with that id.
 */
namespace Salary.Web.Query
{
	using System;
	using System.Globalization;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	using Fetch.Common;
	using Fetch.WebControls;
	using Salary.Common;
	using Salary.Common.Field;
	using Salary.Common.Etype;
	using Salary.Common.Enum;
	using Salary.Common.Expression;
	using Salary.Common.Context;
	using Salary.Common.Time;
	using Salary.UIP;
	using Salary.DataAccess;
	using Salary.Query;
	using Salary.DataConfig.Field;
	using Salary.Web.Common.Runtime;
	using System.Text;

	public class SimpleExtInfoQuery : WebViewBase
	{
		protected System.Web.UI.WebControls.DataGrid RptItems;
		protected Fetch.WebControls.ImageTextButton TextButton1;
		protected System.Web.UI.WebControls.Table Table2;
		WebCommonDialog Dialog;

		RuntimeInfo info;
		/// <summary>
		/// ops and vals run parallel to table.Fields: ops[i] holds the operator and vals[i] the
		/// value for field i, with "" meaning no condition; after a query, vals keeps the
		/// &amp;apos; and &amp;date; markers added in TextButton1_Click.
		/// </summary>
		string[] ops;
		string[] vals;

		protected System.Web.UI.WebControls.DropDownList DDLExts;
		protected System.Web.UI.WebControls.DropDownList DropDownList2;

		protected Fetch.WebControls.ModalDialog ModalDialog1;

		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Label Label1;
		protected RuntimeInfoModule RuntimeInfoModule1;
		/// <summary>
		/// Prefix for every state key this page writes and reads.
		/// </summary>
		string LocalKey ="81CB73C0-21E5-4127-B383-40AC5B5CB205";

		ExtTable table=null;
		/// <summary>
		/// Display column specs from the "display" argument, each "expression" or
		/// "expression:title"; when empty, the employee base columns are used instead.
		/// </summary>
		string[] fields=new string[0];
		string strFormat;

		private void Page_Load(object sender, System.EventArgs e)
		{
			Fetch.Common.WebPowerTools.RegistRootPath(this.Page);
            // Attached on every request; Page_Load runs before postback change events, so the
            // handler is in place when a table switch is raised.
            DDLExts.SelectedIndexChanged += new EventHandler(DDLExts_SelectedIndexChanged);

			Dialog=new WebCommonDialog(this.Page);

			Salary.Common.Context.Context context=new Salary.Common.Context.WebContext(this.Page);

            RuntimeInfoModule1.Init();

			// Runtime info is reused across requests; on first use it is built from the page
			// arguments and stored.
			info=this.GetRuntimeInfo() as RuntimeInfo;
			if(info==null)
			{
				info=new RuntimeInfo(this.GetArguments(),context);
				this.SetRuntimeInfo(info);
			}

			if(!this.Page.IsPostBack)
			{
				RuntimeInfoModule1.Info=info;

				//初始化首个列表项
				string[] exttables=ExtTable.TableList(context, 0);
				System.Collections.ArrayList arr=new System.Collections.ArrayList();
				// Table names containing an uppercase "A" are left out of the list.
				for(int i=0;i<exttables.Length;i++)
				{
					if(exttables[i].IndexOf("A",0)<0)
					{
						arr.Add(exttables[i]);
					}
				}
				exttables=(string[])arr.ToArray(typeof(string));

				// With no tables left, table stays null, so OnPreRender returns before drawing any
				// field rows.
				if(exttables.Length==0)
				{
					return;
				}
				//根据传递的参数更改列表项的内容
				string selected=this.GetArgument("property");
				// A missing or empty "property" argument falls back to the first listed table.
				if(selected==null || selected=="")
				{
					selected=exttables[0];
				}

				strFormat=this.GetArgument("format");
				string strFields=this.GetArgument("display");
				// "display" is pipe-separated, e.g. "a|b:Title" gives two output columns, the
				// second titled "Title".
				if(strFields!="" && strFields!=null)
				{
					this.fields=strFields.Split('|');
				}

				table=new ExtTable(selected,context);
				// The table object is saved so that postbacks use the same definition without
				// building it again.
				this[LocalKey + "table"]  = table;

				//setting default values
				ops=new string[table.Fields.Count];
				vals=new string[table.Fields.Count];
				for(int i=0;i<table.Fields.Count;i++)
				{
					ops[i]="";
					vals[i]="";

					// A field named X takes its default from the argument "default_X". The
					// keywords below are replaced from the context's working date, e.g.
					// YearOfWorkingDate becomes that date's year and LastYearOfWorkingDate the
					// year before; any other text is used as given. Every field with a default
					// gets "=" as its operator.
					string val=this.GetArgument("default_" + ((UnSchemedField)table.Fields[i]).Name);
					if(val!=null && val!="")
					{
						switch(val)
						{
							case "WorkingDate": 
								val=DateFormat.Format(TimeController.CurrentDate(context),"yyyyMMdd");
								break;
							case "YearOfWorkingDate":
								val=TimeController.CurrentDate(context).Year.ToString();
								break;
							case "LastYearOfWorkingDate":
								val=(TimeController.CurrentDate(context).Year-1).ToString();
								break;
						}

						vals[i]=val;
						ops[i]="=";
					}
				}
				this[LocalKey + "ops"]=ops;
				this[LocalKey + "vals"]=vals;
				this[LocalKey + "fields"]=this.fields;
				this[LocalKey + "format"]=strFormat;

				// exttables was already filtered, so this check always holds and item index i
				// lines up with exttables[i], which the Selected assignment depends on.
				for(int i=0;i<exttables.Length;i++)
				{
					if(exttables[i].IndexOf("A",0)<0)
					{
						DDLExts.Items.Add(exttables[i]);
						if(exttables[i]==selected)
						{
							DDLExts.Items[i].Selected=true;
						}
					}
				}

				// With DirectExecute=yes the query runs right away on first load, and the click
				// handler then redirects instead of opening a window.
				if(this.Request.QueryString["DirectExecute"]=="yes")
				{
					TextButton1_Click(null,null);
				}

			}
			else
			{
				// On postback the saved state is restored; a later table switch in
				// DDLExts_SelectedIndexChanged replaces table, ops and vals but keeps fields and
				// format.
				table=(ExtTable)this[LocalKey + "table"];
				ops=(string[])this[LocalKey + "ops"];
				vals=(string[])this[LocalKey + "vals"];
				fields=(string[])this[LocalKey + "fields"];

				strFormat=(string)this[LocalKey + "format"];
			}
		}

		/// <summary>
		/// The condition rows are dynamic controls, so they are rebuilt on every request after the
		/// event handlers have run. Their IDs "Operator{i}" and "Input{i}" are the form keys
		/// TextButton1_Click reads, and the selected operator and value come from ops and vals.
		/// </summary>
		protected override void OnPreRender(EventArgs e)
		{
			Salary.Common.Context.Context context=new Salary.Common.Context.WebContext(this.Page);

			if(table==null)
			{
				return;
			}
			//重绘面板
			for(int i=0;i<table.Fields.Count;i++)
			{
				TableRow row=new TableRow();
				TableCell cell;

				//绘制表达式项
				cell=new TableCell();
				cell.CssClass="TableItem";
				cell.Width=120;
				cell.Text=((UnSchemedField)table.Fields[i]).Desc;
				cell.Attributes["align"]="right";
				row.Cells.Add(cell);

				cell=new TableCell();
				cell.Width=50;
				cell.CssClass="TableItem";
				DropDownList DropDownList1=new DropDownList();
				DropDownList1.Width=new Unit("100%");
				DropDownList1.ID="Operator" + i.ToString();

				// Loads the field's enum list on first need and caches it on the field; the input
				// list below and the query columns both use it.
				if(table.Fields[i].Enum==null)
				{
					table.Fields[i].Enum=EnumDataAccess.GetEnumByID(table.Fields[i].EnumID,context);
				}
				

				ListItem item=new ListItem("","");
				DropDownList1.Items.Add(item);

				item=new ListItem("=","=");
				DropDownList1.Items.Add(item);

				item=new ListItem(">",">");
				DropDownList1.Items.Add(item);

				item=new ListItem("<","<");
				DropDownList1.Items.Add(item);

				item=new ListItem(">=",">=");
				DropDownList1.Items.Add(item);

				item=new ListItem("<=","<=");
				DropDownList1.Items.Add(item);

				// Only DateTime fields offer the three extra month, year and quarter operators,
				// matching the check in IsSafeCondition.
				if(((UnSchemedField)table.Fields[i]).DataType==SupportedType.DateTime)
				{
					item=new ListItem("同月","同月");
					DropDownList1.Items.Add(item);

					item=new ListItem("同年","同年");
					DropDownList1.Items.Add(item);

					item=new ListItem("同季","同季");
					DropDownList1.Items.Add(item);
				}
				// Restores the operator chosen last time; "" selects the blank item.
				DropDownList1.SelectedValue=ops[i];
				cell.Controls.Add(DropDownList1);

				row.Cells.Add(cell);
				
				cell=new TableCell();
				cell.CssClass="TableItem";
				// Enum fields get a list of enum IDs whose empty first item means no condition;
				// every other field gets a free text box.
				if(table.Fields[i].EnumID!=0)
				{
					DropDownList DropDownList2=new DropDownList();
					DropDownList2.Width=new Unit("100%");
					DropDownList2.ID="Input" + i.ToString();

					if(table.Fields[i].Enum==null)
					{
						table.Fields[i].Enum=EnumDataAccess.GetEnumByID(table.Fields[i].EnumID,context);
					}
					
					item=new ListItem();
					DropDownList2.Items.Add(item);

					for(int j=0;j<table.Fields[i].Enum.Count;j++)
					{
						item=new ListItem();
						item.Value=table.Fields[i].Enum[j].ID.Trim();
						item.Text=table.Fields[i].Enum[j].Name.Trim();
						DropDownList2.Items.Add(item);
					}
					cell.Controls.Add(DropDownList2);
					// Undoes the quoting added in TextButton1_Click: doubled quotes become one and
					// the &apos; and &date; markers are removed, so a stored "&apos;a''b&apos;"
					// shows as a'b.
					string condition=System.Text.RegularExpressions.Regex.Replace(vals[i],"''","'");
					condition=System.Text.RegularExpressions.Regex.Replace(condition,"&apos;","");
					condition=System.Text.RegularExpressions.Regex.Replace(condition,"&date;","");
					DropDownList2.SelectedValue=condition;
				}
				else
				{
					TextBox txtInput=new TextBox();
					txtInput.Width=new Unit("100%");
					txtInput.ID="Input" + i.ToString();
					// Text values pass through Expression and its Exp text before the same
					// unquoting.
					Expression exp=new Expression(vals[i]);
					string condition=System.Text.RegularExpressions.Regex.Replace(exp.Exp,"''","'");
					condition=System.Text.RegularExpressions.Regex.Replace(condition,"&apos;","");
					condition=System.Text.RegularExpressions.Regex.Replace(condition,"&date;","");
					txtInput.Text=condition;
					cell.Controls.Add(txtInput);
				}
				row.Cells.Add(cell);

				Table2.Rows.Add(row);
			}
			RenderScript();
			base.OnPreRender (e);
		}

		/// <summary>
		/// Emits the client function validateCurrentElement once per page. It checks each non-enum
		/// Int, Decimal or DateTime input in field order, writes the parsed number or the
		/// PowerIsDate result back into the box, and returns the message for the first bad value,
		/// or "" when all pass. String and enum inputs are not checked, and because it reads table
		/// it runs only after the null check in OnPreRender.
		/// </summary>
		private void RenderScript()
		{
			if(!this.Page.IsClientScriptBlockRegistered("validateCurrentElement"))
			{
				StringBuilder strScript=new StringBuilder();
				strScript.Append("<script language=javascript>function validateCurrentElement(){var index;");
				for(int i=0;i<table.Fields.Count;i++)
				{
					strScript.Append("index=" + i.ToString() + ";");
					strScript.Append("if(index==\"" + i + "\"){");
					if(table.Fields[i].EnumID==0)
					{
						if(((UnSchemedField)table.Fields[i]).DataType==SupportedType.Int)
							strScript.Append("if(Form1.all.Input" + i.ToString() + ".value!=''){ls=parseInt(Form1.all.Input" + i.ToString() + ".value);if(isNaN(ls))return '" + ((UnSchemedField)table.Fields[i]).Desc + "必须是数字';Form1.all.Input" + i.ToString() + ".value=ls;}");
						if(((UnSchemedField)table.Fields[i]).DataType==SupportedType.Decimal)
							strScript.Append("if(Form1.all.Input" + i.ToString() + ".value!=''){ls=parseFloat(Form1.all.Input" + i.ToString() + ".value);if(isNaN(ls))return '" + ((UnSchemedField)table.Fields[i]).Desc + "必须是数字';Form1.all.Input" + i.ToString() + ".value=ls;}");
						if(((UnSchemedField)table.Fields[i]).DataType==SupportedType.DateTime)
						{
							strScript.Append("if(Form1.all.Input" + i.ToString() + ".value!=''){");
                            strScript.Append("var vDate=PowerIsDate(Form1.all.Input" + i.ToString() + ".value);");
							strScript.Append(" if(vDate==\"\")return '" + ((UnSchemedField)table.Fields[i]).Desc + "必须是日期型值';");
                            strScript.Append("Form1.all.Input" + i.ToString() + ".value=vDate;}");
						}
					}
					strScript.Append("}");
				}
				strScript.Append("return '';}</script>");
				this.Page.RegisterClientScriptBlock("validateCurrentElement",strScript.ToString());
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
			TextButton1.Click += new System.EventHandler(this.TextButton1_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		/// <summary>
		/// Doubles each single quote so a string value stays inside its SQL quotes; null passes
		/// through unchanged.
		/// </summary>
		private static string EscapeQuotes(string value)
		{
			return value==null ? null : value.Replace("'","''");
		}

		/// <summary>
		/// Checked before any condition is added. Month, year and quarter operators are allowed
		/// only on DateTime fields; otherwise only the five comparison operators pass. Int and
		/// Decimal values must also parse as an invariant-culture decimal, e.g. "12.5" passes and
		/// "12,5" fails. Other types pass with any value, since strings are already quoted and
		/// dates already reformatted by then.
		/// </summary>
		private static bool IsSafeCondition(UnSchemedField field,string op,string val)
		{
			if(op=="同月" || op=="同年" || op=="同季")
			{
				return field.DataType==SupportedType.DateTime;
			}
			if(op!="=" && op!=">" && op!="<" && op!=">=" && op!="<=")
			{
				return false;
			}
			if(field.DataType==SupportedType.Int || field.DataType==SupportedType.Decimal)
			{
				decimal number;
				return decimal.TryParse(val,NumberStyles.Float,CultureInfo.InvariantCulture,out number);
			}
			return true;
		}

		/// <summary>
		/// Turns the posted inputs into conditions, saves the state, then builds the query and
		/// hands it off.
		/// </summary>
		private void TextButton1_Click(object sender, System.EventArgs e)
		{
			Salary.Common.Context.Context context=new Salary.Common.Context.WebContext(this.Page);

			WhereBuilder wb=new WhereBuilder();
            
			for(int i=0;i<table.Fields.Count;i++)
			{
				// A missing form key, e.g. under DirectExecute before any inputs were rendered,
				// falls back to the stored default.
				string strVal=this.Request.Form["Input" + i.ToString()];
				if(strVal==null)
				{
					strVal=vals[i];
				}
				//格式化时间类型的值
				if(((UnSchemedField)table.Fields[i]).DataType==SupportedType.DateTime && strVal!="" )
				{
					DateTime val=(DateTime)SupportedType.DateTime.FromString(strVal);
                    strVal = "&date;" + DateFormat.Format(val, "yyyy-MM-dd");
				}
				if(((UnSchemedField)table.Fields[i]).DataType==SupportedType.String && strVal!="")
				{
					// String values are quote-escaped and wrapped in &apos; markers.
					strVal="&apos;" + EscapeQuotes(strVal) + "&apos;";
				}
				vals[i]=strVal;

				// A missing operator key keeps the previous operator, such as the "=" set from a
				// default.
				ops[i]=this.Request.Form["Operator" + i.ToString()] ?? ops[i];
				if(ops[i]!="" && strVal!="" && IsSafeCondition((UnSchemedField)table.Fields[i],ops[i],strVal))
				{
					Expression exp=new Expression();
					exp.Exp=strVal;
					switch(ops[i])
					{
						case "同月":
							wb.AddAnd("year ( " + ((UnSchemedField)table.Fields[i]).Name + " ) = " + strVal.Substring(6,4) + " and month ( " + ((UnSchemedField)table.Fields[i]).Name + " ) = " + strVal.Substring(11,2));
							break;
						case "同年":
							wb.AddAnd("year ( " + ((UnSchemedField)table.Fields[i]).Name + " ) = " + strVal.Substring(6,4));
							break;
						case "同季":
							// Quarter from month is (month+2)/3, so month 05 gives 7/3=2, and the
							// clause covers months 4 to 6.
							int quarter=(int.Parse(strVal.Substring(11,2))+2)/3;
							wb.AddAnd("year ( " + ((UnSchemedField)table.Fields[i]).Name + " ) = " + strVal.Substring(6,4)+" and month ( " + ((UnSchemedField)table.Fields[i]).Name + " ) >= " + ((quarter-1)*3+1) + " and month ( " + ((UnSchemedField)table.Fields[i]).Name + " ) <= " + (quarter*3));
							break;
						default:
							// Plain comparison of field name, operator and prepared value, e.g.
							// "amount >= 100".
							wb.AddAnd(((UnSchemedField)table.Fields[i]).Name + " " + ops[i] + " " + strVal);
							break;
					}
				}
			}
			this[LocalKey + "ops"]=ops;
			this[LocalKey + "vals"]=vals;

			// Persists the page state after the updated ops and vals have been written back.
			this.SaveState();

			//设定查询
			Salary.Query.QueryInstance queryinst=new QueryInstance();
			queryinst.QueryName=table.TableName ;
			queryinst.ExtTable=table.TableName ;

			//输出列
			string strOrder="";
			if(this.fields.Length>0)
			{
				for(int i=0;i<this.fields.Length;i++)
				{
					if(i>0)
					{
						strOrder+=",";
					}
					strOrder+=(i+1);
					QueryItem item=new QueryItem();
					string[] strInfo=fields[i].Split(':');
					item.Expression=new Expression(strInfo[0]);
					if(strInfo.Length==2)
					{
						item.Title=strInfo[1];
					}
					queryinst.Items.AddItem(item);
				}
			}
			else
			{
				QueryItemList items=BaseInfoItemList.GetBaseItemList(DataTableCategoryEnum.Employee,context);
				for(int i=0;i<items.Count;i++)
				{
					if(i>0)
					{
						strOrder+=",";
					}
					strOrder+=(i+1);
					queryinst.Items.AddItem(items[i]);
				}
			}
			strOrder+=",sort_index";
			queryinst.Order=strOrder;

			for(int i=0;i<table.Fields.Count;i++)
			{
				QueryItem item=new QueryItem();
				// Every extension field is appended as an "ext."-prefixed column that carries its
				// enum, with its description as the title.
				item.Expression=new Expression("ext." + ((UnSchemedField)table.Fields[i]).Name);
				item.EnumID=(table.Fields[i]).EnumID;
				item.Enum=table.Fields[i].Enum;
				item.Title=((UnSchemedField)table.Fields[i]).Desc;
				queryinst.Items.AddItem(item);
			}

			//exttable condition
			queryinst.ExtTableCondition=new Expression(wb.ToString());

			//是否选择查询范围
			string dd2=this.DropDownList2.SelectedValue;
			string[] flds=dd2.Split(':');
			queryinst.ExtTableDirector=flds[0];
			if(flds.Length>1 && Fetch.Common.PowerTools.IsInteger(flds[1]))
			{
				queryinst.ExtTableRowCount=int.Parse(flds[1]);
			}

			//查询执行器
			info = RuntimeInfoModule1.Info;
			
			QueryExecutorInstance executor=new QueryExecutorInstance(queryinst,info,table.TableName,new EtypeSelection("*0"));
			

			//将查询结果集放入session
			Guid id=Guid.NewGuid();
			this.Session["QueryObject" + id.ToString()]=executor;

			//输出类型
			string rendertype=(this.Request.QueryString).ToString().Replace("uip_taskid=","uip_taskid_bak=").Replace("notmastered=","notmastered_bak=");

			string location;
			// A null or unknown format gives the default view grouped by emp_id; "bar" is the page
			// view with one row per page and no page breaks.
			switch((strFormat==null ? "" : strFormat).ToLower())
			{
				case "page":
					location="PageFormat.aspx?notmastered=yes&" + rendertype + "&resultid=" + id.ToString();
					break;
				case "bar":
					location="PageFormat.aspx?notmastered=yes&" + rendertype + "&rowsperpage=1&pagebreak=no&resultid=" + id.ToString();
					break;
				case "excel":
					location="ExcelFormat.aspx?notmastered=yes&" + rendertype + "&resultid=" + id.ToString();
					break;
				default:
					location="DefaultFormat.aspx?notmastered=yes&" + rendertype + "&resultid=" + id.ToString() + "&groupcol=emp_id";
					break;
			}
				
			// Direct and dialog modes navigate in place; otherwise a new window opens, with single
			// quotes in the URL encoded so the script string stays intact.
			if(Request.QueryString["DirectExecute"]=="yes")
			{
				Response.Redirect(location);
			}
			else if(Request.QueryString["DialogMode"]=="yes")
			{
				Response.Redirect(location);
			}
			else
			{
				this.Page.RegisterStartupScript("OnSuccess","<script>window.open('" + location.Replace("'","%27") + "');</script>");
			}
		}

		/// <summary>
		/// Switching tables clears every condition and replaces the saved table, ops and vals;
		/// OnPreRender then draws the new fields.
		/// </summary>
		private void DDLExts_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Salary.Common.Context.Context context=new Salary.Common.Context.WebContext(this.Page);
            string selected = DDLExts.SelectedValue;
			table=new ExtTable(selected,context);

			ops=new string[table.Fields.Count];
			vals=new string[table.Fields.Count];

			for(int i=0;i<table.Fields.Count;i++)
			{
				ops[i]="";
				vals[i]="";
			}

			this[LocalKey + "table"]  = table;

			this[LocalKey + "ops"] = ops;
			this[LocalKey + "vals"] = vals;
		}

		/// <summary>
		/// ViewState "Dialog" chooses what the dialog result sets. "Dept" expands the chosen
		/// departments into info.DeptIDs unless the result is "Cancel", and "Sec" parses the result
		/// as an int; the info is stored again in either case.
		/// </summary>
		private void ModalDialog1_SelectOK(object sender, System.EventArgs e)
		{

			Salary.Common.Context.Context context=new Salary.Common.Context.WebContext(this.Page);
			string resultValue=ModalDialog1.ReturnValue;

			switch ((string)this.ViewState["Dialog"])
			{
				case "Dept":
					if(resultValue!="Cancel")
					{
						DataAccess.DeptSelection dept=new DeptSelection(resultValue,context);
						info.DeptIDs=dept.AllDepts;
					}
					break;
				case "Sec":
					info.SecID=int.Parse(resultValue);
					break;
			}

			this.SetRuntimeInfo(info);
		}
	}
}
