/*
 * Compresses the page response with gzip when the request's Accept-Encoding mentions gzip. Static
 * helpers gzip a string's UTF-8 bytes and inflate Base64 text that holds gzip data back into
 * bytes.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Web;
using System.Web.UI;

namespace Fetch.Common
{
	/// <summary>
	/// 输出经 gzip 压缩的页面（浏览器支持时），以及字符串的 gzip 压缩。
	/// </summary>
	public class CompressedPage : Page
	{
		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			string accept = Request.Headers["Accept-Encoding"];
			if (accept != null && accept.ToLower().IndexOf("gzip") >= 0)
			{
				// The gzip stream wraps the existing filter, so output is compressed before it
				// reaches that filter. The header is needed so the browser knows to inflate the
				// body.
				Response.Filter = new GZipStream(Response.Filter, CompressionMode.Compress);
				Response.AppendHeader("Content-Encoding", "gzip");
			}
		}

		/// <summary>把字符串按 UTF-8 编码后 gzip 压缩。</summary>
		public static byte[] Compress(string data)
		{
			byte[] raw = Encoding.UTF8.GetBytes(data);
			using (MemoryStream ms = new MemoryStream())
			{
				using (GZipStream gz = new GZipStream(ms, CompressionMode.Compress))
				{
					gz.Write(raw, 0, raw.Length);
				}
				// ToArray runs only after the GZipStream is disposed, because disposing writes the
				// last gzip block and trailer into ms.
				return ms.ToArray();
			}
		}

		/// <summary>Compress 的逆运算：Base64 形式的 gzip 数据解压成字节。</summary>
		public static byte[] DeCompress(string data)
		{
			using (GZipStream gz = new GZipStream(new MemoryStream(Convert.FromBase64String(data)), CompressionMode.Decompress))
			using (MemoryStream ms = new MemoryStream())
			{
				gz.CopyTo(ms);
				return ms.ToArray();
			}
		}
	}
}
