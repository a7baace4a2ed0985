/*
 * Base form that remembers its size and position in the registry between runs. When RegistryKey is
 * non-empty, Load reads values named after the form's Name plus " Size" or " Location" and applies
 * them, and Closed writes them back. Both values are stored as text like "(800;600)" and parsed
 * with one regex.
 */
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Drawing;

namespace AWG
{
    public class MyForm : System.Windows.Forms.Form
    {
        private string registryKey = string.Empty;
        /// <summary>
        /// Browsable so the designer shows it; an empty string turns saving and restoring off.
        /// </summary>
        [Browsable(true)]
        public string RegistryKey {
            get { return registryKey; }
            set { registryKey = value; }
        }
        
        /// <summary>
        /// Matches non-negative numbers only, so a saved position such as "(-8;-8)" fails to match
        /// and is not restored.
        /// </summary>
        private const string regexPattern = @"\((?<x>\d+);(?<y>\d+)\)";
        private System.ComponentModel.IContainer components;

        public MyForm() {
            InitializeComponent();

            this.Load += new EventHandler(MyForm_Load);
            this.Closed += new EventHandler(MyForm_Closed);
        }

        private void MyForm_Closed(object sender, EventArgs e) {
            if (RegistryKey != string.Empty)
                SaveWindowSize();
            if (RegistryKey != string.Empty)
                SaveWindowLocation();
        }

        /// <summary>
        /// Size.Empty and Point.Empty both stand for "nothing saved", so a saved location of
        /// exactly (0;0) is also left unapplied.
        /// </summary>
        private void MyForm_Load(object sender, EventArgs e) {
            if (RegistryKey != string.Empty) {
                Size size = ReadWindowSize();
                if (size != System.Drawing.Size.Empty)
                    this.Size = size;
            }
            if (RegistryKey != string.Empty) {
                Point loc = ReadWindowLocation();
                if (loc != System.Drawing.Point.Empty)
                    this.Location = loc;
            }
        }

        private System.Drawing.Size ReadWindowSize() {
            // GetValue returns null when the key itself is missing and the "" default when only
            // the value is missing. Both end as Size.Empty; the empty string gets there by failing
            // the regex.
            string savedSize = Microsoft.Win32.Registry.GetValue(RegistryKey, this.Name + " Size", "") as string;
            if (savedSize == null)
                return System.Drawing.Size.Empty;

            Regex re = new Regex(regexPattern);
            Match m = re.Match(savedSize);
            if (m.Success) {
                int x = int.Parse(m.Result("${x}"));
                int y = int.Parse(m.Result("${y}"));
                return new System.Drawing.Size(x, y);
            }

            return System.Drawing.Size.Empty;
        }

        private System.Drawing.Point ReadWindowLocation() {
            string savedLocation = Microsoft.Win32.Registry.GetValue(RegistryKey, this.Name + " Location", "") as string;
            if (savedLocation == null)
                return System.Drawing.Point.Empty;

            Regex re = new Regex(regexPattern);
            Match m = re.Match(savedLocation);
            if (m.Success) {
                int x = int.Parse(m.Result("${x}"));
                int y = int.Parse(m.Result("${y}"));
                return new System.Drawing.Point(x, y);
            }

            return System.Drawing.Point.Empty;
        }

        private void SaveWindowSize() {
            string size = string.Format("({0};{1})", this.Size.Width, this.Size.Height);
            Microsoft.Win32.Registry.SetValue(RegistryKey, this.Name + " Size", size, Microsoft.Win32.RegistryValueKind.String);
        }

        private void SaveWindowLocation() {
            string location = string.Format("({0};{1})", this.Location.X, this.Location.Y);
            Microsoft.Win32.Registry.SetValue(RegistryKey, this.Name + " Location", location, Microsoft.Win32.RegistryValueKind.String);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.Text = "MyForm";
        }

        #endregion
    }
}
