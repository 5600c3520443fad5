/*
 * Reads datastore, distributed switch and distributed port group details from cached vSphere
 * property-collector results, and searches datastores through the datastore browser. Most
 * accessors take an index into _DatastoreInventory, _DistributedSwitchInventory or
 * _DistributedPortInventory, scan that object's propSet for one property name and cast its value
 * to the expected Vim25Api type. On a missing property, a bad index, a failed cast or any other
 * exception they return a default (null, "" or 0) and log only at debug level. Two thread bodies
 * drive server-side searches: one fills vSANFriendlyNames with folder friendly names from vsan
 * datastores. The other waits for a given thread to stop, then appends every non-folder file of
 * every datastore to _BrowserAllFiles, tagged with a friendly path.
 */
using System;
using System.Security;
using System.Collections;

using System.Threading;

// VMware VIM API
using Vim25Api;

using log4net;

namespace MivaTo
{
   internal partial class VISDK
    {
        /// <summary>
        /// Converts whatever GetVMFSInfo returns for this datastore index and property into a long
        /// with Convert.ToInt64. Any exception from the lookup or the conversion, such as a
        /// FormatException on non-numeric text, makes the method return 0, so a failure looks the
        /// same as a real zero to callers.
        /// </summary>
        public static long GetVMFSInfoInt(int index, string Property)
        {
            // meth is set only when debug logging is on, and each later use sits behind the same
            // IsDebugEnabled check; every method below repeats this pattern.
            System.Reflection.MethodBase meth = null;
            if (logger.IsDebugEnabled)
            {
                meth = System.Reflection.MethodBase.GetCurrentMethod();
                logger.Debug(meth.Name + " Started for index and property " + index + ", " + Property);
            }

            try
            {
                // The exit message is written before the conversion runs, so a failing conversion
                // logs both "Exit" and "Exit 0".
                if (logger.IsDebugEnabled) { logger.Debug(meth.Name + " Exit"); }
                return Convert.ToInt64(GetVMFSInfo(index, Property));
            }

            catch (Exception e)
            {
                if (logger.IsDebugEnabled) { logger.Debug(meth.Name + " Handled Exception: " + e.Message); }
                if (logger.IsDebugEnabled) { logger.Debug(meth.Name + " Exit 0"); }
                return 0;
            }
        }


