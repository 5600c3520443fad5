/*
 * Fills two grids with one row per virtual machine, one for CPU settings and one for memory
 * settings, from the inventory held by VISDK. Both methods run the same way. They return early
 * unless their refresh flag is set, and they clear that flag before doing any work. They add
 * custom-field columns after the notes column and tag columns before the datacenter column. They
 * then walk every inventory index, apply the active filters and fill the cells. Finally they
 * resize, sort and report the row count in the shared StatusGridCounter.
 */
using ClosedXML.Excel;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;

namespace MivaTo
{
	public partial class FMain : Form
    {
        #region DataGridView functions


        /// <summary>
        /// Rebuilds the CPU grid from scratch when TabPagevCPU_Refresh_data is true; otherwise it
        /// only re-shows the count of rows already in the grid.
        /// </summary>
        private void TabPagevCPU()
        {
            MethodBase thisMethod = MethodInfo.GetCurrentMethod();
            if (logger.IsDebugEnabled) { logger.Debug(thisMethod.Name + " Started"); };

            // Nothing to reload: the grid keeps its rows from the last build and only the status
            // text is refreshed for this tab.
            if (!TabPagevCPU_Refresh_data)
            {
                StatusGridCounter.Text = (int)dataGridvCPU.RowCount + " rows";
                if (logger.IsDebugEnabled) { logger.Debug(thisMethod.Name + " Exit"); };
                return;
            }
            // The flag is cleared before the rebuild, so a repeated call does not reload until
            // something sets it again.
            TabPagevCPU_Refresh_data = false;
            // Lets pending window messages run before the wait cursor is shown and the grid is
            // cleared for the long rebuild.
            Application.DoEvents();
            Cursor = Cursors.WaitCursor;
            dataGridvCPU.Rows.Clear();
            // rowIndex counts rows added since the clear, so it points at the row just appended by
            // Rows.Add and ends as the row count.
            int rowIndex = 0;

            //get Annotations and add them as column
            if (!PreferencesClass.ExcludeAnnotations)
            {
                // The SortedList is enumerated in key order (header text), and each Value is used
                // as the column-name suffix that later matches a custom value's key.
                SortedList<string, string> CustomFieldHeaders = VISDK.GetCustomFieldHeaders("VirtualMachine");
                // The custom columns are placed right after the notes column. For example, if
                // notes is at 5 and the headers are A and B, then A goes in at 6 and B at 7.
                int NotesColumnIdx = dataGridvCPU.Columns["vCPUNotes"].Index;
                try
                {
					foreach (var header in CustomFieldHeaders)
                    {
                        DataGridViewTextBoxColumn dyn_field = new DataGridViewTextBoxColumn();
                        dyn_field.Name = "CustomField" + header.Value;
                        dyn_field.HeaderText = header.Key;
                        dyn_field.Width = 200;

                        // A column already added on an earlier refresh is not inserted twice; the
                        // grid keeps the existing column and its values are simply rewritten.
                        if (!dataGridvCPU.Columns.Contains("CustomField" + header.Value))
                        {
                            dataGridvCPU.Columns.Insert(NotesColumnIdx + 1, dyn_field);
                        }
                        // The index advances even when the column already existed, so each header
                        // keeps its own slot counted from the notes column.
                        NotesColumnIdx++;
                    }
                }
                catch (Exception ex)
                {
                    // A failure here stops adding the remaining headers but not the row build;
                    // rows then log a debug message for any custom value whose column is missing.
                    if (logger.IsDebugEnabled) { logger.Debug(thisMethod.Name + " Handled Exception: during adding CustomFieldHeaders " + ex.Message); };
                    //ignore
                }
            }

            //get lastest Tags and add them as column
            if (!PreferencesClass.ExcludeTags)
            {
                try
                {
                    // Each Hashtable carries "Name", used in both the column name and the header,
                    // and "Desc", used as the tooltip.
                    List<Hashtable> cisAssociatedTagNames = VISDK.GetTagColumnNames(ref VISDK.cisAssociatedTag, "VirtualMachine");
                    // Starting one before the datacenter column means the first insert at
                    // TagColumnIdx + 1 takes the datacenter position and pushes it right. For
                    // example, with datacenter at 10, tag one lands at 10 and tag two at 11.
                    int TagColumnIdx = dataGridvCPU.Columns["vCPUDatacenter"].Index - 1;
                    foreach (Hashtable cisAssociatedTagName in cisAssociatedTagNames)
                    {
                        DataGridViewTextBoxColumn dyn_field = new DataGridViewTextBoxColumn();
                        if (!dataGridvCPU.Columns.Contains("vCPU_tags_" + cisAssociatedTagName["Name"].ToString()))
                        {
                            dyn_field.Name = "vCPU_tags_" + cisAssociatedTagName["Name"].ToString();
                            dyn_field.HeaderText = cisAssociatedTagName["Name"].ToString();
                            dyn_field.ToolTipText = cisAssociatedTagName["Desc"].ToString();
                            dyn_field.Width = 200;
                            dataGridvCPU.Columns.Insert(TagColumnIdx + 1, dyn_field);
                            // Here the index moves only when a column is inserted, unlike the
                            // custom-field loop above.
                            TagColumnIdx++;
                        }
                    }    
                }
                catch(Exception ex)
                {
                    if (logger.IsDebugEnabled) { logger.Debug(thisMethod.Name + " Handled Exception: during adding tags " + ex.Message); };
                }
            }

            // The filter icon in the status bar shows whether any filter is active; the same test
            // decides below whether rows are screened.
            StatusFilter.Visible = FilterClass.ShowFilterIcon();
            for (int i = 0; i < VISDK.InventoryCounter; i++)
            {
                // With no active filter every inventory entry becomes a row; otherwise all checks
                // must pass, and && stops at the first failing one, so the later host lookups are
                // skipped.
                if (FilterClass.ShowFilterIcon() == false
                    || (FilterClass.DisplayVirtualMachine(i) 
                            && FilterClass.DisplayPowerstate(i) 
                            && FilterClass.DisplayDataCenter(VISDK.GetDatacenterName(VISDK.GetSummaryRuntimeHost(i))) 
                            && FilterClass.DisplayCluster(VISDK.GetClusterName(VISDK.GetSummaryRuntimeHost(i))) 
                            && FilterClass.DisplayHost(VISDK.GetHostName(VISDK.GetSummaryRuntimeHost(i)))
                            && FilterClass.DisplayVMName(i) 
                            && FilterClass.DisplayNotes(i)))
                {
                    // Adds an empty row whose cells are then filled by column name; the column
                    // names must match those defined in the grid designer.
                    dataGridvCPU.Rows.Add();
                    var summaryVmName = VISDK.GetInventoryProperty(i, "summary.config.name");
                    if (logger.IsInfoEnabled) { logger.Info(thisMethod.Name + " Add Row for CPU: " + summaryVmName); };
                    dataGridvCPU.Rows[rowIndex].Cells["vCPUVMName"].Value = summaryVmName;
                    dataGridvCPU.Rows[rowIndex].Cells["vCPUPowerState"].Value = VISDK.GetInventoryProperty(i, "summary.runtime.powerState");
                    dataGridvCPU.Rows[rowIndex].Cells["vCPUTemplate"].Value = VISDK.GetInventoryProperty(i, "summary.config.template");
                    bool isVMTemplateLastPhysicalRefreshFailed = VISDK.GetSRMPlaceholderBool(i);
                    // Stored as "True" or "False" text rather than a boolean cell value.
                    dataGridvCPU.Rows[rowIndex].Cells["vCPUSRMPlaceholder"].Value = isVMTemplateLastPhysicalRefreshFailed.ToString();

                    dataGridvCPU.Rows[rowIndex].Cells["vCPUCPUs"].Value = VISDK.GetInventoryPropertyInt(i, "summary.config.numCpu");

                    // The cores-per-socket value comes from the VM's advanced options as a string.
                    string coresPerSocket = VISDK.GetOptionValueVM(i, "cpuid.coresPerSocket");
                    int coresPerSocketInt = 1;
                    // A value that cannot be parsed or does not fit Int16 leaves the default of 1.
                    try { coresPerSocketInt = Convert.ToInt16(coresPerSocket); } catch { }
                    // Convert.ToInt16 returns 0 for a null string, so 0 is forced to 1 here to
                    // keep the socket division below from dividing by zero.
                    if (coresPerSocketInt == 0) { coresPerSocketInt = 1; }
                    dataGridvCPU.Rows[rowIndex].Cells["vCPUCoresPerSocket"].Value = coresPerSocketInt;
                    try
                    {
                        // Sockets are derived with integer division, for example 8 CPUs with 4
                        // cores per socket gives 2 sockets. A failed lookup or cast leaves the
                        // cell empty.
                        int sockets = (int)VISDK.GetInventoryPropertyInt(i, "summary.config.numCpu") / coresPerSocketInt;
                        dataGridvCPU.Rows[rowIndex].Cells["vCPUSockets"].Value = sockets;

                    }
                    catch { }

                    dataGridvCPU.Rows[rowIndex].Cells["vCPUMaxCpuUsage"].Value = VISDK.GetInventoryPropertyInt(i, "summary.runtime.maxCpuUsage");
                    dataGridvCPU.Rows[rowIndex].Cells["vCPUOverallCpuUsage"].Value = VISDK.GetInventoryPropertyInt(i, "summary.quickStats.overallCpuUsage");
                    try
                    {
                        // If the share info cannot be read, both share cells stay empty for this
                        // row.
                        Vim25Api.SharesInfo cpuShares = VISDK.GetCPUShareInfo(i);
                        dataGridvCPU.Rows[rowIndex].Cells["vCPUSharesLevel"].Value = cpuShares.level.ToString();
                        dataGridvCPU.Rows[rowIndex].Cells["vCPUShares"].Value = cpuShares.shares;
                    }
                    catch { }

                    try
                    {
                        // When the NUMA info cannot be read, the catch writes "False" so the cell
                        // is never left empty.
                        Vim25Api.VirtualMachineVirtualNumaInfo numaOnCpuHotaddExposed = VISDK.GetNumaInfo(i);
                        dataGridvCPU.Rows[rowIndex].Cells["vCPUNumaOnCpuHotaddExposed"].Value = numaOnCpuHotaddExposed.vnumaOnCpuHotaddExposed.ToString();
                    }
                    catch
                    {
                        dataGridvCPU.Rows[rowIndex].Cells["vCPUNumaOnCpuHotaddExposed"].Value = (false).ToString();
                    }


                    dataGridvCPU.Rows[rowIndex].Cells["vCPUReservation"].Value = VISDK.GetInventoryPropertyInt(i, "resourceConfig.cpuAllocation.reservation");
                    dataGridvCPU.Rows[rowIndex].Cells["vCPUReservationLimit"].Value = VISDK.GetInventoryPropertyInt(i, "resourceConfig.cpuAllocation.limit");
                    dataGridvCPU.Rows[rowIndex].Cells["vCPUStaticCpuEntitlement"].Value = VISDK.GetInventoryPropertyInt(i, "summary.quickStats.staticCpuEntitlement");
                    dataGridvCPU.Rows[rowIndex].Cells["vCPUdistributedCpuEntitlement"].Value = VISDK.GetInventoryPropertyInt(i, "summary.quickStats.distributedCpuEntitlement");

                    dataGridvCPU.Rows[rowIndex].Cells["vCPUOS"].Value = VISDK.GetInventoryProperty(i, "summary.config.guestFullName");
                    dataGridvCPU.Rows[rowIndex].Cells["vCPUOSTools"].Value = VISDK.GetInventoryProperty(i, "guest.guestFullName");
                    dataGridvCPU.Rows[rowIndex].Cells["vCPUHost"].Value = VISDK.GetHostName(VISDK.GetSummaryRuntimeHost(i));
                    dataGridvCPU.Rows[rowIndex].Cells["vCPUDatacenter"].Value = VISDK.GetDatacenterName(VISDK.GetSummaryRuntimeHost(i));
                    dataGridvCPU.Rows[rowIndex].Cells["vCPUCluster"].Value = VISDK.GetClusterName(VISDK.GetSummaryRuntimeHost(i));
                    dataGridvCPU.Rows[rowIndex].Cells["vCPUHotAdd"].Value = VISDK.GetInventoryProperty(i, "config.cpuHotAddEnabled");
                    dataGridvCPU.Rows[rowIndex].Cells["vCPUHotRemove"].Value = VISDK.GetInventoryProperty(i, "config.cpuHotRemoveEnabled");



                    // Notes and custom attribute values are filled only when the matching columns
                    // were set up above under the same preference.
                    if (!PreferencesClass.ExcludeAnnotations)
                    {
                        dataGridvCPU.Rows[rowIndex].Cells["vCPUNotes"].Value = VISDK.GetSummaryConfigAnnotation(i);

                        //initialize CustomAttr
                        Vim25Api.CustomFieldValue[] CustomFieldValues = VISDK.GetCustomFieldValueForVM(i);

                        // Walks the values from last to first; each value's key selects the column
                        // named "CustomField" plus that key.
                        for (int AttrIdx = CustomFieldValues.Length; AttrIdx > 0; AttrIdx--)
                        {
                            // Each value is cast to the string subtype before its key and value
                            // are read.
                            Vim25Api.CustomFieldStringValue customValue = (Vim25Api.CustomFieldStringValue)CustomFieldValues.GetValue(AttrIdx - 1);
                            try
                            {
                                // A key with no matching column makes the Cells lookup throw; only
                                // that value is skipped and logged.
                                dataGridvCPU.Rows[rowIndex].Cells["CustomField" + customValue.key].Value = customValue.value;
                            }
                            catch (Exception ex)
                            {
                                if (logger.IsDebugEnabled) { logger.Debug(thisMethod.Name + " Handled Exception: during setting value to custom field " + ex.Message); };
                            }
                        }
                    }


                    //initialize tags
                    if (!PreferencesClass.ExcludeTags)
                    {
                        try
                        {
                            // Tag names are fetched again for every row, and the cell names built
                            // from them match the columns inserted earlier.
                            List<Hashtable> cisAssociatedTagNames = VISDK.GetTagColumnNames(ref VISDK.cisAssociatedTag, "VirtualMachine");
                            string summaryVm = VISDK.GetSummaryVM(i);
                            foreach (Hashtable cisAssociatedTagName in cisAssociatedTagNames)
                            {
                                // Looks up this VM's tags in the named category by its managed
                                // object ID from GetSummaryVM.
                                string tags = VISDK.GetTagColumnValues(ref VISDK.cisAssociatedTag, "VirtualMachine", cisAssociatedTagName["Name"].ToString(), summaryVm);
                                dataGridvCPU.Rows[rowIndex].Cells["vCPU_tags_" + cisAssociatedTagName["Name"].ToString()].Value = tags;
                            }
                        }
                        catch(Exception ex)
                        {
                            // An error while filling tags leaves the remaining tag cells of this
                            // row empty but keeps the row.
                            if (logger.IsDebugEnabled) { logger.Debug(thisMethod.Name + " Handled Exception: during setting tag value " + ex.Message); };
                        }
                    }

                    // The folder lookup runs when the folder preference is on or when a command is
                    // set in CommandToExecute; otherwise the folder cell stays empty.
                    if (PreferencesClass.vInfoShowFolder || CommandToExecute != null)
                    {
                        if (logger.IsDebugEnabled) { logger.Debug(thisMethod.Name + " Call GetVMFolder for VM " + summaryVmName); };
                        string folder = VISDK.GetVMFolder(i);
                        dataGridvCPU.Rows[rowIndex].Cells["vCPUFolder"].Value = folder;
                    }

                    dataGridvCPU.Rows[rowIndex].Cells["vCPUUUID"].Value = VISDK.GetInventoryProperty(i, "config.instanceUuid");
                    dataGridvCPU.Rows[rowIndex].Cells["vCPUObjectID"].Value = VISDK.GetSummaryVM(i);
                    // InstanceUUID and VISDK.Server identify the connected server and are the same
                    // on every row.
                    dataGridvCPU.Rows[rowIndex].Cells["vCPUInstanceUUID"].Value = InstanceUUID;
                    dataGridvCPU.Rows[rowIndex].Cells["vCPUVISDKServer"].Value = VISDK.Server;
                    rowIndex++;
                }
            }
            // Column widths are fitted only after all rows are filled, so each column is sized by
            // its widest content.
            dataGridvCPU.AutoResizeColumns();
            string SortColumn = "vCPUVMName";
            // A column the user already sorted on is kept, but it is re-sorted ascending. Without
            // a prior sort, the grid is ordered by VM name.
            if (dataGridvCPU.SortedColumn != null) SortColumn = dataGridvCPU.SortedColumn.Name;
            dataGridvCPU.Sort(dataGridvCPU.Columns[SortColumn], ListSortDirection.Ascending);
            // Reports the number of rows added after filtering, not the size of the inventory.
            StatusGridCounter.Text = rowIndex.ToString() + " rows";
            if (logger.IsDebugEnabled) { logger.Debug(thisMethod.Name + " Number of rows: " + rowIndex.ToString()); };
            Cursor = Cursors.Default;
            if (logger.IsDebugEnabled) { logger.Debug(thisMethod.Name + " Exit"); };
            return;
        }

