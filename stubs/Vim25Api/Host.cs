// Stand-in for the vSphere Web Services SDK client (namespace Vim25Api): host system data
// types (hardware, storage adapters and paths, services, date/time, DNS), written from MivaTo's callers.
using System;
using System.Xml.Serialization;

namespace Vim25Api
{
    [XmlType(Namespace = "urn:vim25")]
    public partial class HostConfigManager
    {
        public ManagedObjectReference advancedOption;
        public ManagedObjectReference vsanSystem;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class HostBIOSInfo
    {
        public string biosVersion;
        /// <summary>
        /// Unlike the SDK's generated class there is no releaseDateSpecified flag, so a reply that
        /// leaves out the release date reads here as DateTime.MinValue rather than as absent.
        /// </summary>
        public DateTime releaseDate;
        public string vendor;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class HostCapability
    {
        /// <summary>
        /// The SDK's HostCapability has many more members; here XmlSerializer skips any other
        /// capability element in the reply.
        /// </summary>
        public bool vmotionSupported;
        public bool storageVMotionSupported;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class HostCpuPowerManagementInfo
    {
        public string currentPolicy;
        public string hardwareSupport;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class PowerSystemInfo
    {
        public HostPowerPolicy currentPolicy;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class HostPowerPolicy
    {
        public string shortName;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class HostHyperThreadScheduleInfo
    {
        public bool available;
        public bool active;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class HostSystemInfo
    {
        public string vendor;
        public string model;
        public string uuid;
        public string serialNumber;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class HostSystemIdentificationInfo
    {
        public string identifierValue;
        public ElementDescription identifierType;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class HostDateTimeInfo
    {
        public HostDateTimeSystemTimeZone timeZone;
        public HostNtpConfig ntpConfig;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class HostDateTimeSystemTimeZone
    {
        public string name;
        public string description;
        public int gmtOffset;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class HostNtpConfig
    {
        [XmlElement("server")] public string[] server;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class HostDnsConfig
    {
        public bool dhcp;
        public string domainName;
        [XmlElement("address")] public string[] address;
        [XmlElement("searchDomain")] public string[] searchDomain;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class HostService
    {
        public string key;
        public bool running;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class HostServiceInfo
    {
        [XmlElement("service")] public HostService[] service;
    }

    [XmlType(Namespace = "urn:vim25")]
    [XmlInclude(typeof(HostBlockHba))]
    [XmlInclude(typeof(HostFibreChannelHba))]
    [XmlInclude(typeof(HostInternetScsiHba))]
    [XmlInclude(typeof(HostParallelScsiHba))]
    public partial class HostHostBusAdapter
    {
        /// <summary>
        /// XmlSerializer knows only the four subtypes listed on this class, while the SDK declares
        /// further adapter types, so a reply whose xsi:type names another adapter type makes
        /// deserialization throw here.
        /// </summary>
        public string key;
        public string device;
        public int bus;
        public string status;
        public string model;
        public string driver;
        public string pci;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class HostBlockHba : HostHostBusAdapter
    {
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class HostFibreChannelHba : HostHostBusAdapter
    {
        public long portWorldWideName;
        public long nodeWorldWideName;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class HostInternetScsiHba : HostHostBusAdapter
    {
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class HostParallelScsiHba : HostHostBusAdapter
    {
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class ScsiLun
    {
        public string key;
        public string uuid;
        public string canonicalName;
        public string displayName;
        public string vendor;
        public string model;
        public string revision;
        public int scsiLevel;
        public string serialNumber;
        public int queueDepth;
        [XmlElement("operationalState")] public string[] operationalState;
        public string vStorageSupport;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class HostMultipathInfo
    {
        [XmlElement("lun")] public HostMultipathInfoLogicalUnit[] lun;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class HostMultipathInfoLogicalUnit
    {
        public string lun;
        [XmlElement("path")] public HostMultipathInfoPath[] path;
        public HostMultipathInfoLogicalUnitPolicy policy;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class HostMultipathInfoLogicalUnitPolicy
    {
        public string policy;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class HostMultipathInfoPath
    {
        public string state;
        public string adapter;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class VsanHostConfigInfo
    {
        public VsanHostFaultDomainInfo faultDomainInfo;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class VsanHostFaultDomainInfo
    {
        public string name;
    }
}
