/*
 * Runs one QueryInstance against the salary tables for a RuntimeInfo, which gives the employee
 * scope, employee types and time. Execute first checks read permission on every field the items
 * refer to, and it returns an empty collection if any field is lacking. Otherwise ExecuteResult
 * builds the SQL with BuildSql, adds the instance's parameters, fills a DataTable (optionally just
 * one page of rows) and renames its columns after the items. BuildSql joins the item, where,
 * group, having and order fragments with the runtime clause through TableClause, which supplies
 * the FROM list and the join, time and version conditions. It can also join a ranked extension
 * table.
 */
using System;
using System.Collections;
using System.Data;
using System.Text.RegularExpressions;
using Fetch.Common;
using Salary.Common.Context;
using Salary.Common.DataSqlHelper;
using Salary.Common.Etype;
using Salary.Common.Time;
using Salary.DataAccess;

namespace Salary.Query
{
	/// <summary>
	/// 查询实例执行器：把查询项的表达式翻译成工资库上的SQL，按运行信息（人员范围、人员类型、时间）执行
	/// </summary>
	[Serializable]
	public class QueryExecutorInstance : IQueryObject
	{
		private QueryInstance _Instance;
		private RuntimeInfo _Info;
		private string _Name;
		private EtypeSelection _ES;
		/// <summary>
		/// When true, BuildSql writes "select distinct".
		/// </summary>
		public bool Distinct=false;

		public QueryExecutorInstance(QueryInstance qi,RuntimeInfo info,string name,EtypeSelection es)
		{
			_Instance=qi;
			_Info=info;
			_Name=name;
			_ES=es;
		}

		public RuntimeInfo _RuntimeInfo
		{
			get { return _Info; }
		}

		public string Name
		{
			get { return _Name; }
		}

		public string[] PurviewLack
		{
			get { return _PurviewLack; }
		}
		/// <summary>
		/// Stays empty until Execute runs, and is replaced on each Execute.
		/// </summary>
		private string[] _PurviewLack=new string[0];

		/// <summary>
		/// 用户在运行范围内不能读取的查询项目（项目名），都能读取时为空
		/// </summary>
		public string[] CheckPurview(Context context)
		{
			ArrayList lack=new ArrayList();
			// Uses the runtime types when there is no selection or the runtime info already names
			// types. Otherwise it uses every type of the selection.
			EtypeCollection ec=_ES==null || _Info.EC.Count>0?_Info.EC:_ES.AllEtypes;
			for(int i=0;i<_Instance.Items.Count;i++)
			{
				foreach(Salary.Common.Field.DataField field in FieldFilter.RelatedFields(_Instance.Items[i].Expression.Exp))
				{
					// A field is reported by its description, or by its name when the description
					// is empty. Each name is listed once.
					string name=field.FieldDesc==""?field.FieldName:field.FieldDesc;
					if(!lack.Contains(name) && !Salary.Purview.PurviewManager.CanRead(_Info.Scope,field,ec,context))
						lack.Add(name);
				}
			}
			return (string[])lack.ToArray(typeof(string));
		}

		public QueryResultCollection Execute(Context context)
		{
			return Execute(context,-1,-1);
		}

		/// <summary>
		/// 执行查询，有数据时结果集合中有一个结果
		/// </summary>
		public QueryResultCollection Execute(Context context,int from,int count)
		{
			QueryResultCollection qrc=new QueryResultCollection();
			qrc.Name=_Name;
			_PurviewLack=CheckPurview(context);
			// When any field is unreadable, the result collection carries only the name, and
			// PurviewLack says which fields are lacking.
			if(_PurviewLack.Length>0) return qrc;
			QueryResult qr=ExecuteSingle(context,from,count);
			if(qr!=null) qrc.AddItem(qr);
			return qrc;
		}

		public QueryResult ExecuteSingle(Context context)
		{
			return ExecuteSingle(context,-1,-1);
		}

		/// <summary>
		/// 执行查询，没有数据时返回null
		/// </summary>
		public QueryResult ExecuteSingle(Context context,int from,int count)
		{
			QueryResult qr=ExecuteResult(context,from,count);
			return qr.DataMatrix.Rows.Count==0?null:qr;
		}

