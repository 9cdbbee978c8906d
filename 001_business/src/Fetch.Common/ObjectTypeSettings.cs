/*
 * Reads a type name from a configuration section under a key and creates instances of that type
 * with constructor arguments; a missing key or a name that cannot be resolved makes Create return
 * null.
 */
using System;

namespace Fetch.Common
{
	/// <summary>
	/// 配置节中以键指定的类型（类型名，可带程序集名），用来按配置创建对象
	/// </summary>
	public class ObjectTypeSettings
	{
		private string _TypeName;

		public ObjectTypeSettings(System.Collections.Specialized.NameValueCollection section, string key)
		{
			_TypeName = section[key];
		}

		private Type GetObjectType()
		{
			{
				if (_TypeName == null)
					return null;
				// Type.GetType resolves assembly-qualified names; otherwise the loaded assemblies
				// are searched one by one until one of them knows the name.
				Type t = System.Type.GetType(_TypeName);
				foreach (System.Reflection.Assembly a in AppDomain.CurrentDomain.GetAssemblies())
				{
					if (t != null) break;
					t = a.GetType(_TypeName);
				}
				return t;
			}
		}

		/// <summary>以给定参数创建配置的类型的对象；没有配置时返回 null</summary>
		public object Create(params object[] args)
		{
			Type t = GetObjectType();
			return t == null ? null : Activator.CreateInstance(t, args);
		}
	}
}
