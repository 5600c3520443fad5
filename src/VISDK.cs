/*
 * Reads values out of the cached vSphere inventory arrays held by the partial VISDK class, and
 * runs a background scan of every datastore for virtual machine files. SearchDatastoreThread first
 * waits for another thread to stop. It then takes each datastore index in turn: it gets the
 * datastore's browser from GetVMFSBrowser, starts a server-side subfolder search and waits for
 * that task. Kept paths go to _BrowserResult, and each datastore that fails adds one entry to
 * _BrowserResultErrors. The other methods are index-based lookups into _HostInventory,
 * _DatastoreInventory, _ClusterInventory, _Inventory, _ResourcePoolInventory and _ResourcePool,
 * which must already be filled. Each lookup catches its own exceptions and returns null (or 0 for
 * the numeric one) instead of throwing.
 */
using Vim25Api;
using log4net;
using System;
using System.Reflection;
using System.Threading;

namespace MivaTo
{
    internal partial class VISDK
    {
        /// <summary>
        /// Blocks until the given thread has stopped, then scans datastore indexes 0 to
        /// DatastoreInventoryCounter - 1. Results accumulate in the shared _BrowserResult and
        /// _BrowserResultErrors collections. This method does not clear them, so anything already
        /// in them stays ahead of the new entries.
        /// </summary>
        public static void SearchDatastoreThread(Thread SearchDatastoreFriendlyNames)
        {
            // currentMethod is resolved only when debug logging is on at entry, and every later
            // use of it in this method sits behind an IsDebugEnabled check.
            MethodBase currentMethod = null;
            if (VISDK.logger.IsDebugEnabled)
            {
                currentMethod = MethodBase.GetCurrentMethod();
                VISDK.logger.Debug(currentMethod.Name + " Start SearchDatastoreThread");
            }
            // Checks the other thread's state once a second and leaves the loop only when it reads
            // Stopped, so the datastore scan begins only after that thread has ended.
            while (true)
            {
                if (VISDK.logger.IsDebugEnabled)
                    VISDK.logger.Debug(currentMethod.Name + " Wait for SearchDatastoreFriendlyNames thread");
                if (SearchDatastoreFriendlyNames.ThreadState != ThreadState.Stopped)
                    Thread.Sleep(1000);
                else
                    break;
            }
            if (VISDK.logger.IsDebugEnabled)
                VISDK.logger.Debug(currentMethod.Name + " SearchDatastoreFriendlyNames thread is finished");
            // An exception that escapes the per-datastore try ends the whole scan for the
            // remaining datastores and is only logged, not recorded in _BrowserResultErrors. One
            // example is an exception from GetDatastoreInventoryProperty, which sits outside the
            // inner try.
            try
            {
                for (int index = 0; index < VISDK.DatastoreInventoryCounter; ++index)
                {
                    // The datastore name is read before the inner try so that the catch below can
                    // label its error entry with it.
                    string propertyOrEntity = VISDK.GetDatastoreInventoryProperty(index, "summary.name");
                    // The inner try isolates each datastore: a failure anywhere in the search,
                    // wait or filtering adds one error entry and the loop moves on to the next
                    // index.
                    try
                    {
                        ManagedObjectReference managedObjectReference = VISDK.GetVMFSBrowser(index);
                        if (VISDK.logger.IsDebugEnabled)
                            VISDK.logger.Debug(currentMethod.Name + " Start searchDatastoreSubFolders_Task for " + propertyOrEntity);
                        // The search details end with fileOwner requested and fileSize off. The
                        // fileSize = true set on the flags object is overwritten two lines later
                        // through browserSearchSpec.details, which refers to that same object.
                        FileQueryFlags fileQueryFlags = new FileQueryFlags();
                        fileQueryFlags.fileSize = true;
                        HostDatastoreBrowserSearchSpec browserSearchSpec = new HostDatastoreBrowserSearchSpec();
                        browserSearchSpec.details = fileQueryFlags;
                        browserSearchSpec.details.fileOwner = true;
                        browserSearchSpec.details.fileOwnerSpecified = true;
                        browserSearchSpec.details.fileSize = false;
                        // Only files with these three extensions are returned by the server
                        // search, so every later filter works on configuration, template and disk
                        // file names alone.
                        browserSearchSpec.matchPattern = new string[3]
                        {
              "*.vmx",
              "*.vmtx",
              "*.vmdk"
                        };
                        HostDatastoreBrowserSearchResults[] datastoreBrowserSearchResultsArray = null;
                        // The search root is the datastore name in square brackets, e.g. "[ds1]",
                        // the datastore path form used by the API. The call returns a task
                        // reference at once while the search runs on the server.
                        ManagedObjectReference task = VISDK.__service.SearchDatastoreSubFolders_Task(managedObjectReference, "[" + propertyOrEntity + "]", browserSearchSpec);
                        if (VISDK.logger.IsDebugEnabled)
                            VISDK.logger.Debug(currentMethod.Name + " " + task.Value + " Started searchDatastoreSubFolders_Task for " + propertyOrEntity);
                        if (task != null)
                        {
                            if (VISDK.logger.IsDebugEnabled)
                                VISDK.logger.Debug(currentMethod.Name + " " + task.Value + " Wait for values searchDatastoreSubFolders_Task for " + propertyOrEntity);
                            // Blocks until the task's info.state reaches success or error. The
                            // code then reads objArray[0] as that final state, matching the order
                            // of the requested properties.
                            object[] objArray = VISDK.WaitForValues(task, new string[2]
                            {
                "info.state",
                "info.error"
                            }, new string[1] { "state" }, new object[1][]
                            {
                new object[2]
                {
                    TaskInfoState.success,
                    TaskInfoState.error
                }
                            });
                            if (VISDK.logger.IsDebugEnabled)
                                VISDK.logger.Debug(currentMethod.Name + " " + task.Value + " End wait for values searchDatastoreSubFolders_Task for " + propertyOrEntity + " TaskInfoState = " + objArray[0].ToString());
                            // Only on success is the task's info fetched again through the
                            // property collector, and its result cast to the results array. On
                            // error the array stays null, so the datastore yields no paths and no
                            // error entry.
                            if (objArray[0].Equals(TaskInfoState.success))
                                datastoreBrowserSearchResultsArray = (HostDatastoreBrowserSearchResults[])((TaskInfo)VISDK.GetObjectProperties(VISDK._sic.propertyCollector, task, new string[1] { "info" })[0].propSet[0].val).result;
                            if (VISDK.logger.IsDebugEnabled)
                                VISDK.logger.Debug(currentMethod.Name + " " + task.Value + " End wait for searchDatastoreSubFolders_Task for " + propertyOrEntity);
                        }
                        // A null result array is reported only in the debug log. The datastore
                        // then contributes nothing, and the loop continues with the next index.
                        if (datastoreBrowserSearchResultsArray == null && VISDK.logger.IsDebugEnabled)
                            VISDK.logger.Debug(currentMethod.Name + " " + task.Value + " SearchResult is null for " + propertyOrEntity);
                        if (datastoreBrowserSearchResultsArray != null)
                        {
                            if (VISDK.logger.IsDebugEnabled)
                                VISDK.logger.Debug(currentMethod.Name + " " + task.Value + " Loop for all search results in datastore " + propertyOrEntity);
                            foreach (HostDatastoreBrowserSearchResults browserSearchResults in datastoreBrowserSearchResultsArray)
                            {
                                // Each result describes one folder; a folder whose file array is
                                // null has no matching files and is passed over.
                                if (browserSearchResults.file != null)
                                {
                                    foreach (FileInfo fileInfo in browserSearchResults.file)
                                    {
                                        // Joins folder and file name with exactly one slash. For
                                        // example, folderPath "[ds1] vm1" with path "vm1.vmx"
                                        // gives "[ds1] vm1/vm1.vmx", and folderPath "[ds1] vm1/"
                                        // gives the same string without doubling the slash.
                                        string str = browserSearchResults.folderPath;
                                        if (str.EndsWith("/"))
                                            str = browserSearchResults.folderPath + fileInfo.path;
                                        else
                                            str = browserSearchResults.folderPath + "/" + fileInfo.path;
                                        if (VISDK.logger.IsDebugEnabled)
                                            VISDK.logger.Debug(currentMethod.Name + " " + task.Value + " searchResult = " + str);
                                        string vmpath;
                                        // Replacing "]/" with "] " turns a root-level path such as
                                        // "[ds1]/vm1.vmx" into "[ds1] vm1.vmx", the form used by
                                        // the filters below and by the stored results.
                                        if ((vmpath = str.Replace("]/", "] ")) != null)
                                        {
                                            if (VISDK.logger.IsDebugEnabled)
                                                VISDK.logger.Debug(currentMethod.Name + " " + task.Value + " vmpath = " + vmpath);
                                            // Skip chain, where the first matching rule drops the
                                            // path. The "cos." and "esxconsole" rules test the
                                            // bare file name, the folder rules test folderPath,
                                            // and the suffix rules test the joined vmpath. Only a
                                            // path that passes every rule reaches the final else
                                            // branch.
                                            if (fileInfo.path.StartsWith("cos."))
                                            {
                                                if (VISDK.logger.IsDebugEnabled)
                                                    VISDK.logger.Debug(currentMethod.Name + " " + task.Value + " vmpath = " + vmpath + " --> skipped");
                                            }
                                            else if (fileInfo.path.Contains("esxconsole"))
                                            {
                                                if (VISDK.logger.IsDebugEnabled)
                                                    VISDK.logger.Debug(currentMethod.Name + " " + task.Value + " vmpath = " + vmpath + " --> skipped");
                                            }
                                            else if (browserSearchResults.folderPath.Contains(".snapshot"))
                                            {
                                                // Folder rules match anywhere in folderPath, so
                                                // every file beneath a matching folder is dropped,
                                                // including files in its subfolders.
                                                if (VISDK.logger.IsDebugEnabled)
                                                    VISDK.logger.Debug(currentMethod.Name + " " + task.Value + " vmpath = " + vmpath + " --> skipped");
                                            }
                                            else if (browserSearchResults.folderPath.Contains("VeeamBackup"))
                                            {
                                                if (VISDK.logger.IsDebugEnabled)
                                                    VISDK.logger.Debug(currentMethod.Name + " " + task.Value + " vmpath = " + vmpath + " --> skipped");
                                            }
                                            else if (browserSearchResults.folderPath.Contains("_replica"))
                                            {
                                                if (VISDK.logger.IsDebugEnabled)
                                                    VISDK.logger.Debug(currentMethod.Name + " " + task.Value + " vmpath = " + vmpath + " --> skipped");
                                            }
                                            else if (browserSearchResults.folderPath.Contains("hbrdisk.RDID"))
                                            {
                                                if (VISDK.logger.IsDebugEnabled)
                                                    VISDK.logger.Debug(currentMethod.Name + " " + task.Value + " vmpath = " + vmpath + " --> skipped");
                                            }
                                            else if (vmpath.EndsWith("-flat.vmdk"))
                                            {
                                                // Disk data files ending "-flat.vmdk" are dropped
                                                // here. The next rule also drops any .vmdk whose
                                                // path contains "-flat" anywhere, e.g. "[ds1]
                                                // vm1/vm1-flat_1.vmdk".
                                                if (VISDK.logger.IsDebugEnabled)
                                                    VISDK.logger.Debug(currentMethod.Name + " " + task.Value + " vmpath = " + vmpath + " --> skipped");
                                            }
                                            else if (vmpath.EndsWith(".vmdk") && vmpath.Contains("-flat"))
                                            {
                                                if (VISDK.logger.IsDebugEnabled)
                                                    VISDK.logger.Debug(currentMethod.Name + " " + task.Value + " vmpath = " + vmpath + " --> skipped");
                                            }
                                            else if (vmpath.EndsWith("-delta.vmdk"))
                                            {
                                                // The -delta, -sesparse, -digest and -ctk suffix
                                                // rules drop those .vmdk variants. Plain "name.vmdk"
                                                // disk names and "-rdmp.vmdk" names continue down
                                                // the chain.
                                                if (VISDK.logger.IsDebugEnabled)
                                                    VISDK.logger.Debug(currentMethod.Name + " " + task.Value + " vmpath = " + vmpath + " --> skipped");
                                            }
                                            else if (vmpath.EndsWith("-sesparse.vmdk"))
                                            {
                                                if (VISDK.logger.IsDebugEnabled)
                                                    VISDK.logger.Debug(currentMethod.Name + " " + task.Value + " vmpath = " + vmpath + " --> skipped");
                                            }
                                            else if (vmpath.EndsWith("-digest.vmdk"))
                                            {
                                                if (VISDK.logger.IsDebugEnabled)
                                                    VISDK.logger.Debug(currentMethod.Name + " " + task.Value + " vmpath = " + vmpath + " --> skipped");
                                            }
                                            else if (vmpath.StartsWith("contentlib-") || vmpath.Contains("] contentlib-"))
                                            {
                                                // After joining, vmpath begins with the bracketed
                                                // datastore name, so the "] contentlib-" test is the
                                                // one that matches a top-level folder starting with
                                                // "contentlib-".
                                                if (VISDK.logger.IsDebugEnabled)
                                                    VISDK.logger.Debug(currentMethod.Name + " " + task.Value + " vmpath = " + vmpath + " --> skipped");
                                            }
                                            else if (vmpath.EndsWith("-ctk.vmdk"))
                                            {
                                                if (VISDK.logger.IsDebugEnabled)
                                                    VISDK.logger.Debug(currentMethod.Name + " " + task.Value + " vmpath = " + vmpath + " --> skipped");
                                            }
                                            else
                                            {
                                                // "-rdmp.vmdk" is rewritten to ".vmdk" before the
                                                // vCLS tests and before storing, so "[ds1]
                                                // vm1/vm1-rdmp.vmdk" is recorded as "[ds1]
                                                // vm1/vm1.vmdk". A folder holding both names
                                                // therefore produces that same string twice.
                                                if (vmpath.EndsWith("-rdmp.vmdk"))
                                                    vmpath = vmpath.Replace("-rdmp.vmdk", ".vmdk");
                                                if (vmpath.Contains("/vCLS (") && vmpath.EndsWith(").vmdk") || vmpath.Contains("/vCLS-") && vmpath.EndsWith(".vmdk"))
                                                {
                                                    // Paths containing "/vCLS (" or "/vCLS-" are dropped
                                                    // when they end in .vmdk (this branch) or .vmx (next
                                                    // branch). A .vmtx file in such a folder does not
                                                    // end in ".vmx" and is kept.
                                                    if (VISDK.logger.IsDebugEnabled)
                                                        VISDK.logger.Debug(currentMethod.Name + " " + task.Value + " vmpath = " + vmpath + " --> skipped");
                                                }
                                                else if (vmpath.Contains("/vCLS (") && vmpath.EndsWith(").vmx") || vmpath.Contains("/vCLS-") && vmpath.EndsWith(".vmx"))
                                                {
                                                    if (VISDK.logger.IsDebugEnabled)
                                                        VISDK.logger.Debug(currentMethod.Name + " " + task.Value + " vmpath = " + vmpath + " --> skipped");
                                                }
                                                else
                                                {
                                                    // The only point where a path is recorded; entries
                                                    // keep the "[datastore] folder/file" form built
                                                    // above.
                                                    VISDK._BrowserResult.Add(vmpath);
                                                    if (VISDK.logger.IsDebugEnabled)
                                                        VISDK.logger.Debug(currentMethod.Name + " " + task.Value + " vmpath = " + vmpath + " --> saved");
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        if (VISDK.logger.IsDebugEnabled)
                            VISDK.logger.Debug(currentMethod.Name + " Handled Exception: " + ex.Message);
                        // Error entries have the form "datastore name, full exception text", one
                        // per datastore whose search failed.
                        VISDK._BrowserResultErrors.Add(propertyOrEntity + ", " + ex.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                if (VISDK.logger.IsDebugEnabled)
                    VISDK.logger.Debug(currentMethod.Name + " Handled Exception: " + ex.Message);
            }
            if (VISDK.logger.IsDebugEnabled)
                VISDK.logger.Debug(currentMethod.Name + " Exit SearchDatastoreThread");
        }

        /// <summary>
        /// Returns the "browser" reference stored for the datastore at index, scanning its propSet
        /// in order and stopping at the first match. It returns null when the property is missing,
        /// when the index is out of range, or when the value is not a ManagedObjectReference. The
        /// last two cases throw inside the try and are only logged.
        /// </summary>
        public static ManagedObjectReference GetVMFSBrowser(int index)
        {
            MethodBase currentMethod = null;
            if (VISDK.logger.IsDebugEnabled)
            {
                currentMethod = MethodBase.GetCurrentMethod();
                VISDK.logger.Debug(currentMethod.Name + " Started for index " + index.ToString());
            }
            ManagedObjectReference managedObjectReference = null;
            try
            {
                foreach (DynamicProperty dynamicProperty in VISDK._DatastoreInventory[index].propSet)
                {
                    if (dynamicProperty.name == "browser")
                    {
                        managedObjectReference = (ManagedObjectReference)dynamicProperty.val;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                if (VISDK.logger.IsDebugEnabled)
                    VISDK.logger.Debug(currentMethod.Name + " Handled Exception: " + ex.Message);
            }
            if (VISDK.logger.IsDebugEnabled)
                VISDK.logger.Debug(currentMethod.Name + " Exit mor");
            return managedObjectReference;
        }

        /// <summary>
        /// Returns one datastore fact as a string, chosen by Property, or null when the name is
        /// unknown or the data is missing. "NumberOfHosts" and "hosts" read the "host" mount list.
        /// The other names read the VMFS details of the "info" property, and only when that value
        /// is a VmfsDatastoreInfo, so other datastore kinds give null.
        /// </summary>
        public static string GetVMFSInfo(int index, string Property)
        {
            MethodBase currentMethod = null;
            if (VISDK.logger.IsDebugEnabled)
            {
                currentMethod = MethodBase.GetCurrentMethod();
                VISDK.logger.Debug(currentMethod.Name + " Started for property " + Property);
            }
            string str = null;
            try
            {
                foreach (DynamicProperty dynamicProperty in VISDK._DatastoreInventory[index].propSet)
                {
                    if (dynamicProperty.name == "host")
                    {
                        DatastoreHostMount[] datastoreHostMountArray = (DatastoreHostMount[])dynamicProperty.val;
                        if (Property == "NumberOfHosts")
                        {
                            // The number of mounts, e.g. three mounts give "3". The break ends the
                            // property scan at once.
                            str = datastoreHostMountArray.Length.ToString();
                            break;
                        }
                        // "hosts" does not break, so the scan continues through the rest of
                        // propSet. Later properties leave str untouched because no other branch
                        // accepts the name "hosts".
                        if (Property == "hosts")
                        {
                            str = null;
                            // Builds a comma-separated list using GetHostName for each mount key.
                            // str starts null and concatenating onto null yields just the name, so
                            // two mounts give "hostA, hostB"; an empty mount array leaves null.
                            foreach (DatastoreHostMount datastoreHostMount in datastoreHostMountArray)
                            {
                                if (str != null)
                                    str += ", ";
                                str += VISDK.GetHostName(datastoreHostMount.key.Value);
                            }
                        }
                    }
                    if (dynamicProperty.name == "info")
                    {
                        // The nested try keeps a failure while reading info local, such as a null
                        // vmfs object. The failure is logged and the scan continues with the next
                        // property.
                        try
                        {
                            if (dynamicProperty.val is VmfsDatastoreInfo)
                            {
                                VmfsDatastoreInfo dynamicPropertyVal = (VmfsDatastoreInfo)dynamicProperty.val;
                                if (Property == "blockSizeMb")
                                {
                                    str = dynamicPropertyVal.vmfs.blockSizeMb.ToString();
                                    break;
                                }
                                if (Property == "maxBlocks")
                                {
                                    str = dynamicPropertyVal.vmfs.maxBlocks.ToString();
                                    break;
                                }
                                if (Property == "majorVersion")
                                {
                                    str = dynamicPropertyVal.vmfs.majorVersion.ToString();
                                    break;
                                }
                                if (Property == "version")
                                {
                                    str = dynamicPropertyVal.vmfs.version;
                                    break;
                                }
                                if (Property == "extents")
                                {
                                    // "extents" gives the extent count as text, e.g. a datastore
                                    // spanning two extents gives "2".
                                    str = dynamicPropertyVal.vmfs.extent.Length.ToString();
                                    break;
                                }
                                if (Property == "lunid")
                                {
                                    // "lunid" is the diskName of the first extent only. An empty
                                    // extent array throws, is caught by the nested catch, and
                                    // leaves null.
                                    str = dynamicPropertyVal.vmfs.extent[0].diskName;
                                    break;
                                }
                                if (Property == "vmfsUpgradable")
                                {
                                    str = dynamicPropertyVal.vmfs.vmfsUpgradable.ToString();
                                    break;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            if (VISDK.logger.IsDebugEnabled)
                                VISDK.logger.Debug(currentMethod.Name + " Handled Exception: " + ex.Message);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (VISDK.logger.IsDebugEnabled)
                    VISDK.logger.Debug(currentMethod.Name + " Handled Exception: " + ex.Message);
            }
            if (VISDK.logger.IsDebugEnabled)
                VISDK.logger.Debug(currentMethod.Name + " Exit " + str);
            return str;
        }

        /// <summary>
        /// The host getters from here down share one pattern over _HostInventory[index].propSet.
        /// Each finds the first property with the exact name, casts its value and returns it. They
        /// return null if the name is absent, the index is out of range or the cast fails. This one
        /// reads "config.dateTimeInfo".
        /// </summary>
        public static HostDateTimeInfo GetHostDateTimeInfo(int index)
        {
            MethodBase currentMethod = null;
            if (VISDK.logger.IsDebugEnabled)
            {
                currentMethod = MethodBase.GetCurrentMethod();
                VISDK.logger.Debug(currentMethod.Name + " Started for index " + index.ToString());
            }
            HostDateTimeInfo hostDateTimeInfo = null;
            try
            {
                foreach (DynamicProperty dynamicProperty in VISDK._HostInventory[index].propSet)
                {
                    if (dynamicProperty.name == "config.dateTimeInfo")
                    {
                        hostDateTimeInfo = (HostDateTimeInfo)dynamicProperty.val;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                if (VISDK.logger.IsDebugEnabled)
                    VISDK.logger.Debug(currentMethod.Name + " Handled Exception: " + ex.Message);
            }
            if (VISDK.logger.IsDebugEnabled)
                VISDK.logger.Debug(currentMethod.Name + " Exit HostdateTimeInfo");
            return hostDateTimeInfo;
        }

        /// <summary>
        /// Reads "hardware.biosInfo". A null result covers both a host that has no such property
        /// and a lookup that threw, since the exception is only logged.
        /// </summary>
        public static HostBIOSInfo GetHostBiosInfo(int index)
        {
            MethodBase currentMethod = null;
            if (VISDK.logger.IsDebugEnabled)
            {
                currentMethod = MethodBase.GetCurrentMethod();
                VISDK.logger.Debug(currentMethod.Name + " Started for index " + index.ToString());
            }
            HostBIOSInfo hostBiosInfo = null;
            try
            {
                foreach (DynamicProperty dynamicProperty in VISDK._HostInventory[index].propSet)
                {
                    if (dynamicProperty.name == "hardware.biosInfo")
                    {
                        hostBiosInfo = (HostBIOSInfo)dynamicProperty.val;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                if (VISDK.logger.IsDebugEnabled)
                    VISDK.logger.Debug(currentMethod.Name + " Handled Exception: " + ex.Message);
            }
            if (VISDK.logger.IsDebugEnabled)
                VISDK.logger.Debug(currentMethod.Name + " Exit HostBIOSInfo");
            return hostBiosInfo;
        }

        /// <summary>
        /// Reads "hardware.cpuPowerManagementInfo" from the host entry, with the same null-on-miss
        /// behaviour.
        /// </summary>
        public static HostCpuPowerManagementInfo GetHostCpuPowerManagementInfo(int index)
        {
            MethodBase currentMethod = null;
            if (VISDK.logger.IsDebugEnabled)
            {
                currentMethod = MethodBase.GetCurrentMethod();
                VISDK.logger.Debug(currentMethod.Name + " Started for index " + index.ToString());
            }
            HostCpuPowerManagementInfo powerManagementInfo = null;
            try
            {
                foreach (DynamicProperty dynamicProperty in VISDK._HostInventory[index].propSet)
                {
                    if (dynamicProperty.name == "hardware.cpuPowerManagementInfo")
                    {
                        powerManagementInfo = (HostCpuPowerManagementInfo)dynamicProperty.val;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                if (VISDK.logger.IsDebugEnabled)
                    VISDK.logger.Debug(currentMethod.Name + " Handled Exception: " + ex.Message);
            }
            if (VISDK.logger.IsDebugEnabled)
                VISDK.logger.Debug(currentMethod.Name + " Exit HostCpuPowerManagementInfo");
            return powerManagementInfo;
        }

        /// <summary>
        /// Reads "config.powerSystemInfo"; a value of another type fails the cast and gives null.
        /// </summary>
        public static PowerSystemInfo GetPowerSystemInfo(int index)
        {
            MethodBase currentMethod = null;
            if (VISDK.logger.IsDebugEnabled)
            {
                currentMethod = MethodBase.GetCurrentMethod();
                VISDK.logger.Debug(currentMethod.Name + " Started for index " + index.ToString());
            }
            PowerSystemInfo powerSystemInfo = null;
            try
            {
                foreach (DynamicProperty dynamicProperty in VISDK._HostInventory[index].propSet)
                {
                    if (dynamicProperty.name == "config.powerSystemInfo")
                    {
                        powerSystemInfo = (PowerSystemInfo)dynamicProperty.val;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                if (VISDK.logger.IsDebugEnabled)
                    VISDK.logger.Debug(currentMethod.Name + " Handled Exception: " + ex.Message);
            }
            if (VISDK.logger.IsDebugEnabled)
                VISDK.logger.Debug(currentMethod.Name + " Exit powerSystemInfo");
            return powerSystemInfo;
        }

        /// <summary>
        /// Reads "hardware.systemInfo" for the host at index.
        /// </summary>
        public static HostSystemInfo GetHostSystemInfo(int index)
        {
            MethodBase currentMethod = null;
            if (VISDK.logger.IsDebugEnabled)
            {
                currentMethod = MethodBase.GetCurrentMethod();
                VISDK.logger.Debug(currentMethod.Name + " Started for index " + index.ToString());
            }
            HostSystemInfo hostSystemInfo = null;
            try
            {
                foreach (DynamicProperty dynamicProperty in VISDK._HostInventory[index].propSet)
                {
                    if (dynamicProperty.name == "hardware.systemInfo")
                    {
                        hostSystemInfo = (HostSystemInfo)dynamicProperty.val;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                if (VISDK.logger.IsDebugEnabled)
                    VISDK.logger.Debug(currentMethod.Name + " Handled Exception: " + ex.Message);
            }
            if (VISDK.logger.IsDebugEnabled)
                VISDK.logger.Debug(currentMethod.Name + " Exit HostSystemInfo");
            return hostSystemInfo;
        }

        /// <summary>
        /// Reads "config.network.dnsConfig"; the name must match exactly, including the nested
        /// path.
        /// </summary>
        public static HostDnsConfig GetHostDnsConfig(int index)
        {
            MethodBase currentMethod = null;
            if (VISDK.logger.IsDebugEnabled)
            {
                currentMethod = MethodBase.GetCurrentMethod();
                VISDK.logger.Debug(currentMethod.Name + " Started for index " + index.ToString());
            }
            HostDnsConfig hostDnsConfig = null;
            try
            {
                foreach (DynamicProperty dynamicProperty in VISDK._HostInventory[index].propSet)
                {
                    if (dynamicProperty.name == "config.network.dnsConfig")
                    {
                        hostDnsConfig = (HostDnsConfig)dynamicProperty.val;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                if (VISDK.logger.IsDebugEnabled)
                    VISDK.logger.Debug(currentMethod.Name + " Handled Exception: " + ex.Message);
            }
            if (VISDK.logger.IsDebugEnabled)
                VISDK.logger.Debug(currentMethod.Name + " Exit HostDnsConfig");
            return hostDnsConfig;
        }

        /// <summary>
        /// Reads "config.hyperThread" and returns it as the scheduling info object.
        /// </summary>
        public static HostHyperThreadScheduleInfo GetHostHyperThreadScheduleInfo(int index)
        {
            MethodBase currentMethod = null;
            if (VISDK.logger.IsDebugEnabled)
            {
                currentMethod = MethodBase.GetCurrentMethod();
                VISDK.logger.Debug(currentMethod.Name + " Started for index " + index.ToString());
            }
            HostHyperThreadScheduleInfo hyperThreadScheduleInfo = null;
            try
            {
                foreach (DynamicProperty dynamicProperty in VISDK._HostInventory[index].propSet)
                {
                    if (dynamicProperty.name == "config.hyperThread")
                    {
                        hyperThreadScheduleInfo = (HostHyperThreadScheduleInfo)dynamicProperty.val;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                if (VISDK.logger.IsDebugEnabled)
                    VISDK.logger.Debug(currentMethod.Name + " Handled Exception: " + ex.Message);
            }
            if (VISDK.logger.IsDebugEnabled)
                VISDK.logger.Debug(currentMethod.Name + " Exit HostHyperThreadScheduleInfo");
            return hyperThreadScheduleInfo;
        }

        /// <summary>
        /// Returns the whole "capability" object. Callers inspect its individual flags themselves.
        /// </summary>
        public static HostCapability GetHostCapability(int index)
        {
            MethodBase currentMethod = null;
            if (VISDK.logger.IsDebugEnabled)
            {
                currentMethod = MethodBase.GetCurrentMethod();
                VISDK.logger.Debug(currentMethod.Name + " Started for index " + index.ToString());
            }
            HostCapability hostCapability = null;
            try
            {
                foreach (DynamicProperty dynamicProperty in VISDK._HostInventory[index].propSet)
                {
                    if (dynamicProperty.name == "capability")
                    {
                        hostCapability = (HostCapability)dynamicProperty.val;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                if (VISDK.logger.IsDebugEnabled)
                    VISDK.logger.Debug(currentMethod.Name + " Handled Exception: " + ex.Message);
            }
            if (VISDK.logger.IsDebugEnabled)
                VISDK.logger.Debug(currentMethod.Name + " Exit HostCapability");
            return hostCapability;
        }

        /// <summary>
        /// Returns the array stored under "summary.hardware.otherIdentifyingInfo" by reference,
        /// since the cast does not copy it. A missing property gives null, which callers should
        /// treat differently from an empty array.
        /// </summary>
        public static HostSystemIdentificationInfo[] GetHostSystemIdentificationInfo(int index)
        {
            MethodBase currentMethod = null;
            if (VISDK.logger.IsDebugEnabled)
            {
                currentMethod = MethodBase.GetCurrentMethod();
                VISDK.logger.Debug(currentMethod.Name + " Started for index " + index.ToString());
            }
            HostSystemIdentificationInfo[] identificationInfoArray1 = null;
            try
            {
                foreach (DynamicProperty dynamicProperty in VISDK._HostInventory[index].propSet)
                {
                    if (dynamicProperty.name == "summary.hardware.otherIdentifyingInfo")
                    {
                        identificationInfoArray1 = (HostSystemIdentificationInfo[])dynamicProperty.val;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                if (VISDK.logger.IsDebugEnabled)
                    VISDK.logger.Debug(currentMethod.Name + " Handled Exception: " + ex.Message);
            }
            if (VISDK.logger.IsDebugEnabled)
                VISDK.logger.Debug(currentMethod.Name + " Exit HostSystemIdentificationInfo[]");
            return identificationInfoArray1;
        }

        /// <summary>
        /// Returns the "configManager" object held for the host, or null when it is absent.
        /// </summary>
        public static HostConfigManager GetHostConfigManager(int index)
        {
            MethodBase currentMethod = null;
            if (VISDK.logger.IsDebugEnabled)
            {
                currentMethod = MethodBase.GetCurrentMethod();
                VISDK.logger.Debug(currentMethod.Name + " Started for index " + index.ToString());
            }
            HostConfigManager hostConfigManager = null;
            try
            {
                foreach (DynamicProperty dynamicProperty in VISDK._HostInventory[index].propSet)
                {
                    if (dynamicProperty.name == "configManager")
                    {
                        hostConfigManager = (HostConfigManager)dynamicProperty.val;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                if (VISDK.logger.IsDebugEnabled)
                    VISDK.logger.Debug(currentMethod.Name + " Handled Exception: " + ex.Message);
            }
            if (VISDK.logger.IsDebugEnabled)
                VISDK.logger.Debug(currentMethod.Name + " Exit HostConfigManager");
            return hostConfigManager;
        }

        /// <summary>
        /// Reads "configIssue" from _ClusterInventory. The four configIssue getters differ only in
        /// the inventory they read: clusters here, then hosts, VMs (_Inventory) and datastores.
        /// </summary>
        public static Event[] GetClusterConfigEvents(int index)
        {
            MethodBase currentMethod = null;
            if (VISDK.logger.IsDebugEnabled)
            {
                currentMethod = MethodBase.GetCurrentMethod();
                VISDK.logger.Debug(currentMethod.Name + " Started for index " + index.ToString());
            }
            Event[] eventArray1 = null;
            try
            {
                foreach (DynamicProperty dynamicProperty in VISDK._ClusterInventory[index].propSet)
                {
                    if (dynamicProperty.name == "configIssue")
                    {
                        eventArray1 = (Event[])dynamicProperty.val;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                if (VISDK.logger.IsDebugEnabled)
                    VISDK.logger.Debug(currentMethod.Name + " Handled Exception: " + ex.Message);
            }
            if (VISDK.logger.IsDebugEnabled)
                VISDK.logger.Debug(currentMethod.Name + " Exit Event[]");
            return eventArray1;
        }

        /// <summary>
        /// configIssue for the host at index in _HostInventory.
        /// </summary>
        public static Event[] GetHostConfigEvents(int index)
        {
            MethodBase currentMethod = null;
            if (VISDK.logger.IsDebugEnabled)
            {
                currentMethod = MethodBase.GetCurrentMethod();
                VISDK.logger.Debug(currentMethod.Name + " Started for index " + index.ToString());
            }
            Event[] eventArray1 = null;
            try
            {
                foreach (DynamicProperty dynamicProperty in VISDK._HostInventory[index].propSet)
                {
                    if (dynamicProperty.name == "configIssue")
                    {
                        eventArray1 = (Event[])dynamicProperty.val;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                if (VISDK.logger.IsDebugEnabled)
                    VISDK.logger.Debug(currentMethod.Name + " Handled Exception: " + ex.Message);
            }
            if (VISDK.logger.IsDebugEnabled)
                VISDK.logger.Debug(currentMethod.Name + " Exit Event[]");
            return eventArray1;
        }

        /// <summary>
        /// configIssue for the entry at index in _Inventory; the index must come from that array,
        /// not from the host or datastore ones.
        /// </summary>
        public static Event[] GetVMConfigEvents(int index)
        {
            MethodBase currentMethod = null;
            if (VISDK.logger.IsDebugEnabled)
            {
                currentMethod = MethodBase.GetCurrentMethod();
                VISDK.logger.Debug(currentMethod.Name + " Started for index " + index.ToString());
            }
            Event[] eventArray1 = null;
            try
            {
                foreach (DynamicProperty dynamicProperty in VISDK._Inventory[index].propSet)
                {
                    if (dynamicProperty.name == "configIssue")
                    {
                        eventArray1 = (Event[])dynamicProperty.val;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                if (VISDK.logger.IsDebugEnabled)
                    VISDK.logger.Debug(currentMethod.Name + " Handled Exception: " + ex.Message);
            }
            if (VISDK.logger.IsDebugEnabled)
                VISDK.logger.Debug(currentMethod.Name + " Exit Event[]");
            return eventArray1;
        }

        /// <summary>
        /// configIssue for the datastore at index in _DatastoreInventory.
        /// </summary>
        public static Event[] GetDatastoreConfigEvents(int index)
        {
            MethodBase currentMethod = null;
            if (VISDK.logger.IsDebugEnabled)
            {
                currentMethod = MethodBase.GetCurrentMethod();
                VISDK.logger.Debug(currentMethod.Name + " Started for index " + index.ToString());
            }
            Event[] eventArray1 = null;
            try
            {
                foreach (DynamicProperty dynamicProperty in VISDK._DatastoreInventory[index].propSet)
                {
                    if (dynamicProperty.name == "configIssue")
                    {
                        eventArray1 = (Event[])dynamicProperty.val;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                if (VISDK.logger.IsDebugEnabled)
                    VISDK.logger.Debug(currentMethod.Name + " Handled Exception: " + ex.Message);
            }
            if (VISDK.logger.IsDebugEnabled)
                VISDK.logger.Debug(currentMethod.Name + " Exit Event[]");
            return eventArray1;
        }

        /// <summary>
        /// Unwraps "config.service" by casting it to HostServiceInfo and returning its service
        /// array. The result is null both when the property is missing and when the info carries no
        /// service list.
        /// </summary>
        public static HostService[] GetHostServices(int index)
        {
            MethodBase currentMethod = null;
            if (VISDK.logger.IsDebugEnabled)
            {
                currentMethod = MethodBase.GetCurrentMethod();
                VISDK.logger.Debug(currentMethod.Name + " Started for index " + index.ToString());
            }
            HostService[] hostServiceArray = null;
            try
            {
                foreach (DynamicProperty dynamicProperty in VISDK._HostInventory[index].propSet)
                {
                    if (dynamicProperty.name == "config.service")
                    {
                        hostServiceArray = ((HostServiceInfo)dynamicProperty.val).service;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                if (VISDK.logger.IsDebugEnabled)
                    VISDK.logger.Debug(currentMethod.Name + " Handled Exception: " + ex.Message);
            }
            if (VISDK.logger.IsDebugEnabled)
                VISDK.logger.Debug(currentMethod.Name + " Exit HostSystemIdentificationInfo[]");
            return hostServiceArray;
        }

        /// <summary>
        /// Converts the value from GetHostInventoryProperty with Convert.ToInt64. Any exception,
        /// such as a non-numeric string or a bad index, returns 0, so callers cannot tell a failure
        /// from a real zero. The "Exit" debug line is written before the conversion runs.
        /// </summary>
        public static long GetHostInventoryPropertyInt(int index, string Property)
        {
            MethodBase currentMethod = null;
            if (VISDK.logger.IsDebugEnabled)
            {
                currentMethod = MethodBase.GetCurrentMethod();
                VISDK.logger.Debug(currentMethod.Name + " Started for index and property " + index.ToString() + ", " + Property);
            }
            try
            {
                if (VISDK.logger.IsDebugEnabled)
                    VISDK.logger.Debug(currentMethod.Name + " Exit ");
                return Convert.ToInt64(VISDK.GetHostInventoryProperty(index, Property));
            }
            catch (Exception ex)
            {
                if (VISDK.logger.IsDebugEnabled)
                    VISDK.logger.Debug(currentMethod.Name + " Handled Exception: " + ex.Message);
                if (VISDK.logger.IsDebugEnabled)
                    VISDK.logger.Debug(currentMethod.Name + " Exit 0");
                return 0;
            }
        }

        /// <summary>
        /// Returns the managed object id (obj.Value) of the resource pool entry. Elements are cast
        /// to ObjectContent; a failed cast or a bad index gives null.
        /// </summary>
        public static string GetResourcePoolObjectID(int index)
        {
            MethodBase currentMethod = null;
            if (VISDK.logger.IsDebugEnabled)
            {
                currentMethod = MethodBase.GetCurrentMethod();
                VISDK.logger.Debug(currentMethod.Name + " Started for index " + index.ToString());
            }
            string str = null;
            try
            {
                str = ((ObjectContent)VISDK._ResourcePoolInventory[index]).obj.Value;
            }
            catch (Exception ex)
            {
                if (VISDK.logger.IsDebugEnabled)
                    VISDK.logger.Debug(currentMethod.Name + " Handled Exception: " + ex.Message);
            }
            if (VISDK.logger.IsDebugEnabled)
                VISDK.logger.Debug(currentMethod.Name + " Exit " + str);
            return str;
        }

        /// <summary>
        /// Returns the managed object id of the cluster entry; _ClusterInventory elements are used
        /// without a cast.
        /// </summary>
        public static string GetClusterObjectID(int index)
        {
            MethodBase currentMethod = null;
            if (VISDK.logger.IsDebugEnabled)
            {
                currentMethod = MethodBase.GetCurrentMethod();
                VISDK.logger.Debug(currentMethod.Name + " Started for index " + index.ToString());
            }
            string str = null;
            try
            {
                str = VISDK._ClusterInventory[index].obj.Value;
            }
            catch (Exception ex)
            {
                if (VISDK.logger.IsDebugEnabled)
                    VISDK.logger.Debug(currentMethod.Name + " Handled Exception: " + ex.Message);
            }
            if (VISDK.logger.IsDebugEnabled)
                VISDK.logger.Debug(currentMethod.Name + " Exit " + str);
            return str;
        }

        /// <summary>
        /// Returns the first property named Property as text via ToString, so a non-string value
        /// gives whatever its ToString returns. A missing property gives null. So does a property
        /// whose value is null, because ToString throws and the exception is caught.
        /// </summary>
        public static string GetResourcePoolInventoryProperty(int index, string Property)
        {
            MethodBase currentMethod = null;
            if (VISDK.logger.IsDebugEnabled)
            {
                currentMethod = MethodBase.GetCurrentMethod();
                VISDK.logger.Debug(currentMethod.Name + " Started for index and property " + index.ToString() + ", " + Property);
            }
            string str = null;
            try
            {
                foreach (DynamicProperty dynamicProperty in ((ObjectContent)VISDK._ResourcePoolInventory[index]).propSet)
                {
                    if (dynamicProperty.name == Property)
                    {
                        str = dynamicProperty.val.ToString();
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                if (VISDK.logger.IsDebugEnabled)
                    VISDK.logger.Debug(currentMethod.Name + " Handled Exception: " + ex.Message);
            }
            if (VISDK.logger.IsDebugEnabled)
                VISDK.logger.Debug(currentMethod.Name + " Exit " + str);
            return str;
        }

        /// <summary>
        /// Strips everything up to and including the first "=" from the stored _ResourcePool
        /// string, e.g. "resgroup-8=/Datacenter/Pool A" gives "/Datacenter/Pool A". With no "=",
        /// IndexOf returns -1, Remove(0, 0) removes nothing, and the whole string comes back. A
        /// null entry throws and gives null.
        /// </summary>
        public static string GetResourcePoolPath(int index)
        {
            MethodBase currentMethod = null;
            if (VISDK.logger.IsDebugEnabled)
            {
                currentMethod = MethodBase.GetCurrentMethod();
                VISDK.logger.Debug(currentMethod.Name + " Started for index " + index.ToString());
            }
            string str = null;
            try
            {
                int equalsSign = VISDK._ResourcePool[index].IndexOf("=");
                str = VISDK._ResourcePool[index].Remove(0, equalsSign + 1);
            }
            catch (Exception ex)
            {
                if (VISDK.logger.IsDebugEnabled)
                    VISDK.logger.Debug(currentMethod.Name + " Handled Exception: " + ex.Message);
            }
            if (VISDK.logger.IsDebugEnabled)
                VISDK.logger.Debug(currentMethod.Name + " Exit " + str);
            return str;
        }
    }
}
