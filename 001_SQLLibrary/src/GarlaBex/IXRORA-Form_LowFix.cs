/*
 * Defines form variants built on IXRORA_Form_Main that differ in three ways: whether the minimize
 * and maximize buttons and resizing are enabled, whether a coloured border is painted, and whether
 * a header panel with a logo is added. The Fix variants switch all three settings off in their
 * constructor, and the Low Sizable variant switches them on. The border variants fill left, right
 * and bottom strips in OnPaint using BorderTop, BorderView and Colors.Set.Main. The High variants
 * add a header panel holding a logo. The OnPaint overrides that draw a resize grip first push the
 * current settings back through the setters on every paint.
 */
using System.Windows.Forms;
using System.Drawing;
using static GarlaBex.IXRORA;
using GarlaBex.Resources;

namespace GarlaBex
{
    public class IXRORA_Form_LowFix : IXRORA_Form_Main
    {
        public IXRORA_Form_LowFix()
        {

            Set_ButtonMin_Visable(false);
            Set_ButtonMax_Visible(false);
            Set_SizableEnable(false);

        }


    }


    public class IXRORA_Form_LowSizable : IXRORA_Form_Main
    {
        public IXRORA_Form_LowSizable()
        {

            Set_ButtonMin_Visable(true);
            Set_ButtonMax_Visible(true);
            Set_SizableEnable(true);

        }

    }


    public class IXRORA_Form_LowFix_WithBorder : IXRORA_Form_LowFix
    {

        public IXRORA_Form_LowFix_WithBorder() : base()
        {


        }

        protected override void OnPaint(PaintEventArgs e)
        {

            #region /*Kresli okraj formuláře*/
            {
                Brush brush = new SolidBrush(Colors.Set.Main);
                // The left strip starts at BorderTop, so the area above it stays unpainted. Its
                // height of ClientSize.Height - BorderTop carries it down to the bottom edge.
                Rectangle rect = new Rectangle(0, BorderTop, BorderView, ClientSize.Height - BorderTop);
                e.Graphics.FillRectangle(brush, rect);


                // Subtracting BorderView from the client width places the right strip flush
                // against the right edge.
                rect = new Rectangle(ClientSize.Width - BorderView, BorderTop, BorderView, ClientSize.Height - BorderTop);
                e.Graphics.FillRectangle(brush, rect);

                // The bottom strip spans the full client width, so it overlaps the lower ends of
                // both side strips.
                rect = new Rectangle(0, ClientSize.Height - BorderView, ClientSize.Width, BorderView);
                e.Graphics.FillRectangle(brush, rect);
          
                 }
            #endregion

        }

       
    

    }

    public class IXRORA_Form_LowSizable_WithBorder : IXRORA_Form_LowSizable
    {

        public IXRORA_Form_LowSizable_WithBorder() : base()
        {


        }

        protected override void OnPaint(PaintEventArgs e)
        {



            #region /*Kreslí GRIP vpravo dole jestliže je vše povoleno*/

            // The current flag values are passed back through the setters each time the form
            // paints, so whatever the setters do with them is redone before the grip is drawn.
            Set_ButtonMin_Visable(ButtonMinVisable);
            Set_ButtonMax_Visible(ButtonMaxVisable);
            Set_SizableEnable(SizableEnable);

            {
                // The grip square is measured from the outer Width and Height rather than
                // ClientSize. For example, an 800x600 form with BorderGrip 16 gets a 16x16 square
                // at (784, 584).
                Rectangle rect = new Rectangle(this.Width - BorderGrip, this.Height - BorderGrip, BorderGrip, BorderGrip);

                if (SizableEnable == true)
                {

                    ControlPaint.DrawSizeGrip(e.Graphics, IXRORA.Colors.Set.Main, rect);

                }
                else
                {
                    // When resizing is off, the grip corner is filled with the system window
                    // colour instead of being left as it was.
                    e.Graphics.FillRectangle(new SolidBrush(System.Drawing.SystemColors.Window), rect);

                }
          
                 }
            #endregion

            #region /*Kresli okraj formuláře*/
            {
                Brush brush = new SolidBrush(Colors.Set.Main);
                Rectangle rect = new Rectangle(0, BorderTop, BorderView, ClientSize.Height - BorderTop);
                e.Graphics.FillRectangle(brush, rect);


                rect = new Rectangle(ClientSize.Width - BorderView, BorderTop, BorderView, ClientSize.Height - BorderTop);
                e.Graphics.FillRectangle(brush, rect);

                rect = new Rectangle(0, ClientSize.Height - BorderView, ClientSize.Width , BorderView);
                e.Graphics.FillRectangle(brush, rect);
           }
            #endregion
        }

    }



