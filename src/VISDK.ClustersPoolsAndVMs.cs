/*
 * Answers questions about resource pools, clusters, hosts and virtual machines by reading vSphere
 * property-collector results already held in the class's inventories. Pool, cluster and host
 * lookups take an index into _ResourcePoolInventory, _ClusterInventory or _HostInventory, or a
 * cluster name. They scan that object's propSet for a property by name and cast its val to the
 * expected Vim25Api type. Counting and summing methods walk the "vm" reference list of a pool or
 * host and hand each reference's Value to the per-VM helpers at the end, which find the VM in
 * _Inventory and read its template flag, power state and numbers through GetInventoryProperty and
 * GetInventoryPropertyInt. Every method catches its own exceptions and returns a default (null, 0
 * or true), and nothing here refreshes the inventories, so they must be filled before any call
 * gives a meaningful answer.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace MivaTo
{
    partial class VISDK
    {
// ########################################
        public static Vim25Api.ResourcePoolSummary GetResourcePoolSummary(int index)
        {
            // mb is only filled when debug logging is on, and each later use of mb in this method
            // sits behind the same IsDebugEnabled check; every method below repeats this pattern.
            MethodBase mb = null;
            if (logger.IsDebugEnabled)
            {
                mb = MethodInfo.GetCurrentMethod();
                logger.Debug(mb.Name + " Started for index " + index.ToString());
            }

            Vim25Api.ResourcePoolSummary rc = null;

            try
            {
                // Entries of _ResourcePoolInventory are cast to ObjectContent here. An index out
                // of range or an entry of another type throws, the catch below swallows it, and rc
                // stays null.
                Vim25Api.DynamicProperty[] pArr = ((Vim25Api.ObjectContent)_ResourcePoolInventory[index]).propSet;
                for (int j = 0; j < pArr.Length; j++)
                {
                    // Only the first property named "summary" is used, and the break ends the scan
                    // there; if propSet holds no such entry, rc stays null.
                    if (pArr[j].name == "summary")
                    {
                        // If the stored value is not a ResourcePoolSummary, the cast throws
                        // InvalidCastException and the method returns null instead.
                        rc = (Vim25Api.ResourcePoolSummary)pArr[j].val;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                // The exception is dropped after an optional debug line, so a caller cannot tell a
                // failed lookup from a pool without a summary; both give null.
                if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Handled Exception: " + e.Message); }
            }
            if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Exit ResourcePoolSummary"); }
            return rc;
        }




        // ########################################
        public static int GetResourcePoolNumberOfVMs(int index)
        {
            MethodBase mb = null;
            if (logger.IsDebugEnabled)
            {
                mb = MethodInfo.GetCurrentMethod();
                logger.Debug(mb.Name + " Started for index " + index.ToString());
            }

            // Stays 0 when the index is bad, the pool has no "vm" property, or reading the list
            // throws.
            int r = 0;

            try
            {
                Vim25Api.DynamicProperty[] pArr = ((Vim25Api.ObjectContent)_ResourcePoolInventory[index]).propSet;
                for (int j = 0; j < pArr.Length; j++)
                {
                    // The "vm" property holds an array of ManagedObjectReference; each reference's
                    // Value is the key the per-VM helpers look up in _Inventory.
                    if (pArr[j].name == "vm")
                    {
                        int vmCounter = 0;
                        foreach (Vim25Api.ManagedObjectReference mor in (Vim25Api.ManagedObjectReference[])pArr[j].val)
                        {
                            // Counts only references that isVirtualMachineAndRunning accepts,
                            // which skips templates and VMs not in "poweredOn". A reference with
                            // no match in _Inventory still counts, because that helper returns
                            // true by default. Example: 5 references with 3 powered on, 1 powered
                            // off and 1 template give 3.
                            if (isVirtualMachineAndRunning(mor.Value))
                            {
                                vmCounter++;
                            }
                        }
                        // The count goes into r only after the whole list is walked, so an
                        // exception part way through the loop leaves r at 0 rather than a partial
                        // count.
                        r = vmCounter;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Handled Exception: " + e.Message); }
            }
            if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Exit " + r.ToString()); }
            return r;
        }


        // ########################################
        public static int GetResourcePoolNumberOfVMsTotal(int index)
        {
            MethodBase mb = null;
            if (logger.IsDebugEnabled)
            {
                mb = MethodInfo.GetCurrentMethod();
                logger.Debug(mb.Name + " Started for index " + index.ToString());
            }

            // Stays 0 for a bad index, a pool without a "vm" property, or an exception while
            // reading the list.
            int r = 0;

            try
            {
                Vim25Api.DynamicProperty[] pArr = ((Vim25Api.ObjectContent)_ResourcePoolInventory[index]).propSet;
                for (int j = 0; j < pArr.Length; j++)
                {
                    if (pArr[j].name == "vm")
                    {
                        int vmCounter = 0;
                        foreach (Vim25Api.ManagedObjectReference mor in (Vim25Api.ManagedObjectReference[])pArr[j].val)
                        {
                            // isVirtualMachine rejects only templates, so powered-off and
                            // suspended VMs count here too. The same 5 references from the running
                            // count (3 on, 1 off, 1 template) give 4.
                            if (isVirtualMachine(mor.Value))
                            {
                                vmCounter++;
                            }
                        }
                        // As in the running count, a failure inside the loop leaves r at 0,
                        // because the local total is only copied out at the end.
                        r = vmCounter;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Handled Exception: " + e.Message); }
            }
            if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Exit " + r.ToString()); }
            return r;
        }




// ########################################
        public static int GetResourcePoolNumberOfvCPU(int index)
        {
            MethodBase mb = null;
            if (logger.IsDebugEnabled)
            {
                mb = MethodInfo.GetCurrentMethod();
                logger.Debug(mb.Name + " Started for index " + index.ToString());
            }

            // Stays 0 when the pool cannot be read or has no "vm" property.
            int r = 0;

            try
            {
                Vim25Api.DynamicProperty[] pArr = ((Vim25Api.ObjectContent)_ResourcePoolInventory[index]).propSet;
                for (int j = 0; j < pArr.Length; j++)
                {
                    if (pArr[j].name == "vm")
                    {
                        int vmCounter = 0;
                        foreach (Vim25Api.ManagedObjectReference mor in (Vim25Api.ManagedObjectReference[])pArr[j].val)
                        {
                            // GetNumberofVCPUs returns 0 for templates, for VMs not powered on and
                            // for unknown references, so the sum covers running VMs only. Example:
                            // running VMs with 2 and 4 vCPUs plus a powered-off VM with 8 give 6.
                            vmCounter = vmCounter + GetNumberofVCPUs(mor.Value);
                        }
                        r = vmCounter;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Handled Exception: " + e.Message); }
            }
            if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Exit " + r.ToString()); }
            return r;
        }




// ########################################
        public static string GetClusterInventoryProperty(int index, string Property)
        {
            MethodBase mb = null;
            if (logger.IsDebugEnabled)
            {
                mb = MethodInfo.GetCurrentMethod();
                logger.Debug(mb.Name + " Started for index and property " + index.ToString() + ", " + Property);
            }

            string r = null;

            try
            {
                // _ClusterInventory is indexed directly and its entries are used without a cast,
                // unlike the pool inventory above.
                Vim25Api.DynamicProperty[] pArr = _ClusterInventory[index].propSet;
                for (int j = 0; j < pArr.Length; j++)
                {
                    // The first entry whose name equals Property exactly (ordinal, case-sensitive)
                    // wins; if there is none, r stays null.
                    if (pArr[j].name == Property)  // summary or configuration
                    {

                        // The value is flattened with ToString, so structured values come back in
                        // whatever form their ToString gives; the typed getters below return the
                        // objects themselves.
                        r = pArr[j].val.ToString();
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Handled Exception: " + e.Message); }
            }
            // r may be null here; concatenating null in C# adds nothing, so the log line just ends
            // after "Exit ".
            if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Exit " + r); }
            return r;
        }




// ########################################
        public static Vim25Api.ComputeResourceConfigInfo GetClusterConfigurationEx(int index)
        {
            MethodBase mb = null;
            if (logger.IsDebugEnabled)
            {
                mb = MethodInfo.GetCurrentMethod();
                logger.Debug(mb.Name + " Started for index " + index.ToString());
            }

            Vim25Api.ComputeResourceConfigInfo ccri = null;

            try
            {
                Vim25Api.DynamicProperty[] pArr = _ClusterInventory[index].propSet;
                for (int j = 0; j < pArr.Length; j++)
                {
                    // Reads the same "configurationEx" property as GetClusterConfigEx but casts it
                    // to ComputeResourceConfigInfo. If the stored object is not of that type, the
                    // cast throws and null is returned.
                    if (pArr[j].name == "configurationEx")
                    {
                        ccri = (Vim25Api.ComputeResourceConfigInfo)pArr[j].val;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Handled Exception: " + e.Message); }
            }
            if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Exit ComputeResourceConfigInfo"); }
            return ccri;
        }




// ########################################
        public static Vim25Api.ClusterComputeResourceSummary GetClusterSummary(int index)
        {
            MethodBase mb = null;
            if (logger.IsDebugEnabled)
            {
                mb = MethodInfo.GetCurrentMethod();
                logger.Debug(mb.Name + " Started for index " + index.ToString());
            }

            Vim25Api.ClusterComputeResourceSummary ccrs = null;

            try
            {
                Vim25Api.DynamicProperty[] pArr = _ClusterInventory[index].propSet;
                for (int j = 0; j < pArr.Length; j++)
                {
                    // The cluster's "summary" entry is expected to hold a
                    // ClusterComputeResourceSummary; a missing entry or a failed cast leaves ccrs
                    // null.
                    if (pArr[j].name == "summary")
                    {
                        ccrs = (Vim25Api.ClusterComputeResourceSummary)pArr[j].val;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Handled Exception: " + e.Message); }
            }
            if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Exit ClusterComputeResourceSummary"); }
            return ccrs;
        }


// ########################################
        public static Vim25Api.ClusterConfigInfo GetClusterConfig(int index)
        {
            MethodBase mb = null;
            if (logger.IsDebugEnabled)
            {
                mb = MethodInfo.GetCurrentMethod();
                logger.Debug(mb.Name + " Started for index " + index.ToString());
            }

            Vim25Api.ClusterConfigInfo cci = null;

            try
            {
                Vim25Api.DynamicProperty[] pArr = _ClusterInventory[index].propSet;
                for (int j = 0; j < pArr.Length; j++)
                {
                    // Reads "configuration" as ClusterConfigInfo, not "configurationEx";
                    // GetClusterConfigEx below reads the Ex property.
                    if (pArr[j].name == "configuration")
                    {
                        cci = (Vim25Api.ClusterConfigInfo)pArr[j].val;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Handled Exception: " + e.Message); }
            }
            if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Exit ClusterConfigInfoEx"); }
            return cci;
        }



        // ########################################
        public static Vim25Api.ClusterConfigInfoEx GetClusterConfigEx(int index)
        {
            MethodBase mb = null;
            if (logger.IsDebugEnabled)
            {
                mb = MethodInfo.GetCurrentMethod();
                logger.Debug(mb.Name + " Started for index " + index.ToString());
            }

            Vim25Api.ClusterConfigInfoEx cci = null;

            try
            {
                Vim25Api.DynamicProperty[] pArr = _ClusterInventory[index].propSet;
                for (int j = 0; j < pArr.Length; j++)
                {
                    // A null val casts to null without error, so a present but empty
                    // "configurationEx" entry also yields null.
                    if (pArr[j].name == "configurationEx")
                    {
                        cci = (Vim25Api.ClusterConfigInfoEx)pArr[j].val;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Handled Exception: " + e.Message); }
            }
            if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Exit ClusterConfigInfoEx"); }
            return cci;
        }



        // ########################################
        public static Vim25Api.ClusterRuleInfo[] GetClusterRuleInfoFix(string ClusterName, string VMName)
        {
            MethodBase mb = null;
            if (logger.IsDebugEnabled)
            {
                mb = MethodInfo.GetCurrentMethod();
                logger.Debug(mb.Name + " Started for Clustername and VM name " + ClusterName + ", " + VMName);
            }

            // VMName appears only in the debug log. The rules returned are for the whole cluster,
            // chosen by cluster name and not filtered by VM.
            Vim25Api.ClusterRuleInfo[] cri = null;
            try
            {
                // Every cluster is scanned, and the first one whose "name" equals ClusterName
                // exactly and that also has a "configuration" entry supplies the result.
                for (int i = 0; i < _ClusterInventory.Length; i++)
                {
                    Vim25Api.DynamicProperty[] pArr = _ClusterInventory[i].propSet;
                    for (int j = 0; j < pArr.Length; j++)
                    {
                        if (pArr[j].name == "name" && pArr[j].val.ToString() == ClusterName)
                        {
                            // The inner scan restarts at 0 over the same propSet because
                            // "configuration" may come before or after "name" in the property
                            // list.
                            for (int k = 0; k < pArr.Length; k++)
                            {
                                if (pArr[k].name == "configuration")
                                {
                                    // Rules come from the "configuration" property as
                                    // ClusterConfigInfo. GetClusterRuleInfo below takes them from
                                    // "configurationEx" instead.
                                    Vim25Api.ClusterRuleInfo[] r = ((Vim25Api.ClusterConfigInfo)pArr[k].val).rule;
                                    if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Exit ClusterRuleInfo[]"); }
                                    return r;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Handled Exception: " + e.Message); }
            }
            if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Exit"); }
            // cri is still null here, which is what callers get when no cluster has that name, the
            // matching cluster has no "configuration" entry, or an exception was caught.
            return cri;
        }


        // ########################################
        public static Vim25Api.ClusterRuleInfo[] GetClusterRuleInfo(string ClusterName, string VMName)
        {
            MethodBase mb = null;
            if (logger.IsDebugEnabled)
            {
                mb = MethodInfo.GetCurrentMethod();
                logger.Debug(mb.Name + " Started for Clustername and VM name " + ClusterName + ", " + VMName);
            }

            // As in the method above, VMName is only logged and the lookup goes by exact cluster
            // name.
            Vim25Api.ClusterRuleInfo[] cri = null;

            try
            {
                for (int i = 0; i < _ClusterInventory.Length; i++)
                {
                    Vim25Api.DynamicProperty[] pArr = _ClusterInventory[i].propSet;
                    for (int j = 0; j < pArr.Length; j++)
                    {
                        if (pArr[j].name == "name" && pArr[j].val.ToString() == ClusterName)
                        {
                            // The search for "configurationEx" restarts at the start of the
                            // matching cluster's propSet, so its position relative to "name" does
                            // not matter.
                            for (int k = 0; k < pArr.Length; k++)
                            {
                                if (pArr[k].name == "configurationEx")
                                {
                                    Vim25Api.ClusterConfigInfoEx cci = (Vim25Api.ClusterConfigInfoEx)pArr[k].val;
                                    // If the property value is null, cci is null and reading rule
                                    // throws NullReferenceException; the outer catch turns that
                                    // into a null result.
                                    Vim25Api.ClusterRuleInfo[] r= cci.rule;
                                    if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Exit ClusterRuleInfo[]"); }
                                    return r;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Handled Exception: " + e.Message); }
            }
            if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Exit"); }
            return cri;
        }




// ########################################
        public static Vim25Api.ClusterDasVmSettings GetClusterDasDefaultSettings(string ClusterName, string VMName)
        {
            MethodBase mb = null;
            if (logger.IsDebugEnabled)
            {
                mb = MethodInfo.GetCurrentMethod();
                logger.Debug(mb.Name + " Started for Clustername and VM name " + ClusterName + ", " + VMName);
            }

            // Returned only when no cluster matches or the lookup throws; on a match the method
            // returns from inside the loop.
            Vim25Api.ClusterDasVmSettings cdvs = null;

            try
            {
                for (int i = 0; i < _ClusterInventory.Length; i++)
                {
                    Vim25Api.DynamicProperty[] pArr = _ClusterInventory[i].propSet;
                    for (int j = 0; j < pArr.Length; j++)
                    {
                        if (pArr[j].name == "name" && pArr[j].val.ToString() == ClusterName)
                        {
                            for (int k = 0; k < pArr.Length; k++)
                            {
                                // Matching works as in GetClusterRuleInfo: exact cluster name,
                                // then the first "configurationEx" entry of that same cluster.
                                // VMName plays no part.
                                if (pArr[k].name == "configurationEx")
                                {
                                    Vim25Api.ClusterConfigInfoEx cci = (Vim25Api.ClusterConfigInfoEx)pArr[k].val;
                                    if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Exit ConfigEx.dasConfig.defaultVmSettings"); }
                                    // These are the cluster-wide HA defaults from dasConfig, not
                                    // settings for one VM. A null cci or dasConfig throws
                                    // NullReferenceException, and the outer catch turns it into
                                    // null.
                                    return cci.dasConfig.defaultVmSettings;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Handled Exception: " + e.Message); }
            }
            if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Exit"); }
            return cdvs;
        }






     // ########################################
   
        public static Vim25Api.ClusterDasVmSettings GetClusterDasVmSettings(string ClusterName, string VMName)
        {
            MethodBase mb = null;
            if (logger.IsDebugEnabled)
            {
                mb = MethodInfo.GetCurrentMethod();
                logger.Debug(mb.Name + " Started for Clustername and VM name " + ClusterName + ", " + VMName);
            }

            // Null is the result for an unknown cluster, a cluster without "configurationEx", a
            // cluster without per-VM HA entries, or a VM with no entry.
            Vim25Api.ClusterDasVmSettings cdvs = null;

            try
            {
                for (int i = 0; i < _ClusterInventory.Length; i++)
                {
                    Vim25Api.DynamicProperty[] pArr = _ClusterInventory[i].propSet;
                    for (int j = 0; j < pArr.Length; j++)
                    {
                        // Cluster matching is exact and case-sensitive; the first cluster with
                        // that name and a "configurationEx" entry is the one used.
                        if (pArr[j].name == "name" && pArr[j].val.ToString() == ClusterName)
                        {
                            if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Clustername: " + ClusterName); }
                            for (int k = 0; k < pArr.Length; k++)
                            {
                                if (pArr[k].name == "configurationEx")
                                {
                                    if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Get ClusterConfigInfoEx"); }
                                    Vim25Api.ClusterConfigInfoEx cci = (Vim25Api.ClusterConfigInfoEx)pArr[k].val;
                                    // The per-VM HA entries of the cluster; each pairs a VM
                                    // reference key with its dasSettings.
                                    Vim25Api.ClusterDasVmConfigInfo[] vcia = null;
                                    try
                                    {
                                        if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Get ClusterDasVmConfigInfo"); }
                                        vcia = cci.dasVmConfig;
                                        // Reading Length throws NullReferenceException when
                                        // dasVmConfig is null, and the local catch turns that into
                                        // an early null return; the empty statement is there only
                                        // to touch Length.
                                        if (vcia.Length > 0) {; }
                                    }
                                    catch
                                    {
                                        // This catch takes any exception, not only the null case,
                                        // and always ends the method with null without trying
                                        // further clusters.
                                        if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " NO ClusterDasVmConfigInfo"); }
                                        if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Exit null"); }
                                        return null;
                                    }
                                    if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " OK ClusterDasVmConfigInfo"); }
                                    for (int z = 0; z < vcia.Length; z++)
                                    {
                                        // VMName is compared with key.Value, the VM's managed
                                        // object reference value, so callers must pass that key,
                                        // not a display name. The first matching entry wins.
                                        if (vcia[z].key.Value.ToString() == VMName)
                                        {
                                            if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Exit VmConfigInfo[z].dasSettings"); }
                                            // dasSettings is returned as stored; a null there
                                            // reaches the caller unchanged.
                                            return vcia[z].dasSettings;
                                        }
                                    }
                                    // A caller that wants a value for a VM without its own entry
                                    // can read GetClusterDasDefaultSettings for the same cluster.
                                    if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Exit ConfigEx.dasConfig.defaultVmSettings"); }
                                    return null;  // nothing to return, no das deviation
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Handled Exception: " + e.Message); }
            }
            if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Exit"); }
            return cdvs;
        }






     // ########################################
        public static string GetHostInventoryProperty(int index, string Property)
        {
            MethodBase mb = null;
            if (logger.IsDebugEnabled)
            {
                mb = MethodInfo.GetCurrentMethod();
                logger.Debug(mb.Name + " Started for index and property " + index.ToString() + ", " + Property);
            }

            // Stays null for a bad index, an empty propSet, a property name that is not present,
            // or any caught exception.
            string r = null;
            try
            {
                Vim25Api.DynamicProperty[] pArr = _HostInventory[index].propSet;
                for (int j = 0; j < pArr.Length; j++)
                {
                    // For the six derived names (vmTotal, vCPUs, vRAM, VMUsedMemory,
                    // VMSwappedMemory, VMBalloonedMemory), the condition is true on the first
                    // entry whatever its name. Execution therefore enters at j = 0 and the derived
                    // branch searches for "vm" itself. For every other name, the first entry whose
                    // name equals Property is used.
                    if (pArr[j].name == Property || Property == "vmTotal" || Property == "vCPUs" || Property == "vRAM" || Property=="VMUsedMemory"||Property=="VMSwappedMemory"||Property=="VMBalloonedMemory")
                    {
                        if (Property == "summary.config.product")
                        {
                            // The value under this name is expected to be an AboutInfo, and only
                            // its fullName string is returned.
                            r = ((Vim25Api.AboutInfo)pArr[j].val).fullName;
                            break;
                        }
                        if (Property == "parent")
                        {
                            // Returns the parent's reference key (its Value), not a display name.
                            r = ((Vim25Api.ManagedObjectReference)pArr[j].val).Value;
                            break;
                        }
                        // "vm" gives the number of running VMs as a decimal string, using the same
                        // rules as GetResourcePoolNumberOfVMs: templates and VMs not powered on
                        // are skipped, and unknown references count.
                        if (Property == "vm")
                        {
                            int vmCounter = 0;
                            foreach (Vim25Api.ManagedObjectReference mor in (Vim25Api.ManagedObjectReference[])pArr[j].val)
                            {
                                if (isVirtualMachineAndRunning(mor.Value))
                                {
                                    vmCounter++;
                                }
                            }
                            r = vmCounter.ToString();
                            break;
                        }

                        if (Property == "vmTotal")
                        {
                            int vmCounter = 0;
                            int x = 0;
                            // Finds the "vm" entry. If there is none, x ends equal to pArr.Length,
                            // pArr[x] below throws IndexOutOfRangeException, the catch swallows
                            // it, and r stays null.
                            for (x = 0; x < pArr.Length; x++)
                            {
                                if (pArr[x].name == "vm") break;
                            }
                            // vmTotal counts every reference that is not a template, powered on or
                            // not. For example, 2 running VMs, 1 powered off and 1 template give
                            // "3".
                            foreach (Vim25Api.ManagedObjectReference mor in (Vim25Api.ManagedObjectReference[])pArr[x].val)
                            {
                                if (isVirtualMachine(mor.Value))
                                {
                                    vmCounter ++;
                                }
                            }
                            r = vmCounter.ToString();
                            break;

                        }

                        if (Property == "vCPUs")
                        {
                            int vmCounter = 0;
                            int x = 0;
                            for (x = 0; x < pArr.Length; x++)
                            {
                                if (pArr[x].name == "vm") break;
                            }
                            // Sums numCpu over powered-on, non-template VMs only, because
                            // GetNumberofVCPUs returns 0 for the rest.
                            foreach (Vim25Api.ManagedObjectReference mor in (Vim25Api.ManagedObjectReference[])pArr[x].val)
                            {
                                vmCounter = vmCounter + GetNumberofVCPUs(mor.Value);
                            }
                            r = vmCounter.ToString();
                            break;

                        }

                        if (Property == "vRAM")
                        {
                            int vmCounter = 0;
                            int x = 0;
                            for (x = 0; x < pArr.Length; x++)
                            {
                                if (pArr[x].name == "vm") break;
                            }
                            // Sums summary.config.memorySizeMB of running VMs. Example: running
                            // VMs with 4096 and 2048 plus a powered-off VM with 8192 give "6144".
                            foreach (Vim25Api.ManagedObjectReference mor in (Vim25Api.ManagedObjectReference[])pArr[x].val)
                            {
                                vmCounter = vmCounter + GetTotalvRAM(mor.Value);
                            }
                            r = vmCounter.ToString();
                            break;

                        }

                        if (Property == "VMUsedMemory")
                        {
                            int vmCounter = 0;
                            int x = 0;
                            for (x = 0; x < pArr.Length; x++)
                            {
                                if (pArr[x].name == "vm") break;
                            }
                            // Sums summary.quickStats.guestMemoryUsage of running VMs; templates,
                            // stopped VMs and unknown references add 0.
                            foreach (Vim25Api.ManagedObjectReference mor in (Vim25Api.ManagedObjectReference[])pArr[x].val)
                            {
                                vmCounter = vmCounter + GetVMUsedMemory(mor.Value);
                            }
                            r = vmCounter.ToString();
                            break;

                        }

                        if (Property == "VMSwappedMemory")
                        {
                            int vmCounter = 0;
                            int x = 0;
                            for (x = 0; x < pArr.Length; x++)
                            {
                                if (pArr[x].name == "vm") break;
                            }
                            // Sums summary.quickStats.swappedMemory of running VMs, with the same
                            // skip rules as the other derived totals.
                            foreach (Vim25Api.ManagedObjectReference mor in (Vim25Api.ManagedObjectReference[])pArr[x].val)
                            {
                                vmCounter = vmCounter + GetVMSwappedMemory(mor.Value);
                            }
                            r = vmCounter.ToString();
                            break;

                        }

                        if (Property == "VMBalloonedMemory")
                        {
                            int vmCounter = 0;
                            int x = 0;
                            for (x = 0; x < pArr.Length; x++)
                            {
                                if (pArr[x].name == "vm") break;
                            }
                            // Sums summary.quickStats.balloonedMemory of running VMs, with the
                            // same skip rules as the other derived totals.
                            foreach (Vim25Api.ManagedObjectReference mor in (Vim25Api.ManagedObjectReference[])pArr[x].val)
                            {
                                vmCounter = vmCounter + GetVMBalloonedMemory(mor.Value);
                            }
                            r = vmCounter.ToString();
                            break;

                        }

                        // Fallback for any other property name: the matching entry's value is
                        // flattened with ToString.
                        r = pArr[j].val.ToString();
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Handled Exception: " + e.Message); }
            }
            if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Exit " + r); }
            return r;
        }



     // ########################################

        public static int GetIndexforThisVM(string vm)
        {
            MethodBase mb = null;
            if (logger.IsDebugEnabled)
            {
                mb = MethodInfo.GetCurrentMethod();
                logger.Debug(mb.Name + " Started for vm " + vm);
            }

            // 0 is also the result when the VM is not found or an exception is caught, so a return
            // of 0 does not prove the VM sits at index 0.
            int r = 0;
            
            try
            {
                for (int i = 0; i < _Inventory.Length; i++)
                {

                    // Exact ordinal match on the reference Value, and the first match wins.
                    if (_Inventory[i].obj.Value == vm)
                    {
                        r= i;
                        break;

                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Handled Exception: " + e.Message); }
            }
            if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Exit " + r.ToString()); }
            return r;
        }


     // ########################################

        public static bool isVirtualMachineAndRunning(string vm)
        {
            MethodBase mb = null;
            if (logger.IsDebugEnabled)
            {
                mb = MethodInfo.GetCurrentMethod();
                logger.Debug(mb.Name + " Started for vm " + vm);
            }

            try
            {
                // A match that passes both checks does not stop the loop; the scan runs on through
                // _Inventory and then reaches the true at the end.
                for (int i = 0; i < _Inventory.Length; i++)
                {

                    if (_Inventory[i].obj.Value == vm)
                    {
                        // The template flag is compared with the string "True", the form a bool
                        // takes through ToString; any other string, including null, counts as not
                        // a template.
                        if (GetInventoryProperty(i, "summary.config.template") == "True")
                        {
                            if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Exit false"); }
                            return false;
                        }
                        else
                        {
                            // Only the exact string "poweredOn" passes, so suspended, powered-off
                            // and unreadable states all give false.
                            if (GetInventoryProperty(i, "summary.runtime.powerState") != "poweredOn")
                            {
                                if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Exit false"); }
                                return false;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Handled Exception: " + e.Message); }
            }
            if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Exit true"); }
            // true is also the answer for a reference not found in _Inventory and after any caught
            // exception, so the default is to count the VM.
            return true;
        }




     // ########################################

        public static bool isVirtualMachine(string vm)
        {
            MethodBase mb = null;
            if (logger.IsDebugEnabled)
            {
                mb = MethodInfo.GetCurrentMethod();
                logger.Debug(mb.Name + " Started for vm " + vm);
            }

            try
            {
                for (int i = 0; i < _Inventory.Length; i++)
                {

                    // Only a matching entry that is a template gives false; being powered off does
                    // not matter here.
                    if (_Inventory[i].obj.Value == vm)
                    {
                        if (GetInventoryProperty(i, "summary.config.template") == "True")
                        {
                            if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Exit false"); }
                            return false;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Handled Exception: " + e.Message); }
            }
            if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Exit true"); }
            // Everything that is not a template gives true, including references absent from
            // _Inventory and lookups that threw.
            return true;
        }


     // ########################################
        public static int GetNumberofVCPUs(string vm)
        {
            MethodBase mb = null;
            if (logger.IsDebugEnabled)
            {
                mb = MethodInfo.GetCurrentMethod();
                logger.Debug(mb.Name + " Started for vm " + vm);
            }

            try
            {
                for (int i = 0; i < _Inventory.Length; i++)
                {

                    // The template check runs before the power check, so a template is rejected
                    // without reading its power state; both give 0, which lets the summing callers
                    // add the result unconditionally.
                    if (_Inventory[i].obj.Value == vm)
                    {
                        if (GetInventoryProperty(i, "summary.config.template") == "True")
                        {
                            if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Exit 0"); }
                            return 0;
                        }
                        else
                        {
                            if  (GetInventoryProperty(i, "summary.runtime.powerState") != "poweredOn")
                            {
                                if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Exit 0"); }
                                return 0;
                            }
                        }
                        // numCpu is read through GetInventoryPropertyInt and cast to int. The
                        // value is returned only for a powered-on, non-template VM.
                        int r = (int)GetInventoryPropertyInt(i, "summary.config.numCpu");
                        if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Exit " + r.ToString()); }
                        return r;

                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Handled Exception: " + e.Message); }
            }
            if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Exit 0"); }
            // Reached for a reference not in _Inventory or after a caught exception; 0 keeps such
            // VMs out of totals.
            return 0;
        }


     // ########################################
        public static int GetTotalvRAM(string vm)
        {
            MethodBase mb = null;
            if (logger.IsDebugEnabled)
            {
                mb = MethodInfo.GetCurrentMethod();
                logger.Debug(mb.Name + " Started for vm " + vm);
            }

            try
            {
                for (int i = 0; i < _Inventory.Length; i++)
                {

                    if (_Inventory[i].obj.Value == vm)
                    {
                        // Same gate as GetNumberofVCPUs: templates and VMs not in "poweredOn"
                        // contribute 0 to the vRAM totals.
                        if (GetInventoryProperty(i, "summary.config.template") == "True")
                        {
                            if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Exit 0"); }
                            return 0;
                        }
                        else
                        {
                            if (GetInventoryProperty(i, "summary.runtime.powerState") != "poweredOn") 
                            {
                                if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Exit 0"); }
                                return 0;
                            }
                        }
                        // The configured memory size from summary.config.memorySizeMB, cast to
                        // int, is the amount added to the host's vRAM sum.
                        int r = (int)GetInventoryPropertyInt(i, "summary.config.memorySizeMB");
                        if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Exit " + r.ToString()); }
                        return r;

                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Handled Exception: " + e.Message); }
            }
            if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Exit 0"); }
            // Unknown references and caught exceptions give 0, so they add nothing to a host
            // total.
            return 0;
        }



        // ########################################
        public static int GetVMUsedMemory(string vm)
        {
            MethodBase mb = null;
            if (logger.IsDebugEnabled)
            {
                mb = MethodInfo.GetCurrentMethod();
                logger.Debug(mb.Name + " Started for vm " + vm);
            }

            try
            {
                for (int i = 0; i < _Inventory.Length; i++)
                {

                    if (_Inventory[i].obj.Value == vm)
                    {
                        // Templates and VMs not powered on give 0, so only running VMs add guest
                        // memory usage to the totals.
                        if (GetInventoryProperty(i, "summary.config.template") == "True")
                        {
                            if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Exit 0"); }
                            return 0;
                        }
                        else
                        {
                            if (GetInventoryProperty(i, "summary.runtime.powerState") != "poweredOn")
                            {
                                if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Exit 0"); }
                                return 0;
                            }
                        }
                        // Reads summary.quickStats.guestMemoryUsage from the cached inventory, so
                        // the figure is as current as the last inventory fetch.
                        int r = (int)GetInventoryPropertyInt(i, "summary.quickStats.guestMemoryUsage");
                        if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Exit " + r.ToString()); }
                        return r;

                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Handled Exception: " + e.Message); }
            }
            if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Exit 0"); }
            // Unknown references and caught exceptions give 0.
            return 0;
        }



        // ########################################

        public static int GetVMSwappedMemory(string vm)
        {
            MethodBase mb = null;
            if (logger.IsDebugEnabled)
            {
                mb = MethodInfo.GetCurrentMethod();
                logger.Debug(mb.Name + " Started for vm " + vm);
            }

            try
            {
                for (int i = 0; i < _Inventory.Length; i++)
                {

                    if (_Inventory[i].obj.Value == vm)
                    {
                        // Same gate as the other per-VM numbers: a template or a VM not in
                        // "poweredOn" returns 0 before any quick stats are read.
                        if (GetInventoryProperty(i, "summary.config.template") == "True")
                        {
                            if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Exit 0"); }
                            return 0;
                        }
                        else
                        {
                            if (GetInventoryProperty(i, "summary.runtime.powerState") != "poweredOn")
                            {
                                if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Exit 0"); }
                                return 0;
                            }
                        }
                        // Reads summary.quickStats.swappedMemory and casts it to int for the
                        // host-level sum in GetHostInventoryProperty.
                        int r = (int)GetInventoryPropertyInt(i, "summary.quickStats.swappedMemory");
                        if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Exit " + r.ToString()); }
                        return r;

                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Handled Exception: " + e.Message); }
            }
            if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Exit 0"); }
            // Unknown references and caught exceptions give 0, so they do not change a
            // swapped-memory total.
            return 0;
        }


        // ########################################

        public static int GetVMBalloonedMemory(string vm)
        {
            MethodBase mb = null;
            if (logger.IsDebugEnabled)
            {
                mb = MethodInfo.GetCurrentMethod();
                logger.Debug(mb.Name + " Started for vm " + vm);
            }

            try
            {
                for (int i = 0; i < _Inventory.Length; i++)
                {

                    if (_Inventory[i].obj.Value == vm)
                    {
                        // Templates and VMs not powered on return 0, so ballooned memory is summed
                        // for running VMs only.
                        if (GetInventoryProperty(i, "summary.config.template") == "True")
                        {
                            if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Exit 0"); }
                            return 0;
                        }
                        else
                        {
                            if (GetInventoryProperty(i, "summary.runtime.powerState") != "poweredOn")
                            {
                                if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Exit 0"); }
                                return 0;
                            }
                        }
                        // Reads summary.quickStats.balloonedMemory and casts it to int for the
                        // host-level sum.
                        int r = (int)GetInventoryPropertyInt(i, "summary.quickStats.balloonedMemory");
                        if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Exit " + r.ToString()); }
                        return r;

                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Handled Exception: " + e.Message); }
            }
            if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Exit 0"); }
            // Reached for references not in _Inventory or after a caught exception; 0 leaves the
            // host total unchanged.
            return 0;
        }




    }
}
