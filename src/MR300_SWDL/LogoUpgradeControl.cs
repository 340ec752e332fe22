/*
 * Shows the progress of a handset logo download inside the main form and lets the user abort it or
 * end a multiple-handset run. A run starts with SetUpgradeState, which picks single or multiple
 * mode and clears the counters. The download side then calls UpdateLogoDownloadStatus from any
 * thread. That call moves itself onto the UI thread, stores the values in fields and has
 * UpdateGUIWithDownloadStatus redraw the bar and text, count finished handsets and log each
 * completion. Showing the panel refills the bitmap label, the picture and the form's three-level
 * function path from the form's setup parameters.
 */
using System;
using System.Windows.Forms;

namespace MR300_SWDL
{
	public class LogoUpgradeControl : UserControl
	{
		/// <summary>
		/// Control.BeginInvoke takes a Delegate, and a lambda has no type of its own, so the queued
		/// update is wrapped in this parameterless delegate.
		/// </summary>
		private delegate void OtherThreadDelegate();

		private System.Windows.Forms.PictureBox pbCurrentImage;
		/// <summary>
		/// Set by SetUpgradeState; it picks the status text, the completion handling and the third
		/// level of the function path. Values other than the two handled ones reach the default
		/// branch of the redraw and leave the labels untouched.
		/// </summary>
		private ePhoneMultiplicity CurrentDownloadMultiplicity = ePhoneMultiplicity.E_SINGLE_HANDSET;
        private System.Windows.Forms.Button btnDisableMultipleUpgrades;

        // Count of digi handsets upgraded
        int iHandsetUpgradeCount = 0;

        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RichTextBox rtbStatus;
        private System.Windows.Forms.Button btnAbort;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblCurrentBitmap;
		private System.ComponentModel.IContainer components = null;

		// Current and max progress
		int iCurrentLogoProgress;
		/// <summary>
		/// Values of the UpdateLogoDownloadStatus call being shown, stored on the UI thread for
		/// UpdateGUIWithDownloadStatus to read.
		/// </summary>
		int iCurrentLogoProgressMAX;

		public LogoUpgradeControl()
		{      
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
	    }

        /// <summary>
        /// Resets the panel for a new logo run. E_SINGLE_HANDSET hides the end-multiple button and
        /// E_MULTIPLE_HANDSETS shows it. The handset count restarts at zero.
        /// </summary>
        public void SetUpgradeState(ePhoneMultiplicity Multiplicity)
        {
            CurrentDownloadMultiplicity = Multiplicity;

            // A value other than these two leaves the button's visibility as it was.
            if (ePhoneMultiplicity.E_SINGLE_HANDSET == Multiplicity)
            {
                btnDisableMultipleUpgrades.Visible = false;
            }
            else if (ePhoneMultiplicity.E_MULTIPLE_HANDSETS == Multiplicity)
            {
                btnDisableMultipleUpgrades.Visible = true;
            }

            iHandsetUpgradeCount = 0;
            // Maximum keeps its value from the previous run until the first status report sets it
            // again.
            progressBar1.Minimum = 0;
            progressBar1.Value = 0;
            // This text stays until the first status report replaces it.
            lblStatus.Text = "Handset logo upgrade in progress...";
            rtbStatus.Text = "";
        }

