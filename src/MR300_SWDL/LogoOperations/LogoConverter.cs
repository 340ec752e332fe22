/*
 * Reads a 98 × 50, 24 bits-per-pixel BMP file into a pixel grid, reduces each pixel to 12-bit
 * colour and packs the pixels into a byte stream, three bytes per pair of pixels.
 * MR400_LogoConverter drives the steps in order. CBitmapFile loads the whole file, checks the
 * header at fixed byte offsets, strips the two padding bytes from each row and fills the CIcon's
 * bitmap24 grid in place. CIcon then derives bitmap12 from bitmap24 and packs bitmap12 into the
 * caller's buffer. Each step reports failure by returning false, usually after showing a message
 * and logging it, so the order matters: every step reads what the one before it wrote.
 */
using System;
using System.Linq;
using System.IO;
using System.Drawing;

namespace MR300_SWDL.LogoOperations
{
    public class BITMAPFILEHEADER
    {
        public ushort bfType;
        public uint bfSize;
        public ushort bfReserved1;
        public ushort bfReserved2;
        public uint bfOffBits;
    }

    public class BITMAPINFOHEADER
    {
        public uint biSize;
        public uint biWidth;
        public uint biHeight;
        public ushort biPlanes;
        public ushort biBitCount;
        public uint biCompression;
        public uint biSizeImage;
        public uint biXPelsPerMeter;
        public uint biYPelsPerMeter;
        public uint biClrUsed;
        public uint biClrImportant;
    }

    /// <summary>
    /// One 4-byte BMP palette entry, in file order.
    /// </summary>
    public struct tagRGBQUAD
    {
        public byte rgbBlue;
        public byte rgbGreen;
        public byte rgbRed;
        public byte rgbReserved;
    }

    /// <summary>
    /// A grid of packed colour values indexed [x, y]. The size fields are also assigned directly
    /// elsewhere, so they must stay equal to the array's dimensions or InitBitmap indexes past the
    /// array.
    /// </summary>
    public class CBitmapArray
    {
        public int iBitmapXSize;
        public int iBitmapYSize;
        public uint[,] bitmap;

        public CBitmapArray()
        {
            iBitmapXSize = 0;
            iBitmapYSize = 0;
        }

        public void InitBitmap()
        {
            int iX, iY;
            for (iX = 0; iX < iBitmapXSize; iX++)
            {
                for (iY = 0; iY < iBitmapYSize; iY++)
                {
                    // A freshly allocated uint array is already zero, so this loop only matters
                    // when a grid is reused.
                    bitmap[iX, iY] = 0;
                }
            }
        }

        public void SetBitmapSize(int iX, int iY)
        {
            iBitmapXSize = iX;
            iBitmapYSize = iY;
            // This replaces the array, so any earlier pixel data is discarded rather than copied.
            bitmap = new uint[iX, iY];
        }
    } // CBitmapArray


	/// <summary>
	/// Holds the state of one file read: the raw file bytes, a copy without row padding, the bare
	/// pixel bytes and the header values parsed from them. The fields carry over between the
	/// private steps, so InspectBitmapHeader must run before the padding is removed, because it
	/// sets iDataOffset and the sizes used there.
	/// </summary>
	public class CBitmapFile
	{
		public int iBitmapXSize;
        public int iBitmapYSize;
        public string sInFileName;
        public int iInFd;
        public int iOutFd;
        public int iBitsPerPixel;
        public int iDataSize;
        public int iDataOffset;
        public byte [] baInFileBytesUnpadded;
        public byte [] baInFileBytes;
        public byte[] baBitmapData;
        public CBitmapArray bitmap;

        public CBitmapFile()
        {
            // These 100-byte buffers are only starting values, because Array.Resize later gives
            // them their real lengths.
            baInFileBytesUnpadded = new byte[100];
            baBitmapData = new byte[100];

            iBitmapXSize = 0;
            iBitmapYSize = 0;
            sInFileName = @"To be configured...";
            iInFd = 0;
            iOutFd = 0;
            // This default is overwritten by InspectBitmapHeader with byte 28 of the file.
            iBitsPerPixel = 12;
            iDataSize = 0;
            iDataOffset = 0;
        }

