// Stand-in vCenter server for MivaTo's tests and trials: the inventory file it serves (format agreed in
// the inventory-format note: ServiceContent, accounts, managed objects with flat property paths,
// datastore files, folder friendly names, licence assignments, tag categories, tags and attachments), and
// the lookups on it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using Vim25Api;

namespace VCenterStub
{
    [XmlRoot("Inventory", Namespace = "urn:vim25")]
    public class Inventory
    {
        [XmlElement("serviceContent")] public ServiceContent serviceContent;
        [XmlElement("account")] public Account[] account;
        [XmlElement("object")] public ObjectContent[] @object;
        [XmlElement("datastoreFile")] public DatastoreFile[] datastoreFile;
        [XmlElement("datastoreFolder")] public DatastoreFolder[] datastoreFolder;
        [XmlElement("licenseAssignment")] public LicenseAssignmentManagerLicenseAssignment[] licenseAssignment;
        [XmlElement("tagCategory")] public TagCategory[] tagCategory;
        [XmlElement("tag")] public Tag[] tag;
        [XmlElement("tagAttachment")] public TagAttachment[] tagAttachment;

        // Managed objects by their value (moids are unique across types); tasks are added at run time.
        readonly Dictionary<string, ObjectContent> objects = new Dictionary<string, ObjectContent>();
        public readonly object Sync = new object();

        public TagCategory[] TagCategories { get { return tagCategory ?? new TagCategory[0]; } }
        public Tag[] Tags { get { return tag ?? new Tag[0]; } }
        public TagAttachment[] TagAttachments { get { return tagAttachment ?? new TagAttachment[0]; } }
        public DatastoreFile[] DatastoreFiles { get { return datastoreFile ?? new DatastoreFile[0]; } }
        public DatastoreFolder[] DatastoreFolders { get { return datastoreFolder ?? new DatastoreFolder[0]; } }

        public static Inventory Load(string file)
        {
            Inventory inv;
            using (FileStream fs = File.OpenRead(file))
                inv = (Inventory)new XmlSerializer(typeof(Inventory), "urn:vim25").Deserialize(fs);
            foreach (ObjectContent oc in inv.@object ?? new ObjectContent[0])
                inv.objects[oc.obj.Value] = oc;
            return inv;
        }

        public Account FindAccount(string user, string password)
        {
            return (account ?? new Account[0]).FirstOrDefault(a =>
                string.Equals(a.userName, user, StringComparison.OrdinalIgnoreCase) && a.password == password);
        }

        // Account matching a bare user name, with or without "DOMAIN\" or "@domain" on either side.
        public Account FindAccountByName(string user)
        {
            string bare = BareName(user);
            return (account ?? new Account[0]).FirstOrDefault(a =>
                string.Equals(a.userName, user, StringComparison.OrdinalIgnoreCase) ||
                string.Equals(BareName(a.userName), bare, StringComparison.OrdinalIgnoreCase));
        }

        static string BareName(string user)
        {
            int i = user.LastIndexOf('\\');
            if (i >= 0) user = user.Substring(i + 1);
            i = user.IndexOf('@');
            if (i >= 0) user = user.Substring(0, i);
            return user;
        }

        public ObjectContent Find(ManagedObjectReference mor)
        {
            if (mor == null || mor.Value == null) return null;
            ObjectContent oc;
            lock (Sync)
            {
                if (!objects.TryGetValue(mor.Value, out oc)) return null;
            }
            if (mor.type != null && !Types.IsA(oc.obj.type, mor.type) && !Types.IsA(mor.type, oc.obj.type)) return null;
            return oc;
        }

        public void Add(ObjectContent oc)
        {
            lock (Sync) objects[oc.obj.Value] = oc;
        }

        public IEnumerable<ObjectContent> All()
        {
            lock (Sync) return objects.Values.ToList();
        }

        public static DynamicProperty Prop(ObjectContent oc, string name)
        {
            DynamicProperty[] ps = oc.propSet;
            return ps == null ? null : ps.FirstOrDefault(p => p.name == name);
        }

