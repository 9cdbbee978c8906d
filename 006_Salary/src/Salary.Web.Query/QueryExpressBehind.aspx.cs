/*
 * Serves an AJAX-driven ad-hoc query page: the user picks an Etype, ticks result fields (with
 * aggregate functions in group mode), builds a list of conditions and runs the query. Command
 * reloads the common-use field configuration on every request, then dispatches on cmd with param.
 * The handlers keep their state between requests in helper entries (Etype, Group, GroupMode,
 * Items, Conditions, ConditionValues) and redraw the client lists through script calls. ExeQuery
 * turns that state into a QueryInstance, runs it with the runtime info saved under
 * RuntimeInfoModuleAjaKey, and hands a non-empty result to DefaultFormat.aspx through Session.
 */
namespace Salary.Web.Query {
	using System;
	using System.Data;
    using Jordao.MasterPages;
    using Salary.Common;
    using Salary.Purview;
    using System.Collections.Generic;
    using Salary.Query;
    using Salary.Common.Field;
    using Salary.DataAccess;
    using Fetch.Common;
    using Salary.Common.Expression;
    using Salary.Common.Etype;
    using Salary.Common.Context;
    using Salary.Common.Enum;
    using System.Collections;
    using System.IO;
    using System.Reflection;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using Salary.DataConfig.Field;
    using System.Web.UI;
    using Salary.Common.Time;
    using Salary.SystemFramework;
    using DataTable = System.Data.DataTable;


	[NotMasteredAttribute()]
	public class QueryExpressBehind : Salary.UIP.WebViewBaseBehinder {
        public override string CallerName { get { return "QueryExpress"; } }
        /// <summary>
        /// Common-use fields and groups, filled from the XML resource at the start of every Command
        /// before any handler reads them.
        /// </summary>
        CommonUseFields cuf = new CommonUseFields();
        /// <summary>
        /// Per-request caches of helper["Items"] and helper["Conditions"]. Each handler reloads
        /// them when null and writes a changed list back to helper, because only helper keeps them
        /// between requests.
        /// </summary>
        ArrayList queryItems = null;
        ArrayList queryConditions = null;
        /// <summary>
        /// Built by AddConditionDDL within a single ConditionFieldChange request. Table 0 gets one
        /// row per enum entry and table 1 one row per distinct display name.
        /// </summary>
        DataSet dsConditionDDL = null;

        protected override void Command()
        {
            base.Command();

            string file = ApplicationConfiguration.GetResourceFileName("基本配置\\常用项目.xml");
            // Without the configuration file no command runs: the alert is sent and the dispatch
            // below is skipped.
            if (!File.Exists(file))
            {
                helper.PutScript("alert('必须提供：基本配置\\常用项目.xml，请联系系统管理员解决该问题。')");
                return;
            }
            cuf.ReadXml(file);

            // The client script sends a command with its argument in param. Cases that change a
            // visible list redraw it, while SetGroup, AddContentItem and DelContentItem only
            // update stored state.
            switch (cmd)
            {
                case "Init":
                    Init();
                    break;
                case "SelectEtpe":
                    helper["Etype"] = param;
                    SelectEtype();
                    break;
                // param "yes" turns group mode on and anything else turns it off; DrawItem then
                // shows or drops the count row in the field list.
                case "SetQtype":
                    if (param == "yes")
                        helper["GroupMode"] = true;
                    else
                        helper["GroupMode"] = false;
                    DrawItem();
                    break;
                case "SetGroup":
                    helper["Group"] = param;
                    break;
                case "ConditionFieldChange":
                    GetConditionFieldInuputValue(param);
                    break;
                case "AddContentItem":
                    AddContentItem();
                    break;
                case "DelContentItem":
                    DelContentItem();
                    break;
                case "AddConditionItem":
                    AddConditionItem();
                    break;
                case "DelConditionItem":
                    DelConditionItem();
                    break;
                // Fills both month boxes with the current month as yyyyMM, the same format
                // ExeQuery parses back.
                case "ThisMonth":
                    WebContext context = new WebContext(this.Page);
                    DateTime dt = TimeController.CurrentDate(context);
                    string sss = DateFormat.Format(dt, "yyyyMM");
                    helper.PutScript("document.all('fromMonth').value='" + sss + "';document.all('toMonth').value='" + sss + "';");
                    break;
                case "LastMonth":
                    context = new WebContext(this.Page);
                    dt = TimeController.CurrentDate(context);
                    // Stepping back one month from the first day of the month gives the previous
                    // month whatever the current day is; both boxes again get that one month.
                    sss = DateFormat.Format(PowerTools.FirstDayOfMonth(dt).AddMonths(-1), "yyyyMM");
                    helper.PutScript("document.all('fromMonth').value='" + sss + "';document.all('toMonth').value='" + sss + "';");
                    break;
                case "ExeQuery":
                    this.ExeQuery();
                    break;
            }
        }

