using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Security;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using log4net;
using Vim25Api;

namespace MivaTo
{
    internal partial class VISDK
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(VISDK));

        // One connection: the password path in Connect sets __service and __sic, the SSPI path
        // sets _service and _sic, and both names read the same storage.
        private static VimPortType __service;
        private static ServiceContent __sic;
        private static ManagedObjectReference __svcRef;
        public static UserSession session;

        public static VimPortType _service { get { return __service; } set { __service = value; } }
        public static ServiceContent _sic { get { return __sic; } set { __sic = value; } }

        private static string _Server;
        private static string _Username;
        private static string _Password;
        private static bool _Connected;
        private static bool _StartedCommandFromCLI;
        private static int _APIVersion;

        public static string Server { get { return _Server; } set { _Server = value; } }
        public static string Username { get { return _Username; } set { _Username = value; } }
        public static string Password { get { return _Password; } set { _Password = value; } }
        public static bool Connected { get { return _Connected; } set { _Connected = value; } }
        public static bool StartedCommandFromCLI { get { return _StartedCommandFromCLI; } set { _StartedCommandFromCLI = value; } }
        public static int APIVersion { get { return _APIVersion; } set { _APIVersion = value; } }

        /// <summary>
        /// Process exit code; -1 after a failed connect in batch mode.
        /// </summary>
        public static int ExitCode = 0;

        // Inventories, each replaced by its Query* method; null until the first query succeeds.
        public static ObjectContent[] _Inventory;
        public static ObjectContent[] _HostInventory;
        public static ObjectContent[] _ClusterInventory;
        public static ObjectContent[] _DatastoreInventory;
        public static ObjectContent[] _HostHierarchy;
        public static ObjectContent[] _CustomFields;
        public static ObjectContent[] _LicenseInventory;

        // Lists that are only cleared and filled, never replaced.
        public static ArrayList _ResourcePoolInventory = new ArrayList();
        public static List<string> _ResourcePool = new List<string>();
        public static ArrayList _DistributedPortInventory = new ArrayList();
        public static ArrayList _DistributedSwitchInventory = new ArrayList();
        public static List<string> _PropertySpecPathSet = new List<string>();
        public static ArrayList _BrowserResult = new ArrayList();
        public static ArrayList _BrowserResultErrors = new ArrayList();
        public static ArrayList _BrowserAllFiles = new ArrayList();
        public static Hashtable vSANFriendlyNames = new Hashtable();
        public static List<Hashtable> cisAssociatedTag = new List<Hashtable>();

        // Folder paths by folder id, valid for the _Inventory they were built for (see GetVMFolder).
        private static Hashtable _VMFolders = Hashtable.Synchronized(new Hashtable());
        private static ObjectContent[] _VMFoldersInventory;

        public static ObjectContent[] Inventory { get { return _Inventory; } }
        public static ObjectContent[] HostInventory { get { return _HostInventory; } }
        public static ArrayList DistributedPortInventory { get { return _DistributedPortInventory; } }
        public static ArrayList DistributedSwitchInventory { get { return _DistributedSwitchInventory; } }

        public static int InventoryCounter { get { return _Inventory == null ? 0 : _Inventory.Length; } }
        public static int HostInventoryCounter { get { return _HostInventory == null ? 0 : _HostInventory.Length; } }
        public static int ClusterInventoryCounter { get { return _ClusterInventory == null ? 0 : _ClusterInventory.Length; } }
        public static int DatastoreInventoryCounter { get { return _DatastoreInventory == null ? 0 : _DatastoreInventory.Length; } }
        public static int ResourcePoolInventoryCounter { get { return _ResourcePoolInventory.Count; } }

        /// <summary>
        /// One file found by SearchDatastoreThreadForFileInfo, shown as a row of the vFileInfo tab.
        /// </summary>
        public struct _VMFileObject
        {
            public string dataStoreName;
            public string pathName;
            public string friendlyPathName;
            public string fileName;
            public string fileType;
            public long fileSize;
        }


        // ########################################
        /// <summary>
        /// Logs out and forgets the connection. Safe to call twice or without a connection; a
        /// failing logout is only logged.
        /// </summary>
        public static void Disconnect()
        {
            MethodBase mb = null;
            if (logger.IsDebugEnabled)
            {
                mb = MethodInfo.GetCurrentMethod();
                logger.Debug(mb.Name + " Started");
            }

            try
            {
                if (__service != null && __sic != null)
                {
                    __service.Logout(__sic.sessionManager);
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Handled Exception: " + e.Message); }
            }
            __service = null;
            __sic = null;
            session = null;
            _Connected = false;
            _VMFolders.Clear();

            if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Exit"); }
        }


        // ########################################
        /// <summary>
        /// Turns a -p value made with the current user's data protection (Base64 of
        /// ProtectedData.Protect(UTF-8 bytes, no entropy, CurrentUser)) back into the password. A
        /// plain password throws (not Base64, or not protected data), so the caller keeps the raw
        /// value.
        /// </summary>
        public static string Decrypt(string cipherText)
        {
            MethodBase mb = null;
            if (logger.IsDebugEnabled)
            {
                mb = MethodInfo.GetCurrentMethod();
                logger.Debug(mb.Name + " Started");
            }

            byte[] plain = ProtectedData.Unprotect(Convert.FromBase64String(cipherText), null, DataProtectionScope.CurrentUser);

            if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Exit"); }
            return Encoding.UTF8.GetString(plain);
        }


        // ########################################
        /// <summary>
        /// about.apiVersion as major * 100 + minor * 10, the form the version checks compare:
        /// "6.7" gives 670, "8.0.2.0" gives 800, "2.5u2" gives 250. 0 when it cannot be read.
        /// </summary>
        public static int GetAPIVersion()
        {
            MethodBase mb = null;
            if (logger.IsDebugEnabled)
            {
                mb = MethodInfo.GetCurrentMethod();
                logger.Debug(mb.Name + " Started");
            }

            int r = 0;
            try
            {
                Match version = Regex.Match(__sic.about.apiVersion, @"^(\d+)\.(\d+)");
                r = int.Parse(version.Groups[1].Value) * 100 + int.Parse(version.Groups[2].Value) * 10;
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Handled Exception: " + e.Message); }
            }
            if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Exit " + r.ToString()); }
            return r;
        }


        // ########################################
        /// <summary>
        /// Server certificate callback for the SDK connection: every certificate is accepted, as
        /// vCenter and ESXi usually run with self-signed ones.
        /// </summary>
        public static bool CertificateValidation(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            MethodBase mb = null;
            if (logger.IsDebugEnabled)
            {
                mb = MethodInfo.GetCurrentMethod();
                logger.Debug(mb.Name + " Started " + sslPolicyErrors.ToString());
            }
            if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Exit true"); }
            return true;
        }


        // ########################################
        /// <summary>
        /// Empties the VirtualMachine path set that QueryInventory requests.
        /// </summary>
        public static void PropertySpecPathSet_clear()
        {
            if (logger.IsDebugEnabled) { logger.Debug(MethodInfo.GetCurrentMethod().Name); }
            _PropertySpecPathSet.Clear();
        }

        /// <summary>
        /// Adds one path to the VirtualMachine path set, in the order given.
        /// </summary>
        public static void PropertySpecPathSet_add(string v)
        {
            if (logger.IsDebugEnabled) { logger.Debug(MethodInfo.GetCurrentMethod().Name + " " + v); }
            _PropertySpecPathSet.Add(v);
        }


        // ########################################
        /// <summary>
        /// Empties the datastore paths gathered by SearchDatastoreThread.
        /// </summary>
        public static void ClearBrowserResult()
        {
            if (logger.IsDebugEnabled) { logger.Debug(MethodInfo.GetCurrentMethod().Name); }
            _BrowserResult.Clear();
        }

        /// <summary>
        /// Empties the vSAN friendly names and the browser errors before the friendly-name search,
        /// the first of the datastore searches of a load.
        /// </summary>
        public static void ClearBrowserResultFriendlyNames()
        {
            if (logger.IsDebugEnabled) { logger.Debug(MethodInfo.GetCurrentMethod().Name); }
            vSANFriendlyNames.Clear();
            _BrowserResultErrors.Clear();
        }

        /// <summary>
        /// Empties the files gathered by SearchDatastoreThreadForFileInfo.
        /// </summary>
        public static void ClearBrowserFileInfoResult()
        {
            if (logger.IsDebugEnabled) { logger.Debug(MethodInfo.GetCurrentMethod().Name); }
            _BrowserAllFiles.Clear();
        }

        public static int GetCounterAllFiles()
        {
            if (logger.IsDebugEnabled) { logger.Debug(MethodInfo.GetCurrentMethod().Name + " " + _BrowserAllFiles.Count.ToString()); }
            return _BrowserAllFiles.Count;
        }

        /// <summary>
        /// The _VMFileObject entries of the vFileInfo tab.
        /// </summary>
        public static ArrayList GetBrowserAllFiles()
        {
            if (logger.IsDebugEnabled) { logger.Debug(MethodInfo.GetCurrentMethod().Name + " " + _BrowserAllFiles.Count.ToString()); }
            return _BrowserAllFiles;
        }


        // ########################################
        /// <summary>
        /// The first property of the VM at index named exactly Property, as text by ToString: enums
        /// give their name ("poweredOn"), booleans "True"/"False". Null when absent or unreadable.
        /// </summary>
        public static string GetInventoryProperty(int index, string Property)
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
                DynamicProperty[] pArr = _Inventory[index].propSet;
                for (int j = 0; j < pArr.Length; j++)
                {
                    if (pArr[j].name == Property)
                    {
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
        /// <summary>
        /// GetInventoryProperty as a number; 0 when absent or not a number.
        /// </summary>
        public static long GetInventoryPropertyInt(int index, string Property)
        {
            MethodBase mb = null;
            if (logger.IsDebugEnabled)
            {
                mb = MethodInfo.GetCurrentMethod();
                logger.Debug(mb.Name + " Started for index and property " + index.ToString() + ", " + Property);
            }

            long r = 0;
            try
            {
                r = Convert.ToInt64(GetInventoryProperty(index, Property));
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Handled Exception: " + e.Message); }
            }
            if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Exit " + r.ToString()); }
            return r;
        }


        // ########################################
        /// <summary>
        /// One datastore value as text. "vm" gives the number of running, non-template machines on
        /// the datastore and "vmTotal" the number of all non-template machines, as the host reader
        /// does; any other name is the ToString of that property. Null when absent or unreadable.
        /// </summary>
        public static string GetDatastoreInventoryProperty(int index, string Property)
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
                string name = Property == "vmTotal" ? "vm" : Property;
                DynamicProperty[] pArr = _DatastoreInventory[index].propSet;
                for (int j = 0; j < pArr.Length; j++)
                {
                    if (pArr[j].name == name)
                    {
                        if (name == "vm")
                        {
                            int vmCounter = 0;
                            foreach (ManagedObjectReference mor in (ManagedObjectReference[])pArr[j].val)
                            {
                                if (Property == "vm" ? isVirtualMachineAndRunning(mor.Value) : isVirtualMachine(mor.Value))
                                {
                                    vmCounter++;
                                }
                            }
                            r = vmCounter.ToString();
                            break;
                        }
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
        /// <summary>
        /// GetDatastoreInventoryProperty as a number; 0 when absent or not a number.
        /// </summary>
        public static long GetDatastoreInventoryPropertyInt(int index, string Property)
        {
            MethodBase mb = null;
            if (logger.IsDebugEnabled)
            {
                mb = MethodInfo.GetCurrentMethod();
                logger.Debug(mb.Name + " Started for index and property " + index.ToString() + ", " + Property);
            }

            long r = 0;
            try
            {
                r = Convert.ToInt64(GetDatastoreInventoryProperty(index, Property));
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Handled Exception: " + e.Message); }
            }
            if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Exit " + r.ToString()); }
            return r;
        }


        // ########################################
        /// <summary>
        /// The value of one config.extraConfig option of the VM (for example "ctkEnabled"), or null
        /// when the VM does not have it.
        /// </summary>
        public static string GetOptionValueVM(int index, string Key)
        {
            MethodBase mb = null;
            if (logger.IsDebugEnabled)
            {
                mb = MethodInfo.GetCurrentMethod();
                logger.Debug(mb.Name + " Started for index and key " + index.ToString() + ", " + Key);
            }

            string r = null;

            try
            {
                DynamicProperty[] pArr = _Inventory[index].propSet;
                for (int j = 0; j < pArr.Length; j++)
                {
                    if (pArr[j].name == "config.extraConfig")
                    {
                        foreach (OptionValue option in (OptionValue[])pArr[j].val)
                        {
                            if (option.key == Key)
                            {
                                r = option.value.ToString();
                                break;
                            }
                        }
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
        /// <summary>
        /// The id of the host the VM runs on (summary.runtime.host), or null.
        /// </summary>
        public static string GetSummaryRuntimeHost(int index)
        {
            return GetInventoryMorValue(index, "summary.runtime.host");
        }

        /// <summary>
        /// The VM's own id (summary.vm), the key of its tags and the ObjectID column, or null.
        /// </summary>
        public static string GetSummaryVM(int index)
        {
            return GetInventoryMorValue(index, "summary.vm");
        }

        /// <summary>
        /// The id of the VM's folder (parent), or null, for example for a VM in a vApp.
        /// </summary>
        public static string GetVMFolderID(int index)
        {
            return GetInventoryMorValue(index, "parent");
        }

        // The Value of a reference property of the VM at index, or null.
        private static string GetInventoryMorValue(int index, string Property)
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
                DynamicProperty[] pArr = _Inventory[index].propSet;
                for (int j = 0; j < pArr.Length; j++)
                {
                    if (pArr[j].name == Property)
                    {
                        r = ((ManagedObjectReference)pArr[j].val).Value;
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
        /// <summary>
        /// The VM's notes (summary.config.annotation), or null.
        /// </summary>
        public static string GetSummaryConfigAnnotation(int index)
        {
            return GetInventoryProperty(index, "summary.config.annotation");
        }


        // ########################################
        /// <summary>
        /// The VM's folder path "/Datacenter/Folder/Subfolder", walked up from its parent through
        /// the server; the datacenter's own VM folder is left out, so a VM at the top gives
        /// "/Datacenter". Paths are kept per folder for the current _Inventory, which is what
        /// QueryFolderHierarchy fills in advance. Null for a VM without a folder (in a vApp) or
        /// when the walk fails.
        /// </summary>
        public static string GetVMFolder(int index)
        {
            MethodBase mb = null;
            if (logger.IsDebugEnabled)
            {
                mb = MethodInfo.GetCurrentMethod();
                logger.Debug(mb.Name + " Started for index " + index.ToString());
            }

            string r = null;

            try
            {
                if (_VMFoldersInventory != _Inventory)
                {
                    _VMFolders.Clear();
                    _VMFoldersInventory = _Inventory;
                }

                ManagedObjectReference mor = null;
                foreach (DynamicProperty dynamicProperty in _Inventory[index].propSet)
                {
                    if (dynamicProperty.name == "parent")
                    {
                        mor = (ManagedObjectReference)dynamicProperty.val;
                        break;
                    }
                }

                if (mor != null)
                {
                    string folderID = mor.Value;
                    r = (string)_VMFolders[folderID];
                    if (r == null)
                    {
                        List<string> names = new List<string>();
                        while (mor != null)
                        {
                            string name = null;
                            ManagedObjectReference parent = null;
                            foreach (DynamicProperty dynamicProperty in GetVMParent(mor)[0].propSet)
                            {
                                if (dynamicProperty.name == "name") name = dynamicProperty.val.ToString();
                                if (dynamicProperty.name == "parent") parent = (ManagedObjectReference)dynamicProperty.val;
                            }
                            if (mor.type == "Datacenter")
                            {
                                names.Insert(0, name);
                                break;
                            }
                            // The folder right below a datacenter is its hidden VM folder.
                            if (parent == null || parent.type != "Datacenter")
                            {
                                names.Insert(0, name);
                            }
                            mor = parent;
                        }
                        r = "/" + string.Join("/", names);
                        _VMFolders[folderID] = r;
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
        /// <summary>
        /// The path of the VM's resource pool or vApp, as GetResourcePoolPath gives it, looked up by
        /// the pool id in _ResourcePool ("id=path"); null when the pool is not there.
        /// </summary>
        public static string GetVMResourcePool(int index)
        {
            MethodBase mb = null;
            if (logger.IsDebugEnabled)
            {
                mb = MethodInfo.GetCurrentMethod();
                logger.Debug(mb.Name + " Started for index " + index.ToString());
            }

            string r = null;

            try
            {
                string pool = GetInventoryMorValue(index, "resourcePool");
                if (pool != null)
                {
                    foreach (string path in _ResourcePool)
                    {
                        if (path.StartsWith(pool + "="))
                        {
                            r = path.Substring(pool.Length + 1);
                            break;
                        }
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
        /// <summary>
        /// Fetches "name" and "parent" of a VM's folder, vApp or their parents. Null on failure.
        /// </summary>
        public static ObjectContent[] GetVMParent(ManagedObjectReference mor)
        {
            return GetNameAndParent(mor);
        }

        /// <summary>
        /// Fetches "name" and "parent" of a resource pool's parent. Null on failure.
        /// </summary>
        public static ObjectContent[] GetResourcePoolParent(ManagedObjectReference parent)
        {
            return GetNameAndParent(parent);
        }

        private static ObjectContent[] GetNameAndParent(ManagedObjectReference mor)
        {
            return GetServerProperties(mor, new string[] { "name", "parent" });
        }

        /// <summary>
        /// Fetches "config" of a host's vSAN system (configManager.vsanSystem). Null on failure.
        /// </summary>
        public static ObjectContent[] GetHostVSanSystem(ManagedObjectReference vsanSystem)
        {
            return GetServerProperties(vsanSystem, new string[] { "config" });
        }

        /// <summary>
        /// Fetches "setting" (OptionValue[]) of a host's advanced options
        /// (configManager.advancedOption). Null on failure.
        /// </summary>
        public static ObjectContent[] GetHostAdvancedOptions(ManagedObjectReference advancedOption)
        {
            return GetServerProperties(advancedOption, new string[] { "setting" });
        }

        // Asks the server for the given properties of one object; null on failure.
        private static ObjectContent[] GetServerProperties(ManagedObjectReference mor, string[] properties)
        {
            MethodBase mb = null;
            if (logger.IsDebugEnabled)
            {
                mb = MethodInfo.GetCurrentMethod();
                logger.Debug(mb.Name + " Started for " + string.Join(", ", properties));
            }

            ObjectContent[] r = null;

            try
            {
                ManagedObjectReference moref = new ManagedObjectReference();
                moref.type = mor.type;
                moref.Value = mor.Value;

                r = GetObjectProperties(__sic.propertyCollector, moref, properties);
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Handled Exception: " + e.Message); }
            }
            if (logger.IsDebugEnabled) { logger.Debug(mb.Name + " Exit ObjectContent[]"); }
            return r;
        }


        // ########################################
        /// <summary>
        /// The name of the host with this id, from _HostHierarchy; null when unknown.
        /// </summary>
        public static string GetHostName(string hostMoRef)
        {
            return GetHierarchyName(hostMoRef, "HostSystem");
        }

        /// <summary>
        /// The cluster of a host, or of a cluster itself (the id may be a host or a host's parent);
        /// null for a standalone host.
        /// </summary>
        public static string GetClusterName(string hostMoRef)
        {
            return GetHierarchyName(hostMoRef, "ClusterComputeResource");
        }

        /// <summary>
        /// The datacenter above any entity id in _HostHierarchy; null when unknown.
        /// </summary>
        public static string GetDatacenterName(string hostMoRef)
        {
            return GetHierarchyName(hostMoRef, "Datacenter");
        }

        // Walks _HostHierarchy up from moRef along "parent" and returns the name of the first entry
        // of the given type, moRef itself included.
        private static string GetHierarchyName(string moRef, string type)
        {
            MethodBase mb = null;
            if (logger.IsDebugEnabled)
            {
                mb = MethodInfo.GetCurrentMethod();
                logger.Debug(mb.Name + " Started for " + type + " of " + moRef);
            }

            string r = null;

            try
            {
                string current = moRef;
                while (current != null && r == null)
                {
                    string next = null;
                    foreach (ObjectContent entity in _HostHierarchy)
                    {
                        if (entity.obj.Value != current) continue;
                        foreach (DynamicProperty dynamicProperty in entity.propSet)
                        {
                            if (dynamicProperty.name == "name" && entity.obj.type == type) r = dynamicProperty.val.ToString();
                            if (dynamicProperty.name == "parent") next = ((ManagedObjectReference)dynamicProperty.val).Value;
                        }
                        break;
                    }
                    current = next;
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
        /// <summary>
        /// A datastore path with the vSAN folder id after "] " replaced by its friendly name from
        /// vSANFriendlyNames: "[vsanDatastore] 52a1-...-77/vm1.vmx" gives "[vsanDatastore] vm1/vm1.vmx".
        /// Any other path comes back unchanged.
        /// </summary>
        public static string GetFriendlyPath(string datastorePath)
        {
            MethodBase mb = null;
            if (logger.IsDebugEnabled)
            {
                mb = MethodInfo.GetCurrentMethod();
                logger.Debug(mb.Name + " Started for " + datastorePath);
            }

            string r = datastorePath;

            try
            {
                int start = datastorePath.IndexOf("] ");
                if (start >= 0)
                {
                    start = start + 2;
                    int end = datastorePath.IndexOf('/', start);
                    if (end < 0) end = datastorePath.Length;
                    string friendlyName = (string)vSANFriendlyNames[datastorePath.Substring(start, end - start)];
                    if (friendlyName != null)
                    {
                        r = datastorePath.Substring(0, start) + friendlyName + datastorePath.Substring(end);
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

        /// <summary>
        /// A datastore folder ("[ds] id/") with its vSAN folder id replaced as GetFriendlyPath does.
        /// </summary>
        public static string GetFriendlyFolder(string datastorePath)
        {
            return GetFriendlyPath(datastorePath);
        }
    }
}
