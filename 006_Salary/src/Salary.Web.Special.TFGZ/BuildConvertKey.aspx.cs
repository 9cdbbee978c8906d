/*
 * Packs department and parameter tables into a downloadable key file. The button handler builds a
 * DataSet for the current time scope and turns it into compact XML. The XML is then Base64-encoded
 * and compressed. The compressed bytes are cut into chunks that alternate between RSA-encrypted
 * and plain, and the list of chunks is binary-serialized to a temp file. The file is reached
 * through the session and a redirect to the shared download page.
 */
using System;
using Fetch.Common;
using Salary.Common.Context;
using Salary.Common.Time;
using Salary.SystemFramework;
using System.Collections;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Salary.Web.Special.TFGZ
{
    /// <summary>
    /// 生成转换密钥页面
    /// </summary>
    public class BuildConvertKey : Page
    {
        protected Button Button1;

        private void Page_Load(object sender, EventArgs e)
        {
        }

        protected override void OnInit(EventArgs e)
        {
            this.InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
            this.Button1.Click += new EventHandler(this.Button1_Click);
            base.Load += new EventHandler(this.Page_Load);
        }

        /// <summary>
        /// 构建转换密钥
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button1_Click(object sender, EventArgs e)
        {
            // 初始化上下文和时间范围
            WebContext context = new WebContext(this);
            // The time scope supplies the date and version filters used by PrepareDataSet.
            TimeScope scope = new TimeScope(context);

            // 准备数据集
            DataSet storeSet = PrepareDataSet(context, scope);

            // 将数据集转换为Base64编码
            string base64Data = ConvertDataSetToBase64(storeSet);

            // 压缩数据
            byte[] compressedByte = CompressedPage.Compress(base64Data);

            // 加密数据
            string publicKey = "<RSAKeyValue><Modulus>yqzXq44ZOY5UsrbrmhG4WyjgqDxskpYotNjyIfU5+7/tI5pctm1leQhdzMCKRX6ihO0E/onNEpYtFU4EpLpItJcXgvWoRmoIpIha31EglMuyUmd0X4YQBxJxkIyusBMmNSeelLCrAi9mBHUUdhomy5zMYimMCPgub0MMrpCQHO0=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";
            RSACryptoServiceProvider rsaProvider = new RSACryptoServiceProvider();
            // Only the public key is loaded, so this page can encrypt but not decrypt.
            rsaProvider.FromXmlString(publicKey);

            int count = 0;
            ArrayList list = new ArrayList();
            int flag = 0;
            // Even-numbered chunks take 83 bytes and are encrypted; odd-numbered chunks take 21321
            // bytes and stay plain. For 21500 compressed bytes the chunks are 0–82 (encrypted),
            // 83–21403 (plain), 21404–21486 (encrypted) and 21487–21499 (13 plain bytes).
            while (count < compressedByte.Length)
            {
                byte[] bs;
                if (flag == 0)
                {
                    bs = GetSub(compressedByte, count, 83); // 83
                    count += 83;
                    // Passing false selects PKCS#1 v1.5 padding rather than OAEP.
                    bs = rsaProvider.Encrypt(bs, false);
                }
                else
                {
                    bs = GetSub(compressedByte, count, 21321); // 21321
                    count += 21321;
                }
                list.Add(bs);
                // Toggles between 0 and 1 so that the next chunk switches kind.
                flag = (flag + 1) % 2;
            }

            // 序列化并保存文件
            SaveToFile(list, out string name);

            // 设置响应重定向
            string sendName = "Key.key";
            // Only the display name Key.key goes in the URL; the generated temp path travels
            // through the session entry set in SaveToFile. Passing false lets the current request
            // finish instead of aborting it.
            Response.Redirect(Request.ApplicationPath.TrimEnd('/') + "/Common/FileDownload.aspx?FileName=" + sendName + "&DeleteFile=yes", false);
        }

        /// <summary>
        /// 准备数据集
        /// </summary>
        /// <param name="context"></param>
        /// <param name="scope"></param>
        /// <returns></returns>
        private DataSet PrepareDataSet(WebContext context, TimeScope scope)
        {
            // Both department tables are filtered by the scope's time string and version string,
            // and they are loaded under the table names departmentfixkey and departmentunfixkey.
            string cmdText = "select * from departmentfix where " + scope.TableTimeString("DepartmentFix", context) +
                             " and " + scope.TableVersionString("DepartmentFix", context);
            DataSet storeSet = new DataSet();
            IDbCommand command = context.GetCommand();
            command.CommandText = cmdText;
            context.db.Fill(command, storeSet, "departmentfixkey", false);

            cmdText = "select * from departmentUnfix where " + scope.TableTimeString("DepartmentUnFix", context) +
                      " and " + scope.TableVersionString("DepartmentUnFix", context);
            command.CommandText = cmdText;
            context.db.Fill(command, storeSet, "departmentunfixkey", false);

            string[] strArray = new string[] {
                "param_68_68", "param_65_62", "param_64_63", "param_69_66", "param_47_45", "param_52_50", "param_53_51", "param_54_52",
                "param_48_46", "param_49_47", "param_50_48", "param_51_49", "param_55_53", "param_56_54", "param_57_55", "param_58_56",
                "param_59_57", "param_60_58", "param_61_59", "param_62_60", "param_70_67", "param_19_19", "param_21_21", "param_38_37", "param_40_39"
            };

            // Each name is passed to Fill as the table name, together with a new command from the
            // context and the flag true.
            foreach (string param in strArray)
            {
                context.db.Fill(context.GetCommand(), storeSet, param, true);
            }

            // Reuses the same command object with new text and loads the rows into the table
            // ParamDivScale.
            command.CommandText = "SELECT * FROM ParamDivScale WHERE (param_div_id IN (43, 44, 45, 46,48,15))";
            context.db.Fill(command, storeSet, "ParamDivScale", true);

            return storeSet;
        }

        /// <summary>
        /// 将数据集转换为Base64编码字符串
        /// </summary>
        /// <param name="storeSet"></param>
        /// <returns></returns>
        private string ConvertDataSetToBase64(DataSet storeSet)
        {
            string storeString = storeSet.GetXml();
            // The four-space replace must run before the two-space one. In the reverse order,
            // "\r\n    x" would become "\r\n  x" and end as "  x" once line breaks are removed. In
            // this order, indents of 2, 4 or 6 spaces are removed before the line breaks go.
            storeString = storeString.Replace("\r\n    ", "\r\n");
            storeString = storeString.Replace("\r\n  ", "\r\n");
            storeString = storeString.Replace("\r\n", "");
            return PowerTools.Base64Code(storeString);
        }

        /// <summary>
        /// 获取字节数组的子集
        /// </summary>
        /// <param name="bs"></param>
        /// <param name="pos"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        private byte[] GetSub(byte[] bs, int pos, int len)
        {
            // Returns null when pos is at or past the end; the caller's loop condition keeps this
            // from happening there.
            if (bs.Length <= pos)
            {
                return null;
            }
            // The last chunk is shortened to the bytes that remain. With 100 bytes, pos 83 and len
            // 21321, it holds 17 bytes.
            byte[] buffer = (bs.Length - pos > len) ? new byte[len] : new byte[bs.Length - pos];
            for (int i = 0; i < buffer.Length; i++)
            {
                buffer[i] = bs[pos + i];
            }
            return buffer;
        }

        /// <summary>
        /// 保存序列化后的字节数组到文件
        /// </summary>
        /// <param name="list"></param>
        /// <param name="name"></param>
        private void SaveToFile(ArrayList list, out string name)
        {
            // The whole ArrayList is serialized, so each entry keeps its own length and its
            // encrypted-or-plain position.
            BinaryFormatter formatter = new BinaryFormatter();
            MemoryStream serializationStream = new MemoryStream();
            formatter.Serialize(serializationStream, list);
            byte[] buffer4 = serializationStream.GetBuffer();

            string path = ApplicationConfiguration.ApplicationFilePath + "\\Temp";
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            // A new GUID gives each request its own file under Temp.
            name = path + "\\" + Guid.NewGuid().ToString();
            using (FileStream stream2 = new FileStream(name, FileMode.Create))
            {
                stream2.Write(buffer4, 0, buffer4.Length);
                stream2.Close();
            }

            FileInfo info = new FileInfo(name);
            // The download page is reached with no path in its URL, so the FileInfo under this
            // session key is what identifies the file.
            Session["FileInfo"] = info;
        }
    }
}
