/*
 * Drives the quick-race tool's main window through its menu items and buttons against a game
 * folder built under a temporary root, then checks the car files, race files and lists it leaves.
 * A new window is shown per test, and showing it must raise no dialog; Dispose removes the root
 * only if a test made it. Car files are plain text with DESCRIPTION= and CLASSES= lines, and the
 * tests read them back whole to see which race tags were added or removed.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TechSpecs;
using Xunit;

public class TechSpecsTests : IDisposable
{
    private readonly Form1 form = new Form1();
    private readonly string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

    public TechSpecsTests()
    {
        // An empty list from Answer means Show raised no dialog at startup.
        Assert.Empty(Dialogs.Answer(form.Show));
    }

    public void Dispose()
    {
        form.Dispose();
        if (Directory.Exists(root))
            Directory.Delete(root, true);
    }

    /// <summary>
    /// A game folder with one car file a CLASSES= value, car0.car to carN.car.
    /// </summary>
    private void MakeGame(params string[] classes)
    {
        for (int i = 0; i < classes.Length; i++) {
            // One team folder per car, so each file is found by its index: Team0/car0.car and so
            // on.
            string team = Path.Combine(root, "GameData", "Teams", "Team" + i);
            Directory.CreateDirectory(team);
            File.WriteAllText(Path.Combine(team, "car" + i + ".car"), "DESCRIPTION=\"Car " + i + "\"\r\nCLASSES=\"" + classes[i] + "\"\r\n");
        }
    }

    private string Car(int i)
    {
        return File.ReadAllText(Path.Combine(root, "GameData", "Teams", "Team" + i, "car" + i + ".car"));
    }

    private CheckedListBox Cars { get { return Dialogs.Get<CheckedListBox>(form, "carCheckedListBox"); } }
    private CheckedListBox Races { get { return Dialogs.Get<CheckedListBox>(form, "deleteQuickRaceCheckedListBox"); } }

    private System.Collections.Generic.List<string> Click(string menuItemOrButton, Action<Form> answer = null)
    {
        // Any item that is not a ToolStripItem is taken as a Button, so a wrong name fails at the
        // cast.
        object item = Dialogs.Get<object>(form, menuItemOrButton);
        return Dialogs.Answer(() => {
            if (item is ToolStripItem)
                ((ToolStripItem)item).PerformClick();
            else
                ((Button)item).PerformClick();
        }, answer);
    }

    private System.Collections.Generic.List<string> SetRootFolder(string folder)
    {
        // The folder is set on the form's own FolderBrowserDialog before OK; the captions after
        // the browser's own are returned.
        System.Collections.Generic.List<string> captions = Click("setGTR2RootFolderToolStripMenuItem", dialog => {
            if (dialog.Text == "Browse For Folder") {
                Dialogs.Get<FolderBrowserDialog>(form, "folderBrowserDialog1").SelectedPath = folder;
                dialog.DialogResult = DialogResult.OK;
            }
        });
        Assert.Equal("Browse For Folder", captions[0]);
        return captions.Skip(1).ToList();
    }

    private string CreateRace(params int[] cars)
    {
        // Ticks each car by finding the list entry whose path ends in carN.car.
        foreach (int car in cars)
            Cars.SetItemChecked(Cars.Items.Cast<string>().ToList().FindIndex(path => path.EndsWith("car" + car + ".car")), true);
        Cars.SelectedIndex = -1;
        // Deselecting, then selecting, fires a selection change, which updates the label checked
        // next.
        Cars.SelectedIndex = 0;
        // Two spaces, and the singular for one car.
        Assert.Equal(cars.Length + (cars.Length == 1 ? "  Car Selected" : "  Cars Selected"), form.label1.Text);
        Assert.Equal(new[] { "Congratulations" }, Click("createRaceButton"));
        // funkyName is read from the form after the race is made; it holds the race's tag.
        return Dialogs.Get<string>(form, "funkyName");
    }

    [Fact]
    public void StartsWithTitleAndDocumentationAndNoRuntimeWarning()
    {
        Assert.Equal(" Tom's Quick Race 1.1", form.Text);
        ListBox documentation = Dialogs.Get<ListBox>(form, "documentationListBox");
        Assert.True(documentation.Visible);
        // The documentation shows at start and names the Teams path that the scan uses.
        Assert.Contains(documentation.Items.Cast<string>(), line => line.Contains("GameData\\Teams"));
    }

    [Fact]
    public void SetRootFolderScansAndCountsCarFilesAndRemembersTheFolder()
    {
        MakeGame("GT", "GT", "NGT");
        // A car file without a CLASSES= line is listed too.
        File.WriteAllText(Path.Combine(root, "GameData", "Teams", "Team2", "car3.car"), "DESCRIPTION=\"Car 3\"\r\n");
        Assert.Empty(SetRootFolder(root));
        Assert.Equal(4, Cars.Items.Count);
        // car3.car counts even without a CLASSES= line, giving 4.
        Assert.Equal("4  Car Files", form.label1.Text);

        // The next start's folder dialog opens at the folder chosen last.
        using (Form1 again = new Form1()) {
            again.Show();
            string shown = null;
            Dialogs.Answer(Dialogs.Get<ToolStripMenuItem>(again, "setGTR2RootFolderToolStripMenuItem").PerformClick, dialog => {
                if (dialog.Text == "Browse For Folder") {
                    shown = Dialogs.Get<FolderBrowserDialog>(again, "folderBrowserDialog1").SelectedPath;
                    dialog.DialogResult = DialogResult.Cancel;
                }
            });
            Assert.Equal(root, shown);
        }
    }

    [Fact]
    public void SetRootFolderWithoutTeamsShowsTheErrorAndTheDocumentation()
    {
        Directory.CreateDirectory(root);
        // A root without GameData\Teams gives exactly one error box, hides the car list and leaves
        // the documentation filled.
        Assert.Equal(new[] { "GTR2 Root Folder Error" }, SetRootFolder(root));
        Assert.False(Cars.Visible);
        Assert.True(Dialogs.Get<ListBox>(form, "documentationListBox").Items.Count > 0);
    }

    [Fact]
    public void CreateRaceWritesItsFilesTagsTheTickedCarsAndTakesANewNameEachTime()
    {
        MakeGame("GT", "GT", "NGT");
        // A commented-out CLASSES line that creating a race must leave as it is.
        File.AppendAllText(Path.Combine(root, "GameData", "Teams", "Team0", "car0.car"), "// CLASSES=\"OLD\"\r\n");
        SetRootFolder(root);

        // Names count up from TQR-0, and only the ticked cars 0 and 2 get the tag.
        Assert.Equal("TQR-0", CreateRace(0, 2));
        foreach (string extension in new[] { ".jpg", ".gdb", ".txt" })
            Assert.True(File.Exists(Path.Combine(root, "GameData", "SIM_TQR-0" + extension)));
        Assert.Contains("CAR 0", File.ReadAllText(Path.Combine(root, "GameData", "SIM_TQR-0.txt")));
        Assert.Contains("CLASSES=\"TQR-0, GT\"", Car(0));
        Assert.Contains("// CLASSES=\"OLD\"", Car(0));
        Assert.DoesNotContain("TQR", Car(1));
        // Creating a race adds no car entries.
        Assert.Equal(3, Cars.Items.Count);

        Assert.Equal("TQR-1", CreateRace(0));
        Assert.Equal("TQR-2", CreateRace(0));
        // Each new tag goes in front, so after three races car 0 reads TQR-2, TQR-1, TQR-0, GT.
        Assert.Contains("CLASSES=\"TQR-2, TQR-1, TQR-0, GT\"", Car(0));
    }

    [Fact]
    public void DeleteQuickRaceListsRacesInNumberOrderAndRemovesTheTickedOnes()
    {
        MakeGame("TQR-X, TQR-10, TQR-2, GT", "TQR-10, GT");
        File.AppendAllText(Path.Combine(root, "GameData", "Teams", "Team1", "car1.car"), "// CLASSES=\"TQR-10, OLD\"\r\n");
        foreach (string race in new[] { "TQR-2", "TQR-10" })
            File.WriteAllText(Path.Combine(root, "GameData", "SIM_" + race + ".gdb"), "");
        SetRootFolder(root);

        Click("deleteQuickRaceToolStripMenuItem");
        // TQR-X has no number and is not offered; the rest sort by number, so 2 comes before 10,
        // not after it as text would.
        Assert.Equal(new[] { "TQR-2", "TQR-10" }, Races.Items.Cast<string>());
        Races.SetItemChecked(1, true);
        Races.SelectedIndex = 1;
        // Deleting TQR-10 strips it from both cars and removes its .gdb, leaving TQR-2 and the
        // commented line alone.
        Assert.Equal(new[] { "Quick Race Delete" }, Click("deleteQuickRaceButton"));

        Assert.Contains("CLASSES=\"TQR-X, TQR-2, GT\"", Car(0));
        Assert.Contains("CLASSES=\"GT\"", Car(1));
        Assert.Contains("// CLASSES=\"TQR-10, OLD\"", Car(1));
        Assert.False(File.Exists(Path.Combine(root, "GameData", "SIM_TQR-10.gdb")));
        Assert.True(File.Exists(Path.Combine(root, "GameData", "SIM_TQR-2.gdb")));
        Assert.True(Cars.Visible);

        Click("deleteQuickRaceToolStripMenuItem");
        Assert.Equal(new[] { "TQR-2" }, Races.Items.Cast<string>());
        // Abort returns to the car list without deleting.
        Click("abortButton");
        Assert.True(Cars.Visible);
        Assert.False(Races.Visible);
    }

    [Fact]
    public void DeleteQuickRaceWithNoRacesSaysSo()
    {
        MakeGame("GT");
        SetRootFolder(root);
        // With no races, one message box with an empty caption appears and the car list stays.
        Assert.Equal(new[] { "" }, Click("deleteQuickRaceToolStripMenuItem"));
        Assert.False(Races.Visible);
        Assert.True(Cars.Visible);
    }

    [Fact]
    public void ProgramDocumentationOpensTheDocumentationWindow()
    {
        Click("programDocumentationToolStripMenuItem");
        // The window is still open after the click returns, and exactly one is among the open
        // forms.
        helpForm help = Application.OpenForms.OfType<helpForm>().Single();
        Assert.Equal(Dialogs.Get<ListBox>(form, "documentationListBox").Items.Cast<string>(), Dialogs.Get<ListBox>(help, "documentationListBox").Items.Cast<string>());
        help.Close();
    }

    [Fact]
    public void ExitClosesTheWindow()
    {
        Click("exitToolStripMenuItem");
        // Lets the close be processed before Visible is checked.
        Application.DoEvents();
        Assert.False(form.Visible);
    }

    [Fact]
    public void AboutShowsTheAboutMessage()
    {
        Assert.Equal(new[] { "About Tom's Quick Race" }, Click("aboutToolStripMenuItem"));
    }
}
