/*
 * Loads code tables (enums) from the enum table and each enum's own detail table "Enum_"+Table,
 * caching the full array per connection string so each database is read once. Lookups (Enums,
 * EnumsByCategory, GetEnumByID, MaxID) all go through that cache, while Categorys queries the
 * database directly. Insert, Update and Delete write the enum row, drop or rebuild the detail
 * table, rewrite its items, then call Reload so the cache matches the database. All queries share
 * the single context.Reader, so each read is closed before the next query runs.
 */
using System;
using System.Data;
using System.Collections;
using Fetch.Common;
using Salary.Common.Context;
using Salary.Common.DataSqlHelper;
using Salary.Common.Field;
namespace Salary.Common.Enum
{
 /// <summary>
 /// 数据表存取
 /// </summary>
 public class EnumDataAccess
 {
  /// <summary>
  /// Maps a connection string to that database's Enum[] array; lookups return the cached array
  /// instance itself.
  /// </summary>
  static Hashtable htEnums;
  static EnumDataAccess()
  {
   htEnums=new Hashtable();
  }
  public static Enum[] Reload(Context.Context context)
  {
   // Dropping the entry makes the following Enums call reread every enum and its items.
   htEnums.Remove(context.db.DbConnectString);
   return EnumDataAccess.Enums(context);
  }
  public static Enum[] Enums(Context.Context context)
  {
   if (htEnums.ContainsKey(context.db.DbConnectString))
   {
    return ((Enum[])htEnums[context.db.DbConnectString]);
   }
   ArrayList al=new ArrayList();
   string sql="Select * from enum order by enum_name";
   context.ExecuteReader(sql);
   while (context.Reader.Read())
   {
    Enum _enum=GetMainFromReader(context.Reader);
    al.Add(_enum);
   }
   // The reader must be closed before the GetDetail loop, because GetDetail runs its own query
   // through the same context.Reader.
   context.Reader.Close();
   Enum[] enums=(Enum[])al.ToArray(System.Type.GetType("Salary.Common.Enum.Enum"));
   for (int i=0;i<enums.Length;i++)
   {
    GetDetail(enums[i],context);
   }
   htEnums[context.db.DbConnectString]=enums;
   return enums;
  }
  public static Enum[] EnumsByCategory(string category,Context.Context context)
  {
   Enum[] enums=Enums(context);
   // This category value returns the whole cached array unfiltered; other values match Category
   // exactly, which is never null because GetMainFromReader stores "" for a null column.
   if (category.Equals("全部"))
    return enums;
   ArrayList al=new ArrayList();
   for(int i=0;i<enums.Length;i++)
   {
    if (enums[i].Category.Equals(category))
     al.Add(enums[i]);
   }
   enums=(Enum[])al.ToArray(System.Type.GetType("Salary.Common.Enum.Enum"));
   return enums;
  }
  public static string[] Categorys(Context.Context context)
  {
   ArrayList al=new ArrayList();
   // Not cached; null categories are skipped and the rest trimmed.
   string sql="select distinct enum_category from enum";
   context.ExecuteReader(sql);
   while (context.Reader.Read())
   {
    if (!context.Reader.IsDBNull(0))
    {
     string s=context.Reader.GetString(0).Trim();
     al.Add(s);
    }
   }
   context.Reader.Close();
   return (string[])al.ToArray(typeof(string));
  }
  public static Enum GetEnumByID(int id,Context.Context context)
  {
   Enum[] enums=Enums(context);
   for(int i=0;i<enums.Length;i++)
   {
    if (enums[i].ID==id)
     return enums[i];
   }
   // Linear search; null when no enum has this ID.
   return null;
  }

