/*
 * Lets a user choose which departments carry one subsidy type, read from Session["BTType"] and
 * named through enum 55. The first request reads every department row from the tree and puts each
 * one into exactly one of three lists of "id:name" strings, chosen by the department's 机关补贴种类
 * value: equal to the type (set), 0 (not set), or any other value. The lists are saved in
 * ViewState and read back on every request. Button1 moves the selected department from the other
 * or not-set list into the set list and writes the type to it. Button2 moves it back to not-set
 * and writes 0. A search box selects a matching entry by name or id.
 */
namespace Salary.Web.Special.LANLEFEN
{
    using System;
    using System.Data;
    using System.Web;
    using System.Collections;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using Fetch.Common;
    using Fetch.WebControls;
    using Salary.DataAccess;
    using Salary.Common.Enum;
    using Salary.Common.Etype;
    using Salary.Common.Time;
    using Salary.Rule.Parameter;
    using Fetch.DatabaseAccess;

    public class XZBTDeptEditForm : System.Web.UI.Page,ICommandCaller
    {
        protected System.Web.UI.WebControls.Button Button1;
        protected System.Web.UI.WebControls.Button Button2;
        protected Department Depts;
        protected System.Web.UI.WebControls.ListBox lbAllDepts;

        protected System.Web.UI.WebControls.ListBox lbDepts;
        protected System.Web.UI.WebControls.Label lbcout1;
        protected System.Web.UI.WebControls.Label lbcout2;
        protected System.Web.UI.WebControls.Label lbname;
        protected System.Data.DataTable table;
        protected Salary.Common.Enum.Enum _enum;
        protected ArrayList alldeptlist;
        protected System.Web.UI.WebControls.ListBox lbNosetDepts;
        protected ArrayList deptlist;
        protected System.Web.UI.WebControls.Label lbcout3;
        protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation2;
        protected Fetch.WebControls.ToolBarSeparation Toolbarseparation1;
        protected Fetch.WebControls.ImageTextButton BtnReturn;
        protected System.Web.UI.WebControls.TextBox tbDeptNameOrID;
        protected System.Web.UI.WebControls.DropDownList ddlistNameAndID;
        protected System.Web.UI.WebControls.Button BtnSearch;
        protected ArrayList nosetdeptlist;

        private void Page_Load(object sender, System.EventArgs e)
        {
            // 在此处放置用户代码以初始化页面
            BtnReturn.Click+=new EventHandler( BtnReturn_Click);
            if(!IsPostBack)
            {
                Salary.Common.Context.WebContext context=new Salary.Common.Context.WebContext(this);
                DeptTree dtree=new DeptTree(context);
                //补贴类型
                int bt=int.Parse(Session["BTType"].ToString());
                _enum=EnumDataAccess.GetEnumByID(55,context);
                //显示补贴种类名称
                for(int i=0;i<_enum.Count;i++){
                    if(int.Parse(_enum[i].ID)==bt){
                        lbname.Text=_enum[i].Name;
                    }
                }

                ArrayList retlist=new ArrayList();
                ArrayList retlist2=new ArrayList();
                ArrayList retlist3=new ArrayList();
                for(int j=0;j<dtree.Table.Rows.Count;j++)
                {
                    //部门id
                    int deptid=int.Parse(dtree.Table.Rows[j].ItemArray[0].ToString());
                    //部门名称
                    string deptname=dtree.Table.Rows[j].ItemArray[1].ToString();
                    Department d=new Department(deptid);
                    d.SetEnv(context,new TimeScope(context));
                    //id：部门名称
                    String outstr="";
                    outstr=deptid+":"+deptname;
                    //部门补贴信息
                    int dept_bt=int.Parse(d["机关补贴种类"].ToString());
                    if(deptname=="---"){continue;}
                    //已设置部门
                    if(dept_bt==bt){
                        retlist2.Add(outstr);
                    }
                    if(dept_bt==0){
                        retlist3.Add(outstr);
                    }
                    //与当前补贴类型不符合的部门，要选择的ID和部门名称
                    if((dept_bt!=bt)&&(dept_bt!=0)){
                        retlist.Add(outstr);
                    }
                }
                alldeptlist=retlist;
                deptlist=retlist2;
                nosetdeptlist=retlist3;
                lbcout1.Text=alldeptlist.Count.ToString();
                lbcout2.Text=deptlist.Count.ToString();
                lbcout3.Text=nosetdeptlist.Count.ToString();
                // Sorting with a null comparer uses the default string order on the whole
                // "id:name" text. So "10:x" sorts before "9:y" because '1' comes before '9'.
                alldeptlist.Sort(0,alldeptlist.Count,null);
                lbAllDepts.DataSource=alldeptlist;
                lbAllDepts.DataBind();
                deptlist.Sort(0,deptlist.Count,null);
                lbDepts.DataSource=deptlist;
                lbDepts.DataBind();
                nosetdeptlist.Sort(0,nosetdeptlist.Count,null);
                lbNosetDepts.DataSource=nosetdeptlist;
                lbNosetDepts.DataBind();
                // The type is kept in ViewState so the buttons use the value from the first load,
                // not whatever Session holds later.
                ViewState["BTtype"]=bt;
                ViewState["AllDepts"]=alldeptlist;
                ViewState["Depts"]=deptlist;
                ViewState["NoSetDepts"]=nosetdeptlist;

            }
            // This runs on every request, the first one included. The handlers below change these
            // lists in place with Add and Remove rather than storing them into ViewState again.
            alldeptlist=(ArrayList)ViewState["AllDepts"];
            deptlist=(ArrayList)ViewState["Depts"];
            nosetdeptlist=(ArrayList)ViewState["NoSetDepts"];
        }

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
            this.lbAllDepts.SelectedIndexChanged += new System.EventHandler(this.lbAllDepts_SelectedIndexChanged);
            this.lbNosetDepts.SelectedIndexChanged+=new EventHandler(this.lbNosetDepts_SelectedIndexChanged);
            this.lbDepts.SelectedIndexChanged+=new EventHandler(this.lbDepts_SelectedIndexChanged);
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
            this.Button2.Click += new System.EventHandler(this.Button2_Click);
            this.BtnSearch.Click+=new EventHandler(BtnSearch_Click);
            this.Load += new System.EventHandler(this.Page_Load);
        }