        // The value of a property path: the property of that exact name, else the longest stored prefix
        // followed member by member (e.g. "info.state" from a stored "info").
        public static bool TryGet(ObjectContent oc, string path, out object value)
        {
            value = null;
            DynamicProperty p = Prop(oc, path);
            if (p != null) { value = p.val; return true; }
            string[] parts = path.Split('.');
            for (int n = parts.Length - 1; n > 0; n--)
            {
                p = Prop(oc, string.Join(".", parts, 0, n));
                if (p == null) continue;
                object cur = p.val;
                for (int k = n; k < parts.Length && cur != null; k++)
                    cur = Member(cur, parts[k]);
                if (cur == null) return false;
                value = cur;
                return true;
            }
            return false;
        }

        static object Member(object o, string name)
        {
            Type t = o.GetType();
            FieldInfo f = t.GetField(name, BindingFlags.Public | BindingFlags.Instance);
            PropertyInfo pi = f == null ? t.GetProperty(name, BindingFlags.Public | BindingFlags.Instance) : null;
            if (f == null && pi == null) return null;
            object v = f != null ? f.GetValue(o) : pi.GetValue(o, null);
            FieldInfo sf = t.GetField(name + "Specified", BindingFlags.Public | BindingFlags.Instance);
            PropertyInfo sp = sf == null ? t.GetProperty(name + "Specified", BindingFlags.Public | BindingFlags.Instance) : null;
            object spec = sf != null ? sf.GetValue(o) : sp != null ? sp.GetValue(o, null) : null;
            if (spec is bool && !(bool)spec) return null;
            return v;
        }

        public static void Set(ObjectContent oc, string name, object value)
        {
            DynamicProperty p = Prop(oc, name);
            if (p != null) { p.val = value; return; }
            List<DynamicProperty> ps = (oc.propSet ?? new DynamicProperty[0]).ToList();
            ps.Add(new DynamicProperty { name = name, val = value });
            oc.propSet = ps.ToArray();
        }
    }

    // Managed object type inheritance as the property collector needs it.
    public static class Types
    {
        /// <summary>
        /// The chain stops at ManagedEntity, so a spec naming ExtensibleManagedObject or
        /// ManagedObject matches nothing in this stub, unlike vSphere, where every managed entity
        /// derives from both.
        /// </summary>
        static readonly Dictionary<string, string> parent = new Dictionary<string, string>
        {
            { "ClusterComputeResource", "ComputeResource" },
            { "VirtualApp", "ResourcePool" },
            { "DistributedVirtualPortgroup", "Network" },
            { "OpaqueNetwork", "Network" },
            { "VmwareDistributedVirtualSwitch", "DistributedVirtualSwitch" },
            { "StoragePod", "Folder" },
            { "Folder", "ManagedEntity" },
            { "Datacenter", "ManagedEntity" },
            { "ComputeResource", "ManagedEntity" },
            { "ResourcePool", "ManagedEntity" },
            { "HostSystem", "ManagedEntity" },
            { "VirtualMachine", "ManagedEntity" },
            { "Datastore", "ManagedEntity" },
            { "Network", "ManagedEntity" },
            { "DistributedVirtualSwitch", "ManagedEntity" },
        };

        public static bool IsA(string type, string baseType)
        {
            for (string t = type; t != null; )
            {
                if (t == baseType) return true;
                if (!parent.TryGetValue(t, out t)) return false;
            }
            return false;
        }
    }

    [XmlType("InventoryAccount", Namespace = "urn:vim25")]
    public class Account
    {
        public string userName;
        public string password;
    }

    [XmlType("InventoryDatastoreFile", Namespace = "urn:vim25")]
    public class DatastoreFile
    {
        public string datastore;
        public string folderPath;
        public string path;
        public long fileSize;
        public string owner;
        public DateTime modification;
    }

    // A folder's friendly name: a vSAN datastore names its top folders by object id.
    [XmlType("InventoryDatastoreFolder", Namespace = "urn:vim25")]
    public class DatastoreFolder
    {
        public string datastore;
        public string folderPath;
        public string friendlyName;
    }

    [XmlType("InventoryTagCategory", Namespace = "urn:vim25")]
    public class TagCategory
    {
        public string id;
        public string name;
        public string description;
        public string cardinality;
        [XmlElement("associableTypes")] public string[] associableTypes;
    }

    [XmlType("InventoryTag", Namespace = "urn:vim25")]
    public class Tag
    {
        public string id;
        public string name;
        public string categoryId;
        public string description;
    }

    [XmlType("InventoryTagAttachment", Namespace = "urn:vim25")]
    public class TagAttachment
    {
        public string tagId;
        public string objectType;
        public string objectId;
    }
}
