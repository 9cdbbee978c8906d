/*
 * Describes the salary system's data tables as a value over DataTableEnum. Each instance maps its
 * enum value to a category, a configuration prefix, the physical, history and config table names,
 * key fields and fixed fields. One shared instance per table is created lazily through the static
 * properties, and Tables lists all seven. Equality compares only the enum value, so separately
 * constructed instances for the same table are equal. DataTableCollection keeps tables without
 * duplicates, and the three field collection classes hold predefined lists of standard fields.
 */
using System;
using System.Collections;
using System.Data;
#region 更新注释
//更新日期: 2004.6.30
//修改原因: 由于重构逻辑结构
//修改内容: 修改数据源
#endregion
namespace Salary.Common.Field
{
	[Serializable]
	public class DataTable
	{
		/// <summary>
		/// The only state compared by ==, Equals and the collection lookups; every other property
		/// is derived from it.
		/// </summary>
		public DataTableEnum Table;

        /// <summary>
        /// 数据表所属的类型(Employee/Section......)
        /// </summary>           
        public DataTableCategoryEnum Category
		{
			get
			{
				// ExtEmployee maps to Else, and any value not listed, such as Else itself, maps to
				// Empty.
				switch( Table )
				{
					case DataTableEnum.EmployeeFix:
					case DataTableEnum.EmployeeUnFix:
						return DataTableCategoryEnum.Employee;
					case DataTableEnum.DepartmentFix:
					case DataTableEnum.DepartmentUnFix:
						return DataTableCategoryEnum.Department;
					case DataTableEnum.Section:
						return DataTableCategoryEnum.Section;
                    case DataTableEnum.Etype:
                        return DataTableCategoryEnum.Etype;
                    case DataTableEnum.ExtEmployee:
                        return DataTableCategoryEnum.Else;   
					default:  
						return DataTableCategoryEnum.Empty;
				}
			}
		}

		//得到某个类型的所有表的首表键Field
		public static DataField[] GetKeyFieldsByCategroy(DataTableCategoryEnum categroy)
		{
			// Else borrows the employee keys; Empty and unlisted categories return null.
			switch(categroy)
			{
				case DataTableCategoryEnum.Employee:
					return KeyFields_Employee;    
					
                case DataTableCategoryEnum.Department:
					return KeyFields_Department;   
		
                case DataTableCategoryEnum.Section:
					return KeyFields_Section;    
					
                case DataTableCategoryEnum.Etype:
                    return KeyFields_Etype;

                case DataTableCategoryEnum.Else:
                    return KeyFields_Employee;    

				default:
					return null;
			}
		}

		//是否是Fix类型的数据表
		public bool IsFix
		{
			get
			{
				// Anything not listed, including EmployeeFix, DepartmentFix and Section, counts as
				// fixed.
				switch(Table)
				{
					case DataTableEnum.EmployeeUnFix:
					case DataTableEnum.DepartmentUnFix:
				    case DataTableEnum.ExtEmployee:
                    case DataTableEnum.Etype:
                    case DataTableEnum.Else:
						return false;
				}
				return true;
			}
		}



		public string IDString(int[] ids)
		{
			// Needs at least one id per key field; extra ids are ignored. For Section the keys are
			// SecID then DeptID, so ids 5,2 yield SecID's field name=5 and DeptID's field name=2,
			// joined by ' and '.
			if(this.KeyFields.Length>ids.Length)
			{
				return null;
			}
			
			string idstring="";
			for(int i=0;i<this.KeyFields.Length;i++)
			{
				if(i>0)
				{
					idstring+=" and ";
				}
				idstring+=KeyFields[i].FieldName+"="+ids[i];
			}
			return idstring;
		}

		public  DataField[] KeyFields
		{
			get
			{                
                // Computed on each read from the category, so it is null for a category without
                // keys.
                return GetKeyFieldsByCategroy(this.Category);
			}
		}

		private string _TableName=null;
		public string TableName
		{
			get
			{
				// Cached after the first read; ExtEmployee's name is null, so that table is looked
				// up again on every read.
				if(_TableName==null)
				{
					_TableName=GetTableName(Table);
				}
				return _TableName;
			}
		}
			
		private string _HisTableName=null;
		public string HisTableName
		{
			get
			{
				if(_HisTableName==null)
				{
					_HisTableName = GetHisTableName(Table);
				}
				return _HisTableName;
			}
		}

