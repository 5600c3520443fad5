/*
 * Pulls inventory and tag data from a vSphere server over two channels and keeps the results in
 * the class's static state. The three Query…Inventory methods build property-collector traversal
 * specs that walk the inventory tree from the root folder. Each runs one retrieval and stores the
 * result in _HostInventory, _ClusterInventory or _DatastoreInventory. QueryCISTags opens one REST
 * session, then reads categories, tags and tag-to-object associations in that order, joining them
 * in memory into the shared cisAssociatedTag list. GetTagColumnNames and GetTagColumnValues read
 * such a list, passed in by the caller, to turn tag categories into per-type columns and cell
 * values. Every REST request goes through CallCISRestAPI, while KeepALive loops forever, calling
 * CurrentTime on the shared _service once a minute.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Net;
using System.IO;
using System.Reflection;
using System.Security.Principal;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using Vim25Api;
using MivaTo;
using log4net;
using log4net.Config;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Security.Authentication;


namespace MivaTo
{
    internal partial class VISDK
    {
        /// <summary>
        /// Collects the listed properties of every HostSystem reachable from the root folder into
        /// _HostInventory. Errors are swallowed inside the method, so after a failure the field
        /// still holds whatever it held before.
        /// </summary>
        public static void QueryHostInventory()
        {
            // m is filled only when debug logging is on, and every later use of m.Name sits behind
            // the same IsDebugEnabled check.
            MethodBase m = null;
            if (logger.IsDebugEnabled)
            {
                m = MethodBase.GetCurrentMethod();
                logger.Debug($"{m.Name} Started");
            }

            try
            {
                // From a standalone ComputeResource this follows "host" to its HostSystem objects.
                // skip=true keeps the compute resource itself out of the checked set, and the
                // selectSet entry names the recursive folder spec, which only acts on Folder
                // objects.
                TraversalSpec cr2h = new TraversalSpec();
                cr2h.type = "ComputeResource";
                cr2h.skip = true;
                cr2h.path = "host";
                cr2h.selectSet = new SelectionSpec[] { new SelectionSpec() };
                cr2h.selectSet[0].name = "traverseChild";
                // The same hop to "host", declared separately for ClusterComputeResource objects
                // so clustered hosts are reached as well.
                TraversalSpec ccr2h = new TraversalSpec();
                ccr2h.type = "ClusterComputeResource";
                ccr2h.skip = true;
                ccr2h.path = "host";
                ccr2h.selectSet = new SelectionSpec[] { new SelectionSpec() };
                ccr2h.selectSet[0].name = "traverseChild";
                // A Datacenter's hosts sit under its hostFolder. That folder is a Folder, so the
                // traverseChild reference carries the walk on into it.
                TraversalSpec dc2hf = new TraversalSpec();
                dc2hf.type = "Datacenter";
                dc2hf.skip = true;
                dc2hf.path = "hostFolder";
                dc2hf.selectSet = new SelectionSpec[] { new SelectionSpec() };
                dc2hf.selectSet[0].name = "traverseChild";
                // This is the recursive core, named traverseChild. Its selectSet holds a
                // self-reference plus the three hops above. A typical path is root Folder →
                // childEntity Datacenter → hostFolder Folder → childEntity ClusterComputeResource
                // → host HostSystem.
                TraversalSpec tSpec = new TraversalSpec();
                tSpec.type = "Folder";
                tSpec.skip = false;
                tSpec.path = "childEntity";
                tSpec.name = "traverseChild";
                tSpec.selectSet = new SelectionSpec[] { new SelectionSpec(), cr2h, ccr2h, dc2hf };
                // Index 0 is a bare SelectionSpec whose name points back at this spec. Without it,
                // folders nested below the first level would not be walked.
                tSpec.selectSet[0].name = tSpec.name;


                // Fully-traversing the inventory tree now

                ObjectSpec oSpec = new ObjectSpec();
                // The walk starts at the root folder of the service content held in _sic.
                // skip=true means the root folder itself is not matched against the property spec.
                oSpec.obj = _sic.rootFolder;
                oSpec.skip = true;
                oSpec.selectSet = new SelectionSpec[] { tSpec };



                // This limits the results to HostSystem objects and the paths in pathSet. With
                // allSpecified=false the "all" flag is not serialized into the request, so only
                // the listed paths are returned.
                PropertySpec pSpec = new PropertySpec();
                pSpec.type = "HostSystem";
                pSpec.all = false;
                pSpec.allSpecified = false;
                // This baseline list is used when _APIVersion is below 400.
                pSpec.pathSet = new string[] { "name", "capability", "config.service", "customValue", "configStatus", "configIssue", "datastore", "parent", "vm", "config.storageDevice.multipathInfo", "config.storageDevice.scsiLun", "config.network.vnic", "config.storageDevice.hostBusAdapter", "config.network.ipRouteConfig", "config.network.consoleVnic", "config.network.consoleIpRouteConfig", "config.network.dnsConfig", "config.network.vswitch", "summary.runtime.bootTime", "summary.config.product", "summary.hardware.cpuModel", "summary.hardware.cpuMhz", "summary.hardware.memorySize", "summary.hardware.numCpuPkgs", "summary.hardware.numCpuCores", "summary.hardware.numHBAs", "summary.hardware.numNics", "summary.quickStats.overallCpuUsage", "summary.quickStats.overallMemoryUsage", "summary.hardware.otherIdentifyingInfo", "config.consoleReservation.serviceConsoleReserved",
"config.network.vswitch", "config.network.portgroup", "config.dateTimeInfo", "config.hyperThread", "hardware.biosInfo", "hardware.systemInfo", "config.network.pnic" };
                // Each version check below replaces the whole array rather than appending to it,
                // so the last threshold passed decides the list. For example, 500 passes 400 and
                // 410 but not 650 and gets the 410 list, while 700 gets the 650 list. The checks
                // must therefore stay in ascending order.
                if (_APIVersion >= 400)
                {
                    // Compared with the baseline, this list adds proxySwitch, the two EVC mode
                    // keys, cpuPowerManagementInfo and network.
                    pSpec.pathSet =  new string[] { "name", "capability", "config.service", "customValue", "configStatus", "configIssue", "datastore", "parent", "vm", "config.storageDevice.multipathInfo", "config.storageDevice.scsiLun", "config.network.vnic", "config.storageDevice.hostBusAdapter", "config.network.ipRouteConfig", "config.network.consoleVnic", "config.network.consoleIpRouteConfig", "config.network.dnsConfig", "config.network.vswitch", 
                    "config.network.proxySwitch", //add Proxy Switch on API > 4.0
                    "summary.runtime.bootTime", "summary.config.product",
                    "summary.currentEVCModeKey",  //add summary.currentEVCModeKey on API > 4.0
                    "summary.maxEVCModeKey",  //add summary.maxEVCModeKey on API > 4.0
                    "summary.hardware.cpuModel",
                    "summary.hardware.cpuMhz", "summary.hardware.memorySize", "summary.hardware.numCpuPkgs",
                    "summary.hardware.numCpuCores", "summary.hardware.numHBAs", "summary.hardware.numNics", "summary.quickStats.overallCpuUsage", "summary.quickStats.overallMemoryUsage", "summary.hardware.otherIdentifyingInfo", "config.consoleReservation.serviceConsoleReserved",
                    "config.network.vswitch",
                    "config.network.portgroup",
                    "config.dateTimeInfo",
                    "config.hyperThread",
                    "hardware.biosInfo",
                    "hardware.systemInfo",
                    "hardware.cpuPowerManagementInfo", //add CpuPowerManagementInfo on API > 4.0
"config.network.pnic",
"network" //add Network on API > 4.0
};
                }

                if (_APIVersion >= 410)
                {
                    // On top of the previous list, this adds configManager,
                    // runtime.inMaintenanceMode and config.powerSystemInfo.
                    pSpec.pathSet = new string[] { "name", "capability", "configManager", "runtime.inMaintenanceMode", "config.service", "config.powerSystemInfo", "customValue", "configStatus", "configIssue", "datastore", "parent", "vm", "config.storageDevice.multipathInfo", "config.storageDevice.scsiLun", "config.network.vnic", "config.storageDevice.hostBusAdapter", "config.network.ipRouteConfig", "config.network.consoleVnic", "config.network.consoleIpRouteConfig", "config.network.dnsConfig", "config.network.vswitch",
                            "config.network.proxySwitch", //add Proxy Switch on API > 4.0
                            "summary.runtime.bootTime", "summary.config.product",
                            "summary.currentEVCModeKey",  //add summary.currentEVCModeKey on API > 4.0
                            "summary.maxEVCModeKey",  //add summary.maxEVCModeKey on API > 4.0
                            "summary.hardware.cpuModel",
                            "summary.hardware.cpuMhz", "summary.hardware.memorySize", "summary.hardware.numCpuPkgs",
                            "summary.hardware.numCpuCores", "summary.hardware.numHBAs", "summary.hardware.numNics", "summary.quickStats.overallCpuUsage", "summary.quickStats.overallMemoryUsage", "summary.hardware.otherIdentifyingInfo", "config.consoleReservation.serviceConsoleReserved",
                            "config.network.vswitch",
                            "config.network.portgroup",
                            "config.dateTimeInfo",
                            "config.hyperThread",
                            "hardware.biosInfo",
                            "hardware.systemInfo",
                            "hardware.cpuPowerManagementInfo", //add CpuPowerManagementInfo on API > 4.0
"config.network.pnic",
"network" //add Network on API > 4.0
};
                }
                if (_APIVersion >= 650)
                {
                    // This is the same as the previous list with runtime.inQuarantineMode added.
                    pSpec.pathSet = new string[] { "name", "capability", "configManager", "runtime.inMaintenanceMode","runtime.inQuarantineMode", "config.service", "config.powerSystemInfo", "customValue", "configStatus", "configIssue", "datastore", "parent", "vm", "config.storageDevice.multipathInfo", "config.storageDevice.scsiLun", "config.network.vnic", "config.storageDevice.hostBusAdapter", "config.network.ipRouteConfig", "config.network.consoleVnic", "config.network.consoleIpRouteConfig", "config.network.dnsConfig", "config.network.vswitch",
                            "config.network.proxySwitch", //add Proxy Switch on API > 4.0
                            "summary.runtime.bootTime", "summary.config.product",
                            "summary.currentEVCModeKey",  //add summary.currentEVCModeKey on API > 4.0
                            "summary.maxEVCModeKey",  //add summary.maxEVCModeKey on API > 4.0
                            "summary.hardware.cpuModel",
                            "summary.hardware.cpuMhz", "summary.hardware.memorySize", "summary.hardware.numCpuPkgs",
                            "summary.hardware.numCpuCores", "summary.hardware.numHBAs", "summary.hardware.numNics", "summary.quickStats.overallCpuUsage", "summary.quickStats.overallMemoryUsage", "summary.hardware.otherIdentifyingInfo", "config.consoleReservation.serviceConsoleReserved",
                            "config.network.vswitch",
                            "config.network.portgroup",
                            "config.dateTimeInfo",
                            "config.hyperThread",
                            "hardware.biosInfo",
                            "hardware.systemInfo",
                            "hardware.cpuPowerManagementInfo", //add CpuPowerManagementInfo on API > 4.0
"config.network.pnic",
"network" //add Network on API > 4.0
};
                }

                // A single filter pairs the object walk with the one property spec, and it is sent
                // as a one-element array.
                PropertySpec[] propspec = new PropertySpec[] { pSpec };

                PropertyFilterSpec fSpec = new PropertyFilterSpec();
                fSpec.objectSet = new ObjectSpec[] { oSpec };
                fSpec.propSet = propspec;

                PropertyFilterSpec[] fSpecAry = new PropertyFilterSpec[] { fSpec };

                // Get service content
                ManagedObjectReference SvcRef = new ManagedObjectReference();
                // This is the fixed ServiceInstance reference. Its service content is fetched
                // again on every call only to reach the property collector.
                SvcRef.type = "ServiceInstance";
                SvcRef.Value = "ServiceInstance";

                // retrievePropertiesEx gets the property collector, the filter array and a null
                // int? as its third argument. The field is assigned only when the whole call chain
                // returns without throwing.
                _HostInventory = retrievePropertiesEx(_service.RetrieveServiceContent(SvcRef).propertyCollector, fSpecAry, default(int?));
            }
            catch (Exception e)
            {
                // Only the exception message is logged, and only at debug level. Callers get no
                // signal of the failure.
                if (logger.IsDebugEnabled)
                {
                    logger.Debug(m.Name + " Handled Exception: " + e.Message);
                }
            }

            if (logger.IsDebugEnabled)
            {
                logger.Debug(m.Name + " Exit");
            }
        }

        /// <summary>
        /// Uses the same folder/datacenter/compute-resource walk as QueryHostInventory but collects
        /// ClusterComputeResource objects into _ClusterInventory. Hosts are still visited during
        /// the walk but produce no results, because no property spec names HostSystem.
        /// </summary>
        public static void QueryClusterInventory()
        {
            MethodBase m = null;
            if (logger.IsDebugEnabled)
            {
                m = MethodBase.GetCurrentMethod();
                logger.Debug($"{m.Name} Started");
            }

            try
            {
                // This is the hop from a standalone ComputeResource to its hosts, kept so the walk
                // matches the host query.
                TraversalSpec tSpec = new TraversalSpec();
                tSpec.type = "ComputeResource";
                tSpec.skip = true;
                tSpec.path = "host";
                tSpec.selectSet = new SelectionSpec[] { new SelectionSpec() };
                tSpec.selectSet[0].name = "traverseChild";

                // This is the cluster-to-hosts hop. The clusters themselves are collected when the
                // folder walk reaches them as childEntity, not through this hop.
                TraversalSpec ctSpec = new TraversalSpec();
                ctSpec.type = "ClusterComputeResource";
                ctSpec.skip = true;
                ctSpec.path = "host";
                ctSpec.selectSet = new SelectionSpec[] { new SelectionSpec() };
                ctSpec.selectSet[0].name = "traverseChild";



                // This follows a Datacenter into its hostFolder, where clusters live as folder
                // children.
                TraversalSpec cSpec = new TraversalSpec();
                cSpec.type = "Datacenter";
                cSpec.skip = true;
                cSpec.path = "hostFolder";
                cSpec.selectSet = new SelectionSpec[] { new SelectionSpec() };
                cSpec.selectSet[0].name = "traverseChild";

                // The recursive Folder spec's first selectSet entry refers to its own name, so
                // nested folders are walked to any depth.
                TraversalSpec tSpec2 = new TraversalSpec();
                tSpec2.type = "Folder";
                tSpec2.skip = false;
                tSpec2.path = "childEntity";
                tSpec2.name = "traverseChild";
                tSpec2.selectSet = new SelectionSpec[] { new SelectionSpec(), tSpec, ctSpec, cSpec };
                tSpec2.selectSet[0].name = tSpec2.name;



                ObjectSpec oSpec = new ObjectSpec();
                // The walk starts at the root folder, which is itself excluded by skip=true.
                oSpec.obj = _sic.rootFolder;
                oSpec.skip = true;
                oSpec.selectSet = new SelectionSpec[] { tSpec2 };


                //All the properties that you want to read.
                PropertySpec pSpec = new PropertySpec();
                // Only ClusterComputeResource objects are reported, and only with the seven paths
                // below.
                pSpec.type = "ClusterComputeResource";
                pSpec.all = false;
                pSpec.allSpecified = false;
                pSpec.pathSet = new string[] { "name", "configStatus", "configIssue", "configuration", "configurationEx", "summary", "customValue" };

                PropertySpec[] propspec = new PropertySpec[] { pSpec };

                PropertyFilterSpec fSpec = new PropertyFilterSpec();
                fSpec.objectSet = new ObjectSpec[] { oSpec };
                fSpec.propSet = propspec;

                PropertyFilterSpec[] fSpecAry = new PropertyFilterSpec[] { fSpec };

                // Get service content
                ManagedObjectReference SvcRef = new ManagedObjectReference();
                SvcRef.type = "ServiceInstance";
                SvcRef.Value = "ServiceInstance";

                // The cluster results replace _ClusterInventory only if retrieval succeeds.
                _ClusterInventory = retrievePropertiesEx(_service.RetrieveServiceContent(SvcRef).propertyCollector, fSpecAry, default(int?));
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled)
                {
                    logger.Debug(m.Name + " Handled Exception: " + e.Message);
                }
            }

            if (logger.IsDebugEnabled)
            {
                logger.Debug(m.Name + " Exit");
            }
        }

        /// <summary>
        /// Collects Datastore objects into _DatastoreInventory. The walk differs from the host and
        /// cluster queries: datacenters are followed through their "datastore" property instead of
        /// hostFolder.
        /// </summary>
        public static void QueryDatastoreInventory()
        {
            MethodBase m = null;
            if (logger.IsDebugEnabled)
            {
                m = MethodBase.GetCurrentMethod();
                logger.Debug($"{m.Name} Started");
            }

            try
            {
                //traversal from the root folder to the datacenter(s)
                TraversalSpec dcSpec = new TraversalSpec();
                // The hop goes from Datacenter straight to its datastore list. skip=false lets
                // datacenters be checked, but with no property spec for Datacenter they add
                // nothing to the result.
                dcSpec.type = "Datacenter";
                dcSpec.skip = false;
                dcSpec.path = "datastore";
                dcSpec.selectSet = new SelectionSpec[] { new SelectionSpec() };
                dcSpec.selectSet[0].name = "traverseChild";



                // The recursive folder walk here carries only the datacenter hop, so compute
                // resources and hosts are never visited.
                TraversalSpec tSpec = new TraversalSpec();
                tSpec.type = "Folder";
                tSpec.skip = false;
                tSpec.path = "childEntity";
                tSpec.name = "traverseChild";
                tSpec.selectSet = new SelectionSpec[] { new SelectionSpec(), dcSpec };
                tSpec.selectSet[0].name = tSpec.name;



                // The walk starts at the root folder, which itself is left out.
                ObjectSpec oSpec = new ObjectSpec();
                oSpec.obj = _sic.rootFolder;
                oSpec.skip = true;
                oSpec.selectSet = new SelectionSpec[] { tSpec };



                //All the properties that you want to read.
                PropertySpec pSpec = new PropertySpec();
                pSpec.type = "Datastore";
                pSpec.all = false;
                pSpec.allSpecified = false;
                // This baseline list is used when _APIVersion is below 400.
                pSpec.pathSet = new string[] { "vm", "browser", "host", "info", "summary.accessible", "summary.capacity", "summary.freeSpace", "summary.multipleHostAccess", "summary.name", "summary.type", "summary.url" };

                // As in the host query, each later check overwrites the array. Here the thresholds
                // are 400, 410 and 500, so 650 gets the 500 list. This level adds customValue,
                // configStatus, configIssue and name.
                if (_APIVersion >= 400)
                {
                    pSpec.pathSet = new string[] { "vm", "customValue",
                            "browser", "host",
                        /* add configStatus for vCenter version 4.0 */

