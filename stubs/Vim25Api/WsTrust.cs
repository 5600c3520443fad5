// Stand-in for VMware.Binding.WsTrust (outside code, not served by a registry): the binding and
// credential helpers and the behaviour that sends a SAML token as a SOAP header, as GetVimService uses them.
using System;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Xml;

namespace VMware.Binding.WsTrust
{
    public static class SamlTokenHelper
    {
        public static CustomBinding GetWcfBinding()
        {
            var encoding = new TextMessageEncodingBindingElement(MessageVersion.Soap11, System.Text.Encoding.UTF8);
            encoding.ReaderQuotas = new XmlDictionaryReaderQuotas
            {
                MaxArrayLength = int.MaxValue,
                MaxBytesPerRead = int.MaxValue,
                MaxDepth = int.MaxValue,
                MaxNameTableCharCount = int.MaxValue,
                MaxStringContentLength = int.MaxValue
            };
            var transport = new HttpsTransportBindingElement
            {
                MaxReceivedMessageSize = int.MaxValue,
                MaxBufferSize = int.MaxValue,
                MaxBufferPoolSize = int.MaxValue
            };
            return new CustomBinding(encoding, transport);
        }

        public static void SetCredentials(string username, string password, X509Certificate2 signingCertificate, ClientCredentials clientCredentials)
        {
            clientCredentials.UserName.UserName = username;
            clientCredentials.UserName.Password = password;
            // Here the certificate is only stored: the binding above has no security element, and
            // TokenHeader sends the token unsigned. The WsTrust library instead signs requests
            // with this certificate.
            clientCredentials.ClientCertificate.Certificate = signingCertificate;
        }
    }

    public class WsTrustBehavior : IEndpointBehavior
    {
        private readonly XmlElement _rawToken;

        public WsTrustBehavior(XmlElement rawToken)
        {
            _rawToken = rawToken;
        }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            if (_rawToken != null)
            {
                clientRuntime.MessageInspectors.Add(new TokenHeaderInspector(_rawToken));
            }
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }

        private class TokenHeaderInspector : IClientMessageInspector
        {
            private readonly XmlElement _token;

            public TokenHeaderInspector(XmlElement token)
            {
                _token = token;
            }

            public object BeforeSendRequest(ref Message request, IClientChannel channel)
            {
                request.Headers.Add(new TokenHeader(_token));
                return null;
            }

            public void AfterReceiveReply(ref Message reply, object correlationState)
            {
            }
        }

        // A WS-Security header carrying the token element as it was given.
        private class TokenHeader : MessageHeader
        {
            private readonly XmlElement _token;

            public TokenHeader(XmlElement token)
            {
                _token = token;
            }

            public override string Name => "Security";

            public override string Namespace => "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";

            protected override void OnWriteHeaderContents(XmlDictionaryWriter writer, MessageVersion messageVersion)
            {
                _token.WriteTo(writer);
            }
        }
    }
}