        /// <summary>
        /// Resets the page. It offers one option per distinct Etype in the field configuration, in
        /// order of first appearance, selects the first, and empties the item, group and condition
        /// lists.
        /// </summary>
        private void Init()
        {
            HtmlSelect ddlEtypeSelect = new HtmlSelect();
            ddlEtypeSelect.ID = "DDLEtypeSelect";
            ArrayList arrEtype = new ArrayList();
            foreach (CommonUseFields.CUFieldRow row in cuf.CUField.Rows)
            {
                // Contains keeps an Etype that appears on many field rows to a single option.
                if (!arrEtype.Contains(row.Etype))
                    arrEtype.Add(row.Etype);
            }
            for (int i = 0; i < arrEtype.Count; ++i)
            {
                string etype = (string)arrEtype[i];
                EtypeSelection sel = new EtypeSelection(etype);
                string desc = sel.ToFullStringInHZ();
                ListItem li = new ListItem(desc, etype);
                ddlEtypeSelect.Items.Add(li);
            }
            helper.PutControl(ddlEtypeSelect);
            if (arrEtype.Count > 0)
                helper["Etype"] = (string)arrEtype[0];
            queryItems = new ArrayList();
            helper["Items"] = queryItems;
            helper["Group"] = "";
            queryConditions = new ArrayList();
            helper["Conditions"] = queryConditions;
            // With no configured fields no Etype is stored, so SelectEtype, which reads
            // helper["Etype"], is skipped.
            if (arrEtype.Count > 0)
                SelectEtype();
        }

        /// <summary>
        /// Rebuilds the group and condition-field dropdowns for the current Etype. It then drops
        /// chosen items and conditions that this Etype does not offer and redraws both lists.
        /// </summary>
        private void SelectEtype()
        {
            string etype = (string)helper["Etype"];


            HtmlSelect ddlGroup = new HtmlSelect();
            ddlGroup.ID = "DDLGroup";
            DataRow[] rows = cuf.CUGroup.Select("Etype='" + etype + "'");
            string grp = (string)helper["Group"];
            for (int i = 0; i < rows.Length; ++i)
            {
                string fld = ((CommonUseFields.CUGroupRow)rows[i]).GroupExpression;
                string _desc = ((CommonUseFields.CUGroupRow)rows[i]).GroupDesc;
                ListItem li = new ListItem(_desc, fld);
                if (grp == fld)
                    li.Selected = true;
                ddlGroup.Items.Add(li);
            }
            // The catch-all option with an empty value stands for no grouping and is selected when
            // no group is stored.
            ListItem li0 = new ListItem("其他", "");
            if (grp == null || grp == "")
                li0.Selected = true;
            ddlGroup.Items.Add(li0);
            helper.PutControl(ddlGroup);


            HtmlSelect ddlConditionField = new HtmlSelect();
            ddlConditionField.ID = "DDLConditionField";
            rows = cuf.CUField.Select("Etype='" + etype + "'");
            ddlGroup.Items.Add(li0);
            for (int i = 0; i < rows.Length; ++i)
            {
                string fld = ((CommonUseFields.CUFieldRow)rows[i]).FieldName;
                string _desc = ((CommonUseFields.CUFieldRow)rows[i]).FieldDesc;
                ListItem li = new ListItem(_desc, fld);
                if (grp == fld)
                    li.Selected = true;
                ddlConditionField.Items.Add(li);
            }
            helper.PutControl(ddlConditionField);


            // When called from Init the fields are already set; after the SelectEtpe command they
            // are loaded from helper here.
            if (queryItems == null)
                queryItems = (ArrayList)helper["Items"];
            if (queryConditions == null)
                queryConditions = (ArrayList)helper["Conditions"];

            // 新增：非分组模式下去除“个数”，并去除当前类别不可用的项目
            bool gmode = false;
            if (helper["GroupMode"] != null)
                gmode = (bool)helper["GroupMode"];
            // Walking backwards lets Remove delete entries without skipping the one that moves
            // into the freed slot. Example: a stored count row is removed once group mode is off,
            // and a field with no CUField row for the new Etype is removed.
            for (int i = queryItems.Count - 1; i >= 0; --i)
            {
                QueryContentItem item = (QueryContentItem)queryItems[i];
                if (item.field == "count ( * )")
                {
                    if (!gmode)
                        queryItems.Remove(item);
                }
                else
                {
                    rows = cuf.CUField.Select("Etype='" + etype + "' and FieldName='" + item.field + "'");
                    if (rows.Length == 0)
                        queryItems.Remove(item);
                }
            }

            // 更换登录时，去除不可用条件
            for (int i = queryConditions.Count - 1; i >= 0; --i)
            {
                object ob = queryConditions[i];
                rows = cuf.CUField.Select("Etype='" + etype + "' and FieldName='" + ((QueryConditionItem)ob).field + "'");
                if (rows.Length == 0)
                    queryConditions.Remove(ob);
            }

            helper["Items"] = queryItems;
            DrawItem();
            helper["Conditions"] = queryConditions;
            DrawCondition();
        }

