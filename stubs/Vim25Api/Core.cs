// Stand-in for the vSphere Web Services SDK client (namespace Vim25Api): the core data types
// (references, property collector, session, tasks, faults, enums), written from MivaTo's callers.
using System;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Vim25Api
{
    [XmlType(Namespace = "urn:vim25")]
    public partial class ManagedObjectReference
    {
        [XmlAttribute] public string type;
        [XmlText] public string Value;
    }

    // DynamicProperty and PropertyChange write and read their xsd:anyType "val" themselves (see
    // AnyTypeValue), so that the value keeps its xsi:type whatever serializer carries the holder.
    public partial class DynamicProperty : IXmlSerializable
    {
        public string name;
        public object val;

        XmlSchema IXmlSerializable.GetSchema()
        {
            return null;
        }

        void IXmlSerializable.ReadXml(XmlReader reader)
        {
            AnyTypeValue.ReadElement(reader, (child, r) =>
            {
                if (child == "name") { name = r.ReadElementContentAsString(); return true; }
                if (child == "val") { val = AnyTypeValue.Read(r); return true; }
                return false;
            });
        }

        void IXmlSerializable.WriteXml(XmlWriter writer)
        {
            writer.WriteElementString("name", AnyTypeValue.Ns, name);
            AnyTypeValue.Write(writer, val);
        }
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class ObjectContent
    {
        public ManagedObjectReference obj;
        [XmlElement("propSet")] public DynamicProperty[] propSet;
    }

    [XmlType(Namespace = "urn:vim25")]
    [XmlInclude(typeof(TraversalSpec))]
    public partial class SelectionSpec
    {
        public string name;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class TraversalSpec : SelectionSpec
    {
        public string type;
        public string path;
        public bool skip;
        // Sent only when set, as in the vim25 schema, where skip is minOccurs="0".
        [XmlIgnore] public bool skipSpecified;
        [XmlElement("selectSet")] public SelectionSpec[] selectSet;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class ObjectSpec
    {
        public ManagedObjectReference obj;
        public bool skip;
        [XmlIgnore] public bool skipSpecified;
        [XmlElement("selectSet")] public SelectionSpec[] selectSet;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class PropertySpec
    {
        public string type;
        public bool all;
        [XmlIgnore] public bool allSpecified;
        [XmlElement("pathSet")] public string[] pathSet;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class PropertyFilterSpec
    {
        [XmlElement("propSet")] public PropertySpec[] propSet;
        [XmlElement("objectSet")] public ObjectSpec[] objectSet;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class RetrieveOptions
    {
        public int maxObjects;
        [XmlIgnore] public bool maxObjectsSpecified;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class RetrieveResult
    {
        public string token;
        [XmlElement("objects")] public ObjectContent[] objects;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class UpdateSet
    {
        public string version;
        [XmlElement("filterSet")] public PropertyFilterUpdate[] filterSet;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class PropertyFilterUpdate
    {
        public ManagedObjectReference filter;
        [XmlElement("objectSet")] public ObjectUpdate[] objectSet;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class ObjectUpdate
    {
        public ObjectUpdateKind kind;
        public ManagedObjectReference obj;
        [XmlElement("changeSet")] public PropertyChange[] changeSet;
    }

    public partial class PropertyChange : IXmlSerializable
    {
        public string name;
        public PropertyChangeOp op;
        public object val;

        XmlSchema IXmlSerializable.GetSchema()
        {
            return null;
        }

        void IXmlSerializable.ReadXml(XmlReader reader)
        {
            AnyTypeValue.ReadElement(reader, (child, r) =>
            {
                if (child == "name") { name = r.ReadElementContentAsString(); return true; }
                if (child == "op") { op = (PropertyChangeOp)Enum.Parse(typeof(PropertyChangeOp), r.ReadElementContentAsString()); return true; }
                if (child == "val") { val = AnyTypeValue.Read(r); return true; }
                return false;
            });
        }

        void IXmlSerializable.WriteXml(XmlWriter writer)
        {
            writer.WriteElementString("name", AnyTypeValue.Ns, name);
            writer.WriteElementString("op", AnyTypeValue.Ns, op.ToString());
            AnyTypeValue.Write(writer, val);
        }
    }

    [XmlType(Namespace = "urn:vim25")]
    public enum ObjectUpdateKind { modify, enter, leave }

    [XmlType(Namespace = "urn:vim25")]
    public enum PropertyChangeOp { add, remove, assign, indirectRemove }

    [XmlType(Namespace = "urn:vim25")]
    public enum TaskInfoState { queued, running, success, error }

    [XmlType(Namespace = "urn:vim25")]
    public partial class TaskInfo
    {
        /// <summary>
        /// Only these five fields are carried. The SDK's TaskInfo also has entity, entityName,
        /// descriptionId, progress, queueTime, completeTime and more, which XmlSerializer skips as
        /// unknown elements when reading here.
        /// </summary>
        public string key;
        public ManagedObjectReference task;
        public TaskInfoState state;
        public LocalizedMethodFault error;
        public object result;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class LocalizedMethodFault
    {
        /// <summary>
        /// MethodFault declares only three subtypes, so a fault carrying any other xsi:type, such
        /// as FileNotFound or InvalidPowerState, makes XmlSerializer throw. The SDK knows every
        /// fault type.
        /// </summary>
        public MethodFault fault;
        public string localizedMessage;
    }

    // The fault types also carry data contracts: Mono's WCF client reads a SOAP fault detail with
    // the DataContractSerializer of the declared fault type, and vSphere sends the detail as
    // <XxxFault xsi:type="Xxx"> in urn:vim25 (the hidden Wire subtypes give that xsi:type a type).
    [XmlType(Namespace = "urn:vim25")]
    [XmlInclude(typeof(VimFault))]
    [XmlInclude(typeof(InvalidLogin))]
    [XmlInclude(typeof(SSPIChallenge))]
    [DataContract(Namespace = "urn:vim25")]
    public partial class MethodFault
    {
    }

    [XmlType(Namespace = "urn:vim25")]
    [DataContract(Namespace = "urn:vim25")]
    public partial class VimFault : MethodFault
    {
    }

    [XmlType(Namespace = "urn:vim25")]
    [DataContract(Name = "InvalidLoginFault", Namespace = "urn:vim25")]
    [KnownType(typeof(InvalidLoginWire))]
    public partial class InvalidLogin : VimFault
    {
    }

    [DataContract(Name = "InvalidLogin", Namespace = "urn:vim25")]
    internal class InvalidLoginWire : InvalidLogin
    {
    }

    [XmlType(Namespace = "urn:vim25")]
    [DataContract(Name = "SSPIChallengeFault", Namespace = "urn:vim25")]
    [KnownType(typeof(SSPIChallengeWire))]
    public partial class SSPIChallenge : VimFault
    {
        [DataMember] public string base64Token;
    }

    [DataContract(Name = "SSPIChallenge", Namespace = "urn:vim25")]
    internal class SSPIChallengeWire : SSPIChallenge
    {
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class ServiceContent
    {
        /// <summary>
        /// Only these references and about are carried. The SDK's ServiceContent also has
        /// viewManager, searchIndex, taskManager, eventManager and many others, which are absent
        /// after reading.
        /// </summary>
        public ManagedObjectReference rootFolder;
        public ManagedObjectReference propertyCollector;
        public AboutInfo about;
        public ManagedObjectReference sessionManager;
        public ManagedObjectReference customFieldsManager;
        public ManagedObjectReference licenseManager;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class AboutInfo
    {
        public string name;
        public string fullName;
        public string vendor;
        public string version;
        public string patchLevel;
        public string build;
        public string osType;
        public string productLineId;
        public string apiType;
        public string apiVersion;
        public string instanceUuid;
        public string licenseProductName;
        public string licenseProductVersion;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class UserSession
    {
        public string key;
        public string userName;
    }

    [XmlType(Namespace = "urn:vim25")]
    [XmlInclude(typeof(ElementDescription))]
    public partial class Description
    {
        public string label;
        public string summary;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class ElementDescription : Description
    {
        public string key;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class Event
    {
    }

    [XmlType(Namespace = "urn:vim25")]
    [XmlInclude(typeof(CustomFieldStringValue))]
    public partial class CustomFieldValue
    {
        public int key;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class CustomFieldStringValue : CustomFieldValue
    {
        public string value;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class CustomFieldDef
    {
        public int key;
        public string name;
        public string managedObjectType;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class OptionValue
    {
        public string key;
        public object value;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class KeyValue
    {
        public string key;
        public string value;
    }

    [XmlType(Namespace = "urn:vim25")]
    [XmlInclude(typeof(KeyValue))]
    public partial class KeyAnyValue
    {
        public string key;
        public object value;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class SharesInfo
    {
        public int shares;
        public string level;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class ManagedByInfo
    {
        public string extensionKey;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class LicenseManagerLicenseInfo
    {
        public string licenseKey;
        public string name;
        public int total;
        public int used;
        public string costUnit;
        [XmlElement("properties")] public KeyAnyValue[] properties;
        [XmlElement("labels")] public KeyValue[] labels;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class LicenseAssignmentManagerLicenseAssignment
    {
        public string entityId;
        public LicenseManagerLicenseInfo assignedLicense;
    }

    [XmlType(Namespace = "urn:vim25")]
    [XmlInclude(typeof(FolderFileInfo)), XmlInclude(typeof(VmConfigFileInfo)), XmlInclude(typeof(TemplateConfigFileInfo))]
    [XmlInclude(typeof(VmDiskFileInfo)), XmlInclude(typeof(VmLogFileInfo)), XmlInclude(typeof(VmNvramFileInfo))]
    [XmlInclude(typeof(VmSnapshotFileInfo)), XmlInclude(typeof(IsoImageFileInfo)), XmlInclude(typeof(FloppyImageFileInfo))]
    public partial class FileInfo
    {
        public string path;
        public string friendlyName;
        /// <summary>
        /// fileSize has no Specified flag here, so it is always written, as 0 when details did not
        /// ask for it (see Tasks.Describe). vCenter leaves it out in that case.
        /// </summary>
        public long fileSize;
        public DateTime modification;
        [XmlIgnore] public bool modificationSpecified;
        public string owner;
    }

    // The file kinds the datastore browser returns; the client reads the kind's type name.
    [XmlType(Namespace = "urn:vim25")] public partial class FolderFileInfo : FileInfo { }
    [XmlType(Namespace = "urn:vim25")] [XmlInclude(typeof(TemplateConfigFileInfo))] public partial class VmConfigFileInfo : FileInfo { }
    [XmlType(Namespace = "urn:vim25")] public partial class TemplateConfigFileInfo : VmConfigFileInfo { }
    [XmlType(Namespace = "urn:vim25")] public partial class VmDiskFileInfo : FileInfo { }
    [XmlType(Namespace = "urn:vim25")] public partial class VmLogFileInfo : FileInfo { }
    [XmlType(Namespace = "urn:vim25")] public partial class VmNvramFileInfo : FileInfo { }
    [XmlType(Namespace = "urn:vim25")] public partial class VmSnapshotFileInfo : FileInfo { }
    [XmlType(Namespace = "urn:vim25")] public partial class IsoImageFileInfo : FileInfo { }
    [XmlType(Namespace = "urn:vim25")] public partial class FloppyImageFileInfo : FileInfo { }

    [XmlType(Namespace = "urn:vim25")]
    public partial class FileQueryFlags
    {
        public bool fileType;
        public bool fileSize;
        public bool modification;
        public bool fileOwner;
        [XmlIgnore] public bool fileOwnerSpecified;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class HostDatastoreBrowserSearchSpec
    {
        /// <summary>
        /// Only details and matchPattern exist here. The SDK's spec also has query,
        /// searchCaseInsensitive and sortFoldersFirst, so they can't be sent. The stub server
        /// matches patterns case-insensitively in every search.
        /// </summary>
        public FileQueryFlags details;
        [XmlElement("matchPattern")] public string[] matchPattern;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class HostDatastoreBrowserSearchResults
    {
        public ManagedObjectReference datastore;
        public string folderPath;
        [XmlElement("file")] public FileInfo[] file;
    }
}
