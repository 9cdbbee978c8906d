/*
 * Gives each grid row a TextButton and fills it in at data binding. The button's DataBinding
 * handler takes the row item from the naming container, then sets the text through GetBtnText and
 * sets the command argument to the FieldName value.
 */
using System;
using System.Collections;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Fetch.WebControls
{
	/// <summary>
	/// 网格列模板：每行放一个 TextButton，文字取该行 FieldName 列的值（GetBtnText 可改写），
	/// 点击时以 CommandName 回发给网格。
	/// </summary>
	public class TextButtonTemplate : ITemplate
	{
		/// <summary>正在绑定的一行数据。</summary>
		public class DataItemWrapper
		{
			private object _item;

			public DataItemWrapper(object item)
			{
				_item = item;
			}

			public object Item
			{
				get { return _item; }
			}

			public bool HasColumn(string name)
			{
				if (_item is DataRowView) return ((DataRowView)_item).Row.Table.Columns.Contains(name);
				if (_item is DataRow) return ((DataRow)_item).Table.Columns.Contains(name);
				if (_item is IDictionary) return ((IDictionary)_item).Contains(name);
				return false;
			}

			public string GetValue(string name)
			{
				object v = null;
				if (_item is DataRowView) v = ((DataRowView)_item)[name];
				else if (_item is DataRow) v = ((DataRow)_item)[name];
				else if (_item is IDictionary) v = ((IDictionary)_item)[name];
				else if (_item != null) v = DataBinder.Eval(_item, name);
				// Null and DBNull both become "". Items that are not rows or dictionaries are read
				// through DataBinder.Eval.
				return (v == null || v == DBNull.Value) ? "" : v.ToString();
			}
		}

		protected string _FieldName;
		protected string _CommandName;
		protected Page page;
		protected DataItemWrapper _DataItem;

		public TextButtonTemplate(string fieldName, string cmdname, Page _page)
		{
			_FieldName = fieldName;
			_CommandName = cmdname;
			page = _page;
		}

		public void InstantiateIn(Control container)
		{
			TextButton btn = new TextButton();
			btn.CommandName = _CommandName;
			btn.CausesValidation = false;
			btn.DataBinding += new EventHandler(BtnDataBinding);
			container.Controls.Add(btn);
		}

		private void BtnDataBinding(object sender, EventArgs e)
		{
			TextButton btn = (TextButton)sender;
			// _DataItem is shared by every row of this template instance. It is set just before
			// GetBtnText runs, so an override reads the current row.
			_DataItem = new DataItemWrapper(DataBinder.GetDataItem(btn.NamingContainer));
			btn.Text = GetBtnText();
			btn.CommandArgument = _DataItem.GetValue(_FieldName);
		}

		/// <summary>按钮上的文字：该行 FieldName 列的值。</summary>
		protected virtual string GetBtnText()
		{
			string text = _DataItem == null ? "" : _DataItem.GetValue(_FieldName);
			// An empty value becomes a non-breaking space so the button is never empty.
			return text == "" ? "&nbsp;" : text;
		}
	}
}
