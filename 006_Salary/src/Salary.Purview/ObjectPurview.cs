/*
 * Gathers, for one object in one scope, the permission ID each operation needs, plus the names of
 * those permissions for display. Through ICustomTypeDescriptor it reports its normal properties
 * together with one extra read-only string property per key of Purviews, named key + "_name",
 * whose value comes from PurviewNames. This gives a bound grid one column per operation without
 * declaring one. ObjectPurviewDataAccess.Read fills Purviews, and LoadDetail fills PurviewNames.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace Salary.Purview
{
	/// <summary>
	/// 对象权限：某范围内一个对象的各项操作所需的权限。
	/// 供表格绑定的属性：ObjectDisp、ScopeName，以及每项操作的“操作名_name”（所需权限的名称）
	/// </summary>
	[Serializable]
	public class ObjectPurview : ICustomTypeDescriptor
	{
		private string _ObjectType = "";
		private string _ObjectID = "";
		private string _ObjectDisp = "";
		private int _ScopeID = 0;
		private string _ScopeName = "";
		//操作名 -> 所需权限编号
		private Hashtable _Purviews = new Hashtable();
		//操作名 -> 所需权限名称
		private Hashtable _PurviewNames = new Hashtable();

		public ObjectPurview()
		{
		}

		public string ObjectType
		{
			get{ return _ObjectType; }
			set{ _ObjectType = value; }
		}

		public string ObjectID
		{
			get{ return _ObjectID; }
			set{ _ObjectID = value; }
		}

		public string ObjectDisp
		{
			get{ return _ObjectDisp; }
			set{ _ObjectDisp = value; }
		}

		public int ScopeID
		{
			get{ return _ScopeID; }
			set{ _ScopeID = value; }
		}

		public string ScopeName
		{
			get{ return _ScopeName; }
			set{ _ScopeName = value; }
		}

		/// <summary>
		/// 操作名 -> 所需权限编号
		/// </summary>
		public Hashtable Purviews
		{
			// The live table is returned, so keys a caller adds or removes change the *_name
			// properties that GetProperties reports.
			get{ return _Purviews; }
		}

		/// <summary>
		/// Filled by ObjectPurviewDataAccess.LoadDetail; an operation with no entry here yields
		/// null from its *_name property.
		/// </summary>
		internal Hashtable PurviewNames
		{
			get{ return _PurviewNames; }
		}

		#region ICustomTypeDescriptor：每项操作一个“操作名_name”属性
		PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties(Attribute[] attributes)
		{
			// Passing true for noCustomTypeDesc gets the reflected properties without calling back
			// into this method, which would otherwise recurse.
			PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(this, attributes, true);
			ArrayList al = new ArrayList();
			foreach(PropertyDescriptor pd in pdc) al.Add(pd);
			// One descriptor per operation key. Hashtable key order is unspecified, so the extra
			// columns can come in any order.
			foreach(string attr in _Purviews.Keys) al.Add(new PurviewNameDescriptor(attr));
			return new PropertyDescriptorCollection((PropertyDescriptor[])al.ToArray(typeof(PropertyDescriptor)));
		}

		PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties()
		{
			// Null attributes means no filtering, so both overloads return the same list.
			return ((ICustomTypeDescriptor)this).GetProperties(null);
		}

		AttributeCollection ICustomTypeDescriptor.GetAttributes(){ return TypeDescriptor.GetAttributes(this, true); }
		string ICustomTypeDescriptor.GetClassName(){ return TypeDescriptor.GetClassName(this, true); }
		string ICustomTypeDescriptor.GetComponentName(){ return TypeDescriptor.GetComponentName(this, true); }
		TypeConverter ICustomTypeDescriptor.GetConverter(){ return TypeDescriptor.GetConverter(this, true); }
		EventDescriptor ICustomTypeDescriptor.GetDefaultEvent(){ return TypeDescriptor.GetDefaultEvent(this, true); }
		PropertyDescriptor ICustomTypeDescriptor.GetDefaultProperty(){ return TypeDescriptor.GetDefaultProperty(this, true); }
		object ICustomTypeDescriptor.GetEditor(Type editorBaseType){ return TypeDescriptor.GetEditor(this, editorBaseType, true); }
		EventDescriptorCollection ICustomTypeDescriptor.GetEvents(Attribute[] attributes){ return TypeDescriptor.GetEvents(this, attributes, true); }
		EventDescriptorCollection ICustomTypeDescriptor.GetEvents(){ return TypeDescriptor.GetEvents(this, true); }
		/// <summary>
		/// Returning this means the added descriptors' GetValue receives this instance.
		/// </summary>
		object ICustomTypeDescriptor.GetPropertyOwner(PropertyDescriptor pd){ return this; }

		private class PurviewNameDescriptor : PropertyDescriptor
		{
			private string _attr;
			/// <summary>
			/// The property name is the key plus "_name", e.g. key Delete gives Delete_name; no
			/// attributes are attached.
			/// </summary>
			public PurviewNameDescriptor(string attr) : base(attr + "_name", null){ _attr = attr; }
			public override Type ComponentType{ get{ return typeof(ObjectPurview); } }
			public override bool IsReadOnly{ get{ return true; } }
			public override Type PropertyType{ get{ return typeof(string); } }
			public override bool CanResetValue(object component){ return false; }
			/// <summary>
			/// Reads PurviewNames of the given component, returning null when LoadDetail has not
			/// set the key.
			/// </summary>
			public override object GetValue(object component){ return (string)((ObjectPurview)component)._PurviewNames[_attr]; }
			public override void ResetValue(object component){}
			/// <summary>
			/// Read-only: setting and resetting do nothing.
			/// </summary>
			public override void SetValue(object component, object value){}
			public override bool ShouldSerializeValue(object component){ return false; }
		}
		#endregion
	}
}
