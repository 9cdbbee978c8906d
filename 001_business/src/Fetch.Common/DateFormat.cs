/*
 * Converts between DateTime and text with the invariant culture; the one-argument parser throws on
 * unrecognized text, while the parser that takes a format returns ErrorDate instead.
 */
using System;
using System.Globalization;

namespace Fetch.Common
{
	/// <summary>
	/// 日期与字符串的相互转换；按给定格式无法识别的日期串转换为 ErrorDate()
	/// </summary>
	public class DateFormat
	{
		private DateFormat() { }

		/// <summary>无法识别的日期</summary>
		public static DateTime ErrorDate()
		{
			return new DateTime(1900, 1, 1);
		}

		public static string Format(DateTime date, string format)
		{
			return date.ToString(format, CultureInfo.InvariantCulture);
		}

		/// <summary>按常规格式识别日期串，也识别紧凑的 yyyyMMdd、yyyyMM（页面的日期框、时间范围这样传递）；
		/// 无法识别的日期串抛出 ArgumentException（页面捕获它，提示输入日期的格式错误）</summary>
		public static DateTime Format(string date)
		{
			DateTime d;
			// Tries the current culture first, then the invariant culture, then the compact forms
			// on trimmed text, so a value that both cultures reject may still be read as yyyyMMdd
			// or yyyyMM.
			if (date != null && (DateTime.TryParse(date, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)
				|| DateTime.TryParse(date, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)
				|| DateTime.TryParseExact(date.Trim(), new string[] { "yyyyMMdd", "yyyyMM" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)))
				return d;
			throw new ArgumentException("无法识别的日期：" + date);
		}

		/// <summary>按给定格式（如 yyyyMMdd、yyyy-MM-dd）识别日期串；别的写法（如带时间的 2026-12-11 03:31:21Z）识别后只取格式所含的部分</summary>
		public static DateTime Format(string date, string format)
		{
			DateTime d;
			if (date != null && DateTime.TryParseExact(date.Trim(), format, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
				return d;
			if (date != null && DateTime.TryParse(date, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out d))
				return Format(Format(d, format), format);
			return ErrorDate();
		}
	}
}
