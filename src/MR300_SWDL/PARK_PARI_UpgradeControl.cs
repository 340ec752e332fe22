/*
 * Shows the progress of a PARK upgrade for one handset or for a series of handsets, and lets the
 * user abort it or end the series. SetUpgradeState picks the mode and clears the display. Progress
 * then arrives through UpdatePARKDownloadStatus on another thread and is applied on the UI thread
 * by Delegate_UpdatePARKDownloadStatus, which asks the parent form to show this control if it is
 * hidden. When the current value reaches the maximum, the handset is reported complete and the
 * operation is logged, and in multiple mode a counter numbers the handsets. The handlers cast
 * Parent to Form1, so the control must sit directly in one.
 */
using System;
using System.Net.Sockets;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Resources;
using System.ComponentModel;
using System.IO.Ports;
using System.Windows.Forms;
using System.Management;

 
namespace MR300_SWDL
{
    /// <summary>
    /// Summary description for Park_Pari_UpgradeControl.
    /// </summary>
    public class PARK_PARI_UpgradeControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Set by SetUpgradeState; it selects the status texts, whether the end-multiple button is
        /// visible and which level-three function path is shown.
        /// </summary>
        private ePhoneMultiplicity CurrentDownloadMultiplicity;
        private System.Windows.Forms.Button btnDisableMultipleUpgrades;

        /// <summary>
        /// Counts the handsets completed in multiple mode and is reset by SetUpgradeState; the
        /// in-progress text shows one more, so after two completions it reads "Handset 3".
        /// </summary>
        private int iHandsetUpgradeCount = 0;
        /// <summary>
        /// Written on the UI thread by the queued call and read straight after by
        /// Delegate_UpdatePARKDownloadStatus.
        /// </summary>
        private int iPARKDownloadStatusMAX;
        private int iPARKDownloadStatusVal;
        delegate void OtherThreadDelegate();
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RichTextBox rtbStatus;
        private System.Windows.Forms.Button btnAbort;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label lblStatus;
        private System.ComponentModel.IContainer components = null;

        public PARK_PARI_UpgradeControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Call this before progress arrives, since the mode chosen here decides the texts shown;
        /// an unlisted mode leaves the button's visibility unchanged.
        /// </summary>
        public void SetUpgradeState(ePhoneMultiplicity Multiplicity)
        {
            CurrentDownloadMultiplicity = Multiplicity;
            
            switch (CurrentDownloadMultiplicity)
            {
                case ePhoneMultiplicity.SINGLE_PHONE:
                    this.btnDisableMultipleUpgrades.Visible = false;
                    break;

                case ePhoneMultiplicity.MULTIPLE_PHONE:
                    this.btnDisableMultipleUpgrades.Visible = true;
                    break;

                default:
                    break;
            }

            iHandsetUpgradeCount = 0;
            this.progressBar1.Value = 0;
            this.lblStatus.Text = "Handset PARK upgrade in progress...";
            this.rtbStatus.Text = "";
        }

        /// <summary>
        /// Called off the UI thread. The delegate takes no arguments, so the values are stored in
        /// fields on the control's thread, by the queued call itself, and read there. BeginInvoke
        /// returns without waiting for that.
        /// </summary>
        public void UpdatePARKDownloadStatus(int MAXVal, int CurrentVal)
        {
            this.BeginInvoke(new OtherThreadDelegate(() =>
            {
                iPARKDownloadStatusMAX = MAXVal;
                iPARKDownloadStatusVal = CurrentVal;
                Delegate_UpdatePARKDownloadStatus();
            }));
        }

