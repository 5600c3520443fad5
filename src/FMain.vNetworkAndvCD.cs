/*
 * Fills two grids on the main form from the VISDK inventory. The network grid gets one row per
 * virtual Ethernet card, and the CD grid gets one row per virtual CD-ROM, for every VM that passes
 * the FilterClass checks. Each fill method runs only when its Refresh_data flag is true and clears
 * that flag, so later visits to the tab reuse the rows already there. Before filling, each method
 * inserts custom-field and tag columns whose names must match the names used later to address
 * cells. The CD grid keeps each row's inventory index in vCDVMRef and enables the check box only
 * for connected drives of powered-on VMs. The disconnect button reads the checked rows back, finds
 * each device by its label and submits a reconfigure task that sets the device to disconnected.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using ClosedXML.Excel;

namespace MivaTo
{
    public partial class FMain : Form
    {
                #region Initialize Virtual Network Tab
        /// <summary>
        /// Rebuilds the network grid from the inventory. Port groups are fetched once; then each
        /// inventory index is walked, and each VirtualEthernetCard of a shown VM adds one row.
        /// rowNo is the index of the row being filled: after Rows.Clear the first Add creates row
        /// 0, and each completed row raises rowNo by one, so rowNo always equals the newest row's
        /// index.
        /// </summary>
        private void TabPagevNetwork()
        {
            //Initialize virtual network tab
            System.Reflection.MethodBase m = System.Reflection.MethodBase.GetCurrentMethod();
            if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Started"); };

            // With the flag false, nothing is fetched. Only the status counter is refreshed from
            // the rows already in the grid, so a grid holding 12 rows shows "12 rows".
            if (TabPagevNetwork_Refresh_data == false)
            {
                StatusGridCounter.Text = this.dataGridvNetwork.RowCount + " rows";
                if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Exit"); };
                return;
            }

            // The flag is cleared before any data is fetched, so it stays false even if the rest
            // of this method does not complete. A later visit then only shows the row count, until
            // other code sets the flag back to true.
            TabPagevNetwork_Refresh_data = false; // only refresh data if data is updated. 

            // gets the port info
            List<Vim25Api.HostPortGroup> ptgi = VISDK.GetPortInfo();

            // Lets pending window messages be handled before the wait cursor is set and the long
            // fill blocks the UI thread.
            Application.DoEvents();
            this.Cursor = Cursors.WaitCursor;
            // Columns are not cleared here, only rows. That is why the column inserts below check
            // by name before adding a column.
            this.dataGridvNetwork.Rows.Clear();

            int rowNo = 0;
            if (PreferencesClass.ExcludeAnnotations == false)
            {
                // extension attributes
                SortedList<string, string> exAttrList = VISDK.GetCustomFieldHeaders("VirtualMachine");
                // Custom-field columns go right after the Notes column, in the sorted order of the
                // header list. colindex also advances when a column already exists, so positions
                // stay relative to Notes. For example, with Notes at 10 and headers A and B, A
                // lands at 11 and B at 12.
                int colindex = dataGridvNetwork.Columns["vNetworkNotes"].Index;
                try
                {
                    foreach (KeyValuePair<string, string> item in exAttrList)
                    {
                        DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                        // The column name is "CustomField" plus the pair's value, and the header
                        // text is the pair's key. The cell-filling loop below looks columns up as
                        // "CustomField" plus each VM value's key, so the two must agree for a
                        // value to show.
                        col.Name = "CustomField" + item.Value; //item.key
                        col.HeaderText = item.Key; //item.value
                        col.Width = 200;
                        // Skipping existing names keeps repeated refreshes from adding duplicate
                        // columns.
                        if (!dataGridvNetwork.Columns.Contains("CustomField" + item.Value)) dataGridvNetwork.Columns.Insert(colindex + 1, col);
                        colindex++;
                    }
                }
                catch (Exception ex)
                {
                    // A failure here stops adding the remaining headers, but the grid fill still
                    // goes ahead with the columns that exist.
                    if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Handled Exception: during adding CustomFieldHeaders " + ex.Message); };
                }
            } // annotations

            if (PreferencesClass.ExcludeTags == false)
            {
                try
                {
                    // Tag column names come from the associated-tag data for VirtualMachine
                    // objects. The same list is fetched again per row further down to fill the
                    // values.
                    List<Hashtable> tagColumnNames = VISDK.GetTagColumnNames(ref VISDK.cisAssociatedTag, "VirtualMachine");
                    // Starting one before Datacenter makes the first insert land at Datacenter's
                    // old index, which pushes Datacenter right. For example, with Datacenter at 5,
                    // tag one goes to 5 and Datacenter moves to 6, then tag two goes to 6. Unlike
                    // the custom-field loop, colindex moves only when a column is actually
                    // inserted.
                    int colindex = dataGridvNetwork.Columns["vNetworkDatacenter"].Index - 1; // add just before the datacenter column
                    foreach (Hashtable Tagrow in tagColumnNames)
                    {
                        DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                        if (!dataGridvNetwork.Columns.Contains("vNetwork_tags_" + Tagrow["Name"].ToString()))
                        {
                            col.Name = "vNetwork_tags_" + Tagrow["Name"].ToString();
                            col.HeaderText = Tagrow["Name"].ToString();
                            // The tag description becomes the column tooltip; the tag name is both
                            // the header text and the suffix of the column name.
                            col.ToolTipText = Tagrow["Desc"].ToString();
                            col.Width = 200;
                            dataGridvNetwork.Columns.Insert(colindex + 1, col);
                            colindex++;
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Handled Exception: during adding tags " + ex.Message); };
                }
            } // tags

            // The filter icon in the status bar shows whether any filter is active. The same call
            // below decides whether rows are filtered at all.
            StatusFilter.Visible = FilterClass.ShowFilterIcon();

            for (int vmrow = 0; vmrow < VISDK.InventoryCounter; vmrow++)
            {
                // With no active filter every inventory entry is used. Otherwise all seven checks
                // must pass, and && stops at the first one that fails, so the host, cluster and
                // datacenter lookups are skipped for VMs already rejected.
                if (FilterClass.ShowFilterIcon() == false
                || (FilterClass.DisplayVirtualMachine(vmrow)
                && FilterClass.DisplayPowerstate(vmrow)
                && FilterClass.DisplayDataCenter(VISDK.GetDatacenterName(VISDK.GetSummaryRuntimeHost(vmrow)))
                && FilterClass.DisplayCluster(VISDK.GetClusterName(VISDK.GetSummaryRuntimeHost(vmrow)))
                && FilterClass.DisplayHost(VISDK.GetHostName(VISDK.GetSummaryRuntimeHost(vmrow)))
                && FilterClass.DisplayVMName(vmrow)
                && FilterClass.DisplayNotes(vmrow)
                ))
                {
                    // Guest NIC info comes from the VM's guest tools and is matched to virtual
                    // cards by device key further down. If it is missing, the address loop throws
                    // inside its own try and both address cells end up empty.
                    Vim25Api.GuestNicInfo[] nicinfo = VISDK.GetGuestNicInfo(vmrow);
                    Vim25Api.VirtualDevice[] vDevices = VISDK.GetDeviceInfo(vmrow);
                    // This catch covers the whole device loop for one VM. If an error happens
                    // after Rows.Add but before rowNo++, the error is logged and the added row keeps
                    // what was filled in; rowNo moves on to the next new row, so later VMs still
                    // write into the right rows.
                    try
                    {
                        if (vDevices != null)
                        {
                            // A VM yields as many rows as it has Ethernet cards, so a VM with no
                            // cards or no device list adds no row.
                            for (int j = 0; j < vDevices.Length; j++)
                            {
                                if (vDevices[j] is Vim25Api.VirtualEthernetCard)
                                {

                                    Vim25Api.VirtualEthernetCard vEthernetCard = (Vim25Api.VirtualEthernetCard)vDevices[j];

                                    // Get the data for this line
                                    this.dataGridvNetwork.Rows.Add();

                                    // The VM-level values (name, power state, OS, host and so on)
                                    // are read again for each card, so every row of a multi-NIC VM
                                    // repeats them.
                                    string VMname = VISDK.GetInventoryProperty(vmrow, "summary.config.name");
                                    if (logger.IsInfoEnabled) { logger.Info(m.Name + " Add Row for Network: " + VMname); }

                                    this.dataGridvNetwork.Rows[rowNo].Cells["vNetworkVMName"].Value = VMname; //Name
                                    this.dataGridvNetwork.Rows[rowNo].Cells["vNetworkPowerstate"].Value = VISDK.GetInventoryProperty(vmrow, "summary.runtime.powerState"); //Powerstate
                                    this.dataGridvNetwork.Rows[rowNo].Cells["vNetworkTemplate"].Value = VISDK.GetInventoryProperty(vmrow, "summary.config.template"); // Template
                                    // The placeholder flag is stored as the text "True" or
                                    // "False", not as a bool.
                                    bool SRMPlaceholderBool = VISDK.GetSRMPlaceholderBool(vmrow);
                                    this.dataGridvNetwork.Rows[rowNo].Cells["vNetworkSRMPlaceholder"].Value = SRMPlaceholderBool.ToString(); // SRM Placeholder
                                    this.dataGridvNetwork.Rows[rowNo].Cells["vNetworkNIC"].Value = vEthernetCard.deviceInfo.label; //NIC
                                    // The hidden sort key joins the VM name and the NIC label, for
                                    // example "web01 Network adapter 1". The default sort then
                                    // groups a VM's adapters together in label order.
                                    this.dataGridvNetwork.Rows[rowNo].Cells["vNetworkSortColumn"].Value = VMname + " " + vEthernetCard.deviceInfo.label; //NIC

                                    // The adapter type starts as the card object's ToString text.
                                    // The checks below replace it with a short name for the six
                                    // listed card classes, and any other card class keeps the
                                    // ToString text.
                                    this.dataGridvNetwork.Rows[rowNo].Cells["vNetworkAdapter"].Value = vEthernetCard.ToString();  //Adapter
                                    // The DirectPathIO column shows the card's
                                    // uptCompatibilityEnabled flag as text.
                                    this.dataGridvNetwork.Rows[rowNo].Cells["vNetworkDirectPathIO"].Value = vEthernetCard.uptCompatibilityEnabled.ToString(); //DirectPathIO
                                    if (vEthernetCard is Vim25Api.VirtualE1000) this.dataGridvNetwork.Rows[rowNo].Cells["vNetworkAdapter"].Value = "E1000";  //Adapter
                                    if (vEthernetCard is Vim25Api.VirtualE1000e) this.dataGridvNetwork.Rows[rowNo].Cells["vNetworkAdapter"].Value = "E1000e";  //Adapter
                                    if (vEthernetCard is Vim25Api.VirtualPCNet32) this.dataGridvNetwork.Rows[rowNo].Cells["vNetworkAdapter"].Value = "PCNet32";  //Adapter
                                    if (vEthernetCard is Vim25Api.VirtualVmxnet) this.dataGridvNetwork.Rows[rowNo].Cells["vNetworkAdapter"].Value = "Vmxnet";  //Adapter
                                    if (vEthernetCard is Vim25Api.VirtualVmxnet2) this.dataGridvNetwork.Rows[rowNo].Cells["vNetworkAdapter"].Value = "Vmxnet2";  //Adapter
                                    if (vEthernetCard is Vim25Api.VirtualVmxnet3) this.dataGridvNetwork.Rows[rowNo].Cells["vNetworkAdapter"].Value = "Vmxnet3";  //Adapter

                                    // The device summary is only a fallback network name. The
                                    // standard or distributed backing blocks below overwrite it
                                    // when their cast succeeds.
                                    this.dataGridvNetwork.Rows[rowNo].Cells["vNetworkName"].Value = vEthernetCard.deviceInfo.summary; //Network <=> we have to do a second check for standard switches (see below)
                                    if (logger.IsInfoEnabled) { logger.Info(m.Name + " vNetworkName = VNIC.deviceInfo.summary = " + vEthernetCard.deviceInfo.summary); }

                                    // get the macaddress
                                    System.String IP4Address;
                                    // Both address strings stay null until a matching guest
                                    // address is found. Null later means an empty cell.
                                    System.String IP6Address;

                                    // determine a standard or destributed switch
                                    try
                                    {
                                        // The cast throws when the card has some other backing
                                        // type. The empty catch swallows that, so the summary text
                                        // stays as the network name and the distributed-switch
                                        // block still runs.
                                        Vim25Api.VirtualEthernetCardNetworkBackingInfo vEthernetCardNetworkBackingInfo = (Vim25Api.VirtualEthernetCardNetworkBackingInfo)vEthernetCard.backing;
                                        // For a standard backing, the backing's device name is the
                                        // port group name. It replaces the summary and is the key
                                        // used to find the vSwitch.
                                        this.dataGridvNetwork.Rows[rowNo].Cells["vNetworkName"].Value = vEthernetCardNetworkBackingInfo.deviceName; //Network
                                        if (logger.IsInfoEnabled) { logger.Info(m.Name + " vNetworkName = BackingInfo.deviceName = " + vEthernetCardNetworkBackingInfo.deviceName); }

                                        // get the vSwitch for the given port
                                        foreach (Vim25Api.HostPortGroup ptg in ptgi)
                                        {
                                            // Port groups are matched by name. If none matches the
                                            // switch cell stays empty, and if several match the
                                            // last one in the list wins.
                                            if (vEthernetCardNetworkBackingInfo.deviceName == ptg.spec.name)
                                            {
                                                this.dataGridvNetwork.Rows[rowNo].Cells["vNetworkSwitch"].Value = ptg.spec.vswitchName; // Switch
                                            }
                                        };
                                    }
                                    catch { };

                                    // distributed switch only
                                    try
                                    {
                                        // A distributed port backing carries a switch UUID and a
                                        // port group key instead of names. Both are resolved to
                                        // display names through VISDK and replace the
                                        // summary-based network name.
                                        Vim25Api.VirtualEthernetCardDistributedVirtualPortBackingInfo vEthernetCardDistributedVirtualPortBackingInfo = (Vim25Api.VirtualEthernetCardDistributedVirtualPortBackingInfo)vEthernetCard.backing;
                                        this.dataGridvNetwork.Rows[rowNo].Cells["vNetworkSwitch"].Value = VISDK.GetDSSwitchNameV2(vEthernetCardDistributedVirtualPortBackingInfo.port.switchUuid); // Switch
                                        this.dataGridvNetwork.Rows[rowNo].Cells["vNetworkName"].Value = VISDK.GetDSPortNameV2(vEthernetCardDistributedVirtualPortBackingInfo.port.portgroupKey);  //Network
                                    }
                                    catch { };

                                    // common info
                                    this.dataGridvNetwork.Rows[rowNo].Cells["vNetworkConnected"].Value = vEthernetCard.connectable.connected; //Connected
                                    // Connected is the current connection state and Starts
                                    // Connected is the state applied at power on; both are stored
                                    // as bools.
                                    this.dataGridvNetwork.Rows[rowNo].Cells["vNetworkStartsConnected"].Value = vEthernetCard.connectable.startConnected; //Starts Connected
                                    this.dataGridvNetwork.Rows[rowNo].Cells["vNetworkMacAddress"].Value = vEthernetCard.macAddress; //Mac address
                                    // The MAC address type shows how the address was assigned, as
                                    // reported by the card.
                                    this.dataGridvNetwork.Rows[rowNo].Cells["vNetworkMacAddressType"].Value = vEthernetCard.addressType;  //Mac address type
                                    this.dataGridvNetwork.Rows[rowNo].Cells["vNetworkIP4Address"].Value = "unknown";
                                    this.dataGridvNetwork.Rows[rowNo].Cells["vNetworkIP6Address"].Value = "unknown";
                                    // Both are reset for every card, so addresses of one card
                                    // never carry over to the next.
                                    IP4Address = null;
                                    IP6Address = null;

                                    try
                                    {
                                        foreach (Vim25Api.GuestNicInfo ni in nicinfo)
                                        {
                                            // A guest NIC belongs to this card when its
                                            // deviceConfigId equals the card's device key. Only
                                            // the matching entries add addresses.
                                            if (vEthernetCard.key == ni.deviceConfigId)
                                            {
                                                for (int ipctr = 0; ipctr < ni.ipAddress.Length; ipctr++)
                                                {
                                                    if (ni.ipAddress[ipctr].Contains(":"))
                                                    {
                                                        //IP6
                                                        if (IP6Address == null)
                                                            IP6Address = ni.ipAddress[ipctr];
                                                        else
                                                            IP6Address = IP6Address + ", " + ni.ipAddress[ipctr];

                                                    }
                                                    else
                                                    {
                                                        //IP4
                                                        if (IP4Address == null)
                                                            IP4Address = ni.ipAddress[ipctr];
                                                        else
                                                            IP4Address = IP4Address + ", " + ni.ipAddress[ipctr];
                                                    }

                                                }
                                            }

                                        }
                                    }
                                    catch { };
                                    // With no address found, the cell is set to null and shows
                                    // blank, replacing the "unknown" text set above.
                                    if (IP4Address == null) { this.dataGridvNetwork.Rows[rowNo].Cells["vNetworkIP4Address"].Value = null; }
                                    else { this.dataGridvNetwork.Rows[rowNo].Cells["vNetworkIP4Address"].Value = IP4Address; }

                                    if (IP6Address == null) { this.dataGridvNetwork.Rows[rowNo].Cells["vNetworkIP6Address"].Value = null; } 
                                    else {this.dataGridvNetwork.Rows[rowNo].Cells["vNetworkIP6Address"].Value = IP6Address; }

                                    // The OS is shown twice: as configured on the VM and as
                                    // reported by the guest tools. The two can differ or the
                                    // second can be empty.
                                    this.dataGridvNetwork.Rows[rowNo].Cells["vNetworkOS"].Value = VISDK.GetInventoryProperty(vmrow, "summary.config.guestFullName"); //OS
                                    this.dataGridvNetwork.Rows[rowNo].Cells["vNetworkOSTools"].Value = VISDK.GetInventoryProperty(vmrow, "guest.guestFullName"); //OS by VM Tools
                                    // Host, datacenter and cluster are each resolved from the VM's
                                    // runtime host reference.
                                    this.dataGridvNetwork.Rows[rowNo].Cells["vNetworkHost"].Value = VISDK.GetHostName(VISDK.GetSummaryRuntimeHost(vmrow)); //Host
                                    this.dataGridvNetwork.Rows[rowNo].Cells["vNetworkDatacenter"].Value = VISDK.GetDatacenterName(VISDK.GetSummaryRuntimeHost(vmrow)); //Datacenter
                                    this.dataGridvNetwork.Rows[rowNo].Cells["vNetworkCluster"].Value = VISDK.GetClusterName(VISDK.GetSummaryRuntimeHost(vmrow)); //Cluster

                                    // The folder lookup runs only when the folder preference is on
                                    // or when CommandToExecute is set. Otherwise the folder cell
                                    // stays empty.
                                    if (PreferencesClass.vInfoShowFolder || CommandToExecute != null)
                                    {
                                        if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Call GetVMFolder for VM " + VMname); }
                                        string Folder = VISDK.GetVMFolder(vmrow);
                                        this.dataGridvNetwork.Rows[rowNo].Cells["vNetworkFolder"].Value = Folder; //Folder
                                    };

                                    if (PreferencesClass.ExcludeAnnotations == false)
                                    {
                                        this.dataGridvNetwork.Rows[rowNo].Cells["vNetworkNotes"].Value = VISDK.GetSummaryConfigAnnotation(vmrow); //Notes
                                        // Each custom value is cast to a string value and written
                                        // to the column named after its key. The values are walked
                                        // from last to first.
                                        Vim25Api.CustomFieldValue[] data = VISDK.GetCustomFieldValueForVM(vmrow);
                                        for (int l = data.Length; l > 0; l--)
                                        {
                                            Vim25Api.CustomFieldStringValue MyCustomValue = (Vim25Api.CustomFieldStringValue)data.GetValue(l - 1);
                                            // A key with no matching column makes the cell lookup
                                            // throw. That single value is logged and skipped, and
                                            // the loop goes on with the rest.
                                            try { this.dataGridvNetwork.Rows[rowNo].Cells["CustomField" + MyCustomValue.key].Value = MyCustomValue.value; }
                                            catch (Exception ex)
                                            {
                                                if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Handled Exception: during setting value to custom field " + ex.Message); };
                                            }
                                        } // attributes
                                    } // Annotations
                                    if (PreferencesClass.ExcludeTags == false)
                                    {
                                        try
                                        {
                                            // The tag list is fetched again for each row. Cell
                                            // names must match the "vNetwork_tags_" columns
                                            // created before the loop, or the lookup throws and
                                            // the remaining tags of this row are skipped.
                                            List<Hashtable> tagColumnNames = VISDK.GetTagColumnNames(ref VISDK.cisAssociatedTag, "VirtualMachine");
                                            string refvm = VISDK.GetSummaryVM(vmrow);
                                            foreach (Hashtable Tagrow in tagColumnNames)
                                            {
                                                // The value is looked up by tag name and the VM's
                                                // object reference.
                                                string tagvalue = VISDK.GetTagColumnValues(ref VISDK.cisAssociatedTag, "VirtualMachine", Tagrow["Name"].ToString(), refvm);
                                                this.dataGridvNetwork.Rows[rowNo].Cells["vNetwork_tags_" + Tagrow["Name"].ToString()].Value = tagvalue;
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Handled Exception: during setting tag value " + ex.Message); };
                                        }
                                    }


                                    // vNetworkUUID holds the VM's config.instanceUuid.
                                    // vNetworkInstanceUUID holds the form's InstanceUUID value,
                                    // which is the same on every row.
                                    this.dataGridvNetwork.Rows[rowNo].Cells["vNetworkUUID"].Value = VISDK.GetInventoryProperty(vmrow, "config.instanceUuid");
                                    this.dataGridvNetwork.Rows[rowNo].Cells["vNetworkObjectID"].Value = VISDK.GetSummaryVM(vmrow);
                                    this.dataGridvNetwork.Rows[rowNo].Cells["vNetworkInstanceUUID"].Value = InstanceUUID;
                                    this.dataGridvNetwork.Rows[rowNo].Cells["vNetworkVISDKServer"].Value = VISDK.Server;

                                    // rowNo is advanced only once a row has been filled
                                    // completely.
                                    rowNo++;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        if (logger.IsInfoEnabled) { logger.Info(m.Name + " Handled Exception: during adding network row " + ex.Message); };
                        rowNo = this.dataGridvNetwork.Rows.Count;
                    };
                }
            }
            // Columns are sized once, after all rows exist, instead of after each row.
            this.dataGridvNetwork.AutoResizeColumns();

            string sortcolprop = "vNetworkSortColumn"; // Default sortoulumn
            // An existing user sort column is kept; otherwise the grid sorts on the hidden NIC
            // sort key. The direction is always set to ascending, so a descending sort becomes
            // ascending after a refresh.
            if (dataGridvNetwork.SortedColumn != null) sortcolprop = dataGridvNetwork.SortedColumn.Name; //re-sort ?
            this.dataGridvNetwork.Sort(this.dataGridvNetwork.Columns[sortcolprop], ListSortDirection.Ascending);

            // rowNo is re-synced to the grid's row count after a failed VM, so this count matches
            // the rows actually shown.
            StatusGridCounter.Text = rowNo + " rows";
            if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Number of rows: " + rowNo); }
            this.Cursor = Cursors.Default;
            if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Exit"); }
        }
        #endregion

        #region Initialize vCD Tab
        /// <summary>
        /// Rebuilds the CD grid the same way as the network grid, with one row per VirtualCdrom,
        /// but with no port lookup and no try around each VM. Each row also records its inventory
        /// index and whether its check box may be ticked, which the click and disconnect handlers
        /// rely on.
        /// </summary>
        private void TabPagevCD()
        {
            //Initialize virtual CD disk tab
            System.Reflection.MethodBase m = System.Reflection.MethodBase.GetCurrentMethod();
            if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Started"); };

            // With the flag false, only the counter is refreshed from the rows already in the
            // grid.
            if (TabPagevCD_Refresh_data == false)
            {
                StatusGridCounter.Text = this.dataGridvCD.RowCount + " rows";
                if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Exit"); };
                return;
            }

            // The flag is cleared before the fill, so it stays false even if the fill stops
            // partway.
            TabPagevCD_Refresh_data = false; // only refresh data if data is updated. 

            Application.DoEvents();
            this.Cursor = Cursors.WaitCursor;
            this.dataGridvCD.Rows.Clear();

            int rowNo = 0;
            if (PreferencesClass.ExcludeAnnotations == false)
            {
                // extension attributes
                SortedList<string, string> exAttrList = VISDK.GetCustomFieldHeaders("VirtualMachine");
                // Custom-field columns follow vCDNotes in header order. The position advances even
                // for columns that already exist, so it stays relative to Notes.
                int colindex = dataGridvCD.Columns["vCDNotes"].Index;
                try
                {
                    foreach (KeyValuePair<string, string> item in exAttrList)
                    {
                        DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                        col.Name = "CustomField" + item.Value; //item.key
                        col.HeaderText = item.Key; //item.value
                        col.Width = 200;
                        // Columns survive the row clear, so the name check keeps repeated
                        // refreshes from adding duplicates.
                        if (!dataGridvCD.Columns.Contains("CustomField" + item.Value)) dataGridvCD.Columns.Insert(colindex + 1, col);
                        colindex++;
                    }
                }
                catch (Exception ex)
                {
                    if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Handled Exception: during adding CustomFieldHeaders " + ex.Message); };
                }
            } // annotations

            if (PreferencesClass.ExcludeTags == false)
            {
                try
                {
                    List<Hashtable> tagColumnNames = VISDK.GetTagColumnNames(ref VISDK.cisAssociatedTag, "VirtualMachine");
                    // Tags go just before vCDDatacenter, each after the previous tag, with
                    // Datacenter pushed right on each insert.
                    int colindex = dataGridvCD.Columns["vCDDatacenter"].Index - 1; // add just before the datacenter column
                    foreach (Hashtable Tagrow in tagColumnNames)
                    {
                        DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                        if (!dataGridvCD.Columns.Contains("vCD_tags_" + Tagrow["Name"].ToString()))
                        {
                            col.Name = "vCD_tags_" + Tagrow["Name"].ToString();
                            col.HeaderText = Tagrow["Name"].ToString();
                            col.ToolTipText = Tagrow["Desc"].ToString();
                            col.Width = 200;
                            dataGridvCD.Columns.Insert(colindex + 1, col);
                            colindex++;
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Handled Exception: during adding tags " + ex.Message); };
                }
            } // tags

            StatusFilter.Visible = FilterClass.ShowFilterIcon();

            for (int row = 0; row < VISDK.InventoryCounter; row++)
            {
                // With no active filter every VM is used; otherwise all checks must pass, and
                // later lookups are skipped after the first failing check.
                if (FilterClass.ShowFilterIcon() == false
                || (FilterClass.DisplayVirtualMachine(row)
                && FilterClass.DisplayPowerstate(row)
                && FilterClass.DisplayDataCenter(VISDK.GetDatacenterName(VISDK.GetSummaryRuntimeHost(row)))
                && FilterClass.DisplayCluster(VISDK.GetClusterName(VISDK.GetSummaryRuntimeHost(row)))
                && FilterClass.DisplayHost(VISDK.GetHostName(VISDK.GetSummaryRuntimeHost(row)))
                && FilterClass.DisplayVMName(row)
                && FilterClass.DisplayNotes(row)
                ))
                {
                    Vim25Api.VirtualDevice[] vDevices = VISDK.GetDeviceInfo(row);

                    // The null test sits in the loop condition, so a VM without device info simply
                    // adds no rows.
                    for (int j = 0; vDevices != null && j < vDevices.Length; j++)
                    {
                        if (vDevices[j] is Vim25Api.VirtualCdrom)
                        {

                            Vim25Api.VirtualCdrom cdrom = (Vim25Api.VirtualCdrom)vDevices[j];
                            // Get the data for this line
                            this.dataGridvCD.Rows.Add();

                            string VMname = VISDK.GetInventoryProperty(row, "summary.config.name");
                            if (logger.IsInfoEnabled) { logger.Info(m.Name + " Add Row for CD: " + VMname); }

                            this.dataGridvCD.Rows[rowNo].Cells["vCDVMName"].Value = VMname; //Name
                            this.dataGridvCD.Rows[rowNo].Cells["vCDPowerstate"].Value = VISDK.GetInventoryProperty(row, "summary.runtime.powerState"); //Powerstate
                            this.dataGridvCD.Rows[rowNo].Cells["vCDTemplate"].Value = VISDK.GetInventoryProperty(row, "summary.config.template"); // Template
                            bool SRMPlaceholderBool = VISDK.GetSRMPlaceholderBool(row);
                            this.dataGridvCD.Rows[rowNo].Cells["vCDSRMPlaceholder"].Value = SRMPlaceholderBool.ToString(); // SRM Placeholder

                            this.dataGridvCD.Rows[rowNo].Cells["vCDLabel"].Value = cdrom.deviceInfo.label; //Name
                            // Connected and Starts Connected are stored as "True"/"False" text.
                            // The check-box rule below compares against that text.
                            this.dataGridvCD.Rows[rowNo].Cells["vCDConnected"].Value = cdrom.connectable.connected.ToString();
                            this.dataGridvCD.Rows[rowNo].Cells["vCDStartup"].Value = cdrom.connectable.startConnected.ToString();
                            this.dataGridvCD.Rows[rowNo].Cells["vCDSummary"].Value = cdrom.deviceInfo.summary.ToString();

                            this.dataGridvCD.Rows[rowNo].Cells["vCDOS"].Value = VISDK.GetInventoryProperty(row, "summary.config.guestFullName"); //OS
                            this.dataGridvCD.Rows[rowNo].Cells["vCDOSTools"].Value = VISDK.GetInventoryProperty(row, "guest.guestFullName"); //OS by VM Tools
                            // The inventory index is stored as text. The disconnect handler parses
                            // it back to reach this VM and its devices, so it refers to the
                            // inventory position at the time of the fill.
                            this.dataGridvCD.Rows[rowNo].Cells["vCDVMRef"].Value = row.ToString();
                            this.dataGridvCD.Rows[rowNo].Cells["vCDHost"].Value = VISDK.GetHostName(VISDK.GetSummaryRuntimeHost(row)); //Host
                            this.dataGridvCD.Rows[rowNo].Cells["vCDDatacenter"].Value = VISDK.GetDatacenterName(VISDK.GetSummaryRuntimeHost(row)); //Datacenter
                            this.dataGridvCD.Rows[rowNo].Cells["vCDCluster"].Value = VISDK.GetClusterName(VISDK.GetSummaryRuntimeHost(row)); //Cluster

                            // Column 0 holds the selection check box. It starts read-only and is
                            // opened only by the test below.
                            this.dataGridvCD.Rows[rowNo].Cells[0].ReadOnly = true; // Checkbox

                            // only a connected CDROM of a powered on VM can be selected for disconnecting
                            if (this.dataGridvCD.Rows[rowNo].Cells["vCDPowerstate"].Value.ToString() == Vim25Api.VirtualMachinePowerState.poweredOn.ToString() && this.dataGridvCD.Rows[rowNo].Cells["vCDConnected"].Value.ToString() == "True")
                            {
                                // The box becomes editable only when the power-state text equals
                                // the name of poweredOn and the connected text is "True". For
                                // example, a powered-off VM with a connected drive keeps a
                                // read-only box.
                                this.dataGridvCD.Rows[rowNo].Cells[0].ReadOnly = false; // enable
                            }

                            if (PreferencesClass.ExcludeAnnotations == false)
                            {
                                this.dataGridvCD.Rows[rowNo].Cells["vCDNotes"].Value = VISDK.GetSummaryConfigAnnotation(row); //Notes
                                Vim25Api.CustomFieldValue[] data = VISDK.GetCustomFieldValueForVM(row);
                                // Values are walked from last to first. Each one goes to the
                                // "CustomField" column named by its key, and a missing column is
                                // logged and skipped.
                                for (int l = data.Length; l > 0; l--)
                                {
                                    Vim25Api.CustomFieldStringValue MyCustomValue = (Vim25Api.CustomFieldStringValue)data.GetValue(l - 1);
                                    try { this.dataGridvCD.Rows[rowNo].Cells["CustomField" + MyCustomValue.key].Value = MyCustomValue.value; }
                                    catch (Exception ex)
                                    {
                                        if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Handled Exception: during setting tag value " + ex.Message); };
                                    }
                                } // attributes
                            } // Annotations
                            if (PreferencesClass.ExcludeTags == false)
                            {
                                try
                                {
                                    // The tag names are fetched again for each row. A cell name
                                    // with no matching "vCD_tags_" column throws, and the row's
                                    // remaining tags are skipped.
                                    List<Hashtable> tagColumnNames = VISDK.GetTagColumnNames(ref VISDK.cisAssociatedTag, "VirtualMachine");
                                    string refvm = VISDK.GetSummaryVM(row);
                                    foreach (Hashtable Tagrow in tagColumnNames)
                                    {
                                        string tagvalue = VISDK.GetTagColumnValues(ref VISDK.cisAssociatedTag, "VirtualMachine", Tagrow["Name"].ToString(), refvm);
                                        this.dataGridvCD.Rows[rowNo].Cells["vCD_tags_" + Tagrow["Name"].ToString()].Value = tagvalue;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Handled Exception: during setting value to custom field " + ex.Message); };
                                }
                            }
                            // The folder is looked up only when the preference is on or
                            // CommandToExecute is set.
                            if (PreferencesClass.vInfoShowFolder || CommandToExecute != null)
                            {
                                if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Call GetVMFolder for VM " + VMname); }
                                string Folder = VISDK.GetVMFolder(row);
                                this.dataGridvCD.Rows[rowNo].Cells["vCDFolder"].Value = Folder; //Folder
                            };



                            this.dataGridvCD.Rows[rowNo].Cells["vCDUUID"].Value = VISDK.GetInventoryProperty(row, "config.instanceUuid");
                            this.dataGridvCD.Rows[rowNo].Cells["vCDObjectID"].Value = VISDK.GetSummaryVM(row);
                            // vCDInstanceUUID gets the form-level InstanceUUID, which is the same
                            // on every row, while vCDUUID gets the VM's own config.instanceUuid.
                            this.dataGridvCD.Rows[rowNo].Cells["vCDInstanceUUID"].Value = InstanceUUID;
                            this.dataGridvCD.Rows[rowNo].Cells["vCDVISDKServer"].Value = VISDK.Server;

                            // rowNo counts only completed rows. With no per-VM catch here, an
                            // exception leaves this method instead.
                            rowNo++;
                        }
                    }
                }
            }
            this.dataGridvCD.AutoResizeColumns();

            string sortcolprop = "vCDVMName"; // Default sortoulumn
            if (dataGridvCD.SortedColumn != null) sortcolprop = dataGridvCD.SortedColumn.Name; //re-sort ?
            // The user's sort column is kept if there is one; otherwise rows sort by VM name. The
            // direction is always ascending.
            this.dataGridvCD.Sort(this.dataGridvCD.Columns[sortcolprop], ListSortDirection.Ascending);

            StatusGridCounter.Text = rowNo + " rows";
            if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Number of rows: " + rowNo); }
            this.Cursor = Cursors.Default;
            if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Exit"); }
        }
        #endregion

        /// <summary>
        /// Warns when the user clicks a check box that the fill left read-only. The grid already
        /// blocks the change, so the message only explains why.
        /// </summary>
        private void dataGridvCD_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            System.Reflection.MethodBase m = System.Reflection.MethodBase.GetCurrentMethod();
            if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Started"); };
            try
            {
                // Only the check-box column is of interest; clicks in other columns do nothing.
                if (e.ColumnIndex == 0) //Checkboxcolumn
                {
                    // The empty catch below also covers clicks where RowIndex is -1, such as a
                    // header click, where indexing Rows throws.
                    if (this.dataGridvCD.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly == true)
                    {
                        MessageBox.Show("Due to the powerstate and/or connected value it's not possible to select this row!", "MivaTo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch { }
            if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Exit"); }
        }

        /// <summary>
        /// Submits one reconfigure task for each checked row, setting that row's CD-ROM to
        /// disconnected. The VM is found through the stored inventory index and the device through
        /// its label, so the label must name exactly one device on the VM.
        /// </summary>
        private void buttonDisconnectCD_Click(object sender, EventArgs e)
        {
            System.Reflection.MethodBase m = System.Reflection.MethodBase.GetCurrentMethod();
            if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Started"); };
            for (int i = 0; i < this.dataGridvCD.RowCount; i++)
            {
                // A row counts as checked when its box shows ticked: the column's TrueValue "1"
                // on .NET, a bool on Mono (whose check box cell ignores TrueValue).
                if (Equals(this.dataGridvCD.Rows[i].Cells[0].FormattedValue, true)) //Check if this row is checked
                {
                    // The label and the inventory index were written by the fill. The index is
                    // parsed back from its text form.
                    string label = this.dataGridvCD.Rows[i].Cells["vCDLabel"].Value.ToString();
                    int row = Convert.ToInt16(this.dataGridvCD.Rows[i].Cells["vCDVMRef"].Value.ToString());
                    Vim25Api.ManagedObjectReference vm = null;
                    // The managed object reference identifies the VM in the reconfigure call.
                    vm = VISDK.Inventory[row].obj;
                    Vim25Api.VirtualDevice[] vDevices = VISDK.GetDeviceInfo(row);
                    for (int j = 0; j < vDevices.Length; j++)
                    {
                        // Every device of the VM whose label equals the row's label gets its own
                        // reconfigure task.
                        if (vDevices[j].deviceInfo.label == label)
                        {
                            // The change list holds a single entry. With edit, the listed device
                            // is changed in place rather than added or removed.
                            Vim25Api.VirtualDeviceConfigSpec[] deviceConfigSpec = new Vim25Api.VirtualDeviceConfigSpec[1];
                            deviceConfigSpec[0] = new Vim25Api.VirtualDeviceConfigSpec();
                            deviceConfigSpec[0].device = vDevices[j];
                            // The device object read from the VM is sent back with only connected
                            // set to false, so the edit changes the connection state alone.
                            deviceConfigSpec[0].device.connectable.connected = false;
                            deviceConfigSpec[0].operation = Vim25Api.VirtualDeviceConfigSpecOperation.edit;
                            // operationSpecified must be true, or the serialized request leaves
                            // out the edit operation.
                            deviceConfigSpec[0].operationSpecified = true;
                            Vim25Api.VirtualMachineConfigSpec vmConfigSpec = new Vim25Api.VirtualMachineConfigSpec();
                            vmConfigSpec.deviceChange = deviceConfigSpec;
                            try
                            {
                                // The call only starts a task and does not wait for it. The grid
                                // is not refreshed here, so the row keeps its old connected value.
                                VISDK._service.ReconfigVM_Task(vm, vmConfigSpec);
                                MessageBox.Show("ReconfigVM_Task(s) Started!", "MivaTo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            catch (Exception ex)
                            {
                                // The restricted-version fault gets its own message. Any other
                                // failure is logged and shown with its message.
                                deviceConfigSpec[0].device.connectable.connected = true;
                                // The restricted-version case is detected by comparing the
                                // exception message to an exact fault text.
                                if (ex.Message == "fault.RestrictedVersion.summary")
                                {
                                    MessageBox.Show("VMware does not allow any type of remote management to manage the free version of ESXi.", "MivaTo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                else
                                {
                                    if (logger.IsInfoEnabled) { logger.Info(m.Name + " ReconfigVM_Task failed: " + ex.Message); }
                                    MessageBox.Show("ReconfigVM_Task failed: " + ex.Message, "MivaTo", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
