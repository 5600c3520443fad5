/*
 * Fills two grids on the main form, virtual machine tools and resource pools, from the inventory
 * held by VISDK, and lets the user start tools upgrades for ticked virtual machines. TabPagevTools
 * and TabPagevRP each rebuild their grid only when their refresh flag is set. They clear that flag
 * and the rows, insert any missing custom field or tag columns, add one row per virtual machine or
 * pool, then restore the sort and write the shared row counter. Tools rows pass through
 * FilterClass when a filter is active; pool rows are never filtered. Each tools row stores its
 * inventory index in vToolsVMRef, which btVMUpgrade_Click reads back to find the object to
 * upgrade. The read-only flag set on column 0 of rows that cannot be upgraded is what
 * dataGridvTools_CellContentClick checks before it shows its warning.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Diagnostics;

using log4net;
using ClosedXML.Excel;
using System.Data.SqlClient;
using System.Data;
using System.Reflection;

namespace MivaTo
{
    public partial class FMain : Form
    {
        /// <summary>
        /// Rebuilds dataGridvTools from the VISDK virtual machine inventory. Only rows are ever
        /// cleared, so columns added by an earlier call stay in place. Each dynamic column insert
        /// is therefore guarded by a Contains check, and repeated calls leave a single copy of
        /// every custom field and tag column.
        /// </summary>
        private void TabPagevTools()
        {
            // The reflected method name prefixes every log line here. The IsDebugEnabled checks
            // keep the string concatenation from running when debug logging is off.
            System.Reflection.MethodBase currentMethodName = System.Reflection.MethodBase.GetCurrentMethod();
            if (logger.IsDebugEnabled) { logger.Debug(currentMethodName.Name + " Started"); }

            // don't reread everytime the tooltip
            if (TabPagevTools_Refresh_data == false)
            {
                // When the flag is clear the existing rows are kept and only the status counter is
                // rewritten. StatusGridCounter is shared with the resource pool tab, so returning
                // to this tab shows this grid's count again rather than the count left by the
                // other grid.
                StatusGridCounter.Text = dataGridvTools.RowCount.ToString() + " rows";
                if (logger.IsDebugEnabled) { logger.Debug(currentMethodName.Name + " Exit"); }
                return;
            }
            // The flag is cleared before the work starts, so later calls return early and reuse
            // these rows until it is set back to true, even if this fill stops part way with an
            // exception.
            TabPagevTools_Refresh_data = false;

            // Processing pending window messages lets the form repaint before the long synchronous
            // fill below occupies the UI thread.
            Application.DoEvents();
            this.Cursor = Cursors.WaitCursor;

            // Custom field and tag columns from earlier calls survive this, which is why both
            // insert steps below check Contains first.
            dataGridvTools.Rows.Clear();

            // rowindex is the index of the row most recently added. The grid starts empty and each
            // VM that passes adds exactly one row, so at the end it is also the number of rows
            // shown.
            Int32 rowindex = 0;

            if (!PreferencesClass.ExcludeAnnotations)
            {
                // The key of each entry becomes the column header and the value forms the column
                // name CustomField<value>. The per-VM loop builds the same name from each
                // CustomFieldStringValue key to find its cell. SortedList orders by key, so the
                // columns follow the order of the header texts.
                SortedList<String, String> CustomFModule = VISDK.GetCustomFieldHeaders("VirtualMachine");

                // Custom field columns are placed directly after vToolsNotes. For example, if
                // vToolsNotes is at index 10, the first field goes to 11 and the second to 12.
                int AnnotationPosition = dataGridvTools.Columns["vToolsNotes"].Index;

                try
                {
                    foreach (KeyValuePair<String, String> kvp in CustomFModule)
                    {
                        DataGridViewTextBoxColumn colCustomField = new DataGridViewTextBoxColumn();
                        colCustomField.Name = "CustomField" + kvp.Value;
                        colCustomField.HeaderText = kvp.Key;
                        colCustomField.Width = 200;

                        if (!dataGridvTools.Columns.Contains("CustomField" + kvp.Value))
                        {
                            dataGridvTools.Columns.Insert(AnnotationPosition + 1, colCustomField);
                        }
                        // The position advances for every field, even one whose column already
                        // exists. A newly added field therefore still lands after the fields that
                        // precede it in sorted order, not directly after the notes column.
                        AnnotationPosition++;
                    }
                }
                catch (Exception e)
                {
                    // A failure inside the loop stops adding the remaining headers, but the grid
                    // is still filled. Values for fields that got no column are caught one by one
                    // in the per-row loop.
                    if (logger.IsDebugEnabled) { logger.Debug(currentMethodName.Name + " Handled Exception: during adding CustomFieldHeaders " + e.Message); }
                }
            }
            
            // The same preference guards both the creation of tag columns here and the filling of
            // tag cells per row, so the two stay in step.
            if (!PreferencesClass.ExcludeTags)
            {
                // add tag columns
                try
                {
                    // VISDK.cisAssociatedTag is passed by reference, so GetTagColumnNames may
                    // replace the tag data that field holds.
                    List<Hashtable> TagColumnNames = VISDK.GetTagColumnNames(ref VISDK.cisAssociatedTag, "VirtualMachine");
                    // Starting one below vToolsDatacenter makes the first insert land at the
                    // datacenter column's old index and push it right. Tags therefore end up in
                    // list order just before vToolsDatacenter. Example: datacenter at 5 gives
                    // TagPosition 4; tag A goes to 5 and the datacenter moves to 6; TagPosition
                    // becomes 5, tag B goes to 6 and the datacenter moves to 7.
                    int TagPosition = dataGridvTools.Columns["vToolsDatacenter"].Index - 1;
                    foreach (Hashtable TagColumn in TagColumnNames)
                    {
                        DataGridViewTextBoxColumn colTag = new DataGridViewTextBoxColumn();
                        // A tag whose column already exists is skipped without moving TagPosition.
                        // Because the position is recomputed from vToolsDatacenter on each call, a
                        // tag that is new on a later refresh is still inserted right before that
                        // column.
                        if (!dataGridvTools.Columns.Contains("vTools_tags_" + TagColumn["Name"].ToString()))
                        {
                            // The column name is the vTools_tags_ prefix plus the tag name, which
                            // is how the per-row fill finds the cell. The header shows the bare
                            // name, and the tooltip shows the Desc entry.
                            colTag.Name = "vTools_tags_" + TagColumn["Name"].ToString();
                            colTag.HeaderText = TagColumn["Name"].ToString(); ;
                            colTag.ToolTipText = TagColumn["Desc"].ToString();
                            colTag.Width = 200;
                            dataGridvTools.Columns.Insert(TagPosition + 1, colTag);
                            TagPosition++;
                        }
                    }
                }
                catch (Exception e)
                {
                    // Any exception, such as a Hashtable without a Name or Desc entry whose null
                    // lookup is then converted to text, stops adding the remaining tag columns.
                    // Rows are still filled.
                    if (logger.IsDebugEnabled) { logger.Debug(currentMethodName.Name + " Handled Exception: during adding tags " + e.Message); }
                }
            }

            // The icon is shown whenever FilterClass reports an active filter, and the same call
            // decides below whether rows are filtered at all.
            StatusFilter.Visible = FilterClass.ShowFilterIcon();

            // vmref runs over the whole inventory and is an inventory index, not a grid row index,
            // because VMs that fail the filter add no row.
            for (int vmref = 0; vmref < VISDK.InventoryCounter; vmref++)
            {
                // With no active filter every VM is shown. Otherwise all seven checks must pass.
                // The && chain stops at the first failing check, so the datacenter, cluster and
                // host lookups are only made for VMs that passed the first two checks. Each of
                // those lookups resolves the runtime host again from vmref.
                if (FilterClass.ShowFilterIcon() == false ||
                    (
                        (FilterClass.DisplayVirtualMachine(vmref)) &&
                        (FilterClass.DisplayPowerstate(vmref)) &&
                        (FilterClass.DisplayDataCenter(VISDK.GetDatacenterName(VISDK.GetSummaryRuntimeHost(vmref)))) &&
                        (FilterClass.DisplayCluster(VISDK.GetClusterName(VISDK.GetSummaryRuntimeHost(vmref)))) &&
                        (FilterClass.DisplayHost(VISDK.GetHostName(VISDK.GetSummaryRuntimeHost(vmref)))) &&
                        (FilterClass.DisplayVMName(vmref)) &&
                        (FilterClass.DisplayNotes(vmref))

                    )

                  )
                {



                    // Each passing VM appends one row, and rowindex addresses that row for all the
                    // cell writes that follow.
                    dataGridvTools.Rows.Add();

                    // The name is read once and used for the name cell, the info log and the
                    // folder log.
                    String VMName = VISDK.GetInventoryProperty(vmref, "summary.config.name");

                    if (logger.IsInfoEnabled) { logger.Info(currentMethodName.Name + " Add Row for Tools: " + VMName); }

                    // tools VMName
                    dataGridvTools.Rows[rowindex].Cells["vToolsVMName"].Value = VMName;

                    // vToolsVMVersion
                    // remove vmx- from vmVersion. Convert can not handle that.
                    String vmxVersion = VISDK.GetInventoryProperty(vmref, "config.version");
                    // Example: vmx-07 becomes 7 through the vmx-0 replace, and vmx-13 becomes 13
                    // through the vmx- replace. vmx-10 is untouched by the first replace because
                    // it holds vmx-1 rather than vmx-0, so the second replace yields 10. The empty
                    // catch covers a null version string.
                    try
                    {
                        //remove vmx-0 and vmx- 
                        vmxVersion = vmxVersion.Replace("vmx-0", "");
                        vmxVersion = vmxVersion.Replace("vmx-", "");
                        vmxVersion = vmxVersion.Replace("vmx", "");
                    }
                    catch { }
                    // A version that parses is stored as an Int16. Text that does not parse keeps
                    // its stripped form in the same column. A null string is stored as 0, since
                    // Convert.ToInt16 returns 0 for a null string.
                    try
                    {
                        dataGridvTools.Rows[rowindex].Cells["vToolsVMVersion"].Value = Convert.ToInt16(vmxVersion);
                    }
                    catch
                    {
                        dataGridvTools.Rows[rowindex].Cells["vToolsVMVersion"].Value = vmxVersion;
                    }

                    // tools 
                    dataGridvTools.Rows[rowindex].Cells["vToolsTools"].Value = VISDK.GetInventoryProperty(vmref, "guest.toolsStatus");

                    // The version is read as an integer only when the raw property string is
                    // present. A VM without the property keeps an empty cell.
                    if (VISDK.GetInventoryProperty(vmref, "guest.toolsVersion") != null)
                    {
                        dataGridvTools.Rows[rowindex].Cells["vToolsVersion"].Value = VISDK.GetInventoryPropertyInt(vmref, "guest.toolsVersion");
                    }
                    //tools required version
                    try
                    {
                        // If reading or converting the option throws, the exception is swallowed
                        // and the cell stays empty.
                        dataGridvTools.Rows[rowindex].Cells["vToolsRequiredVersion"].Value = Convert.ToInt32(VISDK.GetOptionValueVM(vmref, "vmware.tools.requiredversion"));
                    }
                    catch { }

                    // When UpgradeTools_Task is among the VM's disabled methods, column 0 of the
                    // row is made read-only so it cannot be ticked for btVMUpgrade_Click.
                    // dataGridvTools_CellContentClick uses that same flag to decide when to warn.
                    if (VISDK.DisabledMethod(vmref, "UpgradeTools_Task")) //tools upgradeable .. Yes or No
                    {
                        dataGridvTools.Rows[rowindex].Cells["vToolsUpgradeable"].Value = "No";
                        dataGridvTools.Rows[rowindex].Cells[0].ReadOnly = true;
                    }
                    else
                    {
                        dataGridvTools.Rows[rowindex].Cells["vToolsUpgradeable"].Value = "Yes";
                    }

                    // Template
                    dataGridvTools.Rows[rowindex].Cells["vToolsTemplate"].Value = VISDK.GetInventoryProperty(vmref, "summary.config.template");

                    bool vmSrmPlaceholder = VISDK.GetSRMPlaceholderBool(vmref);
                    // The placeholder flag is stored as the text True or False, not as a bool.
                    dataGridvTools.Rows[rowindex].Cells["vToolsSRMPlaceholder"].Value = vmSrmPlaceholder.ToString();

                    // Sync Time
                    dataGridvTools.Rows[rowindex].Cells["vToolsSyncTime"].Value = VISDK.GetInventoryProperty(vmref, "config.tools.syncTimeWithHost");

                    // ToolsUpgradePolicy
                    dataGridvTools.Rows[rowindex].Cells["vToolsUpgradePolicy"].Value = VISDK.GetInventoryProperty(vmref, "config.tools.toolsUpgradePolicy");

                    // Powerstate
                    dataGridvTools.Rows[rowindex].Cells["vToolsPowerstate"].Value = VISDK.GetInventoryProperty(vmref, "summary.runtime.powerState");

                    // tools
                    dataGridvTools.Rows[rowindex].Cells["vToolsHost"].Value = VISDK.GetHostName(VISDK.GetSummaryRuntimeHost(vmref));

                    // Datacenter, cluster and host are all resolved from the VM's runtime host,
                    // the same values the filter tested above.
                    dataGridvTools.Rows[rowindex].Cells["vToolsDatacenter"].Value = VISDK.GetDatacenterName(VISDK.GetSummaryRuntimeHost(vmref));

                    dataGridvTools.Rows[rowindex].Cells["vToolsCluster"].Value = VISDK.GetClusterName(VISDK.GetSummaryRuntimeHost(vmref));

                    // tools
                    dataGridvTools.Rows[rowindex].Cells["vToolsOS"].Value = VISDK.GetInventoryProperty(vmref, "summary.config.guestFullName");
                    // The OS name from summary.config and the one from guest are kept in separate
                    // columns.
                    dataGridvTools.Rows[rowindex].Cells["vToolsguestFullName"].Value = VISDK.GetInventoryProperty(vmref, "guest.guestFullName");

                    // Notes and custom field values are filled only under the same preference that
                    // created the custom field columns.
                    if (!PreferencesClass.ExcludeAnnotations)
                    {
                        dataGridvTools.Rows[rowindex].Cells["vToolsNotes"].Value = VISDK.GetSummaryConfigAnnotation(vmref);

                        Vim25Api.CustomFieldValue[] VMCustomFieldValues = VISDK.GetCustomFieldValueForVM(vmref);

                        // Values are walked from last to first. Each one writes to the column
                        // named CustomField plus its key.
                        for (int i = VMCustomFieldValues.Length; i > 0; i--)
                        {
                            Vim25Api.CustomFieldStringValue cfsv = (Vim25Api.CustomFieldStringValue)VMCustomFieldValues.GetValue(i - 1);

                            //Add the CustomFieldValue to the Row
                            try
                            {
                                // A value whose key has no matching column, for example because
                                // adding that header failed above, throws here. The exception is
                                // logged and the remaining values are still written.
                                dataGridvTools.Rows[rowindex].Cells["CustomField" + cfsv.key].Value = cfsv.value;
                            }
                            catch (Exception e)
                            {
                                if (logger.IsDebugEnabled) { logger.Debug(currentMethodName.Name + " Handled Exception: during setting value to custom field " + e.Message); }
                            }
                        }
                    }

                    if (!PreferencesClass.ExcludeTags)
                    {
                        // fill in tags
                        try
                        {
                            // The tag column list is fetched again for every VM. Each tag value is
                            // looked up with the VM's object id from GetSummaryVM.
                            List<Hashtable> TagColumnNames = VISDK.GetTagColumnNames(ref VISDK.cisAssociatedTag, "VirtualMachine");
                            String VMObjectId = VISDK.GetSummaryVM(vmref);
                            foreach (Hashtable TagColumn in TagColumnNames)
                            {
                                String TagColumnValue = VISDK.GetTagColumnValues(ref VISDK.cisAssociatedTag, "VirtualMachine", TagColumn["Name"].ToString(), VMObjectId);
                                // The whole loop shares one try block, so a failure on one tag
                                // leaves this VM's later tags empty. The rest of the row is still
                                // filled.
                                dataGridvTools.Rows[rowindex].Cells["vTools_tags_" + TagColumn["Name"].ToString()].Value = TagColumnValue;
                            }
                        }
                        catch (Exception e)
                        {
                            if (logger.IsDebugEnabled) { logger.Debug(currentMethodName.Name + " Handled Exception: during setting tag value " + e.Message); }
                        }
                    }
                    

                    // add vmfolder
                    if (PreferencesClass.vInfoShowFolder || CommandToExecute != null)
                    {
                        if (logger.IsDebugEnabled) { logger.Debug(currentMethodName.Name + " Call GetVMFolder for VM " + VMName); }

                        String vmFolder = VISDK.GetVMFolder(vmref);
                        dataGridvTools.Rows[rowindex].Cells["vToolsFolder"].Value = vmFolder;
                    }

                    // the VM inventory number
                    dataGridvTools.Rows[rowindex].Cells["vToolsVMRef"].Value = vmref.ToString();

                    // the VM Unique ID
                    dataGridvTools.Rows[rowindex].Cells["vToolsUUID"].Value = VISDK.GetInventoryProperty(vmref, "config.instanceUuid");

                    // vToolsObjectID
                    dataGridvTools.Rows[rowindex].Cells["vToolsObjectID"].Value = VISDK.GetSummaryVM(vmref);

                    // vToolsInstanceUUID
                    dataGridvTools.Rows[rowindex].Cells["vToolsInstanceUUID"].Value = this.InstanceUUID;

                    // vToolsVISDKServer
                    dataGridvTools.Rows[rowindex].Cells["vToolsVISDKServer"].Value = VISDK.Server;

                    //vTools appHeartbeatStatus 
                    dataGridvTools.Rows[rowindex].Cells["vToolsAppHeartbeatStatus"].Value = VISDK.GetInventoryProperty(vmref, "guest.appHeartbeatStatus");

                    //vTools appState,
                    dataGridvTools.Rows[rowindex].Cells["vToolsAppState"].Value = VISDK.GetInventoryProperty(vmref, "guest.appState");

                    //vTools guestKernelCrashed],
                    dataGridvTools.Rows[rowindex].Cells["vToolsKernelCrashed"].Value = VISDK.GetInventoryProperty(vmref, "guest.guestKernelCrashed");

                    //vTools guestOperationsReady],
                    dataGridvTools.Rows[rowindex].Cells["vToolsOperationsReady"].Value = VISDK.GetInventoryProperty(vmref, "guest.guestOperationsReady");
                    
                    //vTools guestStateChangeSupported
                    dataGridvTools.Rows[rowindex].Cells["vToolsStateChangeSupported"].Value = VISDK.GetInventoryProperty(vmref, "guest.guestStateChangeSupported");

                    // vTools interactiveGuestOperationsReady
                    dataGridvTools.Rows[rowindex].Cells["vToolsInteractiveOperationsReady"].Value = VISDK.GetInventoryProperty(vmref, "guest.interactiveGuestOperationsReady");

                    // rowindex advances only inside the filter branch, so it always points one
                    // past the last appended row.
                    rowindex++;
                }
            }


            //autosize
            dataGridvTools.AutoResizeColumns();

            // The user's current sort column survives the refill, and the first fill sorts by VM
            // name. The direction is reset to ascending every time.
            String SortColumn = "vToolsVMName";
            if (dataGridvTools.SortedColumn != null) { SortColumn = dataGridvTools.SortedColumn.Name; }
            dataGridvTools.Sort(dataGridvTools.Columns[SortColumn], System.ComponentModel.ListSortDirection.Ascending);

            // Shows the number of rows actually added, that is, the VMs that passed the filter.
            StatusGridCounter.Text = rowindex.ToString() + " rows";
            if (logger.IsDebugEnabled) { logger.Debug(currentMethodName.Name + " Number of rows: " + rowindex.ToString()); }

            this.Cursor = Cursors.Default;

            if (logger.IsDebugEnabled) { logger.Debug(currentMethodName.Name + " Exit"); }
        }

        /// <summary>
        /// Handles clicks on cell content in the tools grid. A click on column 0 of a row that
        /// TabPagevTools made read-only, because its tools cannot be upgraded, shows a warning; any
        /// other click does nothing.
        /// </summary>
        private void dataGridvTools_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            System.Reflection.MethodBase currentMethodName = System.Reflection.MethodBase.GetCurrentMethod();
            if (logger.IsDebugEnabled) { logger.Debug(currentMethodName.Name + " Started"); }

            // Any exception while reading the clicked cell is ignored, so the click never raises
            // out of the handler.
            try
            {
                if (e.ColumnIndex == 0 && dataGridvTools.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly == true)
                {
                    MessageBox.Show("The VMware Tools are not upgradeable for this virtual machine!", "MivaTo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch { }

            if (logger.IsDebugEnabled) { logger.Debug(currentMethodName.Name + " Exit"); }
        }

        /// <summary>
        /// Starts a tools upgrade for every row whose column 0 checkbox is ticked, after the user
        /// confirms. Each VM is handled in its own try block with its own message, so one failure
        /// does not stop the others.
        /// </summary>
        private void btVMUpgrade_Click(object sender, EventArgs e)
        {
            System.Reflection.MethodBase currentMethodName = System.Reflection.MethodBase.GetCurrentMethod();
            if (logger.IsDebugEnabled) { logger.Debug(currentMethodName.Name + " Started"); }

            // Answering No returns before any row is read; only Yes continues.
            if (MessageBox.Show("When a new version of the VMware tools is installed the VM will be rebooted! Are you sure you want to continue?", "MivaTo warning!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
            {
                return;
            }
            // Rows are walked in their current display order, so after a sort the messages follow
            // that order.
            for (int r = 0; r < this.dataGridvTools.RowCount; r++)
            {
                // Equals on the boxed values is true only when the formatted value is the bool
                // true, that is, a ticked box. Unticked or null cells are skipped.
                if (Equals(dataGridvTools.Rows[r].Cells[0].FormattedValue, true))
                {

                    // Column 1 supplies the name used in the messages; column 0 is the checkbox.
                    String vmName = dataGridvTools.Rows[r].Cells[1].Value.ToString();
                    // The stored inventory index, not r, picks the VM, because r is a position in
                    // a grid that may have been sorted.
                    int vmRef = Convert.ToInt16(dataGridvTools.Rows[r].Cells["vToolsVMRef"].Value.ToString());

                    Vim25Api.ManagedObjectReference Moref = null;
                    Moref = VISDK.Inventory[vmRef].obj;
                    try
                    {
                        // UpgradeTools_Task starts a task and returns without waiting for it, so
                        // the message below only confirms that the upgrade was initiated. null is
                        // passed for the optional installer options.
                        VISDK._service.UpgradeTools_Task(Moref, null);
                        MessageBox.Show("Initiated Tools Upgrade for " + vmName, "MivaTo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch (Exception ex)
                    {
                        // A fault whose message is exactly fault.RestrictedVersion.summary gets a
                        // fixed explanation and is not logged. Any other failure is logged at info
                        // level and shown with its message.
                        if (ex.Message == "fault.RestrictedVersion.summary")
                            MessageBox.Show("VMware does not allow any type of remote management to manage the free version of ESXi.", "MivaTo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        else
                        {
                            if (logger.IsInfoEnabled) { logger.Info(currentMethodName.Name + " Tools upgrade failed for " + vmName + ": " + ex.Message); }
                            MessageBox.Show("Tools Upgrade failed for " + vmName + ": " + ex.Message, "MivaTo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                    }
                }
            }

            if (logger.IsDebugEnabled) { logger.Debug(currentMethodName.Name + " Exit"); }
        }

        /// <summary>
        /// Rebuilds dataGridvRP with one row per resource pool in VISDK's resource pool inventory.
        /// It uses the same refresh flag, tag column and sort handling as TabPagevTools, but
        /// applies no filter to the rows.
        /// </summary>
        private void TabPagevRP()
        {
            System.Reflection.MethodBase currentMethodName = System.Reflection.MethodBase.GetCurrentMethod();
            if (logger.IsDebugEnabled) { logger.Debug(currentMethodName.Name + " Started"); }

            // don't reread everytime the tooltip
            if (TabPagevRP_Refresh_data == false)
            {
                // Same early exit as the tools tab: the rows are kept, and the shared status
                // counter is set back to this grid's count.
                StatusGridCounter.Text = dataGridvRP.RowCount.ToString() + " rows";
                if (logger.IsDebugEnabled) { logger.Debug(currentMethodName.Name + " Exit"); }
                return;
            }
            // Cleared before the fill, so later calls reuse these rows until the flag is set to
            // true again.
            TabPagevRP_Refresh_data = false;

            Application.DoEvents();
            this.Cursor = Cursors.WaitCursor;

            // Tag columns from earlier calls survive this, hence the Contains check below.
            dataGridvRP.Rows.Clear();

            Int32 rowindex = 0;

            if (!PreferencesClass.ExcludeTags)
            {
                // add tag columns
                try
                {
                    List<Hashtable> TagColumnNames = VISDK.GetTagColumnNames(ref VISDK.cisAssociatedTag, "ResourcePool");
                    // Tags go right before vRPVISDKServer, in list order. Starting one below that
                    // column's index makes each insert push it right. Example: server column at 40
                    // puts the first tag at 40 and the second at 41, and the server column ends at
                    // 42.
                    int TagPosition = dataGridvRP.Columns["vRPVISDKServer"].Index - 1;
                    foreach (Hashtable TagColumn in TagColumnNames)
                    {
                        DataGridViewTextBoxColumn colTag = new DataGridViewTextBoxColumn();
                        if (!dataGridvRP.Columns.Contains("vRP_tags_" + TagColumn["Name"].ToString()))
                        {
                            colTag.Name = "vRP_tags_" + TagColumn["Name"].ToString();
                            colTag.HeaderText = TagColumn["Name"].ToString(); ;
                            colTag.ToolTipText = TagColumn["Desc"].ToString();
                            colTag.Width = 200;
                            dataGridvRP.Columns.Insert(TagPosition + 1, colTag);
                            TagPosition++;
                        }
                    }
                }
                catch (Exception e)
                {
                    // A failure stops adding the remaining tag columns, but the pools are still
                    // listed.
                    if (logger.IsDebugEnabled) { logger.Debug(currentMethodName.Name + " Handled Exception: during adding tags " + e.Message); }
                }
            }

            // The icon reflects FilterClass, but the loop below applies no filter check, so every
            // pool gets a row.
            StatusFilter.Visible = FilterClass.ShowFilterIcon();

            // Every index adds exactly one row, so rowindex and rpref stay equal for the whole
            // loop.
            for (int rpref = 0; rpref < VISDK.ResourcePoolInventoryCounter; rpref++)
            {
                dataGridvRP.Rows.Add();
                string rpName = VISDK.GetResourcePoolInventoryProperty(rpref, "name");
                if (logger.IsInfoEnabled) { logger.Info(currentMethodName.Name + " Add Row for RP: " + rpName); }

                // vRPName
                dataGridvRP.Rows[rowindex].Cells["vRPName"].Value = rpName;

                // vRPPath
                dataGridvRP.Rows[rowindex].Cells["vRPPath"].Value = VISDK.GetResourcePoolPath(rpref);

                // vRPVMs
                dataGridvRP.Rows[rowindex].Cells["vRPVMs"].Value = VISDK.GetResourcePoolNumberOfVMs(rpref);

                // vRPVMsTotal
                dataGridvRP.Rows[rowindex].Cells["vRPVMsTotal"].Value = VISDK.GetResourcePoolNumberOfVMsTotal(rpref);

                // vRPnumberOfCPUs
                dataGridvRP.Rows[rowindex].Cells["vRPnumberOfCPUs"].Value = VISDK.GetResourcePoolNumberOfvCPU(rpref);

                // vRPObjectID
                dataGridvRP.Rows[rowindex].Cells["vRPObjectID"].Value = VISDK.GetResourcePoolObjectID(rpref);

                // The summary is fetched once and read by all the allocation, runtime and quick
                // stats cells below. Each cell has its own try block that writes null on failure.
                // A missing summary blanks all of these cells, while a missing section such as
                // runtime or quickStats blanks only the cells that read from it.
                Vim25Api.ResourcePoolSummary rpSummary = VISDK.GetResourcePoolSummary(rpref);

                // vRPstatus
                try
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPstatus"].Value = rpSummary.runtime.overallStatus;
                }
                catch
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPstatus"].Value = null;
                }

                // vRPCPUexpandableReservation
                try
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPCPUexpandableReservation"].Value = rpSummary.config.cpuAllocation.expandableReservation;
                }
                catch
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPCPUexpandableReservation"].Value = null;
                }

                // vRPCPUlimit
                try
                {
                    // CPU allocation values are stored as returned, with no unit conversion.
                    dataGridvRP.Rows[rowindex].Cells["vRPCPUlimit"].Value = rpSummary.config.cpuAllocation.limit;
                }
                catch
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPCPUlimit"].Value = null;
                }

                // vRPCPUoverheadLimit
                try
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPCPUoverheadLimit"].Value = rpSummary.config.cpuAllocation.overheadLimit;
                }
                catch
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPCPUoverheadLimit"].Value = null;
                }

                // vRPCPUreservation
                try
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPCPUreservation"].Value = rpSummary.config.cpuAllocation.reservation;
                }
                catch
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPCPUreservation"].Value = null;
                }

                // vRPCPUlevel
                try
                {
                    // The share level is stored as the enum's name text, while most other cells
                    // keep the raw number or bool.
                    dataGridvRP.Rows[rowindex].Cells["vRPCPUlevel"].Value = rpSummary.config.cpuAllocation.shares.level.ToString();
                }
                catch
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPCPUlevel"].Value = null;
                }

                // vRPCPUshares
                try
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPCPUshares"].Value = rpSummary.config.cpuAllocation.shares.shares;
                }
                catch
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPCPUshares"].Value = null;
                }

                // vRPCPUmaxUsage
                try
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPCPUmaxUsage"].Value = rpSummary.runtime.cpu.maxUsage;
                }
                catch
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPCPUmaxUsage"].Value = null;
                }

                // vRPCPUoverallUsage
                try
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPCPUoverallUsage"].Value = rpSummary.runtime.cpu.overallUsage;
                }
                catch
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPCPUoverallUsage"].Value = null;
                }

                // vRPCPUreservationUsed
                try
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPCPUreservationUsed"].Value = rpSummary.runtime.cpu.reservationUsed;
                }
                catch
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPCPUreservationUsed"].Value = null;
                }

                // vRPCPUreservationUsedForVm
                try
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPCPUreservationUsedForVm"].Value = rpSummary.runtime.cpu.reservationUsedForVm;
                }
                catch
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPCPUreservationUsedForVm"].Value = null;
                }

                // vRPCPUunreservedForPool
                try
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPCPUunreservedForPool"].Value = rpSummary.runtime.cpu.unreservedForPool;
                }
                catch
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPCPUunreservedForPool"].Value = null;
                }

                // vRPCPUunreservedForVm
                try
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPCPUunreservedForVm"].Value = rpSummary.runtime.cpu.unreservedForVm;
                }
                catch
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPCPUunreservedForVm"].Value = null;
                }

                // vRPoverallCpuDemand
                try
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPoverallCpuDemand"].Value = rpSummary.quickStats.overallCpuDemand;
                }
                catch
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPoverallCpuDemand"].Value = null;
                }

                // vRPoverallCpuUsage
                try
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPoverallCpuUsage"].Value = rpSummary.quickStats.overallCpuUsage;
                }
                catch
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPoverallCpuUsage"].Value = null;
                }

                // vRPstaticCpuEntitlement
                try
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPstaticCpuEntitlement"].Value = rpSummary.quickStats.staticCpuEntitlement;
                }
                catch
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPstaticCpuEntitlement"].Value = null;
                }

                // vRPdistributedCpuEntitlement
                try
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPdistributedCpuEntitlement"].Value = rpSummary.quickStats.distributedCpuEntitlement;
                }
                catch
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPdistributedCpuEntitlement"].Value = null;
                }

                // vRPMEMexpandableReservation
                try
                {
                    // Memory allocation values from config are stored as returned, unlike the
                    // runtime memory values below, which are converted.
                    dataGridvRP.Rows[rowindex].Cells["vRPMEMexpandableReservation"].Value = rpSummary.config.memoryAllocation.expandableReservation;
                }
                catch
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPMEMexpandableReservation"].Value = null;
                }

                // vRPMEMlimit
                try
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPMEMlimit"].Value = rpSummary.config.memoryAllocation.limit;
                }
                catch
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPMEMlimit"].Value = null;
                }

                // vRPMEMoverheadLimit
                try
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPMEMoverheadLimit"].Value = rpSummary.config.memoryAllocation.overheadLimit;
                }
                catch
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPMEMoverheadLimit"].Value = null;
                }

                // vRPMEMreservation
                try
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPMEMreservation"].Value = rpSummary.config.memoryAllocation.reservation;
                }
                catch
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPMEMreservation"].Value = null;
                }

                // vRPMEMlevel
                try
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPMEMlevel"].Value = rpSummary.config.memoryAllocation.shares.level.ToString();
                }
                catch
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPMEMlevel"].Value = null;
                }

                // vRPMEMshares
                try
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPMEMshares"].Value = rpSummary.config.memoryAllocation.shares.shares;
                }
                catch
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPMEMshares"].Value = null;
                }

                // vRPMEMmaxUsage
                // convert the returned Bytes back to Megabytes
                try
                {
                    // 1048576 is 2^20, so bytes become MiB, and integer division on these long
                    // values drops any remainder. Example: 1,000,000,000 bytes gives 953, not 954.
                    dataGridvRP.Rows[rowindex].Cells["vRPMEMmaxUsage"].Value = rpSummary.runtime.memory.maxUsage / 1048576;
                }
                catch
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPMEMmaxUsage"].Value = null;
                }

                // vRPMEMoverallUsage
                // convert the returned Bytes back to Megabytes
                try
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPMEMoverallUsage"].Value = rpSummary.runtime.memory.overallUsage / 1048576;
                }
                catch
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPMEMoverallUsage"].Value = null;
                }

                // vRPMEMreservationUsed
                // convert the returned Bytes back to Megabytes
                try
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPMEMreservationUsed"].Value = rpSummary.runtime.memory.reservationUsed / 1048576;
                }
                catch
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPMEMreservationUsed"].Value = null;
                }

                // vRPMEMreservationUsedForVm
                // convert the returned Bytes back to Megabytes
                try
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPMEMreservationUsedForVm"].Value = rpSummary.runtime.memory.reservationUsedForVm / 1048576;
                }
                catch
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPMEMreservationUsedForVm"].Value = null;
                }

                // vRPMEMunreservedForPool
                // convert the returned Bytes back to Megabytes
                try
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPMEMunreservedForPool"].Value = rpSummary.runtime.memory.unreservedForPool / 1048576;
                }
                catch
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPMEMunreservedForPool"].Value = null;
                }

                // vRPMEMunreservedForVm
                // convert the returned Bytes back to Megabytes
                try
                {
                    // The same 2^20 divisor is applied to all six runtime memory values and only
                    // to them. The quickStats memory values below are stored as returned.
                    dataGridvRP.Rows[rowindex].Cells["vRPMEMunreservedForVm"].Value = rpSummary.runtime.memory.unreservedForVm / 1048576;
                }
                catch
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPMEMunreservedForVm"].Value = null;
                }

                // vRPballoonedMemory
                try
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPballoonedMemory"].Value = rpSummary.quickStats.balloonedMemory;
                }
                catch
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPballoonedMemory"].Value = null;
                }

                // vRPcompressedMemory
                try
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPcompressedMemory"].Value = rpSummary.quickStats.compressedMemory;
                }
                catch
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPcompressedMemory"].Value = null;
                }

                // vRPconsumedOverheadMemory
                try
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPconsumedOverheadMemory"].Value = rpSummary.quickStats.consumedOverheadMemory;
                }
                catch
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPconsumedOverheadMemory"].Value = null;
                }

                // vRPdistributedMemoryEntitlement
                try
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPdistributedMemoryEntitlement"].Value = rpSummary.quickStats.distributedMemoryEntitlement;
                }
                catch
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPdistributedMemoryEntitlement"].Value = null;
                }

                // vRPguestMemoryUsage
                try
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPguestMemoryUsage"].Value = rpSummary.quickStats.guestMemoryUsage;
                }
                catch
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPguestMemoryUsage"].Value = null;
                }

                // vRPhostMemoryUsage
                try
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPhostMemoryUsage"].Value = rpSummary.quickStats.hostMemoryUsage;
                }
                catch
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPhostMemoryUsage"].Value = null;
                }

                // vRPoverheadMemory
                try
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPoverheadMemory"].Value = rpSummary.quickStats.overheadMemory;
                }
                catch
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPoverheadMemory"].Value = null;
                }

                // vRPprivateMemory
                try
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPprivateMemory"].Value = rpSummary.quickStats.privateMemory;
                }
                catch
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPprivateMemory"].Value = null;
                }

                // vRPsharedMemory
                try
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPsharedMemory"].Value = rpSummary.quickStats.sharedMemory;
                }
                catch
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPsharedMemory"].Value = null;
                }

                // vRPstaticMemoryEntitlement
                try
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPstaticMemoryEntitlement"].Value = rpSummary.quickStats.staticMemoryEntitlement;
                }
                catch
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPstaticMemoryEntitlement"].Value = null;
                }

                // vRPswappedMemory
                try
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPswappedMemory"].Value = rpSummary.quickStats.swappedMemory;
                }
                catch
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPswappedMemory"].Value = null;
                }

                // vRPconfiguredMemoryMiB
                try
                {
                    // configuredMemoryMB is stored without conversion.
                    dataGridvRP.Rows[rowindex].Cells["vRPconfiguredMemoryMiB"].Value = rpSummary.configuredMemoryMB;
                }
                catch
                {
                    dataGridvRP.Rows[rowindex].Cells["vRPconfiguredMemoryMiB"].Value = null;
                }

                // Tag cells are filled only under the same preference that created the tag
                // columns.
                if (!PreferencesClass.ExcludeTags)
                {
                    // fill in tags
                    try
                    {
                        List<Hashtable> TagColumnNames = VISDK.GetTagColumnNames(ref VISDK.cisAssociatedTag, "ResourcePool");
                        // Because rowindex equals rpref here, this is the current pool's object
                        // id, which is used to look up its tag values.
                        String VMObjectId = VISDK.GetResourcePoolObjectID(rowindex);
                        foreach (Hashtable TagColumn in TagColumnNames)
                        {
                            String TagColumnValue = VISDK.GetTagColumnValues(ref VISDK.cisAssociatedTag, "ResourcePool", TagColumn["Name"].ToString(), VMObjectId);
                            // One try block covers the loop, so a failing tag leaves the remaining
                            // tags of this pool empty. The instance and server cells are still
                            // written.
                            dataGridvRP.Rows[rowindex].Cells["vRP_tags_" + TagColumn["Name"].ToString()].Value = TagColumnValue;
                        }
                    }
                    catch (Exception e)
                    {
                        if (logger.IsDebugEnabled) { logger.Debug(currentMethodName.Name + " Handled Exception: during setting tag value " + e.Message); }
                    }
                }


                // the instanceUUID
                dataGridvRP.Rows[rowindex].Cells["vRPInstanceUUID"].Value = this.InstanceUUID;

                // vRPVISDKServer
                dataGridvRP.Rows[rowindex].Cells["vRPVISDKServer"].Value = VISDK.Server;

                rowindex++;
            }

            //autosize
            dataGridvRP.AutoResizeColumns();

            // Keeps the user's sort column, defaulting to the pool name, and always sorts
            // ascending.
            String SortColumn = "vRPName";
            if (dataGridvRP.SortedColumn != null) { SortColumn = dataGridvRP.SortedColumn.Name; }
            dataGridvRP.Sort(dataGridvRP.Columns[SortColumn], System.ComponentModel.ListSortDirection.Ascending);

            // The count equals the size of the resource pool inventory, since no pool is filtered
            // out.
            StatusGridCounter.Text = rowindex.ToString() + " rows";
            if (logger.IsDebugEnabled) { logger.Debug(currentMethodName.Name + " Number of rows: " + rowindex.ToString()); }

            this.Cursor = Cursors.Default;

            if (logger.IsDebugEnabled) { logger.Debug(currentMethodName.Name + " Exit"); }
        }

    }
}