        private void Delegate_UpdatePARKDownloadStatus()
        {
            // The abort button is hidden on completion, so the first update for the next handset
            // shows it again.
            if (false == this.btnAbort.Visible)
            {
                this.btnAbort.Visible = true;
                
            }

            if (false == this.Visible)           
                ((Form1)this.Parent).DisplayUserControl(this);
            

            // Maximum is set before Value so that a value up to the new maximum is in range;
            // ProgressBar rejects a Value outside Minimum to Maximum.
            this.progressBar1.Maximum = iPARKDownloadStatusMAX;
            this.progressBar1.Value = iPARKDownloadStatusVal;

            switch (CurrentDownloadMultiplicity)
            {
                case ePhoneMultiplicity.SINGLE_PHONE:
                    this.lblStatus.Text = "Handset PARK upgrade in progress...";

                    // Only exact equality of value and maximum counts as completion.
                    if (iPARKDownloadStatusMAX == iPARKDownloadStatusVal)
                    {
                        this.btnAbort.Visible = false;
                        this.lblStatus.Text = "";
                        this.rtbStatus.Text = "Handset PARK upgrade complete.";

                        this.rtbStatus.Text += "To change PARKs, simply use the 'Setup' function under 'General Functions'.";

                        GlobalObjects.GlobalLogger.Log_History_Operation("PARKs upgraded.");
                    }
                    break;

                case ePhoneMultiplicity.MULTIPLE_PHONE:                    
                    this.lblStatus.Text = "\n\nHandset " + (iHandsetUpgradeCount+1).ToString() + " PARK upgrade in progress...";

                    if (iPARKDownloadStatusMAX == iPARKDownloadStatusVal)
                    {                        
                        // Incremented before the message is built, so the first completed handset
                        // is reported as Handset 1.
                        iHandsetUpgradeCount++;
                        this.btnAbort.Visible = false;
                        this.lblStatus.Text = "";                    
                        this.rtbStatus.Text = "\n\nHandset " + iHandsetUpgradeCount.ToString() + " PARK upgrade complete.";
                        this.rtbStatus.Text += "\n\nTo change PARKs, simply use the 'Setup' function under 'General Functions'.";
                        this.rtbStatus.Text += "\n\nTo upgrade another handset, simply connect to the Software Downloader Tool after the current handset has completed.";
                        


                        GlobalObjects.GlobalLogger.Log_History_Operation("PARKs upgraded.");
                    }
                    break;

                default:
                    break;
            }
        }
                                     

        

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                try
                {
                    if(components != null)
                    components.Dispose();
                }
                finally
                {
                    base.Dispose( disposing );
                }
            }
            else
            {
                base.Dispose( disposing );
            }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnDisableMultipleUpgrades = new System.Windows.Forms.Button();
            this.rtbStatus = new System.Windows.Forms.RichTextBox();
            this.btnAbort = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lblStatus = new System.Windows.Forms.Label();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnDisableMultipleUpgrades);
            this.groupBox2.Controls.Add(this.rtbStatus);
            this.groupBox2.Controls.Add(this.btnAbort);
            this.groupBox2.Controls.Add(this.progressBar1);
            this.groupBox2.Controls.Add(this.lblStatus);
            this.groupBox2.Location = new System.Drawing.Point(3, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(438, 393);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Upgrade Status";
            // 
            // btnDisableMultipleUpgrades
            // 
            this.btnDisableMultipleUpgrades.Location = new System.Drawing.Point(234, 101);
            this.btnDisableMultipleUpgrades.Name = "btnDisableMultipleUpgrades";
            this.btnDisableMultipleUpgrades.Size = new System.Drawing.Size(136, 23);
            this.btnDisableMultipleUpgrades.TabIndex = 8;
            this.btnDisableMultipleUpgrades.Text = "End Multiple Upgrades";
            this.btnDisableMultipleUpgrades.Visible = false;
            this.btnDisableMultipleUpgrades.Click += new System.EventHandler(this.btnDisableMultipleUpgrades_Click);
            // 
            // rtbStatus
            // 
            this.rtbStatus.BackColor = System.Drawing.SystemColors.Control;
            this.rtbStatus.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbStatus.Location = new System.Drawing.Point(15, 130);
            this.rtbStatus.Name = "rtbStatus";
            this.rtbStatus.ReadOnly = true;
            this.rtbStatus.Size = new System.Drawing.Size(400, 238);
            this.rtbStatus.TabIndex = 6;
            this.rtbStatus.Text = "";
            // 
            // btnAbort
            // 
            this.btnAbort.Location = new System.Drawing.Point(376, 100);
            this.btnAbort.Name = "btnAbort";
            this.btnAbort.Size = new System.Drawing.Size(39, 23);
            this.btnAbort.TabIndex = 5;
            this.btnAbort.Text = "Abort";
            this.btnAbort.Click += new System.EventHandler(this.btnAbort_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(15, 59);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(400, 35);
            this.progressBar1.TabIndex = 3;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(14, 26);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(47, 13);
            this.lblStatus.TabIndex = 2;
            this.lblStatus.Text = "lblStatus";
            // 
            // PARK_PARI_UpgradeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.MaximumSize = new System.Drawing.Size(444, 400);
            this.MinimumSize = new System.Drawing.Size(444, 400);
            this.Name = "PARK_PARI_UpgradeControl";
            this.Size = new System.Drawing.Size(444, 400);
            this.VisibleChanged += new System.EventHandler(this.PARK_PARI_UpgradeControl_VisibleChanged);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Downloads are switched off at the communications manager before the display is reset and
        /// the handset operation is reported aborted.
        /// </summary>
        private void btnAbort_Click(object sender, System.EventArgs e)
        {            
            ((Form1)this.Parent).CommunicationsManager.EnableDownloads(false);

            // Resets the bar to its minimum and replaces the status with the abort message before
            // the parent form is told of the abort.
            this.progressBar1.Value = this.progressBar1.Minimum;             
            this.btnAbort.Visible = false;
            this.lblStatus.Text = "Current handset PARK upgrade aborted by user.";
            this.rtbStatus.Text = "This function has been terminated.";
            this.rtbStatus.Text += "\n\nTo proceed with this function re-start it from the menu.";

            ((Form1)this.Parent).SetHandsetOperationStatus(eHandsetOperationStatus.HANDSET_OPERATION_ABORT);
        }

        private void PARK_PARI_UpgradeControl_VisibleChanged(object sender, System.EventArgs e)
        {
            if(this.Visible)
            {                
                ((Form1)this.Parent).SetLevelOneFunctionPath(((Form1)this.Parent).upgradeFunctionsToolStripMenuItem.Image, "Upgrade");
                ((Form1)this.Parent).SetLevelTwoFunctionPath(((Form1)this.Parent).modifyPhonePariToolStripMenuItem.Image, "Phone PARI");
                
                // Level three depends on the mode; an unlisted mode leaves it as it was.
                switch(CurrentDownloadMultiplicity)
                {
                    case ePhoneMultiplicity.SINGLE_PHONE:
                        ((Form1)this.Parent).SetLevelThreeFunctionPath(((Form1)this.Parent).oneUnitPariToolStripMenuItem.Image, "Single Unit");                        
                        break;

                    case ePhoneMultiplicity.MULTIPLE_PHONE:
                        ((Form1)this.Parent).SetLevelThreeFunctionPath(((Form1)this.Parent).multipleUnitsPariToolStripMenuItem.Image, "Multiple Units");                        
                        break;
                    default:
                        break;
                }
                // Abort is offered whenever the control becomes visible.
                this.btnAbort.Visible = true;
                
            }
        }

        private void btnDisableMultipleUpgrades_Click(object sender, System.EventArgs e)
        {
            String sMessage = "(CODE W008) Multiple downloads will end once this download completes.";

            // Make vibrating KeyPad sound:
            System.Console.Beep();
            Module1.MessageBeep(0x00000080);

            // MessageBox.Show blocks until the warning is dismissed, so the function type switches
            // to eNXP_DL_COMPLETE in single-phone mode only after that, and then both buttons are
            // hidden.
            MessageBox.Show(sMessage, "* WARNING *", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            ((Form1)this.Parent).CommunicationsManager.SetFunctionType(eFunctionType.eNXP_DL_COMPLETE, ePhoneMultiplicity.SINGLE_PHONE);
                      
            this.btnAbort.Visible = false;
            this.btnDisableMultipleUpgrades.Visible = false;
        }
    }
}
