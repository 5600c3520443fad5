namespace MivaTo {
    public partial class FMain : System.Windows.Forms.Form {
        private void InitializeComponentPart3() {
            System.Windows.Forms.DataGridViewCellStyle v = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle w = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle x = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle y = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle z = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle aa = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle ab = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle ac = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle ad = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle ae = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle af = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle ag = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle ah = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle ai = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle aj = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle ak = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle al = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle am = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle an = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle ao = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle ap = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle aq = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle ar = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle @as = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle at = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle au = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle av = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle aw = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle ax = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle ay = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle az = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle ba = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle bb = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle bc = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle bd = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle be = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle bf = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle bg = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle bh = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle bi = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle bj = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle bk = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle bl = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle bm = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle bn = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle bo = new System.Windows.Forms.DataGridViewCellStyle();
            v.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            v.Format = "N0";
            v.NullValue = null;
            vDatastoreVMsTotal.DefaultCellStyle = v;
            vDatastoreVMsTotal.HeaderText = "# VMs total";
            vDatastoreVMsTotal.Name = "vDatastoreVMsTotal";
            vDatastoreVMsTotal.ReadOnly = true;
            vDatastoreVMsTotal.ToolTipText = "Total number of VMs on this datastore";
            w.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            w.Format = "N0";
            w.NullValue = null;
            vDatastoreVMs.DefaultCellStyle = w;
            vDatastoreVMs.HeaderText = "# VMs";
            vDatastoreVMs.Name = "vDatastoreVMs";
            vDatastoreVMs.ReadOnly = true;
            vDatastoreVMs.ToolTipText = "Number of running VMs on this datastore";
            x.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            x.Format = "N0";
            x.NullValue = null;
            vDatastoreCapacity.DefaultCellStyle = x;
            vDatastoreCapacity.HeaderText = "Capacity MiB";
            vDatastoreCapacity.Name = "vDatastoreCapacity";
            vDatastoreCapacity.ReadOnly = true;
            vDatastoreCapacity.ToolTipText = "Maximum capacity of this datastore";
            y.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            y.Format = "N0";
            y.NullValue = null;
            vDatastoreProvisioned.DefaultCellStyle = y;
            vDatastoreProvisioned.HeaderText = "Provisioned MiB";
            vDatastoreProvisioned.Name = "vDatastoreProvisioned";
            vDatastoreProvisioned.ReadOnly = true;
            vDatastoreProvisioned.ToolTipText = "Total storage space, in MiB, potentially used.";
            vDatastoreProvisioned.Width = 150;
            z.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            z.Format = "N0";
            z.NullValue = null;
            vDatastoreInUse.DefaultCellStyle = z;
            vDatastoreInUse.HeaderText = "In Use MiB";
            vDatastoreInUse.Name = "vDatastoreInUse";
            vDatastoreInUse.ReadOnly = true;
            vDatastoreInUse.ToolTipText = "Total Storage space, in MiB, on this datastore that is actually being used.";
            aa.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            aa.Format = "N0";
            aa.NullValue = null;
            vDatastoreFreeSpace.DefaultCellStyle = aa;
            vDatastoreFreeSpace.HeaderText = "Free MiB";
            vDatastoreFreeSpace.Name = "vDatastoreFreeSpace";
            vDatastoreFreeSpace.ReadOnly = true;
            vDatastoreFreeSpace.ToolTipText = "Available space of this datastore";
            ab.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            ab.Format = "N0";
            ab.NullValue = null;
            vDataStoreFreePercentage.DefaultCellStyle = ab;
            vDataStoreFreePercentage.HeaderText = "Free %";
            vDataStoreFreePercentage.Name = "vDataStoreFreePercentage";
            vDataStoreFreePercentage.ReadOnly = true;
            vDataStoreFreePercentage.ToolTipText = "Available space of this datastore in %";
            vDatastoreSIOCFlag.HeaderText = "SIOC enabled";
            vDatastoreSIOCFlag.Name = "vDatastoreSIOCFlag";
            vDatastoreSIOCFlag.ReadOnly = true;
            vDatastoreSIOCFlag.ToolTipText = "Flag indicating whether or not the service is enabled. ";
            ac.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            ac.Format = "N0";
            ac.NullValue = null;
            vDatastoreSIOCThreshold.DefaultCellStyle = ac;
            vDatastoreSIOCThreshold.HeaderText = "SIOC Threshold";
            vDatastoreSIOCThreshold.Name = "vDatastoreSIOCThreshold";
            vDatastoreSIOCThreshold.ReadOnly = true;
            vDatastoreSIOCThreshold.ToolTipText = "The latency beyond which the storage array is considered congested. ";
            vDatastoreSIOCThreshold.Width = 150;
            ad.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            ad.Format = "N0";
            ad.NullValue = null;
            vDatastoreNumberofHosts.DefaultCellStyle = ad;
            vDatastoreNumberofHosts.HeaderText = "# Hosts";
            vDatastoreNumberofHosts.Name = "vDatastoreNumberofHosts";
            vDatastoreNumberofHosts.ReadOnly = true;
            vDatastoreNumberofHosts.ToolTipText = "Number of Hosts";
            vDatastoreHosts.HeaderText = "Hosts";
            vDatastoreHosts.Name = "vDatastoreHosts";
            vDatastoreHosts.ReadOnly = true;
            vDatastoreHosts.ToolTipText = "Host names";
            vDatastoreClusterName.HeaderText = "Cluster name";
            vDatastoreClusterName.Name = "vDatastoreClusterName";
            vDatastoreClusterName.ReadOnly = true;
            vDatastoreClusterName.ToolTipText = "Datastore cluster name";
            ae.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            ae.Format = "N0";
            ae.NullValue = null;
            vDatastoreClusterCapacity.DefaultCellStyle = ae;
            vDatastoreClusterCapacity.HeaderText = "Cluster capacity MiB";
            vDatastoreClusterCapacity.Name = "vDatastoreClusterCapacity";
            vDatastoreClusterCapacity.ReadOnly = true;
            vDatastoreClusterCapacity.ToolTipText = "Total capacity of this storage pod, in MiB";
            vDatastoreClusterCapacity.Width = 175;
            af.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            af.Format = "N0";
            af.NullValue = null;
            vDatastoreClusterFreeSpace.DefaultCellStyle = af;
            vDatastoreClusterFreeSpace.HeaderText = "Cluster free space MiB";
            vDatastoreClusterFreeSpace.Name = "vDatastoreClusterFreeSpace";
            vDatastoreClusterFreeSpace.ReadOnly = true;
            vDatastoreClusterFreeSpace.ToolTipText = "Total free space on this storage pod, in MiB.";
            vDatastoreClusterFreeSpace.Width = 175;
            ag.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            ag.Format = "N0";
            ag.NullValue = null;
            vDatastoreBlockSizeMiB.DefaultCellStyle = ag;
            vDatastoreBlockSizeMiB.HeaderText = "Block size";
            vDatastoreBlockSizeMiB.Name = "vDatastoreBlockSizeMiB";
            vDatastoreBlockSizeMiB.ReadOnly = true;
            vDatastoreBlockSizeMiB.ToolTipText = "VMFS block size";
            ah.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            ah.Format = "N0";
            ah.NullValue = null;
            vDatastoreMaxBlocks.DefaultCellStyle = ah;
            vDatastoreMaxBlocks.HeaderText = "Max Blocks";
            vDatastoreMaxBlocks.Name = "vDatastoreMaxBlocks";
            vDatastoreMaxBlocks.ReadOnly = true;
            vDatastoreMaxBlocks.ToolTipText = "VMFS maximum number of blocks.";
            ai.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            ai.Format = "N0";
            ai.NullValue = null;
            vDatastoreExtents.DefaultCellStyle = ai;
            vDatastoreExtents.HeaderText = "# Extents";
            vDatastoreExtents.Name = "vDatastoreExtents";
            vDatastoreExtents.ReadOnly = true;
            vDatastoreExtents.ToolTipText = "VMFS number of extents";
            aj.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            aj.Format = "N0";
            aj.NullValue = null;
            vDatastoreMajorVersion.DefaultCellStyle = aj;
            vDatastoreMajorVersion.HeaderText = "Major Version";
            vDatastoreMajorVersion.Name = "vDatastoreMajorVersion";
            vDatastoreMajorVersion.ReadOnly = true;
            vDatastoreMajorVersion.ToolTipText = "Major version number of VMFS.";
            ak.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            vDatastoreVersion.DefaultCellStyle = ak;
            vDatastoreVersion.HeaderText = "Version";
            vDatastoreVersion.Name = "vDatastoreVersion";
            vDatastoreVersion.ReadOnly = true;
            vDatastoreVersion.ToolTipText = "VMFS version string";
            vDatastoreVMFSUpgradable.HeaderText = "VMFS Upgradeable";
            vDatastoreVMFSUpgradable.Name = "vDatastoreVMFSUpgradable";
            vDatastoreVMFSUpgradable.ReadOnly = true;
            vDatastoreVMFSUpgradable.ToolTipText = "Can the filesystem be upgraded to a newer version?";
            vDatastoreVMFSUpgradable.Width = 200;
            vDatastoreMultipleHostAccess.HeaderText = "MHA";
            vDatastoreMultipleHostAccess.Name = "vDatastoreMultipleHostAccess";
            vDatastoreMultipleHostAccess.ReadOnly = true;
            vDatastoreMultipleHostAccess.ToolTipText = "Multiple Host Access";
            vDatastoreURL.HeaderText = "URL";
            vDatastoreURL.Name = "vDatastoreURL";
            vDatastoreURL.ReadOnly = true;
            vDatastoreURL.ToolTipText = "The unique locator for the datastore";
            vDatastoreObjectID.HeaderText = "Object ID";
            vDatastoreObjectID.Name = "vDatastoreObjectID";
            vDatastoreObjectID.ReadOnly = true;
            vDatastoreObjectID.ToolTipText = "Datastore object id";
            vDatastoreVISDKServer.HeaderText = "VI SDK Server";
            vDatastoreVISDKServer.Name = "vDatastoreVISDKServer";
            vDatastoreVISDKServer.ReadOnly = true;
            vDatastoreVISDKServer.ToolTipText = "VI SDK Server, where MivaTo gets it's information from";
            vDatastoreVISDKServer.Width = 150;
            vDatastoreInstanceUUID.HeaderText = "VI SDK UUID";
            vDatastoreInstanceUUID.Name = "vDatastoreInstanceUUID";
            vDatastoreInstanceUUID.ReadOnly = true;
            vDatastoreInstanceUUID.ToolTipText = "A globally unique identifier associated with this service instance";
            tabvSC_VMK.Controls.Add(panel20);
            tabvSC_VMK.Location = new System.Drawing.Point(4, 22);
            tabvSC_VMK.Name = "tabvSC_VMK";
            tabvSC_VMK.Size = new System.Drawing.Size(1291, 311);
            tabvSC_VMK.TabIndex = 25;
            tabvSC_VMK.Text = "vSC+VMK";
            tabvSC_VMK.ToolTipText = "Service console and VMKernel information";
            tabvSC_VMK.UseVisualStyleBackColor = true;
            panel20.Controls.Add(dataGridvSC_VMK);
            panel20.Dock = System.Windows.Forms.DockStyle.Fill;
            panel20.Location = new System.Drawing.Point(0, 0);
            panel20.Name = "panel20";
            panel20.Padding = new System.Windows.Forms.Padding(15);
            panel20.Size = new System.Drawing.Size(1291, 311);
            panel20.TabIndex = 6;
            dataGridvSC_VMK.AllowUserToAddRows = false;
            dataGridvSC_VMK.AllowUserToDeleteRows = false;
            dataGridvSC_VMK.AllowUserToOrderColumns = true;
            dataGridvSC_VMK.AllowUserToResizeRows = false;
            al.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            dataGridvSC_VMK.AlternatingRowsDefaultCellStyle = al;
            dataGridvSC_VMK.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridvSC_VMK.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            dataGridvSC_VMK.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridvSC_VMK.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            vSC_VMKHost,
            vSC_VMKDatacenter,
            vSC_VMKCluster,
            vSC_VMKPortGroup,
            vSC_VMKDevice,
            vSC_VMKMAC,
            vSC_VMKDHCP,
            vSC_VMKIP,
            vSC_VMKIP6,
            vSC_VMKMask,
            vSC_VMKGateway,
            vSC_VMKGateway6,
            vSC_VMKMTU,
            vSC_VMKVISDKServer,
            vSC_VMKInstanceUUID});
            dataGridvSC_VMK.Dock = System.Windows.Forms.DockStyle.Fill;
            dataGridvSC_VMK.Location = new System.Drawing.Point(15, 15);
            dataGridvSC_VMK.Name = "dataGridvSC_VMK";
            dataGridvSC_VMK.RowHeadersVisible = false;
            dataGridvSC_VMK.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dataGridvSC_VMK.Size = new System.Drawing.Size(1261, 281);
            dataGridvSC_VMK.TabIndex = 3;
            vSC_VMKHost.Frozen = true;
            vSC_VMKHost.HeaderText = "Host";
            vSC_VMKHost.Name = "vSC_VMKHost";
            vSC_VMKHost.ReadOnly = true;
            vSC_VMKHost.ToolTipText = "Host name";
            vSC_VMKDatacenter.HeaderText = "Datacenter";
            vSC_VMKDatacenter.Name = "vSC_VMKDatacenter";
            vSC_VMKDatacenter.ReadOnly = true;
            vSC_VMKDatacenter.ToolTipText = "Datacenter name";
            vSC_VMKCluster.HeaderText = "Cluster";
            vSC_VMKCluster.Name = "vSC_VMKCluster";
            vSC_VMKCluster.ReadOnly = true;
            vSC_VMKCluster.ToolTipText = "Cluster name";
            vSC_VMKPortGroup.HeaderText = "Port Group";
            vSC_VMKPortGroup.Name = "vSC_VMKPortGroup";
            vSC_VMKPortGroup.ReadOnly = true;
            vSC_VMKPortGroup.ToolTipText = "The name of the port group";
            vSC_VMKDevice.HeaderText = "Device";
            vSC_VMKDevice.Name = "vSC_VMKDevice";
            vSC_VMKDevice.ReadOnly = true;
            vSC_VMKDevice.ToolTipText = "Device name";
            vSC_VMKMAC.HeaderText = "Mac Address";
            vSC_VMKMAC.Name = "vSC_VMKMAC";
            vSC_VMKMAC.ReadOnly = true;
            vSC_VMKMAC.ToolTipText = "Mac Address";
            vSC_VMKDHCP.HeaderText = "DHCP";
            vSC_VMKDHCP.Name = "vSC_VMKDHCP";
            vSC_VMKDHCP.ReadOnly = true;
            vSC_VMKDHCP.ToolTipText = "DHCP enabled?";
            vSC_VMKIP.HeaderText = "IP Address";
            vSC_VMKIP.Name = "vSC_VMKIP";
            vSC_VMKIP.ReadOnly = true;
            vSC_VMKIP.ToolTipText = "The IP address";
            vSC_VMKIP6.HeaderText = "IP 6 Address";
            vSC_VMKIP6.Name = "vSC_VMKIP6";
            vSC_VMKIP6.ReadOnly = true;
            vSC_VMKIP6.ToolTipText = "The IP 6 address";
            vSC_VMKMask.HeaderText = "Subnet mask";
            vSC_VMKMask.Name = "vSC_VMKMask";
            vSC_VMKMask.ReadOnly = true;
            vSC_VMKMask.ToolTipText = "The subnet mask";
            vSC_VMKGateway.HeaderText = "Gateway";
            vSC_VMKGateway.Name = "vSC_VMKGateway";
            vSC_VMKGateway.ReadOnly = true;
            vSC_VMKGateway.ToolTipText = "Default Gateway";
            vSC_VMKGateway6.HeaderText = "IP 6 Gateway";
            vSC_VMKGateway6.Name = "vSC_VMKGateway6";
            vSC_VMKGateway6.ReadOnly = true;
            vSC_VMKGateway6.ToolTipText = "Default IP 6 Gateway";
            am.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            am.Format = "N0";
            am.NullValue = null;
            vSC_VMKMTU.DefaultCellStyle = am;
            vSC_VMKMTU.HeaderText = "MTU";
            vSC_VMKMTU.Name = "vSC_VMKMTU";
            vSC_VMKMTU.ReadOnly = true;
            vSC_VMKMTU.ToolTipText = "Maximum transmission unit for packets size in bytes for the virtual NIC";
            vSC_VMKVISDKServer.HeaderText = "VI SDK Server";
            vSC_VMKVISDKServer.Name = "vSC_VMKVISDKServer";
            vSC_VMKVISDKServer.ReadOnly = true;
            vSC_VMKVISDKServer.ToolTipText = "VI SDK Server, where MivaTo gets it's information from";
            vSC_VMKVISDKServer.Width = 150;
            vSC_VMKInstanceUUID.HeaderText = "VI SDK UUID";
            vSC_VMKInstanceUUID.Name = "vSC_VMKInstanceUUID";
            vSC_VMKInstanceUUID.ReadOnly = true;
            vSC_VMKInstanceUUID.ToolTipText = "A globally unique identifier associated with this service instance";
            tabdvPort.Controls.Add(panel22);
            tabdvPort.Location = new System.Drawing.Point(4, 22);
            tabdvPort.Name = "tabdvPort";
            tabdvPort.Size = new System.Drawing.Size(1291, 311);
            tabdvPort.TabIndex = 27;
            tabdvPort.Text = "dvPort";
            tabdvPort.ToolTipText = "Distributed Port Information";
            tabdvPort.UseVisualStyleBackColor = true;
            panel22.Controls.Add(dataGriddvPort);
            panel22.Dock = System.Windows.Forms.DockStyle.Fill;
            panel22.Location = new System.Drawing.Point(0, 0);
            panel22.Name = "panel22";
            panel22.Padding = new System.Windows.Forms.Padding(15);
            panel22.Size = new System.Drawing.Size(1291, 311);
            panel22.TabIndex = 8;
            dataGriddvPort.AllowUserToAddRows = false;
            dataGriddvPort.AllowUserToDeleteRows = false;
            dataGriddvPort.AllowUserToOrderColumns = true;
            dataGriddvPort.AllowUserToResizeRows = false;
            an.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            dataGriddvPort.AlternatingRowsDefaultCellStyle = an;
            dataGriddvPort.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGriddvPort.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            dataGriddvPort.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGriddvPort.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            dvPortName,
            dvPortSwitch,
            dvPortType,
            dvPortNumPorts,
            dvPortVLAN,
            dvPortSpeed,
            dvPortFullDuplex,
            dvPortBlocked,
            dvPortAllowPromiscuous,
            dvPortMacChanges,
            dvPortActiveUplink,
            dvPortStandbyUplink,
            dvPortPolicy,
            dvPortForgedTransmits,
            dvPortInTrafficShaping,
            dvPortInTrafficAverage,
            dvPortInTrafficPeak,
            dvPortInTrafficBurst,
            dvPortOutTrafficShaping,
            dvPortOutTrafficAverage,
            dvPortOutTrafficPeak,
            dvPortOutTrafficBurst,
            dvPortReversePolicy,
            dvPortNotifySwitch,
            dvPortRollingOrder,
            dvPortCheckBeacon,
            dvPortLivePortMovingAllowed,
            dvPortCheckDuplex,
            dvPortCheckErrorPercent,
            dvPortCheckSpeed,
            dvPortPercentage,
            dvPortBlockOverrideAllowed,
            dvPortPortConfigResetAtDisconnect,
            dvPortShapingOverrideAllowed,
            dvPortVendorConfigOverrideAllowed,
            dvPortSecurityPolicyOverrideAllowed,
            dvPortUplinkTeamingOverrideAllowed,
            dvPortVlanOverrideAllowed,
            dvPortObjectID,
            dvPortVISDKServer,
            dvPortInstanceUUID});
            dataGriddvPort.Dock = System.Windows.Forms.DockStyle.Fill;
            dataGriddvPort.Location = new System.Drawing.Point(15, 15);
            dataGriddvPort.Name = "dataGriddvPort";
            dataGriddvPort.RowHeadersVisible = false;
            dataGriddvPort.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dataGriddvPort.Size = new System.Drawing.Size(1261, 281);
            dataGriddvPort.TabIndex = 2;
            dvPortName.Frozen = true;
            dvPortName.HeaderText = "Port";
            dvPortName.Name = "dvPortName";
            dvPortName.ReadOnly = true;
            dvPortName.ToolTipText = "Distributed Port name";
            dvPortSwitch.Frozen = true;
            dvPortSwitch.HeaderText = "Switch";
            dvPortSwitch.Name = "dvPortSwitch";
            dvPortSwitch.ReadOnly = true;
            dvPortType.HeaderText = "Type";
            dvPortType.Name = "dvPortType";
            dvPortType.ReadOnly = true;
            dvPortType.ToolTipText = "The type of portgroup";
            ao.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            ao.Format = "N0";
            ao.NullValue = null;
            dvPortNumPorts.DefaultCellStyle = ao;
            dvPortNumPorts.HeaderText = "# Ports";
            dvPortNumPorts.Name = "dvPortNumPorts";
            dvPortNumPorts.ReadOnly = true;
            dvPortNumPorts.ToolTipText = "Number of ports in the portgroup";
            ap.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            ap.Format = "N0";
            ap.NullValue = null;
            dvPortVLAN.DefaultCellStyle = ap;
            dvPortVLAN.HeaderText = "VLAN";
            dvPortVLAN.Name = "dvPortVLAN";
            dvPortVLAN.ReadOnly = true;
            dvPortVLAN.ToolTipText = "VLAN ID";
            aq.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            aq.Format = "N0";
            aq.NullValue = null;
            dvPortSpeed.DefaultCellStyle = aq;
            dvPortSpeed.HeaderText = "Speed";
            dvPortSpeed.Name = "dvPortSpeed";
            dvPortSpeed.ReadOnly = true;
            dvPortSpeed.ToolTipText = "Speed in megabits per second";
            dvPortFullDuplex.HeaderText = "Full Duplex";
            dvPortFullDuplex.Name = "dvPortFullDuplex";
            dvPortFullDuplex.ReadOnly = true;
            dvPortFullDuplex.Width = 150;
            dvPortBlocked.HeaderText = "Blocked";
            dvPortBlocked.Name = "dvPortBlocked";
            dvPortBlocked.ReadOnly = true;
            dvPortBlocked.ToolTipText = "Whether this port is blocked, i.e. packet forwarding is stopped.";
            dvPortAllowPromiscuous.HeaderText = "Allow Promiscuous";
            dvPortAllowPromiscuous.Name = "dvPortAllowPromiscuous";
            dvPortAllowPromiscuous.ReadOnly = true;
            dvPortAllowPromiscuous.ToolTipText = "Flag to indicate whether or not all traffic is seen on the port";
            dvPortAllowPromiscuous.Width = 150;
            dvPortMacChanges.HeaderText = "Mac Changes";
            dvPortMacChanges.Name = "dvPortMacChanges";
            dvPortMacChanges.ReadOnly = true;
            dvPortMacChanges.ToolTipText = "Flag to indicate whether or not the virtual network adapter should be allowed t" +
    "o send network traffic with a different MAC address than that of the virtual n" +
    "etwork adapter";
            dvPortActiveUplink.HeaderText = "Active Uplink";
            dvPortActiveUplink.Name = "dvPortActiveUplink";
            dvPortActiveUplink.ReadOnly = true;
            dvPortActiveUplink.ToolTipText = "List of active uplink ports used for load balancing";
            dvPortActiveUplink.Width = 150;
            dvPortStandbyUplink.HeaderText = "Standby Uplink";
            dvPortStandbyUplink.Name = "dvPortStandbyUplink";
            dvPortStandbyUplink.ReadOnly = true;
            dvPortStandbyUplink.ToolTipText = "Standby uplink ports used for failover";
            dvPortStandbyUplink.Width = 150;
            dvPortPolicy.HeaderText = "Policy";
            dvPortPolicy.Name = "dvPortPolicy";
            dvPortPolicy.ToolTipText = "Network adapter teaming policy";
            dvPortForgedTransmits.HeaderText = "Forged Transmits";
            dvPortForgedTransmits.Name = "dvPortForgedTransmits";
            dvPortForgedTransmits.ReadOnly = true;
            dvPortForgedTransmits.ToolTipText = "Flag to indicate whether or not the Media Access Control (MAC) address can be c" +
    "hanged";
            dvPortForgedTransmits.Width = 150;
            dvPortInTrafficShaping.HeaderText = "In Traffic Shaping";
            dvPortInTrafficShaping.Name = "dvPortInTrafficShaping";
            dvPortInTrafficShaping.ReadOnly = true;
            dvPortInTrafficShaping.ToolTipText = "Flag to indicate whether or not traffic shaper is enabled on the port";
            dvPortInTrafficShaping.Width = 150;
            ar.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            ar.Format = "N0";
            ar.NullValue = null;
            dvPortInTrafficAverage.DefaultCellStyle = ar;
            dvPortInTrafficAverage.HeaderText = "In Avg";
            dvPortInTrafficAverage.Name = "dvPortInTrafficAverage";
            dvPortInTrafficAverage.ReadOnly = true;
            dvPortInTrafficAverage.ToolTipText = "The average bandwidth in Kbits per second if shaping is enabled on the port";
            @as.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            @as.Format = "N0";
            @as.NullValue = null;
            dvPortInTrafficPeak.DefaultCellStyle = @as;
            dvPortInTrafficPeak.HeaderText = "In Peak";
            dvPortInTrafficPeak.Name = "dvPortInTrafficPeak";
            dvPortInTrafficPeak.ReadOnly = true;
            dvPortInTrafficPeak.ToolTipText = "The peak bandwidth during bursts in Kbits per second if traffic shaping is enabl" +
    "ed on the port";
            at.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            at.Format = "N0";
            at.NullValue = null;
            dvPortInTrafficBurst.DefaultCellStyle = at;
            dvPortInTrafficBurst.HeaderText = "In Burst";
            dvPortInTrafficBurst.Name = "dvPortInTrafficBurst";
            dvPortInTrafficBurst.ReadOnly = true;
            dvPortInTrafficBurst.ToolTipText = "The maximum burst size allowed in Kbytes if shaping is enabled on the port";
            dvPortOutTrafficShaping.HeaderText = "Out Traffic Shaping";
            dvPortOutTrafficShaping.Name = "dvPortOutTrafficShaping";
            dvPortOutTrafficShaping.ReadOnly = true;
            dvPortOutTrafficShaping.ToolTipText = "Flag to indicate whether or not traffic shaper is enabled on the port";
            dvPortOutTrafficShaping.Width = 150;
            au.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            au.Format = "N0";
            au.NullValue = null;
            dvPortOutTrafficAverage.DefaultCellStyle = au;
            dvPortOutTrafficAverage.HeaderText = "Out Avg";
            dvPortOutTrafficAverage.Name = "dvPortOutTrafficAverage";
            dvPortOutTrafficAverage.ReadOnly = true;
            dvPortOutTrafficAverage.ToolTipText = "The average bandwidth in Kbits per second if shaping is enabled on the port";
            av.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            av.Format = "N0";
            av.NullValue = null;
            dvPortOutTrafficPeak.DefaultCellStyle = av;
            dvPortOutTrafficPeak.HeaderText = "Out Peak";
            dvPortOutTrafficPeak.Name = "dvPortOutTrafficPeak";
            dvPortOutTrafficPeak.ReadOnly = true;
            dvPortOutTrafficPeak.ToolTipText = "The peak bandwidth during bursts in Kbits per second if traffic shaping is enabl" +
    "ed on the port";
            aw.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            aw.Format = "N0";
            aw.NullValue = null;
            dvPortOutTrafficBurst.DefaultCellStyle = aw;
            dvPortOutTrafficBurst.HeaderText = "Out Burst";
            dvPortOutTrafficBurst.Name = "dvPortOutTrafficBurst";
            dvPortOutTrafficBurst.ReadOnly = true;
            dvPortOutTrafficBurst.ToolTipText = "The maximum burst size allowed in Kbytes if shaping is enabled on the port";
            dvPortReversePolicy.HeaderText = "Reverse Policy";
            dvPortReversePolicy.Name = "dvPortReversePolicy";
            dvPortReversePolicy.ReadOnly = true;
            dvPortReversePolicy.ToolTipText = "Flag to indicate whether or not the teaming policy is applied to inbound frames" +
    " as well";
            dvPortReversePolicy.Width = 150;
            dvPortNotifySwitch.HeaderText = "Notify Switch";
            dvPortNotifySwitch.Name = "dvPortNotifySwitch";
            dvPortNotifySwitch.ToolTipText = "Flag to specify whether or not to notify the physical switch if a link fails";
            dvPortNotifySwitch.Width = 150;
            dvPortRollingOrder.HeaderText = "Rolling Order";
            dvPortRollingOrder.Name = "dvPortRollingOrder";
            dvPortRollingOrder.ReadOnly = true;
            dvPortRollingOrder.ToolTipText = "Flag to indicate whether or not to use a rolling policy when restoring links";
            dvPortRollingOrder.Width = 150;
            dvPortCheckBeacon.HeaderText = "Check Beacon";
            dvPortCheckBeacon.Name = "dvPortCheckBeacon";
            dvPortCheckBeacon.ReadOnly = true;
            dvPortCheckBeacon.ToolTipText = "Flag to indicate whether or not to enable this property to enable beacon probin" +
    "g as a method to validate the link status of a physical network adapter";
            dvPortCheckBeacon.Width = 150;
            dvPortLivePortMovingAllowed.HeaderText = "Live Port Moving";
            dvPortLivePortMovingAllowed.Name = "dvPortLivePortMovingAllowed";
            dvPortLivePortMovingAllowed.ReadOnly = true;
            dvPortLivePortMovingAllowed.ToolTipText = "Allow a live port to be move in and out of the portgroup";
            dvPortLivePortMovingAllowed.Width = 180;
            dvPortCheckDuplex.HeaderText = "Check Duplex";
            dvPortCheckDuplex.Name = "dvPortCheckDuplex";
            dvPortCheckDuplex.ReadOnly = true;
            dvPortCheckDuplex.ToolTipText = "Flag to indicate whether or not to use the link duplex reported by the driver a" +
    "s link selection criteria";
            dvPortCheckDuplex.Width = 150;
            dvPortCheckErrorPercent.HeaderText = "Check Error %";
            dvPortCheckErrorPercent.Name = "dvPortCheckErrorPercent";
            dvPortCheckErrorPercent.ReadOnly = true;
            dvPortCheckErrorPercent.ToolTipText = "Flag to indicate whether or not to use link error percentage to detect failure";
            dvPortCheckErrorPercent.Width = 150;
            dvPortCheckSpeed.HeaderText = "Check Speed";
            dvPortCheckSpeed.Name = "dvPortCheckSpeed";
            dvPortCheckSpeed.ReadOnly = true;
            dvPortCheckSpeed.ToolTipText = "Use link speed as the criteria to detect a failure";
            dvPortCheckSpeed.Width = 150;
            ax.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            ax.Format = "N0";
            ax.NullValue = null;
            dvPortPercentage.DefaultCellStyle = ax;
            dvPortPercentage.HeaderText = "Percentage";
            dvPortPercentage.Name = "dvPortPercentage";
            dvPortPercentage.ReadOnly = true;
            dvPortPercentage.Width = 150;
            dvPortBlockOverrideAllowed.HeaderText = "Block Override";
            dvPortBlockOverrideAllowed.Name = "dvPortBlockOverrideAllowed";
            dvPortBlockOverrideAllowed.ReadOnly = true;
            dvPortBlockOverrideAllowed.ToolTipText = "Allow the setting of blocked of an individual port to override the setting in d" +
    "efaultPortConfig of a portgroup";
            dvPortBlockOverrideAllowed.Width = 150;
            dvPortPortConfigResetAtDisconnect.HeaderText = "Config Reset";
            dvPortPortConfigResetAtDisconnect.Name = "dvPortPortConfigResetAtDisconnect";
            dvPortPortConfigResetAtDisconnect.ReadOnly = true;
            dvPortPortConfigResetAtDisconnect.ToolTipText = "If true, reset the port network setting back to the portgroup setting (thus remo" +
    "ving the per-port setting) when the port is disconnected from the connectee";
            dvPortPortConfigResetAtDisconnect.Width = 150;
            dvPortShapingOverrideAllowed.HeaderText = "Shaping Override";
            dvPortShapingOverrideAllowed.Name = "dvPortShapingOverrideAllowed";
            dvPortShapingOverrideAllowed.ReadOnly = true;
            dvPortShapingOverrideAllowed.ToolTipText = "Shaping override allowed?";
            dvPortShapingOverrideAllowed.Width = 150;
            dvPortVendorConfigOverrideAllowed.HeaderText = "Vendor Config Override";
            dvPortVendorConfigOverrideAllowed.Name = "dvPortVendorConfigOverrideAllowed";
            dvPortVendorConfigOverrideAllowed.ReadOnly = true;
            dvPortVendorConfigOverrideAllowed.ToolTipText = "Vendor Config override allowed?";
            dvPortVendorConfigOverrideAllowed.Width = 250;
            dvPortSecurityPolicyOverrideAllowed.HeaderText = "Sec. Policy Override";
            dvPortSecurityPolicyOverrideAllowed.Name = "dvPortSecurityPolicyOverrideAllowed";
            dvPortSecurityPolicyOverrideAllowed.ReadOnly = true;
            dvPortSecurityPolicyOverrideAllowed.ToolTipText = "Security Policy override allowed?";
            dvPortSecurityPolicyOverrideAllowed.Width = 200;
            dvPortUplinkTeamingOverrideAllowed.HeaderText = "Teaming Override";
            dvPortUplinkTeamingOverrideAllowed.Name = "dvPortUplinkTeamingOverrideAllowed";
            dvPortUplinkTeamingOverrideAllowed.ReadOnly = true;
            dvPortUplinkTeamingOverrideAllowed.ToolTipText = "Teaming override allowed?";
            dvPortUplinkTeamingOverrideAllowed.Width = 150;
            dvPortVlanOverrideAllowed.HeaderText = "Vlan Override";
            dvPortVlanOverrideAllowed.Name = "dvPortVlanOverrideAllowed";
            dvPortVlanOverrideAllowed.ReadOnly = true;
            dvPortVlanOverrideAllowed.ToolTipText = "Vlan override allowed?";
            dvPortVlanOverrideAllowed.Width = 150;
            dvPortObjectID.HeaderText = "Object ID";
            dvPortObjectID.Name = "dvPortObjectID";
            dvPortObjectID.ReadOnly = true;
            dvPortObjectID.ToolTipText = "Distributed Port object id";
            dvPortVISDKServer.HeaderText = "VI SDK Server";
            dvPortVISDKServer.Name = "dvPortVISDKServer";
            dvPortVISDKServer.ReadOnly = true;
            dvPortVISDKServer.ToolTipText = "VI SDK Server, where MivaTo gets it's information from";
            dvPortVISDKServer.Width = 150;
            dvPortInstanceUUID.HeaderText = "VI SDK UUID";
            dvPortInstanceUUID.Name = "dvPortInstanceUUID";
            dvPortInstanceUUID.ReadOnly = true;
            dvPortInstanceUUID.ToolTipText = "A globally unique identifier associated with this service instance";
            tabdvSwitch.Controls.Add(panel21);
            tabdvSwitch.Location = new System.Drawing.Point(4, 22);
            tabdvSwitch.Name = "tabdvSwitch";
            tabdvSwitch.Size = new System.Drawing.Size(1291, 311);
            tabdvSwitch.TabIndex = 26;
            tabdvSwitch.Text = "dvSwitch";
            tabdvSwitch.ToolTipText = "Distributed Switch Information";
            tabdvSwitch.UseVisualStyleBackColor = true;
            panel21.Controls.Add(dataGriddvSwitch);
            panel21.Dock = System.Windows.Forms.DockStyle.Fill;
            panel21.Location = new System.Drawing.Point(0, 0);
            panel21.Name = "panel21";
            panel21.Padding = new System.Windows.Forms.Padding(15);
            panel21.Size = new System.Drawing.Size(1291, 311);
            panel21.TabIndex = 7;
            dataGriddvSwitch.AllowUserToAddRows = false;
            dataGriddvSwitch.AllowUserToDeleteRows = false;
            dataGriddvSwitch.AllowUserToOrderColumns = true;
            dataGriddvSwitch.AllowUserToResizeRows = false;
            ay.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            dataGriddvSwitch.AlternatingRowsDefaultCellStyle = ay;
            dataGriddvSwitch.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGriddvSwitch.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            dataGriddvSwitch.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGriddvSwitch.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            dvSwitchName,
            dvSwitchDatacenter,
            dvSwitchProductInfoName,
            dvSwitchProductInfoVendor,
            dvSwitchProductInfoVersion,
            dvSwitchDescription,
            dvSwitchCreateTime,
            dvSwitchHostMembers,
            dvSwitchMaxPorts,
            dvSwitchNumPorts,
            dvSwitchNumVms,
            dvSwitchInTrafficEnabled,
            dvSwitchInTrafficAvg,
            dvSwitchInTrafficPeak,
            dvSwitchInTrafficBurst,
            dvSwitchOutTrafficEnabled,
            dvSwitchOutTrafficAvg,
            dvSwitchOutTrafficPeak,
            dvSwitchOutTrafficBurst,
            dvSwitchCDPProtocol,
            dvSwitchCDPoperation,
            dvSwitchLacpName,
            dvSwitchLacpMode,
            dvSwitchLacpLoadBalance,
            dvSwitchMaxMtu,
            dvSwitchContactInfoContact,
            dvSwitchContactInfoName,
            dvSwitchObjectID,
            dvSwitchVISDKServer,
            dvSwitchInstanceUUID});
            dataGriddvSwitch.Dock = System.Windows.Forms.DockStyle.Fill;
            dataGriddvSwitch.Location = new System.Drawing.Point(15, 15);
            dataGriddvSwitch.Name = "dataGriddvSwitch";
            dataGriddvSwitch.RowHeadersVisible = false;
            dataGriddvSwitch.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dataGriddvSwitch.Size = new System.Drawing.Size(1261, 281);
            dataGriddvSwitch.TabIndex = 2;
            dvSwitchName.Frozen = true;
            dvSwitchName.HeaderText = "Switch";
            dvSwitchName.Name = "dvSwitchName";
            dvSwitchName.ReadOnly = true;
            dvSwitchName.ToolTipText = "Distributed Switch name";
            dvSwitchDatacenter.HeaderText = "Datacenter";
            dvSwitchDatacenter.Name = "dvSwitchDatacenter";
            dvSwitchDatacenter.ReadOnly = true;
            dvSwitchProductInfoName.HeaderText = "Name";
            dvSwitchProductInfoName.Name = "dvSwitchProductInfoName";
            dvSwitchProductInfoName.ReadOnly = true;
            dvSwitchProductInfoName.ToolTipText = "Short form of the product name";
            dvSwitchProductInfoVendor.HeaderText = "Vendor";
            dvSwitchProductInfoVendor.Name = "dvSwitchProductInfoVendor";
            dvSwitchProductInfoVendor.ReadOnly = true;
            dvSwitchProductInfoVendor.ToolTipText = "Name of the vendor of this product";
            dvSwitchProductInfoVersion.HeaderText = "Version";
            dvSwitchProductInfoVersion.Name = "dvSwitchProductInfoVersion";
            dvSwitchProductInfoVersion.ReadOnly = true;
            dvSwitchProductInfoVersion.ToolTipText = "Version number";
            dvSwitchDescription.HeaderText = "Description";
            dvSwitchDescription.Name = "dvSwitchDescription";
            dvSwitchDescription.ReadOnly = true;
            dvSwitchDescription.ToolTipText = "A description string of the switch";
            az.Format = "G";
            az.NullValue = null;
            dvSwitchCreateTime.DefaultCellStyle = az;
            dvSwitchCreateTime.HeaderText = "Created";
            dvSwitchCreateTime.Name = "dvSwitchCreateTime";
            dvSwitchCreateTime.ReadOnly = true;
            dvSwitchCreateTime.ToolTipText = "The create time of the switch";
            dvSwitchHostMembers.HeaderText = "Host members";
            dvSwitchHostMembers.Name = "dvSwitchHostMembers";
            dvSwitchHostMembers.ReadOnly = true;
            dvSwitchHostMembers.ToolTipText = "The name of the hosts that join the switch";
            ba.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            ba.Format = "N0";
            ba.NullValue = null;
            dvSwitchMaxPorts.DefaultCellStyle = ba;
            dvSwitchMaxPorts.HeaderText = "Max Ports";
            dvSwitchMaxPorts.Name = "dvSwitchMaxPorts";
            dvSwitchMaxPorts.ToolTipText = "The maximum number of ports allowed in the switch, not including conflict ports" +
    "";
            bb.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            bb.Format = "N0";
            bb.NullValue = null;
            dvSwitchNumPorts.DefaultCellStyle = bb;
            dvSwitchNumPorts.HeaderText = "# Ports";
            dvSwitchNumPorts.Name = "dvSwitchNumPorts";
            dvSwitchNumPorts.ReadOnly = true;
            dvSwitchNumPorts.ToolTipText = "Current number of ports, not including conflict ports";
            bc.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            bc.Format = "N0";
            bc.NullValue = null;
            dvSwitchNumVms.DefaultCellStyle = bc;
            dvSwitchNumVms.HeaderText = "# VMs";
            dvSwitchNumVms.Name = "dvSwitchNumVms";
            dvSwitchNumVms.ReadOnly = true;
            dvSwitchNumVms.ToolTipText = "The number of Virtual Machines with vnics that connects to the switch";
            dvSwitchInTrafficEnabled.HeaderText = "In Traffic Shaping";
            dvSwitchInTrafficEnabled.Name = "dvSwitchInTrafficEnabled";
            dvSwitchInTrafficEnabled.ReadOnly = true;
            dvSwitchInTrafficEnabled.ToolTipText = "The flag to indicate whether or not input traffic shaper is enabled on the port" +
    "";
            dvSwitchInTrafficEnabled.Width = 150;
            bd.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            bd.Format = "N0";
            bd.NullValue = null;
            dvSwitchInTrafficAvg.DefaultCellStyle = bd;
            dvSwitchInTrafficAvg.HeaderText = "In Avg";
            dvSwitchInTrafficAvg.Name = "dvSwitchInTrafficAvg";
            dvSwitchInTrafficAvg.ReadOnly = true;
            dvSwitchInTrafficAvg.ToolTipText = "The average bandwidth in Kbits per second if input shaping is enabled on the po" +
    "rt. ";
            be.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            be.Format = "N0";
            be.NullValue = null;
            dvSwitchInTrafficPeak.DefaultCellStyle = be;
            dvSwitchInTrafficPeak.HeaderText = "In Peak";
            dvSwitchInTrafficPeak.Name = "dvSwitchInTrafficPeak";
            dvSwitchInTrafficPeak.ReadOnly = true;
            dvSwitchInTrafficPeak.ToolTipText = "The peak bandwidth during bursts in Kbits per second if traffic input shaping is" +
    " enabled on the port";
            bf.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            bf.Format = "N0";
            bf.NullValue = null;
            dvSwitchInTrafficBurst.DefaultCellStyle = bf;
            dvSwitchInTrafficBurst.HeaderText = "In Burst";
            dvSwitchInTrafficBurst.Name = "dvSwitchInTrafficBurst";
            dvSwitchInTrafficBurst.ReadOnly = true;
            dvSwitchInTrafficBurst.ToolTipText = "The maximum burst size allowed in Kbytes if input shaping is enabled on the por" +
    "t";
            dvSwitchOutTrafficEnabled.HeaderText = "Out Traffic Shaping";
            dvSwitchOutTrafficEnabled.Name = "dvSwitchOutTrafficEnabled";
            dvSwitchOutTrafficEnabled.ReadOnly = true;
            dvSwitchOutTrafficEnabled.ToolTipText = "The flag to indicate whether or not output traffic shaper is enabled on the port" +
    "";
            dvSwitchOutTrafficEnabled.Width = 150;
            bg.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            bg.Format = "N0";
            bg.NullValue = null;
            dvSwitchOutTrafficAvg.DefaultCellStyle = bg;
            dvSwitchOutTrafficAvg.HeaderText = "Out Avg";
            dvSwitchOutTrafficAvg.Name = "dvSwitchOutTrafficAvg";
            dvSwitchOutTrafficAvg.ReadOnly = true;
            dvSwitchOutTrafficAvg.ToolTipText = "The average bandwidth in Kbits per second if output shaping is enabled on the p" +
    "ort.";
            bh.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            bh.Format = "N0";
            bh.NullValue = null;
            dvSwitchOutTrafficPeak.DefaultCellStyle = bh;
            dvSwitchOutTrafficPeak.HeaderText = "Out Peak";
            dvSwitchOutTrafficPeak.Name = "dvSwitchOutTrafficPeak";
            dvSwitchOutTrafficPeak.ReadOnly = true;
            dvSwitchOutTrafficPeak.ToolTipText = "The peak bandwidth during bursts in Kbits per second if traffic output shaping i" +
    "s enabled on the port";
            bi.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            bi.Format = "N0";
            bi.NullValue = null;
            dvSwitchOutTrafficBurst.DefaultCellStyle = bi;
            dvSwitchOutTrafficBurst.HeaderText = "Out Burst";
            dvSwitchOutTrafficBurst.Name = "dvSwitchOutTrafficBurst";
            dvSwitchOutTrafficBurst.ReadOnly = true;
            dvSwitchOutTrafficBurst.ToolTipText = "The maximum burst size allowed in Kbytes if output shaping is enabled on the po" +
    "rt";
            dvSwitchCDPProtocol.HeaderText = "CDP Type";
            dvSwitchCDPProtocol.Name = "dvSwitchCDPProtocol";
            dvSwitchCDPProtocol.ReadOnly = true;
            dvSwitchCDPProtocol.ToolTipText = "The discovery protocol type";
            dvSwitchCDPoperation.HeaderText = "CDP Operation";
            dvSwitchCDPoperation.Name = "dvSwitchCDPoperation";
            dvSwitchCDPoperation.ReadOnly = true;
            dvSwitchCDPoperation.ToolTipText = "Whether to advertise or listen";
            dvSwitchCDPoperation.Width = 150;
            dvSwitchLacpName.HeaderText = "LACP Name";
            dvSwitchLacpName.Name = "dvSwitchLacpName";
            dvSwitchLacpName.ReadOnly = true;
            dvSwitchLacpName.ToolTipText = "LACP display name";
            dvSwitchLacpMode.HeaderText = "LACP Mode";
            dvSwitchLacpMode.Name = "dvSwitchLacpMode";
            dvSwitchLacpMode.ReadOnly = true;
            dvSwitchLacpMode.ToolTipText = "The mode of link Aggregation Control Protocol";
            dvSwitchLacpLoadBalance.HeaderText = "LACP Load Balance Alg.";
            dvSwitchLacpLoadBalance.Name = "dvSwitchLacpLoadBalance";
            dvSwitchLacpLoadBalance.ReadOnly = true;
            dvSwitchLacpLoadBalance.ToolTipText = "Load balance policy";
            dvSwitchLacpLoadBalance.Width = 250;
            bj.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            bj.Format = "N0";
            bj.NullValue = null;
            dvSwitchMaxMtu.DefaultCellStyle = bj;
            dvSwitchMaxMtu.HeaderText = "Max MTU";
            dvSwitchMaxMtu.Name = "dvSwitchMaxMtu";
            dvSwitchMaxMtu.ReadOnly = true;
            dvSwitchMaxMtu.ToolTipText = "The max MTU in the switch";
            dvSwitchContactInfoContact.HeaderText = "Contact";
            dvSwitchContactInfoContact.Name = "dvSwitchContactInfoContact";
            dvSwitchContactInfoContact.ReadOnly = true;
            dvSwitchContactInfoContact.ToolTipText = "The contact information for the person";
            dvSwitchContactInfoName.HeaderText = "Admin Name";
            dvSwitchContactInfoName.Name = "dvSwitchContactInfoName";
            dvSwitchContactInfoName.ReadOnly = true;
            dvSwitchContactInfoName.ToolTipText = "The name of the person that is responsible for the switch";
            dvSwitchObjectID.HeaderText = "Object ID";
            dvSwitchObjectID.Name = "dvSwitchObjectID";
            dvSwitchObjectID.ReadOnly = true;
            dvSwitchObjectID.ToolTipText = "Distributed Switch object id";
            dvSwitchVISDKServer.HeaderText = "VI SDK Server";
            dvSwitchVISDKServer.Name = "dvSwitchVISDKServer";
            dvSwitchVISDKServer.ReadOnly = true;
            dvSwitchVISDKServer.ToolTipText = "VI SDK Server, where MivaTo gets it's information from";
            dvSwitchVISDKServer.Width = 150;
            dvSwitchInstanceUUID.HeaderText = "VI SDK UUID";
            dvSwitchInstanceUUID.Name = "dvSwitchInstanceUUID";
            dvSwitchInstanceUUID.ReadOnly = true;
            dvSwitchInstanceUUID.ToolTipText = "A globally unique identifier associated with this service instance";
            tabvPort.Controls.Add(panel18);
            tabvPort.Location = new System.Drawing.Point(4, 22);
            tabvPort.Name = "tabvPort";
            tabvPort.Size = new System.Drawing.Size(1291, 311);
            tabvPort.TabIndex = 23;
            tabvPort.Text = "vPort";
            tabvPort.ToolTipText = "Port Group Information";
            tabvPort.UseVisualStyleBackColor = true;
            panel18.Controls.Add(dataGridvPort);
            panel18.Dock = System.Windows.Forms.DockStyle.Fill;
            panel18.Location = new System.Drawing.Point(0, 0);
            panel18.Name = "panel18";
            panel18.Padding = new System.Windows.Forms.Padding(15);
            panel18.Size = new System.Drawing.Size(1291, 311);
            panel18.TabIndex = 7;
            dataGridvPort.AllowUserToAddRows = false;
            dataGridvPort.AllowUserToDeleteRows = false;
            dataGridvPort.AllowUserToOrderColumns = true;
            dataGridvPort.AllowUserToResizeRows = false;
            bk.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            dataGridvPort.AlternatingRowsDefaultCellStyle = bk;
            dataGridvPort.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridvPort.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            dataGridvPort.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridvPort.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            vPortHost,
            vPortDatacenter,
            vPortCluster,
            vPortName,
            vPortSwitch,
            vPortVLAN,
            vPortAllowPromiscuous,
            vPortMacChanges,
            vPortForgedTransmits,
            vPortTrafficShaping,
            vPortAverageBandwidth,
            vPortPeakBandwidth,
            vPortBurstSize,
            vPortPolicy,
            vPortReversePolicy,
            vPortNotifySwitches,
            vPortRollingOrder,
            vPortCsumOffload,
            vPortTCPSegmentation,
            vPortZeroCopyXmit,
            vPortVISDKServer,
            vPortInstanceUUID});
            dataGridvPort.Dock = System.Windows.Forms.DockStyle.Fill;
            dataGridvPort.Location = new System.Drawing.Point(15, 15);
            dataGridvPort.Name = "dataGridvPort";
            dataGridvPort.RowHeadersVisible = false;
            dataGridvPort.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dataGridvPort.Size = new System.Drawing.Size(1261, 281);
            dataGridvPort.TabIndex = 2;
            vPortHost.Frozen = true;
            vPortHost.HeaderText = "Host";
            vPortHost.Name = "vPortHost";
            vPortHost.ReadOnly = true;
            vPortHost.ToolTipText = "Host name";
            vPortDatacenter.HeaderText = "Datacenter";
            vPortDatacenter.Name = "vPortDatacenter";
            vPortDatacenter.ReadOnly = true;
            vPortDatacenter.ToolTipText = "Datacenter name";
            vPortCluster.HeaderText = "Cluster";
            vPortCluster.Name = "vPortCluster";
            vPortCluster.ReadOnly = true;
            vPortCluster.ToolTipText = "Cluster name";
            vPortName.HeaderText = "Port Group";
            vPortName.Name = "vPortName";
            vPortName.ReadOnly = true;
            vPortName.ToolTipText = "The name of the port group";
            vPortSwitch.HeaderText = "Switch";
            vPortSwitch.Name = "vPortSwitch";
            vPortSwitch.ReadOnly = true;
            vPortSwitch.ToolTipText = "Switch Name";
            bl.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            vPortVLAN.DefaultCellStyle = bl;
            vPortVLAN.HeaderText = "VLAN";
            vPortVLAN.Name = "vPortVLAN";
            vPortVLAN.ReadOnly = true;
            vPortVLAN.ToolTipText = "VLAN ID";
            vPortAllowPromiscuous.HeaderText = "Promiscuous Mode";
            vPortAllowPromiscuous.Name = "vPortAllowPromiscuous";
            vPortAllowPromiscuous.ReadOnly = true;
            vPortAllowPromiscuous.ToolTipText = "Security: Allow Promiscuous Mode";
            vPortAllowPromiscuous.Width = 200;
            vPortMacChanges.HeaderText = "Mac Changes";
            vPortMacChanges.Name = "vPortMacChanges";
            vPortMacChanges.ReadOnly = true;
            vPortMacChanges.ToolTipText = "Security: Allow MAC address Changes";
            vPortMacChanges.Width = 200;
            vPortForgedTransmits.HeaderText = "Forged Transmits";
            vPortForgedTransmits.Name = "vPortForgedTransmits";
            vPortForgedTransmits.ReadOnly = true;
            vPortForgedTransmits.ToolTipText = "Security: Allow Forged Transmits";
            vPortForgedTransmits.Width = 200;
            vPortTrafficShaping.HeaderText = "Traffic Shaping";
            vPortTrafficShaping.Name = "vPortTrafficShaping";
            vPortTrafficShaping.ReadOnly = true;
            vPortTrafficShaping.ToolTipText = "Traffic Shaping: Flag to indicate whether or not traffic shaper is enabled on t" +
    "he port";
            vPortTrafficShaping.Width = 200;
            bm.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            bm.Format = "N0";
            bm.NullValue = null;
            vPortAverageBandwidth.DefaultCellStyle = bm;
            vPortAverageBandwidth.HeaderText = "Width";
            vPortAverageBandwidth.Name = "vPortAverageBandwidth";
            vPortAverageBandwidth.ReadOnly = true;
            vPortAverageBandwidth.ToolTipText = "Traffic Shaping: Average Bandwidth in Kbps";
            bn.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            bn.Format = "N0";
            bn.NullValue = null;
            vPortPeakBandwidth.DefaultCellStyle = bn;
            vPortPeakBandwidth.HeaderText = "Peak";
            vPortPeakBandwidth.Name = "vPortPeakBandwidth";
            vPortPeakBandwidth.ReadOnly = true;
            vPortPeakBandwidth.ToolTipText = "Traffic Shapping: Peak Bandwidth in Kbps";
            bo.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            bo.Format = "N0";
            bo.NullValue = null;
            vPortBurstSize.DefaultCellStyle = bo;
            vPortBurstSize.HeaderText = "Burst";
            vPortBurstSize.Name = "vPortBurstSize";
            vPortBurstSize.ReadOnly = true;
            vPortBurstSize.ToolTipText = "Traffic Shaping: Burst size in KB";
            vPortPolicy.HeaderText = "Policy";
            vPortPolicy.Name = "vPortPolicy";
            vPortPolicy.ReadOnly = true;
            vPortPolicy.ToolTipText = "NIC Teaming: Network adapter teaming policy includes failover and load balancing" +
    "";
            vPortReversePolicy.HeaderText = "Reverse Policy";
            vPortReversePolicy.Name = "vPortReversePolicy";
            vPortReversePolicy.ReadOnly = true;
            vPortReversePolicy.ToolTipText = "NIC Teaming: The flag to indicate whether or not the teaming policy is applied" +
    " to inbound frames as well";
            vPortReversePolicy.Width = 200;
            vPortNotifySwitches.HeaderText = "Notify Switch";
            vPortNotifySwitches.Name = "vPortNotifySwitches";
            vPortNotifySwitches.ReadOnly = true;
            vPortNotifySwitches.ToolTipText = "NIC Teaming: Notify Switches";
            vPortNotifySwitches.Width = 200;
            vPortRollingOrder.HeaderText = "Rolling Order";
            vPortRollingOrder.Name = "vPortRollingOrder";
            vPortRollingOrder.ReadOnly = true;
            vPortRollingOrder.ToolTipText = "NIC Teaming: Flag to indicate whether or not to use a rolling policy when resto" +
    "ring links";
            vPortRollingOrder.Width = 200;
            vPortCsumOffload.HeaderText = "Offload";
            vPortCsumOffload.Name = "vPortCsumOffload";
            vPortCsumOffload.ReadOnly = true;
            vPortCsumOffload.ToolTipText = "Flag to indicate wheter or not checksum offloading is supported";
            vPortTCPSegmentation.HeaderText = "TSO";
            vPortTCPSegmentation.Name = "vPortTCPSegmentation";
            vPortTCPSegmentation.ReadOnly = true;
            vPortTCPSegmentation.ToolTipText = "Flag to indicate whether or not TCP segmentation offloading (TSO) is supported" +
    ".";
            vPortZeroCopyXmit.HeaderText = "Zero Copy Xmit";
            vPortZeroCopyXmit.Name = "vPortZeroCopyXmit";
            vPortZeroCopyXmit.ReadOnly = true;
            vPortZeroCopyXmit.Width = 200;
            vPortVISDKServer.HeaderText = "VI SDK Server";
            vPortVISDKServer.Name = "vPortVISDKServer";
            vPortVISDKServer.ReadOnly = true;
            vPortVISDKServer.ToolTipText = "VI SDK Server, where MivaTo gets it's information from";
            vPortVISDKServer.Width = 150;
            vPortInstanceUUID.HeaderText = "VI SDK UUID";
            vPortInstanceUUID.Name = "vPortInstanceUUID";
            vPortInstanceUUID.ReadOnly = true;
            vPortInstanceUUID.ToolTipText = "A globally unique identifier associated with this service instance";
            tabvSwitch.Controls.Add(panel17);
            tabvSwitch.Location = new System.Drawing.Point(4, 22);
            tabvSwitch.Name = "tabvSwitch";
            tabvSwitch.Size = new System.Drawing.Size(1291, 311);
            tabvSwitch.TabIndex = 22;
            tabvSwitch.Text = "vSwitch";
            tabvSwitch.ToolTipText = "Virtual Switch Information";
            tabvSwitch.UseVisualStyleBackColor = true;
            panel17.Controls.Add(dataGridvSwitch);
        }
    }
}
