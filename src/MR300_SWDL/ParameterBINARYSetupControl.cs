namespace MR300_SWDL
{
  using System;
  using System.Drawing;
  using System.ComponentModel;
  using System.Windows.Forms;

  /// <summary>
  /// Panel that picks the firmware folder for either the 300 or the 400 handset. Like the logo
  /// panel it must sit directly inside a ParameterSetupControl, whose dialogs, readout box and
  /// configuration it uses.
  /// </summary>
  public partial class ParameterBINARYSetupControl : UserControl
  {
    private bool bColourScreenPhoneToBeUsed;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Button btnSetBinaryDir;
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    public ParameterBINARYSetupControl()
    {
      // This call is required by the Windows.Forms Designer.
      InitializeComponent();

    }

    /// <summary>
    /// true sets up the 400 DECT (colour screen) handset's firmware, false the 300 DECT one's.
    /// </summary>
    public void Set_ColourScreenPhoneToBeUsed(bool bColourScreenPhone)
    {
      bColourScreenPhoneToBeUsed = bColourScreenPhone;
    }

    /// <summary>
    /// Rewrites the shared readout box with the folder and the firmware file chosen from it. The
    /// Find strings are built from the same heading as the text, so the headings are bolded.
    /// </summary>
    private void Update_Binary_Setup()
    {
      if(Parent != null)
      {
        ParameterSetupControl ParentSetupControl = (ParameterSetupControl)Parent;
        string sHeading;
        string sPath;
        string sFile;

        if(bColourScreenPhoneToBeUsed == true)
        {
          sHeading = "Current 400 DECT Handset";
          sPath = ParentSetupControl.CurrentSetupParameters.sMR400_Binary_Path;
          sFile = ParentSetupControl.CurrentSetupParameters.sMR400_Binary_File.Filename;
        }
        else
        {
          sHeading = "Current 300 DECT Handset";
          sPath = ParentSetupControl.CurrentSetupParameters.sMR300_Binary_Path;
          sFile = ParentSetupControl.CurrentSetupParameters.sMR300_Binary_File.Filename;
        }

        ParentSetupControl.rtbCurrentValue.Clear();
        ParentSetupControl.rtbCurrentValue.Text = sHeading + " Binary directory: \n      " + sPath + "\n\n"
                                                + sHeading + " Firmware file: \n      " + sFile + "\n\n";

        Font bold = new Font(ParentSetupControl.rtbCurrentValue.Font.FontFamily, ParentSetupControl.rtbCurrentValue.Font.Size, FontStyle.Bold);
        ParentSetupControl.rtbCurrentValue.Find(sHeading + " Binary directory:", RichTextBoxFinds.MatchCase);
        ParentSetupControl.rtbCurrentValue.SelectionFont = bold;
        ParentSetupControl.rtbCurrentValue.Find(sHeading + " Firmware file:", RichTextBoxFinds.MatchCase);
        ParentSetupControl.rtbCurrentValue.SelectionFont = bold;
        ParentSetupControl.rtbCurrentValue.DeselectAll();
      }
    }


    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if (components != null) 
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.btnSetBinaryDir = new System.Windows.Forms.Button();
      this.groupBox1.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.btnSetBinaryDir);
      this.groupBox1.Location = new System.Drawing.Point(3, 5);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(273, 230);
      this.groupBox1.TabIndex = 0;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Binary Directory Setup";
      // 
      // btnSetBinaryDir
      // 
      this.btnSetBinaryDir.Location = new System.Drawing.Point(22, 39);
      this.btnSetBinaryDir.Name = "btnSetBinaryDir";
      this.btnSetBinaryDir.Size = new System.Drawing.Size(222, 42);
      this.btnSetBinaryDir.TabIndex = 0;
      this.btnSetBinaryDir.Text = "Set Binary Directory";
      this.btnSetBinaryDir.Click += new System.EventHandler(this.btnSetBinaryDir_Click);
      // 
      // ParameterBINARYSetupControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.groupBox1);
      this.MaximumSize = new System.Drawing.Size(278, 241);
      this.MinimumSize = new System.Drawing.Size(278, 241);
      this.Name = "ParameterBINARYSetupControl";
      this.Size = new System.Drawing.Size(278, 241);
      this.VisibleChanged += new System.EventHandler(this.ParameterBINARYSetupControl_VisibleChanged);
      this.groupBox1.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    private void btnSetBinaryDir_Click(object sender, System.EventArgs e)
    {
      if(Parent != null)
      {
        ParameterSetupControl ParentSetupControl = (ParameterSetupControl)Parent;

        if(ParentSetupControl.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
        {
          // As in ValidateConfigParameters, the folder is kept and the latest valid firmware for
          // this handset type is taken from it; a folder without one leaves the file to be
          // configured.
          if(bColourScreenPhoneToBeUsed == true)
          {
            ParentSetupControl.CurrentSetupParameters.sMR400_Binary_Path = ParentSetupControl.folderBrowserDialog1.SelectedPath;
            if(Module1.GetAndCheckLastFirmwareFromBinaryFolder(ParentSetupControl.CurrentSetupParameters.sMR400_Binary_Path, eHandsetType.MR400_DECT,
              ref ParentSetupControl.CurrentSetupParameters.sMR400_Binary_File) == false)
            {
              ParentSetupControl.CurrentSetupParameters.sMR400_Binary_File.Filename = "To be configured...";
            }
          }
          else
          {
            ParentSetupControl.CurrentSetupParameters.sMR300_Binary_Path = ParentSetupControl.folderBrowserDialog1.SelectedPath;
            if(Module1.GetAndCheckLastFirmwareFromBinaryFolder(ParentSetupControl.CurrentSetupParameters.sMR300_Binary_Path, eHandsetType.MR300_DECT,
              ref ParentSetupControl.CurrentSetupParameters.sMR300_Binary_File) == false)
            {
              ParentSetupControl.CurrentSetupParameters.sMR300_Binary_File.Filename = "To be configured...";
            }
          }
          ParentSetupControl.SaveConfigParametersToFile();
          Update_Binary_Setup();
        }
      }
    }

    /// <summary>
    /// Panels share one readout box, so it is refilled each time this one becomes visible.
    /// </summary>
    private void ParameterBINARYSetupControl_VisibleChanged(object sender, System.EventArgs e)
    {
      if(this.Visible == true)
      {
        Update_Binary_Setup();
      }
    }
  }

}
