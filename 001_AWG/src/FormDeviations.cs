/*
 * Collects three random-shift limits and exposes them as read-only properties, for the caller to
 * read after the dialog closes. OK and Cancel set DialogResult, so the caller checks that first.
 */
using System.Drawing;
using System.Windows.Forms;

namespace AWG
{
    /// <summary>
    /// The "Modify and export" dialog: how far the forecast may be shifted at random. Degrees and
    /// percent are typed in and handed on as fractions, like the graph values.
    /// </summary>
    internal class FormDeviations : Form
    {
        private Label labelAirTemperature;
        private Label labelHumidity;
        private Label labelTimeShift;
        private NumericUpDown numericUpDownAirTemperature;
        private NumericUpDown numericUpDownHumidity;
        private NumericUpDown numericUpDownTimeShift;
        private Button buttonOK;
        private Button buttonCancel;

        public FormDeviations() {
            InitializeComponent();
        }

        public double MaximumAirTemperatureDeviation {
            // A spin value of 3 gives 0.03; NumericUpDown's default range is 0 to 100 with no
            // decimals.
            get { return (double)numericUpDownAirTemperature.Value / 100; }
        }

        public double MaximumHumidityDeviation {
            get { return (double)numericUpDownHumidity.Value / 100; }
        }

        /// <summary>
        /// In minutes, which is one sample each.
        /// </summary>
        public int MaximumTimeShift {
            // Unlike the other two it is not divided, so 10 stays 10.
            get { return (int)numericUpDownTimeShift.Value; }
        }

        private void InitializeComponent() {
            this.labelAirTemperature = new Label();
            this.labelHumidity = new Label();
            this.labelTimeShift = new Label();
            this.numericUpDownAirTemperature = new NumericUpDown();
            this.numericUpDownHumidity = new NumericUpDown();
            this.numericUpDownTimeShift = new NumericUpDown();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            // 
            // labelAirTemperature
            // 
            this.labelAirTemperature.Location = new Point(12, 14);
            this.labelAirTemperature.Name = "labelAirTemperature";
            this.labelAirTemperature.Size = new Size(180, 20);
            this.labelAirTemperature.Text = "Air temperature deviation (°C)";
            // 
            // labelHumidity
            // 
            this.labelHumidity.Location = new Point(12, 44);
            this.labelHumidity.Name = "labelHumidity";
            this.labelHumidity.Size = new Size(180, 20);
            this.labelHumidity.Text = "Humidity deviation (%)";
            // 
            // labelTimeShift
            // 
            this.labelTimeShift.Location = new Point(12, 74);
            this.labelTimeShift.Name = "labelTimeShift";
            this.labelTimeShift.Size = new Size(180, 20);
            this.labelTimeShift.Text = "Time shift (minutes)";
            // 
            // numericUpDownAirTemperature
            // 
            this.numericUpDownAirTemperature.Location = new Point(198, 12);
            this.numericUpDownAirTemperature.Name = "numericUpDownAirTemperature";
            this.numericUpDownAirTemperature.Size = new Size(60, 20);
            this.numericUpDownAirTemperature.TabIndex = 0;
            this.numericUpDownAirTemperature.Value = 3;
            // 
            // numericUpDownHumidity
            // 
            this.numericUpDownHumidity.Location = new Point(198, 42);
            this.numericUpDownHumidity.Name = "numericUpDownHumidity";
            this.numericUpDownHumidity.Size = new Size(60, 20);
            this.numericUpDownHumidity.TabIndex = 1;
            this.numericUpDownHumidity.Value = 10;
            // 
            // numericUpDownTimeShift
            // 
            this.numericUpDownTimeShift.Location = new Point(198, 72);
            this.numericUpDownTimeShift.Name = "numericUpDownTimeShift";
            this.numericUpDownTimeShift.Size = new Size(60, 20);
            this.numericUpDownTimeShift.TabIndex = 2;
            this.numericUpDownTimeShift.Value = 10;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(102, 108);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(183, 108);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FormDeviations
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(270, 143);
            this.Controls.Add(this.labelAirTemperature);
            this.Controls.Add(this.labelHumidity);
            this.Controls.Add(this.labelTimeShift);
            this.Controls.Add(this.numericUpDownAirTemperature);
            this.Controls.Add(this.numericUpDownHumidity);
            this.Controls.Add(this.numericUpDownTimeShift);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDeviations";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Modify and export";
            this.ResumeLayout(false);
        }
    }
}
