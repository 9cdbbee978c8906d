/*
 * Stores text-output definitions in the textoutput table and gives the folder that holds their
 * format files. Select turns each row into a TextOutput, and the list and search methods differ
 * only in the where clause they pass. SearchByName opens a SystemContext of its own and closes it
 * in finally, while the other methods use the caller's context. Insert and Update return true only
 * when one row was affected.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using Salary.Common.Context;
using Salary.SystemFramework;

namespace Salary.Query.DataAccess
{
	/// <summary>
	/// 文本输出定义：表 textoutput；格式文件在应用文件目录的 TextOutputConfig 下
	/// </summary>
	public class TextOutputDataAccess
	{
		public static string TextConfigDir
		{
			// Ends with a directory separator, so callers can append a file name directly.
			get { return Path.Combine(ApplicationConfiguration.ApplicationFilePath,"TextOutputConfig")+Path.DirectorySeparatorChar; }
		}

		private static TextOutput[] Select(string where,Context context)
		{
			IDbCommand cmd=context.GetCommand();
			// where must be empty or begin with a space.
			cmd.CommandText="select * from textoutput"+where+" order by name";
			DataSet ds=new DataSet();
			context.db.Fill(cmd,ds);
			ArrayList list=new ArrayList();
			foreach(DataRow row in ds.Tables[0].Rows)
			{
				TextOutput t=new TextOutput();
				t.Id=new Guid(row["id"].ToString());
				t.Name=row["name"].ToString();
				t.FormatFile=row["format_file"].ToString();
				t.DataProviderClass=row["provider_class"].ToString();
				t.Parameters=row["parameters"].ToString();
				// Both flags are stored as integers; any non-zero value is true.
				t.LocalDefine=Convert.ToInt32(row["local_define"])!=0;
				t.Stoped=Convert.ToInt32(row["stoped"])!=0;
				list.Add(t);
			}
			return (TextOutput[])list.ToArray(typeof(TextOutput));
		}

		public static TextOutput[] TextOutputList(Context context)
		{
			return Select("",context);
		}

		public static TextOutput SearchById(Guid id,Context context)
		{
			TextOutput[] list=Select(" where id = "+context.db.DBString(id.ToString()),context);
			return list.Length==0?null:list[0];
		}

		public static TextOutput SearchByName(string name)
		{
			// Needs no context from the caller. The finally block closes this one even when Select
			// throws.
			SystemContext context=new SystemContext(null);
			try
			{
				TextOutput[] list=Select(" where name = "+context.db.DBString(name),context);
				return list.Length==0?null:list[0];
			}
			finally
			{
				context.Close();
			}
		}

		public static bool Insert(TextOutput text,Context context)
		{
			// Only an empty Id is replaced, so a preset Id is kept.
			if(text.Id==Guid.Empty) text.Id=Guid.NewGuid();
			return context.ExecuteNonQuery("insert into textoutput (id,name,format_file,provider_class,parameters,local_define,stoped) values ("
				+context.db.DBString(text.Id.ToString())+","+Values(text,context)+")")==1;
		}

		public static bool Update(TextOutput text,Context context)
		{
			return context.ExecuteNonQuery("update textoutput set name = "+context.db.DBString(text.Name)
				+", format_file = "+context.db.DBString(text.FormatFile)
				+", provider_class = "+context.db.DBString(text.DataProviderClass)
				+", parameters = "+context.db.DBString(text.Parameters)
				+", local_define = "+context.db.DBString(text.LocalDefine)
				+", stoped = "+context.db.DBString(text.Stoped)
				+" where id = "+context.db.DBString(text.Id.ToString()))==1;
		}

		/// <summary>
		/// The order must match the columns after id in Insert: name, format_file, provider_class,
		/// parameters, local_define, stoped.
		/// </summary>
		private static string Values(TextOutput text,Context context)
		{
			return context.db.DBString(text.Name)+","+context.db.DBString(text.FormatFile)+","+context.db.DBString(text.DataProviderClass)+","
				+context.db.DBString(text.Parameters)+","+context.db.DBString(text.LocalDefine)+","+context.db.DBString(text.Stoped);
		}
	}
}
