/*
 * Holds process-wide health-check switches and thresholds in static fields, and turns inventory
 * data into warning strings. Every check method except ConsolidationNeededMessage first returns
 * null when its switch is off. Each check then reads values either from the object passed in or
 * from VISDK by inventory index, compares them with a threshold, and returns a message only when
 * something needs attention; null means nothing to report. Setters log the new value at debug
 * level before storing it. Each Default property returns the same constant as the matching field
 * initializer, so the two must be changed together.
 */
using System;
using System.Reflection;

using Vim25Api;

using log4net;

namespace MivaTo
{
	class HealthClass
	{
		/// <summary>
		/// One logger is shared by every static member; the IsDebugEnabled checks around each call
		/// skip the reflection and string building when debug output is off.
		/// </summary>
		private static readonly ILog logger = log4net.LogManager.GetLogger(typeof(HealthClass));
			
		#region CheckCDROM
		/// <summary>
		/// Starting value must stay equal to DefaultCheckCDROM, which is a separate constant and
		/// does not read this field.
		/// </summary>
		private static bool _CheckCDROM = true;
		/// <summary>
		/// Inside a property setter, GetCurrentMethod reports the accessor method, so the log line
		/// reads like "set_CheckCDROM True"; the same log-then-store pattern repeats for every
		/// switch and threshold below.
		/// </summary>
		public static bool CheckCDROM
		{
			get { return _CheckCDROM; }
			set
			{
				if (logger.IsDebugEnabled)
				{
					MethodBase m = System.Reflection.MethodInfo.GetCurrentMethod();
					logger.Debug(m.Name + " " + value);
				}
				_CheckCDROM = value;
			}
		}
		public static bool DefaultCheckCDROM
		{
			get { return true;}
		}
		#endregion

		#region CheckUSB
		private static bool _CheckUSB = true;
		public static bool CheckUSB
		{
			get { return _CheckUSB; }
			set
			{
				if (logger.IsDebugEnabled)
				{
					MethodBase m = System.Reflection.MethodInfo.GetCurrentMethod();
					logger.Debug(m.Name + " " + value);
				}
				_CheckUSB = value;
			}
		}
		public static bool DefaultCheckUSB
		{
			get { return true; }
		}
		#endregion

		#region CheckSnapshot
		private static bool _CheckSnapshot = true;
		public static bool CheckSnapshot
		{
			get { return _CheckSnapshot; }
			set
			{
				if (logger.IsDebugEnabled)
				{
					MethodBase m = System.Reflection.MethodInfo.GetCurrentMethod();
					logger.Debug(m.Name + " " + value);
				}
				_CheckSnapshot = value;
			}
		}
		/// <summary>
		/// Unlike its neighbours, this name has no "Check" prefix, so callers pairing it with
		/// CheckSnapshot must use it as written.
		/// </summary>
		public static bool DefaultSnapshot
		{
			get { return true; }
		}
		#endregion

		#region CheckTools
		private static bool _CheckTools = true;
		public static bool CheckTools
		{
			get { return _CheckTools; }
			set
			{
				if (logger.IsDebugEnabled)
				{
					MethodBase m = System.Reflection.MethodInfo.GetCurrentMethod();
					logger.Debug(m.Name + " " + value);
				}
				_CheckTools = value;
			}
		}
		#endregion

		#region CheckZombies
		private static bool _CheckZombies = true;
		public static bool CheckZombies
		{
			get { return _CheckZombies; }
			set
			{
				if (logger.IsDebugEnabled)
				{
					MethodBase m = System.Reflection.MethodInfo.GetCurrentMethod();
					logger.Debug(m.Name + " " + value);
				}
				_CheckZombies = value;
			}
		}
		#endregion

		#region CheckInconsistentFolderNames
		private static bool _CheckInconsistentFolderNames = true;
		public static bool CheckInconsistentFolderNames
		{
			get { return _CheckInconsistentFolderNames; }
			set
			{
				if (logger.IsDebugEnabled)
				{
					MethodBase m = System.Reflection.MethodInfo.GetCurrentMethod();
					logger.Debug(m.Name + " " + value);
				}
				_CheckInconsistentFolderNames = value;
			}
		}
		#endregion

