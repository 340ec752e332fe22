/*
 * Drives Form1 through software, logo, PARK and custom upgrades against a separate handset process
 * and then checks what that handset received. Each test writes a Setup.CONFIG into the host's
 * working folder before Form1 starts, waits until the handset is connected and has been read,
 * clicks a menu item on the UI thread, and waits for a status text or message box. The results are
 * checked through the handset's flash and EEPROM contents and through the ordered list of command
 * lines it logged. The multiple-unit tests simulate a handset swap with NextHandset, and the last
 * test calls the firmware comparison directly.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace MR300_SWDL.Tests
{
    [Collection("UI")]
    public class UpgradeTests
    {
        /// <summary>Setup.CONFIG naming a firmware folder and the two logos, as Setup saves it.</summary>
        static Action<string> Setup(string firmwareFolder, string logo300 = "x", string logo400 = "x") => folder =>
            File.WriteAllLines(Path.Combine(folder, "Setup.CONFIG"), new[] {
                "<<@@ MR3_BP = " + firmwareFolder + " @@>>", "<<@@ MR3_L = " + logo300 + " @@>>",
                "<<@@ MR4_BP = " + firmwareFolder + " @@>>", "<<@@ MR4_L = " + logo400 + " @@>>" });

        /// <summary>
        /// Each call makes a new GUID-named folder under the temp path, so firmware and logo files
        /// never share a folder with each other or with the host's working folder.
        /// </summary>
        static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "mr300up_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>A folder holding one firmware file of that version and target.</summary>
        static string Firmware(string version, string target)
        {
            // Setup names a folder rather than a file, so the folder holds only this one firmware
            // file to be picked up.
            string folder = NewFolder();
            FirmwareFile.Write(folder, "fw.bin", version, target);
            return folder;
        }

        /// <summary>A 48 x 76 black and white BMP (300 logo) and a 98 x 50 24-bit colour BMP (400 logo).</summary>
        static string Logo300() => SetupTests.Bmp(NewFolder(), "logo300.bmp", 48, 76, 1);
        static string Logo400() => SetupTests.Bmp(NewFolder(), "logo400.bmp", 98, 50, 24);

        /// <summary>
        /// Waits for the connected label, then for the handset to log the READ_EEPROM 305 request,
        /// then one more second, so menu clicks come only after the form's post-connect read has
        /// gone out.
        /// </summary>
        static void Ready(UiHost host, HandsetStandIn handset, string status)
        {
            ReadTests.WaitConnected(host, status);
            handset.WaitForLine("READ_EEPROM 305 ", 30);
            System.Threading.Thread.Sleep(1000);
        }

        /// <summary>
        /// Menu items belong to the UI thread, so the click is marshalled there, and Ui returns
        /// once the click handler itself returns.
        /// </summary>
        static void Click(UiHost host, ToolStripMenuItem item) => host.Ui(() => item.PerformClick());

        static string Status(UiHost host, Control page) => host.Ui(() => host.Find<RichTextBox>(page, "rtbStatus").Text);

        /// <summary>
        /// The 180-second limit covers a full firmware erase, write and checksum; a timeout reports
        /// the missing text along with every box text seen.
        /// </summary>
        static void WaitStatus(UiHost host, Control page, string text) =>
            host.WaitFor(() => host.Find<RichTextBox>(page, "rtbStatus").Text.Contains(text), 180, text);

        /// <summary>PARK setup page, slot 1: replace the PARK read from the handset with park (11 octal digits) and PLI.</summary>
        static void SetPark1(UiHost host, string park, string pli) => host.Ui(() =>
        {
            // Slot 1 of the PARK setup page is filled in and its button handler is called directly
            // with a null sender, as the button would do it.
            var page = host.Form.ParameterSetupControl1.ParameterPARKSetupControl1;
            host.Find<TextBox>(page, "tbReplacePARK1").Text = park;
            host.Find<TextBox>(page, "tbPLIPARK1").Text = pli;
            page.button1_Click(null, EventArgs.Empty);
        });

        /// <summary>The next handset on the tool: the link manager's removal step (StopManager(false)), then
        /// the DSR change through SerialPort's own PinChanged, which Mono never raises by itself.</summary>
        static void NextHandset(UiHost host, HandsetStandIn handset)
        {
            // The READ_EEPROM 305 count is taken before the swap, so the wait below only succeeds
            // on a read made for the new handset.
            int reads = handset.Count("READ_EEPROM 305 ");
            // StopManager(false) runs only the link manager's removal step; the pin change raised
            // next is what makes it look for a handset again.
            host.Form.CommunicationsManager.StopManager(false);
            var port = (SerialPort)UiHost.Field(host.Form.CommunicationsManager, "ASerialPort");
            // SerialPinChangedEventArgs has no public constructor, so a DsrChanged instance is
            // built through its non-public one.
            object dsrChanged = typeof(SerialPinChangedEventArgs).GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance, null,
                new[] { typeof(SerialPinChange) }, null).Invoke(new object[] { SerialPinChange.DsrChanged });
            typeof(SerialPort).GetMethod("OnDataReceived", BindingFlags.NonPublic | BindingFlags.Instance, null,
                new[] { typeof(SerialPinChangedEventArgs) }, null).Invoke(port, new[] { dsrChanged });
            host.WaitFor(() => handset.Count("READ_EEPROM 305 ") > reads, 60, "the next handset read");
        }

        [Fact]
        public void SoftwareOnePhoneWritesFirmwareAndShowsNewVersion()
        {
            // The handset starts with firmware 01020304, one step below the 01020305 in the
            // configured folder, so the comparison asks for an upgrade without a question box.
            string old = FirmwareFile.Write(NewFolder(), "old.bin", "01020304", "80");
            using (var handset = new HandsetStandIn("--type", "300", "--firmware", old))
            using (var host = new UiHost(Setup(Firmware("01020305", "80"))))
            {
                Ready(host, handset, "300 DECT Connected.");
                Click(host, host.Form.onePhoneToolStripMenuItem);
                WaitStatus(host, host.Form.SoftwareUpgradeControl1, "Handset software upgrade complete.");
                // The first 4096 bytes of flash from 0x88000 must equal the configured file byte
                // for byte.
                Assert.Equal(FirmwareFile.Make("01020305", "80"), handset.Flash(0x88000, 4096));
                // History.LOG records the new version in its dotted form.
                Assert.Contains("01.02.03.05", File.ReadAllText(Path.Combine(host.Folder, "History.LOG")));
                // Phone data is read again after the upgrade, so the new version has to show up
                // there within 30 seconds.
                host.WaitFor(() => ReadTests.PhoneData(host).Contains("(Platform Version)      3 (5)"), 30, "new version shown");
            }
        }

        [Fact]
        public void Logo300WritesBothDataSectors()
        {
            using (var handset = new HandsetStandIn("--type", "300"))
            using (var host = new UiHost(Setup("x", Logo300())))
            {
                Ready(host, handset, "300 DECT Connected.");
                Click(host, host.Form.oneUnitToolStripMenuItem);
                WaitStatus(host, host.Form.LogoUpgradeControl1, "Handset logo upgrade complete.");
                byte[] logo = host.Form.CommunicationsManager.baMR300LogoBuffer;
                // The buffer must hold something other than 0 and 0xFF, or it could match blank or
                // erased flash by chance.
                Assert.Contains(logo, b => b != 0 && b != 0xFF);
                // The same buffer must sit at offset 497 of both 0x84000 and 0x86000, 457 bytes
                // each; the next two assertions check the second copy and two A5 bytes at the
                // start of the first sector.
                Assert.Equal(logo, handset.Flash(0x84000 + 497, 457));
                Assert.Equal(logo, handset.Flash(0x86000 + 497, 457));
                Assert.Equal(new byte[] { 0xA5, 0xA5 }, handset.Flash(0x84000, 2));
            }
        }

        [Fact]
        public void Logo400WritesLogoIntoItsCodeSector()
        {
            using (var handset = new HandsetStandIn("--type", "400"))
            using (var host = new UiHost(Setup("x", "x", Logo400())))
            {
                Ready(host, handset, "400 DECT Connected.");
                Click(host, host.Form.oneUnitToolStripMenuItem);
                WaitStatus(host, host.Form.LogoUpgradeControl1, "Handset logo upgrade complete.");
                byte[] logo = host.Form.CommunicationsManager.baMR400LogoBuffer;
                Assert.Contains(logo, b => b != 0 && b != 0xFF);
                // The 400 logo is checked as 7350 bytes at offset 63956 of 0xD0000, inside a code
                // sector.
                Assert.Equal(logo, handset.Flash(0xD0000 + 63956, 7350));
                // The whole 0x2000-byte sector at 0x86000 must still read 0xFF, which shows the
                // 400 path never touches the area the 300 logo uses.
                Assert.All(handset.Flash(0x86000, 0x2000), b => Assert.Equal(0xFF, b));
            }
        }

        [Fact]
        public void PariOneUnitReplacesParkRecordAndShowsIt()
        {
            using (var handset = new HandsetStandIn("--type", "300", "--park", "2=0012345678:21"))
            using (var host = new UiHost(Setup("x")))
            {
                Ready(host, handset, "300 DECT Connected.");
                // The find box takes the PARK in octal: 0x12345678 becomes "2215053170".
                host.Ui(() => host.Find<TextBox>(host.Form.ParameterSetupControl1.ParameterPARKSetupControl1, "tbFindPARK1").Text
                    = Convert.ToString(0x12345678L, 8));
                SetPark1(host, "12345670123", "17");
                Click(host, host.Form.oneUnitPariToolStripMenuItem);
                WaitStatus(host, host.Form.PARK_PARI_UpgradeControl1, "Handset PARK upgrade complete.");
                // Worked example: octal 12345670123 is 0x53977053, so the expected bytes are 00 53
                // 97 70 53, high byte first, followed by 15 for the PLI entered as "17".
                ulong park = Convert.ToUInt64("12345670123", 8);
                Assert.Equal(new byte[] { (byte)(park >> 32), (byte)(park >> 24), (byte)(park >> 16), (byte)(park >> 8), (byte)park, 15 },
                             handset.Eeprom(149, 6));
                // The phone data is read again so that the new PARK shows up in octal as the user
                // sees it.
                Click(host, host.Form.readPhoneDataToolStripMenuItem);
                host.WaitFor(() => ReadTests.PhoneData(host).Contains("12345670123"), 60, "new PARK shown");
            }
        }

        [Fact]
        public void PariWithASilentHandsetGivesUpAndHearsThePinsAgain()
        {
            using (var handset = new HandsetStandIn("--type", "300", "--park", "1=0012345678:21"))
            using (var host = new UiHost(Setup("x")))
            {
                Ready(host, handset, "300 DECT Connected.");
                SetPark1(host, "12345670123", "17");
                // The handset process is paused before the click, so every PARK request goes
                // unanswered until the form's retries run out and it falls back to Disconnected.
                handset.Signal("STOP");
                Click(host, host.Form.oneUnitPariToolStripMenuItem);
                host.WaitFor(() => host.Find<Label>(host.Form, "lblHandsetConnectedStatus").Text == "Disconnected.", 30, "the retries to run out");
                // The pending flag is read while the handset is still paused, so nothing it
                // answers after resuming can clear it first.
                bool pending = host.Form.CommunicationsManager.Is_EEPROM_OperationPending();
                // The handset is resumed before the assertion, so a failure does not leave the
                // process paused when it is disposed.
                handset.Signal("CONT");
                Assert.False(pending);
            }
        }

        [Fact]
        public void CustomOneUnitRunsSoftwareLogoThenPark()
        {
            string old = FirmwareFile.Write(NewFolder(), "old.bin", "01020304", "80");
            using (var handset = new HandsetStandIn("--type", "300", "--firmware", old, "--park", "1=0012345678:21"))
            using (var host = new UiHost(Setup(Firmware("01020305", "80"), Logo300())))
            {
                Ready(host, handset, "300 DECT Connected.");
                SetPark1(host, "12345670123", "17");
                Click(host, host.Form.oneUnitCustomToolStripMenuItem);
                host.Ui(() =>
                {
                    // With all three boxes checked, Start runs every step on the same connected
                    // handset.
                    foreach (string box in new[] { "cbSoftware", "cbLogo", "cbPARK" })
                        host.Find<CheckBox>(host.Form.CustomSelectionSetupControl1, box).Checked = true;
                    host.Find<Button>(host.Form.CustomSelectionSetupControl1, "btnStart").PerformClick();
                });
                WaitStatus(host, host.Form.PARK_PARI_UpgradeControl1, "Handset PARK upgrade complete.");
                Assert.Equal(FirmwareFile.Make("01020305", "80"), handset.Flash(0x88000, 4096));
                Assert.Equal(host.Form.CommunicationsManager.baMR300LogoBuffer, handset.Flash(0x84000 + 497, 457));
                // The sixth byte of the slot-1 record at EEPROM 97 must be 15 once the PARK step
                // has run.
                Assert.Equal(15, handset.Eeprom(97, 6)[5]);
                string[] lines = handset.Lines.ToArray();
                // The handset's logged lines give the order: the software erase, then the logo
                // write to 0x086000, then the PARK EEPROM write.
                int software = Array.FindIndex(lines, l => l.StartsWith("ERASE 0x088000"));
                int logo = Array.FindIndex(lines, l => l.StartsWith("WRITE_FLASH 0x086000"));
                int parkWrite = Array.FindIndex(lines, l => l.StartsWith("WRITE_EEPROM 97 "));
                Assert.True(software >= 0 && software < logo && logo < parkWrite, string.Join(" | ", lines));
            }
        }

        [Fact]
        public void RefusalsWhenNothingIsSetUp()
        {
            using (var handset = new HandsetStandIn("--type", "300"))
            using (var host = new UiHost())
            {
                Ready(host, handset, "300 DECT Connected.");
                Click(host, host.Form.onePhoneToolStripMenuItem);
                Click(host, host.Form.oneUnitToolStripMenuItem);
                Click(host, host.Form.oneUnitPariToolStripMenuItem);
                // The E003 PARK refusal comes from the last of the three clicks, so its arrival
                // means all three refusals have been shown.
                host.WaitFor(() => host.Messages.Exists(m => m.StartsWith("(CODE E003)")), 30, "three refusals");
                // W004 boxes are filtered out so that the refusals keep their click order:
                // software E004, then the logo text, then PARK E003.
                var refusals = host.Messages.FindAll(m => !m.StartsWith("(CODE W004)"));
                Assert.StartsWith("(CODE E004)", refusals[0]);
                Assert.Equal("No logo file is set for the connected handset.", refusals[1]);
                Assert.StartsWith("(CODE E003)", refusals[2]);
                // None of the refusals may send a single ERASE or WRITE command to the handset.
                Assert.Equal(0, handset.Count("ERASE") + handset.Count("WRITE"));
            }
        }

        [Fact]
        public void SameVersionIsReloadedOnlyWhenConfirmed()
        {
            string same = FirmwareFile.Write(NewFolder(), "same.bin", "01020305", "80");
            using (var handset = new HandsetStandIn("--type", "300", "--firmware", same))
            using (var host = new UiHost(Setup(Firmware("01020305", "80"))))
            {
                Ready(host, handset, "300 DECT Connected.");
                // Same-version question: answering No must leave the flash alone, and the 2-second
                // pause gives a wrongly started erase time to show up before the count.
                host.Answer = DialogResult.No;
                Click(host, host.Form.onePhoneToolStripMenuItem);
                host.WaitFor(() => host.Messages.Count == 1, 10, "same-version question");
                Assert.StartsWith("Handset already loaded with selected firmware version.", host.Messages[0]);
                System.Threading.Thread.Sleep(2000);
                Assert.Equal(0, handset.Count("ERASE"));
                // Answering Yes reloads the same version, and exactly one erase of 0x088000 proves
                // the earlier No started none.
                host.Answer = DialogResult.Yes;
                Click(host, host.Form.onePhoneToolStripMenuItem);
                WaitStatus(host, host.Form.SoftwareUpgradeControl1, "Handset software upgrade complete.");
                Assert.Equal(1, handset.Count("ERASE 0x088000"));
            }
        }

        [Fact]
        public void SoftwareMultiplePhonesResumesOnEachNextHandsetUntilEnded()
        {
            string old = FirmwareFile.Write(NewFolder(), "old.bin", "01020304", "80");
            using (var handset = new HandsetStandIn("--type", "300", "--firmware", old))
            using (var host = new UiHost(Setup(Firmware("01020305", "80"))))
            {
                Ready(host, handset, "300 DECT Connected.");
                Click(host, host.Form.multiplePhonesToolStripMenuItem);
                WaitStatus(host, host.Form.SoftwareUpgradeControl1, "Handset 1 software upgrade complete.");
                NextHandset(host, handset);
                WaitStatus(host, host.Form.SoftwareUpgradeControl1, "Handset 2 software upgrade complete.");
                // Two erases of 0x088000 show that one upgrade ran for each handset, and the flash
                // holds the new image afterwards.
                Assert.Equal(2, handset.Count("ERASE 0x088000"));
                Assert.Equal(FirmwareFile.Make("01020305", "80"), handset.Flash(0x88000, 4096));

                // Ending multiple upgrades shows W008, which the host answers and records as the
                // latest message.
                host.Ui(() => host.Find<Button>(host.Form.SoftwareUpgradeControl1, "btnDisableMultipleUpgrades").PerformClick());
                Assert.StartsWith("(CODE W008)", host.Messages[host.Messages.Count - 1]);
                NextHandset(host, handset);
                // After the next swap, the pause lets any wrongly resumed upgrade begin, and the
                // erase count must stay at two.
                System.Threading.Thread.Sleep(2000);
                Assert.Equal(2, handset.Count("ERASE 0x088000"));
            }
        }

        [Fact]
        public void SoftwareReportsQueuedBeforeTheWindowRunsCountOneHandset()
        {
            using (var host = new UiHost())
            {
                SoftwareUpgradeControl page = host.Form.SoftwareUpgradeControl1;
                // Everything runs on the UI thread, which then blocks in Join while the other
                // thread reports steps 50, 99 and 100, so the window cannot act on any report
                // until Join returns.
                host.Ui(() =>
                {
                    page.SetUpgradeState(ePhoneMultiplicity.E_MULTIPLE_HANDSETS);
                    host.Form.DisplayUserControl(page);
                    // The link manager's thread reports three steps while the window is busy.
                    var link = new System.Threading.Thread(() =>
                    {
                        foreach (int step in new[] { 50, 99, 100 })
                            page.UpdateSoftwareDownloadStatus(100, step, "To be configured...");
                    });
                    link.Start();
                    link.Join();
                });
                // Those three queued reports must add up to one handset, so the status begins with
                // "Handset 1" and not with a higher number.
                Assert.StartsWith("Handset 1 software upgrade complete.", Status(host, page));
            }
        }

        [Fact]
        public void LogoMultipleUnitsResumesOnNextHandset()
        {
            using (var handset = new HandsetStandIn("--type", "300"))
            using (var host = new UiHost(Setup("x", Logo300())))
            {
                Ready(host, handset, "300 DECT Connected.");
                Click(host, host.Form.multipleUnitsToolStripMenuItem);
                WaitStatus(host, host.Form.LogoUpgradeControl1, "Handset 1 logo upgrade complete.");
                NextHandset(host, handset);
                WaitStatus(host, host.Form.LogoUpgradeControl1, "Handset 2 logo upgrade complete.");
                // One erase of 0x086000 for each handset shows the logo was written again after
                // the swap.
                Assert.Equal(2, handset.Count("ERASE 0x086000"));
                Assert.Equal(host.Form.CommunicationsManager.baMR300LogoBuffer, handset.Flash(0x86000 + 497, 457));
            }
        }

        [Fact]
        public void PariMultipleUnitsResumesOnNextHandset()
        {
            using (var handset = new HandsetStandIn("--type", "300", "--park", "1=0012345678:21"))
            using (var host = new UiHost(Setup("x")))
            {
                Ready(host, handset, "300 DECT Connected.");
                // The EEPROM file is saved after the first read and put back before the swap, so
                // the second handset again holds the original PARK record that the upgrade
                // searches for.
                byte[] fresh = File.ReadAllBytes(handset.EepromFile);
                SetPark1(host, "12345670123", "17");
                Click(host, host.Form.multipleUnitsPariToolStripMenuItem);
                WaitStatus(host, host.Form.PARK_PARI_UpgradeControl1, "Handset 1 PARK upgrade complete.");
                File.WriteAllBytes(handset.EepromFile, fresh);
                NextHandset(host, handset);
                WaitStatus(host, host.Form.PARK_PARI_UpgradeControl1, "Handset 2 PARK upgrade complete.");
                // The slot-1 record is written once for each handset, and the last write again
                // sets byte 5 to 15.
                Assert.Equal(2, handset.Count("WRITE_EEPROM 97 "));
                Assert.Equal(15, handset.Eeprom(97, 6)[5]);
            }
        }

        [Fact]
        public void CustomMultipleUnitsResumesTheCombinedUpgradeOnNextHandset()
        {
            string old = FirmwareFile.Write(NewFolder(), "old.bin", "01020304", "80");
            using (var handset = new HandsetStandIn("--type", "300", "--firmware", old))
            using (var host = new UiHost(Setup(Firmware("01020305", "80"), Logo300())))
            {
                Ready(host, handset, "300 DECT Connected.");
                Click(host, host.Form.multipleUnitsCustomToolStripMenuItem);
                host.Ui(() =>
                {
                    host.Find<CheckBox>(host.Form.CustomSelectionSetupControl1, "cbSoftware").Checked = true;
                    host.Find<CheckBox>(host.Form.CustomSelectionSetupControl1, "cbLogo").Checked = true;
                    host.Find<Button>(host.Form.CustomSelectionSetupControl1, "btnStart").PerformClick();
                });
                // Only software and logo are selected; the swap waits until the first logo's erase
                // and its CHECKSUM line have appeared, plus 2 seconds, so the first unit is
                // finished.
                host.WaitFor(() => handset.Count("ERASE 0x086000") == 1, 120, "the first logo");
                handset.WaitForLine("CHECKSUM 0x086000", 60);
                System.Threading.Thread.Sleep(2000);
                NextHandset(host, handset);
                host.WaitFor(() => handset.Count("ERASE 0x086000") == 2, 120, "the second logo");
                string[] lines = handset.Lines.ToArray();
                // The last software erase has to fall between the first and the last logo erase,
                // so the second handset gets its software before its logo.
                int second = Array.FindLastIndex(lines, l => l.StartsWith("ERASE 0x088000"));
                Assert.True(second > Array.FindIndex(lines, l => l.StartsWith("ERASE 0x086000")), string.Join(" | ", lines));
                Assert.True(second < Array.FindLastIndex(lines, l => l.StartsWith("ERASE 0x086000")), string.Join(" | ", lines));
            }
        }

        [Fact]
        public void AbortStopsTheDownloadAndGivesTheMenusBack()
        {
            string old = FirmwareFile.Write(NewFolder(), "old.bin", "01020304", "80");
            string folder = NewFolder();
            // The 65536-byte image takes long enough to download that the abort lands in the
            // middle of the writes.
            File.WriteAllBytes(Path.Combine(folder, "fw.bin"), FirmwareFile.Make("01020305", "80", 65536));
            using (var handset = new HandsetStandIn("--type", "300", "--firmware", old))
            using (var host = new UiHost(Setup(folder)))
            {
                Ready(host, handset, "300 DECT Connected.");
                Click(host, host.Form.onePhoneToolStripMenuItem);
                // A write at 0x08A000 shows the download is under way before Abort is pressed.
                handset.WaitForLine("WRITE_FLASH 0x08A000", 60);
                host.Ui(() => host.Find<Button>(host.Form.SoftwareUpgradeControl1, "btnAbort").PerformClick());
                host.WaitFor(() => host.Messages.Contains("(CODE W001) Aborted"), 10, "W001");
                // The write count taken at the W001 box allows for at most one write already in
                // flight; no CHECKSUM may follow an abort.
                int writes = handset.Count("WRITE_FLASH");
                ReadTests.WaitConnected(host, "300 DECT Connected.");
                // After reconnecting, the menu strip must be enabled again, so the user can start
                // another operation.
                host.WaitFor(() => ((Control)UiHost.Field(host.Form, "menuStrip1")).Enabled, 30, "the menus back");
                Assert.True(handset.Count("WRITE_FLASH") <= writes + 1);
                Assert.Equal(0, handset.Count("CHECKSUM"));
                Assert.Equal("Current handset software upgrade aborted by user.", host.Ui(() => host.Find<Label>(host.Form.SoftwareUpgradeControl1, "lblStatus").Text));
            }
        }

        [Fact]
        public void FailedVerifyIsReportedAndNotCompleted()
        {
            string old = FirmwareFile.Write(NewFolder(), "old.bin", "01020304", "80");
            // The handset is started with the --worn 88300 option, and its code flash must then
            // fail verification with a W001 box.
            using (var handset = new HandsetStandIn("--type", "300", "--firmware", old, "--worn", "88300"))
            using (var host = new UiHost(Setup(Firmware("01020305", "80"))))
            {
                Ready(host, handset, "300 DECT Connected.");
                Click(host, host.Form.onePhoneToolStripMenuItem);
                host.WaitFor(() => host.Messages.Exists(m => m.StartsWith("(CODE W001) The handset's code flash does not match")), 120, "W001");
                // The CHECKSUM command must still have been sent, which shows the failure comes
                // from the verify step.
                handset.WaitForLine("CHECKSUM 0x088000", 5);
                Assert.Equal("Handset software verification failed!", host.Ui(() => host.Find<Label>(host.Form.SoftwareUpgradeControl1, "lblStatus").Text));
                Assert.DoesNotContain("complete", Status(host, host.Form.SoftwareUpgradeControl1));
                // A failed verify must neither report completion nor record the new version in
                // History.LOG.
                Assert.DoesNotContain("01.02.03.05", File.ReadAllText(Path.Combine(host.Folder, "History.LOG")));
            }
        }

        [Fact]
        public void CompareFirmwareOrdersApplicationBeforePlatform()
        {
            // Builds a version from application, application sub-version, platform and platform
            // sub-version, in that order.
            Func<ushort, ushort, ushort, ushort, sFirmwareVersionInfo> v = (a, b, c, d) =>
                new sFirmwareVersionInfo { AppVersion = a, AppSubVersion = b, PlatformVersion = c, PlatformSubVersion = d };
            var handset = v(1, 2, 3, 4);
            // Rows three and four show the application fields decide before the platform fields:
            // 1.1 is lower even with platform 9.9, and 2.0 is higher even with platform 0.0.
            foreach (var (selected, expected) in new[] {
                (v(1, 2, 3, 4), eFirmwareComparison.HS_SEL_FW_EQUALS_HS_FW),
                (v(1, 2, 3, 5), eFirmwareComparison.HS_SEL_FW_HIGHER_THAN_HS_FW),
                (v(1, 1, 9, 9), eFirmwareComparison.HS_SEL_FW_LOWER_THAN_HS_FW),
                (v(2, 0, 0, 0), eFirmwareComparison.HS_SEL_FW_HIGHER_THAN_HS_FW) })
            {
                // The ref parameter needs an assignable variable, and the tuple's iteration
                // variable is read-only, so it is copied first.
                var s = selected;
                Assert.Equal(expected, Module1.Compare_Firmware_Documentation(ref handset, ref s));
            }
        }
    }
}
