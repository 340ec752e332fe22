/*
 * Writes a block of memory to a file the user picks, one received chunk at a time, and shows the
 * progress. A click on the dump button opens the save dialog, creates the file and switches the
 * form's communications manager to memory dump to file. The chunks then arrive through
 * UpdateMemoryDumpToFileStatus on another thread and are marshalled to the UI thread, where
 * Delegate_UpdateMemoryDumpToFileStatus appends them to the file. The button's text holds the
 * control's state and decides which branch the next click takes; when the byte count reaches the
 * total, the file is closed and the button reappears.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace MR300_SWDL
{
	/// <summary>
	/// Summary description for MemDumpFileControl.
	/// </summary>
	public class MemDumpFileControl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Panel panel1;		
		public System.Windows.Forms.Button btnDump;
        private System.Windows.Forms.GroupBox gpProgressOfDump;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.ProgressBar progressBar2;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.ComponentModel.IContainer components = null;
        
        private string sNameOfFileToDump;
        
        private FileStream fsFileStream;
        private BinaryWriter bwFileWriter;
        /// <summary>
        /// Holds one chunk, copied in on the UI thread; its 256-byte size, set in the constructor,
        /// caps the Length a single update can carry.
        /// </summary>
        private byte[] baFileDataBuffer;

        /// <summary>
        /// Set from the sender's reported count and then increased by the chunk length, so it
        /// counts the bytes up to and including the current chunk.
        /// </summary>
        private uint uiBytesRetrieved;
        private uint uiTotalBytes;

        private UInt16 uiLength;

        private delegate void OtherThreadDelegate();
		
        // Constructors:
		public MemDumpFileControl()
		{
            InitializeComponent();
            this.baFileDataBuffer = new byte[256];
            // The designer sets Maximum to 10, but each chunk overwrites Maximum with the reported
            // total, so only the lower bound is fixed here.
            this.progressBar2.Minimum = 0;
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
        /// Called off the UI thread. The chunk is copied at once, and it is put into this control's
        /// buffer and written to the file later on the UI thread, so a chunk that arrives before
        /// then cannot overwrite it.
        /// </summary>
        public void UpdateMemoryDumpToFileStatus(object Sender, byte[] baFileData, UInt16 Length, uint uiBytesDownloaded, uint uiTotalBytesToDownload)
        {
            byte[] baChunk = new byte[Length];
            System.Array.Copy(baFileData, 0, baChunk, 0, Length);

            this.BeginInvoke(new OtherThreadDelegate(() =>
            {
                // Length must be at most 256 and no larger than baFileData, otherwise one of the
                // two Array.Copy calls throws.
                System.Array.Copy(baChunk, 0, this.baFileDataBuffer, 0, Length);
                this.uiBytesRetrieved = uiBytesDownloaded;
                this.uiTotalBytes = uiTotalBytesToDownload;
                this.uiLength = Length;
                Delegate_UpdateMemoryDumpToFileStatus();
            }));
            
        }

        private void Delegate_UpdateMemoryDumpToFileStatus()
        {
            int iDataBufferIndex = 0;

            // A zero-length chunk writes nothing but still flushes and updates progress, so it can
            // still finish the dump when the counts already match.
            if (this.uiLength > 0)
            {
                for (iDataBufferIndex = 0; iDataBufferIndex < this.uiLength; iDataBufferIndex++)
                {
                    this.bwFileWriter.Write(this.baFileDataBuffer[iDataBufferIndex]);
                }
            }

            // Example: with a total of 512, a chunk reported at 256 bytes downloaded with Length
            // 256 gives 512 here, which matches the total and closes the file.
            this.uiBytesRetrieved += this.uiLength;

            this.bwFileWriter.Flush();

            // ProgressBar rejects a Value above Maximum, so the running count must not exceed the
            // total when these are set.
            this.progressBar2.Maximum = (int)this.uiTotalBytes;
            this.progressBar2.Value = (int)this.uiBytesRetrieved;

            // Only exact equality finishes the dump; closing the writer also closes its file
            // stream, and the button returns with the text set in btnDump_Click.
            if (this.uiTotalBytes == this.uiBytesRetrieved)
            {
                this.lblStatus.Text = "Completed memory dump to file.";
                this.btnDump.Visible = true;

                this.bwFileWriter.Close();                
            }
        }

        /// <summary>
        /// Shows the dump button once the address selection completes, with whatever text it
        /// currently holds.
        /// </summary>
        public void UserSelectedAddressBaseCompleteDelegateHandler()
        {
            this.btnDump.Visible = true;
        }

        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnDump = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.gpProgressOfDump = new System.Windows.Forms.GroupBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.progressBar2 = new System.Windows.Forms.ProgressBar();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.gpProgressOfDump.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.panel1.Location = new System.Drawing.Point(96, 23);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(253, 312);
            this.panel1.TabIndex = 5;
            this.panel1.Visible = false;
            // 
            // btnDump
            // 
            this.btnDump.Location = new System.Drawing.Point(96, 354);
            this.btnDump.Name = "btnDump";
            this.btnDump.Size = new System.Drawing.Size(253, 23);
            this.btnDump.TabIndex = 6;
            this.btnDump.Text = "Dump to File";
            this.btnDump.Click += new System.EventHandler(this.btnDump_Click);
            // 
            // gpProgressOfDump
            // 
            this.gpProgressOfDump.Controls.Add(this.lblStatus);
            this.gpProgressOfDump.Controls.Add(this.progressBar2);
            this.gpProgressOfDump.Location = new System.Drawing.Point(3, 102);
            this.gpProgressOfDump.Name = "gpProgressOfDump";
            this.gpProgressOfDump.Size = new System.Drawing.Size(438, 205);
            this.gpProgressOfDump.TabIndex = 9;
            this.gpProgressOfDump.TabStop = false;
            this.gpProgressOfDump.Text = "File Dump Status";
            this.gpProgressOfDump.Visible = false;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(163, 127);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(110, 13);
            this.lblStatus.TabIndex = 5;
            this.lblStatus.Text = "Busy dumping to file...";
            // 
            // progressBar2
            // 
            this.progressBar2.Location = new System.Drawing.Point(17, 75);
            this.progressBar2.Maximum = 10;
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.Size = new System.Drawing.Size(400, 35);
            this.progressBar2.TabIndex = 4;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // MemDumpFileControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gpProgressOfDump);
            this.Controls.Add(this.btnDump);
            this.Controls.Add(this.panel1);
            this.MaximumSize = new System.Drawing.Size(444, 400);
            this.MinimumSize = new System.Drawing.Size(444, 400);
            this.Name = "MemDumpFileControl";
            this.Size = new System.Drawing.Size(444, 400);
            this.VisibleChanged += new System.EventHandler(this.MemDumpFileControl_VisibleChanged);
            this.gpProgressOfDump.ResumeLayout(false);
            this.gpProgressOfDump.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion

        #region Special Event Handlers:
        private void btnDump_Click(object sender, System.EventArgs e)
        {
            // The cast throws unless the control sits directly in a Form1.
            Form1 OurForm = (Form1)this.Parent;

            // The button text is the state switch: the other branch hides the progress, shows the
            // address map again and resets the text for the next dump.
            if(this.btnDump.Text == "Dump to File")
            {
                if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    OurForm.MemoryAdressMapControl1.Hide();
                    this.gpProgressOfDump.Visible = true;
                    this.lblStatus.Text = "Busy dumping memory to file...";

                    string saveFileName = this.saveFileDialog1.FileName;
                    sNameOfFileToDump = saveFileName;

                    // A dump that stopped early still holds its file: it is released first.
                    if (bwFileWriter != null)
                        bwFileWriter.Close();
                    // FileMode.Create overwrites an existing file of the same name.
                    this.fsFileStream = new FileStream(saveFileName, FileMode.Create);
                    bwFileWriter = new BinaryWriter(this.fsFileStream);

                    // The function type is changed only while downloads are disabled, and
                    // downloads are enabled again afterwards.
                    OurForm.CommunicationsManager.EnableDownloads(false);
                    OurForm.CommunicationsManager.SetFunctionType(eFunctionType.MEMORY_DUMP_TO_FILE, ePhoneMultiplicity.SINGLE_PHONE);
                    OurForm.CommunicationsManager.EnableDownloads(true);
                    this.progressBar2.Value = 0;
                    // The button stays hidden with its new text until the dump completes or
                    // UserSelectedAddressBaseCompleteDelegateHandler shows it.
                    this.btnDump.Visible = false;
                    btnDump.Text = "Select memory for another memory dump?";                    
                }
            }
            else
            {
                this.gpProgressOfDump.Visible = false;
                OurForm.MemoryAdressMapControl1.Show();
                this.btnDump.Visible = false;
                btnDump.Text = "Dump to File";
            }            

            
        }

        private void MemDumpFileControl_VisibleChanged(object sender, System.EventArgs e)
        {
            Form1 OurForm = (Form1)this.Parent;

            // Each time the control is shown it returns to its initial state, whatever a previous
            // dump left on screen, and passes the menu items' images and labels to the form's
            // function path.
            if(this.Visible)
            {
                this.btnDump.Visible = false;
                this.gpProgressOfDump.Visible = false;
                btnDump.Text = "Dump to File";

                OurForm.SetLevelOneFunctionPath(OurForm.advancedFunctionsToolStripMenuItem.Image, "Advanced");
                OurForm.SetLevelTwoFunctionPath(OurForm.memoryDumpToFileToolStripMenuItem.Image, "Memory Dump To File");
                

            }
        }
        #endregion
		
		
	}
}
