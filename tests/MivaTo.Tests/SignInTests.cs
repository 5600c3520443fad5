using System.Linq;
using System.Windows.Forms;
using Vim25Api;
using Xunit;

namespace MivaTo.Tests
{
    [Collection("server")]
    public class SignInTests
    {
        readonly StandInServer server;

        public SignInTests(StandInServer server)
        {
            this.server = server;
        }

        /// <summary>
        /// Runs on the Ui thread and only reports whether Connect left VISDK connected. A refused
        /// password therefore shows up as false.
        /// </summary>
        bool SignIn(bool windowsCredentials, string password = StandInServer.Password)
        {
            bool connected = false;
            Ui.Run(() =>
            {
                using (Ui.Answer(form => false))
                {
                    VISDK.Server = server.Address;
                    VISDK.Username = StandInServer.User;
                    VISDK.Password = password;
                    VISDK.Connect(windowsCredentials);
                    connected = VISDK.Connected;
                }
            });
            return connected;
        }

        [Fact]
        public void PasswordSignInLoadsTheVirtualMachinesWithTheirDevices()
        {
            Assert.True(SignIn(false));
            // 800 is how GetAPIVersion encodes API 8.0 as major and minor digits.
            Assert.Equal(800, VISDK.APIVersion);
            // Clearing first means the query fetches only the two paths added next.
            VISDK.PropertySpecPathSet_clear();
            VISDK.PropertySpecPathSet_add("summary.config.name");
            VISDK.PropertySpecPathSet_add("config.hardware");
            VISDK.QueryInventory();
            // Names are listed in inventory order, so IndexOf gives the inventory index that
            // GetDeviceInfo needs.
            var names = Enumerable.Range(0, VISDK.InventoryCounter).Select(i => VISDK.GetInventoryProperty(i, "summary.config.name")).ToList();
            Assert.Contains("web01", names);
            Assert.Contains("db01", names);
            // Typed arrays and derived device types come back through the WCF client.
            var devices = VISDK.GetDeviceInfo(names.IndexOf("web01"));
            Assert.Contains(devices, d => d is VirtualCdrom);
            Assert.Contains(devices, d => d is VirtualDisk && ((VirtualDisk)d).backing is VirtualDiskFlatVer2BackingInfo);
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            Assert.False(SignIn(false, "wrong"));
        }

        [Fact]
        public void WindowsSessionCredentialsSignIn()
        {
            Assert.True(SignIn(true));
        }

        [Fact]
        public void LoginDialogThenMainWindowShowsTheVirtualMachines()
        {
            Ui.Run(() =>
            {
                using (var main = Ui.Start(server.Address))
                {
                    var names = Ui.Column(Ui.Get<DataGridView>(main, "dataGridvInfo"), "vInfoVMName").ToList();
                    Assert.Contains("web01", names);
                    Assert.Contains("db01", names);
                    Assert.Equal(server.Address, Ui.Get<ToolStripStatusLabel>(main, "StatusServer").Text);
                    Assert.Contains("vCenter", Ui.Get<ToolStripStatusLabel>(main, "StatusVCFullname").Text);
                }
            });
        }
    }
}
