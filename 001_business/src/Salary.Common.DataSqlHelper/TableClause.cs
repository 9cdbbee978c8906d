/*
 * Collects the tables and field names a query touches and turns them into SQL fragments: the FROM
 * list, join conditions between the employee, department, section and Etype tables, time and
 * version filters, and table-qualified field names. Fields and tables enter through the AddTable
 * overloads, which set a dirty flag. Every fragment builder first runs SelectPrefix, which picks a
 * table for each field and may add tables to FromTables. Adding certain table pairs also pulls in
 * DataTable.EmployeeFix as a bridge for the joins. So all AddTable calls belong before any
 * fragment is built, and all fragments from one instance then share the same table set.
 */
using System;
using System.Text.RegularExpressions;
using System.Text;
using Fetch.Common;
using Salary.Common.Field;
using Salary.Common.Context;
using Salary.Common.Time;

namespace Salary.Common.DataSqlHelper
{
 public class TableClause
 {
  /// <summary>
  /// Prepended to time-enabled table names in FromTableString when not empty.
  /// </summary>
  private string _suffix="";//后缀
  /// <summary>
  /// Table names read once when the instance is created; BuildRelationSql writes them into the join
  /// conditions.
  /// </summary>
  private string _EmployeeFix=DataTable.EmployeeFix.TableName;
  private string _EmployeeUnFix=DataTable.EmployeeUnFix.TableName;
  private string _DepartmentFix=DataTable.DepartmentFix.TableName;
  private string _DepartmentUnFix=DataTable.DepartmentUnFix.TableName;
  private string _Section=DataTable.Section.TableName;
  private string _Emptypes=DataTable.Etype.TableName;
  /// <summary>
  /// Tables of the FROM list, in the order added. It is public, so tables added here directly skip
  /// the EmployeeFix bridging in AddTable(DataTable) and do not set _dirty.
  /// </summary>
  public DataTableCollection FromTables=new DataTableCollection();
  /// <summary>
  /// One entry per field name: Value holds the field name and Text the table SelectPrefix chose as
  /// its prefix.
  /// </summary>
  private NameValueCollection _FieldPrefix=new NameValueCollection();

