/*
 * Lets the operator run any mix of software, logo and PARK upgrades on the connected handset as
 * one job. Start is enabled only while something is ticked. A click checks each ticked part's
 * preconditions in order and stops at the first refusal, then maps the ticks to one of seven
 * function types. The multiplicity stored by SetUpgradeState goes to each ticked part's page and
 * to CommunicationsManager, and it also picks the level-three path label whenever the page is
 * shown.
 */
using System;
using System.Windows.Forms;

namespace MR300_SWDL
{
    /// <summary>
    /// Custom selection: the operator ticks any of software, logo and PARKs and starts them as one
    /// upgrade. Progress is shown by the software, logo and PARK pages, which bring themselves up
    /// when their part starts.
    /// </summary>
    public partial class CustomSelectionSetupControl : UserControl
    {
        /// <summary>
        /// Chosen by SetUpgradeState; passed on to the link manager and to the progress pages,
        /// and picks the third menu path label.
        /// </summary>
        private ePhoneMultiplicity CurrentDownloadMultiplicity = ePhoneMultiplicity.E_SINGLE_HANDSET;

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox cbSoftware;
        private System.Windows.Forms.CheckBox cbLogo;
        private System.Windows.Forms.CheckBox cbPARK;
        private System.Windows.Forms.Button btnStart;
        private System.ComponentModel.IContainer components = null;

