/*
 * Drives a single-employee operation page by loading configuration files named in the command
 * parameter into a schema, fixing the current employee ID and then dispatching on the command
 * name. Tabs come from the schema's operate item rows and command buttons from its action rows.
 * Both are filtered by whether the current employee matches each row's Etype and Condition, and
 * the answers are cached in ht. The current tab title, its index into the operate items, the
 * employee ID and the navigation mode are kept in helper, so SetTab, ActiveTab and the
 * next/previous steps read what DrawWebTab wrote earlier.
 */
using System;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Fetch.WebControls;
using Salary.UIP;
using Salary.Common.Context;
using Salary.Common.Expression;
using Salary.Common.Time;
using Salary.DataAccess;
using Salary.Query;
using QuerySchema;

namespace Salary.Web.Common
{
    /// <summary>
    /// Code-behind that handles every command through Command. Each request rebuilds the tab strip
    /// and command area from the schema rather than keeping controls between calls.
    /// </summary>
    [Jordao.MasterPages.NotMasteredAttribute()]
	public class SingleEmpOperateFormBehind : WebViewBaseBehinder
	{
		/// <summary>
		/// Current employee. Zero means no employee is selected: SetEmp then shows an empty label
		/// and no tabs, and DrawAction offers only AddNew actions.
		/// </summary>
		private int EmpID = 0;
		/// <summary>
		/// Cache from a filter key ("Etype:Condition", or "null" when a row has neither) to whether
		/// the current employee matched that filter. DrawWebTab and DrawAction share it, so a
		/// filter used by both a tab and an action is queried only once per instance.
		/// </summary>
		private System.Collections.Hashtable ht = new System.Collections.Hashtable();
        /// <summary>
        /// Built in Command from the configuration files that exist. When it stays null, Command
        /// stops before any drawing, which is why the drawing methods can read it without checks.
        /// </summary>
        private SingleEmpOperationFormParametSchema schema;

        /// <summary>
        /// First SingleEmpOperateParameter row of the schema. DrawWebTab, DrawAction and Action
        /// reload it, and ActiveTab loads it only when it is still null.
        /// </summary>
        private SingleEmpOperationFormParametSchema.SingleEmpOperateParameterRow main;
        /// <summary>
        /// Operate item rows of main, in schema order. The index stored in helper["currentOpIndex"]
        /// points into this array, not into the list of visible tabs.
        /// </summary>
        private SingleEmpOperationFormParametSchema.OprateItemRow[] opItems;

        /// <summary>
		/// 行为入口控件名称
		/// </summary>
		public override string CallerName
		{
			get
			{
				return "SingleEmpOperatotForm";
			}
		}

        #region 命令