		#region CheckSecurityIssues
		private static bool _CheckSecurityIssues = true;
		public static bool CheckSecurityIssues
		{
			get { return _CheckSecurityIssues; }
			set
			{
				if (logger.IsDebugEnabled)
				{
					MethodBase m = System.Reflection.MethodInfo.GetCurrentMethod();
					logger.Debug(m.Name + " " + value);
				}
				_CheckSecurityIssues = value;
			}
		}
		#endregion

		#region CheckPerformanceTips
		private static bool _CheckPerformanceTips = true;
		public static bool CheckPerformanceTips
		{
			get { return _CheckPerformanceTips; }
			set
			{
				if (logger.IsDebugEnabled)
				{
					MethodBase m = System.Reflection.MethodInfo.GetCurrentMethod();
					logger.Debug(m.Name + " " + value);
				}
				_CheckPerformanceTips = value;
			}
		}
		#endregion

		#region defaults
		/// <summary>
		/// Defaults for CheckTools, CheckZombies, CheckInconsistentFolderNames, CheckSecurityIssues
		/// and CheckPerformanceTips are grouped here, apart from their fields; each returns true to
		/// match its initializer.
		/// </summary>
		public static bool DefaultTools
		{
			get { return true; }
		}
		public static bool DefaultZombies
		{
			get { return true; }
		}
		public static bool DefaultInconsistentFolderNames
		{
			get { return true; }
		}
		public static bool DefaultSecurityIssues
		{
			get { return true; }
		}
		public static bool DefaultPerformanceTips
		{
			get { return true; }
		}
		#endregion

		#region CheckGuestStorage
		private static bool _CheckGuestStorage = true;
		public static bool CheckGuestStorage
		{
			get { return _CheckGuestStorage; }
			set
			{
				if (logger.IsDebugEnabled)
				{
					MethodBase m = System.Reflection.MethodInfo.GetCurrentMethod();
					logger.Debug(m.Name + " " + value);
				}
				_CheckGuestStorage = value;
			}
		}
		public static bool DefaultCheckGuestStorage
		{
			get { return true; }
		}
		#endregion

		#region CheckGuestStoragePercentage
		/// <summary>
		/// Whole-percent threshold. GuestStorageMessage compares a truncated integer percentage
		/// against it with strict less-than, so a volume at exactly 10% free gives no message.
		/// </summary>
		private static int _CheckGuestStoragePercentage = 10;
		public static int CheckGuestStoragePercentage
		{
			get { return _CheckGuestStoragePercentage; }
			set
			{
				if (logger.IsDebugEnabled)
				{
					MethodBase m = System.Reflection.MethodInfo.GetCurrentMethod();
					logger.Debug(m.Name + " " + value);
				}
				_CheckGuestStoragePercentage = value;
			}
		}
		public static int DefaultCheckGuestStoragePercentage
		{
			get { return 10; }
		}
		#endregion

		#region CheckHostStorage
		private static bool _CheckHostStorage = true;
		public static bool CheckHostStorage
		{
			get { return _CheckHostStorage; }
			set
			{
				if (logger.IsDebugEnabled)
				{
					MethodBase m = System.Reflection.MethodInfo.GetCurrentMethod();
					logger.Debug(m.Name + " " + value);
				}
				_CheckHostStorage = value;
			}
		}
		public static bool DefaultCheckHostStorage
		{
			get { return true; }
		}
		#endregion

		#region CheckHostStoragePercentage
		/// <summary>
		/// Same rule as the guest threshold: the datastore percentage is truncated and must be
		/// strictly below 15 to be reported.
		/// </summary>
		private static int _CheckHostStoragePercentage = 15;
		public static int CheckHostStoragePercentage
		{
			get { return _CheckHostStoragePercentage; }
			set
			{
				if (logger.IsDebugEnabled)
				{
					MethodBase m = System.Reflection.MethodInfo.GetCurrentMethod();
					logger.Debug(m.Name + " " + value);
				}
				_CheckHostStoragePercentage = value;
			}
		}
		public static int DefaultCheckHostStoragePercentage
		{
			get { return 15; }
		}
		#endregion

		#region CheckVCPUsPerCore
		private static bool _CheckVCPUsPerCore = true;
		public static bool CheckVCPUsPerCore
		{
			get { return _CheckVCPUsPerCore; }
			set
			{
				if (logger.IsDebugEnabled)
				{
					MethodBase m = System.Reflection.MethodInfo.GetCurrentMethod();
					logger.Debug(m.Name + " " + value);
				}
				_CheckVCPUsPerCore = value;
			}
		}
		public static bool DefaultCheckVCPUsPerCore
		{
			get { return true; }
		}

