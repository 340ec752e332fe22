/*
 * Logo setup panel that lives inside a ParameterSetupControl and works through its parent. It
 * reads and writes the parent's CurrentSetupParameters, uses the parent's open-file dialog and
 * writes a summary into the parent's rtbCurrentValue box. The bSetLogoForMR400 flag, set by
 * SetControlForMR400, chooses between the 300 and 400 logo path, converter and buffer. A chosen
 * bitmap is converted into a buffer of the CommunicationsManager held by the Form1 that hosts the
 * parent. Only a successful conversion updates the stored path, the saved configuration and the
 * preview. The summary is rebuilt whenever the panel becomes visible or a logo is picked.
 */
namespace MR300_SWDL
{
  using System;
  using System.Drawing;
  using System.ComponentModel;
  using System.Windows.Forms;

  public class ParameterLOGOSetupControl : System.Windows.Forms.UserControl
  {
    private System.Windows.Forms.PictureBox pbLogo;
    /// <summary>
    /// False until SetControlForMR400(true) runs, so a fresh panel works on the 300 logo.
    /// </summary>
    private bool bSetLogoForMR400;
    private System.Windows.Forms.GroupBox groupBox3;
    private System.Windows.Forms.Button btnSetLogo;
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    public ParameterLOGOSetupControl()
    {
      // This call is required by the Windows.Forms Designer.
      InitializeComponent();

    }

    /// <summary>
    /// Needs Parent to already be a ParameterSetupControl; Parent is cast without a null check, so
    /// a call before the panel is parented throws NullReferenceException. The text "To be
    /// configured..." marks a path never chosen. In that case an empty ImageLocation is set, so the
    /// preview does not try to load that text as a file.
    /// </summary>
    public void SetControlForMR400(bool CSEnabled)
    {
      bSetLogoForMR400 = CSEnabled;

      if(CSEnabled)
      {
        if(((ParameterSetupControl)Parent).CurrentSetupParameters.sMR400_LOGO_Path_And_File != "To be configured...")
        {
          this.pbLogo.ImageLocation = ((ParameterSetupControl)Parent).CurrentSetupParameters.sMR400_LOGO_Path_And_File;
        }
        else
        {
          this.pbLogo.ImageLocation = "";
        }
      }
      else
      {
        if(((ParameterSetupControl)Parent).CurrentSetupParameters.sMR300_LOGO_Path_And_File != "To be configured...")
        {
          this.pbLogo.ImageLocation = ((ParameterSetupControl)Parent).CurrentSetupParameters.sMR300_LOGO_Path_And_File;
        }
        else
        {
          this.pbLogo.ImageLocation = "";
        }
      }
    }

