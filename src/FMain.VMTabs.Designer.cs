namespace MivaTo
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;
    using System.ComponentModel;

    public partial class FMain : Form
    {
        private void InitializeComponentPart6()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle16 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle17 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle18 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle19 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle20 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle21 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle22 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle23 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle24 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle25 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle26 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle27 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle28 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle29 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle30 = new DataGridViewCellStyle();
            // 
            // dataGridvCD
            // 
            dataGridvCD.Columns.AddRange(new DataGridViewColumn[] {
                vCDSelect, vCDVMName, vCDPowerstate, vCDTemplate, vCDSRMPlaceholder, vCDlabel, vCDConnected,
                vCDStartup, vCDSummary, vCDNotes, vCDDatacenter, vCDCluster, vCDHost, vCDFolder, vCDOS,
                vCDOSTools, vCDVMRef, vCDObjectID, vCDUUID, vCDVISDKServer, vCDInstanceUUID });
            dataGridvCD.Dock = DockStyle.Fill;
            dataGridvCD.Location = new Point(15, 15);
            dataGridvCD.Name = "dataGridvCD";
            dataGridvCD.RowHeadersVisible = false;
            dataGridvCD.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridvCD.Size = new Size(1261, 240);
            dataGridvCD.TabIndex = 3;
            dataGridvCD.CellContentClick += new DataGridViewCellEventHandler(dataGridvCD_CellContentClick);
            // 
            // vCDSelect
            // 
            vCDSelect.FalseValue = "0";
            vCDSelect.Frozen = true;
            vCDSelect.HeaderText = "Select";
            vCDSelect.Name = "vCDSelect";
            vCDSelect.ToolTipText = "Select to Disconnect";
            vCDSelect.TrueValue = "1";
            vCDSelect.Width = 43;
            // 
            // vCDVMName
            // 
            vCDVMName.Frozen = true;
            vCDVMName.HeaderText = "VM";
            vCDVMName.Name = "vCDVMName";
            vCDVMName.ReadOnly = true;
            vCDVMName.ToolTipText = "Virtual Machine Name";
            vCDVMName.Width = 48;
            // 
            // vCDPowerstate
            // 
            vCDPowerstate.HeaderText = "Powerstate";
            vCDPowerstate.Name = "vCDPowerstate";
            vCDPowerstate.ReadOnly = true;
            vCDPowerstate.Width = 85;
            // 
            // vCDTemplate
            // 
            vCDTemplate.HeaderText = "Template";
            vCDTemplate.Name = "vCDTemplate";
            vCDTemplate.ReadOnly = true;
            vCDTemplate.ToolTipText = "Is VM a template?";
            // 
            // vCDSRMPlaceholder
            // 
            vCDSRMPlaceholder.HeaderText = "SRM Placeholder";
            vCDSRMPlaceholder.Name = "vCDSRMPlaceholder";
            vCDSRMPlaceholder.ReadOnly = true;
            vCDSRMPlaceholder.ToolTipText = "Is VM a SRM Placeholder?";
            vCDSRMPlaceholder.Width = 200;
            // 
            // vCDlabel
            // 
            vCDlabel.HeaderText = "Device Node";
            vCDlabel.Name = "vCDlabel";
            vCDlabel.ReadOnly = true;
            vCDlabel.ToolTipText = "Device Node";
            // 
            // vCDConnected
            // 
            vCDConnected.HeaderText = "Connected";
            vCDConnected.Name = "vCDConnected";
            vCDConnected.ReadOnly = true;
            vCDConnected.ToolTipText = "Is CD connected?";
            vCDConnected.Width = 84;
            // 
            // vCDStartup
            // 
            vCDStartup.HeaderText = "Starts Connected";
            vCDStartup.Name = "vCDStartup";
            vCDStartup.ReadOnly = true;
            vCDStartup.ToolTipText = "Connect CD at power on?";
            vCDStartup.Width = 150;
            // 
            // vCDSummary
            // 
            vCDSummary.HeaderText = "Device Type";
            vCDSummary.Name = "vCDSummary";
            vCDSummary.ReadOnly = true;
            vCDSummary.ToolTipText = "Device Type";
            // 
            // vCDNotes
            // 
            vCDNotes.HeaderText = "Annotation";
            vCDNotes.Name = "vCDNotes";
            vCDNotes.ReadOnly = true;
            vCDNotes.ToolTipText = "Description for the virtual machine";
            vCDNotes.Width = 60;
            // 
            // vCDDatacenter
            // 
            vCDDatacenter.HeaderText = "Datacenter";
            vCDDatacenter.Name = "vCDDatacenter";
            vCDDatacenter.ReadOnly = true;
            vCDDatacenter.ToolTipText = "Datacenter name";
            // 
            // vCDCluster
            // 
            vCDCluster.HeaderText = "Cluster";
            vCDCluster.Name = "vCDCluster";
            vCDCluster.ReadOnly = true;
            vCDCluster.ToolTipText = "Cluster name";
            // 
            // vCDHost
            // 
            vCDHost.HeaderText = "Host";
            vCDHost.Name = "vCDHost";
            vCDHost.ReadOnly = true;
            vCDHost.ToolTipText = "The host on which the vm is running";
            vCDHost.Width = 54;
            // 
            // vCDFolder
            // 
            vCDFolder.HeaderText = "Folder";
            vCDFolder.Name = "vCDFolder";
            vCDFolder.ReadOnly = true;
            vCDFolder.ToolTipText = "VM folder name";
            // 
            // vCDOS
            // 
            vCDOS.HeaderText = "OS according to the configuration file";
            vCDOS.Name = "vCDOS";
            vCDOS.ReadOnly = true;
            vCDOS.ToolTipText = "Guest operating system according to the Configuration file.";
            vCDOS.Width = 300;
            // 
            // vCDOSTools
            // 
            vCDOSTools.HeaderText = "OS according to the VMware Tools";
            vCDOSTools.Name = "vCDOSTools";
            vCDOSTools.ReadOnly = true;
            vCDOSTools.ToolTipText = "Guest operating system according to VMware tools";
            vCDOSTools.Width = 300;
            // 
            // vCDVMRef
            // 
            vCDVMRef.HeaderText = "VMRef";
            vCDVMRef.Name = "vCDVMRef";
            vCDVMRef.ReadOnly = true;
            vCDVMRef.ToolTipText = "Internal use";
            vCDVMRef.Width = 65;
            // 
            // vCDObjectID
            // 
            vCDObjectID.HeaderText = "VM ID";
            vCDObjectID.Name = "vCDObjectID";
            vCDObjectID.ReadOnly = true;
            vCDObjectID.ToolTipText = "VM Object ID";
            // 
            // vCDUUID
            // 
            vCDUUID.HeaderText = "VM UUID";
            vCDUUID.Name = "vCDUUID";
            vCDUUID.ReadOnly = true;
            vCDUUID.ToolTipText = "VirtualCenter-specific 128-bit UUID of a virtual machine";
            // 
            // vCDVISDKServer
            // 
            vCDVISDKServer.HeaderText = "VI SDK Server";
            vCDVISDKServer.Name = "vCDVISDKServer";
            vCDVISDKServer.ReadOnly = true;
            vCDVISDKServer.ToolTipText = "VI SDK Server, where MivaTo gets it's information from";
            vCDVISDKServer.Width = 150;
            // 
            // vCDInstanceUUID
            // 
            vCDInstanceUUID.HeaderText = "VI SDK UUID";
            vCDInstanceUUID.Name = "vCDInstanceUUID";
            vCDInstanceUUID.ReadOnly = true;
            vCDInstanceUUID.ToolTipText = "A globally unique identifier associated with this service instance";
            // 
            // panel13
            // 
            panel13.Controls.Add(buttonDisconnectCD);
            panel13.Dock = DockStyle.Bottom;
            panel13.Location = new Point(0, 260);
            panel13.Name = "panel13";
            panel13.Padding = new Padding(15, 12, 15, 12);
            panel13.Size = new Size(1291, 51);
            panel13.TabIndex = 5;
            // 
            // buttonDisconnectCD
            // 
            buttonDisconnectCD.Dock = DockStyle.Fill;
            buttonDisconnectCD.Location = new Point(15, 12);
            buttonDisconnectCD.Name = "buttonDisconnectCD";
            buttonDisconnectCD.Size = new Size(1261, 27);
            buttonDisconnectCD.TabIndex = 0;
            buttonDisconnectCD.Text = "Disconnect CD";
            buttonDisconnectCD.UseVisualStyleBackColor = true;
            buttonDisconnectCD.Click += new EventHandler(buttonDisconnectCD_Click);
            // 
            // tabvUSB
            // 
            tabvUSB.Controls.Add(panel1);
            tabvUSB.Controls.Add(panel2);
            tabvUSB.Location = new Point(4, 22);
            tabvUSB.Name = "tabvUSB";
            tabvUSB.Size = new Size(1291, 311);
            tabvUSB.TabIndex = 14;
            tabvUSB.Text = "vUSB";
            tabvUSB.ToolTipText = "Virtual USB Information";
            tabvUSB.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            panel1.Controls.Add(dataGridvUSB);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Padding = new Padding(15, 15, 15, 5);
            panel1.Size = new Size(1291, 260);
            panel1.TabIndex = 7;
            // 
            // dataGridvUSB
            // 
            dataGridvUSB.AllowUserToAddRows = false;
            dataGridvUSB.AllowUserToDeleteRows = false;
            dataGridvUSB.AllowUserToOrderColumns = true;
            dataGridvUSB.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(255, 255, 192);
            dataGridvUSB.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dataGridvUSB.BackgroundColor = SystemColors.Window;
            dataGridvUSB.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            dataGridvUSB.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridvUSB.Columns.AddRange(new DataGridViewColumn[] {
                vUSBSelect, vUSBVMName, vUSBPowerstate, vUSBTemplate, vUSBSRMPlaceholder, vUSBLabel, vUSBSummary,
                vUSBConnected, vUSBFamily, vUSBSpeed, vUSBEHCIEnabled, vUSBAutoConnect, vUSBBusNumber,
                vUSBUnitNumber, vUSBNotes, vUSBDatacenter, vUSBCluster, vUSBHost, vUSBFolder, vUSBOS,
                vUSBOSTools, vUSBVMRef, vUSBObjectID, vUSBUUID, vUSBVISDKServer, vUSBInstanceUUID });
            dataGridvUSB.Dock = DockStyle.Fill;
            dataGridvUSB.Location = new Point(15, 15);
            dataGridvUSB.Name = "dataGridvUSB";
            dataGridvUSB.RowHeadersVisible = false;
            dataGridvUSB.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridvUSB.Size = new Size(1261, 240);
            dataGridvUSB.TabIndex = 4;
            dataGridvUSB.CellContentClick += new DataGridViewCellEventHandler(dataGridvUSB_CellContentClick);
            // 
            // vUSBSelect
            // 
            vUSBSelect.FalseValue = "0";
            vUSBSelect.Frozen = true;
            vUSBSelect.HeaderText = "Select";
            vUSBSelect.Name = "vUSBSelect";
            vUSBSelect.ToolTipText = "Select to Disconnect";
            vUSBSelect.TrueValue = "1";
            vUSBSelect.Width = 43;
            // 
            // vUSBVMName
            // 
            vUSBVMName.Frozen = true;
            vUSBVMName.HeaderText = "VM";
            vUSBVMName.Name = "vUSBVMName";
            vUSBVMName.ReadOnly = true;
            vUSBVMName.ToolTipText = "Virtual Machine Name";
            vUSBVMName.Width = 48;
            // 
            // vUSBPowerstate
            // 
            vUSBPowerstate.HeaderText = "Powerstate";
            vUSBPowerstate.Name = "vUSBPowerstate";
            vUSBPowerstate.ReadOnly = true;
            vUSBPowerstate.ToolTipText = "Power State";
            vUSBPowerstate.Width = 85;
            // 
            // vUSBTemplate
            // 
            vUSBTemplate.HeaderText = "Template";
            vUSBTemplate.Name = "vUSBTemplate";
            vUSBTemplate.ReadOnly = true;
            vUSBTemplate.ToolTipText = "Is VM a template?";
            // 
            // vUSBSRMPlaceholder
            // 
            vUSBSRMPlaceholder.HeaderText = "SRM Placeholder";
            vUSBSRMPlaceholder.Name = "vUSBSRMPlaceholder";
            vUSBSRMPlaceholder.ReadOnly = true;
            vUSBSRMPlaceholder.ToolTipText = "Is VM a SRM Placeholder?";
            vUSBSRMPlaceholder.Width = 200;
            // 
            // vUSBLabel
            // 
            vUSBLabel.HeaderText = "Device Node";
            vUSBLabel.Name = "vUSBLabel";
            vUSBLabel.ReadOnly = true;
            vUSBLabel.ToolTipText = "Device Node";
            // 
            // vUSBSummary
            // 
            vUSBSummary.HeaderText = "Device Type";
            vUSBSummary.Name = "vUSBSummary";
            vUSBSummary.ReadOnly = true;
            vUSBSummary.ToolTipText = "Device Type";
            // 
            // vUSBConnected
            // 
            vUSBConnected.HeaderText = "Connected";
            vUSBConnected.Name = "vUSBConnected";
            vUSBConnected.ReadOnly = true;
            vUSBConnected.ToolTipText = "Is USB device connected?";
            vUSBConnected.Width = 84;
            // 
            // vUSBFamily
            // 
            vUSBFamily.HeaderText = "Family";
            vUSBFamily.Name = "vUSBFamily";
            vUSBFamily.ReadOnly = true;
            vUSBFamily.ToolTipText = "Device class families";
            // 
            // vUSBSpeed
            // 
            vUSBSpeed.HeaderText = "Speed";
            vUSBSpeed.Name = "vUSBSpeed";
            vUSBSpeed.ReadOnly = true;
            vUSBSpeed.ToolTipText = "Device speeds detected by server";
            // 
            // vUSBEHCIEnabled
            // 
            vUSBEHCIEnabled.HeaderText = "EHCI enabled";
            vUSBEHCIEnabled.Name = "vUSBEHCIEnabled";
            vUSBEHCIEnabled.ReadOnly = true;
            vUSBEHCIEnabled.ToolTipText = "Flag to indicate whether or not enhanced host controller interface (USB 2.0) is enabled on this controller.";
            // 
            // vUSBAutoConnect
            // 
            vUSBAutoConnect.HeaderText = "Auto connect";
            vUSBAutoConnect.Name = "vUSBAutoConnect";
            vUSBAutoConnect.ReadOnly = true;
            vUSBAutoConnect.ToolTipText = "Flag to indicate whether or not the ability to hot plug devices is enabled on controller";
            // 
            // vUSBBusNumber
            // 
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N0";
            dataGridViewCellStyle2.NullValue = null;
            vUSBBusNumber.DefaultCellStyle = dataGridViewCellStyle2;
            vUSBBusNumber.HeaderText = "Bus number";
            vUSBBusNumber.Name = "vUSBBusNumber";
            vUSBBusNumber.ReadOnly = true;
            // 
            // vUSBUnitNumber
            // 
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N0";
            dataGridViewCellStyle3.NullValue = null;
            vUSBUnitNumber.DefaultCellStyle = dataGridViewCellStyle3;
            vUSBUnitNumber.HeaderText = "Unit number";
            vUSBUnitNumber.Name = "vUSBUnitNumber";
            vUSBUnitNumber.ReadOnly = true;
            // 
            // vUSBNotes
            // 
            vUSBNotes.HeaderText = "Annotation";
            vUSBNotes.Name = "vUSBNotes";
            vUSBNotes.ReadOnly = true;
            vUSBNotes.ToolTipText = "Description for the virtual machine";
            vUSBNotes.Width = 60;
            // 
            // vUSBDatacenter
            // 
            vUSBDatacenter.HeaderText = "Datacenter";
            vUSBDatacenter.Name = "vUSBDatacenter";
            vUSBDatacenter.ReadOnly = true;
            vUSBDatacenter.ToolTipText = "Datacenter name";
            // 
            // vUSBCluster
            // 
            vUSBCluster.HeaderText = "Cluster";
            vUSBCluster.Name = "vUSBCluster";
            vUSBCluster.ReadOnly = true;
            vUSBCluster.ToolTipText = "Cluster name";
            // 
            // vUSBHost
            // 
            vUSBHost.HeaderText = "Host";
            vUSBHost.Name = "vUSBHost";
            vUSBHost.ReadOnly = true;
            vUSBHost.ToolTipText = "The host on which the vm is running";
            vUSBHost.Width = 54;
            // 
            // vUSBFolder
            // 
            vUSBFolder.HeaderText = "Folder";
            vUSBFolder.Name = "vUSBFolder";
            vUSBFolder.ReadOnly = true;
            vUSBFolder.ToolTipText = "VM folder name";
            // 
            // vUSBOS
            // 
            vUSBOS.HeaderText = "OS according to the configuration file";
            vUSBOS.Name = "vUSBOS";
            vUSBOS.ReadOnly = true;
            vUSBOS.ToolTipText = "Guest operating system according to the Configuration file.";
            vUSBOS.Width = 300;
            // 
            // vUSBOSTools
            // 
            vUSBOSTools.HeaderText = "OS according to the VMware tools";
            vUSBOSTools.Name = "vUSBOSTools";
            vUSBOSTools.ReadOnly = true;
            vUSBOSTools.ToolTipText = "Guest operating system according to VMware tools";
            vUSBOSTools.Width = 300;
            // 
            // vUSBVMRef
            // 
            vUSBVMRef.HeaderText = "VMRef";
            vUSBVMRef.Name = "vUSBVMRef";
            vUSBVMRef.ReadOnly = true;
            vUSBVMRef.ToolTipText = "Internal use";
            vUSBVMRef.Width = 65;
            // 
            // vUSBObjectID
            // 
            vUSBObjectID.HeaderText = "VM ID";
            vUSBObjectID.Name = "vUSBObjectID";
            vUSBObjectID.ReadOnly = true;
            vUSBObjectID.ToolTipText = "VM Object ID";
            // 
            // vUSBUUID
            // 
            vUSBUUID.HeaderText = "VM UUID";
            vUSBUUID.Name = "vUSBUUID";
            vUSBUUID.ReadOnly = true;
            vUSBUUID.ToolTipText = "VirtualCenter-specific 128-bit UUID of a virtual machine";
            // 
            // vUSBVISDKServer
            // 
            vUSBVISDKServer.HeaderText = "VI SDK Server";
            vUSBVISDKServer.Name = "vUSBVISDKServer";
            vUSBVISDKServer.ReadOnly = true;
            vUSBVISDKServer.ToolTipText = "VI SDK Server, where MivaTo gets it's information from";
            vUSBVISDKServer.Width = 150;
            // 
            // vUSBInstanceUUID
            // 
            vUSBInstanceUUID.HeaderText = "VI SDK UUID";
            vUSBInstanceUUID.Name = "vUSBInstanceUUID";
            vUSBInstanceUUID.ReadOnly = true;
            vUSBInstanceUUID.ToolTipText = "A globally unique identifier associated with this service instance";
            // 
            // panel2
            // 
            panel2.Controls.Add(buttonDisconnectUSB);
            panel2.Dock = DockStyle.Bottom;
            panel2.Location = new Point(0, 260);
            panel2.Name = "panel2";
            panel2.Padding = new Padding(15, 12, 15, 12);
            panel2.Size = new Size(1291, 51);
            panel2.TabIndex = 6;
            // 
            // buttonDisconnectUSB
            // 
            buttonDisconnectUSB.Dock = DockStyle.Fill;
            buttonDisconnectUSB.Location = new Point(15, 12);
            buttonDisconnectUSB.Name = "buttonDisconnectUSB";
            buttonDisconnectUSB.Size = new Size(1261, 27);
            buttonDisconnectUSB.TabIndex = 0;
            buttonDisconnectUSB.Text = "Remove USB Host Device from Virtual Machine";
            buttonDisconnectUSB.UseVisualStyleBackColor = true;
            buttonDisconnectUSB.Click += new EventHandler(buttonDisconnectUSB_Click);
            // 
            // tabvNetwork
            // 
            tabvNetwork.Controls.Add(panel5);
            tabvNetwork.Location = new Point(4, 22);
            tabvNetwork.Name = "tabvNetwork";
            tabvNetwork.Size = new Size(1291, 311);
            tabvNetwork.TabIndex = 13;
            tabvNetwork.Text = "vNetwork";
            tabvNetwork.ToolTipText = "Virtual Network Information";
            tabvNetwork.UseVisualStyleBackColor = true;
            // 
            // panel5
            // 
            panel5.Controls.Add(dataGridvNetwork);
            panel5.Dock = DockStyle.Fill;
            panel5.Location = new Point(0, 0);
            panel5.Name = "panel5";
            panel5.Padding = new Padding(15);
            panel5.Size = new Size(1291, 311);
            panel5.TabIndex = 1;
            // 
            // dataGridvNetwork
            // 
            dataGridvNetwork.AllowUserToAddRows = false;
            dataGridvNetwork.AllowUserToDeleteRows = false;
            dataGridvNetwork.AllowUserToOrderColumns = true;
            dataGridvNetwork.AllowUserToResizeRows = false;
            dataGridViewCellStyle4.BackColor = Color.FromArgb(255, 255, 192);
            dataGridvNetwork.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            dataGridvNetwork.BackgroundColor = SystemColors.Window;
            dataGridvNetwork.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            dataGridvNetwork.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridvNetwork.Columns.AddRange(new DataGridViewColumn[] {
                vNetworkVMName, vNetworkPowerstate, vNetworkTemplate, vNetworkSRMPlaceholder, vNetworkNic,
                vNetworkAdapter, vNetworkName, vNetworkSwitch, vNetworkConnected, vNetworkStartsConnected,
                vNetworkMacAddress, vNetworkMacAddressType, vNetworkIP4Address, vNetworkIP6Address,
                vNetworkDirectPathIO, vNetworkSortColumn, vNetworkNotes, vNetworkDatacenter, vNetworkCluster,
                vNetworkHost, vNetworkFolder, vNetworkOS, vNetworkOSTools, vNetworkObjectID, vNetworkUUID,
                vNetworkVISDKServer, vNetworkInstanceUUID });
            dataGridvNetwork.Dock = DockStyle.Fill;
            dataGridvNetwork.Location = new Point(15, 15);
            dataGridvNetwork.Name = "dataGridvNetwork";
            dataGridvNetwork.RowHeadersVisible = false;
            dataGridvNetwork.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridvNetwork.Size = new Size(1261, 281);
            dataGridvNetwork.TabIndex = 3;
            // 
            // vNetworkVMName
            // 
            vNetworkVMName.Frozen = true;
            vNetworkVMName.HeaderText = "VM";
            vNetworkVMName.Name = "vNetworkVMName";
            vNetworkVMName.ReadOnly = true;
            vNetworkVMName.ToolTipText = "Name of Virtual machine";
            vNetworkVMName.Width = 48;
            // 
            // vNetworkPowerstate
            // 
            vNetworkPowerstate.HeaderText = "Powerstate";
            vNetworkPowerstate.Name = "vNetworkPowerstate";
            vNetworkPowerstate.ReadOnly = true;
            vNetworkPowerstate.ToolTipText = "Power State";
            vNetworkPowerstate.Width = 85;
            // 
            // vNetworkTemplate
            // 
            vNetworkTemplate.HeaderText = "Template";
            vNetworkTemplate.Name = "vNetworkTemplate";
            vNetworkTemplate.ReadOnly = true;
            vNetworkTemplate.ToolTipText = "Is VM a template?";
            // 
            // vNetworkSRMPlaceholder
            // 
            vNetworkSRMPlaceholder.HeaderText = "SRM Placeholder";
            vNetworkSRMPlaceholder.Name = "vNetworkSRMPlaceholder";
            vNetworkSRMPlaceholder.ReadOnly = true;
            vNetworkSRMPlaceholder.ToolTipText = "Is VM a SRM Placeholder?";
            vNetworkSRMPlaceholder.Width = 200;
            // 
            // vNetworkNic
            // 
            vNetworkNic.HeaderText = "NIC label";
            vNetworkNic.Name = "vNetworkNic";
            vNetworkNic.ReadOnly = true;
            vNetworkNic.ToolTipText = "NIC label";
            // 
            // vNetworkAdapter
            // 
            vNetworkAdapter.HeaderText = "Adapter";
            vNetworkAdapter.Name = "vNetworkAdapter";
            vNetworkAdapter.ReadOnly = true;
            vNetworkAdapter.ToolTipText = "Adapter type";
            // 
            // vNetworkName
            // 
            vNetworkName.HeaderText = "Network";
            vNetworkName.Name = "vNetworkName";
            vNetworkName.ReadOnly = true;
            vNetworkName.ToolTipText = "Network Name";
            vNetworkName.Width = 72;
            // 
            // vNetworkSwitch
            // 
            vNetworkSwitch.HeaderText = "Switch";
            vNetworkSwitch.Name = "vNetworkSwitch";
            vNetworkSwitch.ReadOnly = true;
            vNetworkSwitch.ToolTipText = "Name of Switch or Distributed Switch.";
            // 
            // vNetworkConnected
            // 
            vNetworkConnected.HeaderText = "Connected";
            vNetworkConnected.Name = "vNetworkConnected";
            vNetworkConnected.ReadOnly = true;
            vNetworkConnected.ToolTipText = "Is Network Connected?";
            vNetworkConnected.Width = 84;
            // 
            // vNetworkStartsConnected
            // 
            vNetworkStartsConnected.HeaderText = "Starts Connected";
            vNetworkStartsConnected.Name = "vNetworkStartsConnected";
            vNetworkStartsConnected.ReadOnly = true;
            vNetworkStartsConnected.ToolTipText = "Specifies whether or not to connect the device when the virtual machine starts.";
            vNetworkStartsConnected.Width = 150;
            // 
            // vNetworkMacAddress
            // 
            vNetworkMacAddress.HeaderText = "Mac Address";
            vNetworkMacAddress.Name = "vNetworkMacAddress";
            vNetworkMacAddress.ReadOnly = true;
            vNetworkMacAddress.ToolTipText = "Mac Address";
            vNetworkMacAddress.Width = 94;
            // 
            // vNetworkMacAddressType
            // 
            vNetworkMacAddressType.HeaderText = "Type";
            vNetworkMacAddressType.Name = "vNetworkMacAddressType";
            vNetworkMacAddressType.ReadOnly = true;
            vNetworkMacAddressType.ToolTipText = "MAC address type";
            // 
            // vNetworkIP4Address
            // 
            vNetworkIP4Address.HeaderText = "IPv4 Address";
            vNetworkIP4Address.Name = "vNetworkIP4Address";
            vNetworkIP4Address.ReadOnly = true;
            vNetworkIP4Address.ToolTipText = "IPv4 Address";
            // 
            // vNetworkIP6Address
            // 
            vNetworkIP6Address.HeaderText = "IPv6 Address";
            vNetworkIP6Address.Name = "vNetworkIP6Address";
            vNetworkIP6Address.ReadOnly = true;
            vNetworkIP6Address.ToolTipText = "IPv6 Address";
            // 
            // vNetworkDirectPathIO
            // 
            vNetworkDirectPathIO.HeaderText = "Direct Path IO";
            vNetworkDirectPathIO.Name = "vNetworkDirectPathIO";
            vNetworkDirectPathIO.ReadOnly = true;
            vNetworkDirectPathIO.ToolTipText = "Network Adapter DirectPath I/O Parameter";
            vNetworkDirectPathIO.Width = 125;
            // 
            // vNetworkSortColumn
            // 
            vNetworkSortColumn.HeaderText = "Internal Sort Column";
            vNetworkSortColumn.Name = "vNetworkSortColumn";
            vNetworkSortColumn.ReadOnly = true;
            vNetworkSortColumn.ToolTipText = "Sort Column used internally to sort the vNetwork data";
            vNetworkSortColumn.Width = 250;
            // 
            // vNetworkNotes
            // 
            vNetworkNotes.HeaderText = "Annotation";
            vNetworkNotes.Name = "vNetworkNotes";
            vNetworkNotes.ReadOnly = true;
            vNetworkNotes.ToolTipText = "Description for the virtual machine";
            vNetworkNotes.Width = 60;
            // 
            // vNetworkDatacenter
            // 
            vNetworkDatacenter.HeaderText = "Datacenter";
            vNetworkDatacenter.Name = "vNetworkDatacenter";
            vNetworkDatacenter.ReadOnly = true;
            vNetworkDatacenter.ToolTipText = "Datacenter name";
            // 
            // vNetworkCluster
            // 
            vNetworkCluster.HeaderText = "Cluster";
            vNetworkCluster.Name = "vNetworkCluster";
            vNetworkCluster.ReadOnly = true;
            vNetworkCluster.ToolTipText = "Cluster name";
            // 
            // vNetworkHost
            // 
            vNetworkHost.HeaderText = "Host";
            vNetworkHost.Name = "vNetworkHost";
            vNetworkHost.ReadOnly = true;
            vNetworkHost.ToolTipText = "The host on which the vm is running";
            vNetworkHost.Width = 54;
            // 
            // vNetworkFolder
            // 
            vNetworkFolder.HeaderText = "Folder";
            vNetworkFolder.Name = "vNetworkFolder";
            vNetworkFolder.ReadOnly = true;
            vNetworkFolder.ToolTipText = "VM folder name";
            // 
            // vNetworkOS
            // 
            vNetworkOS.HeaderText = "OS according to the configuration file";
            vNetworkOS.Name = "vNetworkOS";
            vNetworkOS.ReadOnly = true;
            vNetworkOS.ToolTipText = "Guest operating system according to the Configuration file.";
            vNetworkOS.Width = 300;
            // 
            // vNetworkOSTools
            // 
            vNetworkOSTools.HeaderText = "OS according to the VMware Tools";
            vNetworkOSTools.Name = "vNetworkOSTools";
            vNetworkOSTools.ReadOnly = true;
            vNetworkOSTools.ToolTipText = "Guest operating system according to VMware tools";
            vNetworkOSTools.Width = 300;
            // 
            // vNetworkObjectID
            // 
            vNetworkObjectID.HeaderText = "VM ID";
            vNetworkObjectID.Name = "vNetworkObjectID";
            vNetworkObjectID.ReadOnly = true;
            vNetworkObjectID.ToolTipText = "VM Object ID";
            // 
            // vNetworkUUID
            // 
            vNetworkUUID.HeaderText = "VM UUID";
            vNetworkUUID.Name = "vNetworkUUID";
            vNetworkUUID.ReadOnly = true;
            vNetworkUUID.ToolTipText = "VirtualCenter-specific 128-bit UUID of a virtual machine";
            // 
            // vNetworkVISDKServer
            // 
            vNetworkVISDKServer.HeaderText = "VI SDK Server";
            vNetworkVISDKServer.Name = "vNetworkVISDKServer";
            vNetworkVISDKServer.ReadOnly = true;
            vNetworkVISDKServer.ToolTipText = "VI SDK Server, where MivaTo gets it's information from";
            vNetworkVISDKServer.Width = 150;
            // 
            // vNetworkInstanceUUID
            // 
            vNetworkInstanceUUID.HeaderText = "VI SDK UUID";
            vNetworkInstanceUUID.Name = "vNetworkInstanceUUID";
            vNetworkInstanceUUID.ReadOnly = true;
            vNetworkInstanceUUID.ToolTipText = "A globally unique identifier associated with this service instance";
            // 
            // tabvPartition
            // 
            tabvPartition.Controls.Add(panel16);
            tabvPartition.Location = new Point(4, 22);
            tabvPartition.Name = "tabvPartition";
            tabvPartition.Size = new Size(1291, 311);
            tabvPartition.TabIndex = 21;
            tabvPartition.Text = "vPartition";
            tabvPartition.ToolTipText = "Partion Information";
            tabvPartition.UseVisualStyleBackColor = true;
            // 
            // panel16
            // 
            panel16.Controls.Add(dataGridvPartition);
            panel16.Dock = DockStyle.Fill;
            panel16.Location = new Point(0, 0);
            panel16.Name = "panel16";
            panel16.Padding = new Padding(15);
            panel16.Size = new Size(1291, 311);
            panel16.TabIndex = 2;
            // 
            // dataGridvPartition
            // 
            dataGridvPartition.AllowUserToAddRows = false;
            dataGridvPartition.AllowUserToDeleteRows = false;
            dataGridvPartition.AllowUserToOrderColumns = true;
            dataGridvPartition.AllowUserToResizeRows = false;
            dataGridViewCellStyle5.BackColor = Color.FromArgb(255, 255, 192);
            dataGridvPartition.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            dataGridvPartition.BackgroundColor = SystemColors.Window;
            dataGridvPartition.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            dataGridvPartition.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridvPartition.Columns.AddRange(new DataGridViewColumn[] {
                vPartitionVMName, vPartitionPowerstate, vPartitionTemplate, vPartitionSRMPlaceholder,
                vPartitionDiskKey, vPartitionDisk, vPartitionCapacityMiB, vPartitionConsumedMiB,
                vPartitionFreeMiB, vPartitionFreePercentage, vPartitionSortColumn, vPartitionNotes,
                vPartitionDatacenter, vPartitionCluster, vPartitionHost, vPartitionFolder, vPartitionOS,
                vPartitionOSTools, vPartitionObjectID, vPartitionUUID, vPartitionVISDKServer,
                vPartitionInstanceUUID });
            dataGridvPartition.Dock = DockStyle.Fill;
            dataGridvPartition.Location = new Point(15, 15);
            dataGridvPartition.Name = "dataGridvPartition";
            dataGridvPartition.RowHeadersVisible = false;
            dataGridvPartition.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridvPartition.Size = new Size(1261, 281);
            dataGridvPartition.TabIndex = 3;
            // 
            // vPartitionVMName
            // 
            vPartitionVMName.Frozen = true;
            vPartitionVMName.HeaderText = "VM";
            vPartitionVMName.Name = "vPartitionVMName";
            vPartitionVMName.ReadOnly = true;
            vPartitionVMName.ToolTipText = "Virtual Machine Name";
            // 
            // vPartitionPowerstate
            // 
            vPartitionPowerstate.HeaderText = "Powerstate";
            vPartitionPowerstate.Name = "vPartitionPowerstate";
            vPartitionPowerstate.ReadOnly = true;
            vPartitionPowerstate.ToolTipText = "Power State";
            // 
            // vPartitionTemplate
            // 
            vPartitionTemplate.HeaderText = "Template";
            vPartitionTemplate.Name = "vPartitionTemplate";
            vPartitionTemplate.ReadOnly = true;
            vPartitionTemplate.ToolTipText = "Is VM a template?";
            // 
            // vPartitionSRMPlaceholder
            // 
            vPartitionSRMPlaceholder.HeaderText = "SRM Placeholder";
            vPartitionSRMPlaceholder.Name = "vPartitionSRMPlaceholder";
            vPartitionSRMPlaceholder.ReadOnly = true;
            vPartitionSRMPlaceholder.ToolTipText = "Is VM a SRM Placeholder?";
            vPartitionSRMPlaceholder.Width = 200;
            // 
            // vPartitionDiskKey
            // 
            vPartitionDiskKey.HeaderText = "Disk Key";
            vPartitionDiskKey.Name = "vPartitionDiskKey";
            vPartitionDiskKey.ReadOnly = true;
            vPartitionDiskKey.ToolTipText = "Disk Key";
            // 
            // vPartitionDisk
            // 
            vPartitionDisk.HeaderText = "Disk";
            vPartitionDisk.Name = "vPartitionDisk";
            vPartitionDisk.ReadOnly = true;
            vPartitionDisk.ToolTipText = "Disk name";
            // 
            // vPartitionCapacityMiB
            // 
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N0";
            dataGridViewCellStyle6.NullValue = null;
            vPartitionCapacityMiB.DefaultCellStyle = dataGridViewCellStyle6;
            vPartitionCapacityMiB.HeaderText = "Capacity MiB";
            vPartitionCapacityMiB.Name = "vPartitionCapacityMiB";
            vPartitionCapacityMiB.ReadOnly = true;
            vPartitionCapacityMiB.ToolTipText = "Disk Capacity in MiB";
            vPartitionCapacityMiB.Width = 150;
            // 
            // vPartitionConsumedMiB
            // 
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N0";
            dataGridViewCellStyle7.NullValue = null;
            vPartitionConsumedMiB.DefaultCellStyle = dataGridViewCellStyle7;
            vPartitionConsumedMiB.HeaderText = "Consumed MiB";
            vPartitionConsumedMiB.Name = "vPartitionConsumedMiB";
            vPartitionConsumedMiB.ReadOnly = true;
            vPartitionConsumedMiB.ToolTipText = "Comsumed capacity in MiB";
            vPartitionConsumedMiB.Width = 150;
            // 
            // vPartitionFreeMiB
            // 
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N0";
            dataGridViewCellStyle8.NullValue = null;
            vPartitionFreeMiB.DefaultCellStyle = dataGridViewCellStyle8;
            vPartitionFreeMiB.HeaderText = "Free MiB";
            vPartitionFreeMiB.Name = "vPartitionFreeMiB";
            vPartitionFreeMiB.ReadOnly = true;
            vPartitionFreeMiB.ToolTipText = "Free Disk Space in MiB";
            // 
            // vPartitionFreePercentage
            // 
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "N0";
            dataGridViewCellStyle9.NullValue = null;
            vPartitionFreePercentage.DefaultCellStyle = dataGridViewCellStyle9;
            vPartitionFreePercentage.HeaderText = "Free %";
            vPartitionFreePercentage.Name = "vPartitionFreePercentage";
            vPartitionFreePercentage.ReadOnly = true;
            vPartitionFreePercentage.ToolTipText = "Free Disk Space Percentage";
            // 
            // vPartitionSortColumn
            // 
            vPartitionSortColumn.HeaderText = "Internal Sort Column";
            vPartitionSortColumn.Name = "vPartitionSortColumn";
            vPartitionSortColumn.ReadOnly = true;
            vPartitionSortColumn.ToolTipText = "Sort column used internally to sort the vPartion data";
            vPartitionSortColumn.Width = 250;
            // 
            // vPartitionNotes
            // 
            vPartitionNotes.HeaderText = "Annotation";
            vPartitionNotes.Name = "vPartitionNotes";
            vPartitionNotes.ReadOnly = true;
            vPartitionNotes.ToolTipText = "Description for the virtual machine";
            vPartitionNotes.Width = 150;
            // 
            // vPartitionDatacenter
            // 
            vPartitionDatacenter.HeaderText = "Datacenter";
            vPartitionDatacenter.Name = "vPartitionDatacenter";
            vPartitionDatacenter.ReadOnly = true;
            vPartitionDatacenter.ToolTipText = "Datacenter name";
            vPartitionDatacenter.Width = 150;
            // 
            // vPartitionCluster
            // 
            vPartitionCluster.HeaderText = "Cluster";
            vPartitionCluster.Name = "vPartitionCluster";
            vPartitionCluster.ReadOnly = true;
            vPartitionCluster.ToolTipText = "Cluster name";
            // 
            // vPartitionHost
            // 
            vPartitionHost.HeaderText = "Host";
            vPartitionHost.Name = "vPartitionHost";
            vPartitionHost.ReadOnly = true;
            vPartitionHost.ToolTipText = "The host on which the vm is running";
            // 
            // vPartitionFolder
            // 
            vPartitionFolder.HeaderText = "Folder";
            vPartitionFolder.Name = "vPartitionFolder";
            vPartitionFolder.ReadOnly = true;
            vPartitionFolder.ToolTipText = "VM folder name";
            // 
            // vPartitionOS
            // 
            vPartitionOS.HeaderText = "OS according to the configuration file";
            vPartitionOS.Name = "vPartitionOS";
            vPartitionOS.ReadOnly = true;
            vPartitionOS.ToolTipText = "Guest operating system according to the Configuration file.";
            vPartitionOS.Width = 300;
            // 
            // vPartitionOSTools
            // 
            vPartitionOSTools.HeaderText = "OS according to the VMware Tools";
            vPartitionOSTools.Name = "vPartitionOSTools";
            vPartitionOSTools.ReadOnly = true;
            vPartitionOSTools.ToolTipText = "Guest operating system according to VMware tools";
            vPartitionOSTools.Width = 300;
            // 
            // vPartitionObjectID
            // 
            vPartitionObjectID.HeaderText = "VM ID";
            vPartitionObjectID.Name = "vPartitionObjectID";
            vPartitionObjectID.ReadOnly = true;
            vPartitionObjectID.ToolTipText = "VM Object ID";
            // 
            // vPartitionUUID
            // 
            vPartitionUUID.HeaderText = "VM UUID";
            vPartitionUUID.Name = "vPartitionUUID";
            vPartitionUUID.ReadOnly = true;
            vPartitionUUID.ToolTipText = "VirtualCenter-specific 128-bit UUID of a virtual machine";
            vPartitionUUID.Width = 150;
            // 
            // vPartitionVISDKServer
            // 
            vPartitionVISDKServer.HeaderText = "VI SDK Server";
            vPartitionVISDKServer.Name = "vPartitionVISDKServer";
            vPartitionVISDKServer.ReadOnly = true;
            vPartitionVISDKServer.ToolTipText = "VI SDK Server, where MivaTo gets it's information from";
            vPartitionVISDKServer.Width = 150;
            // 
            // vPartitionInstanceUUID
            // 
            vPartitionInstanceUUID.HeaderText = "VI SDK UUID";
            vPartitionInstanceUUID.Name = "vPartitionInstanceUUID";
            vPartitionInstanceUUID.ReadOnly = true;
            vPartitionInstanceUUID.ToolTipText = "A globally unique identifier associated with this service instance";
            vPartitionInstanceUUID.Width = 150;
            // 
            // tabvDisk
            // 
            tabvDisk.Controls.Add(panel6);
            tabvDisk.Location = new Point(4, 22);
            tabvDisk.Name = "tabvDisk";
            tabvDisk.Size = new Size(1291, 311);
            tabvDisk.TabIndex = 11;
            tabvDisk.Text = "vDisk";
            tabvDisk.ToolTipText = "Virtual Disk Information";
            tabvDisk.UseVisualStyleBackColor = true;
            // 
            // panel6
            // 
            panel6.Controls.Add(dataGridvDisk);
            panel6.Dock = DockStyle.Fill;
            panel6.Location = new Point(0, 0);
            panel6.Name = "panel6";
            panel6.Padding = new Padding(15);
            panel6.Size = new Size(1291, 311);
            panel6.TabIndex = 1;
            // 
            // dataGridvDisk
            // 
            dataGridvDisk.AllowUserToAddRows = false;
            dataGridvDisk.AllowUserToDeleteRows = false;
            dataGridvDisk.AllowUserToOrderColumns = true;
            dataGridvDisk.AllowUserToResizeRows = false;
            dataGridViewCellStyle10.BackColor = Color.FromArgb(255, 255, 192);
            dataGridvDisk.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle10;
            dataGridvDisk.BackgroundColor = SystemColors.Window;
            dataGridvDisk.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            dataGridvDisk.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridvDisk.Columns.AddRange(new DataGridViewColumn[] {
                vDiskVMName, vDiskPowerstate, vDiskTemplate, vDiskSRMPlaceholder, vDiskDisk, vDiskKey,
                vDiskDiskUUID, vDiskDiskPath, vDiskCapacityMiB, vDiskRaw, vDiskMode, vDiskSharingMode,
                vDiskThinProvisioned, vDiskEagerlyScrub, vDiskSplit, vDiskWriteThrough, vDiskLevel, vDiskShares,
                vDiskReservation, vDiskLimit, vDiskController, vDiskControllerLabel, vDiskSCSICtlrUnitNumber,
                vDiskUnit, vDiskControllerSharedBus, vDiskPath, vDiskRawLunId, vDiskRawCompMode, vDiskSortColumn,
                vDiskNotes, vDiskDatacenter, vDiskCluster, vDiskHost, vDiskFolder, vDiskOS, vDiskOSTools,
                vDiskObjectID, vDIskUUID, vDiskVISDKServer, vDiskInstanceUUID });
            dataGridvDisk.Dock = DockStyle.Fill;
            dataGridvDisk.Location = new Point(15, 15);
            dataGridvDisk.Name = "dataGridvDisk";
            dataGridvDisk.RowHeadersVisible = false;
            dataGridvDisk.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridvDisk.Size = new Size(1261, 281);
            dataGridvDisk.TabIndex = 3;
            // 
            // tabvMemory
            // 
            tabvMemory.Controls.Add(panel8);
            tabvMemory.Location = new Point(4, 22);
            tabvMemory.Name = "tabvMemory";
            tabvMemory.Size = new Size(1291, 311);
            tabvMemory.TabIndex = 10;
            tabvMemory.Text = "vMemory";
            tabvMemory.ToolTipText = "Virtual Memory Information";
            tabvMemory.UseVisualStyleBackColor = true;
            // 
            // panel8
            // 
            panel8.Controls.Add(dataGridvMemory);
            panel8.Dock = DockStyle.Fill;
            panel8.Location = new Point(0, 0);
            panel8.Name = "panel8";
            panel8.Padding = new Padding(15);
            panel8.Size = new Size(1291, 311);
            panel8.TabIndex = 3;
            // 
            // dataGridvMemory
            // 
            dataGridvMemory.AllowUserToAddRows = false;
            dataGridvMemory.AllowUserToDeleteRows = false;
            dataGridvMemory.AllowUserToOrderColumns = true;
            dataGridvMemory.AllowUserToResizeRows = false;
            dataGridViewCellStyle11.BackColor = Color.FromArgb(255, 255, 192);
            dataGridvMemory.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle11;
            dataGridvMemory.BackgroundColor = SystemColors.Window;
            dataGridvMemory.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            dataGridvMemory.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridvMemory.Columns.AddRange(new DataGridViewColumn[] {
                vMemoryVMName, vMemoryPowerstate, vMemoryTemplate, vMemorySRMPlaceholder, vMemorySizeMiB,
                vMemoryReservationLockedToMax, vMemoryOverhead, vMemoryMaxUsage, vMemoryHostMemoryUsage,
                vMemoryconsumedOverheadMemory, vMemoryprivateMemory, vMemorysharedMemory, vMemoryswappedMemory,
                vMemoryballoonedMemory, vMemoryGuestMemoryUsage, vMemorystaticMemoryEntitlement,
                vMemorydistributedMemoryEntitlement, vMemorySharesLevel, vMemoryShares, vMemoryReservation,
                vMemoryReservationLimit, vMemoryHotAdd, vMemoryNotes, vMemoryDatacenter, vMemoryCluster,
                vMemoryHost, vMemoryFolder, vMemoryOS, vMemoryOSTools, vMemoryObjectID, vMemoryUUID,
                vMemoryVISDKServer, vMemoryInstanceUUID });
            dataGridvMemory.Dock = DockStyle.Fill;
            dataGridvMemory.Location = new Point(15, 15);
            dataGridvMemory.Name = "dataGridvMemory";
            dataGridvMemory.RowHeadersVisible = false;
            dataGridvMemory.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridvMemory.Size = new Size(1261, 281);
            dataGridvMemory.TabIndex = 2;
            // 
            // vMemoryVMName
            // 
            vMemoryVMName.Frozen = true;
            vMemoryVMName.HeaderText = "VM";
            vMemoryVMName.Name = "vMemoryVMName";
            vMemoryVMName.ReadOnly = true;
            vMemoryVMName.ToolTipText = "Virtual Machine Name";
            vMemoryVMName.Width = 48;
            // 
            // vMemoryPowerstate
            // 
            vMemoryPowerstate.HeaderText = "Powerstate";
            vMemoryPowerstate.Name = "vMemoryPowerstate";
            vMemoryPowerstate.ReadOnly = true;
            vMemoryPowerstate.ToolTipText = "Power State";
            // 
            // vMemoryTemplate
            // 
            vMemoryTemplate.HeaderText = "Template";
            vMemoryTemplate.Name = "vMemoryTemplate";
            vMemoryTemplate.ReadOnly = true;
            vMemoryTemplate.ToolTipText = "Is VM a template?";
            // 
            // vMemorySRMPlaceholder
            // 
            vMemorySRMPlaceholder.HeaderText = "SRM Placeholder";
            vMemorySRMPlaceholder.Name = "vMemorySRMPlaceholder";
            vMemorySRMPlaceholder.ReadOnly = true;
            vMemorySRMPlaceholder.ToolTipText = "Is VM a SRM Placeholder?";
            vMemorySRMPlaceholder.Width = 200;
            // 
            // vMemorySizeMiB
            // 
            dataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Format = "N0";
            dataGridViewCellStyle12.NullValue = null;
            vMemorySizeMiB.DefaultCellStyle = dataGridViewCellStyle12;
            vMemorySizeMiB.HeaderText = "Size MiB";
            vMemorySizeMiB.Name = "vMemorySizeMiB";
            vMemorySizeMiB.ReadOnly = true;
            vMemorySizeMiB.ToolTipText = "Memory size in MiB";
            vMemorySizeMiB.Width = 71;
            // 
            // vMemoryReservationLockedToMax
            // 
            vMemoryReservationLockedToMax.HeaderText = "Memory Reservation Locked To Max";
            vMemoryReservationLockedToMax.Name = "vMemoryReservationLockedToMax";
            vMemoryReservationLockedToMax.ReadOnly = true;
            vMemoryReservationLockedToMax.ToolTipText = "If set true, memory resource reservation for this virtual machine will always be equal to the virtual machine's memory size";
            vMemoryReservationLockedToMax.Width = 400;
            // 
            // vMemoryOverhead
            // 
            dataGridViewCellStyle13.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.Format = "N0";
            dataGridViewCellStyle13.NullValue = null;
            vMemoryOverhead.DefaultCellStyle = dataGridViewCellStyle13;
            vMemoryOverhead.HeaderText = "Overhead";
            vMemoryOverhead.Name = "vMemoryOverhead";
            vMemoryOverhead.ReadOnly = true;
            vMemoryOverhead.ToolTipText = "Memory overhead in MiB";
            // 
            // vMemoryMaxUsage
            // 
            dataGridViewCellStyle14.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle14.Format = "N0";
            dataGridViewCellStyle14.NullValue = null;
            vMemoryMaxUsage.DefaultCellStyle = dataGridViewCellStyle14;
            vMemoryMaxUsage.HeaderText = "Max";
            vMemoryMaxUsage.Name = "vMemoryMaxUsage";
            vMemoryMaxUsage.ReadOnly = true;
            vMemoryMaxUsage.ToolTipText = "Current upper-bound on memory usage";
            vMemoryMaxUsage.Width = 52;
            // 
            // vMemoryHostMemoryUsage
            // 
            dataGridViewCellStyle15.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle15.Format = "N0";
            dataGridViewCellStyle15.NullValue = null;
            vMemoryHostMemoryUsage.DefaultCellStyle = dataGridViewCellStyle15;
            vMemoryHostMemoryUsage.HeaderText = "Consumed";
            vMemoryHostMemoryUsage.Name = "vMemoryHostMemoryUsage";
            vMemoryHostMemoryUsage.ReadOnly = true;
            vMemoryHostMemoryUsage.ToolTipText = "Host memory: Actual consumption of physical memory that has been allocated to the virtual machine.";
            vMemoryHostMemoryUsage.Width = 83;
            // 
            // vMemoryconsumedOverheadMemory
            // 
            dataGridViewCellStyle16.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle16.Format = "N0";
            dataGridViewCellStyle16.NullValue = null;
            vMemoryconsumedOverheadMemory.DefaultCellStyle = dataGridViewCellStyle16;
            vMemoryconsumedOverheadMemory.HeaderText = "Consumed Overhead";
            vMemoryconsumedOverheadMemory.Name = "vMemoryconsumedOverheadMemory";
            vMemoryconsumedOverheadMemory.ReadOnly = true;
            vMemoryconsumedOverheadMemory.ToolTipText = "Host memory: Amount of consumed memory in MiB, being used for virtualization purposes.";
            vMemoryconsumedOverheadMemory.Width = 150;
            // 
            // vMemoryprivateMemory
            // 
            dataGridViewCellStyle17.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle17.Format = "N0";
            dataGridViewCellStyle17.NullValue = null;
            vMemoryprivateMemory.DefaultCellStyle = dataGridViewCellStyle17;
            vMemoryprivateMemory.HeaderText = "Private";
            vMemoryprivateMemory.Name = "vMemoryprivateMemory";
            vMemoryprivateMemory.ReadOnly = true;
            vMemoryprivateMemory.ToolTipText = "Guest memory: Amount of memory in MiB, backed by host memory and not being shared.";
            // 
            // vMemorysharedMemory
            // 
            dataGridViewCellStyle18.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle18.Format = "N0";
            dataGridViewCellStyle18.NullValue = null;
            vMemorysharedMemory.DefaultCellStyle = dataGridViewCellStyle18;
            vMemorysharedMemory.HeaderText = "Shared";
            vMemorysharedMemory.Name = "vMemorysharedMemory";
            vMemorysharedMemory.ReadOnly = true;
            vMemorysharedMemory.ToolTipText = "Guest memory: Amount of memory in MiB, being shared.";
            // 
            // vMemoryswappedMemory
            // 
            dataGridViewCellStyle19.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle19.Format = "N0";
            dataGridViewCellStyle19.NullValue = null;
            vMemoryswappedMemory.DefaultCellStyle = dataGridViewCellStyle19;
            vMemoryswappedMemory.HeaderText = "Swapped";
            vMemoryswappedMemory.Name = "vMemoryswappedMemory";
            vMemoryswappedMemory.ReadOnly = true;
            vMemoryswappedMemory.ToolTipText = "Guest memory: Amount of memory in MiB, reclaimed by swapping.";
            // 
            // vMemoryballoonedMemory
            // 
            dataGridViewCellStyle20.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle20.Format = "N0";
            dataGridViewCellStyle20.NullValue = null;
            vMemoryballoonedMemory.DefaultCellStyle = dataGridViewCellStyle20;
            vMemoryballoonedMemory.HeaderText = "Ballooned";
            vMemoryballoonedMemory.Name = "vMemoryballoonedMemory";
            vMemoryballoonedMemory.ReadOnly = true;
            vMemoryballoonedMemory.ToolTipText = "Guest memory: Amount of memory in MiB, reclaimed by ballooning.";
            // 
            // vMemoryGuestMemoryUsage
            // 
            dataGridViewCellStyle21.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle21.Format = "N0";
            dataGridViewCellStyle21.NullValue = null;
            vMemoryGuestMemoryUsage.DefaultCellStyle = dataGridViewCellStyle21;
            vMemoryGuestMemoryUsage.HeaderText = "Active";
            vMemoryGuestMemoryUsage.Name = "vMemoryGuestMemoryUsage";
            vMemoryGuestMemoryUsage.ReadOnly = true;
            vMemoryGuestMemoryUsage.ToolTipText = "Guest memory: Amount of memory in MiB, recently accessed.";
            vMemoryGuestMemoryUsage.Width = 89;
            // 
            // vMemorystaticMemoryEntitlement
            // 
            dataGridViewCellStyle22.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle22.Format = "N0";
            dataGridViewCellStyle22.NullValue = null;
            vMemorystaticMemoryEntitlement.DefaultCellStyle = dataGridViewCellStyle22;
            vMemorystaticMemoryEntitlement.HeaderText = "Entitlement";
            vMemorystaticMemoryEntitlement.Name = "vMemorystaticMemoryEntitlement";
            vMemorystaticMemoryEntitlement.ReadOnly = true;
            vMemorystaticMemoryEntitlement.ToolTipText = "The static memory resource entitlement for a virtual machine";
            // 
            // vMemorydistributedMemoryEntitlement
            // 
            dataGridViewCellStyle23.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle23.Format = "N0";
            dataGridViewCellStyle23.NullValue = null;
            vMemorydistributedMemoryEntitlement.DefaultCellStyle = dataGridViewCellStyle23;
            vMemorydistributedMemoryEntitlement.HeaderText = "DRS Entitlement";
            vMemorydistributedMemoryEntitlement.Name = "vMemorydistributedMemoryEntitlement";
            vMemorydistributedMemoryEntitlement.ReadOnly = true;
            vMemorydistributedMemoryEntitlement.ToolTipText = "This is the amount of memory, in MiB, that this VM is entitled to, as calculated by DRS";
            vMemorydistributedMemoryEntitlement.Width = 150;
            // 
            // vMemorySharesLevel
            // 
            vMemorySharesLevel.HeaderText = "Level";
            vMemorySharesLevel.Name = "vMemorySharesLevel";
            vMemorySharesLevel.ReadOnly = true;
            vMemorySharesLevel.ToolTipText = "Share level";
            vMemorySharesLevel.Width = 58;
            // 
            // vMemoryShares
            // 
            dataGridViewCellStyle24.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle24.Format = "N0";
            dataGridViewCellStyle24.NullValue = null;
            vMemoryShares.DefaultCellStyle = dataGridViewCellStyle24;
            vMemoryShares.HeaderText = "Shares";
            vMemoryShares.Name = "vMemoryShares";
            vMemoryShares.ReadOnly = true;
            vMemoryShares.ToolTipText = "Number of shares";
            vMemoryShares.Width = 65;
            // 
            // vMemoryReservation
            // 
            dataGridViewCellStyle25.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle25.Format = "N0";
            dataGridViewCellStyle25.NullValue = null;
            vMemoryReservation.DefaultCellStyle = dataGridViewCellStyle25;
            vMemoryReservation.HeaderText = "Reservation";
            vMemoryReservation.Name = "vMemoryReservation";
            vMemoryReservation.ReadOnly = true;
            vMemoryReservation.ToolTipText = "Memory reservation";
            vMemoryReservation.Width = 89;
            // 
            // vMemoryReservationLimit
            // 
            dataGridViewCellStyle26.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle26.Format = "N0";
            dataGridViewCellStyle26.NullValue = null;
            vMemoryReservationLimit.DefaultCellStyle = dataGridViewCellStyle26;
            vMemoryReservationLimit.HeaderText = "Limit";
            vMemoryReservationLimit.Name = "vMemoryReservationLimit";
            vMemoryReservationLimit.ReadOnly = true;
            vMemoryReservationLimit.ToolTipText = "Memory limit";
            vMemoryReservationLimit.Width = 53;
            // 
            // vMemoryHotAdd
            // 
            vMemoryHotAdd.HeaderText = "Hot Add";
            vMemoryHotAdd.Name = "vMemoryHotAdd";
            vMemoryHotAdd.ReadOnly = true;
            vMemoryHotAdd.ToolTipText = "Whether memory can be added while this virtual machine is running";
            // 
            // vMemoryNotes
            // 
            vMemoryNotes.HeaderText = "Annotation";
            vMemoryNotes.Name = "vMemoryNotes";
            vMemoryNotes.ReadOnly = true;
            vMemoryNotes.ToolTipText = "Description for the virtual machine";
            vMemoryNotes.Width = 60;
            // 
            // vMemoryDatacenter
            // 
            vMemoryDatacenter.HeaderText = "Datacenter";
            vMemoryDatacenter.Name = "vMemoryDatacenter";
            vMemoryDatacenter.ReadOnly = true;
            vMemoryDatacenter.ToolTipText = "Datacenter name";
            // 
            // vMemoryCluster
            // 
            vMemoryCluster.HeaderText = "Cluster";
            vMemoryCluster.Name = "vMemoryCluster";
            vMemoryCluster.ReadOnly = true;
            vMemoryCluster.ToolTipText = "Cluster name";
            // 
            // vMemoryHost
            // 
            vMemoryHost.HeaderText = "Host";
            vMemoryHost.Name = "vMemoryHost";
            vMemoryHost.ReadOnly = true;
            vMemoryHost.ToolTipText = "The host on which the vm is running";
            vMemoryHost.Width = 54;
            // 
            // vMemoryFolder
            // 
            vMemoryFolder.HeaderText = "Folder";
            vMemoryFolder.Name = "vMemoryFolder";
            vMemoryFolder.ReadOnly = true;
            vMemoryFolder.ToolTipText = "VM folder name";
            // 
            // vMemoryOS
            // 
            vMemoryOS.HeaderText = "OS according to the configuration file";
            vMemoryOS.Name = "vMemoryOS";
            vMemoryOS.ReadOnly = true;
            vMemoryOS.ToolTipText = "Guest operating system according to the Configuration file.";
            vMemoryOS.Width = 300;
            // 
            // vMemoryOSTools
            // 
            vMemoryOSTools.HeaderText = "OS according to the VMware Tools";
            vMemoryOSTools.Name = "vMemoryOSTools";
            vMemoryOSTools.ReadOnly = true;
            vMemoryOSTools.ToolTipText = "Guest operating system according to VMware tools";
            vMemoryOSTools.Width = 300;
            // 
            // vMemoryObjectID
            // 
            vMemoryObjectID.HeaderText = "VM ID";
            vMemoryObjectID.Name = "vMemoryObjectID";
            vMemoryObjectID.ReadOnly = true;
            vMemoryObjectID.ToolTipText = "VM Object ID";
            // 
            // vMemoryUUID
            // 
            vMemoryUUID.HeaderText = "VM UUID";
            vMemoryUUID.Name = "vMemoryUUID";
            vMemoryUUID.ReadOnly = true;
            vMemoryUUID.ToolTipText = "VirtualCenter-specific 128-bit UUID of a virtual machine";
            // 
            // vMemoryVISDKServer
            // 
            vMemoryVISDKServer.HeaderText = "VI SDK Server";
            vMemoryVISDKServer.Name = "vMemoryVISDKServer";
            vMemoryVISDKServer.ReadOnly = true;
            vMemoryVISDKServer.ToolTipText = "VI SDK Server, where MivaTo gets it's information from";
            vMemoryVISDKServer.Width = 150;
            // 
            // vMemoryInstanceUUID
            // 
            vMemoryInstanceUUID.HeaderText = "VI SDK UUID";
            vMemoryInstanceUUID.Name = "vMemoryInstanceUUID";
            vMemoryInstanceUUID.ReadOnly = true;
            vMemoryInstanceUUID.ToolTipText = "A globally unique identifier associated with this service instance";
            // 
            // tabvCPU
            // 
            tabvCPU.Controls.Add(panel7);
            tabvCPU.Location = new Point(4, 22);
            tabvCPU.Name = "tabvCPU";
            tabvCPU.Size = new Size(1291, 311);
            tabvCPU.TabIndex = 9;
            tabvCPU.Text = "vCPU";
            tabvCPU.ToolTipText = "Virtual CPU Information";
            tabvCPU.UseVisualStyleBackColor = true;
            // 
            // panel7
            // 
            panel7.Controls.Add(dataGridvCPU);
            panel7.Dock = DockStyle.Fill;
            panel7.Location = new Point(0, 0);
            panel7.Name = "panel7";
            panel7.Padding = new Padding(15);
            panel7.Size = new Size(1291, 311);
            panel7.TabIndex = 3;
            // 
            // dataGridvCPU
            // 
            dataGridvCPU.AllowUserToAddRows = false;
            dataGridvCPU.AllowUserToDeleteRows = false;
            dataGridvCPU.AllowUserToOrderColumns = true;
            dataGridvCPU.AllowUserToResizeRows = false;
            dataGridViewCellStyle27.BackColor = Color.FromArgb(255, 255, 192);
            dataGridvCPU.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle27;
            dataGridvCPU.BackgroundColor = SystemColors.Window;
            dataGridvCPU.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            dataGridvCPU.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridvCPU.Columns.AddRange(new DataGridViewColumn[] {
                vCPUVMName, vCPUPowerstate, vCPUTemplate, vCPUSRMPlaceholder, vCPUCPUs, vCPUSockets,
                vCPUCoresPerSocket, vCPUMaxCpuUsage, vCPUOverallCpuUsage, vCPUSharesLevel, vCPUShares,
                vCPUReservation, vCPUStaticCpuEntitlement, vCPUDistributedCpuEntitlement, vCPUReservationLimit,
                vCPUHotAdd, vCPUHotRemove, vCPUNumaOnCpuHotaddExposed, vCPUNotes, vCPUDatacenter, vCPUCluster,
                vCPUHost, vCPUFolder, vCPUOS, vCPUOSTools, vCPUObjectID, vCPUUUID, vCPUVISDKServer,
                vCPUInstanceUUID });
            dataGridvCPU.Dock = DockStyle.Fill;
            dataGridvCPU.Location = new Point(15, 15);
            dataGridvCPU.Name = "dataGridvCPU";
            dataGridvCPU.RowHeadersVisible = false;
            dataGridvCPU.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridvCPU.Size = new Size(1261, 281);
            dataGridvCPU.TabIndex = 2;
            // 
            // vCPUVMName
            // 
            vCPUVMName.Frozen = true;
            vCPUVMName.HeaderText = "VM";
            vCPUVMName.Name = "vCPUVMName";
            vCPUVMName.ReadOnly = true;
            vCPUVMName.ToolTipText = "Virtual Machine Name";
            vCPUVMName.Width = 48;
            // 
            // vCPUPowerstate
            // 
            vCPUPowerstate.HeaderText = "Powerstate";
            vCPUPowerstate.Name = "vCPUPowerstate";
            vCPUPowerstate.ReadOnly = true;
            vCPUPowerstate.ToolTipText = "Power State";
            // 
            // vCPUTemplate
            // 
            vCPUTemplate.HeaderText = "Template";
            vCPUTemplate.Name = "vCPUTemplate";
            vCPUTemplate.ReadOnly = true;
            vCPUTemplate.ToolTipText = "Is VM a template?";
            // 
            // vCPUSRMPlaceholder
            // 
            vCPUSRMPlaceholder.HeaderText = "SRM Placeholder";
            vCPUSRMPlaceholder.Name = "vCPUSRMPlaceholder";
            vCPUSRMPlaceholder.ReadOnly = true;
            vCPUSRMPlaceholder.ToolTipText = "Is VM a SRM Placeholder?";
            vCPUSRMPlaceholder.Width = 200;
            // 
            // vCPUCPUs
            // 
            dataGridViewCellStyle28.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle28.Format = "N0";
            dataGridViewCellStyle28.NullValue = null;
            vCPUCPUs.DefaultCellStyle = dataGridViewCellStyle28;
            vCPUCPUs.HeaderText = "CPUs";
            vCPUCPUs.Name = "vCPUCPUs";
            vCPUCPUs.ReadOnly = true;
            vCPUCPUs.ToolTipText = "Total number of cores";
            vCPUCPUs.Width = 61;
            // 
            // vCPUSockets
            // 
            dataGridViewCellStyle29.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle29.Format = "N0";
            dataGridViewCellStyle29.NullValue = null;
            vCPUSockets.DefaultCellStyle = dataGridViewCellStyle29;
            vCPUSockets.HeaderText = "Sockets";
            vCPUSockets.Name = "vCPUSockets";
            vCPUSockets.ReadOnly = true;
            vCPUSockets.ToolTipText = "Number of virtual sockets";
            // 
            // vCPUCoresPerSocket
            // 
            dataGridViewCellStyle30.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle30.Format = "N0";
            dataGridViewCellStyle30.NullValue = null;
            vCPUCoresPerSocket.DefaultCellStyle = dataGridViewCellStyle30;
            vCPUCoresPerSocket.HeaderText = "Cores p/s";
            vCPUCoresPerSocket.Name = "vCPUCoresPerSocket";
            vCPUCoresPerSocket.ReadOnly = true;
            vCPUCoresPerSocket.ToolTipText = "Number of cores per socket";
        }
    }
}
