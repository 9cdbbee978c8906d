/*
 * Describes one column of the salary data tables: its name, data type, description and the table
 * or tables that hold it. Assigning a name drives everything else. SetAsFix checks for one of
 * fourteen fixed names and fills the fields through FixDataField; otherwise a five-character
 * prefix-plus-two-digit name picks the type and table, and any other name becomes an extension
 * field. Static properties lazily build one shared instance per fixed field, and FixFields gathers
 * them into a collection. ==, !=, Equals and GetHashCode all go by FieldName alone, so separately
 * built instances with the same name count as equal.
 */
using System;
using System.Text.RegularExpressions;
using System.Data ;

namespace Salary.Common.Field
{
	/// <summary>
	/// 工资数据表字段，合理的工资表字段包括：
	/// __ Unfix __:xxx______
	/// |(ef,eu,df,du,sf)____|
	/// | a   : decimal      |
	/// | c   : string       |
	/// | d   : DateTime     |
	/// | n   : int          |
	/// |____________________|
	/// 例如efa01,eun22,dfc03等等。
	/// Fix:emp_id,dept_id,sec_id,etype_id,etype_name,emp_name,dept_name,sec_name
	/// emp_password,dept_password,sec_password,dept_super,sec_super
	/// 是否有比较:Compare,另外把内部属性设为属部，是部为放到Compare属性中一同实现（2004-3-2）
	/// 表名：通过Table属性获得
	/// </summary>
	[Serializable] 
	public class DataField 
	{
		#region member fields 成员字段
		/// <summary>
		/// Starts true; FixDataField sets it to false only for etype_name and the three password
		/// fields.
		/// </summary>
		protected bool _Compare = true ;	//是否有比较选项
		protected bool _InUse = false ;
		protected SupportedType _DataType;	//数据类型
		/// <summary>
		/// Starts with one slot. Table reads and writes slot 0, while emp_id, dept_id, sec_id,
		/// etype_id and the salary date replace the array with a longer one listing every table
		/// that carries the column.
		/// </summary>
		protected DataTable[] _Tables = new DataTable[1];	//属性表
		protected string _FieldName;		//字段名如'emp_id','efa01'等等
		protected string _FieldDesc = "" ;	//字段描述，比如人员ID等等，指字段名的中文描述，通常用作显示输出用。
		/// <summary>
		/// Set by FixDataField and never cleared in this class.
		/// </summary>
		private bool _IsFix = false ;		//是否为固定项？
		/// <summary>
		/// Cleared at the start of every FieldName assignment and set again only on the extension
		/// path.
		/// </summary>
		private bool _IsExt = false ;		//是否是扩展项
		#endregion


		#region properties 属性
		//对于固定项不设为比较项
		public virtual bool Compare
		{
			// Assigned values are discarded; only FixDataField changes _Compare.
			set{}
			get{return _Compare;}
		}
		
		public bool IsFix
		{
			get
			{
				return _IsFix;
			}
		}

		public bool IsExt
		{
			get
			{
				return _IsExt;
			}
		}

		//数据类型
		public virtual SupportedType DataType
		{
			get
			{
				return _DataType;
			}
		}
		
		//属性表
		public virtual DataTable Table
		{
			// Writes slot 0 only; the length of _Tables and any later slots stay as they were.
			set
			{
				_Tables[0] = value;
			}
			get
			{
				return _Tables[0];
			}
		}
		public virtual DataTable[] Tables
		{
			get
			{
				return _Tables;
			}
		}

		public string TableName
		{
			get
			{
				// Comes from the primary table in slot 0, even for fields spread over several
				// tables.
				return Table.TableName;
			}
		}

		public string TableNameInZh
		{
			get{return Table.TableNameInZh;}
		}

		/// <summary>
		/// Tests the primary table first, then every slot. For example, dept_id holds EmployeeFix,
		/// Section, DepartmentFix and DepartmentUnFix, so asking about Section matches at slot 1
		/// and returns true.
		/// </summary>
		public bool IsFieldOf(DataTable table)
		{
			#region 属性表为空？
			if (Table == table)
				return true;
			#endregion

			if (Tables == null)		// 也为空
				return false;

			#region 如果 _tabs 不为空，检查
			for (int i = 0 ; i < Tables.Length; ++i)
				if (Tables[i] == table)
					return true;
			#endregion

			return false;
		}
		#endregion

		#region 构造
		public DataField()
		{}

		public DataField(SupportedType type)
		{
			_DataType = type;
		}
		
