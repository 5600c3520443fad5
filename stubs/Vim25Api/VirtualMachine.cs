// Stand-in for the vSphere Web Services SDK client (namespace Vim25Api): virtual machine,
// virtual device and guest data types, written from MivaTo's callers.
using System;
using System.Xml.Serialization;

namespace Vim25Api
{
    [XmlType(Namespace = "urn:vim25")]
    public enum VirtualMachinePowerState { poweredOff, poweredOn, suspended }

    [XmlType(Namespace = "urn:vim25")]
    public enum VirtualDeviceConfigSpecOperation { add, remove, edit }

    [XmlType(Namespace = "urn:vim25")]
    public partial class VirtualHardware
    {
        [XmlElement("device")] public VirtualDevice[] device;
    }

    [XmlType(Namespace = "urn:vim25")]
    [XmlInclude(typeof(VirtualCdrom))]
    [XmlInclude(typeof(VirtualController))]
    [XmlInclude(typeof(VirtualSCSIController))]
    [XmlInclude(typeof(VirtualUSBController))]
    [XmlInclude(typeof(VirtualDisk))]
    [XmlInclude(typeof(VirtualEthernetCard))]
    [XmlInclude(typeof(VirtualE1000))]
    [XmlInclude(typeof(VirtualE1000e))]
    [XmlInclude(typeof(VirtualPCNet32))]
    [XmlInclude(typeof(VirtualVmxnet))]
    [XmlInclude(typeof(VirtualVmxnet2))]
    [XmlInclude(typeof(VirtualVmxnet3))]
    [XmlInclude(typeof(VirtualMachineVideoCard))]
    [XmlInclude(typeof(VirtualUSB))]
    public partial class VirtualDevice
    {
        public int key;
        public Description deviceInfo;
        public VirtualDeviceBackingInfo backing;
        public VirtualDeviceConnectInfo connectable;
        /// <summary>
        /// In this stub, controllerKey and unitNumber have no controllerKeySpecified or
        /// unitNumberSpecified companions, so XmlSerializer always writes them. The generated
        /// vSphere proxy writes each one only when its Specified flag is set.
        /// </summary>
        public int controllerKey;
        public int unitNumber;
    }

    [XmlType(Namespace = "urn:vim25")]
    [XmlInclude(typeof(VirtualDiskFlatVer2BackingInfo))]
    [XmlInclude(typeof(VirtualDiskRawDiskMappingVer1BackingInfo))]
    [XmlInclude(typeof(VirtualEthernetCardNetworkBackingInfo))]
    [XmlInclude(typeof(VirtualEthernetCardDistributedVirtualPortBackingInfo))]
    public partial class VirtualDeviceBackingInfo
    {
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class VirtualDeviceConnectInfo
    {
        public bool startConnected;
        public bool connected;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class VirtualCdrom : VirtualDevice
    {
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class VirtualController : VirtualDevice
    {
        public int busNumber;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class VirtualSCSIController : VirtualController
    {
        public string sharedBus;
        public int scsiCtlrUnitNumber;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class VirtualUSBController : VirtualController
    {
        public bool autoConnectDevices;
        public bool ehciEnabled;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class VirtualDisk : VirtualDevice
    {
        public long capacityInKB;
        public SharesInfo shares;
        public StorageIOAllocationInfo storageIOAllocation;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class StorageIOAllocationInfo
    {
        public long limit;
        public int reservation;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class VirtualEthernetCard : VirtualDevice
    {
        public string addressType;
        public string macAddress;
        public bool uptCompatibilityEnabled;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class VirtualE1000 : VirtualEthernetCard
    {
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class VirtualE1000e : VirtualEthernetCard
    {
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class VirtualPCNet32 : VirtualEthernetCard
    {
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class VirtualVmxnet : VirtualEthernetCard
    {
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class VirtualVmxnet2 : VirtualVmxnet
    {
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class VirtualVmxnet3 : VirtualVmxnet
    {
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class VirtualMachineVideoCard : VirtualDevice
    {
        public long videoRamSizeInKB;
        public int numDisplays;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class VirtualUSB : VirtualDevice
    {
        public bool connected;
        [XmlElement("family")] public string[] family;
        [XmlElement("speed")] public string[] speed;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class VirtualDiskFlatVer2BackingInfo : VirtualDeviceBackingInfo
    {
        public string fileName;
        public string diskMode;
        public bool split;
        [XmlIgnore] public bool splitSpecified;
        public bool writeThrough;
        public bool thinProvisioned;
        [XmlIgnore] public bool thinProvisionedSpecified;
        public bool eagerlyScrub;
        public string uuid;
        public string sharing;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class VirtualDiskRawDiskMappingVer1BackingInfo : VirtualDeviceBackingInfo
    {
        public string fileName;
        public string lunUuid;
        public string compatibilityMode;
        public string diskMode;
        public string uuid;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class VirtualEthernetCardNetworkBackingInfo : VirtualDeviceBackingInfo
    {
        public string deviceName;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class VirtualEthernetCardDistributedVirtualPortBackingInfo : VirtualDeviceBackingInfo
    {
        public DistributedVirtualSwitchPortConnection port;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class VirtualDeviceConfigSpec
    {
        public VirtualDeviceConfigSpecOperation operation;
        [XmlIgnore] public bool operationSpecified;
        public VirtualDevice device;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class VirtualMachineConfigSpec
    {
        [XmlElement("deviceChange")] public VirtualDeviceConfigSpec[] deviceChange;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class VirtualMachineBootOptions
    {
        public long bootDelay;
        public bool enterBIOSSetup;
        public bool efiSecureBootEnabled;
        public bool bootRetryEnabled;
        public long bootRetryDelay;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class VirtualMachineFileInfo
    {
        public string snapshotDirectory;
        public string suspendDirectory;
        public string logDirectory;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class VirtualMachineFileLayoutExFileInfo
    {
        public int key;
        public string name;
        public string type;
        public long size;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class VirtualMachineFileLayoutExSnapshotLayout
    {
        public ManagedObjectReference key;
        public int dataKey;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class VirtualMachineRuntimeInfoDasProtectionState
    {
        public bool dasProtected;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class VirtualMachineSnapshotTree
    {
        public ManagedObjectReference snapshot;
        public string name;
        public string description;
        public DateTime createTime;
        public VirtualMachinePowerState state;
        public bool quiesced;
        [XmlElement("childSnapshotList")] public VirtualMachineSnapshotTree[] childSnapshotList;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class VirtualMachineStorageInfo
    {
        [XmlElement("perDatastoreUsage")] public VirtualMachineUsageOnDatastore[] perDatastoreUsage;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class VirtualMachineUsageOnDatastore
    {
        public ManagedObjectReference datastore;
        public long uncommitted;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class VirtualMachineVirtualNumaInfo
    {
        public bool vnumaOnCpuHotaddExposed;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class ScheduledHardwareUpgradeInfo
    {
        public string upgradePolicy;
        public string versionKey;
        public string scheduledHardwareUpgradeStatus;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class LatencySensitivity
    {
        public string level;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class FaultToleranceConfigInfo
    {
        public int role;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class GuestDiskInfo
    {
        public string diskPath;
        public long capacity;
        public long freeSpace;
        [XmlElement("mappings")] public GuestInfoVirtualDiskMapping[] mappings;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class GuestInfoVirtualDiskMapping
    {
        public int key;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class GuestNicInfo
    {
        [XmlElement("ipAddress")] public string[] ipAddress;
        public int deviceConfigId;
    }
}
