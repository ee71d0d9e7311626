/*
 * Windows Forms controls subclassed so they share one look: most set IXRORA.Fonts.Set.Main09 in
 * their constructors, and the rest paint with the IXRORA.Colors.Default steel-blue shades.
 * IXRORA_Progressbar2 and IXRORA_TV draw parts of themselves in OnPaint and OnDrawNode. MyColors2
 * is a colour table that IXRORA_MenuStrip2 and IXRORA_MenuStrip_Renderer2 both pass to a
 * ToolStripProfessionalRenderer.
 */
using System.Windows.Forms;
using System.Drawing;

namespace GarlaBex
{
    public class IXRORA_TreeView : TreeView
    {
        // Constructor
        public IXRORA_TreeView()
        {
            this.Font = IXRORA.Fonts.Set.Main09;             
            // Row height in pixels, set after the font so each node row is a fixed 20 pixels tall.
            ItemHeight = 20;
        }
    }

    public class IXRORA_ComboBox : ComboBox
    {
        // Constructor
        public IXRORA_ComboBox()
        {
            this.Font = IXRORA.Fonts.Set.Main09;
        }
    }

    public class IXRORA_ListBox : ListBox
    {
        // Constructor
        public IXRORA_ListBox()
        {            
            this.Font = IXRORA.Fonts.Set.Main09;
        }
    }

    public class IXRORA_RichTextBox : RichTextBox
    {
        // Constructor
        public IXRORA_RichTextBox()
        {
            this.Font = IXRORA.Fonts.Set.Main09;
        }
    }

    public class IXRORA_DateTimePicker : DateTimePicker
    {
        // Constructor
        public IXRORA_DateTimePicker()
        {
            this.Font = IXRORA.Fonts.Set.Main09;
        }
    }

    public class IXRORA_RadioButton : RadioButton
    {
        // Constructor
        public IXRORA_RadioButton()
        {
            this.Font = IXRORA.Fonts.Set.Main09;
        }
    }

    public class IXRORA_ProgressBar : ProgressBar
    {
        /// <summary>
        /// Adds nothing, so this control paints and behaves exactly as a plain ProgressBar.
        /// </summary>
        public IXRORA_ProgressBar()
        {
        }
    }

    public class IXRORA_Progressbar2 : ProgressBar
    {
        // Repaint progress bar for different color
        public IXRORA_Progressbar2()
        {            
            // Without UserPaint the native control paints itself and the OnPaint override below
            // never runs.
            SetStyle(ControlStyles.UserPaint, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle rect = ClientRectangle;
            // Scales the control width by Value/Maximum and leaves a 2-pixel inset on each side,
            // e.g. width 204 at 50 of 100 gives 98. A Maximum of zero divides by zero in floating
            // point and the int cast then yields an undefined width.
            rect.Width = (int)(rect.Width * (Value / (double)Maximum)) - 4;

            // The visual-style track is drawn over the whole client area first, so the fill lands
            // on top of it; with visual styles off only the fill is drawn.
            if (ProgressBarRenderer.IsSupported)
            {
                ProgressBarRenderer.DrawHorizontalBar(e.Graphics, ClientRectangle);
            }

            // Matches the 2-pixel inset at top and bottom; a client height of 24 gives a fill from
            // y=2 to y=22.
            rect.Height = rect.Height - 4;

            // Create brush and fill color
            Color color  = IXRORA.Colors.Default.bluesteel;
            Brush brush  = new SolidBrush(color);

            e.Graphics.FillRectangle(brush, 2, 2, rect.Width, rect.Height);
            brush.Dispose();
        }
    }

    public class IXRORA_TV : TreeView
    {
        // Constructor
        public IXRORA_TV()
        {
            // OwnerDrawText leaves lines, glyphs and icons to the tree and sends only the label to
            // OnDrawNode.
            DrawMode = TreeViewDrawMode.OwnerDrawText;
        }

        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            // Variables
            // A node without its own font inherits the tree's font; NodeFont is null in that case.
            Font fnt = e.Node.NodeFont ?? e.Node.TreeView.Font;
            Color fore = e.Node.ForeColor;
            Color back = IXRORA.Colors.Default.bluesteel_light;

            // A node with no colour of its own reports Color.Empty, so the tree's ForeColor is
            // used instead.
            if (fore == Color.Empty)
                fore = e.Node.TreeView.ForeColor;
            
