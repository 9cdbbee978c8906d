// Stand-in for Microsoft.ApplicationBlocks.UIProcess (the UIP application block; not served by any registry).
// A task is one run of a navigation graph: its State lives in the application under its task id (so a task
// handed on is taken up by id in another user's session), a SessionMoniker records which graph each task of
// the session runs, and its views carry ?uip_taskid=.
using System;
using System.Collections;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;

namespace Microsoft.ApplicationBlocks.UIProcess
{
	/// <summary>The state of a task: its values, graph and current view.</summary>
	[Serializable]
	public class State
	{
		private Hashtable _items = new Hashtable();
		private Guid _taskId;
		private string _navigationGraph;
		private string _currentView;
		private string _navigateValue;

		public State()
		{
		}

		public Guid TaskId { get { return _taskId; } set { _taskId = value; } }
		public string NavigationGraph { get { return _navigationGraph; } set { _navigationGraph = value; } }
		public string CurrentView { get { return _currentView; } set { _currentView = value; } }
		public string NavigateValue { get { return _navigateValue; } set { _navigateValue = value; } }

		public object this[string key]
		{
			get { return _items[key]; }
			set { _items[key] = value; }
		}

		public void Remove(string key)
		{
			_items.Remove(key);
		}

		public virtual void Save()
		{
			StateFactory.Store(this);
		}
	}

	public sealed class StateFactory
	{
		private const string Prefix = "UIP.State:";

		private StateFactory()
		{
		}

		private static HttpApplicationState Application
		{
			get { return HttpContext.Current == null ? null : HttpContext.Current.Application; }
		}

		/// <summary>A new state for the graph, of the type its settings name.</summary>
		public static State Create(string navGraphName)
		{
			NavigationGraphSettings g = UIPConfiguration.Config.GetNavigationGraphSettings(navGraphName);
			State s = (g != null && g.StateType != "") ? (State)Activator.CreateInstance(Type.GetType(g.StateType, true)) : new State();
			s.NavigationGraph = navGraphName;
			s.TaskId = Guid.NewGuid();
			if (g != null) s.CurrentView = g.StartView;
			return s;
		}

		/// <summary>The task's state, or null when there is none.</summary>
		public static State Load(string navGraphName, Guid taskId)
		{
			return Application == null ? null : Application[Prefix + taskId] as State;
		}

		internal static void Store(State s)
		{
			if (Application != null) Application[Prefix + s.TaskId] = s;
		}

		public static void Remove(Guid taskId)
		{
			if (Application != null) Application.Remove(Prefix + taskId);
		}
	}

	/// <summary>Which graph a task of this session runs.</summary>
	[Serializable]
	public class SessionMoniker
	{
		private const string Key = "UIP.Monikers";
		private string _navGraphName;
		private Guid _taskId;

		public SessionMoniker(string navGraphName, Guid taskId)
		{
			_navGraphName = navGraphName;
			_taskId = taskId;
		}

		public string NavGraphName { get { return _navGraphName; } }
		public Guid TaskId { get { return _taskId; } }

		private static Hashtable All(HttpSessionState session)
		{
			if (session == null) return new Hashtable();
			Hashtable h = session[Key] as Hashtable;
			if (h == null) { h = new Hashtable(); session[Key] = h; }
			return h;
		}

		public void StoreInSession()
		{
			All(HttpContext.Current.Session)[_taskId] = this;
		}

		public void RemoveFromSession()
		{
			All(HttpContext.Current.Session).Remove(_taskId);
		}

		public static SessionMoniker GetFromSession(Guid taskId)
		{
			return HttpContext.Current == null ? null : All(HttpContext.Current.Session)[taskId] as SessionMoniker;
		}

		public static SessionMoniker[] GetAllFromSession(HttpSessionState session)
		{
			Hashtable h = All(session);
			SessionMoniker[] a = new SessionMoniker[h.Count];
			h.Values.CopyTo(a, 0);
			return a;
		}
	}

	public abstract class Navigator
	{
		private string _name;

		protected Navigator(string navigationGraph)
		{
			_name = navigationGraph;
		}

		public string NavigationGraph { get { return _name; } }

