/*
 * Serializable holder for one policy-document record with no behaviour of its own. Every string
 * field starts as an empty string rather than null, and ID starts as Guid.Empty.
 */
using System;

namespace Salary.Rule
{
	/// <summary>
	/// 政策文件（表 RuleFile）：文号、发文单位、接收单位、日期、关键字，FileDir 为上传后存放的路径
	/// </summary>
	[Serializable]
	public class File
	{
		private Guid _ID = Guid.Empty;
		private string _FileName = "";
		private string _FileNum = "";
		private string _FileDept = "";
		private string _FileAccepter = "";
		/// <summary>
		/// The date is kept as free text, so no format or range is checked here.
		/// </summary>
		private string _FileDate = "";
		private string _FileDir = "";
		private string _KeyWord = "";

		public Guid ID { get { return _ID; } set { _ID = value; } }
		public string FileName { get { return _FileName; } set { _FileName = value; } }
		public string FileNum { get { return _FileNum; } set { _FileNum = value; } }
		public string FileDept { get { return _FileDept; } set { _FileDept = value; } }
		public string FileAccepter { get { return _FileAccepter; } set { _FileAccepter = value; } }
		public string FileDate { get { return _FileDate; } set { _FileDate = value; } }
		/// <summary>
		/// Holds only a path string; nothing here reads or writes the file at that path.
		/// </summary>
		public string FileDir { get { return _FileDir; } set { _FileDir = value; } }
		public string KeyWord { get { return _KeyWord; } set { _KeyWord = value; } }
	}
}
