/*
 * Rebuilds two grids on the main form from VISDK inventory data. The port grid gets one row per
 * host port group, and the distributed switch grid gets one row per distributed switch. Each
 * method rebuilds only when its refresh flag is true and clears that flag first, so later calls
 * only refresh the status-bar row count until the flag is set again. The distributed switch method
 * first adds dynamic custom-field and tag columns, unless preferences exclude them, and then fills
 * those cells for each switch. Most cells are written inside their own try block, so a missing
 * nested property empties only that cell. Both methods finish by resizing columns, re-sorting
 * ascending and writing the row count to the status bar.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using Microsoft.Win32;
using ClosedXML.Excel;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Web.Services.Protocols;

// log4net logging
using log4net;
using log4net.Appender;
using log4net.Core;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using System.Linq;

namespace MivaTo
{
   public partial class FMain : Form
   {
      /// <summary>
      /// Fills dataGridvPort with the port groups of every host in the host inventory, skipping
      /// hosts rejected by the active filter.
      /// </summary>
      private void TabPagevPort()
      {
         System.Reflection.MethodBase m = System.Reflection.MethodInfo.GetCurrentMethod();

         if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Started");  }

         // With the flag false, the existing rows stay as they are and only the status counter is
         // refreshed from the grid's current row count. The flag is cleared before rebuilding, so
         // repeated tab visits reuse the data until something sets it true again.
         if (TabPagevPort_Refresh_data == false)
         {
            StatusGridCounter.Text = dataGridvPort.RowCount.ToString() + " rows";
            if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Exit"); }
            return;
         }
         else
         {
            TabPagevPort_Refresh_data = false;
         }

         // Pending window messages are processed before the wait cursor is set and the grid is
         // emptied.
         Application.DoEvents();
         this.Cursor = Cursors.WaitCursor;
         dataGridvPort.Rows.Clear();
         // r is the index of the next row to fill. The grid was just cleared and each Rows.Add
         // appends one row, so r always equals the index of the row just added.
         int r = 0;
         StatusFilter.Visible = FilterClass.ShowFilterIcon();

         for (int i = 0; i < VISDK.HostInventoryCounter; i++)
         {
            // When a filter is active, a host is kept only if its datacenter, cluster and host
            // name all pass. Datacenter and cluster are both resolved from the host's parent
            // property. With no filter active, every host is processed.
            if (FilterClass.ShowFilterIcon() && (!(FilterClass.DisplayDataCenter(VISDK.GetDatacenterName(VISDK.GetHostInventoryProperty(i, "parent"))) && FilterClass.DisplayCluster(VISDK.GetClusterName(VISDK.GetHostInventoryProperty(i, "parent"))) && FilterClass.DisplayHost(VISDK.GetHostInventoryProperty(i, "name"))))) { continue; }

            Vim25Api.HostPortGroup[] portGroup = null;
            // If reading port groups fails for one host, the failure is logged at Info level and
            // the host is treated as having none, so the loop moves on.
            try
            {
               portGroup = VISDK.GetPortInfo(i);
            }
            catch ( Exception exc)
            {
               if (logger.IsInfoEnabled) { logger.Info(m.Name + " Handled exception in GetPortInfo section: " + exc.Message); }
               portGroup = null;
            }

            if (portGroup != null)
            {
               foreach (Vim25Api.HostPortGroup pg in portGroup)
               {
                  // Each cell assignment has its own catch. If a nested object such as
                  // computedPolicy.shapingPolicy is null, the dereference throws and only that
                  // cell is set to null, while the rest of the row is still filled.
                  this.dataGridvPort.Rows.Add();
                  try { this.dataGridvPort.Rows[r].Cells["vPortName"].Value = pg.spec.name; if (logger.IsInfoEnabled) { logger.Info(m.Name + " Add Row for Port: " + pg.spec.name); } } catch { this.dataGridvPort.Rows[r].Cells["vPortName"].Value = null; }
                  try { this.dataGridvPort.Rows[r].Cells["vPortSwitch"].Value = pg.spec.vswitchName; } catch { this.dataGridvPort.Rows[r].Cells["vPortSwitch"].Value = null; }
                  try { this.dataGridvPort.Rows[r].Cells["vPortVLAN"].Value = pg.spec.vlanId; } catch { this.dataGridvPort.Rows[r].Cells["vPortVLAN"].Value = null; }

                  // The security, shaping, teaming and offload values come from computedPolicy,
                  // not from spec.
                  try { this.dataGridvPort.Rows[r].Cells["vPortAllowPromiscuous"].Value = pg.computedPolicy.security.allowPromiscuous; } catch { this.dataGridvPort.Rows[r].Cells["vPortAllowPromiscuous"].Value = null; }
                  try { this.dataGridvPort.Rows[r].Cells["vPortForgedTransmits"].Value = pg.computedPolicy.security.forgedTransmits; } catch { this.dataGridvPort.Rows[r].Cells["vPortForgedTransmits"].Value = null; }
                  try { this.dataGridvPort.Rows[r].Cells["vPortMacChanges"].Value = pg.computedPolicy.security.macChanges; } catch { this.dataGridvPort.Rows[r].Cells["vPortMacChanges"].Value = null; }

                  try { this.dataGridvPort.Rows[r].Cells["vPortTrafficShaping"].Value = pg.computedPolicy.shapingPolicy.enabled; } catch { this.dataGridvPort.Rows[r].Cells["vPortTrafficShaping"].Value = null; }
                  try { this.dataGridvPort.Rows[r].Cells["vPortAveragebandwidth"].Value = pg.computedPolicy.shapingPolicy.averageBandwidth; } catch { this.dataGridvPort.Rows[r].Cells["vPortAveragebandwidth"].Value = null; }
                  try { this.dataGridvPort.Rows[r].Cells["vPortBurstSize"].Value = pg.computedPolicy.shapingPolicy.burstSize; } catch { this.dataGridvPort.Rows[r].Cells["vPortBurstSize"].Value = null; }
                  try { this.dataGridvPort.Rows[r].Cells["vPortPeakBandwidth"].Value = pg.computedPolicy.shapingPolicy.peakBandwidth; } catch { this.dataGridvPort.Rows[r].Cells["vPortPeakBandwidth"].Value = null; }

                  try { this.dataGridvPort.Rows[r].Cells["vPortPolicy"].Value = pg.computedPolicy.nicTeaming.policy; } catch { this.dataGridvPort.Rows[r].Cells["vPortPolicy"].Value = null; }
                  try { this.dataGridvPort.Rows[r].Cells["vPortNotifySwitches"].Value = pg.computedPolicy.nicTeaming.notifySwitches; } catch { this.dataGridvPort.Rows[r].Cells["vPortNotifySwitches"].Value = null; }
                  try { this.dataGridvPort.Rows[r].Cells["vPortReversePolicy"].Value = pg.computedPolicy.nicTeaming.reversePolicy; } catch { this.dataGridvPort.Rows[r].Cells["vPortReversePolicy"].Value = null; }
                  try { this.dataGridvPort.Rows[r].Cells["vPortRollingOrder"].Value = pg.computedPolicy.nicTeaming.rollingOrder; } catch { this.dataGridvPort.Rows[r].Cells["vPortRollingOrder"].Value = null; }

                  try { this.dataGridvPort.Rows[r].Cells["vPortCSUMOffload"].Value = pg.computedPolicy.offloadPolicy.csumOffload; } catch { this.dataGridvPort.Rows[r].Cells["vPortCSUMOffload"].Value = null; }
                  try { this.dataGridvPort.Rows[r].Cells["vPortTCPSegmentation"].Value = pg.computedPolicy.offloadPolicy.tcpSegmentation; } catch { this.dataGridvPort.Rows[r].Cells["vPortTCPSegmentation"].Value = null; }
                  try { this.dataGridvPort.Rows[r].Cells["vPortZeroCopyXmit"].Value = pg.computedPolicy.offloadPolicy.zeroCopyXmit; } catch { this.dataGridvPort.Rows[r].Cells["vPortZeroCopyXmit"].Value = null; }

                  // Host name, datacenter and cluster are looked up again for every port group row
                  // of the same host.
                  try { this.dataGridvPort.Rows[r].Cells["vPortHost"].Value = VISDK.GetHostInventoryProperty(i, "name"); } catch { this.dataGridvPort.Rows[r].Cells["vPortHost"].Value = null; }
                  try { this.dataGridvPort.Rows[r].Cells["vPortDatacenter"].Value = VISDK.GetDatacenterName(VISDK.GetHostInventoryProperty(i, "parent")); } catch { this.dataGridvPort.Rows[r].Cells["vPortDatacenter"].Value = null; }
                  try { this.dataGridvPort.Rows[r].Cells["vPortCluster"].Value = VISDK.GetClusterName(VISDK.GetHostInventoryProperty(i, "parent")); } catch { this.dataGridvPort.Rows[r].Cells["vPortCluster"].Value = null; }

                  // These two cells are outside any try block because their values do not depend
                  // on the port group.
                  this.dataGridvPort.Rows[r].Cells["vPortInstanceUUID"].Value = InstanceUUID;
                  this.dataGridvPort.Rows[r].Cells["vPortVISDKServer"].Value = VISDK.Server;

                  r = r + 1;
               }
            }
         }

         // If the user has sorted a column, that column is kept; otherwise vPortHost is used. The
         // direction is always ascending, so a descending sort becomes ascending after a refresh.
         // For example, if the grid was sorted by vPortVLAN, the new rows are ordered by VLAN from
         // low to high.
         dataGridvPort.AutoResizeColumns();
         string SortColumn = "vPortHost";
         if (dataGridvPort.SortedColumn != null)
         {
            SortColumn = dataGridvPort.SortedColumn.Name;
         }
         dataGridvPort.Sort(dataGridvPort.Columns[SortColumn], ListSortDirection.Ascending);

         // r now equals the number of port group rows added across all included hosts.
         StatusGridCounter.Text = r.ToString() + " rows";
         if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Number of rows: " + r.ToString()); }
         this.Cursor = Cursors.Default;
         if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Exit"); }
      }

      /// <summary>
      /// Fills dataGriddvSwitch with one row per entry in VISDK.DistributedSwitchInventory, adding
      /// dynamic custom-field and tag columns first when preferences allow.
      /// </summary>
      private void TabPagedvSwitch()
      {
         System.Reflection.MethodBase m = System.Reflection.MethodInfo.GetCurrentMethod();

         if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Started"); }

         // This is the same refresh-flag gate as the port grid: a false flag only updates the
         // counter, and a true flag is cleared before the rebuild.
         if (TabPagedvSwitch_Refresh_data == false)
         {
            StatusGridCounter.Text = dataGriddvSwitch.RowCount.ToString() + " rows"; 
            if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Exit"); }
            return;
         }
         else
         {
            TabPagedvSwitch_Refresh_data = false;
         }
 
         if (PreferencesClass.ExcludeAnnotations == false)
         {
            // Display dynamic columns

            SortedList<string, string> CustomFieldHeaders = VISDK.GetCustomFieldHeaders("VmwareDistributedVirtualSwitch");
            // Custom-field columns are inserted one after another immediately to the right of
            // dvSwitchObjectID. SortedList keeps the headers ordered by display text, so the
            // columns appear in that order.
            int dvSwitchIndex = dataGriddvSwitch.Columns["dvSwitchObjectID"].Index;

            try
            {
               // The header key is the display text and the value is the field key. The column
               // name "CustomField" plus the key is what the value loop later uses to find the
               // cell.
               foreach (KeyValuePair<string, string> header in CustomFieldHeaders)
               {
                  DataGridViewTextBoxColumn textColumn = new DataGridViewTextBoxColumn();
                  textColumn.Name = "CustomField" + header.Value;  // this is the key
                  textColumn.HeaderText = header.Key;              // this is the header
                  textColumn.Width = 200;

                  if (!(dataGriddvSwitch.Columns.Contains("CustomField" + header.Value)))
                  {
                     dataGriddvSwitch.Columns.Insert(dvSwitchIndex + 1, textColumn);
                  }
                  // The index advances even when the column already exists from an earlier
                  // refresh, so a newly added header still lands after the existing ones. For
                  // example, with dvSwitchObjectID at index 5, the first two headers occupy 6 and
                  // 7.
                  dvSwitchIndex = dvSwitchIndex + 1;
               }
            }
            catch (Exception exc)
            {
               // Any exception stops the remaining headers from being added; it is logged only at
               // Debug level.
               if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Handled Exception: during adding CustomFieldHeaders " + exc.Message); }
            }
         }


         if (PreferencesClass.ExcludeTags == false)
         {
            // Display dynamic tag columns 
            try
            {                
                // Each Hashtable describes one tag category, with "Name" used for the column name
                // and header and "Desc" used for the tooltip.
                List<Hashtable> TagColumNames = VISDK.GetTagColumnNames(ref VISDK.cisAssociatedTag, "VmwareDistributedVirtualSwitch");
                // Starting one before dvSwitchVISDKServer makes each new tag column land where
                // that column was, pushing it right. For example, with dvSwitchVISDKServer at
                // index 20, the first tag goes to 20 and the next to 21. Unlike the custom-field
                // loop, the index advances only when a column is actually inserted.
                int dvSwitchTagIndex = dataGriddvSwitch.Columns["dvSwitchVISDKServer"].Index - 1;

                foreach (Hashtable hs in TagColumNames)
                {
                    DataGridViewTextBoxColumn textColumn = new DataGridViewTextBoxColumn();
                    if ( !(dataGriddvSwitch.Columns.Contains ("dvSwitch_tags_"+hs["Name"].ToString())) )
                    {
                        textColumn.Name = "dvSwitch_tags_"  + hs["Name"].ToString();
                        textColumn.HeaderText = hs["Name"].ToString();
                        textColumn.ToolTipText = hs["Desc"].ToString();
                        textColumn.Width = 200;
                        dataGriddvSwitch.Columns.Insert(dvSwitchTagIndex + 1, textColumn);
                        dvSwitchTagIndex = dvSwitchTagIndex + 1;
                    }
                }
            }
            catch (Exception exc)
            {
                // An exception here, for example from a missing "Name" or "Desc" entry, stops the
                // remaining tag columns from being added.
                if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Handled Exception: during adding tags " + exc.Message); }
            }
        }


        Application.DoEvents();
         this.Cursor = Cursors.WaitCursor;
         dataGriddvSwitch.Rows.Clear();
         StatusFilter.Visible = FilterClass.ShowFilterIcon();

 
        // These three holders are declared outside the loop and reassigned for each switch.
        Vim25Api.DVSConfigInfo dsCI = null;
        Vim25Api.VMwareDVSConfigInfo vmdscInfo = null;
        Vim25Api.DVSSummary dscS = null;

        // Rows are addressed by the index returned when each row is added.
        for (int i=0; i < VISDK.DistributedSwitchInventory.Count; i++)
        {
            // A failure reading the config info or the summary skips the switch entirely, so no
            // row is added. A failure reading the VMware-specific info is ignored, and the row is
            // still added.
            try  { dsCI = VISDK.GetdvSwitchInfo (i); } catch { continue; }
            try { dscS = VISDK.GetdvSwitchSummary (i); } catch { continue; }
            try { vmdscInfo = VISDK.GetdvVMwareSwitchInfo (i); } catch { }
     
            // Rows.Add returns the new row's index, which addresses every cell of this switch.
            int r = this.dataGriddvSwitch.Rows.Add ();
            try { this.dataGriddvSwitch.Rows[r].Cells["dvSwitchName"].Value = dscS.name; if (logger.IsInfoEnabled) { logger.Info(m.Name + " Add Row for dvSwitch: " + dscS.name); } } catch { this.dataGriddvSwitch.Rows[r].Cells["dvSwitchName"].Value = null;  }
            // The datacenter is taken from the first host member only. With no host members,
            // indexing throws and the cell stays null.
            try { this.dataGriddvSwitch.Rows[r].Cells["dvSwitchDatacenter"].Value = VISDK.GetDatacenterName(dscS.hostMember[0].Value); } catch { this.dataGriddvSwitch.Rows[r].Cells["dvSwitchDatacenter"].Value = null; }
            try { this.dataGriddvSwitch.Rows[r].Cells["dvSwitchProductInfoName"].Value = dscS.productInfo.name; } catch { this.dataGriddvSwitch.Rows[r].Cells["dvSwitchProductInfoName"].Value = null; }
            try { this.dataGriddvSwitch.Rows[r].Cells["dvSwitchProductInfoVendor"].Value = dscS.productInfo.vendor; } catch { this.dataGriddvSwitch.Rows[r].Cells["dvSwitchProductInfoVendor"].Value = null; }
            try { this.dataGriddvSwitch.Rows[r].Cells["dvSwitchProductInfoVersion"].Value = dscS.productInfo.version; } catch { this.dataGriddvSwitch.Rows[r].Cells["dvSwitchProductInfoVersion"].Value = null; }
            try { this.dataGriddvSwitch.Rows[r].Cells["dvSwitchDescription"].Value = dscS.description; } catch { this.dataGriddvSwitch.Rows[r].Cells["dvSwitchDescription"].Value = null; }
            try { this.dataGriddvSwitch.Rows[r].Cells["dvSwitchContactInfoContact"].Value = dscS.contact.contact; } catch { this.dataGriddvSwitch.Rows[r].Cells["dvSwitchContactInfoContact"].Value = null; }
            try { this.dataGriddvSwitch.Rows[r].Cells["dvSwitchContactInfoName"].Value = dscS.contact.name; } catch { this.dataGriddvSwitch.Rows[r].Cells["dvSwitchContactInfoName"].Value = null; }

            // The cell is cleared first, so if the member array is null or a host-name lookup
            // throws, the cell stays null. Names are joined with ", ", so two members A and B give
            // "A, B".
            try {
               this.dataGriddvSwitch.Rows[r].Cells["dvSwitchHostMembers"].Value = null;
               Vim25Api.ManagedObjectReference[] x = dscS.hostMember;
               string hostMembers = null;

               foreach (Vim25Api.ManagedObjectReference x1 in x)
               {
                  if (hostMembers != null) { hostMembers += ", "; }
                  hostMembers += VISDK.GetHostName(x1.Value);
               }
               this.dataGriddvSwitch.Rows[r].Cells["dvSwitchHostMembers"].Value = hostMembers;
            }
            catch {}
            try { this.dataGriddvSwitch.Rows[r].Cells["dvSwitchNumPorts"].Value = dscS.numPorts; } catch { this.dataGriddvSwitch.Rows[r].Cells["dvSwitchNumPorts"].Value = null; }
            // The VM count is the length of the summary's vm array; a null array leaves the cell
            // null.
            try { this.dataGriddvSwitch.Rows[r].Cells["dvSwitchNumVms"].Value = dscS.vm.Length; } catch { this.dataGriddvSwitch.Rows[r].Cells["dvSwitchNumVms"].Value = null; }
            // The creation time is converted to local time and written in year/month/day 24-hour
            // form.
            try { this.dataGriddvSwitch.Rows[r].Cells["dvSwitchCreateTime"].Value = dsCI.createTime.ToLocalTime().ToString("yyyy/MM/dd HH:mm:ss"); } catch { this.dataGriddvSwitch.Rows[r].Cells["dvSwitchCreateTime"].Value = null; }

            try { this.dataGriddvSwitch.Rows[r].Cells["dvSwitchInTrafficEnabled"].Value = dsCI.defaultPortConfig.inShapingPolicy.enabled.value; } catch { this.dataGriddvSwitch.Rows[r].Cells["dvSwitchInTrafficEnabled"].Value = null; }
            // Average and peak bandwidth are divided by 1000 and burst size by 1024. For example,
            // an average of 100,000,000 shows as 100,000, and a burst of 104,857,600 shows as
            // 102,400.
            try { this.dataGriddvSwitch.Rows[r].Cells["dvSwitchInTrafficAvg"].Value = dsCI.defaultPortConfig.inShapingPolicy.averageBandwidth.value / 1000; } catch { this.dataGriddvSwitch.Rows[r].Cells["dvSwitchInTrafficAvg"].Value = null; }
            try { this.dataGriddvSwitch.Rows[r].Cells["dvSwitchInTrafficPeak"].Value = dsCI.defaultPortConfig.inShapingPolicy.peakBandwidth.value / 1000; } catch { this.dataGriddvSwitch.Rows[r].Cells["dvSwitchInTrafficPeak"].Value = null; }
            try { this.dataGriddvSwitch.Rows[r].Cells["dvSwitchInTrafficBurst"].Value = dsCI.defaultPortConfig.inShapingPolicy.burstSize.value / 1024; } catch { this.dataGriddvSwitch.Rows[r].Cells["dvSwitchInTrafficBurst"].Value = null; }

            // Outbound shaping uses the same scaling as inbound.
            try { this.dataGriddvSwitch.Rows[r].Cells["dvSwitchOutTrafficEnabled"].Value = dsCI.defaultPortConfig.outShapingPolicy.enabled.value; } catch { this.dataGriddvSwitch.Rows[r].Cells["dvSwitchOutTrafficEnabled"].Value = null; }
            try { this.dataGriddvSwitch.Rows[r].Cells["dvSwitchOutTrafficAvg"].Value = dsCI.defaultPortConfig.outShapingPolicy.averageBandwidth.value / 1000; } catch { this.dataGriddvSwitch.Rows[r].Cells["dvSwitchOutTrafficAvg"].Value = null; }
            try { this.dataGriddvSwitch.Rows[r].Cells["dvSwitchOutTrafficPeak"].Value = dsCI.defaultPortConfig.outShapingPolicy.peakBandwidth.value / 1000; } catch { this.dataGriddvSwitch.Rows[r].Cells["dvSwitchOutTrafficPeak"].Value = null; }
            try { this.dataGriddvSwitch.Rows[r].Cells["dvSwitchOutTrafficBurst"].Value = dsCI.defaultPortConfig.outShapingPolicy.burstSize.value / 1024; } catch { this.dataGriddvSwitch.Rows[r].Cells["dvSwitchOutTrafficBurst"].Value = null; }

            try { this.dataGriddvSwitch.Rows[r].Cells["dvSwitchMaxPorts"].Value = dsCI.maxPorts; } catch { this.dataGriddvSwitch.Rows[r].Cells["dvSwitchMaxPorts"].Value = null; }
            // These three cells come from the VMware-specific info, so they are null whenever
            // reading it failed or its nested objects are missing.
            try { this.dataGriddvSwitch.Rows[r].Cells["dvSwitchCDPProtocol"].Value = vmdscInfo.linkDiscoveryProtocolConfig.protocol; } catch { this.dataGriddvSwitch.Rows[r].Cells["dvSwitchCDPProtocol"].Value = null; }
            try { this.dataGriddvSwitch.Rows[r].Cells["dvSwitchCDPOperation"].Value = vmdscInfo.linkDiscoveryProtocolConfig.operation; } catch { this.dataGriddvSwitch.Rows[r].Cells["dvSwitchCDPOperation"].Value = null; }
            try { this.dataGriddvSwitch.Rows[r].Cells["dvSwitchMaxMtu"].Value = vmdscInfo.maxMtu; } catch { this.dataGriddvSwitch.Rows[r].Cells["dvSwitchMaxMtu"].Value = null; }

            // lacpGroupConfig
            String   name = "";
            // LACP group values start as empty strings rather than null, so a switch with no
            // groups, or missing VMware info, shows empty cells instead of null.
            String   mode = "";
            String   loadbalanceAlgortihm = "";
            int j = 0;

            try
            {
               foreach (Vim25Api.VMwareDvsLacpGroupConfig lacpGroupConfig in vmdscInfo.lacpGroupConfig)
               {
                  // j counts groups, so the first group starts each string and later ones are
                  // appended after ", ". For example, groups lag1 and lag2 give the name "lag1,
                  // lag2", with modes and algorithms joined in the same order.
                  j = j + 1;
                  if (j == 1)
                  {
                     name = lacpGroupConfig.name;
                     mode = lacpGroupConfig.mode;
                     loadbalanceAlgortihm = lacpGroupConfig.loadbalanceAlgorithm;
                  }
                  else
                  {
                     name = name + ", " + lacpGroupConfig.name;
                     mode = mode + ", " + lacpGroupConfig.mode;
                     loadbalanceAlgortihm = loadbalanceAlgortihm + ", " + lacpGroupConfig.loadbalanceAlgorithm;
                  }
               }
            }
            catch {}

            // Whatever was collected before an exception in the loop is still written, because
            // these lines are outside the try block.
            this.dataGriddvSwitch.Rows[r].Cells["dvSwitchLacpName"].Value = name;
            this.dataGriddvSwitch.Rows[r].Cells["dvSwitchLacpMode"].Value = mode;
            this.dataGriddvSwitch.Rows[r].Cells["dvSwitchLacpLoadBalance"].Value = loadbalanceAlgortihm;



            if (PreferencesClass.ExcludeAnnotations == false)
            {
                // Add custom values (by display header name configured)
                Vim25Api.CustomFieldValue[] CustomFieldsValues = VISDK.GetCustomFieldValueForDistributedSwitch(i);
                // Values are read from the last to the first. Each value's key selects its column
                // "CustomField" plus the key, matching the columns created above.
                for (int j2 = CustomFieldsValues.Length; j2 > 0; j2--)
                {
                    Vim25Api.CustomFieldStringValue cfsv = (Vim25Api.CustomFieldStringValue)CustomFieldsValues.GetValue(j2 - 1);
                    try
                    {
                        // If no column exists for a key, the cell lookup throws; the exception is
                        // logged at Debug level and that value is skipped.
                        this.dataGriddvSwitch.Rows[r].Cells["CustomField" + cfsv.key.ToString()].Value = cfsv.value;
                    }
                    catch (Exception exc)
                    {
                        if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Handled Exception: during setting value to custom field " + exc.Message); }
                    }
                }
            }


            if (PreferencesClass.ExcludeTags == false)
            {
                // Add value to tag column
                try
                {
                    // The object ID cell is filled only inside this block, so it stays empty when
                    // tags are excluded.
                    this.dataGriddvSwitch.Rows[r].Cells["dvSwitchObjectID"].Value = VISDK.GetdvSwitchObjectID(i);
                    // The tag categories are fetched again for each switch, and the object ID is
                    // used to look up that switch's tag values for each category.
                    List<Hashtable> TagColumNames = VISDK.GetTagColumnNames(ref VISDK.cisAssociatedTag, "VmwareDistributedVirtualSwitch");
                    String dvSwitchObjectID = VISDK.GetdvSwitchObjectID(i);

                    foreach (Hashtable hs in TagColumNames)
                    {
                        String possibleTagNames = VISDK.GetTagColumnValues(ref VISDK.cisAssociatedTag, "VmwareDistributedVirtualSwitch", hs["Name"].ToString(), dvSwitchObjectID);
                        // An exception for one category ends the tag filling for this switch, so
                        // later categories stay empty.
                        this.dataGriddvSwitch.Rows[r].Cells["dvSwitch_tags_" + hs["Name"].ToString()].Value = possibleTagNames;
                    }
                }
                catch (Exception exc)
                {
                    if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Handled Exception: during setting tag value " + exc.Message); }
                }
            }

            // As in the port grid, these cells are set for every added row, outside any try block.
            this.dataGriddvSwitch.Rows[r].Cells["dvSwitchInstanceUUID"].Value = InstanceUUID;
            this.dataGriddvSwitch.Rows[r].Cells["dvSwitchVISDKServer"].Value = VISDK.Server;
        }

        dataGriddvSwitch.AutoResizeColumns();
        // This keeps the user's sort column, falling back to dvSwitchName, and always sorts
        // ascending.
        string SortColumn = "dvSwitchName";
        if (dataGriddvSwitch.SortedColumn != null)
        {
           SortColumn = dataGriddvSwitch.SortedColumn.Name;
        }
        dataGriddvSwitch.Sort(dataGriddvSwitch.Columns[SortColumn], ListSortDirection.Ascending);

        // The count uses the grid's row count, so switches skipped when config or summary reading
        // failed are not included.
        StatusGridCounter.Text = dataGriddvSwitch.RowCount.ToString() + " rows";
        if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Number of rows: " + dataGriddvSwitch.RowCount.ToString()); }
        this.Cursor = Cursors.Default;
        if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Exit"); } 
      }
   }
}
