/*
 * SQL helpers used by InputTData to move T table data from a comparison database into the
 * application database. GetDWBMFromDeptID returns department code/name pairs for the runtime
 * scope. FillDsFromSrc reads source rows limited to those codes and a month. InsertToSQL writes
 * them through context.db. UpdateEmpid sets emp_id by joining each T table to Employeefix on its
 * CompareStruct key columns. ShowUnmatchingEmp collects rows still at emp_id 0 into an UnMatch
 * table, so it only gives a useful result after UpdateEmpid has run.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data;

using Fetch.Common;
using Fetch.DatabaseAccess;

using Salary.Common;
using Salary.Common.Context;
using Salary.Common.Etype;
using Salary.Common.Expression;

using Salary.DataAccess;
using Salary.Common.DataSqlHelper;
using Salary.Query;
using Special.Tfgz;

namespace Salary.Web.Special.TFGZ
{
	/// <summary>
	/// Summary description for InputTTable.
	/// </summary>
	public class InputTTable
	{
		public InputTTable()
		{
	}
		/// <summary>
		/// 根据表名清空对应T表的数据。
		/// </summary>
		/// <param name="tableName">要清除的表名</param>
		/// <returns>返回清除是否成功</returns>
		public bool ClearTTable(string tableName,Context context)
		{
			string sql="delete from "+tableName;
			// False is returned whenever no row is deleted, which includes a table that was
			// already empty.
			if(context.ExecuteNonQuery(sql) <= 0)
				return false;
			return true;
		}
		/// <summary>
		/// 从比较数据库读取指定表的数据填充到数据集。
		/// </summary>
		/// <param name="db">比较数据库</param>
		/// <param name="tables">要获取的表名</param>
		/// <param name="ds">要填充的数据集</param>
		public void GetTFromSrc(DB db,string[] tables,DataSet ds)
		{
			IDbCommand cmd=db.getCommand();
			IDbConnection conn=db.getConnection();
			conn.Open();
			
			cmd.Connection=conn;
			for(int i=0;i<tables.Length;i++)
			{
				try
				{
					// Each table is read with an extra leading emp_id of 0; a table whose query
					// throws is skipped and left out of ds.
					cmd.CommandText="Select 0 as emp_id,* from "+tables[i];
					db.Fill(cmd,ds,tables[i]);
				}
				catch
				{
				}
			}
			conn.Close();
		}

		/// <summary>
		/// 根据部门取得部门编码。前一个为编码，后一个为名称。
		/// </summary>
		public  ArrayList GetDWBMFromDeptID ( RuntimeInfo info, Context context)
		{
			if( info == null)
				return null;
			ArrayList defaultList = new ArrayList();
			IDbCommand cmd = context.db.getCommand();
			IDbConnection conn=context.db.getConnection();
			conn.Open();
			cmd.Connection=conn;
			string whereClause = info.Clause (context);
			System.Text.StringBuilder sqlBuilder = new System.Text.StringBuilder();
			TableClause clip = new Salary.Common.DataSqlHelper.TableClause();
			clip.AddTable (Salary.Common.Field.DataTable.DepartmentFix);
			clip.AddTable (whereClause);
			// The FROM list combines DepartmentFix with the tables the scope clause refers to, and
			// DISTINCT removes repeated departments.
			sqlBuilder.Append("select distinct dfc00,dept_name from ").Append (clip.FromTableString (info.Time ,context));
			Fetch.Common.WhereBuilder where = new Fetch.Common.WhereBuilder();
			where.AddAnd(whereClause);
			where.AddAnd(clip.BuildVersionSql(info.Time ,context));
			where.AddAnd(clip.BuildTimeSql(info.Time ,context));
			where.AddAnd(clip.BuildRelationSql());
			sqlBuilder.Append(where.EndString());
			string sql = sqlBuilder.ToString();
			// The clip rewrites the finished SQL with its field prefixes, so this must follow
			// building the whole statement.
			sql = clip.AttechFieldPrefix(sql);
			cmd.CommandText = sql;
			IDataReader idr = cmd.ExecuteReader();
			while (idr.Read()) 
			{
				// Code then name is appended for each row, giving the alternating layout that
				// InputTData reads by odd and even index.
				defaultList.Add(idr.GetString(0));
				defaultList.Add(idr.GetString(1));
			}
			idr.Close();
			conn.Close();
			return defaultList;
		}

		/// <summary>
		/// 在目标数据集中直接添加对应T表的数据。
		/// </summary>
		/// <param name="db">比较数据库</param>
		/// <param name="ttable">要获取的表名</param>
		/// <param name="dwbms">要获取部门的编码</param>
		/// <param name="ds">要填充的数据集</param>
		public void FillDsFromSrc(DB db,string[] ttable,ArrayList dwbms,DataSet ds,DateTime worktime)
		{
			// With no tables or no department codes, ds is left unchanged.
			if(ttable.Length<=0||dwbms.Count<=0)
				return ;
			IDbCommand cmd=db.getCommand();
			IDbConnection conn=db.getConnection();
			conn.Open();
			cmd.Connection=conn;

			for(int i=0;i<ttable.Length;i++)
			{
				string sql=ttable[i];
				// Source rows get emp_id 0, which UpdateEmpid later replaces.
				string cmdText="select *, 0 as emp_id from "+ttable[i];
				// TCGZ1 filters on column TCGZ101, the others on their name plus "00", e.g. T101
				// uses T10100 and T103 uses T10300.
				if(sql=="TCGZ1") 
					cmdText=cmdText +" where "+ttable[i]+"01 in (";
				else
					cmdText=cmdText +" where "+ttable[i]+"00 in (";
				for(int j=0;j<dwbms.Count;j++)
				{
					if(j!=0)cmdText+=", ";
					cmdText+=db.DBString(dwbms[j]);
				}
				cmdText+=") ";
				// DateTime.MaxValue means no month filter. Otherwise T101 and TCGZ1 filter on
				// their "32" column (e.g. T10132) and T103 on T10336, while TCLTGZ1 has no month
				// filter.
				if(worktime!=DateTime.MaxValue)
				{
					if(ttable[i]=="T101"||ttable[i]=="TCGZ1")
					{
						cmdText=cmdText+"and "+ttable[i]+"32="+
							db.DBString(worktime);
					}
					if(ttable[i]=="T103")
					{
						cmdText=cmdText+"and "+ttable[i]+"36="+
							db.DBString(worktime);
					}
				}
				// A table whose query fails is silently skipped, so later steps simply do not see
				// it.
				try
				{
					cmd.CommandText=cmdText; 
					db.Fill(cmd,ds,ttable[i].ToString());
				}
				catch
				{
				}
			}
			conn.Close();
		}

		/// <summary>
		/// 将数据集的数据插入SQL数据库的T表
		/// </summary>
		/// <param name="ds">要插入的数据集</param>
		public  void InsertToSQL( Context context,DataSet ds)
		{
			if(ds.Tables.Count<=0)return ;
			DataSet ds1=new DataSet();
			foreach(DataTable dt in ds.Tables)
			{
				// Copying each row into a fresh clone gives rows in the Added state, so the Update
				// below treats them as inserts.
				DataTable dt1=dt.Clone();
				ds1.Tables.Add(dt1);
				foreach(DataRow dr in dt.Rows)
				{
					DataRow ndr=dt1.NewRow();
					ndr.ItemArray=dr.ItemArray;
					dt1.Rows.Add(ndr);
				}
				// Each table is written separately, using its clone's name and columns.
				context.db.Update(context.Connection,dt1);
			}
		}

		/// <summary>
		/// 更新T表的人员信息。
		/// </summary>
		/// <param name="info">批量信息</param>
		/// <param name="t">要更新的T表</param>
		public void UpdateEmpid( RuntimeInfo info, Context context ,string t)
		{
			// Each key entry holds a T table column at index 0, the matching column at index 1
			// and, for ShowUnmatchingEmp, an alias at index 2.
			string[][] t1=null;
			switch(t)
			{
				case "T101":
					t1=CompareStruct.T101Key;
					break;
				case "TCGZ1":
					t1=CompareStruct.TCGZ1Key;
					break;
				case "T103":
					t1=CompareStruct.T103Key;
					break;
				case "TCLTGZ1":
					t1=CompareStruct.TCLTGZ1Key;
					break;
			}
			string s="";
			for(int i=0;i<t1.Length;i++)
			{
				if(i>0)s+=" and ";
				// Two key pairs produce "b0=a0 and b1=a1", where each left side is index 1 and
				// each right side is index 0.
				s+=t1[i][1]+"="+t1[i][0];
			}

			TableClause c=new TableClause();
			c.AddTable(s);
			// The UPDATE ... FROM form copies Employeefix.emp_id into every T row joined through
			// the key condition.
			string sql="update "+t+" set "+t+".emp_id=Employeefix.emp_id from "+c.FromTableString(info.Time,context);
			WhereBuilder b=new WhereBuilder();
			b.AddAnd(s);
			b.AddAnd(c.BuildTimeSql(info.Time,context));
			b.AddAnd(c.BuildVersionSql(info.Time,context));
			sql+=b.EndString();
			sql=c.AttechFieldPrefix(sql);
			context.ExecuteNonQuery(sql);
		}


		/// <summary>
		/// 找出某个表中找不到人的记录
		/// </summary>
		public void ShowUnmatchingEmp(Context context,string t,DataSet ds)
		{
			string[][] t1=null;
			switch(t)
			{
				case "T101":
					t1=CompareStruct.T101Key;
					break;
				case "TCGZ1":
					t1=CompareStruct.TCGZ1Key;
					break;
				case "T103":
					t1=CompareStruct.T103Key;
					break;
				case "TCLTGZ1":
					t1=CompareStruct.TCLTGZ1Key;
					break;
			}
			string s="";
			for(int i=0;i<t1.Length;i++)
			{
				if(i>0)s+=", ";
				s+=t1[i][0];
				s+=" as "+t1[i][2];
			}
			// Rows still holding emp_id 0 are those the key join in UpdateEmpid did not match.
			string sql="select "+s +" from "+t+" where emp_id=0";
			IDbCommand cmd=context.db.getCommand();
			IDbConnection conn=context.db.getConnection();
			conn.Open();
			cmd.Connection=conn;
			try
			{
			cmd.CommandText=sql;
			// Every call fills the same UnMatch table name in ds; errors are swallowed, and the
			// connection is closed in finally either way.
			context.db.Fill(cmd,ds,"UnMatch");
			}
			catch
			{
			}
			finally
			{
			conn.Close();
			}
		}
	}
}
