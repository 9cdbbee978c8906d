/*
 * A typed DataSet with one Panel table of five string columns. Its rows are created as PanelRow,
 * so the table's indexer can cast them and callers can read each column as a property.
 */
using System;
using System.Data;

namespace Fetch.WebControls.FirstPagePanel
{
	/// <summary>
	/// 自定义首页面板的配置（CustomFirstPagePanel.*.xml）：Panel 表每行一块面板。
	/// </summary>
	public class CustomPanelConfig : DataSet
	{
		private PanelDataTable _panel;

		public CustomPanelConfig()
		{
			DataSetName = "CustomPanelConfig";
			_panel = new PanelDataTable();
			Tables.Add(_panel);
		}

		public PanelDataTable Panel
		{
			get { return _panel; }
		}

		public class PanelDataTable : DataTable
		{
			public PanelDataTable() : base("Panel")
			{
				foreach (string c in new string[] { "Key", "Title", "ProviderName", "Roles", "Param" })
					Columns.Add(c, typeof(string));
			}

			public int Count
			{
				get { return Rows.Count; }
			}

			public PanelRow this[int index]
			{
				get { return (PanelRow)Rows[index]; }
			}

			/// <summary>
			/// Together with NewRowFromBuilder, this makes the table create PanelRow objects, which
			/// the cast in the indexer relies on.
			/// </summary>
			protected override Type GetRowType()
			{
				return typeof(PanelRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new PanelRow(builder);
			}
		}

		public class PanelRow : DataRow
		{
			internal PanelRow(DataRowBuilder builder) : base(builder)
			{
			}

			private string Get(string c)
			{
				// A DBNull column reads as an empty string rather than null.
				return IsNull(c) ? "" : (string)this[c];
			}

			public string Key { get { return Get("Key"); } }
			public string Title { get { return Get("Title"); } }
			public string ProviderName { get { return Get("ProviderName"); } }
			public string Roles { get { return Get("Roles"); } }
			public string Param { get { return Get("Param"); } }
		}
	}
}
