/*
 * Main window of the weather generator. It builds a forecast from chosen sessions or from an XML
 * file, shows one tab with a weather graph per session, and writes a text export. The forecast
 * lives in weekendWeather: New and Load replace it, and GenerateTabs turns it into tabs whose Tag
 * points back at each Session, so graph edits can recompute the tab icon. Modify-and-export saves
 * the forecast to a temp file, shifts it at random, exports it, then reloads the temp file to undo
 * the shift. When network-deployed, the window also checks for a newer version, downloads it and
 * offers a restart.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

using AWG.Controls;
using AWG.Properties;
using System.Deployment.Application;

namespace AWG
{
    /// <summary>
    /// Inherits MyForm, so the RegistryKey set in InitializeComponent makes the window's size and
    /// position persist between runs.
    /// </summary>
    class FormWeather : MyForm
    {
        /// <summary>
        /// Current forecast, null until New or Load succeeds. This is why ExportWeather returns
        /// early on null and why Save, Export and Modify start disabled.
        /// </summary>
        private WeekendWeather weekendWeather;
        /// <summary>
        /// Designer container that owns components such as imageListWeather; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private TabControl tabControl;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButtonNew;
        private ToolStripButton toolStripButtonLoad;
        private ToolStripButton toolStripButtonSave;
        private ToolStripContainer toolStripContainer1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButtonExport;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolStripButtonAbout;
        private PictureBox pictureBox1;
        private ImageList imageListWeather;
        private ToolStripButton toolStripButtonRealWeather;
        private ToolStripButton toolStripButtonUpdate;
        private ToolStripProgressBar toolStripProgressBar;
        private ToolStripButton toolStripButtonRestart;

        public FormWeather() {
            InitializeComponent();
            Text = Constants.AssemblyTitleWithVersion;
            
            // Load images
            imageListWeather.Images.Clear();
            // These keys are exactly the strings DetermineSessionWeatherKey returns, and
            // tabControl draws each tab's icon from this list by key.
            imageListWeather.Images.Add("sun", Resources.weather_sun);
            imageListWeather.Images.Add("cloudy", Resources.weather_cloudy);
            imageListWeather.Images.Add("clouds", Resources.weather_clouds);
            imageListWeather.Images.Add("rain", Resources.weather_rain);
            imageListWeather.Images.Add("lightning", Resources.weather_lightning);

            // CurrentDeployment is only available to a network-deployed application, so the update
            // check runs only then. Its result arrives in deployment_CheckForUpdateCompleted.
            if (ApplicationDeployment.IsNetworkDeployed) {
                ApplicationDeployment ad = ApplicationDeployment.CurrentDeployment;
                ad.CheckForUpdateCompleted += new CheckForUpdateCompletedEventHandler(deployment_CheckForUpdateCompleted);
                ad.CheckForUpdateAsync();
            }
        }

        /// <summary>
        /// Shows the update button when a newer version exists and prepares the progress bar for
        /// the download.
        /// </summary>
        void deployment_CheckForUpdateCompleted(object sender, CheckForUpdateCompletedEventArgs e)
        {
            // A failed check, such as one without a network, offers no update.
            if (e.Error == null && e.UpdateAvailable) {
                toolStripButtonUpdate.Visible = true;
                toolStripButtonUpdate.Enabled = true;

                Version version = e.AvailableVersion;
                toolStripButtonUpdate.Text = string.Format("Update to v{0}.{1}.{2}", version.Major, version.Minor, version.Build);
                toolStripProgressBar.Value = 0;
                toolStripProgressBar.Minimum = 0;
                // The bar's range is the download size in bytes, capped to fit an int. For
                // example, 3,500,000 bytes gives Maximum 3500000, and the progress handler caps
                // BytesCompleted the same way.
                toolStripProgressBar.Maximum = e.UpdateSizeBytes > Int32.MaxValue ? Int32.MaxValue : (int)e.UpdateSizeBytes;
            }
        }

        /// <summary>
        /// Starts the asynchronous download, then attaches the progress and completion handlers.
        /// The button is hidden and disabled so the update cannot be started twice, and the
        /// progress bar takes its place.
        /// </summary>
        private void toolStripButtonUpdate_Click(object sender, EventArgs e)
        {
            toolStripButtonUpdate.Visible = false;

            ApplicationDeployment ad = ApplicationDeployment.CurrentDeployment;
            ad.UpdateAsync();
            ad.UpdateCompleted += new System.ComponentModel.AsyncCompletedEventHandler(deployment_UpdateCompleted);
            ad.UpdateProgressChanged += new DeploymentProgressChangedEventHandler(deployment_UpdateProgressChanged);

            toolStripButtonUpdate.Enabled = false;
            toolStripProgressBar.Visible = true;
        }

        private void deployment_UpdateProgressChanged(object sender, DeploymentProgressChangedEventArgs e)
        {
            // Value follows the bytes downloaded so far, measured against the Maximum set when the
            // update was found.
            toolStripProgressBar.Value = e.BytesCompleted > Int32.MaxValue ? Int32.MaxValue : (int)e.BytesCompleted;
        }

        /// <summary>
        /// Runs when the download ends. Only a successful update shows the Restart button, which
        /// relaunches the program.
        /// </summary>
        private void deployment_UpdateCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            toolStripProgressBar.Visible = false;
            // A failed or cancelled update offers no restart.
            if (e.Error != null || e.Cancelled) {
                MessageBox.Show("Unable to update.", Constants.AssemblyTitleWithVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            toolStripButtonRestart.Visible = true;
        }

        private void toolStripButtonRestart_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Application.Restart();
        }

        /// <summary>
        /// Rebuilds the tab set from weekendWeather.Sessions and discards any earlier tabs and
        /// graphs. Each tab's Tag holds its Session, so weatherGraph_GraphUpdated can recompute
        /// that tab's icon. Once a forecast is shown, saving, exporting and modifying become
        /// available, and the logo picture is hidden to reveal the tabs.
        /// </summary>
        private void GenerateTabs() {
            tabControl.TabPages.Clear();

            TabPage tabPage;
            foreach (Session session in weekendWeather.Sessions) {
                tabPage = CreateTab(session);
                tabPage.Height = 50;
                tabControl.TabPages.Add(tabPage);
                tabPage.ImageKey = DetermineSessionWeatherKey(session);
                tabPage.Tag = session;
            }

            toolStripButtonExport.Enabled = true;
            toolStripButtonRealWeather.Enabled = true;
            toolStripButtonSave.Enabled = true;

            pictureBox1.Visible = false;
        }

        /// <summary>
        /// Each tab holds one WeatherGraph that fills it and is bound to the session's Weather.
        /// </summary>
        private TabPage CreateTab(Session eventSession) {
            TabPage newTab = new TabPage(eventSession.Name);

            WeatherGraph weatherGraph = new WeatherGraph() {
                Dock = DockStyle.Fill,
                Weather = eventSession.Weather
            };
            newTab.Controls.Add(weatherGraph);
            // GraphUpdated refreshes the weather icon of the selected tab.
            weatherGraph.GraphUpdated += new EventHandler(weatherGraph_GraphUpdated);

            return newTab;
        }

        /// <summary>
        /// Writes the text export to a file the user picks; does nothing when no forecast exists.
        /// </summary>
        private void ExportWeather() {
            if (weekendWeather == null)
                return;

            SaveFileDialog fs = new SaveFileDialog();
            fs.FileName = "weather.txt";
            fs.OverwritePrompt = true;
            fs.SupportMultiDottedExtensions = true;
            if (fs.ShowDialog() == DialogResult.OK) {
                // An earlier export leaves the file read-only. The attributes are therefore reset
                // to Archive alone before deleting, because deleting a read-only file throws.
                if (System.IO.File.Exists(fs.FileName)) {
                    System.IO.File.SetAttributes(fs.FileName, System.IO.FileAttributes.Archive);
                    System.IO.File.Delete(fs.FileName);
                }
                weekendWeather.SaveToFile(fs.FileName);
                // Marks the new export read-only and keeps its other attributes.
                System.IO.File.SetAttributes(fs.FileName, System.IO.File.GetAttributes(fs.FileName) | System.IO.FileAttributes.ReadOnly);
            }
        }

        private void toolStripButtonExport_Click(object sender, EventArgs e) {
            ExportWeather();
        }

        /// <summary>
        /// Shows the session picker. On OK, a new forecast replaces the current one, holding one
        /// Session per checked SessionControl among the dialog's direct child controls, in control
        /// order; the tabs are then rebuilt. Cancel keeps the current forecast.
        /// </summary>
        private void toolStripButtonNew_Click(object sender, EventArgs e) {
            FormSessions fs = new FormSessions();

            if (fs.ShowDialog() != DialogResult.OK)
                return;

            weekendWeather = new WeekendWeather();
            foreach (Control c in fs.Controls) {
                SessionControl weekendSession = c as SessionControl;
                if (weekendSession != null && weekendSession.Checked) {
                    Session session = new Session(weekendSession.SessionName, weekendSession.Duration, 1);
                    weekendWeather.Sessions.Add(session);
                }
            }

            GenerateTabs();
        }

        private void toolStripButtonSave_Click(object sender, EventArgs e) {
            SaveFileDialog fs = new SaveFileDialog();
            fs.DefaultExt = ".weather.xml";
            fs.Filter = "Weather Forecast (*.weather.xml)|*.weather.xml";
            if (fs.ShowDialog() != DialogResult.OK)
                return;
            
            SaveWeather(fs.FileName);
        }

        /// <summary>
        /// Serializes the whole forecast as XML. Any failure is shown in a message box instead of
        /// thrown, and the writer is closed in finally either way. The modify-and-export action
        /// also uses this method for its temp copy.
        /// </summary>
        private void SaveWeather(string filename) {
            StreamWriter writer = null;

            try {
                XmlSerializer xs = new XmlSerializer(typeof(WeekendWeather));
                writer = new StreamWriter(filename);
                xs.Serialize(writer, weekendWeather);
            }
            catch {
                MessageBox.Show("Unable to read weather forcast.", @"Brarelor Weather Generator", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally {
                if (writer != null)
                    writer.Close();
            }
        }

        private void toolStripButtonLoad_Click(object sender, EventArgs e) {
            OpenFileDialog fs = new OpenFileDialog();
            fs.CheckFileExists = true;
            fs.DefaultExt = ".weather.xml";
            fs.Filter = "Weather Forecast (*.weather.xml)|*.weather.xml";
            if (fs.ShowDialog() != DialogResult.OK)
                return;

            LoadWeather(fs.FileName);
        }

        /// <summary>
        /// A missing file is ignored silently. If deserialization throws, the assignment never
        /// happens and the current forecast stays. On success, the tabs are rebuilt from the loaded
        /// data.
        /// </summary>
        private void LoadWeather(string filename) {
            if (!File.Exists(filename))
                return;

            FileStream stream = null;
            try {
                XmlSerializer xs = new XmlSerializer(typeof(WeekendWeather));
                stream = new FileStream(filename, FileMode.Open, FileAccess.Read);
                weekendWeather = (WeekendWeather)xs.Deserialize(stream);
                GenerateTabs();
            }
            catch {
                MessageBox.Show("Unable to load weather forcast.", @"Brarelor Weather Generator", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally {
                if (stream != null) {
                    stream.Close();
                }
            }
        }

        /// <summary>
        /// Calculates image key for session tab
        /// </summary>
        /// <param name="session"></param>
        private string DetermineSessionWeatherKey(Session session) {
            // Averages the upper half of the sorted Conditions samples, so the higher values
            // decide the icon. For [0.1, 0.3, 0.6, 0.8] it sums 0.6 and 0.8 into 1.4 and divides
            // by 2 to get 0.7. Since 0.7 is not below 0.7 but is below 0.9, the key is "rain".
            Graph conditions = session.Weather.Conditions;
            double difference = 0.0;

            // Sorts a copy so the graph's own sample order is left untouched.
            double[] values = (double[])conditions.Values.Clone();
            // Sorting from lowest to highest
            Array.Sort(values);
            // Calculate average difference. Good weather have low differences.
            for (int i = values.Length/2; i < values.Length; i++) {
                difference += values[i];
            }
            // Divides by the number of samples summed, which is one more than half for an odd count.
            difference /= (conditions.Length - conditions.Length/2);
           
            // Sun below 0.2, cloudy below 0.5, clouds below 0.7, rain below 0.9, lightning
            // otherwise. The keys must match those added to imageListWeather.
            string key;
            if (difference < 0.2) {
                key = "sun";
            }
            else if (difference < 0.5) {
                key = "cloudy";
            }
            else if (difference < 0.7) {
                key = "clouds";
            }
            else if (difference < 0.9) {
                key = "rain";
            }
            else {
                key = "lightning";
            }

            return key;
        }

        /// <summary>
        /// Only the selected tab's icon is recomputed, using the Session that GenerateTabs stored
        /// in its Tag.
        /// </summary>
        void weatherGraph_GraphUpdated(object sender, EventArgs e)
        {
            TabPage tabPage = tabControl.SelectedTab;
            if (tabPage != null) {
                tabPage.ImageKey = DetermineSessionWeatherKey((Session)tabPage.Tag);
            }
        }

        private void toolStripButtonAbout_Click(object sender, EventArgs e)
        {
            FormAbout fs = new FormAbout();
            fs.ShowDialog();
        }

        /// <summary>
        /// Exports a randomly shifted forecast without keeping the shift. The order matters: save a
        /// temp copy, change, export, then reload, because ChangeWeather alters the live forecast.
        /// </summary>
        private void toolStripButtonRealWeather_Click(object sender, EventArgs e)
        {
            FormDeviations fs = new FormDeviations();
            if (fs.ShowDialog() == DialogResult.OK) {
                // Transform weather that all its values randomly shifted.
                // Maximum shifts are defined using dialog values: fs.MaximumAirTemperatureDeviation, fs.MaximumHumidityDeviation, fs.MaximumTimeShift

                string tempFile = null;
                try {
                    // Create temp file with current weather
                    tempFile = Path.GetTempFileName();
                    SaveWeather(tempFile);

                    // Change the weather. 
                    ChangeWeather(fs.MaximumAirTemperatureDeviation, fs.MaximumHumidityDeviation, fs.MaximumTimeShift);

                    // Export as usual
                    ExportWeather();
                }
                catch {
                    MessageBox.Show("Unable to export forecast.", Constants.AssemblyTitleWithVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                finally {
                    // Restore the weather and clean up, after a failed export too
                    if (tempFile != null) {
                        // Reloading also rebuilds the tabs, so the graphs show the unshifted
                        // forecast again; the temp file is then removed.
                        LoadWeather(tempFile);
                        File.Delete(tempFile);
                    }
                }
            }
        }

        /// <summary>
        /// Randomly shifts all weathers
        /// </summary>
        private void ChangeWeather(double maxTempDeviation, double maxHumidityDeviation, int maxTimeShift) {
            // One set of random shifts is drawn per call and applied to every session alike.
            // NextDouble lies in [0, 1), so a maximum deviation of 5 gives a shift from -5 up to,
            // but not including, 5. For the time shift, a maximum of 3 makes Next(6) return 0 to
            // 5, which gives -3 to 2.
            Random generator = new Random();
            double temperatureShift = (generator.NextDouble() - 0.5) * maxTempDeviation * 2f;
            double humidityShift = (generator.NextDouble() - 0.5) * maxHumidityDeviation * 2f;
            int timeShift = generator.Next(maxTimeShift * 2) - maxTimeShift;

            foreach (Session session in weekendWeather.Sessions) {
                ChangeSessionWeather(session.Weather, temperatureShift, humidityShift, timeShift);
            }
        }

        /// <summary>
        /// Temperature and conditions share the time shift, but each gets its own value shift.
        /// </summary>
        private void ChangeSessionWeather(SessionWeather sessionWeather, double airTemperatureShift, double humidityShift, int timeShift)
        {
            ChangeValues(sessionWeather.AmbientTemp, timeShift, airTemperatureShift);
            ChangeValues(sessionWeather.Conditions, timeShift, humidityShift);
        }

        /// <summary>
        /// Reads from the original values and writes into a copy, so moved samples never feed later
        /// ones. A positive shift pulls later samples earlier and repeats the last one: with 5
        /// samples and timeShift 2, the result takes old indexes 2, 3, 4, 4, 4 before the value
        /// shift and clamping. A negative shift repeats the first sample instead.
        /// </summary>
        private void ChangeValues(Graph graph, int timeShift, double valueShift)
        {
            double[] values = (double[])graph.Values.Clone();

            for (int i = 0; i < values.Length; i++) {
                int offsetIndex = i + timeShift;
                // Check boundaries
                if (offsetIndex < 0) offsetIndex = 0;
                else if (offsetIndex >= values.Length) offsetIndex = values.Length - 1;

                // Calculate value and check bounds
                double value = graph.Values[offsetIndex] + valueShift;
                // Results are clamped to the range 0 to 1, like every graph value.
                if (value < 0)
                    values[i] = 0;
                else if (value > 1)
                    values[i] = 1;
                else
                    values[i] = value;
            }

            // The new array replaces the graph's values in a single assignment.
            graph.Values = values;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes designer-owned components, such as the image list, before the base form.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. RegistryKey turns on MyForm's size and position memory. Save, Export
        /// and Modify start disabled until GenerateTabs runs, and Update, the progress bar and
        /// Restart start hidden until the deployment handlers show them. The logo picture and the
        /// tab control both fill the content panel, so hiding the picture reveals the tabs.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormWeather));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.imageListWeather = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonLoad = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonExport = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRealWeather = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonAbout = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonUpdate = new System.Windows.Forms.ToolStripButton();
            this.toolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripButtonRestart = new System.Windows.Forms.ToolStripButton();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.toolStrip1.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.ImageList = this.imageListWeather;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Multiline = true;
            this.tabControl.Name = "tabControl";
            this.tabControl.Padding = new System.Drawing.Point(10, 8);
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(997, 596);
            this.tabControl.TabIndex = 1;
            // 
            // imageListWeather
            // 
            this.imageListWeather.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListWeather.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListWeather.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonNew,
            this.toolStripButtonLoad,
            this.toolStripButtonSave,
            this.toolStripSeparator1,
            this.toolStripButtonExport,
            this.toolStripButtonRealWeather,
            this.toolStripSeparator2,
            this.toolStripButtonAbout,
            this.toolStripButtonUpdate,
            this.toolStripProgressBar,
            this.toolStripButtonRestart});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(997, 25);
            this.toolStrip1.Stretch = true;
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonNew
            // 
            this.toolStripButtonNew.Image = global::AWG.Properties.Resources.page_white_add;
            this.toolStripButtonNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNew.Name = "toolStripButtonNew";
            this.toolStripButtonNew.Size = new System.Drawing.Size(96, 22);
            this.toolStripButtonNew.Text = "&New forecast";
            this.toolStripButtonNew.Click += new System.EventHandler(this.toolStripButtonNew_Click);
            // 
            // toolStripButtonLoad
            // 
            this.toolStripButtonLoad.Image = global::AWG.Properties.Resources.folder_page_white;
            this.toolStripButtonLoad.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonLoad.Name = "toolStripButtonLoad";
            this.toolStripButtonLoad.Size = new System.Drawing.Size(53, 22);
            this.toolStripButtonLoad.Text = "&Load";
            this.toolStripButtonLoad.Click += new System.EventHandler(this.toolStripButtonLoad_Click);
            // 
            // toolStripButtonSave
            // 
            this.toolStripButtonSave.Enabled = false;
            this.toolStripButtonSave.Image = global::AWG.Properties.Resources.disk;
            this.toolStripButtonSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSave.Name = "toolStripButtonSave";
            this.toolStripButtonSave.Size = new System.Drawing.Size(51, 22);
            this.toolStripButtonSave.Text = "&Save";
            this.toolStripButtonSave.Click += new System.EventHandler(this.toolStripButtonSave_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonExport
            // 
            this.toolStripButtonExport.Enabled = false;
            this.toolStripButtonExport.Image = global::AWG.Properties.Resources.page_white_go;
            this.toolStripButtonExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonExport.Name = "toolStripButtonExport";
            this.toolStripButtonExport.Size = new System.Drawing.Size(60, 22);
            this.toolStripButtonExport.Text = "&Export";
            this.toolStripButtonExport.Click += new System.EventHandler(this.toolStripButtonExport_Click);
            // 
            // toolStripButtonRealWeather
            // 
            this.toolStripButtonRealWeather.Enabled = false;
            this.toolStripButtonRealWeather.Image = global::AWG.Properties.Resources.page_white_go;
            this.toolStripButtonRealWeather.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRealWeather.Name = "toolStripButtonRealWeather";
            this.toolStripButtonRealWeather.Size = new System.Drawing.Size(124, 22);
            this.toolStripButtonRealWeather.Text = "&Modify and export";
            this.toolStripButtonRealWeather.Click += new System.EventHandler(this.toolStripButtonRealWeather_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonAbout
            // 
            this.toolStripButtonAbout.Image = global::AWG.Properties.Resources.information;
            this.toolStripButtonAbout.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonAbout.Name = "toolStripButtonAbout";
            this.toolStripButtonAbout.Size = new System.Drawing.Size(60, 22);
            this.toolStripButtonAbout.Text = "&About";
            this.toolStripButtonAbout.Click += new System.EventHandler(this.toolStripButtonAbout_Click);
            // 
            // toolStripButtonUpdate
            // 
            this.toolStripButtonUpdate.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonUpdate.Enabled = false;
            this.toolStripButtonUpdate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonUpdate.Name = "toolStripButtonUpdate";
            this.toolStripButtonUpdate.Size = new System.Drawing.Size(49, 22);
            this.toolStripButtonUpdate.Text = "&Update";
            this.toolStripButtonUpdate.ToolTipText = "New version is available. Press this button to update.";
            this.toolStripButtonUpdate.Visible = false;
            this.toolStripButtonUpdate.Click += new System.EventHandler(this.toolStripButtonUpdate_Click);
            // 
            // toolStripProgressBar
            // 
            this.toolStripProgressBar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripProgressBar.AutoSize = false;
            this.toolStripProgressBar.Name = "toolStripProgressBar";
            this.toolStripProgressBar.Size = new System.Drawing.Size(100, 16);
            this.toolStripProgressBar.Visible = false;
            // 
            // toolStripButtonRestart
            // 
            this.toolStripButtonRestart.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonRestart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonRestart.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonRestart.Image")));
            this.toolStripButtonRestart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRestart.Name = "toolStripButtonRestart";
            this.toolStripButtonRestart.Size = new System.Drawing.Size(47, 22);
            this.toolStripButtonRestart.Text = "&Restart";
            this.toolStripButtonRestart.ToolTipText = "Updating complete. Restart the program.";
            this.toolStripButtonRestart.Visible = false;
            this.toolStripButtonRestart.Click += new System.EventHandler(this.toolStripButtonRestart_Click);
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.BottomToolStripPanel
            // 
            this.toolStripContainer1.BottomToolStripPanelVisible = false;
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.AutoScroll = true;
            this.toolStripContainer1.ContentPanel.Controls.Add(this.pictureBox1);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.tabControl);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(997, 596);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.LeftToolStripPanelVisible = false;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.RightToolStripPanelVisible = false;
            this.toolStripContainer1.Size = new System.Drawing.Size(997, 621);
            this.toolStripContainer1.TabIndex = 5;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip1);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::AWG.Properties.Resources.www_brarelor_ru_textlogo;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(997, 596);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // FormWeather
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(997, 621);
            this.Controls.Add(this.toolStripContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(450, 330);
            this.Name = "FormWeather";
            this.RegistryKey = "HKEY_CURRENT_USER\\Software\\Brarelor Weather Generator";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "Brarelor Weather Generator";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
