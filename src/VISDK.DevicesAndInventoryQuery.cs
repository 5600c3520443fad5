/*
 * Reads and refreshes cached vSphere query results. Most getters take an index into _HostInventory
 * (host entries) or _Inventory (virtual machine entries) and scan that entry's propSet for one
 * property path. They cast its val and return it, falling back to null, false or 0 when the index,
 * the property or the cast fails. QueryInventory builds a property filter from
 * _PropertySpecPathSet and the traversal from getVMTraversalSpec, and hands it to
 * retrievePropertiesEx, which follows continuation tokens and fills _Inventory.
 * QueryDistributedSwitchInventory starts from the network property already held in _HostInventory,
 * queries each distributed port group and then each switch behind them, and stores the results in
 * _DistributedPortInventory and _DistributedSwitchInventory.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web.Services.Protocols;
using System.Windows.Forms;

namespace MivaTo
{
    partial class VISDK
    {
        /// <summary>
        /// Collects the port groups of every host entry in _HostInventory into one flat list, in
        /// host order and then in each host's array order. Hosts without config.network.portgroup
        /// add nothing, so an empty list means no host reported one. There is no try block here,
        /// unlike the indexed getters, so a null propSet, a null val or a failed cast propagates to
        /// the caller.
        /// </summary>
        public static List<Vim25Api.HostPortGroup> GetPortInfo()
        {
            // method is set only when debug logging is on, and each later use of method.Name in
            // this method sits behind the same IsDebugEnabled test.
            System.Reflection.MethodBase method = null;
            if (logger.IsDebugEnabled)
            {
                method = System.Reflection.MethodInfo.GetCurrentMethod();
                logger.Debug(method.Name + " Started");
            }

            // A new list is built on every call, so adding to it or clearing it does not touch
            // _HostInventory.
            List<Vim25Api.HostPortGroup> return_hostportgroup = new List<Vim25Api.HostPortGroup>();
            //inspect inventory
            for (int i = 0; i < _HostInventory.Length; i++)
            {
                Vim25Api.DynamicProperty[] propSet;
                propSet = _HostInventory[i].propSet;

                for (int j = 0; j < propSet.Length; j++)
                {
                    // Property names are compared with ==, an exact, case-sensitive match, so the
                    // path must match the name the server put in the propSet.
                    if (propSet[j].name == "config.network.portgroup")
                    {
                        Vim25Api.HostPortGroup[] portGroups;
                        // The val of this property holds a HostPortGroup array; any other runtime
                        // type throws InvalidCastException here.
                        portGroups = (Vim25Api.HostPortGroup[])(propSet[j].val);


                        foreach (Vim25Api.HostPortGroup tmp in portGroups)
                        {
                            return_hostportgroup.Add(tmp);
                        }
                    }
                }//propSet                

            }//_HostInventory

            if (logger.IsDebugEnabled)
            { logger.Debug(method.Name + " Exit List<HostPortGroup>"); }

            return return_hostportgroup;
        }

        /// <summary>
        /// Returns the port group array of one host entry. The result is null when index is outside
        /// _HostInventory, when the entry has no config.network.portgroup property, or when the
        /// cast fails. Each of these exceptions is caught and logged only at debug level, so
        /// callers see null rather than an exception and cannot tell the cases apart.
        /// </summary>
        public static Vim25Api.HostPortGroup[] GetPortInfo(int index)
        {
            System.Reflection.MethodBase method = null;
            if (logger.IsDebugEnabled)
            {
                method = System.Reflection.MethodInfo.GetCurrentMethod();
                logger.Debug(method.Name + " Started for index " + index.ToString());
            }

            // Starts as null so that every path that finds nothing, including the catch, returns
            // null.
            Vim25Api.HostPortGroup[] portGroups = null;
            try
            {
                Vim25Api.DynamicProperty[] propSet;
                propSet = _HostInventory[index].propSet;

                for (int j = 0; j < propSet.Length; j++)
                {
                    if (propSet[j].name == "config.network.portgroup")
                    {
                        portGroups = (Vim25Api.HostPortGroup[])(propSet[j].val);
                        // The loop stops at the first matching entry, so a second property with
                        // the same name later in propSet is ignored.
                        break;
                    }
                }//propSet

            }//try
            catch (Exception ex)
            {
                if (logger.IsDebugEnabled)
                { logger.Debug(method.Name + " Handled Exception: " + ex.Message); }
            }

            if (logger.IsDebugEnabled)
            { logger.Debug(method.Name + " Exit HostPortGroup[]"); }

            return portGroups;
        }

        /// <summary>
        /// Uses the same lookup as GetPortInfo(int), reading config.network.consoleVnic instead,
        /// and returns that HostVirtualNic array for one host entry. It returns null for a missing
        /// property as well as for an index outside _HostInventory.
        /// </summary>
        public static Vim25Api.HostVirtualNic[] GetConsoleInfo(int index)
        {
            System.Reflection.MethodBase method = null;
            if (logger.IsDebugEnabled)
            {
                method = System.Reflection.MethodInfo.GetCurrentMethod();
                logger.Debug(method.Name + " Started for index " + index.ToString());
            }

            // Stays null when the loop finds nothing, so callers must check for null before
            // enumerating.
            Vim25Api.HostVirtualNic[] hostVirtualNic = null;
            try
            {
                Vim25Api.DynamicProperty[] propSet;
                propSet = _HostInventory[index].propSet;

                for (int j = 0; j < propSet.Length; j++)
                {
                    if (propSet[j].name == "config.network.consoleVnic")
                    {
                        hostVirtualNic = (Vim25Api.HostVirtualNic[])(propSet[j].val);
                        break;
                    }
                }//propSet

            }//try
            catch (Exception ex)
            {
                if (logger.IsDebugEnabled)
                { logger.Debug(method.Name + " Handled Exception: " + ex.Message); }
            }

            if (logger.IsDebugEnabled)
            { logger.Debug(method.Name + " Exit HostVirtualNic[]"); }

            return hostVirtualNic;
        }

        /// <summary>
        /// Reads config.network.consoleIpRouteConfig from one host entry. That property holds a
        /// single HostIpRouteConfig object, not an array, so the cast below is to the object type.
        /// </summary>
        public static Vim25Api.HostIpRouteConfig GetConsoleGateway(int index)
        {
            System.Reflection.MethodBase method = null;
            if (logger.IsDebugEnabled)
            {
                method = System.Reflection.MethodInfo.GetCurrentMethod();
                logger.Debug(method.Name + " Started for index " + index.ToString());
            }

            Vim25Api.HostIpRouteConfig hostIpRouteConfig = null;
            try
            {
                Vim25Api.DynamicProperty[] propSet;
                propSet = _HostInventory[index].propSet;

                for (int j = 0; j < propSet.Length; j++)
                {
                    if (propSet[j].name == "config.network.consoleIpRouteConfig")
                    {
                        hostIpRouteConfig = (Vim25Api.HostIpRouteConfig)(propSet[j].val);
                        break;
                    }
                }//propSet

            }//try
            catch (Exception ex)
            {
                if (logger.IsDebugEnabled)
                { logger.Debug(method.Name + " Handled Exception: " + ex.Message); }
            }

            if (logger.IsDebugEnabled)
            { logger.Debug(method.Name + " Exit HostIpRouteConfig"); }

            return hostIpRouteConfig;
        }

        /// <summary>
        /// Returns the HostVirtualNic array stored under config.network.vnic for one host entry.
        /// GetConsoleInfo reads config.network.consoleVnic instead, and both return null when their
        /// path is absent.
        /// </summary>
        public static Vim25Api.HostVirtualNic[] GetVMKernelInfo(int index)
        {
            System.Reflection.MethodBase method = null;
            if (logger.IsDebugEnabled)
            {
                method = System.Reflection.MethodInfo.GetCurrentMethod();
                logger.Debug(method.Name + " Started for index " + index.ToString());
            }

            Vim25Api.HostVirtualNic[] hostVirtualNic = null;
            try
            {
                Vim25Api.DynamicProperty[] propSet;
                propSet = _HostInventory[index].propSet;

                for (int j = 0; j < propSet.Length; j++)
                {
                    // The property path differs from GetConsoleInfo's only in its last segment, so
                    // a typo here silently yields null rather than an error.
                    if (propSet[j].name == "config.network.vnic")
                    {
                        hostVirtualNic = (Vim25Api.HostVirtualNic[])(propSet[j].val);
                        break;
                    }
                }//propSet

            }//try
            catch (Exception ex)
            {
                if (logger.IsDebugEnabled)
                { logger.Debug(method.Name + " Handled Exception: " + ex.Message); }
            }

            if (logger.IsDebugEnabled)
            { logger.Debug(method.Name + " Exit HostVirtualNic[]"); }

            return hostVirtualNic;
        }

        /// <summary>
        /// Reads config.network.ipRouteConfig, a single HostIpRouteConfig, from one host entry. The
        /// lookup and the null-on-failure behaviour match GetConsoleGateway.
        /// </summary>
        public static Vim25Api.HostIpRouteConfig GetVMKernelGateway(int index)
        {
            System.Reflection.MethodBase method = null;
            if (logger.IsDebugEnabled)
            {
                method = System.Reflection.MethodInfo.GetCurrentMethod();
                logger.Debug(method.Name + " Started for index " + index.ToString());
            }

            Vim25Api.HostIpRouteConfig hostIpRouteConfig = null;
            try
            {
                Vim25Api.DynamicProperty[] propSet;
                propSet = _HostInventory[index].propSet;

                for (int j = 0; j < propSet.Length; j++)
                {
                    if (propSet[j].name == "config.network.ipRouteConfig")
                    {
                        hostIpRouteConfig = (Vim25Api.HostIpRouteConfig)(propSet[j].val);
                        break;
                    }
                }//propSet

            }//try
            catch (Exception ex)
            {
                if (logger.IsDebugEnabled)
                { logger.Debug(method.Name + " Handled Exception: " + ex.Message); }
            }

            if (logger.IsDebugEnabled)
            { logger.Debug(method.Name + " Exit HostIpRouteConfig"); }

            return hostIpRouteConfig;
        }
        /// <summary>
        /// From here on, index addresses _Inventory, the virtual machine entries, instead of
        /// _HostInventory. The storage property holds a VirtualMachineStorageInfo, and only its
        /// perDatastoreUsage array is returned. If storage is present but its val is null, the
        /// dereference throws, is caught, and null comes back.
        /// </summary>
        public static Vim25Api.VirtualMachineUsageOnDatastore[] GetVirtualMachineUsageOnDatastore(int index)
        {
            System.Reflection.MethodBase method = null;
            if (logger.IsDebugEnabled)
            {
                method = System.Reflection.MethodInfo.GetCurrentMethod();
                logger.Debug(method.Name + " Started for index " + index.ToString());
            }

            Vim25Api.VirtualMachineUsageOnDatastore[] return_value = null;
            try
            {
                Vim25Api.DynamicProperty[] propSet;
                propSet = _Inventory[index].propSet;

                for (int j = 0; j < propSet.Length; j++)
                {
                    // When _Inventory comes from QueryInventory, storage is present only if it is
                    // listed in _PropertySpecPathSet; otherwise this test never matches and the
                    // result is null.
                    if (propSet[j].name == "storage")
                    {
                        Vim25Api.VirtualMachineStorageInfo vmStorageInfo = ((Vim25Api.VirtualMachineStorageInfo)(propSet[j].val));
                        return_value = vmStorageInfo.perDatastoreUsage;
                        break;
                    }
                }//propSet

            }//try
            catch (Exception ex)
            {
                if (logger.IsDebugEnabled)
                { logger.Debug(method.Name + " Handled Exception: " + ex.Message); }
            }

            if (logger.IsDebugEnabled)
            { logger.Debug(method.Name + " Exit VirtualMachineUsageOnDatastore[]"); }

            return return_value;
        }

        /// <summary>
        /// Returns the summary.runtime.dasVmProtection value of one _Inventory entry unchanged. A
        /// null result cannot tell an absent property from an invalid index or a failed cast.
        /// </summary>
        public static Vim25Api.VirtualMachineRuntimeInfoDasProtectionState GetDASProtectionState(int index)
        {
            System.Reflection.MethodBase method = null;
            if (logger.IsDebugEnabled)
            {
                method = System.Reflection.MethodInfo.GetCurrentMethod();
                logger.Debug(method.Name + " Started for index " + index.ToString());
            }

            Vim25Api.VirtualMachineRuntimeInfoDasProtectionState return_value = null;
            try
            {
                Vim25Api.DynamicProperty[] propSet;
                propSet = _Inventory[index].propSet;

                for (int j = 0; j < propSet.Length; j++)
                {
                    if (propSet[j].name == "summary.runtime.dasVmProtection")
                    {
                        Vim25Api.VirtualMachineRuntimeInfoDasProtectionState vmStorageInfo = ((Vim25Api.VirtualMachineRuntimeInfoDasProtectionState)(propSet[j].val));
                        return_value = vmStorageInfo;
                        break;
                    }
                }//propSet

            }//try
            catch (Exception ex)
            {
                if (logger.IsDebugEnabled)
                { logger.Debug(method.Name + " Handled Exception: " + ex.Message); }
            }

            if (logger.IsDebugEnabled)
            { logger.Debug(method.Name + " Exit VirtualMachineRuntimeInfoDasProtectionState"); }

            return return_value;
        }
        /// <summary>
        /// Returns the config.ftInfo object of one _Inventory entry, or null when the entry lacks
        /// that property or the index is outside _Inventory.
        /// </summary>
        public static Vim25Api.FaultToleranceConfigInfo GetFTInfo(int index)
        {
            System.Reflection.MethodBase method = null;
            if (logger.IsDebugEnabled)
            {
                method = System.Reflection.MethodInfo.GetCurrentMethod();
                logger.Debug(method.Name + " Started for index " + index.ToString());
            }

            Vim25Api.FaultToleranceConfigInfo return_value = null;
            try
            {
                Vim25Api.DynamicProperty[] propSet;
                propSet = _Inventory[index].propSet;

                for (int j = 0; j < propSet.Length; j++)
                {
                    if (propSet[j].name == "config.ftInfo")
                    {
                        Vim25Api.FaultToleranceConfigInfo vmStorageInfo = ((Vim25Api.FaultToleranceConfigInfo)(propSet[j].val));
                        return_value = vmStorageInfo;
                        break;
                    }
                }//propSet

            }//try
            catch (Exception ex)
            {
                if (logger.IsDebugEnabled)
                { logger.Debug(method.Name + " Handled Exception: " + ex.Message); }
            }

            if (logger.IsDebugEnabled)
            { logger.Debug(method.Name + " Exit GetFTInfo"); }

            return return_value;
        }

        /// <summary>
        /// Returns the config.files object of one _Inventory entry. The other config.* getters in
        /// this file follow the same pattern: the first matching entry wins, and any exception
        /// yields null.
        /// </summary>
        public static Vim25Api.VirtualMachineFileInfo GetVirtualMachineFileInfo(int index)
        {
            System.Reflection.MethodBase method = null;
            if (logger.IsDebugEnabled)
            {
                method = System.Reflection.MethodInfo.GetCurrentMethod();
                logger.Debug(method.Name + " Started for index " + index.ToString());
            }

            Vim25Api.VirtualMachineFileInfo return_value = null;
            try
            {
                Vim25Api.DynamicProperty[] propSet;
                propSet = _Inventory[index].propSet;

                for (int j = 0; j < propSet.Length; j++)
                {
                    if (propSet[j].name == "config.files")
                    {
                        Vim25Api.VirtualMachineFileInfo vmStorageInfo = ((Vim25Api.VirtualMachineFileInfo)(propSet[j].val));
                        return_value = vmStorageInfo;
                        break;
                    }
                }//propSet

            }//try
            catch (Exception ex)
            {
                if (logger.IsDebugEnabled)
                { logger.Debug(method.Name + " Handled Exception: " + ex.Message); }
            }

            if (logger.IsDebugEnabled)
            { logger.Debug(method.Name + " Exit GetVirtualMachineFileInfo"); }

            return return_value;
        }

        /// <summary>
        /// Reads config.hardware and returns only its device array, dropping the other
        /// VirtualHardware fields. A present config.hardware with a null val throws inside the try,
        /// so the result is null, the same as when the property is absent.
        /// </summary>
        public static Vim25Api.VirtualDevice[] GetDeviceInfo(int index)
        {
            System.Reflection.MethodBase method = null;
            if (logger.IsDebugEnabled)
            {
                method = System.Reflection.MethodInfo.GetCurrentMethod();
                logger.Debug(method.Name + " Started for index " + index.ToString());
            }

            Vim25Api.VirtualDevice[] return_value = null;
            try
            {
                Vim25Api.DynamicProperty[] propSet;
                propSet = _Inventory[index].propSet;

                for (int j = 0; j < propSet.Length; j++)
                {
                    // Matches the whole config.hardware object, not config.hardware.device, so the
                    // retrieve spec must have asked for config.hardware itself for this branch to
                    // run.
                    if (propSet[j].name == "config.hardware")
                    {
                        Vim25Api.VirtualHardware virtualHardware = ((Vim25Api.VirtualHardware)(propSet[j].val));
                        return_value = virtualHardware.device;
                        break;
                    }
                }//propSet

            }//try
            catch (Exception ex)
            {
                if (logger.IsDebugEnabled)
                { logger.Debug(method.Name + " Handled Exception: " + ex.Message); }
            }

            if (logger.IsDebugEnabled)
            { logger.Debug(method.Name + " Exit VirtualDevice[]"); }

            return return_value;
        }


        /// <summary>
        /// Returns the config.bootOptions object of one _Inventory entry, or null if the index, the
        /// property or the cast fails.
        /// </summary>
        public static Vim25Api.VirtualMachineBootOptions GetBootOptions(int index)
        {
            System.Reflection.MethodBase method = null;
            if (logger.IsDebugEnabled)
            {
                method = System.Reflection.MethodInfo.GetCurrentMethod();
                logger.Debug(method.Name + " Started for index " + index.ToString());
            }

            Vim25Api.VirtualMachineBootOptions return_value = null;
            try
            {
                Vim25Api.DynamicProperty[] propSet;
                propSet = _Inventory[index].propSet;

                for (int j = 0; j < propSet.Length; j++)
                {
                    if (propSet[j].name == "config.bootOptions")
                    {
                        return_value = (Vim25Api.VirtualMachineBootOptions)(propSet[j].val);
                        break;
                    }
                }//propSet

            }//try
            catch (Exception ex)
            {
                if (logger.IsDebugEnabled)
                { logger.Debug(method.Name + " Handled Exception: " + ex.Message); }
            }

            if (logger.IsDebugEnabled)
            { logger.Debug(method.Name + " Exit VirtualMachineBootOptions"); }

            return return_value;
        }

        /// <summary>
        /// Returns config.scheduledHardwareUpgradeInfo for one _Inventory entry; it is null when
        /// the server did not include that path for the entry.
        /// </summary>
        public static Vim25Api.ScheduledHardwareUpgradeInfo GetScheduledHardwareUpgradeInfo(int index)
        {
            System.Reflection.MethodBase method = null;
            if (logger.IsDebugEnabled)
            {
                method = System.Reflection.MethodInfo.GetCurrentMethod();
                logger.Debug(method.Name + " Started for index " + index.ToString());
            }

            Vim25Api.ScheduledHardwareUpgradeInfo return_value = null;
            try
            {
                Vim25Api.DynamicProperty[] propSet;
                propSet = _Inventory[index].propSet;

                for (int j = 0; j < propSet.Length; j++)
                {
                    if (propSet[j].name == "config.scheduledHardwareUpgradeInfo")
                    {
                        return_value = (Vim25Api.ScheduledHardwareUpgradeInfo)(propSet[j].val);
                        break;
                    }
                }//propSet
            }//try
            catch (Exception ex)
            {
                if (logger.IsDebugEnabled)
                { logger.Debug(method.Name + " Handled Exception: " + ex.Message); }
            }

            if (logger.IsDebugEnabled)
            { logger.Debug(method.Name + " Exit ScheduledHardwareUpgradeInfo"); }

            return return_value;
        }

        /// <summary>
        /// Returns config.latencySensitivity for one _Inventory entry, with the same null result on
        /// any failure as the getters above.
        /// </summary>
        public static Vim25Api.LatencySensitivity GetLatencySensitivity(int index)
        {
            System.Reflection.MethodBase method = null;
            if (logger.IsDebugEnabled)
            {
                method = System.Reflection.MethodInfo.GetCurrentMethod();
                logger.Debug(method.Name + " Started for index " + index.ToString());
            }

            Vim25Api.LatencySensitivity return_value = null;
            try
            {
                Vim25Api.DynamicProperty[] propSet;
                propSet = _Inventory[index].propSet;

                for (int j = 0; j < propSet.Length; j++)
                {
                    if (propSet[j].name == "config.latencySensitivity")
                    {
                        return_value = (Vim25Api.LatencySensitivity)(propSet[j].val);
                        break;
                    }
                }//propSet

            }//try
            catch (Exception ex)
            {
                if (logger.IsDebugEnabled)
                { logger.Debug(method.Name + " Handled Exception: " + ex.Message); }
            }

            if (logger.IsDebugEnabled)
            { logger.Debug(method.Name + " Exit GetlatencySensitivity"); }

            return return_value;
        }

        /// <summary>
        /// Answers whether one _Inventory entry's config.managedBy names one particular extension
        /// key. It returns false when the property is absent, when its val is null (the dereference
        /// throws and is caught), when the cast fails or when the index is outside _Inventory.
        /// </summary>
        public static bool GetSRMPlaceholderBool(int index)
        {
            System.Reflection.MethodBase method = null;
            if (logger.IsDebugEnabled)
            {
                method = System.Reflection.MethodInfo.GetCurrentMethod();
                logger.Debug(method.Name + " Started for index " + index.ToString());
            }

            bool return_value = false;
            try
            {
                Vim25Api.DynamicProperty[] propSet;
                propSet = _Inventory[index].propSet;

                for (int j = 0; j < propSet.Length; j++)
                {
                    //get managed info
                    if (propSet[j].name == "config.managedBy")
                    {
                        Vim25Api.ManagedByInfo managedByExtensionKey = ((Vim25Api.ManagedByInfo)(propSet[j].val));
                        // The == test is exact and case-sensitive. Example: extensionKey
                        // "com.vmware.vcDr" gives true, while "com.vmware.VCDR" or any other key
                        // leaves the result false.
                        if (managedByExtensionKey.extensionKey == "com.vmware.vcDr")
                        {
                            return_value = true;
                        }
                        // The break sits outside the inner if, so the first config.managedBy entry
                        // decides the answer whether or not its key matches.
                        break;
                    }
                }//propSet

            }//try
            catch (Exception ex)
            {
                if (logger.IsDebugEnabled)
                { logger.Debug(method.Name + " Handled Exception: " + ex.Message); }
            }

            if (logger.IsDebugEnabled)
            { logger.Debug(method.Name + " Exit GetManagedByInfo"); }

            return return_value;
        }

        /// <summary>
        /// Finds the file-layout record for the snapshot whose reference value equals key. It joins
        /// two properties of the same _Inventory entry: layoutEx.snapshot gives each snapshot's key
        /// and dataKey, and layoutEx.file lists files by key. The file whose key equals that
        /// snapshot's dataKey is returned. Both paths must be present in the entry, otherwise the
        /// result stays null.
        /// </summary>
        public static Vim25Api.VirtualMachineFileLayoutExFileInfo GetSnapshotFileInfo(int index, String key)
        {
            System.Reflection.MethodBase method = null;
            if (logger.IsDebugEnabled)
            {
                method = System.Reflection.MethodInfo.GetCurrentMethod();
                logger.Debug(method.Name + " Started for index and key" + index.ToString() + ", " + key);
            }

            Vim25Api.VirtualMachineFileLayoutExFileInfo return_value = null;
            try
            {
                Vim25Api.DynamicProperty[] propSet;
                propSet = _Inventory[index].propSet;

                for (int j = 0; j < propSet.Length; j++)
                {
                    if (propSet[j].name == "layoutEx.snapshot")
                    {
                        // The inner try catches a failure inside the snapshot data, such as a null
                        // val, a null key or a bad cast, and logs it. The outer propSet loop then
                        // carries on with the remaining properties.
                        try
                        {
                            Vim25Api.VirtualMachineFileLayoutExSnapshotLayout[] vmFileLayoutExSnapshotLayouts = ((Vim25Api.VirtualMachineFileLayoutExSnapshotLayout[])(propSet[j].val));

                            foreach (Vim25Api.VirtualMachineFileLayoutExSnapshotLayout s in vmFileLayoutExSnapshotLayouts)
                            {
                                // Example: key "snapshot-5" matches the layout whose key.Value is
                                // "snapshot-5". If that layout's dataKey is 12, the search below
                                // returns the file record whose key is 12.
                                if (s.key.Value == key)
                                {

                                    // propSet is scanned again from the start because
                                    // layoutEx.file can sit before or after layoutEx.snapshot in
                                    // the array.
                                    for (int i = 0; i < propSet.Length; i++)
                                    {
                                        if (propSet[i].name == "layoutEx.file")
                                        {
                                            Vim25Api.VirtualMachineFileLayoutExFileInfo[] vmFileLayoutExfileInfo = ((Vim25Api.VirtualMachineFileLayoutExFileInfo[])(propSet[i].val));
                                            for (int k = 0; k < vmFileLayoutExfileInfo.Length; k++)
                                            {
                                                if (vmFileLayoutExfileInfo[k].key == s.dataKey)
                                                {
                                                    return_value = vmFileLayoutExfileInfo[k];
                                                    // This break ends only the search over the file
                                                    // array. The snapshot loop and both propSet loops
                                                    // keep going, so a later matching pair would replace
                                                    // return_value.
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            if (logger.IsDebugEnabled)
                            { logger.Debug(method.Name + " Handled Exception: " + ex.Message); }
                        }

                    }
                }//propSet

            }//try
            catch (Exception ex)
            {
                if (logger.IsDebugEnabled)
                { logger.Debug(method.Name + " Handled Exception: " + ex.Message); }
            }

            if (logger.IsDebugEnabled)
            { logger.Debug(method.Name + " Exit VirtualMachineFileLayoutExFileInfo"); }

            return return_value;
        }

        /// <summary>
        /// Adds up the size field of the layoutEx.file records of one _Inventory entry that look
        /// like snapshot files. It returns 0 when the index, the property or its files are missing.
        /// The five tests below are separate if statements, and each adds the file's size whenever
        /// it holds on its own.
        /// </summary>
        public static long GetSnapshotTotalSize(int index)
        {
            System.Reflection.MethodBase method = null;
            if (logger.IsDebugEnabled)
            {
                method = System.Reflection.MethodInfo.GetCurrentMethod();
                logger.Debug(method.Name + " Started for index " + index.ToString());
            }

            long return_value = 0;
            try
            {
                Vim25Api.DynamicProperty[] propSet;
                propSet = _Inventory[index].propSet;

                for (int j = 0; j < propSet.Length; j++)
                {
                    if (propSet[j].name == "layoutEx.file")
                    {
                        try
                        {
                            Vim25Api.VirtualMachineFileLayoutExFileInfo[] vmFileLayoutExfileInfo = ((Vim25Api.VirtualMachineFileLayoutExFileInfo[])(propSet[j].val));

                            // The pattern is unanchored and its dot is unescaped, so it matches a
                            // dash, six digits, any one character and "vmdk" anywhere in the name.
                            // Example: "db-000001.vmdk" matches, while "db.vmdk" and
                            // "db-000001-delta.vmdk" do not.
                            Regex delta = new Regex(".*[-][0-9]{6}.vmdk");

                            foreach (Vim25Api.VirtualMachineFileLayoutExFileInfo fileInfo in vmFileLayoutExfileInfo)
                            {
                                // Example: a snapshotList file of size 2 and a snapshotMemory file
                                // of size 50 give 52, while a file of another type named "vm.vmdk"
                                // adds nothing.
                                if (fileInfo.type == "snapshotData")
                                {
                                    return_value += fileInfo.size;
                                }
                                if (fileInfo.type == "snapshotList")
                                {
                                    return_value += fileInfo.size;
                                }
                                // This test looks at the name alone, whatever the file's type.
                                if (fileInfo.name.EndsWith("-delta.vmdk"))
                                {
                                    return_value += fileInfo.size;
                                }
                                if (fileInfo.type == "snapshotMemory")
                                {
                                    return_value += fileInfo.size;
                                }
                                if (delta.IsMatch(fileInfo.name))
                                {
                                    return_value += fileInfo.size;
                                }
                            }

                        }
                        catch (Exception ex)
                        {
                            if (logger.IsDebugEnabled)
                            { logger.Debug(method.Name + " Handled Exception: " + ex.Message); }
                        }

                    }
                }//propSet

            }//try
            catch (Exception ex)
            {
                if (logger.IsDebugEnabled)
                { logger.Debug(method.Name + " Handled Exception: " + ex.Message); }
            }

            if (logger.IsDebugEnabled)
            { logger.Debug(method.Name + " Exit " + return_value.ToString()); }

            return return_value;
        }

        /// <summary>
        /// Rebuilds _DistributedPortInventory and _DistributedSwitchInventory in four stages, each
        /// in its own try. A failure ends only the stage it occurs in, and later stages work with
        /// whatever the earlier ones produced. Stage a collects distinct port group references from
        /// the hosts. Stage b fetches each port group, stage c asks each port group for its switch
        /// and keeps distinct switch values, and stage d fetches each switch. Both inventories are
        /// cleared before refilling, so after a failure mid-loop they hold only the items fetched
        /// before it.
        /// </summary>
        public static void QueryDistributedSwitchInventory()
        {
            System.Reflection.MethodBase method = null;
            if (logger.IsDebugEnabled)
            {
                method = System.Reflection.MethodInfo.GetCurrentMethod();
                logger.Debug(method.Name + " Started");
            }

            //Get a unique list of all DistributedVirtualPortGroups
            StringCollection uniqueDistributedVirtualPortGroups = new StringCollection();
            // Filled in stage c from the port group list; it is what stage d iterates over.
            StringCollection uniqueDistributedVirtualSwitches = new StringCollection();

            try
            {
                //inspect inventory
                for (int i = 0; i < HostInventoryCounter; i++)
                {
                    Vim25Api.DynamicProperty[] propSet;
                    propSet = _HostInventory[i].propSet;

                    for (int j = 0; j < propSet.Length; j++)
                    {
                        //network in use
                        if (propSet[j].name == "network")
                        {
                            Vim25Api.ManagedObjectReference[] networkArray;
                            networkArray = (Vim25Api.ManagedObjectReference[])(propSet[j].val);

                            foreach (Vim25Api.ManagedObjectReference mor in networkArray)
                            {
                                if (logger.IsDebugEnabled)
                                { logger.Debug(method.Name + " DistributedVirtualPortGroups mor.Value " + mor.Value); }
                                if (logger.IsDebugEnabled)
                                { logger.Debug(method.Name + " DistributedVirtualPortGroups mor.Type " + mor.type); }

                                // Only DistributedVirtualPortgroup references go forward;
                                // references of any other type are logged and skipped.
                                if (mor.type == "DistributedVirtualPortgroup")
                                {
                                    // StringCollection.Contains is an exact, case-sensitive
                                    // comparison. Example: hosts A and B both list the same port
                                    // group value and A also lists a reference of another type;
                                    // the collection ends with one entry.
                                    if (!uniqueDistributedVirtualPortGroups.Contains(mor.Value))
                                    {
                                        uniqueDistributedVirtualPortGroups.Add(mor.Value);
                                        if (logger.IsDebugEnabled)
                                        { logger.Debug(method.Name + " DistributedVirtualPortGroups.Add " + mor.Value); }
                                    }
                                }
                            }
                            // The scan of this host's properties stops at its first network
                            // property.
                            break;
                        }//network in use
                    }
                }

            }
            catch (Exception ex)
            {
                if (logger.IsDebugEnabled)
                { logger.Debug(method.Name + " Handled Exception (a): " + ex.Message); }
            }

            //Query all DistributedVirtualPortGroups object content
            try
            {
                // Cleared here rather than at the top of the method, so even when stage a fails
                // part way the port group inventory is emptied and refilled from the partial list.
                _DistributedPortInventory.Clear();
                foreach (String portname in uniqueDistributedVirtualPortGroups)
                {
                    if (logger.IsDebugEnabled)
                    { logger.Debug(method.Name + " portname in DistributedVirtualPortGroups " + portname); }

                    Vim25Api.ManagedObjectReference MO = new Vim25Api.ManagedObjectReference();
                    MO.type = "DistributedVirtualPortgroup";
                    MO.Value = portname;

                    // One GetObjectProperties call per port group, asking for the five listed
                    // paths. The returned ObjectContent array is stored whole as one element, so
                    // element n of _DistributedPortInventory corresponds to the nth value in the
                    // unique list.
                    Vim25Api.ObjectContent[] oc = GetObjectProperties(__sic.propertyCollector, MO, new String[]
                            { "name",
                                "config",
                                "summary",
                                "host",
                                "customValue"
                            }
                    );
                    // A throw from any call ends this stage, so port groups after the failing one
                    // are not fetched.
                    _DistributedPortInventory.Add(oc);
                }
            }
            catch (Exception ex)
            {
                if (logger.IsDebugEnabled)
                { logger.Debug(method.Name + " Handled Exception (b): " + ex.Message); }
            }

            //Query all DistributedVirtualSwitches unique instances
            try
            {

                uniqueDistributedVirtualSwitches.Clear();
                // Each port group is queried again, this time for config.distributedVirtualSwitch
                // only, to find which switch it belongs to.
                foreach (String port in uniqueDistributedVirtualPortGroups)
                {
                    Vim25Api.ManagedObjectReference MO = new Vim25Api.ManagedObjectReference();
                    MO.type = "DistributedVirtualPortgroup";
                    MO.Value = port;
                    //Retrieve the switch of the distributed virtual port group
                    Vim25Api.ObjectContent[] oc = GetObjectProperties(__sic.propertyCollector, MO, new String[]
                            {
                                "config.distributedVirtualSwitch",
                            }
                    );

                    // Takes the first property of the first result as the switch reference, which
                    // assumes the call returns the one requested path. An empty result throws and
                    // ends this stage. Example: port groups pg-1 and pg-2 on switch dvs-7 yield a
                    // single dvs-7 entry.
                    Vim25Api.ManagedObjectReference dvsMOR = (Vim25Api.ManagedObjectReference)oc[0].propSet[0].val;
                    if (!uniqueDistributedVirtualSwitches.Contains(dvsMOR.Value))
                    {
                        uniqueDistributedVirtualSwitches.Add(dvsMOR.Value);

                        if (logger.IsDebugEnabled)
                        { logger.Debug(method.Name + " DistributedVirtualSwitches.Add " + dvsMOR.Value); }
                    }

                }
            }
            catch (Exception ex)
            {
                if (logger.IsDebugEnabled)
                { logger.Debug(method.Name + " Handled Exception (c): " + ex.Message); }
            }


            //Query all DistributedVirtualSwitch Object content

            try
            {
                _DistributedSwitchInventory.Clear();

                // Switch references are rebuilt with type DistributedVirtualSwitch from the values
                // gathered in stage c; one GetObjectProperties array per switch is stored.
                foreach (String dvswitchName in uniqueDistributedVirtualSwitches)
                {
                    Vim25Api.ManagedObjectReference MO_pg = new Vim25Api.ManagedObjectReference();
                    MO_pg.type = "DistributedVirtualSwitch";
                    MO_pg.Value = dvswitchName;

                    Vim25Api.ObjectContent[] dvsAgg = GetObjectProperties(__sic.propertyCollector, MO_pg, new String[]
                            { "name",
                                "config",
                                "portgroup",
                                "summary",
                                "customValue"
                            }
                    );

                    _DistributedSwitchInventory.Add(dvsAgg);
                } // loop
            }
            catch (Exception ex)
            {
                if (logger.IsDebugEnabled)
                { logger.Debug(method.Name + " Handled Exception (d): " + ex.Message); }
            }

            if (logger.IsDebugEnabled)
            { logger.Debug(method.Name + " Exit"); }
        }


        /// <summary>
        /// Replaces _Inventory with the VirtualMachine objects reachable through getVMTraversalSpec
        /// from the root folder, each carrying only the paths in _PropertySpecPathSet. If an
        /// exception occurs before retrievePropertiesEx returns, it is caught, and _Inventory keeps
        /// its previous contents.
        /// </summary>
        public static void QueryInventory()
        {
            System.Reflection.MethodBase method = null;
            if (logger.IsDebugEnabled)
            {
                method = System.Reflection.MethodInfo.GetCurrentMethod();
                logger.Debug(method.Name + " Started");
            }
            try
            {
                //propertySpec
                Vim25Api.PropertySpec propSpec = new Vim25Api.PropertySpec();
                propSpec.all = false; //set to true gets too much - device backing info etc
                propSpec.type = "VirtualMachine";

                // The path set is copied from _PropertySpecPathSet at call time. Because all is
                // false, paths not listed there are absent from every returned propSet, and the
                // _Inventory getters above then return their defaults.
                propSpec.pathSet = new String[_PropertySpecPathSet.Count];
                _PropertySpecPathSet.CopyTo(propSpec.pathSet, 0);

                //objectSpec
                Vim25Api.ObjectSpec objSpec = new Vim25Api.ObjectSpec();
                objSpec.obj = _sic.rootFolder;
                // skip = true keeps the root folder itself out of the results. Only objects
                // reached through the traversal are considered, and of those only VirtualMachine
                // objects match propSpec.type.
                objSpec.skip = true;

                Vim25Api.TraversalSpec folderTraversalSpec = new Vim25Api.TraversalSpec();
                folderTraversalSpec.name = "recurseFolders";
                folderTraversalSpec.type = "Folder";
                folderTraversalSpec.path = "childEntity";
                folderTraversalSpec.skip = false;

                Vim25Api.SelectionSpec localSelectionSpecFolder = new Vim25Api.SelectionSpec();
                localSelectionSpecFolder.name = "recurseFolders";

                // Recurse from Datacenter to vmFolder (which is a folder)
                Vim25Api.TraversalSpec dcTraversalSpec = new Vim25Api.TraversalSpec();
                dcTraversalSpec.type = "Datacenter";
                dcTraversalSpec.path = "vmFolder";
                dcTraversalSpec.skip = true;
                dcTraversalSpec.selectSet = new Vim25Api.SelectionSpec[] { localSelectionSpecFolder };
                folderTraversalSpec.selectSet = new Vim25Api.SelectionSpec[] { localSelectionSpecFolder, dcTraversalSpec };

                //Workaround!
                Vim25Api.TraversalSpec vappTraversalSpec = getVMTraversalSpec();
                // Only the spec from getVMTraversalSpec is attached to the object spec, so that
                // spec alone decides which folders, datacenters and vApps are walked.
                objSpec.selectSet = new Vim25Api.SelectionSpec[] { vappTraversalSpec };

                //PropertyFilterSpec 
                Vim25Api.PropertyFilterSpec propFilterSpec = new Vim25Api.PropertyFilterSpec();
                propFilterSpec.propSet = new Vim25Api.PropertySpec[] { propSpec };
                propFilterSpec.objectSet = new Vim25Api.ObjectSpec[] { objSpec };

                //Gets Inventory
                Vim25Api.PropertyFilterSpec[] propFilterSpecArray = new Vim25Api.PropertyFilterSpec[] { propFilterSpec };

                Vim25Api.ManagedObjectReference si = new Vim25Api.ManagedObjectReference();
                si.type = "ServiceInstance";
                si.Value = "ServiceInstance";
                //serviceContent is passed explicitly as _SIC.PropertyCollector does not seem to work with some servers!
                Vim25Api.ManagedObjectReference propCollector = _service.RetrieveServiceContent(si).propertyCollector;
                if (logger.IsDebugEnabled)
                {//set maximum return number to 1 for debugging
                    // With debug logging on, maxObjects is 1. The server then returns one object
                    // per page, and retrievePropertiesEx follows a continuation token for each
                    // further object, which gives more round trips and more log lines.
                    _Inventory = retrievePropertiesEx(propCollector, propFilterSpecArray, 1);
                }
                else
                {
                    _Inventory = retrievePropertiesEx(propCollector, propFilterSpecArray, null);
                }
            }
            catch (Exception ex)
            {
                if (logger.IsDebugEnabled)
                { logger.Debug(method.Name + " Handled Exception: " + ex.Message); }
            }

            if (logger.IsDebugEnabled)
            { logger.Debug(method.Name + " Exit"); }
        }

        /// <summary>
        /// Calls RetrievePropertiesEx and then ContinueRetrievePropertiesEx until the token runs
        /// out, concatenating every page into one array. srchType is read before the try, so specs
        /// must hold at least one filter spec with one property spec, or the method throws to its
        /// caller. On a failure inside the try, the objects gathered so far are still returned, and
        /// a warning box is shown when the search type is VirtualMachine.
        /// </summary>
        public static Vim25Api.ObjectContent[] retrievePropertiesEx(Vim25Api.ManagedObjectReference propertyCollector, Vim25Api.PropertyFilterSpec[] specs, int? maxObjects)
        {
            string srchType = specs[0].propSet[0].type;

            System.Reflection.MethodBase method = null;
            if (logger.IsDebugEnabled)
            {
                method = System.Reflection.MethodInfo.GetCurrentMethod();
                logger.Debug(method.Name + " " + srchType.ToString() + " Started");
            }

            List<Vim25Api.ObjectContent> objList = new List<Vim25Api.ObjectContent>();

            try
            {
                // maxObjectsSpecified controls whether maxObjects is sent at all. With null it is
                // false and the server picks the page size; with 1 each page carries a single
                // object.
                Vim25Api.RetrieveResult rslt = __service.RetrievePropertiesEx(new Vim25Api.RetrievePropertiesExRequest(propertyCollector, specs, new Vim25Api.RetrieveOptions()
                {
                    maxObjects = maxObjects.GetValueOrDefault(),
                    maxObjectsSpecified = maxObjects != null
                })).returnval;

                // A null result leaves objList empty, and the method returns an empty array rather
                // than null.
                if (rslt != null)
                {
                    string token = rslt.token;

                    if (logger.IsDebugEnabled)
                    { logger.Debug(method.Name + " " + srchType.ToString() +
                        " result #objects: " + rslt.objects.Length.ToString() +
                        " result token: " + token);
                    }

                    objList.AddRange(rslt.objects.AsEnumerable());

                    // Both a null token and an empty one mean there are no further pages to fetch.
                    while (token != null && !String.Empty.Equals(token))
                    {
                        rslt = __service.ContinueRetrievePropertiesEx(propertyCollector, token);

                        if (rslt != null)
                        {
                            token = rslt.token;
                            if (logger.IsDebugEnabled)
                            { logger.Debug(method.Name + " " + srchType.ToString() +
                                " result token: " + token); }
                            objList.AddRange(rslt.objects.AsEnumerable());
                        }
                    }
                }

            }//try
            catch (Exception e)
            {
                // The message box is modal, so on a VirtualMachine failure the calling thread
                // waits here until the user closes it.
                if (srchType == "VirtualMachine")
                {
                    MessageBox.Show("Not all " + srchType.ToString() + " inventory items are collected! Please, read documentation about a possible deserialize error!", "MivaTo warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                if (logger.IsDebugEnabled)
                { logger.Debug(method.Name + " " + srchType.ToString() + " Handled Exception: " + e.Message); }

                if (logger.IsDebugEnabled)
                { logger.Debug(method.Name + " " + srchType.ToString() + " Handled Exception stack trace: " + e.StackTrace); }

                // InnerException may be null. The empty catch absorbs the resulting
                // NullReferenceException so that logging the inner details cannot throw out of the
                // handler.
                try
                {
                    if (logger.IsDebugEnabled)
                    { logger.Debug(method.Name + " " + srchType.ToString() + " Handled Exception: " + e.InnerException.Message); }

                    if (logger.IsDebugEnabled)
                    { logger.Debug(method.Name + " " + srchType.ToString() + " Handled Exception stack trace: " + e.InnerException.StackTrace); }
                }
                catch { }

            }

            if (logger.IsDebugEnabled)
            { logger.Debug(method.Name + " " + srchType.ToString() + " Exit"); }

            return objList.ToArray();
        }

        /// <summary>
        /// Builds the recursive TraversalSpec named VisitFolders, which walks Folder.childEntity
        /// and follows Datacenter.vmFolder back into folders. When _APIVersion is at least 400 it
        /// also follows VirtualApp.vm and VirtualApp.resourcePool. The method returns tSpec even if
        /// building fails, in which case its fields may be only partly set.
        /// </summary>
        public static Vim25Api.TraversalSpec getVMTraversalSpec()
        {
            System.Reflection.MethodBase method = null;
            if (logger.IsDebugEnabled)
            {
                method = System.Reflection.MethodInfo.GetCurrentMethod();
                logger.Debug(method.Name + " Started");
            }
            //TraversalSpec that accesses the folder containing the VMs
            Vim25Api.TraversalSpec tSpec = new Vim25Api.TraversalSpec();
            try
            {
                //TraversalSpec that accesses the resources of a vApp
                Vim25Api.TraversalSpec tSpecvApp_VM = new Vim25Api.TraversalSpec();
                // vAppToVM has no selectSet, so the walk ends at the virtual machines of a vApp.
                tSpecvApp_VM.name = "vAppToVM";
                tSpecvApp_VM.type = "VirtualApp";
                tSpecvApp_VM.path = "vm";

                //TraversalSpec to support a Virtual Application under a virtual application.
                Vim25Api.TraversalSpec tSpecvApp_vApp = new Vim25Api.TraversalSpec();
                tSpecvApp_vApp.name = "vAppToVApp";
                tSpecvApp_vApp.type = "VirtualApp";
                tSpecvApp_vApp.path = "resourcePool";
                // vAppToVApp lists itself and vAppToVM, so a vApp inside another vApp is walked,
                // and the virtual machines at each level are reached.
                Vim25Api.SelectionSpec sSpecvApp_vApp = new Vim25Api.SelectionSpec();
                sSpecvApp_vApp.name = "vAppToVApp";
                Vim25Api.SelectionSpec sSpecvApp_VM = new Vim25Api.SelectionSpec();
                sSpecvApp_VM.name = "vAppToVM";
                Vim25Api.SelectionSpec[] sSpecArrvApp = new Vim25Api.SelectionSpec[] { sSpecvApp_vApp, sSpecvApp_VM };
                tSpecvApp_vApp.selectSet = sSpecArrvApp;


                // This SelectionSpec carries only a name. The property collector resolves it to
                // the TraversalSpec with the same name within the filter, here tSpec itself, which
                // is what lets folders nest to any depth.
                Vim25Api.SelectionSpec sSpec = new Vim25Api.SelectionSpec();
                sSpec.name = "VisitFolders";

                //TraversalSpec to Datacenter
                Vim25Api.TraversalSpec tSpecDS = new Vim25Api.TraversalSpec();
                // A datacenter reached through childEntity leads to its vmFolder, and from there
                // back into VisitFolders.
                tSpecDS.name = "DataCenterToVMFolder";
                tSpecDS.type = "Datacenter";
                tSpecDS.path = "vmFolder";
                tSpecDS.skip = false;
                Vim25Api.SelectionSpec[] sSpecArrDS = new Vim25Api.SelectionSpec[] { sSpec };
                tSpecDS.selectSet = sSpecArrDS;


                tSpec.name = "VisitFolders";
                tSpec.type = "Folder";
                tSpec.path = "childEntity";
                tSpec.skip = false;
                // Below the version threshold the two vApp specs are not in the selectSet, so
                // traversal never follows VirtualApp paths.
                Vim25Api.SelectionSpec[] sSpecArr = new Vim25Api.SelectionSpec[] { sSpec, tSpecDS };

                //included test on major version number
                if (_APIVersion >= 400)
                {
                    sSpecArr = new Vim25Api.SelectionSpec[] { sSpec, tSpecDS, tSpecvApp_VM, tSpecvApp_vApp };
                }

                tSpec.selectSet = sSpecArr;

            }
            catch (Exception ex)
            {
                if (logger.IsDebugEnabled)
                { logger.Debug(method.Name + " Handled Exception: " + ex.Message); }
            }

            if (logger.IsDebugEnabled)
            { logger.Debug(method.Name + " Exit TraversalSpec"); }

            return tSpec;
        }


    }
}
