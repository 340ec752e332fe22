namespace MR300_SWDL
{
  using System;
  using System.Windows.Forms;

  /// <summary>
  /// iCount is kept separately from the array lengths. Nothing here keeps the two in step.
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
  /// Handset readout already formatted as display strings. The raw numeric form is
  /// sReadHandsetDataParams.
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
    /// All fifteen parameters are strings, so passing two of them in swapped order still compiles.
    /// Callers must follow this exact order.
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
  /// Carries no message or data, so callers can tell these failures apart only by exception type.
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
  /// Raw numeric handset readout. Each version and its subversion are stored as separate fields.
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

  /// <summary>
  /// Fields are typed ValueType, so every value is boxed. Readers must cast back to the exact type
  /// that was stored, or the unboxing cast throws.
  /// </summary>
  public class sFirmwareVersionInfo
  {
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

  /// <summary>
  /// The logo fields hold either a bitmap path or the placeholder "To be configured...", which the
  /// logo panel treats as unset.
  /// </summary>
  public class sConfigParams
  {
    public string sMR300_Binary_Path;
    public sFirmwareFile sMR300_Binary_File;
    public string sMR400_Binary_Path;
    public sFirmwareFile sMR400_Binary_File;
    public string sMR300_LOGO_Path_And_File;
    public string sMR400_LOGO_Path_And_File;
  }
}
