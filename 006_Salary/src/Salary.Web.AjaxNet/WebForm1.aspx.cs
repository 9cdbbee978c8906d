/*
 * Backs a query-designer page whose browser script calls the [AjaxMethod] members below to edit,
 * save, delete and run a QueryInstance. The query being edited is passed in as a parameter and
 * handed back as the return value, so each edit is a separate round trip that mutates and returns
 * the same object. Most methods rebuild a LogonContext from Session["Logon"], and any method that
 * shows an expression in readable form first gets a Translater from the private GetTranslate. On
 * the first GET, Render appends a script that seeds timeScope and calls LoadQuery. ExecuteQuery
 * stores a prepared executor in session and returns only its key.
 */
namespace Salary.Web.AjaxNet
{
	using System;
	using System.Web;
	using System.IO;
	using System.Collections.Generic;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Text;
	using System.Security.Cryptography;
	using Fetch.Common;
	using Fetch.WebControls;
	using Fetch.DatabaseAccess;
	using Ajax; 
	using Salary.WorkFlow;
	using Salary.DataConfig;
	using Salary.DataAccess;
	using Salary.Login;
	using Salary.Common;
	using Salary.Common.Context;
	using Salary.Common.Etype;
	using Salary.Common.Expression;
	using Salary.Common.Field;
	using Salary.Menu;
	using Salary.Common.Time;
	using Salary.CodeRule;
	using Salary.BackDate;
	using Salary.DataConfig.Field;
	using Salary.Rule;
	using Salary.Purview;
	using Salary.Query;
	using Salary.Query.DataAccess;

	/// <summary>
	/// WebForm1 的摘要说明。
	/// </summary>
	public class WebForm1 : System.Web.UI.Page
	{
		/// <summary>
		/// Controls bound from the page markup; none of the methods in this class read them.
		/// </summary>
		protected Fetch.WebControls.TextButton TextButton1;
		protected System.Web.UI.WebControls.DropDownList DDLQueryList;
		protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation1;
		protected Fetch.WebControls.ImageTextButton BtnSave;
		protected Fetch.WebControls.ImageTextButton BtnSaveAs;
		protected Fetch.WebControls.ImageTextButton BtnNew;
		protected Fetch.WebControls.ImageTextButton BtnDelete;
		protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation2;
		protected Fetch.WebControls.ImageTextButton BtnAlias;
		protected Fetch.WebControls.ImageTextButton BtnQueryList;
		protected Salary.Web.AjaxNet.AjaxExpressionEditor AjaxExpressionEditor1;
		protected Fetch.WebControls.ImageTextButton BtnItems;
		protected Fetch.WebControls.ImageTextButton BtnWhere;
		protected Fetch.WebControls.ImageTextButton BtnHaving;
		protected Fetch.WebControls.ImageTextButton BtnOrderBy;
		protected Fetch.WebControls.ImageTextButton BtnExecute;
		protected System.Web.UI.WebControls.TextBox TxtEndDate;
		protected System.Web.UI.WebControls.TextBox TxtBgnDate;
		protected System.Web.UI.WebControls.DropDownList DropDownList2;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox TxtEmpName;
		protected System.Web.UI.WebControls.TextBox TxtFromDate;
		protected System.Web.UI.WebControls.TextBox TxtToDate;
		protected System.Web.UI.WebControls.Label Label2;
		protected Fetch.WebControls.TextButton BtnCurrentMonth;
		protected Fetch.WebControls.TextButton BtnLastMonth;
		protected Fetch.WebControls.ImageTextButton ImageButton1;
		protected Fetch.WebControls.TextButton btnVersion;
		protected AjaxFieldSelect AjaxFieldSelect;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			Ajax.Utility.RegisterTypeForAjax(typeof(Salary.Web.AjaxNet.DemoMethods));
			// Registering WebForm1 lets the Ajax library emit client proxies for the [AjaxMethod]
			// members below; without it the page script could not call them.
			Ajax.Utility.RegisterTypeForAjax(typeof(WebForm1));
		}

