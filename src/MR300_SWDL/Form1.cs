using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Runtime.InteropServices;
using System.Reflection;
using System.IO;
using System.IO.Ports;
using System.Timers;
using System.Threading;


using Microsoft.Win32;


namespace MR300_SWDL
{
	public class Form1 : System.Windows.Forms.Form
	{

		public delegate void Form1_Delegate();

		// Value used by the setup parameters when nothing has been configured yet.
		private const string RM_300_SETUP_PARAMETERS_UNDEFINED = "To be configured...";

		// Guards the port selection timer against re-entry.
		private static int syncPoint = 0;

		public bool bApplicationEnd;
		public bool bDelegate_HandsetConnected;
		public eHandsetOperationStatus eDelegate_HandsetOperationStatus;
		private System.Timers.Timer PortSelectionTimer;
		private string LastSelectedComPort;
		public ReadHandsetDataEventArgs CurrentConnectedHandsetInformationAsRead;
		private System.Windows.Forms.UserControl CurrentVisibleUserControl;
		private string sResetLinkManagerMessage;
		public eHandsetType CurrentlyConnectedHandset;
		public SerialLinkManager CommunicationsManager;
		private System.Windows.Forms.Panel panel1;
		public System.Windows.Forms.ToolStripMenuItem oneUnitPariToolStripMenuItem;
		public System.Windows.Forms.ToolStripMenuItem multipleUnitsPariToolStripMenuItem;
		public System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		public System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		public System.Windows.Forms.ToolStripMenuItem customSelectionToolStripMenuItem;
		public System.Windows.Forms.ToolStripMenuItem multipleUnitsCustomToolStripMenuItem;
		public System.Windows.Forms.ToolStripMenuItem oneUnitCustomToolStripMenuItem;
		private System.Windows.Forms.ToolStrip toolStrip3;
		private System.Windows.Forms.ToolStripButton tsbUpgradeSingleHandset;
		private System.Windows.Forms.ToolStripButton tsbUpgradeMultipleHandset;
		private System.Windows.Forms.ToolStripButton tsbUpgradeSingleLogo;
		private System.Windows.Forms.ToolStripButton tsbUpgradeMultipleLogo;
		private System.Windows.Forms.ToolStripLabel toolStripLabel1;
		private System.Windows.Forms.ToolStripLabel toolStripLabel2;
		private System.Windows.Forms.ToolStripLabel toolStripLabel3;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblHandsetConnectedStatus;
		private System.Windows.Forms.PictureBox pbHandsetConnectionStatus;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label lblOperationStatus;
		private System.Windows.Forms.PictureBox pbOperationStatus;
		public ParameterSetupControl ParameterSetupControl1;
		public DisplayPhoneDataControl DisplayPhoneDataControl1;
		public SoftwareUpgradeControl SoftwareUpgradeControl1;
		public LogoUpgradeControl LogoUpgradeControl1;
		public PARK_PARI_UpgradeControl PARK_PARI_UpgradeControl1;
		public CustomSelectionSetupControl CustomSelectionSetupControl1;
		public AboutControl AboutControl1;
		public MemDumpFileControl MemDumpFileControl1;
		public MemDumpScreenControl MemDumpScreenControl1;
		public DeleteFlashSectorControl DeleteFlashSectorControl1;
		public WriteFlashMemoryControl WriteFlashMemoryControl1;
		public MemoryAdressMapControl MemoryAdressMapControl1;
		private System.Windows.Forms.MenuStrip menuStrip1;
		public System.Windows.Forms.ToolStripMenuItem GeneralToolStripMenuItem;
		public System.Windows.Forms.ToolStripMenuItem setupToolStripMenuItem;
		private System.Windows.Forms.ToolStrip toolStrip1;
		public System.Windows.Forms.ToolStripMenuItem upgradeFunctionsToolStripMenuItem;
		public System.Windows.Forms.ToolStripMenuItem advancedFunctionsToolStripMenuItem;
		public System.Windows.Forms.ToolStripMenuItem readPhoneDataToolStripMenuItem;
		public System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		public System.Windows.Forms.ToolStripMenuItem upgradePhoneSoftwareVersionToolStripMenuItem;
		public System.Windows.Forms.ToolStripMenuItem upgradePhoneLogoToolStripMenuItem;
		public System.Windows.Forms.ToolStripMenuItem modifyPhonePariToolStripMenuItem;
		public System.Windows.Forms.ToolStripMenuItem memoryDumpToScreenToolStripMenuItem;
		public System.Windows.Forms.ToolStripMenuItem memoryDumpToFileToolStripMenuItem;
		public System.Windows.Forms.ToolStripMenuItem writeFlashMemoryToolStripMenuItem;
		public System.Windows.Forms.ToolStripMenuItem onePhoneToolStripMenuItem;
		public System.Windows.Forms.ToolStripMenuItem multiplePhonesToolStripMenuItem;
		public System.Windows.Forms.ToolStripMenuItem oneUnitToolStripMenuItem;
		public System.Windows.Forms.ToolStripMenuItem multipleUnitsToolStripMenuItem;
		private System.Windows.Forms.ToolStripLabel tslCurrentFunctionPath;
		public System.IO.Ports.SerialPort serialPort1;
		private System.ComponentModel.IContainer components;


		public Form1()
		{
			
			bool bLocalSuccessFlag = false;

			// Order matters. RegisterHidNotification reads this.Handle, which creates the window
			// handle. The user controls must exist before MapLinkManagerEventsToGUIHandlers
			// subscribes their methods. The timer must exist before its Elapsed event is
			// subscribed. The port search starts only after all handlers are in place.
			try
			{

				//
				// Required for Windows Form Designer support.
				//
				InitializeComponent();

			
				// Direct hardware I/O-related code
                RegisterHidNotification();


				CurrentConnectedHandsetInformationAsRead = new ReadHandsetDataEventArgs("---", "---", "---", "---", "---", "---", "---", "---", "---", "---", "---", "---", "---", "---", "---");


				if (!Module1.IsGlobalLoggerAvailable())
				{
					Module1.InitGlobalLogger();
				}

			
				// Create the communications manager object. Pass in a reference to the serial port object we
				// created via the IDE. We use the reference to modify the name of the port (we keep the name of the
				// logical port at all times via the registry) as well as to start and stop the serial port components.
				CommunicationsManager = new SerialLinkManager(ref serialPort1);
			
				
				// Configure Port Selection Timer.
				PortSelectionTimer = new System.Timers.Timer(250);


				// Create and configure all user controls
				CreateAndInitializeAllUserControls();
			
				// No form is visible at start.
				CurrentVisibleUserControl = null;

				// Initialize control variables.
				bApplicationEnd = false;
				// Same text as RM_300_SETUP_PARAMETERS_UNDEFINED, which serves as the "not set"
				// marker.
				LastSelectedComPort = "To be configured...";

				// Connection changes switch only Enabled, so Visible stays as set here.
				advancedFunctionsToolStripMenuItem.Visible = false;
				advancedFunctionsToolStripMenuItem.Enabled = false;

				CurrentlyConnectedHandset = eHandsetType.E_NONE;

				// Map link manager events to GUI handlers.
				MapLinkManagerEventsToGUIHandlers();

				// Start search for port.
				PortSelectionTimer.Start();
			

				// Read Phone Data dialog should be clear.
				string reset_data = "---";

				ReadHandsetDataEventArgs reset_dataset = new ReadHandsetDataEventArgs(reset_data,reset_data,reset_data,
																					  reset_data,reset_data,reset_data,
																					  reset_data,reset_data,reset_data,
																					  reset_data,reset_data,reset_data,
																					  reset_data,reset_data,reset_data);

				// Clears the phone data page before any handset has been read.
				DisplayPhoneDataControl1.PrintHandsetData(this, reset_dataset);
			
				// Configure Handset Connection Status.
				SetHandsetConnectionStatus(false);

				// Configure Operation Status.
				SetHandsetOperationStatus(eHandsetOperationStatus.HS_OPERATION_STATUS_NONE);
			
				// Ensure the right serial port behavior is set.
				CommunicationsManager.EnableAutomaticDownloadResuming(ParameterSetupControl1.ParameterMISC_DOWNLOAD_OPTIONS_Control1.cbEnableAutoDownloadResume.Checked);


				bLocalSuccessFlag = true;
			}
			finally
			{

				// If any step above threw, the form disposes itself here. The exception still
				// propagates to the code constructing the form.
				if (!bLocalSuccessFlag)
				{
					// We failed here. Dispose ourselves. Then return
					base.Dispose(true);

				} // end if
			
			} // end finally

		} // end constructor


		public void SaveUserSelectedFLASHMemoryAddresses(uint uiStartAddr, uint uiEndAddr, uint uiSize)
		{
			if (CommunicationsManager != null) CommunicationsManager.SaveUserSelectedFLASHMemoryAddresses(uiStartAddr, uiEndAddr, uiSize);
		} // end SaveUserSelectedFLASHMemoryAddresses()


		public void Delegate_SetHandsetOperationStatus()
		{
			SetHandsetOperationStatus(this.eDelegate_HandsetOperationStatus);
		} // End Delegate_SetHandsetOperationStatus


		public void Delegate_SetHandsetConnectionStatus()
		{
			SetHandsetConnectionStatus(this.bDelegate_HandsetConnected);
		} // End Delegate_SetHandsetConnectionStatus



		
		/// <summary>
		/// Must run on the GUI thread; other threads go through UpdateCurrentOperationStatus.
		/// Pending disables the menu, the quick-access toolbar and the close box, so no second
		/// operation or close can start mid-transfer. Success and Failure restore them. NONE
		/// changes only the icon and label and leaves those enabled states as they are.
		/// </summary>
		public void SetHandsetOperationStatus(eHandsetOperationStatus CurrentStatus)
		{
			Assembly assem = Assembly.GetExecutingAssembly();		

			switch(CurrentStatus)
			{
				case eHandsetOperationStatus.HS_OPERATION_STATUS_NONE:
				{
					// Icon names must match the embedded resource names exactly. For an unknown
					// name GetManifestResourceStream returns null and the image load then throws.
					pbOperationStatus.Image = Bitmap.FromStream(assem.GetManifestResourceStream("OperationUnknown.ico"));
					lblOperationStatus.Text = "None."; 
					break;
				} // case handset operation status unknown


				case eHandsetOperationStatus.HS_OPERATION_STATUS_PENDING:
				{
					pbOperationStatus.Image = Bitmap.FromStream(assem.GetManifestResourceStream("OperationPending.ico"));
					lblOperationStatus.Text = "Pending."; 

					menuStrip1.Enabled = false;
					toolStrip3.Enabled = false;
					ControlBox = false;
					break;
				} // case handset operation status pending


				case eHandsetOperationStatus.HS_OPERATION_STATUS_SUCCESS:
				{
					pbOperationStatus.Image = Bitmap.FromStream(assem.GetManifestResourceStream("OperationSuccessful.ico"));
					lblOperationStatus.Text = "Success."; 
					menuStrip1.Enabled = true;
					toolStrip3.Enabled = true;
					ControlBox = true;
					break;
				} // case operation status is success


				case eHandsetOperationStatus.HS_OPERATION_STATUS_FAILURE:
				{
					pbOperationStatus.Image = Bitmap.FromStream(assem.GetManifestResourceStream("OperationFail.ico"));
					lblOperationStatus.Text = "Failed."; 
					menuStrip1.Enabled = true;
					toolStrip3.Enabled = true;
					ControlBox = true;
					break;
				} // case operation status failed

			} // end switch

		} // end SetHandsetOperationStatus


