/*
 * Queries a vSphere server through its property collector and opens the connection those queries
 * use, keeping results in static fields shared across VISDK. Connect builds the SOAP channel with
 * GetVimService and fetches the service content. It then logs in either through SSPI, trying
 * Negotiate, Kerberos and NTLM, or with user name and password, and sets _Connected and
 * _APIVersion. The Query methods build traversal and property specs, either from the root folder
 * or against a single manager, and store the returned ObjectContent arrays in fields such as
 * _ResourcePoolInventory, _HostHierarchy, _CustomFields and _LicenseInventory. WaitForValues
 * blocks on collector updates until a watched property reaches an expected value, using
 * UpdateValues to track changes, and GetObjectProperties reads chosen properties of one object.
 * Most methods catch exceptions and only log them at debug level, so a failure tends to leave a
 * field empty, null or unchanged rather than throw.
 */
#region

using System;
using System.Collections.Specialized;
using System.Net;
using System.Net.Security;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using log4net;
using MivaTo.LoginSSPI.Api;
using Vim25Api;
using VMware.Binding.WsTrust;

#endregion

namespace MivaTo {
    internal partial class VISDK {
        /// <summary>
        /// Rebuilds _ResourcePoolInventory, which holds ObjectContent entries for resource pools,
        /// and _ResourcePool, which holds one path string per entry built from the pool's name and
        /// its ancestors' names. Both lists are cleared only after the server call returns, so a
        /// failed retrieve leaves their previous contents. A failure after that point leaves them
        /// partly filled, because the catch only logs.
        /// </summary>
        public static void QueryResourcePoolInventory() {
            // The method handle is fetched before the debug check so the catch and exit log lines
            // can use its Name whether or not the start message was written.
            var methodname = MethodBase.GetCurrentMethod();
            if (logger.IsDebugEnabled) {
                methodname = MethodBase.GetCurrentMethod();
                logger.Debug(methodname.Name + " Started");
            }

            try {
                /*
                 * Build the SelectionSpecs
                 * SelectionSpecs specify which Managed Entities or Managed Entity properties are to be traversed
                 * when collecting properties for the Selection Set
                 * Selection Sets are specified using the SelectionSpec data object, which is a recursive structure containing a name
                 */
                // Build the Spec for Resource Pool
                var rp2rpSelSpec = new TraversalSpec();
                rp2rpSelSpec.name = "rpToVm";
                rp2rpSelSpec.type = "ResourcePool";
                rp2rpSelSpec.path = "vm";
                rp2rpSelSpec.skip = false;
                rp2rpSelSpec.selectSet = new SelectionSpec[1];
                rp2rpSelSpec.selectSet[0] = new SelectionSpec();
                rp2rpSelSpec.selectSet[0].name = "visitFolders";

                // Recurse through all ResourcePools
                var rpToRpSpec = new TraversalSpec();
                rpToRpSpec.name = "rpToRp";
                rpToRpSpec.type = "ResourcePool";
                // Following resourcePool from a pool reaches its child pools; a SelectionSpec
                // holding only a name, as in this selectSet, refers the server to the
                // TraversalSpec of that name in the same filter, here visitFolders.
                rpToRpSpec.path = "resourcePool";
                rpToRpSpec.skip = false;
                rpToRpSpec.selectSet = new SelectionSpec[1];
                rpToRpSpec.selectSet[0] = new SelectionSpec();
                rpToRpSpec.selectSet[0].name = "visitFolders";

                // Spec for ComputeResource
                var crToRpSpec = new TraversalSpec();
                crToRpSpec.name = "crToRp";
                crToRpSpec.type = "ComputeResource";
                crToRpSpec.path = "resourcePool";
                crToRpSpec.skip = false;
                crToRpSpec.selectSet = new SelectionSpec[1];
                crToRpSpec.selectSet[0] = new SelectionSpec();
                crToRpSpec.selectSet[0].name = "visitFolders";

                // Spec for Host
                var crToHSpec = new TraversalSpec();
                crToHSpec.name = "crToH";
                crToHSpec.type = "ComputeResource";
                crToHSpec.path = "host";
                crToHSpec.skip = false;
                crToHSpec.selectSet = new SelectionSpec[1];
                crToHSpec.selectSet[0] = new SelectionSpec();
                crToHSpec.selectSet[0].name = "visitFolders";

                // Spec to get to the hostFolder from Datacenter
                var dcToHfSpec = new TraversalSpec();
                dcToHfSpec.name = "dcToHf";
                dcToHfSpec.type = "Datacenter";
                dcToHfSpec.path = "hostFolder";
                dcToHfSpec.skip = false;
                dcToHfSpec.selectSet = new SelectionSpec[1];
                dcToHfSpec.selectSet[0] = new SelectionSpec();
                dcToHfSpec.selectSet[0].name = "visitFolders";

                // Spec to get to the virtualmachine folder from datacenter
                var dcToVmfSpec = new TraversalSpec();
                dcToVmfSpec.name = "dcToVmf";
                dcToVmfSpec.type = "Datacenter";
                dcToVmfSpec.path = "vmFolder";
                dcToVmfSpec.skip = false;
                dcToVmfSpec.selectSet = new SelectionSpec[1];
                dcToVmfSpec.selectSet[0] = new SelectionSpec();
                dcToVmfSpec.selectSet[0].name = "visitFolders";

                // Spec for Host to VMs
                var HToVmSpec = new TraversalSpec();
                HToVmSpec.name = "HToVm";
                HToVmSpec.type = "HostSystem";
                HToVmSpec.path = "vm";
                HToVmSpec.skip = false;
                HToVmSpec.selectSet = new SelectionSpec[1];
                HToVmSpec.selectSet[0] = new SelectionSpec();
                HToVmSpec.selectSet[0].name = "visitFolders";

                // Recurse through all folders
                var visitFolders = new TraversalSpec();
                visitFolders.name = "visitFolders";
                visitFolders.type = "Folder";
                visitFolders.path = "childEntity";
                visitFolders.skip = false;
                visitFolders.selectSet = new SelectionSpec[] {
                    new SelectionSpec(), dcToHfSpec, crToRpSpec, rpToRpSpec
                };
                // The bare first SelectionSpec is given the folder spec's own name, so the folder
                // traversal refers to itself and nested folders are walked to any depth; the other
                // entries lead from datacenters to their host folder, from compute resources to
                // their root resource pool and from pools to child pools.
                visitFolders.selectSet[0].name = visitFolders.name;

                // Create an object Spec to start traversing from the root folder
                var oSpec = new ObjectSpec();
                oSpec.obj = _sic.rootFolder;
                // skip = true keeps the root folder itself out of the results; it serves only as
                // the starting point of the traversal.
                oSpec.skip = true;
                oSpec.selectSet = new SelectionSpec[] {
                    visitFolders
                };

                // Create a property spec to identify the properties for collection
                var rpSpec = new PropertySpec();
                rpSpec.type = "ResourcePool";
                rpSpec.all = false;
                // Only ResourcePool objects reached by the traversal are reported, and setting
                // allSpecified sends the explicit all = false, so only the six listed paths come
                // back for each pool.
                rpSpec.allSpecified = true;
                rpSpec.pathSet = new[] {
                    "name",
                    "owner",
                    "parent",
                    "resourcePool",
                    "summary",
                    "vm"
                };

                var propertySpec = new[] {
                    rpSpec
                };

                // Create PropertyFilterSpec using the PropertySpec and ObjectPec
                // created above.
                var propertyFilterSpec = new PropertyFilterSpec();
                propertyFilterSpec.objectSet = new[] {
                    oSpec
                };
                propertyFilterSpec.propSet = propertySpec;

                var myPropertyFilterSpec = new[] {
                    propertyFilterSpec
                };

                // ServiceInstance is the fixed reference every vSphere endpoint exposes, so it can
                // be built locally without any lookup.
                var svcRef = new ManagedObjectReference();
                svcRef.type = "ServiceInstance";
                svcRef.Value = "ServiceInstance";

                // The property collector is looked up again from the service content rather than
                // taken from _sic; the result holds one ObjectContent for each resource pool the
                // traversal reached.
                var myObjectContent = retrievePropertiesEx(_service.RetrieveServiceContent(svcRef).propertyCollector,
                    myPropertyFilterSpec, null);

                _ResourcePoolInventory.Clear();
                _ResourcePool.Clear();

                int i;
                // If retrievePropertiesEx returns null, reading Length throws and the catch ends
                // the method with both lists already cleared.
                for (i = 0; i < myObjectContent.Length; i++) {
                    _ResourcePoolInventory.Add(myObjectContent[i]);
                }


                // Count is read again on every pass, so child pools appended inside the loop are
                // themselves expanded, walking the pool tree breadth-first until no entry leads
                // further. The resourcePool value is cast to an array holding one reference per
                // direct child. A null from GetResourcePoolChilds throws in the foreach and ends
                // the whole method through the catch.
                for (var x = 0; x < _ResourcePoolInventory.Count; x++)
                    foreach (var propery in ((ObjectContent)_ResourcePoolInventory[x]).propSet)
                        if (propery.name == "resourcePool")
                            foreach (var mor in (ManagedObjectReference[])propery.val)
                            foreach (var ResourcePoolChild in GetResourcePoolChilds(mor))
                                _ResourcePoolInventory.Add(ResourcePoolChild);

                // One StringCollection is reused for every entry and cleared at its start; it
                // collects the pool's own name, then each ancestor's name going upward, then the
                // object id.
                var stringCollection = new StringCollection();
                for (i = 0; i < _ResourcePoolInventory.Count; i++) {
                    var ResourcePool = (ObjectContent)_ResourcePoolInventory[i];
                    var propSet = ResourcePool.propSet;
                    stringCollection.Clear();
                    foreach (var property in propSet)
                        if (property.name == "name")
                            stringCollection.Add(property.val.ToString());


                    // Only the parent property starts the upward walk; each pass asks
                    // GetResourcePoolParent about the current parent, records its name and, if it
                    // has a parent of its own, moves up to that parent for another pass.
                    foreach (var property in propSet) {
                        if (property.name != "parent") continue;
                        var parent = (ManagedObjectReference)property.val;
                        var bNotDone = true;
                        var counter = 0;	// endless loop protection

                        do {
                            foreach (var ParentResouce in GetResourcePoolParent(parent)) {
                                var _propSet = ParentResouce.propSet;
                                // bNotDone is cleared only inside this foreach, so when a lookup
                                // returns no entries it stays true and the same parent is asked
                                // again on the next pass.
                                bNotDone = false;
                                foreach (var _property in _propSet) {
                                    // Every name in the returned entries is recorded; if several
                                    // entries come back, the parent of the last one that has a
                                    // parent property is the one followed.
                                    if (_property.name == "name")
                                        stringCollection.Add(_property.val.ToString());
                                    if (_property.name != "parent") continue;
                                    parent = (ManagedObjectReference)_property.val;
                                    bNotDone = true;
                                }
                            }
                            counter = counter + 1;
                            // counter passes 9 at the end of the tenth pass, so the walk stops
                            // after ten lookups whether or not the top was reached, bounding the
                            // names added per pool.
                            if (counter > 9) { bNotDone = false; }
                        } while (bNotDone);
                    }
                    // The managed object id, tagged with "=", is added last so it becomes the
                    // first segment once the list is read backwards.
                    stringCollection.Add(ResourcePool.obj.Value + "=");
                    {
                        string rp = null;
                        // Reads the list backwards, joining with "/" and dropping the entries host
                        // and Datacenters. For example, the list Prod, Resources, C1, host, DC,
                        // Datacenters, resgroup-1= gives "/resgroup-1=/DC/C1/Resources/Prod": rp
                        // starts null, null + "/" yields "/", and the next line trims the leading
                        // slash. A pool or folder actually named host or Datacenters is dropped as
                        // well.
                        for (var j = stringCollection.Count - 1; j >= 0; j--) {
                            if (stringCollection[j] != "host" && stringCollection[j] != "Datacenters") {
                                rp = rp + "/" + stringCollection[j];
                            }
                        }
                        // rp is never null here, because the id segment ends in "=" and so always
                        // passes the name filter above.
                        rp = rp.TrimStart('/');
                        _ResourcePool.Add(rp);
                    }
                }
            } catch (Exception e) {
                // Errors are only logged at debug level; callers see whatever the two lists held
                // when the exception occurred.
                if (logger.IsDebugEnabled) { logger.Debug(methodname.Name + " Handled Exception: " + e.Message); }
            }

            if (logger.IsDebugEnabled) {
                logger.Debug(methodname.Name + " Exit");
            }
        }
        /// <summary>
        /// Reads the same six properties that the inventory query collects, for one resource pool
        /// reference, so the returned entries can be appended to _ResourcePoolInventory alongside
        /// those from the traversal. Returns null when GetObjectProperties throws, and otherwise
        /// whatever that call returns, including its null for a missing collector.
        /// </summary>
        public static ObjectContent[] GetResourcePoolChilds(ManagedObjectReference mor) {
            var methodname = MethodBase.GetCurrentMethod();
            if (logger.IsDebugEnabled) {
                methodname = MethodBase.GetCurrentMethod();
                logger.Debug(methodname.Name + " Started for mor " + mor.Value);
            }

            // Starts as null so the catch path returns null to the caller.
            ObjectContent[] _Results = null;

            try {
                var rpMor = new ManagedObjectReference();
                rpMor.type = mor.type;
                rpMor.Value = mor.Value;

                // Uses the property collector from __sic, the service content Connect retrieves,
                // rather than _sic.
                _Results = GetObjectProperties(__sic.propertyCollector, rpMor, new[] {
                    "name",
                    "owner",
                    "parent",
                    "resourcePool",
                    "summary",
                    "vm"
                });


            } catch (Exception e) {
                if (logger.IsDebugEnabled) { logger.Debug(methodname.Name + " Handled Exception: " + e.Message); }
            }

            if (logger.IsDebugEnabled) {
                logger.Debug(methodname.Name + " Exit ObjectContent[]");
            }

            return _Results;
        }
        /// <summary>
        /// Replaces _HostHierarchy with the name and parent of each managed entity reachable from
        /// the root folder through folders, datacenter host folders and compute resources down to
        /// hosts. The field is assigned only after the call returns, so on failure the previous
        /// array is kept.
        /// </summary>
        public static void QueryHostHierarchy() {
            var methodname = MethodBase.GetCurrentMethod();
            if (logger.IsDebugEnabled) {
                methodname = MethodBase.GetCurrentMethod();
                logger.Debug(methodname.Name + " Started");
            }

            try {
                /*
                * Build the SelectionSpecs
                * SelectionSpecs specify which Managed Entities or Managed Entity properties are to be
                * traversed when collecting properties for the Selection Set
                * Selection Sets are specified using the SelectionSpec data object, which is a recursive structure
                * containing a name
              */

                // Create a traversal spec to traverse a ComputeResource from the root folder
                var hostToVMTraversalSpec = new TraversalSpec();
                // The host-path specs have no name of their own; they are used because
                // traverseChild lists them directly, not because anything refers to them by name.
                hostToVMTraversalSpec.type = "ComputeResource";
                hostToVMTraversalSpec.skip = false;
                hostToVMTraversalSpec.path = "host";
                hostToVMTraversalSpec.selectSet = new[] {
                    new SelectionSpec()
                };
                hostToVMTraversalSpec.selectSet[0].name = "traverseChild";

                var clusterComputeToVMTraversalSpec = new TraversalSpec();
                // Clusters get their own spec with the same host path; every spec here points back
                // to traverseChild by name, and that spec applies only to objects of type Folder.
                clusterComputeToVMTraversalSpec.type = "ClusterComputeResource";
                clusterComputeToVMTraversalSpec.skip = false;
                clusterComputeToVMTraversalSpec.path = "host";
                clusterComputeToVMTraversalSpec.selectSet = new[] {
                    new SelectionSpec()
                };
                clusterComputeToVMTraversalSpec.selectSet[0].name = "traverseChild";

                // Create a traversal spec to traverse a Datacenter from the root folder
                var dataCenterToVmTraversalSpec = new TraversalSpec();
                dataCenterToVmTraversalSpec.type = "Datacenter";
                dataCenterToVmTraversalSpec.skip = false;
                // Only hostFolder is followed from a datacenter, so VM folders and virtual
                // machines are not part of this hierarchy.
                dataCenterToVmTraversalSpec.path = "hostFolder";
                dataCenterToVmTraversalSpec.selectSet = new[] {
                    new SelectionSpec()
                };
                dataCenterToVmTraversalSpec.selectSet[0].name = "traverseChild";

                // Create a master traversal spec which will recursively traverse a folder,
                // it is created after the Datacenter spec since it is referring to it
                var traverseChild = new TraversalSpec();
                traverseChild.type = "Folder";
                traverseChild.skip = false;
                traverseChild.path = "childEntity";
                traverseChild.name = "traverseChild";
                traverseChild.selectSet = new[] {
                    new SelectionSpec(), hostToVMTraversalSpec, clusterComputeToVMTraversalSpec,
                    dataCenterToVmTraversalSpec
                };
                traverseChild.selectSet[0].name = traverseChild.name; // recursive reference

                // Create an object Spec to start traversing from the root folder
                var rootObjectSpec = new ObjectSpec();
                rootObjectSpec.obj = _sic.rootFolder;
                rootObjectSpec.skip = true;
                rootObjectSpec.selectSet = new SelectionSpec[] {
                    traverseChild
                };

                // Create a property spec to identify the properties for collection
                var propertySpec = new PropertySpec();
                propertySpec.type = "ManagedEntity";
                propertySpec.all = true;
                // ManagedEntity matches every entity type reached, so folders, datacenters,
                // clusters, compute resources and hosts are all reported; with allSpecified false
                // the all = true flag is not sent, so the server returns only name and parent.
                propertySpec.allSpecified = false;
                propertySpec.pathSet = new[] {
                    "name", "parent"
                };

                var updateProps = new[] {
                    propertySpec
                };

                // Create PropertyFilterSpec using the PropertySpec and ObjectPec
                // created above.
                var propertyFilterSpec = new PropertyFilterSpec();
                propertyFilterSpec.objectSet = new ObjectSpec[] {
                    rootObjectSpec
                };
                propertyFilterSpec.propSet = updateProps;

                var myPropertyFilterSpec = new[] {
                    propertyFilterSpec
                };

                var svcRef = new ManagedObjectReference();
                svcRef.type = "ServiceInstance";
                svcRef.Value = "ServiceInstance";

                _HostHierarchy = retrievePropertiesEx(_service.RetrieveServiceContent(svcRef).propertyCollector,
                    myPropertyFilterSpec, null);
            } catch (Exception e) {
                if (logger.IsDebugEnabled) { logger.Debug(methodname.Name + " Handled Exception: " + e.Message); }
            }

            if (logger.IsDebugEnabled) {
                logger.Debug(methodname.Name + " Exit");
            }
        }
        /// <summary>
        /// Calls GetVMFolder for each index from 0 to InventoryCounter - 1; a count of zero or less
        /// calls nothing. An exception from any index is caught outside the loop, so the remaining
        /// indices are skipped.
        /// </summary>
        public static void QueryFolderHierarchy() {
            var methodname = MethodBase.GetCurrentMethod();
            if (logger.IsDebugEnabled) {
                methodname = MethodBase.GetCurrentMethod();
                logger.Debug(methodname.Name + " Started");
            }

            try {
                for (var i = 0; i < InventoryCounter; i++) {
                    GetVMFolder(i);
                }
            } catch (Exception e) {
                if (logger.IsDebugEnabled) { logger.Debug(methodname.Name + " Handled Exception: " + e.Message); }
            }

            if (logger.IsDebugEnabled) {
                logger.Debug(methodname.Name + " Exit");
            }
        }
        /// <summary>
        /// Watches filterProps on objmor and blocks until one of the endWaitProps takes one of its
        /// expected values, then returns the latest filterProps values in the same order.
        /// expectedVals[fi] lists the accepted values for endWaitProps[fi], so it needs at least as
        /// many rows as endWaitProps has entries. The loop has no time limit of its own; only a
        /// thrown exception ends it early, and then the values seen so far are returned.
        /// </summary>
        public static object[] WaitForValues(ManagedObjectReference objmor, string[] filterProps, string[] endWaitProps,
            object[][] expectedVals) {
            var methodname = MethodBase.GetCurrentMethod();
            if (logger.IsDebugEnabled) {
                methodname = MethodBase.GetCurrentMethod();
                logger.Debug(methodname.Name + " Start " + objmor.Value);
            }

