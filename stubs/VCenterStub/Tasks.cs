// Stand-in vCenter server for MivaTo's tests and trials: the tasks (VM reconfiguration, tools upgrade,
// datastore browser searches). Each runs at once on the served inventory and leaves a Task object whose
// "info" (state, result, error) the property collector serves.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Vim25Api;

namespace VCenterStub
{
    public static class Tasks
    {
        static int counter;

        /// <summary>
        /// The entity argument is ignored, so the TaskInfo gets no entity or entityName, which
        /// vCenter fills in. An error also arrives as a bare MethodFault that holds only the
        /// message. vCenter sends a specific fault there, such as FileNotFound or
        /// InvalidPowerState.
        /// </summary>
        static ManagedObjectReference Finish(ManagedObjectReference entity, object result, string error)
        {
            string id = "task-" + System.Threading.Interlocked.Increment(ref counter);
            ManagedObjectReference task = new ManagedObjectReference { type = "Task", Value = id };
            TaskInfo info = new TaskInfo
            {
                key = id,
                task = task,
                state = error == null ? TaskInfoState.success : TaskInfoState.error,
                result = result,
                error = error == null ? null : new LocalizedMethodFault { fault = new MethodFault(), localizedMessage = error }
            };
            Program.Inv.Add(new ObjectContent { obj = task, propSet = new[] { new DynamicProperty { name = "info", val = info } } });
            return task;
        }

        static ObjectContent Entity(ManagedObjectReference mor, string type)
        {
            ObjectContent oc = Program.Inv.Find(mor);
            if (oc == null || !Types.IsA(oc.obj.type, type))
                throw new SoapFault("The object '" + (mor == null ? "" : mor.Value) + "' has already been deleted or has not been completely created", null);
            return oc;
        }

        /// <summary>
        /// Only spec.deviceChange is applied. The rest of the spec, such as numCPUs, memoryMB, name
        /// or extraConfig, is ignored, where vCenter applies it. An added device also keeps the key
        /// it was sent with, where vCenter gives new devices keys of its own.
        /// </summary>
        public static ManagedObjectReference ReconfigVM(ManagedObjectReference vmMor, VirtualMachineConfigSpec spec)
        {
            ObjectContent vm = Entity(vmMor, "VirtualMachine");
            Inventory inv = Program.Inv;
            lock (inv.Sync)
            {
                object val;
                List<VirtualDevice> devices = Inventory.TryGet(vm, "config.hardware.device", out val) && val is VirtualDevice[]
                    ? ((VirtualDevice[])val).ToList() : new List<VirtualDevice>();
                foreach (VirtualDeviceConfigSpec change in (spec == null ? null : spec.deviceChange) ?? new VirtualDeviceConfigSpec[0])
                {
                    if (change.device == null) continue;
                    int i = devices.FindIndex(d => d.key == change.device.key);
                    if (change.operation == VirtualDeviceConfigSpecOperation.add)
                        devices.Add(change.device);
                    else if (i < 0)
                        return Finish(vmMor, null, "The device '" + change.device.key + "' is not present on the virtual machine.");
                    else if (change.operation == VirtualDeviceConfigSpecOperation.remove)
                        devices.RemoveAt(i);
                    else
                        devices[i] = change.device;
                }
                SetPath(vm, "config.hardware.device", devices.ToArray());
            }
            return Finish(vmMor, null, null);
        }