		/// <summary>Page path of a view, from the views settings.</summary>
		public static string ViewUrl(string view, Guid taskId)
		{
			ViewSettings v = UIPConfiguration.Config.GetViewSettings(view);
			string url = v == null ? view : v.Type;
			if (url.StartsWith("~")) url = VirtualPathUtility.ToAbsolute(url);
			return url + (url.IndexOf('?') >= 0 ? "&" : "?") + "uip_taskid=" + taskId;
		}

		/// <summary>Moves the state to the view navigateValue leads to; returns its url, or null when the graph ends there.</summary>
		public virtual string Navigate(string navigateValue, State state)
		{
			NavigationGraphSettings g = UIPConfiguration.Config.GetNavigationGraphSettings(state.NavigationGraph);
			NodeSettings node = g == null ? null : g[state.CurrentView];
			NavigateToSettings to = node == null ? null : node[navigateValue];
			state.NavigateValue = navigateValue;
			if (to == null) return null;
			state.CurrentView = to.View;
			state.Save();
			return ViewUrl(to.View, state.TaskId);
		}
	}

	/// <summary>Navigates along a navigation graph of the configuration.</summary>
	public class GraphNavigator : Navigator
	{
		public GraphNavigator(string navigationGraph) : base(navigationGraph)
		{
		}

		private Guid _taskId;

		/// <summary>A navigator of one running task of the graph.</summary>
		public GraphNavigator(string navigationGraph, Guid taskId) : base(navigationGraph)
		{
			_taskId = taskId;
		}

		public Guid TaskId { get { return _taskId; } }

		/// <summary>Moves the task along navigateValue; returns the url the client goes to, or null when the graph ends there.</summary>
		public string NavigateFromClientUrl(string navigateValue)
		{
			State s = StateFactory.Load(NavigationGraph, _taskId);
			return s == null ? null : Navigate(navigateValue, s);
		}

		/// <summary>Starts a task of the graph: a new state at the start view, recorded in the session.</summary>
		public State StartTask()
		{
			State s = StateFactory.Create(NavigationGraph);
			s.Save();
			new SessionMoniker(NavigationGraph, s.TaskId).StoreInSession();
			return s;
		}
	}

	public class ControllerBase
	{
		private Navigator _navigator;
		private State _state;

		public ControllerBase(Navigator navigator)
		{
			_navigator = navigator;
		}

		public Navigator Navigator { get { return _navigator; } }

		public State State
		{
			get { return _state; }
			set { _state = value; }
		}

		/// <summary>The url of the next view, or null when the task ends.</summary>
		public string Navigate(string navigateValue)
		{
			return _state == null ? null : _navigator.Navigate(navigateValue, _state);
		}

		/// <summary>Leaves the task in the session to be resumed later.</summary>
		public void SuspendTask()
		{
			if (_state != null) _state.Save();
		}

		/// <summary>Ends the task: its state leaves the session.</summary>
		public void CompleteTask()
		{
			if (_state == null) return;
			StateFactory.Remove(_state.TaskId);
			SessionMoniker m = SessionMoniker.GetFromSession(_state.TaskId);
			if (m != null) m.RemoveFromSession();
		}
	}

	/// <summary>A page that is a view of a task (?uip_taskid=).</summary>
	public class WebFormView : Page
	{
		private ControllerBase _controller;
		private bool _looked;

		/// <summary>The task id in the request, or Guid.Empty.</summary>
		public Guid TaskId
		{
			get
			{
				string id = Request["uip_taskid"];
				if (id == null || id == "") return Guid.Empty;
				try { return new Guid(id); } catch (FormatException) { return Guid.Empty; }
			}
		}

		protected virtual ControllerBase CreateController(Navigator navigator)
		{
			return new ControllerBase(navigator);
		}

		/// <summary>The controller of the page's task; null when the page runs outside a task.</summary>
		public ControllerBase Controller
		{
			get
			{
				if (!_looked)
				{
					_looked = true;
					Guid id = TaskId;
					SessionMoniker m = id == Guid.Empty ? null : SessionMoniker.GetFromSession(id);
					State s = m == null ? null : StateFactory.Load(m.NavGraphName, id);
					if (s != null)
					{
						_controller = CreateController(new GraphNavigator(m.NavGraphName));
						_controller.State = s;
					}
				}
				return _controller;
			}
		}

		public Navigator Navigator
		{
			get { return Controller == null ? null : Controller.Navigator; }
		}
	}
}