            // filterVals is created before the try so it can be returned even when the wait fails;
            // entries the server has not reported yet stay null.
            var filterVals = new object[filterProps.Length];
            try {
                // An empty version asks WaitForUpdates for all changes from the start, so the
                // first update carries the current values; each later call passes the version
                // returned by the one before to receive only newer changes.
                var version = "";
                // endVals holds the current value of each end-wait property, indexed like
                // endWaitProps, and is what the expected values are compared against.
                var endVals = new object[endWaitProps.Length];

                var filterSpec = new PropertyFilterSpec();
                filterSpec.objectSet = new[] {
                    new ObjectSpec()
                };
                filterSpec.objectSet[0].obj = objmor;
                filterSpec.propSet = new[] {
                    new PropertySpec()
                };
                // Only filterProps are requested from the server, so an end-wait name must occur
                // inside one of these paths for its value ever to be filled.
                filterSpec.propSet[0].pathSet = filterProps;
                filterSpec.propSet[0].type = objmor.type;

                filterSpec.objectSet[0].selectSet = null;
                filterSpec.objectSet[0].skip = false;
                // No selectSet means only objmor itself is watched; skipSpecified makes skip =
                // false go on the wire, so the object's own properties are reported.
                filterSpec.objectSet[0].skipSpecified = true;

                var propertyCollectorMr = _sic.propertyCollector;
                // The true argument asks for partial updates, so after the first report only
                // properties that changed are sent.
                var propertyFilter = _service.CreateFilter(propertyCollectorMr, filterSpec, true);

                var reached = false;
                UpdateSet update = null;
                PropertyFilterUpdate[] filtupary = null;
                ObjectUpdate[] objupary = null;
                ObjectUpdate objup = null;
                PropertyChange[] propchgary = null;
                PropertyChange propchg = null;
                while (!reached) {
                    // Blocks on the server until the property collector has changes newer than
                    // version.
                    update = _service.WaitForUpdates(_sic.propertyCollector, version);
                    version = update.version;
                    // When an update carries no filter changes, the loop sleeps 100 ms before
                    // asking again.
                    if (update == null || update.filterSet == null) {
                        Thread.Sleep(100);
                        continue;
                    }
                    foreach (var filtup in update.filterSet) {
                        objupary = filtup.objectSet;
                        objup = null;
                        propchgary = null;
                        for (var oi = 0; oi < objupary.Length; oi++) {
                            objup = objupary[oi];
                            // Enter, leave and modify updates are all applied; each change goes
                            // into both arrays, since one property can be both an end-wait
                            // property and a returned one.
                            if (objup.kind == ObjectUpdateKind.enter || objup.kind == ObjectUpdateKind.leave ||
                                objup.kind == ObjectUpdateKind.modify) {
                                // kind is enter, leave or modify
                                foreach (var propchgtmp in objup.changeSet) {
                                    propchg = propchgtmp;
                                    UpdateValues(endWaitProps, endVals, propchg);
                                    UpdateValues(filterProps, filterVals, propchg);
                                }
                            }
                        }
                    }
                    object expctdval = null;

                    // The check runs after every update: for each end-wait property fi, each
                    // accepted value is compared with Equals, and the first match stops both
                    // loops. For example, with endWaitProps {"info.state"} and expectedVals {{A,
                    // B}}, an update setting info.state to B fails against A and matches B, so
                    // reached becomes true.
                    for (var fi = 0; fi < endVals.Length && !reached; fi++) {
                        for (var vi = 0; vi < expectedVals[fi].Length && !reached; vi++) {
                            expctdval = expectedVals[fi][vi];
                            if (logger.IsDebugEnabled) {
                                logger.Debug(methodname.Name + " " + objmor.Value + " Expected value: " + expctdval.ToString() + " current value: " + endVals[fi].ToString());
                            }
                            reached = expctdval.Equals(endVals[fi]) || reached;
                            if (logger.IsDebugEnabled) {
                                logger.Debug(methodname.Name + " " + objmor.Value + " Reached: " + reached.ToString());
                            }
                        }
                    }
                }
                // The filter is destroyed once the value is reached, so it no longer feeds updates
                // into the shared property collector.
                _service.DestroyPropertyFilter(propertyFilter);
            } catch (Exception e) {
                if (logger.IsDebugEnabled) { logger.Debug(methodname.Name + " " + objmor.Value + " Handled Exception: " + e.Message); }
            }

