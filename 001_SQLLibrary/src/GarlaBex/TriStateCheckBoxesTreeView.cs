/*
 * Tree view that draws its own three-state checkboxes as state images and keeps parents and
 * children in step. The constructor builds one image per state in the order of the constants, so a
 * state value is also its image index. A click on the box or the Space key flips a node's Checked.
 * OnAfterCheck then pushes the value down to all descendants and recomputes each ancestor from its
 * children. StateImageIndex holds the visible state, while Checked is true only for the fully
 * checked one.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GarlaBex
{
    /// <summary>
    /// TreeView mit Kästchen in drei Zuständen (StateImageIndex = Unchecked, Checked, Mixed):
    /// ein Häkchen setzt oder löscht es bei allen Kindern, ein Elternknoten mit nur einem Teil
    /// angehakter Kinder zeigt den gemischten Zustand.
    /// </summary>
    public class TriStateCheckBoxesTreeView : TreeView
    {
        public const int Unchecked = 0;
        public const int Checked = 1;
        public const int Mixed = 2;

        /// <summary>
        /// Set while OnAfterCheck changes other nodes; their Checked changes raise OnAfterCheck
        /// again, and the flag keeps those nested calls from spreading further.
        /// </summary>
        private bool beimSetzen;

        public TriStateCheckBoxesTreeView()
        {
            StateImageList = new ImageList();
            Rectangle rect = new Rectangle(1, 1, 13, 13);
            foreach (int zustand in new int[] { Unchecked, Checked, Mixed })
            {
                Bitmap bild = new Bitmap(16, 16);
                using (Graphics g = Graphics.FromImage(bild))
                {
                    if (zustand == Mixed)
                        ControlPaint.DrawMixedCheckBox(g, rect, ButtonState.Checked);
                    else
                        ControlPaint.DrawCheckBox(g, rect, zustand == Checked ? ButtonState.Checked | ButtonState.Flat : ButtonState.Flat);
                }
                StateImageList.Images.Add(bild);
            }
            // Nur der Text wird selbst gezeichnet; so erhält jeder Knoten beim ersten Zeichnen sein Kästchen
            DrawMode = TreeViewDrawMode.OwnerDrawText;
        }

        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            // A negative index means the node has no state image yet; it gets one from its Checked
            // value.
            if (e.Node.StateImageIndex < 0)
                e.Node.StateImageIndex = e.Node.Checked ? Checked : Unchecked;
            e.DrawDefault = true;
            base.OnDrawNode(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            TreeViewHitTestInfo info = HitTest(e.Location);
            if (e.Button == MouseButtons.Left && info.Node != null && info.Location == TreeViewHitTestLocations.StateImage)
                Umschalten(info.Node);
            base.OnMouseDown(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space && SelectedNode != null)
                Umschalten(SelectedNode);
            base.OnKeyDown(e);
        }

        // Ein gemischter oder leerer Knoten wird angehakt, ein angehakter geleert
        private void Umschalten(TreeNode node)
        {
            node.Checked = node.StateImageIndex != Checked;
        }

        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            if (!beimSetzen)
            {
                beimSetzen = true;
                // The node itself is set too, which gives it its state image.
                KinderSetzen(e.Node, e.Node.Checked);
                // Ancestors are recomputed bottom up, so each parent sees the already updated
                // state of its child.
                for (TreeNode eltern = e.Node.Parent; eltern != null; eltern = eltern.Parent)
                    ElternSetzen(eltern);
                beimSetzen = false;
            }
            base.OnAfterCheck(e);
        }

        private void KinderSetzen(TreeNode node, bool angehakt)
        {
            node.Checked = angehakt;
            node.StateImageIndex = angehakt ? Checked : Unchecked;
            foreach (TreeNode kind in node.Nodes)
                KinderSetzen(kind, angehakt);
        }

        private void ElternSetzen(TreeNode eltern)
        {
            int angehakt = 0;
            bool gemischt = false;
            foreach (TreeNode kind in eltern.Nodes)
            {
                // ein noch nie gezeichneter Knoten hat kein Kästchen: dann zählt sein Checked
                if (kind.StateImageIndex == Checked || kind.StateImageIndex < 0 && kind.Checked) angehakt++;
                if (kind.StateImageIndex == Mixed) gemischt = true;
            }
            // Example: three children, two checked and none mixed gives 2 of 3, so Mixed; all
            // three gives Checked, none gives Unchecked. One mixed child makes the parent Mixed
            // whatever the count.
            int zustand = gemischt || (angehakt > 0 && angehakt < eltern.Nodes.Count) ? Mixed
                        : angehakt > 0 ? Checked : Unchecked;
            // A mixed parent is not Checked, so the next toggle checks it fully.
            eltern.Checked = zustand == Checked;
            eltern.StateImageIndex = zustand;
        }
    }
}
