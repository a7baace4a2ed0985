/*
 * Scans a chosen root folder for .car files and lets the user build or delete quick races, each
 * made of a TQR-numbered class. A race is created by writing three GameData files and adding its
 * class to the CLASSES= line of each checked car. Choosing the folder saves it in the current
 * user's registry and calls initProgram. initProgram fills carValues through getFiles, then
 * loadCarInfo, then loadCarClasses, and the three must run in that order because each reads what
 * the one before wrote. Creating or deleting a race ends by calling initProgram again, so the
 * shared arrays and counters always describe the most recent scan.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using System.Drawing.Printing;
using System.Threading;

namespace TechSpecs
{
  public partial class Form1 : Form
  {
    //public code
    public carData[] carValues = new carData[20000];
    /// <summary>
    /// Distinct TQR-n class names found across all scanned cars. Only the first numClasses slots
    /// are filled, and sortCarClasses orders them by number.
    /// </summary>
    private string[] carClasses = new string[20000];
    /// <summary>
    /// Distinct descriptions of the cars checked for a new race. createRace sorts them and writes
    /// them into the race's .txt file, and numDescriptions counts the filled slots.
    /// </summary>
    private string[] carDescriptions = new string[20000];

    private bool rootFolderSet;
    /// <summary>
    /// Count of filled carValues entries. getFiles increments it for each file it finds, so
    /// initProgram zeroes it before every rescan.
    /// </summary>
    private int numCarFiles;
    /// <summary>
    /// Count of filled carClasses entries. deleteQuickRace treats zero as meaning that no races
    /// exist.
    /// </summary>
    private int numClasses;
    private int numDescriptions;
    /// <summary>
    /// Race name set by createFunkyName. createRace uses it for the three GameData file names and
    /// as the class added to each checked car.
    /// </summary>
    private string funkyName;
    private string rootFolder;

    /// <summary>
    /// One scanned car file, stored at the index getFiles gave it.
    /// </summary>
    public struct carData
    {
      public string carPath;
      /// <summary>
      /// Upper-cased text after CLASSES= with its first and last characters removed, which drops
      /// the quotes around a quoted value. It is empty when the file has no such line.
      /// </summary>
      public string carClasses;

    }

    /// <summary>
    /// Shown in the title bar and the About box.
    /// </summary>
    private string version = "1.1";

    public Form1()
    {
      InitializeComponent();
    }   //Form1()


    /// <summary>
    /// Resets every panel and rescans rootFolder from scratch. The menus are disabled, and DoEvents
    /// and Refresh run first, so the wait cursor and the progress label show while the scan blocks
    /// the UI thread. When no .car file is found, the embedded documentation is shown instead of
    /// the car list.
    /// </summary>
    private void initProgram()
    {
      label1.Visible = false;
      label1.Text = " ";
      documentationListBox.Visible = false;     
      deleteQuickRaceLabel.Visible = false;
      deleteQuickRacePanel.Visible = false;
      deleteQuickRaceButton.Visible = false;         
      createRaceButton.Visible = false;
      carCheckedListBox.Visible = false;
      deleteQuickRaceCheckedListBox.Visible = false;
      // The designer starts this menu item disabled, so deleting races becomes possible only once
      // a folder has been scanned. deleteQuickRace disables it again while its panel is open.
      deleteQuickRaceToolStripMenuItem.Enabled = true;   
      numCarFiles = 0;
      // Drops the previous scan's paths and classes before getFiles refills carValues from index
      // 0.
      System.Array.Clear(carClasses, 0, 20000);
      System.Array.Clear(carValues, 0, 20000);
      this.Cursor = Cursors.WaitCursor;
      fileToolStripMenuItem.Enabled = false;
      helpToolStripMenuItem.Enabled = false;
      label1.Visible = true;
      this.carCheckedListBox.Items.Clear();
      Application.DoEvents();
      this.Refresh();
      getFiles(rootFolder, "*.car");

      if (numCarFiles > 0)
      {
        // loadCarInfo fills carValues[i].carClasses, which loadCarClasses then splits into class
        // names.
        loadCarInfo();
        loadCarClasses();
        carCheckedListBox.Items.Clear();
        fillCheckedListBox();
        carCheckedListBox.Visible = true;
        label1.Text = numCarFiles.ToString() + "  Car Files";
        this.Refresh();       
      }
      else
      {
        MessageBox.Show("  No Car Files Found Under\n\n  " + rootFolder, "Critical Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        // displayEmbeddedTextFile appends lines, so the list is cleared first to avoid showing the
        // text twice.
        documentationListBox.Items.Clear();
        displayEmbeddedTextFile();
      }
      fileToolStripMenuItem.Enabled = true;
      helpToolStripMenuItem.Enabled = true;
      this.Cursor = Cursors.Default;
      Application.DoEvents();
      this.Refresh();
    }  //initProgram

    /// <summary>
    /// Returns the upper-cased value of the first line containing DESCRIPTION=, or null when no
    /// line has it. Substring(x + 2) skips the '=' and the opening quote, and the last character is
    /// dropped. For example, DESCRIPTION="Porsche GT3" gives PORSCHE GT3.
    /// </summary>
    private string returnCarDescription(string fileName)
    {
      bool description = false;
      char[] charsToTrim = { ' ' };
      int x;
      string s = null;
      string st = null;

      // The reader is closed on both the found and the not-found return paths.
      System.IO.StreamReader myFile = System.IO.File.OpenText(fileName);
      while ((s = myFile.ReadLine()) != null)
      {

        s = s.ToUpper();
        s = s.Trim(charsToTrim);
        description = s.Contains("DESCRIPTION=");

        if (description)
        {
          st = s;
          x = st.IndexOf("=");
          if (x > 0)
          {
            st = st.Substring(x + 2);
          }
          x = st.Length;
          st = st.Substring(0, (x - 1));
          st = st.Trim();
          myFile.Close();
          return st;
        }
      }
      myFile.Close();
      return null;
    }  //returnCarDescription

    private void deleteQuickRaceCheckedListBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      // The delete button is shown only while at least one class is checked.
      if (deleteQuickRaceCheckedListBox.CheckedIndices.Count > 0)
      {
        deleteQuickRaceButton.Visible = true;
      }
      else
      {
        deleteQuickRaceButton.Visible = false;
      }
    }  //deleteQuickRaceCheckedListBox_SelectedIndexChanged
 
    /// <summary>
    /// Bubble sorts the first numClasses entries of carClasses by the number after TQR-, so TQR-10
    /// comes after TQR-9 rather than after TQR-1. Passes repeat until one makes no swap. A pair
    /// where either side fails to convert is reported and left in place. loadCarClasses stores only
    /// names whose remainder converts under the same Replace and ToInt32.
    /// </summary>
    private void sortCarClasses()
    {
      bool swap = true;
      bool errorConverting = false;
      string temp, n1, n2;
      int x = 0;
      int y = 0;

      while (swap)
      {
        swap = false;
        for (int i = 0; i < (numClasses - 1); i++)
        {
          errorConverting = false;
          n1 = carClasses[i];
          n1 = n1.Replace("TQR-", "");
          try
          {
            x = Convert.ToInt32(n1);
          }
          catch
          {
            errorConverting = true;
            MessageBox.Show("  Convert to Integer Problem\n\n  " + carClasses[i], "Critical Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
          }
          n2 = carClasses[i + 1];
          n2 = n2.Replace("TQR-", "");
          try
          {
            y = Convert.ToInt32(n2);
          }
          catch
          {
            errorConverting = true;
            MessageBox.Show("  Convert to Integer Problem\n\n  " + carClasses[i + 1], "Critical Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
          }
          if ((!errorConverting) && x > y)
          {
            temp = carClasses[i];
            carClasses[i] = carClasses[i + 1];
            carClasses[i + 1] = temp;
            swap = true;
          }
        }
      }

    } //sortCarClasses

    /// <summary>
    /// Removes newClass from one car file and returns whether the file was rewritten. A first read
    /// checks whether the last uncommented CLASSES= line mentions the class. Only then is the file
    /// copied to a .BAK beside it, rewritten line by line from that copy, and the copy deleted.
    /// </summary>
    public bool removeCarClass(String carFilePath, string newClass)
    {

      bool remove;
      int x = 0;
      string s, className, s3, st, stt;
      char[] charsToTrim = { ' ' };

      System.IO.StreamReader myFile;
      System.IO.StreamWriter writeMyFileTemp;
      System.IO.StreamReader myFileTemp;
      System.IO.StreamWriter writeMyFile;
      System.IO.StreamReader myFileTemp2;

      st = carFilePath;
      // The last four characters are replaced, so car1.car becomes car1.BAK.
      st = st.Substring(0, st.Length - 4);
      st += ".BAK";

      remove = false;

      myFile = System.IO.File.OpenText(carFilePath);
      while ((s = myFile.ReadLine()) != null)
      {
        x = s.IndexOf("//");
        // A // within the first ten characters blanks the whole line. A // later than that only
        // cuts off the trailing comment.
        if (x > -1 & x < 10)
        {
          s = " ";
        }
        x = s.IndexOf("//");
        if (x > 0)
        {
          s = s.Substring(0, x);
        }
        s = s.Trim(charsToTrim);
        s = s.Trim();
        s3 = s.ToUpper();
        if (s3.Contains("CLASSES="))
        {
          if (s3.Contains(newClass))
          {
            remove = true;
          }
          else
          {
            remove = false;
          }
        }
      }
      myFile.Close();

      if (remove)
      {
        writeMyFileTemp = new System.IO.StreamWriter(st);
        myFileTemp = System.IO.File.OpenText(carFilePath);
        while ((s = myFileTemp.ReadLine()) != null)
        {
          writeMyFileTemp.WriteLine(s);
        }
        myFileTemp.Close();
        writeMyFileTemp.Close();

        writeMyFile = new System.IO.StreamWriter(carFilePath);
        myFileTemp2 = System.IO.File.OpenText(st);
        while ((s = myFileTemp2.ReadLine()) != null)
        {
          // Every line is written back without its leading and trailing spaces, not only the
          // CLASSES= line.
          s = s.Trim(charsToTrim);
          s = s.Trim();
          s3 = s.ToUpper();

          if (isClassesLine(s3))
          {
            stt = s;
            x = s3.IndexOf("=");
            if (x > 0)
            {
              stt = stt.Substring(x + 1);
            }
            x = stt.IndexOf("//");
            if (x > 0)
            {
              stt = stt.Substring(0, x);
            }
            stt = stt.Trim(charsToTrim);
            stt = stt.Trim();

            stt = stt.Replace("\"", "");
            stt = stt.Trim(charsToTrim);
            stt = stt.Trim();

            s = "CLASSES=\"";

            // Each name before the last comma is kept unless it equals newClass, and the final
            // name is appended as it is. For example, GT, TQR-3, TQR-4 with newClass TQR-3 becomes
            // CLASSES="GT, TQR-4". updateCarClasses puts each race class in front of the existing
            // names, so a class it added is not the last entry.
            while (stt.IndexOf(",") > 0)
            {
              x = stt.IndexOf(",");
              className = stt.Substring(0, x);
              className = className.Trim(charsToTrim);
              className = className.Trim();
              if (className != newClass)
              {
                s = s + className + ", ";
              }
              stt = stt.Substring(x + 1);
              stt = stt.Trim(charsToTrim);
              stt = stt.Trim();
            }

            s += stt;
            s += "\"";
          }
          writeMyFile.WriteLine(s);
        }
        myFileTemp2.Close();
        writeMyFile.Close();
        if (File.Exists(st))
        {
          File.Delete(st);
        }
      }
      return remove;
    }  //removeCarClass

    /// <summary>
    /// After the user confirms, strips each checked class from every scanned car file and deletes
    /// its SIM_ .jpg, .gdb and .txt files from GameData. initProgram runs whether or not the user
    /// confirmed, which closes the panel and rescans.
    /// </summary>
    private void deleteQuickRaceButtonClicked()
    {
      int i;
      string check = " ";
      string nickName, iconName, descriptionName;

      string numChecked = deleteQuickRaceCheckedListBox.CheckedIndices.Count.ToString();

      DialogResult dialogResult = MessageBox.Show("\n   If you click OK the " + numChecked +  " selected Quick Race(s) \n   will be deleted\n\n   Click Cancel to cancel operation. ", "    Quick Race Delete", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
      if (dialogResult == DialogResult.OK)
      {

        foreach (int itemChecked in deleteQuickRaceCheckedListBox.CheckedIndices)
        {

          // Selecting the item and pausing 250 ms shows which race is being removed.
          deleteQuickRaceCheckedListBox.SelectedIndex = itemChecked;
          this.Refresh();
          Thread.Sleep(250);

          // The item text is the class name exactly as displaySortedCarClasses added it, for
          // example TQR-3.
          check = deleteQuickRaceCheckedListBox.Items[itemChecked].ToString();
          for (i = 0; i < numCarFiles; i++)
          {
            // Every scanned car is passed. removeCarClass leaves any file whose CLASSES= line does
            // not mention the class untouched.
            removeCarClass(carValues[i].carPath.ToString(), check);
          }
          // These names match the ones createRace writes for the same class.
          iconName = "SIM_" + (check + ".jpg");
          string fileToDelete = rootFolder + "\\GameData\\" + iconName;
          if (File.Exists(fileToDelete))
          {
            File.Delete(fileToDelete);
          }

          nickName = "SIM_" + (check + ".gdb");
          string fileToDelete2 = rootFolder + "\\GameData\\" + nickName;
          if (File.Exists(fileToDelete2))
          {
            File.Delete(fileToDelete2);
          }

          descriptionName = "SIM_" + (check + ".txt");
          string fileToDelete3 = rootFolder + "\\GameData\\" + descriptionName;
          if (File.Exists(fileToDelete3))
          {
            File.Delete(fileToDelete3);
          }
        }
      }

      initProgram();


    }  //deleteQuickRaceButtonClicked

    /// <summary>
    /// Hides the car list and opens the delete panel, listing the class names in numeric order.
    /// numClasses comes from the last scan, so with no TQR classes only a message is shown.
    /// </summary>
    private void deleteQuickRace()
    {
      if (numClasses > 0)
      {
        label1.Visible = false;
        documentationListBox.Visible = false;
        carCheckedListBox.Visible = false;
        createRaceButton.Visible = false;
        deleteQuickRaceToolStripMenuItem.Enabled = false;
        deleteQuickRaceButton.Visible = false;
        displaySortedCarClasses();
        deleteQuickRaceCheckedListBox.Visible = true;
        deleteQuickRaceLabel.Visible = true;
        deleteQuickRacePanel.Visible = true;
        abortButton.Visible = true;
      }
      else
      {
        MessageBox.Show("No Quick Races Exist for GTR2 Root Folder\n\n" + rootFolder);
      }
    }  //deleteQuickRace

    /// <summary>
    /// True for an upper-cased line that sets CLASSES=. A line commented out with "//" before the
    /// key is not one, so the rewrites leave it as it is.
    /// </summary>
    private static bool isClassesLine(string s3)
    {
      // The && stops before Substring when the key is absent, where IndexOf would return -1.
      return s3.Contains("CLASSES=") && !s3.Substring(0, s3.IndexOf("CLASSES=")).Contains("//");
    }  //isClassesLine

    /// <summary>
    /// Adds newClass at the front of every CLASSES= line that does not already list it, working
    /// through the same .BAK copy-and-rewrite as removeCarClass. Substring(t + 2) drops '=' and the
    /// opening quote, and the new text restores the quote. So CLASSES="GT" becomes CLASSES="TQR-5,
    /// GT".
    /// </summary>
    public void updateCarClasses(String carFilePath, string newClass)
    {
      bool containsClasses = false;
      int t;
      string s, s3, st, classList;
      char[] charsToTrim = { ' ' };

      System.IO.StreamWriter writeMyFile;
      System.IO.StreamReader myFile;
      System.IO.StreamWriter writeMyFileTemp;
      System.IO.StreamReader myFileTemp;

      // Same .BAK naming as removeCarClass: the last four characters of the path are replaced.
      st = carFilePath;
      st = st.Substring(0, st.Length - 4);
      st += ".BAK";
      writeMyFileTemp = new System.IO.StreamWriter(st);
      myFile = System.IO.File.OpenText(carFilePath);
      while ((s = myFile.ReadLine()) != null)
      {
        writeMyFileTemp.WriteLine(s);
      }
      myFile.Close();
      writeMyFileTemp.Close();
      writeMyFile = new System.IO.StreamWriter(carFilePath);
      myFileTemp = System.IO.File.OpenText(st);
      while ((s = myFileTemp.ReadLine()) != null)
      {
        // Only spaces are trimmed, and case is kept. Lines that are not changed are still written
        // back trimmed.
        s = s.Trim(charsToTrim);
        s3 = s.ToUpper();
        classList = s;
        containsClasses = isClassesLine(s3);
        if (containsClasses)
        {
          classList = s;
          t = classList.IndexOf("=");
          if (t > 0)
          {
            classList = classList.Substring(t + 2);
          }
          // Each entry is compared whole, so TQR-12 on the line does not count as TQR-1.
          if (Array.IndexOf(classList.Replace("\"", "").Replace(" ", "").Split(','), newClass) < 0)
          {
            s = "CLASSES=\"" + newClass + ", " + classList;
          }
        }
        writeMyFile.WriteLine(s);
      }
      myFileTemp.Close();
      writeMyFile.Close();
      if (File.Exists(st))
      {
        File.Delete(st);
      }

    }  //updateCarClasses

    /// <summary>
    /// Builds a race from the checked cars. It picks the next TQR name, collects and sorts the
    /// distinct descriptions, and writes the icon, .gdb and .txt files into GameData. It then adds
    /// the new class to every checked car file. The name comes from the classes of the last scan,
    /// so createFunkyName must run before any file is tagged.
    /// </summary>
    private void createRace()
    {

      bool found;
      bool swap = true;

      createFunkyName();

      System.Array.Clear(carDescriptions , 0, 20000);
      int i = 0;
      numDescriptions = 0;
      string sTemp;
      string descriptionTemp;
      // Cleared slots are null, and returnCarDescription returns null for a car without a
      // description. Such a car therefore matches an empty slot, counts as already present, and is
      // not listed.
      foreach (int itemChecked in carCheckedListBox.CheckedIndices)
      {
        descriptionTemp = returnCarDescription(carCheckedListBox.Items[itemChecked].ToString());
        found = false;
        for (int x = 0; x < 20000; x++)
        {
          if (descriptionTemp == carDescriptions[x])
          {
            found = true;
          }
        }
        if (!found)
        {
          carDescriptions[i] = descriptionTemp;
          numDescriptions++;
          i++;
        }
      }

      while (swap)
      {
        swap = false;
        for (int x = 0; x < (numDescriptions - 1); x++)
        {
          // The comparison ignores case, and the loop repeats until a pass makes no swap.
          if (string.Compare(carDescriptions[x], carDescriptions[x + 1], true) > 0)
          {
            sTemp = carDescriptions[x];
            carDescriptions[x] = carDescriptions[x + 1];
            carDescriptions[x + 1] = sTemp;
            swap = true;
          }
        }
      }

      string iconName = "SIM_" + (funkyName + ".jpg");
      string iconPath = rootFolder + "\\GameData\\" + iconName;
      writeIcon(iconPath, funkyName);

      string nickName = "SIM_" + (funkyName + ".gdb");
      string nick = rootFolder + "\\GameData\\" + nickName;
      // The class written under SpecialClasses is the same funkyName that updateCarClasses adds to
      // each checked car's CLASSES= line.
      using (System.IO.StreamWriter writeMyFile = System.IO.File.CreateText(nick))
      {
        writeMyFile.WriteLine("Game Name = " + funkyName);
        writeMyFile.WriteLine("Game Filter = AND: FULL");
        writeMyFile.WriteLine("IgnoreTrackFilter");
        writeMyFile.WriteLine(" ");
        writeMyFile.WriteLine("SpecialClasses");
        writeMyFile.WriteLine("{");
        writeMyFile.WriteLine("  " + (funkyName) + " = Tom's Quick Race (" + funkyName + ")");
        writeMyFile.WriteLine("}");
        writeMyFile.WriteLine(" ");
        writeMyFile.WriteLine("DefaultClassIndex = 1");
        writeMyFile.WriteLine(" ");
        writeMyFile.WriteLine("Drafting ");
        writeMyFile.WriteLine("{");
        writeMyFile.WriteLine("  BaseDropoff=0.195 ");
        writeMyFile.WriteLine("  LeadingExponent=2.0 ");
        writeMyFile.WriteLine("  FollowingExponent=2.0 ");
        writeMyFile.WriteLine("}");
        writeMyFile.Close();
      }

      string descriptionName = "SIM_" + (funkyName + ".txt");
      string description = rootFolder + "\\GameData\\" + descriptionName;
      // The .txt file names the icon just written under <LOGO> and lists the sorted descriptions
      // under <HEADER>.
      using (System.IO.StreamWriter writeMyFile2 = System.IO.File.CreateText(description))
      {
        writeMyFile2.WriteLine(" ");
        writeMyFile2.WriteLine("<LOGO>");
        writeMyFile2.WriteLine("GameData\\" + iconName);
        writeMyFile2.WriteLine(" ");
        writeMyFile2.WriteLine(" ");
        writeMyFile2.WriteLine(" ");
        writeMyFile2.WriteLine(" ");
        writeMyFile2.WriteLine(" ");
        writeMyFile2.WriteLine(" ");
        writeMyFile2.WriteLine(" ");
        writeMyFile2.WriteLine(" ");
        writeMyFile2.WriteLine(" ");
        writeMyFile2.WriteLine("<HEADER>");
        writeMyFile2.WriteLine("                -- Cars In Race -- ");
        for (i = 0; i < numDescriptions; ++i)
        {
          sTemp = "           " + carDescriptions[i];
          writeMyFile2.WriteLine(sTemp);
        }
        writeMyFile2.WriteLine(" ");
        writeMyFile2.WriteLine("           Have A Good Race !");
        writeMyFile2.Close();
      }

      // Cars are tagged only after the three GameData files have been written. Each item's text is
      // the car's full path.
      foreach (int itemChecked in carCheckedListBox.CheckedIndices)
      {
        updateCarClasses(carCheckedListBox.Items[itemChecked].ToString(), funkyName);
      }
      MessageBox.Show("    The Name for your race is\n\n                 " + funkyName, "      Congratulations");
      // Rescanning makes the new class count in numClasses, so the next createFunkyName moves past
      // it.
      initProgram();
    }

    /// <summary>
    /// Copies one of two embedded images to nameOfFile, chosen by whether the race number is even
    /// or odd. TQR-4 gets iCON-1a.jpg and TQR-7 gets iCON-2a.jpg. The whole resource is read into
    /// one buffer of its length and written in a single call.
    /// </summary>
    public void writeIcon(string nameOfFile, string funkyName)
    {

      int numbytes, y;
      string funkyNameTemp;
      System.IO.Stream myStream = null;
      System.Reflection.Assembly myAssembly = System.Reflection.Assembly.GetExecutingAssembly();

      funkyNameTemp = funkyName.Replace("TQR-", "");
      funkyNameTemp = funkyNameTemp.Trim();
      y = Convert.ToInt16(funkyNameTemp);
      if (((y + 2) % 2) == 0)
      {
        myStream = myAssembly.GetManifestResourceStream("TechSpecs.iCON-1a.jpg");
      }
      else
      {
        myStream = myAssembly.GetManifestResourceStream("TechSpecs.iCON-2a.jpg");
      }

      if (myStream != null)
      {
        numbytes = (int)myStream.Length;
        byte[] outBytes = new byte[numbytes];
        myStream.Read(outBytes, 0, numbytes);
        using (FileStream outfile = System.IO.File.Create(nameOfFile))
        {
          outfile.Write(outBytes, 0, numbytes);
        }
      }
      else
      {
        MessageBox.Show("RaceManager1.jpg PROBLEM");
      }
    }  //writeIcon

    /// <summary>
    /// Picks one more than the highest number among existing classes, so races are TQR-0, TQR-1,
    /// and so on. Example: TQR-2 and TQR-7 give TQR-8. x is the running maximum plus one, so with
    /// no classes the name is TQR-0.
    /// </summary>
    private void createFunkyName()
    {
      bool done;
      bool testCar;
      char[] charsToTrim = { ' ' };
      int j, x, y;
      string carClassesTemp;
      x = 0;
      y = 0;
      testCar = false;

      for (j = 0; j < numClasses; j++)
      {
        done = false;
        carClassesTemp = carClasses[j].ToString();

        // Everything after the first '-' is parsed, so TQR-12 gives 12.
        carClassesTemp = carClassesTemp.Substring(carClassesTemp.IndexOf("-") + 1);
        carClassesTemp = carClassesTemp.Trim(charsToTrim);
        carClassesTemp = carClassesTemp.Trim();

        try
        {
          y = Convert.ToInt32(carClassesTemp);
          testCar = true;
        }
        catch
        {
          done = true;
        }

        if (done == false)
        {

          if ((testCar == true) && (y >= x))
          {
            x = (y + 1);
          }
        }

      }

      funkyName = "TQR-" + x.ToString();
    }  //createFunkyName
 
    /// <summary>
    /// Sorts carClasses in place, then lists the first numClasses names. The delete handler reads
    /// each checked item's text as the class to remove.
    /// </summary>
    private void displaySortedCarClasses()
    {
      sortCarClasses();
      deleteQuickRaceCheckedListBox.Items.Clear();
      deleteQuickRaceCheckedListBox.Visible = true;
      for (int i = 0; i < numClasses; i++)
      {
        deleteQuickRaceCheckedListBox.Items.Add(carClasses[i].ToString());
      }
    }  //displaySortedCarClasses

    /// <summary>
    /// Splits each car's class list on commas and collects each distinct name that contains TQR-
    /// and whose remainder parses as an int. For example, GT, TQR-3, TQR-X adds only TQR-3. Names
    /// are upper case because loadCarInfo upper-cases each line.
    /// </summary>
    public void loadCarClasses()
    {
      char[] charsToTrim = { ' ' };
      bool found = false;
      bool errorConverting;
      int x;
      string data, temp, tempCheck;
      int i;
      int j;
      int k;

      tempCheck = " ";

      System.Array.Clear(carClasses, 0, 20000);
      numClasses = 0;

      for (i = 0; i < numCarFiles; i++)
      {

        // The progress label is repainted for each file, because the scan runs on the UI thread.
        label1.Text = i.ToString() + "  Car Files Scanned";
        this.Refresh();
        data = carValues[i].carClasses;

        while (data.Length > 0)
        {
          // Reset per entry, so one bad TQR name does not hide the later ones.
          errorConverting = false;
          x = data.IndexOf(",");
          if (x >= 0)
          {
            // The name before the first comma is taken, and data keeps only what follows. The else
            // branch handles the last name and then empties data to end the loop.
            tempCheck = data.Substring(0, x);
            tempCheck = tempCheck.Trim(charsToTrim);
            tempCheck = tempCheck.Trim();
            if (x < (data.Length))
            {
              data = data.Substring(x + 1);
              data = data.Trim(charsToTrim);
              data = data.Trim();
            }
            found = false;
            // A name already stored anywhere in the array is skipped, so each class appears only
            // once however many cars carry it.
            for (j = 0; j < 20000; j++)
            {
              if (carClasses[j] == tempCheck)
              {
                found = true;
              }
            }
            if ((!found) && (tempCheck.Contains("TQR-")))
            {
              temp = tempCheck;
              temp = temp.Replace("TQR-", "");

              try
              {
                Convert.ToInt32(temp);
              }
              catch
              {
                errorConverting = true;
              }
              if (!errorConverting)
              {
                carClasses[numClasses] = tempCheck;
                numClasses++;
              }
            }
          }
          else
          {
            found = false;
            data = data.Trim(charsToTrim);
            data = data.Trim();
            for (k = 0; k < 5000; k++)
            {
              if (carClasses[k] == data)
              {
                found = true;
              }
            }
            if (!found)
            {
              if (data.Contains("TQR-"))
              {
                temp = data;
                temp = temp.Replace("TQR-", "");
                try
                {
                  Convert.ToInt32(temp);
                }
                catch
                {
                  errorConverting = true;
                }
                if (!errorConverting)
                {

                  carClasses[numClasses] = data;
                  numClasses++;
                }
              }
            }
            data = "";
          }
        }
      }
    }  //loadCarClasses
  
    /// <summary>
    /// Reads each file found by getFiles and stores its CLASSES= value in carClasses. When several
    /// uncommented CLASSES= lines exist, the last one wins. For example, CLASSES="GT, TQR-3" gives
    /// GT, TQR-3: Substring(x + 2) drops the '=' and the opening quote, and the final character is
    /// dropped.
    /// </summary>
    public void loadCarInfo()
    {
      bool containsClasses = false;
      char[] charsToTrim = { ' ' };
      int x;
      string s, s1;
      int i;

      for (i = 0; i < numCarFiles; i++)
      {
        label1.Text = i.ToString() + "  Car Files Processed";
        this.Refresh();
        s = carValues[i].carPath;
        // A file without a CLASSES= line has an empty class list.
        carValues[i].carClasses = "";
        // The using statement wraps the whole while loop without braces, so the reader is disposed
        // when the loop ends.
        using (System.IO.StreamReader myFile = System.IO.File.OpenText(s))
        while ((s = myFile.ReadLine()) != null)
        {
          s = s.ToUpper();
          s = s.Trim(charsToTrim);
          x = s.IndexOf("//");
          // Same comment handling as removeCarClass: a // in the first ten characters blanks the
          // line, and a later one is cut off.
          if (x > -1 & x < 10)
          {
            s = " ";
          }
          x = s.IndexOf("//");
          if (x > 0)
          {
            s = s.Substring(0, x);
          }
          s = s.Trim(charsToTrim);
          s = s.Trim();
          containsClasses = s.Contains("CLASSES=");

          if (containsClasses)
          {
            s1 = s;
            x = s1.IndexOf("=");
            if (x > 0)
            {
              s1 = s1.Substring(x + 2);
            }
            x = s1.Length;
            s1 = s1.Substring(0, (x - 1));
            s1 = s1.Trim();
            s = s.Trim(charsToTrim);
            carValues[i].carClasses = s1;
          }
        }
      }
    }  //loadCarInfo

    /// <summary>
    /// Each item is a full path. createRace passes the item text straight to returnCarDescription
    /// and updateCarClasses, so the text must stay the path.
    /// </summary>
    public void fillCheckedListBox()
    {
      for (int i = 0; i < numCarFiles; i++)
      {
        carCheckedListBox.Items.Add(carValues[i].carPath);
      }
    }  //fillCheckedListBox
 
    private void carCheckedListBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Create Race is shown only while at least one car is checked. The label uses the singular
      // form for exactly one car.
      if (carCheckedListBox.CheckedIndices.Count > 0)
      {
        createRaceButton.Visible = true;
      }
      else
      {
        createRaceButton.Visible = false;
      }
 
      if (carCheckedListBox.CheckedIndices.Count == 0)
      {
        label1.Text = carCheckedListBox.CheckedIndices.Count.ToString() + "  Cars Selected";
      }
      else if (carCheckedListBox.CheckedIndices.Count > 1)
      {
        label1.Text = carCheckedListBox.CheckedIndices.Count.ToString() + "  Cars Selected";
      }
      else
      {
        label1.Text = carCheckedListBox.CheckedIndices.Count.ToString() + "  Car Selected";
      }

    }  //carCheckedListBox_SelectedIndexChanged

    private void deleteQuickRaceButton_Click(object sender, EventArgs e)
    {
      deleteQuickRaceButtonClicked();
    }

    private void deleteQuickRaceToolStripMenuItem_Click(object sender, EventArgs e)
    {
      deleteQuickRace();
    }

    private void createRaceButton_Click(object sender, EventArgs e)
    {
      createRace();
    }

    private void abortButton_Click(object sender, EventArgs e)
    {
      // Rescanning hides the delete panel and restores the car list without deleting anything.
      initProgram();
    }
    /// <summary>
    /// Recursively appends every file under targetDirectory that matches sString to carValues, a
    /// folder's own files before its subfolders, and increments numCarFiles for each. An exception,
    /// such as a denied folder, ends that folder's scan with false, but files already added stay.
    /// Results of the recursive calls are not checked, so the return value reflects only the top
    /// folder's own scan.
    /// </summary>
    public bool getFiles(string targetDirectory,  string sString)
    {
      string[] fileEntries;
      string[] subdirectories;
      bool success;

      try
      {
        fileEntries = Directory.GetFiles(targetDirectory, sString);
        foreach (string fileName in fileEntries)
        {          
          carValues[numCarFiles].carPath = fileName;
          numCarFiles++;          
          label1.Text = numCarFiles.ToString() + "  Car Files Located";
          this.Refresh();
        }

        subdirectories = Directory.GetDirectories(targetDirectory);
        foreach (string subdirectory in subdirectories)
        {
          getFiles(subdirectory, sString);
        }
        success = true;
      }
      catch 
      {
        success = false; 
      }
      return success;
    }  //getFiles

    private void setGTR2RootFolderToolStripMenuItem_Click(object sender, EventArgs e)
    {

      // The saved value ZZ means that no folder has been chosen yet. It is written when the key is
      // first created.
      RegistryKey myKey = Registry.CurrentUser.OpenSubKey("Software\\ElreNor\\GTR2Root");
      if (myKey == null)
      {
        myKey = Registry.CurrentUser.CreateSubKey("Software\\ElreNor\\GTR2Root", RegistryKeyPermissionCheck.ReadWriteSubTree);
        myKey.SetValue("GTR2ROOT", "ZZ");
      }
      else
      {
        // CreateSubKey opens an existing key with write access, which the SetValue below needs.
        // OpenSubKey without the writable flag gives a read-only key.
        myKey = Registry.CurrentUser.CreateSubKey("Software\\ElreNor\\GTR2Root", RegistryKeyPermissionCheck.ReadWriteSubTree);
      }

      if (myKey.GetValue("GTR2ROOT").ToString() != "ZZ")
      {
        folderBrowserDialog1.SelectedPath = myKey.GetValue("GTR2ROOT").ToString();
      }
      folderBrowserDialog1.ShowNewFolderButton = false;
      folderBrowserDialog1.Description = "Set Root Folder";
      folderBrowserDialog1.ShowNewFolderButton = false;

      if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
      {
        rootFolderSet = true;
        rootFolder = folderBrowserDialog1.SelectedPath;
        myKey.SetValue("GTR2ROOT", rootFolder);
      }
      else
      {
        rootFolderSet = false;
        MessageBox.Show("     No Root Folder Selected\n\n     Try Again", "     Critical Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }

      if (rootFolderSet)
      {
        // A folder without GameData\Teams is rejected, and the documentation is shown again
        // instead of scanning.
        if (Directory.Exists(rootFolder + "\\GameData\\Teams"))
        {
          this.Cursor = Cursors.WaitCursor;            
          initProgram();          
        }
        else
        {
          carCheckedListBox.Visible = false;
          label1.Visible = false;
          createRaceButton.Visible = false;
          documentationListBox.Visible = true;
          documentationListBox.Items.Clear();
          displayEmbeddedTextFile();
          MessageBox.Show("\\GameData\\Teams \n\n folder not found  \n\n TRY AGAIN  ", "    GTR2 Root Folder Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
      }
    }  //setGTR2RootFolderToolStripMenuItem_Click

    /// <summary>
    /// Warns when the runtime is older than 2.0.50727 but always returns true, so startup
    /// continues. minor &lt; 0 can never hold for a version number. The build number counts only
    /// for 2.0, since a later runtime such as 4.0.30319 has a lower one.
    /// </summary>
    private bool checkSystemInfo()
    {
      bool errorFound = false;

      int major = Environment.Version.Major;
      int minor = Environment.Version.Minor;
      int build = Environment.Version.Build;

      if (major < 2)
      {
        errorFound = true;

      }
      else if (minor < 0)
      {

        errorFound = true;
      }
      else if (major == 2 && minor == 0 && build < 50727)
      {
        errorFound = true;
      }
      if (errorFound)
      {
        MessageBox.Show("Your version of .Net appears to be old.\n\nUpdate your version of .Net\n\nThe program will try to run but you may have problems.\n\nYour .Net Version is  " + System.Environment.Version.ToString(), "System Error");
      }

      return true;
    }  //checkSystemInfo

    private void programDocumentationToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // A new modeless help window opens on each click.
      helpForm f2 = new helpForm();

      f2.Show();
      f2.BringToFront();
    }  //programDocumentationToolStripMenuItem_Click

    private void exitToolStripMenuItem_Click(object sender, EventArgs e)
    {
      Application.Exit();
    }  //exitToolStripMenuItem_Click
 
    private void Form1_Load(object sender, EventArgs e)
    {
      // At startup the documentation list is shown until a folder has been chosen and scanned.
      this.Text = " Tom's Quick Race " + version;
      checkSystemInfo();
      displayEmbeddedTextFile();
    }  //Form1_Load

    private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
    {
      MessageBox.Show("         Tom's Quick Race  " + version + "    \n\n                   August 2008         \n\n                 racefan1960" , "      About Tom's Quick Race ");
    }

    /// <summary>
    /// Appends each line of the embedded TechSpecs.txt resource to the documentation list and makes
    /// the list visible. Callers that may already have filled the list clear it first.
    /// </summary>
    private void displayEmbeddedTextFile()
    {
      documentationListBox.Visible = true;
      System.Reflection.Assembly myAssembly = System.Reflection.Assembly.GetExecutingAssembly();
      System.IO.StreamReader myStream =
          new System.IO.StreamReader(myAssembly.GetManifestResourceStream("TechSpecs.TechSpecs.txt"));
      string line;
        while ((line = myStream.ReadLine()) != null)
        {
            documentationListBox.Items.Add(line);
        }
        myStream.Close();
    }  //displayEmbeddedTextFile
  }
}