        public static ManagedObjectReference UpgradeTools(ManagedObjectReference vmMor)
        {
            ObjectContent vm = Entity(vmMor, "VirtualMachine");
            Inventory inv = Program.Inv;
            lock (inv.Sync)
            {
                object power, status;
                if (Inventory.TryGet(vm, "summary.runtime.powerState", out power) && power != null && power.ToString() != "poweredOn")
                    return Finish(vmMor, null, "The attempted operation cannot be performed in the current state (" + power + ").");
                if (Inventory.TryGet(vm, "guest.toolsStatus", out status) && status != null &&
                    (status.ToString() == "toolsNotInstalled" || status.ToString() == "toolsNotRunning"))
                    return Finish(vmMor, null, "VMware Tools is not running in the virtual machine.");
                SetLike(vm, "guest.toolsStatus", "toolsOk");
                SetLike(vm, "guest.toolsVersionStatus", "guestToolsCurrent");
                SetLike(vm, "guest.toolsVersionStatus2", "guestToolsCurrent");
                object extra;
                if (Inventory.TryGet(vm, "config.extraConfig", out extra) && extra is OptionValue[])
                {
                    OptionValue req = ((OptionValue[])extra).FirstOrDefault(o => o.key == "vmware.tools.requiredversion");
                    if (req != null && req.value != null) SetLike(vm, "guest.toolsVersion", req.value.ToString());
                }
            }
            return Finish(vmMor, null, null);
        }

        // Sets a stored property to a new value of the same kind (enum values stay enums).
        static void SetLike(ObjectContent oc, string path, string value)
        {
            object old;
            if (!Inventory.TryGet(oc, path, out old)) return;
            SetPath(oc, path, old != null && old.GetType().IsEnum ? Enum.Parse(old.GetType(), value) : (object)value);
        }

        // Writes a value wherever the object stores it: under the exact name, or inside a stored prefix
        // (e.g. "config.hardware" holding the device list).
        static void SetPath(ObjectContent oc, string path, object value)
        {
            foreach (DynamicProperty p in oc.propSet ?? new DynamicProperty[0])
            {
                if (p.name == path) { p.val = value; continue; }
                if (!path.StartsWith(p.name + ".")) continue;
                string[] parts = path.Substring(p.name.Length + 1).Split('.');
                object cur = p.val;
                for (int k = 0; k < parts.Length - 1 && cur != null; k++)
                {
                    FieldInfo f = cur.GetType().GetField(parts[k]);
                    cur = f == null ? null : f.GetValue(cur);
                }
                if (cur == null) continue;
                FieldInfo last = cur.GetType().GetField(parts[parts.Length - 1]);
                if (last == null) continue;
                last.SetValue(cur, value);
                FieldInfo spec = cur.GetType().GetField(parts[parts.Length - 1] + "Specified");
                if (spec != null) spec.SetValue(cur, true);
            }
        }