        private void Button1_Click(object sender, System.EventArgs e)
        {
            // It returns when neither source list has a selection. If both were selected, the
            // other-type list would be used first.
            if(lbAllDepts.SelectedIndex==-1 &&lbNosetDepts.SelectedIndex==-1) {return;}
            Salary.Common.Context.WebContext context=new Salary.Common.Context.WebContext(this);

            int id=0;
            string t="";
            if(lbAllDepts.SelectedIndex>-1){
                t=lbAllDepts.SelectedItem.Text;
                alldeptlist.Remove(t);
                lbcout1.Text=alldeptlist.Count.ToString();
                lbAllDepts.DataSource=alldeptlist;
                lbAllDepts.DataBind();
            }else if(lbNosetDepts.SelectedIndex>-1){
                t=lbNosetDepts.SelectedItem.Text;
                nosetdeptlist.Remove(t);
                lbcout3.Text=nosetdeptlist.Count.ToString();
                lbNosetDepts.DataSource=nosetdeptlist;
                lbNosetDepts.DataBind();
            }
            // The moved entry is added at the end of the set list. That list is not sorted again
            // until a fresh first load.
            deptlist.Add(t);
            lbcout2.Text=deptlist.Count.ToString();
            lbDepts.DataSource=deptlist;
            lbDepts.DataBind();


            ////把单项补贴类型中的机关补贴类型放到部门信息中
            string[] str=t.Split(new Char[]{':'});
            id=int.Parse(str[0]);
            string tt=str[1];
            Department dp=new Department(id);
            // The department is bound to an Update, and its change runs nested inside it: update
            // begins, department begins, the department ends, then update ends.
            Update update=new Update(context,new EtypeSelection("*0").AllEtypes);
            dp.SetEnv(this,update,new TimeScope(context));
            int bttype=(int)ViewState["BTtype"];
            update.BeginUpdate();
            dp.BeginUpdate();
            dp["机关补贴种类"]=bttype;
            dp.EndUpdate();
            update.EndUpdate();

        }

        private void Button2_Click(object sender, System.EventArgs e)
        {
            // Past this guard, lbDepts always has a selection, so the check below always passes.
            if(lbDepts.SelectedIndex==-1) { return; }
            int id=0;
            string t="";
            if(lbDepts.SelectedIndex>-1){
                t=lbDepts.SelectedItem.Text;
            }
            deptlist.Remove(t);
            lbcout2.Text=deptlist.Count.ToString();
            lbDepts.DataSource=deptlist;
            lbDepts.DataBind();
            nosetdeptlist.Add(t);
            lbcout3.Text=nosetdeptlist.Count.ToString();
            lbNosetDepts.DataSource=nosetdeptlist;
            lbNosetDepts.DataBind();


            ////把部门信息中机关补贴类型变为0，表示不是任何类型
            string[] str=t.Split(new Char[]{':'});
            id=int.Parse(str[0]);
            string tt=str[1];
            Salary.Common.Context.WebContext context=new Salary.Common.Context.WebContext(this);
            Department dp=new Department(id);
            Update update=new Update(context,new EtypeSelection("*0").AllEtypes);
            dp.SetEnv(this,update,new TimeScope(context));
            // Writing 0 makes the department fall into the not-set list on the next fresh load,
            // which matches where it is moved on screen now.
            int bttype=0;
            update.BeginUpdate();
            dp.BeginUpdate();
            dp["机关补贴种类"]=bttype;
            dp.EndUpdate();
            update.EndUpdate();
        }

