/*
 * Shows the progress of a handset firmware download inside the main form, with buttons to abort it
 * or to end a multiple-handset run. SetUpgradeState chooses single or multiple mode and clears the
 * bar, the count and the status box before a run. UpdateSoftwareDownloadStatus may be called from
 * any thread. It moves itself onto the UI thread and stores the progress, maximum and message in
 * fields, and UpdateGUIWithDownloadStatus redraws from them, counts finished handsets and logs
 * each completion. Each time the panel becomes visible, it refills the file and version labels,
 * which the completion text later reuses after stripping their prefixes.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace MR300_SWDL
{
	public partial class SoftwareUpgradeControl : UserControl 
	{
		/// <summary>
		/// Control.BeginInvoke takes a Delegate, and a lambda has no type of its own, so the queued
		/// update is wrapped in this parameterless delegate.
		/// </summary>
		public delegate void OtherThreadDelegate();

		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// Besides being displayed, this label and lblNewFirmwareVersion are where the completion
		/// message and the history log read the file name and the version from.
		/// </summary>
		private System.Windows.Forms.Label lblCurrentBinary;
        private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button btnAbort;
        private System.Windows.Forms.RichTextBox rtbStatus;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblHandsetFirmwareVersion;
        private System.Windows.Forms.Label lblNewFirmwareVersion;
        private System.Windows.Forms.Button btnDisableMultipleUpgrades;

        /// <summary>
        /// Chosen by SetUpgradeState; picks the status text and completion handling in
        /// UpdateGUIWithDownloadStatus. Values other than E_SINGLE_HANDSET and E_MULTIPLE_HANDSETS fall
        /// to the default branch, which leaves the labels untouched.
        /// </summary>
        private ePhoneMultiplicity CurrentDownloadMultiplicity = ePhoneMultiplicity.E_SINGLE_HANDSET;

        // Count of digi handsets upgraded
        int iHandsetUpgradeCount = 0;

        // Current progress
        int iCurrentSoftwareProgress;
        /// <summary>
        /// Values of the UpdateSoftwareDownloadStatus call being shown, stored on the UI thread
        /// just before UpdateGUIWithDownloadStatus reads them.
        /// </summary>
        int iCurrentSoftwareProgressMAX;
        /// <summary>
        /// Message from the latest report. The exact text "To be configured..." is treated as a
        /// placeholder and replaced by a default in-progress line; any other value is shown as it
        /// stands.
        /// </summary>
        string sCurrentMessage;

		public SoftwareUpgradeControl()
		{
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Resets the panel for a new run. E_SINGLE_HANDSET hides the end-multiple button,
        /// E_MULTIPLE_HANDSETS shows it, and any other value leaves its visibility as it was. The
        /// handset count restarts at zero, so numbering begins at "Handset 1".
        /// </summary>
        public void SetUpgradeState(ePhoneMultiplicity Multiplicity)
        {
            CurrentDownloadMultiplicity = Multiplicity;

            if (ePhoneMultiplicity.E_SINGLE_HANDSET == Multiplicity)
            {
                btnDisableMultipleUpgrades.Visible = false;
            }
            else if (ePhoneMultiplicity.E_MULTIPLE_HANDSETS == Multiplicity)
            {
                btnDisableMultipleUpgrades.Visible = true;
            }

            // Only Value is reset on the bar, and the status label keeps its last text until the
            // next report.
            progressBar1.Value = 0;
            iHandsetUpgradeCount = 0;
            rtbStatus.Text = "";
        }

		// Clean up any resources being used.
		protected override void Dispose(bool disposing)
		{
			// InitializeComponent never assigns components, so it stays null here and only the
			// base disposal does work.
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

		// Required method for Designer support - do not modify
		// the contents of this method with the code editor.
		private void InitializeComponent()
		{
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblHandsetFirmwareVersion = new System.Windows.Forms.Label();
            this.lblNewFirmwareVersion = new System.Windows.Forms.Label();
            this.lblCurrentBinary = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnDisableMultipleUpgrades = new System.Windows.Forms.Button();
            this.rtbStatus = new System.Windows.Forms.RichTextBox();
            this.btnAbort = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lblStatus = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblCurrentBinary);
            this.groupBox1.Controls.Add(this.lblHandsetFirmwareVersion);
            this.groupBox1.Controls.Add(this.lblNewFirmwareVersion);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(438, 85);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Firmware Configuration";
            // 
            // lblHandsetFirmwareVersion
            // 
            this.lblHandsetFirmwareVersion.AutoSize = true;
            this.lblHandsetFirmwareVersion.Location = new System.Drawing.Point(196, 35);
            this.lblHandsetFirmwareVersion.Name = "lblHandsetFirmwareVersion";
            this.lblHandsetFirmwareVersion.Size = new System.Drawing.Size(198, 13);
            this.lblHandsetFirmwareVersion.TabIndex = 6;
            this.lblHandsetFirmwareVersion.Text = "Firmware Version On Handset : 01.00.42";
            // 
            // lblNewFirmwareVersion
            // 
            this.lblNewFirmwareVersion.AutoSize = true;
            this.lblNewFirmwareVersion.Location = new System.Drawing.Point(6, 66);
            this.lblNewFirmwareVersion.Name = "lblNewFirmwareVersion";
            this.lblNewFirmwareVersion.Size = new System.Drawing.Size(138, 13);
            this.lblNewFirmwareVersion.TabIndex = 5;
            this.lblNewFirmwareVersion.Text = "Firmware Version : 01.00.43";
            // 
            // lblCurrentBinary
            // 
            this.lblCurrentBinary.Location = new System.Drawing.Point(6, 16);
            this.lblCurrentBinary.Name = "lblCurrentBinary";
            this.lblCurrentBinary.Size = new System.Drawing.Size(426, 47);
            this.lblCurrentBinary.TabIndex = 4;
            this.lblCurrentBinary.Text = "FileUsed:C:\\Projects\\HandsetFirmware\\trunk\\MR300_SWDLA\\Debug\\MR30" +
                "0_10_43.bin";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnDisableMultipleUpgrades);
            this.groupBox2.Controls.Add(this.rtbStatus);
            this.groupBox2.Controls.Add(this.btnAbort);
            this.groupBox2.Controls.Add(this.progressBar1);
            this.groupBox2.Controls.Add(this.lblStatus);
            this.groupBox2.Location = new System.Drawing.Point(3, 94);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(438, 303);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Upgrade Status";
            // 
            // btnDisableMultipleUpgrades
            // 
            this.btnDisableMultipleUpgrades.Location = new System.Drawing.Point(241, 100);
            this.btnDisableMultipleUpgrades.Name = "btnDisableMultipleUpgrades";
            this.btnDisableMultipleUpgrades.Size = new System.Drawing.Size(136, 23);
            this.btnDisableMultipleUpgrades.TabIndex = 7;
            this.btnDisableMultipleUpgrades.Text = "End Multiple Upgrades";
            this.btnDisableMultipleUpgrades.Visible = false;
            this.btnDisableMultipleUpgrades.Click += new System.EventHandler(this.btnDisableMultipleUpgrades_Click);
            // 
            // rtbStatus
            // 
            this.rtbStatus.BackColor = System.Drawing.SystemColors.Control;
            this.rtbStatus.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbStatus.Cursor = System.Windows.Forms.Cursors.Default;
            this.rtbStatus.Location = new System.Drawing.Point(9, 130);
            this.rtbStatus.Name = "rtbStatus";
            this.rtbStatus.ReadOnly = true;
            this.rtbStatus.Size = new System.Drawing.Size(423, 167);
            this.rtbStatus.TabIndex = 6;
            this.rtbStatus.TabStop = false;
            this.rtbStatus.Text = "";
            // 
            // btnAbort
            // 
            this.btnAbort.Location = new System.Drawing.Point(383, 100);
            this.btnAbort.Name = "btnAbort";
            this.btnAbort.Size = new System.Drawing.Size(49, 23);
            this.btnAbort.TabIndex = 5;
            this.btnAbort.Text = "Abort";
            this.btnAbort.Click += new System.EventHandler(this.btnAbort_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(9, 59);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(423, 35);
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
            // SoftwareUpgradeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.MaximumSize = new System.Drawing.Size(444, 400);
            this.MinimumSize = new System.Drawing.Size(444, 400);
            this.Name = "SoftwareUpgradeControl";
            this.Size = new System.Drawing.Size(444, 400);
            this.VisibleChanged += new System.EventHandler(this.SoftwareUpgradeControl_VisibleChanged);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

        #region Public Methods

        // Update status
        public void UpdateSoftwareDownloadStatus(int iProgressMax, int iProgress, string sMsg)
        {
            //Gets is a command has been sent to
            //another thread, if so, invokerequired
            //returns true. Delay the invoke so
            //that the command handling is complete (i.e. next
            //command can be processed)
            // Under Mono a page never shown yet does not know its thread, so the form is asked too.
            if (this.InvokeRequired || this.Parent.InvokeRequired)
            {
                // BeginInvoke queues the update without waiting, so the calling thread returns to
                // its command handling at once. The values go with the queued call, so a later
                // report cannot overwrite them before they are shown.
                this.BeginInvoke(new OtherThreadDelegate(() => this.UpdateSoftwareDownloadStatus(iProgressMax, iProgress, sMsg)));
            }
            else
            {
                // The deferred update takes no arguments and reads these fields instead.
                iCurrentSoftwareProgress = iProgress;
                iCurrentSoftwareProgressMAX = iProgressMax;
                sCurrentMessage = sMsg;
                // This runs only on the UI thread, since the branch above re-enters this method
                // there first.
                this.UpdateGUIWithDownloadStatus();
            }
        }
        #endregion

        #region GUI Methods
        /// <summary>
        /// Each time the panel is shown, the labels are refilled with the firmware file configured
        /// for the connected handset type, its version and the handset's own version, all as
        /// application version, subversion, platform version, subversion in hex.
        /// </summary>
        private void SoftwareUpgradeControl_VisibleChanged(object sender, EventArgs e)
        {
            Form1 Parent;
            Parent = (Form1)this.Parent;

            // Nothing is refilled while the panel has no parent or is being hidden.
            if ((null != Parent) && (this.Visible == true))
            {
                sFirmwareFile FirmwareFile;
                sFirmwareVersionInfo fw_on_handset = new sFirmwareVersionInfo();

                // An E_400_Handset gets the MR400 binary from the setup parameters; any other
                // handset type gets the MR300 one.
                if (Parent.CurrentlyConnectedHandset == eHandsetType.E_400_Handset)
                {
                    FirmwareFile = Parent.ParameterSetupControl1.CurrentSetupParameters.sMR400_Binary_File;
                }
                else
                {
                    FirmwareFile = Parent.ParameterSetupControl1.CurrentSetupParameters.sMR300_Binary_File;
                }
                // The handset's own version is read from the communications manager into
                // fw_on_handset by reference.
                Parent.CommunicationsManager.GetCurrentHandsetFirmwareInfo(ref fw_on_handset);

                // These prefixes are the ones the completion text strips.
                lblCurrentBinary.Text = "File used : " + FirmwareFile.Filename;
                // Each part goes through Convert.ToUInt16 and is printed as at least two hex
                // digits. Parts 1, 0, 43 and 10 give 01.00.2B.0A, and a part of 300 prints as 12C.
                // Convert.ToUInt16 throws OverflowException for a value outside 0 to 65535.
                lblNewFirmwareVersion.Text = "Firmware Version : " + String.Format("{0:X2}.{1:X2}.{2:X2}.{3:X2}",
                    Convert.ToUInt16(FirmwareFile.FirmwareInformation.AppVersion), Convert.ToUInt16(FirmwareFile.FirmwareInformation.AppSubVersion),
                    Convert.ToUInt16(FirmwareFile.FirmwareInformation.PlatformVersion), Convert.ToUInt16(FirmwareFile.FirmwareInformation.PlatformSubVersion));
                lblHandsetFirmwareVersion.Text = "Firmware Version On Handset : " + String.Format("{0:X2}.{1:X2}.{2:X2}.{3:X2}",
                    Convert.ToUInt16(fw_on_handset.AppVersion), Convert.ToUInt16(fw_on_handset.AppSubVersion),
                    Convert.ToUInt16(fw_on_handset.PlatformVersion), Convert.ToUInt16(fw_on_handset.PlatformSubVersion));

                // Sets the first two levels of the form's function path to Upgrade and Phone
                // Software. The switch below sets the third level, and any other multiplicity
                // leaves it as it was.
                Parent.SetLevelOneFunctionPath(Parent.upgradeFunctionsToolStripMenuItem.Image, "Upgrade");
                Parent.SetLevelTwoFunctionPath(Parent.upgradePhoneSoftwareVersionToolStripMenuItem.Image, "Phone Software");

                switch (CurrentDownloadMultiplicity)
                {
                    case ePhoneMultiplicity.E_SINGLE_HANDSET:
                        Parent.SetLevelThreeFunctionPath(Parent.onePhoneToolStripMenuItem.Image, "Single Unit");
                        break;

                    case ePhoneMultiplicity.E_MULTIPLE_HANDSETS:
                        Parent.SetLevelThreeFunctionPath(Parent.multiplePhonesToolStripMenuItem.Image, "Multiple Units");
                        break;
                }

                // Shown again here because an abort or the end-multiple button hides it.
                btnAbort.Visible = true;
            }
        }

        // Updates the status on the GUI
        private void UpdateGUIWithDownloadStatus()
        {
            Form1 Parent;
            Parent = (Form1)this.Parent;

            // With no parent, the whole redraw is skipped and the stored values are not drawn.
            if (null != Parent)
            {
                if(!Visible)
                {
                // A report that arrives while another page is shown asks the form to bring this
                // panel up.
                Parent.DisplayUserControl(this);
                }

                // Maximum is set before Value so the new value is in range. Value must lie between
                // 0 and Maximum, or the ProgressBar setter throws. With a maximum of 400 and a
                // progress of 100, the bar is a quarter full.
                progressBar1.Minimum = 0;
                progressBar1.Maximum = iCurrentSoftwareProgressMAX;
                progressBar1.Value = iCurrentSoftwareProgress;

                bool bCompletePercentage;
                // Completion is exact equality, so 400 of 400 completes, and 0 of 0 counts as
                // complete as well.
                bCompletePercentage = (iCurrentSoftwareProgressMAX == iCurrentSoftwareProgress);

                // Completion and the end-multiple button both hide Abort, and the next report
                // shows it again.
                if (btnAbort.Visible == false)
                {
                    btnAbort.Visible = true;
                }

                switch (CurrentDownloadMultiplicity)
                {
                    case ePhoneMultiplicity.E_SINGLE_HANDSET:
                        // The placeholder message is swapped for the default line; any other
                        // message is shown as sent.
                        if (sCurrentMessage != "To be configured...")
                        {
                            lblStatus.Text = sCurrentMessage;
                        }
                        else
                        {
                            lblStatus.Text = "Handset software upgrade in progress...";
                        }
                        // The box is cleared on each report, so the completion text stays only
                        // after the final report.
                        rtbStatus.Text = "";

                        if (true == bCompletePercentage)
                        {
                            lblStatus.Text = "";
                            rtbStatus.Text = "Handset software upgrade complete.";
                            // Replace removes the label prefix and leaves the file name. It
                            // removes every occurrence, so a path that holds the same text would
                            // lose it too.
                            rtbStatus.Text += "\n\nLast used firmware : " + lblCurrentBinary.Text.Replace("File used : ", "");
                            rtbStatus.Text += "\n\nFirmware version   : " + lblNewFirmwareVersion.Text.Replace("Firmware Version : ", "");
                            rtbStatus.Text += "\n\nTo change firmware, simply use the 'Setup' function under 'General Functions'.";
                            // Abort is hidden once the upgrade is done; the check above brings it
                            // back on the next report.
                            btnAbort.Visible = false;

                            // Log operation
                            GlobalObjects.GlobalLogger.Log_History_Operation("Firmware upgraded to " + lblNewFirmwareVersion.Text.Replace("Firmware Version : ", "") + ".");

                        }
                        break;

                    case ePhoneMultiplicity.E_MULTIPLE_HANDSETS:
                        if (sCurrentMessage != "To be configured...")
                        {
                            lblStatus.Text = sCurrentMessage;
                        }
                        else
                        {
                            // The count holds finished handsets, so the handset in progress shows
                            // as the count plus one, for example Handset 1 before any completes.
                            lblStatus.Text = "Handset " + (iHandsetUpgradeCount + 1) + " software upgrade in progress...";
                        }
                        rtbStatus.Text = "";
                        if (true == bCompletePercentage)
                        {
                            // Every report with progress equal to the maximum adds one, so a
                            // repeated final report is counted twice. After the second handset,
                            // the text reads Handset 2 software upgrade complete.
                            iHandsetUpgradeCount++;
                            lblStatus.Text = "";
                            rtbStatus.Text = "Handset " + (iHandsetUpgradeCount) + " software upgrade complete.";
                            rtbStatus.Text += "\n\nLast used firmware : " + lblCurrentBinary.Text.Replace("File used : ", "");
                            rtbStatus.Text += "\n\nFirmware version   : " + lblNewFirmwareVersion.Text.Replace("Firmware Version : ", "");
                            rtbStatus.Text += "\n\nTo change firmware, simply use the 'Setup' function under 'General Functions'.";
                            // Unlike the single-handset branch, this branch leaves Abort visible.
                            rtbStatus.Text += "\n\nTo upgrade another handset's software, simply connect to the Software Downloader Tool after the current handset has completed.";

                            // Log operation
                            GlobalObjects.GlobalLogger.Log_History_Operation("Firmware upgraded to " + lblNewFirmwareVersion.Text.Replace("Firmware Version : ", "") + ".");

                        }
                        break;

                    default:
                        break;

                }
            }
        }

        private void btnAbort_Click(object sender, EventArgs e)
        {
            Form1 Parent;
            Parent = (Form1)this.Parent;

            if (null != Parent)
            {
                // Downloads are switched off before the panel shows the aborted state.
                Parent.CommunicationsManager.EnableDownloads(false);
                progressBar1.Value = progressBar1.Minimum;
                btnAbort.Visible = false;
                lblStatus.Text = "Current handset software upgrade aborted by user.";
                rtbStatus.Text = "This function has been terminated.";
                rtbStatus.Text += "\n\nThe current handset may not function correctly.";
                rtbStatus.Text += "\n\nTo proceed with this function re-start it from the menu.";
                Parent.SetHandsetOperationStatus(eHandsetOperationStatus.HANDSET_OPERATION_ABORT);

                // After the status change, the form is asked to reset its link manager, passing
                // this panel and the text Aborted.
                Parent.OnResetLinkManager(this, "Aborted");
            }
        }

        // Disables multiple upgrade mode
        private void btnDisableMultipleUpgrades_Click(object sender, EventArgs e)
        {
            Form1 Parent;
            Parent = (Form1)this.Parent;

            if (null != Parent)
            {
                // CODE W008
                string strMsg;
                strMsg = "(CODE W008) Multiple downloads will end once this download completes.";
                Console.Beep();
                Module1.MessageBeep(0x00000080);
                // MessageBox.Show is modal, so the mode switch below runs only after the user
                // closes the warning.
                MessageBox.Show(strMsg, "* WARNING *", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                // Multiple upgrades to normal upgrades
                Parent.CommunicationsManager.SetFunctionType(eFunctionType.eNXP_DL_COMPLETE, ePhoneMultiplicity.E_SINGLE_HANDSET);

                // Clean up
                btnAbort.Visible = false;
                // Both buttons are hidden. Abort returns with the next status report, while this
                // button returns only through SetUpgradeState in multiple mode.
                btnDisableMultipleUpgrades.Visible = false;
            }
        }
        #endregion
	}
}
