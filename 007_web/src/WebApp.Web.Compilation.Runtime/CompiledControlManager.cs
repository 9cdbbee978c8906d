using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Web.UI;

namespace WebApp.Web.Compilation.Runtime
{
	/// <summary>
	/// 编译后页面类的字符串资源。页面的静态 HTML 原在编译出的 DLL 的资源里，已随它一起丢失；
	/// 这里交给 TemplateControl.SetStringResourcePointer 的是一段空白，
	/// 使 CreateResourceBasedLiteralControl 的各段输出为空白，控件照常生成、显示和回发。
	/// </summary>
	public sealed class CompiledControlManager
	{
		private const int ResourceLength = 1 << 20;
		private static IntPtr _blank = IntPtr.Zero;
		private static readonly object _lock = new object();

		private CompiledControlManager()
		{
		}

		/// <summary>返回可交给 SetStringResourcePointer 的资源对象（运行时 TemplateControl 的 StringResourceData）。</summary>
		public static object ReadStringResource(Type t, int offset, int size)
		{
			lock (_lock)
			{
				if (_blank == IntPtr.Zero)
				{
					IntPtr p = Marshal.AllocHGlobal(ResourceLength);
					byte[] spaces = new byte[ResourceLength];
					for (int i = 0; i < spaces.Length; i++) spaces[i] = (byte)' ';
					Marshal.Copy(spaces, 0, p, ResourceLength);
					_blank = p;
				}
			}
			Type dataType = typeof(TemplateControl).GetNestedType("StringResourceData", BindingFlags.NonPublic | BindingFlags.Public);
			if (dataType == null) return null;
			object data = Activator.CreateInstance(dataType, true);
			SetField(dataType, data, "Ptr", _blank);
			SetField(dataType, data, "Length", ResourceLength);
			SetField(dataType, data, "MaxOffset", ResourceLength);
			return data;
		}

		private static void SetField(Type type, object target, string name, object value)
		{
			FieldInfo f = type.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (f != null) f.SetValue(target, value);
		}
	}
}
