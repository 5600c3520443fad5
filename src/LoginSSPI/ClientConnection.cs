using System;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml;
using log4net;
using Sspi;
using Vim25Api;
using VMware.Binding.WsTrust;

namespace MivaTo.LoginSSPI.Api
{
    /// <summary>
    /// One sign-in with Windows credentials (SSPI) on its own service channel. After a successful
    /// Connect* call VISDK takes over _session, Sic and VimService. Every failure throws, including a
    /// refused login.
    /// </summary>
    internal class ClientConnection
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(ClientConnection));

        public UserSession _session;
        public ServiceContent Sic;
        public VimPortType VimService;

        /// <summary>
        /// SSPI exchange where the server's challenge arrives as the typed fault.
        /// </summary>
        public void ConnectBySspi(string package, string server, string servicePrincipalName)
        {
            MethodBase m = null;
            if (logger.IsDebugEnabled)
            {
                m = MethodBase.GetCurrentMethod();
                logger.Debug(m.Name + " Started for " + package + " " + server + " " + servicePrincipalName);
            }

            Open(server);
            SspiClientContext context = new SspiClientContext(package, servicePrincipalName);
            string token = context.NextToken(null);
            while (_session == null)
            {
                try
                {
                    _session = VimService.LoginBySSPI(Sic.sessionManager, token, null);
                }
                catch (FaultException<SSPIChallenge> e)
                {
                    if (logger.IsDebugEnabled) { logger.Debug(m.Name + " SSPIChallenge"); }
                    token = context.NextToken(e.Detail.base64Token);
                }
            }

            if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Exit " + _session.userName); }
        }

        /// <summary>
        /// The same exchange, with the challenge token read from the fault's detail XML (element
        /// base64Token). A fault without that element is the server's refusal and is thrown on.
        /// </summary>
        public void ConnectBySspiCustomException(string package, string server, string servicePrincipalName)
        {
            MethodBase m = null;
            if (logger.IsDebugEnabled)
            {
                m = MethodBase.GetCurrentMethod();
                logger.Debug(m.Name + " Started for " + package + " " + server + " " + servicePrincipalName);
            }

            Open(server);
            SspiClientContext context = new SspiClientContext(package, servicePrincipalName);
            string token = context.NextToken(null);
            while (_session == null)
            {
                try
                {
                    _session = VimService.LoginBySSPI(Sic.sessionManager, token, null);
                }
                catch (FaultException e)
                {
                    string challenge = null;
                    MessageFault fault = e.CreateMessageFault();
                    if (fault.HasDetail)
                    {
                        XmlDictionaryReader reader = fault.GetReaderAtDetailContents();
                        while (challenge == null && reader.Read())
                        {
                            if (reader.NodeType == XmlNodeType.Element && reader.LocalName == "base64Token")
                                challenge = reader.ReadElementContentAsString();
                        }
                    }
                    if (challenge == null) throw;
                    if (logger.IsDebugEnabled) { logger.Debug(m.Name + " SSPIChallenge"); }
                    token = context.NextToken(challenge);
                }
            }

            if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Exit " + _session.userName); }
        }

        /// <summary>
        /// Makes the service channel to https://server/sdk with the same binding as
        /// VISDK.GetVimService and reads the ServiceContent.
        /// </summary>
        private void Open(string server)
        {
            Binding binding = SamlTokenHelper.GetWcfBinding();
            binding.Name = "MivaTo";
            binding.SendTimeout = new TimeSpan(0, 25, 0);
            binding.ReceiveTimeout = new TimeSpan(0, 25, 0);

            ChannelFactory<VimPortType> cf = new ChannelFactory<VimPortType>(binding, new EndpointAddress("https://" + server + "/sdk"));
            VimService = cf.CreateChannel();

            ManagedObjectReference svcRef = new ManagedObjectReference();
            svcRef.type = "ServiceInstance";
            svcRef.Value = "ServiceInstance";
            Sic = VimService.RetrieveServiceContent(svcRef);
        }
    }
}
