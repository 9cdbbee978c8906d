/*
 * Static helpers for checking numeric and Guid text, finding month boundaries, adding to dates,
 * comparing values with null tolerance, measuring display width, rounding by a format pattern,
 * converting Base64 text and DES-decrypting Base64 text.
 */
using System;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Fetch.Common
{
	/// <summary>
	/// 常用的判断、日期和编码工具
	/// </summary>
	public class PowerTools
	{
		private PowerTools() { }

		public static bool IsInteger(string s)
		{
			long l;
			// Only a leading sign is allowed after trimming, so +5 passes while 1,000 and 1.0 do
			// not; the value must also fit in a long.
			return s != null && long.TryParse(s.Trim(), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out l);
		}

		public static bool IsDecimal(string s)
		{
			decimal d;
			return s != null && decimal.TryParse(s.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out d);
		}

		public static bool IsGuidString(string s)
		{
			Guid g;
			return s != null && Guid.TryParse(s, out g);
		}

		public static DateTime FirstDayOfMonth(DateTime date)
		{
			return new DateTime(date.Year, date.Month, 1);
		}

		public static DateTime LastDayOfMonth(DateTime date)
		{
			// Going to the first day of the next month and back one day handles every month
			// length, giving the 29th for February in a leap year.
			return FirstDayOfMonth(date).AddMonths(1).AddDays(-1);
		}

		/// <summary>日期加减：unit 为 y（年）、m（月）、d（日）</summary>
		public static DateTime DateAdd(string unit, int number, DateTime date)
		{
			// The unit is lowercased, so M and m both mean months; yyyy is another name for years,
			// and q adds quarters of three months.
			switch (unit.ToLower())
			{
				case "y":
				case "yyyy": return date.AddYears(number);
				case "q": return date.AddMonths(number * 3);
				case "m": return date.AddMonths(number);
				case "d": return date.AddDays(number);
			}
			throw new ArgumentException("不支持的日期单位：" + unit);
		}

		/// <summary>比较两个值，null 与 DBNull 视为相同</summary>
		public static bool ObjectCompare(object a, object b)
		{
			bool na = a == null || a is DBNull, nb = b == null || b is DBNull;
			if (na || nb)
				return na && nb;
			// Falls back to trimmed text, so the number 5 and the string 5 with a trailing space
			// compare equal.
			return a.Equals(b) || a.ToString().Trim() == b.ToString().Trim();
		}

		/// <summary>显示长度：非ASCII字符按 wide 个字符计</summary>
		public static int RealLen(string s, float wide)
		{
			float len = 0;
			foreach (char c in s ?? "")
				len += c < 128 ? 1 : wide;
			// Example with wide 1.5: ab followed by one Chinese character sums to 1 + 1 + 1.5 =
			// 3.5, which rounds up to 4.
			return (int)Math.Ceiling(len);
		}

		/// <summary>含有可能造成脚本或SQL注入的字符</summary>
		public static bool ContainBadChar(string s)
		{
			return s != null && (s.IndexOfAny("'\";<>".ToCharArray()) >= 0 || s.Contains("--"));
		}

		/// <summary>按格式（如 "0.00"）的小数位数四舍五入</summary>
		public static decimal Round(decimal d, string format)
		{
			int dot = format.IndexOf('.');
			// The number of decimal places is the count of characters after the dot: 0.00 has
			// length 4 with the dot at 1, giving 2, so 2.345 becomes 2.35 because midpoints round
			// away from zero.
			return Math.Round(d, dot < 0 ? 0 : format.Length - dot - 1, MidpointRounding.AwayFromZero);
		}

		public static string Base64Code(string s)
		{
			return Convert.ToBase64String(Encoding.UTF8.GetBytes(s));
		}

		public static string Base64Decode(string s)
		{
			return Encoding.UTF8.GetString(Convert.FromBase64String(s));
		}

		private static byte[] DesKey(string k)
		{
			byte[] b = new byte[8];
			byte[] src = Encoding.UTF8.GetBytes(k ?? "");
			// The key is the first eight UTF-8 bytes of the text, padded with zero bytes when the
			// text is shorter.
			Array.Copy(src, b, Math.Min(8, src.Length));
			return b;
		}

		/// <summary>DES 解密 Base64 串；无法解密时返回 null</summary>
		public static string DESDecode(string s, string key, string iv)
		{
			try
			{
				using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
				using (ICryptoTransform t = des.CreateDecryptor(DesKey(key), DesKey(iv)))
				{
					byte[] src = Convert.FromBase64String(s);
					return Encoding.UTF8.GetString(t.TransformFinalBlock(src, 0, src.Length));
				}
			}
			catch (Exception)
			{
				// Invalid Base64, a wrong key and bad padding all end here as null.
				return null;
			}
		}
	}
}
