/*
 * Writes one result table to a code page 936 (GBK) text file, following the first Text row of a
 * TextFrame. Build opens the file and calls WriteRows, which puts an optional group row before or
 * after the data rows. WriteSimpleRows formats each line and writes through the shared
 * StreamWriter in chunks of about BytesPerWrite bytes.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using Fetch.Common;

namespace Fetch.Report
{
	/// <summary>
	/// 文本生成器
	/// </summary>
	public partial class TextBuilder
	{
		private DataSet dataset = null;
		private DataTable MainData = null;
		private DataTable SysData = null;
		private TextFrame textframe = null;
		private TextFrame.TextRow textset = null;
		private StreamWriter sw;
		private long BytesPerWrite = 1000000;

		#region 构造，内部函数
		public TextBuilder(DataSet Data,TextFrame TextFrame)
		{
			textframe = TextFrame;
			dataset = Data;
			// With a null data set or frame, textset stays null and Build would fail.
			if ((null!=dataset)&&(null!=textframe))
			{
				textset = textframe.Text[0];
				MainData = Data.Tables[textset.result_id];
				SysData = Data.Tables["系统参数"];
			}
		}
		#endregion

		#region 外部调用
		public string Build(string dir)
		{
			// dir is joined by plain concatenation, so it must end with a separator; the returned
			// name excludes dir.
			string f = dir +textset.filenameformatstr;
			FileStream fs;
			if ("cry" == textset.CryptMethod.ToLower())
			{
				fs = new FileStream(f+".tmp",FileMode.Create,FileAccess.Write);
				sw = new StreamWriter(fs, Encoding.GetEncoding(936));
				WriteRows();
				sw.Close();
				fs.Close();
				File.Delete(f+".tmp");
				File.Delete(f + ".zp");
			}
			else
			{
				fs = new FileStream(f,FileMode.Create,FileAccess.Write);
				sw = new StreamWriter(fs, Encoding.GetEncoding(936));
				WriteRows();
				sw.Close();
				fs.Close();
			}
			return textset.filenameformatstr;
		}
		#endregion

		#region 私有方法
		private void WriteRows()
		{
			if (textset.GetGroupRowRows().Length > 0)
			{
				TextFrame.GroupRowRow grs =	textset.GetGroupRowRows()[0];
				// Only "frist" puts the group row first; any other position puts it last.
				if ("frist" == grs.position.ToLower())
				{
					this.WriteGroupRow(grs);
					this.WriteSimpleRows();
				}
				else
				{
					this.WriteSimpleRows();
					this.WriteGroupRow(grs);
				}
			}
			else  
			{
				this.WriteSimpleRows();
			}
		}
		
		private void WriteSimpleRows()
		{
			TextFrame.RowRow Row = textset.GetRowRows()[0];
			TextFrame.ColRow[] colrows = Row.GetColRows();
			TextFrame.CryptRow cr = null; //密码列
			string[] cols;
			StringBuilder sb = null;//原串
			int len = colrows.Length;//除去密码列还需要处理的列数
			int cryptlen = 0;//密码列位置
			long remian = BytesPerWrite;//写入的 bytes

			if (Row.GetCryptRows().Length > 0)
				cr = Row.GetCryptRows()[0];

			// The extra slot at cr.position is skipped and never filled, so Join writes an empty
			// field there; position 0 disables this. Example: a, b, c with position 2 and
			// separator | give a|b||c.
			if (cr != null)//指定列加密
			{
				cols = new string[len +1];
				cryptlen = cr.position;
			}
			else
				cols = new string[len];
			for (int i = 0;i < MainData.Rows.Count;i++)
			{
				DataRow dr = MainData.Rows[i];
				int temppos = 0;//处理过的列数
				for(int j = 0; j < len; j++)
				{
					string tempstr;
					int realen;
					// An empty value takes the field from column col_id; otherwise the value is
					// fixed text.
					if ("" == colrows[j].value)
						tempstr = dr[colrows[j].col_id].ToString();
					else
						tempstr = colrows[j].value;

					if ("yes" == (colrows[j].rtrim).ToLower())
					{
						tempstr = tempstr.TrimEnd(' ');
					}
					// Padding only widens; with CHNchar2len, length 10 and a 3-character string
					// with RealLen 5 pad to 8 characters.
					if (0 < colrows[j].length)
					{
						if("yes" == textset.CHNchar2len.ToLower())
						{
							realen = PowerTools.RealLen(tempstr,2);
							tempstr = tempstr.PadRight(Math.Max(0, colrows[j].length + tempstr.Length - realen),' ');
						}
						else
						{
							tempstr = tempstr.PadRight(colrows[j].length,' ');
						}
					}

					if ((cryptlen > 0) && (temppos == cryptlen))//当前位置到达密码存放点(从0开始)
					{
						temppos ++;
					}
					cols[temppos ] = tempstr;
					temppos ++;
				}
				if ((cr!=null)&&(cryptlen > 0)&&("dac" == cr.method.ToLower()))
				{
					String keytext = "";
					foreach(String s in cr.cols.Split(','))
						keytext += dr[s];
				}

				// A full counter marks a new chunk and a fresh buffer.
				if(remian == BytesPerWrite)
				{
					sb = new StringBuilder();
				}

				{//写一行数据
					string tempstr;
					tempstr = string.Join(textset.col_filter,cols);
					// Row separators are not counted toward the chunk.
					remian -= Encoding.GetEncoding(936).GetByteCount(tempstr);
					sb.Append(tempstr);
					if (i < MainData.Rows.Count)
					{
						if ("" == textset.row_filter)
							sb.Append ("\r\n");
						else
							sb.Append (textset.row_filter);
					}

					if(remian <= 0)
					{
						WriteLine(sb.ToString());
						remian = BytesPerWrite;
					}
				}
			}
			// Flushes the last partial chunk; with no rows nothing is written.
			if(remian != BytesPerWrite)
			{
				WriteLine(sb.ToString());
			}
		}
		private void WriteLine(string line)
		{
			sw.Write (line);
		}
		#endregion
	}
}
