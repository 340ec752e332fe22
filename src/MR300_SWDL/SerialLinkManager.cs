/*
 * Runs a handset flashing and readout protocol over a serial port, as a state machine driven by
 * its own timer tick and by the port's receive events. StartManager power cycles the handset with
 * the download pin set. In the DEFAULT state each tick then sends a fixed jump program until the
 * handset answers 0xC0. The link then moves to 57600 baud and reads the handset's data: flash IDs,
 * versions, checksums, type, IPEI and PARKs. Through SetFunctionType and EnableDownloads the
 * client then runs software, logo or PARK upgrades, flash dumps or flash writes. TransmitData
 * sends each command that BuildMessageToTransmit loads, and ProcessBufferedSerialDataRX acts on
 * the replies that the Buffer_* methods rebuild from OnSerialDataRX's bytes, while results and
 * progress reach the client through the declared events.
 */
using System;
using System.Linq;
using System.IO.Ports;
using System.Timers;
using System.Threading;
using System.IO;
using System.Windows.Forms;  // required for MessageBox

namespace MR300_SWDL
{
    public partial class SerialLinkManager : System.Timers.Timer
    {
        //****************************
        //*  START EVENT DECLARATIONS *
        // Declare an event delegate to indicate to the client(MR300Form) that all operations are completed.
        public delegate void OnAllOperationsComplete(object Sender);
        // Declare an event delegate to indicate to the client(MR300Form) whether or not the current operation was successful.
        public delegate void OnCurrentOperationStatus(object Sender, eHandsetOperationStatus CurrentStatus);
        // Declare an event delegate to indicate to the client(MR300Form) the status of the handset connection.
        public delegate void OnHandsetConnectionStatus(object Sender, eHandsetConnectionStatus ConnectionStatus, eHandsetType ConnectedHandsetType);
        // Declare an event delegate to indicate to the client(MR300Form) the status of the logo upgrade operation.
        public delegate void OnLogoDownloadStatus(int iProgressMax, int iProgress);
        // Declare an event delegate to indicate to the client(MR300Form) the chunk of memory read from handset to be written to file
	    public delegate void OnMemoryDumpToFileStatus(object Sender, byte[] baFileData, ushort Length, uint uiBytesDownloaded, uint uiTotalBytesToDownload);
        // Declare an event delegate to indicate to the client(MR300Form) the chunk of memory read from handset to be displayed on screen
	    public delegate void OnMemoryDumpToScreenComplete(object Sender, byte[] baScreenData, ushort Length, uint uiStartFlashAddress);
        // Declare an event delegate to indicate to the client(MR300Form) that the transfer should be stopped due to a problem.
        public delegate void OnNoComs_ResetLinkManager(object Sender, string sMessage);
        // Declare an event delegate to indicate to the client(MR300Form) the status of the PARK upgrade operation.
        public delegate void OnPARKDownloadStatus(int iProgressMax, int iProgress);
        // Declare an event delegate to indicate to the client(MR300Form) that the requested handset data has been read.
        public delegate void OnReadHandsetDataComplete(object Sender, ReadHandsetDataEventArgs e);
        // Declare an event delegate to indicate to the client(MR300Form) that the ParkOperations have completed.
        public delegate void OnReadPARKComplete(UInt64 uiPARK1, UInt64 uiPARK2, UInt64 uiPARK3, UInt64 uiPARK4, UInt64 uiPARK5);
        // Declare an event delegate to indicate to the client(MR300Form) the status of the software upgrade operation.
        public delegate void OnSoftwareDownloadStatus(int iProgressMax, int iProgress, string sMessage);
        // Declare an event delegate to indicate to the client(MR300Form) the status of the write to flash operation
	    public delegate void OnWriteFlashMemoryStatus(object Sender, bool bComplete);

        // Declare an event to indicate to the client(MR300Form) to update its display upon completion of the 'read handset data' operation.
        public event OnReadHandsetDataComplete OnLinkManagerReadHandsetDataCompleteEvent;
        // Declare an event to indicate to the client(MR300Form) to stop all operations due to major error.
        public event OnNoComs_ResetLinkManager OnLinkManagerNoComs_ResetLinkManager;
        // Declare an event to indicate to the client(MR300Form) the status of the current operation.
        public event OnCurrentOperationStatus OnLinkManagerCurrentOperationStatusEvent;
        // Declare an event to indicate to the client(MR300Form) the connection status of the handset.
        public event OnHandsetConnectionStatus OnLinkManagerHandsetConnectionStatusEvent;
        // Declare an event to indicate to the client(MR300Form) that all operations are completed.
        public event OnAllOperationsComplete OnLinkManagerAllOperationsCompleteEvent;
        // Declare an event to indicate to the client(MR300Form) the status of the software upgrade operation.
        public event OnSoftwareDownloadStatus OnLinkManagerSoftwareDownloadStatusEvent;
        // Declare an event to indicate to the client(MR300Form) the status of the logo upgrade operation.
        public event OnLogoDownloadStatus OnLinkManagerLogoDownloadStatusEvent;
        // Declare an event to indicate to the client(MR300Form) the status of the PARK upgrade operation.
        public event OnPARKDownloadStatus OnLinkManagerPARKDownloadStatusEvent;
        // Declare an event to indicate to the client(MR300Form) that the ParkOperations have completed.
        public event OnReadPARKComplete OnLinkManagerReadPARKCompleteEvent;
        // Declare an event to indicate to the client(MR300Form) the chunk of memory read from handset to be displayed on screen
	    public event OnMemoryDumpToScreenComplete OnLinkManagerMemoryDumpToScreenCompleteEvent;
        // Declare an event to indicate to the client(MR300Form) the chunk of memory read from handset to be written to file
	    public event OnMemoryDumpToFileStatus OnLinkManagerMemoryDumpToFileStatusEvent;
        // Declare an event to indicate to the client(MR300Form) the status of the write to flash operation
	    public event OnWriteFlashMemoryStatus OnLinkManagerWriteFlashMemoryStatusEvent;
        //*  END EVENT DECLARATIONS   *
        //*****************************

        private static int syncPointOnTick = 0;
        /// <summary>
        /// Set by Interlocked.CompareExchange while StartManager runs, so a second call arriving
        /// meanwhile, for example from a DSR change, returns without doing anything; the finally
        /// block clears it. Like syncPointOnTick it is static, so it is shared by every
        /// SerialLinkManager in the process.
        /// </summary>
        private static int syncPointStartManager = 0;

        /// <summary>
        /// Public so the client fills it before a logo upgrade. For a 300 handset,
        /// BuildMessageToTransmit_UpgradeLogo copies all 457 bytes to offset 497 of the sector
        /// image that was read from the handset.
        /// </summary>
        public byte[] baMR300LogoBuffer = new byte[457];           // Packed MR300 logo
        /// <summary>
        /// For a 400 handset all 7350 bytes go to offset 63956 of the 0x20000-byte image read from
        /// 0xD0000, so that image must have been read before the write step starts.
        /// </summary>
        public byte[] baMR400LogoBuffer = new byte[7350];          //  "     MR400 logo

        //********************************
        // START Private/protected variables 
        private SerialPort ASerialPort = null;
        /// <summary>
        /// Holds the last loaded command. Only LoadTransmitData writes it, and OnTick resends it
        /// unchanged on a timeout, so the command stays available for retries until the next one is
        /// built. SendACK and SendNACK write to the port directly and leave it alone.
        /// </summary>
        private byte[] baTXBuffer = null;                   // Contains data to transmit when method BuildMessageToTransmit() invoked
        /// <summary>
        /// Raw bytes of one serial read. BufferSerialDataRX hands them to the Buffer_* parsers
        /// starting at index 0.
        /// </summary>
        private byte[] baRXBuffer = null;                   // Contains data read via serial port
        /// <summary>
        /// The message given to ProcessBufferedSerialDataRX starts at index 0: the code byte, then
        /// for framed replies a length byte, the payload and an XOR checksum. The UpdateGUI methods
        /// read the reply's data straight from here, so they must run before the next serial read
        /// refills it.
        /// </summary>
        private byte[] baMSGBuffer = null;                  // Contains built up complete messages(in the case of build up via multiple internal calls to BufferSerialDataRX())
        /// <summary>
        /// Scratch area in which each command builder assembles a frame before LoadTransmitData
        /// copies it out. UpdateGUI also copies dump data here, and the same array is passed to the
        /// memory dump events, so later commands overwrite what the client was given.
        /// </summary>
        private byte[] baTEMPBuffer = null;                 // Contains temp data buffer for basic misc use if required 
        /// <summary>
        /// Loaded whole from the chosen firmware file on the first DOWNLOAD step after a file was
        /// set or the manager stopped. Later chunks and later upgrades reuse it while the matching
        /// NeedsLoading flag stays false.
        /// </summary>
        private byte[] baFirmwareFileBuffer = null;         // Contains downloaded firmware file        
        /// <summary>
        /// Allocated by the constructor at 131072 bytes (0x20000), the size of the largest sector
        /// read, from the 400 handset. The 300 path uses only the first 0x2000 bytes.
        /// </summary>
        private byte[] baDataSectorBuffer = null;           // Used for either logo file or PARK file processing
        /// <summary>
        /// 256 bytes. SetWriteToFlashData copies the client's data here, and the write flash
        /// READ_DATA_SAVE_SECTOR step splices it into the sector image.
        /// </summary>
        private byte[] baWriteFlashMemBuf = null;           // Used for holding data to be written to handset flash memory
        /// <summary>
        /// When false, a multi-handset operation being resumed after a new connection waits for the
        /// user to press OK in a message box before it restarts.
        /// </summary>
        private bool bAutomaticDownloadResumingEnabled = false; // Enables/Disables automatic downloading on the event of an interruption.
        /// <summary>
        /// TransmitData sets it when it sends code 0x30 or 0x31, ProcessBufferedSerialDataRX clears
        /// it on a 0x30 or 0x31 reply, and OnTick clears it when a command is given up. While it is
        /// set, OnSerialPinChanged ignores DSR changes.
        /// </summary>
        private bool bEEPROMOperationPending = false;       // Set while an EEPROM read/write command is awaiting its response
        /// <summary>
        /// Selects which builder BuildMessageToTransmit calls and which counter update
        /// UpdateByteCounters calls. eNXP_DL_COMPLETE matches no builder case, so nothing is loaded
        /// for it.
        /// </summary>
        private eFunctionType CurrentDownloadType;
        /// <summary>
        /// If this is E_MULTIPLE_HANDSETS when a 0xC0 handshake arrives, the operation in
        /// CurrentDownloadType is stored as the resume target before the handset data read replaces
        /// it.
        /// </summary>
        private ePhoneMultiplicity CurrentMultiplicity;
        /// <summary>
        /// ResumeDownloadType and ResumeMultiplicity name the operation restarted after the handset
        /// data read when bResumeUploads is set. The constructor and EnableDownloads(false) reset
        /// them to eNXP_DL_COMPLETE for a single handset.
        /// </summary>
        private eFunctionType ResumeDownloadType;
        private ePhoneMultiplicity ResumeMultiplicity;
        /// <summary>
        /// DEFAULT: 38400 baud, and each tick sends the jump program until 0xC0 arrives. TX: 57600
        /// baud with one command in flight. DISPOSED: the tick does nothing and OnSerialDataRX
        /// leaves received bytes unread.
        /// </summary>
        private eManagerState CurrentLinkManagerState;
        /// <summary>
        /// TX_CMD_DEFAULT waits for the one-byte ACK of a command just sent, and
        /// TX_CMD_WAIT_ACKNOWLEDGE then waits for its framed reply. SetCommandTransmissionState
        /// also sets the timeout for each.
        /// </summary>
        private eCommandTXState CurrentCommandTransmissionState;
        /// <summary>
        /// Goes ERASE, DOWNLOAD, VERIFY in that order, advanced by
        /// UpdateByteCounters_UpgradeSoftware.
        /// </summary>
        private eDownloadFirmwareState CurrentFirmwareDownloadState;
        /// <summary>
        /// A 300 handset goes READ_DATA_SECTOR, READ_DATA_SAVE_SECTOR, WRITE_DATA_SECTOR,
        /// VERIFY_DATA_SECTOR, ERASE_DATA_SECTOR, WRITE_DATA_SAVE_SECTOR, VERIFY_DATA_SAVE_SECTOR
        /// and ends with VERIFY_DL_CCIT_CHECKSUM. A 400 handset goes READ_DATA_SECTOR,
        /// READ_DATA_SAVE_SECTOR, WRITE_DATA_SAVE_SECTOR, VERIFY_DATA_SAVE_SECTOR and ends there.
        /// </summary>
        private eDownloadLogoState CurrentLogoDownloadState;
        /// <summary>
        /// Reuses the logo states and always follows the 300 sequence, on 0x84000 and 0x86000 with
        /// 0x2000 bytes.
        /// </summary>
        private eDownloadLogoState CurrentWriteFlashState;
        /// <summary>
        /// Read order: GET_ADDRESS, GET_VERSION (skipped on erased flash), GET_CHECKSUMS,
        /// GET_FLASH_TYPE, GET_HANDSET_TYPE, GET_SELECTED_SYSTEM, GET_RADIO_REGIONAL_SETTING,
        /// GET_PSN when bGetPhoneIPEI is set, then GET_PARKS once for each of the five slots.
        /// </summary>
        private eReadHandsetDataState CurrentReadHandsetDataState;
        /// <summary>
        /// When set, BuildMessageToTransmit and UpdateGUI pick the step from the bCombined_* flags
        /// in the order software, logo, PARK. UpdateByteCounters clears each flag once its part
        /// completes.
        /// </summary>
        private bool bCOMBINED_UPGRADE = false;
        private bool bCombined_Logo = false;
	    private bool bCombined_Software = false;
        private bool bCombined_PARK = false;
        private bool bCheckSumValidation = false;
        /// <summary>
        /// Set when the running operation has no further command. ProcessBufferedSerialDataRX then
        /// disposes the link and raises all-operations-complete instead of building another
        /// command, and EnableDownloads then does not enter TX.
        /// </summary>
        private bool bTransferComplete = false;
        /// <summary>
        /// Set on every 0xC0 handshake, so the handset data read that follows includes the GET_PSN
        /// step.
        /// </summary>
        private bool bGetPhoneIPEI = false;                  // Indicates that the IPEI is to be read also
        /// <summary>
        /// Set by SetFunctionType, by the logo and write flash counter updates, and between
        /// combined parts. The next chunked builder consumes it to latch its total and, for
        /// uploads, the checksum range and sum.
        /// </summary>
        private bool bInitiateTransfer = false;
        private bool bInitializationComplete = false;
        private bool bResumeUploads = false;                 // Indicates that the interrupted upload should be resumed
        private bool bMR300FirmwareFileNeedsLoading=false;   // Indicates that the new MR300 firmware needs to be loaded to save reloading every time handset is connected
        private bool bMR400FirmwareFileNeedsLoading=false;   // Indicates that the new MR400 firmware needs to be loaded to save reloading every time handset is connected
        private bool bMessageInBuf_Incomplete = false;       // When receiving data- unless handset is physically connected then message may come in parts/incomplete
        private UInt16 uiMessageInBuf_ByteCountRemaining = 0;// When receiving data- unless handset is physically connected then message may come in parts/incomplete if so then .. w/e remains is here
        private UInt16 uiMessageInBuf_BytesBuiltUp = 0;      // When receiving data- unless handset is physically connected then message may come in parts/incomplete if so then .. Running total of characters received.
        private int iSerialBytesRead = 0;                    // The size of data received by OnSerialDataRX. Could be complete unless connecting via USB in which case it may be the actual complete message or part of it.
        /// <summary>
        /// Full byte count of the message at the head of the buffer. For 0x01 and 0x31 replies it
        /// is the length byte plus 4 (a length byte of 0x1C gives 32: code, length, 29 data bytes,
        /// checksum); otherwise it is the fixed size from GetFixedLengthMessageSize.
        /// </summary>
        private int iLengthOfMessage = 0;                    // Length of the message being received. Used to determine complete messages received.
        private byte MsgCode = 0;                            // the code of the message received.
        private bool bMessageLengthUnknown = false;          // the length of the message received is unknown when the first block of data is dissected- unless the message is complete! i.e. 1 byte message
        /// <summary>
        /// Byte count given to SetWriteToFlashData. It is at most 256, the size of
        /// baWriteFlashMemBuf.
        /// </summary>
        private int iWriteFlashMemSize = 0;

        // Management
        private bool bCurrentHandsetFlashErased = false;
        /// <summary>
        /// UpdateGUI_UpgradeLogo or UpdateGUI_WriteFlash sets it from a verify reply before the
        /// counter update runs. Only the counter update after VERIFY_DATA_SAVE_SECTOR acts on it: a
        /// mismatch sends the flow back to WRITE_DATA_SAVE_SECTOR, and the flag is then cleared.
        /// </summary>
        private bool bLogoDownloadChksumFailed = false;
        private int iACK_Counter = 0;
        /// <summary>
        /// Sends of the current command. SetManagerState(TX) resets it to 0 and each send adds one;
        /// a tick that finds it at 3 gives the command up.
        /// </summary>
        private int iCmd_TX_Counter = 0;
        /// <summary>
        /// Jump program sends since the last power cycle or reset. At 5 the tick raises the
        /// no-communication event and the count starts again from 0.
        /// </summary>
        private int iDL_JumpProgramCounter = 0;
        /// <summary>
        /// Counts NACKs received, and NACKs sent, for the command now awaiting its reply. Entering
        /// the reply wait resets it.
        /// </summary>
        private int iNACK_Counter = 0;
        /// <summary>
        /// Index 0 to 4 of the PARK slot that GetPhoneParks reads next. SetFunctionType resets it
        /// for each handset data read.
        /// </summary>
        private int iPARKGetCounter = 0;
        private int iPARKCounter = 0;                 // Used when this transfer is a PARK transfer
        private int iPARKTotal = 0;                   // Used when this transfer is a PARK transfer
        /// <summary>
        /// Number of baTXBuffer bytes that TransmitData sends. Only LoadTransmitData sets it.
        /// </summary>
        private int iTXDataSize = 0;                  // Size of data in buffer to transmit
        /// <summary>
        /// i_MSG_TX_OK is the reply code expected for the last command, which is its own code byte,
        /// such as 0x01 for ReadFlash. i_MSG_TX_KO is that code plus 0x10, such as 0x11, the
        /// handset's failure reply. TransmitData sets both.
        /// </summary>
        private int i_MSG_TX_OK = 0;
        private int i_MSG_TX_KO = 0;

        // Byte counters
        private int iBytesToTransferRemaining = 0;    // iTotalBytesToTransfer - iBytesTransferred
        /// <summary>
        /// After each accepted reply, UpdateByteCounters adds iBytesToTransferPending to this
        /// count. It moves the operation to its next step only when the sum equals
        /// iTotalBytesToTransfer.
        /// </summary>
        private int iBytesTransferred = 0;            // current index or amount of bytes transferred so far of this message;  worst case = uiTotalBytesToTransfer
        private int iBytesToTransferPending = 0;      // when programming flash (for example) the data is sent in packets of 256- once Tx completed successfully then next message is built based on these values being updated
        private int iTotalBytesToTransfer = 0;        // The amount of bytes required to be transferred to download the file or required to be read from handset for example. 

        // Flash Checksum validation
        private UInt32 uiFlashCheckSumStartAddr;      // holds the flash start address from which a checksum will be calculated by the handset.
        /// <summary>
        /// Only UploadDataToHandsetFlash sets both, at the start of an upload, so each VERIFY step
        /// checks the range of the upload just before it. The end is start plus size minus 1:
        /// 0x84000 + 0x2000 - 1 = 0x85FFF.
        /// </summary>
        private UInt32 uiFlashCheckSumEndAddr;        // holds the flash end address to end the checksum calculation operation at.

        // User defined variables
        private UInt32 uiUserInputFlashStartAddr = 0; // For either Readflash or programming flash - start address must only be user defined
        private UInt32 uiUserInputFlashEndAddr = 0;   // End address for reading flash.
        /// <summary>
        /// Byte count of a flash dump. The screen dump reads it in a single ReadFlash, whose size
        /// byte holds at most 256.
        /// </summary>
        private UInt32 uiUserInputSize = 0;           // Number of bytes for the flash operation

        private UInt32 uiReadEEPROMAddress;           // holds the address to read the EEPROM from
        private UInt32 uiReadFlashAddress;            // holds the address to read the Flash from
        
        private UInt32 uiCheckSumToValidate = 0;      // the checksum of the data transferred, to compare against the one calculated by the handset
                                                
        // Software Download
        private UInt32 uiAddrOfSoftwareVersTblInFlash;// Address of the software version table in flash
        
        // Software information
        private sbyte cApplicationVersion1;           // Read from handset
        private sbyte cApplicationVersion2;           // Read from handset
        private sbyte cApplicationSubVersion1;        // Read from handset
        private sbyte cApplicationSubVersion2;        // Read from handset
        private sbyte cPlatformVersion1;              // Read from handset
        private sbyte cPlatformVersion2;              // Read from handset
        private sbyte cPlatformSubVersion1;           // Read from handset
        private sbyte cPlatformSubVersion2;           // Read from handset
        private sbyte cProductTarget1;                // Read from handset
        private sbyte cProductTarget2;                // Read from handset
        /// <summary>
        /// uiGlobalChsm, uiBootRomChksm and uiBootFlashChksm are filled from the GET_CHECKSUMS
        /// reply. They are copied into CurrentHandsetParameters only after the fifth PARK has been
        /// read.
        /// </summary>
        private UInt32 uiGlobalChsm;                  // Read from handset
        private UInt32 uiBootRomChksm;                // Read from handset
        private UInt32 uiBootFlashChksm;              // Read from handset
        private UInt32 uiCodeChksm;                   // Read from handset
        /// <summary>
        /// Five-byte value from the GET_PSN reply, high byte first. It is shown in decimal by
        /// FormatReadHandsetData.
        /// </summary>
        public UInt64 uiIPEI = 0;                     // Read from handset
        /// <summary>
        /// Both IDs come from the GET_FLASH_TYPE reply. The erase builders accept only the pairs
        /// 0x20 with 0x88CF and 0x1f with 0x88C3; for any other pair they show a message box and
        /// load no command.
        /// </summary>
        public UInt16 uiFLASH_ManufacturerID = 0;     // Read from handset
        public UInt16 uiFLASH_DeviceID = 0;           // Read from handset

        /// <summary>
        /// Indexed by request 0 to 4, not by PARK slot; the slot to write is in
        /// byteReplacePARKIndex.
        /// </summary>
        private Boolean[]   boa_ReplacePARK = null;  // Indicates which PARKs are to be replaced
        /// <summary>
        /// Set for each request marked delete whose search value is not the empty marker
        /// 0x1FFFFFFFF, whether or not a stored PARK equals that value.
        /// </summary>
        private Boolean[]   boa_DeletePARK = null;   // Indicates which PARKs are to be deleted
        /// <summary>
        /// PARK slots 1 to 5 as last read, masked to 33 bits. 0x1FFFFFFFF marks an empty slot.
        /// </summary>
        private UInt64 uiPARK1 = 0;                  // Read from handset
        private UInt64 uiPARK2 = 0;                  // Read from handset
        private UInt64 uiPARK3 = 0;                  // Read from handset
        private UInt64 uiPARK4 = 0;                  // Read from handset
        private UInt64 uiPARK5 = 0;                  // Read from handset
        /// <summary>
        /// Selected system number read from EEPROM 665. GetRadioRegionalSetting maps 1 to 5 to one
        /// of five addresses.
        /// </summary>
        private byte byteSelectedSystem = 0;         // Read from handset
        private byte byteRadioRegionalSetting = 0;   // Read from handset
        private byte byteHandsetType = 0;            // Read from handset

