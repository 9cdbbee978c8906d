/*
 * Holds a data-access scope: an employee-type selection, a condition expression and the
 * expression's variables, stored in the Scope table. Save gives the scope an ID when it has none
 * by inserting a bare row, then writes every column in one update, then passes itself to the
 * selection's SaveToDB as an IEtypeObject that exposes TableName, KeyFieldName and KeyValue. Load
 * is called by ScopeDataAccess.Read while reading rows, and the employee-type selection is handled
 * separately after that.
 */
using System;
using Salary.Common.Context;
using Salary.Common.Etype;
using Salary.Common.Field;

namespace Salary.Purview
{
	/// <summary>
	/// 范围：一组人员类型加一个条件表达式（可带变量$1、$2…），限定可访问的数据
	/// </summary>
	[Serializable]
	public class Scope : IEtypeObject
	{
		/// <summary>
		/// 0 means the scope is not stored yet, and Save uses this to choose whether to insert
		/// first.
		/// </summary>
		private int _ID = 0;
		private string _Name = "";
		private string _Desc = "";
		private EtypeSelection _ES;
		/// <summary>
		/// Starts as an empty expression, so it is never null. Save reads Exp without a check, and
		/// Load changes Exp in place because the property has no setter.
		/// </summary>
		private Salary.Common.Expression.Expression _Expression = new Salary.Common.Expression.Expression("");
		/// <summary>
		/// Written to scope_var through ToString and read back with FromString, so both must use
		/// the same text format.
		/// </summary>
		private UnSchemedFieldCollection _Variables = new UnSchemedFieldCollection();

		public Scope()
		{
		}

		public int ID
		{
			get{ return _ID; }
			set{ _ID = value; }
		}

		public string Name
		{
			get{ return _Name; }
			set{ _Name = value; }
		}

		public string Desc
		{
			get{ return _Desc; }
			set{ _Desc = value; }
		}

		/// <summary>
		/// 范围内的人员类型，未设置时为所有人员
		/// </summary>
		public EtypeSelection ES
		{
			get
			{
				// Created the first time it is read, so Save and other callers never get null. The
				// setter can still store null, which the next get replaces.
				if(_ES == null) _ES = new EtypeSelection("*0");
				return _ES;
			}
			set{ _ES = value; }
		}

		/// <summary>
		/// 范围条件表达式
		/// </summary>
		public Salary.Common.Expression.Expression Expression
		{
			get{ return _Expression; }
		}

		/// <summary>
		/// 表达式中使用的变量
		/// </summary>
		public UnSchemedFieldCollection Variables
		{
			get{ return _Variables; }
		}

		public string TableName
		{
			get{ return "ScopeEtype"; }
		}

		public string KeyFieldName
		{
			get{ return "scope_id"; }
		}

		public object KeyValue
		{
			// Returns the int _ID, so this is 0 until Save has assigned an ID.
			get{ return _ID; }
		}

		/// <summary>
		/// 保存范围及其人员类型，需在事务中调用；ID为0时新建
		/// </summary>
		public void Save(Context context)
		{
			// For a new scope, take the next ID and insert a row with only the key. The single
			// update below then serves both new and existing scopes.
			if(_ID == 0)
			{
				_ID = PurviewDataAccess.NewID("Scope", "scope_id", context);
				context.ExecuteNonQuery("insert into Scope (scope_id) values (" + _ID + ")");
			}
			context.ExecuteNonQuery("update Scope set scope_name=" + context.db.DBString(_Name) + ",scope_desc=" + context.db.DBString(_Desc)
				+ ",scope_exp=" + context.db.DBString(_Expression.Exp) + ",scope_var=" + context.db.DBString(_Variables.ToString()) + " where scope_id=" + _ID);
			// Uses the ES property rather than _ES, so a default selection is created and saved if
			// none was set. It must run after the ID is assigned, because this object's KeyValue
			// is passed along.
			ES.SaveToDB(this, context);
		}

		/// <summary>
		/// Leaves the employee-type selection alone; ScopeDataAccess.Read deals with it after the
		/// reader has closed.
		/// </summary>
		internal void Load(int id, string name, string desc, string exp, string variables)
		{
			_ID = id;
			_Name = name;
			_Desc = desc;
			_Expression.Exp = exp;
			_Variables.FromString(variables);
		}
	}
}
