/*
 * Notification options panel with two check boxes, hosted in a ParameterSetupControl. A change to
 * the resume box is passed to the CommunicationsManager of the Form1 that hosts the parent. A
 * change to the beep box sets the parent's bHandsetOperationCompleteBeepEnabled. Either change,
 * and showing the panel, rewrites the parent's rtbCurrentValue summary.
 */
namespace MR300_SWDL
{
  using System;
  using System.Drawing;
  using System.ComponentModel;
  using System.Windows.Forms;

  public class ParameterMISC_DOWNLOAD_OPTIONS_Control : System.Windows.Forms.UserControl
  {
    /// <summary>
    /// Setting Checked from code to a new value raises the same CheckedChanged handlers as a click.
    /// </summary>
    public System.Windows.Forms.CheckBox cbBeepEnabled;
    public System.Windows.Forms.CheckBox cbEnableAutoDownloadResume;
    private System.Windows.Forms.GroupBox groupBox1;
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    public ParameterMISC_DOWNLOAD_OPTIONS_Control()
    {
      // This call is required by the Windows.Forms Designer.
      InitializeComponent();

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
      this.cbBeepEnabled = new System.Windows.Forms.CheckBox();
      this.cbEnableAutoDownloadResume = new System.Windows.Forms.CheckBox();
      this.groupBox1.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.cbBeepEnabled);
      this.groupBox1.Controls.Add(this.cbEnableAutoDownloadResume);
      this.groupBox1.Location = new System.Drawing.Point(4, 0);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(271, 238);
      this.groupBox1.TabIndex = 0;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Download Notification Options";
      // 
      // cbBeepEnabled
      // 
      this.cbBeepEnabled.Checked = true;
      this.cbBeepEnabled.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbBeepEnabled.Location = new System.Drawing.Point(39, 135);
      this.cbBeepEnabled.Name = "cbBeepEnabled";
      this.cbBeepEnabled.Size = new System.Drawing.Size(192, 41);
      this.cbBeepEnabled.TabIndex = 1;
      this.cbBeepEnabled.Text = "Enable sound-alert on completion of handset operations.";
      this.cbBeepEnabled.CheckedChanged += new System.EventHandler(this.cbBeepEnabled_CheckedChanged);
      // 
      // cbEnableAutoDownloadResume
      // 
      this.cbEnableAutoDownloadResume.Checked = true;
      this.cbEnableAutoDownloadResume.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbEnableAutoDownloadResume.Location = new System.Drawing.Point(39, 62);
      this.cbEnableAutoDownloadResume.Name = "cbEnableAutoDownloadResume";
      this.cbEnableAutoDownloadResume.Size = new System.Drawing.Size(209, 45);
      this.cbEnableAutoDownloadResume.TabIndex = 0;
      this.cbEnableAutoDownloadResume.Text = "Disable automatic download prompting between multiple downloads.";
      this.cbEnableAutoDownloadResume.CheckedChanged += new System.EventHandler(this.cbEnableAutoDownloadResume_CheckedChanged);
      // 
      // ParameterMISC_DOWNLOAD_OPTIONS_Control
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.groupBox1);
      this.MaximumSize = new System.Drawing.Size(278, 241);
      this.MinimumSize = new System.Drawing.Size(278, 241);
      this.Name = "ParameterMISC_DOWNLOAD_OPTIONS_Control";
      this.Size = new System.Drawing.Size(278, 241);
      this.VisibleChanged += new System.EventHandler(this.ParameterMISC_DOWNLOAD_OPTIONS_Control_VisibleChanged);
      this.groupBox1.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Builds the summary as a heading plus one line per box, each reading enabled when its box is
    /// checked. It then bolds the heading by selecting it with Find, so the heading text must match
    /// the Find string exactly.
    /// </summary>
    private void Update_Parent_Status()
    {
      if(Parent != null)
      {
        ((ParameterSetupControl)Parent).rtbCurrentValue.Clear();
        ((ParameterSetupControl)Parent).rtbCurrentValue.Text = "Notification Settings: \n      ";

        if(cbEnableAutoDownloadResume.Checked == true)
        {
          ((ParameterSetupControl)Parent).rtbCurrentValue.Text += "\n  Automatic download resuming on successfully replacing a handset - enabled.";
        }
        else
        {
          ((ParameterSetupControl)Parent).rtbCurrentValue.Text += "\n  Automatic download resuming on successfully replacing a handset - disabled.";
        }

        if(cbBeepEnabled.Checked == true)
        {
          ((ParameterSetupControl)Parent).rtbCurrentValue.Text += "\n  Sound alert on completion of all handset operations - enabled.";
        }
        else
        {
          ((ParameterSetupControl)Parent).rtbCurrentValue.Text += "\n  Sound alert on completion of all handset operations - disabled.";
        }

        Font bold = new Font(((ParameterSetupControl)Parent).rtbCurrentValue.Font.FontFamily, ((ParameterSetupControl)Parent).rtbCurrentValue.Font.Size, FontStyle.Bold);
        ((ParameterSetupControl)Parent).rtbCurrentValue.Find("Notification Settings:", RichTextBoxFinds.MatchCase);
        ((ParameterSetupControl)Parent).rtbCurrentValue.SelectionFont = bold;
        ((ParameterSetupControl)Parent).rtbCurrentValue.DeselectAll();
      }
    }

    /// <summary>
    /// The checked state is passed through as is. The designer sets both boxes to checked before
    /// attaching these handlers, so that initial state raises no event, and the manager hears only
    /// later changes.
    /// </summary>
    private void cbEnableAutoDownloadResume_CheckedChanged(object sender, System.EventArgs e)
    {
      if(this.Parent != null)
      {
        ((Form1)((ParameterSetupControl)Parent).Parent).CommunicationsManager.EnableAutomaticDownloadResuming(cbEnableAutoDownloadResume.Checked);
        Update_Parent_Status();
      }
    }

    /// <summary>
    /// Does nothing while the panel has no parent, so a change made before the panel is parented is
    /// never copied to the parent's flag.
    /// </summary>
    private void cbBeepEnabled_CheckedChanged(object sender, System.EventArgs e)
    {
      if(this.Parent != null)
      {
        ((ParameterSetupControl)Parent).bHandsetOperationCompleteBeepEnabled = cbBeepEnabled.Checked;
        Update_Parent_Status();
      }
    }

    /// <summary>
    /// Refreshes the shared text box when this panel is shown, since other panels write to the same
    /// box.
    /// </summary>
    private void ParameterMISC_DOWNLOAD_OPTIONS_Control_VisibleChanged(object sender, System.EventArgs e)
    {
      if(this.Visible == true)
      {
        Update_Parent_Status();
      }
    }
  }
}
