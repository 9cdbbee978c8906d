/*
 * Checks two framework pieces without a running site: a key/parent tree built from a DataTable,
 * and a two-dimensional Matrix written to XML and read back. Tree builds a fresh five-row tree for
 * every call, so the removal in one test cannot change what another test finds.
 */
using System.Data;
using Fetch.Common;
using Xunit;

namespace Salary.Tests
{
    /// <summary>Rules of the page framework that the selection and grid pages rest on.</summary>
    public class FrameworkTests
    {
        /// <summary>
        /// The rows form the tree 0 → {1 → {2, 3}, 4}; RootKey -1 is the parent value of row 0
        /// alone, so row 0 is the single top node.
        /// </summary>
        static DbTree Tree()
        {
            var t = new DataTable();
            t.Columns.Add("etype_id", typeof(int)); t.Columns.Add("etype_parent", typeof(int)); t.Columns.Add("etype_name");
            t.Rows.Add(0, -1, "全部"); t.Rows.Add(1, 0, "在职"); t.Rows.Add(2, 1, "干部"); t.Rows.Add(3, 1, "工人"); t.Rows.Add(4, 0, "离休");
            var tree = new DbTree { Table = t, KeyField = "etype_id", ParentField = "etype_parent", RootKey = -1, SortField = "" };
            tree.GrenerateTree();
            return tree;
        }

        [Fact]
        public void TreeFindsNodesByKeyAndRemovingOneNodeLiftsItsSons()
        {
            var tree = Tree();
            DbTreeNode node = tree.HasChild("1");
            Assert.Equal("干部", tree.HasChild("2")["etype_name"]);
            Assert.Same(node, tree.HasChild("2").Parent);

            // Removing node 1 with false keeps its sons: they move up under node 0 and take node
            // 1's place ahead of node 4, so the branch reads 2, 3, 4 and node 3's parent becomes
            // the root.
            node.Container.RemoveNode(node, false);
            DbTreeNode root = tree.HasChild("0");
            Assert.Null(tree.HasChild("1"));
            Assert.Equal(new[] { "2", "3", "4" }, new[] { root.Branch[0].KEY().ToString(), root.Branch[1].KEY().ToString(), root.Branch[2].KEY().ToString() });
            Assert.Same(root, tree.HasChild("3").Parent);
        }

        [Fact]
        public void MatrixGoesToTheClientAndBackCellForCellAndRefusesAnotherSize()
        {
            // The round trip reports ColCount 3 and RowCount 2, so the constructor takes columns
            // then rows, while the indexer takes row then column, counting from 1.
            var m = new Matrix(3, 2);
            m[1, 1] = "a"; m[2, 3] = "z";
            var back = new Matrix(m.GetXmldoc());
            Assert.Equal(2, back.RowCount); Assert.Equal(3, back.ColCount);
            Assert.Equal("a", back[1, 1]); Assert.Equal("z", back[2, 3]); Assert.Equal("", back[1, 2]);
            // With true, Load refuses XML whose size differs from the matrix's own; with false, it
            // accepts the same 3-by-2 XML into a 2-by-2 matrix.
            Assert.False(new Matrix(2, 2).Load(m.GetXmldoc(), true));
            Assert.True(new Matrix(2, 2).Load(m.GetXmldoc(), false));
        }
    }
}