		public string ConfigTableName
		{
			get
			{

                // Not cached; throws ArgumentOutOfRangeException for Etype and any other table
                // without a config entry.
                return GetConfigTableName(Table);
			}
			
		}
		//返回以指示的数据表的中文名称
		public string TableNameInZh
		{
			get
			{
				switch(Table)
				{
					case DataTableEnum.ExtEmployee:
						return "个人扩展信息";
					case DataTableEnum.EmployeeFix:case DataTableEnum.EmployeeUnFix:
						return "个人信息";
					case DataTableEnum.DepartmentFix:case DataTableEnum.DepartmentUnFix:
						return "单位信息";
					case DataTableEnum.Section:
						return "部门信息";
                    case DataTableEnum.Etype:
                        return "人员类型";
					default:
						return "其他";
				}
			}
		}

		//是否具有时间属性
		public bool TimeEnabled
		{
			get
			{
                // Only the Etype table lacks time columns; every other value reports true.
                if (Table == DataTableEnum.Etype)
                {
                    return false;
                }
                else
                {
                    return true;
                }
			}	
		}

		//数据表在字段配置中的前缀
		public string Prefix
		{
			get
			{
				// Null for Etype and ExtEmployee; GetPrefix throws for values it does not map.
				return GetPrefix(Table);
			}
		}

		//是否与人员类型相关
		public bool EtypeRelated
		{
			get
			{
				// Employee tables and ExtEmployee; DataFieldManager applies its etype filter only
				// when this is true.
				if(Table==DataTableEnum.EmployeeFix||Table==DataTableEnum.EmployeeUnFix||Table==DataTableEnum.ExtEmployee)
				{
					return true;
				}
				return false;
			}
		}

		
		private DataFieldCollection _FixFields=null;
		public DataFieldCollection FixFields
		{
			get
			{
				// Built once per instance by scanning a fresh FixDataFieldCollection and keeping
				// each field whose Tables list contains a table equal to this one; the break stops
				// a field from being added twice if it lists this table more than once.
				if(_FixFields==null)
				{
					_FixFields=new DataFieldCollection();
					FixDataFieldCollection fixFields=new FixDataFieldCollection();
					//遍历固定字段
					for(int i=0;i<fixFields.Count;i++)
					{
						//遍历一个固定字段对属于的数据表
					    for(int j=0;j<fixFields[i].Tables.Length;j++)
						{
							if(fixFields[i].Tables[j]==this)
							{
								_FixFields.Add(fixFields[i]);
								break;
							}
						}
					}
				}
				return _FixFields;
			}
		}

		public static bool operator==(DataTable a,DataTable b)
		{
			// Two nulls are equal and one null is not; otherwise only the enum values are
			// compared. The casts to object keep the null checks from recursing into this
			// operator.
			if(((object)a)==null&&((object)b)==null)return true;
			if(((object)a)==null)return false;
			if(((object)b)==null)return false;
			return a.Table==b.Table;
		}
		public static bool operator!=(DataTable a,DataTable b)
		{
			if(((object)a)==null&&((object)b)==null)return false;
			if(((object)a)==null)return true;
			if(((object)b)==null)return true;
			return a.Table!=b.Table;
		}
		public override bool Equals(object obj)
		{
			// Delegates to ==, so any DataTable with the same Table value is equal.
			if(!(obj is DataTable))return false;
			return this==((DataTable)obj);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}
		/// <summary>
		/// Backing fields for the lazily created shared instances; each is filled on first access
		/// of its property.
		/// </summary>
		public static DataTable _EmployeeFix=null;
		private static DataTable _EmployeeUnFix=null;
		private static DataTable _ExtEmployee=null;              
		private static DataTable _DepartmentUnFix=null;
		public static DataTable _DepartmentFix=null;
		public static DataTable _Section=null;
		public static DataTable _Etype = null;

		#region 重要
		/// <summary>
		/// 数据表相关数据
		/// </summary>
		/// 

		//首表用
		private static DataField[] KeyFields_Employee=new DataField[]{DataField.EmpID};
		private static DataField[] KeyFields_Department=new DataField[]{DataField.DeptID};
		/// <summary>
		/// Order matters: IDString pairs ids with these keys by position, section id first and
		/// department id second.
		/// </summary>
		private static DataField[] KeyFields_Section=new DataField[]{DataField.SecID,DataField.DeptID};
        private static DataField[] KeyFields_Etype = new DataField[] { DataField.EtypeID };
		#endregion

		//根据所需类型得固定数据表
		public static DataTable GetFixTableByCategory(DataTableCategoryEnum c)
		{
			// Only Employee, Department and Section have a fixed table; other categories return
			// null.
			switch(c)
			{
				case DataTableCategoryEnum.Employee:
					return EmployeeFix;
				case DataTableCategoryEnum.Department:
					return DepartmentFix;
				case DataTableCategoryEnum.Section:
					return Section;
			}
			return null;
		}

