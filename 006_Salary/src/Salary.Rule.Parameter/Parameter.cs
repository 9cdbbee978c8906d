/*
 * Defines a parameter table: a name, a category, ordered headings and ordered value columns.
 * LoadDetail reads the heading links and value columns. Save either hands a new definition to
 * ParameterDataAccess.Insert, or updates the header row and calls SaveDetail. SaveDetail rewrites
 * both lists and has every instance add any missing columns. TitleMatrix builds the header layout
 * that ParameterInstance.GenerateMatrix fills with data.
 */
using System;
using System.Collections;
using System.Data;
using Salary.Common.Context;
using Salary.Common.Field;
using Salary.Rule.Common;

namespace Salary.Rule.Parameter
{
	/// <summary>
	/// 参数表定义（表 Parameter）：按顺序的标题（表 ParameterDiv）和数值列（表 ParameterVal）。
	/// 数据按时间版本存于参数表实例（ParameterInstance）。
	/// </summary>
	[Serializable]
	public class Parameter
	{
		private int _ID;
		private string _Name = "";
		private string _Category = "";
		private ParamDivList _Divs = new ParamDivList();
		private ParameterValList _Vals = new ParameterValList();

		public Parameter()
		{
		}

		public Parameter(int id, string name)
		{
			_ID = id;
			_Name = name;
		}

		public int ID { get { return _ID; } set { _ID = value; } }
		public string Name { get { return _Name; } set { _Name = value; } }
		public string Category { get { return _Category; } set { _Category = value; } }
		/// <summary>标题（ParamDiv）</summary>
		public ParamDivList Divs { get { return _Divs; } }
		public ParameterValList Vals { get { return _Vals; } }

		/// <summary>设置第 index 个标题（从 1 起；等于个数加 1 时追加）</summary>
		public void SetDiv(int index, ParamDiv div)
		{
			// index is 1-based: Count+1 appends, any other value replaces position index-1, and a
			// value outside 1..Count+1 makes the list throw.
			if (index == _Divs.Count + 1)
				_Divs.Add(div);
			else
				_Divs[index - 1] = div;
		}

		public void UnSetDiv(int index)
		{
			_Divs.RemoveAt(index - 1);
		}

		/// <summary>设置第 index 个数值列（从 1 起；等于个数加 1 时追加）</summary>
		public void SetVal(int index, string name, SupportedType type, string len)
		{
			ParameterVal v = new ParameterVal(name, type, len);
			if (index == _Vals.Count + 1)
				_Vals.Add(v);
			else
			{
				// Replacing a column keeps the old EnumId, since the constructor does not take
				// one.
				v.EnumId = _Vals[index - 1].EnumId;
				_Vals[index - 1] = v;
			}
		}

		public void UnSetVal(int index)
		{
			_Vals.RemoveAt(index - 1);
		}

		/// <summary>读入标题（含刻度）和数值列</summary>
		public void LoadDetail(Context context)
		{
			_Divs = new ParamDivList();
			foreach (DataRow row in RuleDb.Query(context, "select param_div_id from ParameterDiv where parameter_id=" + _ID + " order by div_index").Rows)
			{
				ParamDiv d = new ParamDiv();
				// Headings whose ParamDiv row is missing are skipped, so later headings shift to
				// lower positions.
				if (d.LoadFromDB(Convert.ToInt32(row[0]), context))
				{
					d.LoadDetailFromDB(context);
					_Divs.Add(d);
				}
			}
			_Vals = new ParameterValList();
			foreach (DataRow row in RuleDb.Query(context, "select val_name,data_type,val_len,enum_id from ParameterVal where parameter_id=" + _ID + " order by val_index").Rows)
			{
				ParameterVal v = new ParameterVal(RuleDb.Str(row[0]), new SupportedType(RuleDb.Str(row[1])), RuleDb.Str(row[2]));
				// NULL enum_id reads as 0.
				v.EnumId = row[3] == DBNull.Value ? 0 : Convert.ToInt32(row[3]);
				_Vals.Add(v);
			}
		}

		/// <summary>保存定义；ID 为 0 的新增。已有数据的参数表只能追加标题和数值列。</summary>
		public void Save(Context context)
		{
			// A new definition gets its ID and detail rows from Insert, which calls SaveDetail
			// itself.
			if (_ID == 0)
			{
				ParameterDataAccess.Insert(this, context);
				return;
			}
			context.ExecuteNonQuery("update Parameter set parameter_name=" + RuleDb.S(context, _Name) + ",category=" + RuleDb.S(context, _Category) + " where parameter_id=" + _ID);
			SaveDetail(context);
		}

