using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace MivaTo
{
    public partial class FMain
    {
        #region Initialize vHealth Tab
        /// <summary>
        /// Fills the health grid with one row per finding of the HealthClass checks for every VM,
        /// host and datastore, plus the zombie files found on the datastores. The page has no
        /// refresh flag: it is rebuilt on every call, so changed health settings show at once.
        /// </summary>
        private void TabPagevHealth()
        {
            System.Reflection.MethodBase m = System.Reflection.MethodBase.GetCurrentMethod();
            if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Started"); }

            // Zombie files need the complete datastore search results; the wait comes before the
            // grid is cleared, so a call made while waiting cannot mix its rows with these.
            if (HealthClass.CheckZombies) { WaitForBrowseThread(); }

            Application.DoEvents();
            this.Cursor = Cursors.WaitCursor;
            dataGridvHealth.Rows.Clear();

            int rowCounter = 0;
            StatusFilter.Visible = FilterClass.ShowFilterIcon();

            // VMs, with the same filters as the VM tabs
            for (int i = 0; i < VISDK.InventoryCounter; i++)
            {
                if (FilterClass.ShowFilterIcon())
                {
                    if (!FilterClass.DisplayVirtualMachine(i)) { continue; }
                    if (!FilterClass.DisplayPowerstate(i)) { continue; }
                    if (!FilterClass.DisplayDataCenter(VISDK.GetDatacenterName(VISDK.GetSummaryRuntimeHost(i)))) { continue; }
                    if (!FilterClass.DisplayCluster(VISDK.GetClusterName(VISDK.GetSummaryRuntimeHost(i)))) { continue; }
                    if (!FilterClass.DisplayHost(VISDK.GetHostName(VISDK.GetSummaryRuntimeHost(i)))) { continue; }
                    if (!FilterClass.DisplayVMName(i)) { continue; }
                    if (!FilterClass.DisplayNotes(i)) { continue; }
                }

                string VMname = VISDK.GetInventoryProperty(i, "summary.config.name");

                // Each message function returns null when its switch is off.
                Vim25Api.VirtualDevice[] vDevices = VISDK.GetDeviceInfo(i);
                for (int j = 0; vDevices != null && j < vDevices.Length; j++)
                {
                    AddHealthRow(ref rowCounter, VMname, HealthClass.CDROMMessage(vDevices[j]), "CDROM");
                    AddHealthRow(ref rowCounter, VMname, HealthClass.USBMessage(vDevices[j]), "USB");
                }
                AddHealthRow(ref rowCounter, VMname, HealthClass.SnapshotMessage(i), "Snapshot");
                AddHealthRow(ref rowCounter, VMname, HealthClass.ToolsMessage(i), "VMware tools");
                AddHealthRow(ref rowCounter, VMname, HealthClass.ConsolidationNeededMessage(i), "Consolidation");
                AddHealthRow(ref rowCounter, VMname, HealthClass.InconsistentFolderMessage(i), "Inconsistent folder name");

                Vim25Api.GuestDiskInfo[] guestDiskInfo = VISDK.GetGuestDiskInfo(i);
                for (int j = 0; guestDiskInfo != null && j < guestDiskInfo.Length; j++)
                {
                    AddHealthRow(ref rowCounter, VMname, HealthClass.GuestStorageMessage(guestDiskInfo[j]), "Guest storage");
                }
            }

            // Hosts, with the same filters as the host tab
            for (int i = 0; i < VISDK.HostInventoryCounter; i++)
            {
                if (FilterClass.ShowFilterIcon() == false || (FilterClass.DisplayDataCenter(VISDK.GetDatacenterName(VISDK.GetHostInventoryProperty(i, "parent"))) && FilterClass.DisplayCluster(VISDK.GetClusterName(VISDK.GetHostInventoryProperty(i, "parent"))) && FilterClass.DisplayHost(VISDK.GetHostInventoryProperty(i, "name"))))
                {
                    AddHealthRow(ref rowCounter, VISDK.GetHostInventoryProperty(i, "name"), HealthClass.VCPUsPerCore(i), "vCPUs per core");
                }
            }

            // Datastores, unfiltered like the datastore tab
            for (int i = 0; i < VISDK.DatastoreInventoryCounter; i++)
            {
                string DSname = VISDK.GetDatastoreInventoryProperty(i, "summary.name");
                AddHealthRow(ref rowCounter, DSname, HealthClass.HostStorageMessage(i), "Datastore storage");
                AddHealthRow(ref rowCounter, DSname, HealthClass.VMsOnStorage(i), "VMs per datastore");
            }

            // Zombie files: .vmx, .vmtx and .vmdk paths that SearchDatastoreThread found on the
            // datastores and that no VM of the inventory names in its file layout or vmx path.
            if (HealthClass.CheckZombies)
            {
                HashSet<string> vmFiles = new HashSet<string>();
                for (int i = 0; i < VISDK.InventoryCounter; i++)
                {
                    string vmPathName = VISDK.GetInventoryProperty(i, "summary.config.vmPathName");
                    if (vmPathName != null) { vmFiles.Add(vmPathName); }
                    Vim25Api.VirtualMachineFileLayoutExFileInfo[] layoutFiles = VISDK.GetVirtualMachineFileLayoutExFileInfo(i);
                    for (int j = 0; layoutFiles != null && j < layoutFiles.Length; j++)
                    {
                        if (layoutFiles[j].name != null) { vmFiles.Add(layoutFiles[j].name); }
                    }
                }

                // Add returns false for a file that a VM names, and for a path already reported.
                foreach (object vmpath in VISDK._BrowserResult.ToArray())
                {
                    if (vmFiles.Add((string)vmpath))
                    {
                        AddHealthRow(ref rowCounter, (string)vmpath, "Zombie file! No VM in the inventory uses this file.", "Zombie file");
                    }
                }
            }

            dataGridvHealth.AutoResizeColumns();
            string sortcolumn = "vHealthName";
            if (dataGridvHealth.SortedColumn != null) { sortcolumn = dataGridvHealth.SortedColumn.Name; }
            dataGridvHealth.Sort(dataGridvHealth.Columns[sortcolumn], ListSortDirection.Ascending);

            StatusGridCounter.Text = rowCounter + " rows";
            if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Number of rows: " + rowCounter); }
            this.Cursor = Cursors.Default;
            if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Exit"); }
        }

        /// <summary>
        /// Adds one health row when message is not null.
        /// </summary>
        private void AddHealthRow(ref int rowCounter, string name, string message, string messageType)
        {
            if (message == null) { return; }
            if (logger.IsInfoEnabled) { logger.Info("TabPagevHealth Add Row for " + name + ": " + message); }

            dataGridvHealth.Rows.Add();
            dataGridvHealth.Rows[rowCounter].Cells["vHealthName"].Value = name;
            dataGridvHealth.Rows[rowCounter].Cells["vHealthMessage"].Value = message;
            dataGridvHealth.Rows[rowCounter].Cells["vHealthMessageType"].Value = messageType;
            dataGridvHealth.Rows[rowCounter].Cells["vHealthVISDKServer"].Value = VISDK.Server;
            dataGridvHealth.Rows[rowCounter].Cells["vHealthInstanceUUID"].Value = InstanceUUID;
            rowCounter++;
        }

        /// <summary>
        /// The datastore search runs in BrowseThread after the inventory is loaded; its results are
        /// complete only when the thread has stopped. Waits the way the file info tab waits.
        /// </summary>
        private void WaitForBrowseThread()
        {
            if (BrowseThread == null || BrowseThread.ThreadState == ThreadState.Stopped) { return; }

            FWait PleaseWait = new FWait();
            PleaseWait.Show();
            PleaseWait.Text = "MivaTo: Wait for the datastore search thread.";
            PleaseWait.Refresh();
            while (BrowseThread.ThreadState != ThreadState.Stopped)
            {
                if (PleaseWait.Text.Length > 150) { PleaseWait.Text = "MivaTo: Wait for the datastore search thread."; }
                PleaseWait.Text = PleaseWait.Text + ".";
                PleaseWait.Refresh();
                Application.DoEvents();
                Thread.Sleep(1000);
            }
            PleaseWait.Close();
        }
        #endregion
    }
}