		public static DataTable GetUnFixTableByCategory(DataTableCategoryEnum c)
		{
			// Only Employee and Department have an unfixed table; Section, Etype and others return
			// null.
			switch(c)
			{
				case DataTableCategoryEnum.Employee:
					return EmployeeUnFix;
				case DataTableCategoryEnum.Department:
					return DepartmentUnFix;
			}
			return null;
		}

		#region Static Methods

		public static string GetPrefix(DataTableEnum table)
		{
			// The two-letter prefix is matched against fld_table in the config queries.
			if(table==DataTableEnum.EmployeeFix)
			{
				return "ef";
			}
			if(table==DataTableEnum.EmployeeUnFix)
			{
				return "eu";
			}
			if(table==DataTableEnum.DepartmentFix)
			{
				return "df";
			}
			if(table==DataTableEnum.DepartmentUnFix)
			{
				return "du";
			}
			if(table==DataTableEnum.Section)
			{
				return "sf";
			}     
            if (table == DataTableEnum.Etype)
            {
                return null;
            }
            if (table == DataTableEnum.ExtEmployee)
            {
                return null;
            }
			// Reached for values not listed above, such as DataTableEnum.Else.
			throw new ArgumentOutOfRangeException("数据表","数据表必须是：Employee、Salary、Department、Section其中之一");
		}
		public static string GetTableName(DataTableEnum table)
		{
			if(table==DataTableEnum.EmployeeFix)
			{
				return "EmployeeFix";
			}
			if(table==DataTableEnum.EmployeeUnFix)
			{
				return "EmployeeUnFix";
			}
			if(table==DataTableEnum.DepartmentFix)
			{
				return "DepartmentFix";
			}
			if(table==DataTableEnum.DepartmentUnFix)
			{
				return "DepartmentUnFix";
			}
			if(table==DataTableEnum.Section)
			{
				return "Section";
			}
            if (table == DataTableEnum.Etype)
            {
                return "Etypes";
            }
            if (table == DataTableEnum.ExtEmployee)
            {
                return null;
            }
			throw new ArgumentOutOfRangeException("数据表","数据表必须是：Employee、Salary、Department、Section其中之一");
		}

		
		/// <summary>
		/// Etype has no separate history table and reuses its live table name; ExtEmployee returns
		/// null.
		/// </summary>
		public static string GetHisTableName(DataTableEnum table)
		{
			if(table==DataTableEnum.EmployeeFix)
			{
				return "EmployeeFixHis";
			}
			if(table==DataTableEnum.EmployeeUnFix)
			{
				return "EmployeeUnFixHis";
			}
			if(table==DataTableEnum.DepartmentFix)
			{
				return "DepartmentFixHis";
			}
			if(table==DataTableEnum.DepartmentUnFix)
			{
				return "DepartmentUnFixHis";
			}
			if(table==DataTableEnum.Section)
			{
				return "SectionHis";
			}
            if (table == DataTableEnum.Etype)
            {
                return "Etypes";
            }
            if (table == DataTableEnum.ExtEmployee)
            {
                return null;
            }
			throw new ArgumentOutOfRangeException("数据表","数据表必须是：Employee、Salary、Department、Section其中之一");
		}
		public static DataTableEnum GetTable(string tableName)
		{
			// Exact, case-sensitive matches only; Section also accepts its bracketed form, and
			// Etype accepts two spellings. No name maps to ExtEmployee, so that table cannot be
			// built from a string.
			if(tableName=="EmployeeFix")
			{
				return DataTableEnum.EmployeeFix;
			}
			if(tableName=="EmployeeUnFix")
			{
				return DataTableEnum.EmployeeUnFix;
			}
			if(tableName=="DepartmentFix")
			{
				return DataTableEnum.DepartmentFix;
			}
			if(tableName=="DepartmentUnFix")
			{
				return DataTableEnum.DepartmentUnFix;
			}
			if(tableName=="Section" || tableName=="[Section]")
			{
				return DataTableEnum.Section;
			}
            if (tableName == "Emptypes" || tableName == "Etypes")
            {
                return DataTableEnum.Etype;
            }
			throw new ArgumentOutOfRangeException("数据表","数据表必须是：Employee、Salary、Department、Section其中之一");
		}