  /// <summary>
  /// Set when a table or field is added; SelectPrefix does its work only while it is set.
  /// </summary>
  private bool _dirty=false;
  public TableClause()
  {
  }
  public void AddTable(DataFieldCollection fields)
  {
   for(int i=0;i<fields.Count;i++)
   {
    AddTable(fields[i]);
   }
  }
  /// <summary>
  /// Extracts the fields referenced by the SQL text through FieldFilter.RelatedFields and adds
  /// them.
  /// </summary>
  public void AddTable(string sql)
  {
   AddTable(FieldFilter.RelatedFields(sql));
  }
  public void AddTable(DataField field)
  {
   // A field with at most one candidate table adds that table at once; a field found in several
   // tables waits for SelectPrefix to choose among them.
   if (field.Tables.Length<=1)//表明确指出
    AddTable(field.Table);
   // The field name is recorded with an empty prefix, and a new entry marks the instance dirty.
   NameValue nv=new NameValue("",field.FieldName);
   if (!_FieldPrefix.Contains(nv))
   {
    _FieldPrefix.Add(nv);
    this._dirty=true;
   }
  }
  /// <summary>
  /// Resolves a prefix table for each recorded field. The first pass takes the field's first
  /// candidate table already in FromTables. If some field has none, a second pass uses that field's
  /// Table and adds it to FromTables. Example: field X with candidates A and B and FromTables {B}
  /// gets prefix B; with FromTables {C} it gets the Table of X, which is then added.
  /// </summary>
  private void SelectPrefix()
  {
   if (!_dirty)
    return;
   int i,j;
   bool _ok=true;
   for (i=0;i<_FieldPrefix.Count;i++)
   {
    // Cleared first, so a stale prefix cannot survive when none of the field's candidates is in
    // FromTables any more.
    _FieldPrefix[i].Text="";
    DataField _field=new DataField(_FieldPrefix[i].Value,"");
    for(j=0;j<_field.Tables.Length;j++)
    {
     if (FromTables.Contains(_field.Tables[j]))//判断总体数据表有该字段符合的
     {
      _FieldPrefix[i].Text=_field.Tables[j].TableName;
      break;
     }
    }
    if (_FieldPrefix[i].Text=="")
     _ok=false;
   }
   if (_ok)
    return;
   for (i=0;i<_FieldPrefix.Count;i++)
   {
    if (_FieldPrefix[i].Text=="")
    {
     DataField _field=new DataField(_FieldPrefix[i].Value,"");
     _FieldPrefix[i].Text=_field.Table.TableName;
     // Goes through AddTable(DataTable), so it can also bring in EmployeeFix through the bridging
     // rule.
     AddTable(_field.Table);
    }
   }
   this._dirty=false;
  }
  /// <summary>
  /// Adds a table once. If EmployeeFix is still absent, it is added too when EmployeeUnFix sits
  /// with Section, DepartmentFix, DepartmentUnFix or Etype, or when Etype sits with Section,
  /// DepartmentFix or DepartmentUnFix. Example: FromTables {EmployeeUnFix} plus Section gives count
  /// 1, so the list ends as EmployeeUnFix, Section, EmployeeFix. Only count &gt; 0 matters.
  /// </summary>
  public void AddTable(DataTable table)
  {
   if (FromTables.Contains(table))
    return;
   _dirty=true;
   FromTables.Add(table);
   if (!FromTables.Contains(DataTable.EmployeeFix))
   {
    int count=0;
    if (FromTables.Contains(DataTable.EmployeeUnFix))
    {
     if (FromTables.Contains(DataTable.Section))
      count++;
     if (FromTables.Contains(DataTable.DepartmentFix))
      count++;
     if (FromTables.Contains(DataTable.DepartmentUnFix))
      count++;
     if (FromTables.Contains(DataTable.Etype))
      count++;
    }
    if (FromTables.Contains(DataTable.Etype))
    {
     if (FromTables.Contains(DataTable.Section))
      count++;
     if (FromTables.Contains(DataTable.DepartmentFix))
      count++;
     if (FromTables.Contains(DataTable.DepartmentUnFix))
      count++;
    }
    if (count>0)
     FromTables.Add(DataTable.EmployeeFix);
   }
  }
  /// <summary>
  /// Builds the join conditions, AND-ed together by WhereBuilder, with one block for each listed
  /// pair of tables that are both in FromTables. SelectPrefix runs first because it can add tables.
  /// With a single table there is nothing to join, and the builder's output with no condition is
  /// returned.
  /// </summary>
  public string BuildRelationSql()
  {
   SelectPrefix();
   StringBuilder rqf=new StringBuilder();
   WhereBuilder wb=new WhereBuilder();
   if (FromTables.Count==1)
    return wb.ToString();
   //Employee
   if (FromTables.Contains(DataTable.EmployeeFix)&&FromTables.Contains(DataTable.EmployeeUnFix))
   {
    // Reset so each block starts a fresh condition. For the employee pair: same emp_id, and the
    // EmployeeUnFix bgn_date lies within the EmployeeFix bgn_date..end_date range.
    rqf.Length=0;
    rqf.Append(_EmployeeFix);
    rqf.Append(".emp_id=");
    rqf.Append(_EmployeeUnFix);
    rqf.Append(".emp_id and ");
    rqf.Append(_EmployeeUnFix);
    rqf.Append(".bgn_date>=");
    rqf.Append(_EmployeeFix);
    rqf.Append(".bgn_date and ");
    rqf.Append(_EmployeeUnFix);
    rqf.Append(".bgn_date<=");
    rqf.Append(_EmployeeFix);
    rqf.Append(".end_date");
    wb.AddAnd(rqf.ToString());
   }
   if (FromTables.Contains(DataTable.EmployeeFix)&&FromTables.Contains(DataTable.Etype))
   {
    rqf.Length=0;
    rqf.Append(_EmployeeFix);
    rqf.Append(".etype_id=");
    rqf.Append(_Emptypes);
    rqf.Append(".etype_id ");
    wb.AddAnd(rqf.ToString());
   }
   // Same section and department, and the two date ranges overlap: each starts no later than the
   // other ends.
   if (FromTables.Contains(DataTable.EmployeeFix)&&FromTables.Contains(DataTable.Section))
   {
    rqf.Length=0;
    rqf.Append(_EmployeeFix);
    rqf.Append(".sec_id=");
    rqf.Append(_Section);
    rqf.Append(".sec_id and ");
    rqf.Append(_EmployeeFix);
    rqf.Append(".dept_id=");
    rqf.Append(_Section);
    rqf.Append(".dept_id and ");
    rqf.Append(_EmployeeFix);
    rqf.Append(".bgn_date<=");
    rqf.Append(_Section);
    rqf.Append(".end_date and ");
    rqf.Append(_EmployeeFix);
    rqf.Append(".end_date>=");
    rqf.Append(_Section);
    rqf.Append(".bgn_date");
    wb.AddAnd(rqf.ToString());
   }
   //Dept
   if (FromTables.Contains(DataTable.DepartmentFix)&&FromTables.Contains(DataTable.EmployeeFix))
   {
    rqf.Length=0;
    rqf.Append(_DepartmentFix);
    rqf.Append(".dept_id=");
    rqf.Append(_EmployeeFix);
    rqf.Append(".dept_id and ");
    rqf.Append(_DepartmentFix);
    rqf.Append(".bgn_date<=");
    rqf.Append(_EmployeeFix);
    rqf.Append(".end_date and ");
    rqf.Append(_DepartmentFix);
    rqf.Append(".end_date>=");
    rqf.Append(_EmployeeFix);
    rqf.Append(".bgn_date");
    wb.AddAnd(rqf.ToString());
   }
   if (FromTables.Contains(DataTable.DepartmentUnFix)&&FromTables.Contains(DataTable.EmployeeFix))
   {
    rqf.Length=0;
    rqf.Append(_DepartmentUnFix);
    rqf.Append(".dept_id=");
    rqf.Append(_EmployeeFix);
    rqf.Append(".dept_id and ");
    rqf.Append(_DepartmentUnFix);
    rqf.Append(".bgn_date<=");
    rqf.Append(_EmployeeFix);
    rqf.Append(".end_date and ");
    rqf.Append(_DepartmentUnFix);
    rqf.Append(".bgn_date>=");
    rqf.Append(_EmployeeFix);
    rqf.Append(".bgn_date");
    wb.AddAnd(rqf.ToString());
   }
   if (FromTables.Contains(DataTable.DepartmentUnFix)&&FromTables.Contains(DataTable.EmployeeUnFix))
   {
    rqf.Length=0;
    rqf.Append(_DepartmentUnFix);
    rqf.Append(".bgn_date=");
    rqf.Append(_EmployeeUnFix);
    rqf.Append(".bgn_date");
    wb.AddAnd(rqf.ToString());
   }
   if (FromTables.Contains(DataTable.DepartmentFix)&&FromTables.Contains(DataTable.EmployeeUnFix))
   {
    rqf.Length=0;
    rqf.Append(_DepartmentFix);
    rqf.Append(".bgn_date<=");
    rqf.Append(_EmployeeUnFix);
    rqf.Append(".end_date and ");
    rqf.Append(_DepartmentFix);
    rqf.Append(".end_date>=");
    rqf.Append(_EmployeeUnFix);
    rqf.Append(".bgn_date");
    wb.AddAnd(rqf.ToString());
   }
   if (FromTables.Contains(DataTable.DepartmentUnFix)&&FromTables.Contains(DataTable.Section))
   {
    rqf.Length=0;
    rqf.Append(_DepartmentUnFix);
    rqf.Append(".dept_id=");
    rqf.Append(_Section);
    rqf.Append(".dept_id and ");
    rqf.Append(_DepartmentUnFix);
    rqf.Append(".bgn_date>=");
    rqf.Append(_Section);
    rqf.Append(".bgn_date and ");
    rqf.Append(_DepartmentUnFix);
    rqf.Append(".bgn_date<=");
    rqf.Append(_Section);
    rqf.Append(".end_date");
    wb.AddAnd(rqf.ToString());
   }
   if (FromTables.Contains(DataTable.DepartmentFix)&&FromTables.Contains(DataTable.Section))
   {
    rqf.Length=0;
    rqf.Append(_DepartmentFix);
    rqf.Append(".dept_id=");
    rqf.Append(_Section);
    rqf.Append(".dept_id and ");
    rqf.Append(_DepartmentFix);
    rqf.Append(".bgn_date<=");
    rqf.Append(_Section);
    rqf.Append(".end_date and ");
    rqf.Append(_DepartmentFix);
    rqf.Append(".end_date>=");
    rqf.Append(_Section);
    rqf.Append(".bgn_date");
    wb.AddAnd(rqf.ToString());
   }
   if (FromTables.Contains(DataTable.DepartmentFix)&&FromTables.Contains(DataTable.DepartmentUnFix))
   {
    rqf.Length=0;
    rqf.Append(_DepartmentFix);
    rqf.Append(".dept_id=");
    rqf.Append(_DepartmentUnFix);
    rqf.Append(".dept_id and ");
    rqf.Append(_DepartmentUnFix);
    rqf.Append(".bgn_date>=");
    rqf.Append(_DepartmentFix);
    rqf.Append(".bgn_date and ");
    rqf.Append(_DepartmentUnFix);
    rqf.Append(".bgn_date<=");
    rqf.Append(_DepartmentFix);
    rqf.Append(".end_date");
    wb.AddAnd(rqf.ToString());
   }
   return wb.ToString();
  }
 