            // A highlight is drawn only when the node is selected and the tree has focus; a
            // selected node in an unfocused tree is drawn like any other.
            if (e.Node == e.Node.TreeView.SelectedNode && e.Node.TreeView.Focused)
            {
                fore = SystemColors.HighlightText;

                // The band starts 3 pixels left of the label and is a fixed 200 pixels wide,
                // whatever the length of the text.
                Rectangle rect = new Rectangle((e.Node.Bounds.X - 3), e.Node.Bounds.Y, 200, e.Node.Bounds.Height);
                using (SolidBrush brush = new SolidBrush(IXRORA.Colors.Default.bluesteel_light))
                    e.Graphics.FillRectangle(brush, rect);

                TextRenderer.DrawText(e.Graphics, e.Node.Text, fnt, e.Bounds, fore, back, TextFormatFlags.GlyphOverhangPadding);                    
            }
            else
            {
                // With no back colour given, the text is drawn over whatever is already painted
                // behind the label.
                TextRenderer.DrawText(e.Graphics, e.Node.Text, fnt, e.Bounds, fore, TextFormatFlags.GlyphOverhangPadding); 
            }
        }

        /// <summary>
        /// The empty override does not call the base method, so this tree does not raise its
        /// NodeMouseClick event.
        /// </summary>
        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
        }        
    }

    // *** Client Menu ***

    public class IXRORA_MenuStrip_Renderer2 : ToolStripProfessionalRenderer
    {
        /// <summary>
        /// Does the same as the renderer IXRORA_MenuStrip2 builds: a professional renderer reading
        /// the MyColors2 table.
        /// </summary>
        public IXRORA_MenuStrip_Renderer2() : base(new MyColors2()) { }
    }

    public class IXRORA_MenuStrip2 : MenuStrip
    {
        public IXRORA_MenuStrip2()
        {
            RenderMode = ToolStripRenderMode.Professional;
            // The renderer reads MyColors2, so its overridden colours apply to this strip.
            Renderer = new ToolStripProfessionalRenderer(new MyColors2());
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }
    }

    /// <summary>
    /// Each gradient property here has begin, middle and end set to the same shade, so those
    /// gradients show as flat colour. Properties not overridden keep ProfessionalColorTable's
    /// defaults.
    /// </summary>
    public class MyColors2 : ProfessionalColorTable
    {
        public override Color MenuItemPressedGradientBegin
        {
            get
            {
                return IXRORA.Colors.Default.bluesteel_dark;
            }
        }

        public override Color MenuItemPressedGradientEnd
        {
            get
            {
                return IXRORA.Colors.Default.bluesteel_dark;
            }
        }

        public override Color MenuItemPressedGradientMiddle
        {
            get
            {
                return IXRORA.Colors.Default.bluesteel_dark;
            }
        }
        // Subitem - border
        public override Color ToolStripBorder
        {
            get
            {
                return IXRORA.Colors.Default.bluesteel;
            }
        }
        // Menu border
        public override Color MenuBorder
        {
            get
            {
                return IXRORA.Colors.Default.bluesteel;
            }
        }
        // State - border
        public override Color MenuItemBorder
        {
            get
            {
                return IXRORA.Colors.Default.bluesteel;
            }
        }
        // State - background
        public override Color MenuItemSelected
        {
            get
            {
                return IXRORA.Colors.Default.bluesteel_dark;
            }
        }
        // State - background
        public override Color MenuItemSelectedGradientBegin
        {
            get
            {
                return IXRORA.Colors.Default.bluesteel_dark;
            }
        }
        // State - background
        public override Color MenuItemSelectedGradientEnd
        {
            get
            {
                return IXRORA.Colors.Default.bluesteel_dark;
            }
        }
        // Subitem - background
        public override Color ToolStripGradientBegin
        {
            get
            {
                return IXRORA.Colors.Default.bluesteel_dark;
            }
        }
        /// <summary>
        /// Together with ToolStripGradientBegin and ToolStripGradientMiddle, this makes the tool
        /// strip background one solid dark shade.
        /// </summary>
        public override Color ToolStripGradientEnd
        {
            get
            {
                return IXRORA.Colors.Default.bluesteel_dark;
            }
        }
        public override Color ToolStripGradientMiddle
        {
            get
            {
                return IXRORA.Colors.Default.bluesteel_dark;
            }
        }
    }
}
