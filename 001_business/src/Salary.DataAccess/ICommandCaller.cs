/*
 * Describes who started a data change and provides the XML element to which DataObject appends its
 * change records.
 */
using System;
using System.Xml;

namespace Salary.DataAccess
{
	/// <summary>发起数据修改的调用者的方式</summary>
	public enum ICommandCallerStyle
	{
		Undefined,
		SingleMode,
		ReportForm,
		SelfCall,
		ControlModify,
		Update
	}

	/// <summary>
	/// 发起数据修改的调用者（页面、控件或动作）：修改记录写入其执行信息容器
	/// </summary>
	public interface ICommandCaller
	{
		string CallerDescription { get; }
		ICommandCallerStyle CallerStyle { get; }
		XmlElement ExeInfoContainer { get; }
	}
}
