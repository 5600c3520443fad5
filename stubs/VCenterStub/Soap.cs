// Stand-in vCenter server for MivaTo's tests and trials: the SOAP endpoint /sdk. Reads the operation
// from the envelope, its parameters with the Vim25Api types, and answers <OpResponse><returnval>.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Vim25Api;

namespace VCenterStub
{
    public class SoapFault : Exception
    {
        public MethodFault Detail;
        public SoapFault(string message, MethodFault detail) : base(message) { Detail = detail; }
    }

    public static class Soap
    {
        const string Vim = "urn:vim25";
        const string SoapEnv = "http://schemas.xmlsoap.org/soap/envelope/";
        const string Xsi = "http://www.w3.org/2001/XMLSchema-instance";
        const string Xsd = "http://www.w3.org/2001/XMLSchema";
        const string LoginFailed = "Cannot complete login due to an incorrect user name or password.";

        static readonly Dictionary<string, XmlSerializer> serializers = new Dictionary<string, XmlSerializer>();
        static readonly HashSet<string> nonces = new HashSet<string>();

        static XmlSerializer Serializer(Type t, string element)
        {
            string key = t.FullName + "|" + element;
            lock (serializers)
            {
                XmlSerializer s;
                if (!serializers.TryGetValue(key, out s))
                {
                    s = new XmlSerializer(t, null, new Type[0], new XmlRootAttribute(element) { Namespace = Vim }, Vim);
                    serializers[key] = s;
                }
                return s;
            }
        }

        class Call
        {
            public XmlElement Op;
            public string Session;
            public string NewCookie;

            public T Param<T>(string name)
            {
                XmlElement e = Op.ChildNodes.OfType<XmlElement>().FirstOrDefault(x => x.LocalName == name);
                return e == null ? default(T) : Read<T>(e);
            }

            public T[] Params<T>(string name)
            {
                return Op.ChildNodes.OfType<XmlElement>().Where(x => x.LocalName == name).Select(Read<T>).ToArray();
            }

            static T Read<T>(XmlElement e)
            {
                using (XmlNodeReader r = new XmlNodeReader(e))
                    return (T)Serializer(typeof(T), e.LocalName).Deserialize(r);
            }
        }

        public static HttpResponse Handle(HttpRequest req)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(new MemoryStream(req.Body));
            XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("s", SoapEnv);
            XmlElement body = (XmlElement)doc.SelectSingleNode("/s:Envelope/s:Body", ns);
            XmlElement op = body.ChildNodes.OfType<XmlElement>().First();
            Call call = new Call { Op = op, Session = Cookie(req.Header("Cookie")) ?? "" };
            string name = op.LocalName;
            HttpResponse resp;
            try
            {
                object result = Invoke(call, name);
                resp = Answer(name, result);
            }
            catch (SoapFault f)
            {
                resp = Fault(f.Message, f.Detail);
            }
            if (call.NewCookie != null)
                resp.Headers.Add(new KeyValuePair<string, string>("Set-Cookie", "vmware_soap_session=\"" + call.NewCookie + "\"; Path=/; HttpOnly; Secure"));
            return resp;
        }

        static string Cookie(string header)
        {
            if (header == null) return null;
            foreach (string part in header.Split(';'))
            {
                string p = part.Trim();
                if (p.StartsWith("vmware_soap_session=")) return p.Substring("vmware_soap_session=".Length).Trim('"');
            }
            return null;
        }

        // Marker for operations without a return value.
        sealed class NoValue { }
        static readonly object Void = new NoValue();

        /// <summary>
        /// No operation here checks the session cookie, so every call is answered with or without a
        /// login, unlike vCenter, which answers calls other than those that log in or read the
        /// service content with a NotAuthenticated fault when no valid session is given.
        /// </summary>
        static object Invoke(Call c, string name)
        {
            Inventory inv = Program.Inv;
            switch (name)
            {
                case "RetrieveServiceContent":
                    return inv.serviceContent;
                case "Login":
                    {
                        string user = c.Param<string>("userName");
                        Account a = user == null ? null : inv.FindAccount(user, c.Param<string>("password") ?? "");
                        if (a == null) throw new SoapFault(LoginFailed, new InvalidLogin());
                        return NewSession(c, a.userName);
                    }
                case "LoginBySSPI":
                    return LoginBySSPI(c, c.Param<string>("base64Token"));
                // Logout ends nothing here: the session key stays usable and no cookie is cleared,
                // whereas vCenter invalidates the session.
                case "Logout":
                    return Void;
                case "CurrentTime":
                    return DateTime.UtcNow;
                case "RetrievePropertiesEx":
                    return Collector.RetrievePropertiesEx(c.Params<PropertyFilterSpec>("specSet"), c.Param<RetrieveOptions>("options"));
                case "ContinueRetrievePropertiesEx":
                    {
                        RetrieveResult r = Collector.ContinueRetrievePropertiesEx(c.Param<string>("token"));
                        if (r == null) throw new SoapFault("A specified parameter was not correct: token", null);
                        return r;
                    }
                case "CreateFilter":
                    return Collector.CreateFilter(c.Session, c.Param<PropertyFilterSpec>("spec"));
                case "WaitForUpdates":
                    return Collector.WaitForUpdates(c.Session, c.Param<string>("version"));
                case "DestroyPropertyFilter":
                    Collector.DestroyPropertyFilter(c.Param<ManagedObjectReference>("_this"));
                    return Void;
                case "QueryAssignedLicenses":
                    {
                        string entity = c.Param<string>("entityId");
                        return (inv.licenseAssignment ?? new LicenseAssignmentManagerLicenseAssignment[0])
                            .Where(l => entity == null || l.entityId == entity).ToArray();
                    }
                case "ReconfigVM_Task":
                    return Tasks.ReconfigVM(c.Param<ManagedObjectReference>("_this"), c.Param<VirtualMachineConfigSpec>("spec"));
                case "UpgradeTools_Task":
                    return Tasks.UpgradeTools(c.Param<ManagedObjectReference>("_this"));
                case "SearchDatastore_Task":
                    return Tasks.SearchDatastore(c.Param<ManagedObjectReference>("_this"), c.Param<string>("datastorePath"),
                        c.Param<HostDatastoreBrowserSearchSpec>("searchSpec"), false);
                case "SearchDatastoreSubFolders_Task":
                    return Tasks.SearchDatastore(c.Param<ManagedObjectReference>("_this"), c.Param<string>("datastorePath"),
                        c.Param<HostDatastoreBrowserSearchSpec>("searchSpec"), true);
            }
            throw new SoapFault("The operation " + name + " is not implemented by this server.", null);
        }

