using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Vim25Api;
using Xunit;

namespace MivaTo.Tests
{
    /// <summary>
    /// Rules and error paths the jobs rest on: the VM filter criteria, the API version the
    /// property sets depend on, the -p and -d options of the batch export and the host sums.
    /// </summary>
    [Collection("server")]
    public class RulesTests
    {
        readonly StandInServer server;

        public RulesTests(StandInServer server)
        {
            this.server = server;
        }

        // Signs in through the login dialog, waits for the VMs and runs the body on the open window.
        void Loaded(Action<FMain> body)
        {
            Ui.Run(() =>
            {
                using (var main = Ui.Start(server.Address))
                    body(main);
            });
        }

        // The VMs that pass the filter as the VM tabs combine its criteria.
        static string Shown()
        {
            return string.Join(" ", Enumerable.Range(0, VISDK.InventoryCounter)
                .Where(i => FilterClass.DisplayVirtualMachine(i) && FilterClass.DisplayPowerstate(i)
                            && FilterClass.DisplayHost(VISDK.GetHostName(VISDK.GetSummaryRuntimeHost(i)))
                            && FilterClass.DisplayVMName(i) && FilterClass.DisplayNotes(i))
                .Select(i => VISDK.GetInventoryProperty(i, "summary.config.name")).OrderBy(n => n));
        }

        [Fact]
        public void FilterCriteriaMatchNameNotesKindAndHostAndAnEmptyOnePassesAll()
        {
            var fields = typeof(FilterClass).GetFields(BindingFlags.Static | BindingFlags.Public).Where(f => !f.IsInitOnly).ToList();
            var saved = fields.Select(f => f.GetValue(null)).ToList();
            Loaded(main =>
            {
                try
                {
                    // No criterion shows every VM; a name without a mode is matched by contains.
                    Assert.Equal("app01 db01 old01 tmpl-linux web01", Shown());
                    FilterClass.VMName = "01";
                    Assert.Equal("app01 db01 old01 web01", Shown());
                    FilterClass.VMNameStartsWith = true;
                    Assert.Equal("", Shown());
                    FilterClass.VMName = "DB";
                    Assert.Equal("db01", Shown());
                    FilterClass.VMNameExactly = true;
                    Assert.Equal("", Shown());
                    FilterClass.VMName = "WEB01";
                    Assert.Equal("web01", Shown());
                    // An empty text passes every VM whatever its mode.
                    FilterClass.VMName = "";
                    FilterClass.Notes = "APPLICATION";
                    Assert.Equal("app01", Shown());
                    FilterClass.NotesStartsWith = true;
                    Assert.Equal("", Shown());
                    FilterClass.NotesExactly = true;
                    FilterClass.Notes = "";
                    FilterClass.Template = true;
                    Assert.Equal("tmpl-linux", Shown());
                    FilterClass.Template = false;
                    FilterClass.VirtualMachine = true;
                    Assert.Equal("app01 db01 old01 web01", Shown());
                    FilterClass.Host = "ESX02.lab.local";
                    Assert.Equal("db01 old01", Shown());
                }
                finally
                {
                    for (int i = 0; i < fields.Count; i++)
                        fields[i].SetValue(null, saved[i]);
                }
            });
        }

        [Fact]
        public void APIVersionIsMajorAndMinorAsTheNumberTheChecksCompare()
        {
            var sic = VISDK._sic;
            try
            {
                foreach (var pair in new[] { "8.0.2.0=800", "6.7=670", "2.5u2=250", "unknown=0" })
                {
                    VISDK._sic = new ServiceContent { about = new AboutInfo { apiVersion = pair.Split('=')[0] } };
                    Assert.Equal(int.Parse(pair.Split('=')[1]), VISDK.GetAPIVersion());
                }
            }
            finally
            {
                VISDK._sic = sic;
            }
        }

        [Fact]
        public void EncryptedPasswordSignsInTheBatchExport()
        {
            var folder = Ui.NewFolder();
            // ProtectedData.Protect(UTF-8 password, no entropy, CurrentUser) in Base64; the tests do not reference System.Security.
            var protect = Type.GetType("System.Security.Cryptography.ProtectedData, System.Security, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a").GetMethod("Protect");
            var password = Convert.ToBase64String((byte[])protect.Invoke(null, new[] { Encoding.UTF8.GetBytes(StandInServer.Password), null,
                                                                                       Enum.Parse(protect.GetParameters()[2].ParameterType, "CurrentUser") }));
            Assert.Equal(0, Ui.RunProgram("-s", server.Address, "-u", StandInServer.User, "-p", password,
                                          "-c", "ExportvInfo2csv", "-d", folder, "-f", "info"));
            Assert.Contains("web01", File.ReadAllText(Path.Combine(folder, "info.csv")));
        }

        [Fact]
        public void MissingExportFolderWritesNothingAndTheRunEnds()
        {
            // The workbook save would create the folder; the check before it must stop the export.
            var parent = Ui.NewFolder();
            Assert.Equal(0, Ui.RunProgram("-s", server.Address, "-u", StandInServer.User, "-p", StandInServer.Password,
                                          "-c", "ExportAll2xlsx", "-d", Path.Combine(parent, "missing"), "-f", "out"));
            Assert.Empty(Directory.GetFileSystemEntries(parent));
        }

        [Fact]
        public void HostTabSumsTheVMsOnEachHost()
        {
            Loaded(main =>
            {
                Ui.Call(main, "vHostToolstripMenuItem_Click", main, EventArgs.Empty);
                var grid = Ui.Get<DataGridView>(main, "dataGridvHost");
                // Running VMs (web01; db01), all but templates (+ app01; + old01), running vCPUs and vRAM.
                Assert.Equal(new[] { "esx01.lab.local 1 2 2 8192", "esx02.lab.local 1 2 4 16384" },
                             grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join(" ",
                                 new[] { "vHostName", "vHostVMs", "vHostVMsTotal", "vHostvCPUs", "vHostvRAM" }
                                 .Select(c => Convert.ToString(r.Cells[c].Value)))).OrderBy(s => s));
            });
        }
    }
}
