// Stand-in for Ajax.NET (Michael Schwarz's Ajax.dll, namespace Ajax; not served by any registry).
// Written from its callers in this project: [AjaxMethod] methods of a type registered with
// Utility.RegisterTypeForAjax get a client proxy (Namespace.Type.Method(args..., callback));
// the proxy posts the arguments to {HandlerPath}/{Type},{Assembly}.ashx?_method=Name, where
// AjaxHandlerFactory (Web.config httpHandlers) calls the method and answers {"value":…,"error":…} in JSON
// (a control as its HTML).
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;

namespace Ajax
{
	public enum HttpSessionStateRequirement
	{
		None,
		Read,
		ReadWrite
	}

	[AttributeUsage(AttributeTargets.Method)]
	public class AjaxMethodAttribute : Attribute
	{
		private HttpSessionStateRequirement _req = HttpSessionStateRequirement.None;

		public AjaxMethodAttribute()
		{
		}

		public AjaxMethodAttribute(HttpSessionStateRequirement requireSessionState)
		{
			_req = requireSessionState;
		}

		public HttpSessionStateRequirement RequireSessionState
		{
			get { return _req; }
		}
	}

	public sealed class Utility
	{
		private static string _handlerPath = "ajax";

		private Utility()
		{
		}

		/// <summary>The folder (under the application) in which the handler answers.</summary>
		public static string HandlerPath
		{
			get { return _handlerPath; }
			set { _handlerPath = value; }
		}

		internal static string Url(Type t)
		{
			string app = HttpRuntime.AppDomainAppVirtualPath;
			if (app == null) app = "/";
			if (!app.EndsWith("/")) app += "/";
			return app + HandlerPath + "/" + t.FullName + "," + t.Assembly.GetName().Name + ".ashx";
		}

