/*
 * Serializable definition of a text output: name, format file, an optional data provider class
 * name with its parameters, and local-definition and stopped flags. Besides plain get/set pairs,
 * two read-only properties turn the flags into display text. TextProviderManager reads
 * DataProviderClass to choose the provider and falls back to a query-based one when it is blank.
 */
using System;

namespace Salary.Query
{
	/// <summary>
	/// 文本输出（接口文件）定义：格式文件、数据提供者及其参数
	/// </summary>
	[Serializable]
	public class TextOutput
	{
		private Guid _Id=Guid.Empty;
		private string _Name="";
		private string _FormatFile="";
		private string _DataProviderClass="";
		private string _Parameters="";
		private bool _LocalDefine=false;
		private bool _Stoped=false;

		public TextOutput()
		{
		}

		public Guid Id { get { return _Id; } set { _Id=value; } }
		public string Name { get { return _Name; } set { _Name=value; } }
		public string FormatFile { get { return _FormatFile; } set { _FormatFile=value; } }
		public string DataProviderClass { get { return _DataProviderClass; } set { _DataProviderClass=value; } }
		public string Parameters { get { return _Parameters; } set { _Parameters=value; } }
		public bool LocalDefine { get { return _LocalDefine; } set { _LocalDefine=value; } }
		public bool Stoped { get { return _Stoped; } set { _Stoped=value; } }
		/// <summary>定义方式的显示：本地定义或下发</summary>
		public string LocalDefineName { get { return _LocalDefine?"本地定义":"下发"; } }
		/// <summary>是否停用的显示</summary>
		public string StopedName { get { return _Stoped?"是":"否"; } }
	}
}
