/*
 * Fills a window-filling, non-selectable list with the embedded text resource, one entry per line,
 * each time the window is constructed.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TechSpecs
{
  /// <summary>
  /// The documentation window: the embedded TechSpecs.txt, one line per list entry, as Form1 shows
  /// it.
  /// </summary>
  public class helpForm : Form
  {
    private ListBox documentationListBox;

    public helpForm()
    {
      InitializeComponent();

      System.Reflection.Assembly myAssembly = System.Reflection.Assembly.GetExecutingAssembly();
      // A missing resource gives a null stream, and the StreamReader constructor then throws
      // ArgumentNullException.
      using (System.IO.StreamReader myStream =
          new System.IO.StreamReader(myAssembly.GetManifestResourceStream("TechSpecs.TechSpecs.txt")))
      {
        string line;
        while ((line = myStream.ReadLine()) != null)
        {
          documentationListBox.Items.Add(line);
        }
      }
    }  //helpForm()

    private void InitializeComponent()
    {
      documentationListBox = new ListBox();
      this.SuspendLayout();
      //
      // documentationListBox
      //
      documentationListBox.Dock = DockStyle.Fill;
      documentationListBox.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      documentationListBox.Name = "documentationListBox";
      documentationListBox.SelectionMode = SelectionMode.None;
      //
      // helpForm
      //
      this.ClientSize = new Size(780, 500);
      this.Controls.Add(documentationListBox);
      this.Name = "helpForm";
      this.StartPosition = FormStartPosition.CenterParent;
      this.Text = "Program Documentation";
      this.ResumeLayout(false);
    }
  }
}