        /// <summary>
        /// The ICommandCaller members return fixed values: no description, self-call style, id 0
        /// and no info container. The page is passed as the caller to SetEnv in both buttons.
        /// </summary>
        public string CallerDescription
        {
            get { return ""; }
        }
        public ICommandCallerStyle CallerStyle
        {
            get { return ICommandCallerStyle.SelfCall; }
        }
        public int CallerID
        {
            get { return 0;}
        }

        public System.Xml.XmlElement ExeInfoContainer
        {
            get { return null;}
        }

        private void BtnReturn_Click(object sender,System.EventArgs e)
        {
            Response.Redirect("XZBTEditForm.aspx");
        }

        private void BtnSearch_Click(object sender,System.EventArgs e)
        {

            // "DeptName" compares the part after ':' and "DeptID" compares the part before it.
            // Both compare against the raw textbox text, with case and spaces kept.
            if(ddlistNameAndID.SelectedValue=="DeptName")
            {

                // Item values equal the bound "id:name" strings. Each list keeps only its first
                // match, and a match in a later list clears the selections made in earlier ones.
                // So a name found in both the set and not-set lists ends with the not-set entry
                // selected.
                for(int i=0;i<lbAllDepts.Items.Count;i++)
                {
                  string id=lbAllDepts.Items[i].Value;
                  string idStr=id.Split(':')[1].ToString();
                  if(idStr==tbDeptNameOrID.Text)
                  {
                      lbAllDepts.SelectedIndex=i;
                      lbDepts.SelectedIndex=-1;
                      lbNosetDepts.SelectedIndex=-1;
                      break;
                  }                 
                }
                for(int i=0;i<lbDepts.Items.Count;i++)
                {
                    string id=lbDepts.Items[i].Value;
                    string idStr=id.Split(':')[1].ToString();
                    if(idStr==tbDeptNameOrID.Text)
                    {
                        lbDepts.SelectedIndex=i;
                        lbAllDepts.SelectedIndex=-1;
                        lbNosetDepts.SelectedIndex=-1;
                        break;
                    }
                }
                for(int i=0;i<lbNosetDepts.Items.Count;i++)
                {
                    string id=lbNosetDepts.Items[i].Value;
                    string idStr=id.Split(':')[1].ToString();
                    if(idStr==tbDeptNameOrID.Text)
                    {
                        lbNosetDepts.SelectedIndex=i;
                        lbAllDepts.SelectedIndex=-1;
                        lbDepts.SelectedIndex=-1;
                        break;
                    }
                }
             
             
            }
            else if(ddlistNameAndID.SelectedValue=="DeptID")
            {
               
              
                for(int i=0;i<lbAllDepts.Items.Count;i++)
                {
                    string id=lbAllDepts.Items[i].Value;
                    string idStr=id.Split(':')[0].ToString();
                    if(idStr==tbDeptNameOrID.Text)
                    {
                        lbAllDepts.SelectedIndex=i;
                        lbDepts.SelectedIndex=-1;
                        lbNosetDepts.SelectedIndex=-1;
                        break;
                    }   
                }
                for(int i=0;i<lbDepts.Items.Count;i++)
                {
                    string id=lbDepts.Items[i].Value;
                    string idStr=id.Split(':')[0].ToString();
                    if(idStr==tbDeptNameOrID.Text)
                    {
                        lbDepts.SelectedIndex=i;
                        lbAllDepts.SelectedIndex=-1;
                        lbNosetDepts.SelectedIndex=-1;
                        break;
                    }
                }
                for(int i=0;i<lbNosetDepts.Items.Count;i++)
                {
                    string id=lbNosetDepts.Items[i].Value;
                    string idStr=id.Split(':')[0].ToString();
                    if(idStr==tbDeptNameOrID.Text)
                    {
                        lbNosetDepts.SelectedIndex=i;
                        lbAllDepts.SelectedIndex=-1;
                        lbDepts.SelectedIndex=-1;
                        break;
                    }
                }
            }

        }

        /// <summary>
        /// These three handlers keep at most one list selected at a time, which lets Button1 tell
        /// which list a department comes from.
        /// </summary>
        private void lbAllDepts_SelectedIndexChanged( object sender,EventArgs e)
        {
            lbNosetDepts.SelectedIndex=-1;
            lbDepts.SelectedIndex=-1;
        }
        private void lbDepts_SelectedIndexChanged( object sender,EventArgs e)
        {
            lbNosetDepts.SelectedIndex=-1;
            lbAllDepts.SelectedIndex=-1;
        }
        private void lbNosetDepts_SelectedIndexChanged( object sender,EventArgs e)
        {
            lbDepts.SelectedIndex=-1;
            lbAllDepts.SelectedIndex=-1;
        }

    }
}