		/// <summary>
		/// 执行查询，没有数据时返回空表的结果
		/// </summary>
		public QueryResult ExecuteResult(Context context,int from,int count)
		{
			IDbCommand cmd=context.GetCommand();
			cmd.CommandText=BuildSql(context);
			foreach(DictionaryEntry p in _Instance.Parameters)
			{
				IDbDataParameter dp=cmd.CreateParameter();
				dp.ParameterName=(string)p.Key;
				dp.Value=p.Value;
				cmd.Parameters.Add(dp);
			}
			DataSet ds=new DataSet();
			// Paging applies only when from >= 0 and count > 0. The overloads pass -1,-1 and so
			// read all rows.
			if(from>=0 && count>0)
				context.db.Fill(cmd,ds,from,count,"Result");
			else
				context.db.Fill(cmd,ds,"Result");
			System.Data.DataTable dt=ds.Tables[0];
			QueryItem[] items=_Instance.Items.ToArray();
			// Columns are renamed by position, stopping at whichever is shorter, the items or the
			// columns.
			for(int i=0;i<items.Length && i<dt.Columns.Count;i++)
			{
				string col=items[i].Expression.Exp.Trim();
				// For example, "year(zxrq) as nian" names the column nian, "ext.bdrq" names it
				// bdrq, and "a+b" at position 2 fails the name pattern below and becomes Col2.
				Match alias=Regex.Match(col,@"\s+as\s+(\w+)$",RegexOptions.IgnoreCase);	// "year(zxrq) as nian" keeps its name
				if(alias.Success)
					col=alias.Groups[1].Value;
				else if(Regex.IsMatch(col,@"^\w+\.\w+$"))	// "ext.bdrq" is named bdrq, as the database names it (GrspbList reads it so)
					col=col.Substring(col.IndexOf('.')+1);
				// A name already used by a different column, whether an earlier renamed column or
				// a database name, also falls back to Col plus the index.
				if(!Regex.IsMatch(col,@"^[\w\.]+$") || dt.Columns.Contains(col) && dt.Columns.IndexOf(col)!=i)
					col="Col"+i;
				dt.Columns[i].ColumnName=col;
			}
			string name=_Instance.QueryName;
			// An empty query name falls back to the executor's own name.
			if(name=="") name=_Name;
			return new QueryResult(name,items,dt);
		}

		/// <summary>
		/// 查询所用的时间范围，由查询的时间方式决定
		/// </summary>
		public TimeScope GetTime()
		{
			TimeScope time=_Info.Time;
			Query q=_Instance.Query;
			if(q==null) return time;
			if(q.TimeMode==Query.TimeModeEnum.SingleMonth)
				return new TimeScope(PowerTools.FirstDayOfMonth(time.ToDate),PowerTools.LastDayOfMonth(time.ToDate),time.ViewPoint);
			// Fixed dates are used only when a begin date is set and the end date is not before
			// it. Otherwise the runtime time is kept.
			if(q.TimeMode==Query.TimeModeEnum.Fixed && q.bgn_date>DateTime.MinValue && q.end_date>=q.bgn_date)
				return new TimeScope(q.bgn_date,q.end_date,time.ViewPoint);
			return time;
		}

		public string BuildSql(Context context)
		{
			TimeScope time=GetTime();
			// The runtime info is cloned so that setting the time and types here does not change
			// _Info.
			RuntimeInfo info=_Info.Clone();
			info.Time=time;
			if(_ES!=null)
				info.EC=info.EC.Count==0?_ES.AllEtypes:info.EC.And(_ES.AllEtypes);

			string cols="";
			for(int i=0;i<_Instance.Items.Count;i++)
			{
				if(i>0) cols+=" , ";
				cols+=_Instance.Items[i].Expression.ToSql(context);
			}
			TableClause tClause=new TableClause();
			// Each fragment is added to TableClause so that the tables it refers to appear in the
			// FROM list and the join, time and version conditions.
			tClause.AddTable(cols);
			string where=_Instance.Where==null?"":_Instance.Where.ToSql(context);
			string group=_Instance.Group==null?"":_Instance.Group.ToSql(context);
			string having=_Instance.Having==null?"":_Instance.Having.ToSql(context);
			tClause.AddTable(where);
			tClause.AddTable(group);
			tClause.AddTable(having);
			tClause.AddTable(_Instance.Order);
			string clause=info.Clause(context);
			tClause.AddTable(clause);
			bool ext=_Instance.ExtTable!=null && _Instance.ExtTable!="";
			if(ext)
				tClause.AddTable(Salary.Common.Field.DataTable.EmployeeFix);

			WhereBuilder wb=new WhereBuilder();
			wb.AddAnd(clause);
			wb.AddAnd(where);
			wb.AddAnd(tClause.BuildRelationSql());
			wb.AddAnd(tClause.BuildTimeSql(time,context));
			wb.AddAnd(tClause.BuildVersionSql(time,context));

			// Braces in the fragments are doubled because the SQL later goes through
			// string.Format, with {0} for the FROM list and {1} for the extension join. A literal
			// brace would otherwise break Format.
			string sql="select "+(Distinct?"distinct ":"")+cols.Replace("{","{{").Replace("}","}}")+" from {0}"+wb.EndString().Replace("{","{{").Replace("}","}}");
			// The extension join either opens the WHERE or is added to an existing one.
			if(ext) sql+=(wb.ToString()==""?" where ":" and ")+"{1}";
			if(group!="") sql+=" group by "+group.Replace("{","{{").Replace("}","}}");
			if(having!="") sql+=" having "+having.Replace("{","{{").Replace("}","}}");
			if(_Instance.Order!=null && _Instance.Order!="") sql+=" order by "+_Instance.Order.Replace("{","{{").Replace("}","}}");
			// Field prefixes are added before formatting, so the FROM text and the join text
			// inserted afterwards are left untouched.
			sql=tClause.AttechFieldPrefix(sql);

			string from=tClause.FromTableString(time,context);
			string extJoin="";
			if(ext)
			{
				from+=","+ExtSource(context,time)+" ext";
				extJoin="ext.emp_id = "+Salary.Common.Field.DataTable.EmployeeFix.TableName+".emp_id"+ExtDirectorCondition(context,time);
			}
			// $WorkingDate is replaced after formatting with the quoted current working date.
			return string.Format(sql,from,extJoin).Replace("$WorkingDate",context.db.DBString(TimeController.CurrentDate(context)));
		}

