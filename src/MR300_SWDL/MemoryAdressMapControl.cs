/*
 * A WinForms user control that lets the user pick a flash sector, a hex offset inside it and a
 * byte count, and works out the resulting start and end addresses. SetFunctionalState fills the
 * sector list for the chosen mode, so it has to run before a sector can be picked. Picking a
 * sector resets the offset and the size, and the text-box handlers then clamp what is typed
 * against that sector's bounds. Every recompute stores the range in the public fields, passes it
 * to the grandparent Form1 and shows it. Becoming visible hides the lower groups and arms a
 * one-shot callback for the first sector pick.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MR300_SWDL
{
	public class MemoryAdressMapControl : UserControl
	{
		/// <summary>
		/// Only the delegate that matches CurrentFunctionState is invoked, and only on the first
		/// sector pick after the control becomes visible.
		/// </summary>
		public OnUserSelectedAddressBaseComplete del_MemDumpFileCtrl  = null;
		public OnUserSelectedAddressBaseComplete del_MemDumpScreenCtrl  = null;
		public OnUserSelectedAddressBaseComplete del_WrFlshMemCtrl  = null;

		/// <summary>
		/// Base address, offset and size of the selected sector; sector selection sets them and the
		/// text-box handlers read them to bound offset and size.
		/// </summary>
		private uint uiSectorAddr = 0x000;
		private uint uiSectorOffset = 0x000;
		private uint uiMaxSectorOffsetSize = 0;
		public uint uiDataSize = 0;
		/// <summary>
		/// The end address is inclusive: start + size - 1.
		/// </summary>
		public uint uiDataStartAddress_calc = 0;
		public uint uiDataEndAddress_calc = 0;
		public MR300_Mem_Function CurrentFunctionState;
		/// <summary>
		/// Set when the control becomes visible and cleared by the first sector selection that
		/// follows.
		/// </summary>
		public bool bNotifyDelegate = false;

		private System.Windows.Forms.RichTextBox rtbAddressValues;
		private System.Windows.Forms.TextBox txtbxSize;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.TextBox txtbxOffset;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ListBox lbSectorAddress;
		private System.Windows.Forms.ListBox lbDataSectors;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.ComponentModel.Container components = null;

		public MemoryAdressMapControl()
		{
			InitializeComponent();
			bNotifyDelegate = false;
		}

		#region CLASS INIT
		
		/// <summary>
		/// Emptying the offset and size boxes fires their TextChanged handlers whenever they held
		/// text, which resets the offset to 0 and the size to 1 and recomputes the range against
		/// the previously selected sector.
		/// </summary>
		public void SetFunctionalState(MR300_Mem_Function FunctionState)
		{
			CurrentFunctionState = FunctionState;
			rtbAddressValues.Text = "";
			txtbxOffset.Text = "";
			txtbxSize.Text = "";
			switch(CurrentFunctionState)
			{

				case MR300_Mem_Function.E_MEM_DUMP_FILE:
					SetMemMapRead(true);
					lbDataSectors.SelectionMode = System.Windows.Forms.SelectionMode.One;
					groupBox1.Text = "Address Sector Selection (Select one)";
					break;

				case MR300_Mem_Function.E_MEM_DUMP_SCREEN:
					SetMemMapRead(true);
					//reset multiselect to one selection
					lbDataSectors.SelectionMode = System.Windows.Forms.SelectionMode.One;
					groupBox1.Text = "Address Sector Selection (Select one)";
					break;

				case MR300_Mem_Function.E_MEM_WR_FLASH:
					SetMemMapRead(false);
					//reset multiselect to one selection
					lbDataSectors.SelectionMode = System.Windows.Forms.SelectionMode.One;
					groupBox1.Text = "Address Sector Selection (Select one)";
					break;

			}
		}


		/// <summary>
		/// The names must match the strings added in SetMemMapRead character for character,
		/// including the padded spaces; any other name returns 0.
		/// </summary>
		public UInt32 GetSectorStartAddressFromSectorName(String sName)
		{
			if("(16Kb) Boot Sector" == sName)
			{
				return 0x80000;
			}
			if("(  8Kb) Data Sector" == sName)
			{
				return 0x84000;
			}
			if("(  8Kb) Data Save Sector" == sName)
			{
				return 0x86000;
			}
			if("(32Kb) Code Sector #1" == sName)
			{
				return 0x88000;
			}
			if("(64Kb) Code Sector #2" == sName)
			{
				return 0x90000;
			}
			if("(64Kb) Code Sector #3" == sName)
			{
				return 0xA0000;
			}
			if("(64Kb) Code Sector #4" == sName)
			{
				return 0xB0000;
			}
			if("(64Kb) Code Sector #5" == sName)
			{
				return 0xC0000;
			}
			if("(64Kb) Code Sector #6" == sName)
			{
				return 0xD0000;
			}
			if("(64Kb) Code Sector #7" == sName)
			{
				return 0xE0000;
			}
			if("(64Kb) Code Sector #8" == sName)
			{
				return 0xF0000;
			}
			return 0;
		}

		/// <summary>
		/// Gives the byte size of a sector, for example 0x10000 (65536) for "(64Kb) Code Sector
		/// #2". An unknown name returns 0, and the offset handler then rejects every offset, since
		/// each one is at least 0.
		/// </summary>
		public UInt32 GetSectorSizeFromSectorName(String sName)
		{
			if("(16Kb) Boot Sector" == sName)
			{
				return 0x4000;
			}
			if("(  8Kb) Data Sector" == sName)
			{
				return 0x2000;
			}
			if("(  8Kb) Data Save Sector" == sName)
			{
				return 0x2000;
			}
			if("(32Kb) Code Sector #1" == sName)
			{
				return 0x8000;
			}
			if("(64Kb) Code Sector #2" == sName)
			{
				return 0x10000;
			}
			if("(64Kb) Code Sector #3" == sName)
			{
				return 0x10000;
			}
			if("(64Kb) Code Sector #4" == sName)
			{
				return 0x10000;
			}
			if("(64Kb) Code Sector #5" == sName)
			{
				return 0x10000;
			}
			if("(64Kb) Code Sector #6" == sName)
			{
				return 0x10000;
			}
			if("(64Kb) Code Sector #7" == sName)
			{
				return 0x10000;
			}
			if("(64Kb) Code Sector #8" == sName)
			{
				return 0x10000;
			}
			return 0;
		}

		public void SetDataSize(Int32 iNewSize)
		{
			txtbxSize.Text = iNewSize.ToString();
		}

		/// <summary>
		/// Example: sector 0x88000, offset 0x10, size 0x100 gives start 0x88010 and end 0x8810F.
		/// The cast on the next statement requires the control's grandparent to be a Form1.
		/// </summary>
		private void Calculate_SaveAndDisplayAddressRange()
		{
			uint startAddress = uiSectorAddr + uiSectorOffset;
			uiDataStartAddress_calc = startAddress;

			uint dataSize = uiDataSize;
			uint endAddress = startAddress + dataSize -1;
			uiDataEndAddress_calc = endAddress;

			((Form1)this.Parent.Parent).SaveUserSelectedFLASHMemoryAddresses(startAddress, endAddress, dataSize);

			rtbAddressValues.Text = "Flash start address  : 0x" + uiDataStartAddress_calc.ToString("X") + "\n";
			rtbAddressValues.Text += "Size of Data            : 0x" + dataSize.ToString("X") +
									" (" + dataSize.ToString() +") bytes.\n";
			rtbAddressValues.Text += "Flash stop address  : 0x" + uiDataEndAddress_calc.ToString("X");
		}

		/// <summary>
		/// Both list boxes are filled in the same order, so row i of lbSectorAddress shows the base
		/// address of row i in lbDataSectors; the address list cannot be selected and is for
		/// display only. The write mode offers only the data sector.
		/// </summary>
		private void SetMemMapRead(bool bRead)
		{
			if(bRead)
			{
				lbDataSectors.Items.Clear();
				lbSectorAddress.Items.Clear();
				lbDataSectors.Items.Add( "(16Kb) Boot Sector" );
				lbDataSectors.Items.Add( "(  8Kb) Data Sector" );
				lbDataSectors.Items.Add( "(  8Kb) Data Save Sector" );
				lbDataSectors.Items.Add( "(32Kb) Code Sector #1" );
				lbDataSectors.Items.Add( "(64Kb) Code Sector #2" );
				lbDataSectors.Items.Add( "(64Kb) Code Sector #3" );
				lbDataSectors.Items.Add( "(64Kb) Code Sector #4" );
				lbDataSectors.Items.Add( "(64Kb) Code Sector #5" );
				lbDataSectors.Items.Add( "(64Kb) Code Sector #6" );
				lbDataSectors.Items.Add( "(64Kb) Code Sector #7" );
				lbDataSectors.Items.Add( "(64Kb) Code Sector #8" );

				lbSectorAddress.Items.Add( "0x" + 0x80000.ToString("X") );
				lbSectorAddress.Items.Add( "0x" + 0x84000.ToString("X") );
				lbSectorAddress.Items.Add( "0x" + 0x86000.ToString("X") );
				lbSectorAddress.Items.Add( "0x" + 0x88000.ToString("X") );
				lbSectorAddress.Items.Add( "0x" + 0x90000.ToString("X") );
				lbSectorAddress.Items.Add( "0x" + 0xA0000.ToString("X") );
				lbSectorAddress.Items.Add( "0x" + 0xB0000.ToString("X") );
				lbSectorAddress.Items.Add( "0x" + 0xC0000.ToString("X") );
				lbSectorAddress.Items.Add( "0x" + 0xD0000.ToString("X") );
				lbSectorAddress.Items.Add( "0x" + 0xE0000.ToString("X") );
				lbSectorAddress.Items.Add( "0x" + 0xF0000.ToString("X") );
			}
			else
			{
				lbDataSectors.Items.Clear();
				lbSectorAddress.Items.Clear();
				lbDataSectors.Items.Add( "(  8Kb) Data Sector" );
				lbSectorAddress.Items.Add( "0x" + 0x84000.ToString("X") );
			}
		}

		/// <summary>
		/// In file-dump mode the size box is editable; in the other modes it is read-only and takes
		/// the group's background colour.
		/// </summary>
		public void SwitchFunctionBasedVisibility()
		{
			groupBox2.Visible = true;
			switch(CurrentFunctionState)
			{
				case MR300_Mem_Function.E_MEM_DUMP_FILE:
					groupBox3.Visible = true;
					groupBox3.Text = "Address Sector Offset / Size";
					txtbxSize.BackColor = txtbxOffset.BackColor;
					txtbxSize.ReadOnly = false;
					break;

				case MR300_Mem_Function.E_MEM_DUMP_SCREEN:
					groupBox3.Visible = true;
					groupBox3.Text = "Address Sector Offset / Size";
					txtbxSize.BackColor = groupBox3.BackColor;
					txtbxSize.ReadOnly = true;
					break;

				case MR300_Mem_Function.E_MEM_WR_FLASH:
					groupBox3.Visible = true;
					groupBox3.Text = "Address Sector Offset / Size";
					txtbxSize.BackColor = groupBox3.BackColor;
					txtbxSize.ReadOnly = true;
					break;
			}
		}
		#endregion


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
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtbxSize = new System.Windows.Forms.TextBox();
            this.txtbxOffset = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lbSectorAddress = new System.Windows.Forms.ListBox();
            this.lbDataSectors = new System.Windows.Forms.ListBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rtbAddressValues = new System.Windows.Forms.RichTextBox();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.txtbxSize);
            this.groupBox3.Controls.Add(this.txtbxOffset);
            this.groupBox3.Location = new System.Drawing.Point(3, 179);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(244, 44);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Address Sector Offset / Size Selection";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(158, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Size:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(105, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Address Offset (hex):";
            // 
            // txtbxSize
            // 
            this.txtbxSize.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtbxSize.Location = new System.Drawing.Point(190, 19);
            this.txtbxSize.MaxLength = 7;
            this.txtbxSize.Name = "txtbxSize";
            this.txtbxSize.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtbxSize.Size = new System.Drawing.Size(40, 13);
            this.txtbxSize.TabIndex = 2;
            this.txtbxSize.TextChanged += new System.EventHandler(this.txtbxSize_TextChanged);
            // 
            // txtbxOffset
            // 
            this.txtbxOffset.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtbxOffset.Location = new System.Drawing.Point(112, 19);
            this.txtbxOffset.MaxLength = 4;
            this.txtbxOffset.Name = "txtbxOffset";
            this.txtbxOffset.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtbxOffset.Size = new System.Drawing.Size(40, 13);
            this.txtbxOffset.TabIndex = 1;
            this.txtbxOffset.TextChanged += new System.EventHandler(this.txtbxOffset_TextChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lbSectorAddress);
            this.groupBox1.Controls.Add(this.lbDataSectors);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(244, 170);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Address Sector Selection";
            // 
            // lbSectorAddress
            // 
            this.lbSectorAddress.BackColor = System.Drawing.SystemColors.Control;
            this.lbSectorAddress.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbSectorAddress.FormattingEnabled = true;
            this.lbSectorAddress.Items.AddRange(new object[] {
            "[0x00000]",
            "[0x00000]",
            "[0x00000]",
            "[0x00000]"});
            this.lbSectorAddress.Location = new System.Drawing.Point(135, 19);
            this.lbSectorAddress.Name = "lbSectorAddress";
            this.lbSectorAddress.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.lbSectorAddress.Size = new System.Drawing.Size(103, 143);
            this.lbSectorAddress.TabIndex = 2;
            // 
            // lbDataSectors
            // 
            this.lbDataSectors.BackColor = System.Drawing.SystemColors.Window;
            this.lbDataSectors.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbDataSectors.FormattingEnabled = true;
            this.lbDataSectors.Items.AddRange(new object[] {
            "Boot Sector",
            "Data Sector",
            "Data-Save Sector",
            "Code Sector"});
            this.lbDataSectors.Location = new System.Drawing.Point(6, 19);
            this.lbDataSectors.Name = "lbDataSectors";
            this.lbDataSectors.Size = new System.Drawing.Size(123, 143);
            this.lbDataSectors.TabIndex = 1;
            this.lbDataSectors.SelectedIndexChanged += new System.EventHandler(this.lbDataSectors_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rtbAddressValues);
            this.groupBox2.Location = new System.Drawing.Point(3, 229);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(244, 69);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Calculated Address Values";
            // 
            // rtbAddressValues
            // 
            this.rtbAddressValues.BackColor = System.Drawing.SystemColors.Control;
            this.rtbAddressValues.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbAddressValues.Location = new System.Drawing.Point(6, 19);
            this.rtbAddressValues.Name = "rtbAddressValues";
            this.rtbAddressValues.Size = new System.Drawing.Size(232, 46);
            this.rtbAddressValues.TabIndex = 0;
            this.rtbAddressValues.Text = "";
            // 
            // MemoryAdressMapControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Name = "MemoryAdressMapControl";
            this.Size = new System.Drawing.Size(253, 312);
            this.VisibleChanged += new System.EventHandler(this.MemoryAdressMapControl_VisibleChanged);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		#region UI EVENTS
		private void lbDataSectors_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Clearing the list in SetMemMapRead can raise this event with nothing selected; this
			// check skips that case.
			if( null != lbDataSectors.SelectedItem)
			{
				string sSelected;
				switch(CurrentFunctionState)
				{
					case MR300_Mem_Function.E_MEM_DUMP_FILE:
						sSelected = lbDataSectors.SelectedItem.ToString();
						uiSectorOffset = 0;
						uiMaxSectorOffsetSize = GetSectorSizeFromSectorName(sSelected);
						uiSectorAddr = GetSectorStartAddressFromSectorName(sSelected);
						uiDataSize = 0x1;
						// As for screen dumps: the range first, so the size is capped in this sector.
						Calculate_SaveAndDisplayAddressRange();
						txtbxSize.Text = (0x1).ToString();

						// Writing "0" fires the offset handler only if the box held different
						// text; that handler recomputes with offset 0 and re-runs the size check.
						txtbxOffset.Text = uiSectorOffset.ToString("X");
						break;

					case MR300_Mem_Function.E_MEM_DUMP_SCREEN:
						sSelected = lbDataSectors.SelectedItem.ToString();
						uiSectorOffset = 0;
						uiMaxSectorOffsetSize = GetSectorSizeFromSectorName(sSelected);
						uiSectorAddr = GetSectorStartAddressFromSectorName(sSelected);
						uiDataSize = 0x100;
						// The range is worked out before the size box is set, so its handler caps
						// the size against this sector's start and not the one picked before.
						Calculate_SaveAndDisplayAddressRange();
						txtbxSize.Text = (0x100).ToString();
						txtbxOffset.Text = uiSectorOffset.ToString("X");
						break;

					case MR300_Mem_Function.E_MEM_WR_FLASH:
						sSelected = lbDataSectors.SelectedItem.ToString();
						uiSectorOffset = 0;
						uiMaxSectorOffsetSize = GetSectorSizeFromSectorName(sSelected);
						uiSectorAddr	= GetSectorStartAddressFromSectorName(sSelected);

						// The write mode starts with a one-byte range, as the file dump does.
						uiDataSize = 0x1;
						Calculate_SaveAndDisplayAddressRange();
						txtbxSize.Text = (0x1).ToString();

						txtbxOffset.Text = uiSectorOffset.ToString("X");

						break;
				}
				// Runs once per showing: the flag is cleared here and set again only by
				// VisibleChanged, so later sector picks do not reveal the groups again or call the
				// delegate again.
				if(true == bNotifyDelegate)
				{
					SwitchFunctionBasedVisibility();
					bNotifyDelegate = false;
					switch(CurrentFunctionState)
					{
						case MR300_Mem_Function.E_MEM_DUMP_FILE:
							if(null != del_MemDumpFileCtrl)
							{
								del_MemDumpFileCtrl();
							}
							break;

						case MR300_Mem_Function.E_MEM_DUMP_SCREEN:
							if(null != del_MemDumpScreenCtrl)
							{
								del_MemDumpScreenCtrl();
							}
							break;

						case MR300_Mem_Function.E_MEM_WR_FLASH:
							if(null != del_WrFlshMemCtrl)
							{
								del_WrFlshMemCtrl();
							}
							break;

						default:
							break;
					}
				}
			}
		}

		/// <summary>
		/// The offset is hexadecimal, and MaxLength 4 keeps it to at most 0xFFFF. Example: the boot
		/// sector is 0x4000 bytes, so "3FFF" is accepted and "4000" is rejected. A rejected offset
		/// leaves uiSectorOffset unchanged and the typed text in place.
		/// </summary>
		private void txtbxOffset_TextChanged(object sender, System.EventArgs e)
		{
			bool bTestOk = true;
			ulong ulNewOffset;
			string sWarning = "Only positive numbers with hexadecimal characters allowed.";
			try
			{
                
				if("" != ((TextBox)sender).Text)
				{
					// Adding the "0x" prefix is allowed by base-16 Convert. Any non-hex character
					// throws a FormatException, which is caught below and shown as the default
					// warning.
					ulNewOffset = Convert.ToUInt64("0x" + ((TextBox)sender).Text, 16/*hex base*/);
					if(ulNewOffset >= uiMaxSectorOffsetSize)
					{
						bTestOk = false;
						sWarning = "Select an offset less than the current sector size (" + uiMaxSectorOffsetSize.ToString() + ").";
					}
					else
					{
						uiSectorOffset = (uint)ulNewOffset;
						Calculate_SaveAndDisplayAddressRange();
						// Re-running the size check is needed because moving the offset shrinks
						// the room left before the sector's end; without it a size that fit the
						// old offset could stay too large.
						txtbxSize_TextChanged(txtbxSize, null);
					}
				}
				else
				{
					// An empty box counts as offset 0, so the range restarts at the sector base.
					uiSectorOffset = 0;
					Calculate_SaveAndDisplayAddressRange();
					txtbxSize_TextChanged(txtbxSize, null);
				}
			}
			catch(System.Exception exception)
			{
				exception.ToString();
				bTestOk = false;
			}
			if(false == bTestOk)
			{
				//raise warning
				string sMessage = "(CODE W009) " + sWarning;
				System.Console.Beep();
                Module1.MessageBeep(128);
				System.Windows.Forms.MessageBox.Show(sMessage, "* WARNING *",
													MessageBoxButtons.OK, MessageBoxIcon.Warning);
				((TextBox)sender).Focus();
			}
		}


		/// <summary>
		/// The size is decimal, unlike the offset. Example: sector 0x88000 of size 0x8000 with
		/// offset 0x7F00 gives start 0x8FF00 and a limit of 0x100 (256). Typing 300 is clamped to
		/// 256, and the box is rewritten to "256".
		/// </summary>
		private void txtbxSize_TextChanged(object sender, System.EventArgs e)
		{
			string sNewSizeText;
			uint uiNewSize;
			bool bTestOk = true;
			
			//relative max size: up to the end of the selected sector
			uint uiMaxSizeOfSelectedArray = uiSectorAddr + uiMaxSectorOffsetSize
				- uiDataStartAddress_calc; // -offset

			try
			{
				sNewSizeText = ((TextBox)sender).Text;
				if(("" != sNewSizeText) && ("0" != sNewSizeText))
				{
					// A minus sign makes Convert.ToUInt32 throw an OverflowException, and letters
					// throw a FormatException; both lead to the warning below.
					uiNewSize = Convert.ToUInt32(sNewSizeText);
					if(uiNewSize >= uiMaxSizeOfSelectedArray)
					{
						// Rewriting the box fires this handler again with the limit itself, which
						// takes this same branch and leaves the text unchanged, so the recursion
						// ends there.
						uiDataSize = uiMaxSizeOfSelectedArray;
						Calculate_SaveAndDisplayAddressRange();
						((TextBox)sender).Text = uiDataSize.ToString();
					}
					else
					{
						uiDataSize = uiNewSize;
						Calculate_SaveAndDisplayAddressRange();
					}
				}
				else
				{
					// An empty box or "0" becomes a one-byte range, so the end address never falls
					// below the start.
					uiDataSize = 1;
					Calculate_SaveAndDisplayAddressRange();
				}
			}
			catch(System.Exception exception)
			{
				exception.ToString();
				bTestOk = false;
			}
			if(false == bTestOk)
			{
				//raise warning
				string sMessage = "(CODE W009) " + "Only positive sizes allowed.";
				System.Console.Beep();
                Module1.MessageBeep(128);
				System.Windows.Forms.MessageBox.Show(sMessage, "* WARNING *",
													MessageBoxButtons.OK, MessageBoxIcon.Warning);
				((TextBox)sender).Focus();
			}
		}

		#endregion

		/// <summary>
		/// Only becoming visible matters here: the result and offset/size groups stay hidden until
		/// a sector is picked, and that pick reveals them and calls the mode's delegate.
		/// </summary>
		private void MemoryAdressMapControl_VisibleChanged(object sender, System.EventArgs e)
		{
			if(this.Visible)
			{
				groupBox2.Visible = false;
				groupBox3.Visible = false;
				bNotifyDelegate = true;
			}
		}

	}
}
