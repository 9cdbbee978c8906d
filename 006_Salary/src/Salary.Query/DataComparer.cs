/*
 * Runs the same generated query for two months and sorts the objects into removed, added and
 * changed lists. The constructor chooses key fields from comapreTarget. Compare builds one
 * QueryInstance of keys, name columns and project fields, loads it for the after month and then
 * for the before month, and indexes each result by a tab-joined key string before matching rows.
 * CompareResults receives three results in the order removed, added, changed. AddKey must be
 * called before Compare to affect matching.
 */
using System;
using System.Collections;
using System.Data;
using Fetch.Common;
using Salary.Common.Context;
using Salary.Common.Field;
using Salary.Common.Time;
using Salary.DataAccess;

namespace Salary.Query
{
	/// <summary>
	/// 数据比较：比较两个时间点上同一批对象的比较项目，得出减少、新增和有差异的对象
	/// </summary>
	public class DataComparer
	{
		private DataCompareDefine _Define;
		private DateTime _After;
		private DateTime _Before;
		private DateTime _Current;
		private RuntimeInfo _Info;
		/// <summary>
		/// The matching fields, in order. They also become the first result columns and the sort
		/// order.
		/// </summary>
		private ArrayList _Keys=new ArrayList();
		public QueryResultCollection CompareResults;

		public DataComparer(DataCompareDefine define,DateTime after,DateTime before,DateTime current,RuntimeInfo info)
		{
			_Define=define;
			_After=after;
			_Before=before;
			_Current=current;
			_Info=info;
			// Department compares by DeptID, Section by DeptID plus SecID, and any other target by
			// EmpID.
			if(define.comapreTarget==DataTableCategoryEnum.Department)
				_Keys.Add(DataField.DeptID.FieldName);
			else if(define.comapreTarget==DataTableCategoryEnum.Section)
			{
				_Keys.Add(DataField.DeptID.FieldName);
				_Keys.Add(DataField.SecID.FieldName);
			}
			else
				_Keys.Add(DataField.EmpID.FieldName);
		}

		public void AddKey(string field)
		{
			// Duplicates are ignored, so no key field is matched twice.
			if(!_Keys.Contains(field)) _Keys.Add(field);
		}

		private QueryInstance BuildInstance()
		{
			QueryInstance qi=new QueryInstance();
			qi.QueryName=_Define.Name;
			// Tracks fields already added, so a project that repeats a key or name field adds no
			// duplicate column.
			ArrayList names=new ArrayList();
			foreach(string key in _Keys)
				AddItem(qi,names,key,"");
			if(_Define.comapreTarget==DataTableCategoryEnum.Department)
				AddItem(qi,names,DataField.DeptName.FieldName,"单位");
			else if(_Define.comapreTarget==DataTableCategoryEnum.Section)
				AddItem(qi,names,DataField.SecName.FieldName,"部门");
			else
			{
				AddItem(qi,names,DataField.EmpName.FieldName,"姓名");
				AddItem(qi,names,DataField.DeptName.FieldName,"单位");
			}
			// A project with an empty FieldDesc is titled with its field name.
			for(int i=0;i<_Define.Projects.Count;i++)
				AddItem(qi,names,_Define.Projects[i].FieldName,_Define.Projects[i].FieldDesc==""?_Define.Projects[i].FieldName:_Define.Projects[i].FieldDesc);
			// Key items get empty titles. With keys A and B, Order becomes "A,B".
			qi.Order=string.Join(",",(string[])_Keys.ToArray(typeof(string)));
			return qi;
		}

		private static void AddItem(QueryInstance qi,ArrayList names,string field,string title)
		{
			if(names.Contains(field)) return;
			names.Add(field);
			QueryItem item=new QueryItem();
			item.Expression=new Salary.Common.Expression.Expression(field);
			item.Title=title;
			qi.Items.AddItem(item);
		}