        /// <summary>
        /// Returns the datastore's "iormConfiguration" property from the cached propSet. The first
        /// matching name wins. Null comes back when the property is absent, the index is out of
        /// range or the value is not a StorageIORMInfo.
        /// </summary>
        public static StorageIORMInfo GetSIOCInfo(int index)
        {
            System.Reflection.MethodBase meth = null;
            if (logger.IsDebugEnabled)
            {
                meth = System.Reflection.MethodBase.GetCurrentMethod();
                logger.Debug(meth.Name + " Started for index " + index);
            }

            StorageIORMInfo strgioinfo = null;

            try
            {
                // Each _DatastoreInventory entry is a single ObjectContent, whereas the switch and
                // port inventories below hold an ObjectContent array per entry.
                DynamicProperty[] dp = _DatastoreInventory[index].propSet;
                for (int i = 0; i < dp.Length; i++)
                {

                    if (dp[i].name == "iormConfiguration")
                    {
                        strgioinfo = (StorageIORMInfo)dp[i].val;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) { logger.Debug(meth.Name + " Handled Exception: " + e.Message); }
            }
            if (logger.IsDebugEnabled) { logger.Debug(meth.Name + " Exit StorageIORMInfo"); }
            return strgioinfo;
        }


        /// <summary>
        /// Returns the datastore's cached "parent" reference exactly as stored, without checking
        /// what kind of object it points to, or null if it is missing. The result can be passed to
        /// GetStoragePodInfo.
        /// </summary>
        public static ManagedObjectReference GetStoragePodMor(int index)
        {
            System.Reflection.MethodBase meth = null;
            if (logger.IsDebugEnabled)
            {
                meth = System.Reflection.MethodBase.GetCurrentMethod();
                logger.Debug(meth.Name + " Started for index " + index);
            }

            ManagedObjectReference StoragePodMor = null;


            try
            {
                DynamicProperty[] dp = _DatastoreInventory[index].propSet;
                for (int i = 0; i < dp.Length; i++)
                {

                    if (dp[i].name == "parent")
                    {
                        StoragePodMor = (ManagedObjectReference)dp[i].val;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) { logger.Debug(meth.Name + " Handled Exception: " + e.Message); }
            }
            if (logger.IsDebugEnabled) { logger.Debug(meth.Name + " Exit GetStoragePodMor"); }
            return StoragePodMor;
        }

        /// <summary>
        /// Performs a live property-collector query for the "summary" of the referenced object,
        /// rather than reading any cached inventory. It returns the raw ObjectContent array, or
        /// null if the query throws.
        /// </summary>
        public static ObjectContent[] GetStoragePodInfo(ManagedObjectReference mor)
        {
            System.Reflection.MethodBase meth = null;
            if (logger.IsDebugEnabled)
            {
                meth = System.Reflection.MethodBase.GetCurrentMethod();
                logger.Debug(meth.Name + " Started");
            }

            ObjectContent[] StoragePodInfo = null;


            try
            {
                // Builds a new reference that carries only type and Value. A null mor throws here,
                // and the method then returns null.
                ManagedObjectReference moref = new ManagedObjectReference();
                moref.type = mor.type;
                moref.Value = mor.Value;

                StoragePodInfo = GetObjectProperties(__sic.propertyCollector, moref, new String[] { "summary" });

            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) { logger.Debug(meth.Name + " Handled Exception: " + e.Message); }
            }

            if (logger.IsDebugEnabled) { logger.Debug(meth.Name + " Exit GetStoragePodInfo[]"); }
            return StoragePodInfo;
        }

        /// <summary>
        /// Returns the "config" property of one distributed switch as a DVSConfigInfo, or null if
        /// it is absent or any step throws.
        /// </summary>
        public static DVSConfigInfo GetdvSwitchInfo(int index)
        {
            System.Reflection.MethodBase meth = null;
            if (logger.IsDebugEnabled)
            {
                meth = System.Reflection.MethodBase.GetCurrentMethod();
                logger.Debug(meth.Name + " Started for index " + index);
            }

            DVSConfigInfo dvSwitchInfo = null;

            try
            {
                // Each switch entry is cast to an ObjectContent array, and only element 0 is read.
                // An empty array throws IndexOutOfRangeException, which is caught and yields null.
                ObjectContent[] dvSwitchInventory = (ObjectContent[])_DistributedSwitchInventory[index];

                DynamicProperty[] dp = dvSwitchInventory[0].propSet;
                for (int i = 0; i < dp.Length; i++)
                {

                    if (dp[i].name == "config")
                    {
                        dvSwitchInfo = (DVSConfigInfo)dp[i].val;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) { logger.Debug(meth.Name + " Handled Exception: " + e.Message); }
            }
            if (logger.IsDebugEnabled) { logger.Debug(meth.Name + " Exit DVSConfigInfo"); }
            return dvSwitchInfo;
        }

        /// <summary>
        /// Returns the managed object id string (obj.Value) of the switch at this index, which is
        /// the value GetdvSwitchName matches against; null on any failure.
        /// </summary>
        public static string GetdvSwitchObjectID(int index)
        {
            System.Reflection.MethodBase meth = null;
            if (logger.IsDebugEnabled)
            {
                meth = System.Reflection.MethodBase.GetCurrentMethod();
                logger.Debug(meth.Name + " Started for index " + index);
            }

            string objectID = null;

            try
            {
                ObjectContent[] dvSwitchInventory = (ObjectContent[])_DistributedSwitchInventory[index];
                objectID = dvSwitchInventory[0].obj.Value;
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) { logger.Debug(meth.Name + " Handled Exception: " + e.Message); }
            }
            if (logger.IsDebugEnabled) { logger.Debug(meth.Name + " Exit GetdvSwitchObjectID"); }
            return objectID;

        }

        /// <summary>
        /// Reverse lookup from a switch object id to its display name. The method finds the entry
        /// whose id equals name and reads the name from that entry's summary. For example, if the
        /// third entry matches, index is 2 and GetdvSwitchSummary(2).name is returned. No match
        /// returns null.
        /// </summary>
        public static string GetdvSwitchName(string name)
        {
            System.Reflection.MethodBase meth = null;
            if (logger.IsDebugEnabled)
            {
                meth = System.Reflection.MethodBase.GetCurrentMethod();
                logger.Debug(meth.Name + " Started for name " + name);
            }

            string dvSwitchname = null;

            try
            {
                // index advances in step with the foreach so the matched position can be handed to
                // the index-based GetdvSwitchSummary; this relies on the collection enumerating in
                // index order.
                int index = 0;
                foreach (ObjectContent[] dvSwitchInventory in _DistributedSwitchInventory)
                {

                    if (dvSwitchInventory[0].obj.Value == name)
                    {
                        // If that switch has no summary, GetdvSwitchSummary returns null and
                        // reading .name throws. The catch below then leaves the result null.
                        dvSwitchname = GetdvSwitchSummary(index).name;
                        break;
                    }
                    index = index + 1;
                } //foreach        

            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) { logger.Debug(meth.Name + " Handled Exception: " + e.Message); }
            }
            if (logger.IsDebugEnabled) { logger.Debug(meth.Name + " Exit " + dvSwitchname); }
            return dvSwitchname;

        }


