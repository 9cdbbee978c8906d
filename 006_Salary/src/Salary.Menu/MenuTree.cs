/*
 * Loads the Menu table into a tree of MenuTreeNode and writes the whole tree back. Loading reads
 * all rows once, creates every node, then links each node to its parent. Saving deletes every row
 * inside a transaction, reinserts the tree layer by layer with sort_no taken from each node's
 * position, and then reloads the dictionary.
 */
using System;
using System.Collections;
using System.Data;
using Salary.Common.Context;

namespace Salary.Menu
{
	/// <summary>
	/// 菜单树：从表 Menu 读出（parent_id 为 0 的是顶层），Save 把整棵树按当前的层次和顺序写回。
	/// </summary>
	public class MenuTree : Fetch.Common.Tree
	{
		public MenuTree()
		{
			KeyField = "MenuId";
		}

		public void GrenerateTree()
		{
			Clear();
			SystemContext context = new SystemContext(null,true);
			try
			{
				IDbCommand cmd = context.GetCommand();
				// The ordering makes the second pass attach children in sort_no order.
				cmd.CommandText = "select menu_id,parent_id,title,hint,url,client_script,target,purview_id from Menu order by parent_id,sort_no,menu_id";
				DataSet ds = new DataSet();
				context.db.Fill(cmd,ds,"Menu");
				Hashtable nodes = new Hashtable();
				foreach(DataRow r in ds.Tables["Menu"].Rows)
				{
					MenuTreeNode node = new MenuTreeNode(null);
					node.MenuId = Convert.ToInt32(r["menu_id"]);
					node.Title = Convert.ToString(r["title"]);
					node.Hint = Convert.ToString(r["hint"]);
					node.Url = Convert.ToString(r["url"]);
					node.ClientScript = Convert.ToString(r["client_script"]);
					node.Target = Convert.ToString(r["target"]);
					if(r["purview_id"] != DBNull.Value)
					{
						// The single permission ID becomes a 248-bit array with only that bit set.
						// An ID outside 0 to 247 leaves every bit false.
						node.Purview = new BitArray(248,false);
						int p = Convert.ToInt32(r["purview_id"]);
						if(p >= 0 && p < 248) node.Purview[p] = true;
					}
					// Keyed by menu ID. A duplicate ID overwrites the earlier node.
					nodes[node.MenuId] = node;
				}
				foreach(DataRow r in ds.Tables["Menu"].Rows)
				{
					// parent_id 0, or any ID with no row, puts the node at the top level. Using
					// two passes means a parent exists no matter how the rows are ordered.
					MenuTreeNode parent = (MenuTreeNode)nodes[Convert.ToInt32(r["parent_id"])];
					MenuTreeNode node = (MenuTreeNode)nodes[Convert.ToInt32(r["menu_id"])];
					if(parent == null) AddNode(node); else parent.AddNode(node);
				}
			}
			finally
			{
				context.Close();
			}
		}

		/// <summary>写回表 Menu，新菜单项取得新的 MenuId；之后重新加载菜单字典</summary>
		public override void Save()
		{
			SystemContext context = new SystemContext(null,true);
			try
			{
				context.BeginTrans();
				// The maximum is read before the delete, so new IDs continue above the largest
				// existing one. coalesce gives 0 for an empty table.
				int max = Convert.ToInt32(context.ExecuteScalar("select coalesce(max(menu_id),0) from Menu"));
				context.ExecuteNonQuery("delete from Menu");
				SaveLayer(this,0,ref max,context);
				context.Commit();
			}
			catch
			{
				// Rolling back restores the deleted rows when an insert fails. The reload below is
				// then skipped.
				context.Rollback();
				throw;
			}
			finally
			{
				context.Close();
			}
			// Reloads from the database so the shared tree shows the saved IDs and order.
			MenuDictionary.Init();
		}

		private static void SaveLayer(Fetch.Common.Tree layer,int parentId,ref int max,Context context)
		{
			for(int i=0;i<layer.Count;i++)
			{
				MenuTreeNode node = (MenuTreeNode)layer[i];
				// MenuId 0 marks a new node. With max 40 the new nodes get 41, then 42. The ref
				// parameter carries the counter through the recursion.
				if(node.MenuId == 0) node.MenuId = ++max;
				int purview = -1;
				// Exactly one set bit is stored as purview_id. No bits, or more than one, store
				// null. For example bits 3 and 7 give null.
				for(int p=0;p<node.Purview.Length;p++)
				{
					if(!node.Purview[p]) continue;
					if(purview != -1) { purview = -1; break; }
					purview = p;
				}
				// sort_no is the node's zero-based position within its layer.
				context.ExecuteNonQuery("insert into Menu (menu_id,parent_id,sort_no,title,hint,url,client_script,target,purview_id) values ("
					+ node.MenuId + "," + parentId + "," + i + "," + context.db.DBString(node.Title) + "," + context.db.DBString(node.Hint) + ","
					+ context.db.DBString(node.Url) + "," + context.db.DBString(node.ClientScript) + "," + context.db.DBString(node.Target) + ","
					+ (purview == -1 ? "null" : purview.ToString()) + ")");
				// Children are saved right after their parent, under the parent's ID, even if that
				// ID was only just assigned.
				if(node.Branch != null) SaveLayer(node.Branch,node.MenuId,ref max,context);
			}
		}
	}
}
