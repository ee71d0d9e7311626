/*
 * Password prompt that keeps its state in a separate Form_Password_Get_Code instance. The
 * constructor builds the controls, then creates the helper and calls Init, which clears the flags
 * and focuses the text box. Clicking OK lets the helper split the typed text into a password and
 * an optional switch, then close the form. Callers read Password, Debug, DebugAuftrag and MakeHelp
 * through properties that forward to the helper.
 */
using System;
using System.Windows.Forms;
using GarlaBex;

namespace MibeNor
{
    public class Form_Password_Get : IXRORA_Form_LowFix_WithBorder
    {
        private Form_Password_Get_Code _code;
        private IXRORA_TextBox textBox_Password;
        private IXRORA_Label9_WhiteBlue labelString;
        private Panel panel_Main;
        private IXRORA_Button1_Small button_OK;

        public string Password => _code.Password;
        public bool Debug => _code.Debug;
        public bool DebugAuftrag => _code.DebugAuftrag;
        public bool MakeHelp => _code.MakeHelp;
        /// <summary>
        /// Exposed so the helper can read and focus the text box.
        /// </summary>
        public IXRORA_TextBox TextBox_Password { get => textBox_Password; set => textBox_Password = value; }

        public Form_Password_Get(string text)
        {
            // The base constructor has already run, so the inherited title label exists; Init sets
            // the same text again later.
            IXRORA_Label_Title.Text = text;
            InitializeComponent();
            // Must follow InitializeComponent, because Init calls Select on the text box created
            // there.
            _code = new Form_Password_Get_Code(this);
            _code.Init(text);
        }

        private void Button_OK_Click(object sender, EventArgs e)
        {
            _code.Button_OK_Click();
        }

        #region Main
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Password_Get));
            this.textBox_Password = new GarlaBex.IXRORA_TextBox();
            this.labelString = new GarlaBex.IXRORA_Label9_WhiteBlue();
            this.panel_Main = new System.Windows.Forms.Panel();
            this.button_OK = new GarlaBex.IXRORA_Button1_Small();
            this.panel_Title.SuspendLayout();
            this.panel_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_Max
            // 
            this.button_Max.FlatAppearance.BorderSize = 0;
            this.button_Max.Location = new System.Drawing.Point(228, 0);
            // 
            // button_Min
            // 
            this.button_Min.FlatAppearance.BorderSize = 0;
            this.button_Min.Location = new System.Drawing.Point(188, 0);
            // 
            // panel_Title
            // 
            this.panel_Title.Size = new System.Drawing.Size(308, 35);
            // 
            // textBox_Password
            // 
            this.textBox_Password.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Password.Location = new System.Drawing.Point(84, 23);
            this.textBox_Password.Name = "textBox_Password";
            this.textBox_Password.Size = new System.Drawing.Size(193, 21);
            this.textBox_Password.TabIndex = 0;
            this.textBox_Password.UseSystemPasswordChar = true;
            // 
            // labelString
            // 
            this.labelString.AutoSize = true;
            this.labelString.BackColor = System.Drawing.SystemColors.Window;
            this.labelString.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelString.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelString.Location = new System.Drawing.Point(13, 26);
            this.labelString.Name = "labelString";
            this.labelString.Size = new System.Drawing.Size(59, 15);
            this.labelString.TabIndex = 1;
            this.labelString.Text = "Kennwort";
            // 
            // panel_Main
            // 
            this.panel_Main.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Main.Controls.Add(this.textBox_Password);
            this.panel_Main.Controls.Add(this.button_OK);
            this.panel_Main.Controls.Add(this.labelString);
            this.panel_Main.Location = new System.Drawing.Point(9, 35);
            this.panel_Main.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Main.Name = "panel_Main";
            this.panel_Main.Padding = new System.Windows.Forms.Padding(10, 20, 10, 10);
            this.panel_Main.Size = new System.Drawing.Size(290, 100);
            this.panel_Main.TabIndex = 3;
            // 
            // button_OK
            // 
            this.button_OK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(123)))), ((int)(((byte)(153)))));
            this.button_OK.FlatAppearance.BorderSize = 0;
            this.button_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_OK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_OK.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.button_OK.Location = new System.Drawing.Point(187, 57);
            this.button_OK.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(90, 25);
            this.button_OK.TabIndex = 4;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = false;
            this.button_OK.Click += new System.EventHandler(this.Button_OK_Click);
            // 
            // Form_Password_Get
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(308, 144);
            this.Controls.Add(this.panel_Main);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Password_Get";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Datenbank";
            this.Controls.SetChildIndex(this.panel_Title, 0);
            this.Controls.SetChildIndex(this.panel_Main, 0);
            this.panel_Title.ResumeLayout(false);
            this.panel_Title.PerformLayout();
            this.panel_Main.ResumeLayout(false);
            this.panel_Main.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }

    internal class Form_Password_Get_Code
    {
        private Form_Password_Get _form;
        private string password;
        private bool debug;
        private bool debugAuftrag;
        private bool makeHelp;

        public string Password { get => password; set => password = value; }
        public bool Debug { get => debug; set => debug = value; }
        public bool DebugAuftrag { get => debugAuftrag; set => debugAuftrag = value; }
        public bool MakeHelp { get => makeHelp; set => makeHelp = value; }

        public Form_Password_Get_Code(Form_Password_Get form)
        {
            _form = form;
        }

        public void Init(string text)
        {
            _form.Text = text;
            _form.IXRORA_Label_Title.Text = text;
            // Init is the only place the flags are reset; Button_OK_Click only ever sets them to
            // true.
            debug = false;
            debugAuftrag = false;
            makeHelp = false;
            _form.TextBox_Password.Select();
        }
        public void Button_OK_Click()
        {
            // Splits on single spaces: "geheim /debug" gives password "geheim" with Debug true.
            // Only the second token is checked, so "pw /a /h" sets only DebugAuftrag. "ab cd"
            // gives password "ab" and sets no flag.
            string[] strData = _form.TextBox_Password.Text.Split(' ');
            if (strData.Length > 1)
            {
                password = strData[0];
                if (strData[1] == "/debug")
                {
                    debug = true;
                }
                if (strData[1] == "/a")
                {
                    debugAuftrag = true;
                }
                if (strData[1] == "/h")
                {
                    makeHelp = true;
                }
            }
            else
            {
                password = _form.TextBox_Password.Text;
            }
            // Closes the form on every path.
            _form.Close();
        }
    }
}