        /// <summary>
        /// Runs in a fixed order: resolve the files, build the schema, settle EmpID, then act on
        /// cmd. Every branch below depends on schema and EmpID already being set.
        /// </summary>
        protected override void Command()
        {
            base.Command();

            // The parameter is a comma-separated list of configuration names. For example, "a,b"
            // gives ["a","b"], and each name is then looked up as
            // SingleEmpOperationFormConfig\a.xml and SingleEmpOperationFormConfig\b.xml.
            string parameters = (string)helper["CommandParameter"];
            string[] files = parameters.Split(',');

            // Names whose XML file is missing are dropped. If none remain, schema stays null and
            // the method returns without doing anything.
            files = CheckFileExists(files);

            if (files.Length > 0)
            {
                schema = SingleEmpOperateForm.getSchema(files);
            }

            if (schema == null)
            {
                return;
            }

            // An ID already stored in helper takes precedence. Otherwise the ID is looked up from
            // the runtime info's employee query, and a non-null result is stored back in helper so
            // later commands skip this lookup.
            if (helper["EmpID"] != null)
            {
                this.EmpID = ((int)helper["EmpID"]);
            }
            else
            {
                RuntimeInfo info = (RuntimeInfo)helper["Info"];
                WebContext context = new WebContext(this.Page);
                string empidFromPostSql = info.QuickIDsSQL(Salary.Common.Field.DataTable.EmployeeFix, context, false);
                object EmpIdFromPost = context.ExecuteScalar(empidFromPostSql);
                if (EmpIdFromPost != null)
                {
                    helper["EmpID"] = EmpIdFromPost;
                    EmpID = (int)EmpIdFromPost;
                }
            }

            // An unknown command ends the method without output. Several commands set
            // helper["NavigateMode"], which UpdateOK and UpdateError read later.
            switch (cmd)
            {
                case "Init":
                    Init();
                    break;
                // Choosing an employee directly leaves navigation mode and hides the next and
                // previous buttons.
                case "ChangeEmp":
                    helper.HideControl("BtnNext");
                    helper.HideControl("BtnPre");
                    helper["NavigateMode"] = false;
                    ChangeEmp();
                    break;
                case "SetTab":
                SetTab();
                break;
                // Asks the client runtime module to reload. It then clears the stored tab and
                // index so DrawWebTab falls back to the first visible tab, and enters navigation
                // mode for the new employee.
                case "NewEmpAddes":
                    RefreshRuntimeModule();
                    helper["currentTab"] = "";
                    helper["currentOpIndex"] = null;
                    helper.ShowControl("BtnNext", "inline");
                    helper.ShowControl("BtnPre", "inline");
                    helper["NavigateMode"] = true;
                    ChangeEmp();
                    break;
                // Same as NewEmpAddes without the runtime module refresh. The cleared tab makes
                // the walk start from the first visible tab.
                case "SetToNavMode":
                    helper["currentTab"] = "";
                    helper["currentOpIndex"] = null;
                    helper.ShowControl("BtnNext", "inline");
                    helper.ShowControl("BtnPre", "inline");
                    helper["NavigateMode"] = true;
                    ChangeEmp();
                    break;
                // Only switches the mode and buttons. Nothing is redrawn.
                case "SetToNoNavMode":
                    helper.HideControl("BtnNext");
                    helper.HideControl("BtnPre");
                    helper["NavigateMode"] = false;
                    break;
                case "Action":
                    Action();
                    break;
                case "NextStep":
                    NextStep();
                    break;
                case "PreStep":
                    PreStep();
                    break;
                // In navigation mode a successful save moves straight to the next visible tab.
                // Otherwise it redraws tabs, actions and the employee label, then shows a
                // confirmation alert.
                case "UpdateOK":
                    if (helper["NavigateMode"] != null && (bool)helper["NavigateMode"])
                    {
                        NextStep();
                        return;
                    }
                    else
                    {
                        DrawWebTab();
                        DrawAction();
                        SetEmp();
                        helper.PutScript("alert('保存成功！')");
                    }
                    break;
                case "Refresh":
                    DrawWebTab();
                    DrawAction();
                    break;
                // In navigation mode an error shows the client Alert element and still advances.
                // Otherwise it redraws and lets the client change employee again.
                case "UpdateError":
                    if (helper["NavigateMode"] != null && (bool)helper["NavigateMode"]) {
                        helper.PutScript("Alert.style.display='inline';");
                        NextStep();
                        return;
                    }
                    DrawWebTab();
                    DrawAction();
                    helper.PutScript("showCanChangeEmp()");
                    break;

                default:
                    return;
            }
        }

        /// <summary>
        /// Shows the navigation buttons only when navigation mode was stored earlier, then draws
        /// the page for the current EmpID.
        /// </summary>
        private void Init()
        {
            if (helper["NavigateMode"] != null && (bool)helper["NavigateMode"])
            {
                helper.ShowControl("BtnNext", "inline");
                helper.ShowControl("BtnPre", "inline");
            }
            SetEmp();
        }

        /// <summary>
        /// param carries the new employee ID. A value that is not an integer becomes 0, which
        /// clears the selection.
        /// </summary>
        private void ChangeEmp()
        {
            if (!Fetch.Common.PowerTools.IsInteger(param))
            {
                param = "0";
            }
             EmpID = int.Parse(param);
            helper["EmpID"] = EmpID;

            this.SetEmp();
        }

