/*
 * Packs the files found below a year-month folder under UploadFiles into one XML document and
 * writes that XML into the page through the DataIsland literal. Page_Load builds the folder path
 * from the application file path and the current date, then calls GetDirectory. GetDirectory walks
 * the tree depth-first: each directory becomes a Document element named by its last path segment,
 * its subdirectories are nested before its File entries, and each file carries its name and its
 * bytes as base64. Exceptions are caught at each level, so the page can show a partial or empty
 * tree.
 */
using System;
using System.Xml;
using System.IO;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;


namespace Salary.Web.UIP
{
    public class DownloadText : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlInputHidden TxtXml;
        protected Fetch.WebControls.TextButton btnSend;
        protected System.Web.UI.WebControls.Literal DataIsland;


        private void Page_Load(object sender, System.EventArgs e)
        {


            // The handler is attached during Load on every request. Postback click events are
            // raised after Load, so it is in place when a click is processed.
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            if (!Page.IsPostBack)
            {


                // The last path segment is the current date formatted as yyyy-MM, so each month
                // reads its own folder.
                string path = Salary.SystemFramework.ApplicationConfiguration.ApplicationFilePath + "\\UploadFiles\\下级送盘\\" + Fetch.Common.DateFormat.Format(Salary.Common.Time.TimeController.CurrentDate(new Salary.Common.Context.WebContext(this)), "yyyy-MM");

                string dic = path;

                // Only subdirectories of the month folder are walked, so files lying directly in
                // it are left out. A missing folder gives an empty array and an empty Root.
                string[] dirs = Directory.Exists(dic) ? Directory.GetDirectories(dic) : new string[0];



                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                // The root declares the dt prefix on the datatypes namespace, which is what the
                // Data elements' dt:dt attribute refers to.
                doc.LoadXml("<?xml version=\"1.0\"?><Root xmlns:dt=\"urn:schemas-microsoft-com:datatypes\"/>");
                System.Xml.XmlElement root = doc.DocumentElement;


                try
                {
                    GetDirectory(doc, root, dirs);

                    string xmldata = doc.OuterXml;
                    // Rewrites any unprefixed dt attribute with the value bin.base64 into the
                    // prefixed dt:dt form bound to the root's namespace.
                    xmldata = xmldata.Replace(" dt=\"bin.base64\"", " dt:dt=\"bin.base64\"");
                    DataIsland.Text = xmldata;
                }
                catch (Exception)
                {
                }


            }
        }

        /// <summary>
        /// This is a recursive factorial. Values of 1 or less are returned unchanged, so 0 gives 0,
        /// and 4 gives 4*3*2*1 = 24.
        /// </summary>
        private int ToTal(int i)
        {
            if (i <= 1)
                return i;
            return i * ToTal(i - 1);

        }


        /// <summary>
        /// Appends one Document element per path under Parentnode. The recursion finishes a
        /// directory's whole subtree before that directory's own files are added.
        /// </summary>
        private void GetDirectory(System.Xml.XmlDocument xDoc, System.Xml.XmlNode Parentnode, string[] directorys)
        {
            try
            {
                foreach (var item in directorys)
                {
                    XmlNode pnode;
                    pnode = xDoc.CreateElement("Document");
                    Parentnode.AppendChild(pnode);
                    XmlAttribute xx = xDoc.CreateAttribute("DirectoryName");
                    // Keeps the text after the last slash or backslash, so C:\a\b gives b.
                    xx.InnerText = item.Substring(item.LastIndexOfAny("\\/".ToCharArray()) + 1);
                    pnode.Attributes.Append(xx);
                    var newDirs = Directory.GetDirectories(item);
                    if (newDirs.Length >= 1)
                    {
                        GetDirectory(xDoc, pnode, newDirs);

                    }
                    string[] nfiles = Directory.GetFiles(item);

                    foreach (var file in nfiles)
                    {
                        XmlNode nodeone;
                        nodeone = xDoc.CreateElement("File");
                        pnode.AppendChild(nodeone);

                        XmlNode nodefilename;
                        nodefilename = xDoc.CreateElement("Name");
                        nodeone.AppendChild(nodefilename);

                        XmlNode nodeFile;
                        nodeFile = xDoc.CreateElement("Data");
                        nodeone.AppendChild(nodeFile);
                        XmlAttribute myXmlAttribute = xDoc.CreateAttribute("dt:dt");
                        myXmlAttribute.InnerText = "bin.base64";
                        nodeFile.Attributes.Append(myXmlAttribute);
                        // If opening or reading fails, the File element has already been appended.
                        // It stays with whatever Name was set, and the loop moves on to the next
                        // file.
                        try
                        {
                            using (System.IO.FileStream fsGif = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read))
                            {
                                // The whole file is held in memory and then base64-encoded, so the
                                // XML grows by about four thirds of each file's size.
                                byte[] bytesGif = new byte[fsGif.Length];
                                string filename = fsGif.Name.Substring(fsGif.Name.LastIndexOfAny("\\/".ToCharArray()) + 1);
                                nodefilename.InnerText = filename;
                                fsGif.Read(bytesGif, 0, bytesGif.Length);
                                fsGif.Close();
                                nodeFile.InnerText = Convert.ToBase64String(bytesGif);
                            }
                        }
                        catch (IOException)
                        {
                            continue;
                        }
                    }

                }

            }
            catch (Exception)
            {
                // Any other exception stops this level but keeps the elements built so far. A
                // recursive caller then goes on with its own files.
                return;
            }
        }


        #region Web 窗体设计器生成的代码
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
            this.Load += new System.EventHandler(this.Page_Load);

        }
        #endregion



        private void btnSend_Click(object sender, System.EventArgs e)
        {
        }
    }
}
