// Stand-in for the vSphere Web Services SDK client (namespace Vim25Api): host networking and
// distributed switch data types, written from MivaTo's callers.
using System;
using System.Xml.Serialization;

namespace Vim25Api
{
    [XmlType(Namespace = "urn:vim25")]
    public partial class NetworkSummary
    {
        public ManagedObjectReference network;
        public string name;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class PhysicalNic
    {
        public string key;
        public string device;
        public string pci;
        public string driver;
        public PhysicalNicLinkInfo linkSpeed;
        public string mac;
        public bool wakeOnLanSupported;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class PhysicalNicLinkInfo
    {
        public int speedMb;
        public bool duplex;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class HostVirtualSwitch
    {
        public string name;
        public int numPorts;
        public int numPortsAvailable;
        public int mtu;
        [XmlElement("pnic")] public string[] pnic;
        public HostVirtualSwitchSpec spec;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class HostVirtualSwitchSpec
    {
        public HostNetworkPolicy policy;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class HostNetworkPolicy
    {
        public HostNetworkSecurityPolicy security;
        public HostNicTeamingPolicy nicTeaming;
        public HostNetOffloadCapabilities offloadPolicy;
        public HostNetworkTrafficShapingPolicy shapingPolicy;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class HostNetworkSecurityPolicy
    {
        /// <summary>
        /// The SDK pairs these optional flags with Specified fields; with none here, a policy that
        /// leaves a flag unset reads as false, the same as an explicit false.
        /// </summary>
        public bool allowPromiscuous;
        public bool macChanges;
        public bool forgedTransmits;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class HostNicTeamingPolicy
    {
        public string policy;
        public bool reversePolicy;
        public bool notifySwitches;
        public bool rollingOrder;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class HostNetOffloadCapabilities
    {
        public bool csumOffload;
        public bool tcpSegmentation;
        public bool zeroCopyXmit;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class HostNetworkTrafficShapingPolicy
    {
        public bool enabled;
        public long averageBandwidth;
        public long peakBandwidth;
        public long burstSize;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class HostPortGroup
    {
        public HostPortGroupSpec spec;
        public HostNetworkPolicy computedPolicy;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class HostPortGroupSpec
    {
        public string name;
        public int vlanId;
        public string vswitchName;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class HostVirtualNic
    {
        public string device;
        public string portgroup;
        public HostVirtualNicSpec spec;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class HostVirtualNicSpec
    {
        public HostIpConfig ip;
        public string mac;
        public DistributedVirtualSwitchPortConnection distributedVirtualPort;
        /// <summary>
        /// This MTU is optional in the API, and with no mtuSpecified companion an unset value reads
        /// as 0 in this stub.
        /// </summary>
        public int mtu;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class HostIpConfig
    {
        public bool dhcp;
        public string ipAddress;
        public string subnetMask;
        public HostIpConfigIpV6AddressConfiguration ipV6Config;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class HostIpConfigIpV6AddressConfiguration
    {
        [XmlElement("ipV6Address")] public HostIpConfigIpV6Address[] ipV6Address;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class HostIpConfigIpV6Address
    {
        public string ipAddress;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class HostIpRouteConfig
    {
        public string defaultGateway;
        public string ipV6DefaultGateway;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class HostProxySwitch
    {
        public string dvsName;
        [XmlElement("pnic")] public string[] pnic;
        public HostProxySwitchSpec spec;
        [XmlElement("hostLag")] public HostProxySwitchHostLagConfig[] hostLag;
        [XmlElement("uplinkPort")] public KeyValue[] uplinkPort;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class HostProxySwitchSpec
    {
        public DistributedVirtualSwitchHostMemberBacking backing;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class HostProxySwitchHostLagConfig
    {
        [XmlElement("uplinkPort")] public KeyValue[] uplinkPort;
    }

    [XmlType(Namespace = "urn:vim25")]
    [XmlInclude(typeof(DistributedVirtualSwitchHostMemberPnicBacking))]
    public partial class DistributedVirtualSwitchHostMemberBacking
    {
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class DistributedVirtualSwitchHostMemberPnicBacking : DistributedVirtualSwitchHostMemberBacking
    {
        [XmlElement("pnicSpec")] public DistributedVirtualSwitchHostMemberPnicSpec[] pnicSpec;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class DistributedVirtualSwitchHostMemberPnicSpec
    {
        public string pnicDevice;
        public string uplinkPortKey;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class DistributedVirtualSwitchPortConnection
    {
        public string switchUuid;
        public string portgroupKey;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class DistributedVirtualSwitchProductSpec
    {
        public string name;
        public string vendor;
        public string version;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class DVSContactInfo
    {
        public string name;
        public string contact;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class DVSSummary
    {
        public string name;
        public int numPorts;
        public DistributedVirtualSwitchProductSpec productInfo;
        [XmlElement("hostMember")] public ManagedObjectReference[] hostMember;
        [XmlElement("vm")] public ManagedObjectReference[] vm;
        public string description;
        public DVSContactInfo contact;
    }

    [XmlType(Namespace = "urn:vim25")]
    [XmlInclude(typeof(VMwareDVSConfigInfo))]
    public partial class DVSConfigInfo
    {
        public string uuid;
        public string name;
        public int maxPorts;
        public DVPortSetting defaultPortConfig;
        public DateTime createTime;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class VMwareDVSConfigInfo : DVSConfigInfo
    {
        /// <summary>
        /// maxMtu is optional in the API; without a Specified flag an unset value reads as 0 here.
        /// </summary>
        public int maxMtu;
        public LinkDiscoveryProtocolConfig linkDiscoveryProtocolConfig;
        [XmlElement("lacpGroupConfig")] public VMwareDvsLacpGroupConfig[] lacpGroupConfig;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class LinkDiscoveryProtocolConfig
    {
        public string protocol;
        public string operation;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class VMwareDvsLacpGroupConfig
    {
        public string name;
        public string mode;
        public string loadbalanceAlgorithm;
    }

    [XmlType(Namespace = "urn:vim25")]
    [XmlInclude(typeof(VMwareDVSPortSetting))]
    public partial class DVPortSetting
    {
        public BoolPolicy blocked;
        public DVSTrafficShapingPolicy inShapingPolicy;
        public DVSTrafficShapingPolicy outShapingPolicy;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class VMwareDVSPortSetting : DVPortSetting
    {
        public VmwareDistributedVirtualSwitchVlanSpec vlan;
        public VmwareUplinkPortTeamingPolicy uplinkTeamingPolicy;
        public DVSSecurityPolicy securityPolicy;
    }

    [XmlType(Namespace = "urn:vim25")]
    [XmlInclude(typeof(VmwareDistributedVirtualSwitchVlanIdSpec))]
    public partial class VmwareDistributedVirtualSwitchVlanSpec
    {
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class VmwareDistributedVirtualSwitchVlanIdSpec : VmwareDistributedVirtualSwitchVlanSpec
    {
        /// <summary>
        /// Only this VLAN-ID subtype is registered with XmlSerializer, while the SDK also declares
        /// trunk and private-VLAN specs, so a port using one of those makes deserialization throw
        /// here.
        /// </summary>
        public int vlanId;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class DVSTrafficShapingPolicy
    {
        public BoolPolicy enabled;
        public LongPolicy averageBandwidth;
        public LongPolicy peakBandwidth;
        public LongPolicy burstSize;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class DVSSecurityPolicy
    {
        public BoolPolicy allowPromiscuous;
        public BoolPolicy macChanges;
        public BoolPolicy forgedTransmits;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class VmwareUplinkPortTeamingPolicy
    {
        public StringPolicy policy;
        public BoolPolicy reversePolicy;
        public BoolPolicy notifySwitches;
        public BoolPolicy rollingOrder;
        public DVSFailureCriteria failureCriteria;
        public VMwareUplinkPortOrderPolicy uplinkPortOrder;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class DVSFailureCriteria
    {
        public StringPolicy checkSpeed;
        public IntPolicy speed;
        public BoolPolicy checkDuplex;
        public BoolPolicy fullDuplex;
        public BoolPolicy checkErrorPercent;
        public IntPolicy percentage;
        public BoolPolicy checkBeacon;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class VMwareUplinkPortOrderPolicy
    {
        [XmlElement("activeUplinkPort")] public string[] activeUplinkPort;
        [XmlElement("standbyUplinkPort")] public string[] standbyUplinkPort;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class BoolPolicy
    {
        /// <summary>
        /// In the SDK this and the other policy types derive from InheritablePolicy and carry an
        /// inherited flag; these stubs keep only the value, so a caller cannot tell an inherited
        /// setting from one set on the object itself.
        /// </summary>
        public bool value;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class IntPolicy
    {
        public int value;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class LongPolicy
    {
        public long value;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class StringPolicy
    {
        public string value;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class DVPortgroupConfigInfo
    {
        public string key;
        public string name;
        public int numPorts;
        public ManagedObjectReference distributedVirtualSwitch;
        public DVPortSetting defaultPortConfig;
        public string type;
        public DVPortgroupPolicy policy;
    }

    [XmlType(Namespace = "urn:vim25")]
    [XmlInclude(typeof(VMwareDVSPortgroupPolicy))]
    public partial class DVPortgroupPolicy
    {
        public bool blockOverrideAllowed;
        public bool shapingOverrideAllowed;
        public bool vendorConfigOverrideAllowed;
        public bool livePortMovingAllowed;
        public bool portConfigResetAtDisconnect;
    }

    [XmlType(Namespace = "urn:vim25")]
    public partial class VMwareDVSPortgroupPolicy : DVPortgroupPolicy
    {
        public bool vlanOverrideAllowed;
        public bool uplinkTeamingOverrideAllowed;
        public bool securityPolicyOverrideAllowed;
    }
}