        /// <summary>
        /// Rewrites the client field list with one insertItem call per configured field of the
        /// current Etype. Each call passes the name, the description, whether the field is chosen
        /// and its aggregate; the bool arguments format as True or False inside the quotes.
        /// </summary>
        private void DrawItem()
        {
            helper.PutScript("clearItem();");
            string Etype = (string)helper["Etype"];
            if (queryItems == null)
                queryItems = (ArrayList)helper["Items"];
            if (queryConditions == null)
                queryConditions = (ArrayList)helper["Conditions"];
            DataRow[] rows = cuf.CUField.Select("Etype='" + Etype + "'");
            string s = "insertItem('{0}','{1}','{2}','{3}');";

            // 新增：在分组模式下需要“个数”
            bool gmode = false;
            if (helper["GroupMode"] != null)
                gmode = (bool)helper["GroupMode"];
            // The count row exists only in group mode. It is drawn first and checked when an item
            // with exactly that expression is stored.
            if (gmode)
            {
                QueryContentItem qci = hasField(queryItems, "count ( * )");
                string ss;
                if (qci != null)
                    ss = string.Format(s, "count ( * )", "个数", true, "");
                else
                    ss = string.Format(s, "count ( * )", "个数", false, "");
                helper.PutScript(ss);
            }

            for (int i = 0; i < rows.Length; ++i)
            {
                CommonUseFields.CUFieldRow row = (CommonUseFields.CUFieldRow)rows[i];
                QueryContentItem qci = hasField(queryItems, row.FieldName);
                string ss;
                if (qci != null)
                    ss = string.Format(s, row.FieldName, row.FieldDesc, true, qci.groupop);
                else
                    ss = string.Format(s, row.FieldName, row.FieldDesc, false, "");
                helper.PutScript(ss);
            }
        }

        /// <summary>
        /// Rewrites the client condition list; the position i passed with each row is the index the
        /// client later sends to DelConditionItem.
        /// </summary>
        private void DrawCondition()
        {
            if (queryConditions == null)
                queryConditions = (ArrayList)helper["Conditions"];
            helper.PutScript("clearConditionItem();");
            for (int i = 0; i < queryConditions.Count; ++i)
            {
                QueryConditionItem item = (QueryConditionItem)queryConditions[i];
                // The display texts come from user input and configuration, so JsText escapes them
                // for the single-quoted script literals.
                helper.PutScript("insertConditionItem('" + JsText(item.fieldDisp) + "','" + JsText(item.opDisp) + "','" + JsText(item.opValueDisp) + "'," + i + ");");
            }
        }
		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e) {
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			InitializeComponent();
			base.OnInit(e);
		}