        /// <summary>
        /// Builds the employee label as "name(type,department[,section])". For example, name "A",
        /// type "T", department "D" and an empty section give "A(T,D)". The name, type and
        /// department come from the first row of the base info query.
        /// </summary>
        private void SetEmp()
        {
            string EmpInfo = "";
            // Without an employee the stored tab is cleared, so a later DrawWebTab picks the first
            // visible tab again.
            if (EmpID == 0)
            {
                helper["currentTab"] = "";
            }
            else
            {
                WebContext context = new WebContext(this.Page);
                RuntimeInfo info = new RuntimeInfo(context);
                info.EmpID = EmpID;
                info.SecID = 0;
                info.DeptID = 0;
                info.DeptIDs = new int[0];
                QueryResult result = Salary.Query.QueryExecutor.BaseInfo(info, context);
                // A null result returns before the label, tabs or actions are touched.
                if (result == null) return;
                System.Data.DataSet ds = result.DataMatrix.DataSet;

                string empname = (string)ds.Tables[0].Rows[0][Salary.Common.Field.DataField.EmpName.FieldName];
                string deptname = (string)ds.Tables[0].Rows[0][Salary.Common.Field.DataField.DeptName.FieldName];
                // Section is read with "as", so a missing or non-string section gives null and is
                // left out of the label.
                string secname = ds.Tables[0].Rows[0][Salary.Common.Field.DataField.SecName.FieldName] as string;
                string etypename = (string)ds.Tables[0].Rows[0][Salary.Common.Field.DataField.EtypeName.FieldName];
                EmpInfo = empname + "(";
                EmpInfo += etypename + "," + deptname;
                if ((secname != null) && (secname != ""))
                {
                    EmpInfo += "," + secname;
                }
                EmpInfo += ")";
            }
            helper.PutInnerText("LblEmpInfo", EmpInfo);
            // Tabs and the active page need an employee. Actions are drawn in both cases because
            // AddNew must stay available.
            if (this.EmpID != 0)
            {
            this.DrawWebTab();
            this.ActiveTab();
            }
            this.DrawAction();
        }

        /// <summary>
        /// param is a tab title. The strip is redrawn only when the title changes, and the index is
        /// cleared so DrawWebTab re-derives it from the title.
        /// </summary>
        private void SetTab()
        {
            if (((string)helper["currentTab"]) != param)
            {
                helper["currentTab"] = param;
                helper["currentOpIndex"] = null;
                this.DrawWebTab();
            }
            this.ActiveTab();
        }

        /// <summary>
        /// Loads the page for the stored item index. It does nothing when no index is stored, for
        /// example when no tab was visible. The URL is placed inside a single-quoted script call.
        /// </summary>
        private void ActiveTab()
        {
            object o = helper["currentOpIndex"];
            if (o == null) return;
            int index = (int)o;
            if (main == null)
            {
                main = (SingleEmpOperationFormParametSchema.SingleEmpOperateParameterRow)schema.SingleEmpOperateParameter.Rows[0];
            }
            if (opItems == null)
            {
                opItems = main.GetOprateItemRows();
            }
            string url = GetOprateItemURL(opItems[index],EmpID);
            helper.PutScript("SetPage('" + url + "')");
        }

        private void DrawWebTab()
        {
            DrawWebTab(0);
        }