        public static ManagedObjectReference SearchDatastore(ManagedObjectReference browser, string datastorePath,
            HostDatastoreBrowserSearchSpec spec, bool subFolders)
        {
            Inventory inv = Program.Inv;
            ObjectContent ds = inv.All().FirstOrDefault(o => o.obj.type == "Datastore" &&
                Inventory.Prop(o, "browser") != null && Inventory.Prop(o, "browser").val is ManagedObjectReference &&
                ((ManagedObjectReference)Inventory.Prop(o, "browser").val).Value == (browser == null ? null : browser.Value));
            if (ds == null)
                throw new SoapFault("The object '" + (browser == null ? "" : browser.Value) + "' has already been deleted or has not been completely created", null);
            object dsName;
            Inventory.TryGet(ds, "summary.name", out dsName);
            if (dsName == null) Inventory.TryGet(ds, "name", out dsName);
            string root = "[" + dsName + "]";
            string start = Normalize(datastorePath);
            if (!start.StartsWith(root))
                return Finish(ds.obj, null, "File " + datastorePath + " was not found");

            List<DatastoreFile> files = inv.DatastoreFiles.Where(f => f.datastore == ds.obj.Value).ToList();
            // Every folder of the datastore, the root and the folders above each file's folder included.
            SortedSet<string> folders = new SortedSet<string>(StringComparer.Ordinal) { root };
            foreach (DatastoreFile f in files)
            {
                string folder = Normalize(f.folderPath);
                while (folder.Length > root.Length)
                {
                    folders.Add(folder);
                    int slash = folder.LastIndexOf('/');
                    folder = slash > root.Length ? folder.Substring(0, slash) : root;
                }
            }
            if (!folders.Contains(start))
                return Finish(ds.obj, null, "File " + datastorePath + " was not found");

            FileQueryFlags details = spec == null ? null : spec.details;
            Regex[] patterns = ((spec == null ? null : spec.matchPattern) ?? new[] { "*" })
                .Select(p => new Regex("^" + Regex.Escape(p).Replace("\\*", ".*").Replace("\\?", ".") + "$", RegexOptions.IgnoreCase)).ToArray();
            Func<string, bool> matches = name => patterns.Any(r => r.IsMatch(name));

            List<HostDatastoreBrowserSearchResults> results = new List<HostDatastoreBrowserSearchResults>();
            foreach (string folder in folders)
            {
                bool under = folder == start || (start == root ? true : folder.StartsWith(start + "/"));
                if (subFolders ? !under : folder != start) continue;
                List<FileInfo> found = new List<FileInfo>();
                foreach (string sub in folders.Where(x => Parent(x, root) == folder))
                {
                    string name = sub.Substring(folder == root ? root.Length + 1 : folder.Length + 1);
                    if (matches(name)) found.Add(new FolderFileInfo { path = name, friendlyName = inv.DatastoreFolders
                        .Where(d => d.datastore == ds.obj.Value && Normalize(d.folderPath) == sub).Select(d => d.friendlyName).FirstOrDefault() });
                }
                foreach (DatastoreFile f in files.Where(x => Normalize(x.folderPath) == folder && matches(x.path)))
                    found.Add(Describe(f, details));
                results.Add(new HostDatastoreBrowserSearchResults
                {
                    datastore = ds.obj,
                    folderPath = folder == root ? root : root + " " + folder.Substring(root.Length + 1),
                    file = found.Count == 0 ? null : found.ToArray()
                });
            }
            return Finish(ds.obj, subFolders ? (object)results.ToArray() : results[0], null);
        }

        // "[ds] a/b/" and "[ds]a/b" -> "[ds]/a/b"; "[ds]" and "[ds] " -> "[ds]" (folders kept with '/').
        static string Normalize(string path)
        {
            path = (path ?? "").Trim();
            int close = path.IndexOf(']');
            if (close < 0) return path;
            string rest = path.Substring(close + 1).Trim().Trim('/');
            return rest.Length == 0 ? path.Substring(0, close + 1) : path.Substring(0, close + 1) + "/" + rest;
        }

        static string Parent(string folder, string root)
        {
            if (folder == root) return null;
            int slash = folder.LastIndexOf('/');
            return slash > root.Length ? folder.Substring(0, slash) : root;
        }

        static FileInfo Describe(DatastoreFile f, FileQueryFlags details)
        {
            FileInfo fi = details != null && details.fileType ? Typed(f.path) : new FileInfo();
            fi.path = f.path;
            if (details == null || details.fileSize) fi.fileSize = f.fileSize;
            if (details != null && details.modification) { fi.modification = f.modification; fi.modificationSpecified = true; }
            if (details != null && details.fileOwner) fi.owner = f.owner;
            return fi;
        }

        static FileInfo Typed(string name)
        {
            string n = name.ToLowerInvariant();
            if (n.EndsWith(".vmx")) return new VmConfigFileInfo();
            if (n.EndsWith(".vmtx")) return new TemplateConfigFileInfo();
            if (n.EndsWith(".vmdk")) return new VmDiskFileInfo();
            if (n.EndsWith(".log")) return new VmLogFileInfo();
            if (n.EndsWith(".nvram")) return new VmNvramFileInfo();
            if (n.EndsWith(".vmsn")) return new VmSnapshotFileInfo();
            if (n.EndsWith(".iso")) return new IsoImageFileInfo();
            if (n.EndsWith(".flp")) return new FloppyImageFileInfo();
            return new FileInfo();
        }
    }
}