		/// <summary>Writes the client proxy of the type's [AjaxMethod] methods into the current page.</summary>
		public static void RegisterTypeForAjax(Type t)
		{
			// Ajax.NET itself writes script tags whose src points into the handler path (a shared
			// common.ashx and the type's own .ashx), and the browser fetches the proxy from there;
			// this stub instead writes the whole proxy inline into the page, and its handler
			// answers only requests that name a method in _method.
			Page page = HttpContext.Current == null ? null : HttpContext.Current.Handler as Page;
			if (page == null) return;
			StringBuilder sb = new StringBuilder();
			sb.Append("<script type=\"text/javascript\">\n");
			sb.Append("function __ajaxCall(url,m,names,args,cb){var x=new XMLHttpRequest(),b=[];");
			sb.Append("for(var i=0;i<names.length;i++)b.push(encodeURIComponent(names[i])+'='+encodeURIComponent(args[i]===undefined||args[i]===null?'':String(args[i])));");
			sb.Append("var r=function(){var o;try{o=eval('('+x.responseText+')');}catch(e){o={value:null,error:x.responseText};}o.request=x;return o;};");
			sb.Append("x.open('POST',url+'?_method='+m,!!cb);x.setRequestHeader('Content-Type','application/x-www-form-urlencoded; charset=utf-8');");
			sb.Append("if(cb)x.onreadystatechange=function(){if(x.readyState==4)cb(r());};x.send(b.join('&'));return cb?null:r();}\n");
			StringBuilder conv = new StringBuilder();
			foreach (Ajax.JSON.IAjaxObjectConverter c in AjaxHandlerFactory.Converters) c.RenderClientScript(ref conv);
			sb.Append(conv.ToString());
			string[] parts = t.FullName.Split('.');
			string path = "";
			for (int i = 0; i < parts.Length; i++)
			{
				path += (i == 0 ? "" : ".") + parts[i];
				sb.Append(i == 0 ? "var " + path + "=window." + path + "||{};\n" : path + "=" + path + "||{};\n");
			}
			foreach (MethodInfo m in t.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static))
			{
				if (!m.IsDefined(typeof(AjaxMethodAttribute), true)) continue;
				ParameterInfo[] ps = m.GetParameters();
				StringBuilder names = new StringBuilder();
				for (int i = 0; i < ps.Length; i++) names.Append((i == 0 ? "'" : ",'") + ps[i].Name + "'");
				sb.Append(t.FullName + "." + m.Name + "=function(){var a=Array.prototype.slice.call(arguments),cb=a.length>" + ps.Length +
					"&&typeof a[" + ps.Length + "]=='function'?a[" + ps.Length + "]:null;return __ajaxCall('" + Url(t) + "','" + m.Name + "',[" + names + "],a," + "cb);};\n");
			}
			sb.Append("</script>\n");
			page.ClientScript.RegisterClientScriptBlock(typeof(Utility), "Ajax:" + t.FullName, sb.ToString());
		}
	}

	/// <summary>Creates the handler for {HandlerPath}/*.ashx (Web.config httpHandlers).</summary>
	public class AjaxHandlerFactory : IHttpHandlerFactory
	{
		private static ArrayList _converters;

		/// <summary>Converters named in the appSetting "Ajax.Converters" (type names separated by ';').</summary>
		internal static ArrayList Converters
		{
			get
			{
				if (_converters == null)
				{
					ArrayList list = new ArrayList();
					string names = ConfigurationManager.AppSettings["Ajax.Converters"];
					if (names != null)
						foreach (string n in names.Split(';'))
							if (n.Trim() != "") list.Add(Activator.CreateInstance(Type.GetType(n.Trim(), true)));
					_converters = list;
				}
				return _converters;
			}
		}

		internal static Ajax.JSON.IAjaxObjectConverter ConverterFor(Type t)
		{
			foreach (Ajax.JSON.IAjaxObjectConverter c in Converters)
				foreach (Type s in c.SupportedTypes)
					if (s == t || (c.IncludeSubclasses && t.IsSubclassOf(s))) return c;
			return null;
		}

		public IHttpHandler GetHandler(HttpContext context, string requestType, string url, string pathTranslated)
		{
			string file = VirtualPathUtility.GetFileName(context.Request.FilePath);
			string typeName = file.Substring(0, file.Length - ".ashx".Length);
			Type t = Type.GetType(typeName, true);
			MethodInfo m = t.GetMethod(context.Request.QueryString["_method"], BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
			if (m == null || !m.IsDefined(typeof(AjaxMethodAttribute), true))
				throw new HttpException(404, "No AjaxMethod " + context.Request.QueryString["_method"]);
			AjaxMethodAttribute a = (AjaxMethodAttribute)m.GetCustomAttributes(typeof(AjaxMethodAttribute), true)[0];
			switch (a.RequireSessionState)
			{
				case HttpSessionStateRequirement.ReadWrite: return new ReadWriteHandler(t, m);
				case HttpSessionStateRequirement.Read: return new ReadHandler(t, m);
				default: return new AjaxHandler(t, m);
			}
		}

		public void ReleaseHandler(IHttpHandler handler)
		{
		}
	}

	internal class AjaxHandler : IHttpHandler
	{
		private Type _type;
		private MethodInfo _method;

		public AjaxHandler(Type t, MethodInfo m)
		{
			_type = t;
			_method = m;
		}

		public bool IsReusable
		{
			get { return false; }
		}

		/// <summary>A page whose method is called gets the request's Request, Response, Session… as when it serves the page.</summary>
		private static void GiveContext(Page page, HttpContext context)
		{
			foreach (string name in new string[] { "SetContext", "SetIntrinsics" })
			{
				MethodInfo m = typeof(Page).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { typeof(HttpContext) }, null);
				if (m != null)
				{
					m.Invoke(page, new object[] { context });
					return;
				}
			}
		}

		public void ProcessRequest(HttpContext context)
		{
			context.Response.ContentType = "text/plain";
			context.Response.ContentEncoding = Encoding.UTF8;
			StringBuilder sb = new StringBuilder();
			try
			{
				ParameterInfo[] ps = _method.GetParameters();
				object[] args = new object[ps.Length];
				for (int i = 0; i < ps.Length; i++)
					args[i] = JSON.Converter.FromString(context.Request.Form[ps[i].Name], ps[i].ParameterType);
				object target = _method.IsStatic ? null : Activator.CreateInstance(_type);
				if (target is Page) GiveContext((Page)target, context);
				object result = _method.Invoke(target, args);
				sb.Append("{\"value\":");
				JSON.Converter.ToJSON(sb, result);
				sb.Append(",\"error\":null}");
			}
			catch (Exception ex)
			{
				if (ex is TargetInvocationException && ex.InnerException != null) ex = ex.InnerException;
				sb.Length = 0;
				sb.Append("{\"value\":null,\"error\":");
				JSON.Converter.ToJSON(sb, ex.Message);
				sb.Append("}");
			}
			context.Response.Write(sb.ToString());
		}
	}

	internal class ReadHandler : AjaxHandler, IReadOnlySessionState
	{
		public ReadHandler(Type t, MethodInfo m) : base(t, m)
		{
		}
	}

	internal class ReadWriteHandler : AjaxHandler, IRequiresSessionState
	{
		public ReadWriteHandler(Type t, MethodInfo m) : base(t, m)
		{
		}
	}
}

namespace Ajax.JSON
{
	/// <summary>Converts values of its SupportedTypes to and from the client.</summary>
	public interface IAjaxObjectConverter
	{
		void RenderClientScript(ref StringBuilder sb);
		object FromString(string s, Type t);
		bool IncludeSubclasses { get; }
		Type[] SupportedTypes { get; }
		string ClientScriptIdentifier { get; }
		void ToJSON(ref StringBuilder sb, object o);
	}

	internal sealed class Converter
	{
		private Converter()
		{
		}

