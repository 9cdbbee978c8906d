/*
 * Parses and edits a department selection written as comma-separated items such as "*1,-3", each a
 * style sign followed by an id. It works out from the department tree which departments the
 * selection covers. Items are applied in list order, so later items override earlier ones, and
 * AddDept keeps a parent's item before its subordinates' items.
 */
using System;
using System.Collections;
using System.Text;
using Fetch.Common;
using Salary.Common.Context;

namespace Salary.DataAccess
{
	/// <summary>
	/// 单位选择的一项：Style 为 + 本单位、* 本单位及下级、- 去掉本单位、/ 去掉本单位及下级。
	/// </summary>
	[Serializable]
	public class DeptSelectItem
	{
		public int DeptID;
		public string Style;

		public DeptSelectItem(int deptId, string style)
		{
			DeptID = deptId;
			Style = style;
		}
	}

	/// <summary>
	/// 单位的选择（如 "*1,-3"，与人员类型选择同样的写法），按单位树算出选中的全部单位。
	/// </summary>
	public class DeptSelection : CollectionBase
	{
		private DeptTree _Tree;

		public DeptSelection(string value, Context context)
		{
			_Tree = new DeptTree(context);
			FromString(value);
		}

		public DeptSelectItem this[int index]
		{
			get { return (DeptSelectItem)List[index]; }
		}

		public void FromString(string value)
		{
			Clear();
			if (value == null) return;
			foreach (string s in value.Split(','))
			{
				string item = s.Trim();
				// Items shorter than two characters, with an unknown sign, or with a non-integer
				// id are dropped without notice.
				if (item.Length < 2 || "+*-/".IndexOf(item[0]) < 0 || !PowerTools.IsInteger(item.Substring(1))) continue;
				List.Add(new DeptSelectItem(int.Parse(item.Substring(1)), item.Substring(0, 1)));
			}
		}

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < Count; i++)
			{
				if (i > 0) sb.Append(",");
				sb.Append(this[i].Style).Append(this[i].DeptID);
			}
			return sb.ToString();
		}

		private DbTreeNode Node(int id)
		{
			// Callers treat a null result as no such department in the tree.
			return _Tree.HasChild(id.ToString());
		}

		private bool IsSon(int parent, int son)
		{
			DbTreeNode n = Node(parent);
			return n != null && n.HasChild(son.ToString()) != null;
		}

		private void AddSons(ArrayList list, DbTreeNode node, bool add)
		{
			for (int i = 0; i < node.Branch.Count; i++)
			{
				int id = Convert.ToInt32(node.Branch[i]["dept_id"]);
				// Adding checks Contains first, so each id appears at most once and Remove takes
				// out that one copy.
				if (add) { if (!list.Contains(id)) list.Add(id); } else list.Remove(id);
				AddSons(list, node.Branch[i], add);
			}
		}

		/// <summary>选中的全部单位。</summary>
		public int[] AllDepts
		{
			get
			{
				ArrayList list = new ArrayList();
				for (int i = 0; i < Count; i++)
				{
					int id = this[i].DeptID;
					bool add = this[i].Style == "+" || this[i].Style == "*";
					// Example "*1,-3" with 3 under 1: the first item adds 1 and all of its
					// subordinates, and the second removes only 3, so 3's own subordinates stay
					// selected.
					if (add) { if (!list.Contains(id)) list.Add(id); } else list.Remove(id);
					if (this[i].Style == "*" || this[i].Style == "/")
					{
						DbTreeNode n = Node(id);
						if (n != null) AddSons(list, n, add);
					}
				}
				return (int[])list.ToArray(typeof(int));
			}
		}

		/// <summary>
		/// 单位在选择中的状态：1 选了本单位、2 选了本单位及下级、7 选了本单位及下级但去掉了某些下级、
		/// 0 去掉了本单位、5 去掉了本单位及下级、6 去掉了本单位及下级但又选了某些下级、3 因上级而选中、4 未选中。
		/// </summary>
		public int ContainDept(int id)
		{
			for (int i = 0; i < Count; i++)
			{
				// Only the first item naming this department decides the result; + gives 1 and -
				// gives 0 without looking further.
				if (this[i].DeptID != id) continue;
				string style = this[i].Style;
				if (style == "+") return 1;
				if (style == "-") return 0;
				for (int j = i + 1; j < Count; j++)
				{
					bool opposite = style == "*" ? (this[j].Style == "-" || this[j].Style == "/") : (this[j].Style == "+" || this[j].Style == "*");
					// Example "*1,-3" with 3 under 1: for department 1, the later - item on a
					// subordinate makes the result 7.
					if (opposite && IsSon(id, this[j].DeptID)) return style == "*" ? 7 : 6;
				}
				return style == "*" ? 2 : 5;
			}
			// A department with no item of its own gets 3 when the computed AllDepts contains it,
			// and 4 otherwise.
			return Array.IndexOf(AllDepts, id) >= 0 ? 3 : 4;
		}

		/// <summary>加入一项：已有同一单位时替换它，否则放在它的第一个下级之前（上级先于下级）。</summary>
		public void AddDept(DeptSelectItem item)
		{
			int pos = -1;
			for (int i = 0; i < Count; i++)
			{
				if (this[i].DeptID == item.DeptID)
				{
					List[i] = item;
					return;
				}
				// pos records the first existing item whose department IsSon places under the new
				// one; the new item is inserted there.
				if (pos == -1 && IsSon(item.DeptID, this[i].DeptID)) pos = i;
			}
			if (pos == -1) List.Add(item); else List.Insert(pos, item);
		}

		public void RemoveDept(DeptSelectItem item)
		{
			for (int i = 0; i < Count; i++)
				if (this[i].DeptID == item.DeptID)
				{
					List.RemoveAt(i);
					return;
				}
		}

		/// <summary>去掉本单位及其下级的各项。</summary>
		public void RemoveSons(DeptSelectItem item)
		{
			// The loop runs backwards so that RemoveAt does not shift items that are still to be
			// checked.
			for (int i = Count - 1; i >= 0; i--)
				if (this[i].DeptID == item.DeptID || IsSon(item.DeptID, this[i].DeptID)) List.RemoveAt(i);
		}
	}
}
