/*
 * Lets the user type space-separated hex bytes, parses them into a 256-byte buffer and passes that
 * buffer and its size to the parent form's CommunicationsManager as flash-write data. The parent
 * must be a Form1, since every handler casts Parent to it. When the control becomes visible, the
 * input area is hidden until UserSelectedAddressBaseCompleteDelegateHandler shows it. TextChanged
 * estimates the byte count for the address map, Validating does the real parse and highlights the
 * first bad token, and the write button validates again before handing over the data. Write status
 * arrives through UpdateWriteFlashMemoryStatus, which stores a flag and marshals the UI update
 * onto the control's thread.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace MR300_SWDL
{
	/// <summary>
	/// Summary description for WriteFlashMemoryControl.
	/// </summary>	
	public class WriteFlashMemoryControl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RichTextBox rtbDataToWrite;
		private System.Windows.Forms.Button btnWriteToMem;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button button1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private delegate void OtherThreadDelegate();
		private System.Drawing.Color	OldColourOfRichTextBox;
		/// <summary>
		/// Filled from index 0 on each parse and never cleared, so only the first iDataToWriteSize
		/// entries belong to the current text.
		/// </summary>
		private byte[]					baDataToWriteBuffer;
		/// <summary>
		/// Read back from the address map's uiDataSize after SetDataSize(j), not copied from j
		/// directly.
		/// </summary>
		private int						iDataToWriteSize;
		/// <summary>
		/// Written on the caller's thread and read later on the UI thread by
		/// Delegate_UpdateWriteFlashMemoryStatus.
		/// </summary>
		private bool					bWriteFlashMemComplete;


		public WriteFlashMemoryControl()
		{
			/* ~~~~~~ ~~ CONSTRUCTOR */

			// This call is required by the Windows.Forms Designer.
			try
			{
				InitializeComponent();
				baDataToWriteBuffer	= new byte[256];
			}
			catch (Exception)
			{
				// Releases any components already created before the exception is rethrown to the
				// caller.
				Dispose();
				throw;
			}
		}

		public void UserSelectedAddressBaseCompleteDelegateHandler()
		{
			/* ~~~~~~ ~~ ~~~~~~ ~~ PUBLIC FUNCTION  [NO CODE REVIEW REQUIRED]*/

			groupBox1.Visible = true;
			btnWriteToMem.Visible = true;
		
		}//	public void UserSelectedAddressBaseCompleteDelegateHandler()
	
		public void UpdateWriteFlashMemoryStatus(Object Sender, bool bComplete)
		{
			bWriteFlashMemComplete = bComplete;
			// The flag is stored before BeginInvoke queues the handler, which returns without
			// waiting; if two calls arrive before the handler runs, both runs read the later
			// value.
			this.BeginInvoke(new OtherThreadDelegate(Delegate_UpdateWriteFlashMemoryStatus));
		}
		public void Delegate_UpdateWriteFlashMemoryStatus()
		{
			// The control stays disabled until a complete status arrives, and the log entry is
			// written only on completion.
			if(bWriteFlashMemComplete)
			{				
				this.Enabled = true;
				GlobalObjects.GlobalLogger.Log_History_Operation("Data written to DATA SECTOR in flash.");
			}
			else
			{
				this.Enabled = false;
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
			this.panel1 = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.button1 = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.rtbDataToWrite = new System.Windows.Forms.RichTextBox();
			this.btnWriteToMem = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.panel1.Location = new System.Drawing.Point(3, 3);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(253, 312);
			this.panel1.TabIndex = 7;
			this.panel1.Visible = false;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.button1);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.rtbDataToWrite);
			this.groupBox1.Location = new System.Drawing.Point(262, 3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(179, 365);
			this.groupBox1.TabIndex = 8;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Data To Write";
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(66, 48);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(48, 24);
			this.button1.TabIndex = 2;
			this.button1.Text = "Clear";
			this.button1.MouseLeave += new System.EventHandler(this.button1_MouseLeave);
			this.button1.Click += new System.EventHandler(this.button1_Click);
			this.button1.MouseHover += new System.EventHandler(this.button1_MouseHover);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(6, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(167, 36);
			this.label1.TabIndex = 1;
			this.label1.Text = "Data must be single-space hexadecimal eg: AB F1 3E";
			// 
			// rtbDataToWrite
			// 
			this.rtbDataToWrite.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.rtbDataToWrite.Location = new System.Drawing.Point(7, 78);
			this.rtbDataToWrite.Name = "rtbDataToWrite";
			this.rtbDataToWrite.Size = new System.Drawing.Size(167, 281);
			this.rtbDataToWrite.TabIndex = 0;
			this.rtbDataToWrite.Text = "";
			this.rtbDataToWrite.Validating += new System.ComponentModel.CancelEventHandler(this.rtbDataToWrite_Validating);
			this.rtbDataToWrite.TextChanged += new System.EventHandler(this.rtbDataToWrite_TextChanged);
			// 
			// btnWriteToMem
			// 
			this.btnWriteToMem.Location = new System.Drawing.Point(269, 374);
			this.btnWriteToMem.Name = "btnWriteToMem";
			this.btnWriteToMem.Size = new System.Drawing.Size(166, 23);
			this.btnWriteToMem.TabIndex = 9;
			this.btnWriteToMem.Text = "Write to memory";
			this.btnWriteToMem.Click += new System.EventHandler(this.btnWriteToMem_Click);
			// 
			// WriteFlashMemoryControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnWriteToMem);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.panel1);
			this.MaximumSize = new System.Drawing.Size(444, 400);
			this.MinimumSize = new System.Drawing.Size(444, 400);
			this.Name = "WriteFlashMemoryControl";
			this.Size = new System.Drawing.Size(444, 400);
			this.VisibleChanged += new System.EventHandler(this.WriteFlashMemoryControl_VisibleChanged);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/*******************************************************************/
		/*******************************************************************/
		/*               E V E N T   H A N D L E R S */
		/*******************************************************************/
		/*******************************************************************/
		private void rtbDataToWrite_TextChanged(object sender, 	System.EventArgs e)
		{
			int		iBytesEntered;
			int		i;
			string	sEnteredText;
			Form1	pMother	= (Form1)Parent;

			// Starts at 1, so the count is one more than the separating spaces, capped at 256: "AB
			// F1 3E" has two spaces and gives 3. Empty text also reports 1, and a trailing space
			// is not counted.
			iBytesEntered	= 1;
			i				= 0;			
			sEnteredText	= rtbDataToWrite.Text;
			if (rtbDataToWrite.Text.Length > 0)
			{
				do
				{
					if (sEnteredText[i] == ' ' && i != rtbDataToWrite.Text.Length - 1 && iBytesEntered < 256)
						iBytesEntered++;
					i++;

				}while (i < rtbDataToWrite.Text.Length);
			}
			
			pMother.MemoryAdressMapControl1.SetDataSize(iBytesEntered);

			// The warning repeats on every further edit while the count stays at the cap.
			if (iBytesEntered == 256)
			{
				string sStr = "(CODE W009) Maximum writable data size is 256 bytes.";
				Console.Beep();
				Module1.MessageBeep(0x00000080);
				MessageBox.Show(sStr, "* WARNING *", MessageBoxButtons.OK, 
					MessageBoxIcon.Exclamation);
			}
		}//private void rtbDataToWrite_TextChanged(object sender, System.EventArgs e)

		private void rtbDataToWrite_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			string[]	tokens;

			int			i,
						j,
						pos,
						iSize;
			bool		keepgoing;
			Form1		pMother	= (Form1)Parent;
			string		str;
			byte		b;

			System.Drawing.Font myFont;

			if (pMother.bApplicationEnd == false)
			{
				j				= 0;
				keepgoing		= true;

				// Clears red highlighting left by an earlier failed parse before the text is
				// parsed again.
				this.rtbDataToWrite.SelectAll();
				myFont	= new System.Drawing.Font(this.rtbDataToWrite.Font.FontFamily, this.rtbDataToWrite.Font.Size, System.Drawing.FontStyle.Regular);
				this.rtbDataToWrite.SelectionFont = myFont;
				this.rtbDataToWrite.SelectionBackColor = System.Drawing.Color.White;
				this.rtbDataToWrite.SelectionColor = System.Drawing.Color.Black;			

				str = this.rtbDataToWrite.Text.Trim();
				// Writing the trimmed text back raises TextChanged again, so the size estimate is
				// refreshed.
				this.rtbDataToWrite.Text = str;
				if (str != "")
				{
					char[] charSeparators = new char[] {' '};
					tokens = str.Split(charSeparators);

					iSize	= tokens.Length;
					// Parsing stops once the 256-byte buffer is full; TextChanged has warned of the
					// limit.
					for (i = 0; i < iSize && j < baDataToWriteBuffer.Length; i++)
					{
						// Consecutive spaces produce empty tokens, which are skipped here without
						// adding a byte.
						if (tokens[i].Trim() != "")
						{
							// Convert.ToByte in base 16 accepts the 0x prefix, but throws on
							// non-hex text such as "1G" and on values above FF such as "100".
							str = "0x" + tokens[i];
							try
							{
								b = Convert.ToByte(str, 16);
								baDataToWriteBuffer[j]	= b;
								++j;
							}
							catch(System.Exception)
							{
								keepgoing	= false;
								pos			= 0;
								// Finds where token i starts by stepping past i spaces. For "AB F1
								// XZ" with i = 2, the first Find returns 2, so pos is 3; the
								// second returns 5, so pos is 6, the start of XZ.
								for(int k = i; k > 0; k--)
									pos = rtbDataToWrite.Find(" ", pos, RichTextBoxFinds.MatchCase) + 1;
								myFont	= new System.Drawing.Font(this.rtbDataToWrite.Font.FontFamily, this.rtbDataToWrite.Font.Size, System.Drawing.FontStyle.Bold);
								this.rtbDataToWrite.SelectionStart		= pos;
								this.rtbDataToWrite.SelectionLength		= tokens[i].Length;
								this.rtbDataToWrite.SelectionFont		= myFont;
								this.rtbDataToWrite.SelectionBackColor	= Color.Red;
								this.rtbDataToWrite.SelectionColor		= Color.White;
								// pos value is the location within the text box you 
								// want to change.  This only changes what you want 
								// to change in the text box.

								break;
							}
						}
					}
					if (keepgoing == false)
					{	
						string sStr = "(CODE W009) Please correct ALL occurences of the errors in red first.";
						Console.Beep();
						Module1.MessageBeep(0x00000080);
						MessageBox.Show(sStr, "* WARNING *", MessageBoxButtons.OK, 
							MessageBoxIcon.Exclamation);
						// Focus is returned to the box and the event cancelled, so focus stays here
						// until the errors are corrected.
						rtbDataToWrite.Focus();
						e.Cancel = true;
					}
					// After an error, j counts only the bytes parsed before the bad token, and
					// that partial size is still reported.
					pMother.MemoryAdressMapControl1.SetDataSize(j);					
					iDataToWriteSize	= (int)pMother.MemoryAdressMapControl1.uiDataSize;
				}//	if (str != "")
			}//if (((Form1)(this.Parent)).bApplicationEnd == false)			
		}//private void rtbDataToWrite_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		
		private void button1_Click(object sender, System.EventArgs e)
		{
			/* ~~~~~~ ~~ EVENT - Clear contents of rich text box. */
			rtbDataToWrite.Clear();
		}//private void button1_Click(object sender, System.EventArgs e)

		private void WriteFlashMemoryControl_VisibleChanged(object sender, System.EventArgs e)
		{
			Form1	pMother	= (Form1)Parent;

			if(this.Visible == true)
			{
				this.groupBox1.Visible = false;
				btnWriteToMem.Visible = false;
				// Clear raises TextChanged on empty text, which reports a size of 1 to the address
				// map.
				rtbDataToWrite.CausesValidation = true;
				btnWriteToMem.Text = "Write to memory";
				this.rtbDataToWrite.Clear();
				rtbDataToWrite.CausesValidation = true;

				this.Enabled = true;
				// Sets the parent's two-level function path to the menu images and labels for this
				// screen.
				pMother.SetLevelOneFunctionPath(pMother.advancedFunctionsToolStripMenuItem.Image, "Advanced");
				pMother.SetLevelTwoFunctionPath(pMother.writeFlashMemoryToolStripMenuItem.Image, "Write Flash Memory");
				
			}//if(this.Visible == true)		
		}//private void WriteFlashMemoryControl_VisibleChanged(object sender, System.EventArgs e)

		private void btnWriteToMem_Click(object sender, System.EventArgs e)
		{
			Form1	pMother	= (Form1)Parent;
		
			// ValidateChildren runs the box's Validating handler and returns false when that
			// handler cancels.
			if (rtbDataToWrite.Text.Trim() == "")
			{
				string sStr = "You are not allowed to write whitespace to FLASH.";
				Console.Beep();
				Module1.MessageBeep(0x00000040);
				MessageBox.Show(sStr, "* ERROR *", MessageBoxButtons.OK, 
					MessageBoxIcon.Error);
			}
			// The box is validated again, so data with errors in red is never written.
			else if (this.ValidateChildren())
			{				
				// Downloads are switched off while the data and then the function type are set,
				// and are switched back on last.
				pMother.CommunicationsManager.EnableDownloads(false);				
				pMother.CommunicationsManager.SetWriteToFlashData(baDataToWriteBuffer, iDataToWriteSize);
				pMother.CommunicationsManager.SetFunctionType(eFunctionType.WriteFlashMemory, ePhoneMultiplicity.E_SINGLE_HANDSET);				
				pMother.CommunicationsManager.EnableDownloads(true);
			}
		}//private void btnWriteToMem_Click(object sender, System.EventArgs e)

		private void button1_MouseHover(object sender, System.EventArgs e)
		{
			// While the pointer is over Clear, validation is turned off, so clicking Clear does
			// not raise Validating on the box and lock focus there.
			rtbDataToWrite.CausesValidation = false;
		}

		private void button1_MouseLeave(object sender, System.EventArgs e)
		{
			// Restores validation once the pointer leaves Clear.
			rtbDataToWrite.CausesValidation = true;
		}






	}//public class WriteFlashMemoryControl : System.Windows.Forms.UserControl
}//namespace MR300_SWDL