		private QueryResult Load(QueryInstance qi,DateTime date,Context context)
		{
			// Cloning keeps the time and condition set for one month out of _Info and out of the
			// other load.
			RuntimeInfo info=_Info.Clone();
			// Covers the whole month containing date, seen at _Current. A date in the middle of a
			// month yields that month's first through last day.
			info.Time=new TimeScope(PowerTools.FirstDayOfMonth(date),PowerTools.LastDayOfMonth(date),_Current);
			if(_Define.Exp!=null && _Define.Exp.Exp!="")
				info.AddtionalCondition=_Define.Exp;
			QueryExecutorInstance exe=new QueryExecutorInstance(qi,info,_Define.Name,_Define.ES);
			exe.Distinct=true;
			QueryResult qr=exe.ExecuteResult(context,-1,-1);
			// Stamps every row with the date it was loaded for. This trailing column is what the
			// extra time item labels, and Differ skips it.
			qr.DataMatrix.Columns.Add("bgn_date",typeof(DateTime));
			foreach(DataRow row in qr.DataMatrix.Rows)
				row["bgn_date"]=date.Date;
			return qr;
		}

		private string KeyOf(DataRow row)
		{
			// Each key value is trimmed and followed by a tab. Keys 12 and 3 give "12\t3\t", which
			// stays distinct from keys 1 and 23.
			string key="";
			foreach(string k in _Keys)
				key+=row[k].ToString().Trim()+"\t";
			return key;
		}

		private bool Differ(DataRow a,DataRow b,int from)
		{
			// Starts after the key columns, which lead each row because BuildInstance adds keys
			// first. Both rows come from the same query, so column i matches in a and b. Name and
			// project columns are compared as trimmed text.
			for(int i=from;i<a.Table.Columns.Count;i++)
			{
				if(a.Table.Columns[i].ColumnName=="bgn_date") continue;
				if(a[i].ToString().Trim()!=b[i].ToString().Trim()) return true;
			}
			return false;
		}

		/// <summary>
		/// 执行比较，结果按 DataCompareWay 的顺序放入 CompareResults
		/// </summary>
		public void Compare(Context context)
		{
			QueryInstance qi=BuildInstance();
			QueryResult after=Load(qi,_After,context);
			QueryResult before=Load(qi,_Before,context);
			// Adds an item for the bgn_date column, so every output column, including the stamp,
			// has a matching item.
			QueryItem[] items=new QueryItem[qi.Items.Count+1];
			qi.Items.ToArray().CopyTo(items,0);
			items[items.Length-1]=new QueryItem();
			items[items.Length-1].Expression=new Salary.Common.Expression.Expression("bgn_date");
			items[items.Length-1].Title="时间";

			Hashtable afterRows=new Hashtable();
			// If two rows share a key, the later one replaces the earlier in the table.
			foreach(DataRow row in after.DataMatrix.Rows) afterRows[KeyOf(row)]=row;
			Hashtable beforeRows=new Hashtable();
			foreach(DataRow row in before.DataMatrix.Rows) beforeRows[KeyOf(row)]=row;

			// Clone copies the schema only, so all three outputs have the after result's columns,
			// including bgn_date.
			System.Data.DataTable del=after.DataMatrix.Clone();
			System.Data.DataTable add=after.DataMatrix.Clone();
			System.Data.DataTable diff=after.DataMatrix.Clone();
			foreach(DataRow row in before.DataMatrix.Rows)
			{
				// A row found only in before is a removed object. A row found in both that differs
				// is written as a pair, before row then after row, so the changed list has two
				// rows per object.
				DataRow other=(DataRow)afterRows[KeyOf(row)];
				if(other==null)
				{
					if(_Define.CompareDel) del.ImportRow(row);
				}
				else if(_Define.CompareDiff && Differ(row,other,_Keys.Count))
				{
					diff.ImportRow(row);
					diff.ImportRow(other);
				}
			}
			// A row found only in after is a new object.
			if(_Define.CompareNew)
				foreach(DataRow row in after.DataMatrix.Rows)
					if(beforeRows[KeyOf(row)]==null) add.ImportRow(row);

			CompareResults=new QueryResultCollection();
			CompareResults.Name=_Define.Name;
			CompareResults.AddItem(new QueryResult(_Define.Name+"(减少)",items,del));
			CompareResults.AddItem(new QueryResult(_Define.Name+"(新增)",items,add));
			CompareResults.AddItem(new QueryResult(_Define.Name+"(变动)",items,diff));
		}
	}
}
