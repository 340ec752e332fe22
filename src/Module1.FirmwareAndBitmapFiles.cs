using System;
using System.Globalization;
using System.IO;
using MR300_SWDL;
using MR300_SWDL.LogoOperations;

internal partial class Module1
{
    /// <summary>
    /// Decodes a whole BMP file into the packed 300 DECT logo. Only an uncompressed 1 bit per pixel
    /// image 48 pixels wide and 76 high is accepted; anything else returns false, without a message.
    /// The rows, stored bottom-up and padded to 4 bytes, are read into bitmap[column,row] with row 0
    /// at the top, and EvaluateLogoData packs them into the first 456 bytes of packed. info_header
    /// gets the file's info header.
    /// </summary>
    internal static unsafe bool DecodeBlackAndWhiteBmp(byte[] file, ref byte[] packed, ref BITMAPINFOHEADER info_header)
    {
        BITMAPFILEHEADER file_header = new BITMAPFILEHEADER();
        tagRGBQUAD palette0;
        byte[] line;
        byte[,] bitmap;
        uint stride;
        uint row;
        uint column;
        // The 14-byte file header and the 40-byte info header must both be there, after "BM".
        if (file.Length >= 54 && BitConverter.ToUInt16(file, 0) == 19778)
        {
            file_header.bfType = BitConverter.ToUInt16(file, 0);
            file_header.bfSize = BitConverter.ToUInt32(file, 2);
            file_header.bfReserved1 = BitConverter.ToUInt16(file, 6);
            file_header.bfReserved2 = BitConverter.ToUInt16(file, 8);
            file_header.bfOffBits = BitConverter.ToUInt32(file, 10);
            info_header.biSize = BitConverter.ToUInt32(file, 14);
            info_header.biWidth = BitConverter.ToUInt32(file, 18);
            info_header.biHeight = BitConverter.ToUInt32(file, 22);
            info_header.biPlanes = BitConverter.ToUInt16(file, 26);
            info_header.biBitCount = BitConverter.ToUInt16(file, 28);
            info_header.biCompression = BitConverter.ToUInt32(file, 30);
            info_header.biSizeImage = BitConverter.ToUInt32(file, 34);
            info_header.biXPelsPerMeter = BitConverter.ToUInt32(file, 38);
            info_header.biYPelsPerMeter = BitConverter.ToUInt32(file, 42);
            info_header.biClrUsed = BitConverter.ToUInt32(file, 46);
            info_header.biClrImportant = BitConverter.ToUInt32(file, 50);
            // At 1 bit per pixel a row of 48 pixels is 6 bytes, padded to 8.
            stride = (info_header.biWidth + 31) / 32 * 4;
            // The palette follows the info header; the pixel rows start at bfOffBits.
            if (info_header.biBitCount == 1 && info_header.biCompression == 0 && info_header.biWidth == 48 && info_header.biHeight == 76 &&
                14L + info_header.biSize + 4 <= file.Length && (long)file_header.bfOffBits + stride * info_header.biHeight <= file.Length)
            {
                palette0.rgbBlue = file[14 + info_header.biSize];
                palette0.rgbGreen = file[15 + info_header.biSize];
                palette0.rgbRed = file[16 + info_header.biSize];
                palette0.rgbReserved = file[17 + info_header.biSize];
                line = new byte[stride];
                bitmap = new byte[info_header.biWidth, info_header.biHeight];
                for (row = 0; row < info_header.biHeight; row++)
                {
                    // The file holds the bottom row first.
                    Array.Copy(file, file_header.bfOffBits + (info_header.biHeight - 1 - row) * stride, line, 0, stride);
                    for (column = 0; column < info_header.biWidth; column++)
                        bitmap[column, row] = GetBitColor(line, &palette0, (byte)column);
                }

                EvaluateLogoData(bitmap, ref packed, ref info_header);
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Fills the 457-byte 300 DECT logo buffer from the bitmap the user picked. False when the file
    /// cannot be read or is not a 48 x 76 black and white bitmap; the buffer is then left as it was.
    /// </summary>
    internal static bool ProcessBMPFile(string fileName, ref byte[] BlackAndWhiteLogoBuffer)
    {
        return ConvertBlackAndWhiteLogo(fileName, ref BlackAndWhiteLogoBuffer);
    }

    /// <summary>
    /// Fills the 457-byte 300 DECT logo buffer at startup from the configured bitmap, exactly as
    /// ProcessBMPFile does.
    /// </summary>
    internal static bool LoadContentInBinaryFile(string fileName, ref byte[] BlackAndWhiteLogoBuffer)
    {
        return ConvertBlackAndWhiteLogo(fileName, ref BlackAndWhiteLogoBuffer);
    }

    /// <summary>
    /// Reads the software version table at offset: ten ASCII hex digits, two per value, for the
    /// application version, application subversion, platform version, platform subversion and
    /// product target. "0","1","2","A",... gives 0x01, 0x2A, ... Each value is boxed as a ushort, as
    /// GetCurrentHandsetFirmwareInfo does. False, leaving info as it was, when a digit is not hex.
    /// </summary>
    internal static bool ReadSoftwareVersionTable(byte[] data, int offset, ref sFirmwareVersionInfo info)
    {
        ushort[] values = new ushort[5];
        int i;
        for (i = 0; i < 5; i++)
        {
            if (!ushort.TryParse(ConvertSByteToChar((sbyte)data[offset + 2 * i]) + ConvertSByteToChar((sbyte)data[offset + 2 * i + 1]),
                                 NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out values[i]))
                return false;
        }

        info.AppVersion = values[0];
        info.AppSubVersion = values[1];
        info.PlatformVersion = values[2];
        info.PlatformSubVersion = values[3];
        info.HandsetTarget = values[4];
        return true;
    }

    /// <summary>
    /// True when the firmware file is whole and made for this handset type.
    /// </summary>
    internal static bool CheckFileIntegrity(string fileName, eHandsetType HandsetType)
    {
        sFirmwareVersionInfo info = new sFirmwareVersionInfo();
        return CheckFileIntegrity(fileName, HandsetType, ref info);
    }

    /// <summary>
    /// The file is the code flash image from 0x88000, so it must fit below 0x100000. Bytes 0-3 hold
    /// the byte sum of the rest (CalculateCrcFromSourceData), bytes 0x10-0x13 the flash address of the
    /// version table, which must lie inside the file. info gets the table, whose product target
    /// must be the handset type's. Any read error counts as a bad file.
    /// </summary>
    private static bool CheckFileIntegrity(string fileName, eHandsetType HandsetType, ref sFirmwareVersionInfo info)
    {
        byte[] file;
        long tableOffset;
        try
        {
            if (new FileInfo(fileName).Length > 0x100000 - 0x88000)
                return false;
            file = File.ReadAllBytes(fileName);
        }
        catch (Exception)
        {
            return false;
        }

        if (file.Length < 0x14 || BitConverter.ToUInt32(file, 0) != CalculateCrcFromSourceData(file, file.Length))
            return false;
        tableOffset = (long)BitConverter.ToUInt32(file, 0x10) - 0x88000;
        return tableOffset >= 0 && tableOffset + 10 <= file.Length &&
               ReadSoftwareVersionTable(file, (int)tableOffset, ref info) && Check_Firmware_and_LOGO_Compatibility(HandsetType, ref info);
    }

    /// <summary>
    /// Looks at every file in the folder and keeps, among those that pass CheckFileIntegrity for
    /// this handset type, the highest version (Compare_Firmware_Documentation); of equal versions the
    /// first by name. It fills Filename and FirmwareInformation and returns true, or returns false
    /// and leaves FirmwareFile as it was when no file qualifies or the folder cannot be listed.
    /// </summary>
    internal static bool GetAndCheckLastFirmwareFromBinaryFolder(string folder, eHandsetType HandsetType, ref sFirmwareFile FirmwareFile)
    {
        string[] files;
        string bestFile = null;
        sFirmwareVersionInfo best = null;
        try
        {
            files = Directory.GetFiles(folder);
        }
        catch (Exception)
        {
            return false;
        }

        Array.Sort(files, StringComparer.Ordinal);
        foreach (string file in files)
        {
            sFirmwareVersionInfo info = new sFirmwareVersionInfo();
            if (CheckFileIntegrity(file, HandsetType, ref info) &&
                (best == null || Compare_Firmware_Documentation(ref best, ref info) == eFirmwareComparison.HS_SEL_FW_HIGHER_THAN_HS_FW))
            {
                best = info;
                bestFile = file;
            }
        }

        if (best == null)
            return false;
        FirmwareFile.Filename = bestFile;
        FirmwareFile.FirmwareInformation = best;
        return true;
    }

    /// <summary>
    /// True when the firmware's product target is the handset type's: 0x80 for a 300 and 0x90 for
    /// a 400 DECT handset. Unfilled information (null target) and other types give false.
    /// </summary>
    internal static bool Check_Firmware_and_LOGO_Compatibility(eHandsetType HandsetType, ref sFirmwareVersionInfo info)
    {
        switch (HandsetType)
        {
            case eHandsetType.E_300_Handset:
                return Convert.ToUInt16(info.HandsetTarget) == 0x80;
            case eHandsetType.E_400_Handset:
                return Convert.ToUInt16(info.HandsetTarget) == 0x90;
            default:
                return false;
        }
    }

    /// <summary>
    /// Compares the selected firmware with the handset's, application version first, then
    /// application subversion, platform version and platform subversion.
    /// </summary>
    internal static eFirmwareComparison Compare_Firmware_Documentation(ref sFirmwareVersionInfo onHandset, ref sFirmwareVersionInfo selected)
    {
        int result = GetFirmwareVersionKey(selected).CompareTo(GetFirmwareVersionKey(onHandset));
        if (result < 0)
            return eFirmwareComparison.HS_SEL_FW_LOWER_THAN_HS_FW;
        if (result == 0)
            return eFirmwareComparison.HS_SEL_FW_EQUALS_HS_FW;
        return eFirmwareComparison.HS_SEL_FW_HIGHER_THAN_HS_FW;
    }

    /// <summary>
    /// The four version values side by side in one number, most significant first.
    /// </summary>
    private static ulong GetFirmwareVersionKey(sFirmwareVersionInfo info)
    {
        return ((ulong)Convert.ToUInt16(info.AppVersion) << 48) | ((ulong)Convert.ToUInt16(info.AppSubVersion) << 32) |
               ((ulong)Convert.ToUInt16(info.PlatformVersion) << 16) | Convert.ToUInt16(info.PlatformSubVersion);
    }
}
