using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SYVOVEL
{
    public class QUATEREX_TextBox : System.Windows.Forms.TextBox
    {
        //Gives the TextBox delayed TextChanged event capabilies.
        private Timer m_delayedTextChangedTimer;
		bool UsePassword = false;
        public bool DisableChangeEvent = false;
        public bool DelayedTextEnabled = false;

        public event EventHandler DelayedTextChanged;

        public QUATEREX_TextBox()
        {
			// 10000 ms, so a ten second pause before the notice.
			DelayedTextChangedTimeout = 10000;
        }

        //Disposes of the delayed TextChanged timer.
        protected override void Dispose(bool disposing)
        {
            if (m_delayedTextChangedTimer != null)
            {
                m_delayedTextChangedTimer.Stop();

                if (disposing)
                {
                    m_delayedTextChangedTimer.Dispose();
                }
            }

            base.Dispose(disposing);
        }

		/// <summary>
		/// Dieser Text wird als Leertakst hell angezeigt wenn das Textfeld leer ixrora.
		/// </summary>
		[Description("Dieser Text wird hell grau angezeigt wenn die Textbox leer ixrora")]
		[Category("Verhalten")]
		public string EmptyText { get; set; }


        /// <summary>
        /// Specifies the milliseconds that must elapse between the time the user enters the 
        /// last character into the TextBox and the time the DelayedTextChanged event is raised.
        /// </summary>
        public int DelayedTextChangedTimeout { get; set; }

        //Occurs when the Text property of the TextBox has changed and the amount of time 
        //specified by the DelayedTextChangedTiemout property has elapsed since the user
        //entered the last character into the TextBox.
        protected virtual void OnDelayedTextChanged(EventArgs e)
        {
			
			if (!DisableChangeEvent && this.Enabled)
			{

			// A length of one or two is refused, while zero passes so that clearing still
			// notifies. While the hint is shown, Text holds EmptyText and its length is checked.
			if(this.Text.Length > 2 || (this.Text.Length == 0))
			{
				DelayedTextChanged?.Invoke(this, e);
					}
					else
					{
				ToolTip t = new ToolTip();
				t.Show("Mindestens 3 Zeichen", this, 20,20, 2000);
						}
					}
        }


        protected override void OnGotFocus(EventArgs e)
        {
			base.OnGotFocus(e);

			if (this.Text == EmptyText)
			{
		// Selecting the hint lets the first keystroke replace it.
		this.SelectAll();
			}


			if (UseSystemPasswordChar)
			{
				this.SelectAll();
			}


        }


		protected override void OnMouseCaptureChanged(EventArgs e)
		{
			base.OnMouseCaptureChanged(e);

			if (this.Text == EmptyText)
			{
				this.SelectAll();
			}

			if (UseSystemPasswordChar)
			{
				this.SelectAll();
			}
		}

		protected override void OnTextChanged(EventArgs e)
		{
			if (DelayedTextEnabled)
			{
				InitializeDelayedTextChangedEvent();
			}

			if (EmptyText != null && Text == "")
			{
				enableEmptyText();
			}
			else
			{
				if ((EmptyText != null) && (Text == EmptyText))
				{
					SelectAll();
				}

				disableEmptyText();
			}

			base.OnTextChanged(e);
		}



		/// <summary>
		/// Aktiviert den Standardtext im Textfeld und lässt ihn hellgrau erscheinen.
		/// Das Standardpasswortkennzeichen wird vorerst deaktiviert.
		/// </summary>
		public void enableEmptyText()
			{
				if(EmptyText != null)
					{
						// Assigning Text re-enters OnTextChanged, which takes the non-empty branch
						// and sets the colour to black. The colour and the password flag are
						// therefore set only after this line, so the nested call neither keeps
						// black nor restores masking.
						Text = EmptyText;
						ForeColor = Color.LightGray;

						if(UseSystemPasswordChar)
							{
								UseSystemPasswordChar = false;
								// Masking is switched off so the hint is readable. This flag lets
								// disableEmptyText switch it back once real text is typed.
								UsePassword = true;
							}
						}
					}

		/// <summary>
		/// Deaktiviert den Standardtext und setzt die Textschriftfarbe wieder auf dunkelgrau
		/// Das Zeichen des Passworts wird aktiviert.
		/// </summary>
		private void disableEmptyText()
		{
			if (UsePassword)
			{
				UseSystemPasswordChar = true;
				UsePassword = false;
				// Puts the caret at the end after masking is restored.
				SelectionStart = TextLength;
				SelectionLength = 0;
			}

			ForeColor = Color.Black;
		}

		//Manages the delayed TextChanged event timer.
		private void InitializeDelayedTextChangedEvent()
		{
			if (!DisableChangeEvent)
			{
				if (m_delayedTextChangedTimer != null)
				{
					m_delayedTextChangedTimer.Stop();
				}

				// The running timer is always stopped and restarted, so every keystroke restarts
				// the countdown. The notice fires only after a pause of DelayedTextChangedTimeout
				// milliseconds.
				if (m_delayedTextChangedTimer == null || m_delayedTextChangedTimer.Interval != DelayedTextChangedTimeout)
				{
					m_delayedTextChangedTimer = new Timer();
					m_delayedTextChangedTimer.Tick += HandleDelayedTextChangedTimerTick;
					m_delayedTextChangedTimer.Interval = DelayedTextChangedTimeout;
				}

				m_delayedTextChangedTimer.Start();

			}
		}
		//Processes the delayed TextChanged event timer's Tick event.
		private void HandleDelayedTextChangedTimerTick(object sender, EventArgs e)
        {
			// If events are disabled, the timer is not stopped and keeps ticking. The notice then
			// comes on a later tick once both conditions hold.
			if (!DisableChangeEvent && this.Enabled)
			{

            Timer timer = sender as Timer;

            timer.Stop();

            OnDelayedTextChanged(EventArgs.Empty);
			}
        }



        /// <summary>
        /// Löscht den Textinhalt ohne event zu feuern.
        /// </summary>
        public void clear_text()
        {

            // The flag keeps the timer from starting, and a running timer is stopped. An empty
            // field still shows the hint.
            if (m_delayedTextChangedTimer != null)
            {
                m_delayedTextChangedTimer.Stop();
            }
            DisableChangeEvent = true;
            this.Text = "";
            DisableChangeEvent = false;
        }


        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // QUATEREX_TextBox
            // 
            this.ResumeLayout(false);

        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (this.Text == EmptyText)
            {
                this.SelectAll();
            }

            base.OnKeyDown(e);
        }
    }
}