		private void InitializeComponent() {
		}
		#endregion

		private void RefreshRuntimeModule() 
		{
            helper.PutScript("__RuntimeInfoModule_myAjax.Command('Refresh','','正在加载数据，请等待...');");
		}

        /// <summary>
        /// A chosen result column: field is the expression (a field name or the count expression),
        /// title its heading, and groupop an aggregate name that is applied only in group mode.
        /// </summary>
        [Serializable]
        class QueryContentItem
        {
            internal string field;
            internal string title;
            internal string groupop;
        }

        /// <summary>
        /// Returns the chosen items plus every field they recommend through RefAdvice, followed
        /// transitively. Each round scans only the items added in the previous round and collects
        /// comma-separated advice fields not yet present; the loop ends on the first round that
        /// adds nothing. Example: A advises "B,C" and B advises "D": round one adds B and C, round
        /// two adds D, and round three adds nothing. Added items have an empty title and a null
        /// groupop.
        /// </summary>
        private ArrayList GetItems()
        {
            string etype = (string)helper["Etype"];
            ArrayList retVal = new ArrayList();

            // Works on a copy, so the advised fields reach the query without being stored in
            // helper["Items"].
            foreach (object ob in queryItems)
                retVal.Add(ob);
            ArrayList addon = new ArrayList();
            ArrayList current = retVal;
            while (true)
            {
                foreach (object ob in current)
                {
                    QueryContentItem qci = (QueryContentItem)ob;

                    DataRow[] rows = cuf.CUField.Select("Etype='" + etype + "' and FieldName='" + qci.field + "'");
                    if (rows.Length > 0)
                    {
                        string refAdvice = ((CommonUseFields.CUFieldRow)rows[0]).RefAdvice;
                        if (refAdvice != "")
                        {
                            string[] advs = refAdvice.Split(",".ToCharArray());
                            for (int i = 0; i < advs.Length; ++i)
                            {
                                // Checking both lists keeps a field that is already chosen, or
                                // advised by several items, from being added twice; this is also
                                // what lets the loop end.
                                if (hasField(retVal, advs[i]) == null && hasField(addon, advs[i]) == null)
                                {
                                    QueryContentItem nqci = new QueryContentItem();
                                    nqci.field = advs[i];
                                    nqci.title = "";
                                    addon.Add(nqci);
                                }
                            }
                        }
                    }
                }
                if (addon.Count <= 0)
                    break;
                foreach (object ob in addon)
                    retVal.Add(ob);
                current = addon;
                addon = new ArrayList();
            }
            return retVal;
        }

        /// <summary>
        /// Linear search that returns the first item with exactly this field expression, or null.
        /// </summary>
        private QueryContentItem hasField(ArrayList a, string fld)
        {
            foreach (object ob in a)
                if (((QueryContentItem)ob).field == fld)
                    return (QueryContentItem)ob;
            return null;
        }

        /// <summary>
        /// Backslashes are doubled first so that the backslashes added for quotes and line breaks
        /// are not doubled again; for example a'b becomes a\'b. Null becomes an empty string.
        /// </summary>
        private static string JsText(string s)
        {
            if (s == null)
                return "";
            return s.Replace("\\", "\\\\").Replace("'", "\\'").Replace("\r", "\\r").Replace("\n", "\\n");
        }