        /// <summary>
        /// The handset type in here picks the firmware file, the logo layout and the erase list.
        /// The read sets that type only when the fifth PARK read completes, so before the first
        /// full read it holds the constructor's default.
        /// </summary>
        private sReadHandsetDataParams CurrentHandsetParameters;
        /// <summary>
        /// Set by the client through SetPARKSearchAndReplaceInfo.
        /// Calculate_PARKSearchAndReplaceIndexes writes the chosen slot numbers into its
        /// byteReplacePARKIndex.
        /// </summary>
        private sPARKSearchAndReplaceInfo CurrentPARKSearchAndReplaceInfo;
        /// <summary>
        /// Filename and version information of the firmware for each handset type. A Filename of
        /// "To be configured..." stops a software upgrade with warning W022.
        /// </summary>
        private sFirmwareFile sMR300FirmwareFileToDownload;
        private sFirmwareFile sMR400FirmwareFileToDownload;
        /// <summary>
        /// Public. It stays false until the first full handset data read after a connection
        /// finishes; that read raises the ATTACHED event and sets it. Reads made while it is set
        /// end without raising ATTACHED. StopManager and a command given up by OnTick clear it.
        /// </summary>
        public bool bHandsetConnectedToLinkManager;
        //  END Private/protected variables 
        //********************************


        //********************************
        //  START Private methods 
        private void BuildMessageToTransmit()
        {
            // In a combined upgrade the parts run in the order software, logo, PARK.
            // UpdateByteCounters clears each part's flag when that part completes, so the first
            // flag still set picks the builder.
            if (bCOMBINED_UPGRADE)
            {
                // A missing firmware for the connected type drops the software part at once, so
                // the same call goes on to build the logo or PARK part.
                if (bCombined_Software)
                {
                    // Type 400 uses the 400 firmware; every other type, unknown ones included, is
                    // checked against the 300 firmware.
                    if (CurrentHandsetParameters.HandsetType == (byte)eHandsetType.eElderix400)
                    {
                        // Only this exact placeholder text counts as no firmware configured.
                        if (sMR400FirmwareFileToDownload.Filename== "To be configured...")
                        {
                            bCombined_Software = false;
                            Module1.WarningMessage("(CODE W022) No firmware set for 400 DECT Handset. Please configure 400 DECT Handset firmware. Software Upgrade abandoned");
                        }
                    }
                    else
                    {
                        if (sMR300FirmwareFileToDownload.Filename == "To be configured...")
                        {
                            bCombined_Software = false;
                            Module1.WarningMessage("(CODE W022) No firmware set for 300 DECT Handset. Please configure 300 DECT Handset firmware. Software Upgrade abandoned");
                        }
                    }
                }

                if (bCombined_Software)
                {
                    // A file that fails its integrity check marks the operation complete as
                    // eNXP_DL_COMPLETE and reports failure.
                    if (!BuildMessageToTransmit_UpgradeSoftware())
                    {
                        bTransferComplete = true;
                        CurrentDownloadType = eFunctionType.eNXP_DL_COMPLETE;
                        raise_OnLinkManagerCurrentOperationStatusEvent(this, eHandsetOperationStatus.eOPERATION_FAILED);
                    }
                    else
                    {
                        // IN_PROGRESS is raised each time a software command is built here, so in
                        // a combined upgrade the client hears it once per command.
                        raise_OnLinkManagerCurrentOperationStatusEvent(this, eHandsetOperationStatus.eOPERATION_IN_PROGRESS);
                    }
                }
                else if (bCombined_Logo)
                {
                    BuildMessageToTransmit_UpgradeLogo();
                    raise_OnLinkManagerCurrentOperationStatusEvent(this, eHandsetOperationStatus.eOPERATION_IN_PROGRESS);
                }
                else if (bCombined_PARK)
                {
                    SearchReplacePARK();
                    raise_OnLinkManagerCurrentOperationStatusEvent(this, eHandsetOperationStatus.eOPERATION_IN_PROGRESS);
                }
            }
            else
            {
                // A single operation: CurrentDownloadType picks the builder.
                switch (CurrentDownloadType)
                {
                    case eFunctionType.eNXP_DL_UPGRADE_SOFTWARE:
                        // Same check as in the combined branch, but here a missing firmware ends
                        // the operation instead of skipping to another part.
                        bool bFirmwareConfigured = true;

                        if (CurrentHandsetParameters.HandsetType == (byte)eHandsetType.eElderix400)
                        {
                            if (sMR400FirmwareFileToDownload.Filename== "To be configured...")
                            {
                                Module1.WarningMessage("(CODE W022) No firmware set for 400 DECT Handset. Please configure 400 DECT Handset firmware. Software Upgrade abandoned");
                                bFirmwareConfigured = false;
                            }
                        }
                        else
                        {
                            if (sMR300FirmwareFileToDownload.Filename == "To be configured...")
                            {
                                Module1.WarningMessage("(CODE W022) No firmware set for 300 DECT Handset. Please configure 300 DECT Handset firmware. Software Upgrade abandoned");
                                bFirmwareConfigured = false;
                            }
                        }

                        if (!bFirmwareConfigured)
                        {
                            raise_OnLinkManagerCurrentOperationStatusEvent(this, eHandsetOperationStatus.eOPERATION_FAILED);
                            bTransferComplete = true;
                            CurrentDownloadType = eFunctionType.eNXP_DL_COMPLETE;
                        }
                        else if (!BuildMessageToTransmit_UpgradeSoftware())
                        {
	                        bTransferComplete = true;
                            CurrentDownloadType = eFunctionType.eNXP_DL_COMPLETE;
                            raise_OnLinkManagerCurrentOperationStatusEvent(this, eHandsetOperationStatus.eOPERATION_FAILED);
                        }
                        break;

	                case eFunctionType.eNXP_DL_UPGRADE_LOGO:
                        BuildMessageToTransmit_UpgradeLogo();
		                break;

	                case eFunctionType.eNXP_DL_SEARCH_REPLACE_PARK:
                        SearchReplacePARK();
		                break;

                    // SetFunctionType sets bCOMBINED_UPGRADE for these four types, so the combined
                    // branch above handles them and these cases are never reached.
                    case eFunctionType.eNXP_DL_COMBINE_AND_UPGRADE_SOFTWARE_AND_LOGO:
                    case eFunctionType.eNXP_DL_COMBINE_AND_UPGRADE_LOGO_SW_AND_PARK:
                    case eFunctionType.eNXP_DL_COMBINE_AND_UPGRADE_SOFTWARE_AND_PARK:
                    case eFunctionType.eNXP_DL_COMBINE_AND_UPGRADE_LOGO_AND_PARK:
                        break;

	                case eFunctionType.eNXP_DL_DUMP_FLASH_TO_SCREEN:
		                // The screen dump reads the whole range with one ReadFlash, so
		                // uiUserInputSize must be 1 to 256: ReadFlash sends the size minus one in
		                // one byte. Setting total, remaining and pending to the same size makes
		                // the one reply complete the operation.
		                uint uiTotalBytes;

                        uiTotalBytes = uiUserInputSize;

                        iTotalBytesToTransfer = (int)uiTotalBytes;
                        iBytesToTransferRemaining = (int)uiTotalBytes;
                        iBytesToTransferPending = (int)uiTotalBytes;

		                ReadFlash( uiUserInputFlashStartAddr, uiTotalBytes );
		                break;

	                case eFunctionType.eNXP_DL_DUMP_FLASH_TO_FILE:
                        // A chunked reader. Its total is latched from uiUserInputSize on the first
                        // call after SetFunctionType, and each later call reads the next 256
                        // bytes.
                        DownloadFlashMemoryFromHandset(uiUserInputFlashStartAddr, uiUserInputSize);
		                break;

                    case eFunctionType.eNXP_DL_WRITE_FLASH: 
                        BuildMessageToTransmit_WriteFlash();
                        break;

	                case eFunctionType.eNXP_DL_READ_HANDSET_DATA:
		                BuildMessageToTransmit_ReadHandsetData();
		                break;

	                default:
		                break;
                }

            }
        }

        /// <summary>
        /// Returns false only when the firmware file of a 300 or 400 handset fails its integrity
        /// check. Every other path returns true, including an unknown handset type.
        /// </summary>
        private bool BuildMessageToTransmit_UpgradeSoftware()
        {
            switch (CurrentFirmwareDownloadState)
            {
		    case eDownloadFirmwareState.eDATA_LINK_MANAGER_DL_FW_ERASE:
                // Progress 0 of 10 marks the start; the whole erase goes out as one frame.
                raise_OnLinkManagerSoftwareDownloadStatusEvent(10, 0, "Deleting handset code flash...");
                EraseEntireCodeSectorOnHandset();
		        break;

	        case eDownloadFirmwareState.eDATA_LINK_MANAGER_DL_FW_DOWNLOAD:
		        // Reads the firmware file to memory before transferring so that
		        // writing to flash can commence consecutively.
                switch (CurrentHandsetParameters.HandsetType)
                {
                    case (byte)eHandsetType.eElderix300:
                        // The file is read only while the NeedsLoading flag is set, which
                        // SetMR300FirmwareFile and StopManager do. This state runs once per
                        // 256-byte chunk, so every call after the first reuses
                        // baFirmwareFileBuffer.
                        if (bMR300FirmwareFileNeedsLoading)
                        {
                            if (Module1.CheckFileIntegrity(sMR300FirmwareFileToDownload.Filename, eHandsetType.eElderix300))
                            {
                                baFirmwareFileBuffer = File.ReadAllBytes(sMR300FirmwareFileToDownload.Filename);
                                bMR300FirmwareFileNeedsLoading = false;
                            }  
                            else
                            {
                                GlobalObjects.GlobalLogger.Log_Debug("(CODE 012) CheckFileIntegrity FAILED for " + sMR300FirmwareFileToDownload.Filename);
                                return false;
                            }
                        }
                        break;

                    case (byte)eHandsetType.eElderix400:
                        if (bMR400FirmwareFileNeedsLoading)
                        {
                            if (Module1.CheckFileIntegrity(sMR400FirmwareFileToDownload.Filename, eHandsetType.eElderix400))
                            {
                                baFirmwareFileBuffer = File.ReadAllBytes(sMR400FirmwareFileToDownload.Filename);
                                bMR400FirmwareFileNeedsLoading = false;
                            }
                            else
                            {
                                GlobalObjects.GlobalLogger.Log_Debug("(CODE 012) CheckFileIntegrity FAILED for " + sMR400FirmwareFileToDownload.Filename);
                                return false;
                            }
                        }
                        break;

                    default:
                        // An unknown type falls back to the 300 file after warning the user, and
                        // this path runs no integrity check.
                        if (bMR300FirmwareFileNeedsLoading)
                        {
                            Module1.WarningMessage("(CODE W017) Incorrect handset attached -> the type as read from the handset ( 0x" + CurrentHandsetParameters.HandsetType.ToString("X") +
                                " ) is unknown therefore no suitable firmware file can be chosen -> 300 DECT firmware file used by default.");
                            baFirmwareFileBuffer = File.ReadAllBytes(sMR300FirmwareFileToDownload.Filename);
                            GlobalObjects.GlobalLogger.Log_Error("Unable to select a firmware file as the handset type as read from the handset is unknown.", "SerialLinkManager::UploadDataToHandsetFlash");
                            bMR300FirmwareFileNeedsLoading = false;
                        }
                        break;
                }

		        // The whole file goes to flash from 0x88000, where the code sector erase starts
		        // and from where the handset data read takes its checksums and version table
		        // address. The length is latched only on the first call of the transfer.
		        UploadDataToHandsetFlash( ref baFirmwareFileBuffer, baFirmwareFileBuffer.Length, 0x88000);
		        break;

	        case eDownloadFirmwareState.eDATA_LINK_MANAGER_DL_FW_VERIFY:
		        // Asks the handset for the byte sum over the range latched by the upload.
		        // UpdateByteCounters_UpgradeSoftware compares it with the sum of the file.
		        GetFlashChecksum( uiFlashCheckSumStartAddr,  uiFlashCheckSumEndAddr);
		        break;
            }

            return true;
        }
        
        /// <summary>
        /// Loads one command for the current logo step. Most steps are chunked transfers that
        /// restart with bInitiateTransfer, which UpdateByteCounters_UpgradeLogo sets on each state
        /// change.
        /// </summary>
        private void BuildMessageToTransmit_UpgradeLogo()
        {
            switch (CurrentLogoDownloadState)
            {
            case eDownloadLogoState.eDATA_LINK_MANAGER_READ_DATA_SECTOR:
                // Progress 0 is reported before the first chunk of the read is requested.
                raise_OnLinkManagerLogoDownloadStatusEvent(iTotalBytesToTransfer, 0);

                switch (CurrentHandsetParameters.HandsetType)
                {
                    // A 300 handset reads the 0x2000-byte sector at 0x84000. A 400 handset reads
                    // 0x20000 bytes from 0xD0000, the whole size of baDataSectorBuffer. Any other
                    // type loads no command.
                    case (byte)eHandsetType.eElderix300: DownloadFlashMemoryFromHandset(0x84000, 0x2000);
                        break;

                    case (byte)eHandsetType.eElderix400: DownloadFlashMemoryFromHandset(0xD0000, 0x20000);
                        break;

                    default: break;
                }

                break;

            case eDownloadLogoState.eDATA_LINK_MANAGER_ERASE_DATA_SECTOR:
                switch (CurrentHandsetParameters.HandsetType)
                {
                    // A 300 handset erases the sector the image came from, once the copy written
                    // at 0x86000 has been verified. A 400 handset takes the code sector erase
                    // instead.
                    case (byte)eHandsetType.eElderix300: EraseEntireDataSectorOnHandset();
                        break;

                    case (byte)eHandsetType.eElderix400: EraseLogoContainingCodeSectorOnMR400Handset();
                        break;

                    default: break;
                }
                break;

            case eDownloadLogoState.eDATA_LINK_MANAGER_WRITE_DATA_SECTOR:
                // Writes the image read from 0x84000, with the logo already spliced in during
                // READ_DATA_SAVE_SECTOR, to 0x86000, so a verified copy exists before
                // ERASE_DATA_SECTOR runs.
                UploadDataToHandsetFlash(ref baDataSectorBuffer, 0x2000, 0x86000);
                break;

            case eDownloadLogoState.eDATA_LINK_MANAGER_VERIFY_DATA_SECTOR_FOR_TRANSFER:
                // The range checked is the one latched by WRITE_DATA_SECTOR, so 0x86000 to
                // 0x87FFF.
                GetFlashChecksum(uiFlashCheckSumStartAddr, uiFlashCheckSumEndAddr);
                break;

            case eDownloadLogoState.eDATA_LINK_MANAGER_READ_DATA_SAVE_SECTOR:
                // The 400 logo lies in the code sectors read from 0xD0000, so those are erased
                // here and WRITE_DATA_SAVE_SECTOR writes them back with the 400 logo inside.
                if (CurrentHandsetParameters.HandsetType == (byte)eHandsetType.eElderix400)
                {
                    EraseLogoContainingCodeSectorOnMR400Handset();
                    break;
                }

                // The 300 path splices the logo into the image here, before the save sector erase
                // below, so both later writes carry it. Bytes 0 and 1 are set to 0xFF; the last
                // step, VERIFY_DL_CCIT_CHECKSUM, writes 0xA5 0xA5 there only after the rest of the
                // sector has been written back and verified.
                System.Array.Copy(baMR300LogoBuffer, 0, baDataSectorBuffer, 497, 457); // 497 = MR300 logo offset in data sector buffer
                baDataSectorBuffer[0] = 0xFF;
                baDataSectorBuffer[1] = 0xFF;

                //Erase entire Data Save Sector
                EraseEntireDataSaveSectorOnHandset();
                break;

            case eDownloadLogoState.eDATA_LINK_MANAGER_WRITE_DATA_SAVE_SECTOR:
                switch (CurrentHandsetParameters.HandsetType)
                {
                    // After ERASE_DATA_SECTOR, the image goes back to its own sector at 0x84000.
                    case (byte)eHandsetType.eElderix300: UploadDataToHandsetFlash(ref baDataSectorBuffer, 0x2000, 0x84000);
                        break;

                    case (byte)eHandsetType.eElderix400: 
                        // copy the MR400 logo into the sector read from the handset
                        System.Array.Copy(baMR400LogoBuffer, 0, baDataSectorBuffer, 63956, 7350);

                        // The logo ends at 63956 + 7350 = 71306, inside the 131072-byte image. The
                        // copy runs before every chunk call, but it rewrites the same bytes and
                        // precedes the first call, so the sum latched then includes the logo.
                        UploadDataToHandsetFlash(ref baDataSectorBuffer, 0x20000, 0xD0000);
                        break;

                    default: break;
                }
                break;

            case eDownloadLogoState.eDATA_LINK_MANAGER_VERIFY_DATA_SAVE_SECTOR_FOR_TRANSFER:
                // Checks the range latched by the last write: 0x84000 to 0x85FFF for a 300
                // handset, 0xD0000 to 0xEFFFF for a 400 handset.
                GetFlashChecksum(uiFlashCheckSumStartAddr, uiFlashCheckSumEndAddr);
                break;

            case eDownloadLogoState.eDATA_LINK_MANAGER_VERIFY_DL_CCIT_CHECKSUM:
                // Writes only the first two bytes, 0xA5 0xA5, to 0x84000. As a fresh transfer it
                // latches the range 0x84000 to 0x84001 and the sum 0x14A.
                baDataSectorBuffer[0] = 0xA5; baDataSectorBuffer[1] = 0xA5;
                UploadDataToHandsetFlash(ref baDataSectorBuffer, 0x02, 0x84000);
                break;

            default:
                break;
            }
        }

        /// <summary>
        /// Each state loads one single-reply read. Each builder sets its own counters except the
        /// type, version table and checksum reads.
        /// </summary>
        private void BuildMessageToTransmit_ReadHandsetData()
        {
            switch (CurrentReadHandsetDataState)
            {
            case eReadHandsetDataState.eDATA_LINK_MANAGER_GET_HANDSET_TYPE:
                // EEPROM byte 70 holds the handset type code, which FormatReadHandsetData names
                // for the values 1 to 4.
                ReadEEPROM(70, 1);
                break;

            case eReadHandsetDataState.eDATA_LINK_MANAGER_GET_VERSION:
                GetSoftwareVersionTable();
                break;

	        case eReadHandsetDataState.eDATA_LINK_MANAGER_GET_ADDRESS:
		        GetAddressOfSoftwareVersionTable();
		        break;

	        case eReadHandsetDataState.eDATA_LINK_MANAGER_GET_CHECKSUMS:
                ReadFlash(0x88000, 12); // Global(4),Boot Rom(4),Boot Flash(4)
		        break;

	        case eReadHandsetDataState.eDATA_LINK_MANAGER_GET_SELECTED_SYSTEM:
                GetSelectedSystem();
		        break;

	        case eReadHandsetDataState.eDATA_LINK_MANAGER_GET_RADIO_REGIONAL_SETTING:
                GetRadioRegionalSetting();
		        break;

	        case eReadHandsetDataState.eDATA_LINK_MANAGER_GET_PARKS:
                GetPhoneParks();
		        break;

            case eReadHandsetDataState.eDATA_LINK_MANAGER_GET_FLASH_TYPE:
                GetFlashType();
                break;

            case eReadHandsetDataState.eDATA_LINK_MANAGER_GET_PSN:
                GetPhoneIPEI();
                break;
	        }
        }

        /// <summary>
        /// The same sector sequence as the 300 logo path, with the client's bytes spliced in
        /// instead of a logo. The first read also reports false on the write flash status event.
        /// </summary>
        private void BuildMessageToTransmit_WriteFlash()
        {
            switch (CurrentWriteFlashState)
            {
                case eDownloadLogoState.eDATA_LINK_MANAGER_READ_DATA_SECTOR:
                    raise_OnLinkManagerWriteFlashMemoryStatusEvent(this, false);
                    DownloadFlashMemoryFromHandset(0x84000, 0x2000);
                    break;

                case eDownloadLogoState.eDATA_LINK_MANAGER_ERASE_DATA_SECTOR:
                    EraseEntireDataSectorOnHandset();
                    break;

                case eDownloadLogoState.eDATA_LINK_MANAGER_WRITE_DATA_SECTOR:
                    UploadDataToHandsetFlash(ref baDataSectorBuffer, 0x2000, 0x86000);
                    break;

                case eDownloadLogoState.eDATA_LINK_MANAGER_VERIFY_DATA_SECTOR_FOR_TRANSFER:
                    GetFlashChecksum(uiFlashCheckSumStartAddr, uiFlashCheckSumEndAddr);
                    break;

                case eDownloadLogoState.eDATA_LINK_MANAGER_READ_DATA_SAVE_SECTOR:
                    // Copy the data to write to Flash
                    System.Array.Copy(baWriteFlashMemBuf, 0, baDataSectorBuffer, (int)uiUserInputFlashStartAddr - 0x84000, iWriteFlashMemSize);
                    // The splice offset is the user start address minus 0x84000, so a start of
                    // 0x84100 with 16 bytes lands at image offsets 0x100 to 0x10F. Bytes 0 and 1
                    // are then forced to 0xFF whatever was written there, and the last step writes
                    // them as 0xA5 0xA5.
                    baDataSectorBuffer[0] = 0xFF; baDataSectorBuffer[1] = 0xFF;

                    //Erase entire Data Save Sector
                    EraseEntireDataSaveSectorOnHandset();
                    break;

                case eDownloadLogoState.eDATA_LINK_MANAGER_WRITE_DATA_SAVE_SECTOR:
                    UploadDataToHandsetFlash(ref baDataSectorBuffer, 0x2000, 0x84000);
                    break;

                case eDownloadLogoState.eDATA_LINK_MANAGER_VERIFY_DATA_SAVE_SECTOR_FOR_TRANSFER:
                    GetFlashChecksum(uiFlashCheckSumStartAddr, uiFlashCheckSumEndAddr);
                    break;

                case eDownloadLogoState.eDATA_LINK_MANAGER_VERIFY_DL_CCIT_CHECKSUM:
                    baDataSectorBuffer[0] = 0xA5; baDataSectorBuffer[1] = 0xA5;
                    UploadDataToHandsetFlash(ref baDataSectorBuffer, 0x02, 0x84000);
                    break;

                default:
                    break;
            }
        }

        // Checksum : to verify a downloaded data range
        private uint CalculateChecksum(byte[] Data, int iSize)
        {
            // A plain unsigned byte sum that wraps modulo 2^32: the bytes 0xFF, 0x01 and 0x10 give
            // 0x110. The handset's checksum reply is compared with this value, so both must cover
            // the same range.
            uint uiAccumalatedBytes;
            int i;

            uiAccumalatedBytes = 0;
            for (i = 0; i < iSize; ++i)
            {
                uiAccumalatedBytes += Data[i];
            }

            return (uiAccumalatedBytes);
        }

