// Stand-in vCenter server for MivaTo's tests and trials: the property collector (object specs, traversal
// and selection specs by name with skip and type inheritance, property specs, paging, and the filters
// that the task waits use).
using System;
using System.Collections.Generic;
using System.Linq;
using Vim25Api;

namespace VCenterStub
{
    public static class Collector
    {
        static readonly Dictionary<string, Tuple<List<ObjectContent>, int>> pages = new Dictionary<string, Tuple<List<ObjectContent>, int>>();
        static readonly Dictionary<string, Filter> filters = new Dictionary<string, Filter>();
        static int counter;

        class Filter
        {
            public string Session;
            public int Version;
            public ManagedObjectReference Mor;
            public PropertyFilterSpec Spec;
        }

        public static List<ObjectContent> Collect(PropertyFilterSpec[] specSet)
        {
            Inventory inv = Program.Inv;
            List<ObjectContent> result = new List<ObjectContent>();
            lock (inv.Sync)
            {
                foreach (PropertyFilterSpec spec in specSet ?? new PropertyFilterSpec[0])
                {
                    Dictionary<string, TraversalSpec> named = new Dictionary<string, TraversalSpec>();
                    foreach (ObjectSpec os in spec.objectSet ?? new ObjectSpec[0])
                        Index(os.selectSet, named);
                    List<ObjectContent> found = new List<ObjectContent>();
                    HashSet<string> seen = new HashSet<string>();
                    HashSet<Tuple<string, TraversalSpec>> walked = new HashSet<Tuple<string, TraversalSpec>>();
                    foreach (ObjectSpec os in spec.objectSet ?? new ObjectSpec[0])
                    {
                        ObjectContent start = inv.Find(os.obj);
                        // An object reference that names nothing is skipped silently here, whereas
                        // vCenter answers the retrieval with a ManagedObjectNotFound fault.
                        if (start != null) Visit(inv, start, os.skip, os.selectSet, named, found, seen, walked);
                    }
                    foreach (ObjectContent oc in found)
                    {
                        ObjectContent answer = Select(oc, spec.propSet);
                        if (answer != null && !result.Any(r => r.obj.Value == answer.obj.Value)) result.Add(answer);
                    }
                }
            }
            return result;
        }

        static void Index(SelectionSpec[] set, Dictionary<string, TraversalSpec> named)
        {
            foreach (SelectionSpec s in set ?? new SelectionSpec[0])
            {
                TraversalSpec ts = s as TraversalSpec;
                if (ts == null) continue;
                if (ts.name != null && named.ContainsKey(ts.name)) continue;
                if (ts.name != null) named[ts.name] = ts;
                Index(ts.selectSet, named);
            }
        }

        static void Visit(Inventory inv, ObjectContent oc, bool skip, SelectionSpec[] selectSet, Dictionary<string, TraversalSpec> named,
            List<ObjectContent> found, HashSet<string> seen, HashSet<Tuple<string, TraversalSpec>> walked)
        {
            if (!skip && seen.Add(oc.obj.Value)) found.Add(oc);
            foreach (SelectionSpec s in selectSet ?? new SelectionSpec[0])
            {
                TraversalSpec ts = s as TraversalSpec;
                if (ts == null && (s.name == null || !named.TryGetValue(s.name, out ts))) continue;
                if (!Types.IsA(oc.obj.type, ts.type)) continue;
                if (!walked.Add(Tuple.Create(oc.obj.Value, ts))) continue;
                object val;
                if (!Inventory.TryGet(oc, ts.path, out val)) continue;
                ManagedObjectReference[] targets = val as ManagedObjectReference[] ??
                    (val is ManagedObjectReference ? new[] { (ManagedObjectReference)val } : new ManagedObjectReference[0]);
                foreach (ManagedObjectReference mor in targets)
                {
                    ObjectContent target = inv.Find(mor);
                    if (target != null) Visit(inv, target, ts.skip, ts.selectSet, named, found, seen, walked);
                }
            }
        }

