/*
 * Fills two grids on the main form from inventory that VISDK already holds: one row per datastore,
 * and one row per host and datastore pair with the matching SCSI LUN and its multipath paths. Each
 * method rebuilds its grid only when its refresh flag is set. It clears that flag, empties the
 * rows, adds rows in order and fills each one by an index that tracks the row count, then
 * autosizes, sorts ascending and writes the row count to the status bar. When the flag is not set,
 * it only reports the rows already in the grid. Most property reads sit in their own try/catch, so
 * a failed lookup blanks one cell and the rest of the row is still filled. The datastore grid also
 * gains columns for custom fields and tags, controlled by switches in PreferencesClass, and the
 * multipath grid skips hosts that the active FilterClass rejects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Diagnostics;
using System.Reflection;
using System.Security;
using System.Windows.Forms;
using log4net;


namespace MivaTo
{
    public partial class FMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds the datastore grid from VISDK's datastore inventory, adding custom-field and tag
        /// columns before the rows when those features are not excluded; it is a no-op apart from
        /// the status text unless TabPagevDatastore_Refresh_data is true.
        /// </summary>
        private void TabPagevDatastore()
        {
            MethodBase methodInfo = System.Reflection.MethodBase.GetCurrentMethod();
            if (logger.IsDebugEnabled) logger.Debug(methodInfo.Name + " Started");

            // The rebuild is gated by a flag so that switching back to the tab reuses the existing
            // rows; whoever wants fresh data must set the flag to true before calling.
            if (TabPagevDatastore_Refresh_data)
            {
                // Cleared first so a second call made while this one is still running, or made
                // later, takes the cheap path in the outer if.
                TabPagevDatastore_Refresh_data = false;
                System.Windows.Forms.Application.DoEvents(); //else we only clean the rows if we approve the Credentials
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                // All rows are removed so the loop below can address each new row by add_counter;
                // row 0 is the first datastore, row 1 the second, and so on.
                dataGridvDatastore.Rows.Clear();
                // Counts rows added and doubles as the index of the row being filled; it matches
                // the loop index i here because every datastore adds exactly one row.
                int add_counter = 0;
                this.StatusFilter.Visible = false;

                // process custom field info 
                if (!PreferencesClass.ExcludeAnnotations) // Do not process custom fields if this check box is checked, due to performance reason
                {
                    // Header text maps to the custom field key; SortedList keeps entries ordered
                    // by header text, so the columns appear alphabetically.
                    SortedList<string, string> custHeaders = VISDK.GetCustomFieldHeaders("Datastore");
                    // New custom-field columns are placed directly after vDatastoreObjectID; that
                    // column must exist in the designer or this lookup throws outside the try
                    // below.
                    int index_custHeader = dataGridvDatastore.Columns["vDatastoreObjectID"].Index;

                    try
                    {
                        foreach (KeyValuePair<string, string> entry in custHeaders)
                        {
                            DataGridViewTextBoxColumn newColumn = new DataGridViewTextBoxColumn();
                            newColumn.Name = "CustomField" + entry.Value;
                            newColumn.HeaderText = entry.Key;
                            newColumn.Width = 200;

                            // A repeat refresh finds the columns already present and skips
                            // inserting them, so columns are created once per grid rather than on
                            // every rebuild.
                            if (!dataGridvDatastore.Columns.Contains("CustomField" + entry.Value))
                            {
                                // Inserting at index+1 and then advancing the index keeps the
                                // columns in list order. Example: if ObjectID sits at 5, the first
                                // header goes to 6 and the second to 7.
                                dataGridvDatastore.Columns.Insert(index_custHeader + 1, newColumn);
                            }
                            // The position advances even when the column already exists, so a
                            // later new header lands after the existing ones rather than before
                            // them.
                            index_custHeader++;
                        }
                    }
                    catch (Exception e)
                    {
                        if (logger.IsDebugEnabled) logger.Debug(methodInfo.Name + " Handled Exception: during adding CustomFieldHeaders " + e.Message);
                    }
                }

                //=== process tag info ===
                if (!PreferencesClass.ExcludeTags)
                {
                    try
                    {
                        // Each Hashtable describes one tag category for Datastore objects, with at
                        // least "Name" and "Desc" keys used below; the list is requested again per
                        // row when the values are filled.
                        List<Hashtable> tagHeaders = VISDK.GetTagColumnNames(ref VISDK.cisAssociatedTag, "Datastore");
                        // Tags go just before vDatastoreVISDKServer. Example: if that column is at
                        // 30, the start index is 29, the first tag is inserted at 30 and pushes
                        // the server column to 31, and the next tag goes to 31.
                        int index_tagHeader = dataGridvDatastore.Columns["vDatastoreVISDKServer"].Index - 1;
                        foreach (Hashtable tagHeader in tagHeaders)
                        {
                            DataGridViewTextBoxColumn newColumn = new DataGridViewTextBoxColumn();
                            // The column name is "vDatastore_tags_" plus the tag name; the value
                            // loop later builds the same string to find the cell, so both places
                            // must stay in step.
                            if (!dataGridvDatastore.Columns.Contains("vDatastore_tags_" + tagHeader["Name"].ToString()))
                            {
                                newColumn.Name = "vDatastore_tags_" + tagHeader["Name"].ToString();
                                newColumn.HeaderText = tagHeader["Name"].ToString();
                                newColumn.ToolTipText = tagHeader["Desc"].ToString();
                                newColumn.Width = 200;
                                // Unlike the custom-field loop, the position advances only when a
                                // column is actually inserted.
                                dataGridvDatastore.Columns.Insert(index_tagHeader + 1, newColumn);
                                index_tagHeader++;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        if (logger.IsDebugEnabled) logger.Debug(methodInfo.Name + " Handled Exception: during adding tags " + e.Message);
                    }
                }
                //========================

                for (int i = 0; i < VISDK.DatastoreInventoryCounter; i++)
                {
                    // Rows.Add() appends the row that add_counter will index; the cells of every
                    // column, including those inserted above, start empty.
                    dataGridvDatastore.Rows.Add();

                    string DatastoreName = VISDK.GetDatastoreInventoryProperty(i, "summary.name");
                    if (logger.IsInfoEnabled) logger.Info(methodInfo.Name + " Add Row for Datastore: " + DatastoreName);

                    // Plain reads without try: a throw from any of these six lookups is not caught
                    // inside this method.
                    dataGridvDatastore.Rows[add_counter].Cells["vDatastoreName"].Value = DatastoreName;
                    dataGridvDatastore.Rows[add_counter].Cells["vDatastoreConfigStatus"].Value = VISDK.GetDatastoreInventoryProperty(i, "configStatus");
                    dataGridvDatastore.Rows[add_counter].Cells["vDatastoreAccessible"].Value = VISDK.GetDatastoreInventoryProperty(i, "summary.accessible");
                    dataGridvDatastore.Rows[add_counter].Cells["vDatastoreType"].Value = VISDK.GetDatastoreInventoryProperty(i, "summary.type");
                    dataGridvDatastore.Rows[add_counter].Cells["vDatastoreVMs"].Value = VISDK.GetDatastoreInventoryPropertyInt(i, "vm");
                    dataGridvDatastore.Rows[add_counter].Cells["vDatastoreVMsTotal"].Value = VISDK.GetDatastoreInventoryPropertyInt(i, "vmTotal");
                    // 1048576 is 1024 × 1024, so a value counted in bytes shows here in MiB, as an
                    // integer because of integer division. The catch leaves the cell null.
                    try { dataGridvDatastore.Rows[add_counter].Cells["vDatastoreCapacity"].Value = VISDK.GetDatastoreInventoryPropertyInt(i, "summary.capacity") / 1048576; }
                    catch { dataGridvDatastore.Rows[add_counter].Cells["vDatastoreCapacity"].Value = null; }
                    try { dataGridvDatastore.Rows[add_counter].Cells["vDatastoreFreeSpace"].Value = VISDK.GetDatastoreInventoryPropertyInt(i, "summary.freeSpace") / 1048576; }
                    catch { dataGridvDatastore.Rows[add_counter].Cells["vDatastoreFreeSpace"].Value = null; }

                    // The percentage starts at 0 and stays 0 if either read or the division below
                    // throws.
                    long pctFreeSpace = 0;
                    // Integer arithmetic: capacity is first divided by 100. Example: free
                    // 125,000,000,000 and capacity 500,000,000,000 give 125e9 / 5e9 = 25. Any
                    // capacity below 100 makes the divisor 0, the division throws, and the cell
                    // shows 0.
                    try { pctFreeSpace = (VISDK.GetDatastoreInventoryPropertyInt(i, "summary.freeSpace") / (VISDK.GetDatastoreInventoryPropertyInt(i, "summary.capacity") / 100)); }
                    catch { }
                    // Convert.ToInt16 narrows the long; a value outside the short range would
                    // throw and leave the cell null instead.
                    try { dataGridvDatastore.Rows[add_counter].Cells["vDatastoreFreePercentage"].Value = Convert.ToInt16(pctFreeSpace); }
                    catch { dataGridvDatastore.Rows[add_counter].Cells["vDatastoreFreePercentage"].Value = null; }

                    //=== HOSTS Info ===
                    try { dataGridvDatastore.Rows[add_counter].Cells["vDatastoreNumberOfHosts"].Value = VISDK.GetVMFSInfoInt(i, "NumberOfHosts"); }
                    catch { dataGridvDatastore.Rows[add_counter].Cells["vDatastoreNumberOfHosts"].Value = null; }
                    // The host list and the following VMFS reads come from a separate VMFS lookup
                    // keyed by the same inventory index i; each failing read blanks only its own
                    // cell.
                    try { dataGridvDatastore.Rows[add_counter].Cells["vDatastoreHosts"].Value = VISDK.GetVMFSInfo(i, "hosts"); }
                    catch { dataGridvDatastore.Rows[add_counter].Cells["vDatastoreHosts"].Value = null; }
                    //=== Block Size===
                    try { dataGridvDatastore.Rows[add_counter].Cells["vDatastoreBlockSizeMiB"].Value = VISDK.GetVMFSInfoInt(i, "blockSizeMb"); }
                    catch { dataGridvDatastore.Rows[add_counter].Cells["vDatastoreBlockSizeMiB"].Value = null; }
                    try { dataGridvDatastore.Rows[add_counter].Cells["vDatastoreMaxBlocks"].Value = VISDK.GetVMFSInfoInt(i, "maxBlocks"); }
                    catch { dataGridvDatastore.Rows[add_counter].Cells["vDatastoreMaxBlocks"].Value = null; }
                    //=== Extents ===
                    try { dataGridvDatastore.Rows[add_counter].Cells["vDatastoreExtents"].Value = VISDK.GetVMFSInfoInt(i, "extents"); }
                    catch { dataGridvDatastore.Rows[add_counter].Cells["vDatastoreExtents"].Value = null; }

                    //=== LUN ===
                    try { dataGridvDatastore.Rows[add_counter].Cells["vDatastoreAddress"].Value = VISDK.GetVMFSInfo(i, "lunid"); }
                    catch { dataGridvDatastore.Rows[add_counter].Cells["vDatastoreAddress"].Value = null; }
                    //=== NFS === 
                    if (VISDK.GetDatastoreInventoryProperty(i, "summary.type") == "NFS")
                    {
                        try
                        {
                            // The NFS branch overwrites the address cell set from "lunid" just
                            // above, so NFS datastores show the remote host and path instead of a
                            // LUN id. The cast throws for other info types and the empty catch
                            // keeps the earlier value.
                            Vim25Api.NasDatastoreInfo nasDatastoreInfo = (Vim25Api.NasDatastoreInfo)VISDK.GetDataStoreInfo(i);
                            // Host and path are joined with one space. Example: remote host "nas1"
                            // and path "/export/ds" give "nas1 /export/ds".
                            string nasInfo = nasDatastoreInfo.nas.remoteHost + " " + nasDatastoreInfo.nas.remotePath;
                            dataGridvDatastore.Rows[add_counter].Cells["vDatastoreAddress"].Value = nasInfo;
                        }
                        catch { }
                    }
                    //=== MAJOR VERSION ===
                    try { dataGridvDatastore.Rows[add_counter].Cells["vDatastoreMajorVersion"].Value = VISDK.GetVMFSInfoInt(i, "majorVersion"); }
                    catch { dataGridvDatastore.Rows[add_counter].Cells["vDatastoreMajorVersion"].Value = null; }
                    //=== VERSION ===
                    try { dataGridvDatastore.Rows[add_counter].Cells["vDatastoreVersion"].Value = VISDK.GetVMFSInfo(i, "version"); }
                    catch { dataGridvDatastore.Rows[add_counter].Cells["vDatastoreVersion"].Value = null; }
                    //=== VMFS UPGRADABLE ===
                    try { dataGridvDatastore.Rows[add_counter].Cells["vDatastoreVMFSUpgradable"].Value = VISDK.GetVMFSInfo(i, "vmfsUpgradable"); }
                    catch { dataGridvDatastore.Rows[add_counter].Cells["vDatastoreVMFSUpgradable"].Value = null; }

                    //=== IN USE ===
                    long provisionedSpace = 0;
                    // inUse is kept in the unscaled unit because the provisioned figure below adds
                    // to it before dividing.
                    long inUse = 0;
                    try
                    {
                        // In-use space is capacity minus free space. Example: 500,000 MiB capacity
                        // with 125,000 MiB free shows 375,000. If the first read throws, inUse
                        // stays 0; if the second throws, inUse still holds the capacity.
                        inUse = VISDK.GetDatastoreInventoryPropertyInt(i, "summary.capacity");
                        inUse = inUse - VISDK.GetDatastoreInventoryPropertyInt(i, "summary.freeSpace");
                        dataGridvDatastore.Rows[add_counter].Cells["vDatastoreInUse"].Value = (inUse / 1048576);
                    }
                    catch { dataGridvDatastore.Rows[add_counter].Cells["vDatastoreInUse"].Value = null; }

                    //=== PROVISIONED ===
                    try
                    {
                        // provisionedSpace is filled through the ref argument, and the total is
                        // in-use plus that amount, scaled by 1048576. Example: 375,000 MiB in use
                        // plus 50,000 MiB gives 425,000. This must run after the in-use block,
                        // which sets inUse.
                        VISDK.GetDatastoreProvisionedSpace(i, ref provisionedSpace);
                        long provisioned = inUse + provisionedSpace;
                        dataGridvDatastore.Rows[add_counter].Cells["vDatastoreProvisioned"].Value = provisioned / 1048576;
                    }
                    catch { dataGridvDatastore.Rows[add_counter].Cells["vDatastoreProvisioned"].Value = null; }

                    //=== SIOC info ===
                    try
                    {
                        // Storage I/O control settings: the enabled flag and the congestion
                        // threshold. If the lookup throws, both cells are left as they are, empty
                        // on a fresh row.
                        Vim25Api.StorageIORMInfo sioc = VISDK.GetSIOCInfo(i);
                        dataGridvDatastore.Rows[add_counter].Cells["vDatastoreSIOCFlag"].Value = sioc.enabled;
                        dataGridvDatastore.Rows[add_counter].Cells["vDatastoreSIOCThreshold"].Value = sioc.congestionThreshold;
                    }
                    catch { };

                    //=== STORAGE DRS INFO ===
                    try
                    {
                        // Only a parent reference whose type is "StoragePod" leads to cluster
                        // columns; any other type, or a throw anywhere in the block, leaves the
                        // three cluster cells empty.
                        Vim25Api.ManagedObjectReference storagePodMor = VISDK.GetStoragePodMor(i);
                        if (storagePodMor.type == "StoragePod")
                        {
                            // Only the first object returned is read, and the loop walks its
                            // property set looking for the entry named "summary".
                            Vim25Api.DynamicProperty[] dynPropSP = VISDK.GetStoragePodInfo(storagePodMor)[0].propSet;
                            for (int j = 0; j < dynPropSP.Length; j++)
                            {
                                if (dynPropSP[j].name == "summary")
                                {
                                    // The pod summary gives the name, capacity and free space;
                                    // both sizes are divided by 1048576 like the per-datastore
                                    // values, and the loop stops at the first "summary" found.
                                    Vim25Api.StoragePodSummary podInfo = (Vim25Api.StoragePodSummary)dynPropSP[j].val;
                                    dataGridvDatastore.Rows[add_counter].Cells["vDatastoreClusterName"].Value = podInfo.name;
                                    dataGridvDatastore.Rows[add_counter].Cells["vDatastoreClusterCapacity"].Value = podInfo.capacity / 1048576;
                                    dataGridvDatastore.Rows[add_counter].Cells["vDatastoreClusterFreeSpace"].Value = podInfo.freeSpace / 1048576;
                                    break;
                                }
                            }
                        }
                    }
                    catch { }

                    //=== const ===
                    dataGridvDatastore.Rows[add_counter].Cells["vDatastoreMultipleHostAccess"].Value = VISDK.GetDatastoreInventoryProperty(i, "summary.multipleHostAccess");
                    // Like the plain reads at the top of the row, these two are not wrapped, so a
                    // throw here is not caught inside this method.
                    dataGridvDatastore.Rows[add_counter].Cells["vDatastoreURL"].Value = VISDK.GetDatastoreInventoryProperty(i, "summary.url");

                    //=== fill cell regarding custom fields  ===
                    if (!PreferencesClass.ExcludeAnnotations)
                    {
                        // This is read only when annotations are included, matching the column
                        // creation above, so the "CustomField" columns exist whenever values are
                        // written.
                        Vim25Api.CustomFieldValue[] cFieldValues = VISDK.GetCustomFieldValueForDatastore(i);

                        // The array is walked from the last element to the first. Each value goes
                        // to the column named by its key, so if two entries share a key, the
                        // earlier one in the array is written last and wins.
                        for (int j = cFieldValues.Length; j > 0; j--)
                        {
                            // Every element is cast to the string variant, outside the try below.
                            Vim25Api.CustomFieldStringValue cFieldValue = (Vim25Api.CustomFieldStringValue)cFieldValues.GetValue(j - 1);

                            try
                            {
                                // The column name is "CustomField" plus the value's key, the same
                                // form used when the columns were added; a key with no matching
                                // column makes the cell lookup throw, which is logged and skipped.
                                dataGridvDatastore.Rows[add_counter].Cells["CustomField" + cFieldValue.key].Value = cFieldValue.value;
                            }
                            catch (Exception e)
                            {
                                if (logger.IsDebugEnabled) logger.Debug(methodInfo.Name + " Handled Exception: during setting value to custom field " + e.Message);
                            }
                        }
                    }

                    //==== fill cell regarding tags ===
                    if (!PreferencesClass.ExcludeTags)
                    {
                        try
                        {
                            // The object ID cell is filled only on the tag path; with tags
                            // excluded it stays empty even though the column is always present.
                            dataGridvDatastore.Rows[add_counter].Cells["vDatastoreObjectID"].Value = VISDK.GetDatastoreObjectID(i);

                            // The tag column list is rebuilt for every row; a tag name with no
                            // column makes the cell lookup throw, which ends the tag filling for
                            // this row through the catch below.
                            List<Hashtable> tagHeaders = VISDK.GetTagColumnNames(ref VISDK.cisAssociatedTag, "Datastore");
                            string thisObjectName = VISDK.GetDatastoreObjectID(i);
                            foreach (Hashtable tagHeader in tagHeaders)
                            {
                                // The tag value for this datastore is looked up by tag name and
                                // the object ID from GetDatastoreObjectID.
                                string tagValue = VISDK.GetTagColumnValues(ref VISDK.cisAssociatedTag, "Datastore", tagHeader["Name"].ToString(), thisObjectName);
                                dataGridvDatastore.Rows[add_counter].Cells["vDatastore_tags_" + tagHeader["Name"].ToString()].Value = tagValue;
                            }
                        }
                        catch (Exception e)
                        {
                            if (logger.IsDebugEnabled) logger.Debug(methodInfo.Name + " Handled Exception: during setting tag value " + e.Message);
                        }
                    }
                    //========================

                    dataGridvDatastore.Rows[add_counter].Cells["vDatastoreInstanceUUID"].Value = InstanceUUID;
                    // Every row carries the instance UUID and the server it came from, which tell
                    // rows apart when data from more than one server is shown.
                    dataGridvDatastore.Rows[add_counter].Cells["vDatastoreVISDKServer"].Value = VISDK.Server;

                    // Moves to the next row index; because it increments once per row, it also
                    // becomes the row count shown in the status bar.
                    add_counter++;
                }
                // Autosizing runs once after all rows are filled rather than per row, so the grid
                // is measured a single time.
                dataGridvDatastore.AutoResizeColumns();

                // The user's current sort column is kept if there is one, falling back to the name
                // column; the direction is always reset to ascending.
                string sortColumn = "vDatastoreName";
                if (dataGridvDatastore.SortedColumn != null) sortColumn = dataGridvDatastore.SortedColumn.Name;
                // Sorting comes only after filling, because the fill loop relies on rows staying
                // in insertion order so that add_counter points at the row just added.
                dataGridvDatastore.Sort(dataGridvDatastore.Columns[sortColumn], ListSortDirection.Ascending);

                StatusGridCounter.Text = add_counter.ToString() + " rows";
                if (logger.IsDebugEnabled) logger.Debug(methodInfo.Name + " Number of rows: " + add_counter.ToString());
                this.Cursor = System.Windows.Forms.Cursors.Default;
                if (logger.IsDebugEnabled) logger.Debug(methodInfo.Name + " Exit");
                return;
            }
            // The cached path only refreshes the status text from the grid's current rows.
            StatusGridCounter.Text = dataGridvDatastore.RowCount + " rows";
            if (logger.IsDebugEnabled) logger.Debug(methodInfo.Name + " Exit");
        }

        /// <summary>
        /// Builds the multipath grid with one row per host and VMFS datastore pair: it looks up the
        /// datastore's first extent disk among the host's SCSI LUNs, then that LUN's multipath
        /// entry, and up to eight paths with their HBA device names.
        /// </summary>
        private void TabPagevMultiPath()
        {
            MethodBase methodInfo = System.Reflection.MethodBase.GetCurrentMethod();
            if (logger.IsDebugEnabled) logger.Debug(methodInfo.Name + " Started");

            // Same refresh protocol as the datastore tab: the flag must be true for a rebuild and
            // is cleared before the work starts.
            if (TabPagevMultiPath_Refresh_data)
            {
                TabPagevMultiPath_Refresh_data = false;
                System.Windows.Forms.Application.DoEvents(); //else we only clean the rows if we approve the Credentials
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                dataGridvMultiPath.Rows.Clear();
                int add_counter = 0;
                this.StatusFilter.Visible = false;

                // Loop all hosts, and pickup the information         
                for (int i = 0; i < VISDK.HostInventoryCounter; i++)
                {
                    // With the filter active, a host is skipped unless its datacenter, its cluster
                    // and the host name all pass; the datacenter and cluster are both derived from
                    // the host's "parent" property. With the filter inactive, every host is
                    // processed.
                    if (FilterClass.ShowFilterIcon()
                        && !(FilterClass.DisplayDataCenter(VISDK.GetDatacenterName(VISDK.GetHostInventoryProperty(i, "parent")))
                             && FilterClass.DisplayCluster(VISDK.GetClusterName(VISDK.GetHostInventoryProperty(i, "parent")))
                             && FilterClass.DisplayHost(VISDK.GetHostInventoryProperty(i, "name"))))
                    {
                        continue;
                    }

                    // The four per-host lookups are independent and each falls back to null on
                    // failure, so a host with no readable datastores produces no rows, and missing
                    // LUN, multipath or HBA data only leaves those columns empty.
                    Vim25Api.ManagedObjectReference[] hostDatastoreMORs = null;
                    try { hostDatastoreMORs = VISDK.GetHostDatastoreMORs(i); }
                    catch { }

                    Vim25Api.ScsiLun[] hostScsiLuns = null;
                    try { hostScsiLuns = VISDK.GetHostScsiLun(i); }
                    catch { }

                    Vim25Api.HostMultipathInfoLogicalUnit[] hostMultipathInfoLuns = null;
                    try { hostMultipathInfoLuns = VISDK.GetHostMultipathInfo(i).lun; }
                    catch { }

                    Vim25Api.HostHostBusAdapter[] hostHBA = null;
                    try { hostHBA = VISDK.GetHostBusAdapter(i); }
                    catch { }

                    // Rows are created per datastore, not per host; a host with three datastores
                    // that resolve to VMFS info yields three rows.
                    if (hostDatastoreMORs != null)
                    {
                        foreach (Vim25Api.ManagedObjectReference datastoreMOR in hostDatastoreMORs)
                        {
                            Vim25Api.VmfsDatastoreInfo datastoreInfo = null;
                            // A datastore whose info comes back null gets no row at all.
                            datastoreInfo = VISDK.GetHostDatastoreInfo(datastoreMOR);
                            if (datastoreInfo != null)
                            {
                                // add_counter again tracks the index of the row just added, across
                                // all hosts.
                                dataGridvMultiPath.Rows.Add();
                                string HostName = VISDK.GetHostInventoryProperty(i, "name");
                                if (logger.IsInfoEnabled) logger.Info(methodInfo.Name + " Add Row for datastore: " + datastoreMOR.Value);
                                // Host, datacenter and cluster are repeated on every row for that
                                // host, so each row stands on its own after sorting or filtering.
                                dataGridvMultiPath.Rows[add_counter].Cells["vMultiPathHost"].Value = HostName;
                                dataGridvMultiPath.Rows[add_counter].Cells["vMultiPathDatacenter"].Value = VISDK.GetDatacenterName(VISDK.GetHostInventoryProperty(i, "parent"));
                                dataGridvMultiPath.Rows[add_counter].Cells["vMultiPathCluster"].Value = VISDK.GetClusterName(VISDK.GetHostInventoryProperty(i, "parent"));

                                try { dataGridvMultiPath.Rows[add_counter].Cells["vMultiPathDatastoreName"].Value = datastoreInfo.name; }
                                catch { }
                                // Only the first extent's disk name is used; a datastore that
                                // spans several extents is matched to a LUN through extent 0
                                // alone.
                                try { dataGridvMultiPath.Rows[add_counter].Cells["vMultiPathDiskName"].Value = datastoreInfo.vmfs.extent[0].diskName; }
                                catch { }

                                if (hostScsiLuns != null)
                                {
                                    foreach (Vim25Api.ScsiLun scsiLun in hostScsiLuns)
                                    {
                                        // LUNs are matched by canonical name against that disk
                                        // name. This comparison is outside a try, so a datastore
                                        // without VMFS extent data would throw here.
                                        if (scsiLun.canonicalName == datastoreInfo.vmfs.extent[0].diskName)
                                        {
                                            try { dataGridvMultiPath.Rows[add_counter].Cells["vMultiPathDisplayName"].Value = scsiLun.displayName; }
                                            catch { }
                                            try { dataGridvMultiPath.Rows[add_counter].Cells["vMultiPathModel"].Value = scsiLun.model; }
                                            catch { }
                                            // Only the first entry of the operational state array
                                            // is shown.
                                            try { dataGridvMultiPath.Rows[add_counter].Cells["vMultiPathOperationalState"].Value = scsiLun.operationalState[0]; }
                                            catch { }
                                            try { dataGridvMultiPath.Rows[add_counter].Cells["vMultiPathRevision"].Value = scsiLun.revision; }
                                            catch { }
                                            try { dataGridvMultiPath.Rows[add_counter].Cells["vMultiPathSCSILevel"].Value = scsiLun.scsiLevel; }
                                            catch { }
                                            try { dataGridvMultiPath.Rows[add_counter].Cells["vMultiPathUUID"].Value = scsiLun.uuid; }
                                            catch { }
                                            try { dataGridvMultiPath.Rows[add_counter].Cells["vMultiPathVendor"].Value = scsiLun.vendor; }
                                            catch { }
                                            try { dataGridvMultiPath.Rows[add_counter].Cells["vMultiPathVStorageSupport"].Value = scsiLun.vStorageSupport; }
                                            catch { }
                                            try { dataGridvMultiPath.Rows[add_counter].Cells["vMultiPathQueueDepth"].Value = scsiLun.queueDepth; }
                                            catch { }
                                            try { dataGridvMultiPath.Rows[add_counter].Cells["vMultiPathSerialNumber"].Value = scsiLun.serialNumber; }
                                            catch { }

                                            // The multipath entry is found by comparing the SCSI
                                            // LUN's key with the entry's lun field, and every
                                            // matching entry writes to the same row.
                                            if (hostMultipathInfoLuns != null)
                                            {
                                                foreach (Vim25Api.HostMultipathInfoLogicalUnit hostMultipathInfoLun in hostMultipathInfoLuns)
                                                {
                                                    // Each matching entry writes the policy and the path
                                                    // columns.
                                                    if (scsiLun.key == hostMultipathInfoLun.lun)
                                                    {
                                                        try { dataGridvMultiPath.Rows[add_counter].Cells["vMultiPathPolicy"].Value = hostMultipathInfoLun.policy.policy; }
                                                        catch { }
                                                        // Paths fill columns Path1 to Path8 in array order,
                                                        // and each block runs only when the array is long
                                                        // enough. Example: with three paths, columns 1 to 3
                                                        // are set and 4 to 8 stay empty. Paths beyond the
                                                        // eighth are not shown.
                                                        if (hostMultipathInfoLun.path.Length >= 1)
                                                        {
                                                            // Each path gives a state column and a device
                                                            // column; the device is found by matching the path's
                                                            // adapter against each HBA's key.
                                                            try { dataGridvMultiPath.Rows[add_counter].Cells["vMultiPathPath1State"].Value = hostMultipathInfoLun.path[0].state; }
                                                            catch { }
                                                            if (hostHBA != null)
                                                            {
                                                                foreach (Vim25Api.HostHostBusAdapter hba in hostHBA)
                                                                {
                                                                    // If no HBA key matches, the Path1 device cell stays
                                                                    // empty while its state is still set.
                                                                    if (hostMultipathInfoLun.path[0].adapter == hba.key)
                                                                    {
                                                                        try { dataGridvMultiPath.Rows[add_counter].Cells["vMultiPathPath1"].Value = hba.device; }
                                                                        catch { }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        // The second to eighth path blocks repeat the first
                                                        // with index 1 to 7 and columns Path2 to Path8.
                                                        if (hostMultipathInfoLun.path.Length >= 2)
                                                        {
                                                            try { dataGridvMultiPath.Rows[add_counter].Cells["vMultiPathPath2State"].Value = hostMultipathInfoLun.path[1].state; }
                                                            catch { }
                                                            if (hostHBA != null)
                                                            {
                                                                foreach (Vim25Api.HostHostBusAdapter hba in hostHBA)
                                                                {
                                                                    if (hostMultipathInfoLun.path[1].adapter == hba.key)
                                                                    {
                                                                        try { dataGridvMultiPath.Rows[add_counter].Cells["vMultiPathPath2"].Value = hba.device; }
                                                                        catch { }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        // Third path, index 2, same matching as above.
                                                        if (hostMultipathInfoLun.path.Length >= 3)
                                                        {
                                                            try { dataGridvMultiPath.Rows[add_counter].Cells["vMultiPathPath3State"].Value = hostMultipathInfoLun.path[2].state; }
                                                            catch { }
                                                            if (hostHBA != null)
                                                            {
                                                                foreach (Vim25Api.HostHostBusAdapter hba in hostHBA)
                                                                {
                                                                    if (hostMultipathInfoLun.path[2].adapter == hba.key)
                                                                    {
                                                                        try { dataGridvMultiPath.Rows[add_counter].Cells["vMultiPathPath3"].Value = hba.device; }
                                                                        catch { }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        if (hostMultipathInfoLun.path.Length >= 4)
                                                        {
                                                            try { dataGridvMultiPath.Rows[add_counter].Cells["vMultiPathPath4State"].Value = hostMultipathInfoLun.path[3].state; }
                                                            catch { }
                                                            if (hostHBA != null)
                                                            {
                                                                foreach (Vim25Api.HostHostBusAdapter hba in hostHBA)
                                                                {
                                                                    if (hostMultipathInfoLun.path[3].adapter == hba.key)
                                                                    {
                                                                        try { dataGridvMultiPath.Rows[add_counter].Cells["vMultiPathPath4"].Value = hba.device; }
                                                                        catch { }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        if (hostMultipathInfoLun.path.Length >= 5)
                                                        {
                                                            try { dataGridvMultiPath.Rows[add_counter].Cells["vMultiPathPath5State"].Value = hostMultipathInfoLun.path[4].state; }
                                                            catch { }
                                                            if (hostHBA != null)
                                                            {
                                                                foreach (Vim25Api.HostHostBusAdapter hba in hostHBA)
                                                                {
                                                                    if (hostMultipathInfoLun.path[4].adapter == hba.key)
                                                                    {
                                                                        try { dataGridvMultiPath.Rows[add_counter].Cells["vMultiPathPath5"].Value = hba.device; }
                                                                        catch { }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        if (hostMultipathInfoLun.path.Length >= 6)
                                                        {
                                                            try { dataGridvMultiPath.Rows[add_counter].Cells["vMultiPathPath6State"].Value = hostMultipathInfoLun.path[5].state; }
                                                            catch { }
                                                            if (hostHBA != null)
                                                            {
                                                                foreach (Vim25Api.HostHostBusAdapter hba in hostHBA)
                                                                {
                                                                    if (hostMultipathInfoLun.path[5].adapter == hba.key)
                                                                    {
                                                                        try { dataGridvMultiPath.Rows[add_counter].Cells["vMultiPathPath6"].Value = hba.device; }
                                                                        catch { }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        if (hostMultipathInfoLun.path.Length >= 7)
                                                        {
                                                            try { dataGridvMultiPath.Rows[add_counter].Cells["vMultiPathPath7State"].Value = hostMultipathInfoLun.path[6].state; }
                                                            catch { }
                                                            if (hostHBA != null)
                                                            {
                                                                foreach (Vim25Api.HostHostBusAdapter hba in hostHBA)
                                                                {
                                                                    if (hostMultipathInfoLun.path[6].adapter == hba.key)
                                                                    {
                                                                        try { dataGridvMultiPath.Rows[add_counter].Cells["vMultiPathPath7"].Value = hba.device; }
                                                                        catch { }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        // Eighth and last path shown; any path at index 8 or
                                                        // higher is ignored.
                                                        if (hostMultipathInfoLun.path.Length >= 8)
                                                        {
                                                            try { dataGridvMultiPath.Rows[add_counter].Cells["vMultiPathPath8State"].Value = hostMultipathInfoLun.path[7].state; }
                                                            catch { }
                                                            if (hostHBA != null)
                                                            {
                                                                foreach (Vim25Api.HostHostBusAdapter hba in hostHBA)
                                                                {
                                                                    if (hostMultipathInfoLun.path[7].adapter == hba.key)
                                                                    {
                                                                        try { dataGridvMultiPath.Rows[add_counter].Cells["vMultiPathPath8"].Value = hba.device; }
                                                                        catch { }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                // The object ID is the datastore reference value, so the same
                                // datastore seen from several hosts shares this ID across rows.
                                try { dataGridvMultiPath.Rows[add_counter].Cells["vMultiPathObjectID"].Value = datastoreMOR.Value; }
                                catch { }
                                dataGridvMultiPath.Rows[add_counter].Cells["vMultiPathInstanceUUID"].Value = InstanceUUID;
                                dataGridvMultiPath.Rows[add_counter].Cells["vMultiPathVISDKServer"].Value = VISDK.Server;

                                // Incremented only inside the non-null branch, so it matches the
                                // number of rows actually added.
                                add_counter++;
                            }
                        }
                    }
                }
                dataGridvMultiPath.AutoResizeColumns();

                // Falls back to sorting by host; as in the datastore tab, an existing sort column
                // is kept but the direction is forced to ascending.
                string sortColumn = "vMultiPathHost";
                if (dataGridvMultiPath.SortedColumn != null) sortColumn = dataGridvMultiPath.SortedColumn.Name;
                dataGridvMultiPath.Sort(dataGridvMultiPath.Columns[sortColumn], ListSortDirection.Ascending);

                StatusGridCounter.Text = add_counter.ToString() + " rows";
                if (logger.IsDebugEnabled) logger.Debug(methodInfo.Name + " Number of rows: " + add_counter.ToString());
                this.Cursor = System.Windows.Forms.Cursors.Default;
                if (logger.IsDebugEnabled) logger.Debug(methodInfo.Name + " Exit");
                return;
            }
            // Without a refresh, only the count of the rows already present is shown.
            StatusGridCounter.Text = dataGridvMultiPath.RowCount + " rows";
            if (logger.IsDebugEnabled) logger.Debug(methodInfo.Name + " Exit");
        }
    }
}
