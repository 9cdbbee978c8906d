/*
 * Holds named code lists as items with string IDs, plus a proxy list that hands lookups to another
 * stored list chosen by a key. Enum keeps its items in an ArrayList, where Add and Insert refuse
 * duplicate IDs. It stores itself through EnumDataAccess after checking its name and table against
 * the other stored lists. ProxyEnum maps keys to list IDs, and SetProxyKey loads the target; until
 * a load succeeds, Count returns 0 and GetByKey returns null.
 */
using System;
using System.Collections;
using Fetch.Common;
using Salary.Common.Context;
namespace Salary.Common.Enum
{
 /// <summary>
 /// 常用代码，如学历表，毕业院校等
 /// </summary>
 [Serializable]
 public class Enum
 {
  private int _ID;
  private ArrayList List=new ArrayList();
  public virtual int ID
  {
   get {return _ID;}
   set { _ID=value;}
  }
  public virtual int Count
  {
   get{return List.Count;}
  }
  /// <summary>
  /// Linear search by item ID that returns the first match's Name, or an empty string if there is
  /// none.
  /// </summary>
  public virtual string GetByKey(string id)
  {
   for (int i=0;i<Count;i++)
   {
    if (this[i].ID==id)
     return this[i].Name;
   }
   return string.Empty;
  }
  /// <summary>
  /// The reverse of GetByKey: maps a name to its ID, with an empty string when absent.
  /// </summary>
  public virtual string GetByName(string name)
  {
   for (int i=0;i<Count;i++)
   {
    if (this[i].Name==name)
     return this[i].ID;
   }
   return string.Empty;
  }
  private string _Name="";

  public string Name
  {
   get { return _Name; }
   set { _Name = value; }
  }
  private string _Table="";

  public virtual string Table
  {
   get { return _Table; }
   set { _Table = value; }
  }
  private string _Category="";

  public string Category
  {
   get { return _Category; }
   set { _Category = value; }
  }

  public virtual  EnumItem this[int index]
  {
   get
   {
    return (EnumItem)List[index];
   }
   set
   {
    List[index]= value;
   }
  }
  public virtual EnumItem this[string name]
  {
   get
   {
    foreach (EnumItem item in List)
    {
     if (item.Name==name)
      return item;
    }
    return null;
   }
  }
  public void Clear()
  {
   List.Clear();
  }
  /// <summary>
  /// Returns -1 and leaves the list unchanged when an item with the same ID exists; otherwise
  /// returns the new index.
  /// </summary>
  public virtual int Add(EnumItem value)
  {
   for (int i=0;i<Count;i++)
   {
    if (this[i].ID==value.ID)
     return -1;
   }
   return List.Add(value);
  }
  /// <summary>
  /// A duplicate ID is ignored without notice.
  /// </summary>
  public virtual void Insert(int index,EnumItem value)
  {
   for (int i=0;i<Count;i++)
   {
    if (this[i].ID==value.ID)
     return;
   }
   List.Insert(index,value);
  }
  /// <summary>
  /// Matches by ID, not by reference, and removes only the first such item.
  /// </summary>
  public void Remove(EnumItem obj)
  {
   for (int i=0;i<List.Count;i++)
   {
    if (this[i].ID==obj.ID)
    {
     List.RemoveAt(i);
     return;
    }
   }
  }
  public void RemoveAt(int index)
  {
   List.RemoveAt(index);
  }

  /// <summary>
  /// Returns false when any other stored list (one with a different ID) has the same Name or the
  /// same Table.
  /// </summary>
  public bool Check(Context.Context context)
  {
   Enum[] enums=EnumDataAccess.Enums(context);
   for (int i=0;i<enums.Length;i++)
   {
    if (enums[i].ID!=this.ID)
    {
     if (enums[i].Name.Equals(this.Name)||enums[i].Table.Equals(this.Table))
      return false;
    }
   }
   return true;
  }
  public void Save(Context.Context context)
  {
   if (!Check(context))
    throw new Exception("通用代码名称或表名与其他通用代码重复");
   // An ID of 0 marks a list not yet stored.
   if (this.ID==0)
    EnumDataAccess.Insert(this,context);
   else
    EnumDataAccess.Update(this,context);
  }
 }
 /// <summary>
 /// 解决需要代理子代码的情况
 /// </summary>
 [Serializable]
 public class ProxyEnum:Enum
 {
  public bool IsProxy=false;
  public string ProxyKey="";
  private Enum _enum;
  private System.Collections.Specialized.ListDictionary ld=new System.Collections.Specialized.ListDictionary();
  /// <summary>
  /// Returns null, not the base class's empty string, when no target is loaded.
  /// </summary>
  public override string GetByKey(string id)
  {
   if (_enum==null)
    return null;
   return _enum.GetByKey(id);
  }

  /// <summary>
  /// The indexers and GetByName read the target directly, so SetProxyKey must have succeeded first.
  /// </summary>
  public override EnumItem this[string name]
  {
   get
   {
    return _enum[name];
   }
  }

  public override EnumItem this[int index]
  {
   get
   {
    return _enum[index];
   }
   // Writes are ignored.
   set
   {
   }
  }

  public override string GetByName(string name)
  {
   return _enum.GetByName(name);
  }

  /// <summary>
  /// An unknown key leaves the current target in place. A known key whose load returns null clears
  /// the target.
  /// </summary>
  public virtual bool SetProxyKey(string key,Context.Context context)
  {
   if (ld.Contains(key))
   {
    int id=(int)ld[key];
    _enum=EnumDataAccess.GetEnumByID(id,context);
    if (_enum!=null)
     return true;
   }
   return false;
  }
  public override int Count
  {
   get
   {
    if (_enum!=null)
     return _enum.Count;
    return 0;
   }
  }
  /// <summary>
  /// A repeated key overwrites its earlier ID.
  /// </summary>
  public virtual void AddProxy(string pk,int id)
  {
   ld[pk]=id;
  }
  /// <summary>
  /// Gives one entry per key, pairing the key with its list ID as a string.
  /// </summary>
  public virtual NameValueCollection GetProxyKeys()
  {
   NameValueCollection nvc=new NameValueCollection();
   foreach (string key in ld.Keys)
   {
    NameValue nv=new NameValue(key,ld[key].ToString());
    nvc.Add(nv);
   }
   return nvc;
  }
 }
}
