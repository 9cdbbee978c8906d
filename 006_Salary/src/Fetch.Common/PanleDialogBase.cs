/*
 * Base class for pop-up panels built as user controls. The subclass supplies the panel's parts
 * through MainPanel, and Show and Hide keep a shown flag in view state so it survives postbacks.
 * At pre-render each part is shown or hidden with CSS display, and the first part also gets its
 * z-index and position. The subclass raises OK and CANCEL through OnOK and OnCANCEL.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace Fetch.Common
{
	/// <summary>
	/// 页内弹出面板（用户控件）的基类：MainPanel() 给出面板的各部分，Show/Hide 显示或收起（跨回发保持），
	/// ZIndex/Left/Top 为面板的浮动位置；确定、取消时子类调用 OnOK/OnCANCEL 引发 OK/CANCEL。
	/// </summary>
	public abstract class PanleDialogBase : UserControl
	{
		public event EventHandler OK;
		public event EventHandler CANCEL;

		protected abstract Control[] MainPanel();

		public string ZIndex
		{
			get { object o = ViewState["ZIndex"]; return o == null ? "100" : (string)o; }
			set { ViewState["ZIndex"] = value; }
		}

		public string Left
		{
			get { return (string)ViewState["Left"]; }
			set { ViewState["Left"] = value; }
		}

		public string Top
		{
			get { return (string)ViewState["Top"]; }
			set { ViewState["Top"] = value; }
		}

		/// <summary>没有给出 Left/Top 时，面板是否浮在页面中部。</summary>
		public bool NeedCenter
		{
			// Defaults to true when it has never been set.
			get { object o = ViewState["NeedCenter"]; return o == null || (bool)o; }
			set { ViewState["NeedCenter"] = value; }
		}

		/// <summary>面板是否显示。</summary>
		public bool Shown
		{
			get { object o = ViewState["__Shown"]; return o != null && (bool)o; }
		}

		public virtual void Show()
		{
			Visible = true;
			ViewState["__Shown"] = true;
		}

		public virtual void Hide()
		{
			Visible = false;
			ViewState["__Shown"] = false;
		}

		protected virtual void OnOK(EventArgs e)
		{
			if (OK != null) OK(this, e);
		}

		protected virtual void OnCANCEL(EventArgs e)
		{
			if (CANCEL != null) CANCEL(this, e);
		}

		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			// 面板的脚本按 IE 的方式以 Form1.all.<id> 取表单中的控件（如 FieldSelect2 的各项目按钮）
			Page.ClientScript.RegisterClientScriptBlock(typeof(PanleDialogBase), "FormAll", "<script type=\"text/javascript\">if(!(\"all\" in HTMLFormElement.prototype))"
				+ "Object.defineProperty(HTMLFormElement.prototype,\"all\",{get:function(){return document.all;}});</script>\n");
			Control[] panels = MainPanel();
			if (panels == null) return;
			for (int i = 0; i < panels.Length; i++)
			{
				Control c = panels[i];
				if (c == null) continue;
				CssStyleCollection style = c is WebControl ? ((WebControl)c).Style : c is HtmlControl ? ((HtmlControl)c).Style : null;
				// A part that is neither a WebControl nor an HtmlControl has no style, so it is
				// shown or hidden through Visible instead.
				if (style == null) { c.Visible = Shown; continue; }
				style["display"] = Shown ? "block" : "none";
				if (i == 0)
				{
					style["z-index"] = ZIndex;
					// The panel is centred at 25% left and 15% top only when neither Left nor Top
					// is set. A bare number such as 120 becomes 120px, and 120px is kept as it is.
					if (NeedCenter && Left == null && Top == null) { style["position"] = "absolute"; style["left"] = "25%"; style["top"] = "15%"; }
					if (Left != null) { style["position"] = "absolute"; style["left"] = Left.EndsWith("px") ? Left : Left + "px"; }
					if (Top != null) { style["position"] = "absolute"; style["top"] = Top.EndsWith("px") ? Top : Top + "px"; }
				}
			}
		}
	}
}
