/*
 * Answers requests from the client-side MyAjax script. The constructor picks a session key from
 * the request, restores that session's state table from the ASP.NET cache or starts a new one, and
 * forwards any command to the caller. Handlers then read or set state through the indexer, record
 * a result and queue client actions. Write serialises the result and the actions as a MyAjax XML
 * element for the caller to send, and Save stores the state in the cache under CachePrefix plus
 * the key, with a 60-minute sliding expiry.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.IO;
using System.Text;
using System.Web;
using System.Web.Caching;
using System.Web.UI;
using System.Xml;

namespace Fetch.Common
{
	/// <summary>
	/// 使用 MyAjax 的页面或控件：客户端脚本 /aspnet_client/Fetch/MyAjax.js 以
	/// url?Command=命令&amp;Param=参数&amp;MyAjaxKey=键 请求它，它用 MyAjajHelper 回答。
	/// </summary>
	public interface IMyAjaxCaller
	{
		/// <summary>调用方的名称，请求与保存的状态须是同一调用方。</summary>
		string CallerName { get; }
		string FileDownloadUrl(string srcfile, string fname);
		void Write(string xml);
		Cache GetCache();
		System.Collections.Specialized.NameValueCollection GetCommandParam();
		void SetCommand(string cmd);
	}

	/// <summary>
	/// 开始一段 MyAjax 会话的调用方：它的 AjaxKey 为会话的键。
	/// </summary>
	public interface IMyAjaxBeginCaller : IMyAjaxCaller
	{
		Guid AjaxKey { get; }
	}

	/// <summary>
	/// MyAjax 的服务端：按键在 Cache 中保存一段会话的状态（this[]、Save、Load），
	/// 收集要在客户端执行的动作（PutScript、PutControl、ShowControl…），由 Write 以 XML 交给客户端。
	/// </summary>
	public class MyAjajHelper
	{
		public const string KeyParam = "MyAjaxKey";
		public const string CommandParam = "Command";
		public const string ParamParam = "Param";
		private const string CachePrefix = "Fetch.MyAjax:";

		private IMyAjaxCaller _caller;
		private string _tempDir;
		private string _key;
		private bool _isNew;
		private Hashtable _state;
		private string _result = "success";
		private string _message = "";
		private string _detail = "";
		/// <summary>
		/// Each action is a four-string array of type, element id, argument and text; Write turns
		/// them into a elements in queue order.
		/// </summary>
		private ArrayList _actions = new ArrayList();

		public MyAjajHelper(IMyAjaxCaller caller, string tempDir)
		{
			_caller = caller;
			_tempDir = tempDir;
			System.Collections.Specialized.NameValueCollection p = caller.GetCommandParam();
			string key = p == null ? null : p[KeyParam];
			// A missing or empty key falls back to the begin caller's AjaxKey, or to a fresh Guid
			// for any other caller, which then starts a new session.
			if (key == null || key == "")
				key = caller is IMyAjaxBeginCaller ? ((IMyAjaxBeginCaller)caller).AjaxKey.ToString() : Guid.NewGuid().ToString();
			_key = key;
			_state = Load(key);
			// When no state is cached, the session is marked new and the caller's name is stored
			// in it.
			if (_state == null)
			{
				_isNew = true;
				_state = new Hashtable();
				_state["CallerName"] = caller.CallerName;
			}
			// The command is forwarded only when the request carries one.
			if (p != null && p[CommandParam] != null) caller.SetCommand(p[CommandParam]);
		}

		public string keyId
		{
			get { return _key; }
		}

		public bool isNew
		{
			get { return _isNew; }
		}

		public object this[string key]
		{
			get { return _state[key]; }
			set { _state[key] = value; }
		}

		/// <summary>客户端 MyAjax 对象的变量名；存在会话状态里，Behind 页面以同一名称回答。</summary>
		public string ClientControlID
		{
			// Falls back to __myAjax when the session has no name stored.
			get { object o = _state["ClientControlID"]; return o == null ? "__myAjax" : (string)o; }
			set { _state["ClientControlID"] = value; }
		}

		public string TempDir
		{
			get { return _tempDir; }
		}

		/// <summary>本次命令的参数。</summary>
		public string GetCommandParam()
		{
			System.Collections.Specialized.NameValueCollection p = _caller.GetCommandParam();
			return p == null ? null : p[ParamParam];
		}

		public Hashtable Load(Guid key)
		{
			return Load(key.ToString());
		}

		/// <summary>取另一段会话的状态；没有时为 null。</summary>
		public Hashtable Load(string key)
		{
			Cache cache = _caller.GetCache();
			// Returns null when the caller has no cache, when nothing is stored under the key, and
			// when the stored value is not a Hashtable.
			return cache == null ? null : cache[CachePrefix + key] as Hashtable;
		}

		public void Save()
		{
			Cache cache = _caller.GetCache();
			if (cache != null)
				cache.Insert(CachePrefix + _key, _state, null, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(60));
		}

		public string FileDownloadUrl(string srcfile, string fname)
		{
			return _caller.FileDownloadUrl(srcfile, fname);
		}

		#region 结果
		public void SetSuccess()
		{
			_result = "success";
		}

		/// <summary>
		/// Sets the result to failure; any detail set earlier by SetError stays.
		/// </summary>
		public void SetFailur(string message)
		{
			_result = "failure";
			_message = message;
		}

		public void SetError(string message, string detail)
		{
			_result = "error";
			_message = message;
			_detail = detail;
		}
		#endregion

		#region 客户端动作
		private void Add(string type, string id, string arg, string text)
		{
			_actions.Add(new string[] { type, id, arg, text });
		}

		public void PutScript(string script)
		{
			Add("script", null, null, script);
		}

		/// <summary>以控件的 HTML 替换客户端同 ID 的元素（没有时加到页面末尾）。</summary>
		public void PutControl(Control control)
		{
			// The control is rendered to HTML at this point, so changes made to it after this call
			// are not sent.
			StringWriter sw = new StringWriter();
			control.RenderControl(new HtmlTextWriter(sw));
			Add("control", control.ID, null, sw.ToString());
		}

		public void PutInnerText(string id, string text)
		{
			Add("text", id, null, text);
		}

		public void PutValue(string id, string value)
		{
			Add("value", id, null, value);
		}

		public void PutControlTip(string id, string tip)
		{
			Add("tip", id, null, tip);
		}

		public void ShowControl(string id)
		{
			ShowControl(id, "");
		}

		public void ShowControl(string id, string display)
		{
			Add("show", id, display, null);
		}

		public void HideControl(string id)
		{
			Add("hide", id, null, null);
		}

		/// <summary>显示元素所在的容器。</summary>
		public void ShowControl2(string id)
		{
			Add("show2", id, null, null);
		}

		/// <summary>隐藏元素所在的容器。</summary>
		public void HideControl2(string id)
		{
			Add("hide2", id, null, null);
		}

		public void EnableControl(string id)
		{
			Add("enable", id, null, null);
		}

		public void DisableControl(string id)
		{
			Add("disable", id, null, null);
		}

		public void OpenWindow(string url)
		{
			Add("window", null, null, url);
		}

		/// <summary>打开对话框；关闭时若有返回值，客户端 MyAjax 对象 clientControl 以 returnCommand 命令把它送回。</summary>
		public void OpenDialog(string url, string param, string features, string clientControl, string returnCommand, string waitMessage)
		{
			// The four settings travel in one arg, joined by newlines in the order returnCommand,
			// features, waitMessage, param. The client object's name goes in the id and the URL
			// goes in the text.
			Add("dialog", clientControl, returnCommand + "\n" + features + "\n" + waitMessage + "\n" + param, url);
		}
		#endregion

		/// <summary>把结果与动作以 XML 交给调用方输出。</summary>
		public void Write()
		{
			StringWriter sw = new StringWriter();
			XmlTextWriter x = new XmlTextWriter(sw);
			x.WriteStartElement("MyAjax");
			x.WriteAttributeString("result", _result);
			x.WriteAttributeString("message", _message);
			x.WriteAttributeString("detail", _detail);
			foreach (string[] a in _actions)
			{
				x.WriteStartElement("a");
				x.WriteAttributeString("t", a[0]);
				if (a[1] != null) x.WriteAttributeString("id", a[1]);
				if (a[2] != null) x.WriteAttributeString("arg", a[2]);
				if (a[3] != null) x.WriteString(a[3]);
				x.WriteEndElement();
			}
			x.WriteEndElement();
			x.Flush();
			// The content type and no-cache header are set only inside an HTTP request; the XML
			// still goes to the caller either way.
			if (HttpContext.Current != null)
			{
				HttpContext.Current.Response.ContentType = "text/xml";
				HttpContext.Current.Response.Cache.SetCacheability(HttpCacheability.NoCache);
			}
			_caller.Write(sw.ToString());
			// The queue is cleared so that a second Write does not repeat the actions; result,
			// message and detail are kept.
			_actions.Clear();
		}
	}
}