        /// <summary>
        /// Reads the same "config" property as GetdvSwitchInfo but casts it to the VMware-specific
        /// subtype. A config of any other type throws InvalidCastException, which is caught and
        /// yields null.
        /// </summary>
        public static VMwareDVSConfigInfo GetdvVMwareSwitchInfo(int index)
        {
            System.Reflection.MethodBase meth = null;
            if (logger.IsDebugEnabled)
            {
                meth = System.Reflection.MethodBase.GetCurrentMethod();
                logger.Debug(meth.Name + " Started for index " + index);
            }

            VMwareDVSConfigInfo dvSwitchConfigInfo = null;

            try
            {
                ObjectContent[] dvSwitchInventory = (ObjectContent[])_DistributedSwitchInventory[index];

                DynamicProperty[] dp = dvSwitchInventory[0].propSet;
                for (int i = 0; i < dp.Length; i++)
                {

                    if (dp[i].name == "config")
                    {
                        dvSwitchConfigInfo = (VMwareDVSConfigInfo)dp[i].val;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) { logger.Debug(meth.Name + " Handled Exception: " + e.Message); }
            }
            if (logger.IsDebugEnabled) { logger.Debug(meth.Name + " Exit VMwareDVSConfigInfo"); }
            return dvSwitchConfigInfo;
        }

        /// <summary>
        /// Returns the switch's "summary" property as a DVSSummary. GetdvSwitchName depends on it
        /// for switch names.
        /// </summary>
        public static DVSSummary GetdvSwitchSummary(int index)
        {
            System.Reflection.MethodBase meth = null;
            if (logger.IsDebugEnabled)
            {
                meth = System.Reflection.MethodBase.GetCurrentMethod();
                logger.Debug(meth.Name + " Started for index " + index);
            }

            DVSSummary dvSwitchSummary = null;

            try
            {
                ObjectContent[] dvSwitchInventory = (ObjectContent[])_DistributedSwitchInventory[index];

                DynamicProperty[] dp = dvSwitchInventory[0].propSet;
                for (int i = 0; i < dp.Length; i++)
                {

                    if (dp[i].name == "summary")
                    {
                        dvSwitchSummary = (DVSSummary)dp[i].val;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) { logger.Debug(meth.Name + " Handled Exception: " + e.Message); }
            }
            if (logger.IsDebugEnabled) { logger.Debug(meth.Name + " Exit DVSSummary"); }
            return dvSwitchSummary;
        }


        /// <summary>
        /// Port group counterpart of GetdvSwitchInfo. It reads "config" from element 0 of the
        /// _DistributedPortInventory entry and casts it to DVPortgroupConfigInfo.
        /// </summary>
        public static DVPortgroupConfigInfo GetdvPortInfo(int index)
        {
            System.Reflection.MethodBase meth = null;
            if (logger.IsDebugEnabled)
            {
                meth = System.Reflection.MethodBase.GetCurrentMethod();
                logger.Debug(meth.Name + " Started for index " + index);
            }

            DVPortgroupConfigInfo dvPortInfo = null;

            try
            {
                ObjectContent[] dvport = (ObjectContent[])_DistributedPortInventory[index];

                DynamicProperty[] dp = dvport[0].propSet;
                for (int i = 0; i < dp.Length; i++)
                {

                    if (dp[i].name == "config")
                    {
                        dvPortInfo = (DVPortgroupConfigInfo)dp[i].val;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) { logger.Debug(meth.Name + " Handled Exception: " + e.Message); }
            }
            if (logger.IsDebugEnabled) { logger.Debug(meth.Name + " Exit DVPortgroupConfigInfo"); }
            return dvPortInfo;
        }

        /// <summary>
        /// Returns the managed object id string of the port group at this index, or null if the
        /// entry is missing or empty.
        /// </summary>
        public static string GetdvPortObjectID(int index)
        {
            System.Reflection.MethodBase meth = null;
            if (logger.IsDebugEnabled)
            {
                meth = System.Reflection.MethodBase.GetCurrentMethod();
                logger.Debug(meth.Name + " Started for index " + index);
            }

            string objectID = null;

            try
            {
                ObjectContent[] dvport = (ObjectContent[])_DistributedPortInventory[index];
                objectID = dvport[0].obj.Value;
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) { logger.Debug(meth.Name + " Handled Exception: " + e.Message); }
            }
            if (logger.IsDebugEnabled) { logger.Debug(meth.Name + " Exit DVPortgroupConfigInfo"); }
            return objectID;
        }

        /// <summary>
        /// Returns the port group's "summary" property cast to NetworkSummary, null when absent or
        /// on any exception.
        /// </summary>
        public static NetworkSummary GetdvPortSummary(int index)
        {
            System.Reflection.MethodBase meth = null;
            if (logger.IsDebugEnabled)
            {
                meth = System.Reflection.MethodBase.GetCurrentMethod();
                logger.Debug(meth.Name + " Started for index " + index);
            }

            NetworkSummary dvPortSummary = null;

            try
            {
                ObjectContent[] dvport = (ObjectContent[])_DistributedPortInventory[index];

                DynamicProperty[] dp = dvport[0].propSet;
                for (int i = 0; i < dp.Length; i++)
                {

                    if (dp[i].name == "summary")
                    {
                        dvPortSummary = (NetworkSummary)dp[i].val;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) { logger.Debug(meth.Name + " Handled Exception: " + e.Message); }
            }
            if (logger.IsDebugEnabled) { logger.Debug(meth.Name + " Exit NetworkSummary"); }
            return dvPortSummary;
        }

        /// <summary>
        /// Adds the uncommitted bytes of every VM on this datastore to Uncommitted. The method adds
        /// to the existing value instead of resetting it, so the caller must initialise it, and
        /// calling twice counts everything twice. An exception partway through leaves a partial sum
        /// in place.
        /// </summary>
        public static void GetDatastoreProvisionedSpace(int index, ref long Uncommitted)
        {
            System.Reflection.MethodBase meth = null;
            if (logger.IsDebugEnabled)
            {
                meth = System.Reflection.MethodBase.GetCurrentMethod();
                logger.Debug(meth.Name + " Started for index " + index);
            }

            try
            {
                DynamicProperty[] dp = _DatastoreInventory[index].propSet;
                for (int i = 0; i < dp.Length; i++)
                {
                    if (dp[i].name == "vm")
                    {
                        // The datastore's "vm" property lists references to the virtual machines
                        // that have files on it.
                        ManagedObjectReference[] vms = (ManagedObjectReference[])dp[i].val;
                        foreach (ManagedObjectReference mo in vms)
                        {
                            // Translates the VM's object id into its position in the VM inventory,
                            // because the usage lookup below is index-based.
                            int indexVM = GetIndexforThisVM(mo.Value);


                            VirtualMachineUsageOnDatastore[] vmds = GetVirtualMachineUsageOnDatastore(indexVM);
                            // A VM's usage list has one entry per datastore it touches, not just
                            // this one.
                            foreach (VirtualMachineUsageOnDatastore vmd in vmds)
                            {
                                // Only the entry for this datastore is counted. For example, a VM
                                // with 10 GB uncommitted here and 5 GB on another datastore adds
                                // just the 10 GB.
                                if (vmd.datastore.Value == _DatastoreInventory[index].obj.Value)
                                {
                                    Uncommitted = Uncommitted + vmd.uncommitted;
                                }
                            }

                        }
                    }
                }

            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) { logger.Debug(meth.Name + " Handled Exception: " + e.Message); }
            }

            if (logger.IsDebugEnabled) { logger.Debug(meth.Name + " Exit " + Uncommitted.ToString()); }

        }


        /// <summary>
        /// Returns the datastore's managed object id. Unlike the switch and port id getters, it
        /// returns an empty string instead of null when the index is bad.
        /// </summary>
        public static string GetDatastoreObjectID(int index)
        {
            System.Reflection.MethodBase meth = null;
            if (logger.IsDebugEnabled)
            {
                meth = System.Reflection.MethodBase.GetCurrentMethod();
                logger.Debug(meth.Name + " Started for index " + index);
            }

            string objectID = "";

            try
            {
                objectID = _DatastoreInventory[index].obj.Value;
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) { logger.Debug(meth.Name + " Handled Exception: " + e.Message); }
            }
            if (logger.IsDebugEnabled) { logger.Debug(meth.Name + " Exit " + objectID); }
            return objectID;

        }
        /// <summary>
        /// Returns the datastore's cached "info" property as a DatastoreInfo, or null if it is
        /// missing or any step throws.
        /// </summary>
        public static DatastoreInfo GetDataStoreInfo(int index)
        {
            System.Reflection.MethodBase meth = null;
            if (logger.IsDebugEnabled)
            {
                meth = System.Reflection.MethodBase.GetCurrentMethod();
                logger.Debug(meth.Name + " Started for index " + index);
            }

            DatastoreInfo dtinfo = null;
            try
            {
                DynamicProperty[] dp = _DatastoreInventory[index].propSet;
                for (int i = 0; i < dp.Length; i++)
                {

                    if (dp[i].name == "info")
                    {

                        dtinfo = (DatastoreInfo)dp[i].val;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) { logger.Debug(meth.Name + " Handled Exception: " + e.Message); }
            }
            if (logger.IsDebugEnabled) { logger.Debug(meth.Name + " Exit GetDatastoreInfo"); }
            return dtinfo;
        }

        /// <summary>
        /// Thread body that gathers folder friendly names from vsan datastores. It starts one
        /// non-recursive browser search per datastore and waits for it to finish. Folder paths that
        /// carry a friendly name are mapped to that name, and per-datastore exceptions are recorded
        /// in _BrowserResultErrors.
        /// </summary>
        public static void SearchDatastoreFriendlyNamesThread()
        {
            System.Reflection.MethodBase meth = null;
            if (logger.IsDebugEnabled)
            {
                meth = System.Reflection.MethodBase.GetCurrentMethod();
                if (logger.IsDebugEnabled) { logger.Debug(meth.Name + " Start SearchDatastoreFriendlyNamesThread"); }
            }

            // The synchronized wrappers write through to the shared vSANFriendlyNames and
            // _BrowserResultErrors collections, so anything added here lands in those fields.
            Hashtable allFriendlyNames = Hashtable.Synchronized(vSANFriendlyNames);
            ArrayList allErrors = ArrayList.Synchronized(_BrowserResultErrors);

            try
            {
                // Datastores are handled one at a time. A failure on one is caught inside the
                // loop, and the next datastore is still processed.
                for (int i = 0; i < VISDK.DatastoreInventoryCounter; i++)
                {
                    // datastore type = vsan ?
                    try { if (VISDK.GetDatastoreInventoryProperty(i, "summary.type") != "vsan") { continue; } }
                    catch { }

                    // If reading summary.type throws, the empty catch above skips the continue, so
                    // that datastore is searched as though it were vsan.
                    string datastoreName = VISDK.GetDatastoreInventoryProperty(i, "summary.name");

                    try
                    {
                        // The datastore browser object is the target of the search task.
                        ManagedObjectReference morDatastoreBrowser = VISDK.GetVMFSBrowser(i);


                        if (logger.IsDebugEnabled) { logger.Debug(meth.Name + " Start SearchDatastoreFriendlyNames_Task for " + datastoreName); }
                        FileQueryFlags fileQueryFlags = new FileQueryFlags();
                        // Sizes are requested. fileOwner is set to false together with
                        // fileOwnerSpecified, because the SOAP serializer sends an optional bool
                        // only when its Specified flag is true.
                        fileQueryFlags.fileSize = true;

                        HostDatastoreBrowserSearchSpec searchSpec = new HostDatastoreBrowserSearchSpec();
                        searchSpec.details = fileQueryFlags;
                        searchSpec.details.fileOwner = false;
                        searchSpec.details.fileOwnerSpecified = true;
                        // The "*" pattern matches every entry. The path "[name]" is the datastore
                        // root, and SearchDatastore_Task lists only that folder, not its
                        // subfolders.
                        searchSpec.matchPattern = new string[] { "*" };

                        HostDatastoreBrowserSearchResults searchResult = null;
                        ManagedObjectReference morTask = __service.SearchDatastore_Task(morDatastoreBrowser, "[" + datastoreName + "]", searchSpec);
                        if (logger.IsDebugEnabled) { logger.Debug(meth.Name + " " + morTask.Value + " Started SearchDatastoreFriendlyNames_Task for " + datastoreName); }

                        if (!object.Equals(morTask, null))
                        {
                            if (logger.IsDebugEnabled) { logger.Debug(meth.Name + " " + morTask.Value + " Wait for values SearchDatastoreFriendlyNames_Task for " + datastoreName); }
                            // WaitForValues blocks until the task's info.state becomes success or
                            // error, and result[0] holds the state that ended the wait.
                            object[] result = WaitForValues(morTask, new String[] { "info.state", "info.error" }, new String[] { "state" }, new object[][] { new object[] { TaskInfoState.success, TaskInfoState.error } });
                            if (logger.IsDebugEnabled) { logger.Debug(meth.Name + " " + morTask.Value + " End wait for values SearchDatastoreFriendlyNames_Task for " + datastoreName + " TaskInfoState = " + result[0].ToString()); }

                            if (result[0].Equals(TaskInfoState.success))
                            {
                                // On success, the TaskInfo is read again from the server, and its
                                // result is taken from the first property of the first returned
                                // object. A task that ends in error leaves searchResult null, so
                                // no entry is added to allErrors for it.
                                searchResult = (HostDatastoreBrowserSearchResults)((TaskInfo)GetObjectProperties(_sic.propertyCollector, morTask, new String[] { "info" })[0].propSet[0].val).result;
                            }
                            if (logger.IsDebugEnabled) { logger.Debug(meth.Name + " " + morTask.Value + " End wait for SearchDatastoreFriendlyNames_Task for " + datastoreName); }
                        }
                        if (logger.IsDebugEnabled && object.Equals(searchResult, null)) { logger.Debug(meth.Name + " " + morTask.Value + " SearchResult is null for " + datastoreName); }
                        if (!object.Equals(searchResult, null))
                        {
                            if (logger.IsDebugEnabled) { logger.Debug(meth.Name + " " + morTask.Value + " Loop for all search results in datastore " + datastoreName); }
                            foreach (FileInfo fi in searchResult.file)
                            {
                                string FileType = fi.GetType().Name;
                                // Only folder entries with a friendly name are kept. Plain files
                                // and unnamed folders are skipped.
                                if (FileType == "FolderFileInfo" && fi.friendlyName != null)
                                {
                                    // Hashtable.Add throws on a path that is already a key. The
                                    // catch below then records an error, and the rest of that
                                    // datastore's files are not processed.
                                    allFriendlyNames.Add((string)fi.path, (string)fi.friendlyName);
                                }
                            } //foreach     
                        }

                    } // try

                    catch (Exception e)
                    {
                        if (logger.IsDebugEnabled) { logger.Debug(meth.Name + " Handled Exception: " + e.Message); }
                        // Each error entry is the datastore name, a comma, and the full exception
                        // text including its stack trace.
                        allErrors.Add(datastoreName + ", " + e);

                    } //catch

                } //for (int i = 0; i < VISDK.DatastoreInventoryCounter; i++) 

            } //try

            catch (Exception e)
            {
                if (logger.IsDebugEnabled) { logger.Debug(meth.Name + " Handled Exception: " + e.Message); }
            }

            if (logger.IsDebugEnabled) { logger.Debug(meth.Name + " Exit SearchDatastoreFriendlyNames"); }
        }


        /// <summary>
        /// Thread body that lists every non-folder file on every datastore. It first polls until
        /// SearchDatastoreThread has stopped, so the two searches never run against the server at
        /// the same time. It then starts one recursive browser search per datastore and appends a
        /// _VMFileObject per file to _BrowserAllFiles.
        /// </summary>
        public static void SearchDatastoreThreadForFileInfo(Thread SearchDatastoreThread)
        {
            System.Reflection.MethodBase meth = null;
            if (logger.IsDebugEnabled)
            {
                meth = System.Reflection.MethodBase.GetCurrentMethod();
                if (logger.IsDebugEnabled) { logger.Debug(meth.Name + " Start SearchDatastoreThreadForFileInfo"); }
            }

            // wait for SearchDatastoreThread is finished to avoid concurrent call on the server
            while (true)
            {
                if (logger.IsDebugEnabled) { logger.Debug(meth.Name + " Wait for SearchDatastoreThread thread"); }

                // Only the exact Stopped state ends the wait. A thread that was never started
                // stays Unstarted, so the caller must start it before this runs.
                if (SearchDatastoreThread.ThreadState == ThreadState.Stopped)
                {
                    break;
                }
                // Polls once a second and logs on every pass while waiting.
                Thread.Sleep(1000);
            }
            if (logger.IsDebugEnabled) { logger.Debug(meth.Name + " SearchDatastoreThread thread is finished"); }


            try
            {
                // No type filter applies here, unlike the friendly-name search, so every datastore
                // in the inventory is browsed.
                for (int i = 0; i < VISDK.DatastoreInventoryCounter; i++)
                {
                    string datastoreName = VISDK.GetDatastoreInventoryProperty(i, "summary.name");

                    try
                    {
                        ManagedObjectReference morDatastoreBrowser = VISDK.GetVMFSBrowser(i);

                        if (logger.IsDebugEnabled) { logger.Debug(meth.Name + " Start searchDatastoreSubFolders_Task for " + datastoreName); }
                        FileQueryFlags fileQueryFlags = new FileQueryFlags();
                        fileQueryFlags.fileSize = true;

                        HostDatastoreBrowserSearchSpec searchSpec = new HostDatastoreBrowserSearchSpec();
                        searchSpec.details = fileQueryFlags;
                        // Owner, size and type details are all requested for each file.
                        searchSpec.details.fileOwner = true;
                        searchSpec.details.fileOwnerSpecified = true;
                        searchSpec.details.fileSize = true;
                        searchSpec.details.fileType = true;
                        searchSpec.matchPattern = new string[] { "*" };


                        HostDatastoreBrowserSearchResults[] allSearchResults = null;
                        // SearchDatastoreSubFolders_Task walks the whole tree under the datastore
                        // root and yields one result per folder, hence the array cast on success.
                        ManagedObjectReference morTask = __service.SearchDatastoreSubFolders_Task(morDatastoreBrowser, "[" + datastoreName + "]", searchSpec);
                        if (logger.IsDebugEnabled) { logger.Debug(meth.Name + " " + morTask.Value + " Started searchDatastoreSubFolders_Task for " + datastoreName); }

                        if (!object.Equals(morTask, null))
                        {
                            if (logger.IsDebugEnabled) { logger.Debug(meth.Name + " " + morTask.Value + " Wait for values searchDatastoreSubFolders_Task for " + datastoreName); }
                            object[] result = WaitForValues(morTask, new String[] { "info.state", "info.error" }, new String[] { "state" }, new object[][] { new object[] { TaskInfoState.success, TaskInfoState.error } });
                            if (logger.IsDebugEnabled) { logger.Debug(meth.Name + " " + morTask.Value + " End wait for values searchDatastoreSubFolders_Task for " + datastoreName + " TaskInfoState = " + result[0].ToString()); }

                            if (result[0].Equals(TaskInfoState.success))
                            {
                                allSearchResults = (HostDatastoreBrowserSearchResults[])((TaskInfo)GetObjectProperties(_sic.propertyCollector, morTask, new String[] { "info" })[0].propSet[0].val).result;
                            }
                            if (logger.IsDebugEnabled) { logger.Debug(meth.Name + " " + morTask.Value + " End wait for searchDatastoreSubFolders_Task for " + datastoreName); }
                        }
                        if (logger.IsDebugEnabled && object.Equals(allSearchResults, null)) { logger.Debug(meth.Name + " " + morTask.Value + " SearchResult is null for " + datastoreName); }
                        if (!object.Equals(allSearchResults, null))
                        {
                            if (logger.IsDebugEnabled) { logger.Debug(meth.Name + " " + morTask.Value + " Loop for all search fileInfo results in datastore " + datastoreName); }
                            _VMFileObject vmFileObject;

                            foreach (HostDatastoreBrowserSearchResults searchResult in allSearchResults)
                            {
                                // convert datastore path to friendly path
                                string friendlyPath = null;
                                // The friendly path is resolved once per folder and shared by
                                // every file in it.
                                friendlyPath = GetFriendlyPath(searchResult.folderPath);

                                if (!object.Equals(searchResult.file, null))
                                {
                                    foreach (FileInfo fi in searchResult.file)
                                    {
                                        // ToString gives the namespace-qualified type name.
                                        // Removing "Vim25Api." leaves the bare class name for the
                                        // folder test and for the stored fileType.
                                        string FileType = fi.GetType().ToString();
                                        FileType = FileType.Replace("Vim25Api.", "");

                                        // Folders are left out. Every other entry becomes one
                                        // record holding its datastore, raw folder path, friendly
                                        // path, name, type and size.
                                        if (FileType != "FolderFileInfo")
                                        {
                                            // add browser all file with extension
                                            vmFileObject = new _VMFileObject();
                                            vmFileObject.dataStoreName = datastoreName;
                                            vmFileObject.pathName = searchResult.folderPath;
                                            vmFileObject.friendlyPathName = friendlyPath;
                                            vmFileObject.fileName = fi.path;
                                            vmFileObject.fileType = FileType;
                                            vmFileObject.fileSize = fi.fileSize;
                                            // Records are appended to the shared list, which is
                                            // not cleared here, so a second run adds the same
                                            // files again.
                                            _BrowserAllFiles.Add(vmFileObject);
                                        }

                                    } //foreach     

                                }

                            } //foreach     

                        }

                    } // try

                    catch (Exception e)
                    {
                        // Failures here are only logged, not added to _BrowserResultErrors, and
                        // the loop moves on to the next datastore.
                        if (logger.IsDebugEnabled) { logger.Debug(meth.Name + " Handled Exception: " + e.Message); }

                    } //catch

                } //for (int i = 0; i < VISDK.DatastoreInventoryCounter; i++) 

            } //try

            catch (Exception e)
            {
                if (logger.IsDebugEnabled) { logger.Debug(meth.Name + " Handled Exception: " + e.Message); }
            }

            if (logger.IsDebugEnabled) { logger.Debug(meth.Name + " Exit SearchDatastoreThreadForFileInfo"); }
        }





    } // class

} // namespace
