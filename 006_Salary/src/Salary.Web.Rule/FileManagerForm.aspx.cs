/*
 * Lists file records in a grid and lets the user search, add, edit, delete and download them. The
 * current list is cached in view state under "Files" and rebound on every postback, and every
 * change reloads it from FileDataAccess. Add and edit share the FileDataModule1 editor: the add
 * button or the grid command stores "Add" or "Edit" in view state under "ManageKind", and the
 * editor's OK handler saves accordingly inside a transaction. OK or CANCEL then clears the flag.
 * Downloads pass a FileInfo to FileDownload.aspx through session.
 */
namespace Salary.Web.Rule
{
    using System;
    using System.Data;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using Jordao.MasterPages;
    using Fetch.Common;
    using Salary.Common.Context;
    using Salary.Rule;
    using Salary.Rule.Common;
    using Salary.SystemFramework;
    using System.IO;

    public class FileManagerForm : System.Web.UI.Page
    {
        /// <summary>
        /// Bound to DgFiles and also stored in view state, so its element type has to be
        /// serializable.
        /// </summary>
        protected Salary.Rule.File[] Files;
        protected Salary.Web.Rule.FileDataModule FileDataModule1;
        protected System.Web.UI.WebControls.DataGrid DgFiles;
        protected System.Web.UI.HtmlControls.HtmlInputHidden GridScroll;
        protected System.Web.UI.WebControls.Label LblCaption;
        protected Fetch.WebControls.TextButton searchTxtBtn;
        protected System.Web.UI.WebControls.TextBox TxtFileKey;
        protected Fetch.WebControls.ImageTextButton ImageTextButton2;

        private WebCommonDialog Dialog;
        private void Page_Load(object sender, System.EventArgs e)
        {
            // The editor events are hooked in Page_Load, which runs before postback events are
            // raised, so OK and CANCEL clicks still reach their handlers.
            FileDataModule1.OK += new System.EventHandler(this.FileDataModule1_OK);
            FileDataModule1.CANCEL += new System.EventHandler(FileDataModule1_CANCEL);
            // 在此处放置用户代码以初始化页面
            Dialog = new WebCommonDialog(this);
            WebContext context = new WebContext(this,true);
            try
            {
                if(!this.IsPostBack) 
                {
                    // On the first visit, every record is loaded with no search key and the array
                    // is kept for later postbacks.
                    Files = FileDataAccess.FileDatas(context);
                    ViewState["Files"] = Files;
                    this.DgFiles.DataSource = Files;
                    DgFiles.DataBind();
                    LblCaption.Text = "全部政策文件";
                }
                else
                {
                    // Postbacks rebind from the cached array rather than the database, so the grid
                    // shows the last loaded or searched list.
                    if(ViewState["Files"] != null)
                    {
                        Files = (Salary.Rule.File[])ViewState["Files"];
                        this.DgFiles.DataSource = Files;
                        DgFiles.DataBind();
                    }
                }
            }
            finally
            {
                context.Close();
            }
        }

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
            DgFiles.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(DgFiles_ItemCommand);
            this.Load += new System.EventHandler(this.Page_Load);
            ImageTextButton2.Click += new EventHandler(ImageTextButton2_Click);
            searchTxtBtn.Click += new EventHandler(searchTxtBtn_Click);
        }
		#endregion

        private void FileDataModule1_OK(object sender, System.EventArgs e)
        {
            Salary.Rule.File file = FileDataModule1.FileData;
            WebContext context = new WebContext(this);
            try
            {
                context.BeginTrans();
                // With no ManageKind set, nothing is saved, but the empty transaction is still
                // committed and the list is reloaded.
                if(ViewState["ManageKind"] != null)
                {
                    #region 保存修改结果
                    if(ViewState["ManageKind"].Equals("Edit"))
                        Salary.Rule.Common.FileDataAccess.UpdateFile(file,context);
                    else if(ViewState["ManageKind"].Equals("Add"))
                        Salary.Rule.Common.FileDataAccess.AddFile(file,context);
                    #endregion
                }
                context.Commit();
                this.ViewState.Remove("ManageKind");
            }
            catch(Exception ex)
            {
                // On failure nothing is committed and the editor is shown again for a retry.
                // ManageKind stays set, so the retry saves the same way, and the return skips the
                // reload.
                context.Rollback();
                Dialog.ShowError("保存政策文件信息失败，请查阅日志文件。",ex);
                FileDataModule1.Show();
                return;
            }
            finally
            {
                context.Close();
            }
            // Reached only after a successful commit: the list is reloaded so the grid shows the
            // change, then the editor is closed.
            Files = FileDataAccess.FileDatas(context);
            ViewState["Files"] = Files;
            this.DgFiles.DataSource = Files;
            this.DgFiles.DataBind();
            FileDataModule1.Hide();
        }

