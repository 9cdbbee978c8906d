/*
 * Builds a field-selection panel whose radio buttons, title and listbar are set from the query
 * string. Page_Load, attached in OnInit, requires a login. IsMachine then picks a path: when it is
 * "1", AccountType decides which department and employee buttons are shown; otherwise the
 * comma-separated FieldStyle codes decide which buttons start checked. On the first request it
 * also sets defaults and the title, adds the listbar through InitFieldTree, and binds client
 * onclick handlers.
 */
using System;
using Infragistics.WebUI.UltraWebListbar;
using System.Data;
using Salary.DataModi;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Salary.Web.Common.Etype.WebControl;

namespace Salary.Web.Common.Field
{
    public class FieldSelect2 : System.Web.UI.UserControl
    {
        #region 声明

        protected HtmlGenericControl ifr_DivParent;
        protected RadioButton RbAll;
        protected RadioButton RbDepartmentFix;
        protected RadioButton RbDepartmentUnFix;
        protected RadioButton RbSection;
        protected RadioButton RbEmployeeFix;
        protected RadioButton RbEmployeeUnFix;
        protected RadioButton RbFieldDesc;
        protected RadioButton RbFieldStyle;
        protected RadioButton RbField;
        protected Panel PnlView;
        protected HtmlInputHidden SelectedField;
        protected HtmlInputHidden SelectedFieldDesc;
        protected Panel Panel1;
        protected Label LblTitle;
        protected Fetch.WebControls.ImageButton BtnClose;
        protected Panel PnlFieldSelect;

        #endregion

        //数据访问对象，用于打开连接与查询
        private FetchWebControl fetchwebcontrol = new FetchWebControl();
        //定义初始化树型结构
        private void InitFieldTree()
        {
            // The listbar is created in code, and InitFieldTree is called only on the first
            // request, so the listbar is added to PnlView only then.
            UltraWebListbar ulwlb = new UltraWebListbar();
            ulwlb.Font.Size = 9;
            ulwlb.GroupSettings.ItemTextStyle.Font.Size = 9;
            ulwlb.ID = "FieldTree";
            // The tag joins WorkType and ClassID with a bar, so WorkType 3 and ClassID 7 give
            // "3|7"; a missing value becomes an empty string and gives "3|".
            ulwlb.WebControlTag = Request["WorkType"] + "|" + Request["ClassID"];
            ulwlb.ExpandEffect = ListbarExpandEffect.SlideDown;

            PnlView.Controls.Add(ulwlb);
            //根节点取项目类别级数据
            fetchwebcontrol.ConnectionOpen(this.Page, Session);
            // WorkType must parse as an integer, or int.Parse throws before the query runs; the
            // query looks for the top-level class row, ClassID 0, of that work type.
            DataSet ds = fetchwebcontrol.GetDataSet("Select Level From S_FieldClassify where TypeClassID=" + int.Parse(Request["WorkType"]) + " and ClassID=0");
            // The root text depends on whether that row exists: no rows gives the "all classes"
            // label, and one or more gives the plain class label.
            if (ds.Tables[0].Rows.Count == 0)
                ulwlb.RootGroupSettings.Text = "全部项目类";
            else
                ulwlb.RootGroupSettings.Text = "项目类";//如果有级数，即有顶级节点则显示 项目类
        }

