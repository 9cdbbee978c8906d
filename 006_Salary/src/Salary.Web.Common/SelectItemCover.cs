/*
 * Shows a SelectItems control in a dialog. Caption, titles, imported values and Owned pass
 * straight through to it. MainPanel gives the base class the panel and iframe it shows or hides.
 * OK and Cancel first hide the dialog and then raise OK or CANCEL, so handlers can read Owned from
 * the lists.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Fetch.Common;

namespace Salary.Web.Common
{
	/// <summary>
	/// 弹出的两列选择（SelectItems）带确定、取消：确定时引发 OK，Owned 为选定的项。
	/// </summary>
	public class SelectItemCover : PanleDialogBase
	{
		protected HtmlGenericControl ifr_DivParent;
		protected SelectItems SelectItems1;
		protected Fetch.WebControls.TextButton BtnOk;
		protected Fetch.WebControls.TextButton BtnCancel;
		protected Panel DivParent;

		public string Caption
		{
			get { return SelectItems1.Caption; }
			set { SelectItems1.Caption = value; }
		}

		public string OwnerTitle
		{
			get { return SelectItems1.OwnerTitle; }
			set { SelectItems1.OwnerTitle = value; }
		}

		public string NotOwnerTitle
		{
			get { return SelectItems1.NotOwnerTitle; }
			set { SelectItems1.NotOwnerTitle = value; }
		}

		public void ImportValue(NameValueCollection owned, NameValueCollection notOwned)
		{
			SelectItems1.ImportValue(owned, notOwned);
		}

		public NameValueCollection Owned
		{
			get { return SelectItems1.Owned; }
		}

		protected override Control[] MainPanel()
		{
			return new Control[] { DivParent, ifr_DivParent };
		}

		protected override void OnInit(EventArgs e)
		{
			// Handlers are attached before the base init, so they are in place when postback
			// events are raised.
			BtnOk.Click += delegate(object s, EventArgs a) { Hide(); OnOK(a); };
			BtnCancel.Click += delegate(object s, EventArgs a) { Hide(); OnCANCEL(a); };
			base.OnInit(e);
		}
	}
}
