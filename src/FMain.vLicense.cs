using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.Threading;
using ClosedXML.Excel;
using Vim25Api;
using log4net;
using Newtonsoft.Json;
using System.Collections;
using System.Net.NetworkInformation;
using VMware.Binding.WsTrust;
using static MivaTo.VISDK;

namespace MivaTo
{
    public partial class FMain
    {
		private void TabPagevLicense()
		{
			MethodBase Method = System.Reflection.MethodInfo.GetCurrentMethod();
			if (logger.IsDebugEnabled) { logger.Debug(Method.Name + " Started"); }

			if (TabPagevLicense_Refresh_data == false)
			{
				//skip refresh tab page
				StatusGridCounter.Text = dataGridvLicense.RowCount + " rows";

				if (logger.IsDebugEnabled) { logger.Debug(Method.Name + " Exit"); }
				return;
			}

			TabPagevLicense_Refresh_data = false;
			Application.DoEvents();
			this.Cursor = Cursors.WaitCursor;
			dataGridvLicense.Rows.Clear();

			int rowCounter = 0;
			StatusFilter.Visible = false;

			//display license information of VIAPI
			LicenseManagerLicenseInfo[] vinfo = null;
			try { vinfo = VISDK.GetLicenseInfo(); }
			catch
            {
				if (logger.IsDebugEnabled) { logger.Debug(Method.Name + " Handeled Exception GetLicenseInfo()"); }
			}

			if (vinfo != null)
			{
				LicenseManagerLicenseInfo info;
				for (int i = 0; i < vinfo.Length; i++)
				{
					info = vinfo[i];

                    //do not pring "Product Evaluation" line
                    if (info.name != "Product Evaluation")
                    {
                        //Count rows
					    dataGridvLicense.Rows.Add();

                        //add the values to the cells
                        dataGridvLicense.Rows[rowCounter].Cells["vLicenseName"].Value = info.name;
                        dataGridvLicense.Rows[rowCounter].Cells["vLicenseKey"].Value = info.licenseKey;
                        if (info.total == 0) { dataGridvLicense.Rows[rowCounter].Cells["vLicenseTotal"].Value = "Unlimited"; } else { dataGridvLicense.Rows[rowCounter].Cells["vLicenseTotal"].Value = info.total; }
                        dataGridvLicense.Rows[rowCounter].Cells["vLicenseUsed"].Value = info.used;
                        dataGridvLicense.Rows[rowCounter].Cells["vLicenseCostUnit"].Value = info.costUnit;

                        string labels = null;
                        try
                        {
                            for (int ii = 0; ii < info.labels.Length; ii++)
                            {
                                if (labels != null) { labels = labels + ", "; }
                                labels = labels + info.labels[ii].value.ToString();
                            }
                        }
                        catch { }
                        dataGridvLicense.Rows[rowCounter].Cells["vLicenseLabels"].Value = labels;

                        DateTime expirationDate = new DateTime(1970, 1, 1, 0, 0, 0);
                        DateTime UTCNeverDate = new DateTime(1970, 1, 1, 0, 0, 0);
                        string features = null;
                        if (info.properties != null)
                        {
                            for (Int32 y = 0; y < info.properties.Length; y++)
                            {
                                //features
                                if (info.properties[y].key == "feature")
                                {
                                    try
                                    {
                                        if (features != null) { features = features + ", "; }
                                        KeyValue myitem = (KeyValue)info.properties[y].value;
                                        features = features + myitem.value.ToString();
                                    }
                                    catch
                                    {
                                        if (logger.IsDebugEnabled) { logger.Debug(Method.Name + " Handeled Exception in features"); }
                                    }
                                }

                                //ExpirationHours NOT USED
                                if (info.properties[y].key == "expirationHours")
                                {
                                    string vExpirationHours = info.properties[y].value.ToString();
                                    try { int ExpirationHours = (int.Parse(vExpirationHours)); }
                                    catch
                                    {
                                        if (logger.IsDebugEnabled) { logger.Debug(Method.Name + " Handeled Exception parse ExpirationHours"); }
                                    }
                                }//end //ExpirationHours NOT USED

                                //ExpirationMinutes NOT USED
                                if (info.properties[y].key == "expirationMinutes")
                                {
                                    string vExpirationMinutes = info.properties[y].value.ToString();
                                    try { int ExpirationMinutes = (int.Parse(vExpirationMinutes)); }
                                    catch
                                    {
                                        if (logger.IsDebugEnabled) { logger.Debug(Method.Name + " Handeled Exception parse ExpirationMinutes"); }
                                    }
                                }//end //ExpirationMinutes NOT USED

                                //ExpirationDate
                                if (info.properties[y].key == "expirationDate")
                                {
                                    string vExpirationDate = info.properties[y].value.ToString();
                                    try { expirationDate = (DateTime.Parse(vExpirationDate)); }
                                    catch
                                    {
                                        if (logger.IsDebugEnabled) { logger.Debug(Method.Name + " Handeled Exception parse ExpirationDate"); }
                                    }
                                }
                            }
                        }

                        //ExpirationDate
                        if (expirationDate == UTCNeverDate) { dataGridvLicense.Rows[rowCounter].Cells["vLicenseExpirationDate"].Value = "Never"; }
                        if (expirationDate != UTCNeverDate && expirationDate < DateTime.Now) { dataGridvLicense.Rows[rowCounter].Cells["vLicenseExpirationDate"].Value = "Expired"; }
                        if (expirationDate != UTCNeverDate && expirationDate >= DateTime.Now) { dataGridvLicense.Rows[rowCounter].Cells["vLicenseExpirationDate"].Value = expirationDate.ToLocalTime().ToString("yyyy/MM/dd HH:mm:ss"); }

                        dataGridvLicense.Rows[rowCounter].Cells["vLicenseFeatures"].Value = features;

                        dataGridvLicense.Rows[rowCounter].Cells["vLicenseInstanceUUID"].Value = InstanceUUID;
                        dataGridvLicense.Rows[rowCounter].Cells["vLicenseVISDKServer"].Value = VISDK.Server;

                        //increment rowcounter
                        rowCounter++;

                    }//end do not print "Product Evaluation" line

                }
				//end of loop
			}

			//sort the rows by first column and description
			dataGridvLicense.AutoResizeColumns();
			string sortcolumn = "vLicenseName";
			if (dataGridvLicense.SortedColumn != null) { sortcolumn = dataGridvLicense.SortedColumn.Name; }
			dataGridvLicense.Sort(dataGridvLicense.Columns[sortcolumn], System.ComponentModel.ListSortDirection.Ascending);

			// statusbar item counter
			StatusGridCounter.Text = rowCounter + " rows";
			if (logger.IsDebugEnabled) { logger.Debug(Method.Name + " Number of rows: " + rowCounter); }

			this.Cursor = Cursors.Default;
			if (logger.IsDebugEnabled) { logger.Debug(Method.Name + " Exit"); }
		}


