/*
 * Reads and writes rows of the ErrorMessage table through a shared Context, which runs one
 * statement at a time and exposes the open reader as context.Reader. Each list method drains that
 * reader through GetError, closes it, and copies the ArrayList into a typed ErrorMessage array.
 * The date-range methods count the end date as a whole day by comparing against midnight of the
 * following day, while the begin date keeps its time of day.
 */
using System;
using System.Collections;
using System.Data;

using Fetch.Common;
using Fetch.DatabaseAccess;
using Salary.Common.Context;

namespace Salary.Common.ErrorMessage
{
	public class ErrorMessageDataAccess
	{
		public static ErrorMessage[] Errors(Context.Context context)
		{
			ArrayList al=new ArrayList();
			// Rows come back oldest first, and the reader is closed once drained so the Context's
			// next statement starts without an open reader.
			context.ExecuteReader("select error_id,login_name,login_real_name,error_message,error_date,error_title  from ErrorMessage order by error_date");

			while(context.Reader.Read())
			{
				al.Add(GetError(context.Reader));
			}
			context.Reader.Close();
			
			ErrorMessage[] ems=(ErrorMessage[])al.ToArray(Type.GetType("Salary.Common.ErrorMessage.ErrorMessage"));

			return ems;
		}

		/// <summary>
		/// Maps one row by column position, so every select in this class has to keep the same
		/// column order: id, login, real name, message, date, title. The title is the only string
		/// that is not trimmed.
		/// </summary>
		private static ErrorMessage GetError(IDataReader reader)
		{
			ErrorMessage em=new ErrorMessage();

			em.ErrorID=reader.GetInt64(0);
			em.LoginName=reader.GetString(1).Trim();
			em.RealName=reader.GetString(2).Trim();
			em.Message=reader.GetString(3).Trim();
			em.Date=reader.GetDateTime(4);
			em.Title=reader.GetString(5);

			return em;
		}

		/// <summary>
		/// When no row has the id, the caller gets a new ErrorMessage with default field values
		/// rather than null.
		/// </summary>
		public static ErrorMessage ErrorById(long errorID,Context.Context context)
		{
			context.ExecuteReader("select error_id,login_name,login_real_name,error_message,error_date,error_title  from errormessage where error_id="+context.db.DBString(errorID));
			ErrorMessage em=new ErrorMessage();

			if(context.Reader.Read())
			{
				em = GetError(context.Reader);
			}
			context.Reader.Close();

			return em;

		}
		

		/// <summary>
		/// Each distinct pair of login name and real name becomes one NameValue, with the real name
		/// as the first argument and the login as the second. The list is ordered by the second
		/// selected column, the real name, and a login stored under two real names yields two
		/// entries.
		/// </summary>
		public static NameValueCollection ListErrorReporter(Context.Context context)
		{
			NameValueCollection strs=new NameValueCollection();
			context.ExecuteReader("select distinct login_name,login_real_name from ErrorMessage order by 2");
			while(context.Reader.Read())
			{
				NameValue nv=new NameValue(context.Reader.GetString(1).Trim(),context.Reader.GetString(0).Trim());
				strs.Add(nv);
			}
			context.Reader.Close();
			return strs;
		}


		/// <summary>
		/// 更据loginname取得该人的ErrorMessage组合.如果不存在则数组长度为0.
		/// </summary>
		public static ErrorMessage[] ErrorByLoginName(string loginname,Context.Context context)
		{
			ArrayList al=new ArrayList();
			context.ExecuteReader(string.Format("select error_id,login_name,login_real_name,error_message,error_date,error_title from ErrorMessage where login_name={0} order by error_date",context.db.DBString(loginname)));

			while(context.Reader.Read())
			{
				al.Add(GetError(context.Reader));
			}
			context.Reader.Close();
			
			ErrorMessage[] ems=(ErrorMessage[])al.ToArray(Type.GetType("Salary.Common.ErrorMessage.ErrorMessage"));

			return ems;
		}