		#endregion

		#region CheckVCPUsPerCoreMaxvalue
		/// <summary>
		/// Decimal, so the threshold can be fractional; VCPUsPerCore flags only ratios strictly
		/// above it, so exactly 4.00 passes.
		/// </summary>
		private static decimal _CheckVCPUsPerCoreMaxvalue = 4;
		public static decimal CheckVCPUsPerCoreMaxvalue
		{
			get { return _CheckVCPUsPerCoreMaxvalue; }
			set
			{
				if (logger.IsDebugEnabled)
				{
					MethodBase m = System.Reflection.MethodInfo.GetCurrentMethod();
					logger.Debug(m.Name + " " + value);
				}
				_CheckVCPUsPerCoreMaxvalue = value;
			}
		}
		public static decimal DefaultCheckVCPUsPerCoreMaxvalue
		{
			get { return 4; }
		}

		#endregion

		#region CheckVMsOnStorage
		private static bool _CheckVMsOnStorage = true;
		public static bool CheckVMsOnStorage
		{
			get { return _CheckVMsOnStorage; }
			set
			{
				if (logger.IsDebugEnabled)
				{
					MethodBase m = System.Reflection.MethodInfo.GetCurrentMethod();
					logger.Debug(m.Name + " " + value);
				}
				_CheckVMsOnStorage = value;
			}
		}

		public static bool DefaultCheckVMsOnStorage
		{
			get { return true; }
		}
		#endregion

		#region CheckVMsOnStorageMaxvalue
		/// <summary>
		/// A datastore is flagged only with more than 16 VMs; exactly 16 gives no message.
		/// </summary>
		private static int _CheckVMsOnStorageMaxvalue = 16;
		public static int CheckVMsOnStorageMaxvalue
		{
			get { return _CheckVMsOnStorageMaxvalue; }
			set
			{
				if (logger.IsDebugEnabled)
				{
					MethodBase m = System.Reflection.MethodInfo.GetCurrentMethod();
					logger.Debug(m.Name + " " + value);
				}
				_CheckVMsOnStorageMaxvalue = value;
			}
		}
		public static int DefaultCheckVMsOnStorageMaxvalue
		{
			get { return 16; }
		}
		#endregion


		#region Health Check vInfo #############################################	
		/// <summary>
		/// Accepts any device, but only a VirtualCdrom whose connectable.connected is true yields a
		/// message, with the device label appended; every other device type returns null. Debug
		/// logging starts only after the type test passes.
		/// </summary>
		public static string CDROMMessage(VirtualDevice VDS)
		{
			if (_CheckCDROM == false) { return null; }

			if (VDS is VirtualCdrom)
			{
				if (logger.IsDebugEnabled)
				{
					MethodBase m = System.Reflection.MethodInfo.GetCurrentMethod();
					logger.Debug(m.Name + " Started for object" + VDS);
				}
				VirtualCdrom VCDROM = (VirtualCdrom)VDS;
				if (VCDROM.connectable.connected == true) 
				{ return "VM has a CDROM device connected! " + VCDROM.deviceInfo.label;  }
			}

			return null;
		}

		/// <summary>
		/// Same shape as CDROMMessage, but here the connected flag is read directly from the
		/// VirtualUSB rather than from a connectable sub-object.
		/// </summary>
		public static string USBMessage(VirtualDevice VDS)
		{
			if (_CheckUSB == false) { return null; }

			if (VDS is VirtualUSB)
			{
				if (logger.IsDebugEnabled)
				{
					MethodBase m = System.Reflection.MethodInfo.GetCurrentMethod();
					logger.Debug(m.Name + " Started for object" + VDS);
				}
				VirtualUSB VUSB = (VirtualUSB)VDS;
				if (VUSB.connected == true) 
				{ return "VM has a USB device connected! " + VUSB.deviceInfo.label; }
			}
			return null;
		}

		#endregion

