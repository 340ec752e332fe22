/*
 * Turns logo bitmap files into byte buffers and stores fixed numeric settings in static fields of
 * Module1. The colour path passes the file name to MR400_LogoConverter and returns the result of
 * its ConvertBitmapsToHeaderFile_12bpp call. The black-and-white paths read the whole file, reject
 * files over 491520 bytes, decode the file into a 457-byte image and copy that image into the
 * caller's buffer. Groups of small methods suffixed A to F each write the same set of values (BMP
 * header offsets, shift counts, RGB and single-bit masks, numbered parameters) into their own
 * fields, and groups A to E also clear three flags. The warning and error helpers beep and then
 * block on a modal message box, and the checksum helpers sum bytes from index 4 onward.
 */
using System;
using System.IO;
using System.Security;
using System.Windows.Forms;
using MR300_SWDL.LogoOperations;

internal partial class Module1
{
	/// <summary>
	/// Builds a converter for the named file and returns whatever its
	/// ConvertBitmapsToHeaderFile_12bpp call returns. The buffer is passed on by ref, so the
	/// converter may fill it or replace the array the caller holds. Nothing is caught here, so any
	/// exception from the constructor or the call reaches the caller.
	/// </summary>
	internal static bool ConvertColourLogoA(string fileName, ref byte[] outColourLogoBuffer)
	{
		MR400_LogoConverter logoConverter = new MR400_LogoConverter(fileName);
		return logoConverter.ConvertBitmapsToHeaderFile_12bpp(ref outColourLogoBuffer);
	}

