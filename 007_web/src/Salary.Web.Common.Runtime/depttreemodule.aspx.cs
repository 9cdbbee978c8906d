/*
 * Hosts the unit tree page: Page_Load, attached in OnInit through InitializeComponent, calls
 * initTree only after SysRights.HasLogin confirms a login. The public string properties store
 * their values in ViewState, so a value set on one request comes back on later postbacks of the
 * same page.
 */
using System;
using System.Web.UI;
using Fetch.WebControls;

namespace Salary.Web.Common.Runtime
{
    public class DeptTreeModule : System.Web.UI.Page
    {

        #region 声明
        /// <summary>
        /// 当前页根路径
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlInputHidden HidRootPath;
        /// <summary>
        /// 单位树
        /// </summary>
        protected Fetch.WebControls.TreeView TVDept;
        /// <summary>
        /// 局部刷新单位树选中节点
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlInputHidden return_string;
        /// <summary>
        /// 单位树面板
        /// </summary>
        protected System.Web.UI.WebControls.Panel Panel1;
        /// <summary>
        /// 单位名称快速查找
        /// </summary>
        protected System.Web.UI.WebControls.TextBox TxtDeptName;
        /// <summary>
        /// 多选模式按钮
        /// </summary>
        protected Fetch.WebControls.TextButton TextButton1;

        #endregion

        #region 属性
        /// <summary>
        /// Reads and writes the "MultiEmployee" ViewState entry and returns null until a value has
        /// been set.
        /// </summary>
        public string MultiEmployee
        {
            get
            {
                return (string)this.ViewState["MultiEmployee"];
            }
            set
            {
                this.ViewState["MultiEmployee"] = value;
            }
        }

        /// <summary>
        /// 获取工作类型ID
        /// </summary>
        public string WorkTypeID
        {
            get
            {
                // The stored object is cast back to string, so WorkTypeID is null on any request
                // where nothing has set it.
                return ((string)this.ViewState["WorkTypeID"]);
            }
            set
            {
                this.ViewState["WorkTypeID"] = value;
            }
        }

        /// <summary>
        /// 是否选中个人树
        /// </summary>
        public string IsClickEmployee
        {
            get
            {
                return ((string)this.ViewState["IsClickEmployee"]);
            }
            set
            {
                this.ViewState["IsClickEmployee"] = value;
            }
        }
        /// <summary>
        /// 当选择左边终止时间树形菜单时,右边的树形菜单是否显示封存人员
        /// </summary>
        public string IsSealUp
        {
            get
            {
                return (string)this.ViewState["IsSealUp"];
            }
            set
            {
                this.ViewState["IsSealUp"] = value;
            }
        }


        /// <summary>
        /// MultiChoose follows the same pattern under its own ViewState key, so setting one
        /// property never changes another.
        /// </summary>
        public string MultiChoose
        {
            get
            {
                return (string)this.ViewState["MultiChoose"];
            }
            set
            {
                this.ViewState["MultiChoose"] = value;
            }
        }

        #endregion

        #region 方法

        private void initTree()
        {
           
        }
        #endregion

        #region 事件代码

        protected void Page_Load(object sender, EventArgs e)
        {
            // When HasLogin returns false, initTree is not called and the page renders its
            // declared controls as they are.
            if (Salary.Web.SysRights.HasLogin(this.Page))
            {
                initTree();
            }
        }

        #endregion

        #region 部分源代码

        /// <summary>
        /// InitializeComponent runs before base.OnInit, so the Load handler is attached before Load
        /// is raised.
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
        void InitializeComponent()
        {
            this.Load += new EventHandler(this.Page_Load);
        }
        #endregion
    }
}