            if (logger.IsDebugEnabled) {
                logger.Debug(methodname.Name + " " + objmor.Value + " Exit object[]");
            }
            return filterVals;
        }

        /// <summary>
        /// Copies one property change into vals at the index of every name in props that occurs
        /// anywhere inside the change's path. With props {"state"}, a change to "info.state"
        /// matches; with props {"info.state"}, a change named "info" does not. A remove operation
        /// stores an empty string instead of the value, and a change that matches no name leaves
        /// vals untouched. vals must be at least as long as props; otherwise the index throws and
        /// the catch only logs it.
        /// </summary>
        protected static void UpdateValues(string[] props, object[] vals, PropertyChange propchg) {
            var methodname = MethodBase.GetCurrentMethod();
            if (logger.IsDebugEnabled) {
                methodname = MethodBase.GetCurrentMethod();
                logger.Debug(methodname.Name + " Started");
            }

            try {
                for (var findi = 0; findi < props.Length; findi++) {
                    // LastIndexOf >= 0 is a plain substring test that is true wherever the name
                    // occurs in the path, not only at its end.
                    if (propchg.name.LastIndexOf(props[findi]) >= 0) {
                        if (propchg.op == PropertyChangeOp.remove) {
                            vals[findi] = "";
                        } else {
                            vals[findi] = propchg.val;
                        }
                    }
                }
            } catch (Exception e) {
                if (logger.IsDebugEnabled) { logger.Debug(methodname.Name + " Handled Exception: " + e.Message); }
            }

            if (logger.IsDebugEnabled) {
                logger.Debug(methodname.Name + " Exit");
            }
        }