        public CustomSelectionSetupControl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Only stores the value; it takes effect at the next VisibleChanged and the next Start
        /// click, so a page already on screen keeps its old level-three label.
        /// </summary>
        public void SetUpgradeState(ePhoneMultiplicity Multiplicity)
        {
            CurrentDownloadMultiplicity = Multiplicity;
        }

        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbSoftware = new System.Windows.Forms.CheckBox();
            this.cbLogo = new System.Windows.Forms.CheckBox();
            this.cbPARK = new System.Windows.Forms.CheckBox();
            this.btnStart = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbSoftware);
            this.groupBox1.Controls.Add(this.cbLogo);
            this.groupBox1.Controls.Add(this.cbPARK);
            this.groupBox1.Controls.Add(this.btnStart);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(438, 394);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Custom Upgrade Selection";
            // 
            // cbSoftware
            // 
            this.cbSoftware.Location = new System.Drawing.Point(39, 40);
            this.cbSoftware.Name = "cbSoftware";
            this.cbSoftware.Size = new System.Drawing.Size(360, 24);
            this.cbSoftware.TabIndex = 0;
            this.cbSoftware.Text = "Upgrade phone software";
            this.cbSoftware.CheckedChanged += new System.EventHandler(this.cbUpgradePart_CheckedChanged);
            // 
            // cbLogo
            // 
            this.cbLogo.Location = new System.Drawing.Point(39, 80);
            this.cbLogo.Name = "cbLogo";
            this.cbLogo.Size = new System.Drawing.Size(360, 24);
            this.cbLogo.TabIndex = 1;
            this.cbLogo.Text = "Upgrade phone logo";
            this.cbLogo.CheckedChanged += new System.EventHandler(this.cbUpgradePart_CheckedChanged);
            // 
            // cbPARK
            // 
            this.cbPARK.Location = new System.Drawing.Point(39, 120);
            this.cbPARK.Name = "cbPARK";
            this.cbPARK.Size = new System.Drawing.Size(360, 24);
            this.cbPARK.TabIndex = 2;
            this.cbPARK.Text = "Upgrade phone PARKs";
            this.cbPARK.CheckedChanged += new System.EventHandler(this.cbUpgradePart_CheckedChanged);
            // 
            // btnStart
            // 
            this.btnStart.Enabled = false;
            this.btnStart.Location = new System.Drawing.Point(39, 170);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(222, 42);
            this.btnStart.TabIndex = 3;
            this.btnStart.Text = "Start Upgrade";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // CustomSelectionSetupControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.MaximumSize = new System.Drawing.Size(444, 400);
            this.MinimumSize = new System.Drawing.Size(444, 400);
            this.Name = "CustomSelectionSetupControl";
            this.Size = new System.Drawing.Size(444, 400);
            this.VisibleChanged += new System.EventHandler(this.CustomSelectionSetupControl_VisibleChanged);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region GUI Methods
        private void CustomSelectionSetupControl_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible == true)
            {
                Form1 Parent = (Form1)this.Parent;
                Parent.SetLevelOneFunctionPath(Parent.upgradeFunctionsToolStripMenuItem.Image, "Upgrade");
                Parent.SetLevelTwoFunctionPath(Parent.customSelectionToolStripMenuItem.Image, "Custom Selection");

                // Any other multiplicity value leaves the level-three path as it was.
                switch (CurrentDownloadMultiplicity)
                {
                    case ePhoneMultiplicity.E_SINGLE_HANDSET:
                        Parent.SetLevelThreeFunctionPath(Parent.oneUnitCustomToolStripMenuItem.Image, "Single Unit");
                        break;

                    case ePhoneMultiplicity.E_MULTIPLE_HANDSETS:
                        Parent.SetLevelThreeFunctionPath(Parent.multipleUnitsCustomToolStripMenuItem.Image, "Multiple Units");
                        break;
                }
            }
        }

        // Start is offered only while at least one part is ticked.
        private void cbUpgradePart_CheckedChanged(object sender, EventArgs e)
        {
            // All three check boxes share this handler, so unticking the last part disables Start
            // again.
            btnStart.Enabled = (cbSoftware.Checked || cbLogo.Checked || cbPARK.Checked);
        }

        /// <summary>
        /// Makes, for each ticked part, the refusals the menu's own upgrade of that part makes, then
        /// starts the parts as one upgrade: a single part as its plain upgrade, two or three as the
        /// matching combined one, which the link manager runs software, logo, PARKs.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            // The control must sit directly in Form1; the configuration is read through its
            // ParameterSetupControl1.
            Form1 Parent = (Form1)this.Parent;
            sConfigParams Setup = Parent.ParameterSetupControl1.CurrentSetupParameters;
            eFunctionType Function;

            if (cbSoftware.Checked)
            {
                sFirmwareVersionInfo fw_selected;
                sFirmwareVersionInfo fw_on_handset = new sFirmwareVersionInfo();

                // "To be configured..." is the placeholder the binary setup panel stores when the
                // chosen folder holds no valid firmware for that handset. A connected handset that
                // is neither a 300 nor a 400 also fails this test and is refused.
                if (!(((Parent.CurrentlyConnectedHandset == eHandsetType.E_300_Handset) && (Setup.sMR300_Binary_File.Filename != "To be configured...")) ||
                      ((Parent.CurrentlyConnectedHandset == eHandsetType.E_400_Handset) && (Setup.sMR400_Binary_File.Filename != "To be configured..."))))
                {
                    ShowRefusal("(CODE E004) No firmware file selected: firmware upgrade disallowed.");
                    GlobalObjects.GlobalLogger.Log_Error("No firmware file selected: firmware upgrade disallowed.", "CustomSelectionSetupControl::btnStart_Click");
                    return;
                }

                // Only 300 and 400 handsets get past the check above, so the else branch always
                // means a 400.
                if (Parent.CurrentlyConnectedHandset == eHandsetType.E_300_Handset)
                    fw_selected = Setup.sMR300_Binary_File.FirmwareInformation;
                else
                    fw_selected = Setup.sMR400_Binary_File.FirmwareInformation;

                // Passes only when the file's product target matches the handset, 0x80 for a 300
                // and 0x90 for a 400.
                if (!Module1.Check_Firmware_and_LOGO_Compatibility(Parent.CurrentlyConnectedHandset, ref fw_selected))
                {
                    ShowRefusal("(CODE E002) Firmware compatibility checking failed: firmware upgrade disallowed.");
                    GlobalObjects.GlobalLogger.Log_Error("Firmware compatability checking failed: firmware upgrade disallowed.", "CustomSelectionSetupControl::btnStart_Click");
                    return;
                }

                // Compare currently connected handset with the selected firmware information.
                Parent.CommunicationsManager.GetCurrentHandsetFirmwareInfo(ref fw_on_handset);
                // A higher selected version falls through without a prompt. Lower or equal asks
                // the operator, and answering No ends the whole click before any part is set up.
                switch (Module1.Compare_Firmware_Documentation(ref fw_on_handset, ref fw_selected))
                {
                    case eFirmwareComparison.HS_SEL_FW_LOWER_THAN_HS_FW:
                        if (DialogResult.Yes != MessageBox.Show("Handset already contains a more recent firmware version than the current firmware version selected. Would you still like to proceed?", "!! DOWNGRADE DETECTED !!", MessageBoxButtons.YesNo))
                        {
                            return;
                        }
                        break;

                    case eFirmwareComparison.HS_SEL_FW_EQUALS_HS_FW:
                        if (DialogResult.Yes != MessageBox.Show("Handset already loaded with selected firmware version. Would you still like to proceed?", "!! CAUTION !!", MessageBoxButtons.YesNo))
                        {
                            return;
                        }
                        break;
                }
            }

            if (cbLogo.Checked)
            {
                // The logo refusal uses the same placeholder test as the firmware one, but it
                // writes nothing to the log.
                if (!(((Parent.CurrentlyConnectedHandset == eHandsetType.E_300_Handset) && (Setup.sMR300_LOGO_Path_And_File != "To be configured...")) ||
                      ((Parent.CurrentlyConnectedHandset == eHandsetType.E_400_Handset) && (Setup.sMR400_LOGO_Path_And_File != "To be configured..."))))
                {
                    ShowRefusal("No logo file is set for the connected handset.");
                    return;
                }
            }

            if (cbPARK.Checked)
            {
                int iCount;
                sPARKSearchAndReplaceInfo park_info = Parent.ParameterSetupControl1.ParameterPARKSetupControl1.CurrentPARK_SearchAndReplace_Information;
                bool bSearchAndReplaceDefined = false;

                // Scans PARK_1 through PARK_5 inclusive, using the enum values as array indexes.
                // One replace flag or one delete flag in that range is enough to allow the
                // upgrade.
                for (iCount = Convert.ToInt32(eHandsetPARKType.PARK_1); iCount <= Convert.ToInt32(eHandsetPARKType.PARK_5); iCount++)
                {
                    if ((park_info.bDoPARKReplace[iCount] == true) ||
                        (park_info.bDeleteItem[iCount] == true))
                    {
                        bSearchAndReplaceDefined = true;
                        break;
                    }
                }

                // With no flag set, the PARK upgrade is refused, even if the other ticked parts
                // passed their checks.
                if (bSearchAndReplaceDefined == false)
                {
                    ShowRefusal("(CODE E003) No PARK values have been set. PARK upgrade disallowed.");
                    return;
                }
            }

            // Example: with software and PARK ticked, the first test fails and the third matches,
            // which gives the combined software and PARK type. The final else assumes that only
            // PARK is ticked, which the Start button's enabling guarantees.
            if (cbSoftware.Checked && cbLogo.Checked && cbPARK.Checked)
                Function = eFunctionType.eNXP_DL_COMBINE_AND_UPGRADE_LOGO_SW_AND_PARK;
            else if (cbSoftware.Checked && cbLogo.Checked)
                Function = eFunctionType.eNXP_DL_COMBINE_AND_UPGRADE_SOFTWARE_AND_LOGO;
            else if (cbSoftware.Checked && cbPARK.Checked)
                Function = eFunctionType.eNXP_DL_COMBINE_AND_UPGRADE_SOFTWARE_AND_PARK;
            else if (cbLogo.Checked && cbPARK.Checked)
                Function = eFunctionType.eNXP_DL_COMBINE_AND_UPGRADE_LOGO_AND_PARK;
            else if (cbSoftware.Checked)
                Function = eFunctionType.E_SOFTWARE_UPGRADE;
            else if (cbLogo.Checked)
                Function = eFunctionType.E_LOGO_UPGRADE;
            else
                Function = eFunctionType.E_PARK_PARI_UPGRADE;

            // Now, proceed. Each part's page is set up as its own menu handler does; it shows
            // itself on its part's first progress report.
            Parent.CommunicationsManager.EnableDownloads(false);
            // These calls run after downloads are disabled and before the function type is set, so
            // each part's page and data are ready before CommunicationsManager can start.
            if (cbSoftware.Checked)
            {
                Parent.SoftwareUpgradeControl1.SetUpgradeState(CurrentDownloadMultiplicity);
                // Both the 300 and the 400 firmware files are handed over, whichever handset is
                // connected.
                Parent.CommunicationsManager.SetMR300FirmwareFile(Setup.sMR300_Binary_File);
                Parent.CommunicationsManager.SetMR400FirmwareFile(Setup.sMR400_Binary_File);
            }
            if (cbLogo.Checked)
            {
                Parent.LogoUpgradeControl1.SetUpgradeState(CurrentDownloadMultiplicity);
            }
            if (cbPARK.Checked)
            {
                Parent.PARK_PARI_UpgradeControl1.SetUpgradeState(CurrentDownloadMultiplicity);
                // Reads the PARK information again from the same setup control that was checked
                // above.
                Parent.CommunicationsManager.SetPARKSearchAndReplaceInfo(Parent.ParameterSetupControl1.ParameterPARKSetupControl1.CurrentPARK_SearchAndReplace_Information);
            }
            // The function type and multiplicity are set last, just before downloads are enabled
            // again.
            Parent.CommunicationsManager.SetFunctionType(Function, CurrentDownloadMultiplicity);
            Parent.CommunicationsManager.EnableDownloads(true);
        }

        // The error box of the menu upgrades' refusals.
        private void ShowRefusal(string sMessage)
        {
            // Sounds a console beep and a system warning beep, then shows a modal error box; the
            // caller returns once it is closed.
            Console.Beep();
            Module1.MessageBeep(0x00000040); // Warning Requires Attention
            MessageBox.Show(sMessage, "* ERROR *", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion
    }
}