    public class IXRORA_Form_High : IXRORA_Form_Main
    {

        public IXRORA_Panel panel_IXRORA_Head;
        public PictureBox pictureBoxLogo;
        public IXRORA_Form_High()
        {


            panel_IXRORA_Head = new IXRORA_Panel();
            panel_IXRORA_Head.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            panel_IXRORA_Head.BackColor = Colors.Set.Main;
            // The header sits 32 pixels from the top. Its Top|Left|Right anchor keeps the initial
            // 800-pixel width stretching with the form.
            panel_IXRORA_Head.Location = new System.Drawing.Point(0, 32);
            panel_IXRORA_Head.Name = "panel_IXRORA_Head";
            panel_IXRORA_Head.Size = new System.Drawing.Size(800, 80);
            panel_IXRORA_Head.TabIndex = 3;
            // The right padding of 50 keeps the right-docked logo away from the form's right edge.
            panel_IXRORA_Head.Padding = new Padding(0, 10, 50, 10);
            this.Controls.Add(panel_IXRORA_Head);

            pictureBoxLogo = new System.Windows.Forms.PictureBox();
            pictureBoxLogo.Image = Resources_Image.LogoIXRORA_144x72;
            // The picture box takes the image's pixel size. Docked right, it keeps that width
            // while its height fills the panel's inner height (80 minus 20 of padding, i.e. 60).
            pictureBoxLogo.Width = pictureBoxLogo.Image.Width;
            pictureBoxLogo.Height = pictureBoxLogo.Image.Height;
            pictureBoxLogo.Name = "pictureBox_Logo";
            pictureBoxLogo.Dock = System.Windows.Forms.DockStyle.Right;

            panel_IXRORA_Head.Controls.Add(pictureBoxLogo);





        }


    }


    public class IXRORA_Form_HighFix : IXRORA_Form_High
    {
        public IXRORA_Form_HighFix()
        {

            Set_ButtonMin_Visable(false);
            Set_ButtonMax_Visible(false);
            Set_SizableEnable(false);

        }


    }

    public class IXRORA_Form_HighSizable : IXRORA_Form_High
    {
        public IXRORA_Form_HighSizable()
        {


        }

        protected override void OnPaint(PaintEventArgs e)
        {

            // Here the minimize and maximize buttons follow SizableEnable rather than their own
            // flags, unlike the Low sizable border form.
            Set_ButtonMin_Visable(SizableEnable);
            Set_ButtonMax_Visible(SizableEnable);
            Set_SizableEnable(SizableEnable);

            #region /*Kreslí GRIP vpravo dole jestliže je vše povoleno*/
            {
                Rectangle rect = new Rectangle(this.Width - BorderGrip, this.Height - BorderGrip, BorderGrip, BorderGrip);

                if (SizableEnable == true)
                {

                    ControlPaint.DrawSizeGrip(e.Graphics, IXRORA.Colors.Set.Main, rect);

                }
                else
                {
                    e.Graphics.FillRectangle(new SolidBrush(System.Drawing.SystemColors.Window), rect);

                }
            }
            #endregion

        }

    }



}
