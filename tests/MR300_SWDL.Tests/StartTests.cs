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
                    Assert.Equal("Disconnected.", host.Find<Label>(host.Form, "lblHandsetConnectedStatus").Text);
                    Assert.False(host.Form.upgradeFunctionsToolStripMenuItem.Enabled);
                    Assert.False(host.Form.readPhoneDataToolStripMenuItem.Enabled);
                    Assert.False(host.Form.advancedFunctionsToolStripMenuItem.Visible);
                    Assert.True(host.Form.GeneralToolStripMenuItem.Enabled);
                });
            }
        }
    }
}
