// Stand-in for the vSphere Web Services SDK client (namespace Vim25Api): cluster, resource pool
// and datastore data types, written from MivaTo's callers.
using System;
using System.Xml.Serialization;

namespace Vim25Api
{
    [XmlType(Namespace = "urn:vim25")]
    [XmlInclude(typeof(ClusterComputeResourceSummary))]
    public partial class ComputeResourceSummary
    {
        public int totalCpu;
        public long totalMemory;
        public short numCpuCores;
        public short numCpuThreads;
        public int effectiveCpu;
        public long effectiveMemory;
        public int numHosts;
        public int numEffectiveHosts;
        /// <summary>
        /// This is a string here, where the SDK declares the ManagedEntityStatus enum. The XML text
        /// is the same, but code that reads it compares strings such as "green" rather than enum
        /// values.
        /// </summary>
        public string overallStatus;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class ClusterComputeResourceSummary : ComputeResourceSummary
    {
        public int numVmotions;
    }

    [XmlType(Namespace = "urn:vim25")]
    [XmlInclude(typeof(ClusterConfigInfoEx))]
    public partial class ComputeResourceConfigInfo
    {
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class ClusterConfigInfo
    {
        [XmlElement("rule")] public ClusterRuleInfo[] rule;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class ClusterConfigInfoEx : ComputeResourceConfigInfo
    {
        public ClusterDasConfigInfo dasConfig;
        [XmlElement("dasVmConfig")] public ClusterDasVmConfigInfo[] dasVmConfig;
        public ClusterDrsConfigInfo drsConfig;
        [XmlElement("rule")] public ClusterRuleInfo[] rule;
        public ClusterDpmConfigInfo dpmConfigInfo;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class ClusterDasConfigInfo
    {
        public bool enabled;
        public string hostMonitoring;
        public int failoverLevel;
        public bool admissionControlEnabled;
        public ClusterDasVmSettings defaultVmSettings;
        public string hBDatastoreCandidatePolicy;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class ClusterDasVmConfigInfo
    {
        public ManagedObjectReference key;
        public ClusterDasVmSettings dasSettings;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class ClusterDasVmSettings
    {
        public string restartPriority;
        public string isolationResponse;
        public ClusterVmToolsMonitoringSettings vmToolsMonitoringSettings;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class ClusterVmToolsMonitoringSettings
    {
        public string vmMonitoring;
        public bool clusterSettings;
        public int failureInterval;
        public int minUpTime;
        public int maxFailures;
        public int maxFailureWindow;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class ClusterDrsConfigInfo
    {
        public bool enabled;
        public string defaultVmBehavior;
        public int vmotionRate;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class ClusterDpmConfigInfo
    {
        public bool enabled;
        public string defaultDpmBehavior;
        public string hostPowerActionRate;
    }

    [XmlType(Namespace = "urn:vim25")]
    [XmlInclude(typeof(ClusterAffinityRuleSpec))]
    [XmlInclude(typeof(ClusterAntiAffinityRuleSpec))]
    public partial class ClusterRuleInfo
    {
        /// <summary>
        /// Only the affinity and anti-affinity rule kinds are declared as subtypes. The SDK also
        /// has VM-host and dependency rules. XmlSerializer throws on an xsi:type it does not know
        /// rather than falling back to this base class, so a cluster holding such a rule can't be
        /// read with this stub.
        /// </summary>
        public string name;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class ClusterAffinityRuleSpec : ClusterRuleInfo
    {
        [XmlElement("vm")] public ManagedObjectReference[] vm;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class ClusterAntiAffinityRuleSpec : ClusterRuleInfo
    {
        [XmlElement("vm")] public ManagedObjectReference[] vm;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class ResourcePoolSummary
    {
        public ResourceConfigSpec config;
        public ResourcePoolRuntimeInfo runtime;
        public ResourcePoolQuickStats quickStats;
        public int configuredMemoryMB;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class ResourceConfigSpec
    {
        public ResourceAllocationInfo cpuAllocation;
        public ResourceAllocationInfo memoryAllocation;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class ResourceAllocationInfo
    {
        public long reservation;
        public bool expandableReservation;
        public long limit;
        public SharesInfo shares;
        public long overheadLimit;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class ResourcePoolRuntimeInfo
    {
        public ResourcePoolResourceUsage memory;
        public ResourcePoolResourceUsage cpu;
        public string overallStatus;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class ResourcePoolResourceUsage
    {
        public long reservationUsed;
        public long reservationUsedForVm;
        public long unreservedForPool;
        public long unreservedForVm;
        public long overallUsage;
        public long maxUsage;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class ResourcePoolQuickStats
    {
        public long overallCpuUsage;
        public long overallCpuDemand;
        public long guestMemoryUsage;
        public long hostMemoryUsage;
        public long distributedCpuEntitlement;
        public long distributedMemoryEntitlement;
        public long staticCpuEntitlement;
        public long staticMemoryEntitlement;
        public long privateMemory;
        public long sharedMemory;
        public long swappedMemory;
        public long balloonedMemory;
        public long overheadMemory;
        public long consumedOverheadMemory;
        public long compressedMemory;
    }

    [XmlType(Namespace = "urn:vim25")]
    [XmlInclude(typeof(VmfsDatastoreInfo))]
    [XmlInclude(typeof(NasDatastoreInfo))]
    public partial class DatastoreInfo
    {
        /// <summary>
        /// Only the VMFS and NAS subtypes are declared, and the base keeps just name. The SDK also
        /// has vSAN and vVol datastore info types, whose xsi:type XmlSerializer rejects here. It
        /// also has fields such as url, freeSpace and timestamp, which are dropped on reading.
        /// </summary>
        public string name;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class VmfsDatastoreInfo : DatastoreInfo
    {
        public HostVmfsVolume vmfs;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class NasDatastoreInfo : DatastoreInfo
    {
        public HostNasVolume nas;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class HostVmfsVolume
    {
        public int blockSizeMb;
        public int maxBlocks;
        public int majorVersion;
        public string version;
        [XmlElement("extent")] public HostScsiDiskPartition[] extent;
        public bool vmfsUpgradable;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class HostNasVolume
    {
        public string remoteHost;
        public string remotePath;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class HostScsiDiskPartition
    {
        public string diskName;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class DatastoreHostMount
    {
        public ManagedObjectReference key;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class StorageIORMInfo
    {
        public bool enabled;
        public int congestionThreshold;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class StoragePodSummary
    {
        public string name;
        public long capacity;
        public long freeSpace;
    }
}