		// Clean up any resources being used.
		protected override void Dispose( bool disposing )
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pbCurrentImage = new System.Windows.Forms.PictureBox();
            this.lblCurrentBitmap = new System.Windows.Forms.Label();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCurrentImage)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnDisableMultipleUpgrades);
            this.groupBox2.Controls.Add(this.rtbStatus);
            this.groupBox2.Controls.Add(this.btnAbort);
            this.groupBox2.Controls.Add(this.progressBar1);
            this.groupBox2.Controls.Add(this.lblStatus);
            this.groupBox2.Location = new System.Drawing.Point(3, 69);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(438, 328);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Upgrade Status";
            // 
            // btnDisableMultipleUpgrades
            // 
            this.btnDisableMultipleUpgrades.Location = new System.Drawing.Point(222, 100);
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
            this.rtbStatus.Size = new System.Drawing.Size(400, 192);
            this.rtbStatus.TabIndex = 6;
            this.rtbStatus.Text = "";
            // 
            // btnAbort
            // 
            this.btnAbort.Location = new System.Drawing.Point(364, 100);
            this.btnAbort.Name = "btnAbort";
            this.btnAbort.Size = new System.Drawing.Size(51, 23);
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
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pbCurrentImage);
            this.groupBox1.Controls.Add(this.lblCurrentBitmap);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(438, 60);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Currently Loaded Bitmap File";
            // 
            // pbCurrentImage
            // 
            this.pbCurrentImage.Location = new System.Drawing.Point(9, 17);
            this.pbCurrentImage.Name = "pbCurrentImage";
            this.pbCurrentImage.Size = new System.Drawing.Size(96, 38);
            this.pbCurrentImage.TabIndex = 5;
            this.pbCurrentImage.TabStop = false;
            // 
            // lblCurrentBitmap
            // 
            this.lblCurrentBitmap.Location = new System.Drawing.Point(113, 17);
            this.lblCurrentBitmap.Name = "lblCurrentBitmap";
            this.lblCurrentBitmap.Size = new System.Drawing.Size(302, 40);
            this.lblCurrentBitmap.TabIndex = 4;
            this.lblCurrentBitmap.Text = "A_Picture.bmp";
            // 
            // LogoUpgradeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.MaximumSize = new System.Drawing.Size(444, 400);
            this.MinimumSize = new System.Drawing.Size(444, 400);
            this.Name = "LogoUpgradeControl";
            this.Size = new System.Drawing.Size(444, 400);
            this.VisibleChanged += new System.EventHandler(this.LogoUpgradeControl_VisibleChanged);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbCurrentImage)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		#region Public Methods
		// Update status
		public void UpdateLogoDownloadStatus(int iProgressMax, int iProgress)
		{
			//Gets is a command has been sent to
			//another thread, if so, invokerequired
			//returns true. Delay the invoke so
			//that the command handling is complete (i.e. next
			//command can be processed)
			// Under Mono a page never shown yet does not know its thread, so the form is asked too.
			if ( this.InvokeRequired || this.Parent.InvokeRequired )
			{
				// BeginInvoke queues the update and returns at once, so the caller is not held up
				// by the redraw. The values go with the queued call, so a later report cannot
				// overwrite them before they are shown.
				this.BeginInvoke( new OtherThreadDelegate( () => this.UpdateLogoDownloadStatus( iProgressMax, iProgress ) ) );
			}
			else
			{
				iCurrentLogoProgress = iProgress;
				iCurrentLogoProgressMAX = iProgressMax;
				this.UpdateGUIWithDownloadStatus();
			}
		}

        // ------------------------------------------------------------
        // GUI Methods
        private void LogoUpgradeControl_VisibleChanged(object sender, EventArgs e)
        {
            // The panel must be hosted directly by Form1; the cast throws for any other parent
            // type.
            Form1 Parent = (Form1)this.Parent;

            if (this.Visible == true)
            {
                // A DIGIOUR_700_HANDSET uses the MR400 logo path from the setup parameters; every
                // other handset type uses the MR300 one.
                if (Parent.CurrentlyConnectedHandset == eHandsetType.DIGIOUR_700_HANDSET)
                {
                    lblCurrentBitmap.Text = Parent.ParameterSetupControl1.CurrentSetupParameters.sMR400_LOGO_Path_And_File;                    
                }
                else
                {
                    lblCurrentBitmap.Text = Parent.ParameterSetupControl1.CurrentSetupParameters.sMR300_LOGO_Path_And_File;
                }

                // The picture box loads the image from that path, so the preview matches the file
                // named in the label.
                pbCurrentImage.ImageLocation = lblCurrentBitmap.Text;

                // Sets the first two levels of the form's function path to Upgrade and Phone Logo.
                Parent.SetLevelOneFunctionPath(Parent.upgradeFunctionsToolStripMenuItem.Image, "Upgrade");
                Parent.SetLevelTwoFunctionPath(Parent.upgradePhoneLogoToolStripMenuItem.Image, "Phone Logo");

                // Any other multiplicity leaves the third level as it was.
                switch (CurrentDownloadMultiplicity)
                {
                    case ePhoneMultiplicity.E_SINGLE_HANDSET:
                        Parent.SetLevelThreeFunctionPath(Parent.oneUnitToolStripMenuItem.Image, "Single Unit");
                        break;

                    case ePhoneMultiplicity.E_MULTIPLE_HANDSETS:
                        Parent.SetLevelThreeFunctionPath(Parent.multipleUnitsToolStripMenuItem.Image, "Multiple Units");
                        break;
                }

                // Shown again because an earlier abort hides it.
                btnAbort.Visible = true;
            }
        }

        // Updates the status on the GUI
		private void UpdateGUIWithDownloadStatus()
		{				
			Form1 Parent;
			Parent = (Form1)this.Parent;
            // A report that arrives while another page is shown asks the form to bring this panel
            // to the front.
            if (!Visible)
            {
                Parent.DisplayUserControl(this);

            }

			// Maximum is set before Value so the new value is in range. Value must lie between 0
			// and Maximum, or the ProgressBar setter throws. For example, a maximum of 200 and a
			// progress of 50 draw a quarter-full bar.
			progressBar1.Minimum = 0;
			progressBar1.Maximum = iCurrentLogoProgressMAX;
			progressBar1.Value = iCurrentLogoProgress;	
			
			bool bCompletePercentage;
			// Completion is exact equality, so 200 of 200 completes, and a report of 0 of 0 counts
			// as complete too.
			bCompletePercentage = (iCurrentLogoProgressMAX == iCurrentLogoProgress);

            // An abort hides the button, and any later report brings it back.
            if (btnAbort.Visible == false)
            {
                btnAbort.Visible = true;
            }

            switch (CurrentDownloadMultiplicity)
            {
                // Each report resets the text first, so only the final report leaves the
                // completion message in place.
                case ePhoneMultiplicity.E_SINGLE_HANDSET:
                    lblStatus.Text = "Handset logo upgrade in progress...";
                    rtbStatus.Text = "";

                    if (true == bCompletePercentage)
                    {
                        lblStatus.Text = "";
                        rtbStatus.Text = "Handset logo upgrade complete.";
                        rtbStatus.Text += "\n\nLast used bitmap : " + lblCurrentBitmap.Text;
                        rtbStatus.Text += "\n\nTo change bitmaps, simply use the 'Setup' function under 'General Functions'.";
                        // In this file, only the single-handset branch reports
                        // HANDSET_OPERATION_COMPLETE to the form.
                        Parent.SetHandsetOperationStatus(eHandsetOperationStatus.HANDSET_OPERATION_COMPLETE);

                        // Log operation
                        GlobalObjects.GlobalLogger.Log_History_Operation("Logo upgraded to " + lblCurrentBitmap.Text + ".");
                    }
                    break;

                case ePhoneMultiplicity.E_MULTIPLE_HANDSETS:
                    // The count holds finished handsets, so the handset in progress is the count
                    // plus one: with none finished, the label reads Handset 1.
                    lblStatus.Text = "Handset " + (iHandsetUpgradeCount + 1) + " logo upgrade in progress...";
                    rtbStatus.Text = "";

                    if (true == bCompletePercentage)
                    {
                        // Every report where progress equals the maximum adds one, so a repeated
                        // final report is counted again. After the first handset, the count goes
                        // from 0 to 1 and the text reads Handset 1 logo upgrade complete.
                        iHandsetUpgradeCount++;

                        lblStatus.Text = "";
                        rtbStatus.Text = "Handset " + (iHandsetUpgradeCount) + " logo upgrade complete.";
                        rtbStatus.Text += "\n\nLast used bitmap : " + lblCurrentBitmap.Text;
                        rtbStatus.Text += "\n\nTo change bitmaps, simply use the 'Setup' function under 'General Functions'.";
                        rtbStatus.Text += "\n\nTo upgrade another handset's logo, simply connect to the Software Downloader Tool  after the current handset has completed.";

                        // Log operation
                        GlobalObjects.GlobalLogger.Log_History_Operation("Logo upgraded to " + lblCurrentBitmap.Text + ".");

                    }
                    break;

                default:
                    break;
            }

		}

        private void btnAbort_Click(object sender, EventArgs e)
        {
            Form1 Parent;
            Parent = (Form1)this.Parent;
            // Downloads are switched off in the communications manager before the panel shows the
            // aborted state.
            Parent.CommunicationsManager.EnableDownloads(false);
            progressBar1.Value = progressBar1.Minimum;
            btnAbort.Visible = false;
            lblStatus.Text = "Current handset logo upgrade aborted by user.";
            rtbStatus.Text = "This function has been terminated.";
            rtbStatus.Text += "\n\nTo proceed with this function re-start it from the menu.";
            Parent.SetHandsetOperationStatus(eHandsetOperationStatus.HANDSET_OPERATION_ABORT);

            // The end-multiple button is hidden too; SetUpgradeState shows it again for the next
            // multiple run.
            btnDisableMultipleUpgrades.Visible = false;
        }

        // Disables multiple upgrade mode
        private void btnDisableMultipleUpgrades_Click(object sender, EventArgs e)
        {
            Form1 Parent;
            Parent = (Form1)this.Parent;

            // CODE W008
            string strMsg;
            strMsg = "(CODE W008) Multiple downloads will end once this download completes.";
            Console.Beep();
            Module1.MessageBeep(0x00000080);
            // MessageBox.Show is modal, so the switch to single-handset mode below happens only
            // after the user closes the warning.
            MessageBox.Show(strMsg, "* WARNING *", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

            // Multiple upgrades to normal upgrades
            Parent.CommunicationsManager.SetFunctionType(eFunctionType.eNXP_DL_COMPLETE, ePhoneMultiplicity.E_SINGLE_HANDSET);
        }
        #endregion
	}
}