		#region Health DS ##################################################
		/// <summary>
		/// Compares a VM's display name with the folder part of its .vmx path. For "[ds1]
		/// web01/web01.vmx" and name "web01", the second part is "web01" and the result is null. A
		/// path directly under the datastore root is reported with folder "/".
		/// </summary>
		public static string InconsistentFolderMessage(int index)
		{
			// m is assigned only when debug logging is on, and every later use of it sits behind
			// the same IsDebugEnabled check.
			MethodBase m = null;
			if (logger.IsDebugEnabled)
			{
				m = System.Reflection.MethodInfo.GetCurrentMethod();
				logger.Debug(m.Name + " Started for index " + index);
			}

			if (_CheckInconsistentFolderNames == false) 
			{
				if (logger.IsDebugEnabled)
				{
					logger.Debug(m.Name + " return null; _CheckInconsistentFolderNames == false ");
				}
				return null;
			}

			string VMname = VISDK.GetInventoryProperty(index, "summary.config.name");
			string VMPathname = VISDK.GetInventoryProperty(index, "summary.config.vmPathName");
			// Splitting on ']' and '/' with empty entries removed turns "[ds1] web01/web01.vmx"
			// into "[ds1", " web01", "web01.vmx"; the leading space stays on the folder part.
			char[] delimiters = new char[] { ']', '/' };
			// A null path or one that splits into fewer than two parts throws inside this block;
			// the catch only logs, so those cases fall through to null.
			try
			{
				string[] InconsistentNames = VMPathname.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
				// Two parts means no folder, e.g. "[ds1] web01.vmx" gives "[ds1" and " web01.vmx".
				if (InconsistentNames.Length == 2) 
				{ 
					if (logger.IsDebugEnabled) { logger.Debug(m.Name + "Inconsistent Foldername! VMname = " + VMname + " Foldername = /"); }
					return "Inconsistent Foldername! VMname = " + VMname + " Foldername = /"; 
				}

				 // Removes the space left after ']' so the folder part can be compared with VMname
				 // character for character.
				 string t1 = InconsistentNames[1].TrimStart(' ');
				 if (t1 != VMname)
				 {
					 // When the folder differs from the VM name, t1 is looked up in
					 // VISDK.vSANFriendlyNames. A mapped value equal to VMname clears the finding,
					 // while a different value or no value returns the message.
					 string s = (string)VISDK.vSANFriendlyNames[t1];
					 if ((s != null) && (s != VMname))
					 {
						 if (logger.IsDebugEnabled) { logger.Debug(m.Name + "Inconsistent Foldername! VMname = " + VMname + " Foldername = " + InconsistentNames[1].TrimStart(' ')); }
						 return "Inconsistent Foldername! VMname = " + VMname + " Foldername = " + InconsistentNames[1].TrimStart(' '); 
					 }
					 else if (s == null) 
					 {
						 if (logger.IsDebugEnabled) { logger.Debug(m.Name + "Inconsistent Foldername! VMname = " + VMname + " Foldername = " + InconsistentNames[1].TrimStart(' ')); }
						 return "Inconsistent Foldername! VMname = " + VMname + " Foldername = " + InconsistentNames[1].TrimStart(' '); 
					 };
				 }
			}
			catch (Exception e)
			{
				if (logger.IsDebugEnabled) 
					{ logger.Debug(m.Name + "Health Check Inconsistent Folder Names",e); }
			}
					
			if (logger.IsDebugEnabled) { logger.Debug(m.Name + " return null");		}
			return null;;
		}

		/// <summary>
		/// Any non-null tree counts as an active snapshot. Only the first root entry's name and
		/// creation time are reported, with the time converted to local time.
		/// </summary>
		public static string SnapshotMessage(int index)
		{
			MethodBase m = null;
			if (logger.IsDebugEnabled)
			{
				m = System.Reflection.MethodInfo.GetCurrentMethod();
				logger.Debug(m.Name + " Started for index " + index);
			}
			
			if (_CheckSnapshot == false) 
			{
				if (logger.IsDebugEnabled)
				{
					logger.Debug(m.Name + " return null; _CheckSnapshot == false ");
				}
				return null;
			}

			VirtualMachineSnapshotTree[] snapshotTree = VISDK.GetSnapShotTree(index);
			if (snapshotTree != null)
			{
				VirtualMachineSnapshotTree SS = snapshotTree[0];
				if (logger.IsDebugEnabled) { logger.Debug(m.Name + "VM has an active snapshot! " + SS.name + " created on " + SS.createTime.ToLocalTime()); }
				return "VM has an active snapshot! " + SS.name + " created on " + SS.createTime.ToLocalTime().ToString("yyyy/MM/dd HH:mm:ss");
			}
			else
			{ return null; }
		}