		/// <summary>
		/// Must run on the GUI thread; other threads queue Delegate_SetHandsetConnectionStatus
		/// instead. Connecting enables the handset functions. Disconnecting disables them, blanks
		/// the phone data and resets the operation status.
		/// </summary>
		public void SetHandsetConnectionStatus([MarshalAs(UnmanagedType.U1)] bool bConnected)
		{
			Assembly assem = Assembly.GetExecutingAssembly();

			if (bConnected)
			{
				pbHandsetConnectionStatus.Image = Bitmap.FromStream(assem.GetManifestResourceStream("HandsetConnected.ico"));

				// CurrentlyConnectedHandset must be set before this runs.
				// UpdateHandsetConnectionStatus sets it before queueing the call. Any type other
				// than 300 or 400 shows "???".
				switch (CurrentlyConnectedHandset)
				{
					case eHandsetType.E_300_Handset:
					{
						lblHandsetConnectedStatus.Text = "300 DECT Connected.";
						break;
					} // case


					case eHandsetType.E_400_Handset:
					{
						lblHandsetConnectedStatus.Text = "400 DECT Connected.";
						break;
					} // case


					default:
					{
						lblHandsetConnectedStatus.Text = "??? Connected.";
						break;

					} // switch
				}



				// Enable all applicable GUI elements.
				upgradeFunctionsToolStripMenuItem.Enabled = true;
				advancedFunctionsToolStripMenuItem.Enabled = true;
				readPhoneDataToolStripMenuItem.Enabled = true;
				
				tsbUpgradeSingleHandset.Enabled = true;
				tsbUpgradeMultipleHandset.Enabled = true;
				tsbUpgradeSingleLogo.Enabled = true;
				tsbUpgradeMultipleLogo.Enabled = true;

               ParameterSetupControl1.ParameterPARKSetupControl1.Enabled = true;

               // Switches to the phone data page without ValidateActiveChildControl, so the open
               // page is hidden whatever its validation state.
               DisplayUserControl(DisplayPhoneDataControl1);
			} // end if handset connected

			else
			{
				// Erase information about connected handset.
				string EraseString = "---";

				ReadHandsetDataEventArgs reset_packet = new ReadHandsetDataEventArgs(EraseString, EraseString, EraseString,
																				     EraseString, EraseString, EraseString,
																					 EraseString, EraseString, EraseString,
                                                                                     EraseString, EraseString, EraseString,
                                                                                     EraseString, EraseString, EraseString);

				this.DisplayPhoneDataControl1.PrintHandsetData(this, reset_packet);

				pbHandsetConnectionStatus.Image = Bitmap.FromStream(assem.GetManifestResourceStream("HandsetDisconnected.ico"));
				lblHandsetConnectedStatus.Text = "Disconnected."; 


				// Disable all GUI elements linked to handset connectivity.
				upgradeFunctionsToolStripMenuItem.Enabled = false;
				advancedFunctionsToolStripMenuItem.Enabled = false;
				readPhoneDataToolStripMenuItem.Enabled = false;

				tsbUpgradeSingleHandset.Enabled = false;
				tsbUpgradeMultipleHandset.Enabled = false;
				tsbUpgradeSingleLogo.Enabled = false;
				tsbUpgradeMultipleLogo.Enabled = false;

				// Re-locked to disconnected
				this.SetHandsetOperationStatus(eHandsetOperationStatus.HS_OPERATION_STATUS_NONE);

                ParameterSetupControl1.ParameterPARKSetupControl1.Enabled = false;
            
			} // end if handset is disconnected;

		} // end SetHandsetConnectionStatus


		/// <summary>
		/// Every page except the memory address map is parented to the form, hidden, at the same
		/// spot (102,105), and DisplayUserControl shows one at a time. The address map gets no
		/// parent here; the memory menu handlers place it inside the page that uses it.
		/// </summary>
		private void CreateAndInitializeAllUserControls()
		{
			// Create all user controls.
			ParameterSetupControl1      = new ParameterSetupControl(this); 
			DisplayPhoneDataControl1    = new DisplayPhoneDataControl();
			SoftwareUpgradeControl1     = new SoftwareUpgradeControl(); 
			LogoUpgradeControl1         = new LogoUpgradeControl(); 
			PARK_PARI_UpgradeControl1   = new PARK_PARI_UpgradeControl();
            
			MemDumpFileControl1         = new MemDumpFileControl();
			MemDumpScreenControl1       = new MemDumpScreenControl();
			DeleteFlashSectorControl1   = new DeleteFlashSectorControl();
			WriteFlashMemoryControl1    = new WriteFlashMemoryControl();
			MemoryAdressMapControl1     = new MemoryAdressMapControl();

			CustomSelectionSetupControl1 = new CustomSelectionSetupControl();
			AboutControl1              = new AboutControl();


			ParameterSetupControl1.Name = "ParameterSetupControl1";
			ParameterSetupControl1.Visible = false;
			ParameterSetupControl1.Parent = this;
			ParameterSetupControl1.Location = new System.Drawing.Point(102, 105);

			DisplayPhoneDataControl1.Name = "DisplayPhoneDataControl1";
			DisplayPhoneDataControl1.Visible = false;
			DisplayPhoneDataControl1.Parent = this;
			DisplayPhoneDataControl1.Location = new System.Drawing.Point(102, 105);


			SoftwareUpgradeControl1.Name = "SoftwareUpgradeControl1";
			SoftwareUpgradeControl1.Visible = false;
			SoftwareUpgradeControl1.Parent = this;
			SoftwareUpgradeControl1.Location = new System.Drawing.Point(102, 105);
			
			
			LogoUpgradeControl1.Name = "LogoUpgradeControl1";
			LogoUpgradeControl1.Visible = false;
			LogoUpgradeControl1.Parent = this;
			LogoUpgradeControl1.Location = new System.Drawing.Point(102, 105);

            
			PARK_PARI_UpgradeControl1.Name = "PARK_PARI_UpgradeControl1";
			PARK_PARI_UpgradeControl1.Visible = false;
			PARK_PARI_UpgradeControl1.Parent = this;
			PARK_PARI_UpgradeControl1.Location = new System.Drawing.Point(102, 105);


			MemDumpFileControl1.Name = "MemDumpFileControl1";
			MemDumpFileControl1.Visible = false;
			MemDumpFileControl1.Parent = this;
			MemDumpFileControl1.Location = new System.Drawing.Point(102, 105);


			MemDumpScreenControl1.Name = "MemDumpScreenControl1";
			MemDumpScreenControl1.Visible = false;
			MemDumpScreenControl1.Parent = this;
			MemDumpScreenControl1.Location = new System.Drawing.Point(102, 105);


			DeleteFlashSectorControl1.Name = "DeleteFlashSectorControl1";
			DeleteFlashSectorControl1.Visible = false;
			DeleteFlashSectorControl1.Parent = this;
			DeleteFlashSectorControl1.Location = new System.Drawing.Point(102, 105);


			WriteFlashMemoryControl1.Name = "WriteFlashMemoryControl1";
			WriteFlashMemoryControl1.Visible = false;
			WriteFlashMemoryControl1.Parent = this;
			WriteFlashMemoryControl1.Location = new System.Drawing.Point(102, 105);


			AboutControl1.Name = "AboutControl1";
			AboutControl1.Visible = false;
			AboutControl1.Parent = this;
			AboutControl1.Location = new System.Drawing.Point(102, 105);

			MemoryAdressMapControl1.Name = "MemoryAdressMapControl1";
			MemoryAdressMapControl1.Visible = false;

			CustomSelectionSetupControl1.Name = "CustomSelectionSetupControl1";
			CustomSelectionSetupControl1.Visible = false;
			CustomSelectionSetupControl1.Parent = this;
			CustomSelectionSetupControl1.Location = new System.Drawing.Point(102, 105);

			// These delegates let the shared address map report the chosen range to the memory
			// page it serves. They are wired after all three target pages exist.
			MemoryAdressMapControl1.del_MemDumpFileCtrl = new OnUserSelectedAddressBaseComplete(this.MemDumpFileControl1.UserSelectedAddressBaseCompleteDelegateHandler);
			MemoryAdressMapControl1.del_MemDumpScreenCtrl = new OnUserSelectedAddressBaseComplete(this.MemDumpScreenControl1.UserSelectedAddressBaseCompleteDelegateHandler);
			MemoryAdressMapControl1.del_WrFlshMemCtrl = new OnUserSelectedAddressBaseComplete(this.WriteFlashMemoryControl1.UserSelectedAddressBaseCompleteDelegateHandler);
            

		} // end CreateAndInitializeAllUserControls



		// Also handles hiding the current control.
		public void DisplayUserControl(UserControl ControlToDisplay)
		{
			// Is there a user control active?
			if (CurrentVisibleUserControl != null)
			{
				// Hide it.
				CurrentVisibleUserControl.Hide();

				CurrentVisibleUserControl = null;
			}

			// Passing null hides the current page and leaves none shown.
			if(ControlToDisplay != null)
			{
				CurrentVisibleUserControl = ControlToDisplay;
				ControlToDisplay.Show();
			}

		} // End DisplayUserControl





		/// <summary>
		/// The message is kept in a field because the queued delegate takes no arguments. A second
		/// call before the first one runs overwrites it, so both queued resets show the newer text.
		/// BeginInvoke needs the window handle to exist.
		/// </summary>
		public  void  OnResetLinkManager(object Sender, string sMessage)
		{
			// Not called from GUI thread. Save message and send event over for execution.
			sResetLinkManagerMessage = sMessage;
			BeginInvoke(new Form1_Delegate(this.DEL_OnResetLinkManager));
		}


		/// <summary>
		/// Gate used by the menu actions. With no page shown it passes. Otherwise Validate() runs
		/// the page's validation, and false keeps the user on that page.
		/// </summary>
		[return:MarshalAs(UnmanagedType.U1)]
		private bool ValidateActiveChildControl()
		{
			// See if there's a control loaded at all.
			if (CurrentVisibleUserControl == null)
			{
				return true;
			}
			
		
			// Return control's validation state
			return CurrentVisibleUserControl.Validate();

		} // End Validate Active Child Control


		/// <summary>
		/// Reads a setting and beeps, touching no control.
		/// </summary>
		private void OnAllOperationsComplete(object Sender)
		{
			if (ParameterSetupControl1.bHandsetOperationCompleteBeepEnabled)
			{
				Console.Beep();
				Module1.MessageBeep(1);

			} // end if

		} // end OnAllOperationsComplete



