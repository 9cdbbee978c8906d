/*
 * Models a parameter-table heading and its ordered scales, loads them from the ParamDiv and
 * ParamDivScale tables, and saves or deletes them. Loading is two-step: LoadFromDB reads the
 * header row, then LoadDetailFromDB reads the scales by scale_sort using the data type just
 * loaded. The scale-editing methods change only the in-memory list. SaveDiv then writes the header
 * and rewrites every scale row from list order. ParamDivCollection lists headings without their
 * scales or match expression.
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
	/// 参数表的标题（表 ParamDiv）：一组刻度（表 ParamDivScale），按输入值与刻度匹配。
	/// </summary>
	[Serializable]
	public class ParamDiv
	{
		private int _ID;
		private string _Name = "";
		private SupportedType _DataType = SupportedType.String;
		private SupportedType _InputParamDataType = SupportedType.String;
		private Salary.Common.Expression.Expression _MatchExpression = new Salary.Common.Expression.Expression();
		/// <summary>
		/// List order becomes scale_sort on save, and Parameter.TitleMatrix and ParameterInstance's
		/// grid methods read scales in this order.
		/// </summary>
		public ParamDivScaleList scales = new ParamDivScaleList();

		public ParamDiv()
		{
		}

		public ParamDiv(int id)
		{
			_ID = id;
		}

		public int ID { get { return _ID; } set { _ID = value; } }
		public string Name { get { return _Name; } set { _Name = value; } }
		public SupportedType DataType { get { return _DataType; } set { _DataType = value; } }
		public SupportedType InputParamDataType { get { return _InputParamDataType; } set { _InputParamDataType = value; } }
		/// <summary>输入值与刻度的匹配条件（空则按值相等匹配）</summary>
		public Salary.Common.Expression.Expression MatchExpression { get { return _MatchExpression; } }

		public bool LoadFromDB(int id, Context context)
		{
			// id is an int, so it is concatenated into the SQL as a number.
			System.Data.DataTable dt = RuleDb.Query(context, "select param_div_id,param_div_name,data_type,input_type,match_expression from ParamDiv where param_div_id=" + id);
			// Returns false without changing any field when the heading does not exist, leaving
			// the object as it was.
			if (dt.Rows.Count == 0)
				return false;
			DataRow row = dt.Rows[0];
			_ID = id;
			_Name = RuleDb.Str(row["param_div_name"]);
			_DataType = new SupportedType(RuleDb.Str(row["data_type"]));
			_InputParamDataType = new SupportedType(RuleDb.Str(row["input_type"]));
			_MatchExpression = new Salary.Common.Expression.Expression(RuleDb.Str(row["match_expression"]));
			return true;
		}

		/// <summary>读入刻度</summary>
		public void LoadDetailFromDB(Context context)
		{
			// Call after LoadFromDB: the query uses _ID and each scale is created with the
			// _DataType just read.
			scales = new ParamDivScaleList();
			foreach (DataRow row in RuleDb.Query(context, "select scale_C,scale_disp,param_expression_value1,param_expression_value2 from ParamDivScale where param_div_id="
				+ _ID + " order by scale_sort").Rows)
			{
				ParamDivScale s = new ParamDivScale(_DataType);
				s.Value = RuleDb.Str(row[0]);
				s.Disp = RuleDb.Str(row[1]);
				// NULL expression values read as 0.
				s.ExpressionValue1 = row[2] == DBNull.Value ? 0 : Convert.ToInt32(row[2]);
				s.ExpressionValue2 = row[3] == DBNull.Value ? 0 : Convert.ToInt32(row[3]);
				scales.Add(s);
			}
		}

		/// <summary>保存标题及其刻度；ID 为 0 的新增</summary>
		public void SaveDiv(Context context)
		{
			if (_Name.Trim() == "")
				throw new Salary.SystemFramework.ApplicationException("标题名称不能为空。");
			// A new heading takes max(param_div_id)+1, or 1 when the table is empty; for example,
			// existing IDs 3 and 7 give 8. The insert writes only ID and name, and the update
			// below fills the other columns for new and existing headings alike.
			if (_ID == 0)
			{
				object max = context.ExecuteScalar("select max(param_div_id) from ParamDiv");
				_ID = (max == null || max == DBNull.Value) ? 1 : Convert.ToInt32(max) + 1;
				context.ExecuteNonQuery("insert into ParamDiv (param_div_id,param_div_name) values (" + _ID + "," + RuleDb.S(context, _Name) + ")");
			}
			context.ExecuteNonQuery("update ParamDiv set param_div_name=" + RuleDb.S(context, _Name) + ",data_type=" + RuleDb.S(context, _DataType.ShortName)
				+ ",input_type=" + RuleDb.S(context, _InputParamDataType.ShortName) + ",match_expression=" + RuleDb.S(context, _MatchExpression.Exp)
				+ " where param_div_id=" + _ID);
			// Scales are replaced rather than matched: all rows are deleted and the list is
			// reinserted with scale_sort 1..n.
			context.ExecuteNonQuery("delete from ParamDivScale where param_div_id=" + _ID);
			for (int i = 0; i < scales.Count; i++)
			{
				ParamDivScale s = scales[i];
				decimal n;
				// scale_N holds the numeric form when Value parses as a decimal and NULL
				// otherwise, while scale_C always keeps the text. For example, "12.5" stores 12.5
				// and "A" stores null.
				context.ExecuteNonQuery("insert into ParamDivScale (param_div_id,scale_sort,scale_C,scale_N,scale_disp,param_expression_value1,param_expression_value2) values ("
					+ _ID + "," + (i + 1) + "," + RuleDb.S(context, s.Value) + "," + (decimal.TryParse(s.Value, out n) ? n.ToString() : "null") + ","
					+ RuleDb.S(context, s.Disp) + "," + s.ExpressionValue1 + "," + s.ExpressionValue2 + ")");
			}
		}

		public void DeleteDiv(Context context)
		{
			// Refuses while any ParameterDiv row still refers to this heading. Otherwise the scale
			// rows are deleted first, then the heading row.
			if (context.ExecuteScalar("select count(*) from ParameterDiv where param_div_id=" + _ID).ToString() != "0")
				throw new Salary.SystemFramework.ApplicationException("标题正被参数表使用，不能删除。");
			context.ExecuteNonQuery("delete from ParamDivScale where param_div_id=" + _ID);
			context.ExecuteNonQuery("delete from ParamDiv where param_div_id=" + _ID);
		}

		public void AddScale(ParamDivScale scale)
		{
			scales.Add(scale);
		}

		public void InsertScale(int index, ParamDivScale scale)
		{
			scales.Insert(index, scale);
		}

		public void UpdateScale(int index, ParamDivScale scale)
		{
			scales[index] = scale;
		}

		public void DeleteScale(int index)
		{
			scales.RemoveAt(index);
		}

		/// <summary>交换两个刻度的位置</summary>
		public void TranspositionScale(int a, int b)
		{
			// Out-of-range indexes are ignored instead of throwing; when a equals b, the list is
			// left as it is.
			if (a < 0 || b < 0 || a >= scales.Count || b >= scales.Count)
				return;
			ParamDivScale t = scales[a];
			scales[a] = scales[b];
			scales[b] = t;
		}
	}

	/// <summary>
	/// 标题的一个刻度：值、显示文字和两个表达式参数
	/// </summary>
	[Serializable]
	public class ParamDivScale
	{
		private SupportedType _DataType;
		private string _Disp = "";
		private string _Value = "";
		private int _ExpressionValue1;
		private int _ExpressionValue2;

		/// <summary>
		/// The data type is fixed at construction; LoadDetailFromDB passes the heading's own type.
		/// </summary>
		public ParamDivScale(SupportedType dataType)
		{
			_DataType = dataType;
		}

		public SupportedType DataType { get { return _DataType; } }
		public string Disp { get { return _Disp; } set { _Disp = value; } }
		public string Value { get { return _Value; } set { _Value = value; } }
		public int ExpressionValue1 { get { return _ExpressionValue1; } set { _ExpressionValue1 = value; } }
		public int ExpressionValue2 { get { return _ExpressionValue2; } set { _ExpressionValue2 = value; } }
	}

	[Serializable]
	public class ParamDivScaleList : CollectionBase
	{
		public ParamDivScale this[int index]
		{
			get { return (ParamDivScale)List[index]; }
			set { List[index] = value; }
		}

		public int Add(ParamDivScale scale)
		{
			return List.Add(scale);
		}

		public void Insert(int index, ParamDivScale scale)
		{
			List.Insert(index, scale);
		}
	}

	/// <summary>
	/// 全部标题
	/// </summary>
	[Serializable]
	public class ParamDivCollection : CollectionBase
	{
		/// <summary>
		/// Read-only indexer; items are added only by Load through the inner List.
		/// </summary>
		public ParamDiv this[int index]
		{
			get { return (ParamDiv)List[index]; }
		}

		public static ParamDivCollection ParamDivs(Context context)
		{
			return Load("param_div_id", context);
		}

		public static ParamDivCollection ParamDivs_order_by_name(Context context)
		{
			return Load("param_div_name", context);
		}

		/// <summary>
		/// order is placed verbatim in ORDER BY; the two public callers pass param_div_id or
		/// param_div_name. The headings built here have empty scale lists and an empty match
		/// expression.
		/// </summary>
		private static ParamDivCollection Load(string order, Context context)
		{
			ParamDivCollection list = new ParamDivCollection();
			foreach (DataRow row in RuleDb.Query(context, "select param_div_id,param_div_name,data_type,input_type from ParamDiv order by " + order).Rows)
			{
				ParamDiv d = new ParamDiv(Convert.ToInt32(row[0]));
				d.Name = RuleDb.Str(row[1]);
				d.DataType = new SupportedType(RuleDb.Str(row[2]));
				d.InputParamDataType = new SupportedType(RuleDb.Str(row[3]));
				list.List.Add(d);
			}
			return list;
		}
	}
}