		/// <summary>
		/// error_id is left out of the column list, so the ErrorID held by the passed message is
		/// not written.
		/// </summary>
		public static void AddError(ErrorMessage _error,Context.Context context)
		{
			string strSqlCommand="insert into ErrorMessage (login_name,login_real_name,error_message,error_date,error_title ) values({0},{1},{2},{3},{4})";
			context.ExecuteNonQuery(string.Format(strSqlCommand,
			                            	 context.db.DBString(_error.LoginName),
			                            	 context.db.DBString(_error.RealName),
			                            	 context.db.DBString(_error.Message),
			                            	 context.db.DBString(_error.Date),
			                            	 context.db.DBString(_error.Title)
			                            ));
		}

		/// <summary>
		/// Only ErrorID of the passed message is used to pick the row.
		/// </summary>
		public static void DeleteError(ErrorMessage _error,Context.Context context)
		{
			string strSqlCommand="delete from ErrorMessage where error_id={0}";
			try
			{
				context.ExecuteNonQuery(string.Format(strSqlCommand,context.db.DBString(_error.ErrorID.ToString())));
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// The login name 全部 drops the login filter, so rows from every reporter in the range are
		/// deleted. For example, an endDate of the 5th at 15:30 becomes midnight of the 6th, which
		/// keeps the whole 5th inside the range.
		/// </summary>
		public static void DeleteErrorByErrorDate(string loginName,DateTime beginDate,DateTime endDate,Context.Context context)
		{
			string sql;
			if(loginName.Equals("全部"))
			{
				sql=string.Format("delete from ErrorMessage where error_date>={0} and error_date<{1}",
														context.db.DBString(beginDate),
														context.db.DBString(endDate.Date.AddDays(1)));
			}
			else
			{
				sql=string.Format("delete from ErrorMessage where error_date>={0} and error_date<{1} and login_name={2}",
													context.db.DBString(beginDate),
													context.db.DBString(endDate.Date.AddDays(1)),
													context.db.DBString(loginName)
													);
			}
			
			try
			{
				context.ExecuteNonQuery(sql);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}



		/// <summary>
		/// Uses the same day-inclusive range as DeleteErrorByErrorDate but for one login. The
		/// placeholders are numbered out of order ({2} is the login), so the arguments stay in
		/// begin, end, login order.
		/// </summary>
		public static ErrorMessage[] ErrorByLoginNameAndErrorDate(string loginname,DateTime beginDate,DateTime endDate,Context.Context context)
		{
			ArrayList al=new ArrayList();
			context.ExecuteReader(
					string.Format("select error_id,login_name,login_real_name,error_message,error_date,error_title from ErrorMessage where login_name={2} and error_date>={0} and error_date <{1} order by error_date",
													context.db.DBString(beginDate),
													context.db.DBString(endDate.Date.AddDays(1)),
													context.db.DBString(loginname)
													));

			while(context.Reader.Read())
			{
				al.Add(GetError(context.Reader));
			}
			context.Reader.Close();
			
			ErrorMessage[] ems=(ErrorMessage[])al.ToArray(Type.GetType("Salary.Common.ErrorMessage.ErrorMessage"));

			return ems;
		}
	
		/// <summary>
		/// Returns the messages of every reporter in the range, oldest first.
		/// </summary>
		public static ErrorMessage[] ErrorByErrorDate(DateTime beginDate,DateTime endDate,Context.Context context)
		{
			ArrayList al=new ArrayList();
			context.ExecuteReader(
					string.Format("select error_id,login_name,login_real_name,error_message,error_date ,error_title from ErrorMessage where error_date>={0} and error_date <{1} order by error_date",
													context.db.DBString(beginDate),
													context.db.DBString(endDate.Date.AddDays(1))
													));

			while(context.Reader.Read())
			{
				al.Add(GetError(context.Reader));
			}
			context.Reader.Close();
			
			ErrorMessage[] ems=(ErrorMessage[])al.ToArray(Type.GetType("Salary.Common.ErrorMessage.ErrorMessage"));

			return ems;
		}


	}
}
