/*
 * A fixed-size dialog of seven session rows, from test day through race, each a SessionControl
 * preset as checked with a default duration of 30, 45, 45, 30, 30, 10 and 60. The rows are
 * internal so the caller can read the choices after the dialog closes. OK and Cancel close it with
 * the matching DialogResult and also answer Enter and Escape.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AWG
{
    internal class FormSessions : Form
    {
        private IContainer components = null;
        private Button buttonCancel;
        private Button buttonOK;
        internal AWG.Controls.SessionControl sessionControlRace;
        internal AWG.Controls.SessionControl sessionControlWarmup;
        internal AWG.Controls.SessionControl sessionControlQualify2;
        internal AWG.Controls.SessionControl sessionControlQualify1;
        internal AWG.Controls.SessionControl sessionControlPractice2;
        internal AWG.Controls.SessionControl sessionControlPractice1;
        internal AWG.Controls.SessionControl sessionControlTest;

        public FormSessions()
        {
            InitializeComponent();
        }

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
            this.buttonCancel = new Button();
            this.buttonOK = new Button();
            this.sessionControlRace = new AWG.Controls.SessionControl();
            this.sessionControlWarmup = new AWG.Controls.SessionControl();
            this.sessionControlQualify2 = new AWG.Controls.SessionControl();
            this.sessionControlQualify1 = new AWG.Controls.SessionControl();
            this.sessionControlPractice2 = new AWG.Controls.SessionControl();
            this.sessionControlPractice1 = new AWG.Controls.SessionControl();
            this.sessionControlTest = new AWG.Controls.SessionControl();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(142, 243);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 8;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(61, 243);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 7;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // sessionControlRace
            // 
            this.sessionControlRace.Checked = true;
            this.sessionControlRace.Duration = 60;
            this.sessionControlRace.Location = new Point(12, 192);
            this.sessionControlRace.MaximumSize = new Size(300, 24);
            this.sessionControlRace.MinimumSize = new Size(140, 24);
            this.sessionControlRace.Name = "sessionControlRace";
            this.sessionControlRace.SessionName = "Race";
            this.sessionControlRace.Size = new Size(200, 24);
            this.sessionControlRace.TabIndex = 6;
            // 
            // sessionControlWarmup
            // 
            this.sessionControlWarmup.Checked = true;
            this.sessionControlWarmup.Duration = 10;
            this.sessionControlWarmup.Location = new Point(12, 162);
            this.sessionControlWarmup.MaximumSize = new Size(300, 24);
            this.sessionControlWarmup.MinimumSize = new Size(140, 24);
            this.sessionControlWarmup.Name = "sessionControlWarmup";
            this.sessionControlWarmup.SessionName = "Warmup";
            this.sessionControlWarmup.Size = new Size(200, 24);
            this.sessionControlWarmup.TabIndex = 5;
            // 
            // sessionControlQualify2
            // 
            this.sessionControlQualify2.Checked = true;
            this.sessionControlQualify2.Duration = 30;
            this.sessionControlQualify2.Location = new Point(12, 132);
            this.sessionControlQualify2.MaximumSize = new Size(300, 24);
            this.sessionControlQualify2.MinimumSize = new Size(140, 24);
            this.sessionControlQualify2.Name = "sessionControlQualify2";
            this.sessionControlQualify2.SessionName = "Qualify2";
            this.sessionControlQualify2.Size = new Size(200, 24);
            this.sessionControlQualify2.TabIndex = 4;
            // 
            // sessionControlQualify1
            // 
            this.sessionControlQualify1.Checked = true;
            this.sessionControlQualify1.Duration = 30;
            this.sessionControlQualify1.Location = new Point(12, 102);
            this.sessionControlQualify1.MaximumSize = new Size(300, 24);
            this.sessionControlQualify1.MinimumSize = new Size(140, 24);
            this.sessionControlQualify1.Name = "sessionControlQualify1";
            this.sessionControlQualify1.SessionName = "Qualify1";
            this.sessionControlQualify1.Size = new Size(200, 24);
            this.sessionControlQualify1.TabIndex = 3;
            // 
            // sessionControlPractice2
            // 
            this.sessionControlPractice2.Checked = true;
            this.sessionControlPractice2.Duration = 45;
            this.sessionControlPractice2.Location = new Point(12, 72);
            this.sessionControlPractice2.MaximumSize = new Size(300, 24);
            this.sessionControlPractice2.MinimumSize = new Size(140, 24);
            this.sessionControlPractice2.Name = "sessionControlPractice2";
            this.sessionControlPractice2.SessionName = "Practice2";
            this.sessionControlPractice2.Size = new Size(200, 24);
            this.sessionControlPractice2.TabIndex = 2;
            // 
            // sessionControlPractice1
            // 
            this.sessionControlPractice1.Checked = true;
            this.sessionControlPractice1.Duration = 45;
            this.sessionControlPractice1.Location = new Point(12, 42);
            this.sessionControlPractice1.MaximumSize = new Size(300, 24);
            this.sessionControlPractice1.MinimumSize = new Size(140, 24);
            this.sessionControlPractice1.Name = "sessionControlPractice1";
            this.sessionControlPractice1.SessionName = "Practice1";
            this.sessionControlPractice1.Size = new Size(200, 24);
            this.sessionControlPractice1.TabIndex = 1;
            // 
            // sessionControlTest
            // 
            this.sessionControlTest.Checked = true;
            this.sessionControlTest.Duration = 30;
            this.sessionControlTest.Location = new Point(12, 12);
            this.sessionControlTest.MaximumSize = new Size(300, 24);
            this.sessionControlTest.MinimumSize = new Size(140, 24);
            this.sessionControlTest.Name = "sessionControlTest";
            this.sessionControlTest.SessionName = "TestDay";
            this.sessionControlTest.Size = new Size(200, 24);
            this.sessionControlTest.TabIndex = 0;
            // 
            // FormSessions
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(229, 278);
            this.Controls.Add(this.sessionControlTest);
            this.Controls.Add(this.sessionControlPractice1);
            this.Controls.Add(this.sessionControlPractice2);
            this.Controls.Add(this.sessionControlQualify1);
            this.Controls.Add(this.sessionControlQualify2);
            this.Controls.Add(this.sessionControlWarmup);
            this.Controls.Add(this.sessionControlRace);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSessions";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Choose sessions";
            this.ResumeLayout(false);
        }
    }
}
