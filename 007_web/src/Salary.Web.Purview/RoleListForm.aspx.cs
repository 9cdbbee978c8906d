/*
 * Page that lists roles in the dgRoles grid and deletes one on request. On first load it calls
 * SetSessionValue and then BindRoleList, and postbacks skip both. A delete takes the clicked row's
 * data key as the role ID. It deletes a RoleModel for that ID through GlobalDbOperation only when
 * DeleteCondition returns true, and otherwise writes an alert script into the response. Either way
 * it rebinds the grid.
 */
#region

using System;
using System.Web;
using System.Web.UI;
using System.Web.SessionState;
using System.Web.UI.WebControls;
using Jordao.MasterPages;
using Fetch.WebControls;
using Salary.Purview;
using Salary.Rule.Purview;
using Salary.Rule.Rule;
using Salary.DataModi.Purview;
using Salary.DataModi.Pera;
using Fetch.Core.Database;
using Fetch.Core.DataModel;

#endregion

namespace Salary.Web.Purview
{
    /// <summary>
    /// RoleListForm 的摘要说明。
    /// </summary>
    /// 
    public partial class RoleListForm : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected Fetch.WebControls.TextButton TextButton3;
        protected System.Web.UI.WebControls.DataGrid dgRoles;

        #region ***** Web 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.Load += new System.EventHandler(this.Page_Load);
        }

        #endregion

        #region ***** 页面事件

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Both calls run only on the first request. On a postback the grid keeps its existing
            // state until a handler rebinds it.
            if (!IsPostBack) SetSessionValue();
            if (!IsPostBack)
            {
                BindRoleList();
            }
        }

        /// <summary>
        /// 删除选择的数据
        /// </summary>
        private void dgRoles_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {

            //选中的职务ID
            string userID = dgRoles.DataKeys[e.Item.ItemIndex].ToString();
            //如果职务条件成立删除
            if (DeleteCondition(userID) == true)
            {
                // The using block disposes the database operation after Delete, even if Delete
                // throws.
                using (GlobalDbOperation dbOperation = new GlobalDbOperation())
                {
                    dbOperation.Operator = new RoleModel(userID);
                    dbOperation.Delete();
                }
            }
                //否则提示
            else
            {
                Response.Write("<Script language=javascript>self.alert('该职务含有相应的用户!')</Script>");
            }
            //更新职务列表
            BindRoleList();
        }

        #endregion
    }
}
