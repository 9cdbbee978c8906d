/*
 * A dialog panel for adding or editing a policy-file record kept in ViewState. Data binding copies
 * the record's fields into the text boxes and splits its stored date string into year, month and
 * day. The OK button optionally saves an uploaded file into a RuleFileStore folder, writes the
 * boxes and the calendar date back into the record, and raises OK. Cancel only hides the dialog
 * and raises cancel. PreRender picks the add or edit captions from whether the record's ID is
 * empty.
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
    using Salary.Common;
    using Salary.Common.Context;
    using Salary.Rule;
    using Salary.SystemFramework;
    using Salary.DataAccess;
    using Salary.Rule.Common;
    using Fetch.Common;
    using Fetch.WebControls;
    using System.IO;

    public class FileDataModule : Fetch.Common.PanleDialogBase
    {
        protected System.Web.UI.WebControls.Label LblTitle;
        protected System.Web.UI.WebControls.Label Label4;
        protected System.Web.UI.WebControls.Label Label5;
        protected System.Web.UI.WebControls.Label Label6;
        protected System.Web.UI.WebControls.Label Label7;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.TextBox TxtYear;
        protected System.Web.UI.WebControls.Label Label2;
        protected System.Web.UI.WebControls.TextBox TxtMonth;
        protected System.Web.UI.WebControls.Label Label3;
        protected Fetch.WebControls.TextButton BtnOk;
        protected Fetch.WebControls.TextButton BtnCancel;
        protected System.Web.UI.WebControls.Panel PnlMain;
        protected System.Web.UI.WebControls.TextBox TxtFileName;
        protected System.Web.UI.WebControls.TextBox TextBox1;
        protected System.Web.UI.WebControls.TextBox TxtFileDept;
        protected System.Web.UI.WebControls.TextBox TxtFileNum;
        protected System.Web.UI.WebControls.TextBox TxtDay;
        protected System.Web.UI.WebControls.Label Label8;
        protected System.Web.UI.WebControls.TextBox TxtAcptDept;
        protected System.Web.UI.WebControls.Label Label9;
        protected System.Web.UI.WebControls.TextBox TxtKeyWord;
        protected System.Web.UI.WebControls.Label Label10;
        protected System.Web.UI.HtmlControls.HtmlGenericControl ifr_DivParent;
        protected System.Web.UI.WebControls.Calendar Calendar1;
        protected System.Web.UI.WebControls.Label LblUpload;
        protected System.Web.UI.WebControls.Button BtnDateSelect;
        protected System.Web.UI.HtmlControls.HtmlInputFile InputFile;

        private WebCommonDialog Dialog;
        /// <summary>
        /// The record is held in ViewState under the control ID plus a suffix, so it survives
        /// postbacks and dialogs with different IDs keep separate entries. It must be set before
        /// data binding, PreRender or OK, because those read its members directly.
        /// </summary>
        public Salary.Rule.File FileData
        {
            get
            {
                return (Salary.Rule.File)ViewState[ID + "filedata"];
            }
            set
            {
                ViewState[ID + "filedata"] = value;
            }
        }
        public string Title
        {
            get
            {
                return LblTitle.Text;
            }
            set
            {
                LblTitle.Text = value;
            }
        }

        /// <summary>
        /// The message helper is not persisted, so it is rebuilt on every request before the click
        /// handlers that use it run.
        /// </summary>
        private void Page_Load(object sender, System.EventArgs e)
        {
            // 在此处放置用户代码以初始化页面
            Dialog = new WebCommonDialog(Page);
        }

        #region Web 窗体设计器生成的代码
        override protected void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// Wires the buttons, the page Load event and the calendar selection to their handlers
        /// during OnInit.
        /// </summary>
        private void InitializeComponent()
        {    
            BtnOk.Click += new System.EventHandler(this.BtnOk_Click);
            BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            this.Load += new System.EventHandler(this.Page_Load);
            BtnDateSelect.Click += new EventHandler(BtnDateSelect_Click_1);
            Calendar1.SelectionChanged += new EventHandler(Calendar1_SelectionChanged);
        }
        #endregion

        override protected void OnDataBinding(EventArgs e)
        {
            //此处理有争议，原本要用绑定表达式，觉得表达式放在aspx文件中不放便维护，故采用代码方式。
            TxtFileName.Text = FileData.FileName;
            TxtFileNum.Text = FileData.FileNum;
            TxtFileDept.Text = FileData.FileDept;
            TxtAcptDept.Text = FileData.FileAccepter;
            // Expects the format written by BtnOk_Click. For example, with "2005-3-14 0:00:00" the
            // last dash is at 6 and the space at 9, giving year "2005", month Substring(5,1) = "3"
            // and day Substring(7,2) = "14". Shorter strings fall back to today's date.
            if(FileData.FileDate.Length >= 8)
            {
                int nextdash = FileData.FileDate.LastIndexOf('-');
                int space = FileData.FileDate.IndexOf(" ");
                TxtYear.Text = FileData.FileDate.Substring(0, 4);
                TxtMonth.Text = FileData.FileDate.Substring(5, nextdash - 5);
                TxtDay.Text = FileData.FileDate.Substring(nextdash + 1, space - nextdash - 1);
            }
            else
            {
                TxtYear.Text = Calendar1.TodaysDate.Year.ToString();
                TxtMonth.Text = Calendar1.TodaysDate.Month.ToString();
                TxtDay.Text = Calendar1.TodaysDate.Day.ToString();
            }
            TxtKeyWord.Text = FileData.KeyWord;
            base.OnDataBinding(e);
        }

        /// <summary>
        /// Returns the main panel and the iframe container as the dialog's content controls for the
        /// base class.
        /// </summary>
        override protected Control[] MainPanel()
        {
			Control[] cs = new Control[2];
			cs[0] = PnlMain;
			cs[1] = ifr_DivParent;
			return cs;
        }

        private void BtnOk_Click(object sender, System.EventArgs e)
        {
            string filedir = InputFile.PostedFile.FileName;
            // A new record (empty ID) cannot be saved without a chosen file. An existing record
            // may be saved without one.
            if(FileData.ID == System.Guid.Empty && filedir == "")
            {
                Dialog.ShowMessage("请先设置上传文件所在路径");
                return;
            }
            Hide();
            // Uploads for every new record, and for an existing record only when a file was
            // chosen. Otherwise the record keeps its current FileDir.
            if(FileData.ID == System.Guid.Empty || filedir != "")
            {
                // Keeps only the part after the last backslash, so a full client path such as
                // "C:\docs\a.doc" becomes "a.doc".
                int nextdash = filedir.LastIndexOf('\\');
                filedir = Path.GetFileName(filedir.Substring(nextdash + 1, filedir.Length - nextdash - 1));
                string targetdir = ApplicationConfiguration.ApplicationFilePath + @"\RuleFileStore\";
				try
				{
					if(!Directory.Exists(targetdir))
						Directory.CreateDirectory(targetdir);
					// An existing file with the same name is refused unless it is this record's
					// own stored file, so re-uploading replaces that file.
					if(System.IO.File.Exists(targetdir + filedir) && FileData.FileDir != targetdir + filedir)
						throw new IOException("已有同名的政策文件：" + filedir);
					InputFile.PostedFile.SaveAs(targetdir + filedir);
					FileData.FileDir = targetdir + filedir;
				}
				catch(Exception upload)
				{	
					// The error is only shown. The field updates and OnOK below still run.
					Dialog.ShowError("上传文件出错",upload);
				}
			}
            FileData.FileName = TxtFileName.Text;
            FileData.FileNum = TxtFileNum.Text;
            FileData.FileDept = TxtFileDept.Text;
            FileData.FileAccepter = TxtAcptDept.Text;
            // The date comes from the calendar, not from the year, month and day boxes. With no
            // selection it uses today. The format matches what OnDataBinding parses.
            if(Calendar1.SelectedDates.Count <= 0)
                FileData.FileDate = Calendar1.TodaysDate.Date.ToString("yyyy-M-d H:mm:ss");
            else 
                FileData.FileDate = Calendar1.SelectedDate.Date.ToString("yyyy-M-d H:mm:ss");
            FileData.KeyWord = TxtKeyWord.Text;
            OnOK(e);
        }

        private void BtnCancel_Click(object sender, System.EventArgs e)
        {
            Hide();
            OnCANCEL(e);
        }

        override protected void OnPreRender(EventArgs e)
        {
            // An empty ID is treated as a new record, which matches the upload rule in
            // BtnOk_Click.
            if(FileData.ID == System.Guid.Empty)
            {
                Title = "新增政策文件";
                LblUpload.Text = "上传文件:";
            }
            else
            {
                Title = "修改政策文件";
                LblUpload.Text = "重新上传:";
            }
            base.OnPreRender(e);
        }

        /// <summary>
        /// Picking a date hides the calendar again and copies its parts into the three date boxes.
        /// </summary>
        private void Calendar1_SelectionChanged(object sender, EventArgs e)
        {
            Calendar1.Visible = false;
            TxtYear.Text = Calendar1.SelectedDate.Year.ToString();
            TxtMonth.Text = Calendar1.SelectedDate.Month.ToString();
            TxtDay.Text = Calendar1.SelectedDate.Day.ToString();
        }

        private void BtnDateSelect_Click_1(object sender, EventArgs e)
        {
            Calendar1.Visible = true;
        }
    }
}
