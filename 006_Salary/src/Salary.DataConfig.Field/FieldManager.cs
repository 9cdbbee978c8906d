/*
 * Applies changes to one item's definitions across the etypes of an EtypeSelection within one
 * TimeScope. GetFieldCollection asks FieldDictionary for each etype's definition. Update and Stop
 * change the flags and hand each definition to Save. Save updates an existing fldconfig row, or
 * inserts a new one for the scope and then fills in its columns.
 */
using System;
using Salary.Common.Context;
using Salary.Common.Etype;
using Salary.Common.Field;
using Salary.Common.Time;

namespace Salary.DataConfig.Field
{
	/// <summary>
	/// 维护一个项目在所选人员类型、时间范围内的定义（fldconfig）
	/// </summary>
	public class FieldManager
	{
		private TimeScope _Time;
		private EtypeSelection _ES;
		private DataField _Field;

		public FieldManager(TimeScope time, EtypeSelection es, DataField field, Context context)
		{
			_Time = time;
			_ES = es;
			_Field = field;
		}

		/// <summary>
		/// 各人员类型的项目定义；inUseOnly 为假时，没有定义的人员类型也给出一个空定义
		/// </summary>
		public FieldCollection GetFieldCollection(bool inUseOnly, Context context)
		{
			FieldCollection fc = new FieldCollection();
			EtypeCollection ec = _ES.AllEtypes;
			for (int i = 0; i < ec.Count; i++)
			{
				Field f = FieldDictionary.GetField(_Field, ec[i], _Time, context);
				// With inUseOnly false, every definition returned is kept, whether in use or not.
				if (f.InUse || !inUseOnly)
				{
					fc.Add(f);
				}
				// When the returned definition belongs to another etype, the loop stops there and
				// no later etype is asked.
				if (f.Etype.ID != ec[i].ID)
				{
					break; // 与人员类型无关的项目只有一条定义
				}
			}
			return fc;
		}

		/// <summary>
		/// 用界面的设置更新（或新增）各人员类型的项目定义，并启用该项目
		/// </summary>
		public void Update(IFieldUpdater updater, Context context)
		{
			FieldCollection fc = GetFieldCollection(false, context);
			for (int i = 0; i < fc.Count; i++)
			{
				Field f = fc[i];
				updater.SetField(f);
				// InUse is set after SetField, so Update always leaves the definitions enabled.
				f.InUse = true;
				Save(f, context);
			}
		}

		/// <summary>
		/// 停用项目
		/// </summary>
		public void Stop(Context context)
		{
			// Only definitions currently in use are stopped.
			FieldCollection fc = GetFieldCollection(true, context);
			for (int i = 0; i < fc.Count; i++)
			{
				fc[i].InUse = false;
				Save(fc[i], context);
			}
		}

		private void Save(Field f, Context context)
		{
			string values = string.Format("fld_stitle={0},fld_ltitle={1},fld_inuse={2},fld_can_be_null={3},fld_compare={4},fld_is_unique={5},fld_enum={6},fld_enum_field={7},fld_transfer={8},fld_same_parent={9}",
				context.db.DBString(f.FieldDesc), context.db.DBString(f.Alias), YN(f.InUse, context), YN(f.CanBeNull, context),
				YN(f.Compare, context), (int)f.IsUnique, f.EnumID, context.db.DBString(f.EnumField),
				context.db.DBString(f.TransferFrom), YN(f.SameWithParent, context));
			// A stored definition is matched by item name, etype, begin date and implement date.
			if (f.Stored)
			{
				context.ExecuteNonQuery("update fldconfig set " + values + " where fld_name=" + context.db.DBString(f.FieldName)
					+ " and etype=" + f.Etype.ID + " and bgn_date=" + context.db.DBString(f.BgnDate)
					+ " and implement_date=" + context.db.DBString(f.ImplementDate));
				return;
			}
			// An unstored definition first gets a bare row. The row covers the scope's FromDate to
			// ToDate, is implemented at ViewPoint and is disabled at TimeController.MaxDate().
			context.ExecuteNonQuery(string.Format("insert into fldconfig (fld_name,fld_type,fld_table,etype,bgn_date,end_date,implement_date,disable_date) values({0},{1},{2},{3},{4},{5},{6},{7})",
				context.db.DBString(f.FieldName), context.db.DBString(f.DataType.ShortName),
				context.db.DBString(f.Table == null || f.Table.Prefix == null ? "" : f.Table.Prefix), f.Etype.ID,
				context.db.DBString(_Time.FromDate), context.db.DBString(_Time.ToDate),
				context.db.DBString(_Time.ViewPoint), context.db.DBString(TimeController.MaxDate())));
			f.BgnDate = _Time.FromDate;
			f.ImplementDate = _Time.ViewPoint;
			f.Stored = true;
			// With Stored now true, this second call takes the update branch and writes the
			// descriptive columns, which ends the recursion.
			Save(f, context);
		}

		private static string YN(bool v, Context context)
		{
			// The quotes are part of the result, so the value can go straight into the SQL.
			return v ? "'y'" : "'n'";
		}
	}
}