		/// <summary>
		/// Runs on the GUI thread through BeginInvoke. Any exception is logged and not rethrown.
		/// </summary>
		private  void  DEL_OnResetLinkManager()
		{

			// We need to reset the link manager, and the serial port. This is typically called if a cable
			// disconnect event is identified after the link manager is already started, and a comms 
			// failure occurred (i.e: after handset contact is lost).

			try
			{
				// Reset Link Manager,(stops/starts port as well)
				CommunicationsManager.StopManager(true);
				
				// Pass this back from whence it came
				syncPoint = 0;
				// The timer was stopped when a handset link started, so restarting it here resumes
				// the cable search. It restarts before the error message, so the search keeps
				// running while the message is up.
				this.PortSelectionTimer.Start();

				// Raise error
				Module1.ErrorMessage("(CODE W001) " + sResetLinkManagerMessage);
			}
			catch (Exception ex)
			{
				GlobalObjects.GlobalLogger.Log_Error(ex.Message, "Form1::DEL_OnResetLinkManager");
			}

		}






		/// <summary>
		/// Call this once only. Each call attaches every handler again, and duplicate handlers run
		/// twice per event.
		/// </summary>
		private void MapLinkManagerEventsToGUIHandlers()
		{

			// Display Handset data
			if (CommunicationsManager != null)
			{
				CommunicationsManager.OnLinkManagerReadHandsetDataCompleteEvent += new SerialLinkManager.OnReadHandsetDataComplete(this.DisplayPhoneDataControl1.UpdateGUIWithHandsetData);
				CommunicationsManager.OnLinkManagerHandsetConnectionStatusEvent += new SerialLinkManager.OnHandsetConnectionStatus(this.UpdateHandsetConnectionStatus);
				CommunicationsManager.OnLinkManagerSoftwareDownloadStatusEvent += new SerialLinkManager.OnSoftwareDownloadStatus(this.SoftwareUpgradeControl1.UpdateSoftwareDownloadStatus);
				CommunicationsManager.OnLinkManagerCurrentOperationStatusEvent += new SerialLinkManager.OnCurrentOperationStatus(this.UpdateCurrentOperationStatus);
				CommunicationsManager.OnLinkManagerLogoDownloadStatusEvent += new SerialLinkManager.OnLogoDownloadStatus(this.LogoUpgradeControl1.UpdateLogoDownloadStatus);
            
				CommunicationsManager.OnLinkManagerReadPARKCompleteEvent += new SerialLinkManager.OnReadPARKComplete(this.ParameterSetupControl1.ParameterPARKSetupControl1.UpdateWithCurrentPARKReadValues);
				CommunicationsManager.OnLinkManagerMemoryDumpToScreenCompleteEvent += new SerialLinkManager.OnMemoryDumpToScreenComplete(this.MemDumpScreenControl1.UpdateGUIWithMemoryAsReadFromHandset);

				CommunicationsManager.OnLinkManagerPARKDownloadStatusEvent += new SerialLinkManager.OnPARKDownloadStatus(this.PARK_PARI_UpgradeControl1.UpdatePARKDownloadStatus);
				CommunicationsManager.OnLinkManagerMemoryDumpToFileStatusEvent += new SerialLinkManager.OnMemoryDumpToFileStatus(this.MemDumpFileControl1.UpdateMemoryDumpToFileStatus);
				CommunicationsManager.OnLinkManagerWriteFlashMemoryStatusEvent += new SerialLinkManager.OnWriteFlashMemoryStatus(this.WriteFlashMemoryControl1.UpdateWriteFlashMemoryStatus);
                
				CommunicationsManager.OnLinkManagerAllOperationsCompleteEvent += new SerialLinkManager.OnAllOperationsComplete(this.OnAllOperationsComplete);

				// Error condition: serial comms link failure manager event sink event.
				CommunicationsManager.OnLinkManagerNoComs_ResetLinkManager += new SerialLinkManager.OnNoComs_ResetLinkManager(this.OnResetLinkManager);


			} // end if

			// Port selection code
			PortSelectionTimer.Elapsed += new ElapsedEventHandler(this.PortSelectionTimer_Tick);


		} // End MapLinkManagerEventsToGUIHandlers.


		// APIs to push new information onto the functionality level path:

		public void SetLevelOneFunctionPath(Image ImageToSet, string FunctionRoot)
		{
			// Level one replaces the path and levels two and three append to it. For example,
			// "Upgrade" then "One phone" gives "Upgrade -> One phone".
			this.tslCurrentFunctionPath.Text = FunctionRoot;
			
		} // End SetLevelOneFunctionPath


		public void SetLevelTwoFunctionPath(Image ImageToSet, string Function)
		{
			// Appends without clearing, so calling this twice adds two segments. Set level one
			// first.
			this.tslCurrentFunctionPath.Text = this.tslCurrentFunctionPath.Text + " -> " + Function;

		} // End SetLevelTwoFunctionPath

		public void SetLevelThreeFunctionPath(Image ImageToSet, string Function)
		{
			this.tslCurrentFunctionPath.Text = this.tslCurrentFunctionPath.Text + " -> " + Function;

		} // End SetLevelThreeFunctionPath



		/// <summary>
		/// The status is kept in a field because the queued delegate takes no arguments. Rapid
		/// calls overwrite it, so every queued update applies the latest status. On the GUI thread
		/// the status is applied directly.
		/// </summary>
		private void UpdateCurrentOperationStatus(object Sender, eHandsetOperationStatus CurrentStatus)
		{

			if (this.InvokeRequired)
			{
				// Save for later use
				this.eDelegate_HandsetOperationStatus = CurrentStatus;
				this.BeginInvoke(new Form1_Delegate(this.Delegate_SetHandsetOperationStatus));
			}
			else
			{
				SetHandsetOperationStatus(CurrentStatus);
			}

		} // End UpdateCurrentOperationStatus()



