/*
 * Shows a block of memory read from the handset as a hex listing, sixteen bytes per line with each
 * line's address, and colours the bytes found at two fixed addresses red. Clicking the button
 * while it reads "Dump to Screen" switches the form's communications manager to memory dump to
 * screen and hides the address map. The data then arrives through
 * UpdateGUIWithMemoryAsReadFromHandset, is copied into a 256-byte buffer and is drawn on the UI
 * thread by UpdateGUIWithReadData. A second click shows the address map again and hides the
 * listing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace MR300_SWDL
{
	/// <summary>
	/// Summary description for MemDumpScreenControl.
	/// </summary>
	public class MemDumpScreenControl : System.Windows.Forms.UserControl
	{		
		public System.Windows.Forms.Button btnDump;
        private System.Windows.Forms.RichTextBox rtbMemDump;
		
		private byte[] baDataAsReadFromHandset;
        private UInt16 uiLengthOfDataAsReadFromHandset;
        private UInt32 uiStartOfReadAddress;

        private delegate void OtherThreadDelegate();

		
		// Constructors:
		public MemDumpScreenControl()
		{
            InitializeComponent();

			// This capacity caps the Length that one read can pass in.
			this.baDataAsReadFromHandset = new byte[256];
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
	
		
		#region Event Handlers:
		
        /// <summary>
        /// The button comes back with its start text, so the next click requests a new dump to
        /// screen.
        /// </summary>
        public void UserSelectedAddressBaseCompleteDelegateHandler()
        {
            this.btnDump.Visible = true;
            this.btnDump.Text = "Dump to Screen";            
        }


        public void UpdateGUIWithMemoryAsReadFromHandset(object Sender, byte[] baScreenData, UInt16 Length, UInt32 uiStartFlashAddress)
        {
            this.uiLengthOfDataAsReadFromHandset = Length;
            this.uiStartOfReadAddress = uiStartFlashAddress;

            // Length must not exceed 256 or the length of baScreenData, otherwise Array.Copy
            // throws.
            System.Array.Copy(baScreenData, this.baDataAsReadFromHandset, Length);
            
            // From another thread the drawing is queued with BeginInvoke and this method returns
            // at once; on the UI thread it draws directly.
            if (this.InvokeRequired)
                this.BeginInvoke(new OtherThreadDelegate(this.UpdateGUIWithReadData));
            else
                this.UpdateGUIWithReadData();
        }

        private void UpdateGUIWithReadData()
        {
            int iOffSetIntoDataBufferArray;
            int iIndexOfHighlightLocation = -1;
            int iHighlightLength = 0;
            UInt32 uiReadAddress;

            this.rtbMemDump.Clear();

            for (iOffSetIntoDataBufferArray = 0; iOffSetIntoDataBufferArray < this.uiLengthOfDataAsReadFromHandset; iOffSetIntoDataBufferArray++)
            {
                // A new line starts every 16 bytes and is labelled with the start address plus the
                // offset, in uppercase hex without padding, followed by " : ".
                if (0 == (iOffSetIntoDataBufferArray % 16))
                {
                    uiReadAddress = this.uiStartOfReadAddress + (uint)iOffSetIntoDataBufferArray;
                    this.rtbMemDump.Text += "\n" + "0x" + uiReadAddress.ToString("X") + " : ";
                    // The highlight begins just after the line's label, so 6 characters cover the
                    // first two bytes with their spaces ("XX XX ") and 3 cover one byte ("XX ");
                    // line addresses step by 16, so at most one of the two addresses can match in
                    // a dump.
                    if (uiReadAddress == 540672)
                    {
                        iIndexOfHighlightLocation = this.rtbMemDump.Text.Length;
                        iHighlightLength = 6;
                    }
                    if (uiReadAddress == 540673)
                    {
                        iIndexOfHighlightLocation = this.rtbMemDump.Text.Length;
                        iHighlightLength = 3;
                    }
                }

                // Each byte is written as two uppercase hex digits and a space.
                this.rtbMemDump.Text += this.baDataAsReadFromHandset[iOffSetIntoDataBufferArray].ToString("X2") + " ";
            }

            // -1 means neither address started a line; a recorded position is never 0 because the
            // line label comes before it.
            if (iIndexOfHighlightLocation > 0)
            {
                this.rtbMemDump.SelectionStart = iIndexOfHighlightLocation;
                this.rtbMemDump.SelectionLength = iHighlightLength;

                this.rtbMemDump.SelectionColor = Color.Red;
            }
            
            this.rtbMemDump.Visible = true;
        }
        #endregion

        #region Component Designer generated code                
		//Required designer variable.
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MemDumpScreenControl));
            this.btnDump = new System.Windows.Forms.Button();
            this.rtbMemDump = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // btnDump
            // 
            this.btnDump.Location = new System.Drawing.Point(96, 355);
            this.btnDump.Name = "btnDump";
            this.btnDump.Size = new System.Drawing.Size(253, 23);
            this.btnDump.TabIndex = 3;
            this.btnDump.Text = "Dump to Screen";
            this.btnDump.Click += new System.EventHandler(this.btnDump_Click);
            // 
            // rtbMemDump
            // 
            this.rtbMemDump.BackColor = System.Drawing.SystemColors.Control;
            this.rtbMemDump.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbMemDump.Location = new System.Drawing.Point(43, 33);
            this.rtbMemDump.Name = "rtbMemDump";
            this.rtbMemDump.ReadOnly = true;
            this.rtbMemDump.Size = new System.Drawing.Size(361, 299);
            this.rtbMemDump.TabIndex = 5;
            this.rtbMemDump.Text = resources.GetString("rtbMemDump.Text");
            this.rtbMemDump.Visible = false;
            // 
            // MemDumpScreenControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rtbMemDump);
            this.Controls.Add(this.btnDump);
            this.MaximumSize = new System.Drawing.Size(444, 400);
            this.MinimumSize = new System.Drawing.Size(444, 400);
            this.Name = "MemDumpScreenControl";
            this.Size = new System.Drawing.Size(444, 400);
            this.VisibleChanged += new System.EventHandler(this.MemDumpScreenControl_VisibleChanged);
            this.ResumeLayout(false);

		}
		#endregion

        #region Special Event Handlers:
        private void btnDump_Click(object sender, System.EventArgs e)
        {
            Form1 OurForm = (Form1)this.Parent;

            if(this.btnDump.Text == "Dump to Screen")
            {
                // The text change sends the next click to the else branch.
                this.btnDump.Text = "Select Memory";

                OurForm.CommunicationsManager.EnableDownloads(false);
                OurForm.CommunicationsManager.SetFunctionType(eFunctionType.MEMORY_DUMP_TO_SCREEN, ePhoneMultiplicity.SINGLE_PHONE);
                OurForm.CommunicationsManager.EnableDownloads(true);

                OurForm.MemoryAdressMapControl1.Hide();
            }
            else
            {                                
                // The listing and the button are hidden until an address selection shows the
                // button again through UserSelectedAddressBaseCompleteDelegateHandler.
                this.btnDump.Text = "Dump to Screen";
                OurForm.MemoryAdressMapControl1.Show();
                this.rtbMemDump.Visible = false;
                this.btnDump.Visible = false;
            }
        }

        private void MemDumpScreenControl_VisibleChanged(object sender, System.EventArgs e)
        {
            Form1 OurForm = (Form1)this.Parent;

            if(this.Visible)
            {
                this.btnDump.Visible = false;

                OurForm.SetLevelOneFunctionPath(OurForm.advancedFunctionsToolStripMenuItem.Image, "Advanced");
                OurForm.SetLevelTwoFunctionPath(OurForm.memoryDumpToScreenToolStripMenuItem.Image, "Memory Dump To Screen");
            }
            else
            {
                // Hiding the control also hides the listing, so an old dump is not visible when
                // the control is shown again before new data is drawn.
                this.rtbMemDump.Visible = false;
            }
        }
		#endregion			
	}	
}
