/*
 * Shows the identification data read from a connected handset as a formatted read-only text page,
 * and copies the same values into the parent form's record of the current handset.
 * UpdateGUIWithHandsetData takes the handset data arguments, stores each field on the form, then
 * renders the text through PrintHandsetData, moving to the UI thread with BeginInvoke when needed.
 * The control must sit directly inside a Form1, since both the data handler and the visibility
 * handler cast Parent to that type. Becoming visible also sets the form's two-level function path
 * to General / Read Phone Data.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO.Ports;

using Microsoft.Win32;

namespace MR300_SWDL
{
    public class DisplayPhoneDataControl : System.Windows.Forms.UserControl
    {
        #region Event treatment
        /// <summary>
        /// Rebuilds the whole report from e on every call, so a second read replaces the first
        /// rather than adding to it. It writes to the RichTextBox directly, so it must run on the
        /// UI thread, which UpdateGUIWithHandsetData arranges.
        /// </summary>
        public void PrintHandsetData(Object Sender, ReadHandsetDataEventArgs e)
        {
            richTextBox1.Text = "";

            richTextBox1.Text += "  HARDWARE IDENTIFICATION";
            // Each "\n  " entry gives an almost empty spacer line between sections.
            richTextBox1.Text += "\n  ";
            richTextBox1.Text += "\n     (Product Type)         " + e.HardwareProductType;

            richTextBox1.Text += "\n  ";
            richTextBox1.Text += "\n  SOFTWARE IDENTIFICATION";
            richTextBox1.Text += "\n  ";
            richTextBox1.Text += "\n     (Product Target)        " + e.SoftwareTarget;
            richTextBox1.Text += "\n     (Platform Version)      " + e.PlatformVersion;
            richTextBox1.Text += "\n     (Application Version) " + e.ApplicationVersion;

            richTextBox1.Text += "\n  ";
            richTextBox1.Text += "\n  CHECKSUMS";
            richTextBox1.Text += "\n  ";
            richTextBox1.Text += "\n     (Code Flash) " + e.CodeChecksum;
            richTextBox1.Text += "\n     (Boot Flash)  " + e.BootFlashChecksum;
            richTextBox1.Text += "\n     (Global Flash)   " + e.GlobalChecksum;
            richTextBox1.Text += "\n     (Boot ROM)   " + e.BootRomCheckSum;

            richTextBox1.Text += "\n  ";
            richTextBox1.Text += "\n  CURRENT REGIONAL SETTING";
            richTextBox1.Text += "\n  ";
            richTextBox1.Text += "\n     (Region) " + e.RadioRegionalSetting;

            richTextBox1.Text += "\n  ";
            richTextBox1.Text += "\n  PHONE PARKs";
            richTextBox1.Text += "\n  ";
            richTextBox1.Text += "\n     (1) " + e.PARK1;
            richTextBox1.Text += "\n     (2) " + e.PARK2;
            richTextBox1.Text += "\n     (3) " + e.PARK3;
            richTextBox1.Text += "\n     (4) " + e.PARK4;
            richTextBox1.Text += "\n     (5) " + e.PARK5;

            richTextBox1.Text += "\n  ";
            // One bold variant of the box's current font is reused for all five headings.
            Font BoldFont = new Font(richTextBox1.Font.FontFamily, richTextBox1.Font.Size, FontStyle.Bold);

            // Every += reads back plain text and writes plain text, which would drop any
            // formatting, so bolding waits until all text is in place. Find selects the first
            // case-sensitive match and SelectionFont bolds only that selection, so these search
            // strings must match the heading texts above exactly.
            richTextBox1.Find("HARDWARE IDENTIFICATION", RichTextBoxFinds.MatchCase);
            this.richTextBox1.SelectionFont = BoldFont;
            richTextBox1.Find("SOFTWARE IDENTIFICATION", RichTextBoxFinds.MatchCase);
            this.richTextBox1.SelectionFont = BoldFont;
            richTextBox1.Find("CHECKSUMS", RichTextBoxFinds.MatchCase);
            this.richTextBox1.SelectionFont = BoldFont;
            richTextBox1.Find("CURRENT REGIONAL SETTING", RichTextBoxFinds.MatchCase);
            this.richTextBox1.SelectionFont = BoldFont;
            richTextBox1.Find("PHONE PARKs", RichTextBoxFinds.MatchCase);
            this.richTextBox1.SelectionFont = BoldFont;

            // HideSelection is false, so without this the last bolded heading would stay visibly
            // selected.
            richTextBox1.DeselectAll();
        }

        /// <summary>
        /// Copies every field of e into the parent form's CurrentConnectedHandsetInformationAsRead
        /// on the calling thread, then has the report drawn on the UI thread.
        /// </summary>
        public void UpdateGUIWithHandsetData(Object Sender, ReadHandsetDataEventArgs e)
        {
            // Throws InvalidCastException if the control is not placed directly in a Form1.
            Form1 ParentAloneFormObj = (Form1)Parent;
            ParentAloneFormObj.CurrentConnectedHandsetInformationAsRead.ApplicationVersion = e.ApplicationVersion;
            ParentAloneFormObj.CurrentConnectedHandsetInformationAsRead.BootFlashChecksum = e.BootFlashChecksum;
            ParentAloneFormObj.CurrentConnectedHandsetInformationAsRead.BootRomCheckSum = e.BootRomCheckSum;
            ParentAloneFormObj.CurrentConnectedHandsetInformationAsRead.CodeChecksum = e.CodeChecksum;
            ParentAloneFormObj.CurrentConnectedHandsetInformationAsRead.GlobalChecksum = e.GlobalChecksum;
            ParentAloneFormObj.CurrentConnectedHandsetInformationAsRead.HardwareProductType = e.HardwareProductType;
            ParentAloneFormObj.CurrentConnectedHandsetInformationAsRead.PARK1 = e.PARK1;
            ParentAloneFormObj.CurrentConnectedHandsetInformationAsRead.PARK2 = e.PARK2;
            ParentAloneFormObj.CurrentConnectedHandsetInformationAsRead.PARK3 = e.PARK3;
            ParentAloneFormObj.CurrentConnectedHandsetInformationAsRead.PARK4 = e.PARK4;
            ParentAloneFormObj.CurrentConnectedHandsetInformationAsRead.PARK5 = e.PARK5;
            ParentAloneFormObj.CurrentConnectedHandsetInformationAsRead.PlatformVersion = e.PlatformVersion;
            ParentAloneFormObj.CurrentConnectedHandsetInformationAsRead.RadioRegionalSetting = e.RadioRegionalSetting;
            ParentAloneFormObj.CurrentConnectedHandsetInformationAsRead.SoftwareTarget = e.SoftwareTarget;

            // Under Mono a page without a window of its own (never shown yet) does not know its
            // thread, so the form is asked too.
            if (InvokeRequired || ParentAloneFormObj.InvokeRequired)
            {
                // We're not in the UI thread, 
                // so we need to call BeginInvoke
                object[] objectArray = new object[2];
                objectArray[0] = this;
                objectArray[1] = e;
                // BeginInvoke queues PrintHandsetData(this, e) on the UI thread and returns at
                // once, without waiting for the text to be drawn.
                BeginInvoke(new SerialLinkManager.OnReadHandsetDataComplete(PrintHandsetData), objectArray);
                return;
            }
            // Already on the UI thread, so the report is drawn synchronously.
            PrintHandsetData(this, e);
        }
        #endregion

        #region Form and control management
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            // The designer components are released only on an explicit Dispose; on the finalizer
            // path just the base cleanup runs.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                base.Dispose(true);
            }
            else
            {
                base.Dispose(false);
            }
        }
        #endregion

        #region Form - specific methods
        //      DisplayPhoneDataControl Constructor
        //
        public DisplayPhoneDataControl()
            : base()
        {
            try
            {
                InitializeComponent();
            }
            catch
            {
                // If building the child controls fails, the partly built control is released and
                // the original exception is rethrown with its stack intact.
                base.Dispose(true);
                throw;
            }
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Read-only, borderless box holding the report; at 438x394 it fits inside the control,
        /// whose minimum and maximum size are both fixed at 444x400.
        /// </summary>
        private System.Windows.Forms.RichTextBox richTextBox1;

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.SystemColors.Control;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.DetectUrls = false;
            this.richTextBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.richTextBox1.HideSelection = false;
            this.richTextBox1.Location = new System.Drawing.Point(3, 3);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(438, 394);
            this.richTextBox1.TabIndex = 2;
            this.richTextBox1.Text = "";
            // 
            // DisplayPhoneDataControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.richTextBox1);
            this.MaximumSize = new System.Drawing.Size(444, 400);
            this.MinimumSize = new System.Drawing.Size(444, 400);
            this.Name = "DisplayPhoneDataControl";
            this.Size = new System.Drawing.Size(444, 400);
            this.Load += new System.EventHandler(this.DisplayPhoneDataControl_Load);
            this.VisibleChanged += new System.EventHandler(this.DisplayPhoneDataControl_VisibleChanged);
            this.ResumeLayout(false);

        }
        #endregion

        #region Event Management
        private void DisplayPhoneDataControl_Load(object sender, EventArgs e)
        {
        }

        private void DisplayPhoneDataControl_VisibleChanged(object sender, EventArgs e)
        {
            // Only the change to visible updates the path; hiding the page leaves the form's path
            // as it is.
            if (Visible == true)
            {
                Form1 ParentAloneFormObj = (Form1)Parent;
                ParentAloneFormObj.SetLevelOneFunctionPath(ParentAloneFormObj.GeneralToolStripMenuItem.Image, "General");
                ParentAloneFormObj.SetLevelTwoFunctionPath(ParentAloneFormObj.readPhoneDataToolStripMenuItem.Image, "Read Phone Data");
            }
        }
        #endregion

    }
}
