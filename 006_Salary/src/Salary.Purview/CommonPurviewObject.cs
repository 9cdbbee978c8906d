/*
 * Turns a single named operation into a permission object. Type and ID are both the given type
 * string, and PurviewAttribute holds one item whose text and value are the Chinese name, so
 * lookups by attribute use that name.
 */
using System;
using System.Web.UI.WebControls;

namespace Salary.Purview
{
	/// <summary>
	/// 一项操作本身作为权限对象，如 new CommonPurviewObject("DeleteEmployee","删除人员")；
	/// 它的唯一操作与其中文名同名
	/// </summary>
	public class CommonPurviewObject : IPurviewObject
	{
		private string _Type;
		private string _TypeInZH;
		private ListItemCollection _Attribute = new ListItemCollection();

		public CommonPurviewObject(string type, string typeInZH)
		{
			_Type = type;
			_TypeInZH = typeInZH;
			_Attribute.Add(new ListItem(typeInZH, typeInZH));
		}

		public string PurviewObjectType
		{
			get{ return _Type; }
		}

		public string PurviewObjectID
		{
			get{ return _Type; }
		}

		public string PurviewObjectTypeInZH
		{
			get{ return _TypeInZH; }
		}

		public ListItemCollection PurviewAttribute
		{
			get{ return _Attribute; }
		}

		/// <summary>
		/// Always true, so PurviewsOf filters this object's rows by scope_id.
		/// </summary>
		public bool PurviewScopeEnabled
		{
			get{ return true; }
		}
	}
}
