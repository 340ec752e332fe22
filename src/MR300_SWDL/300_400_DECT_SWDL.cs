/*
 * Shared data types for the handset download tool: mutable holders for a PARK search-and-replace
 * request, for the raw numbers read from a handset and for their text form carried in an event,
 * and for firmware file and configuration paths. It also holds empty exception classes and the
 * enums that name handset kinds, operations, statuses and state-machine steps. None of these types
 * has logic of its own. Every field is public and starts at its default (zero, false or null), so
 * callers must fill arrays and strings before use. Many enums give two or three names to one
 * value, and such aliases compare equal.
 */
namespace MR300_SWDL
{
  using System;
  using System.Windows.Forms;

  /// <summary>
  /// Parallel arrays, where the same index in each array describes one search-and-replace entry.
  /// The class allocates none of them, so each stays null until a caller assigns it, and nothing
  /// here keeps iCount in step with the array lengths.
  /// </summary>
  public class sPARKSearchAndReplaceInfo
  {
    public int iCount;
    public bool[] bDeleteItem;
    public bool[] bDoPARKReplace;
    public byte[] byteReplacePARKIndex;
    public ulong[] uiSearchValue;
    public ulong[] uiNewPARKValue;
    public byte[] bytePLI;
  }

  /// <summary>
  /// Carries the handset data as display strings; the constructor takes fifteen strings by position
  /// and stores each one in the field of the matching name.
  /// </summary>
  public class ReadHandsetDataEventArgs : EventArgs
  {
    public string SoftwareTarget;
    public string PlatformVersion;
    public string ApplicationVersion;
    public string HardwareProductType;
    public string CodeChecksum;
    public string BootFlashChecksum;
    public string GlobalChecksum;
    public string BootRomCheckSum;
    public string RadioRegionalSetting;
    public string IPEI;
    public string PARK1;
    public string PARK2;
    public string PARK3;
    public string PARK4;
    public string PARK5;

    /// <summary>
    /// All parameters are strings, so two swapped arguments still compile and silently land in the
    /// wrong fields; keep the argument order in step with the field order.
    /// </summary>
    public ReadHandsetDataEventArgs(string strSoftwareTarget, string strPlatformVersion, string strApplicationVersion, string strHardwareProductType, string strCodeChecksum, string strBootFlashChecksum, string strGlobalChecksum, string strBootRomCheckSum, string strRadioRegionalSetting, string strIPEI, string strPARK1, string strPARK2, string strPARK3, string strPARK4, string strPARK5)
    {
      SoftwareTarget = strSoftwareTarget;
      PlatformVersion = strPlatformVersion;
      ApplicationVersion = strApplicationVersion;
      HardwareProductType = strHardwareProductType;
      CodeChecksum = strCodeChecksum;
      BootFlashChecksum = strBootFlashChecksum;
      GlobalChecksum = strGlobalChecksum;
      BootRomCheckSum = strBootRomCheckSum;
      RadioRegionalSetting = strRadioRegionalSetting;
      IPEI = strIPEI;
      PARK1 = strPARK1;
      PARK2 = strPARK2;
      PARK3 = strPARK3;
      PARK4 = strPARK4;
      PARK5 = strPARK5;
    }
  }

  /// <summary>
  /// Carries no message, inner exception or data, like the four exception classes below it; the
  /// type alone tells a catcher which failure occurred, so handle it by catching that type.
  /// </summary>
  public class ENoMessageToBuildException : Exception
  {
    public ENoMessageToBuildException()
    {
    }
  }

  public class ENegativeDownloadException : Exception
  {
    public ENegativeDownloadException()
    {
    }
  }

  public class EPARKGetException : Exception
  {
    public EPARKGetException()
    {
    }
  }

  public class EDownloadSizeExceededException : Exception
  {
    public EDownloadSizeExceededException()
    {
    }
  }

  public class EUnknownDownloadException : Exception
  {
    public EUnknownDownloadException()
    {
    }
  }

  /// <summary>
  /// Numeric fields that mirror most of the string fields of ReadHandsetDataEventArgs: versions as
  /// ushort, checksums as uint, one-byte settings as byte, and IPEI and the five PARK values as
  /// ulong.
  /// </summary>
  public class sReadHandsetDataParams
  {
    public ushort ApplicationVersion;
    public ushort ApplicationSubversion;
    public ushort PlatformVersion;
    public ushort PlatformSubversion;
    public ushort SoftwareProductTarget;
    public uint GlobalChecksum;
    public uint BootRomCheckSum;
    public uint BootFlashChecksum;
    public uint CodeChecksum;
    public byte HandsetType;
    public byte SelectedSystem;
    public byte RadioRegionalSetting;
    public ulong IPEI;
    public ulong PARK1;
    public ulong PARK2;
    public ulong PARK3;
    public ulong PARK4;
    public ulong PARK5;
  }

