namespace TechSpecs
{
  partial class Form1
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
      label1 = new System.Windows.Forms.Label();
      fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      setGTR2RootFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      deleteQuickRaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      programDocumentationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      menuStrip1 = new System.Windows.Forms.MenuStrip();
      saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
      folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
      documentationListBox = new System.Windows.Forms.ListBox();
      openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
      carCheckedListBox = new System.Windows.Forms.CheckedListBox();
      createRaceButton = new System.Windows.Forms.Button();
      deleteQuickRaceLabel = new System.Windows.Forms.Label();
      deleteQuickRacePanel = new System.Windows.Forms.Panel();
      abortButton = new System.Windows.Forms.Button();
      deleteQuickRaceCheckedListBox = new System.Windows.Forms.CheckedListBox();
      deleteQuickRaceButton = new System.Windows.Forms.Button();
      menuStrip1.SuspendLayout();
      deleteQuickRacePanel.SuspendLayout();
      this.SuspendLayout();
      //
      // label1
      //
      label1.AutoSize = true;
      label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      label1.Location = new System.Drawing.Point(13, 24);
      label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      label1.Name = "label1";
      label1.Size = new System.Drawing.Size(0, 16);
      label1.TabIndex = 2;
      label1.Visible = false;
      //
      // fileToolStripMenuItem
      //
      fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
      setGTR2RootFolderToolStripMenuItem, deleteQuickRaceToolStripMenuItem, exitToolStripMenuItem });
      fileToolStripMenuItem.Name = "fileToolStripMenuItem";
      fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
      fileToolStripMenuItem.Text = "File";
      //
      // setGTR2RootFolderToolStripMenuItem
      //
      setGTR2RootFolderToolStripMenuItem.Name = "setGTR2RootFolderToolStripMenuItem";
      setGTR2RootFolderToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
      setGTR2RootFolderToolStripMenuItem.Text = "Set Root Folder";
      setGTR2RootFolderToolStripMenuItem.Click += new System.EventHandler(this.setGTR2RootFolderToolStripMenuItem_Click);
      //
      // deleteQuickRaceToolStripMenuItem
      //
      deleteQuickRaceToolStripMenuItem.Enabled = false;
      deleteQuickRaceToolStripMenuItem.Name = "deleteQuickRaceToolStripMenuItem";
      deleteQuickRaceToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
      deleteQuickRaceToolStripMenuItem.Text = "Delete Quick Race";
      deleteQuickRaceToolStripMenuItem.Click += new System.EventHandler(this.deleteQuickRaceToolStripMenuItem_Click);
      //
      // exitToolStripMenuItem
      //
      exitToolStripMenuItem.Name = "exitToolStripMenuItem";
      exitToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
      exitToolStripMenuItem.Text = "Exit";
      exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
      //
      // helpToolStripMenuItem
      //
      helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
      programDocumentationToolStripMenuItem, aboutToolStripMenuItem });
      helpToolStripMenuItem.Name = "helpToolStripMenuItem";
      helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
      helpToolStripMenuItem.Text = "Help";
      //
      // programDocumentationToolStripMenuItem
      //
      programDocumentationToolStripMenuItem.Name = "programDocumentationToolStripMenuItem";
      programDocumentationToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
      programDocumentationToolStripMenuItem.Text = "Program Documentation";
      programDocumentationToolStripMenuItem.Click += new System.EventHandler(this.programDocumentationToolStripMenuItem_Click);
      //
      // aboutToolStripMenuItem
      //
      aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
      aboutToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
      aboutToolStripMenuItem.Text = "About";
      aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
      //
      // menuStrip1
      //
      menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
      fileToolStripMenuItem, helpToolStripMenuItem });
      menuStrip1.Location = new System.Drawing.Point(0, 0);
      menuStrip1.Name = "menuStrip1";
      menuStrip1.Size = new System.Drawing.Size(949, 24);
      menuStrip1.TabIndex = 13;
      menuStrip1.Text = "menuStrip1";
      //
      // saveFileDialog1
      //
      saveFileDialog1.DefaultExt = "drv";
      saveFileDialog1.Title = "Save Current Settings";
      //
      // folderBrowserDialog1
      //
      folderBrowserDialog1.Description = "Select  Root Folder";
      folderBrowserDialog1.RootFolder = System.Environment.SpecialFolder.MyComputer;
      folderBrowserDialog1.ShowNewFolderButton = false;
      //
      // documentationListBox
      //
      documentationListBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      documentationListBox.FormattingEnabled = true;
      documentationListBox.ItemHeight = 18;
      documentationListBox.Location = new System.Drawing.Point(92, 43);
      documentationListBox.Name = "documentationListBox";
      documentationListBox.SelectionMode = System.Windows.Forms.SelectionMode.None;
      documentationListBox.Size = new System.Drawing.Size(762, 490);
      documentationListBox.TabIndex = 21;
      //
      // openFileDialog1
      //
      openFileDialog1.FileName = "openFileDialog1";
      //
      // carCheckedListBox
      //
      carCheckedListBox.CheckOnClick = true;
      carCheckedListBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      carCheckedListBox.FormattingEnabled = true;
      carCheckedListBox.HorizontalScrollbar = true;
      carCheckedListBox.Location = new System.Drawing.Point(14, 43);
      carCheckedListBox.Name = "carCheckedListBox";
      carCheckedListBox.Size = new System.Drawing.Size(925, 446);
      carCheckedListBox.TabIndex = 66;
      carCheckedListBox.ThreeDCheckBoxes = true;
      carCheckedListBox.Visible = false;
      carCheckedListBox.SelectedIndexChanged += new System.EventHandler(this.carCheckedListBox_SelectedIndexChanged);
      //
      // createRaceButton
      //
      createRaceButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      createRaceButton.Location = new System.Drawing.Point(393, 512);
      createRaceButton.Name = "createRaceButton";
      createRaceButton.Size = new System.Drawing.Size(135, 32);
      createRaceButton.TabIndex = 67;
      createRaceButton.Text = "Create Race";
      createRaceButton.UseVisualStyleBackColor = true;
      createRaceButton.Visible = false;
      createRaceButton.Click += new System.EventHandler(this.createRaceButton_Click);
      //
      // deleteQuickRaceLabel
      //
      deleteQuickRaceLabel.AutoSize = true;
      deleteQuickRaceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      deleteQuickRaceLabel.Location = new System.Drawing.Point(54, 13);
      deleteQuickRaceLabel.Name = "deleteQuickRaceLabel";
      deleteQuickRaceLabel.Size = new System.Drawing.Size(221, 16);
      deleteQuickRaceLabel.TabIndex = 69;
      deleteQuickRaceLabel.Text = "Select Quick Race(s) to Delete";
      deleteQuickRaceLabel.Visible = false;
      //
      // deleteQuickRacePanel
      //
      deleteQuickRacePanel.BackColor = System.Drawing.SystemColors.ActiveBorder;
      deleteQuickRacePanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      deleteQuickRacePanel.Controls.Add(this.abortButton);
      deleteQuickRacePanel.Controls.Add(this.deleteQuickRaceCheckedListBox);
      deleteQuickRacePanel.Controls.Add(this.deleteQuickRaceButton);
      deleteQuickRacePanel.Controls.Add(this.deleteQuickRaceLabel);
      deleteQuickRacePanel.Location = new System.Drawing.Point(269, 84);
      deleteQuickRacePanel.Name = "deleteQuickRacePanel";
      deleteQuickRacePanel.Size = new System.Drawing.Size(326, 231);
      deleteQuickRacePanel.TabIndex = 71;
      deleteQuickRacePanel.Visible = false;
      //
      // abortButton
      //
      abortButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      abortButton.Location = new System.Drawing.Point(183, 180);
      abortButton.Name = "abortButton";
      abortButton.Size = new System.Drawing.Size(105, 31);
      abortButton.TabIndex = 73;
      abortButton.Text = "Abort";
      abortButton.UseVisualStyleBackColor = true;
      abortButton.Click += new System.EventHandler(this.abortButton_Click);
      //
      // deleteQuickRaceCheckedListBox
      //
      deleteQuickRaceCheckedListBox.CheckOnClick = true;
      deleteQuickRaceCheckedListBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      deleteQuickRaceCheckedListBox.FormattingEnabled = true;
      deleteQuickRaceCheckedListBox.Location = new System.Drawing.Point(72, 41);
      deleteQuickRaceCheckedListBox.Name = "deleteQuickRaceCheckedListBox";
      deleteQuickRaceCheckedListBox.Size = new System.Drawing.Size(181, 123);
      deleteQuickRaceCheckedListBox.TabIndex = 72;
      deleteQuickRaceCheckedListBox.ThreeDCheckBoxes = true;
      deleteQuickRaceCheckedListBox.Visible = false;
      deleteQuickRaceCheckedListBox.SelectedIndexChanged += new System.EventHandler(this.deleteQuickRaceCheckedListBox_SelectedIndexChanged);
      //
      // deleteQuickRaceButton
      //
      deleteQuickRaceButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      deleteQuickRaceButton.Location = new System.Drawing.Point(32, 180);
      deleteQuickRaceButton.Name = "deleteQuickRaceButton";
      deleteQuickRaceButton.Size = new System.Drawing.Size(129, 31);
      deleteQuickRaceButton.TabIndex = 70;
      deleteQuickRaceButton.Text = "Delete Race(s)";
      deleteQuickRaceButton.UseVisualStyleBackColor = true;
      deleteQuickRaceButton.Visible = false;
      deleteQuickRaceButton.Click += new System.EventHandler(this.deleteQuickRaceButton_Click);
      //
      // Form1
      //
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.ClientSize = new System.Drawing.Size(949, 558);
      this.Controls.Add(deleteQuickRacePanel);
      this.Controls.Add(createRaceButton);
      this.Controls.Add(this.label1);
      this.Controls.Add(menuStrip1);
      this.Controls.Add(carCheckedListBox);
      this.Controls.Add(documentationListBox);
      this.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MainMenuStrip = menuStrip1;
      this.Margin = new System.Windows.Forms.Padding(4);
      this.MaximizeBox = false;
      this.Name = "Form1";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Tom\'s Quick Race";
      this.Load += new System.EventHandler(this.Form1_Load);
      menuStrip1.ResumeLayout(false);
      menuStrip1.PerformLayout();
      deleteQuickRacePanel.ResumeLayout(false);
      deleteQuickRacePanel.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    public System.Windows.Forms.Label label1;
    private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem setGTR2RootFolderToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem programDocumentationToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
    private System.Windows.Forms.MenuStrip menuStrip1;
    private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    private System.Windows.Forms.ListBox documentationListBox;
    private System.Windows.Forms.OpenFileDialog openFileDialog1;
    private System.Windows.Forms.CheckedListBox carCheckedListBox;
    private System.Windows.Forms.Button createRaceButton;
    private System.Windows.Forms.ToolStripMenuItem deleteQuickRaceToolStripMenuItem;
    private System.Windows.Forms.Label deleteQuickRaceLabel;
    private System.Windows.Forms.Panel deleteQuickRacePanel;
    private System.Windows.Forms.Button deleteQuickRaceButton;
    private System.Windows.Forms.CheckedListBox deleteQuickRaceCheckedListBox;
    private System.Windows.Forms.Button abortButton;
  }
}
