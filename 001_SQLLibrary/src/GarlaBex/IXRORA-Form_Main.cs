/*
 * Borderless base window that draws its own title bar and handles moving, maximizing and corner
 * resizing itself. The constructor builds the title panel with its label and three buttons and
 * wires the mouse handlers. Dragging the title moves the window, while the form's own mouse
 * overrides resize it from the bottom-right grip. Both gestures share mausStart, and the flags
 * verschieben and groesseAendern decide which one a mouse move drives. Maximizing swaps Bounds
 * with the screen's working area and remembers normalBounds; while maximized, moving and resizing
 * are both blocked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GarlaBex.Resources;

namespace GarlaBex
{
    /// <summary>
    /// Rahmenloses Grundfenster aller IXRORA-Fenster mit eigener Titelleiste (panel_Title): Titel,
    /// Minimieren, Maximieren/Wiederherstellen und Schließen. Die Titelleiste verschiebt das
    /// Fenster; ist SizableEnable an, ändert der Griff rechts unten (BorderGrip) die Größe.
    /// </summary>
    public class IXRORA_Form_Main : Form
    {
        public IXRORA_Panel panel_Title;
        public IXRORA_Label10_WhiteBlue IXRORA_Label_Title;
        public IXRORA_Button button_Min;
        public IXRORA_Button button_Max;
        public IXRORA_Button button_Close;

        // Höhe der Titelleiste, Breite des Randes und Kantenlänge des Griffs
        public int BorderTop = 32;
        public int BorderView = 2;
        public int BorderGrip = 16;

        public bool ButtonMinVisable = true;
        public bool ButtonMaxVisable = true;
        public bool SizableEnable = true;

        private Point mausStart;       // Mausposition beim Drücken
        private Size groesseStart;     // Fenstergröße beim Drücken auf den Griff
        /// <summary>
        /// True from a left press on the title until its release; only while it is set does a mouse
        /// move on the title shift the window.
        /// </summary>
        private bool verschieben;
        private bool groesseAendern;
        private bool maximiert;
        private Rectangle normalBounds; // Lage vor dem Maximieren

        public IXRORA_Form_Main()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.BackColor = SystemColors.Window;
            this.SetStyle(ControlStyles.ResizeRedraw, true);

            panel_Title = new IXRORA_Panel();
            panel_Title.Name = "panel_Title";
            panel_Title.Dock = DockStyle.Top;
            // The height is read from BorderTop once, here; changing BorderTop later does not
            // resize the panel.
            panel_Title.Height = BorderTop;

            IXRORA_Label_Title = new IXRORA_Label10_WhiteBlue();
            IXRORA_Label_Title.Name = "IXRORA_Label_Title";
            IXRORA_Label_Title.Dock = DockStyle.Fill;
            IXRORA_Label_Title.TextAlign = ContentAlignment.MiddleLeft;
            IXRORA_Label_Title.Padding = new Padding(8, 0, 0, 0);

            button_Min = Titelknopf("button_Min", Resources_Image.Button_Min_16px);
            button_Max = Titelknopf("button_Max", Resources_Image.Button_Max_16px);
            button_Close = Titelknopf("button_Close", Resources_Image.Button_Close_16px);
            button_Min.Click += (s, e) => this.WindowState = FormWindowState.Minimized;
            button_Max.Click += (s, e) => Maximieren(!maximiert);
            button_Close.Click += (s, e) => this.Close();

            // Angedockt wird vom zuletzt hinzugefügten an: Schließen ganz rechts, der Titel füllt den Rest
            panel_Title.Controls.Add(IXRORA_Label_Title);
            panel_Title.Controls.Add(button_Min);
            panel_Title.Controls.Add(button_Max);
            panel_Title.Controls.Add(button_Close);

            // Both the panel and the label get the drag handlers, because the label fills the
            // panel and catches most presses on the title.
            panel_Title.MouseDown += Titel_MouseDown;
            panel_Title.MouseMove += Titel_MouseMove;
            panel_Title.MouseUp += (s, e) => verschieben = false;
            IXRORA_Label_Title.MouseDown += Titel_MouseDown;
            IXRORA_Label_Title.MouseMove += Titel_MouseMove;
            IXRORA_Label_Title.MouseUp += (s, e) => verschieben = false;

            this.Controls.Add(panel_Title);
        }

        private IXRORA_Button Titelknopf(string name, Image bild)
        {
            IXRORA_Button button = new IXRORA_Button();
            button.Name = name;
            button.Dock = DockStyle.Right;
            button.Width = 40;
            button.Image = bild;
            button.BackColor = IXRORA.Colors.Set.Main;
            button.FlatAppearance.MouseOverBackColor = IXRORA.Colors.Default.bluesteel_light;
            button.FlatAppearance.MouseDownBackColor = IXRORA.Colors.Default.bluesteel_dark;
            button.TabStop = false;
            return button;
        }

        public void Set_ButtonMin_Visable(bool visible)
        {
            ButtonMinVisable = visible;
            button_Min.Visible = visible;
            this.MinimizeBox = visible;
        }

        public void Set_ButtonMax_Visible(bool visible)
        {
            ButtonMaxVisable = visible;
            button_Max.Visible = visible;
            this.MaximizeBox = visible;
        }

        public void Set_SizableEnable(bool enable)
        {
            SizableEnable = enable;
            // Also ends a resize that is under way, so the next mouse move no longer changes the
            // size.
            if (!enable)
                groesseAendern = false;
        }

        /// <summary>Lage und Größe des nicht maximierten Fensters, auch während es maximiert ist.</summary>
        public Rectangle NormalBounds
        {
            // While maximized, Bounds holds the working area, so the rectangle saved before
            // maximizing is returned instead.
            get { return maximiert ? normalBounds : this.Bounds; }
        }

        /// <summary>
        /// Ohne Fensterrahmen maximiert das Fenster selbst: es füllt den Arbeitsbereich seines
        /// Bildschirms (die Taskleiste bleibt frei) und kehrt beim zweiten Klick an seine alte Lage zurück.
        /// </summary>
        private void Maximieren(bool maximieren)
        {
            if (maximieren)
            {
                normalBounds = this.Bounds;
                // Screen.FromControl picks the monitor holding the largest part of the window, so
                // with several monitors the window fills the one it is mostly on.
                this.Bounds = Screen.FromControl(this).WorkingArea;
            }
            else
                this.Bounds = normalBounds;
            maximiert = maximieren;
            button_Max.Image = maximiert ? Resources_Image.Button_Normal_16px : Resources_Image.Button_Max_16px;
        }

        private void Titel_MouseDown(object sender, MouseEventArgs e)
        {
            // No moving while maximized, so the window cannot be dragged off the working area it
            // fills.
            if (e.Button != MouseButtons.Left || maximiert)
                return;
            verschieben = true;
            mausStart = e.Location;
        }

        /// <summary>
        /// Example: pressed at (100, 10) in title coordinates, mouse now at (130, 12): the window
        /// moves by (30, 2), and the point under the mouse is (100, 10) again.
        /// </summary>
        private void Titel_MouseMove(object sender, MouseEventArgs e)
        {
            // Der Titel wandert mit dem Fenster, daher bleibt der gedrückte Punkt unter der Maus
            if (verschieben)
                this.Location = new Point(this.Left + e.X - mausStart.X, this.Top + e.Y - mausStart.Y);
        }

        /// <summary>
        /// Grip hit test in form coordinates: for an 800×600 window with BorderGrip 16, the grip is
        /// x ≥ 784 and y ≥ 584. False whenever resizing is off or the window is maximized.
        /// </summary>
        private bool ImGriff(Point p)
        {
            return SizableEnable && !maximiert
                && p.X >= this.Width - BorderGrip && p.Y >= this.Height - BorderGrip;
        }

        /// <summary>
        /// Only presses on the form itself reach this override, not those on child controls, so the
        /// grip works only where no child covers the corner.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && ImGriff(e.Location))
            {
                groesseAendern = true;
                mausStart = e.Location;
                // The size at the press is the base; each move adds the total mouse offset since
                // the press, not the step since the last move.
                groesseStart = this.Size;
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Example: start 800×600, pressed at (790, 590), mouse at (750, 620) gives 760×630;
            // Math.Max keeps each side from dropping below MinimumSize.
            if (groesseAendern)
                this.Size = new Size(Math.Max(this.MinimumSize.Width, groesseStart.Width + e.X - mausStart.X),
                                     Math.Max(this.MinimumSize.Height, groesseStart.Height + e.Y - mausStart.Y));
            else
                this.Cursor = ImGriff(e.Location) ? Cursors.SizeNWSE : Cursors.Default;
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            groesseAendern = false;
            base.OnMouseUp(e);
        }
    }
}