        /// <summary>
        /// Retrieves the listed properties of a single object through the given property collector,
        /// without any traversal; a null or empty list requests all properties instead. A null
        /// collector returns null before any request is made. The retrieve call sits outside the
        /// try, so its exceptions reach the caller, which is how GetResourcePoolChilds catches
        /// them.
        /// </summary>
        protected static ObjectContent[] GetObjectProperties(ManagedObjectReference collector, ManagedObjectReference mobj,
            string[] properties) {
            var methodname = MethodBase.GetCurrentMethod();
            if (logger.IsDebugEnabled) {
                methodname = MethodBase.GetCurrentMethod();
                logger.Debug(methodname.Name + " " + mobj.Value.ToString() + " Started");
            }

            var getMOREFs = collector;
            var pfSpec = new PropertyFilterSpec();

            try {
                if (mobj == null) {
                    return null;
                }

                if (getMOREFs == null) {
                    return null;
                }

                pfSpec.propSet = new[] {
                    new PropertySpec()
                };
                // all and allSpecified move together: when a path list is given neither is set, so
                // only pathSet is sent; when the list is null or empty, all = true is sent and
                // every property comes back.
                pfSpec.propSet[0].all = properties == null || properties.Length == 0;
                pfSpec.propSet[0].allSpecified = pfSpec.propSet[0].all;
                pfSpec.propSet[0].type = mobj.type;
                pfSpec.propSet[0].pathSet = properties;
                pfSpec.objectSet = new[] {
                    new ObjectSpec()
                };
                pfSpec.objectSet[0].obj = mobj;
                // No selectSet is set, so only mobj itself is read.
                pfSpec.objectSet[0].skip = false;
            } catch (Exception e) {
                if (logger.IsDebugEnabled) { logger.Debug(methodname.Name + " " + mobj.Value.ToString() + " Handled Exception: " + e.Message); }
            }

            if (logger.IsDebugEnabled) {
                logger.Debug(methodname.Name + " " + mobj.Value.ToString() + " Exit ObjectContent[]");
            }

            return retrievePropertiesEx(getMOREFs, new[] {
                pfSpec
            }, null);
        }