  public class sFirmwareVersionInfo
  {
    /// <summary>
    /// Each ValueType field holds a boxed value and is null until set. Reading it back needs a cast
    /// to the exact boxed type, so a boxed int cast to ushort throws InvalidCastException.
    /// </summary>
    public ValueType HandsetTarget;
    public ValueType AppVersion;
    public ValueType AppSubVersion;
    public ValueType PlatformVersion;
    public ValueType PlatformSubVersion;

  }

  public class sFirmwareFile
  {
    public string Filename;
    public sFirmwareVersionInfo FirmwareInformation;
  }

  public class sConfigParams
  {
    public string sMR300_Binary_Path;
    public sFirmwareFile sMR300_Binary_File;
    public string sMR400_Binary_Path;
    public sFirmwareFile sMR400_Binary_File;
    public string sMR300_LOGO_Path_And_File;
    public string sMR400_LOGO_Path_And_File;
  }

  /// <summary>
  /// Handset family; the values are the handset-type byte stored in the handset EEPROM.
  /// </summary>
  public enum eHandsetType
  {
    /// <summary>
    /// E_NONE and eUnknown are both 0, the three 300 names are 3 and the four 400 names are 4;
    /// ToString on an aliased value may print any of its names.
    /// </summary>
    E_NONE = 0,
    eUnknown = E_NONE,
    E_300_Handset = 3,
    eElderix300 = E_300_Handset,
    MR300_DECT = E_300_Handset,
    E_400_Handset = 4,
    eElderix400 = E_400_Handset,
    MR400_DECT = E_400_Handset,
    DIGIOUR_700_HANDSET = E_400_Handset
  }

  /// <summary>
  /// One handset, or a run of handsets upgraded one after the other.
  /// </summary>
  public enum ePhoneMultiplicity
  {
    /// <summary>
    /// Both single names are 0 and both multiple names are 1.
    /// </summary>
    E_SINGLE_HANDSET = 0,
    SINGLE_PHONE = E_SINGLE_HANDSET,
    E_MULTIPLE_HANDSETS = 1,
    MULTIPLE_PHONE = E_MULTIPLE_HANDSETS
  }

  /// <summary>
  /// A member without an initializer takes the previous member's value plus one, and each alias
  /// repeats the value before it. The numbering therefore runs eNXP_DL_UPGRADE_SOFTWARE 0,
  /// eNXP_DL_UPGRADE_LOGO 1, up to eNXP_DL_WRITE_FLASH 6. The four combined operations take 7 to
  /// 10, and eNXP_DL_COMPLETE is 11.
  /// </summary>
  public enum eFunctionType
  {
    eNXP_DL_UPGRADE_SOFTWARE,
    E_SOFTWARE_UPGRADE = eNXP_DL_UPGRADE_SOFTWARE,
    eNXP_DL_UPGRADE_LOGO,
    E_LOGO_UPGRADE = eNXP_DL_UPGRADE_LOGO,
    eNXP_DL_SEARCH_REPLACE_PARK,
    E_PARK_PARI_UPGRADE = eNXP_DL_SEARCH_REPLACE_PARK,
    eNXP_DL_READ_HANDSET_DATA,
    E_READ_HANDSET_INFORMATION = eNXP_DL_READ_HANDSET_DATA,
    eNXP_DL_DUMP_FLASH_TO_SCREEN,
    MEMORY_DUMP_TO_SCREEN = eNXP_DL_DUMP_FLASH_TO_SCREEN,
    eNXP_DL_DUMP_FLASH_TO_FILE,
    MEMORY_DUMP_TO_FILE = eNXP_DL_DUMP_FLASH_TO_FILE,
    eNXP_DL_WRITE_FLASH,
    WriteFlashMemory = eNXP_DL_WRITE_FLASH,
    eNXP_DL_COMBINE_AND_UPGRADE_SOFTWARE_AND_LOGO,
    eNXP_DL_COMBINE_AND_UPGRADE_SOFTWARE_AND_PARK,
    eNXP_DL_COMBINE_AND_UPGRADE_LOGO_AND_PARK,
    eNXP_DL_COMBINE_AND_UPGRADE_LOGO_SW_AND_PARK,
    eNXP_DL_COMPLETE
  }