        /// <summary>
        /// nav is clamped to -1, 0 or 1: 1 moves one visible tab forward, -1 moves one back and 0
        /// keeps the selection. Only tabs whose filter matches the current employee are added.
        /// </summary>
        private void DrawWebTab(int nav)
        {
            if (nav > 1) nav = 1;
            if (nav < -1) nav = -1;
            WebContext context = new WebContext(this.Page);
            RuntimeInfo info = new RuntimeInfo(context);
            info.EmpID = EmpID;
            info.SecID = 0;
            info.DeptID = 0;
            info.DeptIDs = new int[0];

            WebTab tab = new WebTab();
            // Stays at 0 when no item is visible.
            tab.ActiveTab = 0;
            String activeTabName = "";
            // Title chosen before this redraw. It is compared against each visible item, so the
            // selection survives a redraw when that tab is still visible.
            string defTabName = (string)helper["currentTab"];
            main = (SingleEmpOperationFormParametSchema.SingleEmpOperateParameterRow)schema.SingleEmpOperateParameter.Rows[0];
            opItems = main.GetOprateItemRows();
            System.Collections.ArrayList tabItems = new System.Collections.ArrayList();
            for (int i = 0; i < opItems.Length; i++)
            {
                bool exists = true;
                string key = "";
                // The key joins Etype and Condition. For example, Etype "E1" with Condition "x>0"
                // gives "E1:x>0", and Etype alone gives "E1:".
                if (!opItems[i].IsEtypeNull())
                {
                    key = opItems[i].Etype + ":";
                }
                if (!opItems[i].IsConditionNull())
                {
                    key += opItems[i].Condition;
                }
                if (key == "")
                {
                    key = "null";
                }

                if (!ht.Contains(key))
                {
                    // Cloned so that one item's Etype and Condition do not carry into the next
                    // item's check or into info.
                    RuntimeInfo checkInfo = info.Clone();

                    if (!opItems[i].IsEtypeNull())
                    {
                        // The employee condition is narrowed to the item's employee types. The
                        // item's Condition is added as a further expression.
                        checkInfo.EC = checkInfo.EC.And(new Salary.Common.Etype.EtypeSelection(opItems[i].Etype).AllEtypes);
                    }
                    if (!opItems[i].IsConditionNull())
                    {
                        checkInfo.AddtionalCondition = new Salary.Common.Expression.Expression(opItems[i].Condition);
                    }
                    // Visible when the narrowed query returns at least one ID for this employee.
                    exists = checkInfo.QuickIDs(Salary.Common.Field.DataTable.EmployeeFix, context).Length > 0;
                    ht[key] = exists;
                }
                else
                {
                    exists = (bool)ht[key];
                }
                if (exists)
                {
                    WebTabItem item = new WebTabItem();
                    item.Text = opItems[i].Title;
                    item.Attributes["font-size"] = "x-small";
                    tab.Controls.Add(item);
                    item.Attributes["TabKey"] = opItems[i].Name;
                    item.Attributes["TabKeyIndex"] = i.ToString();
                    item.ClientScript = "SetTab('" + opItems[i].Title + "');return;";
                    // The first visible item becomes the default selection, so a missing or stale
                    // title still yields an active tab.
                    if (activeTabName == "")
                    {
                        activeTabName = opItems[i].Title;
                        helper["currentTab"] = activeTabName;
                        helper["currentOpIndex"] = i;
                        tab.ActiveTab = item.Index;
                    }
                    // An item whose title matches the stored title overrides the default. With
                    // duplicate titles, the last visible match wins.
                    if (defTabName == opItems[i].Title)
                    {
                        activeTabName = opItems[i].Title;
                        helper["currentTab"] = activeTabName;
                        helper["currentOpIndex"] = i;
                        tab.ActiveTab = item.Index;
                    }
                    // tabItems holds the visible items in the order they were added. Below it is
                    // indexed with tab.ActiveTab to read the title and original index.
                    tabItems.Add(item);
                }
            }
            // Moves forward only when another visible tab follows. For example, with three visible
            // tabs and the third active, nothing changes and ActiveTab reloads the same page.
            if (nav == 1)
            {
                if (tab.ActiveTab < tabItems.Count - 1)
                {
                    tab.ActiveTab = tab.ActiveTab + 1;
                    helper["currentTab"] = ((WebTabItem)tabItems[tab.ActiveTab]).Text;
                    helper["currentOpIndex"] = int.Parse(((WebTabItem)tabItems[tab.ActiveTab]).Attributes["TabKeyIndex"]);
                }
            }
            if (nav == -1)
            {
                if (tab.ActiveTab > 0)
                {
                    tab.ActiveTab = tab.ActiveTab - 1;
                    helper["currentTab"] = ((WebTabItem)tabItems[tab.ActiveTab]).Text;
                    helper["currentOpIndex"] = int.Parse(((WebTabItem)tabItems[tab.ActiveTab]).Attributes["TabKeyIndex"]);
                }
            }
            // The tab is given a fixed ID and placed in a new Page before helper.PutControl
            // receives it.
            tab.ID = "Webtab2";
            Page p = new Page();
            p.Controls.Add(tab);
            helper.PutControl(tab);
        }

