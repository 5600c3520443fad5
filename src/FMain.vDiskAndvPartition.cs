/*
 * Builds two report grids on the main form from the virtual machine inventory that VISDK holds.
 * The disk grid gets one row per virtual disk of each machine, and the partition grid gets one row
 * per guest-reported disk of each powered-on machine. Each builder rebuilds only when its refresh
 * flag is set and clears that flag; otherwise it just reports the grid's current row count in the
 * status bar. A rebuild first adds annotation and tag columns, then walks every inventory index,
 * applies the active filters, fills the cells, and finally resizes and sorts the grid. Both
 * builders share the logger, the filter and preference settings, the tag cache passed by reference
 * and the status bar counter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Security;
using System.Security.Principal;
using System.Web;
using System.Windows.Forms;
using Vim25Api;

namespace MivaTo
{
    public partial class FMain: Form
    {
        // ---------------------------------------------------------------------
        // vDisk
        private void TabPagevDisk()
        {
            // The method info is used only to put the method name in front of each log message.
            System.Reflection.MethodBase thisMethod = System.Reflection.MethodBase.GetCurrentMethod();

            if (logger.IsDebugEnabled) { logger.Debug(thisMethod.Name + " Started"); }

            // When the flag is false, the grid keeps the rows from the last rebuild, and only the
            // status bar count is refreshed from the grid's current row count.
            if (!TabPagevDisk_Refresh_data)
            {
                StatusGridCounter.Text = dataGridvDisk.RowCount.ToString() + " rows";
                if (logger.IsDebugEnabled) { logger.Debug(thisMethod.Name + " Exit"); }
                return;
            }

            // The flag is cleared before rebuilding, so later calls reuse this grid until other
            // code sets the flag to true again.
            TabPagevDisk_Refresh_data = false;

            // Handles pending window messages before the long rebuild starts on the UI thread. The
            // cursor is set back to the default only at the end of the method.
            Application.DoEvents();
            this.Cursor = Cursors.WaitCursor;

            // Only rows are cleared. Columns added by earlier rebuilds stay, which is why the
            // inserts below check Contains before adding a column.
            dataGridvDisk.Rows.Clear();
            int rowCounter = 0;

            //CustomFields
            if (!PreferencesClass.ExcludeAnnotations)
            {
                // The list is keyed by header text and ordered by that key, so annotation columns
                // appear in alphabetical order of their headers. Each pair's value becomes part of
                // the column name and must match the custom field key used when the cells are
                // filled.
                SortedList<string, string> refCustomFieldHeader = VISDK.GetCustomFieldHeaders("VirtualMachine");
                // Columns go directly after the notes column. For example, if notes is at index
                // 10, the first new column goes to 11 and the second to 12.
                int insertAt = dataGridvDisk.Columns["vDiskNotes"].Index;
                try
                {
                    foreach (KeyValuePair<string, string> kvp in refCustomFieldHeader)
                    {
                        DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                        col.Name = "CustomField" + kvp.Value;
                        col.HeaderText = kvp.Key;
                        col.Width = 200;
                        // An existing column is left where it is and is not replaced.
                        if (!dataGridvDisk.Columns.Contains("CustomField" + kvp.Value))
                        {
                            dataGridvDisk.Columns.Insert(insertAt+1, col);
                        }
                        // The position moves forward even when the column already existed, so the
                        // next new column lands one slot further right.
                        insertAt++;
                    }
                }
                catch (System.Exception e)
                {
                    if (logger.IsDebugEnabled) { logger.Debug(thisMethod.Name + " Handled Exception: during adding CustomFieldHeaders " + e.Message); }
                }
            }

            // Tags
            if (!PreferencesClass.ExcludeTags)
            {
                try
                {
                    // Tag headers come from the shared tag cache, which is passed by reference to
                    // the lookup.
                    List<Hashtable> refTagHeader = VISDK.GetTagColumnNames(ref VISDK.cisAssociatedTag, "VirtualMachine");
                    // Starting one before the datacenter column makes each insert land at the
                    // datacenter's current index, which pushes the datacenter column right. If
                    // datacenter is at 20, the first tag goes to 20 and the second to 21, and
                    // datacenter ends at 22.
                    int insertAt = dataGridvDisk.Columns["vDiskDatacenter"].Index -1;
                    foreach (Hashtable tagHeader in refTagHeader)
                    {
                        DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                        // Tag columns are matched by tag name. Duplicates are skipped and do not
                        // move the insert position.
                        if (!dataGridvDisk.Columns.Contains("vDisk_tags_" + tagHeader["Name"].ToString()))
                        {
                            col.Name = "vDisk_tags_" + tagHeader["Name"].ToString();
                            col.HeaderText = tagHeader["Name"].ToString();
                            col.ToolTipText = tagHeader["Desc"].ToString();
                            col.Width = 200;
                            dataGridvDisk.Columns.Insert(insertAt+1, col);
                            insertAt++;
                        }
                    }
                }
                catch (System.Exception e)
                {
                    if (logger.IsDebugEnabled) { logger.Debug(thisMethod.Name + " Handled Exception: during adding tags " + e.Message); }
                }
            }

            // The status bar filter icon is shown only when a filter is active. The same test
            // decides below whether rows are filtered at all.
            StatusFilter.Visible = FilterClass.ShowFilterIcon();

            for (int i = 0; i < VISDK.InventoryCounter; i++)
            {
                // With filtering active, a machine is listed only if every check passes, and the
                // first failing check skips it with continue.
                if (FilterClass.ShowFilterIcon())
                {
                    if (!FilterClass.DisplayVirtualMachine(i)) { continue; }
                    if (!FilterClass.DisplayPowerstate(i)) { continue; }

                    // The datacenter, cluster and host filters compare names resolved from the
                    // machine's current runtime host.
                    if (!FilterClass.DisplayDataCenter(VISDK.GetDatacenterName(VISDK.GetSummaryRuntimeHost(i)))) { continue; }
                    if (!FilterClass.DisplayCluster(VISDK.GetClusterName(VISDK.GetSummaryRuntimeHost(i)))) { continue; }
                    if (!FilterClass.DisplayHost(VISDK.GetHostName(VISDK.GetSummaryRuntimeHost(i)))) { continue; }

                    if (!FilterClass.DisplayVMName(i)) { continue; }
                    if (!FilterClass.DisplayNotes(i)) { continue; }
                }  // End ShowFilterIcon

                // The device list can be null. The loop condition below treats null as zero
                // devices.
                Vim25Api.VirtualDevice[] vDevice = VISDK.GetDeviceInfo(i);

                int diskCounter = 0;

                try
                {
                    // The null test is repeated on each pass so that a null device list simply
                    // gives no iterations.
                    for (int j = 0; vDevice != null && j < vDevice.Length; j++)
                    {
                        // Only disk devices create rows. Controllers are found again further down
                        // through the disk's controller key.
                        if (vDevice[j] is Vim25Api.VirtualDisk)
                        {
                            Vim25Api.VirtualDisk vDisk = (Vim25Api.VirtualDisk)vDevice[j];

                            // The new row is reached through rowCounter, so rowCounter must equal
                            // the number of rows added since the clear.
                            dataGridvDisk.Rows.Add();

                            string vm_name = VISDK.GetInventoryProperty(i, "summary.config.name"); ;
                            if (logger.IsInfoEnabled) { logger.Info(thisMethod.Name + " Add Row for Disk: " + vm_name); }

                            dataGridvDisk.Rows[rowCounter].Cells["vDiskVMName"].Value = vm_name;
                            dataGridvDisk.Rows[rowCounter].Cells["vDiskPowerState"].Value = VISDK.GetInventoryProperty(i, "summary.runtime.powerState");
                            dataGridvDisk.Rows[rowCounter].Cells["vDiskTemplate"].Value = VISDK.GetInventoryProperty(i, "summary.config.template");

                            // Each optional value is set in its own try, so a missing part leaves
                            // just that cell empty and does not abort the row.
                            try { dataGridvDisk.Rows[rowCounter].Cells["vDiskKey"].Value = vDisk.key.ToString(); }
                            catch { dataGridvDisk.Rows[rowCounter].Cells["vDiskKey"].Value = null; }
                            // The default sort key is the machine name, a space and the disk key,
                            // as in "web01 2000". It is compared as text.
                            dataGridvDisk.Rows[rowCounter].Cells["vDiskSortColumn"].Value = vm_name + " " + vDisk.key.ToString();

                            //SRM
                            bool boolIsPlaceholder = VISDK.GetSRMPlaceholderBool(i); ;
                            dataGridvDisk.Rows[rowCounter].Cells["vDiskSRMPlaceholder"].Value = boolIsPlaceholder.ToString();


                            try { dataGridvDisk.Rows[rowCounter].Cells["vDiskDisk"].Value = vDisk.deviceInfo.label; }
                            catch { dataGridvDisk.Rows[rowCounter].Cells["vDiskDisk"].Value = null; }

                            // Capacity is converted from KiB to MiB by integer division, so
                            // 41943040 KB shows as 40960 and 1500 KB shows as 1.
                            try { dataGridvDisk.Rows[rowCounter].Cells["vDiskCapacityMiB"].Value = vDisk.capacityInKB / 1024; }
                            catch { dataGridvDisk.Rows[rowCounter].Cells["vDiskCapacityMiB"].Value = null; }
                            try { dataGridvDisk.Rows[rowCounter].Cells["vDiskLevel"].Value = vDisk.shares.level.ToString(); }
                            catch { dataGridvDisk.Rows[rowCounter].Cells["vDiskLevel"].Value = null; }
                            try { dataGridvDisk.Rows[rowCounter].Cells["vDiskShares"].Value = vDisk.shares.shares; }
                            catch { dataGridvDisk.Rows[rowCounter].Cells["vDiskShares"].Value = null; }
                            try { dataGridvDisk.Rows[rowCounter].Cells["vDiskReservation"].Value = vDisk.storageIOAllocation.reservation; }
                            catch { dataGridvDisk.Rows[rowCounter].Cells["vDiskReservation"].Value = null; }
                            try { dataGridvDisk.Rows[rowCounter].Cells["vDiskLimit"].Value = vDisk.storageIOAllocation.limit; }
                            catch { dataGridvDisk.Rows[rowCounter].Cells["vDiskLimit"].Value = null; }
                            try { dataGridvDisk.Rows[rowCounter].Cells["vDiskUnit"].Value = vDisk.unitNumber; }
                            catch { dataGridvDisk.Rows[rowCounter].Cells["vDiskUnit"].Value = null; }

                            // Controller
                            for (int k = 0; vDevice != null && k < vDevice.Length; k++)
                            {
                                if (vDevice[k].key == vDisk.controllerKey)
                                {
                                    VirtualController vController = (VirtualController)vDevice[k];
                                    try { dataGridvDisk.Rows[rowCounter].Cells["vDiskController"].Value = vController.deviceInfo.summary; }
                                    catch { dataGridvDisk.Rows[rowCounter].Cells["vDiskController"].Value = null; }
                                    try { dataGridvDisk.Rows[rowCounter].Cells["vDiskControllerLabel"].Value = vController.deviceInfo.label; }
                                    catch { dataGridvDisk.Rows[rowCounter].Cells["vDiskControllerLabel"].Value = null; }
                                    // SCSI Controller
                                    try
                                    {
                                        // For a non-SCSI controller this cast throws, and the
                                        // catch leaves the shared-bus cell empty. The same happens
                                        // for the unit-number cell below.
                                        VirtualSCSIController sController = (VirtualSCSIController)vDevice[k];
                                        dataGridvDisk.Rows[rowCounter].Cells["vDiskControllerSharedBus"].Value = sController.sharedBus;
                                    }
                                    catch { dataGridvDisk.Rows[rowCounter].Cells["vDiskControllerSharedBus"].Value = null; }
                                    try
                                    {
                                        VirtualSCSIController sController = (VirtualSCSIController)vDevice[k];
                                        dataGridvDisk.Rows[rowCounter].Cells["vDiskSCSICtlrUnitNumber"].Value = sController.scsiCtlrUnitNumber;
                                    }
                                    catch { dataGridvDisk.Rows[rowCounter].Cells["vDiskSCSICtlrUnitNumber"].Value = null; }
                                }
                            }

                            try
                            {
                                // Flat backing marks the disk as not raw. Raw device mapping
                                // backing, checked next, marks it as raw. Any other backing leaves
                                // the raw, path, mode and UUID cells empty.
                                if (vDisk.backing is VirtualDiskFlatVer2BackingInfo)
                                {
                                    dataGridvDisk.Rows[rowCounter].Cells["vDiskRaw"].Value = "False";
                                    VirtualDiskFlatVer2BackingInfo diskinfo = (VirtualDiskFlatVer2BackingInfo)vDisk.backing;
                                    try { dataGridvDisk.Rows[rowCounter].Cells["vDiskPath"].Value = VISDK.GetFriendlyPath(diskinfo.fileName); }
                                    catch { dataGridvDisk.Rows[rowCounter].Cells["vDiskPath"].Value = null; }
                                    // Thin provisioning and split are written only when the API
                                    // marks them as specified. Otherwise the cells stay empty
                                    // rather than showing a default false.
                                    if (diskinfo.thinProvisionedSpecified) { dataGridvDisk.Rows[rowCounter].Cells["vDiskThinProvisioned"].Value = diskinfo.thinProvisioned.ToString(); }
                                    if (diskinfo.splitSpecified) { dataGridvDisk.Rows[rowCounter].Cells["vDiskSplit"].Value = diskinfo.split.ToString(); }
                                    try { dataGridvDisk.Rows[rowCounter].Cells["vDiskEagerlyScrub"].Value = diskinfo.eagerlyScrub.ToString(); }
                                    catch { dataGridvDisk.Rows[rowCounter].Cells["vDiskEagerlyScrub"].Value = null; }
                                    try { dataGridvDisk.Rows[rowCounter].Cells["vDiskWriteThrough"].Value = diskinfo.writeThrough.ToString(); }
                                    catch { dataGridvDisk.Rows[rowCounter].Cells["vDiskWriteThrough"].Value = null; }
                                    dataGridvDisk.Rows[rowCounter].Cells["vDiskMode"].Value = diskinfo.diskMode;
                                    dataGridvDisk.Rows[rowCounter].Cells["vDiskDiskUUID"].Value = diskinfo.uuid;
                                    try { dataGridvDisk.Rows[rowCounter].Cells["vDiskSharingMode"].Value = diskinfo.sharing; }
                                    catch { dataGridvDisk.Rows[rowCounter].Cells["vDiskSharingMode"].Value = null; }
                                }
                                // Raw mappings fill the compatibility mode and LUN columns instead
                                // of the flat-only thin, split, scrub and write-through columns.
                                if (vDisk.backing is VirtualDiskRawDiskMappingVer1BackingInfo)
                                {
                                    dataGridvDisk.Rows[rowCounter].Cells["vDiskRaw"].Value = "True";
                                    VirtualDiskRawDiskMappingVer1BackingInfo diskinfo = (VirtualDiskRawDiskMappingVer1BackingInfo)vDisk.backing;
                                    try { dataGridvDisk.Rows[rowCounter].Cells["vDiskMode"].Value = diskinfo.diskMode; }
                                    catch { dataGridvDisk.Rows[rowCounter].Cells["vDiskMode"].Value = null; }
                                    try { dataGridvDisk.Rows[rowCounter].Cells["vDiskPath"].Value = VISDK.GetFriendlyPath(diskinfo.fileName); }
                                    catch { dataGridvDisk.Rows[rowCounter].Cells["vDiskPath"].Value = null; }
                                    dataGridvDisk.Rows[rowCounter].Cells["vDiskDiskUUID"].Value = diskinfo.uuid;
                                    try { dataGridvDisk.Rows[rowCounter].Cells["vDiskRawCompMode"].Value = diskinfo.compatibilityMode; }
                                    catch { dataGridvDisk.Rows[rowCounter].Cells["vDiskRawCompMode"].Value = null; }
                                    try { dataGridvDisk.Rows[rowCounter].Cells["vDiskRawLunId"].Value = diskinfo.lunUuid; }
                                    catch { dataGridvDisk.Rows[rowCounter].Cells["vDiskRawLunId"].Value = null; }
                                }
                            }
                            catch { }

                            // Guest disk mappings are read only when the API version is 700 or
                            // higher. Below that, the guest path cell stays empty.
                            if (VISDK.APIVersion >= 700)
                            {
                                // Collects every guest disk path that maps to this virtual disk.
                                // For example, disk key 2000 mapped by C:\ and D:\ gives "C:\,
                                // D:\".
                                string guestDiskPath = null;
                                // get GuestDiskInfo
                                GuestDiskInfo[] arrayGuestDiskInfo = VISDK.GetGuestDiskInfo(i);
                                // A null guest disk array is treated as empty, so no cell is
                                // written.
                                foreach (GuestDiskInfo guestDiskInfo in arrayGuestDiskInfo ?? new GuestDiskInfo[0])
                                {
                                    try
                                    {
                                        // A guest disk with no mappings throws here. The catch
                                        // skips that guest disk, and paths found earlier are still
                                        // kept.
                                        foreach (GuestInfoVirtualDiskMapping guestVDiskMap in guestDiskInfo.mappings)
                                        {
                                            if (guestVDiskMap.key == vDisk.key)
                                            {
                                                if (guestDiskPath == null)
                                                {
                                                    guestDiskPath = guestDiskInfo.diskPath;
                                                }
                                                else
                                                {
                                                    guestDiskPath = guestDiskPath + ", " + guestDiskInfo.diskPath;
                                                }
                                            }
                                        }
                                        // The cell is rewritten after each guest disk, so it ends
                                        // with the paths joined over all guest disks processed.
                                        dataGridvDisk.Rows[rowCounter].Cells["vDiskDiskPath"].Value = guestDiskPath;
                                    }
                                    catch
                                    {
                                    }
                                }
                            }

                            // The configured guest OS and the OS reported by the guest tools are
                            // stored separately and can differ.
                            dataGridvDisk.Rows[rowCounter].Cells["vDiskOS"].Value = VISDK.GetInventoryProperty(i, "summary.config.guestFullName");
                            dataGridvDisk.Rows[rowCounter].Cells["vDiskOSTools"].Value = VISDK.GetInventoryProperty(i, "guest.guestFullName");

                            // The host, datacenter and cluster are each resolved from the
                            // machine's current runtime host reference.
                            dataGridvDisk.Rows[rowCounter].Cells["vDiskHost"].Value = VISDK.GetHostName(VISDK.GetSummaryRuntimeHost(i)); ;
                            dataGridvDisk.Rows[rowCounter].Cells["vDiskDatacenter"].Value = VISDK.GetDatacenterName(VISDK.GetSummaryRuntimeHost(i));
                            dataGridvDisk.Rows[rowCounter].Cells["vDiskCluster"].Value = VISDK.GetClusterName(VISDK.GetSummaryRuntimeHost(i));

                            // CustomFields
                            if (!PreferencesClass.ExcludeAnnotations)
                            {
                                // The notes column and the per-machine annotation values are
                                // filled only when annotations are not excluded, matching the
                                // column setup above.
                                dataGridvDisk.Rows[rowCounter].Cells["vDiskNotes"].Value = VISDK.GetSummaryConfigAnnotation(i);
                                CustomFieldValue[] refCustomFieldValue = VISDK.GetCustomFieldValueForVM(i);
                                // The values are walked from last to first. The order does not
                                // matter because each value targets its own column.
                                for (int k = refCustomFieldValue.Length; k > 0; k--)
                                {
                                    // Each value is cast to a string custom field value before its
                                    // key is used to find the column.
                                    CustomFieldStringValue customValue = (CustomFieldStringValue)refCustomFieldValue.GetValue(k - 1);
                                    // A value whose key has no matching column makes the cell
                                    // lookup throw. That is logged, and the remaining values are
                                    // still written.
                                    try { dataGridvDisk.Rows[rowCounter].Cells["CustomField" + customValue.key].Value = customValue.value; }
                                    catch (System.Exception e)
                                    {
                                        if (logger.IsDebugEnabled) { logger.Debug(thisMethod.Name + " Handled Exception: during setting value to custom field " + e.Message); }
                                    }
                                }
                            }

                            // Tags
                            if (!PreferencesClass.ExcludeTags)
                            {
                                try
                                {
                                    // Tag names are fetched again for each row, and each tag's
                                    // values are looked up for this machine's object reference.
                                    List<Hashtable> refTagHeader = VISDK.GetTagColumnNames(ref VISDK.cisAssociatedTag, "VirtualMachine");
                                    string moRef = VISDK.GetSummaryVM(i);
                                    foreach (Hashtable tagHeader in refTagHeader)
                                    {
                                        string tagValues = VISDK.GetTagColumnValues(ref VISDK.cisAssociatedTag, "VirtualMachine", tagHeader["Name"].ToString(), moRef);
                                        // A failure on one tag skips the tags after it for this
                                        // row, because the catch surrounds the whole loop.
                                        dataGridvDisk.Rows[rowCounter].Cells["vDisk_tags_" + tagHeader["Name"].ToString()].Value = tagValues;
                                    }
                                }
                                catch (System.Exception e)
                                {
                                    if (logger.IsDebugEnabled) { logger.Debug(thisMethod.Name + " Handled Exception: during setting tag value " + e.Message); }
                                }
                            }

                            // The folder lookup runs only when the folder preference is set or a
                            // command is being executed. Otherwise the folder cell stays empty.
                            if (PreferencesClass.vInfoShowFolder || CommandToExecute != null)
                            {
                                if (logger.IsDebugEnabled) { logger.Debug(thisMethod.Name + " Call GetVMFolder for VM " + vm_name); }
                                string vm_folder = VISDK.GetVMFolder(i);
                                dataGridvDisk.Rows[rowCounter].Cells["vDiskFolder"].Value = vm_folder;
                            }

                            // The machine's instance UUID, its object ID, the program instance
                            // UUID and the server name identify where each row came from.
                            dataGridvDisk.Rows[rowCounter].Cells["vDiskUUID"].Value = VISDK.GetInventoryProperty(i, "config.instanceUuid");
                            dataGridvDisk.Rows[rowCounter].Cells["vDiskObjectID"].Value = VISDK.GetSummaryVM(i);
                            dataGridvDisk.Rows[rowCounter].Cells["vDiskInstanceUUID"].Value = InstanceUUID;
                            dataGridvDisk.Rows[rowCounter].Cells["vDiskVISDKServer"].Value = VISDK.Server;


                            // The row counter moves forward only after the row is complete, which
                            // keeps it in step with the index of the next added row.
                            rowCounter++;
                            diskCounter++;
                        } // vSDK Virtual Disk
                    } // For VirtualDevice
                }
                catch (System.Exception e)
                {
                    if (logger.IsInfoEnabled) { logger.Info(thisMethod.Name + " Handled Exception: during adding disk row " + e.Message); }
                    // After a failure partway through a machine's disks, the rows already added
                    // stay, and the counter is set again from the grid so the next machine indexes
                    // the right row.
                    rowCounter = dataGridvDisk.Rows.Count;
                }
            }

            // Columns are resized to fit their content before sorting.
            dataGridvDisk.AutoResizeColumns();
            string ColumnName = "vDiskSortColumn";
            // If the user sorted by a column earlier, that column is kept. Otherwise the grid
            // sorts by machine name and disk key.
            if (dataGridvDisk.SortedColumn != null)
            {
                ColumnName = dataGridvDisk.SortedColumn.Name;
            }
            // The sort is always ascending, even if the user's earlier sort was descending.
            dataGridvDisk.Sort(dataGridvDisk.Columns[ColumnName], ListSortDirection.Ascending);


            // The status bar shows the number of rows this rebuild added.
            StatusGridCounter.Text = rowCounter.ToString() + " rows"; 
            if (logger.IsDebugEnabled) { logger.Debug(thisMethod.Name + " Number of rows: " + rowCounter.ToString()); }
            // The wait cursor is cleared only on this path, after sorting finishes.
            this.Cursor = Cursors.Default;
            if (logger.IsDebugEnabled) { logger.Debug(thisMethod.Name + " Exit"); }
            
        } // End Procedure




        // ---------------------------------------------------------------------
        // vPartition
        private void TabPagevPartition()
        {
            // Works the same way as the disk builder, but each row comes from a disk the guest
            // reports instead of a virtual disk device.
            System.Reflection.MethodBase thisMethod = System.Reflection.MethodBase.GetCurrentMethod();

            if (logger.IsDebugEnabled) { logger.Debug(thisMethod.Name + " Started"); }

            // With no refresh pending, only the status bar count is updated from the existing
            // partition rows.
            if (!TabPagevPartition_Refresh_data)
            {
                StatusGridCounter.Text = dataGridvPartition.RowCount.ToString() + " rows";
                if (logger.IsDebugEnabled) { logger.Debug(thisMethod.Name + " Exit"); }
                return;
            }

            // Clearing the flag first makes repeated tab visits reuse these rows until a refresh
            // is requested again.
            TabPagevPartition_Refresh_data = false;

            Application.DoEvents();
            this.Cursor = Cursors.WaitCursor;

            // Rows are removed but dynamic columns stay, so the Contains checks below stop
            // duplicate columns.
            dataGridvPartition.Rows.Clear();
            int rowCounter = 0;

            //CustomFields
            if (!PreferencesClass.ExcludeAnnotations)
            {
                SortedList<string, string> refCustomFieldHeader = VISDK.GetCustomFieldHeaders("VirtualMachine");
                // Annotation columns go right after the partition notes column, in header-text
                // order.
                int insertAt = dataGridvPartition.Columns["vPartitionNotes"].Index;
                try
                {
                    foreach (KeyValuePair<string, string> kvp in refCustomFieldHeader)
                    {
                        DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                        col.Name = "CustomField" + kvp.Value;
                        col.HeaderText = kvp.Key;
                        col.Width = 200;
                        if (!dataGridvPartition.Columns.Contains("CustomField" + kvp.Value))
                        {
                            dataGridvPartition.Columns.Insert(insertAt + 1, col);
                        }
                        // The position advances even for columns that already exist.
                        insertAt++;
                    }
                }
                catch (System.Exception e)
                {
                    if (logger.IsDebugEnabled) { logger.Debug(thisMethod.Name + " Handled Exception: during adding CustomFieldHeaders " + e.Message); }
                }
            }

            // Tags
            if (!PreferencesClass.ExcludeTags)
            {
                try
                {
                    List<Hashtable> refTagHeader = VISDK.GetTagColumnNames(ref VISDK.cisAssociatedTag, "VirtualMachine");
                    // Tag columns are inserted just before the partition datacenter column,
                    // pushing that column right by one per new tag.
                    int insertAt = dataGridvPartition.Columns["vPartitionDatacenter"].Index - 1;
                    foreach (Hashtable tagHeader in refTagHeader)
                    {
                        DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                        if (!dataGridvPartition.Columns.Contains("vPartition_tags_" + tagHeader["Name"].ToString()))
                        {
                            col.Name = "vPartition_tags_" + tagHeader["Name"].ToString();
                            col.HeaderText = tagHeader["Name"].ToString();
                            col.ToolTipText = tagHeader["Desc"].ToString();
                            col.Width = 200;
                            dataGridvPartition.Columns.Insert(insertAt + 1, col);
                            // The position advances only when a tag column is actually inserted.
                            insertAt++;
                        }
                    }
                }
                catch (System.Exception e)
                {
                    if (logger.IsDebugEnabled) { logger.Debug(thisMethod.Name + " Handled Exception: during adding tags " + e.Message); }
                }
            }

            // The icon shows whether the filter checks inside the loop below apply.
            StatusFilter.Visible = FilterClass.ShowFilterIcon();

            // This outer loop runs its body exactly once. A continue inside moves on to the next
            // inventory index or guest disk, not out of this loop.
            for (int x = 0; x < 1; x++)
            {
                for (int i = 0; i < VISDK.InventoryCounter; i++)
                {
                    if (FilterClass.ShowFilterIcon())
                    {
                        // With filtering active, a machine must pass every check, including its
                        // resolved datacenter, cluster and host names.
                        if (!FilterClass.DisplayVirtualMachine(i)) { continue; }
                        if (!FilterClass.DisplayPowerstate(i)) { continue; }

                        if (!FilterClass.DisplayDataCenter(VISDK.GetDatacenterName(VISDK.GetSummaryRuntimeHost(i)))) { continue; }
                        if (!FilterClass.DisplayCluster(VISDK.GetClusterName(VISDK.GetSummaryRuntimeHost(i)))) { continue; }
                        if (!FilterClass.DisplayHost(VISDK.GetHostName(VISDK.GetSummaryRuntimeHost(i)))) { continue; }

                        if (!FilterClass.DisplayVMName(i)) { continue; }
                        if (!FilterClass.DisplayNotes(i)) { continue; }
                    }  // End ShowFilterIcon
                    

                    // Guest disk data comes from the guest tools. A null array adds no rows for
                    // this machine.
                    Vim25Api.GuestDiskInfo[] guestDiskInfo = VISDK.GetGuestDiskInfo(i);
                    if (guestDiskInfo != null)
                    {
                        for (int j = 0; j < guestDiskInfo.Length; j++)
                        {
                            // The power state is checked for each guest disk, so a machine that is
                            // not "poweredOn" adds no rows even if it has stale guest disk data.
                            if (VISDK.GetInventoryProperty(i, "summary.runtime.powerState") != "poweredOn") { continue; }
                            {
                                // The new row is reached through rowCounter, which must stay equal
                                // to the number of rows added since the clear.
                                dataGridvPartition.Rows.Add();

                                string vm_name = VISDK.GetInventoryProperty(i, "summary.config.name"); ;
                                if (logger.IsInfoEnabled) { logger.Info(thisMethod.Name + " Add Row for Partition: " + vm_name); }

                                dataGridvPartition.Rows[rowCounter].Cells["vPartitionVMName"].Value = vm_name;
                                dataGridvPartition.Rows[rowCounter].Cells["vPartitionPowerState"].Value = VISDK.GetInventoryProperty(i, "summary.runtime.powerState");
                                dataGridvPartition.Rows[rowCounter].Cells["vPartitionTemplate"].Value = VISDK.GetInventoryProperty(i, "summary.config.template");


                                //SRM
                                bool boolIsPlaceholder = VISDK.GetSRMPlaceholderBool(i); ;
                                dataGridvPartition.Rows[rowCounter].Cells["vPartitionSRMPlaceholder"].Value = boolIsPlaceholder.ToString();

                                // The first mapping's virtual disk key links the partition to a
                                // disk row. If there are no mappings, the key stays null and its
                                // cell stays empty.
                                string vDiskKey = null;
                                try
                                {
                                    var mappings = guestDiskInfo[j].mappings;
                                    vDiskKey = mappings[0].key.ToString();
                                    dataGridvPartition.Rows[rowCounter].Cells["vPartitionDiskKey"].Value = mappings[0].key.ToString();
                                }
                                catch { }
                                // The sort key is the machine name, a space and the disk key. With
                                // no key it ends in a trailing space, so those rows sort before
                                // keyed rows of the same machine.
                                dataGridvPartition.Rows[rowCounter].Cells["vPartitionSortColumn"].Value = vm_name + " " + vDiskKey;


                                try { dataGridvPartition.Rows[rowCounter].Cells["vPartitionDisk"].Value = guestDiskInfo[j].diskPath.ToString(); }
                                catch { dataGridvPartition.Rows[rowCounter].Cells["vPartitionDisk"].Value = null; }
                                // Bytes are converted to MiB with two integer divisions, so
                                // 10737418240 bytes shows as 10240.
                                try { dataGridvPartition.Rows[rowCounter].Cells["vPartitionCapacityMiB"].Value = guestDiskInfo[j].capacity / 1024 / 1024; }
                                catch { dataGridvPartition.Rows[rowCounter].Cells["vPartitionCapacityMiB"].Value = null; }
                                // Consumed space is the truncated capacity minus the truncated
                                // free space. For a 10240 MiB capacity with 2048 MiB free, it
                                // shows 8192.
                                try { dataGridvPartition.Rows[rowCounter].Cells["vPartitionConsumedMiB"].Value = ((guestDiskInfo[j].capacity / 1024 / 1024) - (guestDiskInfo[j].freeSpace / 1024 / 1024)); }
                                catch { dataGridvPartition.Rows[rowCounter].Cells["vPartitionConsumedMiB"].Value = null; }
                                try { dataGridvPartition.Rows[rowCounter].Cells["vPartitionFreeMiB"].Value = (guestDiskInfo[j].freeSpace / 1024 / 1024); }
                                catch { dataGridvPartition.Rows[rowCounter].Cells["vPartitionFreeMiB"].Value = null; }

                                long free = 0;
                                // The free percentage divides free space by one hundredth of
                                // capacity. For 2147483648 free of 10737418240, that is 2147483648
                                // / 107374182 = 20. A capacity below 100 bytes gives a zero
                                // divisor, the exception is caught, and the value stays 0.
                                try { free = (guestDiskInfo[j].freeSpace / (guestDiskInfo[j].capacity / 100)); }
                                catch { }
                                // The percentage is stored as a 16-bit integer, and a value out of
                                // that range leaves the cell empty.
                                try { dataGridvPartition.Rows[rowCounter].Cells["vPartitionFreePercentage"].Value = System.Convert.ToInt16(free); }
                                catch { dataGridvPartition.Rows[rowCounter].Cells["vPartitionFreePercentage"].Value = null; }


                                // Both the configured OS name and the tools-reported OS name are
                                // shown.
                                dataGridvPartition.Rows[rowCounter].Cells["vPartitionOS"].Value = VISDK.GetInventoryProperty(i, "summary.config.guestFullName");
                                dataGridvPartition.Rows[rowCounter].Cells["vPartitionOSTools"].Value = VISDK.GetInventoryProperty(i, "guest.guestFullName");

                                // The placement columns come from the machine's current runtime
                                // host.
                                dataGridvPartition.Rows[rowCounter].Cells["vPartitionHost"].Value = VISDK.GetHostName(VISDK.GetSummaryRuntimeHost(i)); ;
                                dataGridvPartition.Rows[rowCounter].Cells["vPartitionDatacenter"].Value = VISDK.GetDatacenterName(VISDK.GetSummaryRuntimeHost(i));
                                dataGridvPartition.Rows[rowCounter].Cells["vPartitionCluster"].Value = VISDK.GetClusterName(VISDK.GetSummaryRuntimeHost(i));

                                // CustomFields
                                if (!PreferencesClass.ExcludeAnnotations)
                                {
                                    // The notes and annotation values are written only when
                                    // annotations are included, matching the columns added above.
                                    dataGridvPartition.Rows[rowCounter].Cells["vPartitionNotes"].Value = VISDK.GetSummaryConfigAnnotation(i);
                                    CustomFieldValue[] refCustomFieldValue = VISDK.GetCustomFieldValueForVM(i);
                                    // Values are walked from last to first. Each value is matched
                                    // to its column by custom field key.
                                    for (int k = refCustomFieldValue.Length; k > 0; k--)
                                    {
                                        CustomFieldStringValue customValue = (CustomFieldStringValue)refCustomFieldValue.GetValue(k - 1);
                                        // A key with no matching column is logged and skipped.
                                        try { dataGridvPartition.Rows[rowCounter].Cells["CustomField" + customValue.key].Value = customValue.value; }
                                        catch (System.Exception e)
                                        {
                                            if (logger.IsDebugEnabled) { logger.Debug(thisMethod.Name + " Handled Exception: during setting value to custom field " + e.Message); }
                                        }
                                    }
                                }

                                // Tags
                                if (!PreferencesClass.ExcludeTags)
                                {
                                    try
                                    {
                                        // Tag values are looked up for each tag name against this
                                        // machine's object reference.
                                        List<Hashtable> refTagHeader = VISDK.GetTagColumnNames(ref VISDK.cisAssociatedTag, "VirtualMachine");
                                        string moRef = VISDK.GetSummaryVM(i);
                                        foreach (Hashtable tagHeader in refTagHeader)
                                        {
                                            string tagValues = VISDK.GetTagColumnValues(ref VISDK.cisAssociatedTag, "VirtualMachine", tagHeader["Name"].ToString(), moRef);
                                            dataGridvPartition.Rows[rowCounter].Cells["vPartition_tags_" + tagHeader["Name"].ToString()].Value = tagValues;
                                        }
                                    }
                                    catch (System.Exception e)
                                    {
                                        if (logger.IsDebugEnabled) { logger.Debug(thisMethod.Name + " Handled Exception: during setting tag value " + e.Message); }
                                    }
                                }

                                // The folder is resolved only when the folder preference is on or
                                // a command is being executed.
                                if (PreferencesClass.vInfoShowFolder || CommandToExecute != null)
                                {
                                    if (logger.IsDebugEnabled) { logger.Debug(thisMethod.Name + " Call GetVMFolder for VM " + vm_name); }
                                    string vm_folder = VISDK.GetVMFolder(i);
                                    dataGridvPartition.Rows[rowCounter].Cells["vPartitionFolder"].Value = vm_folder;
                                }

                                // These identity columns tie each partition row to its machine,
                                // the program instance and the server.
                                dataGridvPartition.Rows[rowCounter].Cells["vPartitionUUID"].Value = VISDK.GetInventoryProperty(i, "config.instanceUuid");
                                dataGridvPartition.Rows[rowCounter].Cells["vPartitionObjectID"].Value = VISDK.GetSummaryVM(i);
                                dataGridvPartition.Rows[rowCounter].Cells["vPartitionInstanceUUID"].Value = InstanceUUID;
                                dataGridvPartition.Rows[rowCounter].Cells["vPartitionVISDKServer"].Value = VISDK.Server;

                                // The counter advances only after the row is fully written.
                                rowCounter++;
                            } // vSDK Disk
                        } // for
                    } // != null
                } // for
            } // hack

            // Columns are resized to their content before the sort.
            dataGridvPartition.AutoResizeColumns();
            string ColumnName = "vPartitionSortColumn";
            // Keeps the user's chosen sort column, or falls back to machine name and disk key.
            if (dataGridvPartition.SortedColumn != null)
            {
                ColumnName = dataGridvPartition.SortedColumn.Name;
            }
            // The grid is re-sorted ascending whatever direction was used before.
            dataGridvPartition.Sort(dataGridvPartition.Columns[ColumnName], ListSortDirection.Ascending);

            // The status bar shows the number of partition rows added in this rebuild.
            StatusGridCounter.Text = rowCounter.ToString() + " rows";
            if (logger.IsDebugEnabled) { logger.Debug(thisMethod.Name + " Number of rows: " + rowCounter.ToString()); }
            // The default cursor is restored only once the rebuild and sort are finished.
            this.Cursor = Cursors.Default;
            if (logger.IsDebugEnabled) { logger.Debug(thisMethod.Name + " Exit"); }
        } // End Procedure


    }
}
