/*
 * Drives the main window's General menu through a UiHost and checks what each item leaves behind:
 * Help must pass the help file to the viewer named by MONO_HELP_VIEWER, About must show the
 * product name and the assembly version, and Exit must dispose the form, close the serial port and
 * write Setup.CONFIG. Before it clicks Exit, the Exit test waits for a connected 300 handset and
 * for the W004 message, so the port is open and the read has finished. The class is in the "UI"
 * collection with the other window tests, so xUnit runs them one at a time.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace MR300_SWDL.Tests
{
    [Collection("UI")]
    public class GeneralTests
    {
        private const string HelpFile = "300_400_DECT_SWDLA_Help.chm";

        [Fact]
        public void HelpOpensTheHelpFileInTheViewerMonoNames()
        {
            // The viewer script gets a unique temp name, so its record file cannot be confused
            // with one left by another run.
            string viewer = Path.Combine(Path.GetTempPath(), "viewer_" + Guid.NewGuid().ToString("N"));
            string record = viewer + ".args";
            // The script writes its arguments only when its first argument names an existing file,
            // so a record proves the help file was found.
            File.WriteAllText(viewer, "#!/bin/sh\n[ -f \"$1\" ] && echo \"$@\" > \"" + record + "\"\n");
            Process.Start("chmod", "+x " + viewer).WaitForExit();
            // This is set at process level, so it stays in force for later tests in the same run.
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);
            // The start command runs from the exe folder, where the build puts the help file.
            using (var host = new UiHost(folder => File.Copy(Path.Combine(HandsetStandIn.RepoRoot, "bin/Debug/net48", HelpFile), Path.Combine(folder, HelpFile))))
            {
                host.Ui(() => host.Form.helpToolStripMenuItem.PerformClick());
                // The viewer starts asynchronously, so this polls for up to about ten seconds (100
                // × 100 ms) before reading the record.
                for (int i = 0; i < 100 && !File.Exists(record); i++) Thread.Sleep(100);
                // The record must hold the bare file name, not a full path.
                Assert.Equal(HelpFile, File.ReadAllText(record).Trim());
            }
        }

        [Fact]
        public void AboutShowsProductNameAndVersion()
        {
            using (var host = new UiHost())
            {
                host.Ui(() => host.Form.aboutToolStripMenuItem.PerformClick());
                host.Ui(() =>
                {
                    Assert.True(host.Form.AboutControl1.Visible);
                    Assert.Equal("MR300_SWDL", host.Find<Label>(host.Form.AboutControl1, "lblProductName").Text);
                    Assert.Equal("Version " + typeof(Form1).Assembly.GetName().Version, host.Find<Label>(host.Form.AboutControl1, "lblProductVersion").Text);
                });
            }
        }

        [Fact]
        public void ExitReleasesTheHandsetsPortAndSavesTheSetup()
        {
            using (var handset = new HandsetStandIn("--type", "300", "--ipei", "0123456789"))
            using (var host = new UiHost())
            {
                // The serial port is open only once a handset has connected, and W004 marks that
                // the read has run.
                ReadTests.WaitConnected(host, "300 DECT Connected.");
                handset.WaitForLine("READ_EEPROM 305 ", 30);
                host.WaitFor(() => host.Messages.Exists(m => m.Contains("(CODE W004)")), 30, "W004");
                // The port object is taken before Exit so it can still be checked after the form
                // is disposed.
                var port = (SerialPort)UiHost.Field(host.Form, "serialPort1");
                string setup = Path.Combine(host.Folder, "Setup.CONFIG");
                // With the file deleted first, its existence afterwards can only come from Exit.
                File.Delete(setup);
                host.Ui(() => host.Form.exitToolStripMenuItem.PerformClick());
                // Closing finishes after the click returns, so this waits up to about ten seconds
                // for disposal.
                for (int i = 0; i < 100 && !host.Form.IsDisposed; i++) Thread.Sleep(100);
                Assert.True(host.Form.IsDisposed);
                Assert.False(port.IsOpen);
                Assert.True(File.Exists(setup));
            }
        }
    }
}