		public static string GetConfigTableName(DataTableEnum table)
		{
			// Every table with a config entry shares the same config table name; Etype and Else
			// throw.
			if(table==DataTableEnum.ExtEmployee)
			{
				return "FldConfig";
			}
			if(table==DataTableEnum.EmployeeFix)
			{
				return "FldConfig";
			}
			if(table==DataTableEnum.EmployeeUnFix)
			{
				return "FldConfig";
			}
			if(table==DataTableEnum.DepartmentFix)
			{
				return "FldConfig";
			}
			if(table==DataTableEnum.DepartmentUnFix)
			{
				return "FldConfig";
			}
			if(table==DataTableEnum.Section)
			{
				return "FldConfig";
			}
			throw new ArgumentOutOfRangeException("数据表","数据表必须是：Employee、ExtEmployee、Salary、Department、Section其中之一");
		}

		//某类型字段在数据表中的最大序号
		public int MaxIndex(SupportedType type)
		{
			// Returns 0 for any table or type not listed, including Etype and ExtEmployee.
			switch(Table)
			{
				case DataTableEnum.EmployeeFix:
					if(type==SupportedType.String)return 19;
					if(type==SupportedType.Int)return 19;
					if(type==SupportedType.DateTime)return 9;
					if(type==SupportedType.Decimal)return 19;
					break;
				case DataTableEnum.EmployeeUnFix:
					if(type==SupportedType.String)return 19;
					if(type==SupportedType.Int)return 19;
					if(type==SupportedType.DateTime)return 9;
					if(type==SupportedType.Decimal)return 79;
					break;
				case DataTableEnum.DepartmentFix:
					if(type==SupportedType.String)return 19;
					if(type==SupportedType.Int)return 9;
					if(type==SupportedType.DateTime)return 4;
					if(type==SupportedType.Decimal)return 9;
					break;
				case DataTableEnum.DepartmentUnFix:
					if(type==SupportedType.String)return 9;
					if(type==SupportedType.Int)return 60;
					if(type==SupportedType.DateTime)return 4;
					if(type==SupportedType.Decimal)return 9;
					break;
				case DataTableEnum.Section:
					if(type==SupportedType.String)return 9;
					if(type==SupportedType.Int)return 9;
					if(type==SupportedType.DateTime)return 9;
					if(type==SupportedType.Decimal)return 9;
					break;
			}
			return 0;
		}

		public static DataTable EmployeeFix
		{
			get
			{
				// Created on first read; the same instance is returned on every later read.
				if(_EmployeeFix==null)
				{
					_EmployeeFix=new DataTable(DataTableEnum.EmployeeFix);
				}
				return _EmployeeFix;
			}
		}
		public static DataTable EmployeeUnFix
		{
			get
			{
				if(_EmployeeUnFix==null)
				{
					_EmployeeUnFix=new DataTable(DataTableEnum.EmployeeUnFix);
				}
				return _EmployeeUnFix;
			}
		}
		public static DataTable ExtEmployee
		{
			get
			{
				if(_ExtEmployee==null)
				{
					_ExtEmployee=new DataTable(DataTableEnum.ExtEmployee);
				}
				return _ExtEmployee;
			}
		}
		public static DataTable DepartmentUnFix
		{
			get
			{
				if(_DepartmentUnFix==null)
				{
					_DepartmentUnFix=new DataTable(DataTableEnum.DepartmentUnFix);
				}
				return _DepartmentUnFix;
			}
		}
		public static DataTable DepartmentFix
		{
			get
			{
				if(_DepartmentFix==null)
				{
					_DepartmentFix=new DataTable(DataTableEnum.DepartmentFix);
				}
				return _DepartmentFix;
			}
		}
		public static DataTable Section
		{
			get
			{
				if(_Section==null)
				{
					_Section=new DataTable(DataTableEnum.Section);
				}
				return _Section;
			}
			
		}
		public static DataTable Etype
		{
			get
			{
				if(_Etype==null)
				{
					_Etype=new DataTable(DataTableEnum.Etype);
				}
				return _Etype;
			}
			
		}
		public DataTable(DataTableEnum table)
		{
			Table=table;
		}
		public DataTable(string tablename)
		{
			this.Table=DataTable.GetTable(tablename);
		}
		private static DataTableCollection _Tables=null;
		public static DataTableCollection Tables
		{
			get
			{
				// Built once and then reused. Add skips duplicates, and the seven tables keep this
				// order.
				if(_Tables!=null)
				{
					return _Tables;
				}
				DataTableCollection dc = new DataTableCollection();
				dc.Add(EmployeeFix);
				dc.Add(EmployeeUnFix);
				dc.Add(DepartmentFix);
				dc.Add(DepartmentUnFix);
				dc.Add(Etype);
				dc.Add(Section);
				dc.Add(ExtEmployee);
				_Tables = dc;
				return dc;
			}
		}
        /// <summary>
        /// 数据表属于的某个类型，如“单位”
        /// </summary>
        public static string CategoryInHZ(DataTableCategoryEnum v)
		{
			// Any other category, including Else and Empty, falls through to the generic label.
			if(v==DataTableCategoryEnum.Department)
			{
				return "单位";
			}
			if(v==DataTableCategoryEnum.Section)
			{
				return "部门";
			}
			if(v==DataTableCategoryEnum.Employee)
			{
				return "个人";
			}
			else if (v==DataTableCategoryEnum.Etype)
			{
				return "人员类型";

			}
			else 
				return "其他";
		}		
        #endregion
	}

