/*
 * Fills the vInfo grid on the main form with one row per virtual machine from the inventory held
 * by VISDK, reading each VM by its inventory index. It rebuilds only when the
 * TabPagevInfo_Refresh_data flag is set, and clears the flag so later visits reuse the grid.
 * Before any row is written it inserts custom-field and tag columns, because later cell writes
 * look those columns up by name. Rows pass through the FilterClass checks when a filter is active,
 * and PreferencesClass options switch several column groups on or off. The pass ends by sorting
 * the grid and writing the row count to the status bar.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Net.Sockets;

using ClosedXML.Excel;

using log4net;
using log4net.Config;
using Vim25Api;
using System.Runtime.InteropServices.ComTypes;

namespace MivaTo
{
    public partial class FMain : Form
    {
       private void TabPagevInfo()
        {
            // The current method's name prefixes every log line below, so debug output can be
            // traced to this routine.
            System.Reflection.MethodBase m;
            m = System.Reflection.MethodBase.GetCurrentMethod();
            if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Started"); }

            int RowCounter = 0;
            string VMName;

            // When no refresh is pending, the grid keeps the rows from the previous build and only
            // the status counter is updated from the rows already present.
            if (TabPagevInfo_Refresh_data == false)
            {
                StatusGridCounter.Text = dataGridvInfo.RowCount.ToString() + " rows";
                if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Exit"); }
                return;
            }

            // The flag is cleared before the rebuild starts, so this method does no further work
            // until other code sets it true again.
            TabPagevInfo_Refresh_data = false;
            this.Cursor = Cursors.WaitCursor;
            Application.DoEvents(); //just to change cursor
            
            //Clear grid
            dataGridvInfo.Rows.Clear();
            // RowCounter counts rows added in this pass. It serves as the index of the row being
            // filled and as the final count shown in the status bar.
            RowCounter = 0;

            // The same ShowFilterIcon result decides below whether rows are filtered at all, so
            // the status icon shows exactly when filtering applies.
            StatusFilter.Visible = FilterClass.ShowFilterIcon();

            //Add CustomFields
            if (PreferencesClass.ExcludeAnnotations == false)
            { 
                // The sorted list maps each header text (the key) to the field key (the value).
                // Column names use the field key, and the row loop later finds columns with that
                // key as "CustomField" + key.
                System.Collections.Generic.SortedList<string, string> customFields = VISDK.GetCustomFieldHeaders("VirtualMachine");
                // Custom-field columns go directly after the notes column, in the sorted order of
                // their header texts.
                int index = dataGridvInfo.Columns["vInfoNotes"].Index;

                try
                {
                    foreach (KeyValuePair<string, string> fieldkeys in customFields)
                    {
                        DataGridViewTextBoxColumn txtColTmp = new DataGridViewTextBoxColumn();
                        txtColTmp.Name = "CustomField" + fieldkeys.Value;
                        txtColTmp.HeaderText = fieldkeys.Key;
                        txtColTmp.Width = 200;
                        if (!dataGridvInfo.Columns.Contains("CustomField" + fieldkeys.Value))
                        {
                            // A column is inserted only once across rebuilds, so refreshing the
                            // tab does not create duplicate columns.
                            dataGridvInfo.Columns.Insert(index + 1, txtColTmp);
                        }
                        // The position advances even when the column already exists. For example,
                        // if notes is column 10 and headers A and B are returned, A lands at 11
                        // and B at 12; if A already exists, B still lands at 12.
                        index++;
                    }
                }
                catch (Exception e)
                {
                    // A failure here skips the remaining custom columns. Writes into those missing
                    // columns in the row loop are caught and logged there.
                    if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Handled Exception: during adding CustomFieldHeaders " + e.Message); }
                }
            }
            
            //Add Tags
            if (PreferencesClass.ExcludeTags == false)
            { 
                try
                {
                    // Each hashtable describes one tag column, with a "Name" used in the column
                    // name and header and a "Desc" used as the tooltip.
                    List<Hashtable> Tag = VISDK.GetTagColumnNames(ref VISDK.cisAssociatedTag, "VirtualMachine");
                    // Inserting at index + 1 puts the first tag at the datacenter column's own
                    // position and pushes datacenter one place right.
                    int index = dataGridvInfo.Columns["vInfoDataCenter"].Index - 1;   //Tag columns should be imnmediately before vInfoDatacenter

                    foreach (Hashtable t in Tag)
                    {
                        DataGridViewTextBoxColumn txtColTmp = new DataGridViewTextBoxColumn();
                        if (!dataGridvInfo.Columns.Contains("vInfo_tags_" + t["Name"].ToString()))
                        {
                            txtColTmp.Name = "vInfo_tags_" + t["Name"].ToString();
                            txtColTmp.HeaderText = t["Name"].ToString();
                            txtColTmp.ToolTipText = t["Desc"].ToString();
                            txtColTmp.Width = 200;
                            dataGridvInfo.Columns.Insert(index + 1, txtColTmp);
                            // Unlike the custom-field loop, the position advances only when a
                            // column is actually inserted. New tags therefore pile up in order
                            // just before the datacenter column.
                            index++;
                        }
                    }

                }
                catch (Exception e)
                {
                    // If reading tag names or building a column throws, the remaining tag columns
                    // are not added in this pass. The row loop below catches its own tag-write
                    // failures.
                    if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Handled Exception: during adding tags " + e.Message); }
                }
            }

                //for 1 loop
                for (int j = 0; j < 1; j++)
                {

                    // VISDK.InventoryCounter is the number of inventory entries, and i is the
                    // index that every VISDK getter below takes.
                    for (int i = 0; i < VISDK.InventoryCounter; i++)
                    {
                        // With no active filter every VM gets a row. Otherwise the VM must pass
                        // all checks: VM, power state, datacenter, cluster and host (all three
                        // taken from the VM's runtime host), name and notes.
                        if (!FilterClass.ShowFilterIcon() || (
                                FilterClass.DisplayVirtualMachine(i) && FilterClass.DisplayPowerstate(i)
                                && FilterClass.DisplayDataCenter(VISDK.GetDatacenterName(VISDK.GetSummaryRuntimeHost(i)))
                                && FilterClass.DisplayCluster(VISDK.GetClusterName(VISDK.GetSummaryRuntimeHost(i)))
                                && FilterClass.DisplayHost(VISDK.GetHostName(VISDK.GetSummaryRuntimeHost(i)))
                                && FilterClass.DisplayVMName(i) && FilterClass.DisplayNotes(i)
                         ))
                        {
                            // A blank row is added first, and every cell below is written into it
                            // by column name through RowCounter.
                            dataGridvInfo.Rows.Add();

                            VMName = VISDK.GetInventoryProperty(i, "summary.config.name");
                            if (logger.IsInfoEnabled) { logger.Info(m.Name + " Add Row for VM: " + VMName); }

                            dataGridvInfo.Rows[RowCounter].Cells["vInfoVMName"].Value = VMName;
                            dataGridvInfo.Rows[RowCounter].Cells["vInfoPowerState"].Value = VISDK.GetInventoryProperty(i, "summary.runtime.powerState");
                            dataGridvInfo.Rows[RowCounter].Cells["vInfoTemplate"].Value = VISDK.GetInventoryProperty(i, "summary.config.template");    //bool
                            dataGridvInfo.Rows[RowCounter].Cells["vInfoConfigStatus"].Value = VISDK.GetInventoryProperty(i, "configStatus");
                            dataGridvInfo.Rows[RowCounter].Cells["vInfoGuestHostName"].Value = VISDK.GetInventoryProperty(i, "guest.hostName");
                            dataGridvInfo.Rows[RowCounter].Cells["vInfoGuestState"].Value = VISDK.GetInventoryProperty(i, "guest.guestState");
                            dataGridvInfo.Rows[RowCounter].Cells["vInfoHeartbeat"].Value = VISDK.GetInventoryProperty(i, "summary.quickStats.guestHeartbeatStatus");
                            dataGridvInfo.Rows[RowCounter].Cells["vInfoConsolidationNeeded"].Value = VISDK.GetInventoryProperty(i, "runtime.consolidationNeeded");   //bool

                            dataGridvInfo.Rows[RowCounter].Cells["vInfoFirmware"].Value = VISDK.GetInventoryProperty(i, "config.firmware");
                            dataGridvInfo.Rows[RowCounter].Cells["vInfoPrimaryIPAddress"].Value = VISDK.GetInventoryProperty(i, "guest.ipAddress");

                            try
                            {
                                DateTime dtChange = System.DateTime.MinValue;
                                string sProp1 = VISDK.GetInventoryProperty(i, "config.changeVersion");
                                // Convert.ToDateTime returns DateTime.MinValue for a null string
                                // instead of throwing, which is why the null test comes after the
                                // conversion. A string that cannot be parsed throws, and the empty
                                // catch leaves the cell empty.
                                dtChange = Convert.ToDateTime(sProp1);
                                if (sProp1 == null)
                                {
                                    dataGridvInfo.Rows[RowCounter].Cells["vInfoChangeVersion"].Value = null;
                                }
                                else
                                {
                                    // Dates are shown in local time as yyyy/MM/dd HH:mm:ss. This
                                    // zero-padded, year-first text sorts in chronological order
                                    // when the grid sorts the column as strings.
                                    dataGridvInfo.Rows[RowCounter].Cells["vInfoChangeVersion"].Value = dtChange.ToLocalTime().ToString("yyyy/MM/dd HH:mm:ss");
                                }
                            }
                            catch
                            {
                            }

                            try
                            {
                                DateTime dtCreate = System.DateTime.MinValue;
                                string sProp2 = VISDK.GetInventoryProperty(i, "config.createDate");
                                // Uses the same pattern as the change-version cell: a null
                                // property gives MinValue and then a null cell, and a parse
                                // failure leaves the cell untouched.
                                dtCreate = Convert.ToDateTime(sProp2);
                                if (sProp2 == null)
                                {
                                    dataGridvInfo.Rows[RowCounter].Cells["vInfoCreateDate"].Value = null;
                                }
                                else
                                {
                                    dataGridvInfo.Rows[RowCounter].Cells["vInfoCreateDate"].Value = dtCreate.ToLocalTime().ToString("yyyy/MM/dd HH:mm:ss");
                                }
                            }
                            catch
                            {
                            }

                            dataGridvInfo.Rows[RowCounter].Cells["vInfoConnectionState"].Value = VISDK.GetInventoryProperty(i, "summary.runtime.connectionState");

                            // Suspend time is filled only for suspended VMs; for any other state
                            // the cell stays empty. A missing or unparseable time leads to an
                            // explicit null.
                            if (VISDK.GetInventoryProperty(i, "summary.runtime.powerState") == "suspended")
                            {
                                try
                                {
                                    DateTime dt = System.DateTime.MinValue;
                                    dt = Convert.ToDateTime(VISDK.GetInventoryProperty(i, "summary.runtime.suspendTime"));
                                    dataGridvInfo.Rows[RowCounter].Cells["vInfoSuspendTime"].Value = dt.ToLocalTime().ToString("yyyy/MM/dd HH:mm:ss");
                                }
                                catch
                                {
                                    dataGridvInfo.Rows[RowCounter].Cells["vInfoSuspendTime"].Value = null;
                                }
                            }
                            
                            // Boot time is read only for powered-on VMs. The cell is nulled first
                            // and then set only when the property exists, so an absent boot time
                            // shows as empty rather than as DateTime.MinValue.
                            if (VISDK.GetInventoryProperty(i, "summary.runtime.powerState") == "poweredOn")
                            {
                                try
                                {
                                    DateTime dt = System.DateTime.MinValue;
                                    string sProp3 = VISDK.GetInventoryProperty(i, "summary.runtime.bootTime");
                                    dataGridvInfo.Rows[RowCounter].Cells["vInfoBootTime"].Value = null;
                                    if (sProp3 != null)
                                    {
                                        dt = Convert.ToDateTime(sProp3);
                                        dataGridvInfo.Rows[RowCounter].Cells["vInfoBootTime"].Value = dt.ToLocalTime().ToString("yyyy/MM/dd HH:mm:ss");
                                    }
                                }
                                catch
                                {
                                    dataGridvInfo.Rows[RowCounter].Cells["vInfoBootTime"].Value = null;
                                }
                            }

                            dataGridvInfo.Rows[RowCounter].Cells["vInfoCPUs"].Value = VISDK.GetInventoryPropertyInt(i, "summary.config.numCpu");

                            dataGridvInfo.Rows[RowCounter].Cells["vInfoMemory"].Value = VISDK.GetInventoryPropertyInt(i, "summary.config.memorySizeMB");

                            bool isSRMPlaceHolder = VISDK.GetSRMPlaceholderBool(i);
                            // The flag is stored as the text "True" or "False", not as a bool
                            // value.
                            dataGridvInfo.Rows[RowCounter].Cells["vInfoSRMPlaceholder"].Value = isSRMPlaceHolder.ToString();

                            try
                            {
                                // If the getter returns null, reading level throws and the catch
                                // writes a null cell.
                                LatencySensitivity ls = VISDK.GetLatencySensitivity(i);
                                dataGridvInfo.Rows[RowCounter].Cells["vInfoLatencySensitivity"].Value = ls.level.ToString();
                            }
                            catch
                            {
                                dataGridvInfo.Rows[RowCounter].Cells["vInfoLatencySensitivity"].Value = null;
                            }

                            try
                            {
                                dataGridvInfo.Rows[RowCounter].Cells["vInfoRebootPowerOff"].Value = VISDK.GetInventoryProperty(i, "config.rebootPowerOff");
                            }
                            catch
                            {
                                dataGridvInfo.Rows[RowCounter].Cells["vInfoRebootPowerOff"].Value = null;
                            }

                            // Each boot option is read in its own try, so a null bo or a failing
                            // field empties only that one cell and leaves the others filled.
                            VirtualMachineBootOptions bo = VISDK.GetBootOptions(i);
                            try
                            {
                                dataGridvInfo.Rows[RowCounter].Cells["vInfoBootDelay"].Value = bo.bootDelay;
                            }
                            catch
                            {
                                dataGridvInfo.Rows[RowCounter].Cells["vInfoBootDelay"].Value = null;
                            }

                            try
                            {
                                dataGridvInfo.Rows[RowCounter].Cells["vInfoBootRetryDelay"].Value = bo.bootRetryDelay;
                            }
                            catch
                            {
                                dataGridvInfo.Rows[RowCounter].Cells["vInfoBootRetryDelay"].Value = null;
                            }

                            try
                            {
                                dataGridvInfo.Rows[RowCounter].Cells["vInfoBootRetryEnabled"].Value = bo.bootRetryEnabled;
                            }
                            catch
                            {
                                dataGridvInfo.Rows[RowCounter].Cells["vInfoBootRetryEnabled"].Value = null;
                            }

                            try
                            {
                                dataGridvInfo.Rows[RowCounter].Cells["vInfoBootBios"].Value = bo.enterBIOSSetup;
                            }
                            catch
                            {
                                dataGridvInfo.Rows[RowCounter].Cells["vInfoBootBios"].Value = null;
                            }

                            try
                            {
                                dataGridvInfo.Rows[RowCounter].Cells["vInfoEfiSecureBoot"].Value = bo.efiSecureBootEnabled;
                            }
                            catch
                            {
                                dataGridvInfo.Rows[RowCounter].Cells["vInfoEfiSecureBoot"].Value = null;
                            }

                            // The hardware upgrade fields follow the same rule: a null info object
                            // yields three empty cells instead of an error.
                            ScheduledHardwareUpgradeInfo hwui = VISDK.GetScheduledHardwareUpgradeInfo(i);
                            try
                            {
                                dataGridvInfo.Rows[RowCounter].Cells["vInfoHWUpgradeStatus"].Value = hwui.scheduledHardwareUpgradeStatus;
                            }
                            catch
                            {
                                dataGridvInfo.Rows[RowCounter].Cells["vInfoHWUpgradeStatus"].Value = null;
                            }

                            try
                            {
                                dataGridvInfo.Rows[RowCounter].Cells["vInfoHWUpgradePolicy"].Value = hwui.upgradePolicy;
                            }
                            catch
                            {
                                dataGridvInfo.Rows[RowCounter].Cells["vInfoHWUpgradePolicy"].Value = null;
                            }

                            try
                            {
                                dataGridvInfo.Rows[RowCounter].Cells["vInfoHWTarget"].Value = hwui.versionKey;
                            }
                            catch
                            {
                                dataGridvInfo.Rows[RowCounter].Cells["vInfoHWTarget"].Value = null;
                            }

                            // The device list is fetched once and used for both the NIC pass and
                            // the disk pass. A null list skips both loops because of the null test
                            // in each loop condition.
                            VirtualDevice[] vehicul = VISDK.GetDeviceInfo(i);
                            int nic_count = 0;
                            string nic_label = null;
                            for (int deviceindex = 0; vehicul != null && deviceindex < vehicul.Length; deviceindex++)
                            {
                                if (vehicul[deviceindex] is VirtualEthernetCard)
                                {
                                    VirtualEthernetCard nic_device = (VirtualEthernetCard)vehicul[deviceindex];
                                    nic_count++;

                                    // The label comes from the standard network backing's device
                                    // name. Any other backing type makes the cast throw, and the
                                    // device summary text is used instead.
                                    try
                                    {
                                        nic_label = ((VirtualEthernetCardNetworkBackingInfo)nic_device.backing).deviceName;
                                    }
                                    catch
                                    {
                                        nic_label = nic_device.deviceInfo.summary;
                                    }


                                    // For distributed-switch backings the label is replaced by the
                                    // port-group name looked up from the port's portgroup key.
                                    // Other backings fail the cast and keep the label set above.
                                    try
                                    {
                                        nic_label = VISDK.GetDSPortNameV2(((VirtualEthernetCardDistributedVirtualPortBackingInfo)nic_device.backing).port.portgroupKey);
                                    }
                                    catch
                                    {
                                    }

                                    // Only the first eight NICs get a network cell. vInfoNICs
                                    // still counts every NIC, so a VM with 10 NICs shows 8 labels
                                    // and a count of 10.
                                    if (nic_count == 1) { dataGridvInfo.Rows[RowCounter].Cells["vInfoNetwork1"].Value = nic_label; }
                                    if (nic_count == 2) { dataGridvInfo.Rows[RowCounter].Cells["vInfoNetwork2"].Value = nic_label; }
                                    if (nic_count == 3) { dataGridvInfo.Rows[RowCounter].Cells["vInfoNetwork3"].Value = nic_label; }
                                    if (nic_count == 4) { dataGridvInfo.Rows[RowCounter].Cells["vInfoNetwork4"].Value = nic_label; }
                                    if (nic_count == 5) { dataGridvInfo.Rows[RowCounter].Cells["vInfoNetwork5"].Value = nic_label; }
                                    if (nic_count == 6) { dataGridvInfo.Rows[RowCounter].Cells["vInfoNetwork6"].Value = nic_label; }
                                    if (nic_count == 7) { dataGridvInfo.Rows[RowCounter].Cells["vInfoNetwork7"].Value = nic_label; }
                                    if (nic_count == 8) { dataGridvInfo.Rows[RowCounter].Cells["vInfoNetwork8"].Value = nic_label; }

                                }   //if (vehicul[deviceindex] is VirtualEthernetCard)

                            }   //for devices

                            dataGridvInfo.Rows[RowCounter].Cells["vInfoNICs"].Value = nic_count;



                            
                            Int64 diskTotal = 0;
                            try
                            {
                                // Each disk's capacity is turned from KiB to MiB with integer
                                // division before it is added, so rounding happens per disk. For
                                // example, disks of 1048576 KiB and 1500 KiB give 1024 + 1 = 1025.
                                for (int deviceindex = 0; vehicul != null && deviceindex < vehicul.Length; deviceindex++)
                                {
                                    if (vehicul[deviceindex] is VirtualDisk)
                                    {
                                        VirtualDisk disk = (VirtualDisk)vehicul[deviceindex];

                                        diskTotal = diskTotal + (disk.capacityInKB / 1024);
                                    }   //if (vehicul[deviceindex] is VirtualDisk)

                                }   //for devices
                            }
                            catch
                            {
                            }
                            // If the loop throws partway through, the total summed up to that
                            // point is still written.
                            dataGridvInfo.Rows[RowCounter].Cells["vInfoTotalDiskCapacityMiB"].Value = diskTotal;

                            try
                            {
                                // The committed and uncommitted storage values are in bytes.
                                // Dividing by 1048576 (2^20) gives MiB; for example, 2147483648 +
                                // 1073741824 bytes shows as 3072.
                                dataGridvInfo.Rows[RowCounter].Cells["vInfoProvisioned"].Value = ((VISDK.GetInventoryPropertyInt(i, "summary.storage.committed")
                                                                                                    + VISDK.GetInventoryPropertyInt(i, "summary.storage.uncommitted"))
                                                                                                    / 1048576);

                            }
                            catch
                            {
                                dataGridvInfo.Rows[RowCounter].Cells["vInfoProvisioned"].Value = null;
                            }

                            try
                            {
                                // In-use storage counts only committed bytes, using the same
                                // conversion to MiB.
                                dataGridvInfo.Rows[RowCounter].Cells["vInfoInUse"].Value = VISDK.GetInventoryPropertyInt(i, "summary.storage.committed") / 1048576;
                            }
                            catch
                            {
                                dataGridvInfo.Rows[RowCounter].Cells["vInfoInUse"].Value = null;
                            }

                            try
                            {
                                dataGridvInfo.Rows[RowCounter].Cells["vInfoUnshared"].Value = (VISDK.GetInventoryPropertyInt(i, "summary.storage.unshared") / 1048576);
                            }
                            catch
                            {
                                dataGridvInfo.Rows[RowCounter].Cells["vInfoUnshared"].Value = null;
                            }



                            // This and the next properties are copied straight from the inventory,
                            // with no conversion.
                            dataGridvInfo.Rows[RowCounter].Cells["vInfoInstallBootRequired"].Value = VISDK.GetInventoryProperty(i, "summary.config.installBootRequired");    //bool

                            dataGridvInfo.Rows[RowCounter].Cells["vInfoNumVirtualDisks"].Value = VISDK.GetInventoryPropertyInt(i, "summary.config.numVirtualDisks");

                            // These two values are looked up by option key through
                            // GetOptionValueVM, not by an inventory property path.
                            dataGridvInfo.Rows[RowCounter].Cells["vInfoCBT"].Value = VISDK.GetOptionValueVM(i, "ctkEnabled");

                            dataGridvInfo.Rows[RowCounter].Cells["vInfoEnableUUID"].Value = VISDK.GetOptionValueVM(i, "disk.EnableUUID");

                            dataGridvInfo.Rows[RowCounter].Cells["vInfoFaultToleranceState"].Value = VISDK.GetInventoryProperty(i, "summary.runtime.faultToleranceState");

                            dataGridvInfo.Rows[RowCounter].Cells["vInfoFTLatencyStatus"].Value = VISDK.GetInventoryProperty(i, "summary.quickStats.ftLatencyStatus");

                            dataGridvInfo.Rows[RowCounter].Cells["vInfoFTLogBandwidth"].Value = VISDK.GetInventoryProperty(i, "summary.quickStats.ftLogBandwidth");

                            dataGridvInfo.Rows[RowCounter].Cells["vInfoFTSecondaryLatency"].Value = VISDK.GetInventoryProperty(i, "summary.quickStats.ftSecondaryLatency");

                            try
                            {
                                FaultToleranceConfigInfo fi = VISDK.GetFTInfo(i);
                                dataGridvInfo.Rows[RowCounter].Cells["vInfoFTInfoRole"].Value = fi.role;
                            }
                            catch
                            {
                                dataGridvInfo.Rows[RowCounter].Cells["vInfoFTInfoRole"].Value = null;
                            }

                            // The replacements run from longest to shortest prefix: "vmx-07"
                            // becomes "7" and "vmx-13" becomes "13". Putting "vmx" first would
                            // leave "-07" behind.
                            string s = VISDK.GetInventoryProperty(i, "config.version");
                            if (s != null)
                            {
                                s = s.Replace("vmx-0", "");
                                s = s.Replace("vmx-", "");
                                s = s.Replace("vmx", "");
                            }
                            try
                            {
                                
                                // A numeric version is stored as a number so that it sorts
                                // numerically. Text that does not convert is stored as the
                                // stripped string. A null string converts to 0.
                                dataGridvInfo.Rows[RowCounter].Cells["vInfoVersion"].Value = Convert.ToInt16(s);
                            }
                            catch
                            {
                                dataGridvInfo.Rows[RowCounter].Cells["vInfoVersion"].Value = s;
                            }


                            // The protection cell is written only when state exists; otherwise it
                            // stays empty.
                            VirtualMachineRuntimeInfoDasProtectionState vdtds = VISDK.GetDASProtectionState(i);
                            if (vdtds != null)
                            {
                                dataGridvInfo.Rows[RowCounter].Cells["vInfoDASProtection"].Value = vdtds.dasProtected;
                            }


                            try
                            {
                                VirtualMachineFileInfo vi = VISDK.GetVirtualMachineFileInfo(i);
                                // With friendly names on, datastore paths are rewritten by the
                                // VISDK helpers. A null file-info object throws on its first
                                // field, which leaves all four path cells empty, vInfoPath
                                // included.
                                if (PreferencesClass.GetFriendlyNames)
                                {
                                    dataGridvInfo.Rows[RowCounter].Cells["vInfoLogDirectory"].Value = VISDK.GetFriendlyFolder(vi.logDirectory);
                                    dataGridvInfo.Rows[RowCounter].Cells["vInfoSnapshotDirectory"].Value = VISDK.GetFriendlyFolder(vi.snapshotDirectory);
                                    dataGridvInfo.Rows[RowCounter].Cells["vInfoSuspendDirectory"].Value = VISDK.GetFriendlyFolder(vi.suspendDirectory);
                                    dataGridvInfo.Rows[RowCounter].Cells["vInfoPath"].Value = VISDK.GetFriendlyPath(VISDK.GetInventoryProperty(i, "summary.config.vmPathName"));
                                }
                                else
                                {
                                    dataGridvInfo.Rows[RowCounter].Cells["vInfoLogDirectory"].Value = vi.logDirectory;
                                    dataGridvInfo.Rows[RowCounter].Cells["vInfoSnapshotDirectory"].Value = vi.snapshotDirectory;
                                    dataGridvInfo.Rows[RowCounter].Cells["vInfoSuspendDirectory"].Value = vi.suspendDirectory;
                                    dataGridvInfo.Rows[RowCounter].Cells["vInfoPath"].Value = VISDK.GetInventoryProperty(i, "summary.config.vmPathName");
                                }
                            }
                            catch
                            {
                            }


                            dataGridvInfo.Rows[RowCounter].Cells["vInfoOS"].Value = VISDK.GetInventoryProperty(i, "summary.config.guestFullName");

                            dataGridvInfo.Rows[RowCounter].Cells["vInfoOSTools"].Value = VISDK.GetInventoryProperty(i, "guest.guestFullName");

                            // Host, datacenter and cluster all come from the VM's runtime host.
                            // The cluster name is kept in clName for the HA and rule lookups
                            // further down.
                            dataGridvInfo.Rows[RowCounter].Cells["vInfoHost"].Value = VISDK.GetHostName(VISDK.GetSummaryRuntimeHost(i));

                            dataGridvInfo.Rows[RowCounter].Cells["vInfoDatacenter"].Value = VISDK.GetDatacenterName(VISDK.GetSummaryRuntimeHost(i));

                            string clName = VISDK.GetClusterName(VISDK.GetSummaryRuntimeHost(i));
                            dataGridvInfo.Rows[RowCounter].Cells["vInfoCluster"].Value = clName;

                            if (PreferencesClass.ExcludeAnnotations == false)
                            {
                                // Notes and custom values are filled only when the custom columns
                                // were added above, under the same preference.
                                dataGridvInfo.Rows[RowCounter].Cells["vInfoNotes"].Value = VISDK.GetSummaryConfigAnnotation(i);

                                CustomFieldValue[] CFV = VISDK.GetCustomFieldValueForVM(i);
                                // Values are walked from last to first and assumed to be string
                                // values. Each one goes into the column named "CustomField" plus
                                // its key.
                                for (int k = CFV.Length; k > 0; k--)
                                {
                                    CustomFieldStringValue C = (CustomFieldStringValue)CFV.GetValue(k - 1);
                                    try
                                    {
                                        // A value whose column does not exist makes the cell
                                        // lookup throw. That one value is then logged and skipped,
                                        // and the loop goes on with the next.
                                        dataGridvInfo.Rows[RowCounter].Cells["CustomField" + C.key.ToString()].Value = C.value;
                                    }
                                    catch (Exception g)
                                    {
                                        //maybe custome filed was not included
                                        if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Handled Exception: during setting value to custom field " + g.Message); }
                                    }
                                }
                            }

                            if (PreferencesClass.ExcludeTags == false)
                            {
                                try
                                {
                                    String SummaryVM;
                                    // The tag names are read again for each VM, with the same
                                    // arguments as when the columns were built, so they match the
                                    // tag columns added above.
                                    List<Hashtable> Tag = VISDK.GetTagColumnNames(ref VISDK.cisAssociatedTag, "VirtualMachine");

                                    SummaryVM = VISDK.GetSummaryVM(i);

                                    foreach (Hashtable t in Tag)
                                    {
                                        // The values for one tag on this VM are looked up by the
                                        // tag name and the VM's object id. A missing column stops
                                        // the remaining tags for this VM.
                                        string TagValues = VISDK.GetTagColumnValues(ref VISDK.cisAssociatedTag, "VirtualMachine", t["Name"].ToString(), SummaryVM);
                                        dataGridvInfo.Rows[RowCounter].Cells["vInfo_tags_" + t["Name"].ToString()].Value = TagValues;
                                    }
                                }
                                catch (Exception e)
                                {
                                    if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Handled Exception: during setting tag value " + e.Message); }
                                }
                            }


                            string resourcePool = VISDK.GetVMResourcePool(i);
                            dataGridvInfo.Rows[RowCounter].Cells["vInfoResourcePool"].Value = resourcePool;
                            dataGridvInfo.Rows[RowCounter].Cells["vInfoFolderId"].Value = VISDK.GetVMFolderID(i);

                        // Folder and vApp lookups run only when their preference is on or
                        // CommandToExecute is set.
                        if (PreferencesClass.vInfoShowFolder || CommandToExecute != null)
                            {
                                if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Call GetVMFolder for VM " + VMName); }
                                string clVMFolderName = VISDK.GetVMFolder(i);
                                dataGridvInfo.Rows[RowCounter].Cells["vInfoFolder"].Value = clVMFolderName;
                            }

                            if (PreferencesClass.vInfoShowAppName || CommandToExecute != null)
                            {
                                try
                                {
                                    dataGridvInfo.Rows[RowCounter].Cells["vInfovApp"].Value = VISDK.GetvAppInfo(i);
                                }
                                catch
                                {
                                }
                            }

                            dataGridvInfo.Rows[RowCounter].Cells["vInfoUUID"].Value = VISDK.GetInventoryProperty(i, "config.instanceUuid");    //VC UUID
                            dataGridvInfo.Rows[RowCounter].Cells["vInfoSMBIOSUUID"].Value = VISDK.GetInventoryProperty(i, "config.uuid");
                            dataGridvInfo.Rows[RowCounter].Cells["vInfoObjectID"].Value = VISDK.GetSummaryVM(i);
                            // The server type, API version, server and instance values are the
                            // same on every row of this pass.
                            dataGridvInfo.Rows[RowCounter].Cells["vInfoVISDKServerType"].Value = VISDK._sic.about.fullName;
                            dataGridvInfo.Rows[RowCounter].Cells["vInfoVISDKAPI"].Value = VISDK._sic.about.apiVersion;
                            dataGridvInfo.Rows[RowCounter].Cells["vInfoVISDKServer"].Value = VISDK.Server;
                            dataGridvInfo.Rows[RowCounter].Cells["vInfoInstanceUUID"].Value = InstanceUUID;
                            try
                            {
                                // If the EVC key cannot be read, the empty catch leaves the cell
                                // blank.
                                dataGridvInfo.Rows[RowCounter].Cells["vInfominRequiredEVCModeKey"].Value = VISDK.GetInventoryProperty(i, "runtime.minRequiredEVCModeKey");
                            }
                            catch
                            {
                            }

                        // Two settings objects are kept: the cluster-wide defaults in cdcis and
                        // the VM's own overrides in cdvs. Either one stays null if its lookup
                        // fails.
                        ClusterDasVmSettings cdcis = null;
                        try
                        {
                            cdcis = VISDK.GetClusterDasDefaultSettings(clName, VISDK.GetSummaryVM(i));
                        }
                        catch
                        {
                        }

                        ClusterDasVmSettings cdvs = null;
                        try
                        {
                            cdvs = VISDK.GetClusterDasVmSettings(clName, VISDK.GetSummaryVM(i));

                        }
                        catch
                        {
                        }

                        try
                        {
                            // The cluster default is written first. The VM's own value replaces it
                            // unless that value is the marker meaning "use the cluster setting".
                            // If cdcis is null, nothing is written; if only cdvs is null, the
                            // default stays.
                            dataGridvInfo.Rows[RowCounter].Cells["vInfoHARestartPriority"].Value = cdcis.restartPriority;

                            if (cdvs.restartPriority != "clusterRestartPriority")
                            {
                                dataGridvInfo.Rows[RowCounter].Cells["vInfoHARestartPriority"].Value = cdvs.restartPriority;
                            }
                        }
                        catch
                        {
                            //do not update grid
                        }

                        try
                        {
                            // Uses the same default-then-override order as restart priority, with
                            // clusterIsolationResponse as the marker for inheriting the cluster
                            // value.
                            dataGridvInfo.Rows[RowCounter].Cells["vInfoHAIsolationResponse"].Value = cdcis.isolationResponse;

                            if (cdvs.isolationResponse != "clusterIsolationResponse")
                            {
                                dataGridvInfo.Rows[RowCounter].Cells["vInfoHAIsolationResponse"].Value = cdvs.isolationResponse;
                            }
                        }
                        catch
                        {
                            //do not update the grid
                        }

                        try
                        {
                            // Monitoring has no inherit marker, so any non-empty per-VM value
                            // replaces the cluster default.
                            dataGridvInfo.Rows[RowCounter].Cells["vInfoVMmonitoring"].Value = cdcis.vmToolsMonitoringSettings.vmMonitoring;

                            if (cdvs.vmToolsMonitoringSettings.vmMonitoring.Length > 0)
                            {
                                dataGridvInfo.Rows[RowCounter].Cells["vInfoVMmonitoring"].Value = cdvs.vmToolsMonitoringSettings.vmMonitoring;
                            }
                        }
                        catch
                        {
                            //do not update the grid
                        }

                        ClusterRuleInfo[] cri = null;
                        try
                        {
                            cri = VISDK.GetClusterRuleInfo(clName, VISDK.GetSummaryVM(i));
                        }
                        catch
                        {
                        }

                        String viClusterRuleValues = "";
                        String viClusterRuleNameValues = "";
                        // Only affinity and anti-affinity rules that list this VM's object id are
                        // reported; all other rule types are ignored. Types and names are joined
                        // in the same order, so a VM in affinity rule "web" and anti-affinity rule
                        // "split" gets "Affinity, Anti Affinity" and "web, split".
                        if (cri != null)
                        {
                            foreach (ClusterRuleInfo cri1 in cri)
                            {
                                if (cri1 is ClusterAffinityRuleSpec)
                                {
                                    ClusterAffinityRuleSpec caffs = (ClusterAffinityRuleSpec)cri1;
                                    foreach (ManagedObjectReference mor in caffs.vm)
                                    {
                                        if (mor.Value == VISDK.GetSummaryVM(i))
                                        {
                                            if (viClusterRuleValues.Length == 0)
                                            {
                                                viClusterRuleValues = "Affinity";
                                                viClusterRuleNameValues = caffs.name;
                                            }
                                            else
                                            {
                                                viClusterRuleValues = viClusterRuleValues + ", Affinity";
                                                viClusterRuleNameValues = viClusterRuleNameValues + ", " + caffs.name;
                                            }
                                        }
                                    }

                                }

                                if (cri1 is ClusterAntiAffinityRuleSpec)
                                {
                                    ClusterAntiAffinityRuleSpec cAffs = (ClusterAntiAffinityRuleSpec)cri1;
                                    foreach (ManagedObjectReference mor in cAffs.vm)
                                    {
                                        if (mor.Value == VISDK.GetSummaryVM(i))
                                        {
                                            if (viClusterRuleValues.Length == 0)
                                            {
                                                viClusterRuleValues = "Anti Affinity";
                                                viClusterRuleNameValues = cAffs.name;
                                            }
                                            else
                                            {
                                                viClusterRuleValues = viClusterRuleValues + ", Anti Affinity";
                                                viClusterRuleNameValues = viClusterRuleNameValues + ", " + cAffs.name;
                                            }
                                        }
                                    }
                                }


                            }

                        }
                        dataGridvInfo.Rows[RowCounter].Cells["vInfoClusterRule"].Value = viClusterRuleValues;
                        dataGridvInfo.Rows[RowCounter].Cells["vInfoClusterRuleName"].Value = viClusterRuleNameValues;

                        try
                        {
                            // The device list is fetched again here. A null list makes the foreach
                            // throw, which the outer catch logs, and the display cells stay empty.
                            VirtualDevice[] vDisplayCard = VISDK.GetDeviceInfo(i);
                            foreach (VirtualDevice vD in vDisplayCard)
                            {
                                if (vD is VirtualMachineVideoCard)
                                {
                                    VirtualMachineVideoCard vMVCard = (VirtualMachineVideoCard)vD;
                                    try
                                    {
                                        dataGridvInfo.Rows[RowCounter].Cells["vInfoNumDisplays"].Value = vMVCard.numDisplays;
                                    }
                                    catch
                                    {
                                        dataGridvInfo.Rows[RowCounter].Cells["vInfoNumDisplays"].Value = null;
                                    }
                                    try
                                    {
                                        dataGridvInfo.Rows[RowCounter].Cells["vInfoVideoRamKiB"].Value = vMVCard.videoRamSizeInKB;
                                    }
                                    catch
                                    {
                                        dataGridvInfo.Rows[RowCounter].Cells["vInfoVideoRamKiB"].Value = null;
                                    }
                                    //we foudn a VirtualCard, break the loop
                                    break;
                                }
                            }

                        }
                        catch (Exception e)
                        {
                            if (logger.IsDebugEnabled) { logger.Debug(m.Name + " catch exception: foreach VirtualDevice " + e.Message); }
                        }






                            // The name is read again only for the end-of-loop log line; the cell
                            // was set earlier.
                            VMName = VISDK.GetInventoryProperty(i, "summary.config.name");
                            if (logger.IsDebugEnabled) { logger.Debug(m.Name + " END of loop for VM: " + VMName); }
                            // The counter rises only for rows that passed the filter, so it ends
                            // up equal to the number of rows added.
                            RowCounter++;

                        }
                        
                    }   //for (int i = 0; i < VISDK.InventoryCounter; i++)

                }   //for 1 loop

            // Column widths are fitted after all rows exist, including the custom and tag columns
            // inserted in this pass.
            dataGridvInfo.AutoResizeColumns();

            string sort = "vInfoVMName";
            // The column the user last sorted by is kept across rebuilds, falling back to VM name.
            // The direction is always reset to ascending.
            if (dataGridvInfo.SortedColumn != null) { sort = dataGridvInfo.SortedColumn.Name; }
            dataGridvInfo.Sort(dataGridvInfo.Columns[sort], ListSortDirection.Ascending);

            // The count comes from RowCounter, so it matches the number of VMs that passed the
            // filter.
            StatusGridCounter.Text = RowCounter.ToString() + " rows";
            if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Number of rows: " + RowCounter.ToString()); }

            // The cursor returns to normal only when the rebuild finishes.
            this.Cursor = Cursors.Default;
            if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Exit"); }
        }   //TabPagevInfo()
    }
}
