/*
 * Imports the field definitions of an extension table and then creates or alters that table to
 * match them. The definitions come from the `SubFldCfg` table in the imported DataSet, and the
 * table name is this element's display name. The constants name the `SubFldCfg` columns that each
 * field is read from.
 */
using System;
using Salary.Common;
using Salary.Common.Field;
using Salary.Common.Expression;
using Fetch.Common;
using System.Data;
using Salary.Common.Context;
using Salary.Common.DataSqlHelper;
using Salary.DataConfig.Field;
using DataTable = System.Data.DataTable;

namespace Salary.Feedback
{
	/// <summary>
	/// ExtinfoExchangeEntity 的摘要说明。
	/// </summary>
	public class ExtinfoExchangeEntity:DBExchangeEntity
	{
		private const string __FIELD_SORT_INDEX = "fld_sort_index";
		private const string __FIELD_INUSE = "fld_inuse";
		private const string __FIELD_CAN_BE_NULL = "fld_can_be_null";
		private const string __FIELD_IS_UNIQUE = "fld_is_unique";
		private const string __FIELD_TABLE = "fld_table_name";
		private const string __FIELD_TYPE = "fld_type";
		private const string __FIELD_NAME = "fld_name";
		private const string __FIELD_STITLE = "fld_stitle";
		private const string __FIELD_LTITLE = "fld_ltitle";
		private const string __FIELD_LEN = "fld_len";
		private const string __FIELD_ENUMTABLE = "fld_enum";

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="_exchange"></param>
		/// <param name="name"></param>
		/// <param name="keyValue"></param>
		/// <param name="_display"></param>
		public ExtinfoExchangeEntity(Exchange _exchange,string name,string keyValue,string _display):base(_exchange,name,keyValue,_display)
		{
		}

		/// <summary>
		/// 得到额外的数据
		/// </summary>
		/// <param name="source"></param>
		/// <param name="target"></param>
		/// <param name="context"></param>
		protected override void GetAddtional(DataSet source, DataSet target, Context context)
		{
			// The field list is cleared and rebuilt entirely from the imported rows.
			ExtTable _ExtTable = new ExtTable(this.Display,context,true);
            _ExtTable.Fields.Clear();
			DataTable dt = source.Tables["SubFldCfg"];
			// Rows are taken in `fld_sort_index` order, so fields are added in that order.
			foreach(DataRow dr in dt.Select("1=1",__FIELD_SORT_INDEX))
			{
				object obj;
				string name = (string)dr[__FIELD_NAME];
				SupportedType type = new SupportedType((string)dr[__FIELD_TYPE]);
                obj = dr[__FIELD_LEN];
				// `fld_len` and the title columns may be DBNull, which becomes ""; non-null values
				// must be strings.
				string len = obj is DBNull ? "" : ((string)obj).Trim();
                obj = dr[__FIELD_STITLE];
				string stitle = obj is DBNull ? "" : ((string)obj).Trim();
				ExtTableField f = new ExtTableField(_ExtTable,name.Trim(),type,len.Trim(),stitle.Trim());
                obj = dr[__FIELD_LTITLE];
				f.Alias = obj is DBNull ? "" : ((string)obj).Trim();
                obj = dr[__FIELD_ENUMTABLE];
				f.EnumID = obj is DBNull ? 0 : (int)obj;
				obj = dr[__FIELD_IS_UNIQUE];
                // `fld_is_unique` must be an int: -1 sets `Compare` to false and any other value,
                // e.g. 0 or 1, sets it to true.
                if((int)obj == -1)
					f.Compare = false;
				else
					f.Compare = true;
				obj = dr[__FIELD_INUSE];
				// `fld_inuse` and `fld_can_be_null` must be non-null strings; only "y" after
				// trimming means true.
				if(((string)obj).Trim()=="y")
					f.InUse =true;
				else
					f.InUse = false;

				obj = dr[__FIELD_CAN_BE_NULL];
				if(((string)obj).Trim()=="y")
					f.CanBeNull =true;
				else
					f.CanBeNull = false;
				
				_ExtTable.Fields.Add(f);
			}
			// Matches each imported field by name, ignoring case, against the entries `LoadSchema`
			// returns. A matched field takes that entry's data type, and it is marked Changed when
			// nullability differs. Each match is removed from the list.
			UnSchemedFieldCollection ufc =_ExtTable.LoadSchema(context);
			ExtTableFieldCollection coll = _ExtTable.Fields;
			for(int i = 0;i<coll.Count;i++)
			{
				for(int j = 0;j<ufc.Count;j++)
				{
					if(String.Compare(ufc[j].Name,coll[i].Name,true) == 0)
					{
						if(ufc[j].DataType != coll[i].DataType)
						{
							coll[i].DataType =ufc[j].DataType;
						}
						if(ufc[j].NullAble != coll[i].CanBeNull)
						{
							coll[i].TableState = ExtTableField.State.Changed;
						}
						ufc.RemoveAt(j);
						break;
					}
				}
			}
			// Entries left unmatched are added as fields too, so existing columns missing from the
			// import stay in the definition.
			for(int k = 0;k < ufc.Count;k++)
			{
                coll.Add(new ExtTableField(_ExtTable,ufc[k].Name,ufc[k].DataType,ufc[k].Len,ufc[k].Desc));
			}
			// An existing table is altered; otherwise it is created.
			if(_ExtTable.TableExist)
			{
				_ExtTable.AlterTable(context);
			}
			else
			{
                _ExtTable.BuildTable(context);
			}
		}
	}
}