        private void FileDataModule1_CANCEL(object sender, System.EventArgs e)
        {
            FileDataModule1.Hide();
            ViewState.Remove("ManageKind");
        }

        private void ImageTextButton2_Click(object sender, System.EventArgs e)
        {
            // A new, empty record seeds the editor, and ManageKind "Add" makes OK call AddFile.
            Salary.Rule.File file = new Salary.Rule.File();
            ViewState["ManageKind"] = "Add";
            FileDataModule1.FileData = file;
            FileDataModule1.DataBind();
            FileDataModule1.Show();
        }

        private void DgFiles_ItemCommand(object source, DataGridCommandEventArgs e)
        {
            // The first cell carries the record's Guid; rows whose cell doesn't parse as one are
            // ignored.
            string temp = e.Item.Cells[0].Text;
            if(!PowerTools.IsGuidString(temp)) 
                return;
            Guid ruleid = new Guid(temp);
            WebContext context = new WebContext(this);
            // The record is fetched before the switch because all three commands use it.
            Salary.Rule.File file = FileDataAccess.GetFileDataByID(ruleid,context);
            switch(((LinkButton)e.CommandSource).CommandName)
            {
                case "Edit":
                    ViewState["ManageKind"] = "Edit";
                    FileDataModule1.FileData = file;
                    FileDataModule1.DataBind();
                    FileDataModule1.Show();
                    break;
                case "Delete":
                    try
                    {
                        context.BeginTrans();

                        // Deleting the row and deleting the file on disk share one try, so if
                        // either throws, the row deletion is rolled back and the error is shown.
                        FileDataAccess.DeleteFile(file,context);
                        System.IO.FileInfo fi =new FileInfo(file.FileDir);
                        fi.Delete();

                        context.Commit();
                    }
                    catch(Exception ex)
                    {
                        context.Rollback();
                        Dialog.ShowError("删除政策文件失败，请查阅日志文件。",ex);
                    }
                    finally
                    {
                        context.Close();
                    }
                    // The list is reloaded whether or not the delete succeeded.
                    Files = FileDataAccess.FileDatas(context);
                    ViewState["Files"] = Files;
                    this.DgFiles.DataSource = Files;
                    DgFiles.DataBind();
                    break;
                case "Download":
                    string fileDir = file.FileDir;
                    try
                    {
                        if(System.IO.File.Exists(fileDir))
                        {
                            FileInfo fi = new FileInfo(fileDir);
                            // FileDownload.aspx reads this entry and then removes it.
                            Session["FileInfo"] = fi;
                            // Passing false for endResponse lets this request finish normally
                            // instead of being aborted at the redirect.
                            Response.Redirect("FileDownload.aspx",false);
                        }
                        else
                        {
                            Dialog.ShowMessage("存放文件的路径不存在！！！");
                            return;
                        }
                    }
                    catch(Exception ex)
                    {
                        // Clearing the entry keeps a failed attempt from leaving a stale FileInfo
                        // for the download page.
                        Session.Remove("FileInfo");
                        Dialog.ShowError("下载文件时出错！！",ex);
                    }
                    break;
            }
        }

        private void searchTxtBtn_Click(object sender, EventArgs e)
        {
            WebContext context = new WebContext(this);
            // Search results replace the cached list, so later postbacks keep showing the filtered
            // set.
            Files = FileDataAccess.FileDatas(TxtFileKey.Text,context);
            ViewState["Files"] = Files;
            this.DgFiles.DataSource = Files;
            DgFiles.DataBind();
        }    
    }
}