        /// <summary>
        /// Builds the command area: single buttons, grouped buttons and a dropdown of commands.
        /// Each action is shown only when its Etype and Condition match the current employee, using
        /// the same cache as the tabs.
        /// </summary>
        private void DrawAction()
        {
            WebContext context = new WebContext(this.Page);
            RuntimeInfo info = new RuntimeInfo(context);
            info.EmpID = EmpID;
            info.SecID = 0;
            info.DeptID = 0;
            info.DeptIDs = new int[0];
            main = (SingleEmpOperationFormParametSchema.SingleEmpOperateParameterRow)schema.SingleEmpOperateParameter.Rows[0];
            SingleEmpOperationFormParametSchema.ActionRow[] actions = main.GetActionRows();
            HtmlGenericControl buttons = new HtmlGenericControl("span");
            buttons.ID = "Buttons";
            HtmlGenericControl buttonGroups = new HtmlGenericControl("span");
            buttonGroups.ID = "ButtonGroups";

            DropDownList ddl = new DropDownList();
            ddl.ID = "DDLCommands";
            // Placeholder entry with an empty value. The dropdown is output only when at least one
            // real action is added after it.
            ListItem defitem = new ListItem("选择要进行的操作...", "");
            ddl.Items.Add(defitem);
            
            System.Collections.Hashtable groups = new System.Collections.Hashtable();
            System.Collections.ArrayList groupIndex = new System.Collections.ArrayList();

            for (int i = 0; i < actions.Length; i++)
            {
                
                bool exists = true;
                string key = "";
                if (!actions[i].IsEtypeNull())
                {
                    key = actions[i].Etype + ":";
                }
                if (!actions[i].IsConditionNull())
                {
                    key += actions[i].Condition;
                }
                if (key == "")
                {
                    key = "null";
                }
                // Without an employee only AddNew actions are shown. The ht cache is neither read
                // nor written here, because no employee query could match.
                if (EmpID == 0)
                {
                    if (actions[i].Mode == "AddNew")
                    {
                        exists = true;
                    }
                    else
                    {
                        exists = false;
                    }
                }
                else if (!ht.Contains(key))
                {
                    RuntimeInfo checkInfo = info.Clone();
                    if (!actions[i].IsEtypeNull())
                    {
                        checkInfo.EC = checkInfo.EC.And(new Salary.Common.Etype.EtypeSelection(actions[i].Etype).AllEtypes);
                    }
                    if (!actions[i].IsConditionNull())
                    {
                        checkInfo.AddtionalCondition = new Salary.Common.Expression.Expression(actions[i].Condition);
                    }

                    exists = checkInfo.QuickIDs(Salary.Common.Field.DataTable.EmployeeFix, context).Length > 0;
                    ht[key] = exists;
                }
                else
                {
                    exists = (bool)ht[key];
                }

                // Every action posts the Action command with its name. Action then looks the name
                // up again to build the client script.
                string cmd = "__myAjax.Command('Action','" + actions[i].Name + "','');";
                if (exists)
                {
                    // DisplayMode selects the container: Button, ButtonList or ButtonGroup. An
                    // action with any other value is not shown.
                    if (actions[i].DisplayMode == "Button")
                    {
                        HtmlInputButton button = new HtmlInputButton("button");
                        button.Attributes["onclick"] = cmd;
                        button.Value = actions[i].Title;
                        buttons.Controls.Add(button);
                    }
                    if (actions[i].DisplayMode == "ButtonList")
                    {
                        ListItem item = new ListItem(actions[i].Title, actions[i].Name);
                        ddl.Items.Add(item);
                    }
                    if (actions[i].DisplayMode == "ButtonGroup")
                    {
                        // ButtonGroup titles have the form "Group:Label" and must contain a colon.
                        // groupIndex records group names in first-seen order because the Hashtable
                        // does not keep order.
                        string[] g = actions[i].Title.Split(":".ToCharArray());
                        System.Collections.ArrayList group;
                        if (groups[g[0]] == null)
                        {
                            group = new System.Collections.ArrayList();
                            groups[g[0]] = group;
                            groupIndex.Add(g[0]);
                        }
                        else
                        {
                            group = (System.Collections.ArrayList)groups[g[0]];
                        }
                        group.Add(actions[i]);
                    }
                }
            }
            // A group with one member becomes a plain button labelled with the text after the
            // colon. Larger groups become a hidden div of buttons plus a toggle button that calls
            // ShowGroup with the div ID and member count.
            for (int i = 0; i < groupIndex.Count; i++)
            {
                string gname = (string)groupIndex[i];
                System.Collections.ArrayList g = (System.Collections.ArrayList)groups[gname];
                if (g.Count == 1)
                {
                    SingleEmpOperationFormParametSchema.ActionRow actionrow = (SingleEmpOperationFormParametSchema.ActionRow)g[0];
                    string clientScript="__myAjax.Command('Action','" + actionrow.Name +"','');";
                    string[] title = actionrow.Title.Split(":".ToCharArray());
                    HtmlInputButton button = new HtmlInputButton("button");
                    button.Attributes["onclick"] = clientScript;
                    button.Value = title[1];
                    buttonGroups.Controls.Add(button);
                }
                if (g.Count > 1)
                {
                    HtmlGenericControl buttonGroup = new HtmlGenericControl("div");
                    buttonGroup.Style["display"] = "none";
                    buttonGroup.ID = "Div_" + gname;
                    for (int j = 0; j < g.Count; j++)
                    {
                        SingleEmpOperationFormParametSchema.ActionRow action = (SingleEmpOperationFormParametSchema.ActionRow)g[j];
                        // Buttons inside a group call __myAjax through window.parent, unlike the
                        // other buttons, which call it directly.
                        string cmdScript = "window.parent.__myAjax.Command('Action','" + action.Name + "','');";
                        string[] title=action.Title.Split(":".ToCharArray());
                        HtmlInputButton btn = new HtmlInputButton("button");
                        btn.Style["width"] = "160px";
                        btn.Style["text-align"] = "left";
                        btn.Attributes["onclick"] = cmdScript;
                        btn.Value = title[1];
                        buttonGroup.Controls.Add(btn);
                    }
                    HtmlInputButton bgtn = new HtmlInputButton("button");
                    bgtn.Attributes["onclick"] = "ShowGroup('Div_" + gname + "'," + g.Count + ")";
                    bgtn.Value = gname;
                    buttonGroups.Controls.Add(bgtn);
                    buttonGroups.Controls.Add(buttonGroup);
                }
            }
            // Output order is grouped buttons, single buttons, then the dropdown with its execute
            // button.
            HtmlGenericControl CommandsSpan = new HtmlGenericControl("span");
            CommandsSpan.ID = "CommandsSpan";
            CommandsSpan.Controls.Add(buttonGroups);
            CommandsSpan.Controls.Add(buttons);
            if (ddl.Items.Count > 1)
            {
                CommandsSpan.Controls.Add(ddl);
                HtmlInputButton btnDDL = new HtmlInputButton("button");
                // The execute button sends whatever action name is selected in DDLCommands on the
                // client. The placeholder sends an empty name, which Action ignores.
                btnDDL.Attributes["onclick"] = "__myAjax.Command('Action',DDLCommands.value,'')";
                btnDDL.Value = "执行";
                CommandsSpan.Controls.Add(btnDDL);
            }
            helper.PutControl(CommandsSpan);
        }

