/*
 * Shows the title with version in both label and caption; OK is both accept and cancel button, so
 * Enter and Escape both close it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace AWG
{
    /// <summary>
    /// The About dialog: the program's title with its version, and OK.
    /// </summary>
    internal class FormAbout : Form
    {
        private Label labelTitle;
        private Button buttonOK;

        public FormAbout() {
            InitializeComponent();
            labelTitle.Text = Constants.AssemblyTitleWithVersion;
            Text = "About " + Constants.AssemblyTitleWithVersion;
        }

        private void InitializeComponent() {
            this.labelTitle = new Label();
            this.buttonOK = new Button();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Location = new Point(12, 20);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new Size(276, 23);
            this.labelTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(112, 60);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // FormAbout
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonOK;
            this.ClientSize = new Size(300, 95);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAbout";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
