/*
 * Serializable record of one RawPurview row: ID, name and the PurviewID it maps to. It also holds
 * the mapped Purview object, which can only be set inside the assembly through SetPurview and
 * stays null until RawPurviewDataAccess.LoadDetail runs.
 */
using System;

namespace Salary.Purview
{
	/// <summary>
	/// 系统权限：程序中按名称检查的底层权限，映射到一个权限(PurviewID，0为未映射)
	/// </summary>
	[Serializable]
	public class RawPurview
	{
		private int _ID = 0;
		private string _Name = "";
		private int _PurviewID = 0;
		private Purview _Purview;

		public RawPurview()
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

		public int PurviewID
		{
			get{ return _PurviewID; }
			set{ _PurviewID = value; }
		}

		/// <summary>
		/// 映射的权限，由RawPurviewDataAccess.LoadDetail读入
		/// </summary>
		public Purview Purview
		{
			get{ return _Purview; }
		}

		internal void SetPurview(Purview purview)
		{
			_Purview = purview;
		}
	}
}
