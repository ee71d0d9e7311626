/*
 * Tests for IXRORA_TriStateCheckBoxesTreeView. Checking a node must carry the state down to its
 * children and update each ancestor's StateImageIndex to Checked, Mixed or Unchecked. A parent's
 * Checked must be true only when all its children are checked.
 */
using System.Windows.Forms;
using GarlaBex;
using Xunit;

namespace Tests.GarlaBex
{
    public class TriStateTreeTests
    {
        [Fact]
        public void CheckingNodes_SetsChildrenAndMixedParents()
        {
            using (var tree = new IXRORA_TriStateCheckBoxesTreeView())
            {
                TreeNode wurzel = tree.Nodes.Add("Pakete");
                TreeNode gruppe = wurzel.Nodes.Add("Tools");
                TreeNode a = gruppe.Nodes.Add("Tool_01");
                TreeNode b = gruppe.Nodes.Add("Tool_02");
                TreeNode c = wurzel.Nodes.Add("Treiber");

                // With only Tool_01 checked, both the group and the root are Mixed, and the group
                // itself stays unchecked.
                a.Checked = true;
                Assert.Equal(TriStateCheckBoxesTreeView.Mixed, gruppe.StateImageIndex);
                Assert.Equal(TriStateCheckBoxesTreeView.Mixed, wurzel.StateImageIndex);
                Assert.False(gruppe.Checked);

                // Both tools are checked, so the group becomes Checked, but the root stays Mixed
                // because Treiber is not checked.
                b.Checked = true;
                Assert.Equal(TriStateCheckBoxesTreeView.Checked, gruppe.StateImageIndex);
                Assert.True(gruppe.Checked);
                Assert.Equal(TriStateCheckBoxesTreeView.Mixed, wurzel.StateImageIndex);

                // Checking the root must cascade down to every descendant, including Treiber.
                wurzel.Checked = true;
                Assert.True(c.Checked);
                Assert.Equal(TriStateCheckBoxesTreeView.Checked, c.StateImageIndex);

                // Unchecking the group clears both tools, and the root turns Mixed because Treiber
                // is still checked.
                gruppe.Checked = false;
                Assert.False(a.Checked || b.Checked);
                Assert.Equal(TriStateCheckBoxesTreeView.Unchecked, a.StateImageIndex);
                Assert.Equal(TriStateCheckBoxesTreeView.Mixed, wurzel.StateImageIndex);

                // Clearing the last checked node leaves the root Unchecked.
                c.Checked = false;
                Assert.Equal(TriStateCheckBoxesTreeView.Unchecked, wurzel.StateImageIndex);
            }
        }

        [Fact]
        public void Vor_dem_Zeichnen_angehaktes_Kind_zaehlt_beim_Elternknoten()
        {
            using (var tree = new IXRORA_TriStateCheckBoxesTreeView())
            {
                TreeNode treiber = tree.Nodes.Add("Treiber");
                // Intel is checked before it is added to the tree; when NVIDIA is checked, the
                // parent must still count Intel and become Checked.
                treiber.Nodes.Add(new TreeNode("Intel") { Checked = true });
                TreeNode nvidia = treiber.Nodes.Add("NVIDIA");

                nvidia.Checked = true;
                Assert.Equal(TriStateCheckBoxesTreeView.Checked, treiber.StateImageIndex);
                Assert.True(treiber.Checked);
            }
        }
    }
}