		/// <summary>
		/// Skipped for VMs that are not powered on. A status containing "Ok" gives null, a status
		/// without it gives the out-of-date message, and an exception while reading or testing the
		/// status gives the not-installed message.
		/// </summary>
		public static string ToolsMessage(int index)
		{
			MethodBase m = null;
			if (logger.IsDebugEnabled)
			{
				m = System.Reflection.MethodInfo.GetCurrentMethod();
				logger.Debug(m.Name + " Started for index " + index);
			}

			if (_CheckTools == false)
			{
				if (logger.IsDebugEnabled)
				{
					logger.Debug(m.Name + " return null; _CheckTools == false ");
				}
				return null;
			}

			string powerstate = VISDK.GetInventoryProperty(index, "summary.runtime.powerState");
			// Exact, case-sensitive match against "poweredOn"; any other state, including null,
			// ends the check with null.
			if (powerstate != "poweredOn")
			{
				if (logger.IsDebugEnabled)
				{
					logger.Debug(m.Name + " return null; Powerstate != poweredOn ");
				}
				return null;
			}

			try
			{
				// Substring test, so a value such as "toolsOk" passes, while any status lacking
				// "Ok" drops out of the try to the final message.
				string t = VISDK.GetInventoryProperty(index, "guest.toolsStatus");
				if (t.Contains("Ok"))
				{
					if (logger.IsDebugEnabled)
					{
						logger.Debug(m.Name + " return null; guest.toolStatus = Ok ");
					}
					return null;
				}
			}
			catch
			{
				if (logger.IsDebugEnabled) { logger.Debug(m.Name + " return VMware tools not installed!" ); }
				return "VMware tools not installed!";
			}
			if (logger.IsDebugEnabled) { logger.Debug(m.Name + " return VMware tools are out of date, not running or not installed!"); }
			return "VMware tools are out of date, not running or not installed!";
		}

		/// <summary>
		/// Has no enable switch and always runs. Reports when the property text contains "True"
		/// (case-sensitive); any exception is swallowed and ends in null.
		/// </summary>
		public static string ConsolidationNeededMessage(int index)
		{
			MethodBase m = null;
			if (logger.IsDebugEnabled)
			{
				m = System.Reflection.MethodInfo.GetCurrentMethod();
				logger.Debug(m.Name + " Started for index " + index);
			}

			try
			{
				string t = VISDK.GetInventoryProperty(index, "runtime.consolidationNeeded");
				if (t.Contains("True"))
				{
					if (logger.IsDebugEnabled) 
					{ logger.Debug(m.Name + " return Consolidation needed; runtime.consolidationNeeded == true"); }
					return "Consolidation needed";
				}
			}
			catch {};

			if (logger.IsDebugEnabled) { logger.Debug(m.Name + " return null"); }
			return null;
		}
		#endregion

		#region Health Check vPartitions #######################################
		/// <summary>
		/// Percentage uses integer math: capacity 50,000,000,000 and free 4,000,000,000 give a
		/// divisor of 500,000,000 and fsp 8. Since 8 &lt; 10, the message is returned with Free MB
		/// 3,814 (4,000,000,000 / 1,048,576, truncated).
		/// </summary>
		public static string GuestStorageMessage(GuestDiskInfo disk)
		{
			MethodBase m = null;
			if (logger.IsDebugEnabled)
			{
				m = System.Reflection.MethodInfo.GetCurrentMethod();
				logger.Debug(m.Name + " Started for object " + disk);
			}

			if (_CheckGuestStorage == false) 
			{
				if (logger.IsDebugEnabled)
				{
					logger.Debug(m.Name + " return null; _CheckGuestStorage == false");
				}
				return null;
			}

			long fsp =0;
			long FreeMiB = 0;

			try
			{
				// capacity / 100 is integer division, so fractions are dropped (9.9% becomes 9),
				// and a capacity below 100 gives a zero divisor whose DivideByZeroException is
				// swallowed, yielding null.
				fsp = disk.freeSpace /(disk.capacity / 100);
				FreeMiB = disk.freeSpace / 1048576;

				if (fsp < _CheckGuestStoragePercentage)
				{
					if (logger.IsDebugEnabled)
					{
						logger.Debug(m.Name + " FreeSpacePercentage < _CheckGuestStoragePercentage " + fsp + " < " + _CheckGuestStoragePercentage);
					}

					if (logger.IsDebugEnabled) 
					{ logger.Debug(m.Name + " return On " + disk.diskPath + " is " + fsp + "% disk space available! The threshold value is " + _CheckGuestStoragePercentage + 
													  "%. Free MB = " + FreeMiB.ToString());} 
					// "N0" adds group separators per the current culture; the debug line uses
					// plain ToString instead.
					return "On " + disk.diskPath + " is " + fsp + "% disk space available! The threshold value is " + _CheckGuestStoragePercentage + 
													  "%. Free MB = " + FreeMiB.ToString("N0");
				}
				else
				{
					if (logger.IsDebugEnabled)
					{
						logger.Debug(m.Name + " No message for " + disk.diskPath + " is " + fsp + "% disk space available! The threshold value is " + _CheckGuestStoragePercentage + "%");
					}
				}
			}
			catch {};

			if (logger.IsDebugEnabled) { logger.Debug(m.Name + " return null"); }
			return null;
		}
		#endregion

