/*
 * Drives the weather generator's main window through its toolbar, mouse handlers and private
 * methods, and checks tabs, curves, saved XML and the exported weather file. Each test gets a
 * fresh shown window and an empty temporary folder, both removed in Dispose. Private members are
 * reached by name through Dialogs, and modal dialogs are answered by callbacks passed to
 * Dialogs.Answer. The update test changes the thread's synchronization context, an environment
 * variable and the installed exe, and restores all three in its finally block.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Threading;
using System.Windows.Forms;
using AWG;
using AWG.Controls;
using Xunit;

public class AwgTests : IDisposable
{
    private readonly FormWeather form = new FormWeather();
    /// <summary>
    /// A random name under the temp path keeps each test's files apart.
    /// </summary>
    private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

    public AwgTests()
    {
        Directory.CreateDirectory(folder);
        // Showing the form raises its Load event and gives controls their sizes, which the mouse
        // coordinates below depend on.
        form.Show();
    }

    public void Dispose()
    {
        form.Close();
        form.Dispose();
        Directory.Delete(folder, true);
    }

    private TabControl Tabs { get { return Dialogs.Get<TabControl>(form, "tabControl"); } }
    /// <summary>
    /// Looked up on every use, so it sees whichever WeekendWeather a new forecast or a load put in
    /// place; it is null before any forecast.
    /// </summary>
    private WeekendWeather Weather { get { return Dialogs.Get<WeekendWeather>(form, "weekendWeather"); } }
    private ToolStripItem Item(object owner, string name) { return Dialogs.Get<ToolStripItem>(owner, name); }
    /// <summary>
    /// Expects the graph to be the first control on each tab page.
    /// </summary>
    private WeatherGraph Graph(int tab) { return (WeatherGraph)Tabs.TabPages[tab].Controls[0]; }

    private List<string> Click(ToolStripItem item, Action<Form> answer = null)
    {
        // Runs PerformClick through Dialogs.Answer so dialogs the click opens reach answer, and
        // returns Answer's list, which the tests compare with dialog captions.
        return Dialogs.Answer(item.PerformClick, answer);
    }

    /// <summary>
    /// Practice1 (45 minutes), Qualify1 (20 minutes) and Race (60 minutes); the others unticked.
    /// </summary>
    private void NewForecast()
    {
        Click(Item(form, "toolStripButtonNew"), dialog => {
            FormSessions sessions = (FormSessions)dialog;
            foreach (SessionControl session in new[] { sessions.sessionControlTest, sessions.sessionControlPractice2, sessions.sessionControlQualify2, sessions.sessionControlWarmup })
                session.Checked = false;
            // Each session's curves get Duration + 1 samples, so 20 minutes gives the 21 checked
            // later.
            sessions.sessionControlQualify1.Duration = 20;
        });
    }

    /// <summary>
    /// Types the full path of weather.txt in this test's folder into the export's file dialog.
    /// </summary>
    private void ExportHere(Form dialog)
    {
        // Called for every dialog the click opens; only the file dialog, found by caption, is
        // filled, and Single fails unless exactly one combo box shows weather.txt.
        if (dialog.Text == "Save As")
            dialog.Controls.OfType<ComboBox>().Single(box => box.Text == "weather.txt").Text = Path.Combine(folder, "weather.txt");
    }

    private void Mouse(Control picture, string handler, int x, int y)
    {
        // Calls the named handler directly with a left press at (x, y), with no real input; y may
        // be negative to point above the picture.
        Dialogs.Call(picture, handler, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
    }

    private static void Fill(AWG.Graph graph, double value)
    {
        // Replaces the whole array, so the length stays graph.Length.
        graph.Values = Enumerable.Repeat(value, graph.Length).ToArray();
    }

    [Fact]
    public void StartsWithToolbarLogoAndTitleWithVersion()
    {
        Assert.Equal("Brarelor Weather Generator v1.0.0", form.Text);
        Assert.True(Dialogs.Get<PictureBox>(form, "pictureBox1").Visible);
        // Before any forecast only New is usable, and the update button stays hidden until a check
        // finds a newer deployment.
        Assert.True(Item(form, "toolStripButtonNew").Enabled);
        Assert.False(Item(form, "toolStripButtonSave").Enabled);
        Assert.False(Item(form, "toolStripButtonUpdate").Available);
    }

    [Fact]
    public void WindowPlacementIsKeptBetweenRuns()
    {
        form.Size = new Size(700, 480);
        form.Location = new Point(30, 40);
        // Closing the first window is what stores its size and location; the second must read them
        // back when shown.
        form.Close();
        using (FormWeather again = new FormWeather()) {
            again.Show();
            Assert.Equal(new Size(700, 480), again.Size);
            Assert.Equal(new Point(30, 40), again.Location);
            again.Close();
        }
    }

    [Fact]
    public void NewForecastMakesATabPerTickedSessionAndCancelChangesNothing()
    {
        // Cancelling the sessions dialog must leave no tabs and no WeekendWeather at all.
        Click(Item(form, "toolStripButtonNew"), dialog => dialog.DialogResult = DialogResult.Cancel);
        Assert.Equal(0, Tabs.TabCount);
        Assert.Null(Weather);

        NewForecast();
        Assert.Equal(new[] { "Practice1", "Qualify1", "Race" }, Tabs.TabPages.Cast<TabPage>().Select(tab => tab.Text));
        // Sample counts are minutes + 1: 45, 20 and 60 give 46, 21 and 61.
        Assert.Equal(new[] { 46, 21, 61 }, Weather.Sessions.Select(session => session.Weather.Conditions.Length));
        Assert.All(Tabs.TabPages.Cast<TabPage>(), tab => Assert.Equal("sun", tab.ImageKey));
        // Same, not Equal: the graph edits the session's own SessionWeather, so drawing changes
        // the forecast.
        Assert.Same(Weather.Sessions[2].Weather, Graph(2).Weather);
        Assert.True(Item(form, "toolStripButtonSave").Enabled);
        // The logo gives way once tabs exist.
        Assert.False(Dialogs.Get<PictureBox>(form, "pictureBox1").Visible);
    }

    [Fact]
    public void DrawingSetsTheCurveAndRecomputesTheTabIcon()
    {
        NewForecast();
        Tabs.SelectedIndex = 2;
        WeatherGraph graph = Graph(2);
        Control picture = Dialogs.Get<Control>(graph, "picture");
        SessionWeather weather = Weather.Sessions[2].Weather;

        // Chooses which curve the mouse draws into.
        Item(graph, "toolStripButtonAirTemperature").PerformClick();
        int paints = 0;
        picture.Paint += delegate { paints++; };
        // Half the width lands on sample 30 of the race's 61, and a quarter of the height from the
        // top reads as 0.75.
        Mouse(picture, "OnMouseDown", picture.Width / 2, picture.Height / 4);
        // The press alone must trigger exactly one repaint.
        Assert.Equal(1, paints);
        Mouse(picture, "OnMouseUp", picture.Width / 2, picture.Height / 4);
        Assert.Equal(0.75, weather.AmbientTemp[30], 2);
        // Drawing the temperature leaves Conditions untouched.
        Assert.Equal(0, weather.Conditions[30]);

        Item(graph, "toolStripButtonHumidity").PerformClick();
        // Above the picture the drawn humidity is expected to clamp at 1.0, and the 2-pixel sweep
        // must still reach every sample.
        Mouse(picture, "OnMouseDown", 0, -20);
        for (int x = 0; x <= picture.Width; x += 2)
            Mouse(picture, "OnMouseMove", x, -20);
        Mouse(picture, "OnMouseUp", picture.Width, -20);
        Assert.All(weather.Conditions.Values, value => Assert.Equal(1.0, value));
        Assert.Equal("lightning", Tabs.SelectedTab.ImageKey);

        // A steady 0.69 over the 61 samples of the race is "clouds", not "rain".
        Fill(weather.Conditions, 0.69);
        // A mouse-up alone recomputes the icon from the current values, which Fill changed without
        // drawing.
        Mouse(picture, "OnMouseUp", 0, 0);
        Assert.Equal("clouds", Tabs.SelectedTab.ImageKey);
    }

    [Fact]
    public void SmoothenSharpenAndAddNoiseChangeTheSelectedCurve()
    {
        form.Size = new Size(1000, 560);
        NewForecast();
        // Both tool strips show in full and apart, on the first tab and on one hidden when made.
        foreach (int tab in new[] { 1, 0 }) {
            Tabs.SelectedIndex = tab;
            // Lets the newly selected tab lay out before bounds are read.
            Application.DoEvents();
            ToolStrip modificationTools = Dialogs.Get<ToolStrip>(Graph(tab), "toolStrip2");
            Rectangle humidity = Item(Graph(tab), "toolStripButtonHumidity").Bounds;
            // Item bounds are relative to their strip, so the humidity button is moved into the
            // graph's coordinates before comparing.
            humidity.Offset(Dialogs.Get<ToolStrip>(Graph(tab), "toolStrip1").Location);
            // A bottom between 1 and the parent's height means the strip is laid out and not
            // pushed out of view.
            Assert.InRange(modificationTools.Bottom, 1, modificationTools.Parent.Height);
            Assert.False(humidity.IntersectsWith(modificationTools.Bounds));
        }
        WeatherGraph graph = Graph(0);
        AWG.Graph conditions = Weather.Sessions[0].Weather.Conditions;

        conditions[2] = 0.9;
        // The expected values equal the mean of each sample and its two neighbours: (0 + 0 + 0.9)
        // / 3 = 0.3 for samples 1 to 3, with samples 0 and 4 still 0.
        Item(graph, "toolStripButtonSmoothen").PerformClick();
        Assert.Equal(new[] { 0, 0.3, 0.3, 0.3, 0 }, conditions.Values.Take(5).Select(value => Math.Round(value, 6)));

        conditions.Values = new double[conditions.Length];
        conditions[1] = 0.2;
        conditions[2] = 0.5;
        conditions[3] = 0.2;
        // The expected values equal twice a sample minus the mean of it and its neighbours: 2 ×
        // 0.5 − 0.3 = 0.7, and 2 × 0.2 − 0.7 / 3 ≈ 0.166667.
        Item(graph, "toolStripButtonSharpen").PerformClick();
        Assert.Equal(new[] { 0, 0.166667, 0.7, 0.166667, 0 }, conditions.Values.Take(5).Select(value => Math.Round(value, 6)));

        Fill(conditions, 0.5);
        Item(graph, "toolStripButtonNoise").PerformClick();
        Assert.Equal(0.5, conditions[0]);
        Assert.Equal(0.5, conditions[conditions.Length - 1]);
        Assert.All(conditions.Values, value => Assert.InRange(value, 0.45, 0.55));
        // Noise must keep both ends, stay within 0.05 of 0.5 and change at least one sample.
        Assert.Contains(conditions.Values, value => value != 0.5);
        // AmbientTemp staying 0 shows the tools act only on the selected curve, here Conditions.
        Assert.All(Weather.Sessions[0].Weather.AmbientTemp.Values, value => Assert.Equal(0, value));
    }

    [Fact]
    public void SaveWritesTheForecastAsXml()
    {
        NewForecast();
        // Index 60 is the race's last sample of 61.
        Weather.Sessions[2].Weather.AmbientTemp[60] = 0.25;
        string file = Path.Combine(folder, "weekend.weather.xml");
        // Calls the private SaveWeather with a path, with no save dialog.
        Dialogs.Call(form, "SaveWeather", file);
        string xml = File.ReadAllText(file);
        Assert.Contains("<Version>Brarelor Weather Generator v1.0.0</Version>", xml);
        Assert.Contains("<Name>Qualify1</Name>", xml);
        Assert.Contains("<Duration>20</Duration>", xml);
        Assert.Contains("<double>0.25</double>", xml);
    }

    [Fact]
    public void LoadReadsAForecastBackAndAnUnreadableFileChangesNothing()
    {
        NewForecast();
        Weather.Sessions[1].Weather.Conditions[3] = 0.4;
        string file = Path.Combine(folder, "weekend.weather.xml");
        Dialogs.Call(form, "SaveWeather", file);
        // Reset after saving, so 0.4 after loading can only come from the file.
        Weather.Sessions[1].Weather.Conditions[3] = 0;

        Dialogs.Call(form, "LoadWeather", file);
        Assert.Equal(new[] { "Practice1", "Qualify1", "Race" }, Tabs.TabPages.Cast<TabPage>().Select(tab => tab.Text));
        Assert.Equal(0.4, Weather.Sessions[1].Weather.Conditions[3]);
        Assert.Equal(20, Weather.Sessions[1].Duration);

        string bad = Path.Combine(folder, "bad.weather.xml");
        File.WriteAllText(bad, "not a forecast");
        WeekendWeather before = Weather;
        // An unreadable file must raise exactly one message box, captioned with the title without
        // version, and keep the same WeekendWeather instance and tabs.
        Assert.Equal(new[] { "Brarelor Weather Generator" }, Dialogs.Answer(() => Dialogs.Call(form, "LoadWeather", bad)));
        Assert.Same(before, Weather);
        Assert.Equal(3, Tabs.TabCount);
    }

    [Fact]
    public void ExportWritesTheGamesWeatherFileReadOnlyAndAgainOverIt()
    {
        NewForecast();
        Fill(Weather.Sessions[0].Weather.Conditions, 0.5);
        Fill(Weather.Sessions[0].Weather.AmbientTemp, 0.2);
        string file = Path.Combine(folder, "weather.txt");

        Click(Item(form, "toolStripButtonExport"), ExportHere);
        // The export marks the file read-only, and the second export below must still write over
        // it.
        Assert.True((File.GetAttributes(file) & FileAttributes.ReadOnly) != 0);
        // Minute 45 is Practice1's last of 46 samples; changing it makes the second export differ.
        Weather.Sessions[0].Weather.AmbientTemp[45] = 0.3;
        Click(Item(form, "toolStripButtonExport"), ExportHere);

        string[] lines = File.ReadAllLines(file);
        // Values are written times 100 with two decimals, so 0.5 and 0.2 become 50.00 and 20.00.
        Assert.Equal(new[] { "Weather", "{", "    Practice1", "    {", "        Conditions=50.00", "        AmbientTemp=20.00", "", "        Minute=0.00" }, lines.Take(8));
        Assert.Contains("        Minute=45.00", lines);
        // A changed sample shows as a deeper-indented line under its minute: 0.3 becomes
        // AmbientTemp=30.00.
        Assert.Contains("            AmbientTemp=30.00", lines);
        // One Minute=0.00 line per session, three sessions.
        Assert.Equal(3, lines.Count(line => line == "        Minute=0.00"));
        Assert.Equal("}", lines.Last());
    }

    [Fact]
    public void ModifyAndExportShiftsWithinTheLimitsThenRestoresTheForecast()
    {
        NewForecast();
        foreach (Session session in Weather.Sessions) {
            Fill(session.Weather.Conditions, 0.5);
            Fill(session.Weather.AmbientTemp, 0.2);
        }

        // The deviations dialog comes first; ExportHere leaves it alone, so its defaults of 3 °C,
        // 10 % and 10 minutes apply.
        List<string> captions = Click(Item(form, "toolStripButtonRealWeather"), ExportHere);
        Assert.Equal("Modify and export", captions[0]);

        string[] lines = File.ReadAllLines(Path.Combine(folder, "weather.txt"));
        double[] temperatures = lines.Where(line => line.Contains("AmbientTemp=")).Select(line => double.Parse(line.Split('=')[1], System.Globalization.CultureInfo.InvariantCulture)).ToArray();
        double[] humidities = lines.Where(line => line.Contains("Conditions=")).Select(line => double.Parse(line.Split('=')[1], System.Globalization.CultureInfo.InvariantCulture)).ToArray();
        // With temperatures of 0.2 and a limit of 0.03, output stays within 20 ± 3; humidity 0.5 ±
        // 0.1 gives 40 to 60.
        Assert.All(temperatures, value => Assert.InRange(value, 17, 23));
        Assert.All(humidities, value => Assert.InRange(value, 40, 60));
        // A single distinct value means every exported temperature got the same shift.
        Assert.Single(temperatures.Distinct());

        // The forecast's own curves are back at 0.5, so the shift does not stay in it.
        Assert.All(Weather.Sessions, session => Assert.All(session.Weather.Conditions.Values, value => Assert.Equal(0.5, value)));
        Assert.Equal(3, Tabs.TabCount);
    }

    [Fact]
    public void ShiftedValuesStayBetweenZeroAndOne()
    {
        AWG.Graph graph = new AWG.Graph(3);
        graph.Values = new[] { 0.98, 0.5, 0.02 };
        // ChangeValues is called by name; with 0 and +0.05, 0.98 is clipped to 1, 0.5 becomes 0.55
        // and 0.02 becomes 0.07.
        Dialogs.Call(form, "ChangeValues", graph, 0, 0.05);
        Assert.Equal(new[] { 1, 0.55, 0.07 }, graph.Values.Select(value => Math.Round(value, 6)));
        Dialogs.Call(form, "ChangeValues", graph, 1, -0.1);
        // The expected values equal each sample taking its successor's value and losing 0.1,
        // clipped at 0: 0.55 − 0.1 = 0.45, and 0.07 − 0.1 gives 0; the last sample ends at 0 as
        // well.
        Assert.Equal(new[] { 0.45, 0, 0 }, graph.Values.Select(value => Math.Round(value, 6)));
    }

    [Fact]
    public void AboutShowsTheTitleWithVersion()
    {
        Assert.Equal(new[] { "About Brarelor Weather Generator v1.0.0" }, Click(Item(form, "toolStripButtonAbout")));
    }

    [Fact]
    public void UpdateIsOfferedWhenTheDeploymentIsNewerAndCopiesIt()
    {
        // The deployment holds a newer AWG.exe: an empty assembly of version 99.
        AssemblyName name = new AssemblyName("AWG") { Version = new Version(99, 0, 0, 0) };
        // Saved into the test folder, which the environment variable below names as the deployment
        // folder.
        AssemblyBuilder newer = AppDomain.CurrentDomain.DefineDynamicAssembly(name, AssemblyBuilderAccess.Save, folder);
        newer.DefineDynamicModule("AWG", "AWG.exe");
        newer.Save("AWG.exe");
        string installed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AWG.exe");
        string backup = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        // The update overwrites the installed exe, so a copy is kept for finally to put back.
        File.Copy(installed, backup);

        // Kept so finally can restore this thread's context.
        SynchronizationContext context = SynchronizationContext.Current;
        Environment.SetEnvironmentVariable("CLICKONCE_DEPLOYMENT_FOLDER", folder);
        try {
            // A check that fails, here on a damaged exe, offers no update. Its completion is run
            // here, so that an exception in the handler reaches the test.
            File.Move(Path.Combine(folder, "AWG.exe"), Path.Combine(folder, "AWG.new"));
            File.WriteAllText(Path.Combine(folder, "AWG.exe"), "damaged");
            Queued queued = new Queued();
            SynchronizationContext.SetSynchronizationContext(queued);
            // Queued collects posted callbacks without running them, and AutoInstall off stops the
            // new window from replacing it with its own context.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            using (FormWeather failing = new FormWeather()) {
                Action completion;
                // Waits up to 10 seconds for the check to post its completion.
                Assert.True(queued.Posted.TryTake(out completion, 10000));
                completion();
                Assert.False(Item(failing, "toolStripButtonUpdate").Available);
            }
            File.Delete(Path.Combine(folder, "AWG.exe"));
            // The good exe is put back before the second window checks again.
            File.Move(Path.Combine(folder, "AWG.new"), Path.Combine(folder, "AWG.exe"));

            WindowsFormsSynchronizationContext.AutoInstall = true;
            // A real context, so the DoEvents in Until runs posted completions.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            using (FormWeather updating = new FormWeather()) {
                ToolStripItem update = Item(updating, "toolStripButtonUpdate");
                ToolStripItem restart = Item(updating, "toolStripButtonRestart");
                Until(() => update.Available);
                // The button shows major.minor.build of the deployment's version.
                Assert.Equal("Update to v99.0.0", update.Text);

                update.PerformClick();
                Until(() => restart.Available);
                // The progress bar ends at the installed file's byte length.
                Assert.Equal(new FileInfo(installed).Length, Dialogs.Get<ToolStripProgressBar>(updating, "toolStripProgressBar").Value);
                Assert.Equal(new Version(99, 0, 0, 0), AssemblyName.GetAssemblyName(installed).Version);
            }
        }
        finally {
            WindowsFormsSynchronizationContext.AutoInstall = true;
            Environment.SetEnvironmentVariable("CLICKONCE_DEPLOYMENT_FOLDER", null);
            SynchronizationContext.SetSynchronizationContext(context);
            File.Delete(installed);
            File.Copy(backup, installed);
            File.Delete(backup);
        }
    }

    private class Queued : SynchronizationContext
    {
        /// <summary>
        /// Post only adds to this collection, so nothing runs until the test takes and calls the
        /// action.
        /// </summary>
        public readonly BlockingCollection<Action> Posted = new BlockingCollection<Action>();

        public override void Post(SendOrPostCallback callback, object state)
        {
            Posted.Add(() => callback(state));
        }
    }

    private static void Until(Func<bool> condition)
    {
        // Polls every 20 ms for up to 10 seconds, pumping messages so posted work and UI updates
        // run; the final Assert reports the failure if time runs out.
        DateTime end = DateTime.Now.AddSeconds(10);
        while (!condition() && DateTime.Now < end) {
            Application.DoEvents();
            Thread.Sleep(20);
        }
        Assert.True(condition());
    }
}