        #endregion

        #region 窗口控制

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

        }
		#endregion

        #region 公共方法

        /// <summary>
        /// Maps an operate item to the page URL that ActiveTab loads, chosen by Type. Unknown types
        /// return an empty string.
        /// </summary>
        private string GetOprateItemURL(
            SingleEmpOperationFormParametSchema.OprateItemRow item, int empid)
        {
            if (item.Type == "Query")
            {
                return GetQueryItemURL(item,empid);
            }
            if (item.Type == "SingleForm")
            {

                return GetSingleFormItemURL(item, empid);
            }
            if (item.Type == "ExtInfoEdit")
            {
                return GetExtInfoEditItemURL(item, empid);
            }
            if (item.Type == "SingleExtInfoEdit")
            {
                return GetSingleExtInfoEditItemURL(item, empid);
            }
            // ItemKey is a path relative to the application. For example, "/X/Y.aspx" with empid 5
            // and application path "/app" gives "/app/X/Y.aspx?empid=5&notmastered=yes". An
            // existing query string gets "&empid=5" instead.
            if (item.Type == "URL")
            {
                string i = item.ItemKey;
                if(i.IndexOf("?") < 0)
                {
                    i = i + "?empid=" + empid;
                }
                else
                {
                    i = i + "&empid=" + empid;
                }
                if (i.IndexOf("notmastered") < 0)
                {
                    i = i + "&notmastered=yes";
                }
                return base.Request.ApplicationPath.TrimEnd('/') + i;
            }
            return "";
        }