		#region Health Check vDatastore #######################################
		/// <summary>
		/// Same integer percentage rule as GuestStorageMessage, applied to a datastore read by
		/// index.
		/// </summary>
		public static string HostStorageMessage(int index)
		{
			MethodBase m = null;
			if (logger.IsDebugEnabled)
			{
				m = System.Reflection.MethodInfo.GetCurrentMethod();
				logger.Debug(m.Name + " Started for index " + index);
			}

			if (_CheckHostStorage == false) 
			{
				if (logger.IsDebugEnabled)
				{
					logger.Debug(m.Name + " return null; _CheckHostStorage == false");
				}
				return null;
			}

			// A datastore named exactly "/storage/archive" is never checked.
			if (VISDK.GetDatastoreInventoryProperty(index, "summary.name") == "/storage/archive") 
			{
				if (logger.IsDebugEnabled)
				{
					logger.Debug(m.Name + " return null; summary name == /storage/archive");
				}
				return null;
			}

			long fsp = 0;
			long FreeMiB = 0;

			try
			{
				// Capacity 1,000,000,000,000 and free 120,000,000,000 give a divisor of
				// 10,000,000,000 and fsp 12. Since 12 < 15, a message is returned. Free space is
				// read from VISDK twice, once here and once for FreeMiB.
				fsp = VISDK.GetDatastoreInventoryPropertyInt(index, "summary.freeSpace") / (VISDK.GetDatastoreInventoryPropertyInt(index, "summary.capacity") / 100);
				FreeMiB = VISDK.GetDatastoreInventoryPropertyInt(index, "summary.freeSpace") / 1048576;

				if (fsp < _CheckHostStoragePercentage)
				{
					if (logger.IsDebugEnabled)
					{
						logger.Debug(m.Name + " FreeSpacePercentage < _CheckHostStoragePercentage " + fsp + " < " + _CheckHostStoragePercentage);
					}

					if (logger.IsDebugEnabled) 
					{ logger.Debug(m.Name + " Return On " + VISDK.GetDatastoreInventoryProperty(index, "summary.name") + " is " + fsp + "% disk space available! The threshold value is " + _CheckHostStoragePercentage + 
															"%. Free MB = " + FreeMiB.ToString());}
					return "On " + VISDK.GetDatastoreInventoryProperty(index, "summary.name") + " is " + fsp + "% disk space available! The threshold value is " + _CheckHostStoragePercentage + 
															"%. Free MB = " + FreeMiB.ToString("N0");
				}
				else
				{
					if (logger.IsDebugEnabled)
					{
						logger.Debug(m.Name + " No message for " + VISDK.GetDatastoreInventoryProperty(index, "summary.name") + " is " + fsp + "% disk space available! The threshold value is " + _CheckHostStoragePercentage + "%");
					}
				}
			}
			catch {};

			if (logger.IsDebugEnabled) { logger.Debug(m.Name + " return null"); }
			return null;
		}
		#endregion