    /// <summary>
    /// Replaces the parent's text box content with a heading and the current path for the selected
    /// handset, then bolds the heading. Find selects the matched heading, SelectionFont applies to
    /// that selection, and DeselectAll drops it. The string passed to Find must stay identical to
    /// the heading written above, or no text is made bold. Without a parent nothing happens.
    /// </summary>
    private void Update_Logo_Setup()
    {
      if(Parent != null)
      {
        ((ParameterSetupControl)Parent).rtbCurrentValue.Clear();

        if(bSetLogoForMR400 == true)
        {
          ((ParameterSetupControl)Parent).rtbCurrentValue.Text = "Current 400 DECT Handset Logo path and file: \n      "
                                                               + ((ParameterSetupControl)Parent).CurrentSetupParameters.sMR400_LOGO_Path_And_File
                                                               + "\n\n";
        }
        else
        {
          ((ParameterSetupControl)Parent).rtbCurrentValue.Text = "Current 300 DECT Handset Logo path and file: \n      "
                                                               + ((ParameterSetupControl)Parent).CurrentSetupParameters.sMR300_LOGO_Path_And_File
                                                               + "\n\n";
        }
        Font bold = new Font(((ParameterSetupControl)Parent).rtbCurrentValue.Font.FontFamily, ((ParameterSetupControl)Parent).rtbCurrentValue.Font.Size, FontStyle.Bold);

        if(bSetLogoForMR400 == true)
        {
          ((ParameterSetupControl)Parent).rtbCurrentValue.Find("Current 400 DECT Handset Logo path and file:", RichTextBoxFinds.MatchCase);
        }
        else
        {
          ((ParameterSetupControl)Parent).rtbCurrentValue.Find("Current 300 DECT Handset Logo path and file:", RichTextBoxFinds.MatchCase);
        }

        ((ParameterSetupControl)Parent).rtbCurrentValue.SelectionFont = bold;
        ((ParameterSetupControl)Parent).rtbCurrentValue.DeselectAll();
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
      this.groupBox3 = new System.Windows.Forms.GroupBox();
      this.pbLogo = new System.Windows.Forms.PictureBox();
      this.btnSetLogo = new System.Windows.Forms.Button();
      this.groupBox3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
      this.SuspendLayout();
      // 
      // groupBox3
      // 
      this.groupBox3.Controls.Add(this.pbLogo);
      this.groupBox3.Controls.Add(this.btnSetLogo);
      this.groupBox3.Location = new System.Drawing.Point(3, 5);
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.Size = new System.Drawing.Size(273, 230);
      this.groupBox3.TabIndex = 11;
      this.groupBox3.TabStop = false;
      this.groupBox3.Text = "Logo Setup";
      // 
      // pbLogo
      // 
      this.pbLogo.Location = new System.Drawing.Point(22, 111);
      this.pbLogo.Name = "pbLogo";
      this.pbLogo.Size = new System.Drawing.Size(222, 94);
      this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      this.pbLogo.TabIndex = 1;
      this.pbLogo.TabStop = false;
      // 
      // btnSetLogo
      // 
      this.btnSetLogo.Location = new System.Drawing.Point(22, 39);
      this.btnSetLogo.Name = "btnSetLogo";
      this.btnSetLogo.Size = new System.Drawing.Size(222, 42);
      this.btnSetLogo.TabIndex = 0;
      this.btnSetLogo.Text = "Set Logo";
      this.btnSetLogo.Click += new System.EventHandler(this.btnSetLogo_Click);
      // 
      // ParameterLOGOSetupControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.groupBox3);
      this.MaximumSize = new System.Drawing.Size(278, 241);
      this.MinimumSize = new System.Drawing.Size(278, 241);
      this.Name = "ParameterLOGOSetupControl";
      this.Size = new System.Drawing.Size(278, 241);
      this.VisibleChanged += new System.EventHandler(this.ParameterLOGOSetupControl_VisibleChanged);
      this.groupBox3.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Only .bmp files are offered. For the 400 handset the file goes through MR400_LogoConverter
    /// into baMR400LogoBuffer, and for the 300 through Module1.ProcessBMPFile into
    /// baMR300LogoBuffer; both buffers are passed by ref, so the manager's own field is the one
    /// filled. Only a true result stores the file name, saves the configuration and shows the
    /// image, so a rejected bitmap leaves the previous path and preview in place. Requires the
    /// parent's Parent to be Form1.
    /// </summary>
    private void btnSetLogo_Click(object sender, System.EventArgs e)
    {
      if(Parent != null)
      {
        ((ParameterSetupControl)Parent).openFileDialog1.Filter = "Bitmap Images (*.bmp)|*.bmp";

        if(((ParameterSetupControl)Parent).openFileDialog1.ShowDialog() == DialogResult.OK)
        {
          if(bSetLogoForMR400 == true)
          {
            LogoOperations.MR400_LogoConverter logoConverter = new LogoOperations.MR400_LogoConverter(((ParameterSetupControl)Parent).openFileDialog1.FileName);
            if(logoConverter.ConvertBitmapsToHeaderFile_12bpp(ref ((Form1)((ParameterSetupControl)Parent).Parent).CommunicationsManager.baMR400LogoBuffer) == true)
            {
              ((ParameterSetupControl)Parent).CurrentSetupParameters.sMR400_LOGO_Path_And_File = ((ParameterSetupControl)Parent).openFileDialog1.FileName;
              ((ParameterSetupControl)Parent).SaveConfigParametersToFile();
              this.pbLogo.ImageLocation = ((ParameterSetupControl)Parent).CurrentSetupParameters.sMR400_LOGO_Path_And_File;
            }
          }
          else
          {
            if(Module1.ProcessBMPFile(((ParameterSetupControl)Parent).openFileDialog1.FileName, ref ((Form1)((ParameterSetupControl)Parent).Parent).CommunicationsManager.baMR300LogoBuffer) == true)
            {
              ((ParameterSetupControl)Parent).CurrentSetupParameters.sMR300_LOGO_Path_And_File = ((ParameterSetupControl)Parent).openFileDialog1.FileName;
              ((ParameterSetupControl)Parent).SaveConfigParametersToFile();
              this.pbLogo.ImageLocation = ((ParameterSetupControl)Parent).CurrentSetupParameters.sMR300_LOGO_Path_And_File;
            }
          }
          // Runs after any OK in the dialog, so after a failed conversion the summary shows the
          // path that was kept.
          Update_Logo_Setup();
        }
      }
    }

    /// <summary>
    /// Several panels share the parent's text box, so it is refreshed each time this panel is
    /// shown; hiding the panel does nothing.
    /// </summary>
    private void ParameterLOGOSetupControl_VisibleChanged(object sender, System.EventArgs e)
    {
      if(this.Visible == true)
      {
        Update_Logo_Setup();
      }
    }
  }

}