        /// <summary>
        /// Chooses the value input for a condition field: a text box when the field has no enum,
        /// otherwise a dropdown. The dropdown's values are SQL condition templates in which {0}
        /// stands for the operator. Every non-zero Etype in the selection contributes its enum
        /// entries through AddConditionDDL, and the offered values are stored for AddConditionItem
        /// to check against.
        /// </summary>
        private void GetConditionFieldInuputValue(string fld)
        {
            string Etype = (string)helper["Etype"];
            EtypeSelection etypes = new EtypeSelection(Etype);
            DataField fldField = new DataField(fld, "");
            WebContext context = new WebContext(this.Page);
            // Etypes with ID 0 are skipped. The first remaining Etype whose field has no enum
            // switches to text input and ends the method before any dropdown is built.
            for (int i = 0; i < etypes.AllEtypes.Count; ++i)
            {
                if (etypes.AllEtypes[i].ID != 0)
                {

                    Field f = FieldDictionary.GetField(
                        fldField,
                        etypes.AllEtypes[i],
                        new TimeScope(context),
                        context);
                    // 如果该字段没有对应的枚举则使用文本输入。
                    if (f.EnumID == 0)
                    {
                        helper.ShowControl("TxtConditionValue", "inline");
                        helper.HideControl("DDLConditionValue");
                        return;
                    }
                    Salary.Common.Enum.Enum _enum = EnumDataAccess.GetEnumByID(f.EnumID, context);

                    // A proxy enum is split into its member enums. Each member's entries are
                    // restricted by the proxy's EnumField equal to the key's text, so entries from
                    // different members stay distinct in the condition.
                    if (_enum is ProxyEnum)
                    {
                        NameValueCollection nvc = ((ProxyEnum)_enum).GetProxyKeys();
                        for (int j = 0; j < nvc.Count; ++j)
                        {
                            string codeName = nvc[j].Text;
                            Salary.Common.Enum.Enum _tENum = EnumDataAccess.GetEnumByID(int.Parse(nvc[j].Value), context);
                            // 增加ETYPE
                            AddConditionDDL(fld, _tENum, f.EnumField + "='" + codeName + "'", etypes.AllEtypes[i]);
                        }
                    }
                    else
                    {
                        // 增加ETYPE
                        AddConditionDDL(fld, _enum, "", etypes.AllEtypes[i]);
                    }
                }
            }

            // Table 1 holds one merged row per display name; its v column, the SQL template,
            // becomes the option value.
            DataTable dtCondition = dsConditionDDL.Tables[1];
            HtmlSelect ddlConditionValue = new HtmlSelect();
            ddlConditionValue.ID = "DDLConditionValue";
            for (int i = 0; i < dtCondition.Rows.Count; ++i)
            {
                string disc = (string)dtCondition.Rows[i]["d"];
                string valu = (string)dtCondition.Rows[i]["v"];
                ListItem li = new ListItem(disc, valu);
                ddlConditionValue.Items.Add(li);
            }
            // The empty option yields the template fld {0} null, which AddConditionItem turns into
            // is null or is not null.
            ddlConditionValue.Items.Add(new ListItem("空", fld + " {0} null"));
            ArrayList offered = new ArrayList();
            foreach (ListItem li in ddlConditionValue.Items)
                offered.Add(li.Value);
            // AddConditionItem accepts only these values from the dropdown, besides text typed by
            // hand.
            helper["ConditionValues"] = offered;


            helper.PutControl(ddlConditionValue);
            helper.ShowControl("DDLConditionValue", "inline");
            helper.HideControl("TxtConditionValue");
        }

