using Microsoft.Win32;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace MivaTo
{
    public partial class FMain : Form
    {
        /// <summary>
        /// Tab order follows the TabPages.Controls.Add sequence; "N0" columns show whole numbers
        /// with group separators.
        /// </summary>
        private void InitializeComponentPart7()
        {
            DataGridViewCellStyle dataGridViewCellStyle16 = new DataGridViewCellStyle(); // vCPU tab
            DataGridViewCellStyle dataGridViewCellStyle17 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle18 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle19 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle20 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle21 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle22 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle27 = new DataGridViewCellStyle(); //vInfo tab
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
            DataGridViewCellStyle dataGridViewCellStyle58 = new DataGridViewCellStyle();

            // vCPUMaxCpuUsage 
            dataGridViewCellStyle16.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle16.Format = "N0";
            dataGridViewCellStyle16.NullValue = null;
            this.vCPUMaxCpuUsage.DefaultCellStyle = dataGridViewCellStyle16;
            this.vCPUMaxCpuUsage.HeaderText = "Max";
            this.vCPUMaxCpuUsage.Name = "vCPUMaxCpuUsage";
            this.vCPUMaxCpuUsage.ReadOnly = true;
            this.vCPUMaxCpuUsage.ToolTipText = "Max CPU Usage";
            this.vCPUMaxCpuUsage.Width = 52;
            // 
            // vCPUOverallCpuUsage 
            dataGridViewCellStyle17.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle17.Format = "N0";
            dataGridViewCellStyle17.NullValue = null;
            this.vCPUOverallCpuUsage.DefaultCellStyle = dataGridViewCellStyle17;
            this.vCPUOverallCpuUsage.HeaderText = "Overall";
            this.vCPUOverallCpuUsage.Name = "vCPUOverallCpuUsage";
            this.vCPUOverallCpuUsage.ReadOnly = true;
            this.vCPUOverallCpuUsage.ToolTipText = "Overall CPU Usage";
            this.vCPUOverallCpuUsage.Width = 65;
            // 
            // vCPUSharesLevel 
            this.vCPUSharesLevel.HeaderText = "Level";
            this.vCPUSharesLevel.Name = "vCPUSharesLevel";
            this.vCPUSharesLevel.ReadOnly = true;
            this.vCPUSharesLevel.ToolTipText = "Shares level";
            this.vCPUSharesLevel.Width = 58;
            // 
            // vCPUShares 
            dataGridViewCellStyle18.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle18.Format = "N0";
            dataGridViewCellStyle18.NullValue = null;
            this.vCPUShares.DefaultCellStyle = dataGridViewCellStyle18;
            this.vCPUShares.HeaderText = "Shares";
            this.vCPUShares.Name = "vCPUShares";
            this.vCPUShares.ReadOnly = true;
            this.vCPUShares.ToolTipText = "Number of Shares";
            this.vCPUShares.Width = 65;
            // 
            // vCPUReservation 
            dataGridViewCellStyle19.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle19.Format = "N0";
            dataGridViewCellStyle19.NullValue = null;
            this.vCPUReservation.DefaultCellStyle = dataGridViewCellStyle19;
            this.vCPUReservation.HeaderText = "Reservation";
            this.vCPUReservation.Name = "vCPUReservation";
            this.vCPUReservation.ReadOnly = true;
            this.vCPUReservation.ToolTipText = "CPU Reservation";
            this.vCPUReservation.Width = 89;
            // 
            // vCPUStaticCpuEntitlement 
            dataGridViewCellStyle20.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle20.Format = "N0";
            dataGridViewCellStyle20.NullValue = null;
            this.vCPUStaticCpuEntitlement.DefaultCellStyle = dataGridViewCellStyle20;
            this.vCPUStaticCpuEntitlement.HeaderText = "Entitlement";
            this.vCPUStaticCpuEntitlement.Name = "vCPUStaticCpuEntitlement";
            this.vCPUStaticCpuEntitlement.ReadOnly = true;
            this.vCPUStaticCpuEntitlement.ToolTipText = "The static CPU resource entitlement for a virtual machine";
            // 
            // vCPUDistributedCpuEntitlement 
            dataGridViewCellStyle21.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle21.Format = "N0";
            dataGridViewCellStyle21.NullValue = null;
            this.vCPUDistributedCpuEntitlement.DefaultCellStyle = dataGridViewCellStyle21;
            this.vCPUDistributedCpuEntitlement.HeaderText = "DRS Entitlement";
            this.vCPUDistributedCpuEntitlement.Name = "vCPUDistributedCpuEntitlement";
            this.vCPUDistributedCpuEntitlement.ReadOnly = true;
            this.vCPUDistributedCpuEntitlement.ToolTipText = "This is the amount of CPU resource, in MHz, that this VM is entitled to, as calculated by DRS";
            this.vCPUDistributedCpuEntitlement.Width = 150;
            // 
            // vCPUReservationLimit 
            dataGridViewCellStyle22.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle22.Format = "N0";
            dataGridViewCellStyle22.NullValue = null;
            this.vCPUReservationLimit.DefaultCellStyle = dataGridViewCellStyle22;
            this.vCPUReservationLimit.HeaderText = "Limit";
            this.vCPUReservationLimit.Name = "vCPUReservationLimit";
            this.vCPUReservationLimit.ReadOnly = true;
            this.vCPUReservationLimit.ToolTipText = "CPU Reservation Limit";
            this.vCPUReservationLimit.Width = 53;
            // vCPUHotAdd 
            this.vCPUHotAdd.HeaderText = "Hot Add";
            this.vCPUHotAdd.Name = "vCPUHotAdd";
            this.vCPUHotAdd.ReadOnly = true;
            this.vCPUHotAdd.ToolTipText = "Whether virtual processors can be added while this virtual machine is running.";
            // vCPUHotRemove 
            this.vCPUHotRemove.HeaderText = "Hot Remove";
            this.vCPUHotRemove.Name = "vCPUHotRemove";
            this.vCPUHotRemove.ReadOnly = true;
            this.vCPUHotRemove.ToolTipText = "Whether virtual processors can be removed while this virtual machine is running";
            // 
            // vCPUNumaOnCpuHotaddExposed
            this.vCPUNumaOnCpuHotaddExposed.HeaderText = "Numa Hotadd Exposed";
            this.vCPUNumaOnCpuHotaddExposed.Name = "vCPUNumaOnCpuHotaddExposed";
            this.vCPUNumaOnCpuHotaddExposed.ReadOnly = true;
            this.vCPUNumaOnCpuHotaddExposed.ToolTipText = "Whether virtual NUMA topology is exposed when CPU hotadd is enabled. ";
            this.vCPUNumaOnCpuHotaddExposed.Width = 250;
            // vCPUAnnotation 
            this.vCPUNotes.HeaderText = "Annotation";
            this.vCPUNotes.Name = "vCPUNotes";
            this.vCPUNotes.ReadOnly = true;
            this.vCPUNotes.ToolTipText = "Description for the virtual machine";
            this.vCPUNotes.Width = 60;
            // vCPUDatacenter 
            this.vCPUDatacenter.HeaderText = "Datacenter";
            this.vCPUDatacenter.Name = "vCPUDatacenter";
            this.vCPUDatacenter.ReadOnly = true;
            this.vCPUDatacenter.ToolTipText = "Datacenter name";
            // vCPUCluster 
            this.vCPUCluster.HeaderText = "Cluster";
            this.vCPUCluster.Name = "vCPUCluster";
            this.vCPUCluster.ReadOnly = true;
            this.vCPUCluster.ToolTipText = "Cluster name";
            // vCPUHost 
            this.vCPUHost.HeaderText = "Host";
            this.vCPUHost.Name = "vCPUHost";
            this.vCPUHost.ReadOnly = true;
            this.vCPUHost.ToolTipText = "The host on which the vm is running";
            this.vCPUHost.Width = 54;
            // 
            // vCPUFolder
            this.vCPUFolder.HeaderText = "Folder";
            this.vCPUFolder.Name = "vCPUFolder";
            this.vCPUFolder.ReadOnly = true;
            this.vCPUFolder.ToolTipText = "VM folder name";
            // vCPUOS 
            this.vCPUOS.HeaderText = "OS according to the configuration file";
            this.vCPUOS.Name = "vCPUOS";
            this.vCPUOS.ReadOnly = true;
            this.vCPUOS.ToolTipText = "Guest operating system according to the Configuration file.";
            this.vCPUOS.Width = 300;
            // 
            // vCPUOSTools 
            this.vCPUOSTools.HeaderText = "OS according to the VMware Tools";
            this.vCPUOSTools.Name = "vCPUOSTools";
            this.vCPUOSTools.ReadOnly = true;
            this.vCPUOSTools.ToolTipText = "Guest operating system according to VMware tools";
            this.vCPUOSTools.Width = 300;
            // vCPUObjectID 
            this.vCPUObjectID.HeaderText = "VM ID";
            this.vCPUObjectID.Name = "vCPUObjectID";
            this.vCPUObjectID.ReadOnly = true;
            this.vCPUObjectID.ToolTipText = "VM Object ID";
            // 
            // vCPUUUID 
            this.vCPUUUID.HeaderText = "VM UUID";
            this.vCPUUUID.Name = "vCPUUUID";
            this.vCPUUUID.ReadOnly = true;
            this.vCPUUUID.ToolTipText = "VirtualCenter-specific 128-bit UUID of a virtual machine";
            // 
            // vCPUVISDKServer 
            this.vCPUVISDKServer.HeaderText = "VI SDK Server";
            this.vCPUVISDKServer.Name = "vCPUVISDKServer";
            this.vCPUVISDKServer.ReadOnly = true;
            this.vCPUVISDKServer.ToolTipText = "VI SDK Server, where MivaTo gets it's information from";
            this.vCPUVISDKServer.Width = 150;
            // vCPUInstanceUUID 
            this.vCPUInstanceUUID.HeaderText = "VI SDK UUID";
            this.vCPUInstanceUUID.Name = "vCPUInstanceUUID";
            this.vCPUInstanceUUID.ReadOnly = true;
            this.vCPUInstanceUUID.ToolTipText = "A globally unique identifier associated with this service instance";
            // 
            // vInfo
            //
            this.tabvInfo.Controls.Add(this.panel4);
            this.tabvInfo.Location = new System.Drawing.Point(4, 22);
            this.tabvInfo.Name = "tabvInfo";
            this.tabvInfo.Size = new System.Drawing.Size(1291, 311);
            this.tabvInfo.TabIndex = 8;
            this.tabvInfo.Text = "vInfo";
            this.tabvInfo.ToolTipText = "Virtual Machine Information";
            this.tabvInfo.UseVisualStyleBackColor = true;
            //
            //panel4
            //
            this.panel4.Controls.Add(this.dataGridvInfo);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new System.Windows.Forms.Padding(15);
            this.panel4.Size = new System.Drawing.Size(1291, 311);
            this.panel4.TabIndex = 3;
            //
            // dataGridvInfo
            //
            this.dataGridvInfo.AllowUserToAddRows = false;
            this.dataGridvInfo.AllowUserToDeleteRows = false;
            this.dataGridvInfo.AllowUserToOrderColumns = true;
            this.dataGridvInfo.AllowUserToResizeRows = false;
            dataGridViewCellStyle27.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.dataGridvInfo.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle27;
            this.dataGridvInfo.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridvInfo.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.dataGridvInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridvInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                                                                                                  this.vInfoVMName,
                                                                                                  this.vInfoPowerstate,
                                                                                                  this.vInfoTemplate,
                                                                                                  this.vInfoSRMPlaceHolder,
                                                                                                  this.vInfoConfigStatus,
                                                                                                  this.vInfoGuestHostName,
                                                                                                  this.vInfoConnectionState,
                                                                                                  this.vInfoGuestState,
                                                                                                  this.vInfoHeartbeat,
                                                                                                  this.vInfoConsolidationNeeded,
                                                                                                  this.vInfoBootTime,
                                                                                                  this.vInfoSuspendTime,
                                                                                                  this.vInfoCreateDate,
                                                                                                  this.vInfoChangeVersion,
                                                                                                  this.vInfoCPUs,
                                                                                                  this.vInfoMemory,
                                                                                                  this.vInfoNICs,
                                                                                                  this.vInfoNumVirtualDisks,
                                                                                                  this.vInfoTotalDiskCapacityMiB,
                                                                                                  this.vInfominRequiredEVCModeKey,
                                                                                                  this.vInfoLatencySensitivity,
                                                                                                  this.vInfoEnableUUID,
                                                                                                  this.vINfoCBT,
                                                                                                  this.vInfoPrimaryIPAddress,
                                                                                                  this.vInfoNetwork1,
                                                                                                  this.vInfoNetwork2,
                                                                                                  this.vInfoNetwork3,
                                                                                                  this.vInfoNetwork4,
                                                                                                  this.vInfoNetwork5,
                                                                                                  this.vInfoNetwork6,
                                                                                                  this.vInfoNetwork7,
                                                                                                  this.vInfoNetwork8,
                                                                                                  this.vInfoNumDisplays,
                                                                                                  this.vInfoVideoRamKiB,
                                                                                                  this.vInfoResourcepool,
                                                                                                  this.vInfoFolderId,
                                                                                                  this.vInfoFolder,
                                                                                                  this.vInfovApp,
                                                                                                  this.vInfoDASProtection,
                                                                                                  this.vInfoFaultToleranceState,
                                                                                                  this.vInfoFTInfoRole,
                                                                                                  this.vInfoFTLatencyStatus,
                                                                                                  this.vInfoFTLogBandwidth,
                                                                                                  this.vInfoFTSecondaryLatency,
                                                                                                  this.vInfoProvisioned,
                                                                                                  this.vInfoInUse,
                                                                                                  this.vInfoUnshared,
                                                                                                  this.vInfoHARestartPriority,
                                                                                                  this.vInfoHAIsolationResponse,
                                                                                                  this.vInfoVMmonitoring,
                                                                                                  this.vInfoClusterRule,
                                                                                                  this.vInfoClusterRuleName,
                                                                                                  this.vInfoInstallBootRequired,
                                                                                                  this.vInfoBootDelay,
                                                                                                  this.vInfoBootRetryDelay,
                                                                                                  this.vInfoBootRetryEnabled,
                                                                                                  this.vInfoBootBios,
                                                                                                  this.vInfoRebootPowerOff,
                                                                                                  this.vInfoEfiSecureBoot,
                                                                                                  this.vInfoFirmware,
                                                                                                  this.VInfoVersion,
                                                                                                  this.vInfoHWUpgradeStatus,
                                                                                                  this.vInfoHWUpgradePolicy,
                                                                                                  this.vInfoHWTarget,
                                                                                                  this.vInfopath,
                                                                                                  this.vInfoLogDirectory,
                                                                                                  this.vInfoSnapshotDirectory,
                                                                                                  this.vInfoSuspendDirectory,
                                                                                                  this.vInfoNotes,
                                                                                                  this.vInfoDataCenter,
                                                                                                  this.vInfoCluster,
                                                                                                  this.vInfoHost,
                                                                                                  this.vInfoOS,
                                                                                                  this.vInfoOSTools,
                                                                                                  this.vInfoObjectID,
                                                                                                  this.vInfoSMBIOSUUID,
                                                                                                  this.vInfoUUID,
                                                                                                  this.vInfoVISDKServerType,
                                                                                                  this.vInfoVISDKAPI,
                                                                                                  this.vInfoVISDKServer,
                                                                                                  this.vInfoInstanceUUID});
            this.dataGridvInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridvInfo.Location = new System.Drawing.Point(15, 15);
            this.dataGridvInfo.Name = "dataGridvInfo";
            this.dataGridvInfo.RowHeadersVisible = false;
            this.dataGridvInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridvInfo.Size = new System.Drawing.Size(1261, 281);
            this.dataGridvInfo.TabIndex = 2;
            //
            // vInfoVMName
            //
            this.vInfoVMName.Frozen = true;
            this.vInfoVMName.HeaderText = "VM";
            this.vInfoVMName.Name = "vInfoVMName";
            this.vInfoVMName.ReadOnly = true;
            this.vInfoVMName.ToolTipText = "Virtual Machine Name";
            this.vInfoVMName.Width = 200;
            //
            // vInfoPowerstate
            //
            this.vInfoPowerstate.HeaderText = "Powerstate";
            this.vInfoPowerstate.Name = "vInfoPowerstate";
            this.vInfoPowerstate.ReadOnly = true;
            this.vInfoPowerstate.ToolTipText = "Power State";
            //
            // vInfoTemplate
            //
            this.vInfoTemplate.HeaderText = "Template";
            this.vInfoTemplate.Name = "vInfoTemplate";
            this.vInfoTemplate.ReadOnly = true;
            this.vInfoTemplate.ToolTipText = "Is VM a template?";
            //
            // vInfoSRMPlaceHolder 
            //
            this.vInfoSRMPlaceHolder.HeaderText = "SRM Placeholder";
            this.vInfoSRMPlaceHolder.Name = "vInfoSRMPlaceHolder";
            this.vInfoSRMPlaceHolder.ReadOnly = true;
            this.vInfoSRMPlaceHolder.ToolTipText = "Is VM SRM Placeholder?";
            this.vInfoSRMPlaceHolder.Width = 200;
            //
            // ConfigStatus 
            //
            this.vInfoConfigStatus.HeaderText = "Config status";
            this.vInfoConfigStatus.Name = "vInfoConfigStatus";
            this.vInfoConfigStatus.ReadOnly = true;
            this.vInfoConfigStatus.ToolTipText = "Config status";
            //
            // vInfoGuestHostName 
            //
            this.vInfoGuestHostName.HeaderText = "DNS Name";
            this.vInfoGuestHostName.Name = "vInfoGuestHostName";
            this.vInfoGuestHostName.ReadOnly = true;
            this.vInfoGuestHostName.ToolTipText = "DNS Name of the guest operating system ";
            //
            // vInfoConnectionState 
            //
            this.vInfoConnectionState.HeaderText = "Connection state";
            this.vInfoConnectionState.Name = "vInfoConnectionState";
            this.vInfoConnectionState.ReadOnly = true;
            this.vInfoConnectionState.ToolTipText = "Indicates whether or not the virtual machine is available for management";
            this.vInfoConnectionState.Width = 150;
            //
            // vInfoGuestState 
            //
            this.vInfoGuestState.HeaderText = "Guest state";
            this.vInfoGuestState.Name = "vInfoGuestState";
            this.vInfoGuestState.ReadOnly = true;
            this.vInfoGuestState.ToolTipText = "Operation mode of guest operating system";
            //
            // vInfoHeartbeat 
            //
            this.vInfoHeartbeat.HeaderText = "Heartbeat";
            this.vInfoHeartbeat.Name = "vInfoHeartbeat";
            this.vInfoHeartbeat.ReadOnly = true;
            this.vInfoHeartbeat.ToolTipText = "The heartbeat status";
            //
            // vInfoConsolidationNeeded 
            //
            this.vInfoConsolidationNeeded.HeaderText = "Consolidation Needed";
            this.vInfoConsolidationNeeded.Name = "vInfoConsolidationNeeded";
            this.vInfoConsolidationNeeded.ReadOnly = true;
            this.vInfoConsolidationNeeded.ToolTipText = "Whether any disk of the virtual machine requires consolidation switch.";
            this.vInfoConsolidationNeeded.Width = 200;
            //
            // vInfoBootTime 
            //
            dataGridViewCellStyle28.Format = "G";
            dataGridViewCellStyle28.NullValue = null;
            this.vInfoBootTime.DefaultCellStyle = dataGridViewCellStyle28;
            this.vInfoBootTime.HeaderText = "PowerOn";
            this.vInfoBootTime.Name = "vInfoBootTime";
            this.vInfoBootTime.ReadOnly = true;
            this.vInfoBootTime.ToolTipText = "The timestamp when the virtual machine was most recently powered on. ";
            //
            // vInfoSuspendTime
            //
            dataGridViewCellStyle29.Format = "G";
            dataGridViewCellStyle29.NullValue = null;
            this.vInfoSuspendTime.DefaultCellStyle = dataGridViewCellStyle29;
            this.vInfoSuspendTime.HeaderText = "Suspend time";
            this.vInfoSuspendTime.Name = "vInfoSuspendTime";
            this.vInfoSuspendTime.ReadOnly = true;
            this.vInfoSuspendTime.ToolTipText = "The timestamp when the virtual machine was most recently suspended";
            this.vInfoSuspendTime.Width = 150;
            //
            // vInfoCreateDate 
            //
            dataGridViewCellStyle30.Format = "G";
            dataGridViewCellStyle30.NullValue = null;
            this.vInfoCreateDate.DefaultCellStyle = dataGridViewCellStyle30;
            this.vInfoCreateDate.HeaderText = "Creation date";
            this.vInfoCreateDate.Name = "vInfoCreateDate";
            this.vInfoCreateDate.ToolTipText = "Creation date of a virtual machine";
            //
            // vInfoChangeVersion 
            //
            dataGridViewCellStyle31.Format = "G";
            dataGridViewCellStyle31.NullValue = null;
            this.vInfoChangeVersion.DefaultCellStyle = dataGridViewCellStyle31;
            this.vInfoChangeVersion.HeaderText = "Change Version";
            this.vInfoChangeVersion.Name = "vInfoChangeVersion";
            this.vInfoChangeVersion.ReadOnly = true;
            this.vInfoChangeVersion.ToolTipText = "Unique identifier for a given version of the configuration";
            this.vInfoChangeVersion.Width = 200;
            //
            // vInfoCPUs 
            //
            dataGridViewCellStyle32.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle32.Format = "N0";
            dataGridViewCellStyle32.NullValue = null;
            this.vInfoCPUs.DefaultCellStyle = dataGridViewCellStyle32;
            this.vInfoCPUs.HeaderText = "CPUs";
            this.vInfoCPUs.Name = "vInfoCPUs";
            this.vInfoCPUs.ReadOnly = true;
            this.vInfoCPUs.ToolTipText = "Number of CPUs";
            //
            // vInfoMemory 
            //
            dataGridViewCellStyle33.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle33.Format = "N0";
            dataGridViewCellStyle33.NullValue = null;
            this.vInfoMemory.DefaultCellStyle = dataGridViewCellStyle33;
            this.vInfoMemory.HeaderText = "Memory";
            this.vInfoMemory.Name = "vInfoMemory";
            this.vInfoMemory.ReadOnly = true;
            this.vInfoMemory.ToolTipText = "Memory Size in MiB's";
            //
            // vInfoNICs 
            //
            dataGridViewCellStyle34.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle34.Format = "N0";
            dataGridViewCellStyle34.NullValue = null;
            this.vInfoNICs.DefaultCellStyle = dataGridViewCellStyle34;
            this.vInfoNICs.HeaderText = "NICs";
            this.vInfoNICs.Name = "vInfoNICs";
            this.vInfoNICs.ReadOnly = true;
            this.vInfoNICs.ToolTipText = "Number of NICs";
            //
            // vInfoNumVirtualDisks
            //
            dataGridViewCellStyle35.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle35.Format = "N0";
            dataGridViewCellStyle35.NullValue = null;
            this.vInfoNumVirtualDisks.DefaultCellStyle = dataGridViewCellStyle35;
            this.vInfoNumVirtualDisks.HeaderText = "Disks";
            this.vInfoNumVirtualDisks.Name = "vInfoNumVirtualDisks";
            this.vInfoNumVirtualDisks.ReadOnly = true;
            this.vInfoNumVirtualDisks.ToolTipText = "Number of virtual disks attached to the virtual machine. ";
            //
            // vInfoTotalDiskCapacityMiB 
            //
            dataGridViewCellStyle36.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle36.Format = "N0";
            dataGridViewCellStyle36.NullValue = null;
            this.vInfoTotalDiskCapacityMiB.DefaultCellStyle = dataGridViewCellStyle36;
            this.vInfoTotalDiskCapacityMiB.HeaderText = "Total disk capacity MiB";
            this.vInfoTotalDiskCapacityMiB.Name = "vInfoTotalDiskCapacityMiB";
            this.vInfoTotalDiskCapacityMiB.ReadOnly = true;
            this.vInfoTotalDiskCapacityMiB.ToolTipText = "Total disk capacity in MiB";
            this.vInfoTotalDiskCapacityMiB.Width = 300;
            //
            // vInfominRequiredEVCModeKey
            //
            dataGridViewCellStyle37.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle37.Format = "N0";
            dataGridViewCellStyle37.NullValue = null;
            this.vInfominRequiredEVCModeKey.DefaultCellStyle = dataGridViewCellStyle37;
            this.vInfominRequiredEVCModeKey.HeaderText = "min Required EVC Mode Key";
            this.vInfominRequiredEVCModeKey.Name = "vInfominRequiredEVCModeKey";
            this.vInfominRequiredEVCModeKey.ReadOnly = true;
            this.vInfominRequiredEVCModeKey.ToolTipText = "  this identifies the least-featured EVC mode (among those for the appropriate CPU vendor) that could admit the virtual machine\t";
            this.vInfominRequiredEVCModeKey.Width = 300;
            //
            // vInfoLatencySensitivity
            //
            this.vInfoLatencySensitivity.HeaderText = "Latency Sensitivity";
            this.vInfoLatencySensitivity.Name = "vInfoLatencySensitivity";
            this.vInfoLatencySensitivity.ReadOnly = true;
            this.vInfoLatencySensitivity.ToolTipText = "The latency-sensitivity setting of the virtual machine";
            this.vInfoLatencySensitivity.Width = 150;
            //
            // vInfoEnableUUID
            //
            this.vInfoEnableUUID.HeaderText = "EnableUUID";
            this.vInfoEnableUUID.Name = "vInfoEnableUUID";
            this.vInfoEnableUUID.ReadOnly = true;
            this.vInfoEnableUUID.ToolTipText = "disk UUID enabled?";
            //
            // vINfoCBT 
            //
            this.vINfoCBT.HeaderText = "CBT";
            this.vINfoCBT.Name = "vINfoCBT";
            this.vINfoCBT.ReadOnly = true;
            this.vINfoCBT.ToolTipText = "Change Block Tracking enabled?";
            //
            // vInfoPrimaryIPAddress
            //
            this.vInfoPrimaryIPAddress.HeaderText = "Primary IP Address";
            this.vInfoPrimaryIPAddress.Name = "vInfoPrimaryIPAddress";
            this.vInfoPrimaryIPAddress.ReadOnly = true;
            this.vInfoPrimaryIPAddress.ToolTipText = "Primary IP address assigned to the guest operating system, if known";
            this.vInfoPrimaryIPAddress.Width = 250;
            //
            // vInfoNetwork1
            //
            this.vInfoNetwork1.HeaderText = "Network #1";
            this.vInfoNetwork1.Name = "vInfoNetwork1";
            this.vInfoNetwork1.ReadOnly = true;
            this.vInfoNetwork1.ToolTipText = "Network 1 label";
            //
            // vInfoNetwork2
            //
            this.vInfoNetwork2.HeaderText = "Network #2";
            this.vInfoNetwork2.Name = "vInfoNetwork2";
            this.vInfoNetwork2.ReadOnly = true;
            this.vInfoNetwork2.ToolTipText = "Network 2 label";
            //
            // vInfoNetwork3
            //
            this.vInfoNetwork3.HeaderText = "Network #3";
            this.vInfoNetwork3.Name = "vInfoNetwork3";
            this.vInfoNetwork3.ReadOnly = true;
            this.vInfoNetwork3.ToolTipText = "Network 3 label";
            //
            // vInfoNetwork4
            //
            this.vInfoNetwork4.HeaderText = "Network #4";
            this.vInfoNetwork4.Name = "vInfoNetwork4";
            this.vInfoNetwork4.ReadOnly = true;
            this.vInfoNetwork4.ToolTipText = "Network 4 label";
            //
            // vInfoNetwork5
            //
            this.vInfoNetwork5.HeaderText = "Network #5";
            this.vInfoNetwork5.Name = "vInfoNetwork5";
            this.vInfoNetwork5.ReadOnly = true;
            this.vInfoNetwork5.ToolTipText = "Network 5 label";
            //
            // vInfoNetwork6
            //
            this.vInfoNetwork6.HeaderText = "Network #6";
            this.vInfoNetwork6.Name = "vInfoNetwork6";
            this.vInfoNetwork6.ReadOnly = true;
            this.vInfoNetwork6.ToolTipText = "Network 6 label";
            //
            // vInfoNetwork7
            //
            this.vInfoNetwork7.HeaderText = "Network #7";
            this.vInfoNetwork7.Name = "vInfoNetwork7";
            this.vInfoNetwork7.ReadOnly = true;
            this.vInfoNetwork7.ToolTipText = "Network 7 label";
            //
            // vInfoNetwork8
            //
            this.vInfoNetwork8.HeaderText = "Network #8";
            this.vInfoNetwork8.Name = "vInfoNetwork8";
            this.vInfoNetwork8.ReadOnly = true;
            this.vInfoNetwork8.ToolTipText = "Network 8 label";
            //
            // vInfoNumDisplays 
            //
            dataGridViewCellStyle38.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle38.Format = "N0";
            dataGridViewCellStyle38.NullValue = null;
            this.vInfoNumDisplays.DefaultCellStyle = dataGridViewCellStyle38;
            this.vInfoNumDisplays.HeaderText = "Num Monitors";
            this.vInfoNumDisplays.Name = "vInfoNumDisplays";
            this.vInfoNumDisplays.ReadOnly = true;
            this.vInfoNumDisplays.ToolTipText = "Number of supported monitors";
            this.vInfoNumDisplays.Width = 150;
            //
            // vInfoVideoRamKiB 
            //
            dataGridViewCellStyle39.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle39.Format = "N0";
            dataGridViewCellStyle39.NullValue = null;
            this.vInfoVideoRamKiB.DefaultCellStyle = dataGridViewCellStyle39;
            this.vInfoVideoRamKiB.HeaderText = "Video Ram KiB";
            this.vInfoVideoRamKiB.Name = "vInfoVideoRamKiB";
            this.vInfoVideoRamKiB.ReadOnly = true;
            this.vInfoVideoRamKiB.ToolTipText = "The size of the framebuffer for a virtual machine";
            this.vInfoVideoRamKiB.Width = 150;
            //
            // vInfoResourcepool
            //
            this.vInfoResourcepool.HeaderText = "Resource pool";
            this.vInfoResourcepool.Name = "vInfoResourcepool";
            this.vInfoResourcepool.ReadOnly = true;
            this.vInfoResourcepool.ToolTipText = "The current resource pool that specifies resource allocation for this virtual machine";
            this.vInfoResourcepool.Width = 150;
            //
            // vInfoFolderId
            //
            this.vInfoFolderId.HeaderText = "Folder ID";
            this.vInfoFolderId.Name = "vInfoFolderId";
            this.vInfoFolderId.ReadOnly = true;
            this.vInfoFolderId.ToolTipText = "Folder ID";
            //
            // vInfoFolder
            //
            this.vInfoFolder.HeaderText = "Folder";
            this.vInfoFolder.Name = "vInfoFolder";
            this.vInfoFolder.ReadOnly = true;
            this.vInfoFolder.ToolTipText = "VM folder name";
            //
            // vInfovApp
            //
            this.vInfovApp.HeaderText = "vApp";
            this.vInfovApp.Name = "vInfovApp";
            this.vInfovApp.ReadOnly = true;
            this.vInfovApp.ToolTipText = "vApp name";
            //
            // vInfoDASProtection 
            //
            this.vInfoDASProtection.HeaderText = "DAS protection";
            this.vInfoDASProtection.Name = "vInfoDASProtection";
            this.vInfoDASProtection.ReadOnly = true;
            this.vInfoDASProtection.ToolTipText = "The vSphere HA protection state for a virtual machine.";
            this.vInfoDASProtection.Width = 150;
            //
            // vInfoFaultToleranceState
            //
            this.vInfoFaultToleranceState.HeaderText = "FT State";
            this.vInfoFaultToleranceState.Name = "vInfoFaultToleranceState";
            this.vInfoFaultToleranceState.ReadOnly = true;
            this.vInfoFaultToleranceState.ToolTipText = "The fault tolerance state of the virtual machine. ";
            //
            // vInfoFTInfoRole
            //
            dataGridViewCellStyle40.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle40.Format = "N0";
            dataGridViewCellStyle40.NullValue = null;
            this.vInfoFTInfoRole.DefaultCellStyle = dataGridViewCellStyle40;
            this.vInfoFTInfoRole.HeaderText = "FT Role";
            this.vInfoFTInfoRole.Name = "vInfoFTInfoRole";
            this.vInfoFTInfoRole.ReadOnly = true;
            this.vInfoFTInfoRole.ToolTipText = "The index of the current VM in instanceUuids array starting from 1, so 1 means that it is the primary VM";
            //
            // vInfoFTLatencyStatus
            //
            this.vInfoFTLatencyStatus.HeaderText = "FT Latency";
            this.vInfoFTLatencyStatus.Name = "vInfoFTLatencyStatus";
            this.vInfoFTLatencyStatus.ReadOnly = true;
            this.vInfoFTLatencyStatus.ToolTipText = "The latency status of the fault tolerance";
            //
            // vInfoFTLogBandwidth
            //
            dataGridViewCellStyle41.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle41.Format = "N0";
            dataGridViewCellStyle41.NullValue = null;
            this.vInfoFTLogBandwidth.DefaultCellStyle = dataGridViewCellStyle41;
            this.vInfoFTLogBandwidth.HeaderText = "FT Bandwidth";
            this.vInfoFTLogBandwidth.Name = "vInfoFTLogBandwidth";
            this.vInfoFTLogBandwidth.ReadOnly = true;
            this.vInfoFTLogBandwidth.ToolTipText = "The network bandwidth used for logging between the primary and secondary fault tolerance VMs";
            this.vInfoFTLogBandwidth.Width = 150;
            //
            // vInfoFTSecondaryLatency
            //
            dataGridViewCellStyle42.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle42.Format = "N0";
            dataGridViewCellStyle42.NullValue = null;
            this.vInfoFTSecondaryLatency.DefaultCellStyle = dataGridViewCellStyle42;
            this.vInfoFTSecondaryLatency.HeaderText = "FT Sec. Latency";
            this.vInfoFTSecondaryLatency.Name = "vInfoFTSecondaryLatency";
            this.vInfoFTSecondaryLatency.ReadOnly = true;
            this.vInfoFTSecondaryLatency.ToolTipText = "The amount of time in wallclock that the VCPU of the secondary fault tolerance VM is behind the VCPU of the primary VM. The unit is millisecond.";
            this.vInfoFTSecondaryLatency.Width = 150;
            //
            // vInfoProvisioned 
            //
            dataGridViewCellStyle43.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle43.Format = "N0";
            dataGridViewCellStyle43.NullValue = null;
            this.vInfoProvisioned.DefaultCellStyle = dataGridViewCellStyle43;
            this.vInfoProvisioned.HeaderText = "Provisioned MiB";
            this.vInfoProvisioned.Name = "vInfoProvisioned";
            this.vInfoProvisioned.ReadOnly = true;
            this.vInfoProvisioned.ToolTipText = "Total provisioned storage space, in Mebibytes, committed to this virtual machine across all datastores";
            this.vInfoProvisioned.Width = 150;
            //
            // vInfoInUse 
            //
            dataGridViewCellStyle44.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle44.Format = "N0";
            dataGridViewCellStyle44.NullValue = null;
            this.vInfoInUse.DefaultCellStyle = dataGridViewCellStyle44;
            this.vInfoInUse.HeaderText = "In Use MiB";
            this.vInfoInUse.Name = "vInfoInUse";
            this.vInfoInUse.ReadOnly = true;
            this.vInfoInUse.ToolTipText = "Storage in use, space in Mebibytes, used by this virtual machine on all datastores";
            this.vInfoInUse.Width = 150;
            //
            // vInfoUnshared 
            //
            dataGridViewCellStyle45.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle45.Format = "N0";
            dataGridViewCellStyle45.NullValue = null;
            this.vInfoUnshared.DefaultCellStyle = dataGridViewCellStyle45;
            this.vInfoUnshared.HeaderText = "Unshared MiB";
            this.vInfoUnshared.Name = "vInfoUnshared";
            this.vInfoUnshared.ReadOnly = true;
            this.vInfoUnshared.ToolTipText = "Total storage space, in Mebibytes, occupied by the virtual machine across all datastores, that is not shared with any other virtual machine";
            this.vInfoUnshared.Width = 150;
            //
            // vInfoHARestartPriority 
            //
            this.vInfoHARestartPriority.HeaderText = "HA Restart Priority";
            this.vInfoHARestartPriority.Name = "vInfoHARestartPriority";
            this.vInfoHARestartPriority.ReadOnly = true;
            this.vInfoHARestartPriority.ToolTipText = "Restart priority for a virtual machine. ";
            this.vInfoHARestartPriority.Width = 250;
            //
            // vInfoHAIsolationResponse
            //
            this.vInfoHAIsolationResponse.HeaderText = "HA Isolation Response";
            this.vInfoHAIsolationResponse.Name = "vInfoHAIsolationResponse";
            this.vInfoHAIsolationResponse.ReadOnly = true;
            this.vInfoHAIsolationResponse.ToolTipText = "Indicates whether or not the virtual machine should be powered off if a host determines that it is isolated from the rest of the compute resource. ";
            this.vInfoHAIsolationResponse.Width = 250;
            //
            // vInfoVMmonitoring 
            //
            this.vInfoVMmonitoring.HeaderText = "HA VM Monitoring";
            this.vInfoVMmonitoring.Name = "vInfoVMmonitoring";
            this.vInfoVMmonitoring.ReadOnly = true;
            this.vInfoVMmonitoring.ToolTipText = "HA VM Monitoring status";
            this.vInfoVMmonitoring.Width = 250;
            //
            // vInfoClusterRule 
            //
            this.vInfoClusterRule.HeaderText = "Cluster rule(s)";
            this.vInfoClusterRule.Name = "vInfoClusterRule";
            this.vInfoClusterRule.ReadOnly = true;
            this.vInfoClusterRule.Width = 150;
            //
            // vInfoClusterRuleName
            //
            this.vInfoClusterRuleName.HeaderText = "Cluster rule name(s)";
            this.vInfoClusterRuleName.Name = "vInfoClusterRuleName";
            this.vInfoClusterRuleName.ReadOnly = true;
            this.vInfoClusterRuleName.Width = 250;
            //
            // vInfoInstallBootRequired 
            // start of vApp metadata config
            //
            this.vInfoInstallBootRequired.HeaderText = "Boot Required";
            this.vInfoInstallBootRequired.Name = "vInfoInstallBootRequired";
            this.vInfoInstallBootRequired.ReadOnly = true;
            this.vInfoInstallBootRequired.ToolTipText = "Whether the VM requires a reboot to finish installation. False if no vApp meta-data is configured. ";
            this.vInfoInstallBootRequired.Width = 150;
            //
            // vInfoBootDelay
            //
            dataGridViewCellStyle46.Alignment = DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle46.Format = "N0";
            dataGridViewCellStyle46.NullValue = null;
            this.vInfoBootDelay.DefaultCellStyle = dataGridViewCellStyle46;
            this.vInfoBootDelay.HeaderText = "Boot delay";
            this.vInfoBootDelay.Name = "vInfoBootDelay";
            this.vInfoBootDelay.ReadOnly = true;
            this.vInfoBootDelay.ToolTipText = "Delay in milliseconds before starting the boot sequence";
            //
            // vInfoBootRetryDelay
            //
            dataGridViewCellStyle47.Alignment = DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle47.Format = "N0";
            dataGridViewCellStyle47.NullValue = null;
            this.vInfoBootRetryDelay.DefaultCellStyle = dataGridViewCellStyle47;
            this.vInfoBootRetryDelay.HeaderText = "Boot retry delay";
            this.vInfoBootRetryDelay.Name = "vInfoBootRetryDelay";
            this.vInfoBootRetryDelay.ReadOnly = true;
            this.vInfoBootRetryDelay.ToolTipText = "Delay in milliseconds before a boot retry";
            this.vInfoBootRetryDelay.Width = 200;
            //
            // vInfoBootRetryEnabled
            //
            this.vInfoBootRetryEnabled.HeaderText = "Boot retry enabled";
            this.vInfoBootRetryEnabled.Name = "vInfoBootRetryEnabled";
            this.vInfoBootRetryEnabled.ReadOnly = true;
            this.vInfoBootRetryEnabled.ToolTipText = "If set to true, a virtual machine that fails to boot will try again after the bootRetryDelay time period has expired";
            this.vInfoBootRetryEnabled.Width = 200;
            //
            // vInfoBootBios 
            //
            this.vInfoBootBios.HeaderText = "Boot BIOS setup";
            this.vInfoBootBios.Name = "vInfoBootBios";
            this.vInfoBootBios.ReadOnly = true;
            this.vInfoBootBios.ToolTipText = "If set to true, the virtual machine automatically enters BIOS setup the next time it boots";
            this.vInfoBootBios.Width = 200;
            //
            // vInfoRebootPowerOff
            //
            this.vInfoRebootPowerOff.HeaderText = "Reboot PowerOff";
            this.vInfoRebootPowerOff.Name = "vInfoRebootPowerOff";
            this.vInfoRebootPowerOff.ReadOnly = true;
            this.vInfoRebootPowerOff.ToolTipText = "Whether the next reboot will result in a power off";
            this.vInfoRebootPowerOff.Width = 200;
            //
            // vInfoEfiSecureBoot 
            //
            this.vInfoEfiSecureBoot.HeaderText = "EFI Secure boot";
            this.vInfoEfiSecureBoot.Name = "vInfoEfiSecureBoot";
            this.vInfoEfiSecureBoot.ReadOnly = true;
            this.vInfoEfiSecureBoot.ToolTipText = "If set to true, the virtual machine's firmware will perform signature checks of any EFI images loaded during startup";
            this.vInfoEfiSecureBoot.Width = 200;
            //
            // vInfoFirmware
            //
            this.vInfoFirmware.HeaderText = "Firmware";
            this.vInfoFirmware.Name = "vInfoFirmware";
            this.vInfoFirmware.ReadOnly = true;
            this.vInfoFirmware.ToolTipText = "Information about firmware type for this Virtual Machine";
            //
            // vInfoVersion 
            //
            dataGridViewCellStyle48.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle48.Format = "N0";
            dataGridViewCellStyle48.NullValue = null;
            this.VInfoVersion.DefaultCellStyle = dataGridViewCellStyle48;
            this.VInfoVersion.HeaderText = "HW version";
            this.VInfoVersion.Name = "VInfoVersion";
            this.VInfoVersion.ReadOnly = true;
            this.VInfoVersion.ToolTipText = "Virtual machine hardware version.";
            this.VInfoVersion.Width = 150;
            //
            // vInfoHWUpgradeStatus 
            //
            this.vInfoHWUpgradeStatus.HeaderText = "HW upgrade status";
            this.vInfoHWUpgradeStatus.Name = "vInfoHWUpgradeStatus";
            this.vInfoHWUpgradeStatus.ReadOnly = true;
            this.vInfoHWUpgradeStatus.ToolTipText = "Status for last attempt to run scheduled hardware upgrade.";
            this.vInfoHWUpgradeStatus.Width = 250;
            //
            // vInfoHWUpgradePolicy 
            //
            this.vInfoHWUpgradePolicy.HeaderText = "HW upgrade policy";
            this.vInfoHWUpgradePolicy.Name = "vInfoHWUpgradePolicy";
            this.vInfoHWUpgradePolicy.ReadOnly = true;
            this.vInfoHWUpgradePolicy.ToolTipText = "Scheduled hardware upgrade policy setting for the virtual machine.";
            this.vInfoHWUpgradePolicy.Width = 250;
            //
            // vInfoHWTarget
            //
            this.vInfoHWTarget.HeaderText = "HW target";
            this.vInfoHWTarget.Name = "vInfoHWTarget";
            this.vInfoHWTarget.ReadOnly = true;
            this.vInfoHWTarget.ToolTipText = "Key for target hardware version to be used on next scheduled upgrade";
            this.vInfoHWTarget.Width = 150;
            //
            // vInfopath  
            //
            this.vInfopath.HeaderText = "Path";
            this.vInfopath.Name = "vInfopath";
            this.vInfopath.ReadOnly = true;
            this.vInfopath.ToolTipText = "Path name to the configuration file for the virtual machine ";
            //
            // vInfoLogDirectory 
            //
            this.vInfoLogDirectory.HeaderText = "Log directory";
            this.vInfoLogDirectory.Name = "vInfoLogDirectory";
            this.vInfoLogDirectory.ReadOnly = true;
            this.vInfoLogDirectory.ToolTipText = "Directory to store the log files for the virtual machine. If not specified, this defaults to the same directory as the configuration file, ";
            this.vInfoLogDirectory.Width = 150;
            //
            // vInfoSnapshotDirectory 
            //
            this.vInfoSnapshotDirectory.HeaderText = "Snapshot directory";
            this.vInfoSnapshotDirectory.Name = "vInfoSnapshotDirectory";
            this.vInfoSnapshotDirectory.ReadOnly = true;
            this.vInfoSnapshotDirectory.ToolTipText = "Path name of the directory that holds suspend and snapshot files belonging to the virtual machine\t";
            this.vInfoSnapshotDirectory.Width = 200;
            //
            // vInfoSuspendDirectory 
            //
            this.vInfoSuspendDirectory.HeaderText = "Suspend directory";
            this.vInfoSuspendDirectory.Name = "vInfoSuspendDirectory";
            this.vInfoSuspendDirectory.ReadOnly = true;
            this.vInfoSuspendDirectory.ToolTipText = "Some products allow the suspend directory to be different than the snapshot directory. On products where this is not possible, setting of this property is ignored";
            this.vInfoSuspendDirectory.Width = 200;
            //
            // vInfoAnnotation 
            //
            this.vInfoNotes.HeaderText = "Annotation";
            this.vInfoNotes.Name = "vInfoNotes";
            this.vInfoNotes.ReadOnly = true;
            this.vInfoNotes.ToolTipText = "Description for the virtual machine";
            this.vInfoNotes.Width = 200;
            //
            // vInfoDatacenter 
            //
            this.vInfoDataCenter.HeaderText = "Datacenter";
            this.vInfoDataCenter.Name = "vInfoDataCenter";
            this.vInfoDataCenter.ReadOnly = true;
            this.vInfoDataCenter.ToolTipText = "Datacenter name";
            //
            // vInfoCluster 
            //
            this.vInfoCluster.HeaderText = "Cluster";
            this.vInfoCluster.Name = "vInfoCluster";
            this.vInfoCluster.ReadOnly = true;
            this.vInfoCluster.ToolTipText = "Cluster name";
            //
            // vInfoHost 
            //
            this.vInfoHost.HeaderText = "Host";
            this.vInfoHost.Name = "vInfoHost";
            this.vInfoHost.ReadOnly = true;
            this.vInfoHost.ToolTipText = "The host on which the vm is running";
            //
            // vInfoOS 
            //
            this.vInfoOS.HeaderText = "OS according to the configuration file";
            this.vInfoOS.Name = "vInfoOS";
            this.vInfoOS.ReadOnly = true;
            this.vInfoOS.ToolTipText = "Guest operating system according to the Configuration file.";
            this.vInfoOS.Width = 400;
            //
            // vInfoOSTools 
            //
            this.vInfoOSTools.HeaderText = "OS according to the VMware Tools";
            this.vInfoOSTools.Name = "vInfoOSTools";
            this.vInfoOSTools.ReadOnly = true;
            this.vInfoOSTools.ToolTipText = "Guest operating system according to VMware tools";
            this.vInfoOSTools.Width = 400;
            //
            // vInfoObjectID 
            //
            this.vInfoObjectID.HeaderText = "VM ID";
            this.vInfoObjectID.Name = "vInfoObjectID";
            this.vInfoObjectID.ReadOnly = true;
            this.vInfoObjectID.ToolTipText = "VM Object ID";
            //
            // vInfoSMBIOSUUID 
            //
            this.vInfoSMBIOSUUID.HeaderText = "SMBIOS UUID";
            this.vInfoSMBIOSUUID.Name = "vInfoSMBIOSUUID";
            this.vInfoSMBIOSUUID.ReadOnly = true;
            this.vInfoSMBIOSUUID.ToolTipText = "128-bit SMBIOS UUID of a virtual machine represented as a hexadecimal string";
            this.vInfoSMBIOSUUID.Width = 200;
            //
            // vInfoUUID 
            //
            this.vInfoUUID.HeaderText = "VM UUID";
            this.vInfoUUID.Name = "vInfoUUID";
            this.vInfoUUID.ReadOnly = true;
            this.vInfoUUID.ToolTipText = "VirtualCenter-specific 128-bit UUID of a virtual machine";
            this.vInfoUUID.Width = 150;
            //
            // vInfoVISDKServerType 
            //
            this.vInfoVISDKServerType.HeaderText = "VI SDK Server type";
            this.vInfoVISDKServerType.Name = "vInfoVISDKServerType";
            this.vInfoVISDKServerType.ReadOnly = true;
            this.vInfoVISDKServerType.ToolTipText = "VI SDK Server type";
            this.vInfoVISDKServerType.Width = 200;
            //
            // vInfoVISDKAPI 
            //
            this.vInfoVISDKAPI.HeaderText = "VI SDK API Version";
            this.vInfoVISDKAPI.Name = "vInfoVISDKAPI";
            this.vInfoVISDKAPI.ReadOnly = true;
            this.vInfoVISDKAPI.ToolTipText = "VI SDK API Version";
            this.vInfoVISDKAPI.Width = 200;
            //
            // vInfoVISDKServer 
            //
            this.vInfoVISDKServer.HeaderText = "VI SDK Server";
            this.vInfoVISDKServer.Name = "vInfoVISDKServer";
            this.vInfoVISDKServer.ReadOnly = true;
            this.vInfoVISDKServer.ToolTipText = "VI SDK Server, where MivaTo gets it's information from";
            this.vInfoVISDKServer.Width = 200;
            //
            // vInfoInstanceUUID 
            //
            this.vInfoInstanceUUID.HeaderText = "VI SDK UUID";
            this.vInfoInstanceUUID.Name = "vInfoInstanceUUID";
            this.vInfoInstanceUUID.ReadOnly = true;
            this.vInfoInstanceUUID.ToolTipText = "A globally unique identifier associated with this service instance";
            this.vInfoInstanceUUID.Width = 200;
            // TabPages 
            //
            this.TabPages.Controls.Add(this.tabvInfo);
            this.TabPages.Controls.Add(this.tabvCPU);
            this.TabPages.Controls.Add(this.tabvMemory);
            this.TabPages.Controls.Add(this.tabvDisk);
            this.TabPages.Controls.Add(this.tabvPartition);
            this.TabPages.Controls.Add(this.tabvNetwork);
            this.TabPages.Controls.Add(this.tabvCD);
            this.TabPages.Controls.Add(this.tabvUSB);
            this.TabPages.Controls.Add(this.tabvSnapshot);
            this.TabPages.Controls.Add(this.tabvTools);
            this.TabPages.Controls.Add(this.tabvSource);
            this.TabPages.Controls.Add(this.tabvRP);
            this.TabPages.Controls.Add(this.tabvCluster);
            this.TabPages.Controls.Add(this.tabvHost);
            this.TabPages.Controls.Add(this.tabvHBA);
            this.TabPages.Controls.Add(this.tabvNIC);
            this.TabPages.Controls.Add(this.tabvSwitch);
            this.TabPages.Controls.Add(this.tabvPort);
            this.TabPages.Controls.Add(this.tabdvSwitch);
            this.TabPages.Controls.Add(this.tabdvPort);
            this.TabPages.Controls.Add(this.tabvSC_VMK);
            this.TabPages.Controls.Add(this.tabvDatastore);
            this.TabPages.Controls.Add(this.tabvMultiPath);
            this.TabPages.Controls.Add(this.tabvLicense);
            this.TabPages.Controls.Add(this.tabvFileInfo);
            this.TabPages.Controls.Add(this.tabvHealth);
            this.TabPages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabPages.Location = new System.Drawing.Point(10, 34);
            this.TabPages.Name = "TabPages";
            this.TabPages.SelectedIndex = 0;
            this.TabPages.ShowToolTips = true;
            this.TabPages.Size = new System.Drawing.Size(1299, 337);
            this.TabPages.TabIndex = 1;
            this.TabPages.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl1_Selected);
            // 
            // tabvSource 
            //
            this.tabvSource.Controls.Add(this.panel29);
            this.tabvSource.Location = new System.Drawing.Point(4, 22);
            this.tabvSource.Name = "tabvSource";
            this.tabvSource.Size = new System.Drawing.Size(1291, 311);
            this.tabvSource.TabIndex = 35;
            this.tabvSource.Text = "vSource";
            this.tabvSource.ToolTipText = "Source information";
            this.tabvSource.UseVisualStyleBackColor = true;
            //
            // panel29
            //
            this.panel29.Controls.Add(this.dataGridvSource);
            this.panel29.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel29.Location = new System.Drawing.Point(0, 0);
            this.panel29.Margin = new System.Windows.Forms.Padding(0);
            this.panel29.Name = "panel29";
            this.panel29.Padding = new System.Windows.Forms.Padding(15);
            this.panel29.Size = new System.Drawing.Size(1291, 311);
            this.panel29.TabIndex = 4;
            //
            // dataGridvSource
            //
            this.dataGridvSource.AllowUserToAddRows = false;
            this.dataGridvSource.AllowUserToDeleteRows = false;
            this.dataGridvSource.AllowUserToOrderColumns = true;
            this.dataGridvSource.AllowUserToResizeRows = false;
            dataGridViewCellStyle49.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.dataGridvSource.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle49;
            this.dataGridvSource.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridvSource.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.dataGridvSource.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridvSource.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                                                                                                    this.vSourceName,
                                                                                                    this.vSourceOSType,
                                                                                                    this.vSourceApiType,
                                                                                                    this.vSourceAPIVersion,
                                                                                                    this.vSourceVersion,
                                                                                                    this.vSourcePatchLevel,
                                                                                                    this.vSourceBuild,
                                                                                                    this.vSourceFullname,
                                                                                                    this.vSourceProductName,
                                                                                                    this.vSourceProductVersion,
                                                                                                    this.vSourceProductLine,
                                                                                                    this.vSourceVendor,
                                                                                                    this.vSourceVISDKServer,
                                                                                                    this.vSourceVISDKUUID});
            this.dataGridvSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridvSource.Location = new System.Drawing.Point(15, 15);
            this.dataGridvSource.Name = "dataGridvSource";
            this.dataGridvSource.RowHeadersVisible = false;
            this.dataGridvSource.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridvSource.Size = new System.Drawing.Size(1261, 281);
            this.dataGridvSource.TabIndex = 0;
            //
            // vSourceName
            //
            this.vSourceName.Frozen = true;
            this.vSourceName.HeaderText = "Name";
            this.vSourceName.Name = "vSourceName";
            this.vSourceName.ReadOnly = true;
            this.vSourceName.ToolTipText = "Short form of the product name";
            //
            // vSourceOSType
            //
            this.vSourceOSType.HeaderText = "OS type";
            this.vSourceOSType.Name = "vSourceOSType";
            this.vSourceOSType.ReadOnly = true;
            this.vSourceOSType.ToolTipText = "Operating system type and architecture";
            //
            // vSourceApiType 
            //
            this.vSourceApiType.HeaderText = "API type";
            this.vSourceApiType.Name = "vSourceApiType";
            this.vSourceApiType.ReadOnly = true;
            this.vSourceApiType.ToolTipText = "API type";
            //
            // vSourceAPIVersion 
            //
            this.vSourceAPIVersion.HeaderText = "API version";
            this.vSourceAPIVersion.Name = "vSourceAPIVersion";
            this.vSourceAPIVersion.ReadOnly = true;
            this.vSourceAPIVersion.ToolTipText = "The version of the API as a dot-separated string";
            //
            // vSourceVersion 
            //
            this.vSourceVersion.HeaderText = "Version";
            this.vSourceVersion.Name = "vSourceVersion";
            this.vSourceVersion.ReadOnly = true;
            this.vSourceVersion.ToolTipText = "Dot-separated version string. For example, \"1.2\".";
            //
            // vSourcePatchLevel 
            //
            this.vSourcePatchLevel.HeaderText = "Patch level";
            this.vSourcePatchLevel.Name = "vSourcePatchLevel";
            this.vSourcePatchLevel.ReadOnly = true;
            this.vSourcePatchLevel.ToolTipText = "Patch level for the server.";
            //
            // vSourceBuild
            //
            this.vSourceBuild.HeaderText = "Build";
            this.vSourceBuild.Name = "vSourceBuild";
            this.vSourceBuild.ReadOnly = true;
            this.vSourceBuild.ToolTipText = "Build string for the server on which this call is made";
            //
            // vSourceFullname
            //
            this.vSourceFullname.HeaderText = "Fullname";
            this.vSourceFullname.Name = "vSourceFullname";
            this.vSourceFullname.ReadOnly = true;
            this.vSourceFullname.ToolTipText = "The complete product name, including the version information";
            //
            // vSourceProductName 
            //
            this.vSourceProductName.HeaderText = "Product name";
            this.vSourceProductName.Name = "vSourceProductName";
            this.vSourceProductName.ReadOnly = true;
            this.vSourceProductName.ToolTipText = "The license product name";
            this.vSourceProductName.Width = 150;
            //
            // vSourceProductVersion 
            //
            this.vSourceProductVersion.HeaderText = "Product version";
            this.vSourceProductVersion.Name = "vSourceProductVersion";
            this.vSourceProductVersion.ReadOnly = true;
            this.vSourceProductVersion.ToolTipText = "The license product version";
            this.vSourceProductVersion.Width = 150;
            //
            // vSourceProductLine 
            //
            this.vSourceProductLine.HeaderText = "Product line";
            this.vSourceProductLine.Name = "vSourceProductLine";
            this.vSourceProductLine.ReadOnly = true;
            this.vSourceProductLine.ToolTipText = "The product ID is a unique identifier for a product line";
            //
            // vSourceVendor 
            //
            this.vSourceVendor.HeaderText = "Vendor";
            this.vSourceVendor.Name = "vSourceVendor";
            this.vSourceVendor.ReadOnly = true;
            this.vSourceVendor.ToolTipText = "Name of the vendor of this product";
            //
            // vSourceVISDKServer 
            //
            this.vSourceVISDKServer.HeaderText = "VI SDK Server";
            this.vSourceVISDKServer.Name = "vSourceVISDKServer";
            this.vSourceVISDKServer.ReadOnly = true;
            this.vSourceVISDKServer.ToolTipText = "VI SDK Server, where MivaTo gets it's information from";
            this.vSourceVISDKServer.Width = 200;
            //
            // vSourceVISDKUUID
            //
            this.vSourceVISDKUUID.HeaderText = "VI SDK UUID";
            this.vSourceVISDKUUID.Name = "vSourceVISDKUUID";
            this.vSourceVISDKUUID.ReadOnly = true;
            this.vSourceVISDKUUID.ToolTipText = "A globally unique identifier associated with this service instance";
            //
            // vFileInfo
            //
            this.tabvFileInfo.Controls.Add(this.panel28);
            this.tabvFileInfo.Location = new System.Drawing.Point(4, 22);
            this.tabvFileInfo.Name = "tabvFileInfo";
            this.tabvFileInfo.Size = new System.Drawing.Size(1291, 311);
            this.tabvFileInfo.TabIndex = 34;
            this.tabvFileInfo.Text = "vFileInfo";
            this.tabvFileInfo.ToolTipText = "VM File Info";
            this.tabvFileInfo.UseVisualStyleBackColor = true;
            //
            //panel28
            //
            this.panel28.Controls.Add(this.dataGridvFileInfo);
            this.panel28.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel28.Location = new System.Drawing.Point(0, 0);
            this.panel28.Name = "panel28";
            this.panel28.Padding = new System.Windows.Forms.Padding(15);
            this.panel28.Size = new System.Drawing.Size(1291, 311);
            this.panel28.TabIndex = 6;
            //
            // dataGridvFileInfo
            //
            this.dataGridvFileInfo.AllowUserToAddRows = false;
            this.dataGridvFileInfo.AllowUserToDeleteRows = false;
            this.dataGridvFileInfo.AllowUserToOrderColumns = true;
            this.dataGridvFileInfo.AllowUserToResizeRows = false;
            dataGridViewCellStyle50.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.dataGridvFileInfo.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle50;
            this.dataGridvFileInfo.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridvFileInfo.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.dataGridvFileInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridvFileInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                                                                                                      this.vFileInfoFriendlyPath,
                                                                                                      this.vFileInfoFileName,
                                                                                                      this.vFileInfoFileType,
                                                                                                      this.vFileInfoFileSize,
                                                                                                      this.vFileInfoPath,
                                                                                                      this.vFileInfoSortColumn,
                                                                                                      this.vFileInfoSDKServer,
                                                                                                      this.vFileInfoSDKUUID});
            this.dataGridvFileInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridvFileInfo.Location = new System.Drawing.Point(15, 15);
            this.dataGridvFileInfo.Name = "dataGridvFileInfo";
            this.dataGridvFileInfo.RowHeadersVisible = false;
            this.dataGridvFileInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridvFileInfo.Size = new System.Drawing.Size(1261, 281);
            this.dataGridvFileInfo.TabIndex = 2;
            //
            // vFileInfoFriendlyPath
            //
            this.vFileInfoFriendlyPath.Frozen = true;
            this.vFileInfoFriendlyPath.HeaderText = "Friendly Path Name";
            this.vFileInfoFriendlyPath.Name = "vFileInfoFriendlyPath";
            this.vFileInfoFriendlyPath.ReadOnly = true;
            this.vFileInfoFriendlyPath.ToolTipText = "Path (friendly name)";
            this.vFileInfoFriendlyPath.Width = 250;
            //
            // vFileInfoFileName 
            //
            this.vFileInfoFileName.HeaderText = "File Name";
            this.vFileInfoFileName.Name = "vFileInfoFileName";
            this.vFileInfoFileName.ReadOnly = true;
            this.vFileInfoFileName.ToolTipText = "File Name";
            this.vFileInfoFileName.Width = 200;
            //
            //vFileInfoFileType 
            this.vFileInfoFileType.HeaderText = "File Type";
            this.vFileInfoFileType.Name = "vFileInfoFileType";
            this.vFileInfoFileType.ReadOnly = true;
            this.vFileInfoFileType.ToolTipText = "File Type";
            this.vFileInfoFileType.Width = 122;
            this.vFileInfoFileSize.Width = 250;
            dataGridViewCellStyle58.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle58.Format = "N0";
            dataGridViewCellStyle58.NullValue = null;
            this.vFileInfoFileSize.DefaultCellStyle = dataGridViewCellStyle58;
            this.vFileInfoFileSize.HeaderText = "File Size in bytes";
            this.vFileInfoFileSize.Name = "vFileInfoFileSize";
            this.vFileInfoFileSize.ReadOnly = true;
            //
            // vFileInfoPath
            this.vFileInfoPath.HeaderText = "Path";
            this.vFileInfoPath.Name = "vFileInfoPath";
            this.vFileInfoPath.ReadOnly = true;
            //
            // vFileInfoSortColumn 
            this.vFileInfoSortColumn.HeaderText = "Internal Sort Column";
            this.vFileInfoSortColumn.Name = "vFileInfoSortColumn";
            this.vFileInfoSortColumn.ReadOnly = true;
            this.vFileInfoSortColumn.ToolTipText = "Internal sort column";
            this.vFileInfoSortColumn.Width = 250;
            //
            //vFileInfoSDKServer  
            this.vFileInfoSDKServer.HeaderText = "VI SDK Server";
            this.vFileInfoSDKServer.Name = "vFileInfoSDKServer";
            this.vFileInfoSDKServer.ReadOnly = true;
            this.vFileInfoSDKServer.ToolTipText = "VI SDK Server, where MivaTo gets it's information from";
            this.vFileInfoSDKServer.Width = 150;
            //
            // vFileInfoSDKUUID  
            this.vFileInfoSDKUUID.HeaderText = "VI SDK UUID";
            this.vFileInfoSDKUUID.Name = "vFileInfoSDKUUID";
            this.vFileInfoSDKUUID.ReadOnly = true;
            this.vFileInfoSDKUUID.ToolTipText = "A globally unique identifier associated with this service instance";
            this.vFileInfoSDKUUID.Width = 150;
            // vDiskVMName 
            this.vDiskVMName.Frozen = true;
            this.vDiskVMName.HeaderText = "VM";
            this.vDiskVMName.Name = "vDiskVMName";
            this.vDiskVMName.ReadOnly = true;
            this.vDiskVMName.ToolTipText = "Virtual Machine Name";
            this.vDiskVMName.Width = 48;
            // vDiskPowerstate 
            this.vDiskPowerstate.HeaderText = "Powerstate";
            this.vDiskPowerstate.Name = "vDiskPowerstate";
            this.vDiskPowerstate.ReadOnly = true;
            this.vDiskPowerstate.ToolTipText = "Power State";
            // vDiskTemplate 
            this.vDiskTemplate.HeaderText = "Template";
            this.vDiskTemplate.Name = "vDiskTemplate";
            this.vDiskTemplate.ReadOnly = true;
            this.vDiskTemplate.ToolTipText = "Is VM a template?";
            // vDiskSRMPlaceholder 
            this.vDiskSRMPlaceholder.HeaderText = "SRM Placeholder";
            this.vDiskSRMPlaceholder.Name = "vDiskSRMPlaceholder";
            this.vDiskSRMPlaceholder.ReadOnly = true;
            this.vDiskSRMPlaceholder.ToolTipText = "Is VM a SRM Placeholder?";
            this.vDiskSRMPlaceholder.Width = 200;
            // vDiskDisk
            this.vDiskDisk.HeaderText = "Disk";
            this.vDiskDisk.Name = "vDiskDisk";
            this.vDiskDisk.ReadOnly = true;
            this.vDiskDisk.ToolTipText = "Disk name";
            this.vDiskDisk.Width = 53;
            // vDiskKey
            this.vDiskKey.HeaderText = "Disk Key";
            this.vDiskKey.Name = "vDiskKey";
            this.vDiskKey.ReadOnly = true;
            this.vDiskKey.ToolTipText = "Disk Key";
        }
    }
}
