/*
 * Keeps an ordered list of UnSchemedField items with unique names, behind the non-generic IList
 * interface and backed by an ArrayList. Add, Insert and the typed indexer refuse a field whose
 * Name is already present, while the object indexer and FromString store without that check.
 * Membership and position are decided by Name through UnSchemedField's ==. ToString and FromString
 * convert the list to and from "name;shortName;len;desc" entries separated by '|'.
 */
using System;
using System.Collections;
using Fetch.Common;

namespace Salary.Common.Field
{
	/// <summary>
	/// 维格线
	/// 维格线是行头或列头的属性线，可用来表示行或列上的属性。
	/// 例如，部门、岗位、工种等等。
	/// </summary>
	[Serializable()]
	public class UnSchemedFieldCollection: IList
	{

		private ArrayList _List;

		public UnSchemedField this[int index] { 
			get { return ((UnSchemedField)_List[index]); }
			// The assignment is silently dropped when another position already holds a field with
			// that name; replacing a field at its own position with a same-named one is allowed.
			set
			{
				int i=IndexOf(value);
				if(i<0||i==index)//不能add重复的,要add重复的,必须先移除原来那个,保证添加的唯一性
					_List[index] = value;
			}
		}

		/// <summary>
		/// 默认构造器
		/// </summary>
		public UnSchemedFieldCollection()
		{
			_List = new ArrayList();
		}

		public UnSchemedField[] ToArray()
		{
			UnSchemedField[] ret = new UnSchemedField[_List.Count];
			_List.CopyTo(ret, 0);
			return ret;
		}


		public bool IsReadOnly
		{
			get { return false; }
		}


		object IList.this[int index] { 
			get { return ( _List[index] ); }
			set
			{
				// Accepts any UnSchemedField without the duplicate-name check; other objects are
				// ignored.
				if(value is UnSchemedField)
				_List[index] = value;
			}
		}

		public void RemoveAt(int index)
		{
			_List.RemoveAt(index);
		}

		public void Insert(int index, object value)
		{
 			
			// Non-fields and duplicate names are ignored without an error.
			if(value is UnSchemedField && !Contains(value))
			{
				_List.Insert(index,value);
			}
		}

		public void Remove(object value)
		{
			if (value is UnSchemedField)
			{
				// Matching is by Name, so a different instance with the same name is removed.
				for (int i = 0; i < _List.Count; i++)
				{
					if ((UnSchemedField)_List[i] == (UnSchemedField)value)
						_List.RemoveAt(i);
				}
			}
		}

		public bool Contains(object value)
		{
			if (value is UnSchemedField)
			{
				for (int i = 0; i < _List.Count; i++)
				{
					if ((UnSchemedField)_List[i] == (UnSchemedField)value)
						return true;
				}
			}
			return false;
		}

		public void Clear()
		{
			_List.Clear();
		}

		public int IndexOf(object value)
		{
			// The cast requires value to be an UnSchemedField or null; null matches nothing
			// because == returns false when only one side is null.
			for (int i = 0; i < _List.Count; i++)
			{
				if ((UnSchemedField)_List[i] == (UnSchemedField)value)
					return i;
			}
			return -1;
		}

		public int Add(object value)
		{
			if(value is UnSchemedField && !Contains(value))
			{
				_List.Add(value);
			}
			// Returns 0 whether the field was appended, was a duplicate or was not a field.
			return 0;
		}

		public bool IsFixedSize
		{
			get { return false; }
		}

		public bool IsSynchronized
		{
			get { return false; }
		}

		public int Count
		{
			get { return _List.Count; }
		}

		public void CopyTo(Array array, int index)
		{
			_List.CopyTo(array, index);
		}

		public object SyncRoot
		{
			get { return _List.SyncRoot; }
		}

		public IEnumerator GetEnumerator()
		{
			return _List.GetEnumerator();
		}



		public override string ToString()
		{
			System.Text.StringBuilder sb=new System.Text.StringBuilder();
			// For example, fields Dept (text, len 20, desc Department) and Age (integer, empty
			// len, desc Age) give "Dept;c;20;Department|Age;n;;Age". EnumId is not written, and a
			// name or description containing ';' or '|' splits differently when read back.
			for(int i=0;i<Count;i++)
			{
				if(i!=0)
					sb.Append('|');
				sb.Append(this[i].Name);
				sb.Append(";");
				sb.Append(this[i].DataType.ShortName);
				sb.Append(";");
				sb.Append(this[i].Len);
				sb.Append(';');
				sb.Append(this[i].Desc);
			}
			return sb.ToString();
		}

		public void FromString(string value)
		{
			// Replaces the whole content, and null or empty text leaves the list empty. Entries
			// with fewer than four parts are skipped, and a fifth integer part sets EnumId.
			// Entries are added directly, so duplicate names in the text are kept and lengths
			// bypass the Len check.
			_List.Clear();
			if(value!=null&&value!=string.Empty)
			{
				string[] st=value.Split('|');
				foreach(string s in st)
				{
					string[] items=s.Split(';');
					if(items.Length>=4)
					{
						UnSchemedField fld=new UnSchemedField(items[0],new SupportedType(items[1]),items[2],items[3]);
						if(items.Length>4&&PowerTools.IsInteger(items[4]))
						{
							fld.EnumId=int.Parse(items[4]);
						}
						_List.Add(fld);
					}
				}

			}
		}
	}
}
