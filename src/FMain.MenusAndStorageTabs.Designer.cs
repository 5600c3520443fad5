using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Web.Services.Protocols;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using log4net;
using log4net.Config;
using Microsoft.Win32;
using System.Collections.Concurrent;
using System.Drawing.Printing;

namespace MivaTo
{
    public partial class FMain : Form
    {
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FMain));
            System.Windows.Forms.DataGridViewCellStyle gridCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle gridCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle gridCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle gridCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle gridCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle gridCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle gridCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            this.vInfoLatencySensitivity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vInfoEnableUUID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vINfoCBT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vInfoPrimaryIPAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vInfoNetwork1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vInfoNetwork2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vInfoNetwork3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vInfoNetwork4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vInfoNetwork5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vInfoNetwork6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vInfoNetwork7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vInfoNetwork8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vInfoNumDisplays = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vInfoVideoRamKiB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vInfoResourcepool = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vInfoFolderId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vInfoFolder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vInfovApp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vInfoDASProtection = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vInfoFaultToleranceState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vInfoFTInfoRole = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vInfoFTLatencyStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vInfoFTLogBandwidth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vInfoFTSecondaryLatency = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vInfoProvisioned = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vInfoInUse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vInfoUnshared = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vInfoHARestartPriority = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vInfoHAIsolationResponse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vInfoVMmonitoring = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vInfoClusterRule = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vInfoClusterRuleName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vInfoInstallBootRequired = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vInfoBootDelay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vInfoBootRetryDelay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vInfoBootRetryEnabled = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vInfoBootBios = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vInfoRebootPowerOff = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vInfoEfiSecureBoot = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vInfoFirmware = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VInfoVersion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vInfoHWUpgradeStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vInfoHWUpgradePolicy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vInfoHWTarget = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vInfopath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vInfoLogDirectory = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vInfoSnapshotDirectory = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vInfoSuspendDirectory = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vInfoNotes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vInfoDataCenter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vInfoCluster = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vInfoHost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vInfoOS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vInfoOSTools = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vInfoObjectID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vInfoSMBIOSUUID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vInfoUUID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vInfoVISDKServerType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vInfoVISDKAPI = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vInfoVISDKServer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vInfoInstanceUUID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TabPages = new System.Windows.Forms.TabControl();
            this.tabvSource = new System.Windows.Forms.TabPage();
            this.panel29 = new System.Windows.Forms.Panel();
            this.dataGridvSource = new System.Windows.Forms.DataGridView();
            this.vSourceName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vSourceOSType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vSourceApiType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vSourceAPIVersion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vSourceVersion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vSourcePatchLevel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vSourceBuild = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vSourceFullname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vSourceProductName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vSourceProductVersion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vSourceProductLine = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vSourceVendor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vSourceVISDKServer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vSourceVISDKUUID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabvFileInfo = new System.Windows.Forms.TabPage();
            this.panel28 = new System.Windows.Forms.Panel();
            this.dataGridvFileInfo = new System.Windows.Forms.DataGridView();
            this.vFileInfoFriendlyPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vFileInfoFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vFileInfoFileType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vFileInfoFileSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vFileInfoPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vFileInfoSortColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vFileInfoSDKServer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vFileInfoSDKUUID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vDiskVMName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vDiskPowerstate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vDiskTemplate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vDiskSRMPlaceholder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vDiskDisk = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vDiskKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vDiskDiskUUID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vDiskDiskPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vDiskCapacityMiB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vDiskRaw = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vDiskMode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vDiskSharingMode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vDiskThinProvisioned = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vDiskEagerlyScrub = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vDiskSplit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vDiskWriteThrough = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vDiskLevel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vDiskShares = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vDiskReservation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vDiskLimit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vDiskController = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vDiskControllerLabel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vDiskSCSICtlrUnitNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vDiskUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vDiskControllerSharedBus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vDiskPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vDiskRawLunId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vDiskRawCompMode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vDiskSortColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vDiskNotes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vDiskDatacenter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vDiskCluster = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vDiskHost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vDiskFolder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vDiskOS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vDiskOSTools = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vDiskObjectID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vDIskUUID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vDiskVISDKServer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vDiskInstanceUUID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.tabvLicense.SuspendLayout();
            this.panel27.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridvLicense)).BeginInit();
            this.tabvHealth.SuspendLayout();
            this.panel15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridvHealth)).BeginInit();
            this.tabvMultiPath.SuspendLayout();
            this.panel26.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridvMultiPath)).BeginInit();
            this.tabvDatastore.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridvDatastore)).BeginInit();
            this.tabvSC_VMK.SuspendLayout();
            this.panel20.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridvSC_VMK)).BeginInit();
            this.tabdvPort.SuspendLayout();
            this.panel22.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGriddvPort)).BeginInit();
            this.tabdvSwitch.SuspendLayout();
            this.panel21.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGriddvSwitch)).BeginInit();
            this.tabvPort.SuspendLayout();
            this.panel18.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridvPort)).BeginInit();
            this.tabvSwitch.SuspendLayout();
            this.panel17.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridvSwitch)).BeginInit();
            this.tabvNIC.SuspendLayout();
            this.panel19.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridvNIC)).BeginInit();
            this.tabvHBA.SuspendLayout();
            this.panel23.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridvHBA)).BeginInit();
            this.tabvHost.SuspendLayout();
            this.panel14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridvHost)).BeginInit();
            this.tabvCluster.SuspendLayout();
            this.panel25.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridvCluster)).BeginInit();
            this.tabvRP.SuspendLayout();
            this.panel24.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridvRP)).BeginInit();
            this.tabvTools.SuspendLayout();
            this.panel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridvTools)).BeginInit();
            this.panel11.SuspendLayout();
            this.tabvSnapshot.SuspendLayout();
            this.panel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridvSnapshot)).BeginInit();
            this.tabvCD.SuspendLayout();
            this.panel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridvCD)).BeginInit();
            this.panel13.SuspendLayout();
            this.tabvUSB.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridvUSB)).BeginInit();
            this.panel2.SuspendLayout();
            this.tabvNetwork.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridvNetwork)).BeginInit();
            this.tabvPartition.SuspendLayout();
            this.panel16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridvPartition)).BeginInit();
            this.tabvDisk.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridvDisk)).BeginInit();
            this.tabvMemory.SuspendLayout();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridvMemory)).BeginInit();
            this.tabvCPU.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridvCPU)).BeginInit();
            this.tabvInfo.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridvInfo)).BeginInit();
            this.TabPages.SuspendLayout();
            this.tabvSource.SuspendLayout();
            this.panel29.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridvSource)).BeginInit();
            this.tabvFileInfo.SuspendLayout();
            this.panel28.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridvFileInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusUsername,
            this.StatusServer,
            this.StatusVCFullname,
            this.StatusGridCounter,
            this.StatusLastRefresh,
            this.StatusFilter});
            this.statusStrip1.Location = new System.Drawing.Point(10, 371);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1299, 22);
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // StatusUsername
            // 
            this.StatusUsername.AutoSize = false;
            this.StatusUsername.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.StatusUsername.Image = ((System.Drawing.Image)(resources.GetObject("StatusUsername.Image")));
            this.StatusUsername.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.StatusUsername.Name = "StatusUsername";
            this.StatusUsername.Size = new System.Drawing.Size(200, 17);
            this.StatusUsername.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // StatusServer
            // 
            this.StatusServer.AutoSize = false;
            this.StatusServer.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.StatusServer.Image = ((System.Drawing.Image)(resources.GetObject("StatusServer.Image")));
            this.StatusServer.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.StatusServer.Name = "StatusServer";
            this.StatusServer.Size = new System.Drawing.Size(200, 17);
            this.StatusServer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // StatusVCFullname
            // 
            this.StatusVCFullname.AutoSize = false;
            this.StatusVCFullname.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.StatusVCFullname.Image = ((System.Drawing.Image)(resources.GetObject("StatusVCFullname.Image")));
            this.StatusVCFullname.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.StatusVCFullname.Name = "StatusVCFullname";
            this.StatusVCFullname.Size = new System.Drawing.Size(350, 17);
            this.StatusVCFullname.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // StatusGridCounter
            // 
            this.StatusGridCounter.AutoSize = false;
            this.StatusGridCounter.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.StatusGridCounter.Name = "StatusGridCounter";
            this.StatusGridCounter.Size = new System.Drawing.Size(75, 17);
            this.StatusGridCounter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // StatusLastRefresh
            // 
            this.StatusLastRefresh.AutoSize = false;
            this.StatusLastRefresh.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.StatusLastRefresh.Name = "StatusLastRefresh";
            this.StatusLastRefresh.Size = new System.Drawing.Size(200, 17);
            this.StatusLastRefresh.Text = "Last refresh: ";
            this.StatusLastRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // StatusFilter
            // 
            this.StatusFilter.AutoSize = false;
            this.StatusFilter.Image = global::MivaTo.Properties.Resources.filter;
            this.StatusFilter.Name = "StatusFilter";
            this.StatusFilter.Size = new System.Drawing.Size(29, 17);
            this.StatusFilter.Visible = false;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolStripMenuEdit,
            this.toolStripMenuView,
            this.viewToolStripMenuItem,
            this.toolStripMenuESX,
            this.healhtToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(10, 5);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.menuStrip1.Size = new System.Drawing.Size(1299, 29);
            this.menuStrip1.TabIndex = 2;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ExportToolStripMenuItem,
            this.toolStripSeparator1,
            this.ExportAll2xlsMenuItem,
            this.ExportAllMenuItem,
            this.toolStripSeparator3,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 19);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // ExportToolStripMenuItem
            // 
            this.ExportToolStripMenuItem.Image = global::MivaTo.Properties.Resources.export;
            this.ExportToolStripMenuItem.Name = "ExportToolStripMenuItem";
            this.ExportToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.ExportToolStripMenuItem.Text = "Export";
            this.ExportToolStripMenuItem.Click += new System.EventHandler(this.ExportToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(164, 6);
            // 
            // ExportAll2xlsMenuItem
            // 
            this.ExportAll2xlsMenuItem.Image = global::MivaTo.Properties.Resources.excel;
            this.ExportAll2xlsMenuItem.Name = "ExportAll2xlsMenuItem";
            this.ExportAll2xlsMenuItem.Size = new System.Drawing.Size(167, 22);
            this.ExportAll2xlsMenuItem.Text = "Export all to Excel";
            this.ExportAll2xlsMenuItem.Click += new System.EventHandler(this.ExportAll2xlsMenuItem_Click);
            // 
            // ExportAllMenuItem
            // 
            this.ExportAllMenuItem.Image = global::MivaTo.Properties.Resources.csv;
            this.ExportAllMenuItem.Name = "ExportAllMenuItem";
            this.ExportAllMenuItem.Size = new System.Drawing.Size(167, 22);
            this.ExportAllMenuItem.Text = "Export all to csv";
            this.ExportAllMenuItem.Click += new System.EventHandler(this.ExportAllMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(164, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("exitToolStripMenuItem.Image")));
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // toolStripMenuEdit
            // 
            this.toolStripMenuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripPreferences});
            this.toolStripMenuEdit.Name = "toolStripMenuEdit";
            this.toolStripMenuEdit.Size = new System.Drawing.Size(39, 19);
            this.toolStripMenuEdit.Text = "&Edit";
            // 
            // toolStripPreferences
            // 
            this.toolStripPreferences.Image = global::MivaTo.Properties.Resources.Preferences;
            this.toolStripPreferences.Name = "toolStripPreferences";
            this.toolStripPreferences.Size = new System.Drawing.Size(135, 22);
            this.toolStripPreferences.Text = "Preferences";
            this.toolStripPreferences.Click += new System.EventHandler(this.toolStripPreferences_Click);
            // 
            // toolStripMenuView
            // 
            this.toolStripMenuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuFilter,
            this.refreshToolStripMenuItem});
            this.toolStripMenuView.Name = "toolStripMenuView";
            this.toolStripMenuView.Size = new System.Drawing.Size(44, 19);
            this.toolStripMenuView.Text = "&View";
            // 
            // toolStripMenuFilter
            // 
            this.toolStripMenuFilter.Image = global::MivaTo.Properties.Resources.filter;
            this.toolStripMenuFilter.Name = "toolStripMenuFilter";
            this.toolStripMenuFilter.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F;
            this.toolStripMenuFilter.Size = new System.Drawing.Size(140, 22);
            this.toolStripMenuFilter.Text = "Filter";
            this.toolStripMenuFilter.Click += new System.EventHandler(this.toolStripMenuFilter_Click);
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Image = global::MivaTo.Properties.Resources.arrow_refresh;
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.refreshToolStripMenuItem.Text = "Refresh";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.VMtoolStripMenuItem1,
            this.CPUToolStripMenuItem,
            this.MemoryToolStripMenuItem,
            this.toolStripMenuItem1,
            this.PartitiontoolStripMenuItem,
            this.NetworktoolStripMenuItem1,
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.SnapshotToolStripMenuItem,
            this.VMToolsToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(37, 19);
            this.viewToolStripMenuItem.Text = "V&M";
            // 
            // VMtoolStripMenuItem1
            // 
            this.VMtoolStripMenuItem1.Image = global::MivaTo.Properties.Resources.vInfo;
            this.VMtoolStripMenuItem1.Name = "VMtoolStripMenuItem1";
            this.VMtoolStripMenuItem1.Size = new System.Drawing.Size(123, 22);
            this.VMtoolStripMenuItem1.Text = "Info";
            this.VMtoolStripMenuItem1.Click += new System.EventHandler(this.VMtoolStripMenuItem1_Click);
            // 
            // CPUToolStripMenuItem
            // 
            this.CPUToolStripMenuItem.Image = global::MivaTo.Properties.Resources.vCPU;
            this.CPUToolStripMenuItem.Name = "CPUToolStripMenuItem";
            this.CPUToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.CPUToolStripMenuItem.Text = "CPU";
            this.CPUToolStripMenuItem.Click += new System.EventHandler(this.CPUToolStripMenuItem_Click);
            // 
            // MemoryToolStripMenuItem
            // 
            this.MemoryToolStripMenuItem.Image = global::MivaTo.Properties.Resources.vMemory;
            this.MemoryToolStripMenuItem.Name = "MemoryToolStripMenuItem";
            this.MemoryToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.MemoryToolStripMenuItem.Text = "Memory";
            this.MemoryToolStripMenuItem.Click += new System.EventHandler(this.MemoryToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Image = global::MivaTo.Properties.Resources.drive;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(123, 22);
            this.toolStripMenuItem1.Text = "Disk";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // PartitiontoolStripMenuItem
            // 
            this.PartitiontoolStripMenuItem.Image = global::MivaTo.Properties.Resources.partition1;
            this.PartitiontoolStripMenuItem.Name = "PartitiontoolStripMenuItem";
            this.PartitiontoolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.PartitiontoolStripMenuItem.Text = "Partition";
            this.PartitiontoolStripMenuItem.Click += new System.EventHandler(this.PartiontoolStripMenuItem_Click);
            // 
            // NetworktoolStripMenuItem1
            // 
            this.NetworktoolStripMenuItem1.Image = global::MivaTo.Properties.Resources.vNic;
            this.NetworktoolStripMenuItem1.Name = "NetworktoolStripMenuItem1";
            this.NetworktoolStripMenuItem1.Size = new System.Drawing.Size(123, 22);
            this.NetworktoolStripMenuItem1.Text = "Network";
            this.NetworktoolStripMenuItem1.Click += new System.EventHandler(this.NetworktoolStripMenuItem1_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Image = global::MivaTo.Properties.Resources.vCD;
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(123, 22);
            this.toolStripMenuItem2.Text = "CD";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Image = global::MivaTo.Properties.Resources.vUSB1;
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(123, 22);
            this.toolStripMenuItem3.Text = "USB";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // SnapshotToolStripMenuItem
            // 
            this.SnapshotToolStripMenuItem.Image = global::MivaTo.Properties.Resources.snapshot;
            this.SnapshotToolStripMenuItem.Name = "SnapshotToolStripMenuItem";
            this.SnapshotToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.SnapshotToolStripMenuItem.Text = "Snapshot";
            this.SnapshotToolStripMenuItem.Click += new System.EventHandler(this.SnapshotToolStripMenuItem_Click);
            // 
            // VMToolsToolStripMenuItem
            // 
            this.VMToolsToolStripMenuItem.Image = global::MivaTo.Properties.Resources.vTools;
            this.VMToolsToolStripMenuItem.Name = "VMToolsToolStripMenuItem";
            this.VMToolsToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.VMToolsToolStripMenuItem.Text = "VM Tools";
            this.VMToolsToolStripMenuItem.Click += new System.EventHandler(this.vMToolsToolStripMenuItem_Click);
            // 
            // toolStripMenuESX
            // 
            this.toolStripMenuESX.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.vSourceStripMenuItem,
            this.vRPToolStripMenuItem,
            this.vClusterStripMenuItem,
            this.vHostToolstripMenuItem,
            this.vHBAToolStripMenuItem,
            this.NICToolStripMenuItem,
            this.vSwitchToolStripMenuItem,
            this.vPortToolStripMenuItem,
            this.dvSwitchtoolStripMenuItem,
            this.dvPorttoolStripMenuItem,
            this.vConsoleToolStripMenuItem,
            this.DatastoreToolStripMenuItem,
            this.multiPathToolStripMenuItem,
            this.licenseToolStripMenuItem});
            this.toolStripMenuESX.Name = "toolStripMenuESX";
            this.toolStripMenuESX.Size = new System.Drawing.Size(38, 19);
            this.toolStripMenuESX.Text = "E&SX";
            // 
            // vSourceStripMenuItem
            // 
            this.vSourceStripMenuItem.Image = global::MivaTo.Properties.Resources.application_go;
            this.vSourceStripMenuItem.Name = "vSourceStripMenuItem";
            this.vSourceStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.vSourceStripMenuItem.Text = "vSource";
            this.vSourceStripMenuItem.Click += new System.EventHandler(this.vSourceStripMenuItem_Click);
            // 
            // vRPToolStripMenuItem
            // 
            this.vRPToolStripMenuItem.Image = global::MivaTo.Properties.Resources.resourcePool;
            this.vRPToolStripMenuItem.Name = "vRPToolStripMenuItem";
            this.vRPToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.vRPToolStripMenuItem.Text = "Resource Pool";
            this.vRPToolStripMenuItem.Click += new System.EventHandler(this.vRPToolStripMenuItem_Click);
            // 
            // vClusterStripMenuItem
            // 
            this.vClusterStripMenuItem.Image = global::MivaTo.Properties.Resources.cluster;
            this.vClusterStripMenuItem.Name = "vClusterStripMenuItem";
            this.vClusterStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.vClusterStripMenuItem.Text = "Cluster";
            this.vClusterStripMenuItem.Click += new System.EventHandler(this.vClusterStripMenuItem_Click);
            // 
            // vHostToolstripMenuItem
            // 
            this.vHostToolstripMenuItem.Image = global::MivaTo.Properties.Resources.vHost;
            this.vHostToolstripMenuItem.Name = "vHostToolstripMenuItem";
            this.vHostToolstripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.vHostToolstripMenuItem.Text = "Host";
            this.vHostToolstripMenuItem.Click += new System.EventHandler(this.vHostToolstripMenuItem_Click);
            // 
            // vHBAToolStripMenuItem
            // 
            this.vHBAToolStripMenuItem.Image = global::MivaTo.Properties.Resources.vNic;
            this.vHBAToolStripMenuItem.Name = "vHBAToolStripMenuItem";
            this.vHBAToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.vHBAToolStripMenuItem.Text = "HBA";
            this.vHBAToolStripMenuItem.Click += new System.EventHandler(this.vHBAToolStripMenuItem_Click);
            // 
            // NICToolStripMenuItem
            // 
            this.NICToolStripMenuItem.Image = global::MivaTo.Properties.Resources.vNic;
            this.NICToolStripMenuItem.Name = "NICToolStripMenuItem";
            this.NICToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.NICToolStripMenuItem.Text = "NIC";
            this.NICToolStripMenuItem.Click += new System.EventHandler(this.NICToolStripMenuItem_Click);
            // 
            // vSwitchToolStripMenuItem
            // 
            this.vSwitchToolStripMenuItem.Image = global::MivaTo.Properties.Resources.vSwitch;
            this.vSwitchToolStripMenuItem.Name = "vSwitchToolStripMenuItem";
            this.vSwitchToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.vSwitchToolStripMenuItem.Text = "Switch";
            this.vSwitchToolStripMenuItem.Click += new System.EventHandler(this.vSwitchToolStripMenuItem_Click);
            // 
            // vPortToolStripMenuItem
            // 
            this.vPortToolStripMenuItem.Image = global::MivaTo.Properties.Resources.Portgroup;
            this.vPortToolStripMenuItem.Name = "vPortToolStripMenuItem";
            this.vPortToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.vPortToolStripMenuItem.Text = "Port";
            this.vPortToolStripMenuItem.Click += new System.EventHandler(this.vPortToolStripMenuItem_Click);
            // 
            // dvSwitchtoolStripMenuItem
            // 
            this.dvSwitchtoolStripMenuItem.Image = global::MivaTo.Properties.Resources.vSwitch;
            this.dvSwitchtoolStripMenuItem.Name = "dvSwitchtoolStripMenuItem";
            this.dvSwitchtoolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.dvSwitchtoolStripMenuItem.Text = "Distributed Switch";
            this.dvSwitchtoolStripMenuItem.Click += new System.EventHandler(this.dvSwitchtoolStripMenuItem_Click);
            // 
            // dvPorttoolStripMenuItem
            // 
            this.dvPorttoolStripMenuItem.Image = global::MivaTo.Properties.Resources.Portgroup;
            this.dvPorttoolStripMenuItem.Name = "dvPorttoolStripMenuItem";
            this.dvPorttoolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.dvPorttoolStripMenuItem.Text = "Distributed Port";
            this.dvPorttoolStripMenuItem.Click += new System.EventHandler(this.dvPorttoolStripMenuItem_Click);
            // 
            // vConsoleToolStripMenuItem
            // 
            this.vConsoleToolStripMenuItem.Image = global::MivaTo.Properties.Resources.console;
            this.vConsoleToolStripMenuItem.Name = "vConsoleToolStripMenuItem";
            this.vConsoleToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.vConsoleToolStripMenuItem.Text = "Service console and VMKernel";
            this.vConsoleToolStripMenuItem.Click += new System.EventHandler(this.vConsoleToolStripMenuItem_Click);
            // 
            // DatastoreToolStripMenuItem
            // 
            this.DatastoreToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("DatastoreToolStripMenuItem.Image")));
            this.DatastoreToolStripMenuItem.Name = "DatastoreToolStripMenuItem";
            this.DatastoreToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.DatastoreToolStripMenuItem.Text = "Datastore";
            this.DatastoreToolStripMenuItem.Click += new System.EventHandler(this.DatastoreToolStripMenuItem_Click);
            // 
            // multiPathToolStripMenuItem
            // 
            this.multiPathToolStripMenuItem.Image = global::MivaTo.Properties.Resources.vDatastore;
            this.multiPathToolStripMenuItem.Name = "multiPathToolStripMenuItem";
            this.multiPathToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.multiPathToolStripMenuItem.Text = "MultiPath";
            this.multiPathToolStripMenuItem.Click += new System.EventHandler(this.multiPathToolStripMenuItem_Click);
            // 
            // licenseToolStripMenuItem
            // 
            this.licenseToolStripMenuItem.Image = global::MivaTo.Properties.Resources.license;
            this.licenseToolStripMenuItem.Name = "licenseToolStripMenuItem";
            this.licenseToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.licenseToolStripMenuItem.Text = "License";
            this.licenseToolStripMenuItem.Click += new System.EventHandler(this.licenseToolStripMenuItem_Click_1);
            // 
            // healhtToolStripMenuItem
            // 
            this.healhtToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.HealthPropertiesToolStripMenuItem,
            this.toolStripMenuItem4,
            this.HealthCheckToolStripMenuItem});
            this.healhtToolStripMenuItem.Name = "healhtToolStripMenuItem";
            this.healhtToolStripMenuItem.Size = new System.Drawing.Size(54, 19);
            this.healhtToolStripMenuItem.Text = "Hea&lth";
            // 
            // HealthPropertiesToolStripMenuItem
            // 
            this.HealthPropertiesToolStripMenuItem.Image = global::MivaTo.Properties.Resources.Health_Properties;
            this.HealthPropertiesToolStripMenuItem.Name = "HealthPropertiesToolStripMenuItem";
            this.HealthPropertiesToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.HealthPropertiesToolStripMenuItem.Text = "&Properties";
            this.HealthPropertiesToolStripMenuItem.Click += new System.EventHandler(this.HealthPropertiesToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(124, 6);
            // 
            // HealthCheckToolStripMenuItem
            // 
            this.HealthCheckToolStripMenuItem.Image = global::MivaTo.Properties.Resources.Health_Check;
            this.HealthCheckToolStripMenuItem.Name = "HealthCheckToolStripMenuItem";
            this.HealthCheckToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.HealthCheckToolStripMenuItem.Text = "&Check";
            this.HealthCheckToolStripMenuItem.Click += new System.EventHandler(this.HealthCheckToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem,
            this.toolStripSeparator2,
            this.CheckForUpdatestoolStripMenuItem,
            this.twittertoolStripMenuItem,
            this.toolStripMenuItem5,
            this.documentationToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 19);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("aboutToolStripMenuItem.Image")));
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.aboutToolStripMenuItem.Text = "&About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(205, 6);
            // 
            // CheckForUpdatestoolStripMenuItem
            // 
            this.CheckForUpdatestoolStripMenuItem.Image = global::MivaTo.Properties.Resources.world_go;
            this.CheckForUpdatestoolStripMenuItem.Name = "CheckForUpdatestoolStripMenuItem";
            this.CheckForUpdatestoolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.CheckForUpdatestoolStripMenuItem.Text = "Check online version info";
            this.CheckForUpdatestoolStripMenuItem.Click += new System.EventHandler(this.CheckForUpdatestoolStripMenu_Click);
            // 
            // twittertoolStripMenuItem
            // 
            this.twittertoolStripMenuItem.Image = global::MivaTo.Properties.Resources.twitter;
            this.twittertoolStripMenuItem.Name = "twittertoolStripMenuItem";
            this.twittertoolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.twittertoolStripMenuItem.Text = "Follow MivaTo on twitter";
            this.twittertoolStripMenuItem.Click += new System.EventHandler(this.twittertoolStripMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(205, 6);
            // 
            // documentationToolStripMenuItem
            // 
            this.documentationToolStripMenuItem.Image = global::MivaTo.Properties.Resources.AdobePDF;
            this.documentationToolStripMenuItem.Name = "documentationToolStripMenuItem";
            this.documentationToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.documentationToolStripMenuItem.Text = "Documentation";
            this.documentationToolStripMenuItem.Click += new System.EventHandler(this.documentationToolStripMenuItem_Click);
            // 
            // KeepAliveTimer
            // 
            this.KeepAliveTimer.Interval = 60000;
            this.KeepAliveTimer.Tick += new System.EventHandler(this.KeepAliveTimer_Tick);
            // 
            // DisplayDataGridTimer
            // 
            this.DisplayDataGridTimer.Tick += new System.EventHandler(this.DisplayDataGridTimer_Tick);
            // 
            // tabvLicense
            // 
            this.tabvLicense.Controls.Add(this.panel27);
            this.tabvLicense.Location = new System.Drawing.Point(4, 22);
            this.tabvLicense.Name = "tabvLicense";
            this.tabvLicense.Size = new System.Drawing.Size(1291, 311);
            this.tabvLicense.TabIndex = 33;
            this.tabvLicense.Text = "vLicense";
            this.tabvLicense.UseVisualStyleBackColor = true;
            // 
            // panel27
            // 
            this.panel27.Controls.Add(this.dataGridvLicense);
            this.panel27.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel27.Location = new System.Drawing.Point(0, 0);
            this.panel27.Name = "panel27";
            this.panel27.Padding = new System.Windows.Forms.Padding(15);
            this.panel27.Size = new System.Drawing.Size(1291, 311);
            this.panel27.TabIndex = 6;
            // 
            // dataGridvLicense
            // 
            this.dataGridvLicense.AllowUserToAddRows = false;
            this.dataGridvLicense.AllowUserToDeleteRows = false;
            this.dataGridvLicense.AllowUserToOrderColumns = true;
            this.dataGridvLicense.AllowUserToResizeRows = false;
            gridCellStyle9.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.dataGridvLicense.AlternatingRowsDefaultCellStyle = gridCellStyle9;
            this.dataGridvLicense.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridvLicense.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.dataGridvLicense.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridvLicense.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.vLicenseName,
            this.vLicenseKey,
            this.vLicenseLabels,
            this.vLicenseCostUnit,
            this.vLicenseTotal,
            this.vLicenseUsed,
            this.vLicenseExpirationDate,
            this.vLicenseFeatures,
            this.vLicenseVISDKServer,
            this.vLicenseInstanceUUID});
            this.dataGridvLicense.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridvLicense.Location = new System.Drawing.Point(15, 15);
            this.dataGridvLicense.Name = "dataGridvLicense";
            this.dataGridvLicense.RowHeadersVisible = false;
            this.dataGridvLicense.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridvLicense.Size = new System.Drawing.Size(1261, 281);
            this.dataGridvLicense.TabIndex = 4;
            // 
            // vLicenseName
            // 
            this.vLicenseName.Frozen = true;
            this.vLicenseName.HeaderText = "Name";
            this.vLicenseName.Name = "vLicenseName";
            this.vLicenseName.ReadOnly = true;
            this.vLicenseName.ToolTipText = "License name";
            this.vLicenseName.Width = 200;
            // 
            // vLicenseKey
            // 
            this.vLicenseKey.HeaderText = "Key";
            this.vLicenseKey.Name = "vLicenseKey";
            this.vLicenseKey.ReadOnly = true;
            this.vLicenseKey.ToolTipText = "License key";
            this.vLicenseKey.Width = 200;
            // 
            // vLicenseLabels
            // 
            this.vLicenseLabels.HeaderText = "Labels";
            this.vLicenseLabels.Name = "vLicenseLabels";
            this.vLicenseLabels.ReadOnly = true;
            this.vLicenseLabels.ToolTipText = "Labels";
            // 
            // vLicenseCostUnit
            // 
            this.vLicenseCostUnit.HeaderText = "Cost Unit";
            this.vLicenseCostUnit.Name = "vLicenseCostUnit";
            this.vLicenseCostUnit.ReadOnly = true;
            this.vLicenseCostUnit.ToolTipText = "Cost Unit";
            // 
            // vLicenseTotal
            // 
            gridCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            gridCellStyle10.Format = "N0";
            gridCellStyle10.NullValue = null;
            this.vLicenseTotal.DefaultCellStyle = gridCellStyle10;
            this.vLicenseTotal.HeaderText = "Total";
            this.vLicenseTotal.Name = "vLicenseTotal";
            this.vLicenseTotal.ReadOnly = true;
            this.vLicenseTotal.ToolTipText = "Total licenses";
            // 
            // vLicenseUsed
            // 
            gridCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            gridCellStyle11.Format = "N0";
            gridCellStyle11.NullValue = null;
            this.vLicenseUsed.DefaultCellStyle = gridCellStyle11;
            this.vLicenseUsed.HeaderText = "Used";
            this.vLicenseUsed.Name = "vLicenseUsed";
            this.vLicenseUsed.ReadOnly = true;
            this.vLicenseUsed.ToolTipText = "Licenses used";
            // 
            // vLicenseExpirationDate
            // 
            gridCellStyle12.Format = "G";
            gridCellStyle12.NullValue = null;
            this.vLicenseExpirationDate.DefaultCellStyle = gridCellStyle12;
            this.vLicenseExpirationDate.HeaderText = "Expiration Date";
            this.vLicenseExpirationDate.Name = "vLicenseExpirationDate";
            this.vLicenseExpirationDate.ReadOnly = true;
            this.vLicenseExpirationDate.Width = 150;
            // 
            // vLicenseFeatures
            // 
            this.vLicenseFeatures.HeaderText = "Features";
            this.vLicenseFeatures.Name = "vLicenseFeatures";
            this.vLicenseFeatures.ReadOnly = true;
            // 
            // vLicenseVISDKServer
            // 
            this.vLicenseVISDKServer.HeaderText = "VI SDK Server";
            this.vLicenseVISDKServer.Name = "vLicenseVISDKServer";
            this.vLicenseVISDKServer.ReadOnly = true;
            this.vLicenseVISDKServer.ToolTipText = "VI SDK Server, where MivaTo gets it's information from";
            this.vLicenseVISDKServer.Width = 150;
            // 
            // vLicenseInstanceUUID
            // 
            this.vLicenseInstanceUUID.HeaderText = "VI SDK UUID";
            this.vLicenseInstanceUUID.Name = "vLicenseInstanceUUID";
            this.vLicenseInstanceUUID.ReadOnly = true;
            this.vLicenseInstanceUUID.ToolTipText = "A globally unique identifier associated with this service instance";
            this.vLicenseInstanceUUID.Width = 150;
            // 
            // tabvHealth
            // 
            this.tabvHealth.Controls.Add(this.panel15);
            this.tabvHealth.Location = new System.Drawing.Point(4, 22);
            this.tabvHealth.Name = "tabvHealth";
            this.tabvHealth.Size = new System.Drawing.Size(1291, 311);
            this.tabvHealth.TabIndex = 20;
            this.tabvHealth.Text = "vHealth";
            this.tabvHealth.ToolTipText = "Health Checks";
            this.tabvHealth.UseVisualStyleBackColor = true;
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.dataGridvHealth);
            this.panel15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel15.Location = new System.Drawing.Point(0, 0);
            this.panel15.Name = "panel15";
            this.panel15.Padding = new System.Windows.Forms.Padding(15);
            this.panel15.Size = new System.Drawing.Size(1291, 311);
            this.panel15.TabIndex = 5;
            // 
            // dataGridvHealth
            // 
            this.dataGridvHealth.AllowUserToAddRows = false;
            this.dataGridvHealth.AllowUserToDeleteRows = false;
            this.dataGridvHealth.AllowUserToOrderColumns = true;
            this.dataGridvHealth.AllowUserToResizeRows = false;
            gridCellStyle13.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.dataGridvHealth.AlternatingRowsDefaultCellStyle = gridCellStyle13;
            this.dataGridvHealth.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridvHealth.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.dataGridvHealth.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridvHealth.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.vHealthName,
            this.vHealthMessage,
            this.vHealthMessageType,
            this.vHealthVISDKServer,
            this.vHealthInstanceUUID});
            this.dataGridvHealth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridvHealth.Location = new System.Drawing.Point(15, 15);
            this.dataGridvHealth.Name = "dataGridvHealth";
            this.dataGridvHealth.RowHeadersVisible = false;
            this.dataGridvHealth.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridvHealth.Size = new System.Drawing.Size(1261, 281);
            this.dataGridvHealth.TabIndex = 2;
            // 
            // vHealthName
            // 
            this.vHealthName.Frozen = true;
            this.vHealthName.HeaderText = "Name";
            this.vHealthName.Name = "vHealthName";
            this.vHealthName.ReadOnly = true;
            this.vHealthName.ToolTipText = "Name";
            this.vHealthName.Width = 250;
            // 
            // vHealthMessage
            // 
            this.vHealthMessage.HeaderText = "Message";
            this.vHealthMessage.Name = "vHealthMessage";
            this.vHealthMessage.ReadOnly = true;
            this.vHealthMessage.ToolTipText = "Health Check Message";
            this.vHealthMessage.Width = 550;
            // 
            // vHealthMessageType
            // 
            this.vHealthMessageType.HeaderText = "Message type";
            this.vHealthMessageType.Name = "vHealthMessageType";
            this.vHealthMessageType.ReadOnly = true;
            this.vHealthMessageType.ToolTipText = "Message type";
            this.vHealthMessageType.Width = 122;
            // 
            // vHealthVISDKServer
            // 
            this.vHealthVISDKServer.HeaderText = "VI SDK Server";
            this.vHealthVISDKServer.Name = "vHealthVISDKServer";
            this.vHealthVISDKServer.ReadOnly = true;
            this.vHealthVISDKServer.ToolTipText = "VI SDK Server, where MivaTo gets it's information from";
            this.vHealthVISDKServer.Width = 150;
            // 
            // vHealthInstanceUUID
            // 
            this.vHealthInstanceUUID.HeaderText = "VI SDK UUID";
            this.vHealthInstanceUUID.Name = "vHealthInstanceUUID";
            this.vHealthInstanceUUID.ReadOnly = true;
            this.vHealthInstanceUUID.ToolTipText = "A globally unique identifier associated with this service instance";
            this.vHealthInstanceUUID.Width = 150;
            // 
            // tabvMultiPath
            // 
            this.tabvMultiPath.Controls.Add(this.panel26);
            this.tabvMultiPath.Location = new System.Drawing.Point(4, 22);
            this.tabvMultiPath.Name = "tabvMultiPath";
            this.tabvMultiPath.Size = new System.Drawing.Size(1291, 311);
            this.tabvMultiPath.TabIndex = 31;
            this.tabvMultiPath.Text = "vMultiPath";
            this.tabvMultiPath.ToolTipText = "Storage multi path information";
            this.tabvMultiPath.UseVisualStyleBackColor = true;
            // 
            // panel26
            // 
            this.panel26.Controls.Add(this.dataGridvMultiPath);
            this.panel26.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel26.Location = new System.Drawing.Point(0, 0);
            this.panel26.Name = "panel26";
            this.panel26.Padding = new System.Windows.Forms.Padding(15);
            this.panel26.Size = new System.Drawing.Size(1291, 311);
            this.panel26.TabIndex = 4;
            // 
            // dataGridvMultiPath
            // 
            this.dataGridvMultiPath.AllowUserToAddRows = false;
            this.dataGridvMultiPath.AllowUserToDeleteRows = false;
            this.dataGridvMultiPath.AllowUserToOrderColumns = true;
            this.dataGridvMultiPath.AllowUserToResizeRows = false;
            gridCellStyle14.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.dataGridvMultiPath.AlternatingRowsDefaultCellStyle = gridCellStyle14;
            this.dataGridvMultiPath.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridvMultiPath.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.dataGridvMultiPath.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridvMultiPath.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.vMultiPathHost,
            this.vMultiPathCluster,
            this.vMultiPathDataCenter,
            this.vMultiPathDatastoreName,
            this.vMultiPathDiskName,
            this.vMultiPathDisplayName,
            this.vMultiPathPolicy,
            this.vMultiPathOperationalState,
            this.vMultiPathPath1,
            this.vMultiPathPath1State,
            this.vMultiPathPath2,
            this.vMultiPathPath2State,
            this.vMultiPathPath3,
            this.vMultiPathPath3State,
            this.vMultiPathPath4,
            this.vMultiPathPath4State,
            this.vMultiPathPath5,
            this.vMultiPathPath5State,
            this.vMultiPathPath6,
            this.vMultiPathPath6State,
            this.vMultiPathPath7,
            this.vMultiPathPath7State,
            this.vMultiPathPath8,
            this.vMultiPathPath8State,
            this.vMultiPathVStorageSupport,
            this.vMultiPathQueueDepth,
            this.vMultiPathVendor,
            this.vMultiPathModel,
            this.vMultiPathRevision,
            this.vMultiPathSCSILevel,
            this.vMultiPathSerialNumber,
            this.vMultiPathUUID,
            this.vMultiPathObjectID,
            this.vMultiPathVISDKServer,
            this.vMultiPathInstanceUUID});
            this.dataGridvMultiPath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridvMultiPath.Location = new System.Drawing.Point(15, 15);
            this.dataGridvMultiPath.Name = "dataGridvMultiPath";
            this.dataGridvMultiPath.RowHeadersVisible = false;
            this.dataGridvMultiPath.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridvMultiPath.Size = new System.Drawing.Size(1261, 281);
            this.dataGridvMultiPath.TabIndex = 2;
            // 
            // vMultiPathHost
            // 
            this.vMultiPathHost.Frozen = true;
            this.vMultiPathHost.HeaderText = "Host";
            this.vMultiPathHost.Name = "vMultiPathHost";
            this.vMultiPathHost.ReadOnly = true;
            this.vMultiPathHost.ToolTipText = "The host on which the vm is running";
            // 
            // vMultiPathCluster
            // 
            this.vMultiPathCluster.Frozen = true;
            this.vMultiPathCluster.HeaderText = "Cluster";
            this.vMultiPathCluster.Name = "vMultiPathCluster";
            this.vMultiPathCluster.ReadOnly = true;
            this.vMultiPathCluster.ToolTipText = "Cluster name";
            // 
            // vMultiPathDataCenter
            // 
            this.vMultiPathDataCenter.Frozen = true;
            this.vMultiPathDataCenter.HeaderText = "Datacenter";
            this.vMultiPathDataCenter.Name = "vMultiPathDataCenter";
            this.vMultiPathDataCenter.ReadOnly = true;
            this.vMultiPathDataCenter.ToolTipText = "Datacenter name";
            // 
            // vMultiPathDatastoreName
            // 
            this.vMultiPathDatastoreName.Frozen = true;
            this.vMultiPathDatastoreName.HeaderText = "Datastore";
            this.vMultiPathDatastoreName.Name = "vMultiPathDatastoreName";
            this.vMultiPathDatastoreName.ReadOnly = true;
            this.vMultiPathDatastoreName.ToolTipText = "Datastore name";
            // 
            // vMultiPathDiskName
            // 
            this.vMultiPathDiskName.HeaderText = "Disk";
            this.vMultiPathDiskName.Name = "vMultiPathDiskName";
            this.vMultiPathDiskName.ReadOnly = true;
            // 
            // vMultiPathDisplayName
            // 
            this.vMultiPathDisplayName.HeaderText = "Display name";
            this.vMultiPathDisplayName.Name = "vMultiPathDisplayName";
            this.vMultiPathDisplayName.ReadOnly = true;
            this.vMultiPathDisplayName.ToolTipText = "User configurable display name of the SCSI logical unit";
            // 
            // vMultiPathPolicy
            // 
            this.vMultiPathPolicy.HeaderText = "Policy";
            this.vMultiPathPolicy.Name = "vMultiPathPolicy";
            this.vMultiPathPolicy.ReadOnly = true;
            // 
            // vMultiPathOperationalState
            // 
            this.vMultiPathOperationalState.HeaderText = "Oper. State";
            this.vMultiPathOperationalState.Name = "vMultiPathOperationalState";
            this.vMultiPathOperationalState.ReadOnly = true;
            this.vMultiPathOperationalState.ToolTipText = "The operational states of the LUN.";
            // 
            // vMultiPathPath1
            // 
            this.vMultiPathPath1.HeaderText = "Path 1";
            this.vMultiPathPath1.Name = "vMultiPathPath1";
            this.vMultiPathPath1.ReadOnly = true;
            // 
            // vMultiPathPath1State
            // 
            this.vMultiPathPath1State.HeaderText = "Path 1 state";
            this.vMultiPathPath1State.Name = "vMultiPathPath1State";
            this.vMultiPathPath1State.ReadOnly = true;
            // 
            // vMultiPathPath2
            // 
            this.vMultiPathPath2.HeaderText = "Path 2";
            this.vMultiPathPath2.Name = "vMultiPathPath2";
            this.vMultiPathPath2.ReadOnly = true;
            // 
            // vMultiPathPath2State
            // 
            this.vMultiPathPath2State.HeaderText = "Path 2 state";
            this.vMultiPathPath2State.Name = "vMultiPathPath2State";
            this.vMultiPathPath2State.ReadOnly = true;
            // 
            // vMultiPathPath3
            // 
            this.vMultiPathPath3.HeaderText = "Path 3";
            this.vMultiPathPath3.Name = "vMultiPathPath3";
            this.vMultiPathPath3.ReadOnly = true;
            // 
            // vMultiPathPath3State
            // 
            this.vMultiPathPath3State.HeaderText = "Path 3 state";
            this.vMultiPathPath3State.Name = "vMultiPathPath3State";
            this.vMultiPathPath3State.ReadOnly = true;
            // 
            // vMultiPathPath4
            // 
            this.vMultiPathPath4.HeaderText = "Path 4";
            this.vMultiPathPath4.Name = "vMultiPathPath4";
            this.vMultiPathPath4.ReadOnly = true;
            // 
            // vMultiPathPath4State
            // 
            this.vMultiPathPath4State.HeaderText = "Path 4 state";
            this.vMultiPathPath4State.Name = "vMultiPathPath4State";
            this.vMultiPathPath4State.ReadOnly = true;
            // 
            // vMultiPathPath5
            // 
            this.vMultiPathPath5.HeaderText = "Path 5";
            this.vMultiPathPath5.Name = "vMultiPathPath5";
            this.vMultiPathPath5.ReadOnly = true;
            // 
            // vMultiPathPath5State
            // 
            this.vMultiPathPath5State.HeaderText = "Path 5 state";
            this.vMultiPathPath5State.Name = "vMultiPathPath5State";
            this.vMultiPathPath5State.ReadOnly = true;
            // 
            // vMultiPathPath6
            // 
            this.vMultiPathPath6.HeaderText = "Path 6";
            this.vMultiPathPath6.Name = "vMultiPathPath6";
            this.vMultiPathPath6.ReadOnly = true;
            // 
            // vMultiPathPath6State
            // 
            this.vMultiPathPath6State.HeaderText = "Path 6 state";
            this.vMultiPathPath6State.Name = "vMultiPathPath6State";
            this.vMultiPathPath6State.ReadOnly = true;
            // 
            // vMultiPathPath7
            // 
            this.vMultiPathPath7.HeaderText = "Path 7";
            this.vMultiPathPath7.Name = "vMultiPathPath7";
            this.vMultiPathPath7.ReadOnly = true;
            // 
            // vMultiPathPath7State
            // 
            this.vMultiPathPath7State.HeaderText = "Path 7 state";
            this.vMultiPathPath7State.Name = "vMultiPathPath7State";
            this.vMultiPathPath7State.ReadOnly = true;
            // 
            // vMultiPathPath8
            // 
            this.vMultiPathPath8.HeaderText = "Path 8";
            this.vMultiPathPath8.Name = "vMultiPathPath8";
            this.vMultiPathPath8.ReadOnly = true;
            // 
            // vMultiPathPath8State
            // 
            this.vMultiPathPath8State.HeaderText = "Path 8 state";
            this.vMultiPathPath8State.Name = "vMultiPathPath8State";
            this.vMultiPathPath8State.ReadOnly = true;
            // 
            // vMultiPathVStorageSupport
            // 
            this.vMultiPathVStorageSupport.HeaderText = "vStorage";
            this.vMultiPathVStorageSupport.Name = "vMultiPathVStorageSupport";
            this.vMultiPathVStorageSupport.ReadOnly = true;
            this.vMultiPathVStorageSupport.ToolTipText = "vStorage hardware acceleration support status";
            // 
            // vMultiPathQueueDepth
            // 
            this.vMultiPathQueueDepth.HeaderText = "Queue depth";
            this.vMultiPathQueueDepth.Name = "vMultiPathQueueDepth";
            this.vMultiPathQueueDepth.ReadOnly = true;
            this.vMultiPathQueueDepth.Width = 120;
            // 
            // vMultiPathVendor
            // 
            this.vMultiPathVendor.HeaderText = "Vendor";
            this.vMultiPathVendor.Name = "vMultiPathVendor";
            this.vMultiPathVendor.ReadOnly = true;
            this.vMultiPathVendor.ToolTipText = "The vendor of the SCSI device.";
            // 
            // vMultiPathModel
            // 
            this.vMultiPathModel.HeaderText = "Model";
            this.vMultiPathModel.Name = "vMultiPathModel";
            this.vMultiPathModel.ReadOnly = true;
            this.vMultiPathModel.ToolTipText = "The model number of the SCSI device";
            // 
            // vMultiPathRevision
            // 
            this.vMultiPathRevision.HeaderText = "Revision";
            this.vMultiPathRevision.Name = "vMultiPathRevision";
            this.vMultiPathRevision.ReadOnly = true;
            this.vMultiPathRevision.ToolTipText = "The revision of the SCSI device";
            // 
            // vMultiPathSCSILevel
            // 
            this.vMultiPathSCSILevel.HeaderText = "Level";
            this.vMultiPathSCSILevel.Name = "vMultiPathSCSILevel";
            this.vMultiPathSCSILevel.ReadOnly = true;
            this.vMultiPathSCSILevel.ToolTipText = "The SCSI level of the SCSI device";
            // 
            // vMultiPathSerialNumber
            // 
            this.vMultiPathSerialNumber.HeaderText = "Serial #";
            this.vMultiPathSerialNumber.Name = "vMultiPathSerialNumber";
            this.vMultiPathSerialNumber.ReadOnly = true;
            // 
            // vMultiPathUUID
            // 
            this.vMultiPathUUID.HeaderText = "UUID";
            this.vMultiPathUUID.Name = "vMultiPathUUID";
            this.vMultiPathUUID.ReadOnly = true;
            this.vMultiPathUUID.ToolTipText = "Universally unique identifier for the LUN used to identify ScsiLun across multiple servers";
            // 
            // vMultiPathObjectID
            // 
            this.vMultiPathObjectID.HeaderText = "Object ID";
            this.vMultiPathObjectID.Name = "vMultiPathObjectID";
            this.vMultiPathObjectID.ReadOnly = true;
            // 
            // vMultiPathVISDKServer
            // 
            this.vMultiPathVISDKServer.HeaderText = "VI SDK Server";
            this.vMultiPathVISDKServer.Name = "vMultiPathVISDKServer";
            this.vMultiPathVISDKServer.ReadOnly = true;
            this.vMultiPathVISDKServer.ToolTipText = "VI SDK Server, where MivaTo gets it's information from";
            this.vMultiPathVISDKServer.Width = 150;
            // 
            // vMultiPathInstanceUUID
            // 
            this.vMultiPathInstanceUUID.HeaderText = "VI SDK UUID";
            this.vMultiPathInstanceUUID.Name = "vMultiPathInstanceUUID";
            this.vMultiPathInstanceUUID.ReadOnly = true;
            this.vMultiPathInstanceUUID.ToolTipText = "A globally unique identifier associated with this service instance";
            // 
            // tabvDatastore
            // 
            this.tabvDatastore.Controls.Add(this.panel3);
            this.tabvDatastore.Location = new System.Drawing.Point(4, 22);
            this.tabvDatastore.Name = "tabvDatastore";
            this.tabvDatastore.Size = new System.Drawing.Size(1291, 311);
            this.tabvDatastore.TabIndex = 18;
            this.tabvDatastore.Text = "vDatastore";
            this.tabvDatastore.ToolTipText = "Datastore Information";
            this.tabvDatastore.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.dataGridvDatastore);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(15);
            this.panel3.Size = new System.Drawing.Size(1291, 311);
            this.panel3.TabIndex = 4;
            // 
            // dataGridvDatastore
            // 
            this.dataGridvDatastore.AllowUserToAddRows = false;
            this.dataGridvDatastore.AllowUserToDeleteRows = false;
            this.dataGridvDatastore.AllowUserToOrderColumns = true;
            this.dataGridvDatastore.AllowUserToResizeRows = false;
            gridCellStyle15.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.dataGridvDatastore.AlternatingRowsDefaultCellStyle = gridCellStyle15;
            this.dataGridvDatastore.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridvDatastore.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.dataGridvDatastore.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridvDatastore.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.vDatastoreName,
            this.vDatastoreConfigStatus,
            this.vDatastoreAddress,
            this.vDatastoreAccessible,
            this.vDatastoreType,
            this.vDatastoreVMsTotal,
            this.vDatastoreVMs,
            this.vDatastoreCapacity,
            this.vDatastoreProvisioned,
            this.vDatastoreInUse,
            this.vDatastoreFreeSpace,
            this.vDataStoreFreePercentage,
            this.vDatastoreSIOCFlag,
            this.vDatastoreSIOCThreshold,
            this.vDatastoreNumberofHosts,
            this.vDatastoreHosts,
            this.vDatastoreClusterName,
            this.vDatastoreClusterCapacity,
            this.vDatastoreClusterFreeSpace,
            this.vDatastoreBlockSizeMiB,
            this.vDatastoreMaxBlocks,
            this.vDatastoreExtents,
            this.vDatastoreMajorVersion,
            this.vDatastoreVersion,
            this.vDatastoreVMFSUpgradable,
            this.vDatastoreMultipleHostAccess,
            this.vDatastoreURL,
            this.vDatastoreObjectID,
            this.vDatastoreVISDKServer,
            this.vDatastoreInstanceUUID});
            this.dataGridvDatastore.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridvDatastore.Location = new System.Drawing.Point(15, 15);
            this.dataGridvDatastore.Name = "dataGridvDatastore";
            this.dataGridvDatastore.RowHeadersVisible = false;
            this.dataGridvDatastore.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridvDatastore.Size = new System.Drawing.Size(1261, 281);
            this.dataGridvDatastore.TabIndex = 2;
            // 
            // vDatastoreName
            // 
            this.vDatastoreName.Frozen = true;
            this.vDatastoreName.HeaderText = "Name";
            this.vDatastoreName.Name = "vDatastoreName";
            this.vDatastoreName.ReadOnly = true;
            this.vDatastoreName.ToolTipText = "Datastore name";
            // 
            // vDatastoreConfigStatus
            // 
            this.vDatastoreConfigStatus.HeaderText = "Config status";
            this.vDatastoreConfigStatus.Name = "vDatastoreConfigStatus";
            this.vDatastoreConfigStatus.ReadOnly = true;
            this.vDatastoreConfigStatus.ToolTipText = "Config status";
            // 
            // vDatastoreAddress
            // 
            this.vDatastoreAddress.HeaderText = "Address";
            this.vDatastoreAddress.Name = "vDatastoreAddress";
            this.vDatastoreAddress.ReadOnly = true;
            this.vDatastoreAddress.ToolTipText = "The full device's address";
            // 
            // vDatastoreAccessible
            // 
            this.vDatastoreAccessible.HeaderText = "Accessible";
            this.vDatastoreAccessible.Name = "vDatastoreAccessible";
            this.vDatastoreAccessible.ReadOnly = true;
            this.vDatastoreAccessible.ToolTipText = "The connectivity status of this datastore";
            // 
            // vDatastoreType
            // 
            this.vDatastoreType.HeaderText = "Type";
            this.vDatastoreType.Name = "vDatastoreType";
            this.vDatastoreType.ReadOnly = true;
            this.vDatastoreType.ToolTipText = "Type of file system volume";
        }
    }
}
