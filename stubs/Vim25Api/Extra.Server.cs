// Stand-in for the vSphere Web Services SDK client (namespace Vim25Api): the datastore browser's file
// kinds and file details that the stand-in vCenter server answers with, and the optional TraversalSpec.skip
// (sent only when skipSpecified is set, as in the vim25 schema, where skip is minOccurs="0").
using System;
using System.Xml.Serialization;

namespace Vim25Api
{
    [XmlInclude(typeof(FolderFileInfo)), XmlInclude(typeof(VmConfigFileInfo)), XmlInclude(typeof(TemplateConfigFileInfo))]
    [XmlInclude(typeof(VmDiskFileInfo)), XmlInclude(typeof(VmLogFileInfo)), XmlInclude(typeof(VmNvramFileInfo))]
    [XmlInclude(typeof(VmSnapshotFileInfo)), XmlInclude(typeof(IsoImageFileInfo)), XmlInclude(typeof(FloppyImageFileInfo))]
    public partial class FileInfo
    {
        public DateTime modification;
        [XmlIgnore] public bool modificationSpecified;
        public string owner;
    }

    public partial class TraversalSpec
    {
        [XmlIgnore] public bool skipSpecified;
    }

    [XmlType(Namespace = "urn:vim25")] public partial class FolderFileInfo : FileInfo { }
    [XmlType(Namespace = "urn:vim25")] [XmlInclude(typeof(TemplateConfigFileInfo))] public partial class VmConfigFileInfo : FileInfo { }
    [XmlType(Namespace = "urn:vim25")] public partial class TemplateConfigFileInfo : VmConfigFileInfo { }
    [XmlType(Namespace = "urn:vim25")] public partial class VmDiskFileInfo : FileInfo { }
    [XmlType(Namespace = "urn:vim25")] public partial class VmLogFileInfo : FileInfo { }
    [XmlType(Namespace = "urn:vim25")] public partial class VmNvramFileInfo : FileInfo { }
    [XmlType(Namespace = "urn:vim25")] public partial class VmSnapshotFileInfo : FileInfo { }
    [XmlType(Namespace = "urn:vim25")] public partial class IsoImageFileInfo : FileInfo { }
    [XmlType(Namespace = "urn:vim25")] public partial class FloppyImageFileInfo : FileInfo { }
}
