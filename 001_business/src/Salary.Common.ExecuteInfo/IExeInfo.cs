using System;
using Salary.Common.Context;
namespace Salary.Common.ExecuteInfo
{
	/// <summary>
	/// IExeInfo 的摘要说明。
	/// </summary>
	public interface IExeInfo
	{
		string ExeInfoType{get;}

		/// <summary>
		/// 增加日志
		/// </summary>
		/// <param name="infoName"></param>
		/// <param name="executor"></param>
		/// <returns></returns>
		ExceuteInformation GenerateExceuteInformation(string infoName,string executor);

		ExceuteInformation GenerateExceuteInformation(string infoName, LogonBase logon);

		/// <summary>
		/// Unlike the other overloads, this one takes the modification date from the caller.
		/// </summary>
		ExceuteInformation GenerateExceuteInformation(
			string infoName,DateTime modiDate, LogonBase logon);

		/// <summary>
		/// Also carries a message text; the other overloads take no message.
		/// </summary>
		ExceuteInformation GenerateExceuteInformation(string infoName, LogonBase logon,string msg);

		/// <summary>
		/// 保存
		/// </summary>
		/// <param name="exeinfo"></param>
		bool  Save(ExceuteInformation exeinfo);

		/// <summary>
		/// 载入日志信息
		/// </summary>
		bool  Load(ExceuteInformation exeinfo);


	}
}