		protected override void Render(HtmlTextWriter writer)
		{
			// The script below is written after base.Render, so it comes after all of the page's
			// markup in the response.
			base.Render (writer);

			// Runs only on the initial GET, so postbacks do not reload the query.
			if (!this.Page.IsPostBack && !this.Page.IsPostBack)
			{
				// The Request indexer also searches form fields, cookies and server variables,
				// whereas the three dates are read from the query string only.
				string queryId = Request["queryid"];
				string fromDate = Request.QueryString["fromdate"];
				string toDate   = Request.QueryString["todate"];
				string viewPoint = Request.QueryString["viewpoint"];
        			
				Salary.Common.Context.WebContext context = new WebContext(this);

				// The scope starts from the context's defaults; each query-string value replaces a
				// date only when it is present and non-empty.
				TimeScope ts = new TimeScope(context);



				if (fromDate != null && fromDate != "")
				{
					ts.FromDate = DateFormat.Format(fromDate);
				}
				if (toDate != null && toDate != "")
				{
					ts.ToDate   = DateFormat.Format(toDate);
				}
				if (viewPoint != null && viewPoint != "")
				{
					ts.ViewPoint = DateFormat.Format(viewPoint);
				}

				// A missing or malformed queryid becomes Guid.Empty, so LoadQuery always receives
				// a well-formed GUID string.
				Guid qid;
				if (PowerTools.IsGuidString(queryId))
				{
					qid = new Guid(queryId);
				}
				else
				{
					qid = Guid.Empty;
				}

				// The output has the form <script>timeScope={json};LoadQuery('guid');</script>,
				// where the JSON comes from AjaxTimeScopeCoverter.
				StringBuilder js = new StringBuilder();
				js.Append("<script>timeScope=");

				AjaxTimeScopeCoverter jsTime = new AjaxTimeScopeCoverter();

				
                // ToJSON writes straight into the same builder, between "timeScope=" and the
                // LoadQuery call.
                jsTime.ToJSON(ref js, ts);

				js.Append(";LoadQuery('").Append(qid.ToString()).Append("');");



				js.Append("</script>");

				writer.Write(js.ToString());
			}

		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			// InitializeComponent runs before base.OnInit, so Page_Load is attached before the
			// Load event can fire.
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

		#region AJAX方法
		// Or [AjaxMethod] to automatically support GET verbs
		[AjaxMethod(HttpSessionStateRequirement.Read)]
		public DateTime[] CurrentMonth()
		{
			Salary.Common.Context.LogonContext Context = new Salary.Common.Context.LogonContext((Salary.Common.Context.LogonBase)HttpContext.Current.Session["Logon"]);
			DateTime[] result = new DateTime[2];
			// Element 0 is the current date exactly as TimeController returns it, and element 1 is
			// the last day of that same month.
			result[0] = Salary.Common.Time.TimeController.CurrentDate(Context);
			result[1] = PowerTools.LastDayOfMonth(Salary.Common.Time.TimeController.CurrentDate(Context));
			
			return result;
		}

		// Or [AjaxMethod] to automatically support GET verbs
		[AjaxMethod(HttpSessionStateRequirement.Read)]
		public DateTime[] LastMonth()
		{
			Salary.Common.Context.LogonContext Context = new Salary.Common.Context.LogonContext((Salary.Common.Context.LogonBase)HttpContext.Current.Session["Logon"]);
			DateTime[] result = new DateTime[2];
			// Both ends are offsets from the current date: the start uses interval "m" with -1,
			// and the end uses interval "d" with -1.
			result[0] = PowerTools.DateAdd("m",-1,Salary.Common.Time.TimeController.CurrentDate(Context));
			result[1] = PowerTools.DateAdd("d",-1,Salary.Common.Time.TimeController.CurrentDate(Context));

			return result;
		}

		/// <summary>
		/// 设置QueryInstance的一些信息
		/// </summary>
		/// <param name="cbProtect"></param>
		/// <param name="DropDownList2"></param>
		/// <param name="TxtBgnDate"></param>
		/// <param name="TxtEndDate"></param>
		/// <param name="DDLExtList"></param>
		/// <param name="selExtTableDirector"></param>
		/// <param name="txtN"></param>
		/// <returns></returns>
		[AjaxMethod]
		public QueryInstance SetQueryInfo(QueryInstance qi, bool cbProtect,string DropDownList2,string TxtBgnDate,string TxtEndDate
			,string DDLExtList,string selExtTableDirector,string txtN)
		{
			// Copies the form values onto the query. A non-integer DropDownList2 or txtN leaves
			// TimeMode or the row count unchanged, and an empty date string keeps the stored date.
			// The three ext-table fields are assigned unconditionally, so an empty string clears
			// them.
			qi.Query.ModiProtected = cbProtect;
			if (PowerTools.IsInteger(DropDownList2))
			{
				qi.Query.TimeMode = (Query.TimeModeEnum)int.Parse(DropDownList2);
			}
			if (TxtBgnDate != "")
			{
				qi.Query.bgn_date  = DateFormat.Format(TxtBgnDate);
			}
			if (TxtEndDate != "")
			{
				qi.Query.end_date  = DateFormat.Format(TxtEndDate);
			}
			qi.ExtTable = DDLExtList;
			qi.ExtTableDirector = selExtTableDirector;
			if (PowerTools.IsInteger(txtN))
			{
				qi.ExtTableRowCount = int.Parse(txtN);
			}

			return qi;
		}




		/// <summary>
		/// 通过一个查询模版加载一个查询的实例
		/// </summary>
		/// <param name="queryId"></param>
		/// <param name="time"></param>
		/// <returns></returns>
		[AjaxMethod(HttpSessionStateRequirement.Read)]
		public QueryInstance GetQuery(string queryId, TimeScope time)
		{
			// With a valid query id, every stored instance is checked. One qualifies when its
			// Bgn..End range covers FromDate..ToDate and its Implement..Disable window contains
			// ViewPoint. Each qualifying instance gets LoadDetail, but only the last one is kept.
			// For example, an instance spanning months 1 to 12 qualifies for a request covering
			// months 3 to 5.
			if (PowerTools.IsGuidString(queryId))
			{
				LogonContext Context = new LogonContext((LogonBase)System.Web.HttpContext.Current.Session["Logon"]);

				//如果指定了查询，加载这个查询
				QueryInstanceList lists = QueryInstanceDataAccess.SearchByQuery(new Guid(queryId),Context);
				if (lists != null)
				{
					QueryInstance qi = null;
					for (int i = 0; i < lists.Count; i ++)
					{
						if (lists[i].Bgn_Date <= time.FromDate && lists[i].End_Date >= time.ToDate
							&& lists[i].Implement_Date <= time.ViewPoint && lists[i].Disable_Date >= time.ViewPoint)
						{
							QueryInstanceDataAccess.LoadDetail(lists[i],Context);
							qi = lists[i];
						}
						
					}
					// A query id with no stored Query still gets a blank Query, so callers can
					// read qi.Query without a null check.
					Query q = QueryDataAccess.SearchById(new Guid(queryId),Context);
					if (q == null)
					{
						q = new Query();
					}
					// The list existed but no instance matched the time scope, so a default
					// instance is initialized and attached to the loaded Query.
					if (qi == null)
					{
						//如果没有，就用默认的
						qi = new QueryInstance();
						TimeController.InitObject(qi, Context);
					}
					qi.Query = q;

					return qi;
				}
			}
					
			//如果没有，就生成一个
			LogonContext newContext = new LogonContext((LogonBase)System.Web.HttpContext.Current.Session["Logon"]);
			Query newq = new Query();

			QueryInstance newqi = new QueryInstance();
			TimeController.InitObject(newqi, newContext);
			newqi.Query = newq;

			return newqi;
		}



		/// <summary>
		/// 取得查询的属性
		/// </summary>
		/// <param name="qi"></param>
		/// <returns></returns>
		[AjaxMethod(HttpSessionStateRequirement.Read)]
		public object[] GetQueryInfo(QueryInstance qi)
		{
			// Returns 13 values in a fixed order that the client reads by position: name, time
			// mode, begin, end, local flag, protected flag, ext table, direction, row count, then
			// the Where and Having clauses each as display text followed by SQL.
			string name = qi.Query.Name;
			if (name == null)
			{
				name = "";
			}
			int TimeMode = (int)qi.Query.TimeMode;
			object bgn;
			// Dates not later than the year-1900 sentinel count as unset and are sent as an empty
			// string rather than a date.
			if (qi.Query.bgn_date > new DateTime(1900,1,1))
			{
				bgn = qi.Query.bgn_date;
			}
			else
			{
				bgn = "";
			}
			object end;
			if (qi.Query.end_date > new DateTime(1900,1,1))
			{
				end = qi.Query.end_date;
			}
			else
			{
				end = "";
			}
			LogonContext Context = new LogonContext((LogonBase)System.Web.HttpContext.Current.Session["Logon"]);
			Translater tran = GetTranslate(qi,Context);

			return new object[]{name,TimeMode,bgn,end,qi.Query.LocalDefine,qi.Query.ModiProtected
								   ,qi.ExtTable,qi.ExtTableDirector,qi.ExtTableRowCount.ToString()
								   ,qi.Where.ToDisp(tran),qi.Where.ToSql(Context)
								   ,qi.Having.ToDisp(tran),qi.Having.ToSql(Context)};
		}
		
		
		[AjaxMethod]
		public string GetQueryEtype(QueryInstance qi)
		{
			return qi.Query.ES.ToString();
		}

		[AjaxMethod]
		public DateTime[] GetQueryTime(QueryInstance qi)
		{
			// The first three positions follow the same order as SetQueryTime's b, e and i
			// arguments.
			return new DateTime[]{qi.Bgn_Date,qi.End_Date,qi.Implement_Date,qi.End_Date};
		}

		[AjaxMethod]
		public string GetQueryWhere(QueryInstance qi)
		{
			return qi.Where.Exp;
		}
		[AjaxMethod]
		public QueryInstance SetQueryWhere(QueryInstance qi, string exp)
		{
			// The raw expression text is stored as given; it is only translated when ToDisp or
			// ToSql is called later.
			qi.Where.Exp = exp;
			return qi;
		}

		[AjaxMethod]
		public string GetQueryHaving(QueryInstance qi)
		{
			return qi.Having.Exp;
		}
		[AjaxMethod]
		public QueryInstance SetQueryHaving(QueryInstance qi,string exp)
		{
			qi.Having.Exp = exp;
			return qi;
		}


		[AjaxMethod]
		public string GetQueryOrderBy(QueryInstance qi)
		{
			// Item titles are joined with the literal separator "fwqtf", and "order=" plus the
			// order text is appended directly. For example, items A and B with order x give
			// "AfwqtfBorder=x", and no items give "order=x".
			string ret = "";
			for (int i = 0; i < qi.Items.Count; i++)
			{
				if (i > 0)
				{
					ret += "fwqtf";
				}
				ret += qi.Items[i].Title;
			}
			ret += "order=" +qi.Order; 
			return ret;
		}
		[AjaxMethod]
		public QueryInstance SetQueryOrderBy(QueryInstance qi, string exp)
		{
			qi.Order = exp;
			return qi;
		}


		/// <summary>
		/// 设置查询时间范围
		/// </summary>
		/// <param name="qi"></param>
		/// <param name="b"></param>
		/// <param name="e"></param>
		/// <param name="i"></param>
		/// <returns></returns>
		[AjaxMethod(HttpSessionStateRequirement.Read)]
		public QueryInstance SetQueryTime(QueryInstance qi,DateTime b,DateTime e,DateTime i)
		{
			// Replaces all three instance dates. GetTranslate builds its TimeScope from these
			// values, so they affect how expressions are translated.
			qi.Bgn_Date = b;
			qi.End_Date = e;
			qi.Implement_Date = i;

			return qi;
		}

		[AjaxMethod(HttpSessionStateRequirement.Read)]
		public QueryInstance SetQueryEtype(QueryInstance qi,string es)
		{
			Salary.Common.Etype.EtypeSelection ES = new Salary.Common.Etype.EtypeSelection(qi.Query,es);
			return qi; 
		}

		[AjaxMethod(HttpSessionStateRequirement.Read)]
		public QueryInstance SetQueryExt(QueryInstance qi,string ext)
		{
			qi.ExtTable = ext;
			return qi; 
		}

		[AjaxMethod(HttpSessionStateRequirement.Read)]
		public QueryInstance SetQueryExtMode(QueryInstance qi,string ext)
		{
			qi.ExtTableDirector = ext;
			return qi; 
		}

		[AjaxMethod(HttpSessionStateRequirement.Read)]
		public QueryInstance SetExtTableRowCount(QueryInstance qi,string ext)
		{
			// A non-integer string is ignored and the previous row count stays.
			if (PowerTools.IsInteger(ext))
			{
				qi.ExtTableRowCount = int.Parse(ext);
			}
			return qi; 
		}

		/// <summary>
		/// 删除一个查询项
		/// </summary>
		/// <param name="qi"></param>
		/// <param name="index"></param>
		/// <param name="itemTemplate"></param>
		/// <param name="editTemplate"></param>
		/// <param name="editIndex"></param>
		/// <returns></returns>
		[AjaxMethod(HttpSessionStateRequirement.Read)]
		public QueryInstance RemoveQueryItem(QueryInstance qi,int index,string itemTemplate,string editTemplate,int editIndex)
		{
			qi.Items.RemoveAt(index);
			return qi;
		}

		/// <summary>
		/// 添加、插入或修改一个查询项
		/// </summary>
		/// <param name="qi"></param>
		/// <param name="action"></param>
		/// <param name="index"></param>
		/// <param name="text"></param>
		/// <param name="exp"></param>
		/// <param name="len"></param>
		/// <param name="format"></param>
		/// <returns></returns>
		[AjaxMethod(HttpSessionStateRequirement.Read)]
		public QueryInstance SetQueryItem(QueryInstance qi,string action,int index,string text,string exp,int len,string format)
		{
			// The action "add" appends a new item, "insert" puts one at index, and any other
			// action edits the existing item at index. The arguments text "null", len -1, empty
			// exp and format "null" each mean leave that property unchanged.
			QueryItem qif;
			if (action == "add")
			{
				qif = new QueryItem(); 
				qi.Items.AddItem(qif);
			}
			else if (action == "insert")
			{
				qif = new QueryItem(); 
				qi.Items.InsertItem(index,qif);
			}
			else
			{
				qif = qi.Items[index];
			}
			// The literal string "null" is the client's marker for no title change.
			if (text != "null")
			{
				qif.Title = text;
			}

			if (len != -1)
			{
				qif.Length = len;
			}
			// A new expression can also supply a default format, but only for non-ext fields whose
			// format came in as "" or "null".
			if (exp != "")
			{
				qif.Expression = new Salary.Common.Expression.Expression(exp);
				DataField df = new DataField(exp,"");
				if (!df.IsExt)
				{
					// Decimal fields get "#,##0.00" and DateTime fields get "yyyyMMdd". For any
					// other type, "null" is turned into "" so the format is cleared below. For
					// example, a text field with format "null" ends with Format set to "". An
					// empty exp with format "null" leaves Format untouched.
					if (format == "" || format == "null")
					{
						if (df.DataType == SupportedType.Decimal)
						{
							format = "#,##0.00";
						}
						if (df.DataType == SupportedType.DateTime)
						{
							format = "yyyyMMdd";
						}
						if (format == "null")
						{
							format = "";
						}
					}
				}
				
			}
			// Reaching here with "null" means no default was applied, so the existing format is
			// kept.
			if (format != "null")
			{	
				qif.Format = format;
			}

			return qi;
		}

		/// <summary>
		/// 上移一个查询项
		/// </summary>
		/// <param name="qi"></param>
		/// <param name="index"></param>
		/// <param name="itemTemplate"></param>
		/// <param name="editTemplate"></param>
		/// <param name="editIndex"></param>
		/// <returns></returns>
		[AjaxMethod(HttpSessionStateRequirement.Read)]
		public object[] MoveQueryItemPre(QueryInstance qi,int index,string itemTemplate,string editTemplate,int editIndex)
		{
			// Swaps the item with its predecessor. Index 0 or an index past the end leaves the
			// order as it was. The redrawn HTML is returned with qi so the client can update both
			// in one call.
			if (index > 0 && index < qi.Items.Count)
			{
				QueryItem t = qi.Items[index];
				qi.Items[index] = qi.Items[index-1];
				qi.Items[index-1] = t;
			}
			return new object[]{qi,DrawQueryItems(qi,itemTemplate,editTemplate,editIndex)};
		}

		/// <summary>
		/// 下移一个查询项
		/// </summary>
		/// <param name="qi"></param>
		/// <param name="index"></param>
		/// <param name="itemTemplate"></param>
		/// <param name="editTemplate"></param>
		/// <param name="editIndex"></param>
		/// <returns></returns>
		[AjaxMethod(HttpSessionStateRequirement.Read)]
		public object[] MoveQueryItemNext(QueryInstance qi,int index,string itemTemplate,string editTemplate,int editIndex)
		{
			// Swaps the item with its successor. The last index, or any index out of range, is a
			// no-op.
			if (index >= 0 && index < qi.Items.Count-1)
			{
				QueryItem t = qi.Items[index];
				qi.Items[index] = qi.Items[index+1];
				qi.Items[index+1] = t;
			}
			return new object[]{qi,DrawQueryItems(qi,itemTemplate,editTemplate,editIndex)};
		}


		[AjaxMethod(HttpSessionStateRequirement.Read)]
		public object GetTranslate(QueryInstance qi)
		{
			//中英文字符的转换

			LogonContext Context = new LogonContext((LogonBase)System.Web.HttpContext.Current.Session["Logon"]);
			// Returns the Translater typed as object, for the Ajax serializer to send to the
			// client.
			return GetTranslate(qi,Context);
		}
		
		
		/// <summary>
		/// 取得扩展表的字段
		/// </summary>
		/// <param name="qi"></param>
		/// <returns></returns>
		[AjaxMethod(HttpSessionStateRequirement.Read)]
		public object GetExtField(QueryInstance qi)
		{
			//中英文字符的转换

			NameValueCollection nv = new NameValueCollection();

			// Each field of the ext table is listed as a "[Desc]" key mapped to "ext.Name". With
			// no ext table the empty collection is still serialized.
			LogonContext Context = new LogonContext((LogonBase)System.Web.HttpContext.Current.Session["Logon"]);

			//取扩展表条件
			if (qi.ExtTable != null && qi.ExtTable != "")
			{
				ExtTable extTable = new ExtTable(qi.ExtTable,Context);

				for (int i = 0; i < extTable.Fields.Count; i ++)
				{
					nv.Add(new NameValue("[" + extTable.Fields[i].Desc + "]", "ext." + extTable.Fields[i].Name));
				}

			}

			StringBuilder ResultBuilder = new StringBuilder();
			StringWriter myWriter = new StringWriter(ResultBuilder);
			// LosFormatter is created with MAC enabled and the "ExtField" modifier, so whatever
			// reads this string must use the same settings.
			LosFormatter formatter = new LosFormatter(true, "ExtField");

			formatter.Serialize(myWriter, nv);
			return  ResultBuilder.ToString();
		}


		/// <summary>
		/// Builds the keyword map that ToDisp uses to show expressions in readable form. It holds
		/// the data fields for the query's etype selection over the instance's three dates, the
		/// fixed fields, and any ext-table fields as "[Desc]" to "ext.Name".
		/// </summary>
		private Salary.Common.Expression.Translater GetTranslate(QueryInstance qi,Salary.Common.Context.Context context)
		{
			
			//构造一个ExpressionToSql的转换类
			EtypeSelection es = qi.Query.ES;

			Translater tran = new Translater(context);
			
			TimeScope ts = new TimeScope(qi.Bgn_Date,qi.End_Date,qi.Implement_Date);
			DataFieldManager dfm = new DataFieldManager(es,ts,context);
			
			//关键字
			DataFieldCollection dfs = dfm.DFC;
			// Fixed fields are added to the manager's collection before it is attached, so they
			// resolve like the other fields.
			dfs.AddRange(new FixDataFieldCollection());
			tran.AttechKeywords(dfs);

			//取扩展表条件
			if (qi.ExtTable != null && qi.ExtTable != "")
			{
				ExtTable extTable = new ExtTable(qi.ExtTable,context);

				for (int i = 0; i < extTable.Fields.Count; i ++)
				{
					tran.AttechKeyword(new NameValue("[" + extTable.Fields[i].Desc + "]", "ext." + extTable.Fields[i].Name));
				}

			}
			return tran;

		}


		
		
		#region 输出

		/// <summary>
		/// 取得一个Item的数据
		/// </summary>
		/// <param name="qi"></param>
		/// <param name="itemTemplate"></param>
		/// <param name="index"></param>
		/// <returns></returns>
		[AjaxMethod(HttpSessionStateRequirement.Read)]
		public string DrawQueryItem(QueryInstance qi,string itemTemplate,int index)
		{
			//中英文字符的转换

			LogonContext Context = new LogonContext((LogonBase)System.Web.HttpContext.Current.Session["Logon"]);
			
			Translater tran = GetTranslate(qi,Context);

			//生成的列表项文字
			string itemText = itemTemplate;
			// Placeholders in itemTemplate: {0} index, {1} title, {2} SQL, {3} display text, {4}
			// length, {5} format. This is a different order from DrawQueryItems. The title is
			// inserted here without HTML encoding.
			itemText = string.Format(	itemText,index
									,qi.Items[index].Title
									,qi.Items[index].Expression.ToSql(Context)
									,qi.Items[index].Expression.ToDisp(tran)
									,qi.Items[index].Length
									,qi.Items[index].Format);
			return itemText;
		}
		
		/// <summary>
		/// 取得一个Item的数据
		/// </summary>
		/// <param name="qi"></param>
		/// <param name="index"></param>
		/// <returns></returns>
		[AjaxMethod(HttpSessionStateRequirement.Read)]
		public object[] GetQueryItem(QueryInstance qi,int index)
		{
			// Any index at or past Count returns null before the translator is built.
			if (qi.Items.Count <= index)
			{
				return null;	
			}
			
			//生成字符转换类
			LogonContext Context = new LogonContext((LogonBase)System.Web.HttpContext.Current.Session["Logon"]);
			Translater tran = GetTranslate(qi,Context);
			return GetQueryItem(qi,index, Context,tran);
		}

		/// <summary>
		/// Returns title, raw expression, length, format, SQL and display text, the same order
		/// DrawQueryItems uses for placeholders {0} through {5}.
		/// </summary>
		private object[] GetQueryItem(QueryInstance qi,int index,Context context, Translater translater)
		{
			if (qi.Items.Count <= index)
			{
				return null;	
			}
			
			return new object[]{qi.Items[index].Title
							   ,qi.Items[index].Expression.Exp
							   ,qi.Items[index].Length
							   ,qi.Items[index].Format
							   ,qi.Items[index].Expression.ToSql(context)
							   ,qi.Items[index].Expression.ToDisp(translater)};
		}


		
		/// <summary>
		/// 取得一个全部结果项
		/// </summary>
		/// <param name="qi"></param>
		/// <param name="itemTemplate"></param>
		/// <param name="editTemplate"></param>
		/// <param name="editIndex"></param>
		/// <returns></returns>
		[AjaxMethod(HttpSessionStateRequirement.Read)]
		public string DrawQueryItems(QueryInstance qi,string itemTemplate,string editTemplate,int editIndex)
		{
			//生成字符转换类
			LogonContext Context = new LogonContext((LogonBase)System.Web.HttpContext.Current.Session["Logon"]);
			Translater tran = GetTranslate(qi,Context);
			
			//返回的HTML
			StringBuilder ret = new StringBuilder();
			// Every item is formatted with itemTemplate except the one at editIndex, which uses
			// editTemplate. An editIndex of -1 or one out of range renders every row as a normal
			// item. Literal braces in either template must be doubled, or AppendFormat throws a
			// FormatException.
			for (int i = 0; i < qi.Items.Count ;i ++)
			{
				if (i != editIndex)
				{
					// Only normal rows have the title HTML-encoded; the edit row gets it raw.
					ret.AppendFormat (itemTemplate
							,HttpUtility.HtmlEncode(qi.Items[i].Title)
							,qi.Items[i].Expression.Exp
							,qi.Items[i].Length
							,qi.Items[i].Format
							,qi.Items[i].Expression.ToSql(Context)
							,qi.Items[i].Expression.ToDisp(tran));
				}
				else
				{
					ret.AppendFormat (editTemplate
								   ,qi.Items[i].Title
								   ,qi.Items[i].Expression.Exp
								   ,qi.Items[i].Length
								   ,qi.Items[i].Format
								   ,qi.Items[i].Expression.ToSql(Context)
								   ,qi.Items[i].Expression.ToDisp(tran));
				}
			}

			return ret.ToString();
		}
		

		/// <summary>
		/// 取得查询列表
		/// </summary>
		/// <param name="ctlId"></param>
		/// <param name="style"></param>
		/// <returns></returns>
		[AjaxMethod(HttpSessionStateRequirement.Read)]
		public HtmlSelect QueryList(string ctlId,string style)
		{
			//生成权限判断类
			LogonContext Context = new LogonContext((LogonBase)System.Web.HttpContext.Current.Session["Logon"]);

			QueryList queryList = QueryDataAccess.QueryList(Context);

			HtmlSelect tBoxQueryList = new HtmlSelect();
			tBoxQueryList.ID = ctlId;
			tBoxQueryList.Attributes["style"] = style;
            
			// The blank first option means no query is selected by default. Each later option's
			// value is the query's IDString.
			tBoxQueryList.Items.Add(new ListItem("",""));
			
			for (int i = 0; i < queryList.Count; i ++)
			{
				tBoxQueryList.Items.Add(new ListItem(queryList[i].Name,queryList[i].IDString));
			}

			

			return tBoxQueryList;


		}

		
		/// <summary>
		/// 取得扩展表列表
		/// </summary>
		/// <param name="ctlId"></param>
		/// <param name="style"></param>
		/// <returns></returns>
		[AjaxMethod(HttpSessionStateRequirement.Read)]
		public HtmlSelect ExtList(string ctlId,string style)
		{
			//生成权限判断类
			LogonContext Context = new LogonContext((LogonBase)System.Web.HttpContext.Current.Session["Logon"]);

			string[] list = ExtTable.TableList(Context,0);

			HtmlSelect tBoxQueryList = new HtmlSelect();
			tBoxQueryList.ID = ctlId;
			tBoxQueryList.Attributes["style"] = style;
            
			tBoxQueryList.Items.Add(new ListItem("",""));
			
			for (int i = 0; i < list.Length; i ++)
			{
				// The table name is used as both the option's text and its value.
				tBoxQueryList.Items.Add(new ListItem(list[i],list[i]));
			}

			

			return tBoxQueryList;


		}

		
		/// <summary>
		/// 取得查询实例列表
		/// </summary>
		/// <param name="qi"></param>
		/// <param name="ctlId"></param>
		/// <param name="style"></param>
		/// <returns></returns>
		[AjaxMethod(HttpSessionStateRequirement.Read)]
		public HtmlSelect QueryInstanceList(QueryInstance qi,string ctlId,string style)
		{
			
			HtmlSelect DDLInstance = new HtmlSelect();
			DDLInstance.ID = ctlId;
			DDLInstance.Attributes["style"] = style;


			//生成权限判断类
			LogonContext Context = new LogonContext((LogonBase)System.Web.HttpContext.Current.Session["Logon"]);

			// The option whose ID equals qi.ID is preselected. A null list gives an empty select,
			// with no blank option either.
			QueryInstanceList lists = QueryInstanceDataAccess.SearchByQuery(qi.Query,Context);

			if (lists != null)
			{
				for (int i = 0; i < lists.Count; i ++)
				{
					ListItem li = new ListItem(lists[i].Display,lists[i].ID.ToString());
					if (qi.ID == lists[i].ID)
					{
						li.Selected = true;
					}

					DDLInstance.Items.Add(li);
				}
			}
			return DDLInstance;
		}



		/// <summary>
		/// 根据实例ID取得查询实例
		/// </summary>
		/// <param name="instanceId"></param>
		/// <returns></returns>
		[AjaxMethod(HttpSessionStateRequirement.Read)]
		public QueryInstance GetQueryByInstanceId(string instanceId)
		{
			// Returns null for a non-GUID id or an unknown instance. A found instance gets its
			// details and its parent Query, or a blank Query if the parent is missing.
			if (PowerTools.IsGuidString(instanceId))
			{	
				//生成权限判断类
				LogonContext Context = new LogonContext((LogonBase)System.Web.HttpContext.Current.Session["Logon"]);

				QueryInstance qi = QueryInstanceDataAccess.SearchByID(new Guid(instanceId),Context); 
				if (qi != null)
				{
					QueryInstanceDataAccess.LoadDetail(qi,Context);
					Query q = QueryDataAccess.SearchById(qi.QueryID,Context);
					if (q == null)
					{
						q = new Query();
					}
					qi.Query = q;
					return  qi;
				}
			
			}
			return null;

		}
		#endregion


		[AjaxMethod]
		public QueryInstance SetQueryAlias(QueryInstance qi,string alias)
		{
			// Splitting on ';' keeps empty entries, so "a;b;;c" gives four aliases, the third of
			// them empty.
			string[] queryAlias = alias.Split(";".ToCharArray());
			qi.Query.QueryAlias = queryAlias;
			return qi;
		}

		[AjaxMethod]
		public string GetQueryAlias(QueryInstance qi)
		{
			return qi.Query.AliasString;
		}

		[AjaxMethod]
		public QueryInstance SetQueryName(QueryInstance qi,string name)
		{
			qi.Query.Name = name;
			return qi;
		}

		[AjaxMethod(HttpSessionStateRequirement.Read)]
		public bool DeleteQuery(QueryInstance qi)
		{
			Salary.Login.Logon logon = System.Web.HttpContext.Current.Session["Logon"]  as Salary.Login.Logon;
			//生成操作期间的一些信息
			Salary.Common.Context.LogonContext Context = new Salary.Common.Context.LogonContext((Salary.Login.Logon)logon);

			// Deletes only when the query is unprotected or the current user is its Manager. The
			// method returns true either way, so the result does not show whether anything was
			// deleted.
			if (!qi.Query.ModiProtected || qi.Query.Manager == logon.LoginName)
			{
				qi.Query.Delete(Context);
			}

			return true;
		}

		[AjaxMethod]
		public QueryInstance LocalQuery(QueryInstance qi,bool local)
		{
			qi.Query.LocalDefine = local;
			return qi;
		}

		[AjaxMethod(HttpSessionStateRequirement.Read)]
		public QueryInstance ProtectQuery(QueryInstance qi,bool protect)
		{
			Salary.Login.Logon logon = System.Web.HttpContext.Current.Session["Logon"]  as Salary.Login.Logon;

			// This method never changes ModiProtected itself. Protecting makes the current user
			// Manager only if the query is not yet protected, and unprotecting clears Manager only
			// when the current user holds it.
			if (protect)
			{
				if (!qi.Query.ModiProtected)
				{
					qi.Query.Manager = logon.LoginName;
				}
			}
			else
			{
				if (qi.Query.ModiProtected && qi.Query.Manager == logon.LoginName)
				{
					qi.Query.Manager = "";
				}

			}
			
			return qi;
		}



		[AjaxMethod(HttpSessionStateRequirement.Read)]
		public object[] SaveQueryAsNew(QueryInstance qi)
		{
			// qi.QueryID is not cleared here; SaveQuery replaces it with the saved query's ID.
			qi.Query.id = Guid.Empty;
			qi.ID = Guid.Empty;
			Salary.Login.Logon logon = System.Web.HttpContext.Current.Session["Logon"]  as Salary.Login.Logon;
			// Making the current user Manager before SaveQuery means its ownership check passes
			// for a protected copy.
			if (qi.Query.ModiProtected)
			{
				qi.Query.Manager = logon.LoginName;
				qi.Query.LocalDefine = true;
			}
			return SaveQuery(qi);
		}
		
		[AjaxMethod(HttpSessionStateRequirement.Read)]
		public object[] SaveQuery(QueryInstance qi)
		{
			Salary.Login.Logon logon = System.Web.HttpContext.Current.Session["Logon"]  as Salary.Login.Logon;
			//生成操作期间的一些信息
			Salary.Common.Context.LogonContext Context = new Salary.Common.Context.LogonContext((Salary.Login.Logon)logon);

			// Only an existing, protected query with a non-empty Manager other than the current
			// user is refused; an empty Manager lets anyone save.
			if (qi.QueryID != Guid.Empty && qi.Query.ModiProtected && qi.Query.Manager != logon.LoginName && qi.Query.Manager != "")
			{
				throw new Exception("本查询受保护，无法由定义者以外其他人修改");
			}

			// Saving happens in two transactions: the query and the instance are committed first,
			// and the aliases are saved in a second one. A failure while saving aliases rolls back
			// only that second transaction.
			Context.BeginTrans();

			try
			{
				//首先保存查询
				qi.Query.Save(Context);

				//再保存查询简称
				string err;
				
				
				// Copying the ID after Save links the instance to the query, including when Save
				// has just created it.
				qi.QueryID = qi.Query.ID;
				//保存查询实例
				TimeController.Save(qi,Context);
				Context.Commit();
				Context.BeginTrans(); 
				qi.Query.SaveAlias(qi.Query.QueryAlias,Context,out err);
				
				Context.Commit();
			}
			catch (Exception ex)
			{
				Context.Rollback();
				throw ex;
			}
			finally
			{
				// The context is closed on both success and failure.
				Context.Close();
			}
			
			// Returns the query ID alongside qi so the client learns the ID of a newly created
			// query.
			return new object[]{qi,qi.Query.ID};
		}
		#region 执行查询
		
		

		
		/// <summary>
		/// ReadWrite session access is needed because this method stores the executor in Session.
		/// </summary>
		[AjaxMethod(HttpSessionStateRequirement.ReadWrite)]
		public string ExecuteQuery(QueryInstance qi, 
					string deptid,int secid,string ename,
					string fromdate,string todate)
		{
			
			WebContext Context = new WebContext(this.Page, true);			

			//传递给存储过程的参数
			Salary.DataAccess.RuntimeInfo info = new Salary.DataAccess.RuntimeInfo(Context);
			info.EmpNameLike  = ename;

			
			// A comma in deptid means several departments, which DeptSelection expands. Otherwise
			// deptid is parsed as one integer, with "", "null" and null treated as 0, meaning no
			// department filter. For example, "12" with secid 3 sets DeptID 12 and SecID 3.
			if (deptid != null && deptid.IndexOf(",") > -1)
			{
				DeptSelection ds = new DeptSelection(deptid,Context); 
				info.DeptIDs = ds.AllDepts;
			}
			else
			{
				int did = 0;

				// Any other non-numeric value without a comma makes int.Parse throw.
				if (deptid != null && deptid != "null" && deptid != "")
				{
					did = int.Parse(deptid);
				}
				if (did > 0)
				{
					info.DeptIDs	= new int[]{};
					info.DeptID = did;
				}
				else
				{
					info.DeptID		= 0;
					info.DeptIDs	= new int[]{};
				}
				// A section is applied only together with a positive department id.
				if (did > 0 && secid > 0)
				{
					info.SecID = secid;
				}
			}

			// An empty fromdate defaults to the current month formatted as "yyyyMM", and an empty
			// todate then copies fromdate, so the run covers a single month.
			if (fromdate == "")
			{
				fromdate = DateFormat.Format(Salary.Common.Time.TimeController.CurrentDate(Context),"yyyyMM");
			}
			if (todate == "")
			{
				todate = fromdate;
			}
			DateTime from;
			DateTime to;

			from = DateFormat.Format(fromdate,"yyyyMM");
			// The end is moved to the last day of the todate month, so each month in the range is
			// covered in full.
			to	 = PowerTools.LastDayOfMonth(DateFormat.Format(todate,"yyyyMM"));
	
			info.Time		= new TimeScope(from,to,Context);

			
			
			//启动后台运算
			QueryExecutorInstance queryEI = new QueryExecutorInstance(qi, 
				info,qi.Query.Name,qi.Query.ES);

			

			// A new GUID makes a distinct session key for each run. The returned string is the
			// only handle the client gets for reaching this executor later.
			Guid g = Guid.NewGuid();
			
			this.Session["QueryObject" + g.ToString()] =  queryEI;

			return g.ToString();
		}


		#endregion
		#endregion
	}
}
