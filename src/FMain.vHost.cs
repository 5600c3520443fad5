/*
 * Fills the host grid from the host inventory held by VISDK, but rebuilds it only when the
 * TabPagevHost_Refresh_data flag is set; otherwise it just updates the row counter. A rebuild
 * first adds any missing custom field and tag columns, then adds one row for each host that passes
 * the filter. Each row is filled from many separate VISDK queries, and most are wrapped in their
 * own try so that one failed lookup leaves its cells empty or zero without stopping the row. After
 * the loop the grid is resized, sorted, and the status bar shows the number of rows added.
 */
using ClosedXML.Excel;
using log4net;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using Vim25Api;

namespace MivaTo
{
    public partial class FMain : Form
    {
        /// <summary>
        /// RowNr counts the rows actually added. It is both the index of the row being filled and
        /// the final count, because the grid is cleared first and rows are appended in order.
        /// </summary>
        private void TabPagevHost()
	    {
		    System.Reflection.MethodBase method = System.Reflection.MethodBase.GetCurrentMethod();
		    // The IsDebugEnabled guard skips the string concatenation when debug logging is off.
		    if (logger.IsDebugEnabled){ logger.Debug(method.Name + " Started"); }

		    // With the flag false the grid keeps its existing rows, so revisiting the tab without
		    // new data costs only a count update.
		    if (!TabPagevHost_Refresh_data)
		    {
			    StatusGridCounter.Text = dataGridvHost.RowCount.ToString() + " rows";
			    if (logger.IsDebugEnabled){ logger.Debug(method.Name + " Exit"); }
			    return;	
		    }
		    // The flag is cleared before the rebuild starts, so even if an exception escapes
		    // later, the next call does not rebuild until other code sets the flag again.
		    TabPagevHost_Refresh_data = false;

		    // DoEvents processes pending UI messages before the long rebuild occupies the UI
		    // thread and the wait cursor is shown.
		    Application.DoEvents();
		    Cursor = Cursors.WaitCursor;

		    // Only rows are cleared; columns added on earlier runs remain, which is why the
		    // Contains checks below are needed to avoid inserting them twice.
		    dataGridvHost.Rows.Clear();
		    int RowNr = 0;
		    if (!PreferencesClass.ExcludeAnnotations)
		    {	// Add custom field columns
			    // Keys become header texts and values become column-name suffixes, e.g. the pair
			    // ("Owner", "201") gives column "CustomField201" headed "Owner". Cell values at
			    // the custom field step later look columns up by that suffix. The SortedList
			    // orders the columns by header text.
			    SortedList<string, string> CustomFieldHeaders = VISDK.GetCustomFieldHeaders("HostSystem");
			    // New columns go right after vHostObjectID, each one after the previous. ColIndex
			    // advances even when a column already exists, keeping later new columns behind it
			    // in list order.
			    int ColIndex = dataGridvHost.Columns["vHostObjectID"].Index;
			    try
			    {
				    foreach (KeyValuePair<string, string> CheaderKVP in CustomFieldHeaders)
				    {
					    DataGridViewTextBoxColumn Col = new DataGridViewTextBoxColumn();
					    Col.Name = "CustomField" + CheaderKVP.Value;
					    Col.HeaderText = CheaderKVP.Key;
					    Col.Width = 200;
					    if (!dataGridvHost.Columns.Contains("CustomField" + CheaderKVP.Value)) { dataGridvHost.Columns.Insert(ColIndex + 1, Col); }
					    ColIndex = ColIndex + 1;
				    }
			    }
			    catch (Exception exn)
			    {
				    // An exception here stops adding the remaining custom field columns. Rows are
				    // still filled, and values for columns that were never added fail one by one
				    // at the custom field value step.
				    if (logger.IsDebugEnabled){ logger.Debug(method.Name + " Handled Exception: during adding CustomFieldHeaders " + exn.Message); }
			    }
		    }


            // Add Tags columns
            if (!PreferencesClass.ExcludeTags)
		    {
			    try
			    {
				    // Each Hashtable supplies "Name", used for the column name and header, and
				    // "Desc", used as the tooltip. The list is read from VISDK.cisAssociatedTag,
				    // which is passed by ref.
				    List<Hashtable> lHeaders = VISDK.GetTagColumnNames(ref VISDK.cisAssociatedTag, "HostSystem");
				    // Starting one before vHostVISDKServer and inserting at ColIndex + 1 places
				    // tag columns just before that column. For example, if vHostVISDKServer is at
				    // 40, the first tag goes to 40 and the server column moves to 41. ColIndex
				    // only advances for columns actually inserted.
				    int ColIndex = dataGridvHost.Columns["vHostVISDKServer"].Index - 1;
				    foreach (Hashtable Header in lHeaders)
				    {
					    DataGridViewTextBoxColumn Col = new DataGridViewTextBoxColumn();
					    if (!dataGridvHost.Columns.Contains("vHost_tags_" + Header["Name"].ToString()))
					    {
						    Col.Name = "vHost_tags_" + Header["Name"].ToString();
						    Col.HeaderText = Header["Name"].ToString();
						    Col.ToolTipText = Header["Desc"].ToString();
						    Col.Width = 200;
						    dataGridvHost.Columns.Insert(ColIndex + 1, Col);
						    ColIndex = ColIndex + 1;
					    }
				    }
			    }
			    catch (Exception exn)
			    {
				    if (logger.IsDebugEnabled){ logger.Debug(method.Name + " Handled Exception: during adding tags " + exn.Message); }
			    }
		    }

		    // The filter icon and the row test use the same ShowFilterIcon check. When it returns
		    // false, every host in the inventory gets a row.
		    StatusFilter.Visible = FilterClass.ShowFilterIcon();
		    for (int i = 0; i < VISDK.HostInventoryCounter; i++)
		    {
			    // A host is shown only if its datacenter, cluster and name all pass the filter.
			    // Datacenter and cluster are both resolved from the host's "parent" property.
			    if (FilterClass.ShowFilterIcon() == false || (FilterClass.DisplayDataCenter(VISDK.GetDatacenterName(VISDK.GetHostInventoryProperty(i, "parent"))) && FilterClass.DisplayCluster(VISDK.GetClusterName(VISDK.GetHostInventoryProperty(i, "parent"))) && FilterClass.DisplayHost(VISDK.GetHostInventoryProperty(i, "name"))))
			    {
				    // Rows.Add appends an empty row that RowNr then indexes. The grid is sorted
				    // only after the loop, so indexes stay stable while filling.
				    dataGridvHost.Rows.Add();
				    String HostName = VISDK.GetHostInventoryProperty(i, "name");
				    if (logger.IsInfoEnabled) { logger.Info(method.Name + " Add Row for Host: " + HostName); }
				    dataGridvHost.Rows[RowNr].Cells["vHostName"].Value = HostName;
				    dataGridvHost.Rows[RowNr].Cells["vHostDatacenter"].Value = VISDK.GetDatacenterName(VISDK.GetHostInventoryProperty(i, "parent"));
				    dataGridvHost.Rows[RowNr].Cells["vHostCluster"].Value = VISDK.GetClusterName(VISDK.GetHostInventoryProperty(i, "parent"));
				    dataGridvHost.Rows[RowNr].Cells["vHostConfigStatus"].Value = VISDK.GetHostInventoryProperty(i, "configStatus");
				    try
				    {
					    // The maintenance and quarantine lookups are guarded separately, so a host
					    // lacking either property gets a null cell only for that value.
					    dataGridvHost.Rows[RowNr].Cells["vHostinMaintenanceMode"].Value = VISDK.GetHostInventoryProperty(i, "runtime.inMaintenanceMode");
				    }
				    catch { dataGridvHost.Rows[RowNr].Cells["vHostinMaintenanceMode"].Value = null; }
				    try
				    {
					    dataGridvHost.Rows[RowNr].Cells["vHostinQuarantineMode"].Value = VISDK.GetHostInventoryProperty(i, "runtime.inQuarantineMode");
				    }
				    catch { dataGridvHost.Rows[RowNr].Cells["vHostinQuarantineMode"].Value = null; }
				    dataGridvHost.Rows[RowNr].Cells["vHostFullName"].Value = VISDK.GetHostInventoryProperty(i, "summary.config.product");
				    dataGridvHost.Rows[RowNr].Cells["vHostCpuModel"].Value = VISDK.GetHostInventoryProperty(i, "summary.hardware.cpuModel");
				    // This object id is read again later as the key for tag values and license
				    // queries.
				    dataGridvHost.Rows[RowNr].Cells["vHostObjectID"].Value = VISDK.HostInventory[i].obj.Value.ToString();

				    long NumCpu = VISDK.GetHostInventoryPropertyInt(i, "summary.hardware.numCpuPkgs");
				    long NumCores = VISDK.GetHostInventoryPropertyInt(i, "summary.hardware.numCpuCores");
				    long CPUsPerCore = 0;
				    // This is integer division: 20 cores over 2 packages gives 10, and 18 over 4
				    // gives 4. A zero package count throws DivideByZeroException, which is
				    // swallowed, leaving 0.
				    try { CPUsPerCore = NumCores / NumCpu; } catch { }

				    dataGridvHost.Rows[RowNr].Cells["vHostNumCpu"].Value = NumCpu;
				    dataGridvHost.Rows[RowNr].Cells["vHostCoresPerCPU"].Value = CPUsPerCore;
				    dataGridvHost.Rows[RowNr].Cells["vHostNumCpuCores"].Value = NumCores;
				    dataGridvHost.Rows[RowNr].Cells["vHostCpuMhz"].Value = VISDK.GetHostInventoryPropertyInt(i, "summary.hardware.cpuMhz");

				    // CPU percent is overallCpuUsage times 100 over cores times MHz, truncated.
				    // For example, 12000 used on 16 cores at 2500 gives 1200000 / 40000 = 30. A
				    // zero core count or clock throws, and the cell is set to 0.
				    long lHostNumCpuCores = VISDK.GetHostInventoryPropertyInt(i, "summary.hardware.numCpuCores");
				    long lHostCpuMhz = VISDK.GetHostInventoryPropertyInt(i, "summary.hardware.cpuMhz");
				    long lHostOverallCpuUsage = VISDK.GetHostInventoryPropertyInt(i, "summary.quickStats.overallCpuUsage");
				    try
				    {
					    dataGridvHost.Rows[RowNr].Cells["vHostOverallCpuUsage"].Value = (lHostOverallCpuUsage * 100) / (lHostNumCpuCores * lHostCpuMhz);
				    }
				    catch { dataGridvHost.Rows[RowNr].Cells["vHostOverallCpuUsage"].Value = 0; }

				    // memorySize is scaled down by 1024*1024, giving megabytes, and the same value
				    // is recomputed below for the percentage.
				    dataGridvHost.Rows[RowNr].Cells["vHostMemorySize"].Value = VISDK.GetHostInventoryPropertyInt(i, "summary.hardware.memorySize") / (1024 * 1024);

				    long lHostMemorySize = VISDK.GetHostInventoryPropertyInt(i, "summary.hardware.memorySize") / (1024 * 1024);
				    long lHostOverallMemoryUsage = VISDK.GetHostInventoryPropertyInt(i, "summary.quickStats.overallMemoryUsage");
				    try
				    {
					    // Memory percent is truncated: 49152 used of 131072 gives 4915200 / 131072
					    // = 37 (37.5 truncated). A zero size throws, and the cell is set to 0.
					    dataGridvHost.Rows[RowNr].Cells["vHostOverallMemoryUsage"].Value = (lHostOverallMemoryUsage * 100) / lHostMemorySize;
				    }
				    catch { dataGridvHost.Rows[RowNr].Cells["vHostOverallMemoryUsage"].Value = 0; }

				    // The console reservation is scaled by the same 1024*1024 divisor as
				    // memorySize.
				    dataGridvHost.Rows[RowNr].Cells["vHostServiceConsoleReserved"].Value = VISDK.GetHostInventoryPropertyInt(i, "config.consoleReservation.serviceConsoleReserved") / (1024 * 1024);
				    dataGridvHost.Rows[RowNr].Cells["vHostNumNics"].Value = VISDK.GetHostInventoryPropertyInt(i, "summary.hardware.numNics");
				    dataGridvHost.Rows[RowNr].Cells["vHostNumHBAs"].Value = VISDK.GetHostInventoryPropertyInt(i, "summary.hardware.numHBAs");
				    dataGridvHost.Rows[RowNr].Cells["vHostVMs"].Value = VISDK.GetHostInventoryPropertyInt(i, "vm");
				    dataGridvHost.Rows[RowNr].Cells["vHostVMsTotal"].Value = VISDK.GetHostInventoryPropertyInt(i, "vmTotal");

				    try
				    {
					    // The boot time is converted to local time and formatted as yyyy/MM/dd
					    // HH:mm:ss. If conversion throws, the cell is set to null.
					    DateTime dt = Convert.ToDateTime(VISDK.GetHostInventoryProperty(i, "summary.runtime.bootTime"));
					    DateTime dtlocal = dt.ToLocalTime();
					    dataGridvHost.Rows[RowNr].Cells["vHostBootTime"].Value = dtlocal.ToString("yyyy/MM/dd HH:mm:ss");
				    }
				    catch { dataGridvHost.Rows[RowNr].Cells["vHostBootTime"].Value = null; }

				    decimal VMsPerCore = 0;
				    try
				    {
					    decimal VMs = VISDK.GetHostInventoryPropertyInt(i, "vm");
					    decimal CPUCores = VISDK.GetHostInventoryPropertyInt(i, "summary.hardware.numCpuCores");
					    // Decimal division keeps the fraction: 30 VMs on 16 cores gives 1.875.
					    // Zero cores throws DivideByZeroException, and the empty catch leaves the
					    // cell unset.
					    VMsPerCore = VMs / CPUCores;
					    dataGridvHost.Rows[RowNr].Cells["vHostVMsPerCore"].Value = VMsPerCore;
				    }
				    catch { }

				    decimal VCPUsPerCore = 0;
				    try
				    {
					    decimal VCPUs = VISDK.GetHostInventoryPropertyInt(i, "vCPUs");
					    decimal CPUCores = VISDK.GetHostInventoryPropertyInt(i, "summary.hardware.numCpuCores");
					    // The division happens before either cell is written, so a zero core count
					    // leaves both vHostvCPUs and vHostVCPUsPerCore empty.
					    VCPUsPerCore = VCPUs / CPUCores;
					    dataGridvHost.Rows[RowNr].Cells["vHostvCPUs"].Value = VCPUs;
					    dataGridvHost.Rows[RowNr].Cells["vHostVCPUsPerCore"].Value = VCPUsPerCore;
				    }
				    catch { }

				    try
				    {
					    // vRAM and each VM memory total are read in their own try, so a failing
					    // property empties only its own cell.
					    decimal _vRAM = (decimal)VISDK.GetHostInventoryPropertyInt(i, "vRAM");
					    dataGridvHost.Rows[RowNr].Cells["vHostvRAM"].Value = _vRAM;
				    }
				    catch { }

				    try
				    {
					    decimal _VMUsedMemory = (decimal)VISDK.GetHostInventoryPropertyInt(i, "VMUsedMemory");
					    dataGridvHost.Rows[RowNr].Cells["vHostVMUsedMemory"].Value = _VMUsedMemory;
				    }
				    catch { }

				    try
				    {
					    decimal _VMSwappedMemory = (decimal)VISDK.GetHostInventoryPropertyInt(i, "VMSwappedMemory");
					    dataGridvHost.Rows[RowNr].Cells["vHostVMSwappedMemory"].Value = _VMSwappedMemory;
				    }
				    catch { }

				    try
				    {
					    decimal _VMBalloonedMemory = (decimal)VISDK.GetHostInventoryPropertyInt(i, "VMBalloonedMemory");
					    dataGridvHost.Rows[RowNr].Cells["vHostVMBalloonedMemory"].Value = _VMBalloonedMemory;
				    }
				    catch { }

				    try
				    {
					    HostSystemIdentificationInfo[] Identifications = VISDK.GetHostSystemIdentificationInfo(i);
					    foreach (HostSystemIdentificationInfo Identification in Identifications)
					    {
						    // All identification entries are scanned. If two share a type key, the
						    // later one overwrites the cell.
						    if (Identification.identifierType.key == "ServiceTag") { dataGridvHost.Rows[RowNr].Cells["vHostServiceTag"].Value = Identification.identifierValue; }
						    if (Identification.identifierType.key == "OemSpecificString") { dataGridvHost.Rows[RowNr].Cells["vHostOemSpecificString"].Value = Identification.identifierValue; }
					    }
				    }
				    catch { }

				    try
				    {
					    // Only the first object returned for the host's vsanSystem reference is
					    // read, and only its "config" property. A missing object, or a null
					    // faultDomainInfo, throws into the catch and leaves the cell empty.
					    DynamicProperty[] oProperty = VISDK.GetHostVSanSystem(VISDK.GetHostConfigManager(i).vsanSystem)[0].propSet;
					    for (int j = 0; j < oProperty.Length; j++)
					    {
						    if (oProperty[j].name == "config")
						    {
							    VsanHostConfigInfo VsanHostConfigInfo = (VsanHostConfigInfo)oProperty[j].val;
							    dataGridvHost.Rows[RowNr].Cells["vHostvSANFaultDomainName"].Value = VsanHostConfigInfo.faultDomainInfo.name;
							    break;
						    }
					    }
				    }
				    catch (Exception exn)
				    {
					    if (logger.IsDebugEnabled){ logger.Debug(method.Name + " Handled exception in GetHostConfigManager section: " + exn); }
				    }

				    try
				    {
					    // The "setting" property carries all advanced options. Only the two VMFS3
					    // keys are copied, into the ATS heartbeat and ATS locking columns.
					    DynamicProperty[] oProperty = VISDK.GetHostAdvancedOptions(VISDK.GetHostConfigManager(i).advancedOption)[0].propSet;
					    for (int j = 0; j < oProperty.Length; j++)
					    {
						    if (oProperty[j].name == "setting")
						    {
							    OptionValue[] OptionValues = (OptionValue[])oProperty[j].val;
							    foreach (OptionValue OptionValue in OptionValues)
							    {
								    if (OptionValue.key == "VMFS3.UseATSForHBOnVMFS5") { dataGridvHost.Rows[RowNr].Cells["vHostATSHeartbeat"].Value = OptionValue.value; }
								    if (OptionValue.key == "VMFS3.HardwareAcceleratedLocking") { dataGridvHost.Rows[RowNr].Cells["vHostATSLocking"].Value = OptionValue.value; }
							    }
							    break;
						    }
					    }
				    }
				    catch (Exception exn)
				    {
					    if (logger.IsDebugEnabled){ logger.Debug(method.Name + " Handled exception in GetHostConfigManager section: " + exn); }
				    }

				    try
				    {
					    HostCapability HostCapability = VISDK.GetHostCapability(i);
					    dataGridvHost.Rows[RowNr].Cells["vHostVmotionSupported"].Value = HostCapability.vmotionSupported;
					    dataGridvHost.Rows[RowNr].Cells["vHostStorageVmotionSupported"].Value = HostCapability.storageVMotionSupported;
				    }
				    catch (Exception exn)
				    {
					    if (logger.IsDebugEnabled){ logger.Debug(method.Name + " Handled exception in GetHostCapability section: " + exn); }
				    }

				    try
				    {
					    HostHyperThreadScheduleInfo hyperThreadSchedule = VISDK.GetHostHyperThreadScheduleInfo(i);
					    dataGridvHost.Rows[RowNr].Cells["vHostHTAvailable"].Value = hyperThreadSchedule.available;
					    dataGridvHost.Rows[RowNr].Cells["vHostHTActive"].Value = hyperThreadSchedule.active;
				    }
				    catch (Exception exn)
				    {
					    if (logger.IsDebugEnabled){ logger.Debug(method.Name + " Handled exception in GetHostHyperThreadScheduleInfo section: " + exn); }
				    }

				    try
				    {
					    HostDnsConfig dnsConfig = VISDK.GetHostDnsConfig(i);
					    String DnsServers = null;
					    try
					    {
						    // Addresses are joined with ", ", so two servers give "a, b". A null
						    // array throws on Length inside this inner try, leaving the list null
						    // while DHCP and the domain name are still written.
						    for (int TableRow = 0; TableRow < dnsConfig.address.Length; TableRow++)
						    {
							    if (DnsServers != null) { DnsServers = DnsServers + ", " + dnsConfig.address[TableRow]; }
							    else { DnsServers = dnsConfig.address[TableRow]; }
						    }
					    }
					    catch (Exception exn)
					    {
						    if (logger.IsDebugEnabled){ logger.Debug(method.Name + " Handled exception in Get DNS servers section: " + exn); }
					    }
					    dataGridvHost.Rows[RowNr].Cells["vHostDNSServers"].Value = DnsServers;
					    dataGridvHost.Rows[RowNr].Cells["vHostDHCP"].Value = dnsConfig.dhcp;
					    dataGridvHost.Rows[RowNr].Cells["vHostDomainName"].Value = dnsConfig.domainName;
					    String SearchDomains = null;
					    try
					    {
						    // Search domains are joined the same way and have their own try, so a
						    // null list empties only this cell.
						    for (int TableRow = 0; TableRow < dnsConfig.searchDomain.Length; TableRow++)
						    {
							    if (SearchDomains != null) { SearchDomains = SearchDomains + ", " + dnsConfig.searchDomain[TableRow]; }
							    else { SearchDomains = dnsConfig.searchDomain[TableRow]; }
						    }
					    }
					    catch (Exception exn)
					    {
						    if (logger.IsDebugEnabled){ logger.Debug(method.Name + " Handled exception in Get DNS servers section: " + exn); }
					    }
					    dataGridvHost.Rows[RowNr].Cells["vHostSearchDomains"].Value = SearchDomains;
				    }
				    catch (Exception exn)
				    {
					    if (logger.IsDebugEnabled){ logger.Debug(method.Name + " Handled exception in GetHostDnsInfo section: " + exn); }
				    }

				    try
				    {
					    HostDateTimeInfo HostDatetimeInfo = VISDK.GetHostDateTimeInfo(i);
					    String NtpServers = null;
					    // With a null HostDateTimeInfo or null server list, the NTP cell becomes
					    // null. With a null HostDateTimeInfo, the time-zone lines below then throw
					    // into the catch, leaving the time-zone cells empty.
					    if (HostDatetimeInfo != null)
					    {
						    if (HostDatetimeInfo.ntpConfig.server != null)
						    {
							    for (int TableRow = 0; TableRow < HostDatetimeInfo.ntpConfig.server.Length; TableRow++)
							    {
								    if (NtpServers != null) { NtpServers = NtpServers + ", " + HostDatetimeInfo.ntpConfig.server[TableRow]; }
								    else { NtpServers = HostDatetimeInfo.ntpConfig.server[TableRow]; }
							    }
						    }
					    }
					    dataGridvHost.Rows[RowNr].Cells["vHostNTPServers"].Value = NtpServers;

					    HostService[] oProperty = VISDK.GetHostServices(i);
					    for (int j = 0; j < oProperty.Length; j++)
					    {
						    // Only the first service keyed "ntpd" sets the running flag. If no
						    // such service exists, the cell stays empty.
						    if (oProperty[j].key == "ntpd")
						    {
							    dataGridvHost.Rows[RowNr].Cells["vHostNTPD"].Value = oProperty[j].running;
							    break;
						    }
					    }

					    dataGridvHost.Rows[RowNr].Cells["vHostTZDescription"].Value = HostDatetimeInfo.timeZone.description;
					    dataGridvHost.Rows[RowNr].Cells["vHostTZName"].Value = HostDatetimeInfo.timeZone.name;
					    dataGridvHost.Rows[RowNr].Cells["vHostTZOffset"].Value = HostDatetimeInfo.timeZone.gmtOffset;
				    }
				    catch (Exception exn)
				    {
					    if (logger.IsDebugEnabled){ logger.Debug(method.Name + " Handled exception in HostdateTimeInfo section: " + exn); }
				    }

				    try
				    {
					    dataGridvHost.Rows[RowNr].Cells["vHostCurrentEVCModeKey"].Value = VISDK.GetHostInventoryProperty(i, "summary.currentEVCModeKey");
					    dataGridvHost.Rows[RowNr].Cells["vHostMaxEVCModeKey"].Value = VISDK.GetHostInventoryProperty(i, "summary.maxEVCModeKey");
				    }
				    catch { }

				    try
				    {
					    PowerSystemInfo powerSystemInfo = VISDK.GetPowerSystemInfo(i);
					    dataGridvHost.Rows[RowNr].Cells["vHostHostPowerPolicyShortname"].Value = powerSystemInfo.currentPolicy.shortName;
				    }
				    catch (Exception exn)
				    {
					    if (logger.IsDebugEnabled){ logger.Debug(method.Name + " Handled exception in powerSystemInfo section: " + exn); }
				    }

				    try
				    {
					    HostCpuPowerManagementInfo hostCpuPowerManagementInfo = VISDK.GetHostCpuPowerManagementInfo(i);
					    dataGridvHost.Rows[RowNr].Cells["vHostCurrentPolicy"].Value = hostCpuPowerManagementInfo.currentPolicy;
					    dataGridvHost.Rows[RowNr].Cells["vHosthardwareSupport"].Value = hostCpuPowerManagementInfo.hardwareSupport;
				    }
				    catch (Exception exn)
				    {
					    if (logger.IsDebugEnabled){ logger.Debug(method.Name + " Handled exception in HostCpuPowerManagementInfo section: " + exn); }
				    }

				    try
				    {
					    HostBIOSInfo HostBiosInfo = VISDK.GetHostBiosInfo(i);
					    dataGridvHost.Rows[RowNr].Cells["vHostBiosVersion"].Value = HostBiosInfo.biosVersion;
					    // The BIOS release date is shown in local time with the same format as the
					    // boot time.
					    DateTime dt = HostBiosInfo.releaseDate;
					    DateTime dtlocal = dt.ToLocalTime();
					    dataGridvHost.Rows[RowNr].Cells["vHostBiosDate"].Value = dtlocal.ToString("yyyy/MM/dd HH:mm:ss");
					    dataGridvHost.Rows[RowNr].Cells["vHostBiosVendor"].Value = HostBiosInfo.vendor;
				    }
				    catch (Exception exn)
				    {
					    if (logger.IsDebugEnabled){ logger.Debug(method.Name + " Handled exception in HostBiosInfo section: " + exn); }
				    }

				    try
				    {
					    HostSystemInfo HostSystemInfo = VISDK.GetHostSystemInfo(i);
					    dataGridvHost.Rows[RowNr].Cells["vHostVendor"].Value = HostSystemInfo.vendor;
					    dataGridvHost.Rows[RowNr].Cells["vHostModel"].Value = HostSystemInfo.model;
					    dataGridvHost.Rows[RowNr].Cells["vHostSerialNumber"].Value = HostSystemInfo.serialNumber;
					    dataGridvHost.Rows[RowNr].Cells["vHostUUID"].Value = HostSystemInfo.uuid;
				    }
				    catch (Exception exn)
				    {
					    if (logger.IsDebugEnabled){ logger.Debug(method.Name + " Handled exception in SystemInfo section: " + exn); }
				    }

				    if (!PreferencesClass.ExcludeAnnotations)
				    {	// Set Custom field value
					    CustomFieldValue[] CustomFieldValuesForHost = VISDK.GetCustomFieldValueForHost(i);
					    // Iterating from the end means later writes overwrite earlier ones, so
					    // when two entries share a key, the one nearest the array start wins.
					    for (int j = CustomFieldValuesForHost.Length; j > 0; j--)
					    {	// iterate in reverse order to show global custom field values instead of obsolete vSphere client created host specific values
						    CustomFieldStringValue CfKfValue = (CustomFieldStringValue)CustomFieldValuesForHost.GetValue(j - 1);
						    try
						    {
							    // Each write has its own try, so a value whose column was never
							    // added is logged and skipped without losing the others.
							    dataGridvHost.Rows[RowNr].Cells["CustomField" + CfKfValue.key].Value = CfKfValue.value;
						    }
						    catch (Exception exn)
                            {
							    if (logger.IsDebugEnabled){ logger.Debug(method.Name + " Handled Exception: during setting value to custom field " + exn.Message); }
						    }
					    }
				    }

				    if (!PreferencesClass.ExcludeTags)
				    {
					    try
					    {
						    // Tag headers are fetched again for every host. Values are looked up
						    // by tag name and host object id. A missing tag column throws on the
						    // cell lookup and skips the remaining tags for that host.
						    List<Hashtable> lHeaders = VISDK.GetTagColumnNames(ref VISDK.cisAssociatedTag, "HostSystem");
						    String HostObjectId = VISDK.HostInventory[i].obj.Value.ToString();
						    foreach (Hashtable Header in lHeaders)
						    {
							    String Value = VISDK.GetTagColumnValues(ref VISDK.cisAssociatedTag, "HostSystem", Header["Name"].ToString(), HostObjectId);
							    dataGridvHost.Rows[RowNr].Cells["vHost_tags_" + Header["Name"].ToString()].Value = Value;
						    }
					    }
					    catch (Exception exn)
					    {
						    if (logger.IsDebugEnabled){ logger.Debug(method.Name + " Handled Exception: during setting tag value " + exn.Message); }
					    }
				    }

				    // These two cells get the same values for every row built in one pass.
				    dataGridvHost.Rows[RowNr].Cells["vHostInstanceUUID"].Value = InstanceUUID;
				    dataGridvHost.Rows[RowNr].Cells["vHostVISDKServer"].Value = VISDK.Server;

				    try
				    {
					    QueryAssignedLicensesRequest queryAssignedLicensesRequest = new QueryAssignedLicensesRequest(VISDK.GetLicenseAssignmentManager(), VISDK.HostInventory[i].obj.Value.ToString());
					    LicenseAssignmentManagerLicenseAssignment[] LicenseAssignments = VISDK._service.QueryAssignedLicenses(queryAssignedLicensesRequest).returnval;
					    int LicenseIndex = 0;
					    foreach (LicenseAssignmentManagerLicenseAssignment LicenseAssignment in LicenseAssignments)
					    {
						    // The first key is written directly and later keys are appended with
						    // ", ". The ?. keeps a null cell from throwing. Any failure, including
						    // a null result array, is logged without details and keeps the keys
						    // already written.
						    if (LicenseIndex == 0) { dataGridvHost.Rows[RowNr].Cells["vHostAssignedLicenses"].Value = LicenseAssignment.assignedLicense.licenseKey; }
						    else { dataGridvHost.Rows[RowNr].Cells["vHostAssignedLicenses"].Value = dataGridvHost.Rows[RowNr].Cells["vHostAssignedLicenses"].Value?.ToString() + ", " + LicenseAssignment.assignedLicense.licenseKey; }
						    LicenseIndex++;
					    }
				    }
				    catch
				    {
					    if (logger.IsDebugEnabled){ logger.Debug(method.Name + " Handeled Exception GetAssignedLicenses"); }
				    }
				    // RowNr only advances for rows actually added, so after the loop it equals the
				    // number of rows shown.
				    RowNr++;
			    }
		    }

            // autoresize
            dataGridvHost.AutoResizeColumns();

            // Sort by column "Hostname" by default and find sorted column
            String SortColumnName = "vHostName";
		    // The column the user last sorted by is kept, but the sort direction is set to
		    // ascending on every rebuild.
		    if (dataGridvHost.SortedColumn != null) { SortColumnName = dataGridvHost.SortedColumn.Name; }
		    dataGridvHost.Sort(dataGridvHost.Columns[SortColumnName], ListSortDirection.Ascending);

		    // The counter comes from RowNr, the hosts that passed the filter, not from the grid's
		    // RowCount as in the early-exit path.
		    StatusGridCounter.Text = RowNr.ToString() + " rows";
		    if (logger.IsDebugEnabled){ logger.Debug(method.Name + " Number of rows: " + RowNr.ToString()); }

		    // This restores the default cursor after the wait cursor set at the start of the
		    // rebuild.
		    Cursor = Cursors.Default;
		    if (logger.IsDebugEnabled){ logger.Debug(method.Name + " Exit"); }
	    }
    }
}
