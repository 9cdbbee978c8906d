/*
 * Wraps an ArrayList of DataField items behind IList, treating items with the same FieldName as
 * duplicates. Unless AllowRepeated is set, Add, Insert and the typed indexer silently skip a value
 * whose name is already present. AddRange, InsertRange and the IList indexer store values as
 * given. Contains, IndexOf and Remove match by FieldName, and an implicit conversion turns the
 * list into description/name pairs.
 */
using System ;
using System.Collections ;

namespace Salary.Common.Field
{
	/// <summary>
	/// 工资数据表字段列表，该类用于放置工资数据表的相关域列表
	/// 调用：
	/// 在工资系统中的用法：先在 SetFlds.aspx 中，选择域（域用ds.Tables[0]的字段名表示，如dept_id，
	/// CurClass带表列名前缀，如efa01等等）
	/// 缺陷：
	/// 1。FieldList.Add(),添加操作时检查是否重复，重复则什么也不做
	/// 2。FieldList[index] = value ,如果value 已经存在（有其它Item值与之相同）,则什么也不做
	/// </summary>
	[Serializable]
	public class DataFieldCollection : IList 
	{
		/// <summary>
		/// When true, Add, Insert and the typed indexer store duplicates too.
		/// </summary>
		public bool AllowRepeated = false ;

		#region [| 添加、插入范围 |] 直接转至私有字段的方法
		public void AddRange (DataFieldCollection al)
		{
			// Copies every item of al as is, without any name check.
			dfs.AddRange (al) ;
		}
		
		public void InsertRange (int index , DataFieldCollection al)
		{
			dfs.InsertRange (index , al) ;
		}
		
		private ArrayList dfs = new ArrayList() ;
		#endregion

		public DataFieldCollection()
		{
		}

		/// <summary>字段作为表达式的关键字：（字段说明，字段名）</summary>
		public static implicit operator Fetch.Common.NameValueCollection(DataFieldCollection dfc)
		{
			// Each field becomes a pair of FieldDesc and FieldName, so extension fields without a
			// description contribute their name twice.
			Fetch.Common.NameValueCollection nvc = new Fetch.Common.NameValueCollection();
			for (int i = 0; i < dfc.Count; i++)
				nvc.Add(new Fetch.Common.NameValue(dfc[i].FieldDesc, dfc[i].FieldName));
			return nvc;
		}
		
		#region [| implement IList |]
		#region IList 成员

		/// <summary>
		/// 是只读的？
		/// </summary>
		public bool IsReadOnly
		{
			get
			{
				return false ;
			}
		}
		
		/// <summary>
		/// 索引器
		/// </summary>
		object IList.this[int index]
		{
			get
			{
				if(dfs[index] == null)	return null;
				return (DataField)dfs[index];
			}
			set
			{
				// Stores any object, with no type or duplicate check.
				dfs[index] = value;
			}
		}		
		/// <summary>
		/// 移除指定索引的节点
		/// </summary>
		/// <param name="index"></param>
		public void RemoveAt (int index)
		{
			dfs.RemoveAt (index);
		}

		/// <summary>
		/// 插入节点
		/// 插入指定的Value之前先检测是否已存在相同项(根据FieldName判断)
		/// 若存在则什么也不做
		/// </summary>
		/// <param name="index">插入的位置</param>
		/// <param name="value">可以插入的类型</param>
		public void Insert(int index , object value)
		{
			// Uses this.Contains, so duplicates are found by FieldName; non-DataField values count
			// as absent and are inserted.
			if(AllowRepeated || !this.Contains(value))
				dfs.Insert(index , value);
		}

		/// <summary>
		/// 移除指定的节点
		/// 因为FieldName不能重复，所以可以以FieldName为标准进行移除，以FieldName为标准比较类实例
		/// </summary>
		/// <param name="value"></param>
		public void Remove(object value)
		{
			if(!(value is DataField))
				return;

			// Only the first item with a matching name is removed.
			for(int i = 0 ; i < dfs.Count ; ++ i)
			{
				if(dfs[i] != null && ((DataField)dfs[i]).FieldName == ((DataField)value).FieldName)
				{
					dfs.RemoveAt(i);
					break;
				}
			}
		}
		
		/// <summary>
		/// 是否包含指定项，以FieldName为标准进行判断
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public bool Contains(object value)
		{
			// Null and non-DataField values are never reported as contained.
			if(!(value is DataField) || !(value is DataField)) return false;

			for(int i = 0 ; i < dfs.Count ; ++ i)
			{
				if(dfs[i] != null && ((DataField)dfs[i]).FieldName == ((DataField)value).FieldName)
				{
					return true ;
				}
			}

			return false ;
		}
		
		/// <summary>
		/// 清空
		/// </summary>
		public void Clear()
		{
			dfs.Clear();
		}

		/// <summary>
		/// 返回某项的索引，以FieldName为准
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public int IndexOf(object value)
		{
			// A null value returns -1 here, before the loop is reached.
			if(!(value is DataField))
				return -1 ;
			
			for(int i = 0 ; i < dfs.Count ; ++ i)
			{
				if(value == null && dfs[i] == null)
					return i ;

				if(dfs[i] != null && ((DataField)dfs[i]).FieldName == ((DataField)value).FieldName)
				{
					return i ;
				}
			}
			return -1 ;
		}

		/// <summary>
		/// 添加列表项
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public int Add(object value)
		{
			// Values that are neither null nor DataField are ignored. The duplicate test uses
			// ArrayList.Contains, which calls DataField.Equals and so also matches by name. A
			// second null is skipped, and 0 is returned in every case.
			if(value == null  || value is DataField)
 			{
				if(AllowRepeated || !dfs.Contains(value))
					dfs.Add(value);
			}
			return 0;
		}
		#endregion		
		
		#region ICollection 成员

		public bool IsFixedSize
		{
			get{
				return false ;
			}
		}

		public bool IsSynchronized
		{
			get
			{
				return dfs.IsSynchronized ;
			}
		}

		public int Count
		{
			get{
				return dfs.Count ;
			}
		}

		public void CopyTo(Array array, int index)
		{
			dfs.CopyTo (array, index);
		}

		public object SyncRoot
		{
			get{
				return dfs.SyncRoot ;
			}
		}

		#endregion
		
		#region IEnumerable 成员

		public IEnumerator GetEnumerator()
		{
			return dfs.GetEnumerator() ;
		}

		#endregion
		#endregion

		public DataField this[int index]
		{
			get{	return (DataField)dfs[index] ;}
			set
			{
				if(value != null)
				{
					if(!AllowRepeated)
					{
						for(int i = 0 ; i < dfs.Count ; ++ i)
						{
							// The target slot itself is skipped, so writing a field back to its
							// own position succeeds. For example, with [efa01, eua02], setting [1]
							// to efa01 finds efa01 at slot 0 and leaves the list unchanged.
							if(i == index || dfs[i] == null) continue ;
							if(((DataField)dfs[i]).FieldName == value.FieldName)
							{
								return ;
							}
						}
					}
				}
				// Null values reach this line without any check.
				dfs[index] = value;
			}
		}
	}
}