        /// <summary>
        /// ItemKey is a comma-separated list. GUID entries load stored queries. Other entries of
        /// the form "table:director:rowCount" build a query over every field of that extension
        /// table, and entries with any other number of parts are skipped.
        /// </summary>
        private string GetQueryItemURL(
            SingleEmpOperationFormParametSchema.OprateItemRow item, int empid)
        {
            WebContext context = new WebContext(this.Page);
            RuntimeInfo newInfo = new RuntimeInfo();
            RuntimeInfo oldInfo = new RuntimeInfo(context);
            // Only scope and time are taken from the current runtime info. The employee is set
            // explicitly, so the query covers just this employee.
            newInfo.Scope = oldInfo.Scope;
            newInfo.Time = oldInfo.Time;
            newInfo.EmpID = empid;
            QueryExecutor executor = null;

            string[] queryNames = item.ItemKey.Split(",".ToCharArray());
            for (int i = 0; i < queryNames.Length; i++)
            {
                if (Fetch.Common.PowerTools.IsGuidString(queryNames[i]))
                {
                    Salary.Query.Query query = Salary.Query.DataAccess.QueryDataAccess.SearchById(new Guid(queryNames[i]), context);
                    Salary.Common.Time.TimeScope.TimeUnit ptUnit = Salary.Common.Time.TimeScope.TimeUnit.Month;
                    // The first usable entry creates the executor, and later entries are added to
                    // it, so all parts of the list end up in one result.
                    if (executor == null)
                    {
                        executor = new QueryExecutor(query, context, newInfo, ptUnit);
                    }
                    else
                    {
                        executor.AddQuery(query, context);
                    }
                }
                else
                {
                    string[] querystr = queryNames[i].Split(":".ToCharArray());
                    if (querystr.Length == 3)
                    {
                        Salary.DataConfig.Field.ExtTable table = new Salary.DataConfig.Field.ExtTable(querystr[0], context);
                        QueryInstance instance = new QueryInstance();
                        instance.QueryName = querystr[0];
                        instance.ExtTable = table.TableName;
                        for (int j = 0; j < table.Fields.Count; j++)
                        {
                            QueryItem qitem = new QueryItem();
                            qitem.Expression = new Salary.Common.Expression.Expression("ext." + table.Fields[j].Name);
                            qitem.EnumID = table.Fields[j].EnumID;
                            qitem.Enum = table.Fields[j].Enum;
                            qitem.Title = table.Fields[j].Desc;
                            instance.Items.AddItem(qitem);
                        }
                        instance.ExtTableDirector = querystr[1];
                        // A row count that is not an integer becomes 0.
                        if(Fetch.Common.PowerTools.IsInteger(querystr[2]))
                        {
                            instance.ExtTableRowCount = int.Parse(querystr[2]);
                        }
                        else
                        {
                            instance.ExtTableRowCount = 0;
                        }
                        if (executor == null)
                        {
                            executor = new QueryExecutor(instance, 
                                table.TableName,
                                new Salary.Common.Etype.EtypeSelection("*0"),
                                newInfo);
                        }
                        else
                        {
                            executor.AddQueryInstance(instance, context,table.TableName,
                                new Salary.Common.Etype.EtypeSelection("*0"), newInfo);
                        }
                    }
                }
            }
            // With no usable entry the URL is empty, so the page is loaded with an empty address.
            if (executor == null)
            {
                return "";
            }
            else
            {
                // The executor is kept in Session under "QueryObject" plus a new GUID, and only
                // that GUID travels in the URL to the result page.
                Guid resultCode = Guid.NewGuid();
                Session["QueryObject" + resultCode.ToString()] = executor;
                string url = "../Query/DefaultFormat.aspx?resultid=" + resultCode.ToString() + "&notmastered=yes";
                return url;
            }
        }

        /// <summary>
        /// Builds a single form edit URL: ItemKey is the form ID and Paramete is appended as extra
        /// query text.
        /// </summary>
        private string GetSingleFormItemURL(
            SingleEmpOperationFormParametSchema.OprateItemRow item, int empid)
        {
            string i = "../DataModi/SingleEmpEditForm.aspx?notmastered=yes&mode=SingleForm&empid=" + empid
                + "&formid=" + item.ItemKey + "&" + item.Paramete;
            return i;
        }

        /// <summary>
        /// Same edit page in ExtInfo mode, with ItemKey passed as the property.
        /// </summary>
        private string GetExtInfoEditItemURL(
            SingleEmpOperationFormParametSchema.OprateItemRow item, int empid)
        {
            string i = "../DataModi/SingleEmpEditForm.aspx?notmastered=yes&mode=ExtInfo&empid=" + empid
                + "&property=" + item.ItemKey + "&" + item.Paramete;
            return i;
        }