		/// <summary>
		/// 扩展表在视点上有效、满足扩展表条件的行
		/// </summary>
		private string ExtRows(Context context,TimeScope time)
		{
			// The "ext_" prefix is added unless it is already there (checked without regard to
			// case). For example, "salary" becomes "ext_salary", and "EXT_a" is kept.
			string table=_Instance.ExtTable.ToLower().StartsWith("ext_")?_Instance.ExtTable:"ext_"+_Instance.ExtTable;
			WhereBuilder wb=new WhereBuilder();
			// Only extension rows in force at the ViewPoint are kept, with both bounds inclusive.
			wb.AddAnd("implement_date <= "+context.db.DBString(time.ViewPoint)+" and disable_date >= "+context.db.DBString(time.ViewPoint));
			if(_Instance.ExtTableCondition!=null && _Instance.ExtTableCondition.Exp!="")
				wb.AddAnd(_Instance.ExtTableCondition.ToSql(context));
			return "(select * from "+table+wb.EndString()+")";
		}

		/// <summary>
		/// 扩展表的行，每人的行按实施日期编号为 sort_index（1起）
		/// </summary>
		private string ExtSource(Context context,TimeScope time)
		{
			string rows=ExtRows(context,time);
			// sort_index counts the same person's rows whose implement_date is at or before this
			// row's. The earliest row gets 1, and rows with equal dates share the higher number.
			return "(select t.*, (select count(*) from "+rows+" t2 where t2.emp_id = t.emp_id and t2.implement_date <= t.implement_date) as sort_index from "+rows+" t)";
		}

		/// <summary>
		/// 取扩展表的最近/最早第N条（last/first）或最近/最早N条（top/bottom）
		/// </summary>
		private string ExtDirectorCondition(Context context,TimeScope time)
		{
			// A null director means "all", which adds no condition.
			string dir=_Instance.ExtTableDirector==null?"all":_Instance.ExtTableDirector.ToLower();
			// A row count of zero or less is treated as 1.
			int n=_Instance.ExtTableRowCount>0?_Instance.ExtTableRowCount:1;
			string op;
			switch(dir)
			{
				case "last":
				case "top":
					op=">=";break;
				case "first":
				case "bottom":
					op="<=";break;
				default:
					return "";
			}
			// With ">=", the rank counts this person's rows at or after this row, so the newest
			// row has rank 1. With "<=", the oldest row has rank 1.
			string rank="(select count(*) from "+ExtRows(context,time)+" e2 where e2.emp_id = ext.emp_id and e2.implement_date "+op+" ext.implement_date)";
			// For example, with n = 2, "last" keeps the row with rank 2, which is the second
			// newest, while "top" keeps ranks 1 and 2, the two newest. "first" and "bottom" do the
			// same from the oldest side.
			return " and "+rank+(dir=="last" || dir=="first"?" = ":" <= ")+n;
		}
	}
}
