/*
 * Turns a GB2312 text file beside the page into a lookup report, also in GB2312, when Button1 is
 * clicked. Header lines containing "名称" set a type filter. Every other line has its first
 * space-separated field matched against employees' father_info, within employees whose
 * emp_type_name contains that filter. Each match, or a "cannot found" marker, is written to a
 * target file. The list of looked-up fields is then echoed to the response. Page_Load, Button2 and
 * Button3 do nothing; OnInit wires all handlers.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Salary.Common;
using Salary.DataModi;
using Salary.Rule;
using ImServers;
using ImServers.Data;
using System.IO;

namespace Salary.Web.Special.TFGZ
{
    /// <summary>
    /// PersonDepartment 的摘要说明。
    /// </summary>
    public partial class PersonDepartment : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.Button Button1;
        protected System.Web.UI.WebControls.Button Button3;
        protected System.Web.UI.WebControls.Button Button2;
        protected System.Web.UI.WebControls.Label Label1;

        private void Page_Load(object sender, System.EventArgs e)
        {
            if (!IsPostBack)
            {
                 
                 

        }

       
        }

        private void Button1_Click(object sender, System.EventArgs e)
        {
            // Both names are resolved with Server.MapPath, so the files live relative to this
            // page's folder.
            string sourceFileName = "关于职员冠名对应部门的名称.TXT";
            string targetFileName = "persondepartment1959.TXT";
            // Collects every looked-up first field with a trailing comma; lines "A x" and "B y"
            // give "A,B,".
            string strText = "";
            // Keeps the filter from the latest header line; before any header it is empty, so LIKE
            // '%%' matches every non-null type name.
            string typeName = "";
            string fBodename;

           
            using (StreamReader sr = new StreamReader(Server.MapPath(sourceFileName),System.Text.Encoding.GetEncoding("GB2312")))
            {
                // FileMode.Create overwrites any earlier target file on each click.
                FileStream fs = new FileStream(Server.MapPath(targetFileName), FileMode.Create);
                StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.GetEncoding("GB2312"));

                String line = "";
                ArrayList arr;
               for (; (line = sr.ReadLine()) != null; )
                {
                    // A header such as "*XX名称" becomes the filter "XX"; continue keeps the header
                    // itself from being looked up or written out.
                    if (line.Contains("名称"))
                    {
                        typeName = line;
                        typeName = typeName.Replace("*", "");
                        typeName = typeName.Replace("名称", "");
                        continue;
                    }

                    arr = new ArrayList(line.Split(' '));

                    // Only the text before the first space is used; an empty line yields "", which
                    // is then queried as an empty father_info.
                    fBodename = arr[0].ToString();
                    strText = strText + fBodename + ",";
                    string strSQL = "select t.emp_name ,t.emp_id from tid_emp_base_info t   where  t.emp_type_name like '%" + typeName.Replace("'", "''") + "%' and t.father_info ='" + fBodename.Replace("'", "''") + "' ";
                    DataSet ds = DBOperPub.instance.ExecDataSet(strSQL, "p");

                    if (ds == null || ds.Tables.Count <= 0 || ds.Tables[0].Rows.Count <= 0)
                    {
                        sw.WriteLine(line + "cannot found");
                        continue;
                    }
                    foreach (DataRow drow in ds.Tables[0].Rows)
                    {

                        // Every matching employee gets its own output line: the whole source line
                        // followed by "(name,id)".
                        sw.WriteLine(line + "(" + drow["emp_name"].ToString() + "," + drow["emp_id"].ToString() + ")");
                    }


                }

                // Output is flushed and closed before the method writes the collected names to the
                // response.
                sw.Flush();
                sw.Close();
                fs.Close();
                

            }

            Response.Write("严重班领发的<br>");
            Response.Write(strText);
        }

        private void Button3_Click(object sender, System.EventArgs e)
        {
             
        }

        private void Button2_Click(object sender, System.EventArgs e)
        {
           
        }

        #region Web 窗体设计器生成的代码
        /// <summary>
        /// InitializeComponent runs before base.OnInit, so the handlers are attached before the
        /// Load and click events fire.
        /// </summary>
        override protected void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
            this.Button3.Click += new System.EventHandler(this.Button3_Click);
            this.Button2.Click += new System.EventHandler(this.Button2_Click);
            this.Load += new System.EventHandler(this.Page_Load);
        }
        #endregion
        
    }
}