		private void TabPagevFileInfo()
		{
			MethodBase Method = System.Reflection.MethodInfo.GetCurrentMethod();
			if (logger.IsDebugEnabled) { logger.Debug(Method.Name + " Started"); }

			if (TabPagevFileInfo_Refresh_data == false)
			{
				//skip refresh tab page
				StatusGridCounter.Text = dataGridvFileInfo.RowCount + " rows";

				if (logger.IsDebugEnabled) { logger.Debug(Method.Name + " Exit"); }
				return;
			}

			TabPagevFileInfo_Refresh_data = false;
			
            //Do not refresh tab page if tab Page is already populated
			if (dataGridvFileInfo.Rows.Count > 1)
			{
                this.Cursor = Cursors.Default;
                return;
			}


			Application.DoEvents();
			this.Cursor = Cursors.WaitCursor;
			
			if (PreferencesClass.GetFileInfo == true && FileInfoThread.ThreadState != ThreadState.Stopped)
			{
				FWait PleaseWait = new FWait();
				PleaseWait.Show();
				Application.DoEvents();
				PleaseWait.Text = "MivaTo: Wait for GetFileInfo thread his this can take a very long time! ";
				PleaseWait.Refresh();
				while (FileInfoThread.ThreadState != ThreadState.Stopped)
				{
					//reset PleaseWalt
					if (PleaseWait.Text.Length > 150) { PleaseWait.Text = "MivaTo: Wait for GetFileInfo thread his this can take a very long time! "; }
					PleaseWait.Text = PleaseWait.Text + ".";
					PleaseWait.Refresh();
					Application.DoEvents();
					Thread.Sleep(1000);
				}
				//End Please Wait
				PleaseWait.Close();
			}

			//Close PleaseWait to be sure
			PleaseWait.Close();
			Application.DoEvents();

			this.Cursor = Cursors.WaitCursor;

			dataGridvFileInfo.Rows.Clear();

			int rowCounter = 0;
			StatusFilter.Visible = FilterClass.ShowFilterIcon();

			if (PreferencesClass.GetFileInfo == false && dataGridvFileInfo.Rows.Count == 0)
			{
				dataGridvFileInfo.Rows.Add();
				dataGridvFileInfo.Rows[rowCounter].Cells["vFileInfoFriendlyPath"].Value = "This tab page is empty when GetFileInfo option is not set in preferences or when using the CLI the switch -GetFileInfo is not passed. ";
			}

			ArrayList browserresult = null;
			try { browserresult = VISDK.GetBrowserAllFiles(); }
			catch { if (logger.IsDebugEnabled) { logger.Debug(Method.Name + " Handeled Exception GetBrowserAllFiles"); } }


			if (browserresult != null)
			{
				VISDK._VMFileObject fileresult;
				
				foreach (VISDK._VMFileObject _fileList in browserresult)
				{
					try
					{
						fileresult = _fileList;

						//Count rows
						dataGridvFileInfo.Rows.Add();

						//add the values to the cells
						dataGridvFileInfo.Rows[rowCounter].Cells["vFileInfoFriendlyPath"].Value = fileresult.friendlyPathName;
						dataGridvFileInfo.Rows[rowCounter].Cells["vFileInfoFileName"].Value = fileresult.fileName;
						dataGridvFileInfo.Rows[rowCounter].Cells["vFileInfoFileType"].Value = fileresult.fileType;
						dataGridvFileInfo.Rows[rowCounter].Cells["vFileInfoFileSize"].Value = fileresult.fileSize;
						dataGridvFileInfo.Rows[rowCounter].Cells["vFileInfoPath"].Value = fileresult.pathName;
						dataGridvFileInfo.Rows[rowCounter].Cells["vFileInfoSDKServer"].Value = VISDK.Server;
						dataGridvFileInfo.Rows[rowCounter].Cells["vFileInfoSDKUUID"].Value = InstanceUUID;
						dataGridvFileInfo.Rows[rowCounter].Cells["vFileInfoSortColumn"].Value = fileresult.friendlyPathName + fileresult.fileName;

						//increment rowcounter
						rowCounter++;
					}
					catch { if (logger.IsDebugEnabled) { logger.Debug(Method.Name + " Handeled Exception vFileInfo rows add"); } }
				}
				//end loop dataobject Vfileinfo
			}


			//sort the rows by first column and description
			dataGridvFileInfo.AutoResizeColumns();
			string sortcolumn = "vFileInfoSortColumn";
			if (dataGridvFileInfo.SortedColumn != null) { sortcolumn = dataGridvFileInfo.SortedColumn.Name; }
			dataGridvFileInfo.Sort(dataGridvFileInfo.Columns[sortcolumn], System.ComponentModel.ListSortDirection.Ascending);


			// statusbar item counter
			StatusGridCounter.Text = rowCounter + " rows";
			if (logger.IsDebugEnabled) { logger.Debug(Method.Name + " Number of rows: " + rowCounter); }

			if (logger.IsDebugEnabled) { logger.Debug(Method.Name + " Exit"); }
			this.Cursor = Cursors.Default;
		}

