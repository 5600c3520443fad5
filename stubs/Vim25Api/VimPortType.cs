// Stand-in for the vSphere Web Services SDK client (namespace Vim25Api): the VimPortType WCF
// contract (SOAP 1.1 document/literal, namespace urn:vim25) with only the operations MivaTo calls.
using System;
using System.ServiceModel;
using System.Xml.Serialization;

namespace Vim25Api
{
    [ServiceContract(Namespace = "urn:vim25")]
    public interface VimPortType
    {
        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*")]
        [XmlSerializerFormat]
        [return: MessageParameter(Name = "returnval")]
        ServiceContent RetrieveServiceContent(ManagedObjectReference _this);

        /// <summary>
        /// The SDK contract also declares faults such as InvalidLocale and RuntimeFault; here only
        /// InvalidLogin arrives as a typed FaultException, and any other fault arrives as a plain
        /// FaultException.
        /// </summary>
        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(InvalidLogin), Name = "InvalidLoginFault", Namespace = "urn:vim25")]
        [return: MessageParameter(Name = "returnval")]
        UserSession Login(ManagedObjectReference _this, string userName, string password, string locale);

        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(SSPIChallenge), Name = "SSPIChallengeFault", Namespace = "urn:vim25")]
        [FaultContract(typeof(InvalidLogin), Name = "InvalidLoginFault", Namespace = "urn:vim25")]
        [return: MessageParameter(Name = "returnval")]
        UserSession LoginBySSPI(ManagedObjectReference _this, string base64Token, string locale);

        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*")]
        [XmlSerializerFormat]
        void Logout(ManagedObjectReference _this);

        /// <summary>
        /// Unlike the SDK, no fault contracts are declared here, so an InvalidProperty or
        /// RuntimeFault reply surfaces only as an untyped FaultException.
        /// </summary>
        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*")]
        [XmlSerializerFormat]
        RetrievePropertiesExResponse RetrievePropertiesEx(RetrievePropertiesExRequest request);

        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*")]
        [XmlSerializerFormat]
        [return: MessageParameter(Name = "returnval")]
        RetrieveResult ContinueRetrievePropertiesEx(ManagedObjectReference _this, string token);

        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*")]
        [XmlSerializerFormat]
        [return: MessageParameter(Name = "returnval")]
        DateTime CurrentTime(ManagedObjectReference _this);

        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*")]
        [XmlSerializerFormat]
        [return: MessageParameter(Name = "returnval")]
        ManagedObjectReference CreateFilter(ManagedObjectReference _this, PropertyFilterSpec spec, bool partialUpdates);

        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*")]
        [XmlSerializerFormat]
        [return: MessageParameter(Name = "returnval")]
        UpdateSet WaitForUpdates(ManagedObjectReference _this, string version);

        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*")]
        [XmlSerializerFormat]
        void DestroyPropertyFilter(ManagedObjectReference _this);

        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*")]
        [XmlSerializerFormat]
        QueryAssignedLicensesResponse QueryAssignedLicenses(QueryAssignedLicensesRequest request);

        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*")]
        [XmlSerializerFormat]
        [return: MessageParameter(Name = "returnval")]
        ManagedObjectReference ReconfigVM_Task(ManagedObjectReference _this, VirtualMachineConfigSpec spec);

        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*")]
        [XmlSerializerFormat]
        [return: MessageParameter(Name = "returnval")]
        ManagedObjectReference UpgradeTools_Task(ManagedObjectReference _this, string installerOptions);

        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*")]
        [XmlSerializerFormat]
        [return: MessageParameter(Name = "returnval")]
        ManagedObjectReference SearchDatastore_Task(ManagedObjectReference _this, string datastorePath, HostDatastoreBrowserSearchSpec searchSpec);

        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*")]
        [XmlSerializerFormat]
        [return: MessageParameter(Name = "returnval")]
        ManagedObjectReference SearchDatastoreSubFolders_Task(ManagedObjectReference _this, string datastorePath, HostDatastoreBrowserSearchSpec searchSpec);
    }

    [MessageContract(WrapperName = "RetrievePropertiesEx", WrapperNamespace = "urn:vim25", IsWrapped = true)]
    [XmlType(Namespace = "urn:vim25")]
    public partial class RetrievePropertiesExRequest
    {
        [MessageBodyMember(Namespace = "urn:vim25", Order = 0)]
        public ManagedObjectReference _this;

        [MessageBodyMember(Namespace = "urn:vim25", Order = 1)]
        [XmlElement("specSet")]
        public PropertyFilterSpec[] specSet;

        [MessageBodyMember(Namespace = "urn:vim25", Order = 2)]
        public RetrieveOptions options;

        public RetrievePropertiesExRequest()
        {
        }

        public RetrievePropertiesExRequest(ManagedObjectReference _this, PropertyFilterSpec[] specSet, RetrieveOptions options)
        {
            this._this = _this;
            this.specSet = specSet;
            this.options = options;
        }
    }

    [MessageContract(WrapperName = "RetrievePropertiesExResponse", WrapperNamespace = "urn:vim25", IsWrapped = true)]
    [XmlType(Namespace = "urn:vim25")]
    public partial class RetrievePropertiesExResponse
    {
        [MessageBodyMember(Namespace = "urn:vim25", Order = 0)]
        public RetrieveResult returnval;
    }

    [MessageContract(WrapperName = "QueryAssignedLicenses", WrapperNamespace = "urn:vim25", IsWrapped = true)]
    [XmlType(Namespace = "urn:vim25")]
    public partial class QueryAssignedLicensesRequest
    {
        [MessageBodyMember(Namespace = "urn:vim25", Order = 0)]
        public ManagedObjectReference _this;

        [MessageBodyMember(Namespace = "urn:vim25", Order = 1)]
        public string entityId;

        public QueryAssignedLicensesRequest()
        {
        }

        public QueryAssignedLicensesRequest(ManagedObjectReference _this, string entityId)
        {
            this._this = _this;
            this.entityId = entityId;
        }
    }

    [MessageContract(WrapperName = "QueryAssignedLicensesResponse", WrapperNamespace = "urn:vim25", IsWrapped = true)]
    [XmlType(Namespace = "urn:vim25")]
    public partial class QueryAssignedLicensesResponse
    {
        [MessageBodyMember(Namespace = "urn:vim25", Order = 0)]
        [XmlElement("returnval")]
        public LicenseAssignmentManagerLicenseAssignment[] returnval;
    }
}
