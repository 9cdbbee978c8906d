/*
 * Defines an error record for the web: title, message, the logged-on user's login and real names,
 * a date and an ID. The constructors copy both names from a LogonBase and set the ID to 0.
 */
using System;
using System.Collections;
using Salary.Common.Context;

namespace Salary.Common.ErrorMessage
{
 /// <summary>
 /// tools用于生成WEB错误信息
 /// </summary>
 public class ErrorMessage:CollectionBase
 {
  private long _ID;
  private string _loginName="";
  private string _realName="";
  private string _message="没有错误信息";
  /// <summary>
  /// Defaults to the creation time unless the date constructor or the setter replaces it.
  /// </summary>
  private DateTime _date=DateTime.Now;
  private string _title="";
  /// <summary>
  /// 建立一个错误对象
  /// </summary>
  public ErrorMessage()
  {
  }
  public long ErrorID
  {
   get {return _ID;}
   set {_ID=value;}
  }
  public string ShowName
  {
   // Example: login admin with real name Admin gives "admin{ Admin }".
   get{return LoginName+"{ "+RealName+" }";}
  }
  public string LoginName
  {
   get{return _loginName;}
   // Null is ignored and the previous value kept; RealName and Message behave the same way.
   set
   {
    if (value!=null)
     _loginName=value;
   }
  }
  public string RealName
  {
   get{return _realName;}
   set
   {
    if (value!=null)
     _realName=value;
   }
  }
  public string Message
  {
   get{return _message;}
   set
   {
    if (value!=null)
     _message=value;
   }
  }
  public DateTime Date
  {
   get{return _date;}
   set
   {
    _date=value;
   }
  }
  public string Title
  {
   get{return _title;}
   set
   {
    _title=value;
   }
  }
  public ErrorMessage(string title,string message,LogonBase login)
  {
   _ID=0;
   Message=message;
   LoginName=login.LoginName;
   RealName=login.RealName;
   Title=title;
  }
  public ErrorMessage(string title,string message,LogonBase login,DateTime date)
  {
   _ID=0;
   Message=message;
   LoginName=login.LoginName;
   RealName=login.RealName;
   Date=date;
   Title=title;
  }
 }
}
