// Stand-in for Microsoft.ApplicationBlocks.UIProcess (the UIP application block; not served by any registry).
// Navigation graphs are read from Web.config, section <uipConfiguration> (handler UIPConfigHandler):
//   <views><view name="V" type="/page.aspx"/></views>
//   <navigationGraph name="G" startView="V" state="Salary.UIP.SalaryState, Salary.Web">
//     <node view="V"><navigateTo navigateValue="OK" view="W"/></node></navigationGraph>
using System;
using System.Collections;
using System.Configuration;
using System.Xml;

namespace Microsoft.ApplicationBlocks.UIProcess
{
	public class NavigateToSettings
	{
		private string _navigateValue, _view;

		public NavigateToSettings(string navigateValue, string view)
		{
			_navigateValue = navigateValue;
			_view = view;
		}

		public string NavigateValue { get { return _navigateValue; } }
		public string View { get { return _view; } }
		/// <summary>The node (view) navigated to.</summary>
		public string Node { get { return _view; } }
	}

	public class NodeSettings
	{
		private string _view;
		private Hashtable _navigateTo = new Hashtable(StringComparer.OrdinalIgnoreCase);

		public NodeSettings(string view)
		{
			_view = view;
		}

		public string View { get { return _view; } }

		/// <summary>Where navigateValue leads from this node; null when nowhere.</summary>
		public NavigateToSettings this[string navigateValue]
		{
			get { return navigateValue == null ? null : (NavigateToSettings)_navigateTo[navigateValue]; }
		}

		internal void Add(NavigateToSettings n)
		{
			_navigateTo[n.NavigateValue] = n;
		}
	}

	public class NavigationGraphSettings
	{
		private string _name, _startView, _stateType;
		private Hashtable _nodes = new Hashtable(StringComparer.OrdinalIgnoreCase);

		public NavigationGraphSettings(string name, string startView, string stateType)
		{
			_name = name;
			_startView = startView;
			_stateType = stateType;
		}

		public string Name { get { return _name; } }
		public string StartView { get { return _startView; } }
		public string StateType { get { return _stateType; } }

		public NodeSettings this[string view]
		{
			get { return view == null ? null : (NodeSettings)_nodes[view]; }
		}

		internal void Add(NodeSettings n)
		{
			_nodes[n.View] = n;
		}
	}

	public class ViewSettings
	{
		private string _name, _type;

		public ViewSettings(string name, string type)
		{
			_name = name;
			_type = type;
		}

		public string Name { get { return _name; } }
		/// <summary>For web views: the page's path.</summary>
		public string Type { get { return _type; } }
	}

	public class UIPConfigSettings
	{
		private Hashtable _graphs = new Hashtable(StringComparer.OrdinalIgnoreCase);
		private Hashtable _views = new Hashtable(StringComparer.OrdinalIgnoreCase);

		public UIPConfigSettings()
		{
		}

		public UIPConfigSettings(XmlNode section)
		{
			if (section == null) return;
			foreach (XmlElement v in section.SelectNodes("views/view"))
				_views[v.GetAttribute("name")] = new ViewSettings(v.GetAttribute("name"), v.GetAttribute("type"));
			foreach (XmlElement g in section.SelectNodes("navigationGraph"))
			{
				NavigationGraphSettings graph = new NavigationGraphSettings(g.GetAttribute("name"), g.GetAttribute("startView"), g.GetAttribute("state"));
				foreach (XmlElement n in g.SelectNodes("node"))
				{
					NodeSettings node = new NodeSettings(n.GetAttribute("view"));
					foreach (XmlElement t in n.SelectNodes("navigateTo"))
						node.Add(new NavigateToSettings(t.GetAttribute("navigateValue"), t.GetAttribute("view")));
					graph.Add(node);
				}
				_graphs[graph.Name] = graph;
			}
		}

		/// <summary>The settings that hold the graph named (all graphs share one configuration).</summary>
		public UIPConfigSettings this[string navigationGraph]
		{
			get { return this; }
		}

		public NavigationGraphSettings GetNavigationGraphSettings(string name)
		{
			return name == null ? null : (NavigationGraphSettings)_graphs[name];
		}

		public ViewSettings GetViewSettings(string name)
		{
			return name == null ? null : (ViewSettings)_views[name];
		}
	}

	/// <summary>Reads the &lt;uipConfiguration&gt; section.</summary>
	public class UIPConfigHandler : IConfigurationSectionHandler
	{
		public object Create(object parent, object configContext, XmlNode section)
		{
			return new UIPConfigSettings(section);
		}
	}

	public sealed class UIPConfiguration
	{
		private static UIPConfigSettings _config;

		private UIPConfiguration()
		{
		}

		public static UIPConfigSettings Config
		{
			get
			{
				if (_config == null)
				{
					_config = ConfigurationManager.GetSection("uipConfiguration") as UIPConfigSettings;
					if (_config == null) _config = new UIPConfigSettings();
				}
				return _config;
			}
		}

		/// <summary>Reads the configuration again on next use.</summary>
		public static void Reset()
		{
			_config = null;
		}
	}
}
