/*
 * Hosts the setup page: a list of parameter names on the left and, in the area marked by a hidden
 * panel, one editor sub-control at a time. The constructor loads the shared configuration record
 * through the global logger, creates the six editors, then runs ValidateConfigParameters. That
 * step replaces every missing or unusable logo, binary folder or firmware file entry with the
 * placeholder "To be configured...", fills the parent form's logo buffers on success, and saves
 * the result. Because validation reads the parent form's communications manager, the parent must
 * be a Form1 and is assigned first. Selecting a list entry hides the current editor and shows the
 * matching one; disposing the page saves the configuration again.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO.Ports;
using System.IO;

using Microsoft.Win32;
using MR300_SWDL.LogoOperations;


namespace MR300_SWDL
{
    public class ParameterSetupControl : UserControl
    {

        #region Attribute
        /// <summary>
        /// Shared configuration record; loaded and validated in the constructor, and written back
        /// by SaveConfigParametersToFile and again on Dispose.
        /// </summary>
        public sConfigParams CurrentSetupParameters;
        /// <summary>
        /// Both flags are copied once in the constructor from the options editor's check boxes;
        /// nothing in this class refreshes them later.
        /// </summary>
        public bool bHandsetOperationCompleteBeepEnabled;
        public bool bAutomaticDownloadResumeEnabled;
        #endregion

        #region Controls
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// The six editors below are created in CreateAndInitializeAllUserControls, not in
        /// InitializeComponent.
        /// </summary>
        public ParameterBINARYSetupControl ParameterBINARYSetupControl1;
        public ParameterMISC_DOWNLOAD_OPTIONS_Control ParameterMISC_DOWNLOAD_OPTIONS_Control1;
        public ParameterLOGOSetupControl ParameterLOGOSetupControl1;
        public ParameterPARKSetupControl ParameterPARKSetupControl1;
        public ParameterADVANCEDUpgradeControl ParameterADVANCEDUpgradeControl1;
        public ParameterADVANCEDUpgradePasswordControl ParameterADVANCEDUpgradePasswordControl1;
        public System.Windows.Forms.RichTextBox rtbCurrentValue;
        public System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        public System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.ListBox lbParamToSet;
        private System.ComponentModel.Container components = null;
        #endregion

        /// <summary>
        /// AParent must be a Form1. The order matters: layout, parent, loading, editor creation,
        /// validation with saving, then the flag reads.
        /// </summary>
        public ParameterSetupControl(Control AParent) : base()
        {
            try
            {
                InitializeComponent();

                // Set before validation because ValidateConfigParameters casts Parent and writes
                // the logo buffers of its CommunicationsManager.
                this.Parent = AParent;

                // Attibutes initializations
                CurrentSetupParameters = new sConfigParams();
                // The nested firmware file and version records are built before the load call, so
                // it receives complete records to fill through ref.
                CurrentSetupParameters.sMR300_Binary_File = new sFirmwareFile();
                CurrentSetupParameters.sMR300_Binary_File.FirmwareInformation = new sFirmwareVersionInfo();
                CurrentSetupParameters.sMR400_Binary_File = new sFirmwareFile();
                CurrentSetupParameters.sMR400_Binary_File.FirmwareInformation = new sFirmwareVersionInfo();
                GlobalObjects.GlobalLogger.LoadConfigParamsFromFile(ref CurrentSetupParameters);

                // Must come before the flag reads below, which read check boxes on an editor
                // created here.
                CreateAndInitializeAllUserControls();

                ValidateConfigParameters();

                bHandsetOperationCompleteBeepEnabled = ParameterMISC_DOWNLOAD_OPTIONS_Control1.cbBeepEnabled.Checked;
                bAutomaticDownloadResumeEnabled = ParameterMISC_DOWNLOAD_OPTIONS_Control1.cbEnableAutoDownloadResume.Checked;
            }
            catch
            {
                // Calls base.Dispose rather than this class's override, so a failed construction
                // does not save a half-loaded record. The exception is then rethrown unchanged.
                base.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// Passes the field itself by ref, so the logger works on the live record held by this
        /// page.
        /// </summary>
        public void SaveConfigParametersToFile()
        {
            GlobalObjects.GlobalLogger.SaveConfigParametersToFile(ref CurrentSetupParameters);
        }

        /// <summary>
        /// Checks each configured path in turn and overwrites any that fails with "To be
        /// configured...", then saves the cleaned record. Example: if sMR300_Binary_Path names an
        /// existing folder but GetAndCheckLastFirmwareFromBinaryFolder returns false, the path is
        /// kept and only sMR300_Binary_File.Filename becomes the placeholder; if the folder is
        /// gone, both are replaced.
        /// </summary>
        public void ValidateConfigParameters()
        {
            Form1 ParentAloneFormObj = (Form1)Parent;
            string[] allPortNames = SerialPort.GetPortNames();

            if (File.Exists(CurrentSetupParameters.sMR300_LOGO_Path_And_File) == false)
            {
                CurrentSetupParameters.sMR300_LOGO_Path_And_File = "To be configured...";
            }
            else
            {
                // On success the logo bytes go straight into the parent's communications buffer,
                // so validation also prepares the data to send; failure only marks the path.
                if (Module1.LoadContentInBinaryFile(CurrentSetupParameters.sMR300_LOGO_Path_And_File, ref ParentAloneFormObj.CommunicationsManager.baMR300LogoBuffer) == false)
                    CurrentSetupParameters.sMR300_LOGO_Path_And_File = "To be configured...";
            }

            if (File.Exists(CurrentSetupParameters.sMR400_LOGO_Path_And_File) == false)
            {
                CurrentSetupParameters.sMR400_LOGO_Path_And_File = "To be configured...";
            }
            else
            {
                // The 400 logo is not loaded as is but converted by MR400_LogoConverter into
                // baMR400LogoBuffer; a false result marks the path unconfigured.
                MR400_LogoConverter logoConverter = new MR400_LogoConverter(CurrentSetupParameters.sMR400_LOGO_Path_And_File);
                if (logoConverter.ConvertBitmapsToHeaderFile_12bpp(ref ParentAloneFormObj.CommunicationsManager.baMR400LogoBuffer) == false)
                    CurrentSetupParameters.sMR400_LOGO_Path_And_File = "To be configured...";
            }
            
            if (Directory.Exists(CurrentSetupParameters.sMR300_Binary_Path) == false)
            {
                CurrentSetupParameters.sMR300_Binary_Path = "To be configured...";
                CurrentSetupParameters.sMR300_Binary_File.Filename = "To be configured...";
            }
            else
            {
                if (Module1.GetAndCheckLastFirmwareFromBinaryFolder(CurrentSetupParameters.sMR300_Binary_Path, eHandsetType.MR300_DECT,
                    ref CurrentSetupParameters.sMR300_Binary_File) == false)
                {
                    CurrentSetupParameters.sMR300_Binary_File.Filename = "To be configured...";
                }
            }

            if (Directory.Exists(CurrentSetupParameters.sMR400_Binary_Path) == false)
            {
                CurrentSetupParameters.sMR400_Binary_Path = "To be configured...";
                CurrentSetupParameters.sMR400_Binary_File.Filename = "To be configured...";
            }
            else
            {
                if (Module1.GetAndCheckLastFirmwareFromBinaryFolder(CurrentSetupParameters.sMR400_Binary_Path, eHandsetType.MR400_DECT, 
                    ref CurrentSetupParameters.sMR400_Binary_File) == false)
                {
                    CurrentSetupParameters.sMR400_Binary_File.Filename = "To be configured...";
                }
            }
            // The firmware files are checked again even when the folder lookup succeeded, so a
            // filename that no longer exists on disk also falls back to the placeholder.
            if (File.Exists(CurrentSetupParameters.sMR300_Binary_File.Filename) == false)
            {
                CurrentSetupParameters.sMR300_Binary_File.Filename = "To be configured...";
            }
            if (File.Exists(CurrentSetupParameters.sMR400_Binary_File.Filename) == false)
            {
                CurrentSetupParameters.sMR400_Binary_File.Filename = "To be configured...";
            }

            // Saved immediately, so the placeholders also reach the stored configuration.
            SaveConfigParametersToFile();
        }
        
        
        
        #region Form and control management
        /// <summary>
        /// All six editors start hidden, become children of this page and sit at panel1's location,
        /// so they share one area; panel1 itself stays invisible and only supplies that position.
        /// </summary>
        private void CreateAndInitializeAllUserControls()
        {
            this.ParameterBINARYSetupControl1 = new ParameterBINARYSetupControl();
            this.ParameterMISC_DOWNLOAD_OPTIONS_Control1 = new ParameterMISC_DOWNLOAD_OPTIONS_Control();
            this.ParameterLOGOSetupControl1 = new ParameterLOGOSetupControl();
            this.ParameterPARKSetupControl1 = new ParameterPARKSetupControl();
            this.ParameterADVANCEDUpgradeControl1 = new ParameterADVANCEDUpgradeControl();
            this.ParameterADVANCEDUpgradePasswordControl1 = new ParameterADVANCEDUpgradePasswordControl();

            //
            // ParameterBINARYSetupControl1
            //
            this.ParameterBINARYSetupControl1.Name = "ParameterBINARYSetupControl1";
            this.ParameterBINARYSetupControl1.Visible = false;
            this.ParameterBINARYSetupControl1.Parent = this;
            this.ParameterBINARYSetupControl1.Location = panel1.Location;

            //
            // ParameterMISC_DOWNLOAD_OPTIONS_Control1
            //
            this.ParameterMISC_DOWNLOAD_OPTIONS_Control1.Name = "ParameterMISC_DOWNLOAD_OPTIONS_Control1";
            this.ParameterMISC_DOWNLOAD_OPTIONS_Control1.Visible = false;
            this.ParameterMISC_DOWNLOAD_OPTIONS_Control1.Parent = this;
            this.ParameterMISC_DOWNLOAD_OPTIONS_Control1.Location = panel1.Location;

            //
            // ParameterLOGOSetupControl1
            //
            this.ParameterLOGOSetupControl1.Name = "ParameterLOGOSetupControl1";
            this.ParameterLOGOSetupControl1.Visible = false;
            this.ParameterLOGOSetupControl1.Parent = this;
            this.ParameterLOGOSetupControl1.Location = panel1.Location;

            //
            // ParameterPARKSetupControl1
            //
            this.ParameterPARKSetupControl1.Name = "ParameterPARKSetupControl1";
            this.ParameterPARKSetupControl1.Visible = false;
            this.ParameterPARKSetupControl1.Parent = this;
            this.ParameterPARKSetupControl1.Location = panel1.Location;

            //
            // ParameterADVANCEDUpgradeControl1
            //
            this.ParameterADVANCEDUpgradeControl1.Name = "ParameterADVANCEDUpgradeControl1";
            this.ParameterADVANCEDUpgradeControl1.Visible = false;
            this.ParameterADVANCEDUpgradeControl1.Parent = this;
            this.ParameterADVANCEDUpgradeControl1.Location = panel1.Location;

            //
            // ParameterADVANCEDUpgradePasswordControl1
            //
            this.ParameterADVANCEDUpgradePasswordControl1.Name = "ParameterADVANCEDUpgradePasswordControl1";
            this.ParameterADVANCEDUpgradePasswordControl1.Visible = false;
            this.ParameterADVANCEDUpgradePasswordControl1.Parent = this;
            this.ParameterADVANCEDUpgradePasswordControl1.Location = panel1.Location;
        }

        /// <summary>
        /// Hides the editor shown last and shows the given one, so at most one editor opened
        /// through here is visible; passing null just hides the current one. Switching from the 300
        /// to the 400 binary entry passes the same control, which is hidden and shown again.
        /// </summary>
        public void DisplayUserControl(System.Windows.Forms.UserControl ControlToDisplay)
        {
            if (CurrentVisibleUserControl != null)
            {
                CurrentVisibleUserControl.Hide();
                CurrentVisibleUserControl = null;
            }
            if (ControlToDisplay != null)
            {
                CurrentVisibleUserControl = ControlToDisplay;
                ControlToDisplay.Show();
            }

        }

        /// <summary> 
        /// Saves the configuration and cleans up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The configuration is saved before components are released. The finally block makes
            // sure the base cleanup runs even if saving throws; the finalizer path does neither.
            if (disposing)
            {
                try
                {
                    SaveConfigParametersToFile();
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        #endregion

        #region Form - specific methods

        //      Private declaration
        //
        private System.Windows.Forms.UserControl CurrentVisibleUserControl;

        #endregion
        
        /// <summary>
        /// Designer layout: the parameter list at the top left, the current-value box below it, and
        /// the hidden placeholder panel at 163,4 where the editors are later placed.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lbParamToSet = new System.Windows.Forms.ListBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rtbCurrentValue = new System.Windows.Forms.RichTextBox();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lbParamToSet);
            this.groupBox1.Location = new System.Drawing.Point(3, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(153, 230);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Parameter (please select)";
            // 
            // lbParamToSet
            // 
            this.lbParamToSet.BackColor = System.Drawing.SystemColors.Window;
            this.lbParamToSet.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbParamToSet.FormattingEnabled = true;
            this.lbParamToSet.Location = new System.Drawing.Point(6, 28);
            this.lbParamToSet.Name = "lbParamToSet";
            this.lbParamToSet.Size = new System.Drawing.Size(141, 195);
            this.lbParamToSet.TabIndex = 1;
            this.lbParamToSet.SelectedIndexChanged += new System.EventHandler(this.lbParamToSet_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rtbCurrentValue);
            this.groupBox2.Location = new System.Drawing.Point(3, 244);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(438, 142);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Current Value";
            // 
            // rtbCurrentValue
            // 
            this.rtbCurrentValue.BackColor = System.Drawing.SystemColors.Control;
            this.rtbCurrentValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbCurrentValue.Location = new System.Drawing.Point(6, 19);
            this.rtbCurrentValue.Name = "rtbCurrentValue";
            this.rtbCurrentValue.Size = new System.Drawing.Size(426, 117);
            this.rtbCurrentValue.TabIndex = 0;
            this.rtbCurrentValue.Text = "";
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.SelectedPath = "folderBrowserDialog1";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.panel1.Location = new System.Drawing.Point(163, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(278, 241);
            this.panel1.TabIndex = 3;
            this.panel1.Visible = false;
            // 
            // ParameterSetupControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.MaximumSize = new System.Drawing.Size(444, 400);
            this.MinimumSize = new System.Drawing.Size(444, 400);
            this.Name = "ParameterSetupControl";
            this.Size = new System.Drawing.Size(444, 400);
            this.VisibleChanged += new System.EventHandler(this.ParameterSetupControl_VisibleChanged);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private void lbParamToSet_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Items are matched by their exact display text, so any change to the strings added in
            // VisibleChanged must be mirrored here. SelectedItem is null when the list has no
            // selection, as while VisibleChanged clears it: there is nothing to open then.
            if (lbParamToSet.SelectedItem == null)
                return;
            if (lbParamToSet.SelectedItem.ToString() == "Binary Dir - 400 DECT")
            {
                // Both binary entries share one editor switched by this flag: true for the 400
                // entry, false for the 300 entry.
                ParameterBINARYSetupControl1.Set_ColourScreenPhoneToBeUsed(true);
                DisplayUserControl(ParameterBINARYSetupControl1);
            }
            else if (lbParamToSet.SelectedItem.ToString() == "Binary Dir - 300 DECT")
            {
                ParameterBINARYSetupControl1.Set_ColourScreenPhoneToBeUsed(false);
                DisplayUserControl(ParameterBINARYSetupControl1);
            }
            else if (lbParamToSet.SelectedItem.ToString() == "Notification Options")
            {
                DisplayUserControl(ParameterMISC_DOWNLOAD_OPTIONS_Control1);
            }
            else if (lbParamToSet.SelectedItem.ToString() == "Logo - 300 DECT")
            {
               // The 300 and 400 logo entries share one control that is switched by this flag.
               ParameterLOGOSetupControl1.SetControlForMR400(false);
               DisplayUserControl(ParameterLOGOSetupControl1);
            }
            else if (lbParamToSet.SelectedItem.ToString() == "Logo - 400 DECT")
            {
                ParameterLOGOSetupControl1.SetControlForMR400(true);
                DisplayUserControl(ParameterLOGOSetupControl1);
            }
            else if (lbParamToSet.SelectedItem.ToString() == "PARK")
            {
                DisplayUserControl(ParameterPARKSetupControl1);
            }
            else if (lbParamToSet.SelectedItem.ToString() == "Advanced Functions")
            {
                // Advanced Functions opens the password editor, not
                // ParameterADVANCEDUpgradeControl1. Text that matches no entry leaves the current
                // editor shown.
                DisplayUserControl(ParameterADVANCEDUpgradePasswordControl1);
            }
        }

        /// <summary>
        /// Rebuilds the list each time the page becomes visible, so the previous selection is
        /// dropped.
        /// </summary>
        private void ParameterSetupControl_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible == true)
            {
                this.lbParamToSet.Items.Clear();
                this.lbParamToSet.Items.Add("Binary Dir - 300 DECT");
                this.lbParamToSet.Items.Add("Binary Dir - 400 DECT");
                this.lbParamToSet.Items.Add("Logo - 300 DECT");
                this.lbParamToSet.Items.Add("Logo - 400 DECT");
                this.lbParamToSet.Items.Add("PARK");
                this.lbParamToSet.Items.Add("Advanced Functions");
                this.lbParamToSet.Items.Add("Notification Options");

                // Setting index 0 raises SelectedIndexChanged, which opens the 300 DECT binary
                // editor, so showing the page always starts on that editor.
                this.lbParamToSet.SelectedIndex = 0;

                // Reset Fonction Path
                Form1 ParentAloneFormObj = (Form1)Parent;
                // As on the read-data page, Parent must be a Form1; its two-level path becomes
                // General / Setup.
                ParentAloneFormObj.SetLevelOneFunctionPath(ParentAloneFormObj.GeneralToolStripMenuItem.Image, "General");
                ParentAloneFormObj.SetLevelTwoFunctionPath(ParentAloneFormObj.setupToolStripMenuItem.Image, "Setup");
            }
        }
    }
}
