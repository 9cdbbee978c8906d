/*
 * Holds a two-dimensional table of object cells addressed from 1 and converts it to and from XML,
 * with one element per row and one attribute per cell. Parse is shared by the XML constructor and
 * Load. GetXmldoc writes the reverse shape, naming the attributes a0, a1 and so on by column.
 */
using System;
using System.Xml;

namespace Fetch.Common
{
	/// <summary>
	/// 二维表（行列都从 1 起），与客户端以 XML 交换：
	/// &lt;Matrix RowCount="r" ColCount="c"&gt;&lt;Row a0="值" a1="值" …&gt;&lt;/Row&gt;…&lt;/Matrix&gt;，
	/// 一行一个元素，各格依次为它的属性（MultiFormModule 与它的 calculate() 脚本按下标读行的属性）。
	/// </summary>
	[Serializable]
	public class Matrix
	{
		private object[,] _cells;

		/// <summary>
		/// Takes the column count first and the row count second; the array itself is stored as
		/// rows by columns.
		/// </summary>
		public Matrix(int colCount, int rowCount)
		{
			_cells = new object[rowCount, colCount];
		}

		public Matrix(XmlDocument doc)
		{
			_cells = Parse(doc);
		}

		public int RowCount
		{
			get { return _cells.GetLength(0); }
		}

		public int ColCount
		{
			get { return _cells.GetLength(1); }
		}

		public object this[int row, int col]
		{
			// Callers use 1-based indexes, so row 1, col 1 maps to _cells[0, 0].
			get { return _cells[row - 1, col - 1]; }
			set { _cells[row - 1, col - 1] = value; }
		}

		private static object[,] Parse(XmlDocument doc)
		{
			XmlElement root = doc.DocumentElement;
			XmlNodeList rows = root.SelectNodes("*");
			int cols = 0;
			// The column count is the widest row's attribute count, and shorter rows leave
			// trailing cells null: rows with 2 and 3 attributes give a 2 by 3 array.
			foreach (XmlNode r in rows) cols = Math.Max(cols, r.Attributes.Count);
			object[,] cells = new object[rows.Count, cols];
			for (int i = 0; i < rows.Count; i++)
				for (int j = 0; j < rows[i].Attributes.Count; j++) cells[i, j] = rows[i].Attributes[j].Value;
			return cells;
		}

		/// <summary>从 XML 读入各格的值；sameSize 为 true 时行列数须与本表相同，否则返回 false。</summary>
		public bool Load(XmlDocument doc, bool sameSize)
		{
			object[,] cells = Parse(doc);
			// On a size mismatch the current cells are left unchanged.
			if (sameSize && (cells.GetLength(0) != RowCount || cells.GetLength(1) != ColCount)) return false;
			_cells = cells;
			return true;
		}

		public XmlDocument GetXmldoc()
		{
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement("Matrix");
			root.SetAttribute("RowCount", RowCount.ToString());
			root.SetAttribute("ColCount", ColCount.ToString());
			doc.AppendChild(root);
			for (int r = 0; r < RowCount; r++)
			{
				XmlElement row = doc.CreateElement("Row");
				row.IsEmpty = false;   // 写成 <Row …></Row>：页面的数据岛由 HTML 解析，<Row/> 不会闭合
				root.AppendChild(row);
				for (int c = 0; c < ColCount; c++)
				{
					object v = _cells[r, c];
					// Null and DBNull cells are both written as empty strings, so they read back
					// as empty strings.
					row.SetAttribute("a" + c, v == null || v == DBNull.Value ? "" : v.ToString());
				}
			}
			return doc;
		}
	}
}