	/// <summary>
	/// List of DataTable objects in which membership is decided by ==, that is, by Table value.
	/// </summary>
	public class DataTableCollection:CollectionBase 
	{
		public DataTableCollection()
		{

		}
		public DataTable this[int index]
		{
			get
			{
				return (DataTable)this.List[index];
			}
			set
			{
				this.List[index]=value;
			}
		}
		public int Add(object value)
		{
			// Returns -1 without adding when the value is not a DataTable or an equal table is
			// already present; otherwise returns the new index.
			if(value is DataTable)
			{
				for(int i=0;i<this.Count;i++)
				{
					if(this[i]==(DataTable)value)
					{
						return -1;
					}
				}
				return List.Add(value);
			}
			return -1;
		}
		public void Remove(object obj)
		{
			if(!(obj is DataTable))
			{
				return;
			}
			// Removes only the first equal table; non-DataTable arguments are ignored.
			for(int i=0;i<this.List.Count;i++)
			{
				if(this[i]==(DataTable)obj)
				{
					this.List.RemoveAt(i);
					break;
				}
			}
		}
		public bool Contains(object value)
		{
			if(value is DataTable)
			  for(int i=0;i<this.Count;i++)
			  {
				if(this[i]==(DataTable)value)
				{
					return true;
				}
			   }
			return false;
        } 


        /// <summary>
        /// Returns the intersection in this collection's order: each table here that also appears
        /// in dc, compared by Table value.
        /// </summary>
        public DataTableCollection And(DataTableCollection dc)
		{
			DataTableCollection dccc = new DataTableCollection();
			for(int i=0;i<Count;i++)
			{
				for(int j=0;j<dc.Count;j++)
				{
					if(dc[j]==this[i])
					{
						dccc.Add(this[i]);
						break;
					}
				}
			}
			return dccc;
		}
	}

	/// <summary>
	/// 固定字段集合
	/// </summary>
	public class FixDataFieldCollection:DataFieldCollection
	{
		/// <summary>
		/// Fourteen fields; DataTable.FixFields filters this list by each field's Tables.
		/// </summary>
		public FixDataFieldCollection()
		{
			Add(DataField.EmpID);
			Add(DataField.EmpName);
			Add(DataField.EmpPassword);
			Add(DataField.EtypeID);	
			Add(DataField.EtypeName);	
			Add(DataField.SecID);
			Add(DataField.SecName);
			Add(DataField.SecPassword);
			Add(DataField.SalaryDate);
			Add(DataField.SuperSection);
			Add(DataField.DeptID);
			Add(DataField.DeptName);
			Add(DataField.DeptPassword);
			Add(DataField.SuperDepartment);
		}
	}
	/// <summary>
	/// 常用字段集合
	/// </summary>
	public class CommonUseDataFieldCollection:DataFieldCollection
	{
        public CommonUseDataFieldCollection()
		{
			Add(DataField.EmpName);
			Add(DataField.DeptName);
			Add(DataField.SecName);
			Add(DataField.EtypeName);
			Add(DataField.SalaryDate);
		}
	}

	/// <summary>
	/// 不常用字段集合
	/// </summary>
	public class InCommonUseDataFieldCollection:DataFieldCollection
	{
		/// <summary>
		/// Together with CommonUseDataFieldCollection it covers exactly the fourteen fixed fields,
		/// with no field in both.
		/// </summary>
		public InCommonUseDataFieldCollection()
		{
			Add(DataField.DeptID);
			Add(DataField.DeptPassword);
			Add(DataField.SuperDepartment);
			Add(DataField.EmpID);
			Add(DataField.EmpPassword);
			Add(DataField.EtypeID);
			Add(DataField.SecID);
			Add(DataField.SecPassword);
			Add(DataField.SuperSection);
		}
	}

}
