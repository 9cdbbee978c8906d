/*
 * Supplies the string-resource data that page classes read their static HTML from. Each type gets
 * a 1 MB unmanaged block: either its App_Data/StringResources file padded with spaces, or one
 * shared block of spaces. ReadStringResource wraps that block in TemplateControl's nested
 * StringResourceData through reflection. Blocks are cached per type under one lock and kept for
 * the life of the process. LoadPage turns a physical page path inside the site into an
 * app-relative virtual path and asks PageParser for the page instance.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Web;
using System.Web.UI;

namespace WebApp.Web.Compilation.Runtime
{
	/// <summary>
	/// 编译后页面类的字符串资源。页面的静态 HTML 原在编译出的 DLL 的资源里，已随它一起丢失；
	/// 这里交给 TemplateControl.SetStringResourcePointer 的是一段空白，
	/// 使 CreateResourceBasedLiteralControl 的各段输出为空白，控件照常生成、显示和回发。
	/// 页面的工作需要的静态部分（脚本等）放在站点的 App_Data/StringResources/类型全名.html，
	/// 按原资源的字节偏移排好（UTF-8，其余为空白），有这个文件的页面从它读取。
	/// </summary>
	public sealed class CompiledControlManager
	{
		/// <summary>
		/// 1 &lt;&lt; 20 is 1,048,576 bytes. Every block has this size, and Length and MaxOffset
		/// report it.
		/// </summary>
		private const int ResourceLength = 1 << 20;
		private static IntPtr _blank = IntPtr.Zero;
		private static readonly object _lock = new object();
		private static readonly Hashtable _files = new Hashtable();

		private CompiledControlManager()
		{
		}

		/// <summary>同下，偏移与长度为 uint（有的编译页这样调用）。</summary>
		public static object ReadStringResource(Type t, uint offset, uint size)
		{
			return ReadStringResource(t, (int)offset, (int)size);
		}

		/// <summary>返回可交给 SetStringResourcePointer 的资源对象（运行时 TemplateControl 的 StringResourceData）。</summary>
		public static object ReadStringResource(Type t, int offset, int size)
		{
			lock (_lock)
			{
				// The shared blank block is allocated once, on the first call, inside the lock so
				// two requests cannot both create it.
				if (_blank == IntPtr.Zero)
				{
					IntPtr p = Marshal.AllocHGlobal(ResourceLength);
					byte[] spaces = new byte[ResourceLength];
					// Spaces make any slice a page writes out render as blank text.
					for (int i = 0; i < spaces.Length; i++) spaces[i] = (byte)' ';
					Marshal.Copy(spaces, 0, p, ResourceLength);
					_blank = p;
				}
			}
			// When the running framework has no such nested type, the method returns null.
			Type dataType = typeof(TemplateControl).GetNestedType("StringResourceData", BindingFlags.NonPublic | BindingFlags.Public);
			if (dataType == null) return null;
			object data = Activator.CreateInstance(dataType, true);
			// SetField skips a field name the type lacks, so a framework with other field names
			// gets a partly filled object.
			SetField(dataType, data, "Ptr", ResourceOf(t));
			SetField(dataType, data, "Length", ResourceLength);
			SetField(dataType, data, "MaxOffset", ResourceLength);
			return data;
		}

		/// <summary>类型的资源：App_Data/StringResources 下它的文件，没有时为空白。</summary>
		private static IntPtr ResourceOf(Type t)
		{
			lock (_lock)
			{
				// Each type is resolved once and cached, blank result included, so a resource file
				// added later is not seen while the process runs.
				if (_files.ContainsKey(t)) return (IntPtr)_files[t];
				IntPtr p = _blank;
				string root = System.Web.HttpRuntime.AppDomainAppPath;
				string file = root == null ? null : Path.Combine(root, "App_Data/StringResources/" + t.FullName + ".html");
				if (file != null && File.Exists(file))
				{
					byte[] bytes = File.ReadAllBytes(file);
					byte[] all = new byte[ResourceLength];
					// Bytes past the file's end are spaces, and a file longer than 1 MB is cut at
					// that size. Example: a 10-byte file fills offsets 0 to 9.
					for (int i = 0; i < all.Length; i++) all[i] = i < bytes.Length ? bytes[i] : (byte)' ';
					p = Marshal.AllocHGlobal(ResourceLength);
					Marshal.Copy(all, 0, p, ResourceLength);
				}
				_files[t] = p;
				return p;
			}
		}

		private static void SetField(Type type, object target, string name, object value)
		{
			FieldInfo f = type.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (f != null) f.SetValue(target, value);
		}

		/// <summary>处理请求 url 的页面：站点中的页面文件 path（物理路径，可用 \ 分隔）编译出的页面实例</summary>
		public static IHttpHandler LoadPage(HttpContext context, string requestType, string url, string path)
		{
			// Backslashes are changed to the platform separator first, so a Windows-style path
			// also works elsewhere.
			string physical = System.IO.Path.GetFullPath(path.Replace('\\', System.IO.Path.DirectorySeparatorChar));
			string root = System.IO.Path.GetFullPath(HttpRuntime.AppDomainAppPath);
			// Example: root /srv/site/ and path /srv/site/Pay/List.aspx give ~/Pay/List.aspx. Only
			// the root's length is cut off, so the path must lie under the root.
			string virtualPath = "~/" + physical.Substring(root.Length).TrimStart(System.IO.Path.DirectorySeparatorChar).Replace(System.IO.Path.DirectorySeparatorChar, '/');
			return PageParser.GetCompiledPageInstance(virtualPath, physical, context);
		}
	}
}