		/// <summary>
		/// For a fixed name, the FieldName setter has already filled everything. The SetAsFix call
		/// then reruns FixDataField, so the built-in description replaces _strFldDesc, which is
		/// kept only for patterned and extension names.
		/// </summary>
		public DataField(string _strFldName, string _strFldDesc)
		{
			FieldName = _strFldName ;
			_FieldDesc = _strFldDesc;
			SetAsFix(FieldName);
		}

		public DataField(FixFieldEnum fixField)
		{
			FixDataField(fixField);
		}
		#endregion

		#region 固定项字段名
		/// <summary>
		/// Each cache stays null until its property is first read. After that, the same instance is
		/// returned every time, so all callers share one object per fixed field.
		/// </summary>
		static DataField _EmpName = null;
		static DataField _EmpID = null;
		static DataField _EmpPassword = null;
		static DataField _DeptID = null;
		static DataField _DeptName = null;
		static DataField _DeptPassword = null;
		static DataField _SuperDepartment = null;
		static DataField _SecID	= null;
		static DataField _SecName = null;
		static DataField _SecPassword = null;
		static DataField _SuperSection = null;
		static DataField _EtypeID = null;
		static DataField _EtypeName = null;
		static DataField _SalaryDate = null;

		public static DataField EmpName
		{
			get
			{
				if( _EmpName == null)
				{
					_EmpName = new DataField(FixFieldEnum.emp_name);
				}
				return _EmpName;
			}
		}

		public static DataField EmpID
		{
			get
			{
				if(_EmpID == null)
				{
					_EmpID = new DataField(FixFieldEnum.emp_id);
				}
				return _EmpID;
			}
		}				

		public static DataField EmpPassword
		{
			get
			{
				if(_EmpPassword == null)
				{
					_EmpPassword = new DataField(FixFieldEnum.emp_password);
				}
					return _EmpPassword;
			}
		}				

		public static DataField DeptID
		{
			get
			{
				if(_DeptID == null)
				{
					_DeptID = new DataField(FixFieldEnum.dept_id);
				}

				return _DeptID;
			}
		}								


		public static DataField DeptName
		{
			get
			{
				if(_DeptName == null)
				{
					_DeptName = new DataField(FixFieldEnum.dept_name);
				}
				return _DeptName;
			}
		}				


		public static DataField DeptPassword
		{
			get
			{
				if(_DeptPassword == null)
				{
					_DeptPassword = new DataField(FixFieldEnum.dept_password);
				}

				return _DeptPassword;
			}
		}


		public static DataField SuperDepartment
		{
			get
			{
				if(_SuperDepartment == null)
				{
					_SuperDepartment = new DataField(FixFieldEnum.dept_super);
				}

				return _SuperDepartment;
			}
		}								

		public static DataField SecID
		{
			get
			{
				if(_SecID == null)
				{
					_SecID = new DataField(FixFieldEnum.sec_id);
				}
				return _SecID;
			}
		}								


		public static DataField SecName
		{
			get
			{
				if(_SecName == null)
				{
					_SecName = new DataField(FixFieldEnum.sec_name);
				}
				return _SecName;
			}
		}				


		public static DataField SecPassword
		{
			get
			{
				if(_SecPassword == null)
				{
					_SecPassword = new DataField(FixFieldEnum.sec_password);
				}

				return _SecPassword;
			}
		}

		public static DataField SuperSection
		{
			get
			{
				if(_SuperSection == null)
				{
					_SuperSection = new DataField(FixFieldEnum.sec_super);
				}
				
				return _SuperSection;
			}
		}								
		
		public static DataField EtypeID
		{
			get
			{
				if(_EtypeID == null)
				{
					_EtypeID = new DataField(FixFieldEnum.etype_id);
				}
				return _EtypeID;
			}
		}								

		public static DataField EtypeName
		{
			get
			{
				if(_EtypeName == null)
				{
					_EtypeName = new DataField(FixFieldEnum.etype_name);
				}
				return _EtypeName;
			}
		}				

		/// <summary>
		/// This entry's FieldName is "bgn_date", not "salary_date".
		/// </summary>
		public static DataField SalaryDate
		{
			get
			{
				if(_SalaryDate == null)
				{
					_SalaryDate = new DataField(FixFieldEnum.salary_date);
				}
				
				return _SalaryDate;
			}
		}
			
		static DataFieldCollection _FixFields = null;
		