		/// <summary>
		/// The connection display is queued with BeginInvoke. The compatibility warnings below show
		/// MessageBox on the calling thread, which blocks that thread until the box is dismissed.
		/// </summary>
		private void UpdateHandsetConnectionStatus(object Sender, eHandsetConnectionStatus ConnectionStatus, eHandsetType ConnectedHandsetType)
		{

			switch (ConnectionStatus)
			{
				case eHandsetConnectionStatus.CONN_STATUS_HANDSET_CONNECTED:
				{
					// Handset connected. Update Globals.
					this.CurrentlyConnectedHandset = ConnectedHandsetType;
					// The queued delegate reads this field when it runs, not when it is queued. A
					// later call made before then decides what is shown.
					this.bDelegate_HandsetConnected = true;

					// Save a record of the IPEI...
					GlobalObjects.GlobalLogger.Log_History_New_Handset(CommunicationsManager.uiIPEI);

					break;
				} // end if handset is connected


				default:
				{
					this.bDelegate_HandsetConnected = false;
					this.CurrentlyConnectedHandset = eHandsetType.E_NONE;

					break;

				} // end switch

			} // end switch



			// This call does hardware communications - this is a multithreaded application.
			BeginInvoke(new Form1_Delegate(this.Delegate_SetHandsetConnectionStatus));



			// Print out an error if firmware or LOGO mismatch is found. The local independent control values and global data
			// will not change - hopefully this will be corrected before operation proceeds.		
			switch (this.CurrentlyConnectedHandset)
			{
				// A 300 handset warns with a message box, while a 400 handset reports
				// incompatibility through Print_Error_Message. Other types, including E_NONE after
				// a disconnect, get no check.
				case eHandsetType.E_300_Handset:
				{
					// If any firmware change is detected, is it compatible with the font color, banner and logo defined?
					if (this.ParameterSetupControl1.CurrentSetupParameters.sMR300_Binary_File.Filename != RM_300_SETUP_PARAMETERS_UNDEFINED)
					{
						// A firmware file is set for this type of handset...
						if (!Module1.Check_Firmware_and_LOGO_Compatibility(this.CurrentlyConnectedHandset, ref this.ParameterSetupControl1.CurrentSetupParameters.sMR300_Binary_File.FirmwareInformation))
						{
							string sMessage = "(CODE W003) The currently configured firmware file is not compatible with 300 DECT handsets.";

							Console.Beep();
							Module1.MessageBeep(0x00000080); // Warning Requires Attention
							MessageBox.Show(sMessage, "* WARNING *", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
					}
					else
					{
						// No MR300 firmware file set.
						string sMessage = "(CODE W004) A firmware file is not configured for 300 DECT handsets.";

						Console.Beep();
						Module1.MessageBeep(0x00000080); // Warning Requires Attention
						MessageBox.Show(sMessage, "* WARNING *", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}

					break;
				} // end case primary handset detected


				case eHandsetType.E_400_Handset:
				{
					// If any firmware change is detected, is it compatible with the font color, banner and logo defined?
					if (this.ParameterSetupControl1.CurrentSetupParameters.sMR400_Binary_File.Filename != RM_300_SETUP_PARAMETERS_UNDEFINED)
					{
						// A firmware file is set for this type of handset...
						if (!Module1.Check_Firmware_and_LOGO_Compatibility(this.CurrentlyConnectedHandset, ref this.ParameterSetupControl1.CurrentSetupParameters.sMR400_Binary_File.FirmwareInformation))
							Module1.ErrorMessage("(CODE W003) The currently configured firmware file is not compatible with 400 DECT handsets.");
					}
					else
					{
						// No MR400 firmware file set.
						string sMessage = "(CODE W004) A firmware file is not configured for 400 DECT handsets.";

						Console.Beep();
						Module1.MessageBeep(0x00000080); // Warning Requires Attention
						MessageBox.Show(sMessage, "* WARNING *", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}

					break;

				} // end case SDR handset detected


			} // end switch		
			
		} // End UpdateHandsetConnectionStatus.




		/// Clean up any resources being used.
		///
		/// true if managed resources should be disposed; otherwise, false.
		protected override void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing )
		{
			// base.Dispose runs even if disposing our own components throws.
			if( disposing )
			{
				try
				{
					Dispose_Our_Components();
				}
				finally
				{
					base.Dispose(true);
				} // end finally
				
			} // end if
			
			else
			{
				base.Dispose(false);

			}

		} // End Dispose






		private void Dispose_Our_Components()
		{

			// Own our IContainer Item.
			if (components != null) 
			{
				// serialPort1 was created with this container in InitializeComponent, so this also
				// disposes the port.
				components.Dispose();
			}


		} // End Dispose Our Components.



		#region Windows Form Designer generated code
		
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.GeneralToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readPhoneDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.upgradeFunctionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.upgradePhoneSoftwareVersionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.onePhoneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.multiplePhonesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.upgradePhoneLogoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oneUnitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.multipleUnitsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modifyPhonePariToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oneUnitPariToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.multipleUnitsPariToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customSelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oneUnitCustomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.multipleUnitsCustomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.advancedFunctionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.memoryDumpToScreenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.memoryDumpToFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.writeFlashMemoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tslCurrentFunctionPath = new System.Windows.Forms.ToolStripLabel();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.tsbUpgradeSingleHandset = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsbUpgradeMultipleHandset = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.tsbUpgradeSingleLogo = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.tsbUpgradeMultipleLogo = new System.Windows.Forms.ToolStripButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblHandsetConnectedStatus = new System.Windows.Forms.Label();
            this.pbHandsetConnectionStatus = new System.Windows.Forms.PictureBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblOperationStatus = new System.Windows.Forms.Label();
            this.pbOperationStatus = new System.Windows.Forms.PictureBox();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbHandsetConnectionStatus)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbOperationStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(48, 48);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.GeneralToolStripMenuItem,
            this.upgradeFunctionsToolStripMenuItem,
            this.advancedFunctionsToolStripMenuItem});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            // 
            // GeneralToolStripMenuItem
            // 
            this.GeneralToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setupToolStripMenuItem,
            this.readPhoneDataToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.aboutToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.GeneralToolStripMenuItem.Name = "GeneralToolStripMenuItem";
            resources.ApplyResources(this.GeneralToolStripMenuItem, "GeneralToolStripMenuItem");
            this.GeneralToolStripMenuItem.Click += new System.EventHandler(this.GeneralToolStripMenuItem_Click);
            // 
            // setupToolStripMenuItem
            // 
            resources.ApplyResources(this.setupToolStripMenuItem, "setupToolStripMenuItem");
            this.setupToolStripMenuItem.Name = "setupToolStripMenuItem";
            this.setupToolStripMenuItem.Click += new System.EventHandler(this.setupToolStripMenuItem_Click);
            // 
            // readPhoneDataToolStripMenuItem
            // 
            resources.ApplyResources(this.readPhoneDataToolStripMenuItem, "readPhoneDataToolStripMenuItem");
            this.readPhoneDataToolStripMenuItem.Name = "readPhoneDataToolStripMenuItem";
            this.readPhoneDataToolStripMenuItem.Click += new System.EventHandler(this.readPhoneDataToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // upgradeFunctionsToolStripMenuItem
            // 
            this.upgradeFunctionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.upgradePhoneSoftwareVersionToolStripMenuItem,
            this.upgradePhoneLogoToolStripMenuItem,
            this.modifyPhonePariToolStripMenuItem,
            this.customSelectionToolStripMenuItem});
            this.upgradeFunctionsToolStripMenuItem.Name = "upgradeFunctionsToolStripMenuItem";
            resources.ApplyResources(this.upgradeFunctionsToolStripMenuItem, "upgradeFunctionsToolStripMenuItem");
            this.upgradeFunctionsToolStripMenuItem.Click += new System.EventHandler(this.upgradeFunctionsToolStripMenuItem_Click);
            // 
            // upgradePhoneSoftwareVersionToolStripMenuItem
            // 
            this.upgradePhoneSoftwareVersionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.onePhoneToolStripMenuItem,
            this.multiplePhonesToolStripMenuItem});
            resources.ApplyResources(this.upgradePhoneSoftwareVersionToolStripMenuItem, "upgradePhoneSoftwareVersionToolStripMenuItem");
            this.upgradePhoneSoftwareVersionToolStripMenuItem.Name = "upgradePhoneSoftwareVersionToolStripMenuItem";
            this.upgradePhoneSoftwareVersionToolStripMenuItem.Click += new System.EventHandler(this.upgradePhoneSoftwareVersionToolStripMenuItem_Click);
            // 
            // onePhoneToolStripMenuItem
            // 
            resources.ApplyResources(this.onePhoneToolStripMenuItem, "onePhoneToolStripMenuItem");
            this.onePhoneToolStripMenuItem.Name = "onePhoneToolStripMenuItem";
            this.onePhoneToolStripMenuItem.Click += new System.EventHandler(this.onePhoneToolStripMenuItem_Click);
            // 
            // multiplePhonesToolStripMenuItem
            // 
            resources.ApplyResources(this.multiplePhonesToolStripMenuItem, "multiplePhonesToolStripMenuItem");
            this.multiplePhonesToolStripMenuItem.Name = "multiplePhonesToolStripMenuItem";
            this.multiplePhonesToolStripMenuItem.Click += new System.EventHandler(this.multiplePhonesToolStripMenuItem_Click);
            // 
            // upgradePhoneLogoToolStripMenuItem
            // 
            this.upgradePhoneLogoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.oneUnitToolStripMenuItem,
            this.multipleUnitsToolStripMenuItem});
            resources.ApplyResources(this.upgradePhoneLogoToolStripMenuItem, "upgradePhoneLogoToolStripMenuItem");
            this.upgradePhoneLogoToolStripMenuItem.Name = "upgradePhoneLogoToolStripMenuItem";
            this.upgradePhoneLogoToolStripMenuItem.Click += new System.EventHandler(this.upgradePhoneLogoToolStripMenuItem_Click);
            // 
            // oneUnitToolStripMenuItem
            // 
            resources.ApplyResources(this.oneUnitToolStripMenuItem, "oneUnitToolStripMenuItem");
            this.oneUnitToolStripMenuItem.Name = "oneUnitToolStripMenuItem";
            this.oneUnitToolStripMenuItem.Click += new System.EventHandler(this.oneUnitToolStripMenuItem_Click);
            // 
            // multipleUnitsToolStripMenuItem
            // 
            resources.ApplyResources(this.multipleUnitsToolStripMenuItem, "multipleUnitsToolStripMenuItem");
            this.multipleUnitsToolStripMenuItem.Name = "multipleUnitsToolStripMenuItem";
            this.multipleUnitsToolStripMenuItem.Click += new System.EventHandler(this.multipleUnitsToolStripMenuItem_Click);
            // 
            // modifyPhonePariToolStripMenuItem
            // 
            this.modifyPhonePariToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.oneUnitPariToolStripMenuItem,
            this.multipleUnitsPariToolStripMenuItem});
            resources.ApplyResources(this.modifyPhonePariToolStripMenuItem, "modifyPhonePariToolStripMenuItem");
            this.modifyPhonePariToolStripMenuItem.Name = "modifyPhonePariToolStripMenuItem";
            this.modifyPhonePariToolStripMenuItem.Click += new System.EventHandler(this.modifyPhonePariToolStripMenuItem_Click);
            // 
            // oneUnitPariToolStripMenuItem
            // 
            resources.ApplyResources(this.oneUnitPariToolStripMenuItem, "oneUnitPariToolStripMenuItem");
            this.oneUnitPariToolStripMenuItem.Name = "oneUnitPariToolStripMenuItem";
            this.oneUnitPariToolStripMenuItem.Click += new System.EventHandler(this.oneUnitPariToolStripMenuItem_Click);
            // 
            // multipleUnitsPariToolStripMenuItem
            // 
            resources.ApplyResources(this.multipleUnitsPariToolStripMenuItem, "multipleUnitsPariToolStripMenuItem");
            this.multipleUnitsPariToolStripMenuItem.Name = "multipleUnitsPariToolStripMenuItem";
            this.multipleUnitsPariToolStripMenuItem.Click += new System.EventHandler(this.multipleUnitsPariToolStripMenuItem_Click);
            // 
            // customSelectionToolStripMenuItem
            // 
            this.customSelectionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.oneUnitCustomToolStripMenuItem,
            this.multipleUnitsCustomToolStripMenuItem});
            resources.ApplyResources(this.customSelectionToolStripMenuItem, "customSelectionToolStripMenuItem");
            this.customSelectionToolStripMenuItem.Name = "customSelectionToolStripMenuItem";
            this.customSelectionToolStripMenuItem.Click += new System.EventHandler(this.cutomSelectionToolStripMenuItem_Click);
            // 
            // oneUnitCustomToolStripMenuItem
            // 
            resources.ApplyResources(this.oneUnitCustomToolStripMenuItem, "oneUnitCustomToolStripMenuItem");
            this.oneUnitCustomToolStripMenuItem.Name = "oneUnitCustomToolStripMenuItem";
            this.oneUnitCustomToolStripMenuItem.Click += new System.EventHandler(this.oneUnitCustomToolStripMenuItem_Click);
            // 
            // multipleUnitsCustomToolStripMenuItem
            // 
            resources.ApplyResources(this.multipleUnitsCustomToolStripMenuItem, "multipleUnitsCustomToolStripMenuItem");
            this.multipleUnitsCustomToolStripMenuItem.Name = "multipleUnitsCustomToolStripMenuItem";
            this.multipleUnitsCustomToolStripMenuItem.Click += new System.EventHandler(this.multipleUnitsCustomToolStripMenuItem_Click);
            // 
            // advancedFunctionsToolStripMenuItem
            // 
            this.advancedFunctionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.memoryDumpToScreenToolStripMenuItem,
            this.memoryDumpToFileToolStripMenuItem,
            this.writeFlashMemoryToolStripMenuItem});
            this.advancedFunctionsToolStripMenuItem.Name = "advancedFunctionsToolStripMenuItem";
            resources.ApplyResources(this.advancedFunctionsToolStripMenuItem, "advancedFunctionsToolStripMenuItem");
            this.advancedFunctionsToolStripMenuItem.Click += new System.EventHandler(this.advancedFunctionsToolStripMenuItem_Click);
            // 
            // memoryDumpToScreenToolStripMenuItem
            // 
            resources.ApplyResources(this.memoryDumpToScreenToolStripMenuItem, "memoryDumpToScreenToolStripMenuItem");
            this.memoryDumpToScreenToolStripMenuItem.Name = "memoryDumpToScreenToolStripMenuItem";
            this.memoryDumpToScreenToolStripMenuItem.Click += new System.EventHandler(this.memoryDumpToScreenToolStripMenuItem_Click);
            // 
            // memoryDumpToFileToolStripMenuItem
            // 
            this.memoryDumpToFileToolStripMenuItem.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.memoryDumpToFileToolStripMenuItem, "memoryDumpToFileToolStripMenuItem");
            this.memoryDumpToFileToolStripMenuItem.Name = "memoryDumpToFileToolStripMenuItem";
            this.memoryDumpToFileToolStripMenuItem.Click += new System.EventHandler(this.memoryDumpToFileToolStripMenuItem_Click);
            // 
            // writeFlashMemoryToolStripMenuItem
            // 
            resources.ApplyResources(this.writeFlashMemoryToolStripMenuItem, "writeFlashMemoryToolStripMenuItem");
            this.writeFlashMemoryToolStripMenuItem.Name = "writeFlashMemoryToolStripMenuItem";
            this.writeFlashMemoryToolStripMenuItem.Click += new System.EventHandler(this.writeFlashMemoryToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslCurrentFunctionPath});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tslCurrentFunctionPath
            // 
            this.tslCurrentFunctionPath.Name = "tslCurrentFunctionPath";
            resources.ApplyResources(this.tslCurrentFunctionPath, "tslCurrentFunctionPath");
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // toolStrip3
            // 
            resources.ApplyResources(this.toolStrip3, "toolStrip3");
            this.toolStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbUpgradeSingleHandset,
            this.toolStripLabel1,
            this.tsbUpgradeMultipleHandset,
            this.toolStripLabel2,
            this.tsbUpgradeSingleLogo,
            this.toolStripLabel3,
            this.tsbUpgradeMultipleLogo});
            this.toolStrip3.Name = "toolStrip3";
            // 
            // tsbUpgradeSingleHandset
            // 
            this.tsbUpgradeSingleHandset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbUpgradeSingleHandset, "tsbUpgradeSingleHandset");
            this.tsbUpgradeSingleHandset.Name = "tsbUpgradeSingleHandset";
            this.tsbUpgradeSingleHandset.Click += new System.EventHandler(this.onePhoneToolStripMenuItem_Click);
            // 
            // toolStripLabel1
            // 
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            this.toolStripLabel1.Name = "toolStripLabel1";
            // 
            // tsbUpgradeMultipleHandset
            // 
            this.tsbUpgradeMultipleHandset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbUpgradeMultipleHandset, "tsbUpgradeMultipleHandset");
            this.tsbUpgradeMultipleHandset.Name = "tsbUpgradeMultipleHandset";
            this.tsbUpgradeMultipleHandset.Click += new System.EventHandler(this.multiplePhonesToolStripMenuItem_Click);
            // 
            // toolStripLabel2
            // 
            resources.ApplyResources(this.toolStripLabel2, "toolStripLabel2");
            this.toolStripLabel2.Name = "toolStripLabel2";
            // 
            // tsbUpgradeSingleLogo
            // 
            this.tsbUpgradeSingleLogo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbUpgradeSingleLogo, "tsbUpgradeSingleLogo");
            this.tsbUpgradeSingleLogo.Name = "tsbUpgradeSingleLogo";
            this.tsbUpgradeSingleLogo.Click += new System.EventHandler(this.oneUnitToolStripMenuItem_Click);
            // 
            // toolStripLabel3
            // 
            resources.ApplyResources(this.toolStripLabel3, "toolStripLabel3");
            this.toolStripLabel3.Name = "toolStripLabel3";
            // 
            // tsbUpgradeMultipleLogo
            // 
            this.tsbUpgradeMultipleLogo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbUpgradeMultipleLogo, "tsbUpgradeMultipleLogo");
            this.tsbUpgradeMultipleLogo.Name = "tsbUpgradeMultipleLogo";
            this.tsbUpgradeMultipleLogo.Click += new System.EventHandler(this.multipleUnitsToolStripMenuItem_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblHandsetConnectedStatus);
            this.groupBox1.Controls.Add(this.pbHandsetConnectionStatus);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // lblHandsetConnectedStatus
            // 
            resources.ApplyResources(this.lblHandsetConnectedStatus, "lblHandsetConnectedStatus");
            this.lblHandsetConnectedStatus.Name = "lblHandsetConnectedStatus";
            // 
            // pbHandsetConnectionStatus
            // 
            resources.ApplyResources(this.pbHandsetConnectionStatus, "pbHandsetConnectionStatus");
            this.pbHandsetConnectionStatus.Name = "pbHandsetConnectionStatus";
            this.pbHandsetConnectionStatus.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblOperationStatus);
            this.groupBox2.Controls.Add(this.pbOperationStatus);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // lblOperationStatus
            // 
            resources.ApplyResources(this.lblOperationStatus, "lblOperationStatus");
            this.lblOperationStatus.Name = "lblOperationStatus";
            // 
            // pbOperationStatus
            // 
            resources.ApplyResources(this.pbOperationStatus, "pbOperationStatus");
            this.pbOperationStatus.Name = "pbOperationStatus";
            this.pbOperationStatus.TabStop = false;
            // 
            // Form1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.toolStrip3);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbHandsetConnectionStatus)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbOperationStatus)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		} // End InitializeComponent


		#endregion


        // ****************************************
        //  MENU EVENTS
        // ****************************************


        private void setupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ValidateActiveChildControl())
            {
                // Display Handset parameter setup.
                DisplayUserControl(ParameterSetupControl1);
            }

        } // End setupToolStripMenuItem_Click

        private void GeneralToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void upgradeFunctionsToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void advancedFunctionsToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }


        private void readPhoneDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ValidateActiveChildControl())
            {
                // Display Handset Data Reading.
                CommunicationsManager.EnableDownloads(false);
                // The function type is changed only while downloads are disabled. Keep
                // EnableDownloads(false) before and EnableDownloads(true) after, as in every
                // upgrade handler.
                CommunicationsManager.SetFunctionType(eFunctionType.E_READ_HANDSET_INFORMATION, ePhoneMultiplicity.E_SINGLE_HANDSET);
                CommunicationsManager.EnableDownloads(true);
                DisplayUserControl(DisplayPhoneDataControl1);
            }


        } // end readPhoneDataToolStripMenuItem_Click




        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ValidateActiveChildControl())
            {
                bApplicationEnd = true;
                Close();
            }
        }



        private void upgradePhoneSoftwareVersionToolStripMenuItem_Click(object sender, EventArgs e)
        {

        } // End Upgrade Phone Software Version Tool Strip Item


        private void upgradePhoneLogoToolStripMenuItem_Click(object sender, EventArgs e)
        {

        } // End Upgrade Phone Logo Tool Strip Item



        private void modifyPhonePariToolStripMenuItem_Click(object sender, EventArgs e)
        {

        } // End Modify Phone PARI Tool Strip Item


        private void onePhoneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A firmware download goes ahead only when a file is configured for the connected
            // type, it passes the compatibility check, and the user confirms any downgrade or
            // same-version reload. Each refusal shows an error and logs it.
            if (ValidateActiveChildControl())
            {
                sFirmwareVersionInfo fw_selected = new sFirmwareVersionInfo();
                sFirmwareVersionInfo fw_on_handset = new sFirmwareVersionInfo();

                // Compare currently connected handset with the selected firmware information.
                CommunicationsManager.GetCurrentHandsetFirmwareInfo(ref fw_on_handset);

                // Use it later...
                if ((((this.CurrentlyConnectedHandset == eHandsetType.E_300_Handset) && (this.ParameterSetupControl1.CurrentSetupParameters.sMR300_Binary_File.Filename != RM_300_SETUP_PARAMETERS_UNDEFINED)) ||
                     ((this.CurrentlyConnectedHandset == eHandsetType.E_400_Handset) && (this.ParameterSetupControl1.CurrentSetupParameters.sMR400_Binary_File.Filename != RM_300_SETUP_PARAMETERS_UNDEFINED))))
                {
                    bool bLocalCompatibilityPass = false;

                    switch (this.CurrentlyConnectedHandset)
                    {
                        case eHandsetType.E_300_Handset:
                        {
                            fw_selected = this.ParameterSetupControl1.CurrentSetupParameters.sMR300_Binary_File.FirmwareInformation;
                            bLocalCompatibilityPass = Module1.Check_Firmware_and_LOGO_Compatibility(eHandsetType.E_300_Handset, ref fw_selected);
                            break;

                        } // end case 300 handset

                        case eHandsetType.E_400_Handset:
                        {
                            fw_selected = this.ParameterSetupControl1.CurrentSetupParameters.sMR400_Binary_File.FirmwareInformation;
                            bLocalCompatibilityPass = Module1.Check_Firmware_and_LOGO_Compatibility(eHandsetType.E_400_Handset, ref fw_selected);
                            break;
                        } // end case 400 handset

                        // Only 300 and 400 handsets pass the check above, so this default is not
                        // reached.
                        default:
                        {
                            return;
                        } // end default

                    } // switch


                    if (bLocalCompatibilityPass)
                    {
                        eFirmwareComparison eLocalFirmwareComparison = Module1.Compare_Firmware_Documentation(ref fw_on_handset, ref fw_selected);
                        switch (eLocalFirmwareComparison)
                        {
                            case eFirmwareComparison.HS_SEL_FW_LOWER_THAN_HS_FW:
                            {
                                // Downgrade detected
                                if (DialogResult.Yes != MessageBox.Show("Handset already contains a more recent firmware version than the current firmware version selected. Would you still like to proceed?", "!! DOWNGRADE DETECTED !!", MessageBoxButtons.YesNo))
                                {
                                    return;
                                }
                                break;


                            } // end case, downgrade case


                            case eFirmwareComparison.HS_SEL_FW_EQUALS_HS_FW:
                            {
                                // Identical versions detected
                                if (DialogResult.Yes != MessageBox.Show("Handset already loaded with selected firmware version. Would you still like to proceed?", "!! CAUTION !!", MessageBoxButtons.YesNo))
                                {
                                    return;
                                }
                                break;


                            } // end case, identical FW case





                            case eFirmwareComparison.HS_SEL_FW_HIGHER_THAN_HS_FW:
                            {
                                // New Version.
                                break;
                            } // end case new FW case


                            // A comparison result outside the three known ones aborts without a
                            // message.
                            default:
                            {
                                return;


                            } // end explicit late bind, governed by switch






                        } // End switch






                        // Now, proceed.
                        CommunicationsManager.EnableDownloads(false);
                        // The page state is set and the page shown while downloads are still
                        // disabled.
                        SoftwareUpgradeControl1.SetUpgradeState(ePhoneMultiplicity.E_SINGLE_HANDSET);
                        DisplayUserControl(SoftwareUpgradeControl1);

                        // set up latest firmware file.
                        CommunicationsManager.SetMR300FirmwareFile(this.ParameterSetupControl1.CurrentSetupParameters.sMR300_Binary_File);
                        // Both firmware files are handed over, whatever type is connected.
                        CommunicationsManager.SetMR400FirmwareFile(this.ParameterSetupControl1.CurrentSetupParameters.sMR400_Binary_File);

                        CommunicationsManager.SetFunctionType(eFunctionType.E_SOFTWARE_UPGRADE, ePhoneMultiplicity.E_SINGLE_HANDSET);
                        CommunicationsManager.EnableDownloads(true);

                    } // end if we are ready to proceed with the downloads.

                    else
                    {
                        // Compatibility of firmware and LOGO failed.
                        string sMessage = "(CODE E002) Firmware compatibility checking failed: firmware upgrade disallowed.";

                        Console.Beep();
                        Module1.MessageBeep(0x00000040); // Warning Requires Attention
                        MessageBox.Show(sMessage, "* ERROR *", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        GlobalObjects.GlobalLogger.Log_Error("Firmware compatability checking failed: firmware upgrade disallowed.", "Form1::onePhoneToolStripMenuItem_Click");
                    }

                } // end if

                else
                {
                    // No firmware file selected.
                    string sMessage = "(CODE E004) No firmware file selected: firmware upgrade disallowed.";

                    Console.Beep();
                    Module1.MessageBeep(0x00000040); // Warning Requires Attention
                    MessageBox.Show(sMessage, "* ERROR *", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    GlobalObjects.GlobalLogger.Log_Error("No firmware file selected: firmware upgrade disallowed.", "Form1::onePhoneToolStripMenuItem_Click");
                }

            } // End If handset controls validate

        } // End OnePhoneToolStripMenuItem Click.




        /// <summary>
        /// Same checks as the single-phone upgrade. Compatibility and version are checked only
        /// against the handset connected now.
        /// </summary>
        private void multiplePhonesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ValidateActiveChildControl())
            {
                sFirmwareVersionInfo fw_selected = new sFirmwareVersionInfo();
                sFirmwareVersionInfo fw_on_handset = new sFirmwareVersionInfo();

                // Compare currently connected handset with the selected firmware information.
                CommunicationsManager.GetCurrentHandsetFirmwareInfo(ref fw_on_handset);

                // Use it later...
                if ((((this.CurrentlyConnectedHandset == eHandsetType.E_300_Handset) && (this.ParameterSetupControl1.CurrentSetupParameters.sMR300_Binary_File.Filename != RM_300_SETUP_PARAMETERS_UNDEFINED)) ||
                     ((this.CurrentlyConnectedHandset == eHandsetType.E_400_Handset) && (this.ParameterSetupControl1.CurrentSetupParameters.sMR400_Binary_File.Filename != RM_300_SETUP_PARAMETERS_UNDEFINED))))
                {
                    bool bLocalCompatibilityPass = false;


                    switch (this.CurrentlyConnectedHandset)
                    {
                        case eHandsetType.E_300_Handset:
                        {
                            fw_selected = this.ParameterSetupControl1.CurrentSetupParameters.sMR300_Binary_File.FirmwareInformation;
                            bLocalCompatibilityPass = Module1.Check_Firmware_and_LOGO_Compatibility(eHandsetType.E_300_Handset, ref fw_selected);
                            break;
                        } // end case 300 handset


                        case eHandsetType.E_400_Handset:
                        {
                            fw_selected = this.ParameterSetupControl1.CurrentSetupParameters.sMR400_Binary_File.FirmwareInformation;
                            bLocalCompatibilityPass = Module1.Check_Firmware_and_LOGO_Compatibility(eHandsetType.E_400_Handset, ref fw_selected);
                            break;
                        } // end case 400 handset


                        // Only 300 and 400 handsets pass the check above, so this default is not
                        // reached.
                        default:
                        {
                            return;

                        } // end default

                    } // end switch




                    if (bLocalCompatibilityPass)
                    {
                        eFirmwareComparison eLocalFirmwareComparison = Module1.Compare_Firmware_Documentation(ref fw_on_handset, ref fw_selected);
                        switch (eLocalFirmwareComparison)
                        {
                            case eFirmwareComparison.HS_SEL_FW_LOWER_THAN_HS_FW:
                            {
                                // Downgrade detected
                                if (DialogResult.Yes != MessageBox.Show("Current handset version is more recent than that which you selected. Would you still like to save your selection?", "!! DOWNGRADE DETECTED !!", MessageBoxButtons.YesNo))
                                {
                                    return;
                                } // end if

                                break;


                            } // end case, downgrade case


                            case eFirmwareComparison.HS_SEL_FW_EQUALS_HS_FW:
                            {
                                // Identical versions detected
                                if (DialogResult.Yes != MessageBox.Show("Current handset version matches that which you selected. Would you still like to save your selection?", "!! REDUNDANT OPERATION DETECTED !!", MessageBoxButtons.YesNo))
                                {
                                    return;
                                }

                                break;


                            } // end case, identical FW case





                            case eFirmwareComparison.HS_SEL_FW_HIGHER_THAN_HS_FW:
                            {
                                // New Version.
                                break;


                            } // end case new FW case


                            default:
                            {
                                return;

                            } // end explicit late bind, governed by switch






                        } // End switch







                        // Now, proceed.
                        CommunicationsManager.EnableDownloads(false);
                        SoftwareUpgradeControl1.SetUpgradeState(ePhoneMultiplicity.E_MULTIPLE_HANDSETS);
                        DisplayUserControl(SoftwareUpgradeControl1);


                        // set up latest firmware file.
                        CommunicationsManager.SetMR300FirmwareFile(this.ParameterSetupControl1.CurrentSetupParameters.sMR300_Binary_File);
                        CommunicationsManager.SetMR400FirmwareFile(this.ParameterSetupControl1.CurrentSetupParameters.sMR400_Binary_File);
                        CommunicationsManager.SetFunctionType(eFunctionType.E_SOFTWARE_UPGRADE, ePhoneMultiplicity.E_MULTIPLE_HANDSETS);
                        CommunicationsManager.EnableDownloads(true);
                    }

                    else
                    {
                        // Compatibility of firmware and LOGO failed.
                        string sMessage = "(CODE E002) Firmware compatibility checking failed: firmware upgrade disallowed.";

                        Console.Beep();
                        Module1.MessageBeep(0x00000040); // Warning Requires Attention
                        MessageBox.Show(sMessage, "* ERROR *", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        GlobalObjects.GlobalLogger.Log_Error("Firmware compatability checking failed: firmware upgrade disallowed.", "Form1::onePhoneToolStripMenuItem_Click");


                    } // end if

                } // end if


                else
                {
                    // No firmware file selected.
                    string sMessage = "(CODE E004) No firmware file selected: firmware upgrade disallowed.";

                    Console.Beep();
                    Module1.MessageBeep(0x00000040); // Warning Requires Attention
                    MessageBox.Show(sMessage, "* ERROR *", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    GlobalObjects.GlobalLogger.Log_Error("No firmware file selected: firmware upgrade disallowed.", "Form1::onePhoneToolStripMenuItem_Click");
                }

            }

        } // End MultiplePhonesToolStripMenuItem Click.




        /// <summary>
        /// Checks only that a logo path is configured for the connected type; there is no
        /// compatibility or version check. With E_NONE neither branch matches and the no-logo error
        /// is shown.
        /// </summary>
        private void oneUnitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ValidateActiveChildControl())
            {
                // Check LOGO before proceeding

                if ((((this.CurrentlyConnectedHandset == eHandsetType.E_300_Handset) && (this.ParameterSetupControl1.CurrentSetupParameters.sMR300_LOGO_Path_And_File != RM_300_SETUP_PARAMETERS_UNDEFINED)) ||
                     ((this.CurrentlyConnectedHandset == eHandsetType.E_400_Handset) && (this.ParameterSetupControl1.CurrentSetupParameters.sMR400_LOGO_Path_And_File != RM_300_SETUP_PARAMETERS_UNDEFINED))))
                {
                    // Now, proceed.
                    CommunicationsManager.EnableDownloads(false);
                    LogoUpgradeControl1.SetUpgradeState(ePhoneMultiplicity.E_SINGLE_HANDSET);
                    DisplayUserControl(LogoUpgradeControl1);
                    CommunicationsManager.SetFunctionType(eFunctionType.E_LOGO_UPGRADE, ePhoneMultiplicity.E_SINGLE_HANDSET);
                    CommunicationsManager.EnableDownloads(true);
                
                } // end if LOGO setup confirmed

                else
                {
                    // No LOGO file is set
                    string sMessage = "No logo file is set for the connected handset.";

                    Console.Beep();
                    Module1.MessageBeep(0x00000040); //message type mb_iconHand
                    MessageBox.Show(sMessage, "* ERROR *", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            } // End if phone contols validate
        } // End OneUnitToolStripMenuItem Click

        private void multipleUnitsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ValidateActiveChildControl())
            {
                            // Check LOGO before proceeding
                if ((((this.CurrentlyConnectedHandset == eHandsetType.E_300_Handset) && (this.ParameterSetupControl1.CurrentSetupParameters.sMR300_LOGO_Path_And_File != RM_300_SETUP_PARAMETERS_UNDEFINED)) ||
                     ((this.CurrentlyConnectedHandset == eHandsetType.E_400_Handset) && (this.ParameterSetupControl1.CurrentSetupParameters.sMR400_LOGO_Path_And_File != RM_300_SETUP_PARAMETERS_UNDEFINED))))
                {
                    // Now, proceed.
                    CommunicationsManager.EnableDownloads(false);
                    LogoUpgradeControl1.SetUpgradeState(ePhoneMultiplicity.E_MULTIPLE_HANDSETS);
                    DisplayUserControl(LogoUpgradeControl1);
                    CommunicationsManager.SetFunctionType(eFunctionType.E_LOGO_UPGRADE, ePhoneMultiplicity.E_MULTIPLE_HANDSETS);
                    CommunicationsManager.EnableDownloads(true);

                }

                else
                {
                    // No LOGO file is set
                    string sMessage = "No logo file is set for the connected handset.";

                    Console.Beep();
                    Module1.MessageBeep(0x00000040);
                    MessageBox.Show(sMessage, "* ERROR *", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            } // End if phone contols validate

        } // End MultipleHandsetsToolStripMenuItem Click

        // Advanced
        private void memoryDumpToScreenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ValidateActiveChildControl())
            {
                // One address map control is shared by the three memory pages. Each handler sets
                // its function, re-parents it into its own page and positions it before showing
                // that page.
                this.MemoryAdressMapControl1.SetFunctionalState(MR300_Mem_Function.eDumpMemToScreen);
                this.MemoryAdressMapControl1.Parent = this.MemDumpScreenControl1;
                this.MemoryAdressMapControl1.Location = new System.Drawing.Point(96, 23);
                this.MemoryAdressMapControl1.Show();
                DisplayUserControl(MemDumpScreenControl1);
            } // End if active page validates
        } // End Memory Dump to Screen Tool Strip Menu ItemClick

        private void memoryDumpToFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ValidateActiveChildControl())
            {
                this.MemoryAdressMapControl1.SetFunctionalState(MR300_Mem_Function.eDumpMemToFile);
                this.MemoryAdressMapControl1.Parent = this.MemDumpFileControl1;
                this.MemoryAdressMapControl1.Location = new System.Drawing.Point(96, 23);
				this.MemoryAdressMapControl1.Show();
                DisplayUserControl(MemDumpFileControl1);
            } // End if active page validates
        } // End Memory Dump to File Tool Strip Menu ItemClick

        private void writeFlashMemoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ValidateActiveChildControl())
            {
                this.MemoryAdressMapControl1.SetFunctionalState(MR300_Mem_Function.eWriteFlashMem);
                this.MemoryAdressMapControl1.Parent = this.WriteFlashMemoryControl1;
                // The flash page places the map at (3,3); the dump pages use (96,23).
                this.MemoryAdressMapControl1.Location = new System.Drawing.Point(3, 3);
                this.MemoryAdressMapControl1.Show();

                DisplayUserControl(WriteFlashMemoryControl1);

            } // End if active page validates

        } // End Write Flash Memory Tool Strip Menu ItemClick




        private void oneUnitPariToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // If none of the PARK values have been set, we must not proceed.
            if (ValidateActiveChildControl())
            {
                int iCount;
                sPARKSearchAndReplaceInfo park_info;
                bool bSearchAndReplaceDefined = false;

                // Indices run from PARK_1 to PARK_5 inclusive as ints, so both flag arrays need at
                // least PARK_5 + 1 entries. The upgrade proceeds when any PARK has replace or
                // delete set, and the first hit ends the loop.
                for (iCount = Convert.ToInt32(eHandsetPARKType.PARK_1); iCount <= Convert.ToInt32(eHandsetPARKType.PARK_5); iCount++)
                {
                    // Obtain local version of current PARK search & replace information defined for connected phone.
                    park_info = ParameterSetupControl1.ParameterPARKSetupControl1.CurrentPARK_SearchAndReplace_Information;

                    if ((park_info.bDoPARKReplace[iCount] == true) ||
                        (park_info.bDeleteItem[iCount] == true))
                    {
                        // If one is true, we can bail. We don't need to upgrade 
                        //if PARI and PARK won't be modified.
                        bSearchAndReplaceDefined = true;
                        break;

                    } // End If

                } // End for


                if (bSearchAndReplaceDefined == true)
                {
                    // There has to be at least one PARK to download - proceed.
                    CommunicationsManager.EnableDownloads(false);
                    // The search-and-replace set is passed while downloads are disabled. The page
                    // state and display follow after downloads are re-enabled.
                    CommunicationsManager.SetPARKSearchAndReplaceInfo(this.ParameterSetupControl1.ParameterPARKSetupControl1.CurrentPARK_SearchAndReplace_Information);
                    CommunicationsManager.SetFunctionType(eFunctionType.E_PARK_PARI_UPGRADE, ePhoneMultiplicity.E_SINGLE_HANDSET);
                    CommunicationsManager.EnableDownloads(true);
                    PARK_PARI_UpgradeControl1.SetUpgradeState(ePhoneMultiplicity.E_SINGLE_HANDSET);
                    DisplayUserControl(PARK_PARI_UpgradeControl1);
                }

                else
                {
                    // No PARK values set - bail out and raise error.
                    string sMessage = "(CODE E003) No PARK values have been set. PARK upgrade disallowed.";

                    Console.Beep();
                    Module1.MessageBeep(0x00000040);
                    MessageBox.Show(sMessage, "* ERROR *", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            } // End if active page validates

        } // End One Unit Pari Tool Strip Menu Item Click

        private void multipleUnitsPariToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ValidateActiveChildControl())
            {

                // Same action, just a different function.

                int iCount;
                sPARKSearchAndReplaceInfo park_info;
                bool bSearchAndReplaceDefined = false;


                for (iCount = Convert.ToInt32(eHandsetPARKType.PARK_1); iCount <= Convert.ToInt32(eHandsetPARKType.PARK_5); iCount++)
                {
                    // Obtain local version of current PARK search & replace information defined for connected phone.
                    park_info = ParameterSetupControl1.ParameterPARKSetupControl1.CurrentPARK_SearchAndReplace_Information;

                    if ((park_info.bDoPARKReplace[iCount] == true) ||
                        (park_info.bDeleteItem[iCount] == true))
                    {
                        // If one is true, we can bail. We don't need to upgrade 
                        //if PARI and PARK won't be modified.
                        bSearchAndReplaceDefined = true;
                        break;

                    } // End If

                } // End for


                if (bSearchAndReplaceDefined == true)
                {
                    // There has to be at least one PARK to download - proceed.
                    CommunicationsManager.EnableDownloads(false);
                    CommunicationsManager.SetPARKSearchAndReplaceInfo(this.ParameterSetupControl1.ParameterPARKSetupControl1.CurrentPARK_SearchAndReplace_Information);
                    CommunicationsManager.SetFunctionType(eFunctionType.E_PARK_PARI_UPGRADE, ePhoneMultiplicity.E_MULTIPLE_HANDSETS);
                    CommunicationsManager.EnableDownloads(true);
                    PARK_PARI_UpgradeControl1.SetUpgradeState(ePhoneMultiplicity.E_MULTIPLE_HANDSETS);
                    DisplayUserControl(PARK_PARI_UpgradeControl1);
                }

                else
                {
                    // No PARK values set - bail out and raise error.
                    string sMessage = "(CODE E003) No PARK values have been set. PARK upgrade disallowed.";

                    Console.Beep();
                    Module1.MessageBeep(0x00000040);
                    MessageBox.Show(sMessage, "* ERROR *", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            } // End if active page validates

        } // End Multiple Units Pari Tool Strip Menu Item Click




        private void oneUnitCustomToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (ValidateActiveChildControl())
            {
                // Only sets the page mode and shows the page; nothing is sent to the link manager
                // here.
                this.CustomSelectionSetupControl1.SetUpgradeState(ePhoneMultiplicity.E_SINGLE_HANDSET);
                DisplayUserControl(CustomSelectionSetupControl1);
            }
 
        } // End One Unit Custom Tool Strip Menu Item Click

        private void multipleUnitsCustomToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ValidateActiveChildControl())
            {
                this.CustomSelectionSetupControl1.SetUpgradeState(ePhoneMultiplicity.E_MULTIPLE_HANDSETS);
                DisplayUserControl(CustomSelectionSetupControl1);
            }

        } // End Multiple Units Custom Tool Strip Menu Item Click

        private void cutomSelectionToolStripMenuItem_Click(object sender, EventArgs e)
        {

        } // End Custom Selection Tool Strip Menu Item Click



        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (ValidateActiveChildControl())
            {
                DisplayUserControl(this.AboutControl1);
            }

        } // End aboutToolStripMenuItem_Click

        private void helpToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Help.ShowHelp(this,"300_400_DECT_SWDLA_Help.chm");
        } // end helpToolStripMenuItem_Click


        private void Form1_FormClosed (object sender, FormClosedEventArgs e)
        {
            // Handle alternate closing code.
            try
            {
                // Cleanup runs only if the port is open: the DL pin is released and DTR raised
                // before closing. Any exception is logged so the close still completes.
                if (this.serialPort1.IsOpen)
                {
                    CommunicationsManager.Set_DL_Pin(false);
                    this.serialPort1.DtrEnable = true;
                    this.serialPort1.Close();

                } // end if
            }

            catch (Exception e2)
            {
                GlobalObjects.GlobalLogger.Log_Error(e2.Message,"Form1::Form1_FormClosing");
            }
                

        } // End Form1_FormClosing







		/* Hardware Callback code:
		*
		* WARNING: THIS CODE WILL RUN ON AN INDEPENDENT THREAD!
		*
		*/

		private void OnHardwareDetectedHandsetConnected()
		{
			CommunicationsManager.StartManager(true);
								
		} // End OnHardwareDetectedHandsetConnected.



		private void OnHardwareDetectedHandsetDisconnected()
		{
			CommunicationsManager.StopManager(false);
			this.bDelegate_HandsetConnected = false;
			BeginInvoke(new Form1_Delegate(this.Delegate_SetHandsetConnectionStatus));
		} // End OnHardwareDetectedHandsetDisconnected.

		private void PortSelectionTimer_Tick(object sender, ElapsedEventArgs e)
		{
			int iCounter;

			RegistryKey CP2102DeviceKey = null;
            int iUSBSUBKeyCount;
            string[] USBSUBKey = null;

            string[] sArrayPortsConnected = null;
            RegistryKey DeviceParametersKey = null;
            string sPort;
            bool bActualPort;

			// Elapsed runs on a thread-pool thread every 250 ms. One successful probe sleeps at
			// least 300 ms (three 100 ms settles), so ticks overlap. Only the caller that swaps
			// syncPoint from 0 to 5 goes on, and the others return at once. The finally block sets
			// it back to 0 on every exit, including the early return when no device key is found.
			if ((Interlocked.CompareExchange(ref syncPoint, 5, 0)) == 0)
			{
				try
				{
					// Port Selection Time has elapsed. It should be reconfigured to normal mode.		
		
					// Step 1: rewrite the com port information in the HKEY_LOCAL_MACHINE registry hive, based on the available
					// devices found through KE Scan. We are looking for the correctly installed CP2102 driver.

					// Step 2: Obtain all subkeys of USB\\Vid_10c4&Pid_8215&Mi_00. This key indicates that there is a
					// CP2102 device installed and listed in the registry. Parse off each subkey to see if a valid port that
					// tallies with the currently active serial ports in the system can be found.
			
					// Look for USBSTOR device nodes that describe compatible USB storage devices
					// We found the CP2102
					bool bUnregisteredDetected;
					bUnregisteredDetected = false;
					iUSBSUBKeyCount = 0;
					// The key for product ID 0x8215 is tried first and the 0xea60 key is the
					// fallback. Device enum keys stay in the registry after a cable is unplugged,
					// so finding a key does not mean the device is present. The port-name
					// cross-check below decides that.
					CP2102DeviceKey = Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Enum\\USB\\Vid_10c4&Pid_8215&Mi_00");
					if (CP2102DeviceKey == null)
					{
						// We didn't find the correct registered CP2102 device...
						CP2102DeviceKey = Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Enum\\USB\\Vid_10c4&Pid_ea60&Mi_00");
						if(CP2102DeviceKey == null)
						{
							// Or we didn't find an unregistered one either: do nothing in this iteration.
							return;
						} // end if
						else
						{
							// But we did find an unregistered one...
							bUnregisteredDetected = true;
							// This code is not on the GUI thread. The message is raised again on
							// every tick for as long as only the fallback key exists and the timer
							// runs.
							Module1.Print_Error_Message_Threaded("(CODE E005) Unregistered CP2102 device detected - please use production equipment with Product ID 0x8215.");
						} // end else
					} // end if

					else
					{
						bUnregisteredDetected = false;
					}



					iUSBSUBKeyCount = CP2102DeviceKey.SubKeyCount;
					USBSUBKey = CP2102DeviceKey.GetSubKeyNames();

					sArrayPortsConnected	= SerialPort.GetPortNames();

					// If we didn't find anything other than a hardware flag, leave.
					for(int j=0; j<iUSBSUBKeyCount; j++)
					{
						// Check the device key again for all subkeys
						DeviceParametersKey = CP2102DeviceKey.OpenSubKey(USBSUBKey[j] + "\\Device Parameters");
						// An instance left partly installed has no Device Parameters key: it names no port.
						if (DeviceParametersKey == null)
							continue;
						// PortName under each instance's Device Parameters is the COM name Windows
						// gave that instance, for example "COM5".
						sPort = (string)DeviceParametersKey.GetValue("PortName");
						DeviceParametersKey.Close();

						// Cross-check whether this is a port known to Microsoft.
						bActualPort = false;
						// A name is tried only if SerialPort.GetPortNames lists it right now. This
						// filters out instances left over from earlier plug-ins.
						for (iCounter = 0; iCounter < sArrayPortsConnected.Length; iCounter++)
						{
							if(sArrayPortsConnected[iCounter] == sPort)
							{
								bActualPort = true;
								break;
							} // end if
							
						} // end for

						if(bActualPort == false)
						{
							// assumption: Take the last port defined in the ports list for the CP2102 device.
							continue;
						
						} // end if


						// Serial port can cause a crash again in the .Close() method, if the device has been removed immediately before - despite the registers being periodically scanned.
						// The port is closed first: an open port refuses a new name. A tick that runs
						// after the timer was stopped leaves the link manager's port alone.
						if (serialPort1.IsOpen == true && PortSelectionTimer.Enabled) serialPort1.Close();

						// Set the port of interest on the port on which the CP2102 is enumerated.
						serialPort1.PortName = sPort;
						// Test that this is the correct port, by opening the port and seeing if the CTS and DSR pins
						// are required high.

						// Also, note: The serial port might throw an exception, which we catch,
						// which would occur in the .open method, if the port has used (i.e: by an X-modem download
						// soeration, for example). Therefore, for a 'XMODEM' window, the PortSelectionTimer should have been
						// reset.
                    
                    
						// The hang in the link moves the hang here...
						serialPort1.Open();

						// Turn on second battery pins.
						CommunicationsManager.SetHandset_Power(true);                    

						// Turn on DL pin, so we can test CTS.
						CommunicationsManager.Set_DL_Pin(true);

						// Time delay to allow line to settle
						Thread.Sleep(100);


						// Is BOTH DSR and CTS low?
						if (serialPort1.DsrHolding == false)
						{
							// A port is accepted only when, with power and DL on, DSR and CTS both
							// read low, and CTS then reads high once DL is dropped. Any other
							// pattern rejects the port and the next subkey is tried. A rejected
							// port costs at least 200 ms of sleeps.
							if (serialPort1.CtsHolding == false)
							{
								// Turn off PDn pin to restart handset.
								CommunicationsManager.Set_DL_Pin(false);
						
								// Time delay to allow line to settle
								Thread.Sleep(100);


								// Has CTS gone high now?
								if (serialPort1.CtsHolding == true)
								{
									// Now resume...									
									// Turn off Batteries.
									CommunicationsManager.SetHandset_Power(false);
									// After the power-off gap, DL is raised again before power
									// returns. Keep that order.
									Thread.Sleep(100);

									CommunicationsManager.Set_DL_Pin(true);
									CommunicationsManager.SetHandset_Power(true);

									// Everything is successful! Start polling thread for handshake.
									// Stop timer first.
									PortSelectionTimer.Stop();

									// Now, start... send 'true'
									CommunicationsManager.StartManager(true);

									// Leaves the subkey loop with the port open and in use by the
									// link manager. The timer was stopped just before this, so no
									// later tick reopens or closes the port. It stays stopped
									// until DEL_OnResetLinkManager starts it again.
									break;
								}

								else
								{
									// Move on, but first, close the serial port, under the polling task thread.
									CommunicationsManager.Set_DL_Pin(true);
									serialPort1.Close();	

									// Delay for USB to settle.
									Thread.Sleep(100);

								} // end if			
							} // end if
							else
							{
								// CTS already high with DL raised: not the tool, so the port is closed as below.
								serialPort1.Close();

								// Delay for USB to settle.
								Thread.Sleep(100);
							}
						}

						// ON OR OFF:
						else
						{
							// Close the serial port.
							serialPort1.Close();	

							// Delay for USB to settle.
							Thread.Sleep(100);

						} // end if
						
					} // end for
					
				} // end try

				// Various error handlers.
				catch (InvalidOperationException ex)
				{
					// This clause must stay ahead of the general one, because C# rejects a more
					// specific catch placed after one that already handles its base type. Any
					// exception ends the tick, and the next tick starts again from the first
					// subkey.
					GlobalObjects.GlobalLogger.Log_Error(ex.Message,"Form1::PortSelectionTimer_Tick");

					// Exception.Data can hold extra key/value details. Each entry is logged as
					// "key:value" under the same source tag.
					IDictionaryEnumerator DataEnumerator = ex.Data.GetEnumerator();
					try
					{
						while (DataEnumerator.MoveNext())
						{
							DictionaryEntry DicEntry = (DictionaryEntry)DataEnumerator.Current;
							GlobalObjects.GlobalLogger.Log_Error(DicEntry.Key + ":" + DicEntry.Value,"Form1::PortSelectionTimer_Tick");
						}
					}
					finally
					{
						// The cast disposes the enumerator only if it implements IDisposable.
						IDisposable TmpEnum = DataEnumerator as IDisposable;
						if(TmpEnum != null)
							TmpEnum.Dispose();

					} // end dispose call

				} // end catch

				catch (Exception ex)
				{
					GlobalObjects.GlobalLogger.Log_Error(ex.Message,"Form1::PortSelectionTimer_Tick");
					IDictionaryEnumerator DataEnumerator = ex.Data.GetEnumerator();

					try
					{
						while (DataEnumerator.MoveNext())
						{
							DictionaryEntry DicEntry = (DictionaryEntry)DataEnumerator.Current;
							GlobalObjects.GlobalLogger.Log_Error(DicEntry.Key + ":" + DicEntry.Value,"Form1::PortSelectionTimer_Tick");
						}
					}
					finally
					{
						IDisposable TmpEnum = DataEnumerator as IDisposable;
						if(TmpEnum != null)
							TmpEnum.Dispose();

					} // end dispose call

				} // end catch				
					

				finally
				{
					if (CP2102DeviceKey != null)
						CP2102DeviceKey.Close();
					// Always, always, always!
					syncPoint = 0;
				} // end finally

			} // end if syncPoint - critical section

		} // End PortSelectionTimer_Tick.




		// As the default event handler for these hardware I/O events, the name cannot be changed.
		// Basically, we need to poll the Windows registry (HKEY_LOCAL_MACHINE) folder, at an interval
		// determined by the PortSelectionTimer.Elapsed() event. At the end, for each key check
		// we make, we need to 'set' the port on the serial port object.



        private void RegisterHidNotification()
        {
            CP2102_USB_Hardware_Detection.Win32.DEV_BROADCAST_DEVICEINTERFACE mydevinf = new CP2102_USB_Hardware_Detection.Win32.DEV_BROADCAST_DEVICEINTERFACE();
            IntPtr filterBuffer;
            int size = Marshal.SizeOf(mydevinf);

            // dbcc_size must equal the marshalled size of the structure passed to
            // RegisterDeviceNotification.
            mydevinf.dbcc_size = size;
            mydevinf.dbcc_devicetype = CP2102_USB_Hardware_Detection.Win32.DBT_DEVTYP_DEVICEINTERFACE;
            mydevinf.dbcc_reserved = 0;
            mydevinf.dbcc_classguid = CP2102_USB_Hardware_Detection.Win32.GUID_DEVINTERFACE_USB_DEVICE;
            mydevinf.dbcc_name = 0;

            filterBuffer = Marshal.AllocHGlobal(size);
            Marshal.StructureToPtr(mydevinf, filterBuffer, true);

            IntPtr notificationHandle;

            // 0: DEVICE_NOTIFY_WINDOW_HANDLE
            notificationHandle = Module1.RegisterDeviceNotification(this.Handle, filterBuffer, 0);
            // The filter is read during the call only.
            Marshal.FreeHGlobal(filterBuffer);

            // A zero return means no interface notifications reach OnDeviceChange, so cable
            // removal is not seen there. This is only logged; the port selection timer still finds
            // the cable by polling.
            if (notificationHandle == System.IntPtr.Zero)

            {
                int lastError = Module1.GetLastError();
                GlobalObjects.GlobalLogger.Log_Error("System error(" + lastError.ToString() + ")received on registering for hardware events.", "Form1::RegisterHidNotification");                
            }
        } // End RegisterHidNotification.



        void OnDeviceChange(ref Message msg)
        {
 
 
            Int32 iDeviceEvent = (int)msg.WParam;
 
            if ( (iDeviceEvent == CP2102_USB_Hardware_Detection.Win32.DBT_DEVICEARRIVAL) || (iDeviceEvent == CP2102_USB_Hardware_Detection.Win32.DBT_DEVICEREMOVECOMPLETE) )
            {
                CP2102_USB_Hardware_Detection.Win32.DEV_BROADCAST_HDR hdr = (CP2102_USB_Hardware_Detection.Win32.DEV_BROADCAST_HDR)Marshal.PtrToStructure(msg.LParam, typeof(CP2102_USB_Hardware_Detection.Win32.DEV_BROADCAST_HDR));
 
                // Offset 4 is dbch_devicetype in DEV_BROADCAST_HDR, just after the 4-byte
                // dbch_size. Only device-interface broadcasts have the name layout read below.
                Int32 devType = Marshal.ReadInt32(msg.LParam, 4);
 
                if (devType != CP2102_USB_Hardware_Detection.Win32.DBT_DEVTYP_DEVICEINTERFACE)
                {
                    return;
                }
	
                // Valid only after the device-type check above. For this type LParam points to a
                // DEV_BROADCAST_DEVICEINTERFACE, whose dbcc_name holds the device path.
                string sLocalKeyname = new string(((CP2102_USB_Hardware_Detection.Win32.DEV_BROADCAST_DEVICEINTERFACE1)Marshal.PtrToStructure(msg.LParam, typeof(CP2102_USB_Hardware_Detection.Win32.DEV_BROADCAST_DEVICEINTERFACE1))).dbcc_name);

                // Matching uses string.Contains, which is ordinal and case-sensitive. These paths
                // must match the reported device path exactly, letter case included.
                string sToolDevicePath = @"USB#Vid_10c4&Pid_8215&Mi_00#0001_00#{" + "993f7832-6e2d-4a0f-b272-e2c78e74f93e" + "}";
                string sUnregisteredDevicePath = @"USB#Vid_10c4&Pid_ea60&Mi_00#0001_00#{" + "993f7832-6e2d-4a0f-b272-e2c78e74f93e" + "}";


                // Arrival of either cable is left to the port selection timer. Only other devices
                // produce a message here.
                if (iDeviceEvent == CP2102_USB_Hardware_Detection.Win32.DBT_DEVICEARRIVAL) 
                {
                    // Known devices are picked up by the port selection timer; only report anything else.
					if ((sLocalKeyname.Contains(sToolDevicePath) == false) && (sLocalKeyname.Contains(sUnregisteredDevicePath) == false))
                    {
                        Module1.ErrorMessage("(CODE W006) " + sLocalKeyname  + " : Unregistered CP2102 device connected - please use production equipment with Product ID 0x8215.");
                        GlobalObjects.GlobalLogger.Log_Error(sLocalKeyname.ToString() + " connected.","Form1::OnDeviceChange");
                    }
 
                } 
                else
                {
					// Removing either cable resets the link manager. OnResetLinkManager queues the
					// reset with BeginInvoke even though this is already the GUI thread, so the
					// reset runs after this message has been handled.
					if (sLocalKeyname.Contains(sToolDevicePath) == true)
					{
                        OnResetLinkManager(this,"Software Download Tool disconnected.");
					}
					else if(sLocalKeyname.Contains(sUnregisteredDevicePath) == true)
                    {
						OnResetLinkManager(this,"Unregistered CP2102 device disconnected - please use production equipment with Product ID 0x8215.");
                    }
					else
					{
						Module1.ErrorMessage("(CODE W007) " + sLocalKeyname + " : Unknown device disconnected.");
						GlobalObjects.GlobalLogger.Log_Error(sLocalKeyname + " disconnected.","Form1::OnDeviceChange");
					}

                }// else

            }// if( (iDeviceEvent == 0x8000) ||
 
        } // End OnDeviceChange



        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // The registration in RegisterHidNotification is what brings interface arrivals and
            // removals of that class here.
            if (m.Msg == CP2102_USB_Hardware_Detection.Win32.WM_DEVICECHANGE)
            {
                OnDeviceChange(ref m);
            }
 
            // base.WndProc always runs, so WM_DEVICECHANGE and every other message still get
            // default handling.
            base.WndProc(ref m);
 
        } // End WndProc

			
}// class form1

} // end namespaces
