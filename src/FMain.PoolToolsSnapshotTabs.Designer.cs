namespace MivaTo
{
    using System.Drawing;
    using System.Windows.Forms;

    public partial class FMain : Form
    {
        #region Designer layout: vCluster columns, vRP, vTools, vSnapshot and vCD tabs

        /// <summary>
        /// Each numeric column gets its own style object; null cells show blank.
        /// </summary>
        private void InitializeComponentPart5()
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
            DataGridViewCellStyle dataGridViewCellStyle31 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle32 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle33 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle34 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle35 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle36 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle37 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle38 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle39 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle40 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle41 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle42 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle43 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle44 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle45 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle46 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle47 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle48 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle49 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle50 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle51 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle52 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle53 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle54 = new DataGridViewCellStyle();

            // vCluster columns (continued)
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "N0";
            dataGridViewCellStyle1.NullValue = null;
            this.vClusterMaxFailureWindow.DefaultCellStyle = dataGridViewCellStyle1;
            this.vClusterMaxFailureWindow.HeaderText = "Max Failure Window";
            this.vClusterMaxFailureWindow.Name = "vClusterMaxFailureWindow";
            this.vClusterMaxFailureWindow.ReadOnly = true;
            this.vClusterMaxFailureWindow.ToolTipText = "The number of seconds for the window during which up to maxFailures resets can occur before automated responses stop. ";
            this.vClusterMaxFailureWindow.Width = 200;

            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N0";
            dataGridViewCellStyle2.NullValue = null;
            this.vClusterFailureInterval.DefaultCellStyle = dataGridViewCellStyle2;
            this.vClusterFailureInterval.HeaderText = "Failure Interval";
            this.vClusterFailureInterval.Name = "vClusterFailureInterval";
            this.vClusterFailureInterval.ReadOnly = true;
            this.vClusterFailureInterval.ToolTipText = "If no heartbeat has been received for at least the specified number of seconds, the virtual machine is declared as failed. ";
            this.vClusterFailureInterval.Width = 150;

            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N0";
            dataGridViewCellStyle3.NullValue = null;
            this.vClusterMinUpTime.DefaultCellStyle = dataGridViewCellStyle3;
            this.vClusterMinUpTime.HeaderText = "Min Up Time";
            this.vClusterMinUpTime.Name = "vClusterMinUpTime";
            this.vClusterMinUpTime.ReadOnly = true;
            this.vClusterMinUpTime.ToolTipText = "The number of seconds for the virtual machine's heartbeats to stabilize after the virtual machine has been powered on";
            this.vClusterMinUpTime.Width = 150;

            this.vClusterVmMonitoring.HeaderText = "VM Monitoring";
            this.vClusterVmMonitoring.Name = "vClusterVmMonitoring";
            this.vClusterVmMonitoring.ReadOnly = true;
            this.vClusterVmMonitoring.ToolTipText = "Indicates the type of virtual machine monitoring.";
            this.vClusterVmMonitoring.Width = 150;

            this.vClusterDRSEnabled.HeaderText = "DRS enabled";
            this.vClusterDRSEnabled.Name = "vClusterDRSEnabled";
            this.vClusterDRSEnabled.ReadOnly = true;
            this.vClusterDRSEnabled.ToolTipText = "Flag indicating whether or not DRS is enabled";
            this.vClusterDRSEnabled.Width = 150;

            this.vClusterDRSDefaultVmBehavior.HeaderText = "DRS default VM behavior";
            this.vClusterDRSDefaultVmBehavior.Name = "vClusterDRSDefaultVmBehavior";
            this.vClusterDRSDefaultVmBehavior.ReadOnly = true;
            this.vClusterDRSDefaultVmBehavior.ToolTipText = "Default DRS behavior for virtual machines";
            this.vClusterDRSDefaultVmBehavior.Width = 250;

            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N0";
            dataGridViewCellStyle4.NullValue = null;
            this.vClusterDRSvmotionRate.DefaultCellStyle = dataGridViewCellStyle4;
            this.vClusterDRSvmotionRate.HeaderText = "DRS vmotion rate";
            this.vClusterDRSvmotionRate.Name = "vClusterDRSvmotionRate";
            this.vClusterDRSvmotionRate.ReadOnly = true;
            this.vClusterDRSvmotionRate.ToolTipText = "Threshold for generated ClusterRecommendations";
            this.vClusterDRSvmotionRate.Width = 200;

            this.vClusterDpmEnabled.HeaderText = "DPM enabled";
            this.vClusterDpmEnabled.Name = "vClusterDpmEnabled";
            this.vClusterDpmEnabled.ReadOnly = true;
            this.vClusterDpmEnabled.ToolTipText = "Flag indicating whether or not the service is enabled. This service can not be enabled, unless DRS is enabled as well. ";
            this.vClusterDpmEnabled.Width = 150;

            this.vClusterDefaultDpmBehavior.HeaderText = "DPM default behavior";
            this.vClusterDefaultDpmBehavior.Name = "vClusterDefaultDpmBehavior";
            this.vClusterDefaultDpmBehavior.ReadOnly = true;
            this.vClusterDefaultDpmBehavior.ToolTipText = "Specifies the default VMware DPM behavior for hosts.";
            this.vClusterDefaultDpmBehavior.Width = 250;

            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N0";
            dataGridViewCellStyle5.NullValue = null;
            this.vClusterHostPowerActionRate.DefaultCellStyle = dataGridViewCellStyle5;
            this.vClusterHostPowerActionRate.HeaderText = "DPM Host Power Action Rate";
            this.vClusterHostPowerActionRate.Name = "vClusterHostPowerActionRate";
            this.vClusterHostPowerActionRate.ReadOnly = true;
            this.vClusterHostPowerActionRate.ToolTipText = "DPM generates only those recommendations that are above the specified rating. Ratings vary from 1 to 5.";
            this.vClusterHostPowerActionRate.Width = 300;

            this.vClusterObjectID.HeaderText = "Object ID";
            this.vClusterObjectID.Name = "vClusterObjectID";
            this.vClusterObjectID.ReadOnly = true;
            this.vClusterObjectID.ToolTipText = "Cluster object id";

            this.vClusterVISDKServer.HeaderText = "VI SDK Server";
            this.vClusterVISDKServer.Name = "vClusterVISDKServer";
            this.vClusterVISDKServer.ReadOnly = true;
            this.vClusterVISDKServer.ToolTipText = "VI SDK Server, where MivaTo gets it's information from";
            this.vClusterVISDKServer.Width = 150;

            this.vClusterInstanceUUID.HeaderText = "VI SDK UUID";
            this.vClusterInstanceUUID.Name = "vClusterInstanceUUID";
            this.vClusterInstanceUUID.ReadOnly = true;
            this.vClusterInstanceUUID.ToolTipText = "A globally unique identifier associated with this service instance";

            // tabvRP
            this.tabvRP.Controls.Add(this.panel24);
            this.tabvRP.Location = new Point(4, 22);
            this.tabvRP.Name = "tabvRP";
            this.tabvRP.Size = new Size(1291, 311);
            this.tabvRP.TabIndex = 29;
            this.tabvRP.Text = "vRP";
            this.tabvRP.ToolTipText = "Resourcepool info";
            this.tabvRP.UseVisualStyleBackColor = true;

            // panel24
            this.panel24.Controls.Add(this.dataGridvRP);
            this.panel24.Dock = DockStyle.Fill;
            this.panel24.Location = new Point(0, 0);
            this.panel24.Name = "panel24";
            this.panel24.Padding = new Padding(15);
            this.panel24.Size = new Size(1291, 311);
            this.panel24.TabIndex = 4;

            // dataGridvRP
            this.dataGridvRP.AllowUserToAddRows = false;
            this.dataGridvRP.AllowUserToDeleteRows = false;
            this.dataGridvRP.AllowUserToOrderColumns = true;
            this.dataGridvRP.AllowUserToResizeRows = false;
            dataGridViewCellStyle6.BackColor = Color.FromArgb(255, 255, 192);
            this.dataGridvRP.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridvRP.BackgroundColor = SystemColors.Window;
            this.dataGridvRP.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.dataGridvRP.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridvRP.Columns.AddRange(new DataGridViewColumn[] {
                this.vRPName,
                this.vRPPath,
                this.vRPstatus,
                this.vRPVMsTotal,
                this.vRPVMs,
                this.vRPnumberOfCPUs,
                this.vRPCPUlimit,
                this.vRPCPUoverheadLimit,
                this.vRPCPUreservation,
                this.vRPCPUlevel,
                this.vRPCPUshares,
                this.vRPCPUexpandableReservation,
                this.vRPCPUmaxUsage,
                this.vRPCPUoverallUsage,
                this.vRPCPUreservationUsed,
                this.vRPCPUreservationUsedForVm,
                this.vRPCPUunreservedForPool,
                this.vRPCPUunreservedForVm,
                this.vRPconfiguredMemoryMiB,
                this.vRPMEMlimit,
                this.vRPMEMoverheadLimit,
                this.vRPMEMreservation,
                this.vRPMEMlevel,
                this.vRPMEMshares,
                this.vRPMEMexpandableReservation,
                this.vRPMEMmaxUsage,
                this.vRPMEMoverallUsage,
                this.vRPMEMreservationUsed,
                this.vRPMEMreservationUsedForVm,
                this.vRPMEMunreservedForPool,
                this.vRPMEMunreservedForVm,
                this.vRPoverallCpuDemand,
                this.vRPoverallCpuUsage,
                this.vRPstaticCpuEntitlement,
                this.vRPdistributedCpuEntitlement,
                this.vRPballoonedMemory,
                this.vRPcompressedMemory,
                this.vRPconsumedOverheadMemory,
                this.vRPdistributedMemoryEntitlement,
                this.vRPguestMemoryUsage,
                this.vRPhostMemoryUsage,
                this.vRPoverheadMemory,
                this.vRPprivateMemory,
                this.vRPsharedMemory,
                this.vRPstaticMemoryEntitlement,
                this.vRPswappedMemory,
                this.vRPObjectID,
                this.vRPVISDKServer,
                this.vRPInstanceUUID});
            this.dataGridvRP.Dock = DockStyle.Fill;
            this.dataGridvRP.Location = new Point(15, 15);
            this.dataGridvRP.Name = "dataGridvRP";
            this.dataGridvRP.RowHeadersVisible = false;
            this.dataGridvRP.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridvRP.Size = new Size(1261, 281);
            this.dataGridvRP.TabIndex = 2;

            this.vRPName.Frozen = true;
            this.vRPName.HeaderText = "Resource Pool name";
            this.vRPName.Name = "vRPName";
            this.vRPName.ReadOnly = true;
            this.vRPName.ToolTipText = "Resource Pool name";
            this.vRPName.Width = 250;

            this.vRPPath.HeaderText = "Resource Pool path";
            this.vRPPath.Name = "vRPPath";
            this.vRPPath.ReadOnly = true;
            this.vRPPath.ToolTipText = "Resource Pool path";
            this.vRPPath.Width = 250;

            this.vRPstatus.HeaderText = "Status";
            this.vRPstatus.Name = "vRPstatus";
            this.vRPstatus.ReadOnly = true;
            this.vRPstatus.ToolTipText = "Overall health of the tree";

            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N0";
            dataGridViewCellStyle7.NullValue = null;
            this.vRPVMsTotal.DefaultCellStyle = dataGridViewCellStyle7;
            this.vRPVMsTotal.HeaderText = "# VMs total";
            this.vRPVMsTotal.Name = "vRPVMsTotal";
            this.vRPVMsTotal.ReadOnly = true;
            this.vRPVMsTotal.ToolTipText = "Total number of VMs in this resource pool";

            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N0";
            dataGridViewCellStyle8.NullValue = null;
            this.vRPVMs.DefaultCellStyle = dataGridViewCellStyle8;
            this.vRPVMs.HeaderText = "# VMs";
            this.vRPVMs.Name = "vRPVMs";
            this.vRPVMs.ReadOnly = true;
            this.vRPVMs.ToolTipText = "Number of running VMs in this resource pool";

            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "N0";
            dataGridViewCellStyle9.NullValue = null;
            this.vRPnumberOfCPUs.DefaultCellStyle = dataGridViewCellStyle9;
            this.vRPnumberOfCPUs.HeaderText = "# vCPUs";
            this.vRPnumberOfCPUs.Name = "vRPnumberOfCPUs";
            this.vRPnumberOfCPUs.ReadOnly = true;
            this.vRPnumberOfCPUs.ToolTipText = "Number of virtual cores running in this resource pool";

            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "N0";
            dataGridViewCellStyle10.NullValue = null;
            this.vRPCPUlimit.DefaultCellStyle = dataGridViewCellStyle10;
            this.vRPCPUlimit.HeaderText = "CPU limit";
            this.vRPCPUlimit.Name = "vRPCPUlimit";
            this.vRPCPUlimit.ReadOnly = true;
            this.vRPCPUlimit.ToolTipText = "The utilization of a virtual machine/resource pool will not exceed this limit, even if there are available resources";
            this.vRPCPUlimit.Width = 150;

            dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "N0";
            dataGridViewCellStyle11.NullValue = null;
            this.vRPCPUoverheadLimit.DefaultCellStyle = dataGridViewCellStyle11;
            this.vRPCPUoverheadLimit.HeaderText = "CPU overheadLimit";
            this.vRPCPUoverheadLimit.Name = "vRPCPUoverheadLimit";
            this.vRPCPUoverheadLimit.ReadOnly = true;
            this.vRPCPUoverheadLimit.ToolTipText = "The maximum allowed overhead memory";
            this.vRPCPUoverheadLimit.Width = 200;

            dataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Format = "N0";
            dataGridViewCellStyle12.NullValue = null;
            this.vRPCPUreservation.DefaultCellStyle = dataGridViewCellStyle12;
            this.vRPCPUreservation.HeaderText = "CPU reservation";
            this.vRPCPUreservation.Name = "vRPCPUreservation";
            this.vRPCPUreservation.ReadOnly = true;
            this.vRPCPUreservation.ToolTipText = "Amount of resource that is guaranteed available to the virtual machine or resource pool";
            this.vRPCPUreservation.Width = 200;

            this.vRPCPUlevel.HeaderText = "CPU level";
            this.vRPCPUlevel.Name = "vRPCPUlevel";
            this.vRPCPUlevel.ReadOnly = true;
            this.vRPCPUlevel.ToolTipText = "The allocation level";

            dataGridViewCellStyle13.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.Format = "N0";
            dataGridViewCellStyle13.NullValue = null;
            this.vRPCPUshares.DefaultCellStyle = dataGridViewCellStyle13;
            this.vRPCPUshares.HeaderText = "CPU shares";
            this.vRPCPUshares.Name = "vRPCPUshares";
            this.vRPCPUshares.ReadOnly = true;
            this.vRPCPUshares.ToolTipText = "The number of shares allocated";

            this.vRPCPUexpandableReservation.HeaderText = "CPU expandableReservation";
            this.vRPCPUexpandableReservation.Name = "vRPCPUexpandableReservation";
            this.vRPCPUexpandableReservation.ReadOnly = true;
            this.vRPCPUexpandableReservation.ToolTipText = "Expandable reservation flag";
            this.vRPCPUexpandableReservation.Width = 250;

            dataGridViewCellStyle14.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle14.Format = "N0";
            dataGridViewCellStyle14.NullValue = null;
            this.vRPCPUmaxUsage.DefaultCellStyle = dataGridViewCellStyle14;
            this.vRPCPUmaxUsage.HeaderText = "CPU maxUsage";
            this.vRPCPUmaxUsage.Name = "vRPCPUmaxUsage";
            this.vRPCPUmaxUsage.ReadOnly = true;
            this.vRPCPUmaxUsage.ToolTipText = "Current upper-bound on usage";
            this.vRPCPUmaxUsage.Width = 200;

            dataGridViewCellStyle15.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle15.Format = "N0";
            dataGridViewCellStyle15.NullValue = null;
            this.vRPCPUoverallUsage.DefaultCellStyle = dataGridViewCellStyle15;
            this.vRPCPUoverallUsage.HeaderText = "CPU overallUsage";
            this.vRPCPUoverallUsage.Name = "vRPCPUoverallUsage";
            this.vRPCPUoverallUsage.ReadOnly = true;
            this.vRPCPUoverallUsage.ToolTipText = "Close to real-time resource usage of all running child virtual machines, including virtual machines in child resource pools";
            this.vRPCPUoverallUsage.Width = 200;

            dataGridViewCellStyle16.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle16.Format = "N0";
            dataGridViewCellStyle16.NullValue = null;
            this.vRPCPUreservationUsed.DefaultCellStyle = dataGridViewCellStyle16;
            this.vRPCPUreservationUsed.HeaderText = "CPU reservationUsed";
            this.vRPCPUreservationUsed.Name = "vRPCPUreservationUsed";
            this.vRPCPUreservationUsed.ReadOnly = true;
            this.vRPCPUreservationUsed.ToolTipText = "Total amount of resources that have been used";
            this.vRPCPUreservationUsed.Width = 200;

            dataGridViewCellStyle17.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle17.Format = "N0";
            dataGridViewCellStyle17.NullValue = null;
            this.vRPCPUreservationUsedForVm.DefaultCellStyle = dataGridViewCellStyle17;
            this.vRPCPUreservationUsedForVm.HeaderText = "CPU reservationUsedForVm";
            this.vRPCPUreservationUsedForVm.Name = "vRPCPUreservationUsedForVm";
            this.vRPCPUreservationUsedForVm.ReadOnly = true;
            this.vRPCPUreservationUsedForVm.ToolTipText = "Total amount of resources that have been used to satisfy the reservation requirements of running virtual machines in this resource pool or any of its child resource pools";
            this.vRPCPUreservationUsedForVm.Width = 300;

            dataGridViewCellStyle18.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle18.Format = "N0";
            dataGridViewCellStyle18.NullValue = null;
            this.vRPCPUunreservedForPool.DefaultCellStyle = dataGridViewCellStyle18;
            this.vRPCPUunreservedForPool.HeaderText = "CPU unreservedForPool";
            this.vRPCPUunreservedForPool.Name = "vRPCPUunreservedForPool";
            this.vRPCPUunreservedForPool.ReadOnly = true;
            this.vRPCPUunreservedForPool.ToolTipText = "Total amount of resources available to satisfy a reservation for a child resource pool";
            this.vRPCPUunreservedForPool.Width = 300;

            dataGridViewCellStyle19.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle19.Format = "N0";
            dataGridViewCellStyle19.NullValue = null;
            this.vRPCPUunreservedForVm.DefaultCellStyle = dataGridViewCellStyle19;
            this.vRPCPUunreservedForVm.HeaderText = "CPU unreservedForVm";
            this.vRPCPUunreservedForVm.Name = "vRPCPUunreservedForVm";
            this.vRPCPUunreservedForVm.ReadOnly = true;
            this.vRPCPUunreservedForVm.ToolTipText = "Total amount of resources available to satisfy a reservation for a child virtual machine";
            this.vRPCPUunreservedForVm.Width = 300;

            dataGridViewCellStyle20.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle20.Format = "N0";
            dataGridViewCellStyle20.NullValue = null;
            this.vRPconfiguredMemoryMiB.DefaultCellStyle = dataGridViewCellStyle20;
            this.vRPconfiguredMemoryMiB.HeaderText = "Mem Configured";
            this.vRPconfiguredMemoryMiB.Name = "vRPconfiguredMemoryMiB";
            this.vRPconfiguredMemoryMiB.ReadOnly = true;
            this.vRPconfiguredMemoryMiB.ToolTipText = "Total configured memory of all virtual machines in the resource pool, in MiB.";
            this.vRPconfiguredMemoryMiB.Width = 200;

            dataGridViewCellStyle21.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle21.Format = "N0";
            dataGridViewCellStyle21.NullValue = null;
            this.vRPMEMlimit.DefaultCellStyle = dataGridViewCellStyle21;
            this.vRPMEMlimit.HeaderText = "Mem limit";
            this.vRPMEMlimit.Name = "vRPMEMlimit";
            this.vRPMEMlimit.ReadOnly = true;
            this.vRPMEMlimit.ToolTipText = "The utilization of a virtual machine/resource pool will not exceed this limit";
            this.vRPMEMlimit.Width = 150;

            dataGridViewCellStyle22.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle22.Format = "N0";
            dataGridViewCellStyle22.NullValue = null;
            this.vRPMEMoverheadLimit.DefaultCellStyle = dataGridViewCellStyle22;
            this.vRPMEMoverheadLimit.HeaderText = "Mem overheadLimit";
            this.vRPMEMoverheadLimit.Name = "vRPMEMoverheadLimit";
            this.vRPMEMoverheadLimit.ReadOnly = true;
            this.vRPMEMoverheadLimit.ToolTipText = "The maximum allowed overhead memory";
            this.vRPMEMoverheadLimit.Width = 200;

            dataGridViewCellStyle23.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle23.Format = "N0";
            dataGridViewCellStyle23.NullValue = null;
            this.vRPMEMreservation.DefaultCellStyle = dataGridViewCellStyle23;
            this.vRPMEMreservation.HeaderText = "Mem reservation";
            this.vRPMEMreservation.Name = "vRPMEMreservation";
            this.vRPMEMreservation.ReadOnly = true;
            this.vRPMEMreservation.ToolTipText = "Amount of resource that is guaranteed available to the virtual machine or resource pool";
            this.vRPMEMreservation.Width = 150;

            this.vRPMEMlevel.HeaderText = "Mem level";
            this.vRPMEMlevel.Name = "vRPMEMlevel";
            this.vRPMEMlevel.ReadOnly = true;
            this.vRPMEMlevel.ToolTipText = "The allocation level";

            dataGridViewCellStyle24.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle24.Format = "N0";
            dataGridViewCellStyle24.NullValue = null;
            this.vRPMEMshares.DefaultCellStyle = dataGridViewCellStyle24;
            this.vRPMEMshares.HeaderText = "Mem shares";
            this.vRPMEMshares.Name = "vRPMEMshares";
            this.vRPMEMshares.ReadOnly = true;
            this.vRPMEMshares.ToolTipText = "The number of shares allocated";

            this.vRPMEMexpandableReservation.HeaderText = "Mem expandableReservation";
            this.vRPMEMexpandableReservation.Name = "vRPMEMexpandableReservation";
            this.vRPMEMexpandableReservation.ReadOnly = true;
            this.vRPMEMexpandableReservation.ToolTipText = "Expandable reservation flag";
            this.vRPMEMexpandableReservation.Width = 300;

            dataGridViewCellStyle25.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle25.Format = "N0";
            dataGridViewCellStyle25.NullValue = null;
            this.vRPMEMmaxUsage.DefaultCellStyle = dataGridViewCellStyle25;
            this.vRPMEMmaxUsage.HeaderText = "Mem maxUsage";
            this.vRPMEMmaxUsage.Name = "vRPMEMmaxUsage";
            this.vRPMEMmaxUsage.ReadOnly = true;
            this.vRPMEMmaxUsage.ToolTipText = "Current upper-bound on usage in MiB";
            this.vRPMEMmaxUsage.Width = 200;

            dataGridViewCellStyle26.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle26.Format = "N0";
            dataGridViewCellStyle26.NullValue = null;
            this.vRPMEMoverallUsage.DefaultCellStyle = dataGridViewCellStyle26;
            this.vRPMEMoverallUsage.HeaderText = "Mem overallUsage";
            this.vRPMEMoverallUsage.Name = "vRPMEMoverallUsage";
            this.vRPMEMoverallUsage.ReadOnly = true;
            this.vRPMEMoverallUsage.ToolTipText = "Close to real-time resource usage of all running child virtual machines, including virtual machines in child resource pools in MiB";
            this.vRPMEMoverallUsage.Width = 200;

            dataGridViewCellStyle27.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle27.Format = "N0";
            dataGridViewCellStyle27.NullValue = null;
            this.vRPMEMreservationUsed.DefaultCellStyle = dataGridViewCellStyle27;
            this.vRPMEMreservationUsed.HeaderText = "Mem reservationUsed";
            this.vRPMEMreservationUsed.Name = "vRPMEMreservationUsed";
            this.vRPMEMreservationUsed.ReadOnly = true;
            this.vRPMEMreservationUsed.ToolTipText = "Total amount of resources that have been used in MiB";
            this.vRPMEMreservationUsed.Width = 250;

            dataGridViewCellStyle28.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle28.Format = "N0";
            dataGridViewCellStyle28.NullValue = null;
            this.vRPMEMreservationUsedForVm.DefaultCellStyle = dataGridViewCellStyle28;
            this.vRPMEMreservationUsedForVm.HeaderText = "Mem reservationUsedForVm";
            this.vRPMEMreservationUsedForVm.Name = "vRPMEMreservationUsedForVm";
            this.vRPMEMreservationUsedForVm.ReadOnly = true;
            this.vRPMEMreservationUsedForVm.ToolTipText = "Total amount of resources that have been used to satisfy the reservation requirements in MiB";
            this.vRPMEMreservationUsedForVm.Width = 300;

            dataGridViewCellStyle29.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle29.Format = "N0";
            dataGridViewCellStyle29.NullValue = null;
            this.vRPMEMunreservedForPool.DefaultCellStyle = dataGridViewCellStyle29;
            this.vRPMEMunreservedForPool.HeaderText = "Mem unreservedForPool";
            this.vRPMEMunreservedForPool.Name = "vRPMEMunreservedForPool";
            this.vRPMEMunreservedForPool.ReadOnly = true;
            this.vRPMEMunreservedForPool.ToolTipText = "Total amount of resources available to satisfy a reservation for a child resource pool in MiB";
            this.vRPMEMunreservedForPool.Width = 300;

            dataGridViewCellStyle30.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle30.Format = "N0";
            dataGridViewCellStyle30.NullValue = null;
            this.vRPMEMunreservedForVm.DefaultCellStyle = dataGridViewCellStyle30;
            this.vRPMEMunreservedForVm.HeaderText = "Mem unreservedForVm";
            this.vRPMEMunreservedForVm.Name = "vRPMEMunreservedForVm";
            this.vRPMEMunreservedForVm.ReadOnly = true;
            this.vRPMEMunreservedForVm.ToolTipText = "Total amount of resources available to satisfy a reservation for a child virtual machine in MiB";
            this.vRPMEMunreservedForVm.Width = 300;

            dataGridViewCellStyle31.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle31.Format = "N0";
            dataGridViewCellStyle31.NullValue = null;
            this.vRPoverallCpuDemand.DefaultCellStyle = dataGridViewCellStyle31;
            this.vRPoverallCpuDemand.HeaderText = "QS overallCpuDemand";
            this.vRPoverallCpuDemand.Name = "vRPoverallCpuDemand";
            this.vRPoverallCpuDemand.ReadOnly = true;
            this.vRPoverallCpuDemand.ToolTipText = "Basic CPU performance statistics, in MHz for all VMs in this resource pool";
            this.vRPoverallCpuDemand.Width = 300;

            dataGridViewCellStyle32.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle32.Format = "N0";
            dataGridViewCellStyle32.NullValue = null;
            this.vRPoverallCpuUsage.DefaultCellStyle = dataGridViewCellStyle32;
            this.vRPoverallCpuUsage.HeaderText = "QS overallCpuUsage";
            this.vRPoverallCpuUsage.Name = "vRPoverallCpuUsage";
            this.vRPoverallCpuUsage.ReadOnly = true;
            this.vRPoverallCpuUsage.ToolTipText = "Basic CPU performance statistics, in MHz for all VMs in this resource pool";
            this.vRPoverallCpuUsage.Width = 300;

            dataGridViewCellStyle33.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle33.Format = "N0";
            dataGridViewCellStyle33.NullValue = null;
            this.vRPstaticCpuEntitlement.DefaultCellStyle = dataGridViewCellStyle33;
            this.vRPstaticCpuEntitlement.HeaderText = "QS staticCpuEntitlement";
            this.vRPstaticCpuEntitlement.Name = "vRPstaticCpuEntitlement";
            this.vRPstaticCpuEntitlement.ReadOnly = true;
            this.vRPstaticCpuEntitlement.ToolTipText = "The static CPU resource entitlement for all virtual machines in this resource pool";
            this.vRPstaticCpuEntitlement.Width = 300;

            dataGridViewCellStyle34.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle34.Format = "N0";
            dataGridViewCellStyle34.NullValue = null;
            this.vRPdistributedCpuEntitlement.DefaultCellStyle = dataGridViewCellStyle34;
            this.vRPdistributedCpuEntitlement.HeaderText = "QS distributedCpuEntitlement";
            this.vRPdistributedCpuEntitlement.Name = "vRPdistributedCpuEntitlement";
            this.vRPdistributedCpuEntitlement.ReadOnly = true;
            this.vRPdistributedCpuEntitlement.ToolTipText = "This is the amount of CPU resource, in MHz, that all VMs in this resource pool are entitled to, as calculated by DRS";
            this.vRPdistributedCpuEntitlement.Width = 300;

            dataGridViewCellStyle35.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle35.Format = "N0";
            dataGridViewCellStyle35.NullValue = null;
            this.vRPballoonedMemory.DefaultCellStyle = dataGridViewCellStyle35;
            this.vRPballoonedMemory.HeaderText = "QS balloonedMemory";
            this.vRPballoonedMemory.Name = "vRPballoonedMemory";
            this.vRPballoonedMemory.ReadOnly = true;
            this.vRPballoonedMemory.ToolTipText = "The size of the balloon driver in a virtual machine, in MiB, in this resource pool";
            this.vRPballoonedMemory.Width = 300;

            dataGridViewCellStyle36.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle36.Format = "N0";
            dataGridViewCellStyle36.NullValue = null;
            this.vRPcompressedMemory.DefaultCellStyle = dataGridViewCellStyle36;
            this.vRPcompressedMemory.HeaderText = "QS compressedMemory";
            this.vRPcompressedMemory.Name = "vRPcompressedMemory";
            this.vRPcompressedMemory.ReadOnly = true;
            this.vRPcompressedMemory.ToolTipText = "The amount of compressed memory currently consumed by VM, in KiB, in this resource pool";
            this.vRPcompressedMemory.Width = 300;

            dataGridViewCellStyle37.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle37.Format = "N0";
            dataGridViewCellStyle37.NullValue = null;
            this.vRPconsumedOverheadMemory.DefaultCellStyle = dataGridViewCellStyle37;
            this.vRPconsumedOverheadMemory.HeaderText = "QS consumedOverheadMemory";
            this.vRPconsumedOverheadMemory.Name = "vRPconsumedOverheadMemory";
            this.vRPconsumedOverheadMemory.ReadOnly = true;
            this.vRPconsumedOverheadMemory.ToolTipText = "The amount of overhead memory, in MiB, currently being consumed";
            this.vRPconsumedOverheadMemory.Width = 300;

            dataGridViewCellStyle38.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle38.Format = "N0";
            dataGridViewCellStyle38.NullValue = null;
            this.vRPdistributedMemoryEntitlement.DefaultCellStyle = dataGridViewCellStyle38;
            this.vRPdistributedMemoryEntitlement.HeaderText = "QS distributedMemoryEntitlement";
            this.vRPdistributedMemoryEntitlement.Name = "vRPdistributedMemoryEntitlement";
            this.vRPdistributedMemoryEntitlement.ReadOnly = true;
            this.vRPdistributedMemoryEntitlement.ToolTipText = "This is the amount of memory resource, in MiB, that the VMs in this resource pool are entitled to";
            this.vRPdistributedMemoryEntitlement.Width = 300;

            dataGridViewCellStyle39.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle39.Format = "N0";
            dataGridViewCellStyle39.NullValue = null;
            this.vRPguestMemoryUsage.DefaultCellStyle = dataGridViewCellStyle39;
            this.vRPguestMemoryUsage.HeaderText = "QS guestMemoryUsage";
            this.vRPguestMemoryUsage.Name = "vRPguestMemoryUsage";
            this.vRPguestMemoryUsage.ReadOnly = true;
            this.vRPguestMemoryUsage.ToolTipText = "Guest memory utilization statistics, in MiB";
            this.vRPguestMemoryUsage.Width = 300;

            dataGridViewCellStyle40.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle40.Format = "N0";
            dataGridViewCellStyle40.NullValue = null;
            this.vRPhostMemoryUsage.DefaultCellStyle = dataGridViewCellStyle40;
            this.vRPhostMemoryUsage.HeaderText = "QS hostMemoryUsage";
            this.vRPhostMemoryUsage.Name = "vRPhostMemoryUsage";
            this.vRPhostMemoryUsage.ReadOnly = true;
            this.vRPhostMemoryUsage.ToolTipText = "Host memory utilization statistics, in MiB";
            this.vRPhostMemoryUsage.Width = 300;

            dataGridViewCellStyle41.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle41.Format = "N0";
            dataGridViewCellStyle41.NullValue = null;
            this.vRPoverheadMemory.DefaultCellStyle = dataGridViewCellStyle41;
            this.vRPoverheadMemory.HeaderText = "QS overheadMemory";
            this.vRPoverheadMemory.Name = "vRPoverheadMemory";
            this.vRPoverheadMemory.ReadOnly = true;
            this.vRPoverheadMemory.ToolTipText = "The amount of memory resource (in MiB) that will be used by a virtual machine above its guest memory requirements";
            this.vRPoverheadMemory.Width = 300;

            dataGridViewCellStyle42.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle42.Format = "N0";
            dataGridViewCellStyle42.NullValue = null;
            this.vRPprivateMemory.DefaultCellStyle = dataGridViewCellStyle42;
            this.vRPprivateMemory.HeaderText = "QS privateMemory";
            this.vRPprivateMemory.Name = "vRPprivateMemory";
            this.vRPprivateMemory.ReadOnly = true;
            this.vRPprivateMemory.ToolTipText = "The portion of memory, in MiB, that is granted to a virtual machine from non-shared host memory";
            this.vRPprivateMemory.Width = 200;

            dataGridViewCellStyle43.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle43.Format = "N0";
            dataGridViewCellStyle43.NullValue = null;
            this.vRPsharedMemory.DefaultCellStyle = dataGridViewCellStyle43;
            this.vRPsharedMemory.HeaderText = "QS sharedMemory";
            this.vRPsharedMemory.Name = "vRPsharedMemory";
            this.vRPsharedMemory.ReadOnly = true;
            this.vRPsharedMemory.ToolTipText = "The portion of memory, in MiB, that is granted to a virtual machine from host memory that is shared between VMs. ";
            this.vRPsharedMemory.Width = 200;

            dataGridViewCellStyle44.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle44.Format = "N0";
            dataGridViewCellStyle44.NullValue = null;
            this.vRPstaticMemoryEntitlement.DefaultCellStyle = dataGridViewCellStyle44;
            this.vRPstaticMemoryEntitlement.HeaderText = "QS staticMemoryEntitlement";
            this.vRPstaticMemoryEntitlement.Name = "vRPstaticMemoryEntitlement";
            this.vRPstaticMemoryEntitlement.ReadOnly = true;
            this.vRPstaticMemoryEntitlement.ToolTipText = "The static memory resource entitlement";
            this.vRPstaticMemoryEntitlement.Width = 300;

            dataGridViewCellStyle45.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle45.Format = "N0";
            dataGridViewCellStyle45.NullValue = null;
            this.vRPswappedMemory.DefaultCellStyle = dataGridViewCellStyle45;
            this.vRPswappedMemory.HeaderText = "QS swappedMemory";
            this.vRPswappedMemory.Name = "vRPswappedMemory";
            this.vRPswappedMemory.ReadOnly = true;
            this.vRPswappedMemory.ToolTipText = "The portion of memory, in MiB, that is granted to a virtual machine from the host's swap space";
            this.vRPswappedMemory.Width = 250;

            this.vRPObjectID.HeaderText = "Object ID";
            this.vRPObjectID.Name = "vRPObjectID";
            this.vRPObjectID.ReadOnly = true;
            this.vRPObjectID.ToolTipText = "Resource pool object id";

            this.vRPVISDKServer.HeaderText = "VI SDK Server";
            this.vRPVISDKServer.Name = "vRPVISDKServer";
            this.vRPVISDKServer.ReadOnly = true;
            this.vRPVISDKServer.ToolTipText = "VI SDK Server, where MivaTo gets it's information from";
            this.vRPVISDKServer.Width = 200;

            this.vRPInstanceUUID.HeaderText = "VI SDK UUID";
            this.vRPInstanceUUID.Name = "vRPInstanceUUID";
            this.vRPInstanceUUID.ReadOnly = true;
            this.vRPInstanceUUID.ToolTipText = "A globally unique identifier associated with this service instance";
            this.vRPInstanceUUID.Width = 200;

            // tabvTools
            this.tabvTools.Controls.Add(this.panel10);
            this.tabvTools.Controls.Add(this.panel11);
            this.tabvTools.Location = new Point(4, 22);
            this.tabvTools.Name = "tabvTools";
            this.tabvTools.Size = new Size(1291, 311);
            this.tabvTools.TabIndex = 17;
            this.tabvTools.Text = "vTools";
            this.tabvTools.ToolTipText = "VMware Tools Information";
            this.tabvTools.UseVisualStyleBackColor = true;

            // panel10
            this.panel10.Controls.Add(this.dataGridvTools);
            this.panel10.Dock = DockStyle.Fill;
            this.panel10.Location = new Point(0, 0);
            this.panel10.Margin = new Padding(0);
            this.panel10.Name = "panel10";
            this.panel10.Padding = new Padding(15, 15, 15, 5);
            this.panel10.Size = new Size(1291, 260);
            this.panel10.TabIndex = 3;

            // dataGridvTools
            this.dataGridvTools.AllowUserToAddRows = false;
            this.dataGridvTools.AllowUserToDeleteRows = false;
            this.dataGridvTools.AllowUserToOrderColumns = true;
            this.dataGridvTools.AllowUserToResizeRows = false;
            dataGridViewCellStyle46.BackColor = Color.FromArgb(255, 255, 192);
            this.dataGridvTools.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle46;
            this.dataGridvTools.BackgroundColor = SystemColors.Window;
            this.dataGridvTools.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.dataGridvTools.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridvTools.Columns.AddRange(new DataGridViewColumn[] {
                this.vToolsUpgrade,
                this.vToolsVMName,
                this.vToolsPowerstate,
                this.vToolsTemplate,
                this.vToolsSRMPlaceholder,
                this.vToolsVMVersion,
                this.vToolsTools,
                this.vToolsVersion,
                this.vToolsRequiredVersion,
                this.vToolsUpgradeable,
                this.vToolsUpgradePolicy,
                this.vToolsSyncTime,
                this.vToolsAppState,
                this.vToolsAppHeartbeatStatus,
                this.vToolsKernelCrashed,
                this.vToolsOperationsReady,
                this.vToolsStateChangeSupported,
                this.vToolsInteractiveOperationsReady,
                this.vToolsNotes,
                this.vToolsDatacenter,
                this.vToolsCluster,
                this.vToolsHost,
                this.vToolsFolder,
                this.vToolsOS,
                this.vToolsguestFullName,
                this.vToolsVMRef,
                this.vToolsObjectID,
                this.vToolsUUID,
                this.vToolsVISDKServer,
                this.vToolsInstanceUUID});
            this.dataGridvTools.Dock = DockStyle.Fill;
            this.dataGridvTools.Location = new Point(15, 15);
            this.dataGridvTools.Name = "dataGridvTools";
            this.dataGridvTools.RowHeadersVisible = false;
            this.dataGridvTools.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridvTools.Size = new Size(1261, 240);
            this.dataGridvTools.TabIndex = 0;
            this.dataGridvTools.CellContentClick += new DataGridViewCellEventHandler(this.dataGridvTools_CellContentClick);

            this.vToolsUpgrade.FalseValue = "0";
            this.vToolsUpgrade.Frozen = true;
            this.vToolsUpgrade.HeaderText = "Upgrade";
            this.vToolsUpgrade.Name = "vToolsUpgrade";
            this.vToolsUpgrade.ToolTipText = "Only selectable when Upgradeable is True!";
            this.vToolsUpgrade.TrueValue = "1";
            this.vToolsUpgrade.Width = 54;

            this.vToolsVMName.Frozen = true;
            this.vToolsVMName.HeaderText = "VM";
            this.vToolsVMName.Name = "vToolsVMName";
            this.vToolsVMName.ReadOnly = true;
            this.vToolsVMName.ToolTipText = "Virtual Machine Name";
            this.vToolsVMName.Width = 48;

            this.vToolsPowerstate.HeaderText = "Powerstate";
            this.vToolsPowerstate.Name = "vToolsPowerstate";
            this.vToolsPowerstate.ReadOnly = true;
            this.vToolsPowerstate.ToolTipText = "Power state";
            this.vToolsPowerstate.Width = 85;

            this.vToolsTemplate.HeaderText = "Template";
            this.vToolsTemplate.Name = "vToolsTemplate";
            this.vToolsTemplate.ReadOnly = true;
            this.vToolsTemplate.ToolTipText = "Is VM a template?";
            this.vToolsTemplate.Width = 76;

            this.vToolsSRMPlaceholder.HeaderText = "SRM Placeholder";
            this.vToolsSRMPlaceholder.Name = "vToolsSRMPlaceholder";
            this.vToolsSRMPlaceholder.ReadOnly = true;
            this.vToolsSRMPlaceholder.ToolTipText = "Is VM a SRM Placeholder?";
            this.vToolsSRMPlaceholder.Width = 200;

            dataGridViewCellStyle47.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle47.Format = "N0";
            dataGridViewCellStyle47.NullValue = null;
            this.vToolsVMVersion.DefaultCellStyle = dataGridViewCellStyle47;
            this.vToolsVMVersion.HeaderText = "VM Version";
            this.vToolsVMVersion.Name = "vToolsVMVersion";
            this.vToolsVMVersion.ReadOnly = true;
            this.vToolsVMVersion.ToolTipText = "Virtual machine hardware version.";

            this.vToolsTools.HeaderText = "Tools";
            this.vToolsTools.Name = "vToolsTools";
            this.vToolsTools.ReadOnly = true;
            this.vToolsTools.ToolTipText = "Tools Status";
            this.vToolsTools.Width = 58;

            dataGridViewCellStyle48.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle48.Format = "N0";
            dataGridViewCellStyle48.NullValue = null;
            this.vToolsVersion.DefaultCellStyle = dataGridViewCellStyle48;
            this.vToolsVersion.HeaderText = "Tools Version";
            this.vToolsVersion.Name = "vToolsVersion";
            this.vToolsVersion.ReadOnly = true;
            this.vToolsVersion.Width = 96;

            dataGridViewCellStyle49.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle49.Format = "N0";
            dataGridViewCellStyle49.NullValue = null;
            this.vToolsRequiredVersion.DefaultCellStyle = dataGridViewCellStyle49;
            this.vToolsRequiredVersion.HeaderText = "Required Version";
            this.vToolsRequiredVersion.Name = "vToolsRequiredVersion";
            this.vToolsRequiredVersion.ReadOnly = true;
            this.vToolsRequiredVersion.Width = 150;

            this.vToolsUpgradeable.HeaderText = "Upgradeable";
            this.vToolsUpgradeable.Name = "vToolsUpgradeable";
            this.vToolsUpgradeable.ReadOnly = true;
            this.vToolsUpgradeable.ToolTipText = "Can we automatically upgrade?";
            this.vToolsUpgradeable.Width = 93;

            this.vToolsUpgradePolicy.HeaderText = "Upgrade Policy";
            this.vToolsUpgradePolicy.Name = "vToolsUpgradePolicy";
            this.vToolsUpgradePolicy.ReadOnly = true;
            this.vToolsUpgradePolicy.ToolTipText = "Tools upgrade policy setting for the virtual machine.";
            this.vToolsUpgradePolicy.Width = 200;

            this.vToolsSyncTime.HeaderText = "Sync time";
            this.vToolsSyncTime.Name = "vToolsSyncTime";
            this.vToolsSyncTime.ReadOnly = true;
            this.vToolsSyncTime.ToolTipText = "Indicates whether or not the tools program will sync time with the host time. ";

            this.vToolsAppState.HeaderText = "App status";
            this.vToolsAppState.Name = "vToolsAppState";
            this.vToolsAppState.ReadOnly = true;
            this.vToolsAppState.ToolTipText = "Application state";

            this.vToolsAppHeartbeatStatus.HeaderText = "Heartbeat status";
            this.vToolsAppHeartbeatStatus.Name = "vToolsAppHeartbeatStatus";
            this.vToolsAppHeartbeatStatus.ReadOnly = true;
            this.vToolsAppHeartbeatStatus.ToolTipText = "Application heartbeat status";
            this.vToolsAppHeartbeatStatus.Width = 200;

            this.vToolsKernelCrashed.HeaderText = "Kernel Crash state";
            this.vToolsKernelCrashed.Name = "vToolsKernelCrashed";
            this.vToolsKernelCrashed.ReadOnly = true;
            this.vToolsKernelCrashed.ToolTipText = "Guest operating system's kernel crash state";
            this.vToolsKernelCrashed.Width = 200;

            this.vToolsOperationsReady.HeaderText = "Operation Ready";
            this.vToolsOperationsReady.Name = "vToolsOperationsReady";
            this.vToolsOperationsReady.ReadOnly = true;
            this.vToolsOperationsReady.ToolTipText = "Guest Operations availability";
            this.vToolsOperationsReady.Width = 200;

            this.vToolsStateChangeSupported.HeaderText = "State change support";
            this.vToolsStateChangeSupported.Name = "vToolsStateChangeSupported";
            this.vToolsStateChangeSupported.ReadOnly = true;
            this.vToolsStateChangeSupported.ToolTipText = "State change support";
            this.vToolsStateChangeSupported.Width = 200;

            this.vToolsInteractiveOperationsReady.HeaderText = "Interactive Guest";
            this.vToolsInteractiveOperationsReady.Name = "vToolsInteractiveOperationsReady";
            this.vToolsInteractiveOperationsReady.ReadOnly = true;
            this.vToolsInteractiveOperationsReady.ToolTipText = "Interactive Guest Operations availability";
            this.vToolsInteractiveOperationsReady.Width = 200;

            this.vToolsNotes.HeaderText = "Annotation";
            this.vToolsNotes.Name = "vToolsNotes";
            this.vToolsNotes.ReadOnly = true;
            this.vToolsNotes.ToolTipText = "Description for the virtual machine";
            this.vToolsNotes.Width = 60;

            this.vToolsDatacenter.HeaderText = "Datacenter";
            this.vToolsDatacenter.Name = "vToolsDatacenter";
            this.vToolsDatacenter.ReadOnly = true;
            this.vToolsDatacenter.ToolTipText = "Datacenter name";

            this.vToolsCluster.HeaderText = "Cluster";
            this.vToolsCluster.Name = "vToolsCluster";
            this.vToolsCluster.ReadOnly = true;
            this.vToolsCluster.ToolTipText = "Cluster name";

            this.vToolsHost.HeaderText = "Host";
            this.vToolsHost.Name = "vToolsHost";
            this.vToolsHost.ReadOnly = true;
            this.vToolsHost.ToolTipText = "The host on which the vm is running";
            this.vToolsHost.Width = 54;

            this.vToolsFolder.HeaderText = "Folder";
            this.vToolsFolder.Name = "vToolsFolder";
            this.vToolsFolder.ReadOnly = true;
            this.vToolsFolder.ToolTipText = "VM folder name";

            this.vToolsOS.HeaderText = "OS according to the configuration file";
            this.vToolsOS.Name = "vToolsOS";
            this.vToolsOS.ReadOnly = true;
            this.vToolsOS.ToolTipText = "Guest operating system according to the Configuration file.";
            this.vToolsOS.Width = 300;

            this.vToolsguestFullName.HeaderText = "OS according to the VMware Tools";
            this.vToolsguestFullName.Name = "vToolsguestFullName";
            this.vToolsguestFullName.ReadOnly = true;
            this.vToolsguestFullName.ToolTipText = "Guest operating system according to the VMware Tools.";
            this.vToolsguestFullName.Width = 300;

            this.vToolsVMRef.HeaderText = "VMRef";
            this.vToolsVMRef.Name = "vToolsVMRef";
            this.vToolsVMRef.ReadOnly = true;
            this.vToolsVMRef.ToolTipText = "Internal use";
            this.vToolsVMRef.Width = 65;

            this.vToolsObjectID.HeaderText = "VM ID";
            this.vToolsObjectID.Name = "vToolsObjectID";
            this.vToolsObjectID.ReadOnly = true;
            this.vToolsObjectID.ToolTipText = "VM Object ID";

            this.vToolsUUID.HeaderText = "VM UUID";
            this.vToolsUUID.Name = "vToolsUUID";
            this.vToolsUUID.ReadOnly = true;
            this.vToolsUUID.ToolTipText = "VirtualCenter-specific 128-bit UUID of a virtual machine";

            this.vToolsVISDKServer.HeaderText = "VI SDK Server";
            this.vToolsVISDKServer.Name = "vToolsVISDKServer";
            this.vToolsVISDKServer.ReadOnly = true;
            this.vToolsVISDKServer.ToolTipText = "VI SDK Server, where MivaTo gets it's information from";
            this.vToolsVISDKServer.Width = 150;

            this.vToolsInstanceUUID.HeaderText = "VI SDK UUID";
            this.vToolsInstanceUUID.Name = "vToolsInstanceUUID";
            this.vToolsInstanceUUID.ReadOnly = true;
            this.vToolsInstanceUUID.ToolTipText = "A globally unique identifier associated with this service instance";

            // panel11
            this.panel11.Controls.Add(this.button1);
            this.panel11.Dock = DockStyle.Bottom;
            this.panel11.Location = new Point(0, 260);
            this.panel11.Name = "panel11";
            this.panel11.Padding = new Padding(15, 12, 15, 12);
            this.panel11.Size = new Size(1291, 51);
            this.panel11.TabIndex = 2;

            // button1
            this.button1.Dock = DockStyle.Fill;
            this.button1.Location = new Point(15, 12);
            this.button1.Name = "button1";
            this.button1.Size = new Size(1261, 27);
            this.button1.TabIndex = 0;
            this.button1.Text = "Upgrade VMware Tools";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.btVMUpgrade_Click);

            // tabvSnapshot
            this.tabvSnapshot.Controls.Add(this.panel9);
            this.tabvSnapshot.Location = new Point(4, 22);
            this.tabvSnapshot.Name = "tabvSnapshot";
            this.tabvSnapshot.Size = new Size(1291, 311);
            this.tabvSnapshot.TabIndex = 16;
            this.tabvSnapshot.Text = "vSnapshot";
            this.tabvSnapshot.ToolTipText = "Virtual Snapshot Information";
            this.tabvSnapshot.UseVisualStyleBackColor = true;

            // panel9
            this.panel9.Controls.Add(this.dataGridvSnapshot);
            this.panel9.Dock = DockStyle.Fill;
            this.panel9.Location = new Point(0, 0);
            this.panel9.Name = "panel9";
            this.panel9.Padding = new Padding(15);
            this.panel9.Size = new Size(1291, 311);
            this.panel9.TabIndex = 3;

            // dataGridvSnapshot
            this.dataGridvSnapshot.AllowUserToAddRows = false;
            this.dataGridvSnapshot.AllowUserToDeleteRows = false;
            this.dataGridvSnapshot.AllowUserToOrderColumns = true;
            this.dataGridvSnapshot.AllowUserToResizeRows = false;
            dataGridViewCellStyle50.BackColor = Color.FromArgb(255, 255, 192);
            this.dataGridvSnapshot.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle50;
            this.dataGridvSnapshot.BackgroundColor = SystemColors.Window;
            this.dataGridvSnapshot.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.dataGridvSnapshot.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridvSnapshot.Columns.AddRange(new DataGridViewColumn[] {
                this.vSnapshotVMName,
                this.vSnapshotPowerstate,
                this.vSnapshotName,
                this.vSnapshotDescription,
                this.vSnapshotCreateTime,
                this.vSnapshotFilename,
                this.vSnapshotSizeVmsn,
                this.vSnapshotSizeTotal,
                this.vSnapshotQuiesced,
                this.vSnapshotState,
                this.vSnapshotNotes,
                this.vSnapshotDatacenter,
                this.vSnapshotCluster,
                this.vSnapshotHost,
                this.vSnapshotFolder,
                this.vSnapshotOS,
                this.vSnapshotOSTools,
                this.vSnapshotObjectID,
                this.vSnapshotUUID,
                this.vSnapshotVISDKServer,
                this.vSnapshotInstanceUUID});
            this.dataGridvSnapshot.Dock = DockStyle.Fill;
            this.dataGridvSnapshot.Location = new Point(15, 15);
            this.dataGridvSnapshot.Name = "dataGridvSnapshot";
            this.dataGridvSnapshot.RowHeadersVisible = false;
            this.dataGridvSnapshot.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridvSnapshot.Size = new Size(1261, 281);
            this.dataGridvSnapshot.TabIndex = 2;

            this.vSnapshotVMName.Frozen = true;
            this.vSnapshotVMName.HeaderText = "VM";
            this.vSnapshotVMName.Name = "vSnapshotVMName";
            this.vSnapshotVMName.ReadOnly = true;
            this.vSnapshotVMName.ToolTipText = "Virtual Machine Name";
            this.vSnapshotVMName.Width = 48;

            this.vSnapshotPowerstate.HeaderText = "Powerstate";
            this.vSnapshotPowerstate.Name = "vSnapshotPowerstate";
            this.vSnapshotPowerstate.ReadOnly = true;
            this.vSnapshotPowerstate.ToolTipText = "Power State";

            this.vSnapshotName.HeaderText = "Name";
            this.vSnapshotName.Name = "vSnapshotName";
            this.vSnapshotName.ReadOnly = true;
            this.vSnapshotName.ToolTipText = "Name of the snapshot. ";
            this.vSnapshotName.Width = 60;

            this.vSnapshotDescription.HeaderText = "Description";
            this.vSnapshotDescription.Name = "vSnapshotDescription";
            this.vSnapshotDescription.ReadOnly = true;
            this.vSnapshotDescription.ToolTipText = "Description of the snapshot.";
            this.vSnapshotDescription.Width = 85;

            dataGridViewCellStyle51.Format = "G";
            dataGridViewCellStyle51.NullValue = null;
            this.vSnapshotCreateTime.DefaultCellStyle = dataGridViewCellStyle51;
            this.vSnapshotCreateTime.HeaderText = "Date / time";
            this.vSnapshotCreateTime.Name = "vSnapshotCreateTime";
            this.vSnapshotCreateTime.ReadOnly = true;
            this.vSnapshotCreateTime.ToolTipText = "The date and time the snapshot was taken.";
            this.vSnapshotCreateTime.Width = 85;

            this.vSnapshotFilename.HeaderText = "Filename";
            this.vSnapshotFilename.Name = "vSnapshotFilename";
            this.vSnapshotFilename.ReadOnly = true;
            this.vSnapshotFilename.ToolTipText = "Filename";

            dataGridViewCellStyle52.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle52.Format = "N4";
            dataGridViewCellStyle52.NullValue = null;
            this.vSnapshotSizeVmsn.DefaultCellStyle = dataGridViewCellStyle52;
            this.vSnapshotSizeVmsn.HeaderText = "Size MiB (vmsn)";
            this.vSnapshotSizeVmsn.Name = "vSnapshotSizeVmsn";
            this.vSnapshotSizeVmsn.ReadOnly = true;
            this.vSnapshotSizeVmsn.ToolTipText = "Size of memory state at the time of the snapshot in MiBs";
            this.vSnapshotSizeVmsn.Width = 150;

            dataGridViewCellStyle53.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle53.Format = "N4";
            dataGridViewCellStyle53.NullValue = null;
            this.vSnapshotSizeTotal.DefaultCellStyle = dataGridViewCellStyle53;
            this.vSnapshotSizeTotal.HeaderText = "Size MiB (total)";
            this.vSnapshotSizeTotal.Name = "vSnapshotSizeTotal";
            this.vSnapshotSizeTotal.ReadOnly = true;
            this.vSnapshotSizeTotal.ToolTipText = "Total size of all snapshot files for this VM in MiB";
            this.vSnapshotSizeTotal.Width = 150;

            this.vSnapshotQuiesced.HeaderText = "Quiesced";
            this.vSnapshotQuiesced.Name = "vSnapshotQuiesced";
            this.vSnapshotQuiesced.ReadOnly = true;
            this.vSnapshotQuiesced.ToolTipText = "Flag to indicate whether or not the snapshot was created with the \"quiesce\" option, ensuring a consistent state of the file system.";
            this.vSnapshotQuiesced.Width = 77;

            this.vSnapshotState.HeaderText = "State";
            this.vSnapshotState.Name = "vSnapshotState";
            this.vSnapshotState.ReadOnly = true;
            this.vSnapshotState.ToolTipText = "The power state of the virtual machine when this snapshot was taken.";
            this.vSnapshotState.Width = 57;

            this.vSnapshotNotes.HeaderText = "Annotation";
            this.vSnapshotNotes.Name = "vSnapshotNotes";
            this.vSnapshotNotes.ReadOnly = true;
            this.vSnapshotNotes.ToolTipText = "Description for the virtual machine";
            this.vSnapshotNotes.Width = 60;

            this.vSnapshotDatacenter.HeaderText = "Datacenter";
            this.vSnapshotDatacenter.Name = "vSnapshotDatacenter";
            this.vSnapshotDatacenter.ReadOnly = true;
            this.vSnapshotDatacenter.ToolTipText = "Datacenter name";

            this.vSnapshotCluster.HeaderText = "Cluster";
            this.vSnapshotCluster.Name = "vSnapshotCluster";
            this.vSnapshotCluster.ReadOnly = true;
            this.vSnapshotCluster.ToolTipText = "Cluster name";

            this.vSnapshotHost.HeaderText = "Host";
            this.vSnapshotHost.Name = "vSnapshotHost";
            this.vSnapshotHost.ReadOnly = true;
            this.vSnapshotHost.ToolTipText = "The host on which the vm is running";
            this.vSnapshotHost.Width = 54;

            this.vSnapshotFolder.HeaderText = "Folder";
            this.vSnapshotFolder.Name = "vSnapshotFolder";
            this.vSnapshotFolder.ReadOnly = true;
            this.vSnapshotFolder.ToolTipText = "VM folder name";

            this.vSnapshotOS.HeaderText = "OS according to the configuration file";
            this.vSnapshotOS.Name = "vSnapshotOS";
            this.vSnapshotOS.ReadOnly = true;
            this.vSnapshotOS.ToolTipText = "Guest operating system according to the Configuration file.";
            this.vSnapshotOS.Width = 300;

            this.vSnapshotOSTools.HeaderText = "OS according to the VMware Tools";
            this.vSnapshotOSTools.Name = "vSnapshotOSTools";
            this.vSnapshotOSTools.ReadOnly = true;
            this.vSnapshotOSTools.ToolTipText = "Guest operating system according to VMware tools";
            this.vSnapshotOSTools.Width = 300;

            this.vSnapshotObjectID.HeaderText = "VM ID";
            this.vSnapshotObjectID.Name = "vSnapshotObjectID";
            this.vSnapshotObjectID.ReadOnly = true;
            this.vSnapshotObjectID.ToolTipText = "VM Object ID";

            this.vSnapshotUUID.HeaderText = "VM UUID";
            this.vSnapshotUUID.Name = "vSnapshotUUID";
            this.vSnapshotUUID.ReadOnly = true;
            this.vSnapshotUUID.ToolTipText = "VirtualCenter-specific 128-bit UUID of a virtual machine";

            this.vSnapshotVISDKServer.HeaderText = "VI SDK Server";
            this.vSnapshotVISDKServer.Name = "vSnapshotVISDKServer";
            this.vSnapshotVISDKServer.ReadOnly = true;
            this.vSnapshotVISDKServer.ToolTipText = "VI SDK Server, where MivaTo gets it's information from";
            this.vSnapshotVISDKServer.Width = 150;

            this.vSnapshotInstanceUUID.HeaderText = "VI SDK UUID";
            this.vSnapshotInstanceUUID.Name = "vSnapshotInstanceUUID";
            this.vSnapshotInstanceUUID.ReadOnly = true;
            this.vSnapshotInstanceUUID.ToolTipText = "A globally unique identifier associated with this service instance";

            // tabvCD
            this.tabvCD.Controls.Add(this.panel12);
            this.tabvCD.Controls.Add(this.panel13);
            this.tabvCD.Location = new Point(4, 22);
            this.tabvCD.Name = "tabvCD";
            this.tabvCD.Size = new Size(1291, 311);
            this.tabvCD.TabIndex = 15;
            this.tabvCD.Text = "vCD";
            this.tabvCD.ToolTipText = "Virtual CD Information";
            this.tabvCD.UseVisualStyleBackColor = true;

            // panel12
            this.panel12.Controls.Add(this.dataGridvCD);
            this.panel12.Dock = DockStyle.Fill;
            this.panel12.Location = new Point(0, 0);
            this.panel12.Name = "panel12";
            this.panel12.Padding = new Padding(15, 15, 15, 5);
            this.panel12.Size = new Size(1291, 260);
            this.panel12.TabIndex = 6;

            // dataGridvCD
            this.dataGridvCD.AllowUserToAddRows = false;
            this.dataGridvCD.AllowUserToDeleteRows = false;
            this.dataGridvCD.AllowUserToOrderColumns = true;
            this.dataGridvCD.AllowUserToResizeRows = false;
            dataGridViewCellStyle54.BackColor = Color.FromArgb(255, 255, 192);
            this.dataGridvCD.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle54;
            this.dataGridvCD.BackgroundColor = SystemColors.Window;
            this.dataGridvCD.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.dataGridvCD.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        }

        #endregion
    }
}
