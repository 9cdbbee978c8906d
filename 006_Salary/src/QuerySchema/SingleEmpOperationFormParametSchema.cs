/*
 * Builds in code a DataSet for a nested XML layout: a parent SingleEmpOperateParameter table with
 * OprateItem and Action child tables of string columns, linked by a hidden integer id. TypedTable
 * makes each table create its own row class, so the parent row can return typed child arrays and
 * every row exposes its columns as properties.
 */
using System;
using System.Data;

namespace QuerySchema
{
	/// <summary>
	/// 单人操作界面的配置（类型化数据集）：SingleEmpOperationFormConfig\*.xml。
	/// SingleEmpOperateParameter 下有 OprateItem（分页：Query、SingleForm、ExtInfoEdit、SingleExtInfoEdit、URL）
	/// 与 Action（按钮：Silence、Pop、NewWindow、AddNew，显示为 Button、ButtonList、ButtonGroup）；
	/// Etype/Condition 限定适用的人员。
	/// </summary>
	public class SingleEmpOperationFormParametSchema : DataSet
	{
		public DataTable SingleEmpOperateParameter, OprateItem, Action;

		public SingleEmpOperationFormParametSchema()
		{
			DataSetName = "SingleEmpOperationFormParametSchema";
			SingleEmpOperateParameter = Add("SingleEmpOperateParameter", typeof(SingleEmpOperateParameterRow));
			DataColumn id = SingleEmpOperateParameter.Columns.Add("SingleEmpOperateParameter_Id", typeof(int));
			// The auto-increment id is hidden, so it is not written to XML; it only links child
			// rows to their parent.
			id.AutoIncrement = true;
			id.ColumnMapping = MappingType.Hidden;
			OprateItem = Add("OprateItem", typeof(OprateItemRow), "Name", "Title", "Type", "ItemKey", "Paramete", "Etype", "Condition");
			Action = Add("Action", typeof(ActionRow), "Name", "Title", "Mode", "URL", "Paramete", "DisplayMode", "Etype", "Condition");
			foreach (DataTable t in new DataTable[] { OprateItem, Action })
			{
				t.Columns.Add("SingleEmpOperateParameter_Id", typeof(int)).ColumnMapping = MappingType.Hidden;
				// Nested relations put child rows inside their parent element in XML.
				// GetOprateItemRows and GetActionRows look the relations up by these names.
				Relations.Add("SingleEmpOperateParameter_" + t.TableName, id, t.Columns["SingleEmpOperateParameter_Id"]).Nested = true;
			}
		}

		DataTable Add(string name, Type rowType, params string[] cols)
		{
			DataTable t = new TypedTable(name, rowType);
			foreach (string c in cols)
				t.Columns.Add(c, typeof(string));
			Tables.Add(t);
			return t;
		}

		class TypedTable : DataTable
		{
			readonly Type rowType;
			public TypedTable() { }
			internal TypedTable(string name, Type rowType) : base(name) { this.rowType = rowType; }
			protected override Type GetRowType() { return rowType; }
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				// The row classes have internal constructors that take a DataRowBuilder, so they
				// are found through non-public instance binding.
				return (DataRow)Activator.CreateInstance(rowType, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new object[] { builder }, null);
			}
		}

		public class ItemRow : DataRow
		{
			internal ItemRow(DataRowBuilder rb) : base(rb) { }
			/// <summary>
			/// Returns null for DBNull, since DBNull is not a string.
			/// </summary>
			protected string Get(string col) { return this[col] as string; }
			public string Name { get { return Get("Name"); } }
			public string Title { get { return Get("Title"); } }
			public string Paramete { get { return Get("Paramete"); } }
			public string Etype { get { return Get("Etype"); } }
			public string Condition { get { return Get("Condition"); } }
			public bool IsParameteNull() { return IsNull("Paramete"); }
			public bool IsEtypeNull() { return IsNull("Etype"); }
			public bool IsConditionNull() { return IsNull("Condition"); }
		}

		public class SingleEmpOperateParameterRow : DataRow
		{
			internal SingleEmpOperateParameterRow(DataRowBuilder rb) : base(rb) { }
			public OprateItemRow[] GetOprateItemRows()
			{
				DataRow[] r = GetChildRows("SingleEmpOperateParameter_OprateItem");
				OprateItemRow[] a = new OprateItemRow[r.Length];
				// GetChildRows returns plain DataRows, and Array.Copy casts each into the typed
				// array; this works because the child table creates rows of that type.
				Array.Copy(r, a, r.Length);
				return a;
			}
			public ActionRow[] GetActionRows()
			{
				DataRow[] r = GetChildRows("SingleEmpOperateParameter_Action");
				ActionRow[] a = new ActionRow[r.Length];
				Array.Copy(r, a, r.Length);
				return a;
			}
		}

		public class OprateItemRow : ItemRow
		{
			internal OprateItemRow(DataRowBuilder rb) : base(rb) { }
			public string Type { get { return Get("Type"); } }
			public string ItemKey { get { return Get("ItemKey"); } }
		}

		public class ActionRow : ItemRow
		{
			internal ActionRow(DataRowBuilder rb) : base(rb) { }
			public string Mode { get { return Get("Mode"); } }
			public string URL { get { return Get("URL"); } }
			public string DisplayMode { get { return Get("DisplayMode"); } }
		}
	}
}