        //执行页面加载，
        protected void Page_Load(object sender, EventArgs e)
        {
            // Everything below runs only for a logged-in user.
            if (Salary.Web.SysRights.HasLogin(this.Page))
            {
                try
                {
                    if (Request["IsMachine"] == "1")
                    {
                        // AccountType 0, 2 or 10 shows all four department and employee buttons; 1
                        // shows only the employee pair; 3, 11 or 33 shows only the department
                        // pair; any other value, including a missing one, hides all four.
                        if (Request["AccountType"] == "0" || Request["AccountType"] == "2" || Request["AccountType"] == "10")
                        {
                            RbEmployeeFix.Visible = true;
                            RbEmployeeUnFix.Visible = true;
                            RbDepartmentFix.Visible = true;
                            RbDepartmentUnFix.Visible = true;
                        }
                        else if (Request["AccountType"] == "1")
                        {
                            RbDepartmentFix.Visible = false;
                            RbDepartmentUnFix.Visible = false;
                            RbEmployeeFix.Visible = true;
                            RbEmployeeUnFix.Visible = true;
                        }
                        else if (Request["AccountType"] == "3" || Request["AccountType"] == "11" || Request["AccountType"] == "33")
                        {
                            RbDepartmentFix.Visible = true;
                            RbDepartmentUnFix.Visible = true;
                            RbEmployeeFix.Visible = false;
                            RbEmployeeUnFix.Visible = false;
                        }
                        else   //其他
                        {
                            RbEmployeeFix.Visible = false;
                            RbEmployeeUnFix.Visible = false;
                            RbDepartmentFix.Visible = false;
                            RbDepartmentUnFix.Visible = false;
                        }

                        RbAll.Checked = false;
                        RbField.Checked = false;



                        // On this path the field button ends up checked and Panel1 is hidden.
                        RbField.Checked=true;
                        Panel1.Visible=false;
                    }
                    else
                    {
                        // FieldStyle "0" checks RbAll and clears the five other style buttons.
                        if (Request["FieldStyle"] == "0")
                        {
                            RbAll.Checked = true;
                            RbEmployeeFix.Checked = false;
                            RbEmployeeUnFix.Checked = false;
                            RbDepartmentFix.Checked = false;
                            RbDepartmentUnFix.Checked = false;
                            RbSection.Checked = false;
                        }
                        else
                        {
                            // FieldStyle must be present on this path, because a missing value
                            // makes Split throw. Each known code checks one button and unknown
                            // codes are skipped, so "4,1E" checks RbEmployeeFix and
                            // RbDepartmentFix.
                            string[] strFieldStyle = Request["FieldStyle"].Split(',');
                            for (int i = 0; i < strFieldStyle.Length; i++)
                            {
                                switch (strFieldStyle[i])
                                {
                                    case "1":
                                        RbAll.Checked = true;
                                        break;
                                    case "4":
                                        RbEmployeeFix.Checked = true;
                                        break;
                                    case "5":
                                        RbEmployeeUnFix.Checked = true;
                                        break;
                                    case "1E":
                                        RbDepartmentFix.Checked = true;
                                        break;
                                    case "1X":
                                        RbDepartmentUnFix.Checked = true;
                                        break;
                                    case "21":
                                        RbSection.Checked = true;
                                        break;
                                }
                            }
                        }
                    }

                    // These defaults run after the branches above, so on a first request RbField
                    // and RbFieldDesc end up checked whatever FieldStyle set.
                    if (!Page.IsPostBack)
                    {
                        RbField.Checked = true;
                        RbFieldDesc.Checked = true;                   
                        // WorkName is HTML-encoded before it is placed in the label text.
                        LblTitle.Text = "字段选择(按:'" + Server.HtmlEncode(this.Request["WorkName"]) + "'工作类型显示字段)";
                        BtnClose.ClientSideOption.IsButton 
                            = true;
                        // Clicking the close button calls Hide on an object reached through two
                        // parent frames.
                        BtnClose.ClientSideOption.ClientOnClick = "window.parent.parent.parent_Field_field.Hide()";

                        InitFieldTree();
                        // Each handler calls a client function by name, so renaming a function in
                        // the client script means renaming it here too.
                        RbAll.Attributes.Add("onclick", "return all_onclick()");
                        RbDepartmentFix.Attributes.Add("onclick", "return e2_onclick()");
                        RbSection.Attributes.Add("onclick", "return Section_onclick()");
                        RbEmployeeFix.Attributes.Add("onclick", "return e1_onclick()");
                        RbDepartmentUnFix.Attributes.Add("onclick", "return d2_onclick()");
                        RbEmployeeUnFix.Attributes.Add("onclick", "return e22_onclick()");
                        RbField.Attributes.Add("onclick", "return field_onclick()");
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        protected override void OnInit(EventArgs e)
        {
            // Page_Load is attached here so that it is registered before the Load event fires.
            this.Load += new EventHandler(this.Page_Load);
            base.OnInit(e);
        }
    }
}
