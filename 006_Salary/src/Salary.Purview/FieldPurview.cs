/*
 * Serializable record of the read and write permission needed for one field of one Etype within
 * one scope. ScopeID, ReadID and WriteID come straight from the database. The Scope, Read and
 * Write objects stay null until FieldPurviewDataAccess.LoadDetail fills them, and the name getters
 * return empty strings until then.
 */
using System;
using Salary.Common.Etype;
using Salary.Common.Field;

namespace Salary.Purview
{
	/// <summary>
	/// 项目权限：某范围内某人员类型的一个项目，读写各需要的权限（0为不限）
	/// </summary>
	[Serializable]
	public class FieldPurview
	{
		private DataField _Field;
		private EtypeData _Etype;
		private int _ScopeID = 0;
		private Scope _Scope;
		private int _ReadID = 0;
		private int _WriteID = 0;
		private Purview _Read;
		private Purview _Write;

		public FieldPurview()
		{
		}

		public DataField Field
		{
			get{ return _Field; }
			set{ _Field = value; }
		}

		/// <summary>
		/// Returns an empty string rather than throwing while Field is unset; FieldDesc, ScopeName
		/// and the two purview name getters follow the same rule for their own objects.
		/// </summary>
		public string FieldName
		{
			get{ return _Field == null ? "" : _Field.FieldName; }
		}

		public string FieldDesc
		{
			get{ return _Field == null ? "" : _Field.FieldDesc; }
		}

		public EtypeData Etype
		{
			get{ return _Etype; }
			set{ _Etype = value; }
		}

		public int ScopeID
		{
			get{ return _ScopeID; }
			set{ _ScopeID = value; }
		}

		/// <summary>
		/// 所属范围，由FieldPurviewDataAccess.LoadDetail读入
		/// </summary>
		public Scope Scope
		{
			get{ return _Scope; }
			set{ _Scope = value; }
		}

		public string ScopeName
		{
			get{ return _Scope == null ? "" : _Scope.Name; }
		}

		/// <summary>
		/// 读此项目需要的权限编号，0为不限
		/// </summary>
		public int ReadID
		{
			get{ return _ReadID; }
			set{ _ReadID = value; }
		}

		/// <summary>
		/// 写此项目需要的权限编号，0为不限
		/// </summary>
		public int WriteID
		{
			get{ return _WriteID; }
			set{ _WriteID = value; }
		}

		public Purview Read
		{
			get{ return _Read; }
			set{ _Read = value; }
		}

		public Purview Write
		{
			get{ return _Write; }
			set{ _Write = value; }
		}

		public string ReadPurviewName
		{
			get{ return _Read == null ? "" : _Read.Name; }
		}

		public string WritePurviewName
		{
			get{ return _Write == null ? "" : _Write.Name; }
		}
	}
}