        // XOR checksum of a message frame
        private byte CalculateFrameChecksum(byte[] Data, int iSize)
        {
            // XOR of Data[0] to Data[iSize-1]. For 31 02 00 46 00 it gives 0x75, the byte that
            // ReadEEPROM(70, 1) appends. A reply is checked the same way: the XOR of all bytes but
            // the last must equal the last.
            int i;
            byte byteAccumalatedBytes;

            byteAccumalatedBytes = 0;
            for (i = 0; i < iSize; ++i)
            {
                byteAccumalatedBytes ^= Data[i];
            }

            return (byteAccumalatedBytes);
        }

        /// <summary>
        /// Reads every byte reported as available in one call and routes them: to the open message
        /// if one is still incomplete, otherwise as the start of a new message. A short read is
        /// logged, and none of its bytes are passed on.
        /// </summary>
        private void BufferSerialDataRX(Object DataSender, int iRXDataByteCount)
        {
        	int iBytesRead;
        
        	try
        	{
                // The bytes come from the port that raised the event. The Buffer_* methods use
                // ASerialPort only when they pass a finished message on.
                iBytesRead = ((SerialPort)DataSender).Read(baRXBuffer, 0, iRXDataByteCount);

                iSerialBytesRead = iBytesRead;

                if (iBytesRead == iRXDataByteCount)
                {
                    if (bMessageInBuf_Incomplete)
                        Buffer_AddToIncompleteMessage(ref baRXBuffer, 0, iBytesRead);
                    else
                        Buffer_NewMessage(ref baRXBuffer, 0, iBytesRead);
                }
                else
                {
                    GlobalObjects.GlobalLogger.Log_Error("Failed to read all serially received data.", "SerialLinkManager::BufferSerialDataRX");
                }

            }
            catch (System.Exception Error)
            {
                GlobalObjects.GlobalLogger.Log_Error(Error.Message, "SerialLinkManager::BufferSerialDataRX");
            }
        }

        /// <summary>
        /// Continues a message whose start arrived in an earlier read.
        /// </summary>
        private void Buffer_AddToIncompleteMessage(ref byte[] Data, int iIndex, int iCount)
        {
            UInt16 uiMessageCurrentByteCountRemaining;

            if (bMessageLengthUnknown)
            {
                // The first byte of this block is the length byte of the message
                iLengthOfMessage = Data[iIndex] + 4;
                // If only the code byte came before, the first new byte is the length byte. With
                // one byte built up and a length byte of 0x03, the message is 7 bytes, so 6
                // remain.
                uiMessageInBuf_ByteCountRemaining = (ushort)(iLengthOfMessage - uiMessageInBuf_BytesBuiltUp);
                bMessageLengthUnknown = false;
            }

            uiMessageCurrentByteCountRemaining = uiMessageInBuf_ByteCountRemaining;

            // Fewer bytes than remain are appended and wait for more. Exactly the remainder
            // completes the message. More bytes complete it, and the rest is parsed as a new
            // message.
            if (iCount < uiMessageCurrentByteCountRemaining) Buffer_AddToIncompleteMessage_RX_less_than_expected(ref Data, iIndex, iCount);
            else if(iCount == uiMessageCurrentByteCountRemaining) Buffer_AddToIncompleteMessage_RX_all_expected(ref Data, iIndex, iCount);
            else if(iCount > uiMessageCurrentByteCountRemaining) Buffer_AddToIncompleteMessage_RX_more_than_expected(ref Data, iIndex, iCount);
        }

        private void Buffer_AddToIncompleteMessage_RX_less_than_expected(ref byte[] Data, int iIndex, int iCount)
        {
            int i;
            
            for (i = 0; i < iCount;++i)
            {
                // Appends after the bytes already built up and keeps the incomplete flag, so the
                // next read comes back here.
                baMSGBuffer[uiMessageInBuf_BytesBuiltUp+i] = Data[i+iIndex];
            }

            uiMessageInBuf_BytesBuiltUp = (UInt16)(uiMessageInBuf_BytesBuiltUp + (UInt16)iCount);
            uiMessageInBuf_ByteCountRemaining = (UInt16)(uiMessageInBuf_ByteCountRemaining - iCount);
            bMessageInBuf_Incomplete = true;
        }

        private void Buffer_AddToIncompleteMessage_RX_all_expected(ref byte[] Data, int iIndex, int iCount)
        {
            int i;

            for (i = 0; i < iCount;++i)
            {
                // Once the final bytes are in place, the whole built-up length goes to
                // ProcessBufferedSerialDataRX.
                baMSGBuffer[uiMessageInBuf_BytesBuiltUp+i] = baRXBuffer[i+iIndex];
            }
                
            uiMessageInBuf_BytesBuiltUp = (UInt16)(uiMessageInBuf_BytesBuiltUp + (UInt16)iCount);
            uiMessageInBuf_ByteCountRemaining = (UInt16)(uiMessageInBuf_ByteCountRemaining - iCount);
            bMessageInBuf_Incomplete = false;

            try
            {
                ProcessBufferedSerialDataRX(ASerialPort, uiMessageInBuf_BytesBuiltUp);
            }
            catch (System.Exception Error)
            {
                GlobalObjects.GlobalLogger.Log_Error(Error.Message, "SerialLinkManager::Buffer_AddToIncompleteMessage_RX_all_expected");
            }
        }

        private void Buffer_AddToIncompleteMessage_RX_more_than_expected(ref byte[] Data, int iIndex, int iCount)
        {
            int iCurrentBytesRemaining;

            // Example: with 3 bytes remaining and 10 arriving, indexes 0 to 2 complete the
            // message, then indexes 3 to 9 start a new one.
            iCurrentBytesRemaining = uiMessageInBuf_ByteCountRemaining;

            Buffer_AddToIncompleteMessage_RX_all_expected(ref Data, iIndex, iCurrentBytesRemaining);

            Buffer_NewMessage(ref Data, iIndex + iCurrentBytesRemaining, iCount - iCurrentBytesRemaining);
        }

        private void Buffer_NewMessage(ref byte[] Data, int iIndex, int iCount)
        {
            // Dispatches on the first byte. ACK 0x06, NACK 0x15 and 0xC0 are single bytes; the
            // codes listed in IsMsgCodeFromFramedMessage are framed. Any other byte is logged, and
            // the rest of the block is dropped.
            MsgCode = Data[iIndex];

            if (IsMsgCodeFromOneByteMessage(MsgCode))
                Buffer_NewMessage_One_Byte_Message_RX(ref Data, iIndex, iCount);
            else if (IsMsgCodeFromFramedMessage(MsgCode))
                Buffer_NewMessage_Framed_Message_RX(ref Data, iIndex, iCount);
            else
                GlobalObjects.GlobalLogger.Log_Error("UNCODED : Unknown Data RX! Error! Requires coding (3)", "SerialLinkManager::Buffer_NewMessage");
        }

        private void Buffer_NewMessage_One_Byte_Message_RX(ref byte[] Data, int iIndex, int iCount)
        {
            ushort OneByteMessage_BytesRecievedRemaining;
            int i;
            UInt16 uiTemp;
            byte MsgCodeFromReceivedMsg;
            byte[] baTemp;

            // Handles a single-byte message, then moves any bytes after it to the front of
            // baMSGBuffer and works out whether they hold a complete next message.
            baMSGBuffer[0] = Data[iIndex];

            try
            {
                // The single byte is processed before the bytes behind it, so an ACK puts the link
                // into the reply wait before that reply is parsed.
                ProcessBufferedSerialDataRX(ASerialPort, 1);
            }
            catch (System.Exception Error)
            {
                GlobalObjects.GlobalLogger.Log_Error(Error.Message, "SerialLinkManager::Buffer_NewMessage_One_Byte_Message_RX");
            }

            // Example: 0x06 followed by a one-byte EEPROM reply 31 00 dd cs makes 5 bytes. The
            // four after the ACK move to the front, the 0x31 length byte 0 gives 4, and the reply
            // is processed at once.
            OneByteMessage_BytesRecievedRemaining = (UInt16)(iCount - 1);
            uiMessageInBuf_BytesBuiltUp = OneByteMessage_BytesRecievedRemaining;
            
            if (OneByteMessage_BytesRecievedRemaining != 0)
            {
                for (i = 0; i < uiMessageInBuf_BytesBuiltUp; ++i)
                {
                    baMSGBuffer[i] = Data[i + iIndex + 1];
                }

                baTemp = baMSGBuffer;

                MsgCodeFromReceivedMsg = baTemp[0];
                MsgCode = MsgCodeFromReceivedMsg;

                switch (MsgCodeFromReceivedMsg)
                {
                // 0x01 and 0x31 replies carry their size in their second byte. If that byte has
                // not arrived yet, the length stays unknown until the next read.
                case 0x01:
                case 0x31:
                    if (uiMessageInBuf_BytesBuiltUp >= 2)
                    {
                        iLengthOfMessage = baTemp[1] + 4;
                    }
                    else
                    {
                        bMessageLengthUnknown = true;
                    }
                    break;

                default:
                    if (!IsMsgCodeFromFramedMessage(MsgCodeFromReceivedMsg) && !IsMsgCodeFromOneByteMessage(MsgCodeFromReceivedMsg))
                    {
                        GlobalObjects.GlobalLogger.Log_Error("UNCODED : Unknown Data RX! Error! Requires coding (1)", "SerialLinkManager::Buffer_NewMessage_One_Byte_Message_RX");
                        iLengthOfMessage = 0;
                    }
                    else
                    {
                        // Other framed codes take their size from GetFixedLengthMessageSize. A
                        // second single-byte code gets 0 there, which sends the bytes back through
                        // Buffer_NewMessage below, and an unknown code also gets 0.
                        iLengthOfMessage = GetFixedLengthMessageSize(MsgCodeFromReceivedMsg);
                    }
                    break;
                }

                uiTemp = uiMessageInBuf_BytesBuiltUp;

                // Exactly one message is processed. More bytes are parsed again from index 0 of
                // baMSGBuffer. Fewer bytes leave the message incomplete for the next read.
                if (uiTemp >= iLengthOfMessage && !bMessageLengthUnknown)
                {
                    if (uiTemp == iLengthOfMessage)
                    {
                        try
                        {
                            ProcessBufferedSerialDataRX(ASerialPort, iLengthOfMessage);
                        }
                        catch (System.Exception Error)
                        {
                            GlobalObjects.GlobalLogger.Log_Error(Error.Message, "SerialLinkManager::Buffer_NewMessage_One_Byte_Message_RX");
                        }
                        bMessageInBuf_Incomplete = false;
                        uiMessageInBuf_ByteCountRemaining = (UInt16)(iLengthOfMessage - uiMessageInBuf_BytesBuiltUp);
                    }
                    else if (uiTemp > iLengthOfMessage)
                    {
                        // When more than one message is buffered, parsing restarts at index 0 of
                        // baMSGBuffer, where the bytes after the one-byte message now start.
                        Buffer_NewMessage(ref baMSGBuffer, 0, uiTemp);
                    }
                }
                else
                {
                    bMessageInBuf_Incomplete = true;
                    if (!bMessageLengthUnknown) uiMessageInBuf_ByteCountRemaining = (UInt16)(iLengthOfMessage - uiTemp);
                }
            }
        }

        /// <summary>
        /// Copies the whole block to the front of baMSGBuffer, then works out the size of the
        /// message it starts with.
        /// </summary>
        private void Buffer_NewMessage_Framed_Message_RX(ref byte[] Data, int iIndex, int iCount)
        {
            int i;
            byte MsgCodeFromReceivedMsg;
            int iMessageByteCount;

            MsgCodeFromReceivedMsg = Data[iIndex];
            MsgCode = MsgCodeFromReceivedMsg;

            switch (MsgCodeFromReceivedMsg)
            {
            case 0x01:
            case 0x31:
                if ( iCount < 2 )
                {
                    bMessageLengthUnknown = true;
                }
                else
                {
                    // Example: the reply to ReadFlash of 4 bytes has length byte 3, so it is 3 + 4
                    // = 7 bytes: code, length, four data bytes, checksum.
                    iLengthOfMessage = Data[iIndex+1] + 4;
                }
                break;

            default:
                if (!IsMsgCodeFromFramedMessage(MsgCodeFromReceivedMsg) && !IsMsgCodeFromOneByteMessage(MsgCodeFromReceivedMsg))
                {
                    GlobalObjects.GlobalLogger.Log_Error("UNCODED : Unknown Data RX! Error! Requires coding (2)", "SerialLinkManager::Buffer_NewMessage_Framed_Message_RX");
                    iLengthOfMessage = 0;
                }
                else
                {
                    iLengthOfMessage = GetFixedLengthMessageSize(MsgCodeFromReceivedMsg);
                }
                break;
            }

            for (i = 0; i < iCount; ++i)
            {
                baMSGBuffer[i] = Data[i+iIndex];
            }
                
            iMessageByteCount = iLengthOfMessage;

            // With more than one message in the block, the first is processed from baMSGBuffer and
            // the rest, still in Data, is parsed from just past it.
            if (iCount >= iMessageByteCount && !bMessageLengthUnknown)
            {
                if ( iCount == iMessageByteCount )
                {
                    try
                    {
                        ProcessBufferedSerialDataRX(ASerialPort, iLengthOfMessage);
                    }
                    catch (System.Exception Error)
                    {
                        GlobalObjects.GlobalLogger.Log_Error(Error.Message, "SerialLinkManager::Buffer_NewMessage_Framed_Message_RX");
                    }
                    bMessageInBuf_Incomplete = false;
                    uiMessageInBuf_ByteCountRemaining = 0;
                    uiMessageInBuf_BytesBuiltUp = (UInt16)(iCount);
                }
                else if (iCount > iMessageByteCount)
                {
                    try
                    {
                        ProcessBufferedSerialDataRX(ASerialPort, iLengthOfMessage);
                    }
                    catch (System.Exception Error)
                    {
                        GlobalObjects.GlobalLogger.Log_Error(Error.Message, "SerialLinkManager::Buffer_NewMessage_Framed_Message_RX");
                    }
                    iMessageByteCount = iLengthOfMessage;
                    Buffer_NewMessage(ref Data, iIndex + iMessageByteCount, iCount - iMessageByteCount);
                }
            }
            else
            {
                // Not enough bytes yet. The incomplete flag routes the next serial read to
                // Buffer_AddToIncompleteMessage, which appends after these iCount bytes.
                bMessageInBuf_Incomplete = true;
                if (!bMessageLengthUnknown)
                {
                    uiMessageInBuf_ByteCountRemaining = (UInt16)(iMessageByteCount - iCount);
                }
                uiMessageInBuf_BytesBuiltUp = (UInt16)(iCount);
            }
        }

        /// <summary>
        /// For each of the five requests, works out whether it deletes, replaces or fills a slot,
        /// and which slot 1 to 5 goes into byteReplacePARKIndex. It counts the requests with work
        /// in iPARKTotal. Searches compare against the PARKs stored by the last handset data read,
        /// so that read must come first.
        /// </summary>
        private void Calculate_PARKSearchAndReplaceIndexes()
        {
            int i;
            bool[] baOPMatchFound = new bool[5];
            iPARKTotal = 0;
            iPARKCounter = 0;

            for (i = 0; i < 5;++i)
            {
                // Replace flags from an earlier run must not survive a request that finds nothing.
                boa_ReplacePARK[i] = false;

                // A delete needs a search value other than the empty marker 0x1FFFFFFFF, and it
                // counts as work even if no PARK equals that value.
                if ((CurrentPARKSearchAndReplaceInfo.bDeleteItem[i] == true) && (CurrentPARKSearchAndReplaceInfo.uiSearchValue[i] != 0x1FFFFFFFFUL))
                {
                    boa_DeletePARK[i] = true;
                    baOPMatchFound[i] = true;
                }
                else
                {
                    boa_DeletePARK[i] = false;
                }
            }

            // Slots are compared from 5 down to 1, and each match overwrites the index. When the
            // search value is stored in several slots, the lowest-numbered one wins.
            for (i = 0; i < 5; ++i)
            {
                if (CurrentPARKSearchAndReplaceInfo.uiSearchValue[i] != 0x1FFFFFFFFUL )
                {
                    if (CurrentPARKSearchAndReplaceInfo.uiSearchValue[i] == uiPARK5)
                    {
                        // A replacement needs a new value other than 0. With 0 and no delete flag,
                        // a match does nothing.
                        if ((boa_DeletePARK[i] == false) && (CurrentPARKSearchAndReplaceInfo.uiNewPARKValue[i] != 0))
                        {
                            boa_ReplacePARK[i] = true;
                            baOPMatchFound[i] = true;
                            CurrentPARKSearchAndReplaceInfo.byteReplacePARKIndex[i] = 5;
                        }
                        else if (boa_DeletePARK[i])
                        {
                            CurrentPARKSearchAndReplaceInfo.byteReplacePARKIndex[i] = 5;
                            boa_ReplacePARK[i] = false;
                        }
                        else
                            boa_ReplacePARK[i] = false;
                    }

                    if (CurrentPARKSearchAndReplaceInfo.uiSearchValue[i] == uiPARK4)
                    {
                        if ((boa_DeletePARK[i] == false) && (CurrentPARKSearchAndReplaceInfo.uiNewPARKValue[i] != 0))
                        {
                            boa_ReplacePARK[i] = true;
                            baOPMatchFound[i] = true;
                            CurrentPARKSearchAndReplaceInfo.byteReplacePARKIndex[i] = 4;
                        }
                        else if (boa_DeletePARK[i])
                        {
                            CurrentPARKSearchAndReplaceInfo.byteReplacePARKIndex[i] = 4;
                            boa_ReplacePARK[i] = false;
                        }
                        else
                            boa_ReplacePARK[i] = false;

                    }

                    if (CurrentPARKSearchAndReplaceInfo.uiSearchValue[i] == uiPARK3)
                    {
                        if ((boa_DeletePARK[i] == false) && (CurrentPARKSearchAndReplaceInfo.uiNewPARKValue[i] != 0))
                        {
                            boa_ReplacePARK[i] = true;
                            baOPMatchFound[i] = true;
                            CurrentPARKSearchAndReplaceInfo.byteReplacePARKIndex[i] = 3;
                        }
                        else if (boa_DeletePARK[i])
                        {
                            CurrentPARKSearchAndReplaceInfo.byteReplacePARKIndex[i] = 3;
                            boa_ReplacePARK[i] = false;
                        }
                        else
                            boa_ReplacePARK[i] = false;
                    }

                    if (CurrentPARKSearchAndReplaceInfo.uiSearchValue[i] == uiPARK2)
                    {
                        if ((boa_DeletePARK[i] == false) && (CurrentPARKSearchAndReplaceInfo.uiNewPARKValue[i] != 0))
                        {
                            boa_ReplacePARK[i] = true;
                            baOPMatchFound[i] = true;
                            CurrentPARKSearchAndReplaceInfo.byteReplacePARKIndex[i] = 2;
                        }
                        else if (boa_DeletePARK[i])
                        {
                            CurrentPARKSearchAndReplaceInfo.byteReplacePARKIndex[i] = 2;
                            boa_ReplacePARK[i] = false;
                        }
                        else
                            boa_ReplacePARK[i] = false;
                    }

                    if (CurrentPARKSearchAndReplaceInfo.uiSearchValue[i] == uiPARK1)
                    {
                        if ((boa_DeletePARK[i] == false) && (CurrentPARKSearchAndReplaceInfo.uiNewPARKValue[i] != 0))
                        {
                            boa_ReplacePARK[i] = true;
                            baOPMatchFound[i] = true;
                            CurrentPARKSearchAndReplaceInfo.byteReplacePARKIndex[i] = 1;
                        }
                        else if (boa_DeletePARK[i])
                        {
                            CurrentPARKSearchAndReplaceInfo.byteReplacePARKIndex[i] = 1;
                            boa_ReplacePARK[i] = false;
                        }
                        else
                            boa_ReplacePARK[i] = false;
                    }
                }
            }

            // Empty PARK slots may be filled with new values
            if ((uiPARK1 == 0x1FFFFFFFFUL) && (boa_DeletePARK[0] == false))
            {
                // Filling is tied to position: request i can only fill slot i+1, and only when
                // that slot reads empty, the request's search value is 0x1FFFFFFFF and it is not a
                // delete. For example, with slot 3 empty, request 2 with search 0x1FFFFFFFF and a
                // new value writes slot 3.
                if ((CurrentPARKSearchAndReplaceInfo.uiSearchValue[0] == 0x1FFFFFFFFUL) && 
                    (CurrentPARKSearchAndReplaceInfo.uiNewPARKValue[0] != 0))
                {
                    boa_ReplacePARK[0] = true;
                    baOPMatchFound[0] = true;
                    CurrentPARKSearchAndReplaceInfo.byteReplacePARKIndex[0] = 1;
                }
            }

            if ((uiPARK2 == 0x1FFFFFFFFUL) && (boa_DeletePARK[1] == false))
            {
                if ((CurrentPARKSearchAndReplaceInfo.uiSearchValue[1] == 0x1FFFFFFFFUL) && 
                    (CurrentPARKSearchAndReplaceInfo.uiNewPARKValue[1] != 0))
                {
                    boa_ReplacePARK[1] = true;
                    baOPMatchFound[1] = true;
                    CurrentPARKSearchAndReplaceInfo.byteReplacePARKIndex[1] = 2;
                }
            }

            if ((uiPARK3 == 0x1FFFFFFFFUL) && (boa_DeletePARK[2] == false))
            {
                if ((CurrentPARKSearchAndReplaceInfo.uiSearchValue[2] == 0x1FFFFFFFFUL) && 
                    (CurrentPARKSearchAndReplaceInfo.uiNewPARKValue[2] != 0))
                {
                    boa_ReplacePARK[2] = true;
                    baOPMatchFound[2] = true;
                    CurrentPARKSearchAndReplaceInfo.byteReplacePARKIndex[2] = 3;
                }
            }

            if ((uiPARK4 == 0x1FFFFFFFFUL) && (boa_DeletePARK[3] == false))
            {
                if ((CurrentPARKSearchAndReplaceInfo.uiSearchValue[3] == 0x1FFFFFFFFUL) && 
                    (CurrentPARKSearchAndReplaceInfo.uiNewPARKValue[3] != 0))
                {
                    boa_ReplacePARK[3] = true;
                    baOPMatchFound[3] = true;
                    CurrentPARKSearchAndReplaceInfo.byteReplacePARKIndex[3] = 4;
                }
            }

            if ((uiPARK5 == 0x1FFFFFFFFUL) && (boa_DeletePARK[4] == false))
            {
                if ((CurrentPARKSearchAndReplaceInfo.uiSearchValue[4] == 0x1FFFFFFFFUL) && 
                    (CurrentPARKSearchAndReplaceInfo.uiNewPARKValue[4] != 0))
                {
                    boa_ReplacePARK[4] = true;
                    baOPMatchFound[4] = true;
                    CurrentPARKSearchAndReplaceInfo.byteReplacePARKIndex[4] = 5;
                }
            }

            // iPARKTotal counts requests, not slots, so two requests that match the same slot both
            // count and both write it.
            for (i = 0; i < 5; ++i)
            {
                if (baOPMatchFound[i])
                {
                    iPARKTotal += 1;
                }
            }
        }

