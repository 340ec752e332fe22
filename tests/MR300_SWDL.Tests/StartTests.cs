/*
 * Checks the main window's state just after start-up and the error code the logger reports when
 * its folder is missing, each inside its own UiHost so every test starts from a fresh working
 * folder.
 */
using System.Windows.Forms;
using Xunit;

namespace MR300_SWDL.Tests
{
    [Collection("UI")]
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensDisconnectedWithUpgradesDisabledAndAdvancedHidden()
        {
            using (var host = new UiHost())
            {
                host.Ui(() =>
                {
                    // A freshly opened window has no handset, so upgrades and phone reads stay
                    // disabled, advanced functions stay hidden, and only the general menu is
                    // usable.
                    Assert.Equal("Disconnected.", host.Find<Label>(host.Form, "lblHandsetConnectedStatus").Text);
                    Assert.False(host.Form.upgradeFunctionsToolStripMenuItem.Enabled);
                    Assert.False(host.Form.readPhoneDataToolStripMenuItem.Enabled);
                    Assert.False(host.Form.advancedFunctionsToolStripMenuItem.Visible);
                    Assert.True(host.Form.GeneralToolStripMenuItem.Enabled);
                });
            }
        }

        [Fact]
        public void ErrorLogInAFolderRemovedDuringTheSessionShowsE009()
        {
            using (var host = new UiHost())
            {
                // The "removed" folder is never created, so the logger's home directory does not
                // exist when it writes Error.LOG.
                string removed = System.IO.Path.Combine(host.Folder, "removed");
                var logger = new MR300_400_Logger { HomeDirectory = removed };
                // The call runs on the UI thread because the resulting message box is shown there,
                // and the host answers and records it.
                host.Ui(() => logger.Log_Error("an error", "StartTests"));
                Assert.Equal(new[] { "(CODE E009) DirectoryNotFoundException : the file 'Error.LOG' path is incorrect/corrupt/invalid." },
                             host.Messages.ToArray());
            }
        }
    }
}
