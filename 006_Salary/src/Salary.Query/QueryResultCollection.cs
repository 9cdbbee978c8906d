/*
 * Holds ordered QueryResults and also serves as an already-executed IQueryObject. Execute returns
 * the collection itself regardless of context or paging, with no runtime info and no missing
 * permissions. AddTolExcel writes every result as an HTML table that spreadsheet programs can
 * open.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Web;
using Salary.Common.Context;

namespace Salary.Query
{
	/// <summary>
	/// 查询结果集合；已执行的结果（如数据比较）也可作为查询对象交给输出页面
	/// </summary>
	[Serializable]
	public class QueryResultCollection : CollectionBase, IQueryObject
	{
		public string Name="";

		public QueryResultCollection()
		{
		}

		public QueryResult this[int index]
		{
			get { return (QueryResult)List[index]; }
		}

		public int AddItem(QueryResult result)
		{
			return List.Add(result);
		}

		public Salary.DataAccess.RuntimeInfo _RuntimeInfo
		{
			get { return null; }
		}

		public string[] PurviewLack
		{
			get { return new string[0]; }
		}

		public QueryResultCollection Execute(Context context,int from,int count)
		{
			return this;
		}

		/// <summary>
		/// 以Excel能打开的表格（GBK编码的HTML表格）写出全部结果，枚举值翻译为文字
		/// </summary>
		public void AddTolExcel(Stream stream,Salary.DataAccess.RuntimeInfo info,Context context)
		{
			StringBuilder sb=new StringBuilder();
			sb.Append("<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=gbk\"></head><body>");
			for(int r=0;r<Count;r++)
			{
				QueryResult qr=this[r];
				// The heading spans every item, though only titled items get header cells below.
				sb.Append("<table border=\"1\"><tr><th colspan=\""+qr.Items.Length+"\">"+HttpUtility.HtmlEncode(qr.QueryName)+"</th></tr><tr>");
				for(int j=0;j<qr.Items.Length;j++)
					if(qr.Items[j].Title!=null && qr.Items[j].Title!="")
						sb.Append("<th>"+HttpUtility.HtmlEncode(qr.Items[j].Title)+"</th>");
				sb.Append("</tr>");
				for(int i=0;i<qr.DataMatrix.Rows.Count;i++)
				{
					sb.Append("<tr>");
					for(int j=0;j<qr.Items.Length;j++)
					{
						// Untitled items are skipped in both header and data rows, so
						// DataComparer's key columns do not appear.
						if(qr.Items[j].Title==null || qr.Items[j].Title=="") continue;
						object v=qr.DataMatrix.Rows[i][j];
						// Format "Raw" skips translation. Otherwise enum or superior-unit text is
						// preferred, and the raw value is used only when translation gives "".
						// Dates use the item's format, or yyyy-MM-dd when the format is empty or
						// Raw.
						string s=qr.Items[j].Format=="Raw"?"":qr.GetPublicTranslate(i,j,info,context);
						if(s=="")
						{
							if(v is DateTime) s=((DateTime)v).ToString(qr.Items[j].Format!=null && qr.Items[j].Format!="" && qr.Items[j].Format!="Raw"?qr.Items[j].Format:"yyyy-MM-dd");
							else s=v==null?"":v.ToString().Trim();
						}
						sb.Append("<td>"+HttpUtility.HtmlEncode(s)+"</td>");
					}
					sb.Append("</tr>");
				}
				sb.Append("</table><br>");
			}
			sb.Append("</body></html>");
			// Encodes with code page 936 to match the gbk charset declared in the head.
			byte[] bytes=Encoding.GetEncoding(936).GetBytes(sb.ToString());
			stream.Write(bytes,0,bytes.Length);
		}
	}
}