        static UserSession NewSession(Call c, string user)
        {
            string key = Guid.NewGuid().ToString();
            c.NewCookie = key;
            return new UserSession { key = key, userName = user };
        }

        // Tokens of the SSPI stand-in: NEGOTIATE/<user> gets a challenge with a nonce, AUTHENTICATE/<user>/<nonce>
        // signs in a known account.
        static UserSession LoginBySSPI(Call c, string token)
        {
            string text;
            try { text = Encoding.UTF8.GetString(Convert.FromBase64String(token ?? "")); }
            catch (FormatException) { text = ""; }
            const string prefix = "SSPI-STANDIN/";
            if (text.StartsWith(prefix + "NEGOTIATE/"))
            {
                string nonce = Guid.NewGuid().ToString("N");
                lock (nonces) nonces.Add(nonce);
                string challenge = Convert.ToBase64String(Encoding.UTF8.GetBytes(prefix + "CHALLENGE/" + nonce));
                throw new SoapFault("fault.SSPIChallenge.summary", new SSPIChallenge { base64Token = challenge });
            }
            if (text.StartsWith(prefix + "AUTHENTICATE/"))
            {
                string rest = text.Substring((prefix + "AUTHENTICATE/").Length);
                int i = rest.LastIndexOf('/');
                if (i > 0)
                {
                    string user = rest.Substring(0, i), nonce = rest.Substring(i + 1);
                    bool known;
                    lock (nonces) known = nonces.Remove(nonce);
                    Account a = known ? Program.Inv.FindAccountByName(user) : null;
                    if (a != null) return NewSession(c, a.userName);
                }
            }
            throw new SoapFault(LoginFailed, new InvalidLogin());
        }

        static XmlWriter Begin(MemoryStream ms)
        {
            XmlWriter w = XmlWriter.Create(ms, new XmlWriterSettings { Encoding = new UTF8Encoding(false) });
            w.WriteStartDocument();
            w.WriteStartElement("soapenv", "Envelope", SoapEnv);
            w.WriteAttributeString("xmlns", "xsd", null, Xsd);
            w.WriteAttributeString("xmlns", "xsi", null, Xsi);
            w.WriteStartElement("soapenv", "Body", SoapEnv);
            return w;
        }

        static HttpResponse End(XmlWriter w, MemoryStream ms, int status)
        {
            w.WriteEndElement();
            w.WriteEndElement();
            w.WriteEndDocument();
            w.Flush();
            return new HttpResponse { Status = status, Reason = status == 200 ? "OK" : "Internal Server Error", Body = ms.ToArray() };
        }

        static XmlSerializerNamespaces Namespaces()
        {
            XmlSerializerNamespaces n = new XmlSerializerNamespaces();
            n.Add("xsd", Xsd);
            n.Add("xsi", Xsi);
            return n;
        }

        static HttpResponse Answer(string op, object result)
        {
            MemoryStream ms = new MemoryStream();
            XmlWriter w = Begin(ms);
            w.WriteStartElement(op + "Response", Vim);
            if (result != null && result != Void)
            {
                Array arr = result as Array;
                if (arr != null)
                {
                    XmlSerializer s = Serializer(result.GetType().GetElementType(), "returnval");
                    foreach (object o in arr) s.Serialize(w, o, Namespaces());
                }
                else
                    Serializer(result.GetType(), "returnval").Serialize(w, result, Namespaces());
            }
            w.WriteEndElement();
            return End(w, ms, 200);
        }

        static HttpResponse Fault(string message, MethodFault detail)
        {
            MemoryStream ms = new MemoryStream();
            XmlWriter w = Begin(ms);
            w.WriteStartElement("soapenv", "Fault", SoapEnv);
            w.WriteElementString("faultcode", "ServerFaultCode");
            w.WriteElementString("faultstring", message);
            if (detail != null)
            {
                // Mono's WCF client reads a typed fault detail only with the DataContractSerializer of the
                // fault contract's type (element <SSPIChallenge> in the data contract namespace), so the
                // detail is written that way; faults without a typed detail carry none.
                w.WriteStartElement("detail");
                // vCenter itself writes the detail as a urn:vim25 element named after the fault
                // with "Fault" added and an xsi:type, such as InvalidLoginFault with xsi:type
                // InvalidLogin, which this stub does not do.
                new DataContractSerializer(detail.GetType()).WriteObject(w, detail);
                w.WriteEndElement();
            }
            w.WriteEndElement();
            return End(w, ms, 500);
        }
    }
}
