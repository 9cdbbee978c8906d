/*
 * Fills etype_id, dept_id and emp_id in each row of a table by looking the row up in a validator
 * table, using a filter built from ValidateString. Rows with no match are deleted, and the method
 * stops with false as soon as a lookup finds more than one match.
 */
using System;
using System.Data;

namespace Salary.Web.Special.TFGZ
{
	/// <summary>
	/// EmpIDFinder 的摘要说明。
	/// </summary>
	[Serializable]
	public class EMPIDFinder
	{
		private DataTable Validator;
		private string ValidateString;

		/// <summary>
		/// 构造函数,参数指出校验标准.
		/// </summary>
		/// <param name="validator">校验标准</param>
		/// <param name="validateString">校验用的字符串</param>
		public EMPIDFinder(DataTable validator,string validateString)
		{
			this.Validator      = validator;
			this.ValidateString = validateString;
		}
		/// <summary>
		/// 批量设置表格中的ID
		/// </summary>
		public bool SetEmps(DataTable table)
		{
			table.Columns["etype_id"].ReadOnly = false;
			table.Columns["dept_id"].ReadOnly = false;
			table.Columns["emp_id"].ReadOnly = false;

			for(int i=0;i<table.Rows.Count;i++)
			{
				DataRow row = table.Rows[i];
				//1:组合查询表达式
				string expression = 
					string.Format((this.ValidateString ),(string)row[table.TableName+"00"],(string)row[table.TableName+"01"]); 
				DataRow[] foundRows = Validator.Select(expression);
				//2:如果存在该人员则填充ID
				if(foundRows.Length == 0 )
				{
					// Delete followed by AcceptChanges removes the row from Rows, so i is stepped
					// back to visit the row that moved into this slot.
					table.Rows[i].Delete();
					table.Rows[i].AcceptChanges();
					i--;
					continue;
				}
				// More than one match returns false at once, and rows already processed keep the
				// IDs written to them.
				if(foundRows.Length > 1)
					return false;
 
				row["etype_id"] = foundRows[0]["etype_id"];
				row["dept_id"] = foundRows[0]["dept_id"];
				// A matched emp_id of zero or less throws instead of being copied.
				if((int)foundRows[0]["emp_id"]<=0) throw new Exception("!!!");
				row["emp_id"] = foundRows[0]["emp_id"];
			}
			return true;
		}
	}
}
