/*
 * Writes one summary line of a text export. Each column comes from a fixed value, the first row of
 * the system data table, or an aggregate over the main data. The value is then trimmed and padded,
 * and the columns are joined with the configured separator.
 */
using System;
using System.Data;
using System.Text;
using Fetch.Common;

namespace Fetch.Report
{
	/// <summary>
	/// 文本生成器：汇总行（文件头或文件尾）
	/// </summary>
	public partial class TextBuilder
	{
		/// <summary>
		/// 写汇总行：列取固定值，或“系统参数”表的列，或对主数据的统计（如 count(emp_id)、sum(amount)）
		/// </summary>
		private void WriteGroupRow(TextFrame.GroupRowRow grs)
		{
			TextFrame.GroupColRow[] colrows = grs.GetGroupColRows();
			string[] cols = new string[colrows.Length];
			for (int j = 0; j < colrows.Length; j++)
			{
				string tempstr;
				// The source is chosen in this order: a non-empty fixed value, a SysData column
				// with that id, an id with a parenthesis after its first character evaluated by
				// DataTable.Compute (such as sum(amount)) over all rows, or otherwise an empty
				// string.
				if ("" != colrows[j].value)
					tempstr = colrows[j].value;
				else if (SysData != null && SysData.Rows.Count > 0 && SysData.Columns.Contains(colrows[j].col_id))
					tempstr = SysData.Rows[0][colrows[j].col_id].ToString();
				else if (colrows[j].col_id.IndexOf("(") > 0)
					tempstr = MainData.Compute(colrows[j].col_id, "").ToString();
				else
					tempstr = "";
				if ("yes" == colrows[j].rtrim.ToLower())
					tempstr = tempstr.TrimEnd(' ');
				if (0 < colrows[j].length)
				{
					// When CHNchar2len is yes, padding allows for RealLen being larger than
					// Length: length 10, Length 4 and RealLen 6 pad to 8 characters. Math.Max
					// stops the width going negative, and PadRight never shortens longer values.
					if ("yes" == textset.CHNchar2len.ToLower())
						tempstr = tempstr.PadRight(Math.Max(0, colrows[j].length + tempstr.Length - PowerTools.RealLen(tempstr, 2)), ' ');
					else
						tempstr = tempstr.PadRight(colrows[j].length, ' ');
				}
				cols[j] = tempstr;
			}
			StringBuilder sb = new StringBuilder(string.Join(textset.col_filter, cols));
			// When the position is frist, the row separator, or CRLF if none is set, is appended
			// before the line is written.
			if ("frist" == grs.position.ToLower())
				sb.Append("" == textset.row_filter ? "\r\n" : textset.row_filter);
			WriteLine(sb.ToString());
		}
	}
}