        /// <summary>
        /// Same edit page in ExtInfoAdd mode, with ItemKey passed as the property.
        /// </summary>
        private string GetSingleExtInfoEditItemURL(
            SingleEmpOperationFormParametSchema.OprateItemRow item, int empid)
        {
            string i = "../DataModi/SingleEmpEditForm.aspx?notmastered=yes&mode=ExtInfoAdd&empid=" + empid
                + "&property=" + item.ItemKey + "&" + item.Paramete;
            return i;
        }

        /// <summary>
        /// Finds the first action whose Name equals param and sends its client script. An unknown
        /// or empty name produces no output.
        /// </summary>
        private void Action()
        {
            main = (SingleEmpOperationFormParametSchema.SingleEmpOperateParameterRow)schema.SingleEmpOperateParameter.Rows[0];
            SingleEmpOperationFormParametSchema.ActionRow[] actions = main.GetActionRows();
            SingleEmpOperationFormParametSchema.ActionRow action = null;
            for (int i = 0; i < actions.Length; i++)
            {
                if (actions[i].Name == param)
                {
                    action = actions[i];
                    break;
                }
            }
            if (action == null) return;
            string script = GetActionCommand(action);
            helper.PutScript(script);
            return;
        }

        /// <summary>
        /// Builds the client call for an action. Its URL is prefixed with the application path and
        /// gets empid and notmastered appended. For example, URL "/a.aspx?x=1" with EmpID 7 and
        /// root path "/" gives "/a.aspx?x=1&amp;empid=7&amp;notmastered=yes".
        /// </summary>
        private string GetActionCommand(
            SingleEmpOperationFormParametSchema.ActionRow action)
        {
            string url;
            if (action.URL.IndexOf("?") > 0)
            {
                url = this.Page.Request.ApplicationPath.TrimEnd('/') + action.URL + "&empid=" + this.EmpID + "&notmastered=yes";
            }
            else
            {
                url = this.Page.Request.ApplicationPath.TrimEnd('/') + action.URL + "?empid=" + this.EmpID + "&notmastered=yes";
            }
            string paramete = "";
            string actionScript = "";
            // A null Paramete is sent as an empty string to the client function.
            if (!action.IsParameteNull())
            {
                paramete = action.Paramete;
            }

            // Mode selects the client function: Silence, Pop, NewWindow or AddNew. Any other mode
            // returns an empty script.
            if (action.Mode == "Silence")
            {
                actionScript = "silenceAction('" + url + "')";
            }
            if (action.Mode == "Pop")
            {
                actionScript = "modalAction('" + url + "','" + paramete + "')";
            }
            if (action.Mode == "NewWindow")
            {
                actionScript = "newWindowAction('" + url + "','" + paramete + "')";
            }
            if (action.Mode == "AddNew")
            {
                actionScript = "modalAddNew('" + url + "','" + paramete + "')";
            }
            return actionScript;
        }

        /// <summary>
        /// Redraws with the selection moved one visible tab forward, then loads that tab's page.
        /// </summary>
        private void NextStep()
        {
            DrawWebTab(1);
            ActiveTab();
        }

        /// <summary>
        /// Redraws with the selection moved one visible tab back, then loads that tab's page.
        /// </summary>
        private void PreStep()
        {
            DrawWebTab(-1);
            ActiveTab();
        }

        /// <summary>
        /// Sends a Refresh command to the client runtime info module, with a loading message.
        /// </summary>
        private void RefreshRuntimeModule()
        {
            helper.PutScript("__RuntimeInfoModule_myAjax.Command('Refresh','','正在加载数据，请等待...');");
        }

        /// <summary>
        /// Keeps, in their original order, the names whose resource file
        /// SingleEmpOperationFormConfig\&lt;name&gt;.xml exists. An empty result leaves Command
        /// without a schema.
        /// </summary>
        private string[] CheckFileExists(string[] files)
        {
            System.Collections.ArrayList exists = new System.Collections.ArrayList();
            foreach (string file in files)
            {
                string filename = Salary.SystemFramework.ApplicationConfiguration.GetResourceFileName(
                    "SingleEmpOperationFormConfig\\" + file + ".xml"
                    );

                if (System.IO.File.Exists(filename))
                {
                    exists.Add(file);
                }
            }
            string[] file2 = new string[exists.Count];
            for (int i = 0; i < exists.Count; i++)
            {
                file2[i]=(string)exists[i];
            }
            return file2;
        }

        #endregion

    }
}