		/// <summary>
		/// param holds six |-separated parts: field, field display, operator, operator display,
		/// display value and condition value. When the last two are equal the value was typed by
		/// hand; otherwise the condition value is a template chosen from the dropdown. The
		/// condition is built, the operator is substituted into it, and the item is appended and
		/// the list redrawn.
		/// </summary>
		private void AddConditionItem() 
		{
			if(queryConditions==null)
				queryConditions=(ArrayList)helper["Conditions"];
            string[] s = param.Split("|".ToCharArray());
            // 字段、操作符和下拉选出的条件只接受本页给出的
            ArrayList offered = (ArrayList)helper["ConditionValues"];
            // The field must exist for the current Etype (quotes are doubled for the filter), the
            // operator must be one of the six comparisons, and a dropdown value must be one stored
            // by GetConditionFieldInuputValue. If any check fails, the call is ignored without a
            // message.
            if (cuf.CUField.Select("Etype='" + (string)helper["Etype"] + "' and FieldName='" + s[0].Replace("'", "''") + "'").Length == 0
                || Array.IndexOf(new string[] { "=", "<>", ">", "<", ">=", "<=" }, s[2]) < 0
                || s[5] != s[4] && (offered == null || !offered.Contains(s[5])))
                return;
			QueryConditionItem item=new QueryConditionItem();
            item.field = s[0];
			item.fieldDisp=s[1];
            item.op = s[2];
			item.opDisp=s[3];
            if (s[5] == s[4]) // 手工输入，需要验证
            {
                DataField field = new DataField(s[0], "");
                if (field.DataType == SupportedType.Int)
                {
                    if (s[4] == "")
                        s[4] = "0";
                    if (!PowerTools.IsInteger(s[4]))
                    {
                        helper.PutScript("alert('请输入整数')");
                        return;
                    }
                    // An empty integer entry counts as 0. Example: field f, operator >= and input
                    // 5 give f >= 5.
                    s[5] = s[0] + " " + s[2] + " " + s[4];
                }
                if (field.DataType == SupportedType.Decimal)
                {
                    if (s[4] == "")
                        s[4] = "0";
                    if (!PowerTools.IsDecimal(s[4]))
                    {
                        helper.PutScript("alert('请输入数字')");
                        return;
                    }
                    s[5] = s[0] + s[2] + s[4];
                }
                if (field.DataType == SupportedType.String)
                {
                    // An empty string compares the field against an empty literal written with the
                    // &apos; entity, and the row shows the empty marker as its value.
                    if (s[4] == "")
                    {
                        s[5] = "( " + s[0] + " " + s[2] + " &apos;&apos; )";
                        s[4] = "空";
                    }
                    else
                    {
                        // 输入的文字作为参数值
                        s[5] = s[0] + " " + s[2];
                        // The typed text is not put into the SQL: ExeQuery appends a @v parameter
                        // after the field and operator and binds this value to it.
                        item.value = s[4];
                    }
                }
                if (field.DataType == SupportedType.DateTime)
                {
                    // An empty date means null: = gives is null, and any other operator gives is
                    // not null.
                    if (s[4] == "")
                    {
                        if (s[2] == "=")
                            s[5] = s[0] + " is null";
                        else
                            s[5] = s[0] + " is not null";
                    }
                    else
                    {
                        try
                        {
                            DateTime t = (DateTime)SupportedType.DateTime.FromString(s[4]);
                            // Parsing and reformatting as yyyy-MM-dd normalizes both the condition
                            // and the shown value; an unparsable entry alerts and adds nothing.
                            s[5] = s[0] + " " + s[2] + " &date;" + DateFormat.Format(t, "yyyy-MM-dd");
                            s[4] = DateFormat.Format(t, "yyyy-MM-dd");
                        }
                        catch
                        {
                            helper.PutScript("alert('请输入日期')");
                            return;
                        }
                    }
                }
            }
            item.opValueDisp = s[4];
            // The dropdown's empty option: the operator becomes is for = and is not for every
            // other comparison.
            if (s[5].EndsWith("{0} null"))
            {
                if (s[2] == "=")
                    s[2] = "is";
                else
                    s[2] = "is not";
            }
            if (s[5] == "null" && s[2] == "<>")
                s[2] = "is not";
            // Fills {0} with the operator. Example: the template (dept {0} '3' and etype_id = 2)
            // with <> gives (dept <> '3' and etype_id = 2). Hand-built conditions have no
            // placeholder and pass through unchanged.
            item.condition = string.Format(s[5], s[2]);
			queryConditions.Add(item);
			helper["Conditions"]=queryConditions;
			DrawCondition();
		}

		/// <summary>
		/// One condition. The Disp fields are what the list shows, condition is the finished where
		/// fragment, and value is the bound parameter for typed string input, null otherwise.
		/// </summary>
		[Serializable]
		class QueryConditionItem
		{
            internal string field;
            internal string fieldDisp;
            internal string op;
            internal string opDisp;
            internal string opValueDisp;
            internal string condition;
            internal string value;
        }

		/// <summary>
		/// param is the row index drawn by DrawCondition. Removing a row shifts the later ones, so
		/// the list is redrawn to renumber them.
		/// </summary>
		private void DelConditionItem() 
		{
			if(queryConditions==null)
				queryConditions=(ArrayList)helper["Conditions"];
            int index = int.Parse(param);
			queryConditions.RemoveAt(index);
			helper["Conditions"]=queryConditions;
			DrawCondition();
		}