        /// <summary>
        /// Returns false if the file cannot be read or its header is rejected. On success the
        /// pixels are written into the object that Bitmap refers to, so the caller sees them
        /// through its own reference; the parameter itself is never reassigned.
        /// </summary>
        public bool ReadBitmapFromBmpFile(string sFileName, ref CBitmapArray Bitmap)
        {
            sInFileName = sFileName;

            // To get at the data in a strongly typed way, we first assign our new shiny bitmap to
            // our global bitmap
            bitmap = Bitmap;

            if (GetBitmapFileBytes() == false)
            {
                return false;
            }
            if (InspectBitmapHeader() == false)
            {
                return false;
            }
            // This step returns nothing, so a length mismatch found while stripping padding is
            // shown to the user but does not turn the result into false.
            ConvertBmpFileDataToArray();
            return true;
        }

        private bool GetBitmapFileBytes()
        {
            FileStream fsInFile = null;
            BinaryReader brInFile = null;

            if (File.Exists(sInFileName) == true)
            {
                try
                {
                    fsInFile = new FileStream(sInFileName, FileMode.Open, FileAccess.Read);
                    // Open the file using a BinaryReader.
                    brInFile = new BinaryReader(fsInFile);
                    // reads the entire file until no bytes are left and returns the bytes read
                    baInFileBytes = brInFile.ReadBytes((int)fsInFile.Length);
                    // close the file streams
                    brInFile.Close();
                    fsInFile.Close();
                }
                catch (Exception ex)
                {
                    // Closing the stream releases the file; the reader holds nothing of its own.
                    if (fsInFile != null)
                        fsInFile.Close();
                    // An exception while opening or reading is shown and logged, and the method
                    // returns false with baInFileBytes left as it was.
                    Module1.ErrorMessage(ex.Message);
                    GlobalObjects.GlobalLogger.Log_Error(ex.Message, "CBitmapFile::GetBitmapFileBytes");
                    return false;
                }
                return true;
            }
            else
            {
                string strMessage;
                strMessage = "400 DECT Handset Logo conversion : File does not exist!";
                // A missing file gives a beep and a modal box but, unlike the other failures here,
                // no log entry.
                System.Console.Beep();
                Module1.MessageBeep(64);
                System.Windows.Forms.MessageBox.Show(strMessage, "* ERROR *", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return false;
            }
        }

        private bool InspectBitmapHeader()
        {
            byte [] baInData = baInFileBytes;

            // BMP files start with the bytes 'B' (66) and 'M' (77), read little-endian: 77 × 256 +
            // 66 = 19778.
            if (((baInData[1] * 256) + baInData[0]) != 19778)
            {
                string strMessage;
                strMessage = "400 DECT Handset Bitmap file has an invalid file id.";
                System.Console.Beep();
                Module1.MessageBeep(64);
                System.Windows.Forms.MessageBox.Show(strMessage, "* ERROR *", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                GlobalObjects.GlobalLogger.Log_Error("400 DECT Handset Bitmap file has an invalid file id.", "CBitmapFile::InspectBitmapHeader");
                return false;
            }

            // Only the low two bytes of the four-byte size field are read, and only the low byte
            // of the offset, width and height fields, so any value above 255 in those fields is
            // read modulo 256. The exact file size check below limits which files reach the width
            // and height tests.
            int iFileSize = (baInData[3] * 256) + baInData[2];
            iDataOffset = baInData[10];
            iBitmapXSize = baInData[18];
            iBitmapYSize = baInData[22];

            // Only a 98 x 50 bitmap at 24 bpp with padded rows has this file size, and the file
            // must hold all of it.
            if (iFileSize == 14854 && baInData.Length >= iFileSize)
            {
                // Worked size: each row holds 98 × 3 = 294 pixel bytes plus 2 padding bytes to
                // reach a multiple of four, giving 296. Then 50 × 296 = 14800, and 14800 + 54
                // header bytes = 14854.
                if (iBitmapXSize != 98)
                {
                    string strMessage;
                    strMessage = "400 DECT Handset Bitmap file has an invalid width. The allowed width is " + 98 + " pixels.";
                    System.Console.Beep();
                    Module1.MessageBeep(64);
                    System.Windows.Forms.MessageBox.Show(strMessage, "* ERROR *", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    GlobalObjects.GlobalLogger.Log_Error("400 DECT Handset Bitmap file has an invalid width. The allowed width is " + 98 + " pixels.", "CBitmapFile::InspectBitmapHeader");
                    return false;
                }

                if (iBitmapYSize != 50)
                {
                    string strMessage;
                    strMessage = "400 DECT Handset Bitmap file has an invalid height. The allowed height is " + 50 + " pixels.";
                    Module1.ErrorMessage(strMessage);
                    GlobalObjects.GlobalLogger.Log_Error("400 DECT Handset Bitmap file has an invalid height. The allowed height is " + 50 + " pixels.", "CBitmapFile::InspectBitmapHeader");
                    return false;
                }

                // Byte 28 is the low byte of the bits-per-pixel field; 24 means three bytes per
                // pixel with no palette.
                iBitsPerPixel = baInData[28];
                if (iBitsPerPixel != 24)
                {
                    Module1.ErrorMessage("400 DECT Handset Bitmap file has an invalid bits per pixel.");
                    GlobalObjects.GlobalLogger.Log_Error("400 DECT Handset Bitmap file has an invalid bits per pixel.", "CBitmapFile::InspectBitmapHeader");
                    return false;
                }

                // This is the low 16 bits of the image size field, which would be 14800 for the
                // expected file. It is not checked here, and writers may leave it zero for
                // uncompressed images.
                iDataSize = baInData[35] * 256 + baInData[34];

                return true;
            }
            else
            {
                // Generate an error
                string strMessage;
                strMessage = "400 DECT Handset Bitmap file has an invalid file size. The allowed dimensions are " + 98 + " X " + 50 + " (W x H).";
                System.Console.Beep();
                Module1.MessageBeep(64);
                System.Windows.Forms.MessageBox.Show(strMessage, "* ERROR *", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                GlobalObjects.GlobalLogger.Log_Error("400 DECT Handset Bitmap file has an invalid file size. The allowed dimensions are " + 98 + " X " + 50 + " (W x H).", "CBitmapFile::InspectBitmapHeader");
                return false;
            }
        }

        /// <summary>
        /// Gives the caller's grid a fresh 98 × 50 array and then fills it from the unpadded pixel
        /// bytes. BMP stores each pixel as blue, green, red, so bytes 0x10, 0x20, 0x30 become
        /// 0x302010: red 0x30 in bits 16–23, green 0x20 in bits 8–15 and blue 0x10 in bits 0–7.
        /// </summary>
        private void ConvertBmpFileDataToArray()
        {
            int iXcoord, iYcoord;

            CBitmapArray tempBitmap = bitmap;
            tempBitmap.iBitmapXSize = 98;
            tempBitmap.iBitmapYSize = 50;
            tempBitmap.bitmap = new uint[98, 50];

            // Intialise the bitmap object
            bitmap.InitBitmap();

            // Process all of the incoming data stored in the baData byte array
            ReadBmpFileData();

            // Convert data in this now processed byte array into our bitmap array
            int iByteArrayOffset = 0;
            // BMP rows run from the bottom of the image upward, so the first row read goes to y =
            // 49 and the last to y = 0, leaving y = 0 as the top row of the grid.
            for (iYcoord = iBitmapYSize - 1; iYcoord >= 0; iYcoord--)
            {
                for (iXcoord = 0; iXcoord < 98; iXcoord++)
                {
                    uint pixel;
                    pixel = baBitmapData[iByteArrayOffset++];
                    pixel += baBitmapData[iByteArrayOffset++] * 256u;
                    pixel += baBitmapData[iByteArrayOffset++] * 256u * 256u;
                    bitmap.bitmap[iXcoord, iYcoord] = pixel; // bitmap is stored bottom up
                }
            }

            return;
        }

        /// <summary>
        /// Copies everything after the header out of the unpadded bytes. For the expected file that
        /// is 14854 − 100 − 54 = 14700 bytes, exactly 98 × 50 × 3, which is what
        /// ConvertBmpFileDataToArray consumes.
        /// </summary>
        private bool ReadBmpFileData()
        {
            // Remove padding inserted into the baData array - ignore return result
            RemovePaddingFromInBytes();
            int iSizeOfData = baInFileBytesUnpadded.Length - iDataOffset;

            // Now just copy the data from the unpadded array to our working array
            Array.Resize<byte>(ref baBitmapData, iSizeOfData);
            Array.Copy(baInFileBytesUnpadded, iDataOffset, baBitmapData, 0, iSizeOfData);

            return true;
        } // ReadBmpFileData

        /// <summary>
        /// Works out the file position of each row's two padding bytes, then copies every byte
        /// except those 100 into baInFileBytesUnpadded, keeping the header bytes. The PaddingOffset
        /// array has 50 entries, which fits only because the header check has already required a
        /// height of 50.
        /// </summary>
        private void RemovePaddingFromInBytes()
        {
            // Use the padding offsets to determine where to missing data from the array
            int [] PaddingOffset = new int[50];
            int iRow;
            for (iRow = 0; iRow < iBitmapYSize; iRow++)
            {
                // A row's padding follows its 294 pixel bytes. With a data offset of 54, row 0's
                // padding starts at 0 + 294 + 54 = 348, and row 1's starts at 2 + 588 + 54 = 644,
                // which is 348 + 296.
                PaddingOffset[iRow] = (iRow * 2) + (iBitmapXSize * (iRow + 1) * 3) + iDataOffset;
            }

            // 100 bytes are removed in total: 2 padding bytes for each of the 50 rows.
            int iNewDataLength = baInFileBytes.Length - 100;
            int iNoOfBytesCopied = 0;
            Array.Resize<byte>(ref baInFileBytesUnpadded, iNewDataLength);

            // Recall the rows are padded with two extra bytes - avoid copying the data in those extra bytes to the new array

            for (int i = 0; i < baInFileBytes.Length; i++)
            {
                int counter;
                for (counter = 0; counter < 50; counter++)
                {
                    if ((i == PaddingOffset[counter]) || (i == (PaddingOffset[counter] + 1)))
                    {
                        break;
                    }
                }
                // The inner loop reaches 50 only when no padding position matched, so the byte
                // belongs to the header or to the pixel data.
                if (counter == 50)
                {
                    // OK. No padding was found at this index position - so we can save it
                    baInFileBytesUnpadded.SetValue(baInFileBytes[i], iNoOfBytesCopied);
                    iNoOfBytesCopied++;
                }
            } // outer for

            // A mismatch is shown and logged, but the unpadded buffer keeps its planned length and
            // processing continues.
            if (iNoOfBytesCopied != iNewDataLength)
            {
                string strMessage;
                strMessage = "400 DECT Handset Logo conversion incorrect sized data copied! Expected " + iNewDataLength + " Bytes but only " + iNoOfBytesCopied + " Bytes copied.";
                System.Console.Beep();
                Module1.MessageBeep(64);
                System.Windows.Forms.MessageBox.Show(strMessage, "* ERROR *", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                GlobalObjects.GlobalLogger.Log_Error("400 DECT Handset Logo conversion incorrect sized data copied! Expected " + iNewDataLength + " Bytes but only " + iNoOfBytesCopied + " Bytes copied.", "CBitmapFile::RemovePaddingFromInBytes");
            }
        }
    } // CBitmapFile



	/// <summary>
	/// Holds the 24-bit and 12-bit grids, both 98 × 50, together with the file object used to fill
	/// bitmap24. Reading must come before the colour reduction, and the reduction before packing.
	/// </summary>
	public class CIcon
	{
		public CBitmapArray bitmap12;
        public CBitmapArray bitmap24;
        public int iBitmapXSize;
        public int iBitmapYSize;
        public string sImageFilename;  // This is the full path name of the incoming bitmap file
        public string sOutFilename;  // This is the full path name of the outgoing header file
        public CBitmapFile BitmapFileObject;
        /// <summary>
        /// These fields are overwritten on every pixel conversion, so they only ever hold the
        /// components of the most recent pixel.
        /// </summary>
        private uint oldRed;
        private uint oldGreen;
        private uint oldBlue;
        private uint newRed;
        private uint newGreen;
        private uint newBlue;
        private uint newPixel;

        public CIcon()
        {
            // This should ensure the bitmaps are available
            bitmap12 = new CBitmapArray();
            bitmap12.iBitmapXSize = 98;
            bitmap12.iBitmapYSize = 50;
            bitmap12.bitmap = new uint[98, 50];
            
            bitmap24 = new CBitmapArray();
            bitmap24.iBitmapXSize = 98;
            bitmap24.iBitmapYSize = 50;
            bitmap24.bitmap = new uint[98, 50];
            
            BitmapFileObject = new CBitmapFile();

            // The conversion uses the size fields on the grids, not these, so these stay zero.
            iBitmapXSize = 0;
            iBitmapYSize = 0;
            sImageFilename = @"To be configured...";
            sOutFilename = @"To be configured...";
        }

        /// <summary>
        /// Replaces the file object that ReadIcon reads through; the ref parameter is not
        /// reassigned.
        /// </summary>
        public void SetBitmapFileObject(ref CBitmapFile bmpFO)
        {
            BitmapFileObject = bmpFO;
        }

        public void SetImageFilename(string sImgFileName)
        {
            sImageFilename = sImgFileName;
        }

        /// <summary>
        /// SetImageFilename must be called first; otherwise the constructor's placeholder name is
        /// passed on as the path.
        /// </summary>
        public bool ReadIcon()
        {
            // Read the bitmap file into our bitmap24 array
            return BitmapFileObject.ReadBitmapFromBmpFile(sImageFilename, ref bitmap24);
        }

        /// <summary>
        /// Walks bitmap24 by its own size and writes bitmap12 at the same indices, so bitmap12 must
        /// be at least as large. The constructor makes both 98 × 50. Any exception, such as an
        /// index out of range, is logged and turns into false.
        /// </summary>
        public bool ReduceBitmapColourDepth24To12()
        {
            // Loop round all of the pixels in our 24 bpp bitmap and reduce to 12 bpp
            try
            {
                int iXcoord, iYcoord;
                uint uiOldPixel;

                bitmap12.InitBitmap();

                for (iXcoord = 0; iXcoord < bitmap24.iBitmapXSize; iXcoord++ )
                {
                    for (iYcoord = 0; iYcoord < bitmap24.iBitmapYSize; iYcoord++)
                    {
                        uiOldPixel = bitmap24.bitmap[iXcoord, iYcoord];
                        bitmap12.bitmap[iXcoord, iYcoord] = ReducePixelColourDepth24To12Simple(uiOldPixel);
                    }
                }

                return true;
            }
            catch( Exception ex )
            {
                GlobalObjects.GlobalLogger.Log_Error(ex.Message, "CIcon::ReduceBitmapColourDepth24To12");
                return false;
            }
        }

        /// <summary>
        /// Keeps the top four bits of each 8-bit channel, with no rounding, and packs them as
        /// 0xRGB. For example, 0x302010 becomes 0x321 and 0xFF8040 becomes 0xF84, while a channel
        /// value of 0x1F becomes 1.
        /// </summary>
        public uint ReducePixelColourDepth24To12Simple(uint uiOldPixel)
        {
            // Simple down conversion of the in pixel to a 12 bit version
            uint uiRed, uiGreen, uiBlue, uiNewPixel;

            uiRed = (uiOldPixel >> 16) & 0xff;
            oldRed = uiRed;
            uiGreen = (uiOldPixel >> 8) & 0xff;
            oldGreen = uiGreen;
            uiBlue = (uiOldPixel) & 0xff;
            oldBlue = uiBlue;

            // Convert
            // Red first - take 4 MSBits
            uiRed >>= 4;
            newRed = uiRed;

            // Green next - take 4 MSBits
            uiGreen >>= 4;
            newGreen = uiGreen;

            // Blue
            uiBlue >>= 4;
            newBlue = uiBlue;

            // Shifting red by four, adding green and shifting again gives R << 8 | G << 4 | B.
            uiNewPixel = uiRed << 4;
            uiNewPixel += uiGreen;
            uiNewPixel <<= 4;
            uiNewPixel += uiBlue;

            newPixel = uiNewPixel;

            return uiNewPixel;
        }

        /// <summary>
        /// Packs rows from y = 0, which is the image top, two pixels per step. Pixels 0xABC and
        /// 0xDEF become the bytes 0xAB, 0xCD, 0xEF. The width must be even, because x + 1 is read
        /// without a bound check; 98 satisfies this.
        /// </summary>
        public bool ConvertBitmap12ToByteArray(ref byte [] baOutData)
        {
            // Need to present the logo as a serial stream of bytes, packing each pair of
            // 12 bit pixels into three bytes, starting at the top left pixel.

            int iXcoord, iYcoord, new_index;
            byte new_byte1, new_byte2, new_byte3;
            uint old_pixel0, old_pixel1;

            new_index = 0;

            try
            {
                // Ensure baOutData has sufficient space
                if( baOutData == null )
                {
                    // A null buffer starts at 1000 bytes and is grown below as needed.
                    baOutData = new byte[1000];
                }

                for (iYcoord = 0; iYcoord < bitmap12.iBitmapYSize; iYcoord++)
                {
                    for (iXcoord = 0; iXcoord < bitmap12.iBitmapXSize; iXcoord += 2)
                    {
                        // First need to ensure we can write these three bytes - i.e. space exists in the out array
                        if ((new_index + 3) >= baOutData.Length)
                        {
                            Array.Resize<byte>(ref baOutData, (new_index + 3));
                        }

                        old_pixel0 = bitmap12.bitmap[iXcoord, iYcoord];
                        old_pixel1 = bitmap12.bitmap[iXcoord + 1, iYcoord];

                        new_byte1 = (byte)(old_pixel0 >> 4);
                        new_byte3 = (byte)((old_pixel0 << 4) & 0xf0);
                        // Byte two joins the low nibble of pixel 0, already moved into the top
                        // four bits, with the high nibble of pixel 1.
                        new_byte2 = (byte)((byte)(old_pixel1 >> 8) + new_byte3);

                        new_byte3 =         (byte) (old_pixel1 & 0xff);

                        baOutData[new_index] = new_byte1;
                        baOutData[new_index + 1] = new_byte2;
                        baOutData[new_index + 2] = new_byte3;

                        new_index += 3;
                    } // for x
                } // for y

                // The expected length is 98 × 50 = 4900 pixels, taken in 2450 pairs of 3 bytes
                // each, which is 7350 bytes.
                if (baOutData.Length != 7350)
                {
                    Module1.ErrorMessage("400 DECT Handset Colour Logo conversion output data length not as expected. Expect " + 7350 + " bytes, but " + baOutData.Length + " bytes received.");
                    GlobalObjects.GlobalLogger.Log_Error("400 DECT Handset Colour Logo conversion output data length not as expected. Expect " + 7350 + " bytes, but " + baOutData.Length + " bytes received.", "CIcon::ConvertBitmap12ToByteArray");
                    return false;
                }

                return true;
            } // try
            catch( Exception ex )
            {
                GlobalObjects.GlobalLogger.Log_Error(ex.Message, "CIcon::ConvertBitmap12ToByteArray");
                return false;
            }
        }
    } // class CIcon


    /// <summary>
    /// Owns one file object and one icon and runs the full conversion from a BMP path to the packed
    /// 12-bit bytes.
    /// </summary>
    public class MR400_LogoConverter
    {
        public string sBitmapFilename;
        public ValueType[]  ba_outLUTFilenameList;
        public ValueType[]  ba_headerFileLUTNameList;
        public ValueType[] ba_headerFilenameList;

        public string s_outFilenamePostfix;
        public CIcon IconObject;
        public CBitmapFile bmpFileObject;

        public MR400_LogoConverter(string sBitmapFileNameAndPath)
        {
            bmpFileObject = new CBitmapFile();
            IconObject = new CIcon();
            this.sBitmapFilename = sBitmapFileNameAndPath;
        }

        /// <summary>
        /// outBitmapHeaderData must be null or at most 7350 bytes long for the final length check
        /// to pass. Each stage stops the chain by returning false, with the failing stage having
        /// already reported the error.
        /// </summary>
        public bool ConvertBitmapsToHeaderFile_12bpp(ref byte [] outBitmapHeaderData)
        {
            // Read the bmp file into a bitmap object
            IconObject.BitmapFileObject = bmpFileObject;
            IconObject.sImageFilename = sBitmapFilename;
            // The icon's bitmap24 is filled in place by the read, which is what
            // ReduceBitmapColourDepth24To12 then reads.
            if (IconObject.BitmapFileObject.ReadBitmapFromBmpFile(IconObject.sImageFilename, ref IconObject.bitmap24) == false)
            {
                // Arguments fine, but cannot open the bmp file - cannot read it
                return false;
            }
            
            // Convert the bitmap from 24bpp to 12bpp
            if (IconObject.ReduceBitmapColourDepth24To12() == false)
            {
                return false;
            }
            if (IconObject.ConvertBitmap12ToByteArray(ref outBitmapHeaderData) == true)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

    }; // MR400_LogoConverter
}
