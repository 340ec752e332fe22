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
        const string NotSet = "To be configured...";

        /// <summary>General > Setup, then an entry of the parameter list.</summary>
        static ParameterSetupControl Open(UiHost host, string entry) => host.Ui(() =>
        {
            host.Form.setupToolStripMenuItem.PerformClick();
            host.Form.ParameterSetupControl1.lbParamToSet.SelectedItem = entry;
            return host.Form.ParameterSetupControl1;
        });

        static string Shown(UiHost host) => host.Ui(() => host.Form.ParameterSetupControl1.rtbCurrentValue.Text);

        static object Private(object o, Type type, string name) =>
            type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);

        /// <summary>Clicks the Binary Dir page's button and answers the folder dialog as a user does:
        /// the folder is entered and OK pressed.</summary>
        static void Choose(UiHost host, string path)
        {
            ParameterSetupControl psc = host.Form.ParameterSetupControl1;
            var form = (Form)Private(psc.folderBrowserDialog1, typeof(CommonDialog), "form");
            host.Form.BeginInvoke((Action)(() => host.Find<Button>(psc.ParameterBINARYSetupControl1, "btnSetBinaryDir").PerformClick()));
            host.WaitFor(() => form.Visible, 10, "the folder dialog");
            host.Ui(() =>
            {
                psc.folderBrowserDialog1.SelectedPath = path;
                ((Button)Private(psc.folderBrowserDialog1, typeof(FolderBrowserDialog), "okButton")).PerformClick();
            });
            host.WaitFor(() => !form.Visible, 10, "the dialog to close");
        }

        /// <summary>An uncompressed BMP; 1 bit per pixel with a black and white palette.</summary>
        static string Bmp(string folder, string name, int width, int height, int bpp)
        {
            int stride = (width * bpp + 31) / 32 * 4, offset = bpp == 1 ? 62 : 54;
            byte[] file = new byte[offset + stride * height];
            for (int i = offset; i < file.Length; i++) file[i] = (byte)(i * 37 + 11);
            file[0] = (byte)'B'; file[1] = (byte)'M';
            BitConverter.GetBytes(file.Length).CopyTo(file, 2);
            BitConverter.GetBytes(offset).CopyTo(file, 10);
            BitConverter.GetBytes(40).CopyTo(file, 14);
            BitConverter.GetBytes(width).CopyTo(file, 18);
            BitConverter.GetBytes(height).CopyTo(file, 22);
            file[26] = 1; file[28] = (byte)bpp;
            if (bpp == 1) file[58] = file[59] = file[60] = 0xFF;
            Directory.CreateDirectory(folder);
            File.WriteAllBytes(Path.Combine(folder, name), file);
            return Path.Combine(folder, name);
        }

        static string NewFolder() => Path.Combine(Path.GetTempPath(), "mr300setup_" + Guid.NewGuid().ToString("N"));

        [Fact]
        public void BinaryDirShowsTheFolderFirmwareForThatHandsetTypeOnly()
        {
            string folder = NewFolder();
            string firmware = FirmwareFile.Write(folder, "fw300.bin", "01020304", "80");
            using (var host = new UiHost())
            {
                Open(host, "Binary Dir - 300 DECT");
                Choose(host, folder);
                Assert.Contains("300 DECT Handset Binary directory: \n      " + folder, Shown(host));
                Assert.Contains("300 DECT Handset Firmware file: \n      " + firmware, Shown(host));
                Open(host, "Binary Dir - 400 DECT");
                Choose(host, folder);
                Assert.Contains("400 DECT Handset Firmware file: \n      " + NotSet, Shown(host));
                Assert.Equal(firmware, host.Ui(() => host.Form.ParameterSetupControl1.CurrentSetupParameters.sMR300_Binary_File.Filename));
            }
        }

        [Fact]
        public void FirmwareChoiceKeepsTheHighestVersionOfAWholeFileForTheType()
        {
            string folder = NewFolder();
            FirmwareFile.Write(folder, "a.bin", "01020304", "80");
            string best = FirmwareFile.Write(folder, "b.bin", "01030000", "80");
            FirmwareFile.Write(folder, "c.bin", "0102FFFF", "80");
            FirmwareFile.Write(folder, "d.bin", "09000000", "90");
            byte[] broken = FirmwareFile.Make("05000000", "80");
            broken[0x300] ^= 1;
            File.WriteAllBytes(Path.Combine(folder, "e.bin"), broken);
            File.WriteAllText(Path.Combine(folder, "f.txt"), "not firmware");

            var chosen = new sFirmwareFile { Filename = NotSet };
            Assert.True(Module1.GetAndCheckLastFirmwareFromBinaryFolder(folder, eHandsetType.MR300_DECT, ref chosen));
            Assert.Equal(best, chosen.Filename);
            Assert.Equal((ushort)3, chosen.FirmwareInformation.AppSubVersion);
            Assert.True(Module1.GetAndCheckLastFirmwareFromBinaryFolder(folder, eHandsetType.MR400_DECT, ref chosen));
            Assert.Equal(Path.Combine(folder, "d.bin"), chosen.Filename);

            File.Delete(Path.Combine(folder, "d.bin"));
            Assert.False(Module1.GetAndCheckLastFirmwareFromBinaryFolder(folder, eHandsetType.MR400_DECT, ref chosen));
            Assert.False(Module1.CheckFileIntegrity(Path.Combine(folder, "e.bin"), eHandsetType.MR300_DECT));
        }

        [Fact]
        public void MonochromeLogoRefusesOtherSizesDepthsAndNonBitmaps()
        {
            string folder = Directory.CreateDirectory(NewFolder()).FullName;
            File.WriteAllText(Path.Combine(folder, "text.bmp"), "not a bitmap at all, but long enough to hold the two headers");
            byte[] buffer = Enumerable.Repeat((byte)0x5A, 457).ToArray();
            foreach (string refused in new[] { Bmp(folder, "w.bmp", 47, 76, 1), Bmp(folder, "h.bmp", 48, 75, 1),
                                               Bmp(folder, "d.bmp", 48, 76, 24), Path.Combine(folder, "text.bmp") })
                Assert.False(Module1.ProcessBMPFile(refused, ref buffer), refused);
            Assert.All(buffer, b => Assert.Equal(0x5A, b));
        }

        static void DeletePassword() => Registry.LocalMachine.DeleteSubKeyTree("SOFTWARE\\RenbeZa\\SWDLA\\1.00", false);

        static void Unlock(UiHost host, string password)
        {
            Control page = Open(host, "Advanced Functions").ParameterADVANCEDUpgradePasswordControl1;
            host.Ui(() =>
            {
                host.Find<TextBox>(page, "tbPassword").Text = password;
                host.Find<Button>(page, "button1").PerformClick();
            });
        }

        static bool Unlocked(UiHost host) => host.Ui(() => host.Form.ParameterSetupControl1.ParameterADVANCEDUpgradeControl1.Visible);

        static void ChangePassword(UiHost host, string old, string neu, string confirm) => host.Ui(() =>
        {
            Control page = host.Form.ParameterSetupControl1.ParameterADVANCEDUpgradeControl1;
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
                Unlock(host, "0000");
                host.WaitFor(() => host.Messages.Contains("(CODE W015) Incorrect password."), 10, "W015");
                Assert.False(Unlocked(host));
                Unlock(host, "1673");
                Assert.True(Unlocked(host));
                host.Ui(() => host.Find<CheckBox>(host.Form.ParameterSetupControl1.ParameterADVANCEDUpgradeControl1, "cbEnableAdvancedFns").Checked = true);
                Assert.True(host.Ui(() => host.Form.advancedFunctionsToolStripMenuItem.Available));
                Assert.Equal("ADVANCED FUNCTIONS ENABLED.", Shown(host));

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
                ChangePassword(host, "1674", "abc", "abc");
                host.WaitFor(() => host.Messages.Contains("(CODE W015) Old password incorrect."), 10, "old refused");
                ChangePassword(host, "1673", "abc", "abd");
                host.WaitFor(() => host.Messages.Contains("(CODE W015) New passwords do not match."), 10, "mismatch refused");
                Unlock(host, "abc");
                Assert.False(Unlocked(host));

                Unlock(host, "1673");
                ChangePassword(host, "1673", "xyz", "xyz");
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
                foreach (bool on in new[] { false, true })
                {
                    host.Ui(() =>
                    {
                        host.Find<CheckBox>(page, "cbEnableAutoDownloadResume").Checked = on;
                        host.Find<CheckBox>(page, "cbBeepEnabled").Checked = on;
                    });
                    Assert.Equal(on, (bool)UiHost.Field(host.Form.CommunicationsManager, "bAutomaticDownloadResumingEnabled"));
                    Assert.Equal(on, host.Form.ParameterSetupControl1.bHandsetOperationCompleteBeepEnabled);
                    Assert.Contains("Sound alert on completion of all handset operations - " + (on ? "enabled." : "disabled."), Shown(host));
                }
            }
        }
    }
}
