/*
 * Builds the snapshot grid with one row for each snapshot of each virtual machine held in the
 * VISDK inventory, but only when the refresh flag asks for it. Otherwise it just reports the
 * current row count. A rebuild first inserts extra text columns: custom-field headers go after the
 * notes column and tag names go in front of the datacenter column, unless preferences exclude
 * them. For each inventory index that passes the active filters, it flattens that VM's snapshot
 * tree into the shared _SnapShots list, parents before children, and writes VM properties,
 * snapshot details, sizes, custom field and tag values and identifiers into one row per entry.
 * Finally it resizes the columns, sorts ascending and updates the row counter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Windows.Forms;
using Vim25Api;
using System.Reflection;
using System.ComponentModel;



namespace MivaTo
{
    public partial class FMain
    {
        #region Methods (1) 

        /// <summary>
        /// Runs on the UI thread because it touches form controls directly and pumps messages with
        /// Application.DoEvents. It reads shared state set elsewhere: the refresh flag,
        /// PreferencesClass switches, FilterClass, the VISDK inventory and the InstanceUUID and
        /// CommandToExecute fields. Rows are rebuilt from scratch on every refresh. Columns added
        /// for custom fields and tags are never removed, so they stay in the grid across later
        /// refreshes.
        /// </summary>
        private void TabPagevSnapshot()
        {

            // The method's own name is fetched by reflection only to prefix the debug and info log
            // messages, so every log line from here says which tab builder wrote it.
            System.Reflection.MethodBase ThisMethod = System.Reflection.MethodInfo.GetCurrentMethod();
            if (logger.IsDebugEnabled) logger.Debug(ThisMethod.Name + " Started");



            // When no refresh is pending, the grid keeps the rows from the last build and nothing
            // is queried from the server. This makes switching back to the tab cheap.
            if (!TabPagevSnapshot_Refresh_data) // refresh ?
            {
                // The counter is taken from the rows already in the grid, so it matches what the
                // user sees even after earlier sorting or filtering by the grid itself.
                StatusGridCounter.Text = dataGridvSnapshot.RowCount.ToString() + " rows";
                if (logger.IsDebugEnabled) logger.Debug(ThisMethod.Name + " Exit");
                return;
            }

            // The flag is cleared before the slow work starts, so a repeated call during the
            // rebuild takes the cheap path above. Another rebuild happens only after something
            // sets the flag to true again.
            TabPagevSnapshot_Refresh_data = false;

            // Pending window messages are processed first so the form can repaint, for example the
            // newly selected tab, before the long synchronous fill blocks the message loop.
            Application.DoEvents();
            // The wait cursor stays until the end of the method, where it is set back to the
            // default cursor after the rows are filled and sorted.
            this.Cursor = Cursors.WaitCursor;

            // Only rows are removed; columns survive. That is why the custom-field and tag loops
            // below check for existing column names before inserting, since a second refresh would
            // otherwise add every extra column again.
            dataGridvSnapshot.Rows.Clear();

            // RowNumber is both the index of the row currently being filled and, at the end, the
            // number of rows written. It rises by one per snapshot and is never reset inside the
            // VM loop.
            int RowNumber = 0;
            // add custom attributes
            if (PreferencesClass.ExcludeAnnotations == false)
            {
                // Each key becomes the column header text and each value becomes part of the
                // column name. Because a SortedList orders by key, the new columns appear in
                // ascending header-text order.
                SortedList<string, string> CFHeaders = VISDK.GetCustomFieldHeaders("VirtualMachine");
                // New custom-field columns are placed directly after the notes column. This index
                // is the moving insertion point, one past which the next column goes.
                int customFieldColumn = dataGridvSnapshot.Columns["vSnapshotNotes"].Index;

                // The whole header loop shares one try block, so an exception on one header stops
                // all later headers from being added, while columns inserted before it remain.
                try
                {
                    foreach (KeyValuePair<string, string> kvp in CFHeaders)
                    {
                        DataGridViewTextBoxColumn textBoxColumn = new DataGridViewTextBoxColumn();
                        // The column name is "CustomField" plus the SortedList value. Later each
                        // row looks its cell up by "CustomField" plus the key of the VM's custom
                        // field value, so these two must match for a value to land in a cell.
                        textBoxColumn.Name = "CustomField" + kvp.Value;
                        textBoxColumn.HeaderText = kvp.Key;
                        textBoxColumn.Width = 200;
                        // Skipping existing names keeps repeated refreshes from creating duplicate
                        // columns, because columns are not cleared between builds.
                        if (!dataGridvSnapshot.Columns.Contains("CustomField" + kvp.Value))
                        {
                            // Example: with notes at index 10 and headers "Backup" and "Owner"
                            // sorted in that order, the first column goes to 11 and the second to
                            // 12, so they keep header order right after notes.
                            dataGridvSnapshot.Columns.Insert(customFieldColumn + 1, textBoxColumn);
                        }
                        // The position advances even when the column already existed. An existing
                        // column is assumed to sit at that slot, so a new header sorted after it
                        // still lands behind it.
                        customFieldColumn++;
                    }
                }
                catch (Exception ex)
                {
                    // Failures are only written at debug level. The grid is still filled, just
                    // without the missing custom-field columns.
                    if (logger.IsDebugEnabled) logger.Debug(ThisMethod.Name + " Handled Exception: during adding CustomFieldHeaders " + ex.Message);
                }
            }

            // add tag attributes
            if (PreferencesClass.ExcludeTags == false)
            {
                try
                {
                    // The associated-tag field is passed by reference, so this call can replace
                    // VISDK.cisAssociatedTag itself. Each returned Hashtable is read for its
                    // "Name" and "Desc" entries.
                    List<Hashtable> TagNames = VISDK.GetTagColumnNames(ref VISDK.cisAssociatedTag, "VirtualMachine");

                    // Starting one before the datacenter column means the first insert at
                    // tagColumn + 1 takes the datacenter's own index and pushes datacenter one
                    // place right.
                    int tagColumn = dataGridvSnapshot.Columns["vSnapshotDatacenter"].Index - 1; // one column in front of datacenter
                    foreach (Hashtable ht in TagNames)
                    {
                        DataGridViewTextBoxColumn textBoxColumn = new DataGridViewTextBoxColumn();
                        // Tag columns are named "vSnapshot_tags_" plus the tag name, the same name
                        // the row loop uses to find the cell. A missing "Name" or "Desc" entry
                        // makes ToString throw, which ends the loop through the catch below.
                        if (!dataGridvSnapshot.Columns.Contains("vSnapshot_tags_" + ht["Name"].ToString()))
                        {
                            textBoxColumn.Name = "vSnapshot_tags_" + ht["Name"].ToString();
                            textBoxColumn.HeaderText = ht["Name"].ToString();
                            textBoxColumn.ToolTipText = ht["Desc"].ToString();
                            textBoxColumn.Width = 200;
                            // Example: datacenter at index 20 gives tagColumn 19. The first tag
                            // goes to 20 and datacenter moves to 21; tagColumn becomes 20, so the
                            // next tag goes to 21 and datacenter to 22. Tags therefore stay in
                            // list order, just in front of datacenter.
                            dataGridvSnapshot.Columns.Insert(tagColumn + 1, textBoxColumn);
                            // Unlike the custom-field loop, the position moves only when a column
                            // was really inserted, because tags are always placed relative to the
                            // datacenter column.
                            tagColumn++;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // As with custom fields, one failure ends the remaining tag columns and is
                    // logged only at debug level. The build itself continues.
                    if (logger.IsDebugEnabled) logger.Debug(ThisMethod.Name + " Handled Exception: during adding tags " + ex.Message);
                }
            }

            // get filter
            StatusFilter.Visible = FilterClass.ShowFilterIcon();

            //now do it

            for (int i = 0; i < VISDK.InventoryCounter; i++)
            {

                // apply infilters
                if (FilterClass.ShowFilterIcon() == true)
                {
                    // Filters apply only while the filter icon is shown. The || chain stops at the
                    // first failing check, so later host, cluster or datacenter lookups are
                    // skipped for a VM that the first check already rejects.
                    if (FilterClass.DisplayVirtualMachine(i) == false ||
                      FilterClass.DisplayPowerstate(i) == false ||
                      FilterClass.DisplayDataCenter(VISDK.GetDatacenterName(VISDK.GetSummaryRuntimeHost(i))) == false ||
                      FilterClass.DisplayCluster(VISDK.GetClusterName(VISDK.GetSummaryRuntimeHost(i))) == false ||
                      FilterClass.DisplayHost(VISDK.GetHostName(VISDK.GetSummaryRuntimeHost(i))) == false ||
                      FilterClass.DisplayVMName(i) == false ||
                      FilterClass.DisplayNotes(i) == false)

                    {
                        // A VM rejected by any filter contributes no rows at all, whatever
                        // snapshots it has.
                        continue;
                    }
                }

                // The result holds the root snapshots of VM i. It is null when the VM has none,
                // and then _SnapShots stays empty and the VM adds no rows.
                VirtualMachineSnapshotTree[] sTree = VISDK.GetSnapShotTree(i);
                // _SnapShots is a field shared across VMs. Clearing it first keeps the previous
                // VM's snapshots from being written again under this VM's name.
                _SnapShots.Clear();
                if (sTree != null)
                {
                    foreach (VirtualMachineSnapshotTree t in sTree)
                    {
                        // Each node is added before its children, giving depth-first pre-order.
                        // For example, root A with children B and C, where B has child D, yields
                        // A, B, D, C. The grid's final sort changes the display order anyway.
                        _SnapShots.Add(t);
                        //----- CS_DEV_2 Snpshot child list
                        if (t.childSnapshotList != null)
                        {
                            // Each nesting level repeats the same steps: add the child, then walk
                            // its children when the list is not null. A null childSnapshotList
                            // ends that branch without error.
                            foreach (VirtualMachineSnapshotTree t2 in t.childSnapshotList)
                            {
                                _SnapShots.Add(t2);
                                //----- CS_DEV_3 Snpshot child list
                                if (t2.childSnapshotList != null)
                                {
                                    foreach (VirtualMachineSnapshotTree t3 in t2.childSnapshotList)
                                    {
                                        _SnapShots.Add(t3);
                                        //----- CS_DEV_4 Snpshot child list
                                        if (t3.childSnapshotList != null)
                                        {
                                            foreach (VirtualMachineSnapshotTree t4 in t3.childSnapshotList)
                                            {
                                                _SnapShots.Add(t4);
                                                //----- CS_DEV_5 Snpshot child list
                                                if (t4.childSnapshotList != null)
                                                {
                                                    foreach (VirtualMachineSnapshotTree t5 in t4.childSnapshotList)
                                                    {
                                                        _SnapShots.Add(t5);
                                                        //----- CS_DEV_6 Snpshot child list
                                                        if (t5.childSnapshotList != null)
                                                        {
                                                            foreach (VirtualMachineSnapshotTree t6 in t5.childSnapshotList)
                                                            {
                                                                _SnapShots.Add(t6);
                                                                //----- CS_DEV_7 Snpshot child list
                                                                if (t6.childSnapshotList != null)
                                                                {
                                                                    foreach (VirtualMachineSnapshotTree t7 in t6.childSnapshotList)
                                                                    {
                                                                        _SnapShots.Add(t7);
                                                                        //----- CS_DEV_8 Snpshot child list
                                                                        if (t7.childSnapshotList != null)
                                                                        {
                                                                            foreach (VirtualMachineSnapshotTree t8 in t7.childSnapshotList)
                                                                            {
                                                                                _SnapShots.Add(t8);
                                                                                //----- CS_DEV_9 Snpshot child list
                                                                                if (t8.childSnapshotList != null)
                                                                                {
                                                                                    foreach (VirtualMachineSnapshotTree t9 in t8.childSnapshotList)
                                                                                    {
                                                                                        _SnapShots.Add(t9);
                                                                                        //----- CS_DEV_10 Snpshot child list
                                                                                        if (t9.childSnapshotList != null)
                                                                                        {
                                                                                            foreach (VirtualMachineSnapshotTree t10 in t9.childSnapshotList)
                                                                                            {
                                                                                                _SnapShots.Add(t10);
                                                                                                //----- CS_DEV_11 Snpshot child list
                                                                                                if (t10.childSnapshotList != null)
                                                                                                {
                                                                                                    foreach (VirtualMachineSnapshotTree t11 in t10.childSnapshotList)
                                                                                                    {
                                                                                                        _SnapShots.Add(t11);
                                                                                                        //----- CS_DEV_12 Snpshot child list
                                                                                                        if (t11.childSnapshotList != null)
                                                                                                        {
                                                                                                            foreach (VirtualMachineSnapshotTree t12 in t11.childSnapshotList)
                                                                                                            {
                                                                                                                _SnapShots.Add(t12);
                                                                                                                //----- CS_DEV_13 Snpshot child list
                                                                                                                if (t12.childSnapshotList != null)
                                                                                                                {
                                                                                                                    foreach (VirtualMachineSnapshotTree t13 in t12.childSnapshotList)
                                                                                                                    {
                                                                                                                        _SnapShots.Add(t13);
                                                                                                                        //----- CS_DEV_14 Snpshot child list
                                                                                                                        if (t13.childSnapshotList != null)
                                                                                                                        {
                                                                                                                            foreach (VirtualMachineSnapshotTree t14 in t13.childSnapshotList)
                                                                                                                            {
                                                                                                                                _SnapShots.Add(t14);
                                                                                                                                //----- CS_DEV_15 Snpshot child list
                                                                                                                                if (t14.childSnapshotList != null)
                                                                                                                                {
                                                                                                                                    foreach (VirtualMachineSnapshotTree t15 in t14.childSnapshotList)
                                                                                                                                    {
                                                                                                                                        _SnapShots.Add(t15);
                                                                                                                                        //----- CS_DEV_16 Snpshot child list
                                                                                                                                        if (t15.childSnapshotList != null)
                                                                                                                                        {
                                                                                                                                            foreach (VirtualMachineSnapshotTree t16 in t15.childSnapshotList)
                                                                                                                                            {
                                                                                                                                                _SnapShots.Add(t16);
                                                                                                                                                //----- CS_DEV_17 Snpshot child list
                                                                                                                                                if (t16.childSnapshotList != null)
                                                                                                                                                {
                                                                                                                                                    foreach (VirtualMachineSnapshotTree t17 in t16.childSnapshotList)
                                                                                                                                                    {
                                                                                                                                                        _SnapShots.Add(t17);
                                                                                                                                                        //----- CS_DEV_18 Snpshot child list
                                                                                                                                                        if (t17.childSnapshotList != null)
                                                                                                                                                        {
                                                                                                                                                            foreach (VirtualMachineSnapshotTree t18 in t17.childSnapshotList)
                                                                                                                                                            {
                                                                                                                                                                _SnapShots.Add(t18);
                                                                                                                                                                //----- CS_DEV_19 Snpshot child list
                                                                                                                                                                if (t18.childSnapshotList != null)
                                                                                                                                                                {
                                                                                                                                                                    foreach (VirtualMachineSnapshotTree t19 in t18.childSnapshotList)
                                                                                                                                                                    {
                                                                                                                                                                        _SnapShots.Add(t19);
                                                                                                                                                                        //----- CS_DEV_20 Snpshot child list
                                                                                                                                                                        if (t19.childSnapshotList != null)
                                                                                                                                                                        {
                                                                                                                                                                            foreach (VirtualMachineSnapshotTree t20 in t19.childSnapshotList)
                                                                                                                                                                            {
                                                                                                                                                                                _SnapShots.Add(t20);
                                                                                                                                                                                //----- CS_DEV_21 Snpshot child list
                                                                                                                                                                                if (t20.childSnapshotList != null)
                                                                                                                                                                                {
                                                                                                                                                                                    foreach (VirtualMachineSnapshotTree t21 in t20.childSnapshotList)
                                                                                                                                                                                    {
                                                                                                                                                                                        _SnapShots.Add(t21);
                                                                                                                                                                                        //----- CS_DEV_22 Snpshot child list
                                                                                                                                                                                        if (t21.childSnapshotList != null)
                                                                                                                                                                                        {
                                                                                                                                                                                            foreach (VirtualMachineSnapshotTree t22 in t21.childSnapshotList)
                                                                                                                                                                                            {
                                                                                                                                                                                                _SnapShots.Add(t22);
                                                                                                                                                                                                //----- CS_DEV_23 Snpshot child list
                                                                                                                                                                                                if (t22.childSnapshotList != null)
                                                                                                                                                                                                {
                                                                                                                                                                                                    foreach (VirtualMachineSnapshotTree t23 in t22.childSnapshotList)
                                                                                                                                                                                                    {
                                                                                                                                                                                                        _SnapShots.Add(t23);
                                                                                                                                                                                                        //----- CS_DEV_24 Snpshot child list
                                                                                                                                                                                                        if (t23.childSnapshotList != null)
                                                                                                                                                                                                        {
                                                                                                                                                                                                            foreach (VirtualMachineSnapshotTree t24 in t23.childSnapshotList)
                                                                                                                                                                                                            {
                                                                                                                                                                                                                _SnapShots.Add(t24);
                                                                                                                                                                                                                //----- CS_DEV_25 Snpshot child list
                                                                                                                                                                                                                if (t24.childSnapshotList != null)
                                                                                                                                                                                                                {
                                                                                                                                                                                                                    foreach (VirtualMachineSnapshotTree t25 in t24.childSnapshotList)
                                                                                                                                                                                                                    {
                                                                                                                                                                                                                        _SnapShots.Add(t25);
                                                                                                                                                                                                                        //----- CS_DEV_26 Snpshot child list
                                                                                                                                                                                                                        if (t25.childSnapshotList != null)
                                                                                                                                                                                                                        {
                                                                                                                                                                                                                            foreach (VirtualMachineSnapshotTree t26 in t25.childSnapshotList)
                                                                                                                                                                                                                            {
                                                                                                                                                                                                                                _SnapShots.Add(t26);
                                                                                                                                                                                                                                //----- CS_DEV_27 Snpshot child list
                                                                                                                                                                                                                                if (t26.childSnapshotList != null)
                                                                                                                                                                                                                                {
                                                                                                                                                                                                                                    foreach (VirtualMachineSnapshotTree t27 in t26.childSnapshotList)
                                                                                                                                                                                                                                    {
                                                                                                                                                                                                                                        _SnapShots.Add(t27);
                                                                                                                                                                                                                                        //----- CS_DEV_28 Snpshot child list
                                                                                                                                                                                                                                        if (t27.childSnapshotList != null)
                                                                                                                                                                                                                                        {
                                                                                                                                                                                                                                            foreach (VirtualMachineSnapshotTree t28 in t27.childSnapshotList)
                                                                                                                                                                                                                                            {
                                                                                                                                                                                                                                                _SnapShots.Add(t28);
                                                                                                                                                                                                                                                //----- CS_DEV_29 Snpshot child list
                                                                                                                                                                                                                                                if (t28.childSnapshotList != null)
                                                                                                                                                                                                                                                {
                                                                                                                                                                                                                                                    foreach (VirtualMachineSnapshotTree t29 in t28.childSnapshotList)
                                                                                                                                                                                                                                                    {
                                                                                                                                                                                                                                                        _SnapShots.Add(t29);
                                                                                                                                                                                                                                                        //----- CS_DEV_30 Snpshot child list
                                                                                                                                                                                                                                                        if (t29.childSnapshotList != null)
                                                                                                                                                                                                                                                        {
                                                                                                                                                                                                                                                            foreach (VirtualMachineSnapshotTree t30 in t29.childSnapshotList)
                                                                                                                                                                                                                                                            {
                                                                                                                                                                                                                                                                _SnapShots.Add(t30);
                                                                                                                                                                                                                                                                //----- CS_DEV_31 Snpshot child list
                                                                                                                                                                                                                                                                if (t30.childSnapshotList != null)
                                                                                                                                                                                                                                                                {
                                                                                                                                                                                                                                                                    foreach (VirtualMachineSnapshotTree t31 in t30.childSnapshotList)
                                                                                                                                                                                                                                                                    {
                                                                                                                                                                                                                                                                        _SnapShots.Add(t31);
                                                                                                                                                                                                                                                                        //----- CS_DEV_32 Snpshot child list
                                                                                                                                                                                                                                                                        if (t31.childSnapshotList != null)
                                                                                                                                                                                                                                                                        {
                                                                                                                                                                                                                                                                            foreach (VirtualMachineSnapshotTree t32 in t31.childSnapshotList)
                                                                                                                                                                                                                                                                            {
                                                                                                                                                                                                                                                                                _SnapShots.Add(t32);
                                                                                                                                                                                                                                                                                //----- CS_DEV_33 Snpshot child list
                                                                                                                                                                                                                                                                                if (t32.childSnapshotList != null)
                                                                                                                                                                                                                                                                                {
                                                                                                                                                                                                                                                                                    foreach (VirtualMachineSnapshotTree t33 in t32.childSnapshotList)
                                                                                                                                                                                                                                                                                    {
                                                                                                                                                                                                                                                                                        // This is the deepest level walked: the root plus 32
                                                                                                                                                                                                                                                                                        // levels of children, 33 levels in all. Children of
                                                                                                                                                                                                                                                                                        // a level-33 snapshot are not visited, so a single
                                                                                                                                                                                                                                                                                        // chain of 35 snapshots yields 33 rows.
                                                                                                                                                                                                                                                                                        _SnapShots.Add(t33);
                                                                                                                                                                                                                                                                                    } // all 33
                                                                                                                                                                                                                                                                                } // all 33
                                                                                                                                                                                                                                                                            } // all 32
                                                                                                                                                                                                                                                                        } // all 32
                                                                                                                                                                                                                                                                    } // all 31
                                                                                                                                                                                                                                                                } // all 31
                                                                                                                                                                                                                                                            } // all 30
                                                                                                                                                                                                                                                        } // all 30
                                                                                                                                                                                                                                                    } // all 29
                                                                                                                                                                                                                                                } // all 29
                                                                                                                                                                                                                                            } // all 28
                                                                                                                                                                                                                                        } // all 28
                                                                                                                                                                                                                                    } // all 27
                                                                                                                                                                                                                                } // all 27
                                                                                                                                                                                                                            } // all 26
                                                                                                                                                                                                                        } // all 26
                                                                                                                                                                                                                    } // all 25
                                                                                                                                                                                                                } // all 25
                                                                                                                                                                                                            } // all 24
                                                                                                                                                                                                        } // all 24
                                                                                                                                                                                                    } // all 23
                                                                                                                                                                                                } // all 23
                                                                                                                                                                                            } // all 22
                                                                                                                                                                                        } // all 22
                                                                                                                                                                                    } // all 21
                                                                                                                                                                                } // all 21
                                                                                                                                                                            } // all 20
                                                                                                                                                                        } // all 20
                                                                                                                                                                    } // all 19
                                                                                                                                                                } // all 19
                                                                                                                                                            } // all 18
                                                                                                                                                        } // all 18
                                                                                                                                                    } // all 17
                                                                                                                                                } // all 17
                                                                                                                                            } // all 16
                                                                                                                                        } // all 16
                                                                                                                                    } // all 15
                                                                                                                                } // all 15
                                                                                                                            } // all 14
                                                                                                                        } // all 14
                                                                                                                    } // all 13
                                                                                                                } // all 13
                                                                                                            } // all 12
                                                                                                        } // all 12
                                                                                                    } // all 11
                                                                                                } // all 11
                                                                                            } // all 10
                                                                                        } // all 10
                                                                                    } // all 9
                                                                                } // all 9
                                                                            } // all 8
                                                                        } // all 8
                                                                    } // all 7
                                                                } // all 7
                                                            } // all 6
                                                        } // all 6
                                                    } // all 5
                                                } // all 5
                                            } // all 4
                                        } // all 4
                                    } // all 3
                                } // all 3
                            } // all 2
                        } // all 2
                    } // all 1
                }

                // One grid row per collected snapshot. The VM-level columns repeat on every row of
                // the same VM, so a VM with three snapshots shows its name, host and sizes three
                // times.
                foreach (VirtualMachineSnapshotTree st in _SnapShots)
                {
                    // Rows.Add appends an empty row and the next lines address it as
                    // Rows[RowNumber]. This depends on the grid having been cleared and rows being
                    // appended in order, so the new row's index equals RowNumber.
                    dataGridvSnapshot.Rows.Add();

                    // The name is read once per row and reused for the name cell, the info log and
                    // the folder debug log below.
                    string VMname = (string)VISDK.GetInventoryProperty(i, "summary.config.name");

                    // One info message per row can produce many log lines on large inventories
                    // when info logging is on.
                    if (logger.IsInfoEnabled) logger.Info(ThisMethod.Name + " Add Row for Snapshot: " + VMname);

                    dataGridvSnapshot.Rows[RowNumber].Cells["vSnapshotVMName"].Value = VMname;
                    dataGridvSnapshot.Rows[RowNumber].Cells["vSnapshotPowerState"].Value = (string)VISDK.GetInventoryProperty(i, "summary.runtime.powerState");
                    // Name and description come from the snapshot tree node itself, not from the
                    // VM, so they differ row by row within the same VM.
                    dataGridvSnapshot.Rows[RowNumber].Cells["vSnapshotName"].Value = st.name;
                    dataGridvSnapshot.Rows[RowNumber].Cells["vSnapshotDescription"].Value = st.description;

                    try
                    {
                        // The create time is converted to local time before formatting.
                        // ToLocalTime treats a Utc or Unspecified kind as UTC and leaves a Local
                        // kind unchanged.
                        DateTime st1 = st.createTime;
                        st1 = st1.ToLocalTime();
                        // Example: 5 March 2021 14:07:09 local becomes "2021/03/05 14:07:09". "/"
                        // and ":" in a .NET custom format are culture date and time separators, so
                        // another culture may show different separators. The year-first,
                        // zero-padded layout makes a text sort follow chronological order.
                        dataGridvSnapshot.Rows[RowNumber].Cells["vSnapshotCreateTime"].Value = st1.ToString("yyyy/MM/dd HH:mm:ss");
                    }
                    catch
                    {
                        // A failing time conversion leaves the cell empty instead of aborting the
                        // row.
                        dataGridvSnapshot.Rows[RowNumber].Cells["vSnapshotCreateTime"].Value = null;
                    }
                    // The quiesced flag is stored as the raw value, and the state enumeration as
                    // its name text.
                    dataGridvSnapshot.Rows[RowNumber].Cells["vSnapshotQuiesced"].Value = st.quiesced;
                    dataGridvSnapshot.Rows[RowNumber].Cells["vSnapshotState"].Value = st.state.ToString();
                    // Two OS columns are filled: the first from the VM's configured guest name in
                    // its summary, the second from the name reported under guest. Either can be
                    // null, which leaves that cell empty.
                    dataGridvSnapshot.Rows[RowNumber].Cells["vSnapshotOS"].Value = (string)VISDK.GetInventoryProperty(i, "summary.config.guestFullName");
                    dataGridvSnapshot.Rows[RowNumber].Cells["vSnapshotOSTools"].Value = (string)VISDK.GetInventoryProperty(i, "guest.guestFullName");

                    // Host, datacenter and cluster are all derived from the same runtime host of
                    // VM i, each with a separate lookup per row.
                    dataGridvSnapshot.Rows[RowNumber].Cells["vSnapshotHost"].Value = VISDK.GetHostName(VISDK.GetSummaryRuntimeHost(i));
                    dataGridvSnapshot.Rows[RowNumber].Cells["vSnapshotDatacenter"].Value = VISDK.GetDatacenterName(VISDK.GetSummaryRuntimeHost(i));
                    dataGridvSnapshot.Rows[RowNumber].Cells["vSnapshotCluster"].Value = VISDK.GetClusterName(VISDK.GetSummaryRuntimeHost(i));


                    try
                    {
                        // Bytes are divided by 1024 twice to give MiB; for example, 3,145,728
                        // bytes gives 3. The total is per VM, so every snapshot row of that VM
                        // shows the same value.
                        decimal MibISize = VISDK.GetSnapshotTotalSize(i) / 1024;
                        MibISize = MibISize / 1024;
                        dataGridvSnapshot.Rows[RowNumber].Cells["vSnapshotSizeTotal"].Value = MibISize;
                    }
                    catch
                    {
                        // Any failure while reading or converting the total writes 0, so the cell
                        // shows zero rather than being empty.
                        dataGridvSnapshot.Rows[RowNumber].Cells["vSnapshotSizeTotal"].Value = 0;
                    }

                    // The snapshot's managed object reference value selects this snapshot's own
                    // file entry for VM i. A null result leaves both the VMSN size and the file
                    // name cells empty for this row.
                    VirtualMachineFileLayoutExFileInfo fileInfo = VISDK.GetSnapshotFileInfo(i, (string)st.snapshot.Value);
                    if (fileInfo != null)
                    {
                        try
                        {
                            // Same byte-to-MiB conversion as the total size, but for this one
                            // snapshot file; for example, 524,288 bytes gives 0.5.
                            decimal MibSize = fileInfo.size / 1024;
                            MibSize = MibSize / 1024;
                            dataGridvSnapshot.Rows[RowNumber].Cells["vSnapshotSizeVMSN"].Value = MibSize;
                        }
                        catch
                        {
                            // Unlike the total size, a failed conversion here leaves the cell
                            // empty rather than writing 0.
                            dataGridvSnapshot.Rows[RowNumber].Cells["vSnapshotSizeVMSN"].Value = null;
                        }
                        // The file's path is stored in the form produced by GetFriendlyPath, not
                        // the raw name from the file layout.
                        dataGridvSnapshot.Rows[RowNumber].Cells["vSnapshotFilename"].Value = VISDK.GetFriendlyPath(fileInfo.name);

                    }

                    // add custom field
                    if (PreferencesClass.ExcludeAnnotations == false)
                    {
                        // The notes cell and custom values are filled only under the same
                        // preference that controls whether custom-field columns were created, so
                        // the target columns normally exist.
                        dataGridvSnapshot.Rows[RowNumber].Cells["vSnapshotNotes"].Value = VISDK.GetSummaryConfigAnnotation(i);
                        CustomFieldValue[] CFValues = VISDK.GetCustomFieldValueForVM(i);
                        // The values are walked from last to first. Each value writes its own
                        // cell, so the order only matters if two values share a key, in which case
                        // the earlier one in the array is written last and wins.
                        for (int cfIndex = CFValues.Length; cfIndex > 0; cfIndex--)
                        {
                            // Each element is cast to the string variant of a custom field value
                            // so that its key and value can be read.
                            CustomFieldStringValue cfString = (CustomFieldStringValue)CFValues.GetValue(cfIndex - 1);
                            try
                            {
                                // When no column named "CustomField" plus this key exists, for
                                // example because header insertion failed earlier, the cell lookup
                                // throws. That value is then skipped and logged, and the remaining
                                // values are still written.
                                dataGridvSnapshot.Rows[RowNumber].Cells["CustomField" + cfString.key].Value = cfString.value;
                            }
                            catch (Exception ex)
                            {
                                if (logger.IsDebugEnabled) logger.Debug(ThisMethod.Name + " Handled Exception: during setting value to custom field " + ex.Message);
                            }
                        }
                    }

                    // add tag attributes
                    if (PreferencesClass.ExcludeTags == false)
                    {
                        try
                        {
                            // Tag names are fetched again for every row, so they match the columns
                            // only if the tag list has not changed since the header pass.
                            List<Hashtable> TagNames = VISDK.GetTagColumnNames(ref VISDK.cisAssociatedTag, "VirtualMachine");

                            // The VM object id identifies this VM when looking up its value for
                            // each tag name.
                            string VirtualMachineObjectId = VISDK.GetSummaryVM(i);
                            foreach (Hashtable ht in TagNames)
                            {
                                string TagValue = VISDK.GetTagColumnValues(ref VISDK.cisAssociatedTag, "VirtualMachine",
                                  ht["Name"].ToString(), VirtualMachineObjectId);
                                // The cell is found by the same "vSnapshot_tags_" prefix used when
                                // the columns were inserted. A missing column throws, and that
                                // ends the remaining tags of this row only.
                                dataGridvSnapshot.Rows[RowNumber].Cells["vSnapshot_tags_" + ht["Name"].ToString()].Value = TagValue;
                            }
                        }
                        catch (Exception ex)
                        {
                            // Tag failures are row-local: the row keeps whatever tag cells were
                            // filled before the exception, and later rows try again.
                            if (logger.IsDebugEnabled) logger.Debug(ThisMethod.Name + " Handled Exception: during setting tag value " + ex.Message);
                        }
                    }

                    //Folder
                    // we only the folder for all other executables
                    if (PreferencesClass.vInfoShowFolder == true || CommandToExecute != null)
                    {
                        if (logger.IsDebugEnabled) logger.Debug(ThisMethod.Name + " Call GetVMFolder for VM " + VMname);
                        // The folder is looked up only when the preference is on or a command to
                        // execute is set. Otherwise the folder cell stays empty.
                        string ParentFolder = VISDK.GetVMFolder(i);
                        dataGridvSnapshot.Rows[RowNumber].Cells["vSnapshotFolder"].Value = ParentFolder;
                    }

                    // This column gets the VM's config.instanceUuid, while the instance-UUID
                    // column below gets the form's InstanceUUID field, which is the same on every
                    // row.
                    dataGridvSnapshot.Rows[RowNumber].Cells["vSnapshotUUID"].Value = (string)VISDK.GetInventoryProperty(i, "config.instanceUuid");
                    // The VM object id is stored per row next to the VISDK server name, so a row
                    // can be traced back to its VM and server.
                    dataGridvSnapshot.Rows[RowNumber].Cells["vSnapshotObjectID"].Value = VISDK.GetSummaryVM(i);
                    dataGridvSnapshot.Rows[RowNumber].Cells["vSnapshotInstanceUUID"].Value = InstanceUUID;
                    dataGridvSnapshot.Rows[RowNumber].Cells["vSnapshotVISDKServer"].Value = VISDK.Server;

                    RowNumber++;
                }



            }

            // correctly show hide certain columns
            if (VISDK.APIVersion >= 400)
            {
                dataGridvSnapshot.Columns["vSnapshotSizeVmsn"].Visible = true;
                dataGridvSnapshot.Columns["vSnapshotSizeTotal"].Visible = true;
                dataGridvSnapshot.Columns["vSnapshotFilename"].Visible = true;
            }
            else
            {
                dataGridvSnapshot.Columns["vSnapshotSizeVmsn"].Visible = true;
                dataGridvSnapshot.Columns["vSnapshotSizeTotal"].Visible = true;
                dataGridvSnapshot.Columns["vSnapshotFilename"].Visible = true;
            }

            // Columns are sized to their contents only after all rows are filled, so the widths
            // fit the final data, including the 200-pixel extra columns.
            dataGridvSnapshot.AutoResizeColumns();
            // Sorting defaults to the VM name column. If the user had sorted by some column
            // before, that column is kept instead.
            string sortStr = "vSnapshotVMName";
            if (dataGridvSnapshot.SortedColumn != null)
            {
                sortStr = dataGridvSnapshot.SortedColumn.Name;
            }

            // The direction is always ascending, so a column the user had sorted descending comes
            // back ascending after each refresh.
            dataGridvSnapshot.Sort(dataGridvSnapshot.Columns[sortStr], ListSortDirection.Ascending);
            // The counter uses RowNumber, the number of rows written in this build, unlike the
            // early-exit path that counts grid rows.
            StatusGridCounter.Text = RowNumber.ToString() + " rows";
            if (logger.IsDebugEnabled) logger.Debug(ThisMethod.Name + " Number of rows: " + RowNumber.ToString());

            // The wait cursor set at the start is cleared only here, once the rows are filled and
            // sorted.
            this.Cursor = Cursors.Default;

            if (logger.IsDebugEnabled) logger.Debug(ThisMethod.Name + " Exit");
        }
        #endregion Methods 
    }
}