		public static DataFieldCollection FixFields
		{
			get
			{
				if(_FixFields == null)
				{
					// Order is departments, employees, sections, employee types, then the salary
					// date. The fourteen names are distinct, so the collection's duplicate check
					// keeps every one.
					_FixFields = new DataFieldCollection() ;
					_FixFields.Add(DeptID);
					_FixFields.Add(DeptName);
					_FixFields.Add (DeptPassword) ;
					_FixFields.Add (SuperDepartment) ;
					_FixFields.Add(EmpID) ;
					_FixFields.Add(EmpName) ;
					_FixFields.Add (EmpPassword) ;
					_FixFields.Add (SecID) ;
					_FixFields.Add (SecName) ;
					_FixFields.Add (SecPassword) ;
					_FixFields.Add (SuperSection) ;
					_FixFields.Add (EtypeID) ;
					_FixFields.Add (EtypeName) ;
					_FixFields.Add (SalaryDate) ;
				}
				return _FixFields; 
			}
		}
		#endregion		

		#region 一些处理方法
		/// <summary>
		/// 设置字段名，根据字段名设置类型、属性表属性
		/// </summary>
		public virtual string FieldName 
		{
			// Order matters: fixed names are tried first and return early, then the patterned
			// form, and only what fails both becomes an extension field.
			set
			{
				_IsExt = false;
				if (SetAsFix(value))
					return;

				_FieldName = value;
				// The pattern is not anchored, so the length test makes it exact. "efa01" passes,
				// "efa012" fails the length test and "efa1" fails the pattern, and both of those
				// become extension fields. Letters run: owner e/d/s, f/u, then type a/c/d/n.
				if (Regex.IsMatch(value, "(dfa|dua|dfc|duc|dfd|dud|dfn|dun|efa|eua|efc|euc|efd|eud|efn|eun|sfa|sfc|sfd|sfn)\\d{2}") && value.Length == 5)
				{
					// Because a matching five-character name has to be the pattern itself, the
					// first three characters are always one of the listed prefixes. For example,
					// "eun22" selects Int in EmployeeUnFix.
					switch (_FieldName.Substring(0, 3))
					{
						case "efa":
							_DataType = SupportedType.Decimal;
							Table = DataTable.EmployeeFix;
							break;
						case "eua":
							_DataType = SupportedType.Decimal;
							Table = DataTable.EmployeeUnFix;
							break;
						case "efc":
							_DataType = SupportedType.String;
							Table = DataTable.EmployeeFix;
							break;
						case "euc":
							_DataType = SupportedType.String;
							Table = DataTable.EmployeeUnFix;
							break;
						case "efd":
							_DataType = SupportedType.DateTime;
							Table = DataTable.EmployeeFix;
							break;
						case "eud":
							_DataType = SupportedType.DateTime;
							Table = DataTable.EmployeeUnFix;
							break;
						case "efn":
							_DataType = SupportedType.Int;
							Table = DataTable.EmployeeFix;
							break;
						case "eun":
							_DataType = SupportedType.Int;
							Table = DataTable.EmployeeUnFix;
							break;
						case "dfa":
							_DataType = SupportedType.Decimal;
							Table = DataTable.DepartmentFix;
							break;
						case "dfc":
							_DataType = SupportedType.String;
							Table = DataTable.DepartmentFix;
							break;
						case "dfd":
							_DataType = SupportedType.DateTime;
							Table = DataTable.DepartmentFix;
							break;
						case "dfn":
							_DataType = SupportedType.Int;
							Table = DataTable.DepartmentFix;
							break;
						case "dua":
							_DataType = SupportedType.Decimal;
							Table = DataTable.DepartmentUnFix;
							break;
						case "duc":
							_DataType = SupportedType.String;
							Table = DataTable.DepartmentUnFix;
							break;
						case "dud":
							_DataType = SupportedType.DateTime;
							Table = DataTable.DepartmentUnFix;
							break;
						case "dun":
							_DataType = SupportedType.Int;
							Table = DataTable.DepartmentUnFix;
							break;
						case "sfa":
							_DataType = SupportedType.Decimal;
							Table = DataTable.Section;
							break;
						case "sfc":
							_DataType = SupportedType.String;
							Table = DataTable.Section;
							break;
						case "sfd":
							_DataType = SupportedType.DateTime;
							Table = DataTable.Section;
							break;
						case "sfn":
							_DataType = SupportedType.Int;
							Table = DataTable.Section;
							break;
						default:
							break;
					}
					// Skips the extension setup below, so _IsExt stays false for patterned names.
					return;
				}

				//扩展项
				_DataType = new SupportedType("t");
				Table = new DataTable(DataTableEnum.ExtEmployee);
				_IsExt = true;
			}
			get
			{
				return _FieldName;
			}
		}