		internal static object FromString(string s, Type t)
		{
			IAjaxObjectConverter c = AjaxHandlerFactory.ConverterFor(t);
			if (c != null) return c.FromString(s, t);
			if (t == typeof(string) || t == typeof(object)) return s;
			if (s == null || s == "") return t.IsValueType ? Activator.CreateInstance(t) : null;
			if (t.IsEnum) return Enum.Parse(t, s, true);
			if (t == typeof(bool)) return s == "1" || s.ToLower() == "true";
			if (t == typeof(Guid)) return new Guid(s);
			if (t == typeof(DateTime)) return DateTime.Parse(s, CultureInfo.InvariantCulture);
			if (t.IsArray)
			{
				string[] parts = s.Split(',');
				Array a = Array.CreateInstance(t.GetElementType(), parts.Length);
				for (int i = 0; i < parts.Length; i++) a.SetValue(FromString(parts[i], t.GetElementType()), i);
				return a;
			}
			return Convert.ChangeType(s, t, CultureInfo.InvariantCulture);
		}

		internal static void ToJSON(StringBuilder sb, object o)
		{
			if (o == null || o == DBNull.Value) { sb.Append("null"); return; }
			IAjaxObjectConverter c = AjaxHandlerFactory.ConverterFor(o.GetType());
			if (c != null) { c.ToJSON(ref sb, o); return; }
			if (o is string || o is char || o is Guid) { String(sb, o.ToString()); return; }
			if (o is bool) { sb.Append((bool)o ? "true" : "false"); return; }
			if (o is DateTime)
			{
				DateTime d = (DateTime)o;
				sb.AppendFormat("new Date({0},{1},{2},{3},{4},{5})", d.Year, d.Month - 1, d.Day, d.Hour, d.Minute, d.Second);
				return;
			}
			if (o is Enum) { sb.Append(Convert.ToInt64(o).ToString(CultureInfo.InvariantCulture)); return; }
			if (o.GetType().IsPrimitive || o is decimal) { sb.Append(Convert.ToString(o, CultureInfo.InvariantCulture)); return; }
			if (o is DataSet)
			{
				sb.Append("{\"Tables\":[");
				DataSet ds = (DataSet)o;
				for (int i = 0; i < ds.Tables.Count; i++) { if (i > 0) sb.Append(','); ToJSON(sb, ds.Tables[i]); }
				sb.Append("]}");
				return;
			}
			if (o is DataTable)
			{
				DataTable dt = (DataTable)o;
				sb.Append("{\"Rows\":[");
				for (int r = 0; r < dt.Rows.Count; r++)
				{
					if (r > 0) sb.Append(',');
					sb.Append('{');
					for (int i = 0; i < dt.Columns.Count; i++)
					{
						if (i > 0) sb.Append(',');
						String(sb, dt.Columns[i].ColumnName);
						sb.Append(':');
						ToJSON(sb, dt.Rows[r][i]);
					}
					sb.Append('}');
				}
				sb.Append("]}");
				return;
			}
			if (o is Control)
			{
				// a control (an HtmlSelect a method builds) goes to the client as its HTML
				System.IO.StringWriter html = new System.IO.StringWriter();
				((Control)o).RenderControl(new HtmlTextWriter(html));
				String(sb, html.ToString());
				return;
			}
			if (o is IDictionary)
			{
				sb.Append('{');
				bool first = true;
				foreach (DictionaryEntry e in (IDictionary)o)
				{
					if (!first) sb.Append(',');
					first = false;
					String(sb, e.Key.ToString());
					sb.Append(':');
					ToJSON(sb, e.Value);
				}
				sb.Append('}');
				return;
			}
			if (o is IEnumerable)
			{
				sb.Append('[');
				bool first = true;
				foreach (object v in (IEnumerable)o)
				{
					if (!first) sb.Append(',');
					first = false;
					ToJSON(sb, v);
				}
				sb.Append(']');
				return;
			}
			sb.Append('{');
			bool f = true;
			foreach (PropertyInfo p in o.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
			{
				if (p.GetIndexParameters().Length > 0 || !p.CanRead) continue;
				if (!f) sb.Append(',');
				f = false;
				String(sb, p.Name);
				sb.Append(':');
				ToJSON(sb, p.GetValue(o, null));
			}
			sb.Append('}');
		}

		internal static void String(StringBuilder sb, string s)
		{
			sb.Append('"');
			foreach (char ch in s)
			{
				switch (ch)
				{
					case '"': sb.Append("\\\""); break;
					case '\\': sb.Append("\\\\"); break;
					case '\n': sb.Append("\\n"); break;
					case '\r': sb.Append("\\r"); break;
					case '\t': sb.Append("\\t"); break;
					default:
						if (ch < ' ' || ch == '<') sb.AppendFormat("\\u{0:x4}", (int)ch); else sb.Append(ch);
						break;
				}
			}
			sb.Append('"');
		}
	}
}