        // Generic function to read chunks of 256 bytes from target memory
        // until read is complete
        private void DownloadFlashMemoryFromHandset(UInt32 uiStartAddress, UInt32 uiSize)
        {
            // Each call loads one ReadFlash for the next chunk, at the start address plus the
            // bytes already read. For example, 0x2000 bytes from 0x84000 take 32 reads of 256, and
            // the tenth is at 0x84900. When nothing remains, no command is loaded.
            int iRemainingBytes;
            int iBytesXferred;

            // The total is latched only on the first call of a transfer. Later calls pass the same
            // arguments, but only uiStartAddress still matters.
            if (bInitiateTransfer)
            {
                bInitiateTransfer = false;
                iTotalBytesToTransfer = (int)uiSize;
            }

            iBytesXferred = iBytesTransferred;
            iRemainingBytes = iTotalBytesToTransfer - iBytesXferred;
		    iBytesToTransferRemaining = iRemainingBytes;

            // 256 is the most one read can return, because its size minus one must fit in one
            // byte.
            if (iRemainingBytes < 256)
            {
                if (iRemainingBytes > 0)
                {
                    iBytesToTransferPending = iRemainingBytes;
                    ReadFlash((UInt32)iBytesXferred + uiStartAddress, (UInt32)iRemainingBytes);
                }
            }
            else
            {
                iBytesToTransferPending = 256;
                ReadFlash((UInt32)iBytesXferred + uiStartAddress, 256);
            }
        }

        // Writes the buffer to the handset flash in chunks of 256 bytes.
        // The checksum is built on the data to upload.
        private void UploadDataToHandsetFlash(ref byte[] DataToUploadBuffer, int iSize, UInt32 uiStartAddressInFlash)
        {
            // Each call loads one WriteFlash of up to 256 bytes taken from the buffer at the same
            // offset as the flash position: the chunk at flash start + n comes from buffer index
            // n.
            int iRemainingBytes;
            int iBytesXferred;

            // On the first call of a transfer, the flash range and the byte sum of the first iSize
            // buffer bytes are latched for the later VERIFY step, so the buffer must already hold
            // its final content then.
            if (bInitiateTransfer)
            {
                bInitiateTransfer = false;
                iTotalBytesToTransfer = iSize;
                uiFlashCheckSumStartAddr = uiStartAddressInFlash;
                uiFlashCheckSumEndAddr = (UInt32)(uiStartAddressInFlash + iSize - 1);
                uiCheckSumToValidate = CalculateChecksum(DataToUploadBuffer, iSize);
            }

            iBytesXferred = iBytesTransferred;
            iRemainingBytes = iTotalBytesToTransfer - iBytesXferred;
		    iBytesToTransferRemaining = iRemainingBytes;

            if (iRemainingBytes < 256)
            {
                if (iRemainingBytes > 0)
                {
                    iBytesToTransferPending = iRemainingBytes;
                    WriteFlash(uiFlashCheckSumStartAddr + (UInt32)iBytesXferred, DataToUploadBuffer, (UInt32)iRemainingBytes, (UInt32)iBytesXferred);
                }
            }
            else
            {
                iBytesToTransferPending = 256;
                WriteFlash(uiFlashCheckSumStartAddr + (UInt32)iBytesXferred, DataToUploadBuffer, 256, (UInt32)iBytesXferred);
            }
        }