        /// <summary>
        /// Reads the field property of the custom fields manager, which holds the custom attribute
        /// definitions, into _CustomFields. No traversal is needed because the manager reference
        /// comes straight from _sic, and the previous array is kept if anything throws.
        /// </summary>
        public static void QueryCustomFields() {
            var methodname = MethodBase.GetCurrentMethod();
            if (logger.IsDebugEnabled) {
                methodname = MethodBase.GetCurrentMethod();
                logger.Debug(methodname.Name + " Started");
            }

            try {
                var customFieldsManagerPS = new PropertySpec();
                customFieldsManagerPS.type = "CustomFieldsManager";
                customFieldsManagerPS.pathSet = new[] {
                    "field"
                };

                var customFieldsManagerOS = new ObjectSpec();
                customFieldsManagerOS.obj = _sic.customFieldsManager;

                var customFieldsManagerPFS = new PropertyFilterSpec();
                customFieldsManagerPFS.propSet = new[] {
                    customFieldsManagerPS
                };
                customFieldsManagerPFS.objectSet = new[] {
                    customFieldsManagerOS
                };

                var myPropertyFilterSpec = new[] {
                    customFieldsManagerPFS
                };

                var svcRef = new ManagedObjectReference();
                svcRef.type = "ServiceInstance";
                svcRef.Value = "ServiceInstance";

                _CustomFields = retrievePropertiesEx(_service.RetrieveServiceContent(svcRef).propertyCollector,
                    myPropertyFilterSpec, null);
            } catch (Exception e) {
                if (logger.IsDebugEnabled) { logger.Debug(methodname.Name + " Handled Exception: " + e.Message); }
            }

            if (logger.IsDebugEnabled) {
                logger.Debug(methodname.Name + " Exit");
            }
        }
        /// <summary>
        /// Follows the same single-object pattern as QueryCustomFields, reading the license
        /// manager's licenses and licenseAssignmentManager properties into _LicenseInventory; the
        /// previous array is kept if anything throws.
        /// </summary>
        public static void QueryLicenseInformation() {
            var methodname = MethodBase.GetCurrentMethod();
            if (logger.IsDebugEnabled) {
                methodname = MethodBase.GetCurrentMethod();
                logger.Debug(methodname.Name + " Started");
            }

            try {
                var licenseManagerPS = new PropertySpec();
                licenseManagerPS.type = "LicenseManager";
                licenseManagerPS.pathSet = new[] {
                    "licenses", "licenseAssignmentManager"
                };

                var licenseManagerOS = new ObjectSpec();
                licenseManagerOS.obj = _sic.licenseManager;

                var licenseManagerPFS = new PropertyFilterSpec();
                licenseManagerPFS.propSet = new[] {
                    licenseManagerPS
                };
                licenseManagerPFS.objectSet = new[] {
                    licenseManagerOS
                };

                var myPropertyFilterSpec = new[] {
                    licenseManagerPFS
                };

                var svcRef = new ManagedObjectReference();
                svcRef.type = "ServiceInstance";
                svcRef.Value = "ServiceInstance";

                _LicenseInventory = retrievePropertiesEx(_service.RetrieveServiceContent(svcRef).propertyCollector,
                    myPropertyFilterSpec, null);
            } catch (Exception e) {
                if (logger.IsDebugEnabled) { logger.Debug(methodname.Name + " Handled Exception: " + e.Message); }
            }

            if (logger.IsDebugEnabled) {
                logger.Debug(methodname.Name + " Exit");
            }
        }
        /// <summary>
        /// Opens a session with the server named in _Server and, on success, leaves _Connected true
        /// and _APIVersion set. Every failure path sets or leaves _Connected false and either shows
        /// a message box or, when _StartedCommandFromCLI is set, returns silently, so callers must
        /// check _Connected afterwards.
        /// </summary>
        public static void Connect(bool UseWindowsCredentials) {
            var methodname = MethodBase.GetCurrentMethod();
            if (logger.IsDebugEnabled) {
                methodname = MethodBase.GetCurrentMethod();
                logger.Debug(methodname.Name + " Started");
            }

            try {
                _Connected = false;

                // An existing channel is handed to Disconnect first, so calling Connect again
                // replaces the earlier session.
                if (__service != null) Disconnect();

                var vCenterURL = "https://" + _Server + "/sdk";

                var SourceHostName = "";
                //Try to find out thr source (VC) host name
                try {
                    if (logger.IsDebugEnabled) {
                        logger.Debug(methodname.Name + " Check if server can be found");
                    }

                    // The DNS lookup turns the entered name or address into the host's canonical
                    // name, giving a principal of the form host/name for the SSPI logins; if the
                    // lookup throws, the entry is used as typed, for example host/10.0.0.5.
                    var ipHostInfo = Dns.GetHostEntry(_Server);
                    SourceHostName = "host/" + ipHostInfo.HostName;

                    if (logger.IsDebugEnabled) {
                        logger.Debug(methodname.Name + " Server found: " + SourceHostName);
                    }

                } catch (Exception e) {
                    if (logger.IsDebugEnabled) {
                        logger.Debug(methodname.Name + " Server not found " + e.Message);
                    }
                    SourceHostName = "host/" + _Server;
                }

                // Only the URL is passed, so no user name, password, certificate or token is
                // attached to this channel.
                __service = GetVimService(vCenterURL);

                if (logger.IsDebugEnabled) { logger.Debug(methodname.Name + " >> MivaTo version " + Assembly.GetExecutingAssembly().GetName().Version.ToString()); }
                if (logger.IsDebugEnabled) { logger.Debug(methodname.Name + " >> Computer name " + Environment.MachineName); }
                if (logger.IsDebugEnabled) { logger.Debug(methodname.Name + " >> OS Version " + Environment.OSVersion.VersionString); }
                if (logger.IsDebugEnabled) { logger.Debug(methodname.Name + " >> Service URL " + vCenterURL); }
                if (logger.IsDebugEnabled) { logger.Debug(methodname.Name + " >> Use Windows Credentials " + UseWindowsCredentials.ToString()); }
                if (logger.IsDebugEnabled) { logger.Debug(methodname.Name + " >> User Name " + _Username); }

                /// OpenConnection
                ServicePointManager.ServerCertificateValidationCallback = CertificateValidation;

                // The certificate callback assigned just before this is static on
                // ServicePointManager, so it applies to every HTTPS request in the process; it has
                // to be in place before the first SOAP call below, where the TLS handshake
                // happens.
                __svcRef = new ManagedObjectReference();
                __svcRef.type = "ServiceInstance";
                __svcRef.Value = "ServiceInstance";

                try {

                    if (logger.IsDebugEnabled) { logger.Debug(methodname.Name + " RetrieveServiceContent"); }

                    // This is the first request sent to the server; the returned content supplies
                    // the session manager used for password login.
                    __sic = __service.RetrieveServiceContent(__svcRef);

                    if (logger.IsDebugEnabled) { logger.Debug(methodname.Name + " RetrieveServiceContent retrieved"); }

                } catch (Exception e) {
                    _Connected = false;

                    // A fault mentioning an unsupported namespace is treated as a server version
                    // this client cannot talk to; any other failure is shown with its own message.
                    if (e.Message.Contains("Unsupported namespace")) {
                        if (logger.IsDebugEnabled) { logger.Debug(methodname.Name + "RetrieveServiceContent: Unsupported namespace"); }
                        if (_StartedCommandFromCLI) {
                            return;
                        }
                        MessageBox.Show(
                            "Sorry but this application only supports:\n\n- ESX Server 3.5\n- VirtualCenter 2.5\n- ESX Server 3i\n- ESX Server 4i\n- vSphere 4\n- vSphere 5\n- vSphere 6",
                            "MivaTo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    } else {
                        if (logger.IsDebugEnabled) { logger.Debug(methodname.Name + " RetrieveServiceContent: " + e.Message); }
                        if (_StartedCommandFromCLI) {
                            return;
                        }
                        MessageBox.Show(
                            "Could not connect to " + _Server + "\n" + "Unknown error: " + e.Message,
                            "MivaTo: Retrieve Service Content", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    // Each failure branch returns here, so no login is attempted without service
                    // content.
                    return;
                }


                ///Try various login methods, start with SSPI login
                var authenticationMethods = new[] {
                    "Negotiate", "Kerberos", "NTLM"
                };
                // The SSPI packages are tried in the order Negotiate, Kerberos, NTLM; the first
                // success copies the connection's session, service content and service into the
                // shared statics and leaves the loop.
                if (UseWindowsCredentials) {
                    foreach (var hook in authenticationMethods)
                        try {
                            var conn = new ClientConnection();
                            if (logger.IsDebugEnabled) {
                                logger.Debug(methodname.Name + " ConnectBySspi: " + hook + " " + _Server + " " +
                                         SourceHostName);
                            }

                            conn.ConnectBySspi(hook, _Server, SourceHostName);
                            if (logger.IsDebugEnabled) { logger.Debug(methodname.Name + " Connected " + SourceHostName); }

                            // Update the static members with conn informations
                            session = conn._session;
                            _sic = conn.Sic;
                            _service = conn.VimService;
                            _Connected = true;
                            if (logger.IsDebugEnabled) { logger.Debug(methodname.Name + " Connected = true, break foreach loop" + SourceHostName); }
                            break;
                        } catch (Exception e) {
                            if (logger.IsDebugEnabled) { logger.Debug(methodname.Name + " ConnectBySspi " + e.Message); }
                        }

                    // This second loop runs whether or not the first one succeeded, trying the
                    // same three packages through ConnectBySspiCustomException. A success here
                    // replaces session, _sic and _service; if all three fail, the first loop's
                    // result and _Connected stay as they were.
                    foreach (var hook in authenticationMethods)
                        try {
                            var conn = new ClientConnection();
                            if (logger.IsDebugEnabled) {
                                logger.Debug(methodname.Name + " ConnectBySspiCustomException: " + hook + " " + _Server + " " +
                                         SourceHostName);
                            }

                            conn.ConnectBySspiCustomException(hook, _Server, SourceHostName);
                            if (logger.IsDebugEnabled) { logger.Debug(methodname.Name + " Connected " + SourceHostName); }

                            // Update the static members with conn informations
                            session = conn._session;
                            _sic = conn.Sic;
                            _service = conn.VimService;
                            _Connected = true;
                            if (logger.IsDebugEnabled) {
                                logger.Debug(methodname.Name + " Connected = true, break foreach loop" + SourceHostName);
                            }
                            break;
                        } catch (Exception e) {
                            if (logger.IsDebugEnabled) {
                                logger.Debug(methodname.Name + " ConnectBySspiCustomException " + e.Message);
                            }
                        }

                    // The Windows path gives up only when neither loop connected; it does not fall
                    // back to user name and password.
                    if (!_Connected) {
                        if (logger.IsDebugEnabled) { logger.Debug(methodname.Name + " SSPILogin failed:"); }
                        if (_StartedCommandFromCLI) {
                            return;
                        }
                        MessageBox.Show(
                            "Could not logon with your Windows credentials.\n" +
                            "Please enter your username and password.\n\n" +
                            "Sorry for this.",
                            "MivaTo: SSPILogin failed", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                }

                ///Try the optional login with username and password
                if (!UseWindowsCredentials) {
                    try {
                        if (logger.IsDebugEnabled) { logger.Debug(methodname.Name + " User name and password are entered. Use these to logon"); }
                        // Password login goes through __service and __sic, the channel and service
                        // content created above, with a null locale argument.
                        session = __service.Login(__sic.sessionManager, _Username, _Password, null);
                    } catch (Exception e) {
                        _Connected = false;
                        if (logger.IsDebugEnabled) { logger.Debug(methodname.Name + " Login failed: " + e.Message); }
                        if (_StartedCommandFromCLI) {
                            return;
                        }
                        MessageBox.Show(
                            "Can not complete login due to a incorrect user name or password.",
                            "MivaTo: Login failed!", MessageBoxButtons.OK, MessageBoxIcon.Stop);

                        return;
                    }
                }
                ///everything went fine, set connection true
                _Connected = true;

                if (logger.IsDebugEnabled) { logger.Debug(methodname.Name + "Connected to SDK web service"); }

                // GetAPIVersion runs only after login succeeded; if it throws, the outer catch
                // sets _Connected back to false.
                _APIVersion = GetAPIVersion();

                if (logger.IsDebugEnabled) { logger.Debug(methodname.Name + " >> API Version " + _APIVersion.ToString()); }

            } catch (Exception e) {
                // Any exception not handled above, including one from GetVimService or
                // GetAPIVersion, ends here and leaves _Connected false.
                _Connected = false;
                if (logger.IsDebugEnabled) { logger.Debug(methodname.Name + " Not connected to SDK, Unhandled exception:" + e.Message); }
                if (_StartedCommandFromCLI) {
                    return;
                }
                MessageBox.Show("Unhandled exception: " + e.Message,
                    "MivaTo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (logger.IsDebugEnabled) {
                logger.Debug(methodname.Name + " Exit");
            }
        }

        /// <summary>
        /// Builds a WCF channel to the vSphere SOAP endpoint at url using the binding from
        /// SamlTokenHelper, with send and receive timeouts of 25 minutes each, so a single call may
        /// block that long before failing. WsTrustBehavior carries rawToken, and the optional user
        /// name, password and signing certificate are placed on the factory credentials; Connect
        /// passes none of them. CreateChannel makes no network call, so connection errors surface
        /// on the first request.
        /// </summary>
        internal static VimPortType GetVimService(string url, string username= null, string password = null,
            X509Certificate2 signingCertificate = null, XmlElement rawToken = null) {
            var methodname = MethodBase.GetCurrentMethod();
            if (logger.IsDebugEnabled) {
                methodname = MethodBase.GetCurrentMethod();
                logger.Debug(methodname.Name + " Started");
            }

            var binding = SamlTokenHelper.GetWcfBinding();
            binding.Name = "MivaTo";

            // TimeSpan(0, 25, 0) reads as hours, minutes, seconds, so both timeouts are 25
            // minutes.
            var mytimeout = new TimeSpan(0, 25, 0);
                binding.SendTimeout = mytimeout;
            if (logger.IsDebugEnabled) { logger.Debug(methodname.Name + " >> Service SendTimeout    " + binding.SendTimeout.ToString()); }
            binding.ReceiveTimeout = mytimeout;
            if (logger.IsDebugEnabled) { logger.Debug(methodname.Name + " >> Service ReceiveTimeout " + binding.ReceiveTimeout.ToString()); }

            var endpointAddr = new EndpointAddress(url);

            var cf = new ChannelFactory<VimPortType>(binding, endpointAddr);
            cf.Endpoint.Behaviors.Add(new WsTrustBehavior(rawToken));
            // Credentials are set on the factory before CreateChannel because a channel factory's
            // settings can no longer be changed once it has opened.
            SamlTokenHelper.SetCredentials(username, password, signingCertificate, cf.Credentials);

            var serviceChannel = cf.CreateChannel();
            if (logger.IsDebugEnabled) {
                logger.Debug(methodname.Name + " Exit");
            }

            return serviceChannel;
        }

    }
}
