/*
 * Reads typed vSphere property values out of inventory snapshots held in static collections of
 * ObjectContent results. Most getters take an index into one inventory (virtual machines in
 * _Inventory, plus host, cluster, datastore and distributed switch arrays). Each one walks that
 * object's propSet for one property path such as "guest.net" or "config.network.pnic", then casts
 * and returns the first match. A few work across a whole collection instead: they match a
 * managed-object reference, a switch uuid or a portgroup key, or they turn custom field keys into
 * names. The collections must be filled before any call. An absent property, a bad index or a
 * failed cast gives the method's default result: null for most, false, an empty or partly filled
 * list, or an empty string for the others. The exception text is logged only when debug logging is
 * on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Vim25Api;
using log4net;

namespace MivaTo
{
    internal partial class VISDK
    {
        /// <summary>
        /// Returns the guest.net property of the virtual machine at position index in _Inventory.
        /// It returns null when that object carries no such property, when the index is outside the
        /// array, or when the value is not a GuestNicInfo array. Only the first propSet entry with
        /// that exact, case-sensitive name is used. The same scan, cast and break shape repeats in
        /// most getters below, so a change to error handling here usually belongs in all of them.
        /// </summary>
        public static Vim25Api.GuestNicInfo[] GetGuestNicInfo(int index)
        {
            // m is set only when debug logging is on, and every later use of m.Name sits behind
            // the same IsDebugEnabled check.
            MethodBase m = null;
            if (logger.IsDebugEnabled)
            {
                m = System.Reflection.MethodBase.GetCurrentMethod();
                logger.Debug(m.Name + " Started for index " + index.ToString());
            }

            // Stays null unless the scan finds and casts the property, so null is the caller's
            // only sign that the lookup failed.
            Vim25Api.GuestNicInfo[] GuestNicInfo = null;
            // Any failure inside the scan is swallowed here and leaves the result null. That
            // covers IndexOutOfRangeException for a bad index, NullReferenceException for a
            // missing propSet and InvalidCastException for an unexpected value type.
            try
            {
                for (int j = 0; j < _Inventory[index].propSet.Length; j++)
                {
                    if (_Inventory[index].propSet[j].name == "guest.net")
                    {
                        // The cast is a reference conversion, so the stored value must already be
                        // a GuestNicInfo array for it to succeed.
                        GuestNicInfo = (Vim25Api.GuestNicInfo[])_Inventory[index].propSet[j].val;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) logger.Debug(m.Name + " Handled Exception: " + e.Message);
            }

            if (logger.IsDebugEnabled) logger.Debug(m.Name + " Exit GuestNicInfo[]");
            return GuestNicInfo;
        }
		
        /// <summary>
        /// Reads the licenseAssignmentManager reference from the single object at
        /// _LicenseInventory[0]; further entries in that array are never examined. Returns null
        /// when the array is empty, when the property is absent or when the value is not a
        /// ManagedObjectReference.
        /// </summary>
        public static Vim25Api.ManagedObjectReference GetLicenseAssignmentManager()
        {
            MethodBase m = null;
            if (logger.IsDebugEnabled)
            {
                m = System.Reflection.MethodBase.GetCurrentMethod();
                logger.Debug(m.Name + " Started");
            }        
            Vim25Api.ManagedObjectReference LicenseAssignmenManager = null;
            try
            {
                // Index 0 throws IndexOutOfRangeException when the license inventory is empty, and
                // the catch turns that into a null result.
                for (int j = 0; j < _LicenseInventory[0].propSet.Length; j++)
                {
                    if (_LicenseInventory[0].propSet[j].name == "licenseAssignmentManager")
                    {
                        LicenseAssignmenManager = (Vim25Api.ManagedObjectReference)_LicenseInventory[0].propSet[j].val ;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) logger.Debug(m.Name + " Handled Exception: " + e.Message);
            }

            if (logger.IsDebugEnabled) logger.Debug(m.Name + " Exit LicenseManagerLicenseInfo[]");
            return LicenseAssignmenManager;
        }


        /// <summary>
        /// Performs the same lookup on _LicenseInventory[0] as GetLicenseAssignmentManager, but for
        /// the licenses property. Both therefore depend on the license inventory holding the
        /// license manager's content as its first element.
        /// </summary>
        public static Vim25Api.LicenseManagerLicenseInfo[] GetLicenseInfo()
        {
            MethodBase m = null;
            if (logger.IsDebugEnabled)
            {
                m = System.Reflection.MethodBase.GetCurrentMethod();
                logger.Debug(m.Name + " Started");
            }        
            Vim25Api.LicenseManagerLicenseInfo[] LicenseManagerLicenseInfo = null;
            try
            {
                for (int j = 0; j < _LicenseInventory[0].propSet.Length; j++)
                {
                    if (_LicenseInventory[0].propSet[j].name == "licenses")
                    {
                        LicenseManagerLicenseInfo = (Vim25Api.LicenseManagerLicenseInfo[])_LicenseInventory[0].propSet[j].val ;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) logger.Debug(m.Name + " Handled Exception: " + e.Message);
            }

            if (logger.IsDebugEnabled) logger.Debug(m.Name + " Exit LicenseManagerLicenseInfo[]");
            return LicenseManagerLicenseInfo;
        }

		
        /// <summary>
        /// Returns the layoutEx.file entries for the virtual machine at index. Unlike its
        /// neighbours it writes no start or exit log lines; only a caught exception is logged, and
        /// only at debug level.
        /// </summary>
        public static Vim25Api.VirtualMachineFileLayoutExFileInfo[] GetVirtualMachineFileLayoutExFileInfo(int index)
        {
            MethodBase m = null;
            if (logger.IsDebugEnabled) m = System.Reflection.MethodBase.GetCurrentMethod();
            Vim25Api.VirtualMachineFileLayoutExFileInfo[] VirtualMachineFileLayoutExFileInfo = null;
            try
            {
                for (int j = 0; j < _Inventory[index].propSet.Length; j++)
                {
                    if (_Inventory[index].propSet[j].name == "layoutEx.file")
                    {
                        VirtualMachineFileLayoutExFileInfo = (Vim25Api.VirtualMachineFileLayoutExFileInfo[])_Inventory[index].propSet[j].val;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) logger.Debug(m.Name + " Handled Exception: " + e.Message);
            }
            return VirtualMachineFileLayoutExFileInfo;
        }

        /// <summary>
        /// Returns the guest.disk entries of the virtual machine at index in _Inventory, or null
        /// when that property was not retrieved or the lookup throws.
        /// </summary>
        public static Vim25Api.GuestDiskInfo[] GetGuestDiskInfo(int index)
        {
            MethodBase m = null;
            if (logger.IsDebugEnabled)
            {
                m = System.Reflection.MethodBase.GetCurrentMethod();
                logger.Debug(m.Name + " Started for index " + index.ToString());
            }

            Vim25Api.GuestDiskInfo[] GuestDiskInfo = null;
            try
            {
                for (int j = 0; j < _Inventory[index].propSet.Length; j++)
                {
                    if (_Inventory[index].propSet[j].name == "guest.disk")
                    {
                        GuestDiskInfo = (Vim25Api.GuestDiskInfo[])_Inventory[index].propSet[j].val;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) logger.Debug(m.Name + " Handled Exception: " + e.Message);
            }

            if (logger.IsDebugEnabled) logger.Debug(m.Name + " Exit GuestDiskInfo[]");
            return GuestDiskInfo;
        }

        /// <summary>
        /// Finds the name of the vApp that contains the virtual machine at index. It takes the
        /// parentVApp reference, hands it to GetVMParent and scans every returned ObjectContent for
        /// a name property. Returns null when the machine has no parentVApp property, when no name
        /// is present, or when GetVMParent returns null, because the Length access then throws and
        /// is caught.
        /// </summary>
        public static string GetvAppInfo(int index)
        {
            MethodBase m = null;
            if (logger.IsDebugEnabled)
            {
                m = System.Reflection.MethodBase.GetCurrentMethod();
                logger.Debug(m.Name + " Started for index " + index.ToString());
            }

            string vAppName = null;
            try
            {
                for (int j = 0; j < _Inventory[index].propSet.Length; j++)
                {
                    if (_Inventory[index].propSet[j].name == "parentVApp")
                    {
                        Vim25Api.ManagedObjectReference mor = (Vim25Api.ManagedObjectReference)_Inventory[index].propSet[j].val;

                        // The reference goes to GetVMParent, and its result is searched as an
                        // array of ObjectContent whose propSet may hold name.
                        Vim25Api.ObjectContent[] parentWrapper = GetVMParent(mor);
                        // The inner loops never break, so if several returned objects carry a name
                        // the last one wins. For example, contents [{name: A}, {name: B}] give B;
                        // with a single result this is simply that object's name.
                        for (int k = 0; k < parentWrapper.Length; k++)
                        {
                            for (int l = 0; l < parentWrapper[k].propSet.Length; l++)
                            {
                                if (parentWrapper[k].propSet[l].name == "name")
                                {
                                    vAppName = parentWrapper[k].propSet[l].val.ToString();
                                }
                            }
                        }
                        // Stops the outer scan after the first parentVApp property, whether or not
                        // a name was found.
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) logger.Debug(m.Name + " Handled Exception: " + e.Message);
            }

            if (logger.IsDebugEnabled) logger.Debug(m.Name + " Exit " + vAppName);
            return vAppName;
        }

        /// <summary>
        /// Tells whether Method appears in the disabledMethod string list of the virtual machine at
        /// index. The comparison is ordinal and case-sensitive, so the caller must pass the name
        /// exactly as the list holds it. Any failure also returns false, so a caller cannot tell an
        /// unreadable entry from a method that is not disabled.
        /// </summary>
        public static bool DisabledMethod(int index, string Method)
        {
            MethodBase m = null;
            if (logger.IsDebugEnabled)
            {
                m = System.Reflection.MethodBase.GetCurrentMethod();
                logger.Debug(m.Name + " Started for index and method " + index.ToString() + ", " + Method); 
            }
            // Starts false and can only be switched to true, so a missing disabledMethod property
            // reads as nothing disabled.
            bool DisabledMethod = false;
            try
            {
                for (int j = 0; j < _Inventory[index].propSet.Length; j++)
                {
                    if (_Inventory[index].propSet[j].name == "disabledMethod")
                    {
                        Vim25Api.DynamicProperty dp = _Inventory[index].propSet[j];
                        string[] methods = (string[])dp.val;
                        // For example, methods {"A","B"} with Method "B" sets true at k = 1. The
                        // break leaves only this inner loop and the propSet scan carries on, which
                        // does not matter because the result cannot go back to false.
                        for (int k = 0; k < methods.Length; k++)
                        {
                            string StrTest = methods[k];
                            if (StrTest == Method)
                            {
                                DisabledMethod = true;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) logger.Debug(m.Name + " Handled Exception: " + e.Message); 
            }
            if (logger.IsDebugEnabled) logger.Debug(m.Name + " Exit " + DisabledMethod.ToString()); 
            return DisabledMethod;
        }
		
        /// <summary>
        /// Builds a map from custom field name to its numeric key, written as a string, for fields
        /// that apply to ManagedObjectType or to every type. It reads the field property of
        /// _CustomFields[0]. The returned list is never null; on failure it holds whatever had been
        /// added before the exception, possibly nothing.
        /// </summary>
        public static SortedList<string,string> GetCustomFieldHeaders(string ManagedObjectType)
        {
            MethodBase m = null;
            if (logger.IsDebugEnabled) { m = System.Reflection.MethodBase.GetCurrentMethod(); logger.Debug(m.Name + " Started"); }
            // Created before the try, so the caller receives a list even when reading the
            // definitions fails.
            SortedList<string,string> _CustomFieldHeaders = new SortedList<string, string>();
            try
            {
                for (int j = 0; j < _CustomFields[0].propSet.Length; j++)
                {
                    if (_CustomFields[0].propSet[j].name == "field")
                    {
                        Vim25Api.DynamicProperty dp = _CustomFields[0].propSet[j];
                        Vim25Api.CustomFieldDef[] cfd = (Vim25Api.CustomFieldDef[])dp.val;
                        for (int k = 0; k < cfd.Length; k++)
                        {
                            // A null managedObjectType marks a definition not tied to one object
                            // type, so it is included for every requested type. For example,
                            // definitions {(Owner, 101, null), (Tier, 102, HostSystem)} requested
                            // for VirtualMachine give {Owner: "101"}.
                            if (cfd[k].managedObjectType == ManagedObjectType || cfd[k].managedObjectType == null)
                            {
                                // SortedList.Add throws ArgumentException on a duplicate name. The
                                // catch then ends the whole loop, so later definitions are dropped
                                // and the list keeps only the entries added before the duplicate.
                                _CustomFieldHeaders.Add(cfd[k].name, cfd[k].key.ToString());
                            }
                        }
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) logger.Debug(m.Name + " Handled Exception: " + e.Message);
            }
            if (logger.IsDebugEnabled) logger.Debug(m.Name + " Exit SortedList");
            return _CustomFieldHeaders;
        }

        /// <summary>
        /// Returns the customValue array of the virtual machine at index. Each CustomFieldValue
        /// carries a key that GetCustomFieldDef or the map from GetCustomFieldHeaders can relate
        /// back to a field name.
        /// </summary>
        public static Vim25Api.CustomFieldValue[] GetCustomFieldValueForVM(int index)
        {
            MethodBase m = null;
            if (logger.IsDebugEnabled)
            { 
                m = System.Reflection.MethodBase.GetCurrentMethod();
                logger.Debug(m.Name + " Started for index " + index.ToString());
            }

            Vim25Api.CustomFieldValue[] _CustomFieldValueForVM = null;
            try
            {
                for (int j = 0; j < _Inventory[index].propSet.Length; j++)
                {
                    if (_Inventory[index].propSet[j].name == "customValue")
                    {
                        _CustomFieldValueForVM = (Vim25Api.CustomFieldValue[])_Inventory[index].propSet[j].val;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) logger.Debug(m.Name + " Handled Exception: " + e.Message);
            }

            if (logger.IsDebugEnabled) logger.Debug(m.Name + " Exit CustomFieldValue[]");
            return _CustomFieldValueForVM;
        }

        /// <summary>
        /// Reads customValue from _ClusterInventory. Here index is a position in the cluster array,
        /// not in _Inventory, so a virtual machine index passed by mistake reads another object or
        /// throws and returns null.
        /// </summary>
        public static Vim25Api.CustomFieldValue[] GetCustomFieldValueForCluster(int index)
        {
            MethodBase m = null;
            if (logger.IsDebugEnabled)
            {
                m = System.Reflection.MethodBase.GetCurrentMethod();
                logger.Debug(m.Name + " Started for index " + index.ToString());
            }

            Vim25Api.CustomFieldValue[] _CustomFieldValueForCluster = null;
            try
            {
                for (int j = 0; j < _ClusterInventory[index].propSet.Length; j++)
                {
                    if (_ClusterInventory[index].propSet[j].name == "customValue")
                    {
                        _CustomFieldValueForCluster = (Vim25Api.CustomFieldValue[])_ClusterInventory[index].propSet[j].val;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) logger.Debug(m.Name + " Handled Exception: " + e.Message);
            }
            if (logger.IsDebugEnabled) logger.Debug(m.Name + " Exit CustomFieldValue[]");
            return _CustomFieldValueForCluster;
        }

        /// <summary>
        /// Reads customValue for the host at position index in _HostInventory, returning null when
        /// the host has no such property or the lookup fails.
        /// </summary>
        public static Vim25Api.CustomFieldValue[] GetCustomFieldValueForHost(int index)
        {
            MethodBase m = null;
            if (logger.IsDebugEnabled)
            {
                m = System.Reflection.MethodBase.GetCurrentMethod();
                logger.Debug(m.Name + " Started for index " + index.ToString());
            }

            Vim25Api.CustomFieldValue[] _CustomFieldValueForHost = null;
            try
            {
                for (int j = 0; j < _HostInventory[index].propSet.Length; j++)
                {
                    if (_HostInventory[index].propSet[j].name == "customValue")
                    {
                        _CustomFieldValueForHost = (Vim25Api.CustomFieldValue[])_HostInventory[index].propSet[j].val;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) logger.Debug(m.Name + " Handled Exception: " + e.Message);
            }

            if (logger.IsDebugEnabled) logger.Debug(m.Name + " Exit CustomFieldValue[]");
            return _CustomFieldValueForHost;
        }

        /// <summary>
        /// Unlike the other customValue getters, each entry of _DistributedSwitchInventory is
        /// itself an array of ObjectContent. index picks the entry, and only the properties of that
        /// entry's first element are searched.
        /// </summary>
        public static Vim25Api.CustomFieldValue[] GetCustomFieldValueForDistributedSwitch(int index)
        {
            MethodBase m = null;
            if (logger.IsDebugEnabled)
            {
                m = System.Reflection.MethodBase.GetCurrentMethod();
                logger.Debug(m.Name + " Started for index " + index.ToString());
            }

            Vim25Api.CustomFieldValue[] _CustomFieldValueForDistributedSwitch = null;
            try
            {

                // The cast throws InvalidCastException if the entry is not an ObjectContent array,
                // and DSInv[0] throws on an empty one; both are caught and give null.
                Vim25Api.ObjectContent[]  DSInv = (Vim25Api.ObjectContent[])_DistributedSwitchInventory[index];
                for (int j = 0; j < DSInv[0].propSet.Length; j++)
                {
                    if (DSInv[0].propSet[j].name == "customValue")
                    {
                        _CustomFieldValueForDistributedSwitch = (Vim25Api.CustomFieldValue[])DSInv[0].propSet[j].val;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) logger.Debug(m.Name + " Handled Exception: " + e.Message);
            }

            if (logger.IsDebugEnabled) logger.Debug(m.Name + " Exit CustomFieldValue[]");
            return _CustomFieldValueForDistributedSwitch;
        }

        /// <summary>
        /// Reads customValue for the datastore at position index in _DatastoreInventory, the same
        /// array GetHostDatastoreInfo scans by reference.
        /// </summary>
        public static Vim25Api.CustomFieldValue[] GetCustomFieldValueForDatastore(int index)
        {
            MethodBase m = null;
            if (logger.IsDebugEnabled)
            {
                m = System.Reflection.MethodBase.GetCurrentMethod();
                logger.Debug(m.Name + " Started for index " + index.ToString());
            }

            Vim25Api.CustomFieldValue[] _CustomFieldValueForDatastore = null;
            try
            {
                for (int j = 0; j < _DatastoreInventory[index].propSet.Length; j++)
                {
                    if (_DatastoreInventory[index].propSet[j].name == "customValue")
                    {
                        _CustomFieldValueForDatastore = (Vim25Api.CustomFieldValue[])_DatastoreInventory[index].propSet[j].val;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) logger.Debug(m.Name + " Handled Exception: " + e.Message);
            }

            if (logger.IsDebugEnabled) logger.Debug(m.Name + " Exit CustomFieldValue[]");
            return _CustomFieldValueForDatastore;
        }

        /// <summary>
        /// Reads the CPU shares setting stored under the full path
        /// resourceConfig.cpuAllocation.shares for the object at index. The match is on that whole
        /// path string, so it returns null unless exactly this nested path was retrieved.
        /// </summary>
        public static Vim25Api.SharesInfo GetCPUShareInfo(int index)
        {
            MethodBase m = null;
            if (logger.IsDebugEnabled)
            {
                m = System.Reflection.MethodBase.GetCurrentMethod();
                logger.Debug(m.Name + " Started for index " + index.ToString());
            }

            Vim25Api.SharesInfo SharesInfo = null;
            try
            {
                for (int j = 0; j < _Inventory[index].propSet.Length; j++)
                {
                    if (_Inventory[index].propSet[j].name == "resourceConfig.cpuAllocation.shares")
                    {
                        SharesInfo = (Vim25Api.SharesInfo)_Inventory[index].propSet[j].val;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) logger.Debug(m.Name + " Handled Exception: " + e.Message);
            }

            if (logger.IsDebugEnabled) logger.Debug(m.Name + " Exit SharesInfo");
            return SharesInfo;
        }

        /// <summary>
        /// Returns the config.numaInfo value of the virtual machine at index, or null when the
        /// property is absent or the cast fails.
        /// </summary>
        public static VirtualMachineVirtualNumaInfo GetNumaInfo(int index)
        {
            MethodBase m = null;
            if (logger.IsDebugEnabled)
            {
                m = System.Reflection.MethodBase.GetCurrentMethod();
                logger.Debug(m.Name + " Started for index " + index.ToString());
            }

            Vim25Api.VirtualMachineVirtualNumaInfo NumaInfo = null;
            try
            {
                for (int j = 0; j < _Inventory[index].propSet.Length; j++)
                {
                    if (_Inventory[index].propSet[j].name == "config.numaInfo")
                    {
                        NumaInfo = (Vim25Api.VirtualMachineVirtualNumaInfo)_Inventory[index].propSet[j].val;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) logger.Debug(m.Name + " Handled Exception: " + e.Message);
            }

            if (logger.IsDebugEnabled) logger.Debug(m.Name + " Exit SharesInfo");
            return NumaInfo;
        }


        /// <summary>
        /// The memory counterpart of GetCPUShareInfo, matching the path
        /// resourceConfig.memoryAllocation.shares on the same _Inventory entry.
        /// </summary>
        public static Vim25Api.SharesInfo GetMemoryShareInfo(int index)
        {
            MethodBase m = null;
            if (logger.IsDebugEnabled)
            {
                m = System.Reflection.MethodBase.GetCurrentMethod();
                logger.Debug(m.Name + " Started for index " + index.ToString());
            }

            Vim25Api.SharesInfo SharesInfo = null;
            try
            {
                for (int j = 0; j < _Inventory[index].propSet.Length; j++)
                {
                    if (_Inventory[index].propSet[j].name == "resourceConfig.memoryAllocation.shares")
                    {
                        SharesInfo = (Vim25Api.SharesInfo)_Inventory[index].propSet[j].val;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) logger.Debug(m.Name + " Handled Exception: " + e.Message);
            }
            if (logger.IsDebugEnabled) logger.Debug(m.Name + " Exit SharesInfo");
            return SharesInfo;
        }

        /// <summary>
        /// Returns the root level of the snapshot tree for the virtual machine at index, or null
        /// when the snapshot.rootSnapshotList property is absent from propSet.
        /// </summary>
        public static Vim25Api.VirtualMachineSnapshotTree[] GetSnapShotTree(int index)
        {
            MethodBase m = null;
            if (logger.IsDebugEnabled)
            {
                m = System.Reflection.MethodBase.GetCurrentMethod();
                logger.Debug(m.Name + " Started for index " + index.ToString());
            }
            Vim25Api.VirtualMachineSnapshotTree[] Snapshots = null;
            try
            {
                for (int j = 0; j < _Inventory[index].propSet.Length; j++)
                {
                    if (_Inventory[index].propSet[j].name == "snapshot.rootSnapshotList")
                    {
                        Vim25Api.DynamicProperty dp = _Inventory[index].propSet[j];
                        Snapshots = (Vim25Api.VirtualMachineSnapshotTree[])dp.val;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) logger.Debug(m.Name + " Handled Exception: " + e.Message);
            }

            if (logger.IsDebugEnabled) logger.Debug(m.Name + " Exit VirtualMachineSnapshotTree[]");
            return Snapshots;
        }

        /// <summary>
        /// Returns the children of the first root snapshot only. For example, roots [R1, R2] return
        /// R1.childSnapshotList, and nothing under R2 is reached. GetSnapShotTree already catches
        /// its own exceptions, so this method depends mainly on the check at its return.
        /// </summary>
        public static Vim25Api.VirtualMachineSnapshotTree[] GetChildSnapShotTree(int index)
        {
            MethodBase m = null;
            if (logger.IsDebugEnabled)
            {
                m = System.Reflection.MethodBase.GetCurrentMethod();
                logger.Debug(m.Name + " Started for index " + index.ToString());
            }
            Vim25Api.VirtualMachineSnapshotTree[] Snapshots = null;
            try
            {
                Snapshots = GetSnapShotTree(index);
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) logger.Debug(m.Name + " Handled Exception: " + e.Message);
            }

            if (logger.IsDebugEnabled) logger.Debug(m.Name + " Exit Snapshots[0].childSnapshotList");
            // The check covers both a missing tree and an empty root list; the result can still be
            // null when the first root has no children.
            return (Snapshots == null || Snapshots.Length == 0) ? null : Snapshots[0].childSnapshotList;
            
        }
        /// <summary>
        /// Looks up a custom field's name by its key. Despite the parameter name, index is compared
        /// with each definition's key and never used as an array position. For example, definitions
        /// with keys 101 and 102 and index 102 return the second definition's name.
        /// </summary>
        public static string GetCustomFieldDef(int index)
        {
            MethodBase m = null;
            if (logger.IsDebugEnabled)
            {
                m = System.Reflection.MethodBase.GetCurrentMethod();
                logger.Debug(m.Name + " Started for index " + index.ToString());
            }
            // Starts as an empty string, which is what callers get for an unknown key or a failed
            // lookup, unlike the null returned by most other getters here.
            string CustomFieldName = "";
            try
            {
                 // Takes the first property of _CustomFields[0] without checking its name, whereas
                 // GetCustomFieldHeaders searches for field by name. It relies on that property
                 // being the field definitions; otherwise the cast throws and the empty string is
                 // returned.
                 Vim25Api.CustomFieldDef[] CustomFieldName1 = (Vim25Api.CustomFieldDef[])_CustomFields[0].propSet[0].val;
                 for (int j = 0; j < CustomFieldName1.Length; j++)
                 {
                     if (CustomFieldName1[j].key == index)
                     {
                         CustomFieldName = CustomFieldName1[j].name;
                         break;
                    }
                 }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) logger.Debug(m.Name + " Handled Exception: " + e.Message);
            }

            if (logger.IsDebugEnabled) logger.Debug(m.Name + " Exit " + CustomFieldName);
            return CustomFieldName;
        }

        /// <summary>
        /// Returns the standard virtual switches of the host at index in _HostInventory.
        /// GetHostNetworkSwitchInfo reads the same config.network.vswitch property and returns the
        /// same array.
        /// </summary>
        public static Vim25Api.HostVirtualSwitch[] GetSwitchInfo(int index)
        {
            MethodBase m = null;
            if (logger.IsDebugEnabled)
            {
                m = System.Reflection.MethodBase.GetCurrentMethod();
                logger.Debug(m.Name + " Started for index " + index.ToString());
            }

            Vim25Api.HostVirtualSwitch[] HostVirtualSwitch = null;
            try
            {
                for (int j = 0; j < _HostInventory[index].propSet.Length; j++)
                {
                    if (_HostInventory[index].propSet[j].name == "config.network.vswitch")
                    {
                        HostVirtualSwitch = (Vim25Api.HostVirtualSwitch[])_HostInventory[index].propSet[j].val;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) logger.Debug(m.Name + " Handled Exception: " + e.Message);
            }

            if (logger.IsDebugEnabled) logger.Debug(m.Name + " Exit HostVirtualSwitch[]");
            return HostVirtualSwitch;
        }

        /// <summary>
        /// Returns the host bus adapters of the host at index from
        /// config.storageDevice.hostBusAdapter; GetHostBusAdapter performs the identical lookup.
        /// </summary>
        public static Vim25Api.HostHostBusAdapter[] GetHostHBAInfo(int index)
        {
            MethodBase m = null;
            if (logger.IsDebugEnabled)
            {
                m = System.Reflection.MethodBase.GetCurrentMethod();
                logger.Debug(m.Name + " Started for index " + index.ToString());
            }

            Vim25Api.HostHostBusAdapter[] HostHostBusAdapter = null;
            try
            {
                for (int j = 0; j < _HostInventory[index].propSet.Length; j++)
                {
                    if (_HostInventory[index].propSet[j].name == "config.storageDevice.hostBusAdapter")
                    {
                        HostHostBusAdapter = (Vim25Api.HostHostBusAdapter[])_HostInventory[index].propSet[j].val;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) logger.Debug(m.Name + " Handled Exception: " + e.Message);
            }

            if (logger.IsDebugEnabled) logger.Debug(m.Name + " Exit HostHostBusAdapter[]");
            return HostHostBusAdapter;
        }

        /// <summary>
        /// Returns the datastore references of the host at index. Each one can be passed to
        /// GetHostDatastoreInfo to get that datastore's VMFS details.
        /// </summary>
        public static Vim25Api.ManagedObjectReference[] GetHostDatastoreMORs(int index)
        {
            MethodBase m = null;
            if (logger.IsDebugEnabled)
            {
                m = System.Reflection.MethodBase.GetCurrentMethod();
                logger.Debug(m.Name + " Started for index " + index.ToString());
            }

            Vim25Api.ManagedObjectReference[] DatastoreMORs = null;
            try
            {
                for (int j = 0; j < _HostInventory[index].propSet.Length; j++)
                {
                    if (_HostInventory[index].propSet[j].name == "datastore")
                    {
                        DatastoreMORs = (Vim25Api.ManagedObjectReference[])_HostInventory[index].propSet[j].val;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) logger.Debug(m.Name + " Handled Exception: " + e.Message);
            }

            if (logger.IsDebugEnabled) logger.Debug(m.Name + " Exit ManagedObjectReference[]"); 
            return DatastoreMORs;
        }

        /// <summary>
        /// Finds the datastore in _DatastoreInventory whose reference value equals mor.Value and
        /// returns its info property when that is VMFS info. Only the Value string is compared, not
        /// the reference type. Returns null for an unknown reference, for a datastore whose info is
        /// another kind, or on any caught exception.
        /// </summary>
        public static Vim25Api.VmfsDatastoreInfo GetHostDatastoreInfo(Vim25Api.ManagedObjectReference mor)
        {
            MethodBase m = null;
            if (logger.IsDebugEnabled)
            {
                m = System.Reflection.MethodBase.GetCurrentMethod();
                logger.Debug(m.Name + " Started for mor " + mor.Value); 
            }
            Vim25Api.VmfsDatastoreInfo DatastoreInfo = null;
            try
            {
                // The outer loop has no break, so it scans the whole array even after a match. A
                // later entry with the same value and VMFS info would replace the earlier result.
                for (int j = 0; j < _DatastoreInventory.Length; j++)
                {
                    if (_DatastoreInventory[j].obj.Value == mor.Value)
                    {
                        for (int k = 0; k < _DatastoreInventory[j].propSet.Length; k++)
                        {
                            if (_DatastoreInventory[j].propSet[k].name == "info")                           
                            {
                                // Info of any other kind fails this test, and the break ends the
                                // property scan for this datastore with the result unchanged.
                                if (!(_DatastoreInventory[j].propSet[k].val is Vim25Api.VmfsDatastoreInfo))
                                {
                                    break;
                                }
                                DatastoreInfo = (Vim25Api.VmfsDatastoreInfo)_DatastoreInventory[j].propSet[k].val;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) logger.Debug(m.Name + " Handled Exception: " + e.Message); 
            }
            if (logger.IsDebugEnabled) logger.Debug(m.Name + " Exit VmfsDatastoreInfo");
            return DatastoreInfo;
        }

        /// <summary>
        /// Returns the SCSI logical units of the host at index from config.storageDevice.scsiLun,
        /// or null when absent or on failure.
        /// </summary>
        public static Vim25Api.ScsiLun[] GetHostScsiLun(int index)
        {
            MethodBase m = null;
            if (logger.IsDebugEnabled)
            {
                m = System.Reflection.MethodBase.GetCurrentMethod();
                logger.Debug(m.Name + " Started for index " + index.ToString());
            }

            Vim25Api.ScsiLun[] ScsiLun = null;
            try
            {
                for (int j = 0; j < _HostInventory[index].propSet.Length; j++)
                {
                    if (_HostInventory[index].propSet[j].name == "config.storageDevice.scsiLun")
                    {
                        ScsiLun = (Vim25Api.ScsiLun[])_HostInventory[index].propSet[j].val;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) logger.Debug(m.Name + " Handled Exception: " + e.Message); 
            }

            if (logger.IsDebugEnabled) logger.Debug(m.Name + " Exit ScsiLun[]");
            return ScsiLun;
        }

        /// <summary>
        /// Returns the config.storageDevice.multipathInfo value for the host at index. It holds a
        /// single object rather than an array, so the cast is to HostMultipathInfo itself.
        /// </summary>
        public static Vim25Api.HostMultipathInfo GetHostMultipathInfo(int index)
        {
            MethodBase m = null;
            if (logger.IsDebugEnabled)
            {
                m = System.Reflection.MethodBase.GetCurrentMethod();
                logger.Debug(m.Name + " Started for index " + index.ToString());
            }

            
            Vim25Api.HostMultipathInfo HostMultipathInfo = null;
            try
            {
                for (int j = 0; j < _HostInventory[index].propSet.Length; j++)
                {
                    if (_HostInventory[index].propSet[j].name == "config.storageDevice.multipathInfo")
                    {
                        HostMultipathInfo = (Vim25Api.HostMultipathInfo)_HostInventory[index].propSet[j].val;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) logger.Debug(m.Name + " Handled Exception: " + e.Message); 
            }

            if (logger.IsDebugEnabled) logger.Debug(m.Name + " Exit HostMultipathInfo");
            return HostMultipathInfo;
        }

        /// <summary>
        /// Same property and result as GetHostHBAInfo; either can be called for the host's
        /// adapters.
        /// </summary>
        public static Vim25Api.HostHostBusAdapter[] GetHostBusAdapter(int index)
        {
            MethodBase m = null;
            if (logger.IsDebugEnabled)
            {
                m = System.Reflection.MethodBase.GetCurrentMethod();
                logger.Debug(m.Name + " Started for index " + index.ToString());
            }

            Vim25Api.HostHostBusAdapter[] HostBusAdapter = null;
            try
            {
                for (int j = 0; j < _HostInventory[index].propSet.Length; j++)
                {
                    if (_HostInventory[index].propSet[j].name == "config.storageDevice.hostBusAdapter")
                    {
                        HostBusAdapter = (Vim25Api.HostHostBusAdapter[])_HostInventory[index].propSet[j].val;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) logger.Debug(m.Name + " Handled Exception: " + e.Message); 
            }

            if (logger.IsDebugEnabled) logger.Debug(m.Name + " Exit HostHostBusAdapter[]");
            return HostBusAdapter;
        }

        /// <summary>
        /// Returns the physical network adapters of the host at index from config.network.pnic, or
        /// null when that path was not retrieved.
        /// </summary>
        public static Vim25Api.PhysicalNic[] GetHostNicInfo(int index)
        {
            MethodBase m = null;
            if (logger.IsDebugEnabled)
            {
                m = System.Reflection.MethodBase.GetCurrentMethod();
                logger.Debug(m.Name + " Started for index " + index.ToString());
            }
            
            Vim25Api.PhysicalNic[] HostNicInfo = null;
            try
            {
                for (int j = 0; j < _HostInventory[index].propSet.Length; j++)
                {
                    if (_HostInventory[index].propSet[j].name == "config.network.pnic")
                    {
                        HostNicInfo = (Vim25Api.PhysicalNic[])_HostInventory[index].propSet[j].val;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) logger.Debug(m.Name + " Handled Exception: " + e.Message); 
            }

            if (logger.IsDebugEnabled) logger.Debug(m.Name + " Exit PhysicalNic[]");
            return HostNicInfo;
        }

        /// <summary>
        /// Same config.network.vswitch lookup as GetSwitchInfo, on the same host entry.
        /// </summary>
        public static Vim25Api.HostVirtualSwitch[] GetHostNetworkSwitchInfo(int index)
        {
            MethodBase m = null;
            if (logger.IsDebugEnabled)
            {
                m = System.Reflection.MethodBase.GetCurrentMethod();
                logger.Debug(m.Name + " Started for index " + index.ToString());
            }
            Vim25Api.HostVirtualSwitch[] HostNetworkInfo = null;

            try
            {
                for (int j = 0; j < _HostInventory[index].propSet.Length; j++)
                {
                    if (_HostInventory[index].propSet[j].name == "config.network.vswitch")
                    {
                        HostNetworkInfo = (Vim25Api.HostVirtualSwitch[])_HostInventory[index].propSet[j].val;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) logger.Debug(m.Name + " Handled Exception: " + e.Message); 
            }

            if (logger.IsDebugEnabled) logger.Debug(m.Name + " Exit HostVirtualSwitch[]");
            return HostNetworkInfo;
        }

        /// <summary>
        /// Returns the proxy switches of the host at index from config.network.proxySwitch. These
        /// are the host's members of distributed switches, and GetDSSwitchNameV2 can turn their
        /// switch uuid into a name.
        /// </summary>
        public static Vim25Api.HostProxySwitch[] GetHostNetworkProxySwitchInfo(int index)
        {
            MethodBase m = null;
            if (logger.IsDebugEnabled)
            {
                m = System.Reflection.MethodBase.GetCurrentMethod();
                logger.Debug(m.Name + " Started for index " + index.ToString());
            }
            Vim25Api.HostProxySwitch[] HostNetworkInfo = null;

            try
            {
                for (int j = 0; j < _HostInventory[index].propSet.Length; j++)
                {
                    if (_HostInventory[index].propSet[j].name == "config.network.proxySwitch")
                    {
                        HostNetworkInfo = (Vim25Api.HostProxySwitch[])_HostInventory[index].propSet[j].val;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) logger.Debug(m.Name + " Handled Exception: " + e.Message);
            }

            if (logger.IsDebugEnabled) logger.Debug(m.Name + " Exit HostProxySwitch[]");
            return HostNetworkInfo;
        }

        /// <summary>
        /// Maps a distributed switch uuid to its display name. It reads the config property of the
        /// first ObjectContent in every _DistributedSwitchInventory entry. Returns null when no
        /// uuid matches, and the comparison is exact, so a uuid in another letter case or format
        /// does not match.
        /// </summary>
        public static string GetDSSwitchNameV2(string switchUuid)
        {
            MethodBase m = null;
            if (logger.IsDebugEnabled)
            {
                m = System.Reflection.MethodBase.GetCurrentMethod();
                logger.Debug(m.Name + " Started for switchUuid " + switchUuid);
            }
            string switchName = null;

            try
            {
                // The break below leaves only the propSet loop, and the scan over switches goes
                // on, so with duplicate uuids the last matching switch's name is returned. An
                // entry whose config cannot be cast ends the whole scan through the catch, keeping
                // any name already found.
                for (int i = 0; i < _DistributedSwitchInventory.Count; i++)
                {
                    // Each entry is cast to an ObjectContent array and only element 0 is read. An
                    // empty entry throws, ending the search in the catch.
                    Vim25Api.ObjectContent[] DSInv = (Vim25Api.ObjectContent[])_DistributedSwitchInventory[i];
                    for (int j = 0; j < DSInv[0].propSet.Length; j++)
                    {
                        if (DSInv[0].propSet[j].name == "config")
                        {
                            Vim25Api.DVSConfigInfo dvsConfigInfo = (Vim25Api.DVSConfigInfo)DSInv[0].propSet[j].val;
                            if (switchUuid == dvsConfigInfo.uuid)
                            {
                                switchName = dvsConfigInfo.name;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) logger.Debug(m.Name + " Handled Exception: " + e.Message); 
            }
            if (logger.IsDebugEnabled) logger.Debug(m.Name + " Exit " + switchName);
            return switchName;
        }

        /// <summary>
        /// Maps a distributed portgroup key to its name. It scans _DistributedPortInventory the
        /// same way GetDSSwitchNameV2 scans switches, but casts config to DVPortgroupConfigInfo and
        /// compares its key. Returns null when nothing matches or the first entry fails.
        /// </summary>
        public static string GetDSPortNameV2(string PortKey)
        {
            MethodBase m = null;
            if (logger.IsDebugEnabled) { m = System.Reflection.MethodBase.GetCurrentMethod();logger.Debug(m.Name + " Started for PortKey " + PortKey); }
            string PortName = null;
                        
            try
            {
                for (int i = 0; i < _DistributedPortInventory.Count; i++)
                {
                    Vim25Api.ObjectContent[] DSPort = (Vim25Api.ObjectContent[])_DistributedPortInventory[i];
                    // DSPort[0] needs each entry to hold at least one ObjectContent. An empty
                    // entry throws, and the catch ends the search with whatever name has been
                    // found so far.
                    for (int j = 0; j < DSPort[0].propSet.Length; j++)
                    {
                        if (DSPort[0].propSet[j].name == "config")
                        {
                            Vim25Api.DVPortgroupConfigInfo dVPortgroupConfigInfo = (Vim25Api.DVPortgroupConfigInfo)DSPort[0].propSet[j].val;
                            if (PortKey == dVPortgroupConfigInfo.key)
                            {
                                PortName = dVPortgroupConfigInfo.name;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) logger.Debug(m.Name + " Handled Exception: " + e.Message); 
            }
            if (logger.IsDebugEnabled) logger.Debug(m.Name + " Exit " + PortName);
            return PortName;
        }
    }
}