		/// <summary>
		/// 字段描述，扩展项无描述时返回字段名
		/// </summary>
		public virtual string FieldDesc
		{
			set
			{
				_FieldDesc = value;
			}
			get
			{
				// Falls back to the name only when the type equals SupportedType.ExtField and no
				// description has been set.
				if (DataType == SupportedType.ExtField && _FieldDesc == "")
					return FieldName;
				return _FieldDesc;
			}
		}

		/// <summary>
		/// 根据字段名设置是否为何种类型的固定项,并返回是否为固定项.
		/// </summary>
		/// <param name="fieldName"></param>
		/// <returns></returns>
		public bool SetAsFix(string fieldName)
		{
			// Maps each name string to its enum value. "bgn_date" maps to salary_date. An unknown
			// name returns false and leaves the instance unchanged.
			switch(fieldName)
			{
				case "emp_id":
					FixDataField(FixFieldEnum.emp_id);
					break;
				case "dept_id":
					FixDataField(FixFieldEnum.dept_id);
					break;
				case "sec_id":
					FixDataField(FixFieldEnum.sec_id);
					break;
				case "emp_name":
					FixDataField(FixFieldEnum.emp_name);
					break;
				case "dept_name":
					FixDataField(FixFieldEnum.dept_name);
					break;
				case "sec_name":
					FixDataField(FixFieldEnum.sec_name);
					break;
				case "etype_id":
					FixDataField(FixFieldEnum.etype_id);
					break;
				case "etype_name":
					FixDataField(FixFieldEnum.etype_name);
					break;
				case "emp_password":
					FixDataField(FixFieldEnum.emp_password);
					break;
				case "dept_password":
					FixDataField(FixFieldEnum.dept_password);
					break;
				case "sec_password":
					FixDataField(FixFieldEnum.sec_password);
					break;
				case "dept_super":
					FixDataField(FixFieldEnum.dept_super);
					break;
				case "sec_super":
					FixDataField(FixFieldEnum.sec_super);
					break;
				case "bgn_date":
					FixDataField(FixFieldEnum.salary_date);
					break;
				default:
					return false;					
			}
			return true;
		}

