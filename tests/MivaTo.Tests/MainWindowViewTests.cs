using System;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace MivaTo.Tests
{
    /// <summary>
    /// The view jobs of the main window (tabs, refresh, filter, preferences, health, keep-alive),
    /// driven through FMain's own handlers against the stand-in with the sample inventory.
    /// </summary>
    [Collection("server")]
    public class MainWindowViewTests
    {
        readonly StandInServer server;

        public MainWindowViewTests(StandInServer server)
        {
            this.server = server;
        }

        // Menu handler, its grid, a value of the sample that the grid must show, and whether the
        // grid carries the custom annotation "CostCenter" (a) and the tag category "Owner" (t).
        static readonly string[][] Tabs =
        {
            new[] { "VMtoolStripMenuItem1_Click", "dataGridvInfo", "web01", "at" },
            new[] { "CPUToolStripMenuItem_Click", "dataGridvCPU", "db01", "at" },
            new[] { "MemoryToolStripMenuItem_Click", "dataGridvMemory", "web01", "at" },
            new[] { "toolStripMenuItem1_Click", "dataGridvDisk", "independent_persistent", "at" },
            new[] { "PartiontoolStripMenuItem_Click", "dataGridvPartition", "/var/lib/pgsql", "at" },
            new[] { "NetworktoolStripMenuItem1_Click", "dataGridvNetwork", "dvPG-Prod", "at" },
            new[] { "toolStripMenuItem2_Click", "dataGridvCD", "CD/DVD drive 1", "at" },
            new[] { "toolStripMenuItem3_Click", "dataGridvUSB", "SafeNet eToken 5110", "at" },
            new[] { "SnapshotToolStripMenuItem_Click", "dataGridvSnapshot", "before-patch", "at" },
            new[] { "vMToolsToolStripMenuItem_Click", "dataGridvTools", "upgradeAtPowerCycle", "at" },
            new[] { "vSourceStripMenuItem_Click", "dataGridvSource", "VMware vCenter Server", "" },
            new[] { "vRPToolStripMenuItem_Click", "dataGridvRP", "/DC01/Cluster01/Resources/Production", "" },
            new[] { "vClusterStripMenuItem_Click", "dataGridvCluster", "Cluster01", "a" },
            new[] { "vHostToolstripMenuItem_Click", "dataGridvHost", "FD-Rack1", "at" },
            new[] { "vHBAToolStripMenuItem_Click", "dataGridvHBA", "vmhba64", "" },
            new[] { "NICToolStripMenuItem_Click", "dataGridvNIC", "vmnic3", "" },
            new[] { "vSwitchToolStripMenuItem_Click", "dataGridvSwitch", "vSwitch0", "" },
            new[] { "vPortToolStripMenuItem_Click", "dataGridvPort", "Management Network", "" },
            new[] { "dvSwitchtoolStripMenuItem_Click", "dataGriddvSwitch", "dvSwitch01", "a" },
            new[] { "dvPorttoolStripMenuItem_Click", "dataGriddvPort", "dvPG-vMotion", "" },
            new[] { "vConsoleToolStripMenuItem_Click", "dataGridvSC_VMK", "vmk1", "" },
            new[] { "DatastoreToolStripMenuItem_Click", "dataGridvDatastore", "ds-vmfs01", "a" },
            new[] { "multiPathToolStripMenuItem_Click", "dataGridvMultiPath", "VMW_PSP_RR", "" },
            new[] { "licenseToolStripMenuItem_Click_1", "dataGridvLicense", "VMware vSphere 8 Enterprise Plus", "" },
        };

        /// <summary>
        /// Each Tabs entry's flags are tested with Contains, so "at" asks for both the CostCenter
        /// and the Owner columns, "a" for CostCenter only and "" for neither.
        /// </summary>
        [Fact]
        public void EveryTabFromTheMenusShowsTheSampleRowsWithTagsAndAnnotations()
        {
            Keep(() =>
            {
                // Keep records and restores this setting, so turning it on here does not carry
                // over to other tests.
                MivaTo.Properties.Settings.Default.GetFileInfo = true;
                using (var main = Ui.Start(server.Address))
                {
                    foreach (var tab in Tabs)
                    {
                        Ui.Call(main, tab[0], main, EventArgs.Empty);
                        var grid = Ui.Get<DataGridView>(main, tab[1]);
                        // Cells gathers the text of every cell into one set, so the sample value
                        // may sit in any column of the grid.
                        Assert.True(Cells(grid).Contains(tab[2]), tab[1] + " does not show " + tab[2]);
                        if (tab[3].Contains("a"))
                            Assert.True(grid.Columns.Cast<DataGridViewColumn>().Any(c => c.HeaderText == "CostCenter" &&
                                Ui.Column(grid, c.Name).Any(v => v.StartsWith("CC-"))), tab[1] + " has no CostCenter values");
                        if (tab[3].Contains("t"))
                            Assert.True(grid.Columns.Cast<DataGridViewColumn>().Any(c => c.Name.EndsWith("_tags_Owner") &&
                                Ui.Column(grid, c.Name).Any(v => v != "")), tab[1] + " has no Owner tags");
                    }
                    // vFileInfo has no menu item; a click on its tab selects it.
                    Ui.Get<TabControl>(main, "TabPages").SelectTab("tabvFileInfo");
                    Assert.Contains("win2022.iso", Ui.Column(Ui.Get<DataGridView>(main, "dataGridvFileInfo"), "vFileInfoFileName"));
                }
            });
        }

        [Fact]
        public void RefreshLoadsTheInventoryAgain()
        {
            Keep(() =>
            {
                using (var main = Ui.Start(server.Address))
                {
                    var lastRefresh = Ui.Get<ToolStripStatusLabel>(main, "StatusLastRefresh");
                    // Returns the status text from before the refresh, after putting "stale" into
                    // the first vInfo row.
                    string before = MarkStale(main, lastRefresh);
                    Ui.Call(main, "refreshToolStripMenuItem_Click", main, EventArgs.Empty);
                    AssertReloaded(main, lastRefresh, before);
                }
            });
        }

        [Fact]
        public void FilterNarrowsTheTabsAndASavedFilterIsUsedAtTheNextStart()
        {
            Keep(() =>
            {
                // Captured before any filter is set, so that the second start can begin from
                // unfiltered statics.
                var unfiltered = Statics(typeof(FilterClass));
                // Off at the start, so the filter can only be saved by ticking cbSaveFilter in the
                // dialog.
                MivaTo.Properties.Settings.Default.FSaveFilter = false;
                using (var main = Ui.Start(server.Address))
                {
                    using (Ui.Answer(form =>
                    {
                        if (!(form is Filter))
                            return false;
                        Ui.Get<CheckBox>(form, "cbPoweredOn").Checked = true;
                        Ui.Get<TextBox>(form, "textBoxDataCenter").Text = "DC01";
                        Ui.Get<CheckBox>(form, "cbSaveFilter").Checked = true;
                        Ui.Get<Button>(form, "buttonOK").PerformClick();
                        return true;
                    }))
                        Ui.Call(main, "toolStripMenuFilter_Click", main, EventArgs.Empty);

                    // Of the sample VMs, only db01 and web01 are powered on, and the filter must
                    // carry over to the CPU tab as well.
                    AssertPoweredOnOnly(main, "dataGridvInfo", "vInfoVMName");
                    Ui.Call(main, "CPUToolStripMenuItem_Click", main, EventArgs.Empty);
                    AssertPoweredOnOnly(main, "dataGridvCPU", "vCPUVMName");
                }

                // The next start: the criteria come back from the saved settings.
                MivaTo.Properties.Settings.Default.Reload();
                // Writing back the unfiltered values clears the in-memory criteria, so the second
                // window can only be filtered by what Reload read from the saved settings.
                foreach (var field in unfiltered)
                    field.Key.SetValue(null, field.Value);
                using (var main = Ui.Start(server.Address))
                    AssertPoweredOnOnly(main, "dataGridvInfo", "vInfoVMName");
            });
        }

        [Fact]
        public void DatacenterFilterLeavesTheClustersOfThatDatacenterOnVCluster()
        {
            Keep(() =>
            {
                using (var main = Ui.Start(server.Address))
                {
                    // DC02 holds Cluster02 and no hosts; DC01 holds Cluster01 and both hosts.
                    foreach (var datacenter in new[] { "DC02", "DC01" })
                    {
                        using (Ui.Answer(form =>
                        {
                            if (!(form is Filter))
                                return false;
                            Ui.Get<TextBox>(form, "textBoxDataCenter").Text = datacenter;
                            Ui.Get<Button>(form, "buttonOK").PerformClick();
                            return true;
                        }))
                            Ui.Call(main, "toolStripMenuFilter_Click", main, EventArgs.Empty);
                        Ui.Call(main, "vClusterStripMenuItem_Click", main, EventArgs.Empty);
                        // Replace maps DC02 to Cluster02 and DC01 to Cluster01, and the grid must
                        // hold exactly that one name. DC01 coming after DC02 shows that each OK
                        // replaces the earlier datacenter instead of adding to it.
                        Assert.Equal(new[] { datacenter.Replace("DC", "Cluster") },
                                     Ui.Column(Ui.Get<DataGridView>(main, "dataGridvCluster"), "vClusterName"));
                    }
                }
            });
        }

        [Fact]
        public void PreferenceThatNeedsAReloadReloadsAndFillsItsColumn()
        {
            Keep(() =>
            {
                // With folders off at the start, every vInfoFolder cell must be empty before the
                // dialog is opened.
                MivaTo.Properties.Settings.Default.vInfoShowFolder = false;
                using (var main = Ui.Start(server.Address))
                {
                    var grid = Ui.Get<DataGridView>(main, "dataGridvInfo");
                    Assert.All(Ui.Column(grid, "vInfoFolder"), Assert.Empty);
                    using (Ui.Answer(form =>
                    {
                        if (!(form is FPreferences))
                            return false;
                        Ui.Get<CheckBox>(form, "cbShowFolder").Checked = true;
                        Ui.Get<Button>(form, "buttonOK").PerformClick();
                        return true;
                    }))
                        Ui.Call(main, "toolStripPreferences_Click", main, EventArgs.Empty);
                    // No refresh is called here, so pressing OK in the preferences dialog must
                    // reload the inventory by itself for the folder path to appear.
                    Assert.Contains("/DC01/Production", Ui.Column(grid, "vInfoFolder"));
                }
            });
        }

        [Fact]
        public void HealthCheckShowsTheMessagesAndASwitchTurnedOffInPropertiesRemovesItsRows()
        {
            Keep(() =>
            {
                // Snapshot checks are on at the start, so Snapshot messages must be present before
                // the properties dialog turns them off.
                MivaTo.Properties.Settings.Default.HCSnapshot = true;
                using (var main = Ui.Start(server.Address))
                {
                    Ui.Call(main, "HealthCheckToolStripMenuItem_Click", main, EventArgs.Empty);
                    // The handler must switch to the health tab on its own.
                    Assert.Equal("tabvHealth", Ui.Get<TabControl>(main, "TabPages").SelectedTab.Name);
                    var grid = Ui.Get<DataGridView>(main, "dataGridvHealth");
                    Assert.Contains("Snapshot", Ui.Column(grid, "vHealthMessageType"));

                    using (Ui.Answer(form =>
                    {
                        if (!(form is FHealthCheckProperties))
                            return false;
                        Ui.Get<CheckBox>(form, "cbCheckSnapShots").Checked = false;
                        Ui.Get<Button>(form, "buttonOK").PerformClick();
                        return true;
                    }))
                        Ui.Call(main, "HealthPropertiesToolStripMenuItem_Click", main, EventArgs.Empty);
                    // The column is read again after the dialog closes. Snapshot rows are gone
                    // while Datastore storage rows remain, so the list was rebuilt with the other
                    // checks kept, not cleared.
                    var types = Ui.Column(grid, "vHealthMessageType").ToList();
                    Assert.DoesNotContain("Snapshot", types);
                    Assert.Contains("Datastore storage", types);
                }
            });
        }

        [Fact]
        public void KeepAliveTickKeepsTheSessionAndAutoRefreshesAfterItsInterval()
        {
            Keep(() =>
            {
                using (var main = Ui.Start(server.Address))
                {
                    // Set on the statics directly after the start, with an interval of 1, and the
                    // single tick below is expected to trigger the refresh.
                    PreferencesClass.AutoRefresh = true;
                    PreferencesClass.AutoRefreshInterval = 1;
                    var lastRefresh = Ui.Get<ToolStripStatusLabel>(main, "StatusLastRefresh");
                    string before = MarkStale(main, lastRefresh);
                    // The timer handler is called directly instead of waiting for the timer.
                    Ui.Call(main, "KeepAliveTimer_Tick", main, EventArgs.Empty);
                    // A failed CurrentTime would have disconnected and closed the window.
                    Assert.False(main.IsDisposed);
                    Assert.True(VISDK.Connected);
                    AssertReloaded(main, lastRefresh, before);
                }
            });
        }

        // Runs the body on the UI thread and puts back the filter, preference and health values
        // and the saved settings it found.
        static void Keep(Action body)
        {
            Ui.Run(() =>
            {
                // Taken inside the lambda before the body runs, so anything the body or the window
                // changes is put back.
                var statics = Statics(typeof(FilterClass), typeof(PreferencesClass), typeof(HealthClass));
                var settings = MivaTo.Properties.Settings.Default;
                // Every defined setting's current value, by name. Save at the end writes these
                // values back to the stored settings, because tests such as the filter one save
                // changed values through their dialogs.
                var saved = settings.Properties.Cast<SettingsProperty>().ToDictionary(p => p.Name, p => settings[p.Name]);
                try
                {
                    body();
                }
                finally
                {
                    // Runs even when the body throws. For a field holding a reference type, the
                    // saved value is the same object, so changes made inside that object are not
                    // undone.
                    foreach (var field in statics)
                        field.Key.SetValue(null, field.Value);
                    foreach (var setting in saved)
                        settings[setting.Key] = setting.Value;
                    settings.Save();
                }
            });
        }

        static System.Collections.Generic.Dictionary<FieldInfo, object> Statics(params Type[] types)
        {
            // Readonly (IsInitOnly) and const (IsLiteral) fields are left out because they cannot
            // be set back.
            return types.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                        .Where(f => !f.IsInitOnly && !f.IsLiteral)
                        .ToDictionary(f => f, f => f.GetValue(null));
        }

        static System.Collections.Generic.HashSet<string> Cells(DataGridView grid)
        {
            // Convert.ToString turns null into "" and duplicates collapse, so the set only answers
            // whether a text appears anywhere in the grid.
            return new System.Collections.Generic.HashSet<string>(grid.Rows.Cast<DataGridViewRow>()
                .SelectMany(r => r.Cells.Cast<DataGridViewCell>()).Select(c => Convert.ToString(c.Value)));
        }

        // Puts a value into vInfo that only a new load replaces, and waits for the clock to move
        // on so that the "Last refresh" time changes.
        static string MarkStale(FMain main, ToolStripStatusLabel lastRefresh)
        {
            // Only the grid cell is overwritten, not the server's data, so only a fresh load
            // replaces it.
            Ui.Get<DataGridView>(main, "dataGridvInfo").Rows[0].Cells["vInfoVMName"].Value = "stale";
            // 1100 ms crosses a whole-second boundary, so a time shown to the second must differ
            // after the reload.
            Thread.Sleep(1100);
            return lastRefresh.Text;
        }

        static void AssertReloaded(FMain main, ToolStripStatusLabel lastRefresh, string before)
        {
            Assert.NotEqual(before, lastRefresh.Text);
            var names = Ui.Column(Ui.Get<DataGridView>(main, "dataGridvInfo"), "vInfoVMName").ToList();
            Assert.DoesNotContain("stale", names);
            // The sample inventory has five VMs, so the reload neither lost nor added a row.
            Assert.Equal(5, names.Count);
        }

        static void AssertPoweredOnOnly(FMain main, string grid, string column)
        {
            // The names are sorted before comparing, so the grid order does not matter; exactly
            // db01 and web01 must remain.
            Assert.Equal(new[] { "db01", "web01" }, Ui.Column(Ui.Get<DataGridView>(main, grid), column).OrderBy(n => n));
            // The StatusFilter label must be visible while a filter is active.
            Assert.True(Ui.Get<ToolStripStatusLabel>(main, "StatusFilter").Visible, "no filter icon");
        }
    }
}