"configStatus", "configIssue",
"info","name", "summary.accessible", "summary.capacity", "summary.freeSpace", "summary.multipleHostAccess", "summary.name", "summary.type", "summary.url"};
                }

                if (_APIVersion >= 410)
                {
                    // This list adds iormConfiguration.
                    pSpec.pathSet = new string[] { "vm", "customValue",
                            "browser", "host",
/* add configStatus for vCenter version 4.0 */

"configStatus", "configIssue",
"info", "name", "iormConfiguration", "summary.accessible", "summary.capacity", "summary.freeSpace", "summary.multipleHostAccess", "summary.name", "summary.type", "summary.url"};
                }

                if (_APIVersion >= 500)
                {
                    // This list adds parent.
                    pSpec.pathSet = new string[] { "vm", "customValue",
                            "browser", "host", "parent",
/* add configStatus for vCenter version 4.0 */

"configStatus", "configIssue",
"info", "name", "iormConfiguration", "summary.accessible", "summary.capacity", "summary.freeSpace", "summary.multipleHostAccess", "summary.name", "summary.type", "summary.url"};
                }
                // One property spec and one object spec go into a single filter.
                PropertySpec[] propspec = new PropertySpec[] { pSpec };

                PropertyFilterSpec fSpec = new PropertyFilterSpec();
                fSpec.objectSet = new ObjectSpec[] { oSpec };
                fSpec.propSet = propspec;

                PropertyFilterSpec[] fSpecAry = new PropertyFilterSpec[] { fSpec };

                // Get service content
                ManagedObjectReference SvcRef = new ManagedObjectReference();
                SvcRef.type = "ServiceInstance";
                SvcRef.Value = "ServiceInstance";

                // The datastore results replace _DatastoreInventory only on success.
                _DatastoreInventory = retrievePropertiesEx(_service.RetrieveServiceContent(SvcRef).propertyCollector, fSpecAry, default(int?));
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled)
                {
                    logger.Debug(m.Name + " Handled Exception: " + e.Message);
                }
            }

            if (logger.IsDebugEnabled)
            {
                logger.Debug(m.Name + " Exit");
            }
        }

        /// <summary>
        /// Has no exit condition, so the calling thread never gets control back. Each failure is
        /// logged and the loop carries on, so a broken connection produces a debug message every
        /// minute.
        /// </summary>
        public static void KeepALive()
        {
            MethodBase m = null;
            if (logger.IsDebugEnabled)
            {
                m = MethodBase.GetCurrentMethod();
                logger.Debug($"{m.Name} Started");
            }
            for (; ; )
            {
                // The sleep comes first, so the first CurrentTime call happens 60 seconds after
                // start.
                Thread.Sleep(60 * 1000);


                try
                {

                    // Keep alive.
                    ManagedObjectReference SvcRef = new ManagedObjectReference();
                    SvcRef.type = "ServiceInstance";
                    SvcRef.Value = "ServiceInstance";

                    // A server round trip on the shared _service. The returned time is used only
                    // in the debug message.
                    DateTime tempDateTime = _service.CurrentTime(SvcRef);
                    if (logger.IsDebugEnabled)
                    {
                        logger.Debug(m.Name + " KeepALive succeeded " + tempDateTime.ToLocalTime().ToString());
                    }
                }
                catch (Exception e)
                {
                    if (logger.IsDebugEnabled)
                    {
                        logger.Debug(m.Name + " Handled Exception: " + e.Message);
                    }
                }
            }
        }

        /* Query VM extended Information that is not supported by the webservice AddAPI */

        public static void QueryCISTags()
        {
            // Rebuilds cisAssociatedTag from the REST tagging service in three passes. It reads
            // the categories, then the tags resolved against those categories, then the objects
            // attached to each tag. Each pass depends on the one before, and a failure in any pass
            // ends the method early.
            MethodBase m = null;
            if (logger.IsDebugEnabled)
            {
                m = MethodBase.GetCurrentMethod();
                logger.Debug($"{m.Name} Started");
            }
            // These two lists live only for this call, and only cisAssociatedTag outlives it.
            List<Hashtable> category = new List<Hashtable>();
            List<Hashtable> cisTag = new List<Hashtable>();
            // The list is cleared before any request, so each early return leaves it empty or
            // partly filled with this run's rows, never mixed with an earlier run's.
            cisAssociatedTag.Clear();

            string cisSession = null;

            /* Get CSI Session-ID to avoid this being created for every call */
            try
            {
                // One session is opened here and reused for every later request in this run.
                cisSession = GetCISSessionId();
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled)
                {
                    logger.Debug(m.Name + " Handled Exception: GetSession: " + e.Message);
                }
                // When the session cannot be opened, the method returns with cisAssociatedTag
                // empty and without logging Exit.
                return;
            }
            // The session token is masked as *** in the log.
            if (logger.IsDebugEnabled) logger.Debug(m.Name + "CISSession: " + (cisSession == null ? "null" : "***"));
            /* Get List of Category IDs */
            try
            {
                // If the session came back null, the helper returns null without a request.
                // Parsing that null then fails into the catch below. A normal reply has the shape
                // {"value":[id,...]}.
                string R_catIDs = GetListOfCategoryIDs(cisSession);
                JObject catObject = JObject.Parse(R_catIDs);
                List<string> catIDArry = JsonConvert.DeserializeObject<List<string>>(catObject.GetValue("value").ToString());
                // Each category costs one extra GET, so N categories mean N+1 requests.
                foreach (string id in catIDArry)
                {
                    JObject category_objects = JObject.Parse(GetCategoryName(cisSession, id));
                    // The name and description are read from the category's "value" object.
                    string category_name = (string)category_objects["value"]["name"];
                    string category_desc = (string)category_objects["value"]["description"];

                    // Each category is stored under the keys id, name and desc. The tag pass below
                    // looks categories up by id.
                    Hashtable cisCat = new Hashtable();
                    cisCat["id"] = id;
                    cisCat["name"] = category_name;
                    cisCat["desc"] = category_desc;
                    category.Add(cisCat);

                    if (logger.IsDebugEnabled) logger.Debug(m.Name + " Catagory: " + id + ", " + category_name + ", " + category_desc);
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled)
                {
                    logger.Debug(m.Name + " Handled Exception: Get list of Category IDs (Tag Keys): " + e.Message);
                }
                if (logger.IsDebugEnabled)
                {
                    logger.Debug(m.Name + " Exit");
                }
                // Any failure while reading categories abandons the whole run before a single tag
                // is read.
                return;
            }



            // SERVER:PORT/rest/com/vmware/cis/tagging/tag/id:[tag_ID]
            /* Get List of TagIDs */
            try
            {
                // The tag ID list has the same {"value":[...]} shape, and each tag is then fetched
                // on its own.
                string R_tagIDs = GetListOfTags(cisSession);
                JObject tagObject = JObject.Parse(R_tagIDs);
                List<string> tagIDArry = JsonConvert.DeserializeObject<List<string>>(tagObject.GetValue("value").ToString());
                foreach (string id in tagIDArry)
                {
                    JObject tag_objects = JObject.Parse(GetTagName(cisSession, id));
                    string tag_name = (string)tag_objects["value"]["name"];
                    string tag_desc = (string)tag_objects["value"]["description"];
                    string category_id = (string)tag_objects["value"]["category_id"];
                    string category_name = null;
                    // This is a linear scan with no break. With unique category ids at most one
                    // entry matches; otherwise the last match wins.
                    foreach (Hashtable cisCategory in category)
                    {
                        string scat_id = (string)cisCategory["id"].ToString();
                        string scat_name = (string)cisCategory["name"].ToString();
                        string scat_desc = (string)cisCategory["desc"].ToString();
                        if (scat_id == category_id)
                        {
                            category_name = scat_name;
                            // On a match, the tag's description is replaced by its category's
                            // description. That is the value GetTagColumnNames later shows as a
                            // column's Desc. When nothing matches, category_name stays null and
                            // the tag's own description is kept.
                            tag_desc = scat_desc;
                        }
                    }
                    // Each tag entry holds id, name, description and category name. The
                    // association pass copies these values into every row it adds for the tag.
                    Hashtable cisTagId = new Hashtable();
                    cisTagId["id"] = id;
                    cisTagId["name"] = tag_name;
                    cisTagId["description"] = tag_desc;
                    cisTagId["category"] = category_name;
                    cisTag.Add(cisTagId);
                    if (logger.IsDebugEnabled) logger.Debug(m.Name + " cisTag.Add: " + id + " " + tag_name + " catagory_name " + category_name);
                }

                /* Get Tag (categorie) and Values associations */
                foreach (string id in tagIDArry)
                {
                    // SERVER:PORT/rest/com/vmware/cis/tagging/tag-association/id:TAG_ID?~action=list-attached-objects HTTP/1.1


                    JObject tagString = JObject.Parse(GetAssociatedObjects(cisSession, id));
                    // Each tag costs one POST. The reply's "value" array lists the attached
                    // objects, each carrying its own id and type.
                    foreach (JToken tagUsage in tagString.GetValue("value"))
                    {
                        string mo_Id = (string)tagUsage["id"];
                        string mo_Type = (string)tagUsage["type"];
                        string tag_value = null;
                        string tag_id = null;
                        string tag_desc = null;
                        string tag_cat = null;
                        // This looks up the cached tag entry for the current tag id. If no entry
                        // matches, the four values stay null.
                        foreach (Hashtable cTag in cisTag)
                        {
                            string csi_tagid = (string)cTag["id"].ToString();
                            string csi_tagname = (string)cTag["name"].ToString();
                            string csi_categoryname = (string)cTag["category"].ToString();
                            string csi_tagdesc = (string)cTag["description"].ToString();
                            if (csi_tagid == id)
                            {
                                tag_value = csi_tagname;
                                tag_id = csi_tagid;
                                tag_desc = csi_tagdesc;
                                tag_cat = csi_categoryname;
                            }
                        }

                        // Rows are flat, one per tag-and-object pair. A VM carrying three tags
                        // gets three rows, all with the same id and type.
                        Hashtable cisAssocTag = new Hashtable();
                        cisAssocTag["id"] = mo_Id;
                        cisAssocTag["type"] = mo_Type;
                        cisAssocTag["tag_id"] = tag_id;
                        cisAssocTag["tag_value"] = tag_value;
                        cisAssocTag["tag_desc"] = tag_desc;
                        cisAssocTag["tag_cat"] = tag_cat;

                        // Rows are added as they are built, so a failure partway through keeps the
                        // rows already added.
                        cisAssociatedTag.Add(cisAssocTag);
                        if (logger.IsDebugEnabled) logger.Debug(m.Name + " cisAssociatedTag.Add TagID = " + id + " id = " + mo_Id + " type = " + mo_Type + " tag = " + tag_value + " cat = " + tag_cat);
                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled)
                {
                    // Failures while reading tags or associations end the run here, and
                    // cisAssociatedTag keeps only the rows added before the failure.
                    logger.Debug(m.Name + " Handled Exception: Get list of Tag IDs(Tag Values): " + e.Message);
                }
                if (logger.IsDebugEnabled)
                {
                    logger.Debug(m.Name + " Exit");
                }
                return;
            }

            if (logger.IsDebugEnabled)
            {
                logger.Debug(m.Name + " Exit");
            }

            return;
        }

        /// <summary>
        /// Builds one cell value. It joins tag_value from every row whose type, tag_cat and object
        /// id all match, in list order, separated by ", ". For example, rows "Prod" and "Web" under
        /// category "Env" for object vm-42 give "Prod, Web". If no row matches, the result is null.
        /// </summary>
        public static string GetTagColumnValues(ref List<Hashtable> associatedTags, string type, string columnName, string id)
        {
            MethodBase m = null;
            if (logger.IsDebugEnabled)
            {
                m = MethodBase.GetCurrentMethod();
                logger.Debug(m.Name + " Started type = " + type + " columnName = " + columnName + " id = " + id);
            }

            string result = null;
            foreach (Hashtable cisTag in associatedTags)
            {
                // All three fields must match exactly, since they are compared as case-sensitive
                // strings.
                if (cisTag["type"].ToString() == type && cisTag["tag_cat"].ToString() == columnName && cisTag["id"].ToString() == id)
                {
                    // The first match starts the string, and each further match is appended after
                    // ", ".
                    if (result == null)
                    {
                        result = (string)cisTag["tag_value"].ToString();
                    }
                    else
                    {
                        result = result + ", " + cisTag["tag_value"].ToString();
                    }
                }
            }
            if (logger.IsDebugEnabled)
            {
                logger.Debug(m.Name + " Exit column value = " + result);
            }
            return result;
        }

        /// <summary>
        /// Returns the distinct tag categories used by objects of the given type, in order of first
        /// appearance. Each entry has the keys Name (the category) and Desc.
        /// </summary>
        public static List<Hashtable> GetTagColumnNames(ref List<Hashtable> associatedTags, string type)
        {
            MethodBase m = null;
            if (logger.IsDebugEnabled)
            {
                m = MethodBase.GetCurrentMethod();
                logger.Debug($"{m.Name} Started type ={type}");
            }

            List<Hashtable> columnNames = new List<Hashtable>();

            foreach (Hashtable cisTag in associatedTags)
            {
                // Rows for other types are ignored, so each type gets its own column set.
                if (cisTag["type"].ToString() == type)
                {
                    Hashtable cisColumn = new Hashtable();
                    cisColumn["Name"] = cisTag["tag_cat"].ToString();
                    cisColumn["Desc"] = cisTag["tag_desc"].ToString();

                    // Duplicates are found by a linear scan on Name. When a category appears
                    // several times, the Desc of its first row is kept. For example, rows with
                    // categories Env, Owner, Env give two columns, Env and Owner.
                    bool bColumnFound = false;
                    foreach (Hashtable cisChkCol in columnNames)
                    {
                        if (cisChkCol["Name"].ToString() == cisTag["tag_cat"].ToString())
                        {
                            bColumnFound = true;
                            break;
                        }
                    }
                    if (!bColumnFound)
                    {
                        columnNames.Add(cisColumn);
                        if (logger.IsDebugEnabled)
                        {
                            logger.Debug(m.Name + " columnNames.Add" + cisTag["tag_cat"].ToString());
                        }
                    }
                }
            }
            if (logger.IsDebugEnabled)
            {
                logger.Debug(m.Name + " Exit");
            }
            return columnNames;
        }

        // SERVER:PORT/rest/com/vmware/cis/session
        public static string GetCISSessionId()
        {

            // Opens a REST session by POSTing to the session endpoint without a session id.
            // Authentication comes from the credentials CallCISRestAPI attaches. The token is read
            // from the "value" field of the reply, and a reply without that field yields null.
            MethodBase m = null;
            if (logger.IsDebugEnabled)
            {
                m = MethodBase.GetCurrentMethod();
                logger.Debug($"{m.Name} Started");
            }

            string cisSession = null;

            string URL = "https://" + _Server + "/rest/com/vmware/cis/session";
            try
            {
                JObject retString = JObject.Parse(CallCISRestAPI(null, URL, "POST"));
                cisSession = (string)retString["value"];
            }
            catch (Exception e)
            {
                // The exception is rethrown, so QueryCISTags handles the failure.
                throw e;
            }

            if (logger.IsDebugEnabled)
            {
                logger.Debug(m.Name + " Exit");
            }

            return cisSession;
        }
        // SERVER:PORT/rest/com/vmware/cis/tagging/category
        public static string GetListOfCategoryIDs(string cisSession)
        {

            // Returns the raw JSON list of category ids. A null session returns null without
            // sending a request, and request failures propagate to the caller.
            MethodBase m = null;
            if (logger.IsDebugEnabled)
            {
                m = MethodBase.GetCurrentMethod();
                logger.Debug($"{m.Name} Started cisSession = {(cisSession == null ? "null" : "***")}");
            }

            string URL = "https://" + _Server + "/rest/com/vmware/cis/tagging/category";
            string retString = null;
            if (cisSession == null)
            {
                if (logger.IsDebugEnabled)
                {
                    logger.Debug(m.Name + " Exit cisSession = null");
                }
                return null;
            }
            try
            {
                retString = CallCISRestAPI(cisSession, URL, "GET");
            }
            catch (Exception e)
            {
                throw e;
            }

            if (logger.IsDebugEnabled)
            {
                logger.Debug(m.Name + " Exit");
            }

            return retString;
        }

        // SERVER:PORT/rest/com/vmware/cis/tagging/category/id:[category_ID]
        public static string GetCategoryName(string cisSession, string catid)
        {
            // Returns the raw JSON for one category. catid is appended after "id:" as given, with
            // no URL encoding, and a null session again returns null without a request.
            MethodBase m = null;
            if (logger.IsDebugEnabled)
            {
                m = MethodBase.GetCurrentMethod();
                logger.Debug(m.Name + " Started cisSession = " + (cisSession == null ? "null" : "***") + " catid = " + catid);
            }

            string URL = "https://" + _Server + "/rest/com/vmware/cis/tagging/category/id:" + catid;
            string retString = null;
            if (cisSession == null)
            {
                if (logger.IsDebugEnabled)
                {
                    logger.Debug(m.Name + " Exit cisSession = null");
                }
                return null;
            }
            try
            {
                retString = CallCISRestAPI(cisSession, URL, "GET");
            }
            catch (Exception e)
            {
                throw e;
            }

            if (logger.IsDebugEnabled)
            {
                logger.Debug(m.Name + " Exit");
            }

            return retString;
        }

        // SERVER:PORT/rest/com/vmware/cis/tagging/tag
        public static string GetListOfTags(string cisSession)
        {
            // Returns the raw JSON list of tag ids. It uses the same null-session shortcut and
            // lets exceptions propagate.
            MethodBase m = null;
            if (logger.IsDebugEnabled)
            {
                m = MethodBase.GetCurrentMethod();
                logger.Debug(m.Name + " Started cisSession = " + (cisSession == null ? "null" : "***"));
            }

            string URL = "https://" + _Server + "/rest/com/vmware/cis/tagging/tag";
            string retString = null;
            if (cisSession == null)
            {
                if (logger.IsDebugEnabled)
                {
                    logger.Debug(m.Name + " Exit cisSession = null");
                }
                return null;
            }
            try
            {
                retString = CallCISRestAPI(cisSession, URL, "GET");
            }
            catch (Exception e)
            {
                throw e;
            }

            if (logger.IsDebugEnabled)
            {
                logger.Debug(m.Name + " Exit");
            }

            return retString;
        }

        // SERVER:PORT/rest/com/vmware/cis/tagging/tag/id:[tag_ID]
        public static string GetTagName(string cisSession, string tagID)
        {

            // Returns the raw JSON for one tag, whose "value" object carries name, description and
            // category_id. Unlike the other helpers, its start log line leaves the session out.
            MethodBase m = null;
            if (logger.IsDebugEnabled)
            {
                m = MethodBase.GetCurrentMethod();
                logger.Debug(m.Name + " Started tagID = " + tagID);
            }

            string URL = "https://" + _Server + "/rest/com/vmware/cis/tagging/tag/id:" + tagID;
            string retString = null;
            if (cisSession == null)
            {
                if (logger.IsDebugEnabled)
                {
                    logger.Debug(m.Name + " Exit cisSession = null");
                }
                return null;
            }
            try
            {
                retString = CallCISRestAPI(cisSession, URL, "GET");
            }
            catch (Exception e)
            {
                throw e;
            }

            if (logger.IsDebugEnabled)
            {
                logger.Debug(m.Name + " Exit");
            }

            return retString;
        }

        // SERVER:PORT/rest/com/vmware/cis/tagging/tag-association/id:[ID]?~action=list-attached-objects
        public static string GetAssociatedObjects(string cisSession, string tagID)
        {
            // Lists the objects attached to one tag. This endpoint is called with POST and the
            // ~action=list-attached-objects query, not GET.
            MethodBase m = null;
            if (logger.IsDebugEnabled)
            {
                m = MethodBase.GetCurrentMethod();
                logger.Debug(m.Name + " Started for cissession" + (cisSession == null ? "null" : "***") + " tag-id " + tagID);
            }

            string URL = "https://" + _Server + "/rest/com/vmware/cis/tagging/tag-association/id:" + tagID + "?~action=list-attached-objects";
            string retString = null;
            if (cisSession == null)
            {
                if (logger.IsDebugEnabled)
                {
                    logger.Debug(m.Name + " Exit cisSession = null");
                }
                return null;
            }
            try
            {
                retString = CallCISRestAPI(cisSession, URL, "POST");
            }
            catch (Exception e)
            {
                throw e;
            }

            if (logger.IsDebugEnabled)
            {
                logger.Debug(m.Name + " Exit");
            }

            return retString;
        }

        public static string CallCISRestAPI(string cisSession, string url, string requestMethod)
        {
            // Every REST call in this class goes through here. It picks credentials, attaches the
            // session header, sends the request, and returns the whole response body as a string
            // for the caller to parse as JSON.
            MethodBase m = null;
            if (logger.IsDebugEnabled)
            {
                m = MethodBase.GetCurrentMethod();
                logger.Debug(m.Name + " Started for url " + requestMethod + " " + url);
            }

            // WebRequest.Create returns an HttpWebRequest for http and https URLs, which is what
            // makes the cast work.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);

            // A non-empty password selects explicit user name and password. HttpWebRequest sends
            // these in answer to the server's authentication challenge, not up front.
            if (_Password != null && _Password != "")
            {
                request.Credentials = new NetworkCredential(_Username, _Password);

                if (logger.IsDebugEnabled)
                {
                    logger.Debug(m.Name + " use _Username and _Password");
                }

            }
            else
            {
                // With no password, the process's Windows identity is used and may be impersonated
                // by the server.
                request.UseDefaultCredentials = true;
                request.ImpersonationLevel = System.Security.Principal.TokenImpersonationLevel.Impersonation;
                if (logger.IsDebugEnabled)
                {
                    logger.Debug(m.Name + " use default credentials");
                }
            }


            request.ServerCertificateValidationCallback += new RemoteCertificateValidationCallback(ValidateServerCertificate);
            request.Method = requestMethod;
            // The session token travels in this header. During session creation the caller passes
            // null for it.
            request.Headers.Add("vmware-api-session-id", cisSession);
            request.UserAgent = "MivaTo";

            // Set compression 
            request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;

            // The empty default is returned only when the server sends an empty body, because
            // every failure path rethrows instead.
            string responseFromServer = String.Empty;
            HttpWebResponse response = null;
            try
            {
                if (logger.IsDebugEnabled)
                {
                    logger.Debug(m.Name + " try response = (HttpWebResponse)request.GetResponse(); ");
                }
                // GetResponse throws a WebException for error status codes, so failed requests go
                // to the catch and are never read as a body.
                response = (HttpWebResponse)request.GetResponse();
                if (logger.IsDebugEnabled)
                {
                    logger.Debug(m.Name + " http response code " + response.StatusCode.ToString());
                }
                using (Stream dataStream = response.GetResponseStream())
                {
                    using (StreamReader reader = new StreamReader(dataStream))
                    {
                        // The whole body is read into memory, with gzip or deflate already undone
                        // by the decompression setting above.
                        responseFromServer = reader.ReadToEnd();
                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled)
                {
                    logger.Debug(m.Name + " GetResponse error " + e.Message);
                }
                // After logging, the exception is rethrown to the Get… helper that made the call,
                // which rethrows it in turn.
                throw e;
            }


            if (logger.IsDebugEnabled)
            {
                logger.Debug(m.Name + " Exit");
            }

            return responseFromServer;
        }

        /* Accept self signed SSL Certificates */
        public static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            MethodBase m = null;
            if (logger.IsDebugEnabled)
            {
                m = MethodBase.GetCurrentMethod();
                logger.Debug($"{m.Name} Started");
            }

            if (logger.IsDebugEnabled)
            {
                logger.Debug(m.Name + " Exit");
            }

            return true;
        }
    }
}
