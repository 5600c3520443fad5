/*
 * Fills two grids on the main form from inventory held by VISDK: one row per distributed port
 * group, with its switch, traffic shaping, policy, security, teaming, VLAN and tag values, and one
 * row per host virtual NIC (service console and VMkernel), with addressing and gateway data. Both
 * methods follow the same path: return early unless their refresh flag is set, clear the flag and
 * the grid's rows, walk the inventory, add a row and fill its cells by a running row index, then
 * autosize, sort and show the row count in StatusGridCounter. Almost every cell assignment has its
 * own try/catch, so one missing property empties that cell instead of aborting the row. Both stamp
 * each row with InstanceUUID and VISDK.Server.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Web.Services.Protocols;
using System.Reflection;
using System.ComponentModel;
using System.Diagnostics;
using System.Collections.Generic;
using System.Web;
using System.Runtime;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using MivaTo.Properties;
using ClosedXML.Excel;
using Newtonsoft.Json;
using ClosedXML.Excel.Drawings;

namespace MivaTo
{
	public partial class FMain : System.Windows.Forms.Form
	{

        /// <summary>
        /// Rebuilds dataGriddvPort from VISDK.DistributedPortInventory, but only when
        /// TabPagedvPort_Refresh_data is true; otherwise it just reports the grid's current row
        /// count.
        /// </summary>
        private void TabPagedvPort()
        {
            MethodBase m = MethodInfo.GetCurrentMethod();
            if (logger.IsDebugEnabled) logger.Debug(m.Name + " Started");

            // When the flag is false the grid keeps the rows from the last load, so showing the
            // tab again costs nothing beyond updating the counter.
            if (TabPagedvPort_Refresh_data == false)
            {
                StatusGridCounter.Text = dataGriddvPort.RowCount + " rows";
                if (logger.IsDebugEnabled) logger.Debug(m.Name + " Exit");
                return;
            }

            // The flag is cleared before loading starts, so later calls reuse whatever this pass
            // produces until other code sets it true again.
            TabPagedvPort_Refresh_data = false;

            // Tag columns are added unless ExcludeTags is true; the same test guards the per-row
            // tag values further down.
            if (PreferencesClass.ExcludeTags !=true)
            {
                try
                {
                    // Each Hashtable describes one tag column: its "Name" builds the column name
                    // and header, and its "Desc" becomes the tooltip.
                    List<System.Collections.Hashtable> TagColumnList = VISDK.GetTagColumnNames(ref VISDK.cisAssociatedTag, "DistributedVirtualPortgroup");
                    // Tag columns go just before the server column, in list order. Example: if
                    // dvPortVISDKServer is at index 10, ColPosition starts at 9, the first tag is
                    // inserted at 10 (pushing the server column to 11), ColPosition becomes 10,
                    // and the next tag goes to 11, still just before the server column.
                    int ColPosition = dataGriddvPort.Columns["dvPortVISDKServer"].Index - 1;
                    foreach (Hashtable ht in TagColumnList)
                    {
                        DataGridViewTextBoxColumn TxtCol = new DataGridViewTextBoxColumn();
                        // Rows.Clear below removes rows but not columns, so tag columns stay
                        // between refreshes; this check stops a second refresh from inserting
                        // duplicates.
                        if (dataGriddvPort.Columns.Contains("dvPort_tags_" + ht["Name"].ToString()) != true)
                        {
                            TxtCol.Name = "dvPort_tags_" + ht["Name"].ToString();
                            TxtCol.HeaderText = ht["Name"].ToString();
                            TxtCol.ToolTipText = ht["Desc"].ToString();
                            TxtCol.Width = 200;
                            dataGriddvPort.Columns.Insert(ColPosition + 1, TxtCol);
                            ColPosition++;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An exception ends the loop early, so columns added before the failure stay
                    // and the rest are missing; the grid load goes on.
                    if (logger.IsDebugEnabled) logger.Debug(m.Name + " Handled Exception: during adding tags " + ex.Message);
                }
            }

            // Lets pending window messages run before the long synchronous load, which then shows
            // the wait cursor.
            Application.DoEvents();
            this.Cursor = Cursors.WaitCursor;
            // Only rows are cleared; columns, including tag columns and the current sort column,
            // stay.
            dataGriddvPort.Rows.Clear();

            // Index of the next grid row. It is separate from PoolCounter because inventory
            // entries whose info or summary can't be read are skipped without a row. Example: if
            // entry 1 fails, entry 2's data goes into row 1.
            int PoolPosixition = 0;
            // Shows or hides the filter icon from the filter state; the port group loop below does
            // not apply the filter.
            StatusFilter.Visible = FilterClass.ShowFilterIcon();
            Vim25Api.DVPortgroupConfigInfo dvPortInfo = null;
            Vim25Api.NetworkSummary dvPortSumary = null;

            // For each inventory index, both the config info and the network summary must be
            // readable before a row is added; a failure on either skips the entry.
            for (int PoolCounter = 0; PoolCounter < VISDK.DistributedPortInventory.Count; PoolCounter++)
            {
                try
                {
                    dvPortInfo = VISDK.GetdvPortInfo(PoolCounter);
                }
                catch
                {
                    continue;
                }

                try
                {
                    dvPortSumary = VISDK.GetdvPortSummary(PoolCounter);
                }
                catch
                {
                    continue;
                }

                // The new empty row is addressed by PoolPosixition, which equals its index because
                // the grid was just cleared and the index grows by one per added row.
                dataGriddvPort.Rows.Add();

                try
                {
                    // The display name comes from the summary, not the config info; the catch
                    // leaves the cell empty if the summary has no usable name.
                    dataGriddvPort.Rows[PoolPosixition].Cells["dvPortName"].Value = dvPortSumary.name;
                    if (logger.IsInfoEnabled) logger.Info(m.Name + " Add Row for dvPort: " + dvPortSumary.name);
                }
                catch
                {
                    dataGriddvPort.Rows[PoolPosixition].Cells["dvPortName"].Value = null;
                }

                try
                {
                    // Resolves the owning switch's managed object reference value to a name
                    // through VISDK.
                    dataGriddvPort.Rows[PoolPosixition].Cells["dvPortSwitch"].Value = VISDK.GetdvSwitchName(dvPortInfo.distributedVirtualSwitch.Value);
                }
                catch
                {
                    dataGriddvPort.Rows[PoolPosixition].Cells["dvPortSwitch"].Value = null;
                }

                try
                {
                    // Settings under defaultPortConfig are wrapped values read through .value, so
                    // a missing wrapper throws NullReferenceException and the cell becomes null.
                    dataGriddvPort.Rows[PoolPosixition].Cells["dvPortBlocked"].Value = dvPortInfo.defaultPortConfig.blocked.value;
                }
                catch
                {
                    dataGriddvPort.Rows[PoolPosixition].Cells["dvPortBlocked"].Value = null;
                }

                try
                {
                    dataGriddvPort.Rows[PoolPosixition].Cells["dvPortInTrafficShaping"].Value = dvPortInfo.defaultPortConfig.inShapingPolicy.enabled.value;
                }
                catch
                {
                    dataGriddvPort.Rows[PoolPosixition].Cells["dvPortInTrafficShaping"].Value = null;
                }

                try
                {
                    // Bandwidth values are divided by 1000 for display, e.g. an average of
                    // 100000000 is shown as 100000; the peak values below use the same divisor.
                    dataGriddvPort.Rows[PoolPosixition].Cells["dvPortInTrafficAverage"].Value = dvPortInfo.defaultPortConfig.inShapingPolicy.averageBandwidth.value / 1000;
                }
                catch
                {
                    dataGriddvPort.Rows[PoolPosixition].Cells["dvPortInTrafficAverage"].Value = null;
                }

                try
                {
                    dataGriddvPort.Rows[PoolPosixition].Cells["dvPortInTrafficPeak"].Value = dvPortInfo.defaultPortConfig.inShapingPolicy.peakBandwidth.value / 1000;
                }
                catch
                {
                    dataGriddvPort.Rows[PoolPosixition].Cells["dvPortInTrafficPeak"].Value = null;
                }

                try
                {
                    // Burst size uses 1024 rather than 1000, e.g. 104857600 is shown as 102400.
                    dataGriddvPort.Rows[PoolPosixition].Cells["dvPortInTrafficBurst"].Value = dvPortInfo.defaultPortConfig.inShapingPolicy.burstSize.value / 1024;
                }
                catch
                {
                    dataGriddvPort.Rows[PoolPosixition].Cells["dvPortInTrafficBurst"].Value = null;
                }

                try
                {
                    dataGriddvPort.Rows[PoolPosixition].Cells["dvPortOutTrafficShaping"].Value = dvPortInfo.defaultPortConfig.outShapingPolicy.enabled.value;
                }
                catch
                {
                    dataGriddvPort.Rows[PoolPosixition].Cells["dvPortOutTrafficShaping"].Value = null;
                }

                try
                {
                    dataGriddvPort.Rows[PoolPosixition].Cells["dvPortOutTrafficAverage"].Value = dvPortInfo.defaultPortConfig.outShapingPolicy.averageBandwidth.value / 1000;
                }
                catch
                {
                    dataGriddvPort.Rows[PoolPosixition].Cells["dvPortOutTrafficAverage"].Value = null;
                }

                try
                {
                    dataGriddvPort.Rows[PoolPosixition].Cells["dvPortOutTrafficPeak"].Value = dvPortInfo.defaultPortConfig.outShapingPolicy.peakBandwidth.value / 1000;
                }
                catch
                {
                    dataGriddvPort.Rows[PoolPosixition].Cells["dvPortOutTrafficPeak"].Value = null;
                }

                try
                {
                    dataGriddvPort.Rows[PoolPosixition].Cells["dvPortOutTrafficBurst"].Value = dvPortInfo.defaultPortConfig.outShapingPolicy.burstSize.value / 1024;
                }
                catch
                {
                    dataGriddvPort.Rows[PoolPosixition].Cells["dvPortOutTrafficBurst"].Value = null;
                }

                try
                {
                    // numPorts and type are read straight off the config info, not through a
                    // .value wrapper.
                    dataGriddvPort.Rows[PoolPosixition].Cells["dvPortNumPorts"].Value = dvPortInfo.numPorts;
                }
                catch
                {
                    dataGriddvPort.Rows[PoolPosixition].Cells["dvPortNumPorts"].Value = null;
                }

                try
                {
                    dataGriddvPort.Rows[PoolPosixition].Cells["dvPortType"].Value = dvPortInfo.type;
                }
                catch
                {
                    dataGriddvPort.Rows[PoolPosixition].Cells["dvPortType"].Value = null;
                }

                try
                {
                    // These override flags are read from the base policy type; if policy is null,
                    // each cell falls back to null on its own.
                    dataGriddvPort.Rows[PoolPosixition].Cells["dvPortBlockOverrideAllowed"].Value = dvPortInfo.policy.blockOverrideAllowed;
                }
                catch
                {
                    dataGriddvPort.Rows[PoolPosixition].Cells["dvPortBlockOverrideAllowed"].Value = null;
                }

                try
                {
                    dataGriddvPort.Rows[PoolPosixition].Cells["dvPortLivePortMovingAllowed"].Value = dvPortInfo.policy.livePortMovingAllowed;
                }
                catch
                {
                    dataGriddvPort.Rows[PoolPosixition].Cells["dvPortLivePortMovingAllowed"].Value = null;
                }

                try
                {
                    dataGriddvPort.Rows[PoolPosixition].Cells["dvPortPortConfigResetAtDisconnect"].Value = dvPortInfo.policy.portConfigResetAtDisconnect;
                }
                catch
                {
                    dataGriddvPort.Rows[PoolPosixition].Cells["dvPortPortConfigResetAtDisconnect"].Value = null;
                }

                try
                {
                    dataGriddvPort.Rows[PoolPosixition].Cells["dvPortShapingOverrideAllowed"].Value = dvPortInfo.policy.shapingOverrideAllowed;
                }
                catch
                {
                    dataGriddvPort.Rows[PoolPosixition].Cells["dvPortShapingOverrideAllowed"].Value = null;
                }

                try
                {
                    dataGriddvPort.Rows[PoolPosixition].Cells["dvPortVendorConfigOverrideAllowed"].Value = dvPortInfo.policy.vendorConfigOverrideAllowed;
                }
                catch
                {
                    dataGriddvPort.Rows[PoolPosixition].Cells["dvPortVendorConfigOverrideAllowed"].Value = null;
                }

                try{
                    // The security, teaming and VLAN settings exist only on the VMware-specific
                    // port setting type. If defaultPortConfig is another type, the cast throws and
                    // the outer catch skips every cell through the override flags, leaving them
                    // empty.
                    Vim25Api.VMwareDVSPortSetting VMwareDVSPortSetting = (Vim25Api.VMwareDVSPortSetting)dvPortInfo.defaultPortConfig;
                    try
                    {
                        // The three security policy values are wrapped booleans; a missing
                        // securityPolicy empties all three cells one by one.
                        dataGriddvPort.Rows[PoolPosixition].Cells["dvPortAllowPromiscuous"].Value = VMwareDVSPortSetting.securityPolicy.allowPromiscuous.value;
                    }
                    catch
                    {
                        dataGriddvPort.Rows[PoolPosixition].Cells["dvPortAllowPromiscuous"].Value = null;
                    }

                    try
                    {
                        dataGriddvPort.Rows[PoolPosixition].Cells["dvPortMacChanges"].Value = VMwareDVSPortSetting.securityPolicy.macChanges.value;
                    }
                    catch
                    {
                        dataGriddvPort.Rows[PoolPosixition].Cells["dvPortMacChanges"].Value = null;
                    }

                    try
                    {
                        dataGriddvPort.Rows[PoolPosixition].Cells["dvPortForgedTransmits"].Value = VMwareDVSPortSetting.securityPolicy.forgedTransmits.value;
                    }
                    catch
                    {
                        dataGriddvPort.Rows[PoolPosixition].Cells["dvPortForgedTransmits"].Value = null;
                    }

                    try
                    {
                        // The failure-detection criteria sit two levels down under
                        // uplinkTeamingPolicy; any null link in that chain empties only the
                        // matching cell.
                        dataGriddvPort.Rows[PoolPosixition].Cells["dvPortCheckBeacon"].Value = VMwareDVSPortSetting.uplinkTeamingPolicy.failureCriteria.checkBeacon.value;
                    }
                    catch
                    {
                        dataGriddvPort.Rows[PoolPosixition].Cells["dvPortCheckBeacon"].Value = null;
                    }

                    try
                    {
                        dataGriddvPort.Rows[PoolPosixition].Cells["dvPortCheckDuplex"].Value = VMwareDVSPortSetting.uplinkTeamingPolicy.failureCriteria.checkDuplex.value;
                    }
                    catch
                    {
                        dataGriddvPort.Rows[PoolPosixition].Cells["dvPortCheckDuplex"].Value = null;
                    }

                    try
                    {
                        dataGriddvPort.Rows[PoolPosixition].Cells["dvPortCheckErrorPercent"].Value = VMwareDVSPortSetting.uplinkTeamingPolicy.failureCriteria.checkErrorPercent.value;
                    }
                    catch
                    {
                        dataGriddvPort.Rows[PoolPosixition].Cells["dvPortCheckErrorPercent"].Value = null;
                    }

                    try
                    {
                        dataGriddvPort.Rows[PoolPosixition].Cells["dvPortCheckSpeed"].Value = VMwareDVSPortSetting.uplinkTeamingPolicy.failureCriteria.checkSpeed.value;
                    }
                    catch
                    {
                        dataGriddvPort.Rows[PoolPosixition].Cells["dvPortCheckSpeed"].Value = null;
                    }

                    try
                    {
                        dataGriddvPort.Rows[PoolPosixition].Cells["dvPortFullDuplex"].Value = VMwareDVSPortSetting.uplinkTeamingPolicy.failureCriteria.fullDuplex.value;
                    }
                    catch
                    {
                        dataGriddvPort.Rows[PoolPosixition].Cells["dvPortFullDuplex"].Value = null;
                    }

                    try
                    {
                        dataGriddvPort.Rows[PoolPosixition].Cells["dvPortPercentage"].Value = VMwareDVSPortSetting.uplinkTeamingPolicy.failureCriteria.percentage.value;
                    }
                    catch
                    {
                        dataGriddvPort.Rows[PoolPosixition].Cells["dvPortPercentage"].Value = null;
                    }

                    try
                    {
                        dataGriddvPort.Rows[PoolPosixition].Cells["dvPortSpeed"].Value = VMwareDVSPortSetting.uplinkTeamingPolicy.failureCriteria.speed.value;
                    }
                    catch
                    {
                        dataGriddvPort.Rows[PoolPosixition].Cells["dvPortSpeed"].Value = null;
                    }

                    try
                    {
                        dataGriddvPort.Rows[PoolPosixition].Cells["dvPortNotifySwitch"].Value = VMwareDVSPortSetting.uplinkTeamingPolicy.notifySwitches.value;
                    }
                    catch
                    {
                        dataGriddvPort.Rows[PoolPosixition].Cells["dvPortNotifySwitch"].Value = null;
                    }

                    try
                    {
                        // The teaming policy value is placed in the grid as is; reversePolicy,
                        // rollingOrder and notifySwitches below are wrapped values in the same
                        // way.
                        dataGriddvPort.Rows[PoolPosixition].Cells["dvPortPolicy"].Value = VMwareDVSPortSetting.uplinkTeamingPolicy.policy.value;
                    }
                    catch
                    {
                        dataGriddvPort.Rows[PoolPosixition].Cells["dvPortPolicy"].Value = null;
                    }

                    try
                    {
                        dataGriddvPort.Rows[PoolPosixition].Cells["dvPortReversePolicy"].Value = VMwareDVSPortSetting.uplinkTeamingPolicy.reversePolicy.value;
                    }
                    catch
                    {
                        dataGriddvPort.Rows[PoolPosixition].Cells["dvPortReversePolicy"].Value = null;
                    }

                    try
                    {
                        dataGriddvPort.Rows[PoolPosixition].Cells["dvPortRollingOrder"].Value = VMwareDVSPortSetting.uplinkTeamingPolicy.rollingOrder.value;
                    }
                    catch
                    {
                        dataGriddvPort.Rows[PoolPosixition].Cells["dvPortRollingOrder"].Value = null;
                    }

                    // Joins the active uplink names with ", ": the separator goes before every
                    // item after the first. Example: ["u1","u2","u3"] gives "u1, u2, u3". The
                    // string stays null when the list is empty or missing, and a failure partway
                    // keeps what was joined so far.
                    string ActiveUplinkPorts = null;
                    try
                    {
                        int Counter = 0;
                        // The array is reached through uplinkTeamingPolicy.uplinkPortOrder; a null
                        // anywhere on that path throws before the first item, which the empty
                        // catch swallows.
                        foreach (string activeUplinkPort in VMwareDVSPortSetting.uplinkTeamingPolicy.uplinkPortOrder.activeUplinkPort)
                        {
                            Counter++;
                            if (Counter > 1)
                            {
                                ActiveUplinkPorts += ", ";
                            }
                            ActiveUplinkPorts += activeUplinkPort;
                        }
                    }
                    catch {}

                    try
                    {
                        // A null string here leaves the cell empty, the same result as the catch
                        // branch.
                        dataGriddvPort.Rows[PoolPosixition].Cells["dvPortActiveUplink"].Value = ActiveUplinkPorts;
                    }
                    catch
                    {
                        dataGriddvPort.Rows[PoolPosixition].Cells["dvPortActiveUplink"].Value = null;
                    }

                    // Built the same way as the active list, from standbyUplinkPort, e.g.
                    // ["u3","u4"] gives "u3, u4".
                    string StandbyUplinkPorts = null;
                    try
                    {
                        int Counter = 0;
                        foreach (string standbyUplinkPort in VMwareDVSPortSetting.uplinkTeamingPolicy.uplinkPortOrder.standbyUplinkPort)
                        {
                            Counter++;
                            if (Counter > 1)
                            {
                                StandbyUplinkPorts += ", ";
                            }
                            StandbyUplinkPorts += standbyUplinkPort;
                        }
                    }
                    catch {}

                    try
                    {
                        dataGriddvPort.Rows[PoolPosixition].Cells["dvPortStandbyUplink"].Value = StandbyUplinkPorts;
                    }
                    catch
                    {
                        dataGriddvPort.Rows[PoolPosixition].Cells["dvPortStandbyUplink"].Value = null;
                    }

                    try
                    {
                        // Only a single-VLAN spec casts to this type; any other spec type makes
                        // the cast throw, the empty catch below swallows it, and the VLAN cell
                        // stays empty.
                        Vim25Api.VmwareDistributedVirtualSwitchVlanIdSpec VmwareDistributedVirtualSwitchVlanIdSpec = (Vim25Api.VmwareDistributedVirtualSwitchVlanIdSpec)VMwareDVSPortSetting.vlan;
                        try
                        {
                            dataGriddvPort.Rows[PoolPosixition].Cells["dvPortVLAN"].Value = VmwareDistributedVirtualSwitchVlanIdSpec.vlanId;
                        }
                        catch
                        {
                            dataGriddvPort.Rows[PoolPosixition].Cells["dvPortVLAN"].Value = null;
                        }
                    }
                    catch {}

                    try
                    {
                        // The security, teaming and VLAN override flags exist only on the VMware
                        // port group policy type; if the cast fails, all three cells stay empty.
                        Vim25Api.VMwareDVSPortgroupPolicy VMwareDVSPortgroupPolicy = (Vim25Api.VMwareDVSPortgroupPolicy)dvPortInfo.policy;
                        try
                        {
                            dataGriddvPort.Rows[PoolPosixition].Cells["dvPortSecurityPolicyOverrideAllowed"].Value = VMwareDVSPortgroupPolicy.securityPolicyOverrideAllowed;
                        }
                        catch
                        {
                            dataGriddvPort.Rows[PoolPosixition].Cells["dvPortSecurityPolicyOverrideAllowed"].Value = null;
                        }

                        try
                        {
                            dataGriddvPort.Rows[PoolPosixition].Cells["dvPortUplinkTeamingOverrideAllowed"].Value = VMwareDVSPortgroupPolicy.uplinkTeamingOverrideAllowed;
                        }
                        catch
                        {
                            dataGriddvPort.Rows[PoolPosixition].Cells["dvPortUplinkTeamingOverrideAllowed"].Value = null;
                        }

                        try
                        {
                            dataGriddvPort.Rows[PoolPosixition].Cells["dvPortVlanOverrideAllowed"].Value = VMwareDVSPortgroupPolicy.vlanOverrideAllowed;
                        }
                        catch
                        {
                            dataGriddvPort.Rows[PoolPosixition].Cells["dvPortVlanOverrideAllowed"].Value = null;
                        }
                    }
                    catch {}
                }
                catch{}

                // Tag values are filled per row under the same ExcludeTags test that added the tag
                // columns.
                if (PreferencesClass.ExcludeTags !=true)
                {
                    try
                    {
                        // The object ID is kept in the grid and used as the key for looking up
                        // this port group's tag values.
                        dataGriddvPort.Rows[PoolPosixition].Cells["dvPortObjectID"].Value = VISDK.GetdvPortObjectID(PoolCounter);

                        // The column list is fetched again for each row, so it is the same lookup
                        // that built the columns at the top of the method.
                        List<System.Collections.Hashtable> TagColumnList = VISDK.GetTagColumnNames(ref VISDK.cisAssociatedTag, "DistributedVirtualPortgroup");
                        String dvPortObjectID = VISDK.GetdvPortObjectID(PoolCounter);
                        foreach (Hashtable ht in TagColumnList)
                        {
                            // Gets this port group's value for one tag column, keyed by category,
                            // tag name and object ID.
                            String TagColumnValue = VISDK.GetTagColumnValues(ref VISDK.cisAssociatedTag, "DistributedVirtualPortgroup", ht["Name"].ToString(), dvPortObjectID);
                            // If a column with this name was never added, e.g. because the column
                            // pass above failed, the lookup throws, the catch logs it, and the
                            // remaining tags for this row are left empty.
                            dataGriddvPort.Rows[PoolPosixition].Cells["dvPort_tags_" + ht["Name"].ToString()].Value = TagColumnValue;
                        }
                    }
                    catch(Exception ex)
                    {
                        if (logger.IsDebugEnabled) logger.Debug(m.Name + " Handled Exception: during setting tag value " + ex.Message);
                    }
                }

                // These two cells are set outside any try, so every added row records which
                // instance and server it came from.
                dataGriddvPort.Rows[PoolPosixition].Cells["dvPortInstanceUUID"].Value = InstanceUUID;
                dataGriddvPort.Rows[PoolPosixition].Cells["dvPortVISDKServer"].Value = VISDK.Server;

                // The index moves on only after the row has been filled, keeping it equal to the
                // next row's index.
                PoolPosixition++;
            }

            dataGriddvPort.AutoResizeColumns();

            // Keeps the user's chosen sort column across refreshes but always sorts ascending;
            // with no sort column yet, rows are ordered by name.
            string srt = "dvPortName";
            if (dataGriddvPort.SortedColumn != null) srt = dataGriddvPort.SortedColumn.Name;
            dataGriddvPort.Sort(dataGriddvPort.Columns[srt], System.ComponentModel.ListSortDirection.Ascending);

            // The count shown is the number of rows added in this pass, which can be fewer than
            // the inventory count when entries were skipped.
            StatusGridCounter.Text = PoolPosixition + " rows";
            if (logger.IsDebugEnabled) logger.Debug(m.Name + " Number of rows: " + PoolPosixition);
            this.Cursor = Cursors.Default;
            if (logger.IsDebugEnabled) logger.Debug(m.Name + " Exit");
        }

        /// <summary>
        /// Rebuilds dataGridvSC_VMK with one row per service console NIC and per VMkernel NIC of
        /// every host that passes the filters, but only when TabPagevSC_VMK_Refresh_data is true.
        /// </summary>
        private void TabPagevSC_VMK()
        {
            MethodBase m = MethodInfo.GetCurrentMethod();
            if (logger.IsDebugEnabled) logger.Debug(m.Name + " Started");

            // As with the port group grid, a false flag keeps the earlier rows and only refreshes
            // the counter.
            if (TabPagevSC_VMK_Refresh_data == false)
            {
                StatusGridCounter.Text = dataGridvSC_VMK.RowCount + " rows";
                if (logger.IsDebugEnabled) logger.Debug(m.Name + " Exit");
                return;
            }

            // Cleared before loading, so later visits reuse this pass's rows until other code sets
            // the flag again.
            TabPagevSC_VMK_Refresh_data = false;
            Application.DoEvents();

            this.Cursor = Cursors.WaitCursor;
            dataGridvSC_VMK.Rows.Clear();
            // Row index shared by the console and VMkernel loops, so both kinds of NIC end up in
            // one grid, in one sequence.
            int PoolPosixition = 0;
            StatusFilter.Visible = FilterClass.ShowFilterIcon();

            // The host loop runs over HostInventoryCounter; each host can add no rows or several.
            for (int PoolCounter = 0; PoolCounter < VISDK.HostInventoryCounter; PoolCounter++)
            {
                // When no filter is active every host is included; otherwise the datacenter and
                // cluster, both resolved from the host's "parent", and the host name must all pass
                // their filters.
                if (FilterClass.ShowFilterIcon() == false 
                    || (FilterClass.DisplayDataCenter(VISDK.GetDatacenterName(VISDK.GetHostInventoryProperty(PoolCounter, "parent")))
                        && FilterClass.DisplayCluster(VISDK.GetClusterName(VISDK.GetHostInventoryProperty(PoolCounter, "parent")))
                        && FilterClass.DisplayHost((VISDK.GetHostInventoryProperty(PoolCounter, "name")))))
                {
                    // The console NICs and the console routing config are fetched once per host;
                    // the gateway is shared by every console row of that host.
                    Vim25Api.HostVirtualNic[] vNics = VISDK.GetConsoleInfo(PoolCounter);
                    Vim25Api.HostIpRouteConfig HostIpRouteConfig = VISDK.GetConsoleGateway(PoolCounter);

                    // A host with no console NICs adds no rows in this block and goes straight on
                    // to its VMkernel NICs.
                    if (vNics != null)
                    {
                        foreach (Vim25Api.HostVirtualNic vNic in vNics)
                        {
                            dataGridvSC_VMK.Rows.Add();
                            // Host, datacenter and cluster are looked up again for each NIC row,
                            // so every row of one host repeats the same three values.
                            String HostName = VISDK.GetHostInventoryProperty(PoolCounter, "name");
                            if (logger.IsInfoEnabled) logger.Info(m.Name + " Add Row for SC_VMK: " + HostName);
                            dataGridvSC_VMK.Rows[PoolPosixition].Cells["vSC_VMKHost"].Value = HostName;
                            dataGridvSC_VMK.Rows[PoolPosixition].Cells["vSC_VMKDatacenter"].Value = VISDK.GetDatacenterName(VISDK.GetHostInventoryProperty(PoolCounter, "parent"));
                            dataGridvSC_VMK.Rows[PoolPosixition].Cells["vSC_VMKCluster"].Value = VISDK.GetClusterName(VISDK.GetHostInventoryProperty(PoolCounter, "parent"));

                            try
                            {
                                dataGridvSC_VMK.Rows[PoolPosixition].Cells["vSC_VMKPortGroup"].Value = vNic.portgroup;
                            }
                            catch
                            {
                                dataGridvSC_VMK.Rows[PoolPosixition].Cells["vSC_VMKPortGroup"].Value = null;
                            }
                        
                            try
                            {
                                // An empty portgroup name marks a NIC attached to a distributed
                                // port; the name is then resolved from the distributed port's
                                // portgroupKey. A null portgroup fails this test and the cell
                                // keeps the null set just above.
                                if (vNic.portgroup == "")
                                {
                                    try
                                    {
                                        // If the NIC has no distributed port spec or the lookup
                                        // fails, the cell is set to null, replacing the empty
                                        // string.
                                        dataGridvSC_VMK.Rows[PoolPosixition].Cells["vSC_VMKPortGroup"].Value = VISDK.GetDSPortNameV2(vNic.spec.distributedVirtualPort.portgroupKey);
                                    }
                                    catch
                                    {
                                        dataGridvSC_VMK.Rows[PoolPosixition].Cells["vSC_VMKPortGroup"].Value = null;
                                    }
                                }
                            }
                            catch
                            {
                            }

                            try
                            {
                                dataGridvSC_VMK.Rows[PoolPosixition].Cells["vSC_VMKDevice"].Value = vNic.device;
                            }
                            catch
                            {
                                dataGridvSC_VMK.Rows[PoolPosixition].Cells["vSC_VMKDevice"].Value = null;
                            }

                            try
                            {
                                dataGridvSC_VMK.Rows[PoolPosixition].Cells["vSC_VMKMAC"].Value = vNic.spec.mac;
                            }
                            catch
                            {
                                dataGridvSC_VMK.Rows[PoolPosixition].Cells["vSC_VMKMAC"].Value = null;
                            }

                            try
                            {
                                // The DHCP flag and the addresses below all sit under spec.ip, so
                                // a NIC without an IP config gets null in each of those cells.
                                dataGridvSC_VMK.Rows[PoolPosixition].Cells["vSC_VMKDHCP"].Value = vNic.spec.ip.dhcp;
                            }
                            catch
                            {
                                dataGridvSC_VMK.Rows[PoolPosixition].Cells["vSC_VMKDHCP"].Value = null;
                            }

                            try
                            {
                                dataGridvSC_VMK.Rows[PoolPosixition].Cells["vSC_VMKIP"].Value = vNic.spec.ip.ipAddress;
                            }
                            catch
                            {
                                dataGridvSC_VMK.Rows[PoolPosixition].Cells["vSC_VMKIP"].Value = null;
                            }

                            try
                            {
                                // Only the first IPv6 address is shown; a missing IPv6 config or
                                // an empty address array throws and leaves the cell null.
                                dataGridvSC_VMK.Rows[PoolPosixition].Cells["vSC_VMKIP6"].Value = vNic.spec.ip.ipV6Config.ipV6Address[0].ipAddress;
                            }
                            catch
                            {
                                dataGridvSC_VMK.Rows[PoolPosixition].Cells["vSC_VMKIP6"].Value = null;
                            }

                            try
                            {
                                // The gateways come from the host-level routing config fetched
                                // before the loop, not from the NIC, so all console rows of one
                                // host show the same gateway.
                                dataGridvSC_VMK.Rows[PoolPosixition].Cells["vSC_VMKGateway"].Value = HostIpRouteConfig.defaultGateway;
                            }
                            catch
                            {
                                dataGridvSC_VMK.Rows[PoolPosixition].Cells["vSC_VMKGateway"].Value = null;
                            }

                            try
                            {
                                dataGridvSC_VMK.Rows[PoolPosixition].Cells["vSC_VMKGateway6"].Value = HostIpRouteConfig.ipV6DefaultGateway;
                            }
                            catch
                            {
                                dataGridvSC_VMK.Rows[PoolPosixition].Cells["vSC_VMKGateway6"].Value = null;
                            }

                            try
                            {
                                dataGridvSC_VMK.Rows[PoolPosixition].Cells["vSC_VMKMask"].Value = vNic.spec.ip.subnetMask;
                            }
                            catch
                            {
                                dataGridvSC_VMK.Rows[PoolPosixition].Cells["vSC_VMKMask"].Value = null;
                            }

                            try
                            {
                                // MTU is read from spec; the catch covers a NIC with no spec.
                                dataGridvSC_VMK.Rows[PoolPosixition].Cells["vSC_VMKMTU"].Value = vNic.spec.mtu;
                            }
                            catch
                            {
                                dataGridvSC_VMK.Rows[PoolPosixition].Cells["vSC_VMKMTU"].Value = null;
                            }

                            // Set without a try so every row records its instance and server, as
                            // in the port group grid.
                            dataGridvSC_VMK.Rows[PoolPosixition].Cells["vSC_VMKInstanceUUID"].Value = InstanceUUID;
                            dataGridvSC_VMK.Rows[PoolPosixition].Cells["vSC_VMKVISDKServer"].Value = VISDK.Server;
                            // Advanced only after the row is filled, so the VMkernel loop below
                            // goes on with the next free row index.
                            PoolPosixition++;
                        }
                    }

                    // The second pass lists VMkernel NICs with the same columns, using the
                    // VMkernel routing config for the gateway cells.
                    Vim25Api.HostVirtualNic[] vmkNics = VISDK.GetVMKernelInfo(PoolCounter);
                    Vim25Api.HostIpRouteConfig HostVMkIpRouteConfig = VISDK.GetVMKernelGateway(PoolCounter);

                    // A host with no VMkernel NICs adds nothing here; a host with neither kind
                    // adds no rows at all.
                    if (vmkNics != null)
                    {
                        foreach (Vim25Api.HostVirtualNic vNic in vmkNics)
                        {
                            dataGridvSC_VMK.Rows.Add();
                            String HostName = VISDK.GetHostInventoryProperty(PoolCounter, "name");
                            if (logger.IsInfoEnabled) logger.Info(m.Name + " Add Row for SC_VMK: " + HostName);
                            // Reads the host name again rather than using HostName; both calls
                            // pass the same index and property name.
                            dataGridvSC_VMK.Rows[PoolPosixition].Cells["vSC_VMKHost"].Value = VISDK.GetHostInventoryProperty(PoolCounter, "name");
                            dataGridvSC_VMK.Rows[PoolPosixition].Cells["vSC_VMKDatacenter"].Value = VISDK.GetDatacenterName(VISDK.GetHostInventoryProperty(PoolCounter, "parent"));
                            dataGridvSC_VMK.Rows[PoolPosixition].Cells["vSC_VMKCluster"].Value = VISDK.GetClusterName(VISDK.GetHostInventoryProperty(PoolCounter, "parent"));

                            try
                            {
                                dataGridvSC_VMK.Rows[PoolPosixition].Cells["vSC_VMKPortGroup"].Value = vNic.portgroup;
                            }
                            catch
                            {
                                dataGridvSC_VMK.Rows[PoolPosixition].Cells["vSC_VMKPortGroup"].Value = null;
                            }

                            try
                            {
                                // The same distributed-port fallback as for console NICs: an empty
                                // portgroup name is replaced by the name resolved from
                                // portgroupKey.
                                if (vNic.portgroup == "")
                                {
                                    try
                                    {
                                        dataGridvSC_VMK.Rows[PoolPosixition].Cells["vSC_VMKPortGroup"].Value = VISDK.GetDSPortNameV2(vNic.spec.distributedVirtualPort.portgroupKey);
                                    }
                                    catch
                                    {
                                        dataGridvSC_VMK.Rows[PoolPosixition].Cells["vSC_VMKPortGroup"].Value = null;
                                    }
                                }
                            }
                            catch
                            {
                            }

                            try
                            {
                                dataGridvSC_VMK.Rows[PoolPosixition].Cells["vSC_VMKDevice"].Value = vNic.device;
                            }
                            catch
                            {
                                dataGridvSC_VMK.Rows[PoolPosixition].Cells["vSC_VMKDevice"].Value = null;
                            }

                            try
                            {
                                dataGridvSC_VMK.Rows[PoolPosixition].Cells["vSC_VMKMAC"].Value = vNic.spec.mac;
                            }
                            catch
                            {
                                dataGridvSC_VMK.Rows[PoolPosixition].Cells["vSC_VMKMAC"].Value = null;
                            }

                            try
                            {
                                dataGridvSC_VMK.Rows[PoolPosixition].Cells["vSC_VMKDHCP"].Value = vNic.spec.ip.dhcp;
                            }
                            catch
                            {
                                dataGridvSC_VMK.Rows[PoolPosixition].Cells["vSC_VMKDHCP"].Value = null;
                            }

                            try
                            {
                                dataGridvSC_VMK.Rows[PoolPosixition].Cells["vSC_VMKIP"].Value = vNic.spec.ip.ipAddress;
                            }
                            catch
                            {
                                dataGridvSC_VMK.Rows[PoolPosixition].Cells["vSC_VMKIP"].Value = null;
                            }

                            try
                            {
                                // As above, only the first IPv6 address is shown and a missing
                                // list leaves the cell null.
                                dataGridvSC_VMK.Rows[PoolPosixition].Cells["vSC_VMKIP6"].Value = vNic.spec.ip.ipV6Config.ipV6Address[0].ipAddress;
                            }
                            catch
                            {
                                dataGridvSC_VMK.Rows[PoolPosixition].Cells["vSC_VMKIP6"].Value = null;
                            }

                            try
                            {
                                // The gateway comes from the VMkernel routing config, shared by
                                // all VMkernel rows of this host.
                                dataGridvSC_VMK.Rows[PoolPosixition].Cells["vSC_VMKGateway"].Value = HostVMkIpRouteConfig.defaultGateway;
                            }
                            catch
                            {
                                dataGridvSC_VMK.Rows[PoolPosixition].Cells["vSC_VMKGateway"].Value = null;
                            }

                            try
                            {
                                dataGridvSC_VMK.Rows[PoolPosixition].Cells["vSC_VMKGateway6"].Value = HostVMkIpRouteConfig.ipV6DefaultGateway;
                            }
                            catch
                            {
                                dataGridvSC_VMK.Rows[PoolPosixition].Cells["vSC_VMKGateway6"].Value = null;
                            }

                            try
                            {
                                dataGridvSC_VMK.Rows[PoolPosixition].Cells["vSC_VMKMask"].Value = vNic.spec.ip.subnetMask;
                            }
                            catch
                            {
                                dataGridvSC_VMK.Rows[PoolPosixition].Cells["vSC_VMKMask"].Value = null;
                            }

                            try
                            {
                                dataGridvSC_VMK.Rows[PoolPosixition].Cells["vSC_VMKMTU"].Value = vNic.spec.mtu;
                            }
                            catch
                            {
                                dataGridvSC_VMK.Rows[PoolPosixition].Cells["vSC_VMKMTU"].Value = null;
                            }

                            dataGridvSC_VMK.Rows[PoolPosixition].Cells["vSC_VMKInstanceUUID"].Value = InstanceUUID;
                            dataGridvSC_VMK.Rows[PoolPosixition].Cells["vSC_VMKVISDKServer"].Value = VISDK.Server;
                            // After both loops this index holds the total of console and VMkernel
                            // rows added.
                            PoolPosixition++;
                        }
                    }
                }
            }

            dataGridvSC_VMK.AutoResizeColumns();

            // Keeps the user's sort column across refreshes, always ascending; the default orders
            // rows by host name.
            string srt = "vSC_VMKHost";
            if (dataGridvSC_VMK.SortedColumn != null) srt = dataGridvSC_VMK.SortedColumn.Name;
            dataGridvSC_VMK.Sort(dataGridvSC_VMK.Columns[srt], System.ComponentModel.ListSortDirection.Ascending);
            // The count covers NIC rows, not hosts, so a host with two console NICs and three
            // VMkernel NICs adds five.
            StatusGridCounter.Text = PoolPosixition + " rows";
            if (logger.IsDebugEnabled) logger.Debug(m.Name + " Number of rows: " + PoolPosixition);
            this.Cursor = Cursors.Default;
            if (logger.IsDebugEnabled) logger.Debug(m.Name + " Exit");
        }
	}
}
