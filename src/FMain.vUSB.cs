/*
 * Lists the virtual USB devices of every inventory VM that passes the active filters, one grid row
 * each, and lets the user remove ticked devices from their VMs. TabPagevUSB rebuilds the grid only
 * while TabPagevUSB_Refresh_data is true, and clears that flag so later tab visits just refresh
 * the row counter. During the rebuild it adds custom-field and tag columns, copies VM and
 * controller details into each row, and makes the checkbox in cell 0 editable only for powered-on,
 * connected devices. The click handler warns when a read-only checkbox is clicked. The disconnect
 * handler reads the VM index and label stored in each ticked row and sends one remove
 * ReconfigVM_Task per matching device.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using log4net;
using Vim25Api;

namespace MivaTo
{
   public partial class FMain : Form
   {
      /// <summary>
      /// Rebuilds dataGridvUSB from VISDK inventory data when a refresh is pending. Rows are
      /// cleared, but columns stay between rebuilds, so column insertion always checks for an
      /// existing name first. Any row sort the user chose is reapplied at the end.
      /// </summary>
      private void TabPagevUSB()
      {
         MethodBase m = MethodInfo.GetCurrentMethod();
         if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Started"); }

         // With no refresh pending, the existing rows are kept and only the status counter is
         // updated from the grid's current RowCount.
         if (TabPagevUSB_Refresh_data == false)
         {
            StatusGridCounter.Text = dataGridvUSB.RowCount.ToString() + " rows";
            if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Exit"); }
            return;
         }

         // The flag is reset before the rebuild starts, so a rebuild that fails partway is not
         // retried until something sets the flag again.
         TabPagevUSB_Refresh_data = false;

         // Pending UI messages are processed first so the tab repaints before the wait cursor
         // appears and the long grid fill begins.
         Application.DoEvents();
         Cursor = Cursors.WaitCursor;

         dataGridvUSB.Rows.Clear();

         int row = 0;
         // create custom fields
         if (PreferencesClass.ExcludeAnnotations == false)
         {
            SortedList<string, string> CustomFieldDefList = VISDK.GetCustomFieldHeaders("VirtualMachine");
            // New custom-field columns go directly after vUSBNotes, in the list's order. For
            // example, with vUSBNotes at index 10 and two new fields A and B, A is inserted at 11
            // and B at 12.
            int colindex = dataGridvUSB.Columns["vUSBNotes"].Index;
            try
            {
               foreach (KeyValuePair<string, string> pair in CustomFieldDefList)
               {
                  var NewCol = new DataGridViewTextBoxColumn();
                  NewCol.Name = "CustomField" + pair.Value;
                  NewCol.HeaderText = pair.Key;
                  NewCol.Width = 200;
                  if (!dataGridvUSB.Columns.Contains("CustomField" + pair.Value))
                  {
                     dataGridvUSB.Columns.Insert(colindex + 1, NewCol);
                  }
                  // colindex advances even when the column already exists. This keeps each new
                  // field positioned after the previous one from the list.
                  colindex = colindex + 1;
               }
            }
            catch (Exception e)
            {
               // A failure here stops adding the remaining custom-field columns but does not stop
               // the grid fill.
               if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Handled Exception: during adding CustomFieldHeaders " + e.Message); }
            }
         }

         // create tags
         if (PreferencesClass.ExcludeTags == false)
         {
            try
            {
               System.Collections.Generic.List<Hashtable> Tags = VISDK.GetTagColumnNames(ref VISDK.cisAssociatedTag, "VirtualMachine");
               // Starting one below vUSBDatacenter places the first tag column at vUSBDatacenter's
               // own index and pushes vUSBDatacenter right. For example, with vUSBDatacenter at 5,
               // the first tag goes to 5 and vUSBDatacenter moves to 6, where the second tag then
               // goes.
               int colindex = dataGridvUSB.Columns["vUSBDatacenter"].Index - 1;
               foreach (Hashtable Tag in Tags)
               {
                  var NewCol = new DataGridViewTextBoxColumn();
                  if (!dataGridvUSB.Columns.Contains("vUSB_tags_" + Tag["Name"].ToString()))
                  {
                     NewCol.Name = "vUSB_tags_" + Tag["Name"].ToString();
                     NewCol.HeaderText = Tag["Name"].ToString();
                     NewCol.ToolTipText = Tag["Desc"].ToString();
                     NewCol.Width = 200;
                     dataGridvUSB.Columns.Insert(colindex + 1, NewCol);
                     // Unlike the custom-field loop, the position advances only when a column is
                     // actually inserted.
                     colindex = colindex + 1;
                  }
               }
            }
            catch (Exception e)
            {
               if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Handled Exception: during adding tags " + e.Message); }
            }
         }

         // show/hide the filter icon
         StatusFilter.Visible = FilterClass.ShowFilterIcon();

         // inc_i_vm is the VM's index in the VISDK inventory. It is stored in vUSBVMRef so that
         // the disconnect handler can find the same VM again.
         for (int inc_i_vm = 0; inc_i_vm < VISDK.InventoryCounter; inc_i_vm++)
         {
            // When the filter icon is hidden, every VM passes. Otherwise a VM is shown only if all
            // seven filters accept it, and the checks stop at the first one that rejects it.
            if (FilterClass.ShowFilterIcon() == false ||
                (FilterClass.DisplayVirtualMachine(inc_i_vm) &&
                 FilterClass.DisplayPowerstate(inc_i_vm) &&
                 FilterClass.DisplayDataCenter(VISDK.GetDatacenterName(VISDK.GetSummaryRuntimeHost(inc_i_vm))) &&
                 FilterClass.DisplayCluster(VISDK.GetClusterName(VISDK.GetSummaryRuntimeHost(inc_i_vm))) &&
                 FilterClass.DisplayHost(VISDK.GetHostName(VISDK.GetSummaryRuntimeHost(inc_i_vm))) &&
                 FilterClass.DisplayVMName(inc_i_vm) &&
                 FilterClass.DisplayNotes(inc_i_vm)))
            {
               Vim25Api.VirtualDevice[] vDevice = VISDK.GetDeviceInfo(inc_i_vm);

               Vim25Api.VirtualUSBController vUSBController = null;

               // search device info for Virtual USBs
               for (int i = 0; vDevice != null && i < vDevice.Length; i++)
               {
                  // Only devices of type VirtualUSB produce rows. All other devices in the list
                  // are used only to look up the controller.
                  if (vDevice[i] is VirtualUSB)
                  {
                     Vim25Api.VirtualUSB virtualUSB = (Vim25Api.VirtualUSB)vDevice[i];

                     try
                     {
                        // find the USB Controller for this USB device
                        // this will throw an exception if there isn't a controller for the USB
                        foreach (Vim25Api.VirtualDevice d in vDevice)
                        {
                           // The controller is the device whose key equals the USB device's
                           // controllerKey. If that device is not a VirtualUSBController, the cast
                           // throws and the empty catch below ends the search.
                           if (d.key == virtualUSB.controllerKey)
                              vUSBController = (Vim25Api.VirtualUSBController)d;
                        }
                     }
                     catch { }
                     // row counts the rows added since Rows.Clear, so it is used as the index of
                     // the row just added.
                     dataGridvUSB.Rows.Add();

                     string vmname = VISDK.GetInventoryProperty(inc_i_vm, "summary.config.name");
                     if (logger.IsInfoEnabled) { logger.Info(m.Name + " Add Row for USB: " + vmname); }

                     dataGridvUSB.Rows[row].Cells["vUSBVMname"].Value = vmname;
                     dataGridvUSB.Rows[row].Cells["vUSBPowerstate"].Value = VISDK.GetInventoryProperty(inc_i_vm, "summary.runtime.powerState");
                     dataGridvUSB.Rows[row].Cells["vUSBTemplate"].Value = VISDK.GetInventoryProperty(inc_i_vm, "summary.config.template");

                     bool SRMPlaceholder = VISDK.GetSRMPlaceholderBool(inc_i_vm);
                     // The placeholder flag is stored as text, in the same way as the other
                     // boolean cells.
                     dataGridvUSB.Rows[row].Cells["vUSBSRMPlaceholder"].Value = SRMPlaceholder.ToString();

                     dataGridvUSB.Rows[row].Cells["vUSBLabel"].Value = virtualUSB.deviceInfo.label;
                     dataGridvUSB.Rows[row].Cells["vUSBConnected"].Value = virtualUSB.connected.ToString();  // this value isn't stored with the VM
                     dataGridvUSB.Rows[row].Cells["vUSBSummary"].Value = virtualUSB.deviceInfo.summary;
                     try
                     {
                        // Each controller field is set in its own try, so a missing controller
                        // (null) leaves only that cell empty and does not abort the row.
                        dataGridvUSB.Rows[row].Cells["vUSBEHCIEnabled"].Value = vUSBController.ehciEnabled.ToString();
                     }
                     catch { }
                     try
                     {
                        dataGridvUSB.Rows[row].Cells["vUSBBusNumber"].Value = vUSBController.busNumber;
                     }
                     catch { }
                     try
                     {
                        dataGridvUSB.Rows[row].Cells["vUSBUnitNumber"].Value = vUSBController.unitNumber;
                     }
                     catch { }
                     try
                     {
                        dataGridvUSB.Rows[row].Cells["vUSBAutoConnect"].Value = vUSBController.autoConnectDevices.ToString();
                     }
                     catch { }

                     // get the speed of the bus
                     String vUSBSpeed = null;
                     try
                     {
                        // Speed entries are joined with ", ", so two entries a and b give "a, b".
                        // A null speed array throws inside the try, and the cell is left null.
                        foreach (String vspeed in virtualUSB.speed)
                        {
                           if (vUSBSpeed == null)
                              vUSBSpeed = vspeed;
                           else
                              vUSBSpeed += ", " + vspeed;
                        }
                     }
                     catch { }
                     dataGridvUSB.Rows[row].Cells["vUSBSpeed"].Value = vUSBSpeed;

                     // get the compatability of the bus
                     String vUSBFamily = null;
                     try
                     {
                        // Family entries are joined the same way as speed, with ", ". The cell
                        // stays null if there are no entries.
                        foreach (String vfamily in virtualUSB.family)
                        {
                           if (vUSBFamily == null)
                              vUSBFamily = vfamily;
                           else
                              vUSBFamily += ", " + vfamily;
                        }
                     }
                     catch { }
                     dataGridvUSB.Rows[row].Cells["vUSBFamily"].Value = vUSBFamily;
                     dataGridvUSB.Rows[row].Cells["vUSBOS"].Value = VISDK.GetInventoryProperty(inc_i_vm, "summary.config.guestFullName");
                     dataGridvUSB.Rows[row].Cells["vUSBOSTools"].Value = VISDK.GetInventoryProperty(inc_i_vm, "guest.guestFullName");
                     // The VM's inventory index is stored as a string. buttonDisconnectUSB_Click
                     // converts it back to a number to reach VISDK.Inventory.
                     dataGridvUSB.Rows[row].Cells["vUSBVMRef"].Value = inc_i_vm.ToString();
                     dataGridvUSB.Rows[row].Cells["vUSBHost"].Value = VISDK.GetHostName(VISDK.GetSummaryRuntimeHost(inc_i_vm));
                     dataGridvUSB.Rows[row].Cells["vUSBDatacenter"].Value = VISDK.GetDatacenterName(VISDK.GetSummaryRuntimeHost(inc_i_vm));
                     dataGridvUSB.Rows[row].Cells["vUSBCluster"].Value = VISDK.GetClusterName(VISDK.GetSummaryRuntimeHost(inc_i_vm));

                     // *** adjust this if we do any bulk updates
                     dataGridvUSB.Rows[row].Cells[0].ReadOnly = true;
                     // The checkbox is editable only when the VM is poweredOn and the device
                     // reports connected "True". Every other row keeps cell 0 read-only, which the
                     // click handler reports to the user.
                     if (dataGridvUSB.Rows[row].Cells["vUSBPowerstate"].Value.ToString() == Vim25Api.VirtualMachinePowerState.poweredOn.ToString()
                      && dataGridvUSB.Rows[row].Cells["vUSBConnected"].Value.ToString() == "True")
                        dataGridvUSB.Rows[row].Cells[0].ReadOnly = false;

                     if (PreferencesClass.ExcludeAnnotations == false)
                     {
                        dataGridvUSB.Rows[row].Cells["vUSBNotes"].Value = VISDK.GetSummaryConfigAnnotation(inc_i_vm);
                        CustomFieldValue[] cust = VISDK.GetCustomFieldValueForVM(inc_i_vm);
                        // Custom values are read from last to first. Each one is cast to
                        // CustomFieldStringValue, and its key selects the "CustomField"+key column
                        // created above.
                        for (int j = cust.Length; j > 0; j--)
                        {
                           var myCustomValue = (Vim25Api.CustomFieldStringValue)cust.GetValue(j - 1);
                           try
                           {
                              // A key with no matching column makes the indexer throw. That value
                              // is then skipped and logged.
                              dataGridvUSB.Rows[row].Cells["CustomField" + myCustomValue.key].Value = myCustomValue.value;
                           }
                           catch (Exception e)
                           {
                              if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Handled Exception: during setting value to custom field " + e.Message); }
                           }
                        }
                     }

                     if (PreferencesClass.ExcludeTags == false)
                     {
                        try
                        {
                           // Tag names are fetched again for every row. A row can only fill tag
                           // columns whose names were added when the columns were built above.
                           System.Collections.Generic.List<Hashtable> Tags = VISDK.GetTagColumnNames(ref VISDK.cisAssociatedTag, "VirtualMachine");
                           String vmMOref = VISDK.GetSummaryVM(inc_i_vm);
                           foreach (Hashtable Tag in Tags)
                           {
                              // Tag values are looked up by the VM's managed object id from
                              // GetSummaryVM, not by the inventory index.
                              String strValue = VISDK.GetTagColumnValues(ref VISDK.cisAssociatedTag, "VirtualMachine", Tag["Name"].ToString(), vmMOref);
                              dataGridvUSB.Rows[row].Cells["vUSB_tags_" + Tag["Name"].ToString()].Value = strValue;
                           }
                        }
                        catch (Exception e)
                        {
                           if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Handled Exception: during setting tag value " + e.Message); }
                        }
                     }

                     // The folder is only looked up when the vInfoShowFolder preference is set or
                     // a command is being executed. Otherwise the vUSBFolder cell stays empty.
                     if (PreferencesClass.vInfoShowFolder || (CommandToExecute != null))
                     {
                        if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Call GetVMFolder for VM " + vmname); }
                        String folder = VISDK.GetVMFolder(inc_i_vm);
                        dataGridvUSB.Rows[row].Cells["vUSBFolder"].Value = folder;
                     }

                     dataGridvUSB.Rows[row].Cells["vUSBUUID"].Value = VISDK.GetInventoryProperty(inc_i_vm, "config.instanceUuid");
                     dataGridvUSB.Rows[row].Cells["vUSBObjectID"].Value = VISDK.GetSummaryVM(inc_i_vm);
                     dataGridvUSB.Rows[row].Cells["vUSBInstanceUUID"].Value = InstanceUUID;
                     dataGridvUSB.Rows[row].Cells["vUSBVISDKServer"].Value = VISDK.Server;

                     // Advanced only after a row is fully filled. Its final value is the number of
                     // rows shown in the status bar.
                     row = row + 1;
                  }
               }
            }
         }

         dataGridvUSB.AutoResizeColumns();

         // When the user has not sorted, the grid is sorted by vUSBVMName. Otherwise the user's
         // sort column is kept, but the direction is always reset to ascending.
         string strSortOrder = "vUSBVMName";
         if (dataGridvUSB.SortedColumn != null) { strSortOrder = dataGridvUSB.SortedColumn.Name; }
         dataGridvUSB.Sort(dataGridvUSB.Columns[strSortOrder], ListSortDirection.Ascending);

         StatusGridCounter.Text = row.ToString() + " rows";
         if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Number of rows: " + row.ToString()); }
         Cursor = Cursors.Default;
         if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Exit"); }
      }

      /// <summary>
      /// Shows a warning when the user clicks a checkbox in column 0 that the rebuild left
      /// read-only because the VM is not powered on or the device is not connected.
      /// </summary>
      private void dataGridvUSB_CellContentClick(object sender, DataGridViewCellEventArgs e)
      {
         MethodBase m = MethodInfo.GetCurrentMethod();
         if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Started"); }

         // A header click has RowIndex -1, so the row lookup throws. The empty catch ignores such
         // clicks.
         try
         {
            if (e.ColumnIndex == 0)
            {
               if (dataGridvUSB.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly == true)
                  MessageBox.Show("Due to the powerstate and/or connected value it's not possible to select this row!", "MivaTo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
         }
         catch { }

         if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Exit"); }
      }

      /// <summary>
      /// Removes the virtual USB devices of all ticked rows from their VMs. It sends one
      /// ReconfigVM_Task for each matching device and does not wait for the tasks to finish.
      /// </summary>
      private void buttonDisconnectUSB_Click(object sender, EventArgs e)
      {
         MethodBase m = MethodInfo.GetCurrentMethod();
         if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Started"); }

         for (int i = 0; i < dataGridvUSB.RowCount; i++)
         {
            // A row counts as selected when its box shows ticked ("1" on .NET, a bool on Mono).
            if (Equals(dataGridvUSB.Rows[i].Cells[0].FormattedValue, true))  // do we need to disconnect the hardware interface?
            {
               String strLabel = dataGridvUSB.Rows[i].Cells["vUSBLabel"].Value.ToString();
               // The stored inventory index is parsed with Convert.ToInt16.
               int inc_i_vm = Convert.ToInt16(dataGridvUSB.Rows[i].Cells["vUSBVMRef"].Value.ToString());

               Vim25Api.ManagedObjectReference vmMobRef = null;
               vmMobRef = VISDK.Inventory[inc_i_vm].obj;

               // The device list is fetched again here rather than taken from the grid, so the
               // device object passed to the remove operation comes from the current inventory
               // data.
               Vim25Api.VirtualDevice[] aryDevice = VISDK.GetDeviceInfo(inc_i_vm);
               // Loop through the devices and find any with label names that match
               for (int x = 0; x < aryDevice.Length; x++)
               {
                  // Devices are matched by label only. Every device on that VM whose label equals
                  // the row's label gets its own remove request.
                  if (aryDevice[x].deviceInfo.label == strLabel)
                  {
                     VirtualDeviceConfigSpec[] aryVMConfigSpec = new VirtualDeviceConfigSpec[1];
                     aryVMConfigSpec[0] = new VirtualDeviceConfigSpec();
                     aryVMConfigSpec[0].device = aryDevice[x];
                     // operationSpecified must be true; without it the operation value is not sent
                     // with the spec.
                     aryVMConfigSpec[0].operation = Vim25Api.VirtualDeviceConfigSpecOperation.remove;
                     aryVMConfigSpec[0].operationSpecified = true;

                     VirtualMachineConfigSpec pVMConfigSpec = new VirtualMachineConfigSpec();
                     pVMConfigSpec.deviceChange = aryVMConfigSpec;

                     try
                     {
                        // The task is only started here. The confirmation message appears once per
                        // device removed, whether or not the task later succeeds.
                        VISDK._service.ReconfigVM_Task(vmMobRef, pVMConfigSpec);
                        MessageBox.Show("ReconfigVM_Task(s) Started!", "MivaTo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                     }
                     catch (Exception ee)
                     {
                        // The free-ESXi restriction is recognised only by this exact fault message
                        // text. Any other failure is logged and shown with its message.
                        if (ee.Message == "fault.RestrictedVersion.summary")
                        {
                           MessageBox.Show("VMware does not allow any type of remote management to manage the free version of ESXi.", "MivaTo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                           // Only failures other than the restricted-version fault are logged.
                           if (logger.IsInfoEnabled) { logger.Info(m.Name + " ReconfigVM_Task failed: " + ee.Message); }
                           MessageBox.Show("ReconfigVM_Task failed: " + ee.Message, "MivaTo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                     }
                  }
               }
            }
         }

         if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Exit"); }
      }
   }
}