	/// <summary>
	/// Reads the BMP file and fills the first 457 bytes of BlackAndWhiteLogoBuffer. That buffer
	/// must already hold at least 457 bytes. It returns false after showing a message for a read
	/// error or an oversize file, and false without a message when FileToBmp fails.
	/// </summary>
	internal static bool ConvertBlackAndWhiteLogo(string fileName, ref byte[] BlackAndWhiteLogoBuffer)
	{
		// These are boxed by FileToBmp and discarded afterwards. Only the image bytes are returned.
		ValueType height = null;
		ValueType width = null;
		byte[] fileBuffer = null;
		// The image is exactly the 457 bytes copied out at the end. FileToBmp receives the array
		// reference by value, so it can only write into this array and cannot swap it for another.
		byte[] image = new byte[457];
		try
		{
			// ReadAllBytes loads the whole file before any size check, so the limit below applies
			// only after the full read. A null fileName raises ArgumentNullException, which the
			// ArgumentException catch handles.
			fileBuffer = File.ReadAllBytes(fileName);
		}
		catch (ArgumentException)
		{
			ErrorMessage("ConvertBlackAndWhiteLogo : path is a zero-length string, contains only white space, or contains one or more invalid characters as defined by InvalidPathChars.");
			return false;
		}
		catch (PathTooLongException)
		{
			ErrorMessage("ConvertBlackAndWhiteLogo : The specified path, file name, or both exceed the system-defined maximum length. For example, on Windows-based platforms, paths must be less than 248 characters, and file names must be less than 260 characters.");
			return false;
		}
		catch (DirectoryNotFoundException)
		{
			ErrorMessage("ConvertBlackAndWhiteLogo : The specified path is invalid (for example, it is on an unmapped drive). ");
			return false;
		}
		catch (IOException)
		{
			// IOException is the base class of PathTooLongException, DirectoryNotFoundException
			// and FileNotFoundException. The two specific catches above must stay before this one,
			// and a missing file lands here with the generic I/O message.
			ErrorMessage("ConvertBlackAndWhiteLogo : An I/O error occurred while opening the file.");
			return false;
		}
		catch (UnauthorizedAccessException)
		{
			ErrorMessage("ConvertBlackAndWhiteLogo : UnauthorizedAccessException");
			return false;
		}
		catch (NotSupportedException)
		{
			ErrorMessage("ConvertBlackAndWhiteLogo : path is in an invalid format.");
			return false;
		}
		catch (SecurityException)
		{
			ErrorMessage("ConvertBlackAndWhiteLogo : The caller does not have the required permission.");
			return false;
		}
		// 491520 is 480 × 1024. The dialog is shown inline with the same beep sequence as the
		// error helpers instead of going through ErrorMessage.
		if (fileBuffer.Length > 491520)
		{
			string text = "ConvertBlackAndWhiteLogo : File too big.";
			Console.Beep();
			Module1.MessageBeep(16u);
			MessageBox.Show(text, "* ERROR *", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return false;
		}
		// A false result from FileToBmp is passed on with no further message. The caller's buffer
		// stays untouched because the copy below never runs, and the width and height it returns
		// are not used here.
		if (!FileToBmp(image, ref width, ref height, fileBuffer))
		{
			return false;
		}
		// Array.Copy throws if BlackAndWhiteLogoBuffer is null or shorter than 457 bytes, so a
		// caller must size it before calling.
		Array.Copy(image, 0, BlackAndWhiteLogoBuffer, 0, 457);
		return true;
	}

	/// <summary>
	/// The three ClearFlag methods of group A set their Module1 bool fields to false and do nothing
	/// else. No code here sets those fields back to true.
	/// </summary>
	internal static void ClearFlag1A()
	{
		Module1.bnu = false;
	}

	internal static void ClearFlag2A()
	{
		Module1.bns = false;
	}

	internal static void ClearFlag3A()
	{
		Module1.bnq = false;
	}

	/// <summary>
	/// The eight offsets that follow (0, 2, 10, 14, 18, 22, 28 and 34) are the byte positions in a
	/// standard BMP file of the type, file size, pixel-data offset, info-header size, width,
	/// height, bit count and image size fields. The BITMAPINFOHEADER starts at byte 14.
	/// </summary>
	internal static void InitBmpTypeOffsetA()
	{
		Module1.bxs = 0;
	}

	internal static void InitBmpFileSizeOffsetA()
	{
		Module1.bxq = 2;
	}

	internal static void InitBmpDataOffsetPositionA()
	{
		// Offset 10 holds the 32-bit position of the pixel data. Offsets 6 and 8 are passed over
		// because they are the two reserved 16-bit fields of the file header.
		Module1.bxo = 10;
	}

	internal static void InitBmpInfoSizeOffsetA()
	{
		Module1.bxm = 14;
	}

	internal static void InitBmpWidthOffsetA()
	{
		Module1.bxk = 18;
	}

	internal static void InitBmpHeightOffsetA()
	{
		Module1.bxi = 22;
	}

	internal static void InitBmpBitCountOffsetA()
	{
		// Offset 28 follows biPlanes at offset 26, which no method here records.
		Module1.bxg = 28;
	}

	internal static void InitBmpImageSizeOffsetA()
	{
		Module1.bxe = 34;
	}

	internal static void InitBmpSignatureA()
	{
		// 19778 is 0x4D42, the bytes 'B' then 'M' read as a little-endian 16-bit value at offset
		// 0.
		Module1.bxc = 19778;
	}

	internal static void InitShift24A()
	{
		// The shift counts 24, 12, 8, 4 and 0 are only stored. None of the code here applies them.
		Module1.bxa = 24;
	}

	internal static void InitShift12A()
	{
		Module1.bwy = 12;
	}

	internal static void InitShift8A()
	{
		Module1.bww = 8;
	}

	internal static void InitShift4A()
	{
		Module1.bwu = 4;
	}

	internal static void InitShift0A()
	{
		Module1.bws = 0;
	}

	internal static void InitRedMaskA()
	{
		// 0xFF0000, 0xFF00 and 0xFF each cover one byte of a 24-bit value, matching the red, green
		// and blue shifts of 16, 8 and 0. For example, (0x123456 & 0xFF0000) >> 16 gives 0x12.
		Module1.bwq = 16711680u;
	}

	internal static void InitGreenMaskA()
	{
		Module1.bwo = 65280u;
	}

	internal static void InitBlueMaskA()
	{
		Module1.bwm = 255u;
	}

	internal static void InitRedShiftA()
	{
		Module1.bwk = 16;
	}

	internal static void InitGreenShiftA()
	{
		Module1.bwi = 8;
	}

	internal static void InitBlueShiftA()
	{
		Module1.bwg = 0;
	}

	internal static void InitBit7MaskA()
	{
		// The bit masks run from 128 down to 1, one set bit each, from bit 7 down to bit 0. This
		// is the same MSB-first order that GetMonochromePixelD builds by shifting 128 right.
		Module1.bwe = 128;
	}

	internal static void InitBit6MaskA()
	{
		Module1.bwc = 64;
	}

	internal static void InitBit5MaskA()
	{
		Module1.bwa = 32;
	}

	internal static void InitBit4MaskA()
	{
		Module1.bvy = 16;
	}

	internal static void InitBit3MaskA()
	{
		Module1.bvw = 8;
	}

	internal static void InitBit2MaskA()
	{
		Module1.bvu = 4;
	}

	internal static void InitBit1MaskA()
	{
		Module1.bvs = 2;
	}

	internal static void InitBit0MaskA()
	{
		Module1.bvq = 1;
	}

	internal static void InitParameter29A()
	{
		// The numbered parameters from here to InitParameter63A are plain constants. Several come
		// in equal pairs, such as 192 and 192 or 48 and 48, and each value of a pair goes to a
		// separate field.
		Module1.bvo = 98;
	}

	internal static void InitParameter30A()
	{
		Module1.bvm = 50;
	}

	internal static void InitParameter31A()
	{
		Module1.bvk = 14854;
	}

	internal static void InitParameter32A()
	{
		// 8589934591 is 2^33 − 1, thirty-three low bits set. It exceeds uint.MaxValue, so the
		// literal is typed ulong by its ul suffix.
		Module1.bvi = 8589934591ul;
	}

	internal static void InitParameter33A()
	{
		Module1.bvg = 0u;
	}

	internal static void InitParameter34A()
	{
		Module1.bve = 512;
	}

	internal static void InitParameter35A()
	{
		Module1.bvc = 4;
	}

	internal static void InitParameter36A()
	{
		Module1.bva = 6;
	}

	internal static void InitParameter37A()
	{
		Module1.buy = 21;
	}

	internal static void InitParameter38A()
	{
		Module1.buw = 192;
	}

	internal static void InitParameter39A()
	{
		Module1.buu = 192;
	}

	internal static void InitParameter40A()
	{
		Module1.bus = 0;
	}

	internal static void InitParameter41A()
	{
		Module1.buq = 0;
	}

	internal static void InitParameter42A()
	{
		Module1.buo = 16;
	}

	internal static void InitParameter43A()
	{
		Module1.bum = 1;
	}

	internal static void InitParameter44A()
	{
		Module1.buk = 1;
	}

	internal static void InitParameter45A()
	{
		Module1.bui = 17;
	}

	internal static void InitParameter46A()
	{
		Module1.bug = 2;
	}

	internal static void InitParameter47A()
	{
		Module1.bue = 2;
	}

	internal static void InitParameter48A()
	{
		Module1.buc = 18;
	}

	internal static void InitParameter49A()
	{
		Module1.bua = 4;
	}

	internal static void InitParameter50A()
	{
		Module1.bty = 4;
	}

	internal static void InitParameter51A()
	{
		Module1.btw = 20;
	}

	internal static void InitParameter52A()
	{
		Module1.btu = 7;
	}

	internal static void InitParameter53A()
	{
		Module1.bts = 7;
	}

	internal static void InitParameter54A()
	{
		Module1.btq = 23;
	}

	internal static void InitParameter55A()
	{
		Module1.bto = 8;
	}

	internal static void InitParameter56A()
	{
		Module1.btm = 8;
	}

	internal static void InitParameter57A()
	{
		Module1.btk = 24;
	}

	internal static void InitParameter58A()
	{
		Module1.bti = 48;
	}

	internal static void InitParameter59A()
	{
		Module1.btg = 48;
	}

	internal static void InitParameter60A()
	{
		Module1.bte = 64;
	}

	internal static void InitParameter61A()
	{
		Module1.btc = 49;
	}

	internal static void InitParameter62A()
	{
		Module1.bta = 49;
	}

	internal static void InitParameter63A()
	{
		Module1.bsy = 65;
	}

	/// <summary>
	/// The warning uses MessageBeep type 48 (MB_ICONEXCLAMATION), matched to the exclamation icon.
	/// Errors use 16 (MB_ICONHAND) with the Hand icon. Both block until the user dismisses the dialog.
	/// </summary>
	internal static void ShowWarningA(string WarningMessage)
	{
		Console.Beep();
		Module1.MessageBeep(48u);
		MessageBox.Show(WarningMessage, "* WARNING *", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
	}

	/// <summary>
	/// Runs the same sequence as ShowWarningA with the error caption, the Hand icon and MessageBeep
	/// 16. The call returns only after OK is pressed.
	/// </summary>
	internal static void ShowErrorA(string ErrorMessage)
	{
		Console.Beep();
		Module1.MessageBeep(16u);
		MessageBox.Show(ErrorMessage, "* ERROR *", MessageBoxButtons.OK, MessageBoxIcon.Hand);
	}

	/// <summary>
	/// Group B repeats group A value for value but writes to a separate set of Module1 fields, so
	/// changing a value in one group leaves the other groups as they were.
	/// </summary>
	internal static void ClearFlag1B()
	{
		Module1.bsw = false;
	}

	internal static void ClearFlag2B()
	{
		Module1.bsu = false;
	}

	internal static void ClearFlag3B()
	{
		Module1.bss = false;
	}

	/// <summary>
	/// These are the same BMP header offsets as group A, starting with the type field at 0.
	/// </summary>
	internal static void InitBmpTypeOffsetB()
	{
		Module1.ccu = 0;
	}

	internal static void InitBmpFileSizeOffsetB()
	{
		Module1.ccs = 2;
	}

	internal static void InitBmpDataOffsetPositionB()
	{
		Module1.ccq = 10;
	}

	internal static void InitBmpInfoSizeOffsetB()
	{
		Module1.cco = 14;
	}

	internal static void InitBmpWidthOffsetB()
	{
		Module1.ccm = 18;
	}

	internal static void InitBmpHeightOffsetB()
	{
		Module1.cck = 22;
	}

	internal static void InitBmpBitCountOffsetB()
	{
		Module1.cci = 28;
	}

	internal static void InitBmpImageSizeOffsetB()
	{
		Module1.ccg = 34;
	}

	internal static void InitBmpSignatureB()
	{
		// This is the same 0x4D42 signature that InitBmpSignatureA stores.
		Module1.cce = 19778;
	}

	internal static void InitShift24B()
	{
		Module1.ccc = 24;
	}

	internal static void InitShift12B()
	{
		Module1.cca = 12;
	}

	internal static void InitShift8B()
	{
		Module1.cby = 8;
	}

	internal static void InitShift4B()
	{
		Module1.cbw = 4;
	}

	internal static void InitShift0B()
	{
		Module1.cbu = 0;
	}

	internal static void InitRedMaskB()
	{
		// These are the same one-byte colour masks as group A, with shifts 16, 8 and 0 further on.
		Module1.cbs = 16711680u;
	}

	internal static void InitGreenMaskB()
	{
		Module1.cbq = 65280u;
	}

	internal static void InitBlueMaskB()
	{
		Module1.cbo = 255u;
	}

	internal static void InitRedShiftB()
	{
		Module1.cbm = 16;
	}

	internal static void InitGreenShiftB()
	{
		Module1.cbk = 8;
	}

	internal static void InitBlueShiftB()
	{
		Module1.cbi = 0;
	}

	internal static void InitBit7MaskB()
	{
		Module1.cbg = 128;
	}

	internal static void InitBit6MaskB()
	{
		Module1.cbe = 64;
	}

	internal static void InitBit5MaskB()
	{
		Module1.cbc = 32;
	}

	internal static void InitBit4MaskB()
	{
		Module1.cba = 16;
	}

	internal static void InitBit3MaskB()
	{
		Module1.cay = 8;
	}

	internal static void InitBit2MaskB()
	{
		Module1.caw = 4;
	}

	internal static void InitBit1MaskB()
	{
		Module1.cau = 2;
	}

	internal static void InitBit0MaskB()
	{
		Module1.cas = 1;
	}

	internal static void InitParameter29B()
	{
		Module1.caq = 98;
	}

	internal static void InitParameter30B()
	{
		Module1.cao = 50;
	}

	internal static void InitParameter31B()
	{
		Module1.cam = 14854;
	}

	internal static void InitParameter32B()
	{
		// This is again 2^33 − 1 as a ulong literal.
		Module1.cak = 8589934591ul;
	}

	internal static void InitParameter33B()
	{
		Module1.cai = 0u;
	}

	internal static void InitParameter34B()
	{
		Module1.cag = 512;
	}

	internal static void InitParameter35B()
	{
		Module1.cae = 4;
	}

	internal static void InitParameter36B()
	{
		Module1.cac = 6;
	}

	internal static void InitParameter37B()
	{
		Module1.caa = 21;
	}

	internal static void InitParameter38B()
	{
		Module1.bzy = 192;
	}

	internal static void InitParameter39B()
	{
		Module1.bzw = 192;
	}

	internal static void InitParameter40B()
	{
		Module1.bzu = 0;
	}

	internal static void InitParameter41B()
	{
		Module1.bzs = 0;
	}

	internal static void InitParameter42B()
	{
		Module1.bzq = 16;
	}

	internal static void InitParameter43B()
	{
		Module1.bzo = 1;
	}

	internal static void InitParameter44B()
	{
		Module1.bzm = 1;
	}

	internal static void InitParameter45B()
	{
		Module1.bzk = 17;
	}

	internal static void InitParameter46B()
	{
		Module1.bzi = 2;
	}

	internal static void InitParameter47B()
	{
		Module1.bzg = 2;
	}

	internal static void InitParameter48B()
	{
		Module1.bze = 18;
	}

	internal static void InitParameter49B()
	{
		Module1.bzc = 4;
	}

	internal static void InitParameter50B()
	{
		Module1.bza = 4;
	}

	internal static void InitParameter51B()
	{
		Module1.byy = 20;
	}

	internal static void InitParameter52B()
	{
		Module1.byw = 7;
	}

	internal static void InitParameter53B()
	{
		Module1.byu = 7;
	}

	internal static void InitParameter54B()
	{
		Module1.bys = 23;
	}

	internal static void InitParameter55B()
	{
		Module1.byq = 8;
	}

	internal static void InitParameter56B()
	{
		Module1.byo = 8;
	}

	internal static void InitParameter57B()
	{
		Module1.bym = 24;
	}

	internal static void InitParameter58B()
	{
		Module1.byk = 48;
	}

	internal static void InitParameter59B()
	{
		Module1.byi = 48;
	}

	internal static void InitParameter60B()
	{
		Module1.byg = 64;
	}

	internal static void InitParameter61B()
	{
		Module1.bye = 49;
	}

	internal static void InitParameter62B()
	{
		Module1.byc = 49;
	}

	internal static void InitParameter63B()
	{
		Module1.bya = 65;
	}

	/// <summary>
	/// Beeps twice, first through the console and then through MessageBeep(48), before the modal
	/// warning. The calling thread is blocked until OK is pressed.
	/// </summary>
	internal static void ShowWarningB(string WarningMessage)
	{
		Console.Beep();
		Module1.MessageBeep(48u);
		MessageBox.Show(WarningMessage, "* WARNING *", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
	}

	internal static void ShowErrorB(string ErrorMessage)
	{
		Console.Beep();
		Module1.MessageBeep(16u);
		MessageBox.Show(ErrorMessage, "* ERROR *", MessageBoxButtons.OK, MessageBoxIcon.Hand);
	}

	/// <summary>
	/// Group C clears its own three flags and then repeats the group A values into further fields.
	/// </summary>
	internal static void ClearFlag1C()
	{
		Module1.bxy = false;
	}

	internal static void ClearFlag2C()
	{
		Module1.bxw = false;
	}

	internal static void ClearFlag3C()
	{
		Module1.bxu = false;
	}

	internal static void InitBmpTypeOffsetC()
	{
		Module1.chw = 0;
	}

	internal static void InitBmpFileSizeOffsetC()
	{
		Module1.chu = 2;
	}

	internal static void InitBmpDataOffsetPositionC()
	{
		Module1.chs = 10;
	}

	internal static void InitBmpInfoSizeOffsetC()
	{
		Module1.chq = 14;
	}

	internal static void InitBmpWidthOffsetC()
	{
		Module1.cho = 18;
	}

	internal static void InitBmpHeightOffsetC()
	{
		Module1.chm = 22;
	}

	internal static void InitBmpBitCountOffsetC()
	{
		Module1.chk = 28;
	}

	internal static void InitBmpImageSizeOffsetC()
	{
		Module1.chi = 34;
	}

	internal static void InitBmpSignatureC()
	{
		// Group C's copy of the 0x4D42 signature.
		Module1.chg = 19778;
	}

	internal static void InitShift24C()
	{
		Module1.che = 24;
	}

	internal static void InitShift12C()
	{
		Module1.chc = 12;
	}

	internal static void InitShift8C()
	{
		Module1.cha = 8;
	}

	internal static void InitShift4C()
	{
		Module1.cgy = 4;
	}

	internal static void InitShift0C()
	{
		Module1.cgw = 0;
	}

	internal static void InitRedMaskC()
	{
		Module1.cgu = 16711680u;
	}

	internal static void InitGreenMaskC()
	{
		Module1.cgs = 65280u;
	}

	internal static void InitBlueMaskC()
	{
		Module1.cgq = 255u;
	}

	internal static void InitRedShiftC()
	{
		Module1.cgo = 16;
	}

	internal static void InitGreenShiftC()
	{
		Module1.cgm = 8;
	}

	internal static void InitBlueShiftC()
	{
		Module1.cgk = 0;
	}

	internal static void InitBit7MaskC()
	{
		Module1.cgi = 128;
	}

	internal static void InitBit6MaskC()
	{
		Module1.cgg = 64;
	}

	internal static void InitBit5MaskC()
	{
		Module1.cge = 32;
	}

	internal static void InitBit4MaskC()
	{
		Module1.cgc = 16;
	}

	internal static void InitBit3MaskC()
	{
		Module1.cga = 8;
	}

	internal static void InitBit2MaskC()
	{
		Module1.cfy = 4;
	}

	internal static void InitBit1MaskC()
	{
		Module1.cfw = 2;
	}

	internal static void InitBit0MaskC()
	{
		Module1.cfu = 1;
	}

	internal static void InitParameter29C()
	{
		Module1.cfs = 98;
	}

	internal static void InitParameter30C()
	{
		Module1.cfq = 50;
	}

	internal static void InitParameter31C()
	{
		Module1.cfo = 14854;
	}

	internal static void InitParameter32C()
	{
		// Group C's copy of the 2^33 − 1 constant.
		Module1.cfm = 8589934591ul;
	}

	internal static void InitParameter33C()
	{
		Module1.cfk = 0u;
	}

	internal static void InitParameter34C()
	{
		Module1.cfi = 512;
	}

	internal static void InitParameter35C()
	{
		Module1.cfg = 4;
	}

	internal static void InitParameter36C()
	{
		Module1.cfe = 6;
	}

	internal static void InitParameter37C()
	{
		Module1.cfc = 21;
	}

	internal static void InitParameter38C()
	{
		Module1.cfa = 192;
	}

	internal static void InitParameter39C()
	{
		Module1.cey = 192;
	}

	internal static void InitParameter40C()
	{
		Module1.cew = 0;
	}

	internal static void InitParameter41C()
	{
		Module1.ceu = 0;
	}

	internal static void InitParameter42C()
	{
		Module1.ces = 16;
	}

	internal static void InitParameter43C()
	{
		Module1.ceq = 1;
	}

	internal static void InitParameter44C()
	{
		Module1.ceo = 1;
	}

	internal static void InitParameter45C()
	{
		Module1.cem = 17;
	}

	internal static void InitParameter46C()
	{
		Module1.cek = 2;
	}

	internal static void InitParameter47C()
	{
		Module1.cei = 2;
	}

	internal static void InitParameter48C()
	{
		Module1.ceg = 18;
	}

	internal static void InitParameter49C()
	{
		Module1.cee = 4;
	}

	internal static void InitParameter50C()
	{
		Module1.cec = 4;
	}

	internal static void InitParameter51C()
	{
		Module1.cea = 20;
	}

	internal static void InitParameter52C()
	{
		Module1.cdy = 7;
	}

	internal static void InitParameter53C()
	{
		Module1.cdw = 7;
	}

	internal static void InitParameter54C()
	{
		Module1.cdu = 23;
	}

	internal static void InitParameter55C()
	{
		Module1.cds = 8;
	}

	internal static void InitParameter56C()
	{
		Module1.cdq = 8;
	}

	internal static void InitParameter57C()
	{
		Module1.cdo = 24;
	}

	internal static void InitParameter58C()
	{
		Module1.cdm = 48;
	}

	internal static void InitParameter59C()
	{
		Module1.cdk = 48;
	}

	internal static void InitParameter60C()
	{
		Module1.cdi = 64;
	}

	internal static void InitParameter61C()
	{
		Module1.cdg = 49;
	}

	internal static void InitParameter62C()
	{
		Module1.cde = 49;
	}

	internal static void InitParameter63C()
	{
		Module1.cdc = 65;
	}

	/// <summary>
	/// Casting an sbyte to char in an unchecked context sign-extends. Values 0 to 127 give the
	/// matching ASCII character, while -1 gives U+FFFF and -128 gives U+FF80, not the characters of
	/// bytes 0x80 to 0xFF.
	/// </summary>
	internal static string CharToStringC(sbyte c)
	{
		return ((char)c).ToString();
	}

	internal static void ShowWarningC(string WarningMessage)
	{
		Console.Beep();
		Module1.MessageBeep(48u);
		MessageBox.Show(WarningMessage, "* WARNING *", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
	}

	/// <summary>
	/// ConvertBlackAndWhiteLogoD reports all of its file read errors through this method.
	/// </summary>
	internal static void ShowErrorC(string ErrorMessage)
	{
		Console.Beep();
		Module1.MessageBeep(16u);
		MessageBox.Show(ErrorMessage, "* ERROR *", MessageBoxButtons.OK, MessageBoxIcon.Hand);
	}

	/// <summary>
	/// Adds Data[4] through Data[iSize − 1] into a 32-bit sum, so the first four bytes never count.
	/// For Data = {9, 9, 9, 9, 1, 2, 3} and iSize 7, the result is 1 + 2 + 3 = 6. An iSize of 4 or
	/// less returns 0, an iSize beyond Data.Length throws IndexOutOfRangeException, and in an
	/// unchecked context the sum wraps modulo 2^32.
	/// </summary>
	internal static uint ComputeChecksumC(byte[] Data, int iSize)
	{
		uint sum = 0u;
		for (int i = 4; i < iSize; i++)
		{
			// Each byte widens to uint before the add, so one element contributes 0 to 255.
			sum = Data[i] + sum;
		}
		return sum;
	}

	/// <summary>
	/// Group D's three flags. The pixel and packing helpers below do not read them.
	/// </summary>
	internal static void ClearFlag1D()
	{
		Module1.cda = false;
	}

	internal static void ClearFlag2D()
	{
		Module1.ccy = false;
	}

	internal static void ClearFlag3D()
	{
		Module1.ccw = false;
	}

	/// <summary>
	/// Reads pixel x of a 1 bpp line: byte x &gt;&gt; 3, with the bit counted from the most
	/// significant end. For x = 13 that is byte 1 and bit index 5, and the loop shifts 128 right
	/// five times to get mask 4. Only the rgbRed of the palette entry rgb_table points at is
	/// consulted. Because x is a byte, only line_buf bytes 0 to 31 can be read.
	/// </summary>
	internal static unsafe byte GetMonochromePixelD(byte[] line_buf, tagRGBQUAD* rgb_table, byte x)
	{
		byte mask = 128;
		byte shiftCount = 0;
		byte byteIndex = (byte)(x >> 3);
		byte bitIndex = (byte)(x % 8);
		// The guard skips the loop for bit index 0, because a do-while would otherwise shift once
		// and give mask 64 instead of 128.
		if (0 < bitIndex)
		{
			do
			{
				mask = (byte)(mask >> 1);
				shiftCount += 1;
			}
			while (shiftCount < bitIndex);
		}
		byte result;
		// When rgbRed is zero, a clear bit maps to 1 and a set bit to 0. When rgbRed is nonzero,
		// the bit is returned as it is.
		if ((line_buf[byteIndex] & mask) == 0)
		{
			result = (byte)((rgb_table->rgbRed == 0) ? 1 : 0);
		}
		else
		{
			result = (byte)((rgb_table->rgbRed == 0) ? 0 : 1);
		}
		return result;
	}

	/// <summary>
	/// Packs the bitmap column by column, walking every row of a column before moving on, MSB
	/// first, 8 pixels per output byte. A 48x76 image gives 3648 bits, which is 456 bytes. packed
	/// must hold width*height/8 bytes. Trailing pixels that do not fill a whole byte are never
	/// written.
	/// </summary>
	internal static void PackMonochromeBitmapD(byte[,] bitmap, ref byte[] packed, ref BITMAPINFOHEADER info_header)
	{
		// bitCount counts shifts already done into currentByte, from 0 to 7. outputIndex advances
		// once per stored byte, so it ends at width × height / 8 rounded down.
		int bitCount = 0;
		byte currentByte = 0;
		int outputIndex = 0;
		uint column = 0u;
		// The width bound is tested on this copy, which is refreshed from info_header after each
		// column. The row bound reads info_header directly, so both bounds follow the caller's
		// struct.
		BITMAPINFOHEADER header = info_header;
		// A zero width or height writes nothing to packed.
		if (0u < header.biWidth)
		{
			do
			{
				uint row = 0u;
				if (0u < header.biHeight)
				{
					do
					{
						// bitmap is indexed [column, row], so its first dimension must cover
						// biWidth and its second biHeight. Any nonzero value counts as a set
						// pixel.
						if (bitmap[(int)column, (int)row] != 0)
						{
							// A new pixel enters at bit 0 and each later pixel shifts it up, so
							// the first of eight ends in bit 7. Trace for pixels 1,0,0,0,0,0,0,1:
							// the first pixel makes 1, six shifts double it to 128, the eighth
							// adds 1, and 129 (0x81) is stored.
							currentByte += 1;
						}
						// bitCount and currentByte are not reset between columns, so a byte can
						// span a column end. With 76 rows, column 0 fills 9 bytes and the top 4
						// bits of a tenth, and rows 0 to 3 of column 1 fill its low 4 bits.
						if (bitCount == 7)
						{
							packed[outputIndex] = currentByte;
							outputIndex++;
							bitCount = 0;
							currentByte = 0;
						}
						else
						{
							currentByte = (byte)(currentByte << 1);
							bitCount++;
						}
						row += 1u;
					}
					while (row < info_header.biHeight);
				}
				column += 1u;
				header = info_header;
			}
			while (column < header.biWidth);
		}
	}

	/// <summary>
	/// Decodes the BMP bytes through DecodeBlackAndWhiteBmp, then lays out image as one fixed byte
	/// 165 followed by 456 packed bytes, 457 in all, so image must hold at least 457 bytes. If
	/// decoding fails it returns false at once and writes neither image nor the width and height.
	/// </summary>
	internal static bool ConvertMonochromeImageD(byte[] image, ref ValueType uiWidth, ref ValueType dwHeight, byte[] FileBuffer)
	{
		// This scratch buffer is larger than the 456 bytes copied out, so DecodeBlackAndWhiteBmp may
		// write up to 500 bytes without overflowing it.
		byte[] packedData = new byte[500];
		// A fresh header is passed by ref so the decoder can fill it. Its width and height are
		// read back only after success.
		BITMAPINFOHEADER infoHeader = new BITMAPINFOHEADER();
		if (!DecodeBlackAndWhiteBmp(FileBuffer, ref packedData, ref infoHeader))
		{
			return false;
		}
		image[0] = 165;
		// Only the first 456 of the 500 scratch bytes are copied, into image[1] through
		// image[456]. Anything the decoder wrote past 456 is dropped.
		Array.Copy(packedData, 0, image, 1, 456);
		// Assigning to a ValueType ref boxes the header value, so the caller must unbox it to the
		// header field's type.
		uiWidth = infoHeader.biWidth;
		dwHeight = infoHeader.biHeight;
		return true;
	}

	/// <summary>
	/// Does the same as ConvertColourLogoA: one new converter per call, with its result returned
	/// unchanged.
	/// </summary>
	internal static bool ConvertColourLogoD(string fileName, ref byte[] outColourLogoBuffer)
	{
		MR400_LogoConverter logoConverter = new MR400_LogoConverter(fileName);
		return logoConverter.ConvertBitmapsToHeaderFile_12bpp(ref outColourLogoBuffer);
	}

	/// <summary>
	/// This is the same flow as ConvertBlackAndWhiteLogo, but read errors are reported through
	/// ShowErrorC and conversion goes through ConvertMonochromeImageD.
	/// </summary>
	internal static bool ConvertBlackAndWhiteLogoD(string fileName, ref byte[] BlackAndWhiteLogoBuffer)
	{
		ValueType height = null;
		ValueType width = null;
		byte[] fileBuffer = null;
		// 457 bytes matches what ConvertMonochromeImageD writes: one leading byte plus 456 packed
		// bytes.
		byte[] image = new byte[457];
		try
		{
			fileBuffer = File.ReadAllBytes(fileName);
		}
		catch (ArgumentException)
		{
			ShowErrorC("ConvertBlackAndWhiteLogo : path is a zero-length string, contains only white space, or contains one or more invalid characters as defined by InvalidPathChars.");
			return false;
		}
		catch (PathTooLongException)
		{
			ShowErrorC("ConvertBlackAndWhiteLogo : The specified path, file name, or both exceed the system-defined maximum length. For example, on Windows-based platforms, paths must be less than 248 characters, and file names must be less than 260 characters.");
			return false;
		}
		catch (DirectoryNotFoundException)
		{
			ShowErrorC("ConvertBlackAndWhiteLogo : The specified path is invalid (for example, it is on an unmapped drive). ");
			return false;
		}
		catch (IOException)
		{
			// FileNotFoundException derives from IOException, so a missing file reaches this
			// catch. The catch must stay after the PathTooLong and DirectoryNotFound catches,
			// which also derive from IOException.
			ShowErrorC("ConvertBlackAndWhiteLogo : An I/O error occurred while opening the file.");
			return false;
		}
		catch (UnauthorizedAccessException)
		{
			ShowErrorC("ConvertBlackAndWhiteLogo : UnauthorizedAccessException");
			return false;
		}
		catch (NotSupportedException)
		{
			ShowErrorC("ConvertBlackAndWhiteLogo : path is in an invalid format.");
			return false;
		}
		catch (SecurityException)
		{
			ShowErrorC("ConvertBlackAndWhiteLogo : The caller does not have the required permission.");
			return false;
		}
		// The size limit matches ConvertBlackAndWhiteLogo at 491520 bytes.
		if (fileBuffer.Length > 491520)
		{
			string text = "ConvertBlackAndWhiteLogo : File too big.";
			// The oversize message does not go through ShowErrorC but repeats its beep and dialog
			// sequence.
			Console.Beep();
			Module1.MessageBeep(16u);
			MessageBox.Show(text, "* ERROR *", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return false;
		}
		if (!ConvertMonochromeImageD(image, ref width, ref height, fileBuffer))
		{
			return false;
		}
		// This copy is reached only after a full conversion, so a failed call never leaves a
		// partial image in the caller's buffer.
		Array.Copy(image, 0, BlackAndWhiteLogoBuffer, 0, 457);
		return true;
	}

	/// <summary>
	/// Group D's copy of the BMP offsets, shifts, masks and parameters, each written to its own
	/// field.
	/// </summary>
	internal static void InitBmpTypeOffsetD()
	{
		Module1.cmy = 0;
	}

	internal static void InitBmpFileSizeOffsetD()
	{
		Module1.cmw = 2;
	}

	internal static void InitBmpDataOffsetPositionD()
	{
		Module1.cmu = 10;
	}

	internal static void InitBmpInfoSizeOffsetD()
	{
		Module1.cms = 14;
	}

	internal static void InitBmpWidthOffsetD()
	{
		Module1.cmq = 18;
	}

	internal static void InitBmpHeightOffsetD()
	{
		Module1.cmo = 22;
	}

	internal static void InitBmpBitCountOffsetD()
	{
		Module1.cmm = 28;
	}

	internal static void InitBmpImageSizeOffsetD()
	{
		Module1.cmk = 34;
	}

	internal static void InitBmpSignatureD()
	{
		// The same 0x4D42 value as the other signature setters.
		Module1.cmi = 19778;
	}

	internal static void InitShift24D()
	{
		Module1.cmg = 24;
	}

	internal static void InitShift12D()
	{
		Module1.cme = 12;
	}

	internal static void InitShift8D()
	{
		Module1.cmc = 8;
	}

	internal static void InitShift4D()
	{
		Module1.cma = 4;
	}

	internal static void InitShift0D()
	{
		Module1.cly = 0;
	}

	internal static void InitRedMaskD()
	{
		Module1.clw = 16711680u;
	}

	internal static void InitGreenMaskD()
	{
		Module1.clu = 65280u;
	}

	internal static void InitBlueMaskD()
	{
		Module1.cls = 255u;
	}

	internal static void InitRedShiftD()
	{
		Module1.clq = 16;
	}

	internal static void InitGreenShiftD()
	{
		Module1.clo = 8;
	}

	internal static void InitBlueShiftD()
	{
		Module1.clm = 0;
	}

	internal static void InitBit7MaskD()
	{
		Module1.clk = 128;
	}

	internal static void InitBit6MaskD()
	{
		Module1.cli = 64;
	}

	internal static void InitBit5MaskD()
	{
		Module1.clg = 32;
	}

	internal static void InitBit4MaskD()
	{
		Module1.cle = 16;
	}

	internal static void InitBit3MaskD()
	{
		Module1.clc = 8;
	}

	internal static void InitBit2MaskD()
	{
		Module1.cla = 4;
	}

	internal static void InitBit1MaskD()
	{
		Module1.cky = 2;
	}

	internal static void InitBit0MaskD()
	{
		Module1.ckw = 1;
	}

	internal static void InitParameter29D()
	{
		Module1.cku = 98;
	}

	internal static void InitParameter30D()
	{
		Module1.cks = 50;
	}

	internal static void InitParameter31D()
	{
		Module1.ckq = 14854;
	}

	internal static void InitParameter32D()
	{
		// The 2^33 − 1 constant once more, typed ulong by its suffix.
		Module1.cko = 8589934591ul;
	}

	internal static void InitParameter33D()
	{
		Module1.ckm = 0u;
	}

	internal static void InitParameter34D()
	{
		Module1.ckk = 512;
	}

	internal static void InitParameter35D()
	{
		Module1.cki = 4;
	}

	internal static void InitParameter36D()
	{
		Module1.ckg = 6;
	}

	internal static void InitParameter37D()
	{
		Module1.cke = 21;
	}

	internal static void InitParameter38D()
	{
		Module1.ckc = 192;
	}

	internal static void InitParameter39D()
	{
		Module1.cka = 192;
	}

	internal static void InitParameter40D()
	{
		Module1.cjy = 0;
	}

	internal static void InitParameter41D()
	{
		Module1.cjw = 0;
	}

	internal static void InitParameter42D()
	{
		Module1.cju = 16;
	}

	internal static void InitParameter43D()
	{
		Module1.cjs = 1;
	}

	internal static void InitParameter44D()
	{
		Module1.cjq = 1;
	}

	internal static void InitParameter45D()
	{
		Module1.cjo = 17;
	}

	internal static void InitParameter46D()
	{
		Module1.cjm = 2;
	}

	internal static void InitParameter47D()
	{
		Module1.cjk = 2;
	}

	internal static void InitParameter48D()
	{
		Module1.cji = 18;
	}

	internal static void InitParameter49D()
	{
		Module1.cjg = 4;
	}

	internal static void InitParameter50D()
	{
		Module1.cje = 4;
	}

	internal static void InitParameter51D()
	{
		Module1.cjc = 20;
	}

	internal static void InitParameter52D()
	{
		Module1.cja = 7;
	}

	internal static void InitParameter53D()
	{
		Module1.ciy = 7;
	}

	internal static void InitParameter54D()
	{
		Module1.ciw = 23;
	}

	internal static void InitParameter55D()
	{
		Module1.ciu = 8;
	}

	internal static void InitParameter56D()
	{
		Module1.cis = 8;
	}

	internal static void InitParameter57D()
	{
		Module1.ciq = 24;
	}

	internal static void InitParameter58D()
	{
		Module1.cio = 48;
	}

	internal static void InitParameter59D()
	{
		Module1.cim = 48;
	}

	internal static void InitParameter60D()
	{
		Module1.cik = 64;
	}

	internal static void InitParameter61D()
	{
		Module1.cii = 49;
	}

	internal static void InitParameter62D()
	{
		Module1.cig = 49;
	}

	internal static void InitParameter63D()
	{
		Module1.cie = 65;
	}

	internal static void ShowWarningD(string WarningMessage)
	{
		Console.Beep();
		Module1.MessageBeep(48u);
		MessageBox.Show(WarningMessage, "* WARNING *", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
	}

	/// <summary>
	/// Same error sequence as ShowErrorA: console beep, MessageBeep 16, then a blocking Hand-icon
	/// dialog.
	/// </summary>
	internal static void ShowErrorD(string ErrorMessage)
	{
		Console.Beep();
		Module1.MessageBeep(16u);
		MessageBox.Show(ErrorMessage, "* ERROR *", MessageBoxButtons.OK, MessageBoxIcon.Hand);
	}

	/// <summary>
	/// Group E clears three more flags and then stores the same constant set as groups A to D.
	/// </summary>
	internal static void ClearFlag1E()
	{
		Module1.cic = false;
	}

	internal static void ClearFlag2E()
	{
		Module1.cia = false;
	}

	internal static void ClearFlag3E()
	{
		Module1.chy = false;
	}

	internal static void InitBmpTypeOffsetE()
	{
		Module1.cru = 0;
	}

	internal static void InitBmpFileSizeOffsetE()
	{
		Module1.crs = 2;
	}

	internal static void InitBmpDataOffsetPositionE()
	{
		Module1.crq = 10;
	}

	internal static void InitBmpInfoSizeOffsetE()
	{
		Module1.cro = 14;
	}

	internal static void InitBmpWidthOffsetE()
	{
		Module1.crm = 18;
	}

	internal static void InitBmpHeightOffsetE()
	{
		Module1.crk = 22;
	}

	internal static void InitBmpBitCountOffsetE()
	{
		Module1.cri = 28;
	}

	internal static void InitBmpImageSizeOffsetE()
	{
		Module1.crg = 34;
	}

	internal static void InitBmpSignatureE()
	{
		// Group E's 0x4D42 signature.
		Module1.cre = 19778;
	}

	internal static void InitShift24E()
	{
		Module1.crc = 24;
	}

	internal static void InitShift12E()
	{
		Module1.cra = 12;
	}

	internal static void InitShift8E()
	{
		Module1.cqy = 8;
	}

	internal static void InitShift4E()
	{
		Module1.cqw = 4;
	}

	internal static void InitShift0E()
	{
		Module1.cqu = 0;
	}

	internal static void InitRedMaskE()
	{
		Module1.cqs = 16711680u;
	}

	internal static void InitGreenMaskE()
	{
		Module1.cqq = 65280u;
	}

	internal static void InitBlueMaskE()
	{
		Module1.cqo = 255u;
	}

	internal static void InitRedShiftE()
	{
		Module1.cqm = 16;
	}

	internal static void InitGreenShiftE()
	{
		Module1.cqk = 8;
	}

	internal static void InitBlueShiftE()
	{
		Module1.cqi = 0;
	}

	internal static void InitBit7MaskE()
	{
		Module1.cqg = 128;
	}

	internal static void InitBit6MaskE()
	{
		Module1.cqe = 64;
	}

	internal static void InitBit5MaskE()
	{
		Module1.cqc = 32;
	}

	internal static void InitBit4MaskE()
	{
		Module1.cqa = 16;
	}

	internal static void InitBit3MaskE()
	{
		Module1.cpy = 8;
	}

	internal static void InitBit2MaskE()
	{
		Module1.cpw = 4;
	}

	internal static void InitBit1MaskE()
	{
		Module1.cpu = 2;
	}

	internal static void InitBit0MaskE()
	{
		Module1.cps = 1;
	}

	internal static void InitParameter29E()
	{
		Module1.cpq = 98;
	}

	internal static void InitParameter30E()
	{
		Module1.cpo = 50;
	}

	internal static void InitParameter31E()
	{
		Module1.cpm = 14854;
	}

	internal static void InitParameter32E()
	{
		Module1.cpk = 8589934591ul;
	}

	internal static void InitParameter33E()
	{
		Module1.cpi = 0u;
	}

	internal static void InitParameter34E()
	{
		Module1.cpg = 512;
	}

	internal static void InitParameter35E()
	{
		Module1.cpe = 4;
	}

	internal static void InitParameter36E()
	{
		Module1.cpc = 6;
	}

	internal static void InitParameter37E()
	{
		Module1.cpa = 21;
	}

	internal static void InitParameter38E()
	{
		Module1.coy = 192;
	}

	internal static void InitParameter39E()
	{
		Module1.cow = 192;
	}

	internal static void InitParameter40E()
	{
		Module1.cou = 0;
	}

	internal static void InitParameter41E()
	{
		Module1.cos = 0;
	}

	internal static void InitParameter42E()
	{
		Module1.coq = 16;
	}

	internal static void InitParameter43E()
	{
		Module1.coo = 1;
	}

	internal static void InitParameter44E()
	{
		Module1.com = 1;
	}

	internal static void InitParameter45E()
	{
		Module1.cok = 17;
	}

	internal static void InitParameter46E()
	{
		Module1.coi = 2;
	}

	internal static void InitParameter47E()
	{
		Module1.cog = 2;
	}

	internal static void InitParameter48E()
	{
		Module1.coe = 18;
	}

	internal static void InitParameter49E()
	{
		Module1.coc = 4;
	}

	internal static void InitParameter50E()
	{
		Module1.coa = 4;
	}

	internal static void InitParameter51E()
	{
		Module1.cny = 20;
	}

	internal static void InitParameter52E()
	{
		Module1.cnw = 7;
	}

	internal static void InitParameter53E()
	{
		Module1.cnu = 7;
	}

	internal static void InitParameter54E()
	{
		Module1.cns = 23;
	}

	internal static void InitParameter55E()
	{
		Module1.cnq = 8;
	}

	internal static void InitParameter56E()
	{
		Module1.cno = 8;
	}

	internal static void InitParameter57E()
	{
		Module1.cnm = 24;
	}

	internal static void InitParameter58E()
	{
		Module1.cnk = 48;
	}

	internal static void InitParameter59E()
	{
		Module1.cni = 48;
	}

	internal static void InitParameter60E()
	{
		Module1.cng = 64;
	}

	internal static void InitParameter61E()
	{
		Module1.cne = 49;
	}

	internal static void InitParameter62E()
	{
		Module1.cnc = 49;
	}

	internal static void InitParameter63E()
	{
		Module1.cna = 65;
	}

	/// <summary>
	/// Uses the same sign-extending conversion as CharToStringC, so negative inputs give characters
	/// from U+FF80 to U+FFFF.
	/// </summary>
	internal static string CharToStringE(sbyte c)
	{
		return ((char)c).ToString();
	}

	internal static void ShowWarningE(string WarningMessage)
	{
		Console.Beep();
		Module1.MessageBeep(48u);
		MessageBox.Show(WarningMessage, "* WARNING *", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
	}

	internal static void ShowErrorE(string ErrorMessage)
	{
		Console.Beep();
		Module1.MessageBeep(16u);
		MessageBox.Show(ErrorMessage, "* ERROR *", MessageBoxButtons.OK, MessageBoxIcon.Hand);
	}

	/// <summary>
	/// Computes the same sum as ComputeChecksumC over bytes 4 to iSize − 1. For example, {0, 0, 0,
	/// 0, 255, 255} with iSize 6 gives 510.
	/// </summary>
	internal static uint ComputeChecksumE(byte[] Data, int iSize)
	{
		uint sum = 0u;
		for (int i = 4; i < iSize; i++)
		{
			sum = Data[i] + sum;
		}
		return sum;
	}

	/// <summary>
	/// Group F writes header offsets, shifts, masks, bit masks and parameters 29 to 40 into its own
	/// fields. It has no flag or dialog methods of its own.
	/// </summary>
	internal static void InitBmpTypeOffsetF()
	{
		Module1.cww = 0;
	}

	internal static void InitBmpFileSizeOffsetF()
	{
		Module1.cwu = 2;
	}

	internal static void InitBmpDataOffsetPositionF()
	{
		Module1.cws = 10;
	}

	internal static void InitBmpInfoSizeOffsetF()
	{
		Module1.cwq = 14;
	}

	internal static void InitBmpWidthOffsetF()
	{
		Module1.cwo = 18;
	}

	internal static void InitBmpHeightOffsetF()
	{
		Module1.cwm = 22;
	}

	internal static void InitBmpBitCountOffsetF()
	{
		Module1.cwk = 28;
	}

	internal static void InitBmpImageSizeOffsetF()
	{
		Module1.cwi = 34;
	}

	internal static void InitBmpSignatureF()
	{
		// Group F's 0x4D42 signature.
		Module1.cwg = 19778;
	}

	internal static void InitShift24F()
	{
		Module1.cwe = 24;
	}

	internal static void InitShift12F()
	{
		Module1.cwc = 12;
	}

	internal static void InitShift8F()
	{
		Module1.cwa = 8;
	}

	internal static void InitShift4F()
	{
		Module1.cvy = 4;
	}

	internal static void InitShift0F()
	{
		Module1.cvw = 0;
	}

	internal static void InitRedMaskF()
	{
		Module1.cvu = 16711680u;
	}

	internal static void InitGreenMaskF()
	{
		Module1.cvs = 65280u;
	}

	internal static void InitBlueMaskF()
	{
		Module1.cvq = 255u;
	}

	internal static void InitRedShiftF()
	{
		Module1.cvo = 16;
	}

	internal static void InitGreenShiftF()
	{
		Module1.cvm = 8;
	}

	internal static void InitBlueShiftF()
	{
		Module1.cvk = 0;
	}

	internal static void InitBit7MaskF()
	{
		Module1.cvi = 128;
	}

	internal static void InitBit6MaskF()
	{
		Module1.cvg = 64;
	}

	internal static void InitBit5MaskF()
	{
		Module1.cve = 32;
	}

	internal static void InitBit4MaskF()
	{
		Module1.cvc = 16;
	}

	internal static void InitBit3MaskF()
	{
		Module1.cva = 8;
	}

	internal static void InitBit2MaskF()
	{
		Module1.cuy = 4;
	}

	internal static void InitBit1MaskF()
	{
		Module1.cuw = 2;
	}

	internal static void InitBit0MaskF()
	{
		Module1.cuu = 1;
	}

	internal static void InitParameter29F()
	{
		Module1.cus = 98;
	}

	internal static void InitParameter30F()
	{
		Module1.cuq = 50;
	}

	internal static void InitParameter31F()
	{
		Module1.cuo = 14854;
	}

	internal static void InitParameter32F()
	{
		// The same 2^33 − 1 ulong constant as in the other groups.
		Module1.cum = 8589934591ul;
	}

	internal static void InitParameter33F()
	{
		Module1.cuk = 0u;
	}

	internal static void InitParameter34F()
	{
		Module1.cui = 512;
	}

	internal static void InitParameter35F()
	{
		Module1.cug = 4;
	}

	internal static void InitParameter36F()
	{
		Module1.cue = 6;
	}

	internal static void InitParameter37F()
	{
		Module1.cuc = 21;
	}

	internal static void InitParameter38F()
	{
		Module1.cua = 192;
	}

	internal static void InitParameter39F()
	{
		// Also 192, like InitParameter38F. These two fields get equal values in every group.
		Module1.cty = 192;
	}

	internal static void InitParameter40F()
	{
		// The last setter of group F stores zero, as parameter 40 does in every group.
		Module1.ctw = 0;
	}
}