		#region Health Check vHost #######################################
		/// <summary>
		/// Ratio of vCPUs to physical cores on a host. 36 vCPUs on 8 cores gives 4.5, which is
		/// above 4, so the message shows "4.50"; 32 on 8 gives exactly 4 and no message.
		/// </summary>
		public static string VCPUsPerCore(int index)
		{
			MethodBase m = null;
			if (logger.IsDebugEnabled)
			{
				m = System.Reflection.MethodInfo.GetCurrentMethod();
				logger.Debug(m.Name + " Started for index " + index);
			}

			if (_CheckVCPUsPerCore == false) 
			{
				if (logger.IsDebugEnabled)
				{
					logger.Debug(m.Name + " return null; _CheckVCPUsPerCore == false");
				}
				return null;
			}

			decimal vcpuspercore = 0;
			// Both reads sit outside the try, so only the division below is guarded.
			decimal vcpu = (decimal)VISDK.GetHostInventoryPropertyInt(index, "vCPUs");
			decimal numCpuCores = (decimal)VISDK.GetHostInventoryPropertyInt(index, "summary.hardware.numCpuCores");
			
			try
			{
				// Zero cores makes decimal division throw DivideByZeroException; it is swallowed,
				// vcpuspercore stays 0, and no message is produced.
				vcpuspercore = (vcpu / numCpuCores);
			}
			catch {}

			if (vcpuspercore > _CheckVCPUsPerCoreMaxvalue)
			{
				if (logger.IsDebugEnabled)
				{
					logger.Debug(m.Name + " VCPUsPerCore > _CheckVCPUsPerCoreMaxvalue " + vcpuspercore + " > " + _CheckVCPUsPerCoreMaxvalue);
				}

				if (logger.IsDebugEnabled) { logger.Debug(m.Name + " return there are " + vcpuspercore.ToString("F2") + " virtual CPUs active per core on this host. The threshold value is " + _CheckVCPUsPerCoreMaxvalue ); } 
				// "F2" fixes two decimals in the message, while the threshold is printed with its
				// own decimal formatting.
				return "There are " + vcpuspercore.ToString("F2") + " virtual CPUs active per core on this host. The threshold value is " + _CheckVCPUsPerCoreMaxvalue;
			}
			else
			{
				if (logger.IsDebugEnabled)
				{
					logger.Debug(m.Name + " No message there are " + vcpuspercore.ToString("F2") + " virtual CPUs active per core on this host. The threshold value is " + _CheckVCPUsPerCoreMaxvalue);
				}
			}

			if (logger.IsDebugEnabled) { logger.Debug(m.Name + " return null"); }
			return null;
		}
		#endregion

		#region Health Check vDatastore #######################################
		/// <summary>
		/// Flags a datastore whose VM count, read by index, is strictly above
		/// CheckVMsOnStorageMaxvalue.
		/// </summary>
		public static string VMsOnStorage(int index)
		{
			MethodBase m = null;
			if (logger.IsDebugEnabled)
			{
				m = System.Reflection.MethodInfo.GetCurrentMethod();
				logger.Debug(m.Name + " Started for index " + index);
			}

			if (_CheckVMsOnStorage == false)
			{
				if (logger.IsDebugEnabled)
				{
					logger.Debug(m.Name + " return null; _CheckVMsOnStorage == false");
				}
				return null;
			}

			int vms = (int)VISDK.GetDatastoreInventoryPropertyInt(index, "vm");

			if (vms > _CheckVMsOnStorageMaxvalue)
			{
				if (logger.IsDebugEnabled)
				{
					logger.Debug(m.Name + " vms > _CheckVMsOnStorageMaxvalue " + vms + " > " + _CheckVMsOnStorageMaxvalue);
				}

				if (logger.IsDebugEnabled) { logger.Debug(m.Name + " return there are " + vms + " VMs active on this datastore. The threshold value is " + _CheckVMsOnStorageMaxvalue); }
				return "There are " + vms + " VMs active on this datastore. The threshold value is " + _CheckVMsOnStorageMaxvalue;
			}
			else
			{
				if (logger.IsDebugEnabled)
				{
					logger.Debug(m.Name + " No message there are " + vms + " VMs active on this datastore. The threshold value is " + _CheckVMsOnStorageMaxvalue);
				}
			}

			if (logger.IsDebugEnabled) { logger.Debug(m.Name + " return null"); }
			return null;
		}
		#endregion 
	}
}
