/*
 * Pairs a tick box with a minute counter, so a session can be switched on and given a length. The
 * properties read and write the inner controls directly and hold no state of their own.
 */
using System.Windows.Forms;

namespace AWG.Controls
{
    /// <summary>
    /// One row of the "Choose sessions" dialog: a tick box with the session's name and its length
    /// in minutes.
    /// </summary>
    internal class SessionControl : UserControl
    {
        private CheckBox checkBox;
        private NumericUpDown numericUpDownDuration;

        public SessionControl() {
            InitializeComponent();
        }

        public bool Checked {
            get { return checkBox.Checked; }
            set { checkBox.Checked = value; }
        }

        public string SessionName {
            get { return checkBox.Text; }
            set { checkBox.Text = value; }
        }

        /// <summary>
        /// At least one minute, since the export spreads the samples over Length - 1 steps.
        /// </summary>
        public int Duration {
            get { return (int)numericUpDownDuration.Value; }
            // NumericUpDown throws on values outside its 1 to 1440 bounds, which are set in
            // InitializeComponent.
            set { numericUpDownDuration.Value = value; }
        }

        private void InitializeComponent() {
            this.checkBox = new CheckBox();
            this.numericUpDownDuration = new NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDuration)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBox
            // 
            this.checkBox.Dock = DockStyle.Fill;
            this.checkBox.Name = "checkBox";
            this.checkBox.TabIndex = 0;
            this.checkBox.UseVisualStyleBackColor = true;
            // 
            // numericUpDownDuration
            // 
            this.numericUpDownDuration.Dock = DockStyle.Right;
            this.numericUpDownDuration.Maximum = 1440;
            this.numericUpDownDuration.Minimum = 1;
            this.numericUpDownDuration.Name = "numericUpDownDuration";
            this.numericUpDownDuration.Width = 60;
            this.numericUpDownDuration.TabIndex = 1;
            // 
            // SessionControl
            // 
            this.Controls.Add(this.checkBox);
            this.Controls.Add(this.numericUpDownDuration);
            this.Name = "SessionControl";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDuration)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
