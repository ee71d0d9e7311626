/*
 * Defines a shared palette and font set for Windows Forms, plus control subclasses that apply
 * them. Private static fields in IXRORA.Colors and IXRORA.Fonts start from fixed values in their
 * nested Default classes, and the nested Set classes expose those fields as read/write properties.
 * Each control subclass copies Set or Default values in its constructor, so a change made through
 * Set reaches only controls created afterward, except the Button1 classes, which reread their
 * background whenever Enabled changes. Derived label and button classes rely on the base
 * constructor running first to set font or size before their own bodies add colors. The menu
 * renderer takes its colors from Colors.Default through a ProfessionalColorTable.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace GarlaBex
{
    /// <summary>
    /// Container for the palette and font settings as nested static members. The private
    /// fontDefault family name declared here supplies the family for every Title font in
    /// Fonts.Default, while the Subtitle, Body, Button, Caption and Overline fonts name their
    /// family directly.
    /// </summary>
    public class IXRORA
    {
        //Fonts
        private static string fontDefault = "Microsoft Sans Serif";
        /// <summary>
        /// Holds the current palette as private static fields that start from Default values; Set
        /// can read and write them because nested classes reach the private members of the class
        /// that encloses them. The values are process-wide, so a change through Set is seen by
        /// every later reader in the application.
        /// </summary>
        public class Colors
        {
            /// <summary>
            /// Starting color for panels and menu strips; it is the same Default.bluesteel used for
            /// Button1 backgrounds, blue label parts and the borders drawn by MyColors, so by
            /// default all of these match.
            /// </summary>
            private static Color main = Default.bluesteel;

            /// <summary>
            /// Button1 group: background, text, and the background swapped in while disabled, read
            /// by IXRORA_Button1_Small and IXRORA_Button1_Great.
            /// </summary>
            private static Color button1_Back = Default.bluesteel;
            private static Color button1_Fore = Color.White;
            private static Color button1_Disable = Default.Grey.light;
            /// <summary>
            /// The Button2 group has no disabled color, and no handler recolors its buttons when
            /// Enabled changes.
            /// </summary>
            private static Color button2_Back = Color.LightGray;
            private static Color button2_Fore = Color.Black;

            /// <summary>
            /// Label colors are named by role, Back_* for background and Fore_* for text; each
            /// label subclass combines one of each, e.g. WhiteBlue means white text on the blue
            /// background.
            /// </summary>
            private static Color label_Back_Blue = Default.bluesteel;
            private static Color label_Back_White = Color.White;
            private static Color label_Fore_Black = Color.Black;
            private static Color label_Fore_White = Color.White;
            private static Color label_Fore_Blue = Default.bluesteel;

            /// <summary>
            /// Applied only to the LinkColor of IXRORA_LinkLabel.
            /// </summary>
            private static Color linkLabel_LinkColor = Default.bluesteel;

            /// <summary>
            /// Public access to the palette. Each property is a plain pass-through to one private
            /// field with no checks, so a value such as Color.Empty is stored as given. Controls
            /// copy the value in their constructors, so a new value here shows up only on controls
            /// built after the assignment, plus the Button1 background at its next Enabled change.
            /// </summary>
            public class Set
            {
                public static Color Main
                {
                    get { return Colors.main; }
                    set { Colors.main = value; }
                }

                public static Color Button1_Back
                {
                    get { return Colors.button1_Back; }
                    set { Colors.button1_Back = value; }
                }
                public static Color Button1_Fore
                {
                    get { return Colors.button1_Fore; }
                    set { Colors.button1_Fore = value; }
                }
                public static Color Button1_Disable
                {
                    get { return Colors.button1_Disable; }
                    set { Colors.button1_Disable = value; }
                }
                public static Color Button2_Back
                {
                    get { return Colors.button2_Back; }
                    set { Colors.button2_Back = value; }
                }
                public static Color Button2_Fore
                {
                    get { return Colors.button2_Fore; }
                    set { Colors.button2_Fore = value; }
                }

                public static Color Label_Back_Blue
                {
                    get { return Colors.label_Back_Blue; }
                    set { Colors.label_Back_Blue = value; }
                }
                public static Color Label_Back_White
                {
                    get { return Colors.label_Back_White; }
                    set { Colors.label_Back_White = value; }
                }
                public static Color Label_Fore_White
                {
                    get { return Colors.label_Fore_White; }
                    set { Colors.label_Fore_White = value; }
                }
                public static Color Label_Fore_Black
                {
                    get { return Colors.label_Fore_Black; }
                    set { Colors.label_Fore_Black = value; }
                }
                public static Color Label_Fore_Blue
                {
                    get { return Colors.label_Fore_Blue; }
                    set { Colors.label_Fore_Blue = value; }
                }

                public static Color LinkLabel_LinkColor
                {
                    get { return Colors.linkLabel_LinkColor; }
                    set { Colors.linkLabel_LinkColor = value; }
                }
            }
            /// <summary>
            /// Fixed reference palette. Its static initializers run once, at the latest when
            /// Colors' own static fields read from it. The fields are public and not readonly, so
            /// they can be reassigned, but the fields in Colors will already hold the earlier
            /// values and keep them.
            /// </summary>
            public static class Default
            {
                public static Color bluesteel_xxdark = ColorTranslator.FromHtml("#182F3E");
                public static Color bluesteel_xdark = ColorTranslator.FromHtml("#184966");
                public static Color bluesteel_dark = ColorTranslator.FromHtml("#326482");
                /// <summary>
                /// ColorTranslator.FromHtml reads "#RRGGBB" as three hex bytes with full alpha, so
                /// "#497B99" gives R=73, G=123, B=153; the _light and _dark fields step this shade
                /// up and down.
                /// </summary>
                public static Color bluesteel = ColorTranslator.FromHtml("#497B99");
                public static Color bluesteel_light = ColorTranslator.FromHtml("#6B9CBA");
                public static Color bluesteel_xlight = ColorTranslator.FromHtml("#98BFD7");
                public static Color bluesteel_xxlight = ColorTranslator.FromHtml("#CEDFE9");
                
                /// <summary>
                /// Neutral scale; Grey.light is the starting Button1 disabled color and Grey.dark
                /// is the disabled background of IXRORA_Button_disabled_grey.
                /// </summary>
                public class Grey
                {
                    public static Color xxdark = ColorTranslator.FromHtml("#484848");
                    public static Color xdark = ColorTranslator.FromHtml("#757575");
                    public static Color dark = ColorTranslator.FromHtml("#BDBDBA");
                    public static Color normal = ColorTranslator.FromHtml("#E5E5E3");
                    public static Color light = ColorTranslator.FromHtml("#F1F1EF");
                    public static Color xlight = ColorTranslator.FromHtml("#F9F9F5");
                    public static Color xxlight = ColorTranslator.FromHtml("#FBFBFA");
                }
            }
        }
        /// <summary>
        /// Same layout as Colors: private static Font fields start from shared Default instances
        /// and Set exposes them. The fields hold references, so several roles can point at one Font
        /// object; main09, label09 and tabControl_Disable all start as Default.Title_09, yet
        /// assigning one of them through Set leaves the others on the original.
        /// </summary>
        public class Fonts
        {
            /// <summary>
            /// Font for text boxes, group boxes, check boxes and IXRORA_TriStateCheckBoxesTreeView;
            /// kept apart from label09 so inputs and labels can be restyled separately.
            /// </summary>
            private static Font main09 = Default.Title_09;

            /// <summary>
            /// button1 is used by the Small buttons (9.75pt bold Roboto by default) and button2 by
            /// the Great buttons (12pt bold Roboto).
            /// </summary>
            private static Font button1 = Default.Button;
            private static Font button2 = Default.Button_12_Bold;

            private static Font label09 = Default.Title_09;
            private static Font label09_Bold = Default.Title_09_Bold;
            private static Font label09_Underline = Default.Title_09_Underline;
            private static Font label09_BoldUnderline = Default.Title_09_Bold_Underline;
            private static Font label10 = Default.Title_10;
            private static Font label10_Bold = Default.Title_10_Bold;
            private static Font label10_Undeline = Default.Title_10_Underline;
            private static Font label10_BoldUnderline = Default.Title_10_Bold_Underline;
            private static Font label12 = Default.Title_12;
            private static Font label12_Bold = Default.Title_12_Bold;

            /// <summary>
            /// Start as underlined 9pt and regular 9pt, both shared with label fields above.
            /// </summary>
            private static Font tabControl_Enabel = Default.Title_09_Underline;
            private static Font tabControl_Disable = Default.Title_09;

            /// <summary>
            /// Pass-through properties like Colors.Set. Constructors copy the reference they get
            /// here, so every control built under one setting shares a single Font object, and
            /// replacing a setting does not restyle controls already created.
            /// </summary>
            public class Set
            {
                public static Font Main09
                {
                    get { return Fonts.main09; }
                    set { Fonts.main09 = value; }
                }

                public static Font Button1
                {
                    get { return Fonts.button1; }
                    set { Fonts.button1 = value; }
                }
                public static Font Button2
                {
                    get { return Fonts.button2; }
                    set { Fonts.button2 = value; }
                }

                public static Font Label09
                {
                    get { return Fonts.label09; }
                    set { Fonts.label09 = value; }
                }
                public static Font Label09_Bold
                {
                    get { return Fonts.label09_Bold; }
                    set { Fonts.label09_Bold = value; }
                }
                public static Font Label09_Underline
                {
                    get { return Fonts.label09_Underline; }
                    set { Fonts.label09_Underline = value; }
                }
                public static Font Label09_BoldUnderline
                {
                    get { return Fonts.label09_BoldUnderline; }
                    set { Fonts.label09_BoldUnderline = value; }
                }
                public static Font Label10
                {
                    get { return Fonts.label10; }
                    set { Fonts.label10 = value; }
                }
                public static Font Label10_Bold
                {
                    get { return Fonts.label10_Bold; }
                    set { Fonts.label10_Bold = value; }
                }
                public static Font Label10_Undeline
                {
                    get { return Fonts.label10_Undeline; }
                    set { Fonts.label10_Undeline = value; }
                }
                public static Font Label10_BoldUnderline
                {
                    get { return Fonts.label10_BoldUnderline; }
                    set { Fonts.label10_BoldUnderline = value; }
                }
                public static Font Label12
                {
                    get { return Fonts.label12; }
                    set { Fonts.label12 = value; }
                }
                public static Font Label12_Bold
                {
                    get { return Fonts.label12_Bold; }
                    set { Fonts.label12_Bold = value; }
                }

                public static Font TabControl_Enabel
                {
                    get { return Fonts.tabControl_Enabel; }
                    set { Fonts.tabControl_Enabel = value; }
                }
                public static Font TabControl_Disable
                {
                    get { return Fonts.tabControl_Disable; }
                    set { Fonts.tabControl_Disable = value; }
                }



            }
            /// <summary>
            /// Builds every Font eagerly when the class is first used. Each one takes
            /// GraphicsUnit.Point, so sizes are in points and become pixels according to the
            /// display DPI, and passes GDI character set 0.
            /// </summary>
            public class Default
            {
                /// <summary>
                /// Title1 to Title6 are all 9.75pt; only Title1 is bold, the rest are regular.
                /// </summary>
                public static Font Title1 = new Font(IXRORA.fontDefault, 9.75f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                public static Font Title2 = new Font(IXRORA.fontDefault, 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                public static Font Title3 = new Font(IXRORA.fontDefault, 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                public static Font Title4 = new Font(IXRORA.fontDefault, 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                public static Font Title5 = new Font(IXRORA.fontDefault, 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                public static Font Title6 = new Font(IXRORA.fontDefault, 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

                /// <summary>
                /// Each Title_&lt;size&gt; comes in four styles: regular, underline, bold, and bold
                /// with underline.
                /// </summary>
                public static Font Title_09 = new Font(IXRORA.fontDefault, 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
                public static Font Title_09_Underline = new Font(IXRORA.fontDefault, 9f, FontStyle.Underline, GraphicsUnit.Point, (byte)0);
                public static Font Title_09_Bold = new Font(IXRORA.fontDefault, 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
                /// <summary>
                /// FontStyle is a flags enum, so Bold | Underline asks for both styles at once.
                /// </summary>
                public static Font Title_09_Bold_Underline = new Font(IXRORA.fontDefault, 9f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, (byte)0);

                public static Font Title_10 = new Font(IXRORA.fontDefault, 10f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
                public static Font Title_10_Underline = new Font(IXRORA.fontDefault, 10f, FontStyle.Underline, GraphicsUnit.Point, (byte)0);
                public static Font Title_10_Bold = new Font(IXRORA.fontDefault, 10f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
                public static Font Title_10_Bold_Underline = new Font(IXRORA.fontDefault, 10f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, (byte)0);

                public static Font Title_12 = new Font(IXRORA.fontDefault, 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
                public static Font Title_12_Underline = new Font(IXRORA.fontDefault, 12f, FontStyle.Underline, GraphicsUnit.Point, (byte)0);
                public static Font Title_12_Bold = new Font(IXRORA.fontDefault, 12f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
                public static Font Title_12_Bold_Underline = new Font(IXRORA.fontDefault, 12f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, (byte)0);

                /// <summary>
                /// The Roboto fonts share the 9.75pt base; Caption is the only smaller one at 8pt
                /// and Button_12_Bold the only larger at 12pt.
                /// </summary>
                public static Font Subtitle1 = new Font("Roboto", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                public static Font Subtitle2 = new Font("Roboto", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

                public static Font Body1 = new Font("Roboto", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                public static Font Body2 = new Font("Roboto", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

                public static Font Button = new Font("Roboto", 9.75f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                public static Font Button_12_Bold = new Font("Roboto", 12f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                
                public static Font Caption = new Font("Roboto", 8f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                public static Font Overline = new Font("Roboto", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            }
        }
    }
    // Fonts
    public class IXRORA_Label9 : Label
    {
        /// <summary>
        /// Base 9pt label. The font is assigned in the constructor, so derived color variants
        /// already have it before their own constructor bodies run.
        /// </summary>
        public IXRORA_Label9() => Font = IXRORA.Fonts.Set.Label09;
    }
    public class IXRORA_Label09_Bold : Label
    {
        /// <summary>
        /// Bold 9pt base for IXRORA_Label09_Bold_BlueWhite.
        /// </summary>
        public IXRORA_Label09_Bold() => Font = IXRORA.Fonts.Set.Label09_Bold;
    }
    public class IXRORA_Label09_Underline : Label
    {
        /// <summary>
        /// Underlined 9pt base; like the other label bases it sets no colors.
        /// </summary>
        public IXRORA_Label09_Underline() => Font = IXRORA.Fonts.Set.Label09_Underline;
    }
    public class IXRORA_Label09_BoldUnderline : Label
    {
        /// <summary>
        /// Bold plus underline 9pt base.
        /// </summary>
        public IXRORA_Label09_BoldUnderline() => Font = IXRORA.Fonts.Set.Label09_BoldUnderline;
    }
    /////////////////////////

    // Colors of IXRORA_Label9
    public class IXRORA_Label9_BlackWhite : IXRORA_Label9
    {
        /// <summary>
        /// Uses SystemColors rather than Set, so this variant follows the Windows color scheme and
        /// ignores palette changes.
        /// </summary>
        public IXRORA_Label9_BlackWhite()
        {
            this.ForeColor = SystemColors.ControlText;
            this.BackColor = SystemColors.Window;
        }
    }
    /// <summary>
    /// White text on the blue label background, both read from Set when the label is created.
    /// </summary>
    public class IXRORA_Label9_WhiteBlue : IXRORA_Label9
    {
        public IXRORA_Label9_WhiteBlue()
        {
            this.ForeColor = IXRORA.Colors.Set.Label_Fore_White;
            this.BackColor = IXRORA.Colors.Set.Label_Back_Blue;
        }
    }
    /// <summary>
    /// Blue text on white; this pair is repeated by every BlueWhite variant below, each on a
    /// different font base.
    /// </summary>
    public class IXRORA_Label9_BlueWhite : IXRORA_Label9
    {
        public IXRORA_Label9_BlueWhite()
        {
            this.BackColor = IXRORA.Colors.Set.Label_Back_White;
            this.ForeColor = IXRORA.Colors.Set.Label_Fore_Blue;
        }
    }
    /// <summary>
    /// Gets the bold 9pt font from its base constructor, then adds Set's blue-on-white pair.
    /// </summary>
    public class IXRORA_Label09_Bold_BlueWhite : IXRORA_Label09_Bold
    {
        public IXRORA_Label09_Bold_BlueWhite()
        {
            this.BackColor = IXRORA.Colors.Set.Label_Back_White;
            this.ForeColor = IXRORA.Colors.Set.Label_Fore_Blue;
        }
    }
    public class IXRORA_Label09_Underline_BlueWhite : IXRORA_Label09_Underline
    {
        public IXRORA_Label09_Underline_BlueWhite()
        {
            this.BackColor = IXRORA.Colors.Set.Label_Back_White;
            this.ForeColor = IXRORA.Colors.Set.Label_Fore_Blue;
        }
    }
    public class IXRORA_Label09_BoldUnderline_BlueWhite : IXRORA_Label09_BoldUnderline
    {
        public IXRORA_Label09_BoldUnderline_BlueWhite()
        {
            this.BackColor = IXRORA.Colors.Set.Label_Back_White;
            this.ForeColor = IXRORA.Colors.Set.Label_Fore_Blue;
        }
    }

    /////////////////////////
    public class IXRORA_Label10 : Label
    {
        /// <summary>
        /// Same pattern as IXRORA_Label9, one size up at 10pt by default.
        /// </summary>
        public IXRORA_Label10() => Font = IXRORA.Fonts.Set.Label10;
    }
    public class IXRORA_Label10_Bold : Label
    {
        public IXRORA_Label10_Bold() => Font = IXRORA.Fonts.Set.Label10_Bold;
    }
    public class IXRORA_Label10_Underline : Label
    {
        /// <summary>
        /// Reads Set.Label10_Undeline, which starts as Default.Title_10_Underline.
        /// </summary>
        public IXRORA_Label10_Underline() => Font = IXRORA.Fonts.Set.Label10_Undeline;
    }
    public class IXRORA_Label10_BoldUnderline : Label
    {
        public IXRORA_Label10_BoldUnderline() => Font = IXRORA.Fonts.Set.Label10_BoldUnderline;
    }
    // Colors of IXRORA_Label10
    public class IXRORA_Label10_WhiteBlue : IXRORA_Label10
    {
        /// <summary>
        /// Same white-on-blue pair as IXRORA_Label9_WhiteBlue; assigning background before text
        /// makes no difference since the two properties are independent.
        /// </summary>
        public IXRORA_Label10_WhiteBlue()
        {
            this.BackColor = IXRORA.Colors.Set.Label_Back_Blue;
            this.ForeColor = IXRORA.Colors.Set.Label_Fore_White;
        }
    }
    public class IXRORA_Label10_BlueWhite : IXRORA_Label10
    {
        public IXRORA_Label10_BlueWhite()
        {
            this.BackColor = IXRORA.Colors.Set.Label_Back_White;
            this.ForeColor = IXRORA.Colors.Set.Label_Fore_Blue;
        }
    }
    public class IXRORA_Label10_BlackWhite : IXRORA_Label10
    {
        public IXRORA_Label10_BlackWhite()
        {
            // Unlike IXRORA_Label9_BlackWhite, this label takes its colors from Set, so it
            // changes with the palette rather than with the Windows theme.
            this.BackColor = IXRORA.Colors.Set.Label_Back_White;
            this.ForeColor = IXRORA.Colors.Set.Label_Fore_Black;
        }
    }
    public class IXRORA_Label10_Bold_BlueWhite : IXRORA_Label10_Bold
    {
        public IXRORA_Label10_Bold_BlueWhite()
        {
            this.BackColor = IXRORA.Colors.Set.Label_Back_White;
            this.ForeColor = IXRORA.Colors.Set.Label_Fore_Blue;
        }
    }
    public class IXRORA_Label10_Underline_BlueWhite : IXRORA_Label10_Underline
    {
        public IXRORA_Label10_Underline_BlueWhite()
        {
            this.BackColor = IXRORA.Colors.Set.Label_Back_White;
            this.ForeColor = IXRORA.Colors.Set.Label_Fore_Blue;
        }
    }
    public class IXRORA_Label10_BoldUnderline_BlueWhite : IXRORA_Label10_BoldUnderline
    {
        public IXRORA_Label10_BoldUnderline_BlueWhite()
        {
            this.BackColor = IXRORA.Colors.Set.Label_Back_White;
            this.ForeColor = IXRORA.Colors.Set.Label_Fore_Blue;
        }
    }

    /////////////////////////
    public class IXRORA_Label12 : Label
    {
        /// <summary>
        /// Regular 12pt label; one color variant derives from it.
        /// </summary>
        public IXRORA_Label12() => Font = IXRORA.Fonts.Set.Label12;
    }
    // Colors of IXRORA_Label12
    public class IXRORA_Label12_Bold_BlueWhite : IXRORA_Label12
    {
        /// <summary>
        /// The base constructor sets Label12 first and this body replaces it with Label12_Bold, so
        /// changing Set.Label12 has no effect on this class.
        /// </summary>
        public IXRORA_Label12_Bold_BlueWhite()
        {
            this.Font = IXRORA.Fonts.Set.Label12_Bold;
            this.BackColor = IXRORA.Colors.Set.Label_Back_White;
            this.ForeColor = IXRORA.Colors.Set.Label_Fore_Blue;
        }
    }
    /////////////////////////

    // LinkLabels
    public class IXRORA_LinkLabel : LinkLabel
    {
        /// <summary>
        /// Uses label09 so links match 9pt labels. LinkColor colors only the normal link state;
        /// ActiveLinkColor and VisitedLinkColor keep their LinkLabel defaults.
        /// </summary>
        public IXRORA_LinkLabel()
        {
            Font = IXRORA.Fonts.Set.Label09;
            LinkColor = IXRORA.Colors.Set.LinkLabel_LinkColor;
        }
    }
    /////////////////////////

    // Panel
    public class IXRORA_Panel : Panel
    {
        /// <summary>
        /// Set.Main is read once, at construction time. The same color also backs
        /// IXRORA_MenuStrip.
        /// </summary>
        public IXRORA_Panel() => BackColor = IXRORA.Colors.Set.Main;
    }


    // Buttons
    public class IXRORA_Button : Button
    {
        /// <summary>
        /// FlatAppearance settings take effect only with FlatStyle.Flat, so these two belong
        /// together; border size 0 drops the outline and leaves the background color to mark the
        /// button. No colors, size or font are set here; subclasses supply them.
        /// </summary>
        public IXRORA_Button()
        {
            FlatAppearance.BorderSize = 0;
            FlatStyle = FlatStyle.Flat;
            TextAlign = ContentAlignment.MiddleCenter;
        }
    }
    public class IXRORA_Button_disabled_grey : IXRORA_Button
    {
        public IXRORA_Button_disabled_grey()
        {
            // These are fixed Default colors, so changes made through IXRORA.Colors.Set do not
            // reach this button.
            this.BackColor = IXRORA.Colors.Default.bluesteel;
            this.Font = IXRORA.Fonts.Default.Button;
            // ButtonHighlight is a system color, so the text follows the Windows scheme rather
            // than the palette.
            this.ForeColor = SystemColors.ButtonHighlight;
            // Fixed 80x25, narrower than the Small buttons' 90x25.
            this.Size = new Size(80, 25);
            // While pressed the background darkens from bluesteel to bluesteel_dark.
            this.FlatAppearance.MouseDownBackColor = IXRORA.Colors.Default.bluesteel_dark;
        }
        protected override void OnEnabledChanged(EventArgs e)
        {
            // Recolors before calling base, so EnabledChanged handlers raised by the base call
            // already see the new background. Setting Enabled to false swaps bluesteel for
            // Grey.dark; setting it back restores bluesteel, not any other BackColor assigned in
            // between.
            if (!this.Enabled)

                this.BackColor = IXRORA.Colors.Default.Grey.dark;
            else
                this.BackColor = IXRORA.Colors.Default.bluesteel;
            base.OnEnabledChanged(e);
        }
    }
    public class IXRORA_Button_Small : IXRORA_Button
    {
        public IXRORA_Button_Small()
        {
            // Size and font only; colors come from the Button1 and Button2 subclasses.
            this.Size = new Size(90, 25);
            this.Font = IXRORA.Fonts.Set.Button1;
        }
    }
    public class IXRORA_Button_Great : IXRORA_Button
    {
        public IXRORA_Button_Great()
        {
            // 110x30, a step up from Small's 90x25, with the 12pt button2 font.
            this.Size = new Size(110, 30);
            this.Font = IXRORA.Fonts.Set.Button2;
        }
    }
    public class IXRORA_Button1_Small : IXRORA_Button_Small
    {
        public IXRORA_Button1_Small()
        {
            // Colors come from Set at construction; the background is reread later on each Enabled
            // change.
            this.BackColor = IXRORA.Colors.Set.Button1_Back;
            this.ForeColor = IXRORA.Colors.Set.Button1_Fore;
            // The pressed color equals the normal background, so clicking shows no color change.
            this.FlatAppearance.MouseDownBackColor = IXRORA.Colors.Set.Button1_Back;
        }
        protected override void OnEnabledChanged(EventArgs e)
        {
            // Reads Set at every toggle rather than at construction, so a palette change is picked
            // up the next time Enabled changes. With the starting palette, Enabled=false gives
            // Grey.light and Enabled=true gives bluesteel again.
            if (this.Enabled)
                this.BackColor = IXRORA.Colors.Set.Button1_Back;
            else
                this.BackColor = IXRORA.Colors.Set.Button1_Disable;
            base.OnEnabledChanged(e);
        }
    }
    public class IXRORA_Button1_Great : IXRORA_Button_Great
    {
        public IXRORA_Button1_Great()
        {
            // Same colors and pressed behavior as IXRORA_Button1_Small, on the larger Great base.
            this.BackColor = IXRORA.Colors.Set.Button1_Back;
            this.ForeColor = IXRORA.Colors.Set.Button1_Fore;
            this.FlatAppearance.MouseDownBackColor = IXRORA.Colors.Set.Button1_Back;
        }
        /// <summary>
        /// This follows the same rule as IXRORA_Button1_Small: colors are read from Set at toggle
        /// time and assigned before the base call.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            if (this.Enabled)
                this.BackColor = IXRORA.Colors.Set.Button1_Back;
            else
                this.BackColor = IXRORA.Colors.Set.Button1_Disable;
            base.OnEnabledChanged(e);
        }
    }
    public class IXRORA_Button2_Small : IXRORA_Button_Small
    {
        public IXRORA_Button2_Small()
        {
            // Sets only background and text; MouseDownBackColor keeps the FlatAppearance default
            // and Enabled changes do not recolor the button.
            this.BackColor = IXRORA.Colors.Set.Button2_Back;
            this.ForeColor = IXRORA.Colors.Set.Button2_Fore;
        }
    }
    // Buttons Colors
    public class IXRORA_Button2_Great : IXRORA_Button_Great
    {
        public IXRORA_Button2_Great()
        {
            // Same colors as IXRORA_Button2_Small at the Great size and font.
            this.BackColor = IXRORA.Colors.Set.Button2_Back;
            this.ForeColor = IXRORA.Colors.Set.Button2_Fore;
        }
    }
    /////////////////////////

    // MenuStrip
    public class IXRORA_MenuStrip : MenuStrip
    {
        /// <summary>
        /// Copies of the colors chosen in the constructor. Color is a value type, so later changes
        /// to BackColor or ForeColor do not flow into these fields, and writing them through the
        /// properties does not recolor the strip.
        /// </summary>
        private Color saveBackColor;
        private Color saveForeColor;
        public Color SaveBackColor { get => saveBackColor; set => saveBackColor = value; }
        public Color SaveForeColor { get => saveForeColor; set => saveForeColor = value; }

         /// <summary>
         /// Background from Set.Main at creation, matching IXRORA_Panel, with text in
         /// SystemColors.Window. No renderer is set here; IXRORA_MenuStrip_Renderer takes effect
         /// only when assigned to a strip's Renderer.
         /// </summary>
         public IXRORA_MenuStrip() {
            this.BackColor = IXRORA.Colors.Set.Main;
            this.ForeColor = SystemColors.Window;
            this.saveBackColor = this.BackColor;
            this.saveForeColor = this.ForeColor;
        }
    }
    public class IXRORA_MenuStrip_Renderer : ToolStripProfessionalRenderer
    {
        /// <summary>
        /// ToolStripProfessionalRenderer draws backgrounds, selection and borders from the color
        /// table passed to its constructor, so every custom color it uses comes from MyColors; each
        /// renderer gets its own table instance.
        /// </summary>
        public IXRORA_MenuStrip_Renderer() : base(new MyColors()) { }
    }
    /// <summary>
    /// Each override returns a fixed Default color, so these colors do not follow
    /// IXRORA.Colors.Set. Where Begin, Middle and End return the same color, the gradient draws as
    /// one flat fill.
    /// </summary>
    public class MyColors : ProfessionalColorTable
    {
        /// <summary>
        /// Pressed menu item: all three gradient stops are bluesteel_dark.
        /// </summary>
        public override Color MenuItemPressedGradientMiddle
        {
            get
            {
                return IXRORA.Colors.Default.bluesteel_dark;
            }
        }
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
        /// <summary>
        /// Borders use bluesteel, the color Set.Main starts with, so with the starting palette they
        /// blend into the strip background.
        /// </summary>
        public override Color ToolStripBorder
        {
            get
            {
                return IXRORA.Colors.Default.bluesteel;
            }
        }
        public override Color MenuBorder
        {
            get
            {
                return IXRORA.Colors.Default.bluesteel;
            }
        }
        public override Color MenuItemBorder
        {
            get
            {
                return IXRORA.Colors.Default.bluesteel;
            }
        }
        
        /// <summary>
        /// Hover highlight uses bluesteel_dark, the same as the pressed state, so hovering and
        /// pressing look alike.
        /// </summary>
        public override Color MenuItemSelected
        {
            get
            {
                return IXRORA.Colors.Default.bluesteel_dark;
            }
        }
        public override Color MenuItemSelectedGradientBegin
        {
            get
            {
                return IXRORA.Colors.Default.bluesteel_dark;
            }
        }
        public override Color MenuItemSelectedGradientEnd
        {
            get
            {
                return IXRORA.Colors.Default.bluesteel_dark;
            }
        }

        /// <summary>
        /// Tool strip background gradient, flat bluesteel_dark at all three stops.
        /// </summary>
        public override Color ToolStripGradientBegin
        {
            get
            {
                return IXRORA.Colors.Default.bluesteel_dark;
            }
        }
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
    /////////////////////////

    // TextBoxes
    public class IXRORA_TextBox : TextBox
    {
        /// <summary>
        /// Uses Main09, not Label09, so text boxes follow the Main09 setting.
        /// </summary>
        public IXRORA_TextBox() => Font = IXRORA.Fonts.Set.Main09;
    }
    /////////////////////////

    // GroupBoxes
    public class IXRORA_GroupBox : GroupBox
    {
        /// <summary>
        /// Children that set no font of their own inherit this one, as Windows Forms controls take
        /// their parent's Font by default.
        /// </summary>
        public IXRORA_GroupBox() => Font = IXRORA.Fonts.Set.Main09;
    }
    /////////////////////////

    // TriStateCheckBoxes
    public class IXRORA_TriStateCheckBoxesTreeView : TriStateCheckBoxesTreeView
    {
        /// <summary>
        /// Applies the Main09 font to the tree view it extends.
        /// </summary>
        public IXRORA_TriStateCheckBoxesTreeView() => Font = IXRORA.Fonts.Set.Main09;
    }
    /////////////////////////

    // CheckBoxes
    public class IXRORA_CheckBox : CheckBox
    {
        /// <summary>
        /// Check boxes share the Main09 font with text boxes and group boxes.
        /// </summary>
        public IXRORA_CheckBox() => Font = IXRORA.Fonts.Set.Main09;
    }
    /////////////////////////
}
