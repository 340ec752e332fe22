using System.IO;
using System.Windows.Forms;
using Xunit;

namespace MR300_SWDL.Tests
{
    [Collection("UI")]
    public class ReadTests
    {
        /// <summary>
        /// The box belongs to the form's thread, so its text is read through host.Ui.
        /// </summary>
        internal static string PhoneData(UiHost host) =>
            host.Ui(() => host.Find<RichTextBox>(host.Form.DisplayPhoneDataControl1, "richTextBox1").Text);

        /// <summary>
        /// Connected means the label text matches and the data panel is visible; the label alone
        /// could let a test read the box before it is filled. The wait lasts up to 60 seconds.
        /// </summary>
        internal static void WaitConnected(UiHost host, string status) =>
            host.WaitFor(() => host.Find<Label>(host.Form, "lblHandsetConnectedStatus").Text == status
                               && host.Form.DisplayPhoneDataControl1.Visible, 60, status);

        [Fact]
        public void StartFindsToolHandshakesAndShows300Handset()
        {
            // Target 80 marks the file for a 300, so the window should use it with this handset.
            string firmware = FirmwareFile.Write(Path.GetTempPath(), "read300.bin", "01020304", "80");
            using (var handset = new HandsetStandIn("--type", "300", "--ipei", "0123456789", "--park", "1=0012345678:21", "--firmware", firmware))
            using (var host = new UiHost())
            {
                WaitConnected(host, "300 DECT Connected.");
                string data = PhoneData(host);
                Assert.Contains("(Product Type)         300 DECT Handset", data);
                Assert.Contains("(Product Target)        300 DECT Handset", data);
                // FirmwareFile.Make writes these two words at offsets 8 and 4 of the file, so they
                // show the firmware header reached the phone data.
                Assert.Contains("55667788", data);
                Assert.Contains("11223344", data);
                // History.LOG is checked only after W004, so the window has had time to write its
                // entry.
                host.WaitFor(() => host.Messages.Exists(m => m.Contains("(CODE W004)")), 30, "W004");
                Assert.Contains("4886718345", File.ReadAllText(Path.Combine(host.Folder, "History.LOG")));
            }
        }

        [Fact]
        public void PortSearchTakesTheToolAgainWhenItFindsThePortStillOpen()
        {
            using (var handset = new HandsetStandIn("--type", "300", "--ipei", "0123456789"))
            using (var host = new UiHost())
            {
                WaitConnected(host, "300 DECT Connected.");
                // The first READ_EEPROM 305 must be seen before stopping, so the second can only
                // come from the restarted search.
                handset.WaitForLine("READ_EEPROM 305 ", 30);
                // A removal leaves the port open (StopManager(false)); a link reset restarts the search.
                host.Form.CommunicationsManager.StopManager(false);
                ((System.Timers.Timer)UiHost.Field(host.Form, "PortSelectionTimer")).Start();
                // Two reads in all: one from the start, one after the timer restarts the search
                // with the port still open.
                host.WaitFor(() => handset.Count("READ_EEPROM 305 ") == 2, 30, "the handset read again");
            }
        }

        [Fact]
        public void HandshakeByteBehindAnAcknowledgementInTheSameReadIsTaken()
        {
            using (var host = new UiHost())
            {
                var port = new System.IO.Ports.SerialPort();
                var link = new SerialLinkManager(ref port);
                // The call's arguments: a buffer holding 0x06 then 0xC0, and the integers 0 and 2,
                // so both bytes arrive in a single call.
                object[] read = { new byte[] { 0x06, 0xC0 }, 0, 2 };
                typeof(SerialLinkManager).GetMethod("Buffer_NewMessage", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(link, read);
                // 0xC0 switches the link to 57600 baud before it is echoed (the port here is closed).
                Assert.Equal(57600, port.BaudRate);
            }
        }

        [Fact]
        public void StartShows400HandsetAndReadPhoneDataReadsItAgain()
        {
            using (var handset = new HandsetStandIn("--type", "400", "--ipei", "0000000042"))
            using (var host = new UiHost())
            {
                WaitConnected(host, "400 DECT Connected.");
                Assert.Contains("400 DECT Handset", PhoneData(host));
                // Erased code flash: the version table is not read; erased PARK records read as empty.
                Assert.Equal(0, handset.Lines.FindAll(l => l.StartsWith("READ_FLASH") && l.EndsWith(" 29")).Count);
                Assert.Equal(0x1FFFFFFFFUL, ((sReadHandsetDataParams)UiHost.Field(host.Form.CommunicationsManager, "CurrentHandsetParameters")).PARK1);
                handset.WaitForLine("READ_EEPROM 305 ", 30);
                // Exactly one message box means only W004 was raised for this handset.
                host.WaitFor(() => host.Messages.Count == 1, 30, "W004");
                // The pause lets any reads still in progress finish, so the count taken next is a
                // stable baseline.
                System.Threading.Thread.Sleep(1000);
                int reads = handset.Count("READ_EEPROM 65 ");
                host.Ui(() => host.Form.readPhoneDataToolStripMenuItem.PerformClick());
                // A menu read must repeat the whole sequence: READ_EEPROM 305 appears again and
                // READ_EEPROM 65 rises above the baseline.
                host.WaitFor(() => handset.Count("READ_EEPROM 305 ") >= 2, 30, "a second read");
                Assert.True(handset.Count("READ_EEPROM 65 ") > reads);
                Assert.Contains("400 DECT Handset", PhoneData(host));
            }
        }
    }
}