		/// <summary>
		/// 根据固定项枚举设置类型、属性表、字段名及描述，并标记为固定项
		/// </summary>
		/// <param name="fixField"></param>
		private void FixDataField(FixFieldEnum fixField)
		{
			switch(fixField)
			{
				case FixFieldEnum.emp_id:
					 _DataType = SupportedType.Int;
					 // emp_id lives in three tables, including the extension table, so lookups by
					 // IsFieldOf succeed in any of them.
					 _Tables = new DataTable[3] ; 
					_Tables[0] = DataTable.EmployeeFix;
					_Tables[1] = DataTable.EmployeeUnFix;
					_Tables[2] = DataTable.ExtEmployee;
					 _FieldName = "emp_id" ;
					 _FieldDesc = "人员ID" ;
					 _InUse = true;
					 _Compare = true;
					break;

				case FixFieldEnum.dept_id:
					
					 _DataType = SupportedType.Int;
					 _Tables = new DataTable[4];
					 Tables[0] = DataTable.EmployeeFix;
					 Tables[1] = DataTable.Section;
					 Tables[2] = DataTable.DepartmentFix;
					 Tables[3] = DataTable.DepartmentUnFix;
					 _FieldName = "dept_id";
					 _FieldDesc = "单位ID";
					 _Compare = true;
					 _InUse = true;
					break;

				case FixFieldEnum.sec_id:
					 _DataType = SupportedType.Int;
					 _Tables = new DataTable[2];
					 Tables[0] = DataTable.EmployeeFix;
					 Tables[1] = DataTable.Section ;
					 _FieldName = "sec_id" ;
					 _FieldDesc = "部门ID" ;
					 _Compare = true;
					 _InUse = true;
					break;
				
				// Single-table cases write through the Table setter into slot 0 of whatever array
				// _Tables already holds.
				case FixFieldEnum.emp_name:
					 _DataType = SupportedType.String;
					 Table = DataTable.EmployeeFix ;
					 _FieldName = "emp_name";
					 _FieldDesc = "姓名";
					 _Compare = true;
					 _InUse = true;
					break;
				
				case FixFieldEnum.dept_name:
					 _DataType = SupportedType.String;
					 Table = DataTable.DepartmentFix;
					 _FieldName = "dept_name";
					 _FieldDesc = "单位名称";
					 _Compare = true;
					 _InUse = true;
					break;
				
				case FixFieldEnum.sec_name:
					 _DataType = SupportedType.String;
					 Table = DataTable.Section ;
					 _FieldName = "sec_name";
					 _FieldDesc = "部门名称";
					 _Compare = true;
					 _InUse = true;
					break;
				
				case FixFieldEnum.etype_id:
					 _DataType = SupportedType.Int;
					 _Tables = new DataTable[2];
					 Tables[0] = DataTable.EmployeeFix ;
					 Tables[1] = DataTable.Etype ;
					 _FieldName = "etype_id";
					 _FieldDesc = "人员类型ID";
					 _Compare = true;
					 _InUse = true;
					break;
				
				case FixFieldEnum.etype_name:
					 _DataType = SupportedType.String;
					 Table = DataTable.Etype;
					 _FieldName = "etype_name";
					 _FieldDesc = "人员类型名称";
					 // Type names and the password fields below are not marked for comparison.
					 _Compare = false;
					 _InUse = true;
					break;
				
				case FixFieldEnum.emp_password:
					 _DataType = SupportedType.String;
					 Table = DataTable.EmployeeFix;
					 _FieldName = "emp_password";
					 _FieldDesc = "个人密码";
					 _Compare = false;
					 _InUse = true;
					break;
				
				case FixFieldEnum.dept_password:
					 _DataType = SupportedType.String;
					 Table = DataTable.DepartmentFix ;
					 _FieldName = "dept_password";
					 _FieldDesc = "单位密码";
					 _Compare = false;
					 _InUse = true;
					break;
				
				case FixFieldEnum.sec_password:
					 _DataType = SupportedType.String;
					 Table = DataTable.Section;
					 _FieldName = "sec_password";
					 _FieldDesc = "部门密码";
					 _Compare = false;
					 _InUse = true;
					break;
				
				case FixFieldEnum.dept_super:
					 _DataType = SupportedType.Int;
					 Table = DataTable.DepartmentFix;
					 _FieldName = "dept_super";
					 _FieldDesc = "上级单位ID";
					 _Compare = true;
					 _InUse = true;
					break;
				
				case FixFieldEnum.sec_super:
					 _DataType = SupportedType.Int;
					 Table = DataTable.Section;
					 _FieldName = "sec_super";
					 _FieldDesc = "上级部门ID";
					 _Compare = true;
					 _InUse = true;
					break;

				case FixFieldEnum.salary_date :
					 _DataType = SupportedType.DateTime ;
					 _Tables = new DataTable[2];
					 Tables[0] = DataTable.EmployeeUnFix ;
					 Tables[1] = DataTable.DepartmentUnFix ;
					 // The enum value salary_date pairs with the column name "bgn_date", matching
					 // the reverse mapping in SetAsFix.
					 _FieldName = "bgn_date";
					 _FieldDesc = "工资日期";
					 _Compare = true;
					 _InUse = true;
					break;

				default:
					break;
			}
			// Runs after the switch whatever the value, so even an unmatched enum marks the field
			// as fixed.
			_IsFix = true;
		}
		#endregion
		
		#region 运算符
		//比较两个字段是否相同，根据字段名称判断
		public static bool operator == (DataField a, DataField b)
		{
			// The casts to object avoid calling this operator again for the null tests.
			if ((object)a == null && (object)b == null)
				return true ;

			if ((object)a == null || (object)b == null)
				return false ;

			return (a.FieldName == b.FieldName) ;
		}

		//比较两个字段是否相同，根据字段名称判断
		public static bool operator != (DataField a, DataField b)
		{
			// These null tests go through the overloaded == above, which casts to object, so no
			// recursion occurs.
			if (a == null && b == null)
				return false ;

			if (a == null || b == null)
				return true ;

			return (a.FieldName != b.FieldName) ;
		}
		
		public override bool Equals (object obj)
		{
			if (obj == null)
				return false ;

			if (!(obj is DataField))
				return false ;

			// Like ==, matching is by FieldName only; the type, description and tables are
			// ignored.
			return (FieldName == ((DataField)obj).FieldName);
		}

		public override int GetHashCode ()
		{
			// Hashing the same name keeps hash lookups consistent with Equals. A null name hashes
			// to 0.
			return (FieldName == null) ? 0 : FieldName.GetHashCode ();
		}
		#endregion
	}
}