		/// <summary>
		/// param is field|title|aggregate. A field that is already chosen only gets its aggregate
		/// replaced and keeps its title, so each field appears once.
		/// </summary>
		private void AddContentItem() 
		{
            if (queryItems == null)
                queryItems = (ArrayList)helper["Items"];
			string [] pms = param.Split("|".ToCharArray());
            QueryContentItem item = hasField(queryItems, pms[0]);
            if (item == null)
            {
                item = new QueryContentItem();
                item.field = pms[0];
                item.title = pms[1];
                item.groupop = pms[2];
                queryItems.Add(item);
            }
            else
                item.groupop = pms[2];
			helper["Items"]=queryItems;
		}

		/// <summary>
		/// Removes the item whose field equals param; an unknown field leaves the list as it is.
		/// </summary>
		private void DelContentItem() 
		{
            if (queryItems == null)
                queryItems = (ArrayList)helper["Items"];
            QueryContentItem item = hasField(queryItems, param);
            if (item != null)
            {
                queryItems.Remove(item);
                helper["Items"] = queryItems;
            }
		}

		/// <summary>
		/// Appends one enum's entries for Etype ed to the option tables, creating the two tables on
		/// first use. Table 1 merges entries by display name with or, so a name present in several
		/// Etypes matches any of them. Example: fld dept with entry ID 3 in Etype 2 gives (dept {0}
		/// '3' and etype_id = 2); the same name with ID 5 in Etype 4 appends or (dept {0} '5' and
		/// etype_id = 4).
		/// </summary>
		private void AddConditionDDL(string fld,Salary.Common.Enum.Enum _enum,string condition, EtypeData ed)
		{
			DataTable dt;
			if(dsConditionDDL==null)
			{
				dsConditionDDL=new DataSet();
				dt=dsConditionDDL.Tables.Add();
				dt.Columns.Add("v",typeof(string));
				dt.Columns.Add("d",typeof(string));
				dt.Columns.Add("c",typeof(string));
                dt.Columns.Add("e", typeof(string));
                DataTable dt1 = dsConditionDDL.Tables.Add();
                dt1.Columns.Add("d", typeof(string));
                dt1.Columns.Add("v", typeof(string));
			}
            dt = dsConditionDDL.Tables[0];
			for(int i=0;i<_enum.Count;++i)
			{
                // 增加ETYPE到Condition中去
                dt.Rows.Add(new object[] { _enum[i].ID, _enum[i].Name, condition, "+"+ed.ID });

                // 增加客户端条件SQL
                DataTable dt1 = dsConditionDDL.Tables[1];
                DataRow[] dt1Rows = dt1.Select("d='" + _enum[i].Name + "'");
                string s;
                if (condition != "")
                    s = "(" + fld + " {0} '" + _enum[i].ID + "' and " + condition + " and etype_id = "+ed.ID+")";
                else
                    s = "(" + fld + " {0} '" + _enum[i].ID + "' and etype_id = " + ed.ID + ")";
                if (dt1Rows.Length == 0)
                    dt1.Rows.Add(new object[] { _enum[i].Name, s });
                else
                    dt1Rows[0][1] = (string)dt1Rows[0][1] + " or " + s;
			}
		}