  /// <summary>
  /// Reads columns by position: 0 id, 1 name, 2 table, 3 category, 4 proxy. The proxy text is
  /// "key:int|key:int". For example, "a:1|b:x|c" adds only a→1, since pieces without exactly two
  /// parts or with a non-integer value are skipped. A null or blank proxy gives a plain Enum.
  /// </summary>
  private static Enum GetMainFromReader(IDataReader reader)
  {
   Enum _enum;
   if (!reader.IsDBNull(4))
   {
    ProxyEnum proxy=new ProxyEnum();
    string sproxy=reader.GetString(4).Trim();
    if (sproxy=="")
     _enum=new Enum();
    else
    {
     string[] keys=sproxy.Split('|');
     foreach (string key in keys)
     {
      string[] items=key.Split(':');
      if (items.Length==2)
      {
       if (PowerTools.IsInteger(items[1]))
        proxy.AddProxy(items[0],int.Parse(items[1]));
      }
     }
     _enum=proxy;
    }
   }
   else
    _enum=new Enum();
   _enum.ID=reader.GetInt32(0);
   _enum.Name=reader.GetString(1).Trim();
   if (!reader.IsDBNull(2))
    _enum.Table=reader.GetString(2).Trim();
   if (!reader.IsDBNull(3))
    _enum.Category=reader.GetString(3).Trim();
   else
    _enum.Category="";
   return _enum;
  }
  private static EnumItem GetDetailFromReader(IDataReader reader)
  {
   // Only Code and Text are read; the Sort column serves only for ordering in GetDetail's query.
   string id=reader.GetString(0).Trim();
   string name=reader.GetString(1).Trim();
   string desc="";
   return new EnumItem(id,name,desc);
  }
  private static void GetDetail(Enum _enum,Context.Context context)
  {
   // An enum without a valid table keeps its items uncleared and loads none.
   if (_enum.Table==""||_enum.Table==null||!IsValidTableName(_enum.Table))
    return;
   _enum.Clear();
   string sql="Select * from "+TableName(_enum)+" order by sort";
   context.ExecuteReader(sql);
   while (context.Reader.Read())
   {
    EnumItem _item=GetDetailFromReader(context.Reader);
    _enum.Add(_item);
   }
   context.Reader.Close();
  }
  private static void SaveItems(Enum _enum,Context.Context context)
  {
   // Saving replaces the whole detail table.
   context.ExecuteNonQuery("delete from "+TableName(_enum));
   for (int i=0;i<_enum.Count;i++)
   {
    // Sort is written as the list index, so the third item is stored with sort 2 and reloads in
    // the same position.
    string sql=string.Format("insert into {0} values ({1},{2},{3})",
     TableName(_enum),context.db.DBString(_enum[i].ID),context.db.DBString(_enum[i].Name),context.db.DBString(i));
    context.ExecuteNonQuery(sql);
   }
  }
  internal static  void Insert(Enum _enum,Context.Context context)
  {
   if (_enum==null)
    return ;
   // Called only for its check: an invalid table name throws before anything is written.
   TableName(_enum);
   // A new ID is the highest cached ID plus one, e.g. IDs 3 and 7 give 8, and no enums give 1.
   _enum.ID=MaxID(context)+1;
   string proxy="";
   // Builds the same "key:value|..." text that GetMainFromReader parses back.
   if (_enum is ProxyEnum)
   {
    NameValueCollection tNameValues=((ProxyEnum)_enum).GetProxyKeys();
    for(int i=0;i<tNameValues.Count;i++)
    {
     if (i>0)
      proxy+="|";
     proxy+=tNameValues[i]._Text+":"+tNameValues[i]._Value;
    }
   }
   string sql=string.Format(
    "insert into enum(enum_id,enum_name,enum_table,enum_category,enum_proxy) values({0},{1},{2},{3},{4})",
    context.db.DBString(_enum.ID),
    context.db.DBString(_enum.Name),
    context.db.DBString(_enum.Table),
    context.db.DBString(_enum.Category),
    context.db.DBString(proxy));
   context.ExecuteNonQuery(sql);
   try
   {
    // Errors are ignored, so a missing table does not stop the rebuild.
    context.ExecuteNonQuery("drop table "+TableName(_enum));
   }
   catch
   {
   }
   DataSqlHelper.TableBuilder builder=new DataSqlHelper.TableBuilder(TableName(_enum));
   // The column order Code, Text, Sort matches the positional values in SaveItems' insert.
   builder.AddColumn("Code",SupportedType.String,"50",true);
   builder.AddColumn("Text",SupportedType.String,"50",true);
   builder.AddColumn("Sort",SupportedType.Int,"9",true);
   builder.BuildTable(context);
   SaveItems(_enum,context);
   Reload(context);
  }
  internal static  void Update(Enum _enum,Context.Context context)
  {
   if (_enum==null||_enum.ID==0)
    return;
   TableName(_enum);
   string proxy="";
   if (_enum is ProxyEnum)
   {
    NameValueCollection tNameValues=((ProxyEnum)_enum).GetProxyKeys();
    for(int i=0;i<tNameValues.Count;i++)
    {
     if (i>0)
      proxy+="|";
     proxy+=tNameValues[i]._Text+":"+tNameValues[i]._Value;
    }
   }
   // Clearing the cache makes GetEnumByID reload, so the old table name comes from the stored row
   // rather than from cached objects.
   htEnums.Remove(context.db.DbConnectString);
   Enum oldenum=GetEnumByID(_enum.ID,context);
   if (oldenum!=null)
   {
    // When the table name changed, the old detail table is dropped and an empty one is created for
    // SaveItems to fill.
    if (!oldenum.Table.Equals(_enum.Table))
    {
     try
     {
      context.ExecuteNonQuery("Drop table "+TableName(oldenum));
     }
     catch
     {
     }
     DataSqlHelper.TableBuilder builder = new DataSqlHelper.TableBuilder(TableName(_enum));
     builder.AddColumn("Code", SupportedType.String, "50", true);
     builder.AddColumn("Text", SupportedType.String, "50", true);
     builder.AddColumn("Sort",SupportedType.Int,"9",true);
     builder.BuildTable(context);
    }
   }
   // The placeholders follow argument order: {3} is the ID and {4} is the proxy text.
   string sql=string.Format("update enum set enum_name={0},enum_table={1} ,enum_category={2},enum_proxy={4} where enum_id={3}",
    context.db.DBString(_enum.Name),
    context.db.DBString(_enum.Table),context.db.DBString(_enum.Category),
    context.db.DBString(_enum.ID),
    context.db.DBString(proxy));
   context.ExecuteNonQuery(sql);
   SaveItems(_enum,context);
   Reload(context);
  }
  public static void Delete(Enum _enum,Context.Context context)
  {
   if (_enum==null||_enum.ID==0)
    return;
   string sql=string.Format("delete  from enum where enum_id={0}",context.db.DBString(_enum.ID));
   context.ExecuteNonQuery(sql);
   try
   {
    sql="drop table "+TableName(_enum);
    context.ExecuteNonQuery(sql);
   }
   catch
   {
   }
   Reload(context);
  }
  private static int MaxID(Context.Context context)
  {
   int val=0;
   Enum[] enums=Enums(context);
   for(int i=0;i<enums.Length;i++)
   {
    if (enums[i].ID>val)
     val=enums[i].ID;
   }
   return val;
  }
  private static string TableName(Enum _enum)
  {
   if (!IsValidTableName(_enum.Table))
    throw new Exception("通用代码表名无效");
   // Detail tables are prefixed, e.g. Table "Dept" becomes "Enum_Dept".
   return "Enum_"+_enum.Table;
  }
  /// <summary>
  /// Accepts only letters, digits and underscore; null and the empty string both pass this test.
  /// </summary>
  private static bool IsValidTableName(string table)
  {
   if (table==null)
    return true;
   foreach (char c in table)
   {
    if (!char.IsLetterOrDigit(c)&&c!='_')
     return false;
   }
   return true;
  }
 }
}
