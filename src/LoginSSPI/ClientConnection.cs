using System;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml;
using log4net;
using Sspi;
using Vim25Api;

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
            Exchange(package, server, servicePrincipalName, e =>
            {
                FaultException<SSPIChallenge> challenge = e as FaultException<SSPIChallenge>;
                return challenge == null ? null : challenge.Detail.base64Token;
            });
        }

        /// <summary>
        /// The same exchange, with the challenge token read from the fault's detail XML (element
        /// base64Token).
        /// </summary>
        public void ConnectBySspiCustomException(string package, string server, string servicePrincipalName)
        {
            Exchange(package, server, servicePrincipalName, e =>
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
                return challenge;
            });
        }

        /// <summary>
        /// Token, LoginBySSPI, and on a challenge the next token, until a session comes back. A
        /// fault that carries no challenge is the server's refusal and is thrown on.
        /// </summary>
        private void Exchange(string package, string server, string servicePrincipalName, Func<FaultException, string> readChallenge)
        {
            MethodBase m = null;
            if (logger.IsDebugEnabled)
            {
                m = MethodBase.GetCurrentMethod();
                logger.Debug(m.Name + " Started for " + package + " " + server + " " + servicePrincipalName);
            }

            VimService = VISDK.GetVimService("https://" + server + "/sdk");
            ManagedObjectReference svcRef = new ManagedObjectReference();
            svcRef.type = "ServiceInstance";
            svcRef.Value = "ServiceInstance";
            Sic = VimService.RetrieveServiceContent(svcRef);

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
                    string challenge = readChallenge(e);
                    if (challenge == null) throw;
                    if (logger.IsDebugEnabled) { logger.Debug(m.Name + " SSPIChallenge"); }
                    token = context.NextToken(challenge);
                }
            }

            if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Exit " + _session.userName); }
        }
    }
}