        private void EraseLogoContainingCodeSectorOnMR400Handset()
        {
            // Loads one 9-byte erase frame (code 0x04, length 5, six bytes, XOR checksum), and
            // only for the two flash ID pairs it knows. For any other pair it shows a message box
            // and loads nothing.
            switch (uiFLASH_ManufacturerID)
            {
                case 0x20:
                case 0x1f:
                    if ((uiFLASH_ManufacturerID == 0x20 && uiFLASH_DeviceID == 0x88CF) ||
                        (uiFLASH_ManufacturerID == 0x1f && uiFLASH_DeviceID == 0x88C3))
                    {
                        // Setting total, remaining and pending to the same value makes the single
                        // acknowledged reply complete this step in UpdateByteCounters (0 + 6 = 6).
                        iTotalBytesToTransfer = 0x06;
                        iBytesToTransferRemaining = 0x06;
                        iBytesToTransferPending = 0x06;

                        baTEMPBuffer[0] = 0x04;
                        baTEMPBuffer[1] = 0x05;
                        baTEMPBuffer[2] = 0x0D;
                        baTEMPBuffer[3] = 0x00;
                        baTEMPBuffer[4] = 0x00;
                        baTEMPBuffer[5] = 0x0E;
                        baTEMPBuffer[6] = 0x00;
                        baTEMPBuffer[7] = 0x00;
                        baTEMPBuffer[8] = CalculateFrameChecksum(baTEMPBuffer, 8);
                        LoadTransmitData(baTEMPBuffer, 0x09);
                    }
                    else
                    {
                        String sDeviceText = "ST or ATMEL Flash detected with unknown device ID : Cannot delete code sector as sector sizes are unknown. Coding is required.";
                        // The warning beeps and shows a blocking message box on whichever thread
                        // is building the command.
                        Console.Beep(); Module1.MessageBeep(0x00000040);
                        System.Windows.Forms.MessageBox.Show(sDeviceText, "* ERROR *", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    break;

                default:
                    String sDebugText = "Unknown Flash detected with unknown device ID : Cannot delete code sector as sector sizes are unknown. Coding is required.";
                    Console.Beep(); Module1.MessageBeep(0x00000040);
                    System.Windows.Forms.MessageBox.Show(sDebugText, "* ERROR *", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                break;
            }
        }

        /// <summary>
        /// Builds one erase frame listing 3-byte sector addresses, high byte first, from 0x88000:
        /// 11 addresses (33 bytes) for a handset other than 400 and 10 addresses (30 bytes) for a
        /// 400 handset.
        /// </summary>
        private void EraseEntireCodeSectorOnHandset()
        {
            Int32 iTemp;
            int i, j;
            byte byteNumOfBytesToTransmit;
            int iNumOfBytesToTransmit;

            switch (uiFLASH_ManufacturerID)
            {
                case 0x20:
                case 0x1f:
                    if ((uiFLASH_ManufacturerID == 0x20 && uiFLASH_DeviceID == 0x88CF) ||
                        (uiFLASH_ManufacturerID == 0x1f && uiFLASH_DeviceID == 0x88C3))
                    {
                        if (CurrentHandsetParameters.HandsetType != (byte)eHandsetType.eElderix400)
                            byteNumOfBytesToTransmit = 33;
                        else
                            byteNumOfBytesToTransmit = 30;

                        iNumOfBytesToTransmit = byteNumOfBytesToTransmit;
                        iTotalBytesToTransfer = iNumOfBytesToTransmit;
                        iBytesToTransferRemaining = iNumOfBytesToTransmit;
                        iBytesToTransferPending = iNumOfBytesToTransmit;

                        // Clear complete transmit buffer
                        for (i = 0; i < 512; ++i)
                            baTEMPBuffer[i] = 0;

                        baTEMPBuffer[0] = 0x04;
                        // The length byte is the payload size minus one, so 32 for 33 address
                        // bytes.
                        baTEMPBuffer[1] = (byte)(byteNumOfBytesToTransmit - 1);

                        // One 3 byte address per sector to erase, starting at the code flash start
                        iTemp = 0x88000;
                        j = 2;

                        // Addresses step by 0x2000 below 0x90000 and by 0x10000 from there:
                        // 0x88000, 0x8A000, 0x8C000, 0x8E000, 0x90000, 0xA0000 and so on. The
                        // tenth is 0xE0000 and the eleventh 0xF0000.
                        for (i = 0; i < byteNumOfBytesToTransmit / 3; ++i)
                        {
                            baTEMPBuffer[j + 0] = (byte)(iTemp >> 0x10);
                            baTEMPBuffer[j + 1] = (byte)(iTemp >> 0x8);
                            baTEMPBuffer[j + 2] = (byte)(iTemp >> 0x0);
                            j = j + 3;

                            if (iTemp < 0x90000) iTemp = iTemp + 0x2000;   // 8 KB sectors
                            else iTemp = iTemp + 0x10000;                  // 64 KB sectors
                        }

                        // The checksum follows the 2 header bytes and the address bytes, so it is
                        // at index 35 for 33 bytes, and the frame sent is 36 bytes.
                        j = byteNumOfBytesToTransmit + 2;
                        baTEMPBuffer[j] = CalculateFrameChecksum(baTEMPBuffer, j);
                        LoadTransmitData(baTEMPBuffer, byteNumOfBytesToTransmit + 3);
                    }
                    else
                    {
                        String sDeviceText = "ST or ATMEL Flash detected with unknown device ID : Cannot delete code sector as sector sizes are unknown. Coding is required.";
                        Console.Beep(); Module1.MessageBeep(0x00000040);
                        System.Windows.Forms.MessageBox.Show(sDeviceText, "* ERROR *", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    break;

                default:
                    String sDebugText = "Unknown Flash detected with unknown device ID : Cannot delete code sector as sector sizes are unknown. Coding is required.";
                    Console.Beep(); Module1.MessageBeep(0x00000040);
                    System.Windows.Forms.MessageBox.Show(sDebugText, "* ERROR *", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                break;
            }
        }

        // Writing firmware requires data sector to be set to all ffff
        private void EraseEntireDataSectorOnHandset()
        {
            // A single 6-byte erase frame with one 3-byte entry, in the same layout as the code
            // sector erase. The flash ID check and the failure message box work the same way.
            switch (uiFLASH_ManufacturerID)
            {
                case 0x20:
                case 0x1f:
                    if ((uiFLASH_ManufacturerID == 0x20 && uiFLASH_DeviceID == 0x88CF) ||
                        (uiFLASH_ManufacturerID == 0x1f && uiFLASH_DeviceID == 0x88C3))
                    {
                        iTotalBytesToTransfer = 4;
                        iBytesToTransferRemaining = 4;
                        iBytesToTransferPending = 4;

                        baTEMPBuffer[0] = 0x04;
                        baTEMPBuffer[1] = 0x02;
                        baTEMPBuffer[2] = 0x08; // To erase the data sector
                        baTEMPBuffer[3] = 0x40;
                        baTEMPBuffer[4] = 0x00;
                        baTEMPBuffer[5] = CalculateFrameChecksum(baTEMPBuffer, 0x05);
                        LoadTransmitData(baTEMPBuffer, 6);
                    }
                    else
                    {
                        String sDeviceText = "ST or ATMEL Flash detected with unknown device ID : Cannot delete data sector as sector sizes are unknown. Coding is required.";
                        Console.Beep(); Module1.MessageBeep(0x00000040);
                        System.Windows.Forms.MessageBox.Show(sDeviceText, "* ERROR *", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    break;

                default:
                    String sDebugText = "Unknown Flash detected with unknown device ID : Cannot delete data sector as sector sizes are unknown. Coding is required.";
                    Console.Beep(); Module1.MessageBeep(0x00000040);
                    System.Windows.Forms.MessageBox.Show(sDebugText, "* ERROR *", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                break;
            }
        }

        private void EraseEntireDataSaveSectorOnHandset()
        {
            // Same frame and ID check as EraseEntireDataSectorOnHandset, with a different 3-byte
            // entry.
            switch (uiFLASH_ManufacturerID)
            {
                case 0x20:
                case 0x1f:
                    if ((uiFLASH_ManufacturerID == 0x20 && uiFLASH_DeviceID == 0x88CF) ||
                        (uiFLASH_ManufacturerID == 0x1f && uiFLASH_DeviceID == 0x88C3))
                    {
                        iTotalBytesToTransfer = 4;
                        iBytesToTransferRemaining = 4;
                        iBytesToTransferPending = 4;

                        baTEMPBuffer[0] = 0x04;
                        baTEMPBuffer[1] = 0x02;
                        baTEMPBuffer[2] = 0x08;// To erase the data save sector
                        baTEMPBuffer[3] = 0x60;
                        baTEMPBuffer[4] = 0x00;
                        baTEMPBuffer[5] = CalculateFrameChecksum(baTEMPBuffer, 0x05);
                        LoadTransmitData(baTEMPBuffer, 6);
                    }
                    else
                    {
                        String sDeviceText = "ST or ATMEL Flash detected with unknown device ID : Cannot delete data save sector as sector sizes are unknown. Coding is required.";
                        Console.Beep(); Module1.MessageBeep(0x00000040);
                        System.Windows.Forms.MessageBox.Show(sDeviceText, "* ERROR *", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    break;

                default:
                    String sDebugText = "Unknown Flash detected with unknown device ID : Cannot delete data save sector as sector sizes are unknown. Coding is required.";
                    Console.Beep(); Module1.MessageBeep(0x00000040);
                    System.Windows.Forms.MessageBox.Show(sDebugText, "* ERROR *", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                break;
            }
        }

        // Reads the PARK currently indexed by iPARKGetCounter from EEPROM
        private void GetPhoneParks()
        {
            // PARK records lie 52 bytes apart in EEPROM from address 97 (97, 149, 201, 253, 305),
            // the same table as GetPARKAddressFromPARKIndex. A counter outside 0 to 4 reads
            // address 0.
            UInt16 uiParkAddress = 0;

            switch(iPARKGetCounter)
            {
                case 0: uiParkAddress = 97;
                    break;
                case 1: uiParkAddress = 149;
                    break;
                case 2: uiParkAddress = 201;
                    break;
                case 3: uiParkAddress = 253;
                    break;
                case 4: uiParkAddress = 305;
                    break;
            }

            // Total and pending of 6 match the reply's six data bytes, so the one reply completes
            // the step.
            iTotalBytesToTransfer = 6;
            iBytesToTransferRemaining = 6;
            iBytesToTransferPending = 6;
            ReadEEPROM(uiParkAddress, 6);
        }

        private void GetFlashType()
        {
            iTotalBytesToTransfer = 0x02;
            iBytesToTransferRemaining = 0x02;
            iBytesToTransferPending = 0x02;

            // Two-byte frame: code 0x07 and its checksum, which is also 0x07 since the XOR of a
            // single byte is that byte. The reply is 6 bytes: code, four ID bytes, checksum.
            baTEMPBuffer[0] = 0x07;
            baTEMPBuffer[1] = CalculateFrameChecksum(baTEMPBuffer, 0x01);
            LoadTransmitData(baTEMPBuffer, 0x02);
        }

        /// <summary>
        /// The handset answers with the byte sum of its flash from uiStartAddress to uiEndAddress,
        /// both included, which the VERIFY states compare with uiCheckSumToValidate. Like the flash
        /// type query it sets its own byte counters, as the VERIFY states set none.
        /// </summary>
        private void GetFlashChecksum(UInt32 uiStartAddress, UInt32 uiEndAddress)
        {
            iTotalBytesToTransfer = 0x06;
            iBytesToTransferRemaining = 0x06;
            iBytesToTransferPending = 0x06;

            // The length byte 5 means six payload bytes follow: the start and then the end
            // address, each 3 bytes high byte first.
            baTEMPBuffer[0] = 0x08;
            baTEMPBuffer[1] = 0x05;
            baTEMPBuffer[2] = (byte)(uiStartAddress >> 0x10);
            baTEMPBuffer[3] = (byte)(uiStartAddress >> 0x8);
            baTEMPBuffer[4] = (byte)(uiStartAddress >> 0x0);
            baTEMPBuffer[5] = (byte)(uiEndAddress >> 0x10);
            baTEMPBuffer[6] = (byte)(uiEndAddress >> 0x8);
            baTEMPBuffer[7] = (byte)(uiEndAddress >> 0x0);
            // Example: start 0x84000 and end 0x85FFF give 08 05 08 40 00 08 5F FF before the
            // checksum.
            baTEMPBuffer[8] = CalculateFrameChecksum(baTEMPBuffer, 0x08);
            LoadTransmitData(baTEMPBuffer, 0x09);
        }

        private void GetPhoneIPEI()
        {
            // Reads five EEPROM bytes from address 65, which UpdateGUI_ReadHandsetData assembles
            // high byte first.
            iTotalBytesToTransfer = 0x05;
            iBytesToTransferRemaining = 0x05;
            iBytesToTransferPending = 0x05;
            ReadEEPROM(65, 0x05);
        }

        private void GetRadioRegionalSetting()
        {
		        UInt16 uiRadioAddress;

		        // Selected system 1 to 5 picks an address from 132 in steps of 52 (132, 184, 236,
		        // 288, 340), each 35 bytes past the matching PARK record. Any other value, 0
		        // included since the subtraction is done in int, reads address 4.
		        switch (byteSelectedSystem-1)
		        {
		            case 0: uiRadioAddress = 132;
				        break;
		            case 1: uiRadioAddress = 184;
				        break;
		            case 2: uiRadioAddress = 236;
				        break;
		            case 3: uiRadioAddress = 288;
				        break;
		            case 4: uiRadioAddress = 340;
				        break;
		            default: uiRadioAddress = 4;
				        break;
		        }

                iTotalBytesToTransfer = 1;
                iBytesToTransferRemaining = 1;
                iBytesToTransferPending = 1;
		        ReadEEPROM( uiRadioAddress, 1 );
        }

        private void GetSelectedSystem()
        {
                iTotalBytesToTransfer = 1;
                iBytesToTransferRemaining = 1;
                iBytesToTransferPending = 1;
	            // One byte from EEPROM 665.
	            ReadEEPROM( 665, 1 );
        }

        private void GetAddressOfSoftwareVersionTable()
        {
            // The version table's address is stored as a little-endian word at 0x88010 of code
            // flash.
            iTotalBytesToTransfer = 4;
            iBytesToTransferRemaining = 4;
            iBytesToTransferPending = 4;
            ReadFlash(0x88010, 4);
        }

        private void GetSoftwareVersionTable()
        {
            // The reply is 29 + 3 = 32 bytes with its header and checksum, well inside one
            // 256-byte read.
            iTotalBytesToTransfer = 29;
            iBytesToTransferRemaining = 29;
            iBytesToTransferPending = 29;
            ReadFlash(uiAddrOfSoftwareVersTblInFlash, 29);
        }

        private void LoadTransmitData(byte[] ptrData, Int32 iSize)
        {
            // Copies the frame so that later builders can reuse baTEMPBuffer while baTXBuffer
            // keeps the command for retries.
            Array.Copy(ptrData, 0, baTXBuffer, 0, iSize);
            iTXDataSize = iSize;
        }

        private void OnSerialPinChanged(Object sender, SerialPinChangedEventArgs e)
        {
            // Uses DSR to detect the handset. Low starts the manager with a power cycle unless a
            // command is in flight; high stops it and, if an upgrade was running, tells the
            // client. Changes are ignored while an EEPROM command is pending.
            if(e.EventType == SerialPinChange.DsrChanged)
            {
                if (!Is_EEPROM_OperationPending())
                {
                    try
                    {
                        // DSR is low if handset is attached.
                        if (!ASerialPort.DsrHolding)
                        {
                            if (eManagerState.eDATA_LINK_MANAGER_TX != CurrentLinkManagerState)
                                StartManager(true);
                        }
                        else
                        {
                            // StopManager leaves CurrentLinkManagerState unchanged, so the check
                            // below still sees whether a transfer was running.
                            StopManager(false);

                            if (CurrentLinkManagerState == eManagerState.eDATA_LINK_MANAGER_TX)
                            {
                                if (bCOMBINED_UPGRADE)
                                {
                                    if (bCombined_Software)
                                    {
                                        // Progress 1 of 10000 is what the client receives for an
                                        // interrupted or failed upgrade, here and on a failed
                                        // software verification.
                                        raise_OnLinkManagerSoftwareDownloadStatusEvent(10000, 1, "Handset removed before download completed!");
                                        raise_OnLinkManagerNoComs_ResetLinkManager(this, "The handset was removed, interrupting the download. If you would like to continue, please reconnect the handset and start the operation again.");
                                        GlobalObjects.GlobalLogger.Log_Error("Handset removed whilst firmware download in progress.", "SerialLinkManager::OnSerialPinChanged");
                                    }
                                    else if (bCombined_Logo) // LOGO
                                    {
                                        raise_OnLinkManagerLogoDownloadStatusEvent(10000, 1);
                                        raise_OnLinkManagerNoComs_ResetLinkManager(this, "The handset was removed, interrupting the download. If you would like to continue, please reconnect the handset and start the operation again.");
                                        GlobalObjects.GlobalLogger.Log_Error("Handset removed whilst logo download in progress.", "SerialLinkManager::OnSerialPinChanged");
                                    }
                                }
                                else
                                {
                                    // Outside a combined upgrade, only software and logo upgrades
                                    // are reported; for other operations a removal just stops the
                                    // manager.
                                    switch (CurrentDownloadType)
                                    {
                                    case eFunctionType.eNXP_DL_UPGRADE_SOFTWARE:
                                        raise_OnLinkManagerSoftwareDownloadStatusEvent(10000, 1, "Handset removed before download completed!");
                                        raise_OnLinkManagerNoComs_ResetLinkManager(this, "The handset was removed, interrupting the download. If you would like to continue, please reconnect the handset and start the operation again.");
                                        GlobalObjects.GlobalLogger.Log_Error("Handset removed whilst firmware download in progress.", "SerialLinkManager::OnSerialPinChanged");
                                        break;

                                    case eFunctionType.eNXP_DL_UPGRADE_LOGO:
                                        raise_OnLinkManagerLogoDownloadStatusEvent(10000, 1);
                                        raise_OnLinkManagerNoComs_ResetLinkManager(this, "The handset was removed, interrupting the download. If you would like to continue, please reconnect the handset and start the operation again.");
                                        GlobalObjects.GlobalLogger.Log_Error("Handset removed whilst logo download in progress.", "SerialLinkManager::OnSerialPinChanged");
                                        break;

                                    default: break;
                                    }
                                }
                            }
                        }
                    }
                    catch (System.Exception SerialError)
                    {
                        GlobalObjects.GlobalLogger.Log_Error(SerialError.Message, "SerialLinkManager::OnSerialPinChanged");
                    }
                }
            }
        }

        private void OnSerialDataRX(Object sender, SerialDataReceivedEventArgs e)
        {
            // Runs on the serial port's event thread, or on the Mono poller, which passes null for
            // e. It stops the timer and waits for any running tick to finish, so the two never
            // touch the shared state at once. Restarting the timer afterwards gives a command just
            // sent a full timeout.
            int iDataBytesAvailable = 0;

            try
            {
                iDataBytesAvailable = ((SerialPort)(sender)).BytesToRead;
		
		        if(iDataBytesAvailable>0)
                {
                    Stop();
                    while (syncPointOnTick != 0)
                    {
                        Thread.Sleep(100);
                    }

                    // Once the link is disposed, the bytes are left unread in the port.
                    if(CurrentLinkManagerState != eManagerState.eDATA_LINK_MANAGER_DISPOSED)
                        BufferSerialDataRX(sender, iDataBytesAvailable);
						
                    Start();
                    Interval = Interval;
                }
                else
                {
                    GlobalObjects.GlobalLogger.Log_Error("(USB)Serial data received with a size of " + iDataBytesAvailable.ToString() + ".", "SerialLinkManager::OnSerialDataRX");
                }
            }
            catch (System.IO.IOException)
            {
                GlobalObjects.GlobalLogger.Log_Error("IOException.", "SerialLinkManager::OnSerialDataRX");
                GlobalObjects.GlobalLogger.Log_Debug("OnSerialDataRX - IOException");
            }
            catch (System.FormatException)
            {
                GlobalObjects.GlobalLogger.Log_Error("FormatException", "SerialLinkManager::OnSerialDataRX");
                GlobalObjects.GlobalLogger.Log_Debug("OnSerialDataRX - FormatException");
            }
            catch (System.Exception)
            {
                GlobalObjects.GlobalLogger.Log_Error("Exception.", "SerialLinkManager::OnSerialDataRX");
                GlobalObjects.GlobalLogger.Log_Debug("OnSerialDataRX - Exception");
            }
        }

        private void RaiseDataReceivedOnMono()
        {
            // Polls every 5 ms for the life of the process. Exceptions, such as a closed port, are
            // swallowed so the loop keeps running. It calls the same handler, so the same tick
            // locking applies.
            while (true)
            {
                try
                {
                    if (CurrentLinkManagerState != eManagerState.eDATA_LINK_MANAGER_DISPOSED && ASerialPort.IsOpen && ASerialPort.BytesToRead > 0)
                        OnSerialDataRX(ASerialPort, null);
                }
                catch (Exception) { }
                Thread.Sleep(5);
            }
        }

        private void OnTick(Object sender, ElapsedEventArgs e)
        {
            // CompareExchange makes a tick that fires while another is still running return at
            // once. syncPointOnTick stays nonzero for the whole tick and the finally clears it;
            // OnSerialDataRX, StopManager and the constructor wait on it.
            if (Interlocked.CompareExchange(ref syncPointOnTick, 2, 0) == 0)
            {
                try
                {
                    switch (CurrentLinkManagerState)
                    {
                    case eManagerState.eDATA_LINK_MANAGER_TX:
                        // In TX, a tick means the awaited ACK or reply did not arrive in time. The
                        // command is sent again until it has gone out three times; the next tick
                        // then drops back to DEFAULT and reports failure and IDLE.
                        if (iCmd_TX_Counter == 3)
                        {
                            SetManagerState(eManagerState.eDATA_LINK_MANAGER_DEFAULT);
                            raise_OnLinkManagerHandsetConnectionStatusEvent(this, eHandsetConnectionStatus.eIDLE, eHandsetType.eUnknown);
                            raise_OnLinkManagerCurrentOperationStatusEvent(this, eHandsetOperationStatus.eOPERATION_FAILED);
                            bHandsetConnectedToLinkManager = false;
                            // No reply will end an EEPROM command now, so DSR changes count again.
                            bEEPROMOperationPending = false;
                        }
                        else
                        {
                            ++iCmd_TX_Counter;
                            SetCommandTransmissionState(eCommandTXState.eDATA_LINK_MANAGER_TX_CMD_DEFAULT);
                            TransmitData();
                        }
                        break;

                    case eManagerState.eDATA_LINK_MANAGER_DEFAULT:
                        // In DEFAULT each tick sends the jump program, and every sixth tick raises
                        // the no-communication event and resets the count instead. Sending then
                        // resumes on the next tick unless the client stops the manager.
                        if (iDL_JumpProgramCounter == 5)
                        {
                            raise_OnLinkManagerNoComs_ResetLinkManager(this, "Communication with device on " + ASerialPort.PortName + " unresponsive. Rescanning ports.");
                            iDL_JumpProgramCounter = 0;
                        }
                        else
                        {
                            SendJumpProgram();
                            // Re-entering DEFAULT applies 38400 baud and the 500 ms interval again
                            // on every send.
                            SetManagerState(eManagerState.eDATA_LINK_MANAGER_DEFAULT);
                            iDL_JumpProgramCounter++;
                        }
                        break;

                    default:
                        break;
                    }
                }
                catch (System.IO.IOException)
                {
                    GlobalObjects.GlobalLogger.Log_Debug("OnTick - IOException caught.");
                    GlobalObjects.GlobalLogger.Log_Error("IOException caught.", "SerialLinkManager::OnTick");
                }
                catch (System.FormatException)
                {
                    GlobalObjects.GlobalLogger.Log_Debug("OnTick - FormatException caught.");
                    GlobalObjects.GlobalLogger.Log_Error("FormatException caught.", "SerialLinkManager::OnTick");
                }
                catch (System.ArgumentOutOfRangeException ArOutOfRangeExc)
                {
                    GlobalObjects.GlobalLogger.Log_Debug("OnTick - ArgumentOutOfRangeException caught.");
                    GlobalObjects.GlobalLogger.Log_Error("ArgumentOutOfRangeException : " + ArOutOfRangeExc.Message, "SerialLinkManager::OnTick");
                    GlobalObjects.GlobalLogger.Log_Error(ArOutOfRangeExc.StackTrace, "");
                }
                catch (System.Reflection.TargetInvocationException TargInvoExc)
                {
                    GlobalObjects.GlobalLogger.Log_Debug("OnTick - TargetInvocationException caught.");
                    GlobalObjects.GlobalLogger.Log_Error("TargetInvocationException : " + TargInvoExc.Message, "SerialLinkManager::OnTick");
                    GlobalObjects.GlobalLogger.Log_Error(TargInvoExc.StackTrace, "");
                }
                catch (System.InvalidOperationException InvalidOpExc)
                {
                    GlobalObjects.GlobalLogger.Log_Debug("OnTick - InvalidOperationException caught.");
                    GlobalObjects.GlobalLogger.Log_Error("InvalidOperationException : " + InvalidOpExc.Message, "SerialLinkManager::OnTick");
                    GlobalObjects.GlobalLogger.Log_Error(InvalidOpExc.StackTrace, "");
                }
                catch (System.Exception)
                {
                    GlobalObjects.GlobalLogger.Log_Debug("OnTick - Exception caught.");
                    GlobalObjects.GlobalLogger.Log_Error("Exception caught.", "SerialLinkManager::OnTick");
                }
                finally { syncPointOnTick = 0; }
            }
        }

        /// <summary>
        /// Acts on one complete message in baMSGBuffer according to the link state. In DEFAULT only
        /// 0xC0 matters: it answers at 57600 baud and starts the handset data read. In TX a command
        /// is answered first by an ACK and then by its reply, which, if valid, is acknowledged,
        /// recorded and followed by the next command.
        /// </summary>
        private void ProcessBufferedSerialDataRX(Object DataSender, Int32 iMessageByteCount)
        {
            int i;
            byte MsgCodeFromReceivedMsg, byteLocalChecksum, byteRcvdChecksum;
            string sMsgRXError;
            byte[] baTemp;

            try
            {
                baTemp = baMSGBuffer;

                MsgCodeFromReceivedMsg = baTemp[0];

                // Only these two reply codes end a pending EEPROM command, and they do so whatever
                // the state.
                switch (MsgCodeFromReceivedMsg)
                {
                    case 0x30:
                    case 0x31:	// eeprom
                        bEEPROMOperationPending = false;
                        break;
                }

                switch (CurrentLinkManagerState)
                {
                case eManagerState.eDATA_LINK_MANAGER_DEFAULT:
                    // 0xC0 answers the jump program. The port settings change before the echo, so
                    // the echo goes out at 57600 baud.
                    if (MsgCodeFromReceivedMsg == 0xC0)
                    {
                        ((SerialPort)DataSender).BaudRate = 57600;
                        ((SerialPort)DataSender).DataBits = 8;
                        ((SerialPort)DataSender).StopBits = StopBits.One;

                        baTEMPBuffer[0] = 0xC0;
                        ((SerialPort)DataSender).Write(baTEMPBuffer, 0, 1);


                        // When a multiple-handset operation was already selected, it is stored as
                        // the resume target. The handset data is then read first, and
                        // UpdateByteCounters_ReadHandsetData restarts the stored operation once
                        // the PARK reads finish.
                        if (CurrentMultiplicity == ePhoneMultiplicity.E_MULTIPLE_HANDSETS)
                        {
                            bResumeUploads = true;					    
                            ResumeDownloadType = CurrentDownloadType;
                            ResumeMultiplicity = ePhoneMultiplicity.E_MULTIPLE_HANDSETS;
                        }
                        else
                        {
                            bResumeUploads = false;                            
                        }

                        bInitializationComplete = false;
                        // Every handshake reads the IPEI and restarts at GET_ADDRESS.
                        // EnableDownloads builds the first read and enters TX, and the next tick
                        // sends it.
                        bGetPhoneIPEI = true;
                        SetFunctionType(eFunctionType.eNXP_DL_READ_HANDSET_DATA, ePhoneMultiplicity.E_SINGLE_HANDSET); 
                        EnableDownloads(true);
                    }
                    else
                    {
                        // Anything else received in DEFAULT is logged in hex and ignored.
                        sMsgRXError = "LinkInitialization : Unknown RX data built up = " + iMessageByteCount + " bytes : ";

                        for (i = 0; i < iMessageByteCount; ++i)
                        {
                            sMsgRXError = sMsgRXError + " " + baMSGBuffer[i].ToString("X2");
                        }

                        GlobalObjects.GlobalLogger.Log_Error(sMsgRXError, "ProcessBufferedSerialDataRX");
                    }
                    break;

                case eManagerState.eDATA_LINK_MANAGER_TX:
                    switch (CurrentCommandTransmissionState)
                    {
                    case eCommandTXState.eDATA_LINK_MANAGER_TX_CMD_WAIT_ACKNOWLEDGE:
                        // The last byte of the message is the frame checksum
                        byteLocalChecksum = CalculateFrameChecksum(baTemp, iMessageByteCount - 1);
                        byteRcvdChecksum = baTemp[iMessageByteCount - 1];

                        // A reply counts only if its code equals the command's own code and its
                        // checksum matches. Code + 0x10 is the handset's failure reply, which is
                        // logged and left for the timer to resend the command.
                        if (MsgCodeFromReceivedMsg == i_MSG_TX_OK && byteLocalChecksum == byteRcvdChecksum)
                        {
                            // For a software upgrade, UpdateGUI runs after the counters further
                            // down, so progress includes this chunk. For everything else, and for
                            // the software verify reply, it runs first, while the reply's data is
                            // in baMSGBuffer and iBytesTransferred still shows where that data
                            // belongs.
                            if ((CurrentDownloadType != eFunctionType.eNXP_DL_UPGRADE_SOFTWARE) ||
                                (CurrentFirmwareDownloadState == eDownloadFirmwareState.eDATA_LINK_MANAGER_DL_FW_VERIFY))
                            {
                                UpdateGUI();
                            }

                            // The ACK goes out before the next command is built and sent.
                            SendACK();
                            UpdateByteCounters();

                            // Once the operation has no more commands, the link is disposed, so
                            // the tick stops retrying and further serial data is not read.
                            if (bTransferComplete)
                            {
                                SetManagerState(eManagerState.eDATA_LINK_MANAGER_DISPOSED);
                                raise_OnLinkManagerAllOperationsCompleteEvent(this);
                            }
                            else
                            {
                                // Re-entering TX resets the send count and sets a 15 ms interval,
                                // which SetCommandTransmissionState then raises to 500 ms for the
                                // ACK wait.
                                SetManagerState(eManagerState.eDATA_LINK_MANAGER_TX);
                                BuildMessageToTransmit();
                                ++iCmd_TX_Counter;
                                SetCommandTransmissionState(eCommandTXState.eDATA_LINK_MANAGER_TX_CMD_DEFAULT);
                                TransmitData();
                            }

                            if ((CurrentDownloadType == eFunctionType.eNXP_DL_UPGRADE_SOFTWARE) && 
                                (CurrentFirmwareDownloadState != eDownloadFirmwareState.eDATA_LINK_MANAGER_DL_FW_VERIFY))
                            {
                                UpdateGUI();
                            }
                        }
                        else if (MsgCodeFromReceivedMsg == i_MSG_TX_KO)
                        {
                            // 0x11 is the failure reply to ReadFlash (0x01 + 0x10).
                            if (MsgCodeFromReceivedMsg == 0x11)
                            {
                                GlobalObjects.GlobalLogger.Log_Error("FLASH READ KO RECEIVED [ 0x" + MsgCodeFromReceivedMsg.ToString("X") + " ]: FLASH read failed.", "SerialLinkManager::ProcessBufferedSerialDataRX");
                                GlobalObjects.GlobalLogger.Log_Debug("A FLASH read failed. Retrying...");
                            }
                            else
                            {
                                GlobalObjects.GlobalLogger.Log_Error("COMMAND KO RECEIVED [ 0x" + MsgCodeFromReceivedMsg.ToString("X") + " ]: Command failed.", "SerialLinkManager::ProcessBufferedSerialDataRX");
                                GlobalObjects.GlobalLogger.Log_Debug("A Command message failed. Retrying...");
                            }
                        }
                        else if (MsgCodeFromReceivedMsg == 0x15) // NACK means Handset says checksum is bad.
                        {
                            // A NACK means the handset rejected the command's checksum. The NACKs
                            // that find the counter at 0 to 2 only count; the one that finds it at
                            // 3, the fourth since the reply wait began, resends the command and
                            // restarts the count.
                            if (iNACK_Counter == 3)
                            {
                                TransmitData();
                                iNACK_Counter = 0;
                            }
                            else
                            {
                                ++iNACK_Counter;
                            }
                        }
                        else if (iNACK_Counter != 3) // iNACK_Counter != 3 helps aviod many NACK loop!!
                        {
                            SendNACK();
                            ++iNACK_Counter;
                        }
                        break;

                    case eCommandTXState.eDATA_LINK_MANAGER_TX_CMD_DEFAULT:
                        // Only the ACK advances the command, and the reply then has 30 s before
                        // the tick resends it.
                        if (MsgCodeFromReceivedMsg == 0x06) // The format is supposed to be 1 byte long and should read 'ACK'
                        {
                            SetCommandTransmissionState(eCommandTXState.eDATA_LINK_MANAGER_TX_CMD_WAIT_ACKNOWLEDGE);
                        }
                        else
                        {
                            GlobalObjects.GlobalLogger.Log_Error("A message with code 0x" + MsgCodeFromReceivedMsg.ToString("x") + " received which does not conform to specification.", "SerialLinkManager::ProcessBufferedSerialDataRX");
                        }
                        break;

                    default: break;
                    }
                    break;

                default: break;
                }
            }
            catch (System.Exception Error)
            {
                GlobalObjects.GlobalLogger.Log_Error(Error.Message, "SerialLinkManager::ProcessBufferedSerialDataRX");
            }

        }

        // Reads byteSize (1 to 256) EEPROM bytes from uiAddress. The reply is
        // 0x31, byteSize - 1, the data and its checksum.
        private void ReadEEPROM(UInt16 uiAddress, byte byteSize)
        {
            // The length byte 2 means three payload bytes follow: the 2 byte address, high byte
            // first, and the byte count minus one.
            baTEMPBuffer[0] = 0x31;
            baTEMPBuffer[1] = 0x02;
            baTEMPBuffer[2] = (byte)(uiAddress >> 0x8);
            baTEMPBuffer[3] = (byte)(uiAddress >> 0x0);
            // Example: ReadEEPROM(97, 6) sends 31 02 00 61 05 and checksum 57. A byteSize of 0
            // would wrap to 255 in the count byte.
            baTEMPBuffer[4] = (byte)(byteSize - 1);
            baTEMPBuffer[5] = CalculateFrameChecksum(baTEMPBuffer, 0x05);
            LoadTransmitData(baTEMPBuffer, 0x06);
        }

        // Reads uiSize (1 to 256) flash bytes from uiAddress. The reply is
        // 0x01, uiSize - 1, the data and its checksum.
        private void ReadFlash(UInt32 uiAddress, UInt32 uiSize)
        {
            // The length byte 3 means four payload bytes follow: the 3 byte address, high byte
            // first, and the byte count minus one.
            baTEMPBuffer[0] = 0x01;
            baTEMPBuffer[1] = 0x03;
            baTEMPBuffer[2] = (byte)(uiAddress >> 0x10);
            baTEMPBuffer[3] = (byte)(uiAddress >> 0x8);
            baTEMPBuffer[4] = (byte)(uiAddress >> 0x0);
            // Example: ReadFlash(0x88010, 4) sends 01 03 08 80 10 03 and checksum 99. A uiSize of
            // 256 gives 0xFF; above 256 only the low byte of the count is kept.
            baTEMPBuffer[5] = (byte)(uiSize - 1);
            baTEMPBuffer[6] = CalculateFrameChecksum(baTEMPBuffer, 0x06);
            LoadTransmitData(baTEMPBuffer, 0x07);
        }

        /// <summary>
        /// Loads one EEPROM write per call, for the next request that found work. A fresh transfer
        /// first works out the requests from the PARKs last read from the handset. iPARKCounter
        /// counts the writes loaded, so once the last write is acknowledged it equals iPARKTotal
        /// and the operation ends. When nothing is left, no command is loaded.
        /// </summary>
        private void SearchReplacePARK()
        {
            int i, j;
            int iRequest;
            byte[] baPARKRecord = new byte[6];

            if (bInitiateTransfer)
            {
                bInitiateTransfer = false;
                Calculate_PARKSearchAndReplaceIndexes();
            }

            // The requests with work are written in order. The next one is the first after the
            // iPARKCounter requests already written.
            iRequest = 0;
            // Example: with work on requests 1 and 3 and one write done, request 1 only raises
            // iRequest to 1, and request 3 then matches, so this write goes to request 3. With
            // nothing left, i ends at 5, and the counter check below stops it from being used.
            for (i = 0; i < 5; ++i)
            {
                if (boa_ReplacePARK[i] || boa_DeletePARK[i])
                {
                    if (iRequest == iPARKCounter)
                        break;
                    ++iRequest;
                }
            }

            if (iPARKCounter < iPARKTotal)
            {
                // A PARK record is the PARK, 5 bytes high byte first, then its PLI. A deleted
                // record is written back erased, all 0xFF, which reads as an empty slot.
                if (boa_DeletePARK[i])
                {
                    for (j = 0; j < 6; ++j)
                        baPARKRecord[j] = 0xFF;
                }
                else
                {
                    baPARKRecord[0] = (byte)(CurrentPARKSearchAndReplaceInfo.uiNewPARKValue[i] >> 32);
                    baPARKRecord[1] = (byte)(CurrentPARKSearchAndReplaceInfo.uiNewPARKValue[i] >> 24);
                    baPARKRecord[2] = (byte)(CurrentPARKSearchAndReplaceInfo.uiNewPARKValue[i] >> 16);
                    baPARKRecord[3] = (byte)(CurrentPARKSearchAndReplaceInfo.uiNewPARKValue[i] >> 8);
                    baPARKRecord[4] = (byte)(CurrentPARKSearchAndReplaceInfo.uiNewPARKValue[i] >> 0);
                    baPARKRecord[5] = CurrentPARKSearchAndReplaceInfo.bytePLI[i];
                }

                iTotalBytesToTransfer = 6;
                iBytesToTransferRemaining = 6;
                iBytesToTransferPending = 6;
                // The counter rises when the write is loaded, before its reply, so when that write
                // is acknowledged UpdateGUI and UpdateByteCounters already see it counted.
                ++iPARKCounter;
                WriteEEPROM(GetPARKAddressFromPARKIndex(CurrentPARKSearchAndReplaceInfo.byteReplacePARKIndex[i]), baPARKRecord, 6);
            }
        }

        private void SendACK()
        {
            try
            {
                // Writes straight to the port without touching baTXBuffer, so the command kept
                // there for retries stays intact; SendNACK does the same.
                baTEMPBuffer[0] = 0x06;

                if (ASerialPort != null)
                {
                    ASerialPort.Write(baTEMPBuffer, 0, 1);
                }
            }
            catch (System.IO.IOException)
            {
                raise_OnLinkManagerNoComs_ResetLinkManager(this, "Software Download Tool disconnected. Please reconnect the device and refrain from doing this in the future.");
            }
            catch (System.UnauthorizedAccessException)
            {
                raise_OnLinkManagerNoComs_ResetLinkManager(this, "Software Download Tool disconnected. Please reconnect the device and refrain from doing this in the future.");
            }
            catch (System.Exception Error)
            {
                GlobalObjects.GlobalLogger.Log_Error(Error.Message, "SerialLinkManager::SendACK");
            }
        }

        private void SendNACK()
        {
            try
            {
                baTEMPBuffer[0] = 0x15;

                if (ASerialPort != null)
                {
                    ASerialPort.Write(baTEMPBuffer, 0, 1);
                }
            }
            catch (System.IO.IOException)
            {
                raise_OnLinkManagerNoComs_ResetLinkManager(this, "Software Download Tool disconnected. Please reconnect the device and refrain from doing this in the future.");
            }
            catch (System.UnauthorizedAccessException)
            {
                raise_OnLinkManagerNoComs_ResetLinkManager(this, "Software Download Tool disconnected. Please reconnect the device and refrain from doing this in the future.");
            }
            catch (System.Exception Error)
            {
                GlobalObjects.GlobalLogger.Log_Error(Error.Message, "SerialLinkManager::SendNACK");
            }
        }

        private void SendJumpProgram()
        {
            // Sent only in DEFAULT, at 38400 baud. The 18 bytes go out as they stand, and the
            // handset's 0xC0 answer is what ProcessBufferedSerialDataRX waits for.
            baTEMPBuffer[0] = 0xAA;
            baTEMPBuffer[1] = 0x03;
            baTEMPBuffer[2] = 0x02;
            baTEMPBuffer[3] = 0x07;
            baTEMPBuffer[4] = 0xA0;
            baTEMPBuffer[5] = 0xE3;
            baTEMPBuffer[6] = 0x04;
            baTEMPBuffer[7] = 0x00;
            baTEMPBuffer[8] = 0x90;
            baTEMPBuffer[9] = 0xE5;
            baTEMPBuffer[10] = 0x10;
            baTEMPBuffer[11] = 0xFF;
            baTEMPBuffer[12] = 0x2F;
            baTEMPBuffer[13] = 0xE1;
            baTEMPBuffer[14] = 0xD1;
            baTEMPBuffer[15] = 0x05;
            baTEMPBuffer[16] = 0x00;
            baTEMPBuffer[17] = 0x00;
            LoadTransmitData(baTEMPBuffer, 18);
            TransmitData();
        }


        private void SetCommandTransmissionState(eCommandTXState State)
        {
            // These intervals are the timeouts after which OnTick resends: 500 ms for the ACK and
            // 30 s for the reply. Entering the reply wait also clears the NACK count for the new
            // command.
            CurrentCommandTransmissionState = State;

            switch (State)
            {
            case eCommandTXState.eDATA_LINK_MANAGER_TX_CMD_DEFAULT:
                Interval = 500;
                break;

            case eCommandTXState.eDATA_LINK_MANAGER_TX_CMD_WAIT_ACKNOWLEDGE:
                Interval = 30000;
                iNACK_Counter = 0;
                break;

            default: break;
            }
        }

        public void SetFunctionType(eFunctionType Function, ePhoneMultiplicity Multiplicity)
        {
            // Selects the next operation without starting it; EnableDownloads(true) or the next
            // acknowledged reply builds its first command. eNXP_DL_COMPLETE only cancels a pending
            // resume and records the multiplicity, and CurrentDownloadType keeps its value.
            if (Function == eFunctionType.eNXP_DL_COMPLETE)
            {
                bResumeUploads = false;
                CurrentMultiplicity = Multiplicity;
            }
            else
            {
                // A fresh operation: the counters restart at 0, and bInitiateTransfer makes the
                // first chunked builder latch its size.
                bInitiateTransfer = true;
                bTransferComplete = false;
                iBytesTransferred = 0;
                CurrentDownloadType = Function;
                CurrentMultiplicity = Multiplicity;
                iCmd_TX_Counter = 0;
                SetFunctionType();
            }
        }

        private void SetFunctionType()
        {
            // Each combined type sets its part flags and rewinds only the state machines of its
            // parts. The handset data read rewinds to GET_ADDRESS and PARK slot 0. Every other
            // type rewinds the firmware, logo and write flash machines.
            switch (CurrentDownloadType)
            {
            case eFunctionType.eNXP_DL_COMBINE_AND_UPGRADE_SOFTWARE_AND_LOGO:
            	bCombined_Logo = true;
            	bCombined_PARK = false;
            	bCombined_Software = true;
            	bCOMBINED_UPGRADE= true;
	            CurrentFirmwareDownloadState = eDownloadFirmwareState.eDATA_LINK_MANAGER_DL_FW_ERASE;
            	CurrentLogoDownloadState = eDownloadLogoState.eDATA_LINK_MANAGER_READ_DATA_SECTOR;
            	break;

            case eFunctionType.eNXP_DL_COMBINE_AND_UPGRADE_LOGO_SW_AND_PARK:
            	bCombined_Logo = true;
            	bCombined_PARK = true;
                bCombined_Software = true;
            	bCOMBINED_UPGRADE = true; 
                CurrentFirmwareDownloadState = eDownloadFirmwareState.eDATA_LINK_MANAGER_DL_FW_ERASE;
                CurrentLogoDownloadState = eDownloadLogoState.eDATA_LINK_MANAGER_READ_DATA_SECTOR;
            	break;

            case eFunctionType.eNXP_DL_COMBINE_AND_UPGRADE_SOFTWARE_AND_PARK:
            	bCombined_Logo = false;
            	bCombined_PARK = true;
            	bCombined_Software = true;
            	bCOMBINED_UPGRADE = true;
            	CurrentFirmwareDownloadState = eDownloadFirmwareState.eDATA_LINK_MANAGER_DL_FW_ERASE;
            	break;

            case eFunctionType.eNXP_DL_COMBINE_AND_UPGRADE_LOGO_AND_PARK:
            	bCombined_Logo = true;
            	bCombined_PARK = true;
            	bCombined_Software = false;
            	bCOMBINED_UPGRADE = true;
            	CurrentLogoDownloadState = eDownloadLogoState.eDATA_LINK_MANAGER_READ_DATA_SECTOR;
            	break;

            case eFunctionType.eNXP_DL_READ_HANDSET_DATA:
                // The read starts at GET_ADDRESS, not at GET_HANDSET_TYPE;
                // UpdateByteCounters_ReadHandsetData then walks the rest.
                CurrentReadHandsetDataState = eReadHandsetDataState.eDATA_LINK_MANAGER_GET_ADDRESS;
          	    bCOMBINED_UPGRADE = false;
                iPARKGetCounter = 0;
            	break;

            default:
		        bCOMBINED_UPGRADE = false;
                CurrentFirmwareDownloadState = eDownloadFirmwareState.eDATA_LINK_MANAGER_DL_FW_ERASE;
                CurrentLogoDownloadState = eDownloadLogoState.eDATA_LINK_MANAGER_READ_DATA_SECTOR;
            	CurrentWriteFlashState = eDownloadLogoState.eDATA_LINK_MANAGER_READ_DATA_SECTOR;
		        break;
            }
        }

        /// <summary>
        /// Sends the loaded command and records the codes of its reply. The timer is stopped around
        /// the write and started again, so the timeout counts from the end of the write.
        /// </summary>
        private void TransmitData()
        {
            byte[] baDataBuffer;

            try
            {
                if (ASerialPort != null)
                {
                    byte byteTXbuff0 = baTXBuffer[0];
                    // An EEPROM read or write marks an EEPROM operation as pending before it goes
                    // out, so a DSR change during it is ignored.
                    if (byteTXbuff0.Equals((byte)0x30) || byteTXbuff0.Equals((byte)0x31))
                        bEEPROMOperationPending = true;

                    Stop();
                    ASerialPort.Write(baTXBuffer, 0, iTXDataSize);
                    Start();
                    Interval = Interval;
                }

                baDataBuffer = baTXBuffer;

                // The expected codes are updated even without a port: a 0x31 command expects 0x31
                // on success and 0x41 on failure.
                i_MSG_TX_OK = baDataBuffer[0];
                i_MSG_TX_KO = baDataBuffer[0] + 0x10;
            }
            catch (System.ArgumentNullException)
            {
                GlobalObjects.GlobalLogger.Log_Error("SerialLinkManager::TransmitData : " + "ArgumentNullException", "SerialLinkManager::TransmitData");
            }
            catch (System.InvalidOperationException InvOpError)
            {
                GlobalObjects.GlobalLogger.Log_Error("SerialLinkManager::TransmitData : " + "InvalidOperationException : serialport not open", "SerialLinkManager::TransmitData");
                GlobalObjects.GlobalLogger.Log_Error(InvOpError.Message, "Message of current error.");
                GlobalObjects.GlobalLogger.Log_Error(InvOpError.StackTrace, "StackTrace of current error.");
                GlobalObjects.GlobalLogger.Log_Error(InvOpError.Source, "Source of current error.");
            }
            catch (System.ArgumentOutOfRangeException)
            {
                GlobalObjects.GlobalLogger.Log_Error("SerialLinkManager::TransmitData : " + "ArgumentOutOfRangeException", "SerialLinkManager::TransmitData");
            }
            catch (System.ArgumentException)
            {
                GlobalObjects.GlobalLogger.Log_Error("SerialLinkManager::TransmitData : " + "ArgumentException", "SerialLinkManager::TransmitData");
            }
            catch (System.TimeoutException)
            {
                GlobalObjects.GlobalLogger.Log_Error("SerialLinkManager::TransmitData : " + "TimeoutException", "SerialLinkManager::TransmitData");
            }
            catch (System.UnauthorizedAccessException)
            {
                GlobalObjects.GlobalLogger.Log_Error("SerialLinkManager::TransmitData : " + "UnauthorizedAccessException : User probably attempted to perform an operation after the USB cable was disconnected.", "SerialLinkManager::TransmitData");
                raise_OnLinkManagerNoComs_ResetLinkManager(this, "Software Download Tool disconnected. Please reconnect the device and refrain from doing this in the future.");
            }
            catch (System.IO.IOException)
            {
                GlobalObjects.GlobalLogger.Log_Error("SerialLinkManager::TransmitData : " + "IOException : User probably attempted to perform an operation after the USB cable was disconnected.", "SerialLinkManager::TransmitData");
                raise_OnLinkManagerNoComs_ResetLinkManager(this, "Software Download Tool disconnected. Please reconnect the device and refrain from doing this in the future.");
            }
            catch (System.Exception Error)
            {
                GlobalObjects.GlobalLogger.Log_Error("SerialLinkManager::TransmitData : " + Error.Message, "SerialLinkManager::TransmitData");
                raise_OnLinkManagerNoComs_ResetLinkManager(this, Error.Message);
            }
        }

        private void UpdateByteCounters()
        {
            int iBytesXferred;

            // Called once per accepted reply. It adds the chunk just confirmed and moves on only
            // when the running total equals the latched total: a 0x2000-byte read completes at the
            // 32nd reply, when 31 × 256 + 256 = 8192.
            iBytesXferred = iBytesTransferred + iBytesToTransferPending;
            iBytesTransferred = iBytesXferred;

            if (iBytesXferred == iTotalBytesToTransfer)
            {
                // Single operations advance in their own helpers and return. The flash dumps, the
                // combined types and eNXP_DL_COMPLETE fall through to the code below.
                switch (CurrentDownloadType)
                {
                case eFunctionType.eNXP_DL_UPGRADE_SOFTWARE:
                    UpdateByteCounters_UpgradeSoftware();
                    return;

                case eFunctionType.eNXP_DL_UPGRADE_LOGO:
                    UpdateByteCounters_UpgradeLogo();
                    return;

                case eFunctionType.eNXP_DL_SEARCH_REPLACE_PARK:
                    // The operation ends when the write just acknowledged was the last one;
                    // otherwise the byte count restarts for the next write.
                    if (iPARKCounter == iPARKTotal) bTransferComplete = true;
                    iBytesTransferred = 0;
                    return;

                case eFunctionType.eNXP_DL_WRITE_FLASH:
                    UpdateByteCounters_WriteFlash();
                    return;

                case eFunctionType.eNXP_DL_READ_HANDSET_DATA:
                    UpdateByteCounters_ReadHandsetData();
                    return;

                default:
                    break;
                }

                // Combined parts advance with bInitiateTransfer set, so every state of a part
                // starts a fresh chunked transfer. When a part finishes, bTransferComplete is
                // cleared again if a later part is still set, and the part's flag is cleared so
                // the next build moves to the next part.
                if (bCOMBINED_UPGRADE)
                {
                    if (bCombined_Software)
                    {
                        bInitiateTransfer = true;
                        iBytesTransferred = 0;
                        UpdateByteCounters_UpgradeSoftware();

                        if (bTransferComplete)
                        {
                            if (bCombined_Logo || bCombined_PARK)
                                bTransferComplete = false;
                            bCombined_Software = false;
                        }
                    }
                    else if (bCombined_Logo)
                    {
                        bInitiateTransfer = true;
                        iBytesTransferred = 0;
                        UpdateByteCounters_UpgradeLogo();

                        if (bTransferComplete)
                        {
                            if (bCombined_PARK)
                                bTransferComplete = false;
                            bCombined_Logo = false;
                        }
                    }
                    else if (bCombined_PARK)
                    {
                        if (iPARKCounter == iPARKTotal)
                        {
                            bTransferComplete = true;
                            bCombined_PARK = false;
                        }
                        iBytesTransferred = 0;
                    }
                    else
                    {
                        // No part is left, so the operation is done, unless a stored multi-handset
                        // operation is to be resumed; that becomes current, with its state
                        // machines rewound.
                        bTransferComplete = true;

                        if (bResumeUploads)
                        {
                            bTransferComplete = false;
                            bResumeUploads = false;
                            CurrentDownloadType = ResumeDownloadType;
                            CurrentMultiplicity = ResumeMultiplicity;
                            SetFunctionType();
                        }
                    }
                }
                else
                {
                    // The flash dumps end here once their total is reached, unless a stored
                    // operation is resumed as above.
                    bTransferComplete = true;

                    if (bResumeUploads)
                    {
                        bTransferComplete = false;
                        bResumeUploads = false;
                        CurrentDownloadType = ResumeDownloadType;
                        CurrentMultiplicity = ResumeMultiplicity;
                        SetFunctionType();
                    }
                }
            }
        }

        private void UpdateByteCounters_UpgradeSoftware()
        {
            sReadHandsetDataParams CurrentHandsetDataParameters;
            ReadHandsetDataEventArgs EventArgs;
            int iTotal;

            // ERASE completes with its single reply and DOWNLOAD once all chunks are written, and
            // each moves to the next state with the byte count restarted.
            switch (CurrentFirmwareDownloadState)
            {
            case eDownloadFirmwareState.eDATA_LINK_MANAGER_DL_FW_ERASE:
                iBytesTransferred = 0;
                CurrentFirmwareDownloadState = eDownloadFirmwareState.eDATA_LINK_MANAGER_DL_FW_DOWNLOAD;
                break;

            case eDownloadFirmwareState.eDATA_LINK_MANAGER_DL_FW_DOWNLOAD:
                iTotal = iTotalBytesToTransfer;
                // Reports the total minus one, so the progress bar stops just short until
                // verification finishes.
                raise_OnLinkManagerSoftwareDownloadStatusEvent(iTotal, iTotal - 1, "To be configured...");
                iBytesTransferred = 0;
                CurrentFirmwareDownloadState = eDownloadFirmwareState.eDATA_LINK_MANAGER_DL_FW_VERIFY;
                break;

            case eDownloadFirmwareState.eDATA_LINK_MANAGER_DL_FW_VERIFY:
                bTransferComplete = true;

                // A code flash whose checksum is not the file's fails the upgrade, as a removal does.
                if (ChecksumInReply() != uiCheckSumToValidate)
                {
                    raise_OnLinkManagerCurrentOperationStatusEvent(this, eHandsetOperationStatus.eOPERATION_FAILED);
                    raise_OnLinkManagerSoftwareDownloadStatusEvent(10000, 1, "Handset software verification failed!");
                    raise_OnLinkManagerNoComs_ResetLinkManager(this, "The handset's code flash does not match the firmware file. Please start the operation again.");
                    break;
                }

                // On a match, the versions of the downloaded file replace the ones read before, so
                // the client sees the new versions without another read.
                raise_OnLinkManagerCurrentOperationStatusEvent(this, eHandsetOperationStatus.eOPERATION_FINISHED);
                raise_OnLinkManagerSoftwareDownloadStatusEvent(100, 100, "To be configured...");
                
                switch (CurrentHandsetParameters.HandsetType)
                {
                    case (byte)eHandsetType.eElderix400:
                        // Update sw related info in gui here to show new version.
                        CurrentHandsetParameters.ApplicationVersion = Convert.ToUInt16(sMR400FirmwareFileToDownload.FirmwareInformation.AppVersion);
                        CurrentHandsetParameters.ApplicationSubversion = Convert.ToUInt16(sMR400FirmwareFileToDownload.FirmwareInformation.AppSubVersion);
                        CurrentHandsetParameters.PlatformVersion = Convert.ToUInt16(sMR400FirmwareFileToDownload.FirmwareInformation.PlatformVersion);
                        CurrentHandsetParameters.PlatformSubversion = Convert.ToUInt16(sMR400FirmwareFileToDownload.FirmwareInformation.PlatformSubVersion);
                        break;

                    default:
                        // Update sw related info in gui here to show new version.
                        CurrentHandsetParameters.ApplicationVersion = Convert.ToUInt16(sMR300FirmwareFileToDownload.FirmwareInformation.AppVersion);
                        CurrentHandsetParameters.ApplicationSubversion = Convert.ToUInt16(sMR300FirmwareFileToDownload.FirmwareInformation.AppSubVersion);
                        CurrentHandsetParameters.PlatformVersion = Convert.ToUInt16(sMR300FirmwareFileToDownload.FirmwareInformation.PlatformVersion);
                        CurrentHandsetParameters.PlatformSubversion = Convert.ToUInt16(sMR300FirmwareFileToDownload.FirmwareInformation.PlatformSubVersion);
                        break;
                }

                // Report the new handset data as if it was read back from the handset
                CurrentHandsetDataParameters = CurrentHandsetParameters;
                EventArgs = FormatReadHandsetData(CurrentHandsetDataParameters.ApplicationVersion, CurrentHandsetDataParameters.ApplicationSubversion,
                                      CurrentHandsetDataParameters.PlatformVersion, CurrentHandsetDataParameters.PlatformSubversion,
                                      CurrentHandsetDataParameters.SoftwareProductTarget, CurrentHandsetDataParameters.GlobalChecksum,
                                      CurrentHandsetDataParameters.BootRomCheckSum, CurrentHandsetDataParameters.BootFlashChecksum,
                                      CurrentHandsetDataParameters.CodeChecksum, CurrentHandsetDataParameters.HandsetType, 
                                      CurrentHandsetDataParameters.RadioRegionalSetting, CurrentHandsetDataParameters.IPEI, 
                                      CurrentHandsetDataParameters.PARK1, CurrentHandsetDataParameters.PARK2, CurrentHandsetDataParameters.PARK3, 
                                      CurrentHandsetDataParameters.PARK4, CurrentHandsetDataParameters.PARK5);

                raise_OnLinkManagerReadHandsetDataCompleteEvent(this, EventArgs);
                break;
            }
        }

        private void UpdateByteCounters_UpgradeLogo()
        {
            // Runs once a step's total is reached. It sets bInitiateTransfer first so the next
            // step's builder starts a fresh transfer, then moves CurrentLogoDownloadState along
            // the sequence listed at that field.
            bInitiateTransfer = true;

            switch (CurrentLogoDownloadState)
            {
            case eDownloadLogoState.eDATA_LINK_MANAGER_READ_DATA_SECTOR:
                iBytesTransferred = 0;
                // Initializes uiCheckSumToValidate to the checksum of the data read from the handset
                uiCheckSumToValidate = CalculateChecksum(baDataSectorBuffer, iTotalBytesToTransfer);
                CurrentLogoDownloadState = eDownloadLogoState.eDATA_LINK_MANAGER_READ_DATA_SAVE_SECTOR;
                break;

            case eDownloadLogoState.eDATA_LINK_MANAGER_ERASE_DATA_SECTOR:
                iBytesTransferred = 0;
                CurrentLogoDownloadState = eDownloadLogoState.eDATA_LINK_MANAGER_WRITE_DATA_SAVE_SECTOR;
                break;

            case eDownloadLogoState.eDATA_LINK_MANAGER_WRITE_DATA_SECTOR:
                iBytesTransferred = 0;
                CurrentLogoDownloadState = eDownloadLogoState.eDATA_LINK_MANAGER_VERIFY_DATA_SECTOR_FOR_TRANSFER;
                break;

            case eDownloadLogoState.eDATA_LINK_MANAGER_VERIFY_DATA_SECTOR_FOR_TRANSFER: // verify after transferring
                iBytesTransferred = 0;
                CurrentLogoDownloadState = eDownloadLogoState.eDATA_LINK_MANAGER_ERASE_DATA_SECTOR;
                break;

            case eDownloadLogoState.eDATA_LINK_MANAGER_READ_DATA_SAVE_SECTOR:
                iBytesTransferred = 0;

                // From here a 300 handset writes the copy at 0x86000 first, while a 400 handset,
                // whose code sector was just erased, writes its image straight back.
                switch (CurrentHandsetParameters.HandsetType)
                {
                    case (byte)eHandsetType.eElderix300:
                        CurrentLogoDownloadState = eDownloadLogoState.eDATA_LINK_MANAGER_WRITE_DATA_SECTOR;
                        break;

                    case (byte)eHandsetType.eElderix400:
                        CurrentLogoDownloadState = eDownloadLogoState.eDATA_LINK_MANAGER_WRITE_DATA_SAVE_SECTOR;
                        break;

                    default: break;
                }
                break;

            case eDownloadLogoState.eDATA_LINK_MANAGER_WRITE_DATA_SAVE_SECTOR:
                iBytesTransferred = 0;
                CurrentLogoDownloadState = eDownloadLogoState.eDATA_LINK_MANAGER_VERIFY_DATA_SAVE_SECTOR_FOR_TRANSFER;
                break;

            case eDownloadLogoState.eDATA_LINK_MANAGER_VERIFY_DATA_SAVE_SECTOR_FOR_TRANSFER:
                switch (CurrentHandsetParameters.HandsetType)
                {
                    case (byte)eHandsetType.eElderix300:
                        iBytesTransferred = 0;

                        // A mismatch writes the sector again, and the rewrite latches its sum
                        // anew. A match goes on to the final two-byte write.
                        if (bLogoDownloadChksumFailed == true)
                        {
                            CurrentLogoDownloadState = eDownloadLogoState.eDATA_LINK_MANAGER_WRITE_DATA_SAVE_SECTOR;
                        }
                        else
                        {
                            CurrentLogoDownloadState = eDownloadLogoState.eDATA_LINK_MANAGER_VERIFY_DL_CCIT_CHECKSUM;
                        }

                        bLogoDownloadChksumFailed = false;
                        break;

                    case (byte)eHandsetType.eElderix400:
                        iBytesTransferred = 0;

                        // For a 400 handset a match on this verification ends the logo upgrade
                        // with 100 of 100.
                        if (bLogoDownloadChksumFailed == true)
                        {
                            CurrentLogoDownloadState = eDownloadLogoState.eDATA_LINK_MANAGER_WRITE_DATA_SAVE_SECTOR;
                        }
                        else
                        {
                            iBytesTransferred = 0;
                            bTransferComplete = true;
                            raise_OnLinkManagerCurrentOperationStatusEvent(this, eHandsetOperationStatus.eOPERATION_FINISHED);
                            raise_OnLinkManagerLogoDownloadStatusEvent(100, 100);
                        }

                        bLogoDownloadChksumFailed = false;
                        break;

                    default: break;
                }
                break;

            case eDownloadLogoState.eDATA_LINK_MANAGER_VERIFY_DL_CCIT_CHECKSUM:
                    iBytesTransferred = 0;
                    // The two-byte write is acknowledged, so the logo upgrade ends here with 100
                    // of 100.
                    bTransferComplete = true;
                    raise_OnLinkManagerCurrentOperationStatusEvent(this, eHandsetOperationStatus.eOPERATION_FINISHED);
                    raise_OnLinkManagerLogoDownloadStatusEvent(100, 100);
                break;
            }
        }

        private void UpdateByteCounters_ReadHandsetData()
        {
            // Every step here is one reply, so this runs after each reply and selects the next
            // read in the order listed at CurrentReadHandsetDataState.
            switch (CurrentReadHandsetDataState)
            {
            case eReadHandsetDataState.eDATA_LINK_MANAGER_GET_HANDSET_TYPE:
                CurrentReadHandsetDataState = eReadHandsetDataState.eDATA_LINK_MANAGER_GET_SELECTED_SYSTEM;
                iBytesTransferred = 0;
                break;

            case eReadHandsetDataState.eDATA_LINK_MANAGER_GET_VERSION:
                CurrentReadHandsetDataState = eReadHandsetDataState.eDATA_LINK_MANAGER_GET_CHECKSUMS;
                iBytesTransferred = 0;
                break;

            case eReadHandsetDataState.eDATA_LINK_MANAGER_GET_ADDRESS:
                // An erased code flash skips GET_VERSION, and the version fields are set to 0
                // instead of keeping the last handset's values.
                if (bCurrentHandsetFlashErased)
                {
                    CurrentReadHandsetDataState = eReadHandsetDataState.eDATA_LINK_MANAGER_GET_CHECKSUMS;
                    bCurrentHandsetFlashErased = false;
                    CurrentHandsetParameters.ApplicationSubversion = 0;
                    CurrentHandsetParameters.ApplicationVersion = 0;
                    CurrentHandsetParameters.PlatformSubversion = 0;
                    CurrentHandsetParameters.PlatformVersion = 0;
                    CurrentHandsetParameters.SoftwareProductTarget = 0;
                }
                else
                {
                    CurrentReadHandsetDataState = eReadHandsetDataState.eDATA_LINK_MANAGER_GET_VERSION;
                }

                iBytesTransferred = 0;
                break;

            case eReadHandsetDataState.eDATA_LINK_MANAGER_GET_CHECKSUMS:
                CurrentReadHandsetDataState = eReadHandsetDataState.eDATA_LINK_MANAGER_GET_FLASH_TYPE;
                iBytesTransferred = 0;
                break;

            case eReadHandsetDataState.eDATA_LINK_MANAGER_GET_SELECTED_SYSTEM:
                CurrentReadHandsetDataState = eReadHandsetDataState.eDATA_LINK_MANAGER_GET_RADIO_REGIONAL_SETTING;
                iBytesTransferred = 0;
                break;

            case eReadHandsetDataState.eDATA_LINK_MANAGER_GET_RADIO_REGIONAL_SETTING:
                if (bGetPhoneIPEI)
                    CurrentReadHandsetDataState = eReadHandsetDataState.eDATA_LINK_MANAGER_GET_PSN;                   
                else
                    CurrentReadHandsetDataState = eReadHandsetDataState.eDATA_LINK_MANAGER_GET_PARKS;
                iBytesTransferred = 0;
                break;

            case eReadHandsetDataState.eDATA_LINK_MANAGER_GET_PARKS:
                // The PARK step repeats for counters 0 to 4 and ends only after the fifth slot.
                if (iPARKGetCounter == 4)
                {
                    raise_OnLinkManagerCurrentOperationStatusEvent(this, eHandsetOperationStatus.eOPERATION_FINISHED);

                    // A read made while the handset is already known just ends. The first read
                    // after a connection reports ATTACHED with the type, then either resumes a
                    // stored operation or ends.
                    if (bHandsetConnectedToLinkManager)
                    {
                        SetManagerState(eManagerState.eDATA_LINK_MANAGER_DISPOSED);
                        bTransferComplete = true;
                    }
                    else
                    {
                        if (CurrentHandsetParameters.HandsetType ==(byte)eHandsetType.eElderix400)
                        {
                            raise_OnLinkManagerHandsetConnectionStatusEvent(this, eHandsetConnectionStatus.eATTACHED, eHandsetType.eElderix400);
                        }
                        else
                        {
                            raise_OnLinkManagerHandsetConnectionStatusEvent(this, eHandsetConnectionStatus.eATTACHED, eHandsetType.eElderix300);
                        }

                        bHandsetConnectedToLinkManager = true;
                        
                        bInitializationComplete = true;

                        if (bResumeUploads)
                        {
                            if (bAutomaticDownloadResumingEnabled == false)
                            {
                                // Shown from the serial receive thread while the timer is stopped,
                                // so nothing is sent or retried until the user presses OK.
                                MessageBox.Show("Press 'OK' to resume download on handset...");
                            }
                            // SetFunctionType makes the stored operation current with fresh
                            // counters. Because bTransferComplete is false,
                            // ProcessBufferedSerialDataRX builds and sends its first command
                            // straight away.
                            SetFunctionType(ResumeDownloadType, ResumeMultiplicity);
                            bTransferComplete = false;
                        }
                        else
                        {
                            SetManagerState(eManagerState.eDATA_LINK_MANAGER_DISPOSED);
                            bTransferComplete = true;
                        }
                    } 
                }
                else
                {
                    ++iPARKGetCounter;
                }
                iBytesTransferred = 0;
                break;

            case eReadHandsetDataState.eDATA_LINK_MANAGER_GET_FLASH_TYPE:
                CurrentReadHandsetDataState = eReadHandsetDataState.eDATA_LINK_MANAGER_GET_HANDSET_TYPE;
                iBytesTransferred = 0;
                break;

            case eReadHandsetDataState.eDATA_LINK_MANAGER_GET_PSN:
                CurrentReadHandsetDataState = eReadHandsetDataState.eDATA_LINK_MANAGER_GET_PARKS;
                iBytesTransferred = 0;
                break;
	        }
        }

        private void UpdateByteCounters_WriteFlash()
        {
            // The same order as the 300 logo path. The last step reports completion through the
            // write flash status event with true.
            bInitiateTransfer = true;

            switch (CurrentWriteFlashState)
            {
                case eDownloadLogoState.eDATA_LINK_MANAGER_READ_DATA_SECTOR:
                    iBytesTransferred = 0;
                    // Initializes uiCheckSumToValidate to the checksum of the data read from the handset
                    uiCheckSumToValidate = CalculateChecksum(baDataSectorBuffer, iTotalBytesToTransfer);
                    CurrentWriteFlashState = eDownloadLogoState.eDATA_LINK_MANAGER_READ_DATA_SAVE_SECTOR;
                    break;

                case eDownloadLogoState.eDATA_LINK_MANAGER_ERASE_DATA_SECTOR:
                    iBytesTransferred = 0;
                    CurrentWriteFlashState = eDownloadLogoState.eDATA_LINK_MANAGER_WRITE_DATA_SAVE_SECTOR;
                    break;

                case eDownloadLogoState.eDATA_LINK_MANAGER_WRITE_DATA_SECTOR:
                    iBytesTransferred = 0;
                    CurrentWriteFlashState = eDownloadLogoState.eDATA_LINK_MANAGER_VERIFY_DATA_SECTOR_FOR_TRANSFER;
                    break;

                case eDownloadLogoState.eDATA_LINK_MANAGER_VERIFY_DATA_SECTOR_FOR_TRANSFER: // verify after transferring
                    iBytesTransferred = 0;
                    CurrentWriteFlashState = eDownloadLogoState.eDATA_LINK_MANAGER_ERASE_DATA_SECTOR;
                    break;

                case eDownloadLogoState.eDATA_LINK_MANAGER_READ_DATA_SAVE_SECTOR:
                    iBytesTransferred = 0;
                    CurrentWriteFlashState = eDownloadLogoState.eDATA_LINK_MANAGER_WRITE_DATA_SECTOR;
                    break;

                case eDownloadLogoState.eDATA_LINK_MANAGER_WRITE_DATA_SAVE_SECTOR:
                    iBytesTransferred = 0;
                    CurrentWriteFlashState = eDownloadLogoState.eDATA_LINK_MANAGER_VERIFY_DATA_SAVE_SECTOR_FOR_TRANSFER;
                    break;

                case eDownloadLogoState.eDATA_LINK_MANAGER_VERIFY_DATA_SAVE_SECTOR_FOR_TRANSFER:
                    iBytesTransferred = 0;

                    if (bLogoDownloadChksumFailed)
                    {
                        CurrentWriteFlashState = eDownloadLogoState.eDATA_LINK_MANAGER_WRITE_DATA_SAVE_SECTOR;
                    }
                    else
                    {
                        CurrentWriteFlashState = eDownloadLogoState.eDATA_LINK_MANAGER_VERIFY_DL_CCIT_CHECKSUM;
                    }
                    bLogoDownloadChksumFailed = false;
                    break;

                case eDownloadLogoState.eDATA_LINK_MANAGER_VERIFY_DL_CCIT_CHECKSUM:
                    iBytesTransferred = 0;
                    bTransferComplete = true;
                    raise_OnLinkManagerCurrentOperationStatusEvent(this, eHandsetOperationStatus.eOPERATION_FINISHED);
                    raise_OnLinkManagerWriteFlashMemoryStatusEvent(this, true);
                    break;
            }

        }
        
        private void UpdateGUI()
        {
            // Called for each accepted reply while baMSGBuffer still holds it. It stores the
            // reply's data and raises progress events for the running operation.
            int i;
            UInt16 uiScreenSize;
            int iSize;
            int iPending;
            int iTotalBytes;

            // Taken first because many of the below function calls 
            // modify these variables
            int iBytesXferred = iBytesTransferred;
            iTotalBytes = iTotalBytesToTransfer;
            
            if (bCOMBINED_UPGRADE)
            {
                if (bCombined_Software)
                {
                    UpdateGUI_UpgradeSoftware();
                }
                else if (bCombined_Logo)
                {
                    UpdateGUI_UpgradeLogo();
                }
                else if (bCombined_PARK)
                {
                    // Reports writes done out of the total; the count already includes the write
                    // just acknowledged.
                    raise_OnLinkManagerPARKDownloadStatusEvent(iPARKTotal, iPARKCounter);

                    if(iPARKCounter == iPARKTotal)
                        raise_OnLinkManagerCurrentOperationStatusEvent(this, eHandsetOperationStatus.eOPERATION_FINISHED);
                }
            }
            else
            {
                switch (CurrentDownloadType)
                {
                case eFunctionType.eNXP_DL_UPGRADE_SOFTWARE:
                    UpdateGUI_UpgradeSoftware();
                    break;

                case eFunctionType.eNXP_DL_UPGRADE_LOGO:
                    UpdateGUI_UpgradeLogo();
                    break;

                case eFunctionType.eNXP_DL_SEARCH_REPLACE_PARK:
                    raise_OnLinkManagerPARKDownloadStatusEvent(iPARKTotal, iPARKCounter);

                    if (iPARKCounter == iPARKTotal)
                        raise_OnLinkManagerCurrentOperationStatusEvent(this, eHandsetOperationStatus.eOPERATION_FINISHED);

                    break;

                case eFunctionType.eNXP_DL_DUMP_FLASH_TO_SCREEN:
                    // The reply's length byte plus one gives the data size (0x0F for 16 bytes),
                    // and the data starts at index 2.
                    uiScreenSize = (UInt16)(baMSGBuffer[1] + 1);

                    for (i = 0; i < uiScreenSize; ++i)
                    {
                        baTEMPBuffer[i] = baMSGBuffer[i + 2];
                    }

                    raise_OnLinkManagerMemoryDumpToScreenCompleteEvent(this, baTEMPBuffer, uiScreenSize, uiUserInputFlashStartAddr);
                    raise_OnLinkManagerCurrentOperationStatusEvent(this, eHandsetOperationStatus.eOPERATION_FINISHED);
                    break;

                case eFunctionType.eNXP_DL_DUMP_FLASH_TO_FILE:
                    // number of bytes xferred
                    iSize = baMSGBuffer[1] + 1;
                    // If the reply holds a different number of bytes than requested, the received
                    // size is used for both the event and the pending count, so UpdateByteCounters
                    // advances by what actually arrived.
                    Array.Copy(baMSGBuffer, 2, baTEMPBuffer, 0, iSize);

                    iPending = iBytesToTransferPending;

                    if (iSize != iPending)
                    {
                        GlobalObjects.GlobalLogger.Log_Debug("Length of data received = " + iSize + ". Length of data expected = " + iPending);
                        GlobalObjects.GlobalLogger.Log_Error("Length of data received = " + iSize + ". Length of data expected = " + iBytesToTransferPending, "SerialLinkManager::UpdateGUI");
                        iBytesToTransferPending = iSize;
                    }

                    // Reports the chunk with the bytes downloaded before it, so the third 256-byte
                    // chunk reports 512. FINISHED follows when this chunk reaches the total.
                    raise_OnLinkManagerMemoryDumpToFileStatusEvent(this, baTEMPBuffer, (UInt16)iBytesToTransferPending, (UInt32)iBytesXferred, (UInt32)iTotalBytes);

                    if (iBytesToTransferPending + iBytesXferred == iTotalBytes)
                        raise_OnLinkManagerCurrentOperationStatusEvent(this, eHandsetOperationStatus.eOPERATION_FINISHED);

                    break;

                case eFunctionType.eNXP_DL_WRITE_FLASH:
                    UpdateGUI_WriteFlash();
                    break;

                case eFunctionType.eNXP_DL_READ_HANDSET_DATA:
                    UpdateGUI_ReadHandsetData();
                    break;

                default: break;
                }
            }
        }

        /// <summary>
        /// Stores the reply to the read state that just completed. The reply is still in
        /// baMSGBuffer: for the 0x01 and 0x31 replies the data starts at index 2, after the code and
        /// length bytes, and for the 0x07 reply at index 1. Values kept in flash are little-endian,
        /// as the handset's ARM stores them. After the fifth PARK the whole readout is reported.
        /// </summary>
        private void UpdateGUI_ReadHandsetData()
        {
            ReadHandsetDataEventArgs EventArgs;
            sFirmwareVersionInfo HandsetFirmwareInfo;
            UInt64 uiFiveByteValue;

            // The IPEI and PARK replies carry a 5 byte value, high byte first.
            uiFiveByteValue = ((UInt64)baMSGBuffer[2] << 32) | ((UInt64)baMSGBuffer[3] << 24) | ((UInt64)baMSGBuffer[4] << 16) |
                              ((UInt64)baMSGBuffer[5] << 8) | (UInt64)baMSGBuffer[6];

            switch (CurrentReadHandsetDataState)
            {
            case eReadHandsetDataState.eDATA_LINK_MANAGER_GET_ADDRESS:
                // Erased code flash gives the address 0xFFFFFFFF. UpdateByteCounters_ReadHandsetData
                // then skips the version table.
                uiAddrOfSoftwareVersTblInFlash = BitConverter.ToUInt32(baMSGBuffer, 2);
                bCurrentHandsetFlashErased = (uiAddrOfSoftwareVersTblInFlash == 0xFFFFFFFF);
                break;

            case eReadHandsetDataState.eDATA_LINK_MANAGER_GET_VERSION:
                // The table is read as in the firmware files. A table without hex digits leaves the
                // values unset, and Convert.ToUInt16 turns those into 0.
                HandsetFirmwareInfo = new sFirmwareVersionInfo();
                Module1.ReadSoftwareVersionTable(baMSGBuffer, 2, ref HandsetFirmwareInfo);
                CurrentHandsetParameters.ApplicationVersion = Convert.ToUInt16(HandsetFirmwareInfo.AppVersion);
                CurrentHandsetParameters.ApplicationSubversion = Convert.ToUInt16(HandsetFirmwareInfo.AppSubVersion);
                CurrentHandsetParameters.PlatformVersion = Convert.ToUInt16(HandsetFirmwareInfo.PlatformVersion);
                CurrentHandsetParameters.PlatformSubversion = Convert.ToUInt16(HandsetFirmwareInfo.PlatformSubVersion);
                CurrentHandsetParameters.SoftwareProductTarget = Convert.ToUInt16(HandsetFirmwareInfo.HandsetTarget);
                break;

            case eReadHandsetDataState.eDATA_LINK_MANAGER_GET_CHECKSUMS:
                // Three little-endian words read from flash 0x88000, at data offsets 0, 4 and 8.
                uiGlobalChsm = BitConverter.ToUInt32(baMSGBuffer, 2);
                uiBootRomChksm = BitConverter.ToUInt32(baMSGBuffer, 6);
                uiBootFlashChksm = BitConverter.ToUInt32(baMSGBuffer, 10);
                break;

            case eReadHandsetDataState.eDATA_LINK_MANAGER_GET_FLASH_TYPE:
                // Manufacturer and device IDs, each high byte first.
                uiFLASH_ManufacturerID = (UInt16)((baMSGBuffer[1] << 8) | baMSGBuffer[2]);
                uiFLASH_DeviceID = (UInt16)((baMSGBuffer[3] << 8) | baMSGBuffer[4]);
                break;

            case eReadHandsetDataState.eDATA_LINK_MANAGER_GET_HANDSET_TYPE:
                // The handset type is held here and reaches CurrentHandsetParameters only with the
                // fifth PARK.
                byteHandsetType = baMSGBuffer[2];
                break;

            case eReadHandsetDataState.eDATA_LINK_MANAGER_GET_SELECTED_SYSTEM:
                byteSelectedSystem = baMSGBuffer[2];
                break;

            case eReadHandsetDataState.eDATA_LINK_MANAGER_GET_RADIO_REGIONAL_SETTING:
                byteRadioRegionalSetting = baMSGBuffer[2];
                break;

            case eReadHandsetDataState.eDATA_LINK_MANAGER_GET_PSN:
                uiIPEI = uiFiveByteValue;
                break;

            case eReadHandsetDataState.eDATA_LINK_MANAGER_GET_PARKS:
                // The PARK is the low 33 bits of the record's first 5 bytes, so an erased record
                // gives 0x1FFFFFFFF, the empty value. The sixth byte, the PLI, is not kept.
                switch (iPARKGetCounter)
                {
                    case 0: uiPARK1 = uiFiveByteValue & 0x1FFFFFFFFUL;
                        break;
                    case 1: uiPARK2 = uiFiveByteValue & 0x1FFFFFFFFUL;
                        break;
                    case 2: uiPARK3 = uiFiveByteValue & 0x1FFFFFFFFUL;
                        break;
                    case 3: uiPARK4 = uiFiveByteValue & 0x1FFFFFFFFUL;
                        break;
                    case 4: uiPARK5 = uiFiveByteValue & 0x1FFFFFFFFUL;
                        break;
                }

                if (iPARKGetCounter == 4)
                {
                    // Apart from the version fields, which GET_VERSION writes directly, the values
                    // gathered reach CurrentHandsetParameters only here. A read broken off earlier
                    // leaves the previous description in place.
                    CurrentHandsetParameters.GlobalChecksum = uiGlobalChsm;
                    CurrentHandsetParameters.BootRomCheckSum = uiBootRomChksm;
                    CurrentHandsetParameters.BootFlashChecksum = uiBootFlashChksm;
                    CurrentHandsetParameters.CodeChecksum = uiCodeChksm;
                    CurrentHandsetParameters.HandsetType = byteHandsetType;
                    CurrentHandsetParameters.SelectedSystem = byteSelectedSystem;
                    CurrentHandsetParameters.RadioRegionalSetting = byteRadioRegionalSetting;
                    CurrentHandsetParameters.IPEI = uiIPEI;
                    CurrentHandsetParameters.PARK1 = uiPARK1;
                    CurrentHandsetParameters.PARK2 = uiPARK2;
                    CurrentHandsetParameters.PARK3 = uiPARK3;
                    CurrentHandsetParameters.PARK4 = uiPARK4;
                    CurrentHandsetParameters.PARK5 = uiPARK5;

                    EventArgs = FormatReadHandsetData(CurrentHandsetParameters.ApplicationVersion, CurrentHandsetParameters.ApplicationSubversion,
                                          CurrentHandsetParameters.PlatformVersion, CurrentHandsetParameters.PlatformSubversion,
                                          CurrentHandsetParameters.SoftwareProductTarget, CurrentHandsetParameters.GlobalChecksum,
                                          CurrentHandsetParameters.BootRomCheckSum, CurrentHandsetParameters.BootFlashChecksum,
                                          CurrentHandsetParameters.CodeChecksum, CurrentHandsetParameters.HandsetType,
                                          CurrentHandsetParameters.RadioRegionalSetting, CurrentHandsetParameters.IPEI,
                                          CurrentHandsetParameters.PARK1, CurrentHandsetParameters.PARK2, CurrentHandsetParameters.PARK3,
                                          CurrentHandsetParameters.PARK4, CurrentHandsetParameters.PARK5);

                    raise_OnLinkManagerReadHandsetDataCompleteEvent(this, EventArgs);
                    // The PARK event gets the 33-bit numbers, while the handset data event carries
                    // them as octal text.
                    raise_OnLinkManagerReadPARKCompleteEvent(uiPARK1, uiPARK2, uiPARK3, uiPARK4, uiPARK5);
                }
                break;
            }
        }

        /// <summary>
        /// Outside a combined upgrade this runs after UpdateByteCounters, so the progress counts
        /// the chunk just written; UpdateByteCounters_UpgradeSoftware judges the VERIFY reply.
        /// </summary>
        private void UpdateGUI_UpgradeSoftware()
        {
            // Only the DOWNLOAD state reports progress: bytes written so far out of the file size.
            switch (CurrentFirmwareDownloadState)
            {
            case eDownloadFirmwareState.eDATA_LINK_MANAGER_DL_FW_DOWNLOAD:
                raise_OnLinkManagerSoftwareDownloadStatusEvent(iTotalBytesToTransfer, iBytesTransferred, "To be configured...");
                break;
            }
        }

        /// <summary>
        /// Runs before UpdateByteCounters, so iBytesTransferred is where the reply's data belongs
        /// and the progress stays below its maximum until UpdateByteCounters_UpgradeLogo reports
        /// 100 of 100.
        /// </summary>
        private void UpdateGUI_UpgradeLogo()
        {
            switch (CurrentLogoDownloadState)
            {
            // Each read reply carries its length byte plus one data bytes from index 2, which build
            // up the sector image in baDataSectorBuffer.
            case eDownloadLogoState.eDATA_LINK_MANAGER_READ_DATA_SECTOR:
                Array.Copy(baMSGBuffer, 2, baDataSectorBuffer, iBytesTransferred, baMSGBuffer[1] + 1);
                break;

            // Each verification sets the flag for its own write. Checksum replies raise no progress:
            // the page would read one queued just before 100 of 100 as a second completion.
            case eDownloadLogoState.eDATA_LINK_MANAGER_VERIFY_DATA_SECTOR_FOR_TRANSFER:
            case eDownloadLogoState.eDATA_LINK_MANAGER_VERIFY_DATA_SAVE_SECTOR_FOR_TRANSFER:
                bLogoDownloadChksumFailed = (ChecksumInReply() != uiCheckSumToValidate);
                return;

            case eDownloadLogoState.eDATA_LINK_MANAGER_VERIFY_DL_CCIT_CHECKSUM:
                return;
            }

            // Example: after the third of 32 read replies this reports 512 of 8192, because
            // iBytesTransferred has not been advanced yet.
            raise_OnLinkManagerLogoDownloadStatusEvent(iTotalBytesToTransfer, iBytesTransferred);
        }

        /// <summary>
        /// The same sector handling as the logo. The page's only status is the complete flag, which
        /// BuildMessageToTransmit_WriteFlash and UpdateByteCounters_WriteFlash raise.
        /// </summary>
        private void UpdateGUI_WriteFlash()
        {
            switch (CurrentWriteFlashState)
            {
            case eDownloadLogoState.eDATA_LINK_MANAGER_READ_DATA_SECTOR:
                Array.Copy(baMSGBuffer, 2, baDataSectorBuffer, iBytesTransferred, baMSGBuffer[1] + 1);
                break;

            case eDownloadLogoState.eDATA_LINK_MANAGER_VERIFY_DATA_SECTOR_FOR_TRANSFER:
            case eDownloadLogoState.eDATA_LINK_MANAGER_VERIFY_DATA_SAVE_SECTOR_FOR_TRANSFER:
                bLogoDownloadChksumFailed = (ChecksumInReply() != uiCheckSumToValidate);
                break;
            }
        }

        // The 0x08 reply holds the handset's checksum from index 1, high byte first.
        private UInt32 ChecksumInReply()
        {
            // Example: a reply of 08 00 0F 3A 2C and checksum gives 0x000F3A2C.
            return ((UInt32)baMSGBuffer[1] << 24) | ((UInt32)baMSGBuffer[2] << 16) | ((UInt32)baMSGBuffer[3] << 8) | baMSGBuffer[4];
        }

        // Writes byteSize EEPROM bytes from baData at uiAddress. The reply is 0x30 and its
        // checksum.
        private void WriteEEPROM(UInt16 uiAddress, byte[] baData, byte byteSize)
        {
            // The length byte is the payload size minus one: the 2 byte address, high byte first,
            // and the data.
            baTEMPBuffer[0] = 0x30;
            baTEMPBuffer[1] = (byte)(byteSize + 1);
            baTEMPBuffer[2] = (byte)(uiAddress >> 0x8);
            baTEMPBuffer[3] = (byte)(uiAddress >> 0x0);
            Array.Copy(baData, 0, baTEMPBuffer, 4, byteSize);
            // Example: a 6-byte PARK record gives length byte 7, data at indexes 4 to 9, the
            // checksum at 10 and an 11-byte frame.
            baTEMPBuffer[byteSize + 4] = CalculateFrameChecksum(baTEMPBuffer, byteSize + 4);
            LoadTransmitData(baTEMPBuffer, byteSize + 5);
        }

        // Writes uiSize (1 to 256) bytes of baData, from uiOffset on, to flash at uiAddress. The
        // reply is 0x02 and its checksum.
        private void WriteFlash(UInt32 uiAddress, byte[] baData, UInt32 uiSize, UInt32 uiOffset)
        {
            // Unlike the other commands, the length byte is the data size minus one, without the
            // 3 byte address (high byte first) that comes before the data: 3 + 256 would not fit.
            baTEMPBuffer[0] = 0x02;
            baTEMPBuffer[1] = (byte)(uiSize - 1);
            baTEMPBuffer[2] = (byte)(uiAddress >> 0x10);
            baTEMPBuffer[3] = (byte)(uiAddress >> 0x8);
            baTEMPBuffer[4] = (byte)(uiAddress >> 0x0);
            Array.Copy(baData, (int)uiOffset, baTEMPBuffer, 5, (int)uiSize);
            // Example: a full 256-byte chunk gives length byte 0xFF, data at indexes 5 to 260, the
            // checksum at 261 and a 262-byte frame, inside baTEMPBuffer's 512 bytes.
            baTEMPBuffer[uiSize + 5] = CalculateFrameChecksum(baTEMPBuffer, (int)uiSize + 5);
            LoadTransmitData(baTEMPBuffer, (int)uiSize + 6);
        }

        protected void raise_OnLinkManagerReadHandsetDataCompleteEvent(Object Sender, ReadHandsetDataEventArgs e)
        {
            // Each raise_ method copies the event to a local before the null check, so a handler
            // removed on another thread in between cannot leave a null delegate to call. Handlers
            // run synchronously on whichever thread raised them: the serial receive thread, the
            // timer thread or the client's own call.
            SerialLinkManager.OnReadHandsetDataComplete handler = OnLinkManagerReadHandsetDataCompleteEvent;
            if (handler != null)
            {
                handler(Sender, e);
            }
        }

        protected void raise_OnLinkManagerNoComs_ResetLinkManager(Object Sender, String sMessage)
        {
            SerialLinkManager.OnNoComs_ResetLinkManager handler = OnLinkManagerNoComs_ResetLinkManager;
            if (handler != null)
            {
                handler(Sender, sMessage);
            }
        }

        protected void raise_OnLinkManagerCurrentOperationStatusEvent(Object Sender, eHandsetOperationStatus CurrentStatus)
        {
            SerialLinkManager.OnCurrentOperationStatus handler = OnLinkManagerCurrentOperationStatusEvent;
            if (handler != null)
            {
                handler(Sender, CurrentStatus);
            }
        }

        protected void raise_OnLinkManagerHandsetConnectionStatusEvent(Object Sender, eHandsetConnectionStatus ConnectionStatus, eHandsetType ConnectedHandsetType)
        {
            SerialLinkManager.OnHandsetConnectionStatus handler = OnLinkManagerHandsetConnectionStatusEvent;
            if (handler != null)
            {
                handler(Sender, ConnectionStatus, ConnectedHandsetType);
            }
        }

        protected void raise_OnLinkManagerAllOperationsCompleteEvent(Object Sender)
        {
            SerialLinkManager.OnAllOperationsComplete handler = OnLinkManagerAllOperationsCompleteEvent;
            if (handler != null)
            {
                handler(Sender);
            }
        }

        protected void raise_OnLinkManagerSoftwareDownloadStatusEvent(int iProgressMax, int iProgress, String sMessage)
        {
            SerialLinkManager.OnSoftwareDownloadStatus handler = OnLinkManagerSoftwareDownloadStatusEvent;
            if (handler != null)
            {
                handler(iProgressMax, iProgress, sMessage);
            }
        }

        protected void raise_OnLinkManagerLogoDownloadStatusEvent(int iProgressMax, int iProgress)
        {
            SerialLinkManager.OnLogoDownloadStatus handler = OnLinkManagerLogoDownloadStatusEvent;
            if (handler != null)
            {
                handler(iProgressMax, iProgress);
            }
        }

        protected void raise_OnLinkManagerPARKDownloadStatusEvent(int iProgressMax, int iProgress)
        {
            SerialLinkManager.OnPARKDownloadStatus handler = OnLinkManagerPARKDownloadStatusEvent;
            if (handler != null)
            {
                handler(iProgressMax, iProgress);
            }
        }

        protected void raise_OnLinkManagerReadPARKCompleteEvent(UInt64 PARK1, UInt64 PARK2, UInt64 PARK3, UInt64 PARK4, UInt64 PARK5)
        {
            SerialLinkManager.OnReadPARKComplete handler = OnLinkManagerReadPARKCompleteEvent;
            if (handler != null)
            {
                handler(PARK1, PARK2, PARK3, PARK4, PARK5);
            }
        }

        protected void raise_OnLinkManagerMemoryDumpToScreenCompleteEvent(Object Sender, byte[] baScreenData, UInt16 Length, UInt32 uiStartFlashAddress)
        {
            SerialLinkManager.OnMemoryDumpToScreenComplete handler = OnLinkManagerMemoryDumpToScreenCompleteEvent;
            if (handler != null)
            {
                handler(Sender, baScreenData, Length, uiStartFlashAddress);
            }
        }

        protected void raise_OnLinkManagerMemoryDumpToFileStatusEvent(Object Sender, byte[] baFileData, UInt16 Length, UInt32 uiBytesDownloaded, UInt32 uiTotalBytesToDownload)
        {
            SerialLinkManager.OnMemoryDumpToFileStatus handler = OnLinkManagerMemoryDumpToFileStatusEvent;
            if (handler != null)
            {
                handler(Sender, baFileData, Length, uiBytesDownloaded, uiTotalBytesToDownload);
            }
        }

        protected void raise_OnLinkManagerWriteFlashMemoryStatusEvent(Object Sender, bool bComplete)
        {
            SerialLinkManager.OnWriteFlashMemoryStatus handler = OnLinkManagerWriteFlashMemoryStatusEvent;
            if (handler != null)
            {
                handler(Sender, bComplete);
            }
        }

        //********************************
        //  START Public methods 
        public void EnableDownloads(bool bEnabled)
        {
            // Enabling builds the first command and enters TX so the next tick sends it, and it
            // does nothing while a command is already in flight. If building already ended the
            // operation, for example because no firmware was configured, the state stays as it was
            // but IN_PROGRESS is still raised. Disabling during TX disposes the link and clears
            // any resume target.
            if (bEnabled)
            {
                if (CurrentLinkManagerState != eManagerState.eDATA_LINK_MANAGER_TX)
                {
                    BuildMessageToTransmit();

                    if (!bTransferComplete)
                        SetManagerState(eManagerState.eDATA_LINK_MANAGER_TX);

                    raise_OnLinkManagerCurrentOperationStatusEvent(this, eHandsetOperationStatus.eOPERATION_IN_PROGRESS);
                }
            }
            else if (CurrentLinkManagerState == eManagerState.eDATA_LINK_MANAGER_TX)
            {
                SetManagerState(eManagerState.eDATA_LINK_MANAGER_DISPOSED);
                ResumeMultiplicity = ePhoneMultiplicity.E_SINGLE_HANDSET;
                ResumeDownloadType = eFunctionType.eNXP_DL_COMPLETE;
            }
        }

        public void EnableAutomaticDownloadResuming(bool bEnabled)
        {
            bAutomaticDownloadResumingEnabled = bEnabled;
        }

        public void GetCurrentHandsetFirmwareInfo(ref sFirmwareVersionInfo Out_CurrentFirmwareVersionInfo)
        {
            // Copies the versions last read from the handset, or set after a verified software
            // upgrade.
            Out_CurrentFirmwareVersionInfo.AppVersion = CurrentHandsetParameters.ApplicationVersion;
            Out_CurrentFirmwareVersionInfo.AppSubVersion = CurrentHandsetParameters.ApplicationSubversion;
            Out_CurrentFirmwareVersionInfo.PlatformVersion = CurrentHandsetParameters.PlatformVersion;
            Out_CurrentFirmwareVersionInfo.PlatformSubVersion = CurrentHandsetParameters.PlatformSubversion;
            Out_CurrentFirmwareVersionInfo.HandsetTarget = CurrentHandsetParameters.SoftwareProductTarget;
        }

        public eFunctionType GetCurrentFunction()
        {
            return CurrentDownloadType;
        }

        public ePhoneMultiplicity GetResumeMultiplicity()
        {
            return ResumeMultiplicity;
        }

        public bool Is_EEPROM_OperationPending()
        {
            return bEEPROMOperationPending;
        }

        public void SaveUserSelectedFLASHMemoryAddresses(UInt32 uiStartAddr, UInt32 uiEndAddr, UInt32 uiSize)
        {
            // These must be stored before SetFunctionType for a dump or flash write, because the
            // builders read the start and size from these fields.
            uiUserInputFlashStartAddr = uiStartAddr;
            uiUserInputFlashEndAddr = uiEndAddr;
            uiUserInputSize = uiSize;
        }

        public void Set_DL_Pin(bool bEnabled)
        {
            try
            {
                if (ASerialPort != null)
                {
                    // The download pin is the port's RTS line. StartManager raises it during the
                    // power cycle, and StopManager(true) lowers it.
                    ASerialPort.RtsEnable = bEnabled;
                }
            }
            catch (System.Exception Error)
            {
                GlobalObjects.GlobalLogger.Log_Error(Error.Message, "SerialLinkManager::Set_DL_Pin");
            }
        }

        public void SetHandset_Power(bool bNotEnabled)
        {
            try
            {
                if (ASerialPort != null)
                {
                    // Sets the DTR line, which StartManager toggles to power cycle the handset.
                    ASerialPort.DtrEnable = bNotEnabled;
                }
            }
            catch (System.Exception Error)
            {
                GlobalObjects.GlobalLogger.Log_Error(Error.Message, "SerialLinkManager::Set_DL_Pin");
            }
        }

        public bool GetHandset_Power()
        {
            return ASerialPort.DtrEnable;
        }

        public void SetManagerState(eManagerState State)
        {
            // Each state sets its baud rate and tick interval. DEFAULT uses 38400 baud and 500 ms.
            // TX uses 57600 baud and 15 ms, with the send count cleared. DISPOSED uses 1000 ms and
            // leaves the baud rate as it is.
            CurrentLinkManagerState = State;

            switch (State)
            {
            case eManagerState.eDATA_LINK_MANAGER_DEFAULT:
                try
                {
                    ASerialPort.BaudRate = 38400;
                }
                catch (System.Exception Error)
                {
                    GlobalObjects.GlobalLogger.Log_Error(Error.Message, "SerialLinkManager::SetManagerState::SetBaudRate");
                }
                Interval = 500;
                break;

            case eManagerState.eDATA_LINK_MANAGER_DISPOSED:
                Interval = 1000;
                break;

            case eManagerState.eDATA_LINK_MANAGER_TX:
                try
                {
                    if (ASerialPort.BaudRate != 57600)
                        ASerialPort.BaudRate = 57600;
                }
                catch (System.Exception Error)
                {
                    GlobalObjects.GlobalLogger.Log_Error(Error.Message, "SerialLinkManager::SetManagerState::SetBaudRate");
                }
                Interval = 15;
                iCmd_TX_Counter = 0;
                break;

            default: break;
            }
        }

        public void SetPARKSearchAndReplaceInfo(sPARKSearchAndReplaceInfo PARKSearchAndReplaceInfo)
        {
            // Must be set before a PARK operation, because Calculate_PARKSearchAndReplaceIndexes
            // reads it when the first write is built.
            CurrentPARKSearchAndReplaceInfo = PARKSearchAndReplaceInfo;
        }

        public void SetMR300FirmwareFile(sFirmwareFile NewFirmwareToLoad)
        {
            // Marks the file for reloading, so the next DOWNLOAD step reads the new file instead
            // of the buffered one.
            bMR300FirmwareFileNeedsLoading = true;
            sMR300FirmwareFileToDownload.Filename = NewFirmwareToLoad.Filename;
            sMR300FirmwareFileToDownload.FirmwareInformation.AppSubVersion = NewFirmwareToLoad.FirmwareInformation.AppSubVersion;
            sMR300FirmwareFileToDownload.FirmwareInformation.AppVersion = NewFirmwareToLoad.FirmwareInformation.AppVersion;
            sMR300FirmwareFileToDownload.FirmwareInformation.HandsetTarget = NewFirmwareToLoad.FirmwareInformation.HandsetTarget;
            sMR300FirmwareFileToDownload.FirmwareInformation.PlatformSubVersion = NewFirmwareToLoad.FirmwareInformation.PlatformSubVersion;
            sMR300FirmwareFileToDownload.FirmwareInformation.PlatformVersion = NewFirmwareToLoad.FirmwareInformation.PlatformVersion;
        }

        public void SetMR400FirmwareFile(sFirmwareFile NewFirmwareToLoad)
        {
            bMR400FirmwareFileNeedsLoading = true;
            sMR400FirmwareFileToDownload.Filename = NewFirmwareToLoad.Filename;
            sMR400FirmwareFileToDownload.FirmwareInformation.AppSubVersion = NewFirmwareToLoad.FirmwareInformation.AppSubVersion;
            sMR400FirmwareFileToDownload.FirmwareInformation.AppVersion = NewFirmwareToLoad.FirmwareInformation.AppVersion;
            sMR400FirmwareFileToDownload.FirmwareInformation.HandsetTarget = NewFirmwareToLoad.FirmwareInformation.HandsetTarget;
            sMR400FirmwareFileToDownload.FirmwareInformation.PlatformSubVersion = NewFirmwareToLoad.FirmwareInformation.PlatformSubVersion;
            sMR400FirmwareFileToDownload.FirmwareInformation.PlatformVersion = NewFirmwareToLoad.FirmwareInformation.PlatformVersion;
        }

        public void SetWriteToFlashData(byte[] baDataBuffer, int iLength)
        {
            // iLength must be at most 256, the size of baWriteFlashMemBuf; Array.Copy throws for
            // more.
            Array.Copy(baDataBuffer, 0, baWriteFlashMemBuf, 0, iLength);
            iWriteFlashMemSize = iLength;
        }

        public void StartManager(bool bPortUnbound)
        {
            // Only one call runs at a time, and a concurrent call returns at once. With
            // bPortUnbound it opens the port if needed and power cycles the handset with the
            // download pin set, blocking the caller about 2.5 s. It then starts the timer in
            // DEFAULT, so the ticks send the jump program.
            if (Interlocked.CompareExchange(ref syncPointStartManager, 1, 0) == 0)
            {
                try
                {
                    if (bPortUnbound)
                    {
                        ASerialPort.DataBits = 8;
                        ASerialPort.StopBits = StopBits.One;

                        if (!ASerialPort.IsOpen)
                            ASerialPort.Open();

                        // Power cycle the handset with the download pin set
                        ASerialPort.DtrEnable = true;
                        Thread.Sleep(1000);
                        Set_DL_Pin(true);
                        Thread.Sleep(1500);
                        ASerialPort.DtrEnable = false;
                        iDL_JumpProgramCounter = 0;
                    }

                    SetManagerState(eManagerState.eDATA_LINK_MANAGER_DEFAULT);
                    Start();
                }
                catch (System.Exception Error)
                {
                    GlobalObjects.GlobalLogger.Log_Error(Error.Message, "SerialLinkManager::StartManager");
                }
                finally { syncPointStartManager = 0; }
            }
        }

        public void StopManager(bool bAbandonPort)
        {
            try
            {
                // Stops the timer and waits for a running tick, marks the handset disconnected and
                // both firmware files for reloading, and reports IDLE. The link state is left
                // unchanged. With bAbandonPort it also lowers the download pin and closes the
                // port.
                Stop();
                while (syncPointOnTick != 0)
                {
                    Thread.Sleep(100);
                }

                bHandsetConnectedToLinkManager = false;
                bMR300FirmwareFileNeedsLoading = true;
                bMR400FirmwareFileNeedsLoading = true;
                raise_OnLinkManagerHandsetConnectionStatusEvent(this, eHandsetConnectionStatus.eIDLE, eHandsetType.eUnknown);

                if (bAbandonPort)
                {
                    Set_DL_Pin(false);

                    if (ASerialPort.IsOpen)
                        ASerialPort.Close();
                }
            }
            catch (System.Exception Error)
            {
                GlobalObjects.GlobalLogger.Log_Error(Error.Message, "SerialLinkManager::StopManager");
            }
        }

        public SerialLinkManager(ref SerialPort LinkToManage)
        {
            Stop();
            while (syncPointOnTick != 0)
            {
                Thread.Sleep(100);
            }

            // The port is not opened here; StartManager opens it. Before any operation, DTR is
            // cleared and the download pin raised.
            ASerialPort = LinkToManage;
            SetHandset_Power(false);
            Set_DL_Pin(true);

            // These sizes set the limits used elsewhere: 512-byte frames, a 0x20000-byte sector
            // image and 256 bytes of client flash data.
            baTXBuffer = new byte[512];
            baTEMPBuffer = new byte[512];
            baRXBuffer = new byte[512];
            baMSGBuffer = new byte[512];
            baDataSectorBuffer = new byte[131072];
            baWriteFlashMemBuf = new byte[256];
            boa_ReplacePARK = new bool[5];
            boa_DeletePARK = new bool[5];

            sMR300FirmwareFileToDownload = new sFirmwareFile();
            sMR300FirmwareFileToDownload.FirmwareInformation = new sFirmwareVersionInfo();
            sMR400FirmwareFileToDownload = new sFirmwareFile();
            sMR400FirmwareFileToDownload.FirmwareInformation = new sFirmwareVersionInfo();
            sMR300FirmwareFileToDownload.Filename = "";
            sMR400FirmwareFileToDownload.Filename = "";

            bMessageLengthUnknown = false;
            // There is no resume target until a multi-handset handshake stores one.
            ResumeDownloadType = eFunctionType.eNXP_DL_COMPLETE;
            ResumeMultiplicity = ePhoneMultiplicity.E_SINGLE_HANDSET;

            Elapsed += new ElapsedEventHandler(OnTick);
            ASerialPort.DataReceived += new SerialDataReceivedEventHandler(OnSerialDataRX);
            ASerialPort.PinChanged += new SerialPinChangedEventHandler(OnSerialPinChanged);
            // Mono's SerialPort never raises DataReceived: there a thread of its own hands waiting
            // bytes to the same handler.
            if (Type.GetType("Mono.Runtime") != null)
                new Thread(RaiseDataReceivedOnMono) { IsBackground = true }.Start();

            bMessageInBuf_Incomplete = false;
            uiMessageInBuf_ByteCountRemaining = 0;
            uiMessageInBuf_BytesBuiltUp = 0;
            uiGlobalChsm = 0;
            uiBootRomChksm = 0;
            uiBootFlashChksm = 0;
            uiCodeChksm = 0;
            uiIPEI = 0;
            byteRadioRegionalSetting = 0;
            byteHandsetType = 0;
            CurrentHandsetParameters = new sReadHandsetDataParams();
            bHandsetConnectedToLinkManager = false;
            bEEPROMOperationPending = false;
        }

        private bool IsMsgCodeFromOneByteMessage(byte MsgCode)
        {
            switch (MsgCode)
            {
            // 0xC0 is the handset's answer to the jump program.
            case 0x06:  // ACK
            case 0x15:  // NACK
            case 0xC0:
                return true;
            }
            return false;
        }

        private bool IsMsgCodeFromFramedMessage(byte MsgCode)
        {
            // Each command code n is listed with its failure code n + 0x10, so 0x30 and 0x31 fail
            // as 0x40 and 0x41. Of these, only 0x01 and 0x31 replies vary in length.
            switch (MsgCode)
            {
            case 0x00:
            case 0x10:
            case 0x01:
            case 0x11:
            case 0x02:
            case 0x12:
            case 0x04:
            case 0x14:
            case 0x07:
            case 0x17:
            case 0x08:
            case 0x18:
            case 0x30:
            case 0x40:
            case 0x31:
            case 0x41:
                return true;
            }
            return false;
        }

        private int GetFixedLengthMessageSize(byte MsgCode)
        {
            // Full message sizes: 2 for a code plus checksum, 6 for the 0x07 and 0x08 replies
            // (code, four bytes, checksum), and 5 for 0x14. The variable 0x01 and 0x31 replies and
            // the single-byte codes give 0, so the callers size them differently.
            switch (MsgCode)
            {
            case 0x00:
            case 0x02:
            case 0x04:
            case 0x10:
            case 0x11:
            case 0x12:
            case 0x17:
            case 0x18:
            case 0x30:
            case 0x40:
            case 0x41:
                return 2;

            case 0x14:
                return 5;

            case 0x07:
            case 0x08:
                return 6;

            default:
                return 0;
            }
        }

        private UInt16 GetPARKAddressFromPARKIndex(byte Index)
        {
            // Maps slot 1 to 5 to its EEPROM record address, 52 bytes apart; any other index maps
            // to slot 1's address.
            switch (Index)
            {
            case 1: return 97;
            case 2: return 149;
            case 3: return 201;
            case 4: return 253;
            case 5: return 305;
            default: return 97;
            }
        }

        private ReadHandsetDataEventArgs FormatReadHandsetData(UInt16 ApplicationVersion, UInt16 ApplicationSubversion, UInt16 PlatformVersion, UInt16 PlatformSubversion,
                                                               UInt16 SoftwareProductTarget, UInt32 GlobalChecksum, UInt32 BootRomCheckSum, UInt32 BootFlashChecksum,
                                                               UInt32 CodeChecksum, byte HandsetType, byte RadioRegionalSetting, UInt64 IPEI,
                                                               UInt64 PARK1, UInt64 PARK2, UInt64 PARK3, UInt64 PARK4, UInt64 PARK5)
        {
            string sProductTarget;
            string sHandsetType;
            string sRadioRegionalSetting = null;
            string sPlatformVersion;
            string sApplicationVersion;

            // Turns the raw values into display text: versions in hex with the subversion in
            // brackets, PARKs in octal and the IPEI in decimal. Unknown product and handset codes
            // show as hex with "(unknown)", while an unknown regional setting gives null.
            switch (SoftwareProductTarget)
            {
            case 0x70: sProductTarget = "MR100"; break;
            case 0x60: sProductTarget = "MR200"; break;
            case 0x80: sProductTarget = "300 DECT Handset"; break;
            case 0x90: sProductTarget = "400 DECT Handset"; break;
            default: sProductTarget = SoftwareProductTarget.ToString("x") + "(unknown)"; break;
            }

            switch (HandsetType)
            {
            case 2: sHandsetType = "MR100"; break;
            case 1: sHandsetType = "MR200"; break;
            case 3: sHandsetType = "300 DECT Handset"; break;
            case 4: sHandsetType = "400 DECT Handset"; break;
            default: sHandsetType = HandsetType.ToString("x") + "(unknown)"; break;
            }

            switch (RadioRegionalSetting)
            {
            case 0: sRadioRegionalSetting = "Europe"; break;
            case 1: sRadioRegionalSetting = "ALPS"; break;
            case 2: sRadioRegionalSetting = "China"; break;
            case 3: sRadioRegionalSetting = "South America"; break;
            case 4: sRadioRegionalSetting = "Europe (2 chips)"; break;
            case 5: sRadioRegionalSetting = "China (2 chips)"; break;
            case 6: sRadioRegionalSetting = "South America (2 chips)"; break;
            case 7: sRadioRegionalSetting = "Europe (1 chips)"; break;
            case 8: sRadioRegionalSetting = "China (1 chips)"; break;
            case 9: sRadioRegionalSetting = "South America (1 chips)"; break;
            case 10: sRadioRegionalSetting = "Europe (ROHS 2 chips)"; break;
            case 11: sRadioRegionalSetting = "China (ROHS 2 chips)"; break;
            case 12: sRadioRegionalSetting = "South America (ROHS 2 chips)"; break;
            case 13: sRadioRegionalSetting = "USA (ROHS 2 chips)"; break;
            }

            // Example: platform 0x12 with subversion 3 shows as "12 (3)".
            sPlatformVersion = PlatformVersion.ToString("X") + " (" + PlatformSubversion.ToString("X") + ")";
            sApplicationVersion = ApplicationVersion.ToString("X") + " (" + ApplicationSubversion.ToString("X") + ")";

            // PARKs are displayed in octal
            return new ReadHandsetDataEventArgs(sProductTarget, sPlatformVersion, sApplicationVersion, sHandsetType,
                                                CodeChecksum.ToString("X2"), BootFlashChecksum.ToString("X"), GlobalChecksum.ToString("X"), BootRomCheckSum.ToString("X"),
                                                sRadioRegionalSetting, Convert.ToString(IPEI),
                                                Convert.ToString((long)PARK1, 8), Convert.ToString((long)PARK2, 8), Convert.ToString((long)PARK3, 8),
                                                Convert.ToString((long)PARK4, 8), Convert.ToString((long)PARK5, 8));
        }
    }
}