		/// <summary>
		/// Runs the query. param is fromMonth|toMonth; the items are expanded by GetItems and given
		/// enum data; the conditions are ANDed, with string values bound as parameters; and a
		/// non-empty result is stored in Session and opened in a new window.
		/// </summary>
		private void ExeQuery()
		{
			//----------- construct query configuration
			if(queryItems==null)
				queryItems=(ArrayList)helper["Items"];
			if(queryConditions==null)
				queryConditions=(ArrayList)helper["Conditions"];
			EtypeSelection etypes=new EtypeSelection((string)helper["Etype"]);
            Guid runtimeInfoModuleAjaKey = (Guid)helper["RuntimeInfoModuleAjaKey"];
            // The state saved under the stored key supplies the runtime info, pre-condition and
            // in-list, which Compress combines with the context into the runtime info used for
            // this run.
            Hashtable obs = helper.Load(runtimeInfoModuleAjaKey);
            WebContext context = new WebContext(this.Page);
            RuntimeInfo runtimeInfo = RuntimeInfo.Compress(
                (RuntimeInfo)obs["Info"],
                (string)obs["PreCondition"],
                (ArrayList)obs["inlist"], context);

			string [] s=param.Split("|".ToCharArray());
			// The month range replaces the runtime time range only when a start month is given. An
			// empty end month means the end of the start month, and the end always falls on the
			// last day of its month.
			if(s.Length==2 && s[0]!="")
			{
				DateTime dt1=DateFormat.Format(s[0],"yyyyMM");
				DateTime dt2;
				if(s[1]=="")
					dt2=PowerTools.LastDayOfMonth(dt1);
				else
					dt2=PowerTools.LastDayOfMonth(DateFormat.Format(s[1],"yyyyMM"));
				runtimeInfo.Time.FromDate=dt1;
				runtimeInfo.Time.ToDate=dt2;
			}
			Salary.Query.QueryInstance instance=new Salary.Query.QueryInstance();
			instance.Query=new Salary.Query.Query();
            ArrayList iq = GetItems();
            // 新增：为分组模式设计，非分组模式不需group
            bool gmode = false;
            if (helper["GroupMode"] != null)
                gmode = (bool)helper["GroupMode"];
            for (int i = 0; i < iq.Count; ++i)
            {
                QueryContentItem cit = (QueryContentItem)iq[i];
                QueryItem item = new QueryItem();
                // Aggregates apply only in group mode; for example, groupop sum on field f gives
                // sum ( f ). Items added by GetItems have no groupop and stay plain.
                if (gmode && cit.groupop != "" && cit.groupop != null)
                    item.Expression = new Expression(cit.groupop + " ( " + cit.field + " )");
                else
                    item.Expression = new Expression(cit.field);
                item.Title = cit.title;

                DataField field = new DataField(cit.field, "");
                // Field metadata is looked up for the first Etype of the selection only.
                Field f = FieldDictionary.GetField(
                    field,
                    etypes.AllEtypes[0],
                    new TimeScope(context),
                    context);
                // A field the dictionary does not return leaves the item without enum data.
                if (f != null)
                {
                    item.EnumID = f.EnumID;
                    item.EnumField = f.EnumField;
                    // An EnumID above zero loads that enum, and -1 attaches a DepartmentEnum for
                    // the context's time scope.
                    if (item.EnumID > 0 && item.Enum == null)
                        item.Enum = EnumDataAccess.GetEnumByID(item.EnumID, context);
                    if (item.EnumID == -1)
                    {
                        if (item.Enum == null)
                            item.Enum = new DepartmentEnum(new TimeScope(context), context);
                    }
                }
                instance.Items.AddItem(item);
            }
            if (helper["Group"] != null)
            {
                if (gmode)
                    instance.Group = new Expression((string)helper["Group"]);
            }
			WhereBuilder whereBuilder=new WhereBuilder();
			for(int i=0;i<queryConditions.Count;++i)
			{
				QueryConditionItem item=(QueryConditionItem)queryConditions[i];
                // Parameter names use the condition's index, so each one is unique: the typed
                // string of condition 2 is bound to @v2, which is appended after its field and
                // operator.
                if (item.value != null)
                    instance.Parameters["@v" + i] = item.value;
                whereBuilder.AddAnd(item.value == null ? item.condition : item.condition + " @v" + i);
			}
            instance.Where = new Expression(whereBuilder.ToString());
			Salary.Query.QueryExecutorInstance qei=new Salary.Query.QueryExecutorInstance(instance,runtimeInfo,"",etypes);
            Salary.Query.QueryResult queryResult =qei.ExecuteSingle(context);
			// A null result or one with zero rows ends with an alert and no window.
			if(queryResult==null || queryResult.DataMatrix.Rows.Count==0)
			{
                helper.PutScript("alert('没有符合条件的数据')");
				return;
			}
			Salary.Query.QueryResultCollection queryResultGrp=new Salary.Query.QueryResultCollection();
			queryResultGrp.AddItem(queryResult);
			Guid refID=Guid.NewGuid();
			// The result collection is handed to DefaultFormat.aspx through Session under a new
			// GUID, which the URL passes on as resultid.
			Session["QueryObject"+refID.ToString()]=queryResultGrp;
			string url="DefaultFormat.aspx?notmastered=yes&resultid="+refID.ToString();
            helper.OpenWindow(url);
		}

		
	}
    
}