        /// <summary>
        /// Rebuilds the memory grid from scratch when TabPagevMemory_Refresh_data is true,
        /// following the same steps as the CPU grid with memory columns and vMemory-prefixed names.
        /// </summary>
        private void TabPagevMemory()
        {
            MethodBase thisMethod = MethodInfo.GetCurrentMethod();
            if (logger.IsDebugEnabled) { logger.Debug(thisMethod.Name + " Started") ; };

            // Without a pending refresh, only the status counter is updated from the rows already
            // in the grid.
            if (!TabPagevMemory_Refresh_data)
            {
                StatusGridCounter.Text = (int)dataGridvMemory.RowCount + " rows";
                if (logger.IsDebugEnabled) { logger.Debug(thisMethod.Name + " Exit"); };
                return;
            }
            // Cleared before the rebuild, so only a later change to the flag triggers another
            // reload.
            TabPagevMemory_Refresh_data = false;
            Application.DoEvents();
            Cursor = Cursors.WaitCursor;
            dataGridvMemory.Rows.Clear();
            // Counts the rows added since Rows.Clear; it is both the index of the current row and
            // the final count.
            int rowIndex = 0;

            //get Annotations and add them as column
            if (!PreferencesClass.ExcludeAnnotations)
            {
                SortedList<string, string> CustomFieldHeaders = VISDK.GetCustomFieldHeaders("VirtualMachine");
                // Custom attribute columns go right after the memory notes column, in header-text
                // order from the SortedList.
                int NotesColumnIdx = dataGridvMemory.Columns["vMemoryNotes"].Index;
                try
                {
					foreach (var header in CustomFieldHeaders)
                    {
                        DataGridViewTextBoxColumn dyn_field = new DataGridViewTextBoxColumn();
                        dyn_field.Name = "CustomField" + header.Value;
                        dyn_field.HeaderText = header.Key;
                        dyn_field.Width = 200;

                        // An existing column is not inserted again, but the index still moves so
                        // later headers keep their positions.
                        if (!dataGridvMemory.Columns.Contains("CustomField" + header.Value))
                        {
                            dataGridvMemory.Columns.Insert(NotesColumnIdx + 1, dyn_field);
                        }
                        NotesColumnIdx++;
                    }
                }
                catch(Exception ex)
                {
                    // Logged at debug level only; the remaining headers are skipped, and the build
                    // continues.
                    if (logger.IsDebugEnabled) { logger.Debug(thisMethod.Name + " Handled Exception: during adding CustomFieldHeaders " + ex.Message); };
                    //ignore
                }
            }

            //get lastest Tags and add them as column
            if (!PreferencesClass.ExcludeTags)
            {
                try
                {
                    List<Hashtable> cisAssociatedTagNames = VISDK.GetTagColumnNames(ref VISDK.cisAssociatedTag, "VirtualMachine");
                    // Starting at one before the datacenter column puts the tag columns in front
                    // of it, in the order the tag names come back.
                    int TagColumnIdx = dataGridvMemory.Columns["vMemoryDatacenter"].Index - 1;
                    foreach (Hashtable cisAssociatedTagName in cisAssociatedTagNames)
                    {
                        DataGridViewTextBoxColumn dyn_field = new DataGridViewTextBoxColumn();
                        if (!dataGridvMemory.Columns.Contains("vMemory_tags_" + cisAssociatedTagName["Name"].ToString()))
                        {
                            dyn_field.Name = "vMemory_tags_" + cisAssociatedTagName["Name"].ToString();
                            dyn_field.HeaderText = cisAssociatedTagName["Name"].ToString();
                            dyn_field.ToolTipText = cisAssociatedTagName["Desc"].ToString();
                            dyn_field.Width = 200;
                            dataGridvMemory.Columns.Insert(TagColumnIdx + 1, dyn_field);
                            // Advances only on insert, so tag columns that already exist do not
                            // shift the new ones.
                            TagColumnIdx++;
                        }
                    }
                }
                catch(Exception ex)
                {
                    if (logger.IsDebugEnabled) { logger.Debug(thisMethod.Name + " Handled Exception: during adding tags " + ex.Message); };
                }
            }

            StatusFilter.Visible = FilterClass.ShowFilterIcon();
            for (int i = 0; i < VISDK.InventoryCounter; i++)
            {
                // Same filter chain as the CPU grid: rows are screened only while a filter is
                // active.
                if (FilterClass.ShowFilterIcon() == false
                    || (FilterClass.DisplayVirtualMachine(i) 
                        && FilterClass.DisplayPowerstate(i) 
                        && FilterClass.DisplayDataCenter(VISDK.GetDatacenterName(VISDK.GetSummaryRuntimeHost(i))) 
                        && FilterClass.DisplayCluster(VISDK.GetClusterName(VISDK.GetSummaryRuntimeHost(i))) 
                        && FilterClass.DisplayHost(VISDK.GetHostName(VISDK.GetSummaryRuntimeHost(i))) 
                        && FilterClass.DisplayVMName(i) 
                        && FilterClass.DisplayNotes(i)))

                {
                    dataGridvMemory.Rows.Add();
                    var summaryVmName = VISDK.GetInventoryProperty(i, "summary.config.name");
                    if (logger.IsInfoEnabled) { logger.Info(thisMethod.Name + " Add Row for Memory: " + summaryVmName); };
                    dataGridvMemory.Rows[rowIndex].Cells["vMemoryVMName"].Value = summaryVmName;
                    dataGridvMemory.Rows[rowIndex].Cells["vMemoryPowerState"].Value = VISDK.GetInventoryProperty(i, "summary.runtime.powerState");
                    dataGridvMemory.Rows[rowIndex].Cells["vMemoryTemplate"].Value = VISDK.GetInventoryProperty(i, "summary.config.template");
                    bool isVMTemplateLastPhysicalRefreshFailed = VISDK.GetSRMPlaceholderBool(i);
                    // The SRM placeholder flag is written as text.
                    dataGridvMemory.Rows[rowIndex].Cells["vMemorySRMPlaceholder"].Value = isVMTemplateLastPhysicalRefreshFailed.ToString();

                    dataGridvMemory.Rows[rowIndex].Cells["vMemorySizeMiB"].Value = VISDK.GetInventoryPropertyInt(i, "summary.config.memorySizeMB");
                    // The overhead comes in bytes and is shown in MiB by integer division, for
                    // example 157286400 / 1048576 = 150.
                    dataGridvMemory.Rows[rowIndex].Cells["vMemoryOverhead"].Value = VISDK.GetInventoryPropertyInt(i, "summary.runtime.memoryOverhead") / 1048576L;
                    dataGridvMemory.Rows[rowIndex].Cells["vMemoryMaxUsage"].Value = VISDK.GetInventoryPropertyInt(i, "summary.runtime.maxMemoryUsage");
                    dataGridvMemory.Rows[rowIndex].Cells["vMemoryGuestMemoryUsage"].Value = VISDK.GetInventoryPropertyInt(i, "summary.quickStats.guestMemoryUsage");
                    dataGridvMemory.Rows[rowIndex].Cells["vMemoryHostMemoryUsage"].Value = VISDK.GetInventoryPropertyInt(i, "summary.quickStats.hostMemoryUsage");
                    dataGridvMemory.Rows[rowIndex].Cells["vMemoryballoonedMemory"].Value = VISDK.GetInventoryPropertyInt(i, "summary.quickStats.balloonedMemory");
                    dataGridvMemory.Rows[rowIndex].Cells["vMemoryconsumedOverheadMemory"].Value = VISDK.GetInventoryPropertyInt(i, "summary.quickStats.consumedOverheadMemory");
                    dataGridvMemory.Rows[rowIndex].Cells["vMemoryprivateMemory"].Value = VISDK.GetInventoryPropertyInt(i, "summary.quickStats.privateMemory");
                    dataGridvMemory.Rows[rowIndex].Cells["vMemorysharedMemory"].Value = VISDK.GetInventoryPropertyInt(i, "summary.quickStats.sharedMemory");
                    dataGridvMemory.Rows[rowIndex].Cells["vMemoryswappedMemory"].Value = VISDK.GetInventoryPropertyInt(i, "summary.quickStats.swappedMemory");
                    dataGridvMemory.Rows[rowIndex].Cells["vMemorystaticMemoryEntitlement"].Value = VISDK.GetInventoryPropertyInt(i, "summary.quickStats.staticMemoryEntitlement");
                    dataGridvMemory.Rows[rowIndex].Cells["vMemorydistributedMemoryEntitlement"].Value = VISDK.GetInventoryPropertyInt(i, "summary.quickStats.distributedMemoryEntitlement");

                    try
                    {
                        // If the memory share info cannot be read, both share cells stay empty.
                        Vim25Api.SharesInfo memoryShares = VISDK.GetMemoryShareInfo(i);
                        dataGridvMemory.Rows[rowIndex].Cells["vMemorySharesLevel"].Value = memoryShares.level.ToString();
                        dataGridvMemory.Rows[rowIndex].Cells["vMemoryShares"].Value = memoryShares.shares;
                    }
                    catch { }

                    try
                    {
                        // Any error reading this property leaves the cell empty instead of
                        // stopping the row.
                        dataGridvMemory.Rows[rowIndex].Cells["vMemoryReservationLockedToMax"].Value = VISDK.GetInventoryProperty(i, "config.memoryReservationLockedToMax");
                    }
                    catch { }

                    dataGridvMemory.Rows[rowIndex].Cells["vMemoryReservation"].Value = VISDK.GetInventoryPropertyInt(i, "resourceConfig.memoryAllocation.reservation");
                    dataGridvMemory.Rows[rowIndex].Cells["vMemoryReservationLimit"].Value = VISDK.GetInventoryPropertyInt(i, "resourceConfig.memoryAllocation.limit");

                    dataGridvMemory.Rows[rowIndex].Cells["vMemoryOS"].Value = VISDK.GetInventoryProperty(i, "summary.config.guestFullName");
                    dataGridvMemory.Rows[rowIndex].Cells["vMemoryOSTools"].Value = VISDK.GetInventoryProperty(i, "guest.guestFullName");
                    dataGridvMemory.Rows[rowIndex].Cells["vMemoryHost"].Value = VISDK.GetHostName(VISDK.GetSummaryRuntimeHost(i));
                    dataGridvMemory.Rows[rowIndex].Cells["vMemoryDatacenter"].Value = VISDK.GetDatacenterName(VISDK.GetSummaryRuntimeHost(i));
                    dataGridvMemory.Rows[rowIndex].Cells["vMemoryCluster"].Value = VISDK.GetClusterName(VISDK.GetSummaryRuntimeHost(i));
                    dataGridvMemory.Rows[rowIndex].Cells["vMemoryHotAdd"].Value = VISDK.GetInventoryProperty(i, "config.memoryHotAddEnabled");

                    if (!PreferencesClass.ExcludeAnnotations)
                    {
                        // Filled only when the notes and custom-field columns were prepared above
                        // under the same preference.
                        dataGridvMemory.Rows[rowIndex].Cells["vMemoryNotes"].Value = VISDK.GetSummaryConfigAnnotation(i);

                        //initialize CustomAttr
                        Vim25Api.CustomFieldValue[] CustomFieldValues = VISDK.GetCustomFieldValueForVM(i);

                        // Fills the custom attribute cells from the last value to the first, each
                        // by the column named after its key.
                        for (int AttrIdx = CustomFieldValues.Length; AttrIdx > 0; AttrIdx--)
                        {
                            Vim25Api.CustomFieldStringValue customValue = (Vim25Api.CustomFieldStringValue)CustomFieldValues.GetValue(AttrIdx - 1);
                            try
                            {
                                // A key whose column was not created throws here; that value is
                                // logged and skipped.
                                dataGridvMemory.Rows[rowIndex].Cells["CustomField" + customValue.key].Value = customValue.value;
                            }
                            catch (Exception ex)
                            {
                                if (logger.IsDebugEnabled) { logger.Debug(thisMethod.Name + " Handled Exception: during setting value to custom field " + ex.Message); };
                            }
                        }
                    }


                    //initialize tags
                    if (!PreferencesClass.ExcludeTags)
                    {
                        try
                        {
                            // The tag names are read again per row to build the cell names that
                            // match the tag columns added before the loop.
                            List<Hashtable> cisAssociatedTagNames = VISDK.GetTagColumnNames(ref VISDK.cisAssociatedTag, "VirtualMachine");
                            string summaryVm = VISDK.GetSummaryVM(i);
                            foreach (Hashtable cisAssociatedTagName in cisAssociatedTagNames)
                            {
                                // Finds this VM's tags in the category by its managed object ID.
                                string tags = VISDK.GetTagColumnValues(ref VISDK.cisAssociatedTag, "VirtualMachine", cisAssociatedTagName["Name"].ToString(), summaryVm);
                                dataGridvMemory.Rows[rowIndex].Cells["vMemory_tags_" + cisAssociatedTagName["Name"].ToString()].Value = tags;
                            }
                        }
                        catch(Exception ex)
                        {
                            if (logger.IsDebugEnabled) { logger.Debug(thisMethod.Name + " Handled Exception: during setting tag value " + ex.Message); };
                        }
                    }

                    // The folder lookup runs only when the preference asks for it or a command is
                    // set; otherwise the cell is left blank.
                    if (PreferencesClass.vInfoShowFolder || CommandToExecute != null)
                    {
                        if (logger.IsDebugEnabled) { logger.Debug(thisMethod.Name + " Call GetVMFolder for VM " + summaryVmName); };
                        string folder = VISDK.GetVMFolder(i);
                        dataGridvMemory.Rows[rowIndex].Cells["vMemoryFolder"].Value = folder;
                    }

                    dataGridvMemory.Rows[rowIndex].Cells["vMemoryUUID"].Value = VISDK.GetInventoryProperty(i, "config.instanceUuid");
                    dataGridvMemory.Rows[rowIndex].Cells["vMemoryObjectID"].Value = VISDK.GetSummaryVM(i);
                    // The server identifiers are the same on every row and let rows from different
                    // servers be told apart.
                    dataGridvMemory.Rows[rowIndex].Cells["vMemoryInstanceUUID"].Value = InstanceUUID;
                    dataGridvMemory.Rows[rowIndex].Cells["vMemoryVISDKServer"].Value = VISDK.Server;
                    rowIndex++;
                }
            }
            // Widths are fitted once after all rows exist.
            dataGridvMemory.AutoResizeColumns();
            string SortColumn = "vMemoryVMName";
            // Keeps the user's chosen sort column and re-sorts it ascending; otherwise the grid
            // sorts by VM name.
            if (dataGridvMemory.SortedColumn != null) SortColumn = dataGridvMemory.SortedColumn.Name;
            dataGridvMemory.Sort(dataGridvMemory.Columns[SortColumn], ListSortDirection.Ascending);
            // Shows the number of rows that passed the filters.
            StatusGridCounter.Text = rowIndex.ToString() + " rows";
            if (logger.IsDebugEnabled) { logger.Debug(thisMethod.Name + " Number of rows: " + rowIndex.ToString()); };
            Cursor = Cursors.Default;
            if (logger.IsDebugEnabled) { logger.Debug(thisMethod.Name + " Exit"); };
            return;
        }

        #endregion DataGridView functions
    }
}
