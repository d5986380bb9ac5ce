/*
 * Exercises Form1's source tree by selecting and double-clicking nodes, as a user would, with each
 * test getting its own form and Dispose restoring the options file. The constructor gives every
 * stored source the same login, so expanding any source can connect.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace sqlbuilder.Tests
{
	// The source tree as a user opens it (double-clicks), and a source's Configure and Delete.
	public class SourcesTests : IDisposable
	{
		byte[] saved = File.ReadAllBytes(TestUtil.OptionsFile);
		Form1 f = TestUtil.Start();
		TreeView tree;

		public SourcesTests()
		{
			tree = TestUtil.Field<TreeView>(f, "treeView1");
			foreach (DataRow r in f.Passwords.Tables[0].Rows)
			{
				r[1] = "sqltest";
				r[2] = "sqltest";
			}
		}

		public void Dispose()
		{
			f.Close();
			File.WriteAllBytes(TestUtil.OptionsFile, saved);
		}

		/// <summary>
		/// Finds a child by its text, checks its image (1 source, 2 schema, 3 table in the calls
		/// below) and selects it, double-clicking all but tables to expand them; a child that is
		/// not found fails the test.
		/// </summary>
		TreeNode Open(TreeNode parent, string text, int image)
		{
			foreach (TreeNode n in parent.Nodes)
			{
				if (n.Text == text)
				{
					Assert.Equal(image, n.ImageIndex);
					tree.SelectedNode = n;
					// a table's double-click generates its script (GenerateTests)
					if (image != 3)
						TestUtil.DoubleClick(f);
					return n;
				}
			}
			throw new Exception(text + " not listed");
		}

		[Fact]
		public void DoubleClicksListSourcesSchemasAndTables()
		{
			// With the sources cleared, double-clicking the root must list them again.
			tree.Nodes[0].Nodes.Clear();
			tree.SelectedNode = tree.Nodes[0];
			TestUtil.DoubleClick(f);
			Open(Open(tree.Nodes[0], "mariadb_test", 1), "gen_orders", 3);
			TreeNode gen = Open(Open(tree.Nodes[0], "pg_test", 1), "gen", 2);
			Assert.Equal(2, gen.Nodes.Count);
			Open(gen, "customer", 3);
		}

		[Fact]
		public void NoTablesAsksForSystemTables()
		{
			string asked = null;
			TestUtil.Message(DialogResult.No, delegate (string s) { asked = s; });
			TreeNode empty = Open(tree.Nodes[0], "pg_empty", 1);
			Assert.Equal(f.langset.MsgNoTablesFound, asked);
			Assert.Empty(empty.Nodes);
			// Answering No leaves systbl off; a second double-click asks again, and Yes turns it
			// on.
			Assert.False(f.Opt.systbl);
			TestUtil.Message(DialogResult.Yes, delegate (string s) { asked = s; });
			TestUtil.DoubleClick(f);
			Assert.True(f.Opt.systbl);
		}

		[Fact]
		public void ConfigureAndDeleteRunToTheInstaller()
		{
			tree.SelectedNode = tree.Nodes[0].Nodes[0];
			string source = tree.SelectedNode.Text;
			string asked = null;
			// Yes is queued for the confirmation the delete asks for.
			TestUtil.Message(DialogResult.Yes, delegate (string s) { asked = s; });
			TestUtil.Field<ToolStripMenuItem>(f, "configureToolStripMenuItem").PerformClick();
			TestUtil.Field<ToolStripMenuItem>(f, "deleteToolStripMenuItem").PerformClick();
			Assert.Equal(f.langset.MsgAreYouSure + source + " ?", asked);
			// unixODBC's installer refuses both (the drivers have no setup library): the source stays
			Assert.Equal(source, tree.Nodes[0].Nodes[0].Text);
		}
	}
}
