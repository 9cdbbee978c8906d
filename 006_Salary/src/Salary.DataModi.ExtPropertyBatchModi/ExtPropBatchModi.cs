/*
 * Loads, edits, saves and runs a batch change of one extension property table, with the definition
 * held in a DSExtBatchModi. Load reads the named XML file, adds a header row when none was read
 * and accepts changes; the edit methods find rows by item name or condition, and Save writes the
 * whole dataset back to a path built the same way. Execute builds a single query whose columns
 * are, in a fixed order, employee ID and name, each common item, each formula's condition and
 * items, and each parameter table's condition and four titles; it then walks every result row with
 * a running index k in that same order to build a description-to-value dictionary per employee.
 * Writing starts only after every employee has been checked without errors. Because ds is not
 * serialized, its XML text travels in the xml field.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;
using Salary.Common.Context;
using Salary.Common.Etype;
using Salary.Common.Expression;
using Salary.Common.Field;
using Salary.DataAccess;
using Salary.DataConfig.Field;
using Salary.Query;
using Salary.Rule.Parameter;
using Salary.SystemFramework;

namespace Salary.DataModi.ExtPropertyBatchModi
{
	/// <summary>
	/// 扩展属性表的批量修改：对运行范围中符合人员类型和条件的人员，各追加（补充模式）或替换为（覆盖模式）一条记录，
	/// 记录的项目取共同项目的表达式，符合条件的公式和参数表（按标题表达式取数值列）的值在其上覆盖。
	/// 定义存为 XML：资源目录（公用）或个人目录中的 扩展属性批量修改\表名\名称.xml。
	/// </summary>
	[Serializable]
	public class ExtPropBatchModi
	{
		/// <summary>
		/// Target table; Dir builds the file folder from its TableName, and Execute reads its
		/// Fields when checking required values.
		/// </summary>
		public ExtTable table;
		/// <summary>保存的文件名</summary>
		public string item_name;
		/// <summary>补充模式（追加一条记录）；否则覆盖（替换现有的记录）</summary>
		public bool SupplementMode = true;
		/// <summary>
		/// Passed to each ExtProperty before it is saved in Execute; not serialized.
		/// </summary>
		[NonSerialized]
		public XmlElement ExeInfoContainer;
		/// <summary>
		/// Replaced on every Execute, empty when the last run found no errors.
		/// </summary>
		public string[] ErrorMessage = new string[0];

		[NonSerialized]
		private DSExtBatchModi ds;
		/// <summary>
		/// Holds the dataset as XML text only for serialization: OnSerializing fills it and
		/// OnDeserialized rebuilds ds from it.
		/// </summary>
		private string xml;

		/// <summary>公用目录中名为 name 的修改；没有时为空白的修改</summary>
		public ExtPropBatchModi(ExtTable table, string name)
		{
			Load(table, name, ApplicationConfiguration.GetResourceFileName(Dir(table) + name + ".xml"));
		}

		/// <summary>用户个人目录中名为 name 的修改；没有时为空白的修改</summary>
		public ExtPropBatchModi(ExtTable table, string name, Context context)
		{
			Load(table, name, ApplicationConfiguration.GetResourceFileName(context.Logon.LoginName, Dir(table) + name + ".xml"));
		}

		private static string Dir(ExtTable table)
		{
			// For a table named T and a definition named N the relative file is 扩展属性批量修改\T\N.xml,
			// which GetResourceFileName places under the public or the user's resource directory.
			return "扩展属性批量修改\\" + table.TableName + "\\";
		}

		private void Load(ExtTable table, string name, string file)
		{
			this.table = table;
			item_name = name;
			ds = new DSExtBatchModi();
			// A blank name or a missing file leaves the tables empty, giving a blank definition;
			// IgnoreSchema reads the data into the columns DSExtBatchModi already defines.
			if (name.Trim() != "" && File.Exists(file))
				ds.ReadXml(file, XmlReadMode.IgnoreSchema);
			// EPBM always reads row 0, so at least one header row must exist; a new row takes the
			// "" defaults.
			if (ds.Tables["ExtPropBatchModi"].Rows.Count == 0)
				ds.Tables["ExtPropBatchModi"].Rows.Add(ds.Tables["ExtPropBatchModi"].NewRow());
			// A blank batch_name falls back to the name the definition was loaded under.
			if (EPBM.batch_name == "")
				EPBM.batch_name = name;
			// Marks the loaded rows unchanged, so later Delete calls mark them deleted and the
			// AcceptChanges in Delete then drops them.
			ds.AcceptChanges();
		}

		[OnSerializing]
		private void OnSerializing(StreamingContext c)
		{
			StringWriter w = new StringWriter();
			ds.WriteXml(w);
			xml = w.ToString();
		}

		[OnDeserialized]
		private void OnDeserialized(StreamingContext c)
		{
			ds = new DSExtBatchModi();
			// Reads into a fresh DSExtBatchModi so the typed tables and relations exist before the
			// data arrives; stored ids come back with the rows.
			ds.ReadXml(new StringReader(xml), XmlReadMode.IgnoreSchema);
			ds.AcceptChanges();
		}

		#region 定义
		public DSExtBatchModi.ExtPropBatchModiRow EPBM
		{
			// Load guarantees this row; any further header rows are never read.
			get { return (DSExtBatchModi.ExtPropBatchModiRow)ds.Tables["ExtPropBatchModi"].Rows[0]; }
		}

		public EtypeSelection ES
		{
			// An empty etype is read as the selection "*0"; the setter stores the selection's
			// string form.
			get { return new EtypeSelection(EPBM.etype == "" ? "*0" : EPBM.etype); }
			set { EPBM.etype = value.ToString(); }
		}

		public DSExtBatchModi.CommonItemRow[] CommonItems
		{
			get { return (DSExtBatchModi.CommonItemRow[])Rows("CommonItem", null, typeof(DSExtBatchModi.CommonItemRow)); }
		}

		public DSExtBatchModi.FormulaRow[] Formulas
		{
			get { return (DSExtBatchModi.FormulaRow[])Rows("Formula", null, typeof(DSExtBatchModi.FormulaRow)); }
		}

		public DSExtBatchModi.ParameterRow[] Parameters
		{
			get { return (DSExtBatchModi.ParameterRow[])Rows("Parameter", null, typeof(DSExtBatchModi.ParameterRow)); }
		}

		private Array Rows(string tableName, string filter, Type rowType)
		{
			// A null filter with CurrentRows skips rows marked deleted; Execute calls CommonItems,
			// Formulas and Parameters many times and depends on each call returning the rows in
			// the same order.
			DataRow[] rows = ds.Tables[tableName].Select(filter, "", DataViewRowState.CurrentRows);
			Array a = Array.CreateInstance(rowType, rows.Length);
			// The typed array copy works because each table creates rows of exactly that typed
			// class.
			Array.Copy(rows, a, rows.Length);
			return a;
		}

		private DataRow Find(string tableName, string column, string value)
		{
			// Returns the first row whose column equals value exactly; AddFormula does not check
			// for an existing condition, so with duplicates only the first is ever found. Reading
			// a column of a row marked deleted throws, so every delete here is followed by
			// AcceptChanges.
			foreach (DataRow r in ds.Tables[tableName].Rows)
				if ((string)r[column] == value)
					return r;
			return null;
		}

		private DataRow Item(DataRow parent, string relation, string colName)
		{
			foreach (DataRow r in parent.GetChildRows(relation))
				if ((string)r["col_name"] == colName)
					return r;
			return null;
		}

		/// <summary>
		/// A null row is ignored; AcceptChanges removes the deleted row at once and also commits
		/// every other pending change in the dataset.
		/// </summary>
		private void Delete(DataRow row)
		{
			if (row != null)
				row.Delete();
			ds.AcceptChanges();
		}

		public void SetCommonItem(string colName, string colValue)
		{
			DataRow r = Find("CommonItem", "col_name", colName);
			// A new row gets both values through Rows.Add in column order; for an existing row
			// only col_value changes.
			if (r == null)
				r = ds.Tables["CommonItem"].Rows.Add(colName, colValue);
			r["col_value"] = colValue;
		}

		public void DelCommonItem(string colName)
		{
			Delete(Find("CommonItem", "col_name", colName));
		}

		public void AddFormula(string condition, string decsription)
		{
			DataRow r = ds.Tables["Formula"].NewRow();
			r["condition"] = condition;
			r["decsription"] = decsription;
			// The id is assigned here by auto-increment, and SetFormulaItem later uses it as
			// formula_id.
			ds.Tables["Formula"].Rows.Add(r);
		}

		public void DelFormula(string condition)
		{
			// Deleting the formula also removes its items through the relation's constraint.
			Delete(Find("Formula", "condition", condition));
		}

		public void SetFormulaItem(string condition, string colName, string colValue)
		{
			DataRow f = Find("Formula", "condition", condition);
			// An unknown condition is ignored without an error.
			if (f == null)
				return;
			DataRow r = Item(f, "Formula_FormulaItem", colName);
			if (r == null)
				r = ds.Tables["FormulaItem"].Rows.Add(f["id"], colName, colValue);
			r["col_value"] = colValue;
		}

		public void DelFormulaItem(string condition, string colName)
		{
			DataRow f = Find("Formula", "condition", condition);
			if (f != null)
				Delete(Item(f, "Formula_FormulaItem", colName));
		}

		/// <summary>设置条件为 condition 的参数表（没有时追加）：参数表、各标题的表达式和说明</summary>
		public void SetParameter(int paramId, string condition, string div1, string div2, string div3, string div4, string decsription)
		{
			// Parameters are keyed by condition, so calling this again with the same condition
			// updates that row instead of adding one.
			DataRow r = Find("Parameter", "condition", condition);
			if (r == null)
			{
				r = ds.Tables["Parameter"].NewRow();
				r["condition"] = condition;
				ds.Tables["Parameter"].Rows.Add(r);
			}
			r["param_id"] = paramId;
			r["div1"] = div1;
			r["div2"] = div2;
			r["div3"] = div3;
			r["div4"] = div4;
			r["decsription"] = decsription;
		}

		public void DelParameter(string condition)
		{
			Delete(Find("Parameter", "condition", condition));
		}

		/// <summary>参数表的数值列 colValue 写入项目 colName</summary>
		public void SetParameterItem(string condition, string colName, string colValue)
		{
			DataRow p = Find("Parameter", "condition", condition);
			if (p == null)
				return;
			// Parameter items are keyed by the value column, not the item name: every item that
			// reads colValue is removed, and a new one is added unless colName is empty. Mapping
			// column A to item X and then to item Y leaves only Y taking A; an empty colName just
			// clears A's mapping.
			foreach (DataRow r in p.GetChildRows("Parameter_ParameterItem"))
				if ((string)r["col_value"] == colValue)
					r.Delete();
			// Drops the rows just deleted before the new item is added.
			ds.AcceptChanges();
			if (colName != "")
				ds.Tables["ParameterItem"].Rows.Add(p["id"], colName, colValue);
		}

		/// <summary>存入公用目录</summary>
		public void Save()
		{
			Write(ApplicationConfiguration.GetResourceFileName(Dir(table) + item_name + ".xml"));
		}

		/// <summary>存入用户的个人目录</summary>
		public void Save(Context context)
		{
			Write(ApplicationConfiguration.GetResourceFileName(context.Logon.LoginName, Dir(table) + item_name + ".xml"));
		}

		private void Write(string file)
		{
			// Creates any missing folders in the path and does nothing for ones that exist.
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			ds.AcceptChanges();
			ds.WriteXml(file);
		}
		#endregion

		#region 执行
		/// <summary>
		/// 执行修改。有人员的值不合要求（必填项目为空、参数表没有数据）时不作修改，返回 false，原因在 ErrorMessage 中。
		/// </summary>
		public bool Execute(RuntimeInfo info, Context context)
		{
			// 一次查询取出各人的全部表达式：人员、共同项目、各公式的条件和项目、各参数表的条件和标题
			QueryInstance qi = new QueryInstance();
			// Columns 0 and 1 of each result row are the employee ID and name, which is why the
			// walk below starts at k = 2 and error messages use row[1].
			AddItem(qi, DataField.EmpID.FieldName);
			AddItem(qi, DataField.EmpName.FieldName);
			foreach (DSExtBatchModi.CommonItemRow c in CommonItems)
				AddItem(qi, c.col_value);
			foreach (DSExtBatchModi.FormulaRow f in Formulas)
			{
				// An empty condition becomes the constant 1, which IsTrue reads as true; other
				// conditions are wrapped in parentheses before being added as a query item.
				AddItem(qi, f.condition.Trim() == "" ? "1" : "( " + f.condition + " )");
				foreach (DSExtBatchModi.FormulaItemRow c in f.GetFormulaItemRows())
					AddItem(qi, c.col_value);
			}
			// paramRows has one entry per parameter row, in the order of Parameters: null when no
			// data was found, otherwise the Parameter and its data table. Parameters[p] below
			// depends on that matching index.
			ArrayList paramRows = new ArrayList();
			ArrayList errors = new ArrayList();
			foreach (DSExtBatchModi.ParameterRow p in Parameters)
			{
				AddItem(qi, p.condition.Trim() == "" ? "1" : "( " + p.condition + " )");
				foreach (string div in new string[] { p.div1, p.div2, p.div3, p.div4 })
					AddItem(qi, div);
				Parameter para = ParameterDataAccess.SearchByID(p.param_id, context);
				// The instance valid on the run's ToDate is used; when the Parameter or its
				// instance is missing an error is recorded, and a null placeholder keeps the
				// positions aligned.
				ParameterInstance inst = para == null ? null : ParameterInstanceDataAccess.SearchAt(para, info.Time.ToDate, context);
				if (inst == null)
					errors.Add("参数表" + (para == null ? p.param_id.ToString() : para.Name) + "没有有效的数据。");
				else
					para.LoadDetail(context);
				paramRows.Add(inst == null ? null : new object[] { para, inst.Rows(context) });
			}
			qi.Where = new Expression(EPBM.batch_condition);
			// ES limits which employee types are queried; only DataMatrix of the result is used.
			System.Data.DataTable result = new QueryExecutorInstance(qi, info, "", ES).ExecuteResult(context, -1, -1).DataMatrix;

			ArrayList values = new ArrayList();
			foreach (DataRow row in result.Rows)
			{
				int k = 2;
				ListDictionary v = new ListDictionary();
				foreach (DSExtBatchModi.CommonItemRow c in CommonItems)
					Set(v, c, row, ref k);
				foreach (DSExtBatchModi.FormulaRow f in Formulas)
				{
					// When a formula's condition is false, k still moves past each of its items so
					// later columns stay aligned.
					bool match = IsTrue(row, ref k);
					foreach (DSExtBatchModi.FormulaItemRow c in f.GetFormulaItemRows())
					{
						if (match)
							Set(v, c, row, ref k);
						else
							k++;
					}
				}
				for (int p = 0; p < paramRows.Count; p++)
				{
					// All four title columns are consumed whether or not the condition matched.
					bool match = IsTrue(row, ref k);
					object[] divs = new object[4];
					for (int d = 0; d < 4; d++)
						divs[d] = row[k++];
					// Values are written in order (common items, then formulas, then parameter
					// tables), so a later source overwrites an earlier one for the same item
					// description.
					if (match && paramRows[p] != null)
						SetParameterValues(v, Parameters[p], (Parameter)((object[])paramRows[p])[0], (System.Data.DataTable)((object[])paramRows[p])[1], divs);
				}
				for (int i = 0; i < table.Fields.Count; i++)
				{
					object o = v[table.Fields[i].Desc];
					// Only items present in the dictionary are checked; a field that cannot be
					// null fails when its value is null, DBNull or converts to "".
					if (!table.Fields[i].CanBeNull && v.Contains(table.Fields[i].Desc) && (o == null || o is DBNull || Convert.ToString(o) == ""))
						errors.Add(row[1] + "的" + table.Fields[i].Desc + "不能为空。");
				}
				values.Add(new object[] { row[0], v });
			}
			// Errors are collected for every employee first, so one bad value stops the whole
			// batch before anything is written.
			ErrorMessage = (string[])errors.ToArray(typeof(string));
			if (errors.Count > 0)
				return false;

			foreach (object[] emp in values)
			{
				// Each employee's properties are read at the run's time, taking the employee ID
				// from column 0.
				ExtProperty prop = new ExtProperty(new ExtProperties(Convert.ToInt32(emp[0]), info.Time, context), table, context);
				prop.SetExeInfo(ExeInfoContainer);
				// Supplement mode passes one dictionary to be appended; otherwise it is passed as
				// the only record, replacing the existing ones.
				if (SupplementMode)
					prop.AcceptSingleListDictionary((ListDictionary)emp[1], context);
				else
					prop.AcceptListDictionaryArray(new ListDictionary[] { (ListDictionary)emp[1] }, context);
				prop.SaveDirect(context);
			}
			return true;
		}

		/// <summary>空表达式（不修改的项目、空的标题）取 null，以保持列的位置</summary>
		private static void AddItem(QueryInstance qi, string exp)
		{
			QueryItem item = new QueryItem();
			// Empty expressions become null so every item still occupies one column and k stays in
			// step with the query.
			item.Expression = new Expression(exp == null || exp.Trim() == "" ? "null" : exp);
			qi.Items.AddItem(item);
		}

		/// <summary>项目的值；没有项目名或表达式的不修改</summary>
		private static void Set(ListDictionary v, DataRow item, DataRow row, ref int k)
		{
			// The column is always consumed, even when the item is skipped.
			object o = row[k++];
			// An item with no name, or with a blank expression that was queried as null, leaves
			// its field unchanged.
			if ((string)item["col_name"] != "" && ((string)item["col_value"]).Trim() != "")
				v[item["col_name"]] = o;
		}

		/// <summary>条件的值：非零为真（没有条件时为 1）</summary>
		private static bool IsTrue(DataRow row, ref int k)
		{
			object o = row[k++];
			// DBNull counts as false; otherwise any non-zero number is true, so 1 gives true and 0
			// gives false.
			return !(o is DBNull) && Convert.ToDecimal(o) != 0;
		}

		/// <summary>按各标题的值（表达式为空的标题不比较）在参数表的数据中找到行，其数值列写入对应的项目</summary>
		private static void SetParameterValues(ListDictionary v, DSExtBatchModi.ParameterRow p, Parameter para, System.Data.DataTable data, object[] divs)
		{
			string[] exps = new string[] { p.div1, p.div2, p.div3, p.div4 };
			foreach (DataRow r in data.Rows)
			{
				bool match = true;
				// Only the first min(4, para.Divs.Count) titles are compared, and a title with a
				// blank expression matches any value; values are compared as strings.
				for (int d = 0; d < 4 && d < para.Divs.Count && match; d++)
					match = exps[d].Trim() == "" || Convert.ToString(r["div_" + (d + 1)]) == Convert.ToString(divs[d]);
				if (!match)
					continue;
				// Each item names a value column: if para.Vals names are A and B and an item's
				// col_value is B, that item gets r["val_2"].
				foreach (DSExtBatchModi.ParameterItemRow item in p.GetParameterItemRows())
					for (int i = 0; i < para.Vals.Count; i++)
						if (para.Vals[i].Name == item.col_value)
							v[item.col_name] = r["val_" + (i + 1)];
				// Only the first matching data row is used; with no match nothing is written.
				return;
			}
		}
		#endregion
	}
}
