/*
 * Parses an entry string of the form id or id|driver into a Guid and a driver string.
 */
using System;

namespace Salary.Web.DataModi
{
	/// <summary>
	/// FormEntry 的摘要说明。
	/// </summary>
	[Serializable]
	public class FormEntry
	{
		public Guid formId;
		public string driver;
		public FormEntry()
		{
		}

		/// <summary>
		/// 由入口参数“界面编号[|驱动]”构造；编号无效时 IsValid 为假
		/// </summary>
		public FormEntry(string entry)
		{
			if(entry==null)
				return;
			string[] parts=entry.Split('|');
			if(Fetch.Common.PowerTools.IsGuidString(parts[0]))
				formId=new Guid(parts[0]);
			// For example, id|x gives driver x and a plain id gives an empty driver. A null entry
			// or a non-Guid id leaves formId empty, so IsValid returns false.
			driver=parts.Length>1?parts[1]:"";
		}
		public bool IsValid()
		{
			return formId!=Guid.Empty ;
		}
	}
}
