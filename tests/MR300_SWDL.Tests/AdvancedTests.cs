using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MR300_SWDL.Tests
{
    /// <summary>
    /// Classes in the same xUnit collection never run in parallel, so only one test at a time holds
    /// the serial port and the window.
    /// </summary>
    [Collection("UI")]
    public class AdvancedTests
    {
        /// <summary>A 300 handset with firmware in code flash, read at start; the Advanced menu shown
        /// as the Setup page's enable box does, and the page opened from it.</summary>
        private static void Open(HandsetStandIn handset, UiHost host, Func<Form1, ToolStripMenuItem> page)
        {
            ReadTests.WaitConnected(host, "300 DECT Connected.");
            handset.WaitForLine("READ_EEPROM 305 ", 30);
            host.WaitFor(() => host.Messages.Exists(m => m.Contains("(CODE W004)")), 30, "W004");
            host.Ui(() =>
            {
                // Making the menu visible directly stands in for ticking the Setup page's enable
                // box.
                host.Form.advancedFunctionsToolStripMenuItem.Visible = true;
                page(host.Form).PerformClick();
            });
        }

        private static HandsetStandIn Handset() =>
            new HandsetStandIn("--type", "300", "--ipei", "0123456789",
                "--firmware", FirmwareFile.Write(Path.GetTempPath(), "advanced300.bin", "01020304", "80"));

        /// <summary>Picks a sector (its index in the address map's list) and types the offset.</summary>
        private static void Select(UiHost host, int sector, string offset)
        {
            Control map = host.Form.MemoryAdressMapControl1;
            host.Find<ListBox>(map, "lbDataSectors").SelectedIndex = sector;
            host.Find<TextBox>(map, "txtbxOffset").Text = offset;
        }

        /// <summary>Types into the data box and moves to the write button, which validates the box.</summary>
        private static void Type(WriteFlashMemoryControl page, string text)
        {
            // The text is set while the box holds focus, so the focus move on the next line runs
            // the box's validation on that text.
            page.ParentForm.ActiveControl = (Control)UiHost.Field(page, "rtbDataToWrite");
            page.ParentForm.ActiveControl.Text = text;
            page.ParentForm.ActiveControl = (Control)UiHost.Field(page, "btnWriteToMem");
        }

        private static string Hex(byte[] bytes) => string.Join(" ", bytes.Select(b => b.ToString("X2")));

        [Fact]
        public void MemoryDumpToScreenShowsTheHandsetsBytesSixteenToARow()
        {
            using (var handset = Handset())
            using (var host = new UiHost())
            {
                Open(handset, host, f => f.memoryDumpToScreenToolStripMenuItem);
                Control page = host.Form.MemDumpScreenControl1;
                // A pick near the end of the data sector first: the next sector still dumps 256 bytes.
                host.Ui(() => Select(host, 1, "1FF0"));
                host.Ui(() => Select(host, 3, "200"));
                host.Ui(() => host.Find<Button>(page, "btnDump").PerformClick());
                RichTextBox dump = host.Find<RichTextBox>(page, "rtbMemDump");
                host.WaitFor(() => dump.Visible, 30, "the dump");
                // Skip(1) drops the first line of the dump text, which is not a byte row; 16 rows
                // of 16 bytes make up the 256-byte dump.
                string[] rows = host.Ui(() => dump.Text).Split('\n').Skip(1).ToArray();
                Assert.Equal(16, rows.Length);
                Assert.Equal("0x88200 : " + Hex(handset.Flash(0x88200, 16)) + " ", rows[0]);
                Assert.Equal("0x882F0 : " + Hex(handset.Flash(0x882F0, 16)) + " ", rows[15]);
            }
        }

        [Fact]
        public void MemoryDumpToFileWritesTheRangeInChunksIntoThePickedFile()
        {
            using (var handset = Handset())
            using (var host = new UiHost())
            {
                Open(handset, host, f => f.memoryDumpToFileToolStripMenuItem);
                Control page = host.Form.MemDumpFileControl1;
                string file = Path.Combine(host.Folder, "dump.bin");
                host.Ui(() =>
                {
                    Select(host, 3, "100");
                    // The size is decimal here: 600 bytes from 0x88100 split into reads of 256,
                    // 256 and 88, as the assertion below expects.
                    host.Find<TextBox>(host.Form.MemoryAdressMapControl1, "txtbxSize").Text = "600";
                });
                // The click is posted rather than run through host.Ui, so this thread stays free
                // to answer the save dialog the click opens.
                host.Form.BeginInvoke((Action)(() => host.Find<Button>(page, "btnDump").PerformClick()));
                host.AnswerFileDialog((FileDialog)UiHost.Field(page, "saveFileDialog1"), file);
                // The window is busy while the chunks arrive, so all three wait for it together.
                host.Ui(() => System.Threading.Thread.Sleep(3000));
                host.WaitFor(() => host.Find<Label>(page, "lblStatus").Text == "Completed memory dump to file.", 60, "the dump");
                // Each chunk is read exactly once, with no repeats or extra reads.
                Assert.Equal(new[] { 1, 1, 1 }, new[] { "0x088100 256", "0x088200 256", "0x088300 88" }.Select(c => handset.Count("READ_FLASH " + c)));
                Assert.Equal(600, host.Ui(() => host.Find<ProgressBar>(page, "progressBar2").Value));
                Assert.Equal(handset.Flash(0x88100, 600), File.ReadAllBytes(file));
            }
        }

        [Fact]
        public void WriteFlashMemoryWritesTheTypedBytesIntoTheDataSector()
        {
            using (var handset = Handset())
            using (var host = new UiHost())
            {
                Open(handset, host, f => f.writeFlashMemoryToolStripMenuItem);
                WriteFlashMemoryControl page = host.Form.WriteFlashMemoryControl1;
                host.Ui(() =>
                {
                    Select(host, 0, "10");
                    // The lowercase "3e" is accepted and written as 0x3E.
                    Type(page, "AB F1 3e");
                    host.Find<Button>(page, "btnWriteToMem").PerformClick();
                });
                host.WaitFor(() => File.ReadAllText(Path.Combine(host.Folder, "History.LOG")).Contains("Data written to DATA SECTOR in flash."), 60, "the write");
                // Reading one byte before and after the three written ones shows that the bytes
                // around them stay erased (0xFF).
                Assert.Equal(new byte[] { 0xFF, 0xAB, 0xF1, 0x3E, 0xFF }, handset.Flash(0x8400F, 5));
            }
        }

        [Fact]
        public void AddressMapKeepsOffsetAndSizeInsideTheSelectedSector()
        {
            using (var handset = Handset())
            using (var host = new UiHost())
            {
                Open(handset, host, f => f.memoryDumpToFileToolStripMenuItem);
                Control map = host.Form.MemoryAdressMapControl1;
                TextBox size = host.Find<TextBox>(map, "txtbxSize");
                host.Ui(() => Select(host, 1, "1FFF"));
                // Offset 0x1FFF is the last byte of the 8 KB sector, so the computed start is
                // 0x85FFF.
                Assert.Equal(0x85FFFu, host.Form.MemoryAdressMapControl1.uiDataStartAddress_calc);
                host.Ui(() => Select(host, 1, "2000"));
                // Offset 0x2000 equals the sector size of 8192, so it falls just outside the
                // sector.
                host.WaitFor(() => host.Messages.Exists(m => m == "(CODE W009) Select an offset less than the current sector size (8192)."), 10, "offset W009");
                host.Ui(() => host.Find<TextBox>(map, "txtbxOffset").Text = "G");
                host.WaitFor(() => host.Messages.Exists(m => m.StartsWith("(CODE W009) Only positive numbers with hexadecimal")), 10, "hex W009");
                host.Ui(() => { Select(host, 1, "100"); size.Text = "9000"; });
                // Size 9000 is cut to 8192 − 0x100 = 7936, which makes the range end on the
                // sector's last byte, 0x85FFF.
                Assert.Equal("7936", host.Ui(() => size.Text));
                Assert.Equal(0x85FFFu, host.Form.MemoryAdressMapControl1.uiDataEndAddress_calc);
                host.Ui(() => { Select(host, 3, "100"); size.Text = "40000"; });
                // The 32 KB sector gives 32768 − 256 = 32512.
                Assert.Equal("32512", host.Ui(() => size.Text));
                host.Ui(() => size.Text = "-5");
                host.WaitFor(() => host.Messages.Exists(m => m == "(CODE W009) Only positive sizes allowed."), 10, "size W009");
            }
        }

        [Fact]
        public void HexEntryMarksBadBytesRedRefusesAnEmptyBoxAndCountsBytesNotSpaces()
        {
            using (var handset = Handset())
            using (var host = new UiHost())
            {
                Open(handset, host, f => f.writeFlashMemoryToolStripMenuItem);
                WriteFlashMemoryControl page = host.Form.WriteFlashMemoryControl1;
                RichTextBox box = host.Find<RichTextBox>(page, "rtbDataToWrite");
                host.Ui(() => { Select(host, 0, "0"); Type(page, "AB ZZ 3E"); });
                host.WaitFor(() => host.Messages.Exists(m => m == "(CODE W009) Please correct ALL occurences of the errors in red first."), 10, "W009");
                // "ZZ" occupies characters 3 and 4 of "AB ZZ 3E", so that selection covers the bad
                // byte.
                host.Ui(() => { box.Select(3, 2); Assert.Equal(Color.Red, box.SelectionBackColor); });
                // Focus stays in the box, and the write button writes nothing while errors stand.
                Assert.Same(box, host.Ui(() => page.ParentForm.ActiveControl));
                host.Ui(() => host.Find<Button>(page, "btnWriteToMem").PerformClick());
                System.Threading.Thread.Sleep(2000);
                Assert.Equal(0, handset.Count("ERASE") + handset.Count("WRITE"));
                // A box holding only spaces is refused with its own message rather than through
                // the red-mark check.
                host.Ui(() => { box.Text = "  "; host.Find<Button>(page, "btnWriteToMem").PerformClick(); });
                host.WaitFor(() => host.Messages.Contains("You are not allowed to write whitespace to FLASH."), 10, "refusal");
                host.Ui(() => Type(page, "12  34 "));
                // "12  34 " counts as 2 bytes, both in the address map's size and in the page's
                // own count, whatever spaces surround them.
                Assert.Equal(2u, host.Form.MemoryAdressMapControl1.uiDataSize);
                Assert.Equal(2, (int)UiHost.Field(page, "iDataToWriteSize"));
            }
        }
    }
}