		private void FMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			MethodBase Method = System.Reflection.MethodInfo.GetCurrentMethod();
			if (logger.IsDebugEnabled) { logger.Debug(Method.Name + " Started"); }

			VISDK.Disconnect();

			if (logger.IsDebugEnabled) { logger.Debug(Method.Name + " Exit"); }
		}

		private static void QuerySDKInventory()
		{
			MethodBase Method = System.Reflection.MethodInfo.GetCurrentMethod();
			if (logger.IsDebugEnabled) { logger.Debug(Method.Name + " Started"); }

			TabPagevInfo_Refresh_data      = true;
			TabPagevCPU_Refresh_data       = true;
			TabPagevMemory_Refresh_data    = true;
			TabPagevDisk_Refresh_data      = true;
			TabPagevPartition_Refresh_data = true;
			TabPagevNetwork_Refresh_data   = true;
			TabPagevCD_Refresh_data        = true;
			TabPagevUSB_Refresh_data       = true;
			TabPagevSnapshot_Refresh_data  = true;
			TabPagevTools_Refresh_data     = true;
			TabPagevRP_Refresh_data        = true;
			TabPagevSource_Refresh_data    = true;
			TabPagevCluster_Refresh_data   = true;
			TabPagevHost_Refresh_data      = true;
			TabPagevHBA_Refresh_data       = true;
			TabPagevNIC_Refresh_data       = true;
			TabPagevSwitch_Refresh_data    = true;
			TabPagevPort_Refresh_data      = true;
			TabPagedvSwitch_Refresh_data   = true;
			TabPagedvPort_Refresh_data     = true;
			TabPagevSC_VMK_Refresh_data    = true;
			TabPagevDatastore_Refresh_data = true;
			TabPagevLicense_Refresh_data   = true;
			TabPagevFileInfo_Refresh_data  = true;
			TabPagevMultiPath_Refresh_data  = true;

			VISDK.PropertySpecPathSet_clear();
			VISDK.PropertySpecPathSet_add("summary.config.name");
			VISDK.PropertySpecPathSet_add("summary.vm");
			VISDK.PropertySpecPathSet_add("summary.runtime.powerState");
			VISDK.PropertySpecPathSet_add("summary.runtime.bootTime");
			VISDK.PropertySpecPathSet_add("summary.runtime.connectionState");
			VISDK.PropertySpecPathSet_add("summary.runtime.suspendTime");
			VISDK.PropertySpecPathSet_add("summary.config.template");
			VISDK.PropertySpecPathSet_add("summary.config.numCpu");
			VISDK.PropertySpecPathSet_add("summary.config.memorySizeMB");
			VISDK.PropertySpecPathSet_add("summary.config.numEthernetCards");
			VISDK.PropertySpecPathSet_add("summary.config.numVirtualDisks");
			VISDK.PropertySpecPathSet_add("summary.config.vmPathName");
			VISDK.PropertySpecPathSet_add("summary.config.annotation");
			VISDK.PropertySpecPathSet_add("summary.runtime.host");
			VISDK.PropertySpecPathSet_add("summary.config.guestFullName");
			VISDK.PropertySpecPathSet_add("summary.runtime.maxCpuUsage");
			VISDK.PropertySpecPathSet_add("summary.quickStats.overallCpuUsage");
			VISDK.PropertySpecPathSet_add("resourceConfig.cpuAllocation.shares");
			VISDK.PropertySpecPathSet_add("resourceConfig.cpuAllocation.reservation");
			VISDK.PropertySpecPathSet_add("resourceConfig.cpuAllocation.limit");
			VISDK.PropertySpecPathSet_add("summary.quickStats.guestMemoryUsage");
			VISDK.PropertySpecPathSet_add("summary.quickStats.hostMemoryUsage");
			VISDK.PropertySpecPathSet_add("summary.runtime.maxMemoryUsage");
			VISDK.PropertySpecPathSet_add("summary.runtime.memoryOverhead");
			VISDK.PropertySpecPathSet_add("summary.runtime.suspendTime");
			VISDK.PropertySpecPathSet_add("resourceConfig.memoryAllocation.shares");
			VISDK.PropertySpecPathSet_add("resourceConfig.memoryAllocation.reservation");
			VISDK.PropertySpecPathSet_add("resourceConfig.memoryAllocation.limit");
			VISDK.PropertySpecPathSet_add("guest.disk");
			VISDK.PropertySpecPathSet_add("snapshot.rootSnapshotList");
			VISDK.PropertySpecPathSet_add("guest.net");
			VISDK.PropertySpecPathSet_add("guest.ipAddress");
			VISDK.PropertySpecPathSet_add("config.files");
			VISDK.PropertySpecPathSet_add("config.hardware");
			VISDK.PropertySpecPathSet_add("config.version");
			VISDK.PropertySpecPathSet_add("config.uuid");
			VISDK.PropertySpecPathSet_add("config.instanceUuid");
			VISDK.PropertySpecPathSet_add("config.extraConfig");
			VISDK.PropertySpecPathSet_add("config.changeVersion");
			VISDK.PropertySpecPathSet_add("configStatus");
			VISDK.PropertySpecPathSet_add("guest.hostName");
			VISDK.PropertySpecPathSet_add("guest.toolsStatus");
			VISDK.PropertySpecPathSet_add("guest.toolsVersion");
			VISDK.PropertySpecPathSet_add("guest.guestFullName");
			VISDK.PropertySpecPathSet_add("guest.guestState");
			VISDK.PropertySpecPathSet_add("disabledMethod");
			VISDK.PropertySpecPathSet_add("customValue");
			VISDK.PropertySpecPathSet_add("parent");
			VISDK.PropertySpecPathSet_add("resourcePool");

			if (VISDK.APIVersion >= 250)
			{
				VISDK.PropertySpecPathSet_add("config.tools.syncTimeWithHost");
				VISDK.PropertySpecPathSet_add("config.tools.toolsUpgradePolicy");
				VISDK.PropertySpecPathSet_add("config.bootOptions");

			}

			if (VISDK.APIVersion >= 400)
			{
				VISDK.PropertySpecPathSet_add("layoutEx.file");
				VISDK.PropertySpecPathSet_add("layoutEx.snapshot");
				VISDK.PropertySpecPathSet_add("summary.quickStats.guestHeartbeatStatus");
				VISDK.PropertySpecPathSet_add("summary.quickStats.balloonedMemory");
				VISDK.PropertySpecPathSet_add("summary.quickStats.consumedOverheadMemory");
				VISDK.PropertySpecPathSet_add("summary.quickStats.privateMemory");
				VISDK.PropertySpecPathSet_add("summary.quickStats.sharedMemory");
				VISDK.PropertySpecPathSet_add("summary.quickStats.swappedMemory");
				VISDK.PropertySpecPathSet_add("summary.quickStats.staticMemoryEntitlement");
				VISDK.PropertySpecPathSet_add("summary.quickStats.distributedMemoryEntitlement");
				VISDK.PropertySpecPathSet_add("summary.quickStats.staticCpuEntitlement");
				VISDK.PropertySpecPathSet_add("summary.quickStats.distributedCpuEntitlement");
				VISDK.PropertySpecPathSet_add("summary.quickStats.ftLatencyStatus");
				VISDK.PropertySpecPathSet_add("summary.quickStats.ftLogBandwidth");
				VISDK.PropertySpecPathSet_add("summary.quickStats.ftSecondaryLatency");
				VISDK.PropertySpecPathSet_add("summary.storage.committed");
				VISDK.PropertySpecPathSet_add("summary.storage.uncommitted");
				VISDK.PropertySpecPathSet_add("summary.storage.unshared");
				VISDK.PropertySpecPathSet_add("summary.config.installBootRequired");
				VISDK.PropertySpecPathSet_add("summary.runtime.faultToleranceState");
				VISDK.PropertySpecPathSet_add("guest.toolsVersionStatus");
				VISDK.PropertySpecPathSet_add("storage");
				VISDK.PropertySpecPathSet_add("config.cpuHotAddEnabled");
				VISDK.PropertySpecPathSet_add("config.cpuHotRemoveEnabled");
				VISDK.PropertySpecPathSet_add("config.memoryHotAddEnabled");
				VISDK.PropertySpecPathSet_add("config.ftInfo");

			}

			if (VISDK.APIVersion >= 410)
			{
				VISDK.PropertySpecPathSet_add("parentVApp");
				VISDK.PropertySpecPathSet_add("guest.appHeartbeatStatus");
				VISDK.PropertySpecPathSet_add("runtime.minRequiredEVCModeKey");
			}

			if (VISDK.APIVersion >= 500)
			{
				VISDK.PropertySpecPathSet_add("runtime.consolidationNeeded");
				VISDK.PropertySpecPathSet_add("summary.runtime.dasVmProtection");
				VISDK.PropertySpecPathSet_add("config.firmware");
				VISDK.PropertySpecPathSet_add("guest.guestOperationsReady");
				VISDK.PropertySpecPathSet_add("guest.interactiveGuestOperationsReady");
				VISDK.PropertySpecPathSet_add("config.memoryReservationLockedToMax");
				VISDK.PropertySpecPathSet_add("config.managedBy");
			}

			if (VISDK.APIVersion >= 510)
			{
				VISDK.PropertySpecPathSet_add("config.scheduledHardwareUpgradeInfo");
				VISDK.PropertySpecPathSet_add("config.latencySensitivity");
			}

			if (VISDK.APIVersion >= 550)
			{
				VISDK.PropertySpecPathSet_add("guest.appState");
			}

			if (VISDK.APIVersion >= 600)
			{
				VISDK.PropertySpecPathSet_add("guest.guestKernelCrashed");
				VISDK.PropertySpecPathSet_add("guest.guestStateChangeSupported");
			}

			if (VISDK.APIVersion >= 670)
			{
				VISDK.PropertySpecPathSet_add("config.createDate");
			}

			if (VISDK.APIVersion >= 800)
			{
				VISDK.PropertySpecPathSet_add("config.numaInfo");
				VISDK.PropertySpecPathSet_add("config.rebootPowerOff");
			}

			Thread keepalive = new Thread(new ThreadStart(VISDK.KeepALive));
			keepalive.IsBackground = true;
			keepalive.Start();

			Thread ciscall = new Thread(new ThreadStart(VISDK.QueryCISTags));
			ciscall.IsBackground = true;
			ciscall.Start();

			Thread rpinfo = new Thread(new ThreadStart(VISDK.QueryResourcePoolInventory));
			rpinfo.IsBackground = true;
			rpinfo.Start();

			Thread clinfo = new Thread(new ThreadStart(VISDK.QueryClusterInventory));
			clinfo.IsBackground = true;
			clinfo.Start();

			Thread dsinfo = new Thread(new ThreadStart(VISDK.QueryDatastoreInventory));
			dsinfo.IsBackground = true;
			dsinfo.Start();

			Thread vminfo = new Thread(new ThreadStart(VISDK.QueryInventory));
			vminfo.IsBackground = true;
			vminfo.Start();

			Thread licinfo = new Thread(new ThreadStart(VISDK.QueryLicenseInformation), 4096000);
			licinfo.IsBackground = true;
			licinfo.Start();

			Thread cfinfo = new Thread(new ThreadStart(VISDK.QueryCustomFields));
			cfinfo.IsBackground = true;
			cfinfo.Start();

			Thread hostinfo = new Thread(new ThreadStart(VISDK.QueryHostInventory));
			hostinfo.IsBackground = true;
			hostinfo.Start();

			Thread hosthierinfo = new Thread(new ThreadStart(VISDK.QueryHostHierarchy));
			hosthierinfo.IsBackground = true;
			hosthierinfo.Start();

			PleaseWait.Text = "MivaTo: Wait for VM Inventory thread.";
			PleaseWait.Refresh();
			while (vminfo.ThreadState != ThreadState.Stopped)
			{
				PleaseWait.Text = PleaseWait.Text + ".";
				PleaseWait.Refresh();
				Thread.Sleep(1000);
			}

			Thread folderhier = new Thread(new ThreadStart(VISDK.QueryFolderHierarchy));
			folderhier.IsBackground = true;
			folderhier.Start();

			PleaseWait.Text = "MivaTo: Wait for Host Inventory thread.";
			PleaseWait.Refresh();
			while (hostinfo.ThreadState != ThreadState.Stopped)
			{
				PleaseWait.Text = PleaseWait.Text + ".";
				PleaseWait.Refresh();
				Thread.Sleep(1000);
			}

			Thread dswitchinfo = new Thread(new ThreadStart(VISDK.QueryDistributedSwitchInventory));
			dswitchinfo.IsBackground = true;
			dswitchinfo.Start();

			PleaseWait.Text = "MivaTo: Wait for Host Hierarchy thread.";
			PleaseWait.Refresh();
			while (hosthierinfo.ThreadState != ThreadState.Stopped)
			{
				PleaseWait.Text = PleaseWait.Text + ".";
				PleaseWait.Refresh();
				Thread.Sleep(1000);
			}

			PleaseWait.Text = "MivaTo: Wait for Distributed Switch Inventory thread.";
			PleaseWait.Refresh();
			while (dswitchinfo.ThreadState != ThreadState.Stopped)
			{
				PleaseWait.Text = PleaseWait.Text + ".";
				PleaseWait.Refresh();
				Thread.Sleep(1000);
			}

			if (PreferencesClass.vInfoShowFolder == true || CommandToExecute != null)
			{
				PleaseWait.Text = "MivaTo: Wait for Folder Hierachy thread.";
				PleaseWait.Refresh();
				while (folderhier.ThreadState != ThreadState.Stopped)
				{
					PleaseWait.Text = PleaseWait.Text + ".";
					PleaseWait.Refresh();
					Thread.Sleep(1000);
				}
			}

			PleaseWait.Text = "MivaTo: Wait for Custom Fields thread.";
			PleaseWait.Refresh();
			while (cfinfo.ThreadState != ThreadState.Stopped)
			{
				PleaseWait.Text = PleaseWait.Text + ".";
				PleaseWait.Refresh();
				Thread.Sleep(1000);
			}

			PleaseWait.Text = "MivaTo: Wait for Query License information thread.";
			PleaseWait.Refresh();
			while (licinfo.ThreadState != ThreadState.Stopped)
			{
				PleaseWait.Text = PleaseWait.Text + ".";
				PleaseWait.Refresh();
				Thread.Sleep(1000);
			}

			PleaseWait.Text = "MivaTo: Wait for Datastore thread.";
			PleaseWait.Refresh();
			while (dsinfo.ThreadState != ThreadState.Stopped)
			{
				PleaseWait.Text = PleaseWait.Text + ".";
				PleaseWait.Refresh();
				Thread.Sleep(1000);
			}

			Thread SearchDatastoreFriendlyNames = null;

			VISDK.ClearBrowserResultFriendlyNames();
			SearchDatastoreFriendlyNames = new Thread(new ThreadStart(VISDK.SearchDatastoreFriendlyNamesThread));
			SearchDatastoreFriendlyNames.IsBackground = true;
			SearchDatastoreFriendlyNames.Start();


			PleaseWait.Text = "MivaTo: Wait for Resource pool thread.";
			PleaseWait.Refresh();
			while (rpinfo.ThreadState != ThreadState.Stopped)
			{
				PleaseWait.Text = PleaseWait.Text + ".";
				PleaseWait.Refresh();
				Thread.Sleep(1000);
			}

			PleaseWait.Text = "MivaTo: Wait for CIS REST API thread.";
			PleaseWait.Refresh();
			while (ciscall.ThreadState != ThreadState.Stopped)
			{
				PleaseWait.Text = PleaseWait.Text + ".";
				PleaseWait.Refresh();
				Thread.Sleep(1000);
			}

			if (PreferencesClass.GetFriendlyNames == true)
			{
				PleaseWait.Text = "MivaTo: Wait for \"Get Friendly vSAN Names\" thread.";
				PleaseWait.Refresh();
				while (SearchDatastoreFriendlyNames.ThreadState != ThreadState.Stopped)
				{
					PleaseWait.Text = PleaseWait.Text + ".";
					PleaseWait.Refresh();
					Thread.Sleep(1000);
				}
			}

			//New Thread for a long running operation...
			VISDK.ClearBrowserResult();
			BrowseThread = new Thread(new ThreadStart(()=> { VISDK.SearchDatastoreThread(SearchDatastoreFriendlyNames); }));
			BrowseThread.IsBackground = true;
			BrowseThread.Start();

			//New Thread for a very long running operation...
			if (PreferencesClass.GetFileInfo == true && VISDK.GetCounterAllFiles() == 0)
			{
				VISDK.ClearBrowserFileInfoResult();
				FileInfoThread = new Thread(new ThreadStart(() => { VISDK.SearchDatastoreThreadForFileInfo(BrowseThread); }));
				FileInfoThread.IsBackground = true;
				FileInfoThread.Start();
			}

			if (logger.IsDebugEnabled) { logger.Debug(Method.Name + " Exit"); }
		}

		private void FMain_Resize(object sender, EventArgs e)
		{
			MethodBase Method = System.Reflection.MethodInfo.GetCurrentMethod();
			if (logger.IsDebugEnabled) { logger.Debug(Method.Name + " Started"); }
			StatusUsername.Width = statusStrip1.Width * 15 / 100;
			StatusServer.Width = statusStrip1.Width * 15 / 100;
			StatusVCFullname.Width = statusStrip1.Width * 30 / 100;
			StatusGridCounter.Width = statusStrip1.Width * 10 / 100;
			StatusLastRefresh.Width = statusStrip1.Width * 20 / 100;
			if (logger.IsDebugEnabled) { logger.Debug(Method.Name + " Exit"); }
		}

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
	}
}
