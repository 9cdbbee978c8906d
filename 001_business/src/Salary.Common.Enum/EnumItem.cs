/*
 * Defines one code-list entry made of a string ID, a name, a description and a sort number.
 */
using System;
namespace Salary.Common.Enum
{
 //enum的item项
 [Serializable]
 public class EnumItem
 {
  private string _ID;
  public string ID
  {
   get{return _ID;}
   set {_ID=value;}
  }
  private string _Name="";
  public string Name
  {
   get{return _Name;}
   set{_Name=value;}
  }
  private string _Desc="";
  public string Desc
  {
   get{return _Desc;}
   set{_Desc=value;}
  }
  private int _Sort;
  public int Sort
  {
   get{return _Sort;}
   set{_Sort=value;}
  }
  /// <summary>
  /// Parameterless construction leaves ID null. Name and Desc default to empty strings, and Sort to
  /// 0, when not given.
  /// </summary>
  public EnumItem(string id,string name,int sort,string desc)
  {
   _ID=id;
   _Name=name;
   _Sort=sort;
   _Desc=desc;
  }
  public EnumItem(string id,string name,string desc)
  {
   _ID=id;
   _Name=name;
   _Desc=desc;
  }
  public EnumItem(string id,string name)
  {
   _ID=id;
   _Name=name;
  }
  public EnumItem()
  {
  }
 }
}
