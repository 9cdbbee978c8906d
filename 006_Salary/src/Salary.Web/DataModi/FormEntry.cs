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
		public bool IsValid()
		{
			return formId!=Guid.Empty ;
		}
	}
}