  /// <summary>
  /// Joins the TimeScope time condition of each time-enabled table with AND, and returns an empty
  /// string when no table is time-enabled. Example: tables A (time-enabled), B (not) and C
  /// (time-enabled) give "condA AND condC".
  /// </summary>
  public string BuildTimeSql(TimeScope time,Salary.Common.Context.Context context)
  {
   SelectPrefix();
   StringBuilder sb=new StringBuilder();
   for (int i = 0; i < FromTables.Count; i++)
   {
    if (FromTables[i].TimeEnabled)
    {
     if (sb.Length>0)
      sb.Append(" AND ");
     sb.Append(time.TableTimeString(FromTables[i].TableName,context));
    }
   }
   return sb.ToString();
  }
  /// <summary>
  /// Same walk as BuildTimeSql, using TableVersionString.
  /// </summary>
  public string BuildVersionSql(TimeScope time,Salary.Common.Context.Context context)
  {
   SelectPrefix();
   StringBuilder sb=new StringBuilder("");
   for (int i = 0; i < FromTables.Count; i++)
   {
    if (FromTables[i].TimeEnabled)
    {
     if (sb.Length>0)
      sb.Append(" AND ");
     sb.Append(time.TableVersionString(FromTables[i].TableName,context));
    }
   }
   return sb.ToString();
  }
  /// <summary>
  /// Builds the comma-separated FROM list. A table that is not time-enabled, or any table when the
  /// scope starts on the current date, is used by its own name. Otherwise, a scope ending before
  /// the current date reads the history table under the current table's name. A scope reaching the
  /// current date or later unions the current table with the history rows that pass the time and
  /// version filters.
  /// </summary>
  public string FromTableString(TimeScope time,Salary.Common.Context.Context context)
  {
   SelectPrefix();
   string s="";
   for (int i = 0; i < FromTables.Count; i++)
   {
    if (FromTables[i].TimeEnabled&&_suffix!="")
     s+=_suffix;
    if (time.FromDate==TimeController.CurrentDate(context)||!FromTables[i].TimeEnabled)
     s+=FromTables[i].TableName;
    else
    {
     if (time.ToDate<TimeController.CurrentDate(context))
      s+=FromTables[i].HisTableName+" as "+FromTables[i].TableName;
     else
      s+=string.Format("(select * from {0} union select * from {1} where "+
       time.TableTimeString("{1}",context)+" and "+time.TableVersionString("{1}",context)+") as {0}",
       FromTables[i].TableName,FromTables[i].HisTableName);
    }
    if (i<FromTables.Count-1)
     s+=",";
   }
   return s;
  }
  /// <summary>
  /// Qualifies every whole-word occurrence of each recorded field name with its chosen table and a
  /// dot. Example: field salary with prefix T turns "salary+emp_salary" into "T.salary+emp_salary".
  /// The copy inside emp_salary is skipped because a word character precedes it.
  /// </summary>
  public string AttechFieldPrefix(string sql)
  {
   SelectPrefix();
   for (int i=0;i<_FieldPrefix.Count;i++)
   {
    // The lookbehind and lookahead keep matches to whole identifiers, and escaping makes any regex
    // symbol in the name match literally.
    Regex rg=new Regex(@"(?<!\w)"+Regex.Escape(_FieldPrefix[i].Value)+@"(?!\w)");
    MatchCollection mats=rg.Matches(sql);
    // Walks the matches from last to first, so each insertion leaves the indexes of the earlier
    // matches unchanged.
    for(int j=mats.Count-1;j>=0;j--)
    {
     if (mats[j].Index>=0)
     {
      // An occurrence already preceded by a dot is taken as qualified and left as it is.
      if (mats[j].Index==0||sql[mats[j].Index-1]!='.')
       sql=sql.Insert(mats[j].Index,_FieldPrefix[i].Text+".");
     }
    }
   }
   return sql;
  }
 }
}