		internal void SaveDetail(Context context)
		{
			// Both link tables are deleted and reinserted with a 1-based div_index/val_index taken
			// from list order. Position i+1 is what div_(i+1) and val_(i+1) refer to in instance
			// tables.
			context.ExecuteNonQuery("delete from ParameterDiv where parameter_id=" + _ID);
			for (int i = 0; i < _Divs.Count; i++)
				context.ExecuteNonQuery("insert into ParameterDiv (parameter_id,div_index,param_div_id) values (" + _ID + "," + (i + 1) + "," + _Divs[i].ID + ")");
			context.ExecuteNonQuery("delete from ParameterVal where parameter_id=" + _ID);
			for (int i = 0; i < _Vals.Count; i++)
				context.ExecuteNonQuery("insert into ParameterVal (parameter_id,val_index,val_name,data_type,val_len,enum_id) values (" + _ID + "," + (i + 1) + ","
					+ RuleDb.S(context, _Vals[i].Name) + "," + RuleDb.S(context, _Vals[i].DataType.ShortName) + "," + RuleDb.S(context, _Vals[i].Len) + "," + _Vals[i].EnumId + ")");
			// AlterTable adds only missing div_n/val_n columns; existing columns stay as they are.
			foreach (ParameterInstance inst in ParameterInstanceDataAccess.SearchByParameter(this, context))
				inst.AlterTable(this, context);
		}

		/// <summary>
		/// 数据表格的标题：一个标题时一行（标题名、各数值名）；多个标题时两行，
		/// 前面的标题各占一列，最后一个标题的每个刻度下排各数值列。
		/// </summary>
		public Fetch.Common.Matrix TitleMatrix()
		{
			// With zero or one heading there is one row: the heading name, then each value name.
			// For example, heading Grade with values Base and Bonus gives [Grade, Base, Bonus].
			if (_Divs.Count <= 1)
			{
				Fetch.Common.Matrix m = new Fetch.Common.Matrix(1 + _Vals.Count, 1);
				m[1, 1] = _Divs.Count == 0 ? "" : _Divs[0].Name;
				for (int v = 0; v < _Vals.Count; v++)
					m[1, v + 2] = _Vals[v].Name;
				return m;
			}
			int keys = _Divs.Count - 1;
			ParamDiv last = _Divs[keys];
			// One column per leading heading plus one per (last-heading scale, value) pair. For
			// example, headings A,B with B's scales x,y and values v1,v2 give 1+2*2=5 columns: row
			// 1 is A,x,x,y,y and row 2 is A,v1,v2,v1,v2.
			Fetch.Common.Matrix t = new Fetch.Common.Matrix(keys + last.scales.Count * _Vals.Count, 2);
			for (int k = 0; k < keys; k++)
			{
				t[1, k + 1] = _Divs[k].Name;
				t[2, k + 1] = _Divs[k].Name;
			}
			for (int s = 0; s < last.scales.Count; s++)
				for (int v = 0; v < _Vals.Count; v++)
				{
					t[1, keys + s * _Vals.Count + v + 1] = last.scales[s].Disp;
					t[2, keys + s * _Vals.Count + v + 1] = _Vals[v].Name;
				}
			return t;
		}

		public override string ToString()
		{
			return _Name;
		}
	}

	[Serializable]
	public class ParamDivList : CollectionBase
	{
		public ParamDiv this[int index]
		{
			get { return (ParamDiv)List[index]; }
			set { List[index] = value; }
		}

		public int Add(ParamDiv div)
		{
			return List.Add(div);
		}
	}

	/// <summary>参数表的一个数值列</summary>
	[Serializable]
	public class ParameterVal
	{
		private string _Name;
		private SupportedType _DataType;
		private string _Len;
		private int _EnumId;

		public ParameterVal(string name, SupportedType type, string len)
		{
			_Name = name;
			_DataType = type;
			_Len = len == null ? "" : len;
		}

		public string Name { get { return _Name; } }
		public SupportedType DataType { get { return _DataType; } }
		public string Len { get { return _Len; } }
		public int EnumId { get { return _EnumId; } set { _EnumId = value; } }
	}

	[Serializable]
	public class ParameterValList : CollectionBase
	{
		public ParameterVal this[int index]
		{
			get { return (ParameterVal)List[index]; }
			set { List[index] = value; }
		}

		public int Add(ParameterVal val)
		{
			return List.Add(val);
		}
	}
}
