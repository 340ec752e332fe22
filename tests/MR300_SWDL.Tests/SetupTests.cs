/*
 * Exercises the window's General > Setup page. Each test opens an entry of the parameter list,
 * works the matching sub-page's controls on the UI thread, and reads the result from the
 * current-value box, the link manager's fields or message boxes. Folder and file dialogs are
 * answered through their private form and OK button, found by reflection, while the click that
 * opened them waits. Some tests call Module1's firmware and bitmap checks directly on files built
 * by FirmwareFile.Make and Bmp. Password tests first delete the stored password so the factory one
 * applies.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace MR300_SWDL.Tests
{
    [Collection("UI")]
    public class SetupTests
    {
        /// <summary>
        /// The text the page shows for a value that has not been chosen.
        /// </summary>
        const string NotSet = "To be configured...";

        /// <summary>General > Setup, then an entry of the parameter list.</summary>
        static ParameterSetupControl Open(UiHost host, string entry) => host.Ui(() =>
        {
            // The menu click shows the setup control, and selecting the entry by its text switches
            // the visible sub-page, so the entry must match a list item exactly.
            host.Form.setupToolStripMenuItem.PerformClick();
            host.Form.ParameterSetupControl1.lbParamToSet.SelectedItem = entry;
            return host.Form.ParameterSetupControl1;
        });

        static string Shown(UiHost host) => host.Ui(() => host.Form.ParameterSetupControl1.rtbCurrentValue.Text);

        /// <summary>
        /// GetField with NonPublic does not find a private field through a derived type, so the
        /// caller must pass the type that declares the field.
        /// </summary>
        static object Private(object o, Type type, string name) =>
            type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);

        /// <summary>Clicks a page button that opens the setup page's folder or file dialog and answers
        /// it as a user does: the folder or file name is entered and OK pressed.</summary>
        static void Choose(UiHost host, string page, string button, string path)
        {
            ParameterSetupControl psc = host.Form.ParameterSetupControl1;
            // The folder dialog's form is fetched before the click, because the click does not
            // return until the dialog closes.
            var form = (Form)Private(psc.folderBrowserDialog1, typeof(CommonDialog), "form");
            // BeginInvoke queues the click, so the modal dialog runs on the UI thread while this
            // thread goes on to answer it.
            host.Form.BeginInvoke((Action)(() => host.Find<Button>(host.Find<Control>(psc, page), button).PerformClick()));
            // Only btnSetLogo opens the file dialog; every other button is treated as opening the
            // folder dialog.
            if (button == "btnSetLogo")
            {
                host.AnswerFileDialog(psc.openFileDialog1, path);
                // The form is fetched again, so the wait below watches the file dialog rather than
                // the folder dialog.
                form = (Form)Private(psc.openFileDialog1, typeof(CommonDialog), "form");
            }
            else
            {
                host.WaitFor(() => form.Visible, 10, "the folder dialog");
                host.Ui(() =>
                {
                    // The path is set before OK is pressed through the dialog's private button, as
                    // a user's click would be.
                    psc.folderBrowserDialog1.SelectedPath = path;
                    ((Button)Private(psc.folderBrowserDialog1, typeof(FolderBrowserDialog), "okButton")).PerformClick();
                });
            }
            // Returning only once the dialog is hidden means the page has handled the choice
            // before the test reads it.
            host.WaitFor(() => !form.Visible, 10, "the dialog to close");
        }

        /// <summary>An uncompressed BMP; 1 bit per pixel with a black and white palette.</summary>
        internal static string Bmp(string folder, string name, int width, int height, int bpp)
        {
            // Rows are padded to a multiple of four bytes: 48 pixels at 1 bpp give (48 + 31) / 32
            // * 4 = 8 bytes, and 98 pixels at 24 bpp give (2352 + 31) / 32 * 4 = 296. The headers
            // take 14 + 40 = 54 bytes, plus an 8-byte two-colour palette at 1 bpp.
            int stride = (width * bpp + 31) / 32 * 4, offset = bpp == 1 ? 62 : 54;
            byte[] file = new byte[offset + stride * height];
            // The pixel bytes follow a fixed pattern, so two bitmaps of the same size hold
            // identical data.
            for (int i = offset; i < file.Length; i++) file[i] = (byte)(i * 37 + 11);
            file[0] = (byte)'B'; file[1] = (byte)'M';
            // These are the standard BMP header fields: the file size at 2, the pixel offset at
            // 10, then the info header's own size 40 at 14, the width at 18, the height at 22, one
            // plane at 26 and the bit count at 28.
            BitConverter.GetBytes(file.Length).CopyTo(file, 2);
            BitConverter.GetBytes(offset).CopyTo(file, 10);
            BitConverter.GetBytes(40).CopyTo(file, 14);
            BitConverter.GetBytes(width).CopyTo(file, 18);
            BitConverter.GetBytes(height).CopyTo(file, 22);
            file[26] = 1; file[28] = (byte)bpp;
            // Palette entry 0 stays all zero (black), and entry 1 at bytes 58 to 60 becomes white;
            // byte 61 is the reserved byte.
            if (bpp == 1) file[58] = file[59] = file[60] = 0xFF;
            Directory.CreateDirectory(folder);
            File.WriteAllBytes(Path.Combine(folder, name), file);
            return Path.Combine(folder, name);
        }

        /// <summary>
        /// Each test gets a new folder, so files from other tests cannot affect the firmware
        /// search.
        /// </summary>
        static string NewFolder() => Path.Combine(Path.GetTempPath(), "mr300setup_" + Guid.NewGuid().ToString("N"));

        [Fact]
        public void BinaryDirShowsTheFolderFirmwareForThatHandsetTypeOnly()
        {
            string folder = NewFolder();
            string firmware = FirmwareFile.Write(folder, "fw300.bin", "01020304", "80");
            using (var host = new UiHost())
            {
                // The same folder is then set for the 400, but it holds only a file whose target
                // is the 300.
                Open(host, "Binary Dir - 300 DECT");
                Choose(host, "ParameterBINARYSetupControl1", "btnSetBinaryDir", folder);
                Assert.Contains("300 DECT Handset Binary directory: \n      " + folder, Shown(host));
                Assert.Contains("300 DECT Handset Firmware file: \n      " + firmware, Shown(host));
                Open(host, "Binary Dir - 400 DECT");
                Choose(host, "ParameterBINARYSetupControl1", "btnSetBinaryDir", folder);
                Assert.Contains("400 DECT Handset Firmware file: \n      " + NotSet, Shown(host));
                // Choosing the 400 folder leaves the 300's chosen file unchanged.
                Assert.Equal(firmware, host.Ui(() => host.Form.ParameterSetupControl1.CurrentSetupParameters.sMR300_Binary_File.Filename));
            }
        }

        [Fact]
        public void LogoFillsTheBufferOfItsHandsetTypeAndRefusesAWrongFile()
        {
            string folder = NewFolder();
            // mono.bmp is the 48 by 76 1-bit image the refusal test varies; colour.bmp is a 24-bit
            // 98 by 50 image.
            string mono = Bmp(folder, "mono.bmp", 48, 76, 1), colour = Bmp(folder, "colour.bmp", 98, 50, 24);
            // The expected 300 buffer is built directly from the same file, to compare with what
            // the page loads.
            byte[] expected = new byte[457];
            Assert.True(Module1.ProcessBMPFile(mono, ref expected));
            using (var host = new UiHost())
            {
                SerialLinkManager link = host.Form.CommunicationsManager;
                Open(host, "Logo - 300 DECT");
                Choose(host, "ParameterLOGOSetupControl1", "btnSetLogo", mono);
                Assert.Equal(expected, link.baMR300LogoBuffer);
                Assert.Contains("300 DECT Handset Logo path and file: \n      " + mono, Shown(host));
                // Loading the 300 logo must leave the 400 buffer all zero.
                Assert.All(link.baMR400LogoBuffer, b => Assert.Equal(0, b));

                Open(host, "Logo - 400 DECT");
                Choose(host, "ParameterLOGOSetupControl1", "btnSetLogo", colour);
                // A copy is kept to show that the refused file below leaves the buffer untouched.
                byte[] filled = (byte[])link.baMR400LogoBuffer.Clone();
                Assert.Contains(filled, b => b != 0);
                // The 1-bit file that works for a 300 is refused for a 400 with an "invalid file
                // size" message.
                Choose(host, "ParameterLOGOSetupControl1", "btnSetLogo", mono);
                host.WaitFor(() => host.Messages.Exists(m => m.Contains("invalid file size")), 10, "the refusal");
                Assert.Equal(filled, link.baMR400LogoBuffer);
                Assert.Contains("400 DECT Handset Logo path and file: \n      " + colour, Shown(host));
            }
        }

        [Fact]
        public void SetupConfigBringsBinaryDirAndLogosBackAtTheNextStart()
        {
            string folder = NewFolder();
            string firmware = FirmwareFile.Write(folder, "fw300.bin", "01020304", "80");
            string mono = Bmp(folder, "mono.bmp", 48, 76, 1), colour = Bmp(folder, "colour.bmp", 98, 50, 24);
            string config;
            byte[] logo300, logo400;
            using (var host = new UiHost())
            {
                Open(host, "Binary Dir - 300 DECT");
                Choose(host, "ParameterBINARYSetupControl1", "btnSetBinaryDir", folder);
                Open(host, "Logo - 300 DECT");
                Choose(host, "ParameterLOGOSetupControl1", "btnSetLogo", mono);
                Open(host, "Logo - 400 DECT");
                Choose(host, "ParameterLOGOSetupControl1", "btnSetLogo", colour);
                logo300 = (byte[])host.Form.CommunicationsManager.baMR300LogoBuffer.Clone();
                logo400 = (byte[])host.Form.CommunicationsManager.baMR400LogoBuffer.Clone();
                // Only the path is kept here; the file is copied once this host has been disposed.
                config = Path.Combine(host.Folder, "Setup.CONFIG");
            }
            // The copy runs while the second host prepares its folder, so the window finds the
            // saved setup when it starts.
            using (var host = new UiHost(f => File.Copy(config, Path.Combine(f, "Setup.CONFIG"))))
            {
                Open(host, "Binary Dir - 300 DECT");
                Assert.Contains("300 DECT Handset Firmware file: \n      " + firmware, Shown(host));
                Open(host, "Logo - 400 DECT");
                Assert.Contains(colour, Shown(host));
                // Both logo buffers must be rebuilt from the saved paths, byte for byte.
                Assert.Equal(logo300, host.Form.CommunicationsManager.baMR300LogoBuffer);
                Assert.Equal(logo400, host.Form.CommunicationsManager.baMR400LogoBuffer);
            }
        }

        [Fact]
        public void FirmwareChoiceKeepsTheHighestVersionOfAWholeFileForTheType()
        {
            string folder = NewFolder();
            // Among the three files with target 80, b.bin has the highest version because its
            // second digit pair, 03, is above the 02 of a.bin and c.bin, whatever follows.
            FirmwareFile.Write(folder, "a.bin", "01020304", "80");
            string best = FirmwareFile.Write(folder, "b.bin", "01030000", "80");
            FirmwareFile.Write(folder, "c.bin", "0102FFFF", "80");
            // d.bin targets 90, a 400, so the 300 search must pass over it.
            FirmwareFile.Write(folder, "d.bin", "09000000", "90");
            byte[] broken = FirmwareFile.Make("05000000", "80");
            // The checksum is the sum of bytes 4 onward, stored at offset 0. Flipping one bit
            // after it is written changes that sum by one, so e.bin's higher version 05000000 must
            // not win.
            broken[0x300] ^= 1;
            File.WriteAllBytes(Path.Combine(folder, "e.bin"), broken);
            // A file that is not firmware must be skipped without failing the search.
            File.WriteAllText(Path.Combine(folder, "f.txt"), "not firmware");

            // chosen starts with the not-set text and is passed by ref, so each call fills it in
            // place.
            var chosen = new sFirmwareFile { Filename = NotSet };
            Assert.True(Module1.GetAndCheckLastFirmwareFromBinaryFolder(folder, eHandsetType.MR300_DECT, ref chosen));
            Assert.Equal(best, chosen.Filename);
            // The second digit pair of the version, 03 in 01030000, is read as AppSubVersion.
            Assert.Equal((ushort)3, chosen.FirmwareInformation.AppSubVersion);
            Assert.True(Module1.GetAndCheckLastFirmwareFromBinaryFolder(folder, eHandsetType.MR400_DECT, ref chosen));
            Assert.Equal(Path.Combine(folder, "d.bin"), chosen.Filename);

            File.Delete(Path.Combine(folder, "d.bin"));
            // With no 400 file left, the search returns false.
            Assert.False(Module1.GetAndCheckLastFirmwareFromBinaryFolder(folder, eHandsetType.MR400_DECT, ref chosen));
            Assert.False(Module1.CheckFileIntegrity(Path.Combine(folder, "e.bin"), eHandsetType.MR300_DECT));
        }

        [Fact]
        public void MonochromeLogoRefusesOtherSizesDepthsAndNonBitmaps()
        {
            // CreateDirectory returns the folder's DirectoryInfo, whose FullName is used as the
            // path.
            string folder = Directory.CreateDirectory(NewFolder()).FullName;
            File.WriteAllText(Path.Combine(folder, "text.bmp"), "not a bitmap at all, but long enough to hold the two headers");
            // The buffer is filled with 0x5A, so any write made by a refused file shows in the
            // final check.
            byte[] buffer = Enumerable.Repeat((byte)0x5A, 457).ToArray();
            // Each refused file differs from the accepted 48 by 76 1-bit image in one way: one
            // pixel narrower, one row shorter, 24 bits deep, or not a bitmap.
            foreach (string refused in new[] { Bmp(folder, "w.bmp", 47, 76, 1), Bmp(folder, "h.bmp", 48, 75, 1),
                                               Bmp(folder, "d.bmp", 48, 76, 24), Path.Combine(folder, "text.bmp") })
                Assert.False(Module1.ProcessBMPFile(refused, ref buffer), refused);
            Assert.All(buffer, b => Assert.Equal(0x5A, b));
        }

        [Fact]
        public void ParkPageShowsTheHandsetParksAndHandsOnReplaceAndDelete()
        {
            // Two PARK records on the handset: 0012345678 with PLI 21 and 0000000777 with PLI 10.
            using (var handset = new HandsetStandIn("--type", "300", "--park", "1=0012345678:21", "--park", "2=0000000777:10"))
            using (var host = new UiHost())
            {
                handset.WaitForLine("READ_EEPROM 305 ", 60);
                host.WaitFor(() => host.Messages.Exists(m => m.Contains("(CODE W004)")), 10, "W004");
                ParameterSetupControl psc = Open(host, "PARK");
                Control page = psc.ParameterPARKSetupControl1;
                host.Ui(() =>
                {
                    // Found values are shown in octal: 0x12345678 becomes 2215053170, and 0x777
                    // (1911) becomes 3567.
                    Assert.Equal(Convert.ToString(0x12345678, 8), host.Find<TextBox>(page, "tbFindPARK1").Text);
                    Assert.Equal(Convert.ToString(0x777, 8), host.Find<TextBox>(page, "tbFindPARK2").Text);
                    host.Find<TextBox>(page, "tbReplacePARK1").Text = "1234567";
                    // PLI is typed in octal, so 21 is stored as 17, as the bytePLI check shows.
                    host.Find<TextBox>(page, "tbPLIPARK1").Text = "21";
                    host.Find<CheckBox>(page, "cbDelPARK2").Checked = true;
                    host.Find<Button>(page, "btnSetPARKSearchAndReplaceInfo").PerformClick();
                });
                Assert.Contains("PARK 1)  Find (" + Convert.ToString(0x12345678, 8) + ") and replace with (1234567) , PLI : 21", Shown(host));
                Assert.Contains("PARK 2)  Find (3567) and DELETE", Shown(host));
                var info = (sPARKSearchAndReplaceInfo)UiHost.Field(host.Form.CommunicationsManager, "CurrentPARKSearchAndReplaceInfo");
                Assert.Equal(new[] { true, false, false, false, false }, info.bDoPARKReplace);
                Assert.Equal(new[] { false, true, false, false, false }, info.bDeleteItem);
                // The entered 1234567 is held with four zero octal digits appended: 12345670000 in
                // octal.
                Assert.Equal(Convert.ToUInt64("12345670000", 8), info.uiNewPARKValue[0]);
                Assert.Equal((byte)17, info.bytePLI[0]);
                // The search value for record 2 is the handset's 0x777 itself, not the octal text
                // shown on the page.
                Assert.Equal(0x777ul, info.uiSearchValue[1]);

                // A Delete box on a Current field never filled asks for nothing.
                host.Ui(() =>
                {
                    // A blank Current field counts as a record never filled.
                    host.Find<TextBox>(page, "tbFindPARK3").Text = "";
                    host.Find<CheckBox>(page, "cbDelPARK3").Checked = true;
                    host.Find<Button>(page, "btnSetPARKSearchAndReplaceInfo").PerformClick();
                });
                Assert.Contains("PARK 3)  Entry is already deleted.", Shown(host));
                info = (sPARKSearchAndReplaceInfo)UiHost.Field(host.Form.CommunicationsManager, "CurrentPARKSearchAndReplaceInfo");
                // The delete flags are unchanged, so record 3 is not marked.
                Assert.Equal(new[] { false, true, false, false, false }, info.bDeleteItem);
            }
        }

        [Fact]
        public void ParkEntriesMustBeOctalWithAPliUpTo32AndAFindValue()
        {
            using (var host = new UiHost())
            {
                var page = Open(host, "PARK").ParameterPARKSetupControl1;
                // All five Find fields get a valid value first, so only the field under test can
                // fail validation.
                host.Ui(() => { for (int n = 1; n <= 5; n++) host.Find<TextBox>(page, "tbFindPARK" + n).Text = "17"; });
                // Each row gives the field, a bad value, the single expected message, and a valid
                // value restored afterwards. 41 octal is 33, over the limit; 40 octal is exactly
                // 32; 129 contains a 9, so it is not octal.
                string[][] entries =
                {
                    new[] { "tbFindPARK1", "", "(CODE W009) Blank strings not allowed.", "17" },
                    new[] { "tbPLIPARK1", "41", "(CODE W009) PARK length cannot be greater than 32 (40 in octal) bits.", "40" },
                    new[] { "tbReplacePARK1", "129", "(CODE W009) PARK number must be entered in octal format.", "1234" },
                    new[] { "tbPLIPARK1", "", "(CODE W009) Blank strings not allowed.", "40" },
                };
                // Each entry is validated as the page's validation runs it (Mono's close validates them all).
                foreach (string[] e in entries)
                {
                    TextBox box = host.Find<TextBox>(page, e[0]);
                    // The message count is taken first, so the check below sees only the boxes
                    // raised by this entry.
                    int boxes = host.Messages.Count;
                    host.Ui(() => box.Text = e[1]);
                    // ValidateChildren returns false when any child's validation cancels, and only
                    // the changed box can fail here.
                    Assert.False(host.Ui(() => page.ValidateChildren()), e[0] + " " + e[1]);
                    // Exactly one new message must appear: this row's W009 text.
                    Assert.Equal(new[] { e[2] }, host.Messages.Skip(boxes).ToArray());
                    host.Ui(() => box.Text = e[3]);
                }
                // With every row restored, the whole page validates.
                Assert.True(host.Ui(() => page.ValidateChildren()));
            }
        }

        /// <summary>
        /// The false argument keeps a missing key from throwing, so this also works on a machine
        /// with no stored password.
        /// </summary>
        static void DeletePassword() => Registry.LocalMachine.DeleteSubKeyTree("SOFTWARE\\RenbeZa\\SWDLA\\1.00", false);

        static void Unlock(UiHost host, string password)
        {
            // The Advanced Functions entry shows the password control first; button1 submits the
            // password typed into it.
            Control page = Open(host, "Advanced Functions").ParameterADVANCEDUpgradePasswordControl1;
            host.Ui(() =>
            {
                host.Find<TextBox>(page, "tbPassword").Text = password;
                host.Find<Button>(page, "button1").PerformClick();
            });
        }

        /// <summary>
        /// The unlocked state is read from the visibility of the upgrade control, which a correct
        /// password brings up.
        /// </summary>
        static bool Unlocked(UiHost host) => host.Ui(() => host.Form.ParameterSetupControl1.ParameterADVANCEDUpgradeControl1.Visible);

        static void ChangePassword(UiHost host, string old, string neu, string confirm) => host.Ui(() =>
        {
            Control page = host.Form.ParameterSetupControl1.ParameterADVANCEDUpgradeControl1;
            // The change-password button is clicked before the old, new and confirm boxes are
            // filled; btnStore then submits them.
            host.Find<Button>(page, "btnChngPsswd").PerformClick();
            host.Find<TextBox>(page, "tbOld").Text = old;
            host.Find<TextBox>(page, "tbNew").Text = neu;
            host.Find<TextBox>(page, "tbConfirm").Text = confirm;
            host.Find<Button>(page, "btnStore").PerformClick();
        });

        [Fact]
        public void AdvancedFunctionsOpenWithTheFactoryPasswordOnANewMachineAndShowTheMenu()
        {
            DeletePassword();
            using (var host = new UiHost())
            {
                // With no stored password, 0000 is refused and 1673 is accepted.
                Unlock(host, "0000");
                host.WaitFor(() => host.Messages.Contains("(CODE W015) Incorrect password."), 10, "W015");
                Assert.False(Unlocked(host));
                Unlock(host, "1673");
                Assert.True(Unlocked(host));
                // Ticking the box makes the Advanced Functions menu item available.
                host.Ui(() => host.Find<CheckBox>(host.Form.ParameterSetupControl1.ParameterADVANCEDUpgradeControl1, "cbEnableAdvancedFns").Checked = true);
                Assert.True(host.Ui(() => host.Form.advancedFunctionsToolStripMenuItem.Available));
                Assert.Equal("ADVANCED FUNCTIONS ENABLED.", Shown(host));

                // After the change, the factory password no longer unlocks and the new one does.
                ChangePassword(host, "1673", "abc", "abc");
                Assert.StartsWith("PASSWORD HAS BEEN CHANGED.", Shown(host));
                Unlock(host, "1673");
                Assert.False(Unlocked(host));
                Unlock(host, "abc");
                Assert.True(Unlocked(host));
            }
        }

        [Fact]
        public void PasswordChangeRefusesAWrongOldOrUnconfirmedNewAndRestoreBringsTheFactoryOneBack()
        {
            DeletePassword();
            using (var host = new UiHost())
            {
                Unlock(host, "1673");
                // The old password is wrong, so nothing changes and abc must still be refused
                // below.
                ChangePassword(host, "1674", "abc", "abc");
                // The old password is masked like the new ones (Mono's text document holds the mask).
                TextBox old = host.Find<TextBox>(host.Form.ParameterSetupControl1.ParameterADVANCEDUpgradeControl1, "tbOld");
                // The field and the property are Mono internals, so both are reached by
                // reflection.
                object document = typeof(TextBoxBase).GetField("document", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(old);
                Assert.Equal("*", document.GetType().GetProperty("PasswordChar", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(document));
                host.WaitFor(() => host.Messages.Contains("(CODE W015) Old password incorrect."), 10, "old refused");
                // A mismatched confirmation is refused as well, so the password stays 1673.
                ChangePassword(host, "1673", "abc", "abd");
                host.WaitFor(() => host.Messages.Contains("(CODE W015) New passwords do not match."), 10, "mismatch refused");
                Unlock(host, "abc");
                Assert.False(Unlocked(host));

                Unlock(host, "1673");
                // Changing the password to xyz first gives Restore something to undo.
                ChangePassword(host, "1673", "xyz", "xyz");
                // Restore puts the factory password back and reports a change, after which 1673
                // unlocks again.
                host.Ui(() => host.Find<Button>(host.Form.ParameterSetupControl1.ParameterADVANCEDUpgradeControl1, "btnRestore").PerformClick());
                Assert.StartsWith("PASSWORD HAS BEEN CHANGED.", Shown(host));
                Unlock(host, "1673");
                Assert.True(Unlocked(host));
            }
        }

        [Fact]
        public void NotificationOptionsReachTheLinkManagerAndTheCompletionBeep()
        {
            using (var host = new UiHost())
            {
                Control page = Open(host, "Notification Options").ParameterMISC_DOWNLOAD_OPTIONS_Control1;
                // Each option is set off and then on, so it is seen to follow its box both ways
                // rather than keep a default.
                foreach (bool on in new[] { false, true })
                {
                    host.Ui(() =>
                    {
                        host.Find<CheckBox>(page, "cbEnableAutoDownloadResume").Checked = on;
                        host.Find<CheckBox>(page, "cbBeepEnabled").Checked = on;
                    });
                    // The resume box sets a private flag of the link manager, and the beep box
                    // sets a field of the setup control.
                    Assert.Equal(on, (bool)UiHost.Field(host.Form.CommunicationsManager, "bAutomaticDownloadResumingEnabled"));
                    Assert.Equal(on, host.Form.ParameterSetupControl1.bHandsetOperationCompleteBeepEnabled);
                    Assert.Contains("Sound alert on completion of all handset operations - " + (on ? "enabled." : "disabled."), Shown(host));
                }
                // A list left with no selection (as clearing it with one does on Windows) opens nothing.
                host.Ui(() => host.Form.ParameterSetupControl1.lbParamToSet.SelectedIndex = -1);
            }
        }
    }
}
