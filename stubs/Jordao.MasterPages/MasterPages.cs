// Stand-in for Jordao.MasterPages (master pages for ASP.NET 1.1; not served by any registry).
// Written from its callers in this project: MasterPageModule wraps every page that lacks [NotMastered]
// in the master control named by the appSetting "MasterPages.MasterControl" (a type name, or an .ascx path).
using System;
using System.Configuration;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace Jordao.MasterPages
{
	/// <summary>Pages marked with it are not wrapped in the master.</summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = true)]
	public class NotMasteredAttribute : Attribute
	{
	}

	/// <summary>Controls of the page that stay at the top of the form, outside the master.</summary>
	public interface ITopControl
	{
	}

	/// <summary>Controls of the page that go into the master's LeftPlaceHolder.</summary>
	public interface ILeftControl
	{
	}

	/// <summary>Marks where the page's own content stands in the master's layout.</summary>
	public class MasterPlaceHolder : PlaceHolder
	{
	}

	/// <summary>Where the page's ILeftControl controls go.</summary>
	public class LeftPlaceHolder : PlaceHolder
	{
	}

	/// <summary>Content the master always needs (scripts, styles).</summary>
	public class NeededPlaceHolder : PlaceHolder
	{
	}

	/// <summary>Base of the master control: its MasterOnLoad/MasterOnPreRender run on the page's Load/PreRender.</summary>
	public class MasterControl : UserControl
	{
		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			Page.Load += new EventHandler(MasterOnLoad);
			Page.PreRender += new EventHandler(MasterOnPreRender);
		}

		public virtual void MasterOnLoad(object sender, EventArgs e)
		{
		}

		public virtual void MasterOnPreRender(object sender, EventArgs e)
		{
		}

		internal static Control Find(Control root, Type type)
		{
			foreach (Control c in root.Controls)
			{
				if (type.IsInstanceOfType(c)) return c;
				Control f = Find(c, type);
				if (f != null) return f;
			}
			return null;
		}

		/// <summary>
		/// Puts this master at the top of the page's form and the page's ILeftControl controls into its LeftPlaceHolder;
		/// the page's other controls stay where they are (after the master), so their ids and names stay as the page's scripts use them.
		/// </summary>
		internal void Wrap(HtmlForm form)
		{
			Control left = Find(this, typeof(LeftPlaceHolder));
			Control[] children = new Control[form.Controls.Count];
			form.Controls.CopyTo(children, 0);
			foreach (Control c in children)
			{
				if (c is ILeftControl && left != null)
				{
					form.Controls.Remove(c);
					left.Controls.Add(c);
				}
			}
			form.Controls.AddAt(0, this);
		}
	}

	/// <summary>
	/// HTTP module: registered in Web.config (system.web/httpModules); wraps each page without [NotMastered].
	/// </summary>
	public class MasterPageModule : IHttpModule
	{
		public void Init(HttpApplication app)
		{
			app.PreRequestHandlerExecute += new EventHandler(OnPreRequestHandlerExecute);
		}

		public void Dispose()
		{
		}

		private void OnPreRequestHandlerExecute(object sender, EventArgs e)
		{
			HttpContext http = ((HttpApplication)sender).Context;
			Page page = http.Handler as Page;
			if (page == null || page.GetType().IsDefined(typeof(NotMasteredAttribute), true)) return;
			// 在框架或对话框中打开的页面带 notmastered=yes，不套母版
			if (http.Request.QueryString["notmastered"] == "yes") return;
			string master = ConfigurationManager.AppSettings["MasterPages.MasterControl"];
			if (master == null || master == "") return;
			page.PreInit += delegate(object s, EventArgs a)
			{
				HtmlForm form = (HtmlForm)MasterControl.Find(page, typeof(HtmlForm));
				if (form == null) return;
				MasterControl mc;
				if (master.EndsWith(".ascx", StringComparison.OrdinalIgnoreCase))
					mc = (MasterControl)page.LoadControl(master);
				else
				{
					mc = (MasterControl)Activator.CreateInstance(Type.GetType(master, true));
					mc.InitializeAsUserControl(page);
				}
				mc.ID = "Master";
				mc.Wrap(form);
			};
		}
	}
}