  /// <summary>
  /// Only SUCCESS and FAILURE end an operation and give the menus back.
  /// </summary>
  public enum eHandsetOperationStatus
  {
    /// <summary>
    /// Values run NONE 0, PENDING 1, SUCCESS 2 and FAILURE 3, and each alias shares the value of
    /// the HS_ name it follows.
    /// </summary>
    HS_OPERATION_STATUS_NONE,
    HS_OPERATION_STATUS_PENDING,
    eOPERATION_IN_PROGRESS = HS_OPERATION_STATUS_PENDING,
    HS_OPERATION_STATUS_SUCCESS,
    eOPERATION_FINISHED = HS_OPERATION_STATUS_SUCCESS,
    HANDSET_OPERATION_COMPLETE = HS_OPERATION_STATUS_SUCCESS,
    HS_OPERATION_STATUS_FAILURE,
    eOPERATION_FAILED = HS_OPERATION_STATUS_FAILURE,
    HANDSET_OPERATION_ABORT = HS_OPERATION_STATUS_FAILURE
  }

  public enum eHandsetConnectionStatus
  {
    /// <summary>
    /// eIDLE is 0, and the connected and attached names are both 1.
    /// </summary>
    eIDLE,
    CONN_STATUS_HANDSET_CONNECTED,
    eATTACHED = CONN_STATUS_HANDSET_CONNECTED
  }

  public enum MR300_Mem_Function
  {
    /// <summary>
    /// File, screen and flash functions are 0, 1 and 2 under either of their names.
    /// </summary>
    E_MEM_DUMP_FILE,
    eDumpMemToFile = E_MEM_DUMP_FILE,
    E_MEM_DUMP_SCREEN,
    eDumpMemToScreen = E_MEM_DUMP_SCREEN,
    E_MEM_WR_FLASH,
    eWriteFlashMem = E_MEM_WR_FLASH
  }

  /// <summary>
  /// Index into the five-entry PARK arrays.
  /// </summary>
  public enum eHandsetPARKType
  {
    PARK_1 = 0,
    PARK_2 = 1,
    PARK_3 = 2,
    PARK_4 = 3,
    PARK_5 = 4
  }

  /// <summary>
  /// The selected firmware compared with the handset's own.
  /// </summary>
  public enum eFirmwareComparison
  {
    /// <summary>
    /// Values rise 0, 1, 2 from lower to higher, so the members order numerically in the same way
    /// as the comparison they name.
    /// </summary>
    HS_SEL_FW_LOWER_THAN_HS_FW,
    HS_SEL_FW_EQUALS_HS_FW,
    HS_SEL_FW_HIGHER_THAN_HS_FW
  }

  /// <summary>
  /// This and each state enum below number their members from 0 in declaration order.
  /// </summary>
  public enum eManagerState
  {
    eDATA_LINK_MANAGER_DEFAULT,
    eDATA_LINK_MANAGER_TX,
    eDATA_LINK_MANAGER_DISPOSED
  }

  public enum eCommandTXState
  {
    eDATA_LINK_MANAGER_TX_CMD_DEFAULT,
    eDATA_LINK_MANAGER_TX_CMD_WAIT_ACKNOWLEDGE
  }

  public enum eDownloadFirmwareState
  {
    eDATA_LINK_MANAGER_DL_FW_ERASE,
    eDATA_LINK_MANAGER_DL_FW_DOWNLOAD,
    eDATA_LINK_MANAGER_DL_FW_VERIFY
  }

  public enum eDownloadLogoState
  {
    eDATA_LINK_MANAGER_READ_DATA_SECTOR,
    eDATA_LINK_MANAGER_READ_DATA_SAVE_SECTOR,
    eDATA_LINK_MANAGER_ERASE_DATA_SECTOR,
    eDATA_LINK_MANAGER_WRITE_DATA_SAVE_SECTOR,
    eDATA_LINK_MANAGER_VERIFY_DATA_SAVE_SECTOR_FOR_TRANSFER,
    eDATA_LINK_MANAGER_WRITE_DATA_SECTOR,
    eDATA_LINK_MANAGER_VERIFY_DATA_SECTOR_FOR_TRANSFER,
    eDATA_LINK_MANAGER_VERIFY_DL_CCIT_CHECKSUM
  }

  public enum eReadHandsetDataState
  {
    eDATA_LINK_MANAGER_GET_ADDRESS,
    eDATA_LINK_MANAGER_GET_VERSION,
    eDATA_LINK_MANAGER_GET_CHECKSUMS,
    eDATA_LINK_MANAGER_GET_FLASH_TYPE,
    eDATA_LINK_MANAGER_GET_HANDSET_TYPE,
    eDATA_LINK_MANAGER_GET_SELECTED_SYSTEM,
    eDATA_LINK_MANAGER_GET_RADIO_REGIONAL_SETTING,
    eDATA_LINK_MANAGER_GET_PSN,
    eDATA_LINK_MANAGER_GET_PARKS
  }
}