        // The object with the properties its type's property specs ask for, sorted by name; null when no spec
        // names its type.
        static ObjectContent Select(ObjectContent oc, PropertySpec[] propSet)
        {
            bool matched = false;
            SortedDictionary<string, DynamicProperty> props = new SortedDictionary<string, DynamicProperty>(StringComparer.Ordinal);
            foreach (PropertySpec ps in propSet ?? new PropertySpec[0])
            {
                if (!Types.IsA(oc.obj.type, ps.type)) continue;
                matched = true;
                if (ps.all)
                    foreach (DynamicProperty p in oc.propSet ?? new DynamicProperty[0])
                        props[p.name] = p;
                foreach (string path in ps.pathSet ?? new string[0])
                {
                    object val;
                    // A path that the object does not have is left out silently in this stub,
                    // whereas vCenter faults with InvalidProperty for a path that its type does
                    // not define.
                    if (!props.ContainsKey(path) && Inventory.TryGet(oc, path, out val))
                        props[path] = new DynamicProperty { name = path, val = val };
                }
            }
            if (!matched) return null;
            return new ObjectContent { obj = oc.obj, propSet = props.Values.ToArray() };
        }

        public static RetrieveResult RetrievePropertiesEx(PropertyFilterSpec[] specSet, RetrieveOptions options)
        {
            List<ObjectContent> all = Collect(specSet);
            if (all.Count == 0) return null;
            int max = options != null && options.maxObjectsSpecified && options.maxObjects > 0 ? options.maxObjects : int.MaxValue;
            return Page(all, max);
        }

        static RetrieveResult Page(List<ObjectContent> all, int max)
        {
            RetrieveResult r = new RetrieveResult { objects = all.Take(max).ToArray() };
            if (all.Count > max)
            {
                lock (pages)
                {
                    r.token = "token-" + (++counter);
                    pages[r.token] = Tuple.Create(all.Skip(max).ToList(), max);
                }
            }
            return r;
        }

        // The next page for a token; null for an unknown token (the caller answers it with a fault).
        public static RetrieveResult ContinueRetrievePropertiesEx(string token)
        {
            Tuple<List<ObjectContent>, int> rest;
            lock (pages)
            {
                if (token == null || !pages.TryGetValue(token, out rest)) return null;
                pages.Remove(token);
            }
            return Page(rest.Item1, rest.Item2);
        }

        public static ManagedObjectReference CreateFilter(string session, PropertyFilterSpec spec)
        {
            lock (filters)
            {
                Filter f = new Filter
                {
                    Session = session,
                    Version = ++counter,
                    Mor = new ManagedObjectReference { type = "PropertyFilter", Value = "session[" + session + "]filter-" + counter },
                    Spec = spec
                };
                filters[f.Mor.Value] = f;
                return f.Mor;
            }
        }

        public static void DestroyPropertyFilter(ManagedObjectReference mor)
        {
            lock (filters) filters.Remove(mor == null ? "" : mor.Value ?? "");
        }

        // Tasks finish when they are created, so every filter has one update: the objects entering with their
        // current values. Version "" reports all the session's filters, a later version the filters made since.
        public static UpdateSet WaitForUpdates(string session, string version)
        {
            int since = 0;
            int.TryParse(version ?? "", out since);
            List<Filter> list;
            lock (filters)
                list = filters.Values.Where(f => f.Session == session && f.Version > since).OrderBy(f => f.Version).ToList();
            if (list.Count == 0)
            {
                // When no filter is newer than the version, this stub waits one second and returns
                // an update set with no filter updates and the same version, whereas vCenter's
                // WaitForUpdates keeps blocking until a change arrives.
                System.Threading.Thread.Sleep(1000);
                return new UpdateSet { version = since.ToString() };
            }
            List<PropertyFilterUpdate> updates = new List<PropertyFilterUpdate>();
            foreach (Filter f in list)
            {
                List<ObjectUpdate> objs = new List<ObjectUpdate>();
                foreach (ObjectContent oc in Collect(new[] { f.Spec }))
                {
                    objs.Add(new ObjectUpdate
                    {
                        kind = ObjectUpdateKind.enter,
                        obj = oc.obj,
                        changeSet = (oc.propSet ?? new DynamicProperty[0])
                            .Select(p => new PropertyChange { name = p.name, op = PropertyChangeOp.assign, val = p.val }).ToArray()
                    });
                }
                updates.Add(new PropertyFilterUpdate { filter = f.Mor, objectSet = objs.ToArray() });
            }
            return new UpdateSet { version = list.Max(f => f.Version).ToString(), filterSet = updates.ToArray() };
        }
    }
}
