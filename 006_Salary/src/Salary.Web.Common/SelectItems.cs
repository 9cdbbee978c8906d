/*
 * Keeps two list boxes of text/value items that the user moves between. ImportValue fills both
 * lists, and Owned and NotOwned read them back as new collections. Button1 and Button2 move the
 * selected items into and out of the owned list. Button4 and Button3 move all of them. Each move
 * then raises ItemMovedEvent.
 */
using System;
using System.Web.UI.WebControls;
using Fetch.Common;

namespace Salary.Web.Common
{
	/// <summary>
	/// 两列选择：左列为已拥有的项，右列为其他项，四个按钮在两列之间移动选中的项或全部项，移动后引发 ItemMovedEvent。
	/// </summary>
	public class SelectItems : System.Web.UI.UserControl
	{
		protected ListBox ListOwned;
		protected Label LableOwned;
		protected ListBox ListNotOwned;
		protected Label LableNotOwned;
		protected Button Button1;
		protected Button Button2;
		protected Button Button3;
		protected Button Button4;
		protected Label LblCaption;
		protected Panel PanBase;

		public event EventHandler ItemMovedEvent;

		public string Caption
		{
			get { return LblCaption.Text; }
			set { LblCaption.Text = value; }
		}

		public string OwnerTitle
		{
			get { return LableOwned.Text; }
			set { LableOwned.Text = value; }
		}

		public string NotOwnerTitle
		{
			get { return LableNotOwned.Text; }
			set { LableNotOwned.Text = value; }
		}

		private static void Fill(ListBox list, NameValueCollection items)
		{
			// The list is cleared even when items is null, so a null collection leaves it empty.
			list.Items.Clear();
			if (items == null) return;
			for (int i = 0; i < items.Count; i++) list.Items.Add(new ListItem(items[i].Text, items[i].Value));
		}

		private static NameValueCollection Read(ListBox list)
		{
			NameValueCollection items = new NameValueCollection();
			// A new collection is built on every read, so changing it does not change the list.
			foreach (ListItem li in list.Items) items.Add(new NameValue(li.Text, li.Value));
			return items;
		}

		public void ImportValue(NameValueCollection owned, NameValueCollection notOwned)
		{
			Fill(ListOwned, owned);
			Fill(ListNotOwned, notOwned);
		}

		public NameValueCollection Owned
		{
			get { return Read(ListOwned); }
		}

		public NameValueCollection NotOwned
		{
			get { return Read(ListNotOwned); }
		}

		private void Move(ListBox from, ListBox to, bool all)
		{
			// The index advances only when an item stays, because RemoveAt slides the next item
			// into position i. Example: with A, B (selected), C, i=0 keeps A and i=1 moves B. C
			// then becomes index 1 and is checked next.
			for (int i = 0; i < from.Items.Count; )
			{
				ListItem li = from.Items[i];
				if (all || li.Selected)
				{
					from.Items.RemoveAt(i);
					// Selection is cleared so moved items arrive unselected in the target list.
					li.Selected = false;
					to.Items.Add(li);
				}
				else i++;
			}
			// The event is raised even when nothing moved, for example on an empty list.
			if (ItemMovedEvent != null) ItemMovedEvent(this, EventArgs.Empty);
		}

		protected override void OnInit(EventArgs e)
		{
			Button1.Click += delegate { Move(ListNotOwned, ListOwned, false); };
			Button4.Click += delegate { Move(ListNotOwned, ListOwned, true); };
			Button3.Click += delegate { Move(ListOwned, ListNotOwned, true); };
			Button2.Click += delegate { Move(ListOwned, ListNotOwned, false); };
			base.OnInit(e);
		}
	}
}
