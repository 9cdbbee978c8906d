/*
 * Contract that each login class meets, so users of one class can be reached by its name.
 * LoginManager.Init builds a DefaultLogin for each row of LoginClass.
 */
using System;

namespace Salary.Login
{
	/// <summary>
	/// 登录类：一类用户（系统用户、网络用户……）的登录对象的存取。
	/// </summary>
	public interface ILogin
	{
		string LoginClassName{get;}
		string LoginClassDesc{get;}
		/// <summary>本类的全部用户</summary>
		Logon[] ListLogon();
		/// <summary>本类中登录名为 loginName 的用户，没有则返回 null</summary>
		Logon GetLogon(string loginName);
		/// <summary>保存用户的姓名、扩充属性和角色（新用户则加入）</summary>
		void SaveLogon(Logon logon);
		void RemoveLogon(Logon logon);
		/// <summary>
		/// Returns whether the password change took effect.
		/// </summary>
		bool ChangePassword(Logon logon,string password);
	}
}
