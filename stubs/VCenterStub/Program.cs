// Stand-in vCenter server for MivaTo's tests and trials: a small HTTPS server on 127.0.0.1 that answers
// the vSphere SOAP calls (/sdk) and the CIS REST tagging calls (/rest/com/vmware/cis/) from an inventory file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;

namespace VCenterStub
{
    public class HttpRequest
    {
        public string Method;
        public string Path;
        public string Query;
        public Dictionary<string, string> Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public byte[] Body;

        public string Header(string name)
        {
            string v;
            return Headers.TryGetValue(name, out v) ? v : null;
        }
    }

    public class HttpResponse
    {
        public int Status = 200;
        public string Reason = "OK";
        public string ContentType = "text/xml; charset=utf-8";
        public List<KeyValuePair<string, string>> Headers = new List<KeyValuePair<string, string>>();
        public byte[] Body = new byte[0];
    }

    public static class Program
    {
        public static Inventory Inv;

        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: VCenterStub.exe <port> <inventory.xml> [pfxFile]");
                return 2;
            }
            int port = int.Parse(args[0]);
            Inv = Inventory.Load(args[1]);
            string pfx = args.Length > 2 ? args[2] : Path.Combine(Path.GetTempPath(), "vcenterstub-cert", "server.pfx");
            X509Certificate2 cert = new X509Certificate2(pfx, "");

            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
            Console.Out.Flush();
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                Thread t = new Thread(() => Serve(client, cert));
                t.IsBackground = true;
                t.Start();
            }
        }

        // One request per connection, answered with "Connection: close": with kept-alive connections
        // Mono's WCF client now and then waits forever for an answer that was already sent.
        static void Serve(TcpClient client, X509Certificate2 cert)
        {
            try
            {
                using (client)
                using (SslStream ssl = new SslStream(client.GetStream(), false))
                {
                    ssl.AuthenticateAsServer(cert, false, SslProtocols.Tls12 | SslProtocols.Tls11 | SslProtocols.Tls, false);
                    HttpRequest req = ReadRequest(ssl);
                    if (req == null) return;
                    HttpResponse resp;
                    try
                    {
                        resp = Dispatch(req);
                    }
                    catch (Exception e)
                    {
                        Console.Error.WriteLine(e);
                        resp = new HttpResponse { Status = 500, Reason = "Internal Server Error", ContentType = "text/plain", Body = Encoding.UTF8.GetBytes(e.Message) };
                    }
                    WriteResponse(ssl, resp);
                }
            }
            catch (Exception e)
            {
                // A client closing its connection is normal; anything else is reported.
                Exception inner = e is AggregateException ? e.GetBaseException() : e;
                if (!(inner is IOException) && !(inner is SocketException))
                    Console.Error.WriteLine(inner.GetType().Name + ": " + inner.Message);
            }
        }

        static HttpResponse Dispatch(HttpRequest req)
        {
            if (req.Path == "/sdk" || req.Path.StartsWith("/sdk/"))
                return Soap.Handle(req);
            if (req.Path.StartsWith("/rest/com/vmware/cis/"))
                return Rest.Handle(req);
            return new HttpResponse { Status = 404, Reason = "Not Found", ContentType = "text/plain", Body = Encoding.UTF8.GetBytes("not found") };
        }

        static string ReadLine(Stream s)
        {
            StringBuilder sb = new StringBuilder();
            while (true)
            {
                int b = s.ReadByte();
                if (b < 0) return sb.Length == 0 ? null : sb.ToString();
                if (b == '\n') break;
                if (b != '\r') sb.Append((char)b);
            }
            return sb.ToString();
        }

        static byte[] ReadExactly(Stream s, int n)
        {
            byte[] buf = new byte[n];
            int off = 0;
            while (off < n)
            {
                int r = s.Read(buf, off, n - off);
                if (r <= 0) throw new IOException("connection closed");
                off += r;
            }
            return buf;
        }

        static HttpRequest ReadRequest(SslStream s)
        {
            string line = ReadLine(s);
            while (line == "") line = ReadLine(s);
            if (line == null) return null;
            string[] parts = line.Split(' ');
            HttpRequest req = new HttpRequest();
            req.Method = parts[0];
            string target = parts.Length > 1 ? parts[1] : "/";
            int q = target.IndexOf('?');
            req.Path = Uri.UnescapeDataString(q < 0 ? target : target.Substring(0, q));
            req.Query = q < 0 ? "" : Uri.UnescapeDataString(target.Substring(q + 1));
            string h;
            while (!string.IsNullOrEmpty(h = ReadLine(s)))
            {
                int c = h.IndexOf(':');
                if (c > 0) req.Headers[h.Substring(0, c).Trim()] = h.Substring(c + 1).Trim();
            }
            // "Expect: 100-continue" gets no interim answer: Mono's client sends the body without waiting
            // for it, and an interim "100 Continue" now and then leaves its request hanging.
            string te = req.Header("Transfer-Encoding");
            if (te != null && te.IndexOf("chunked", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                MemoryStream ms = new MemoryStream();
                while (true)
                {
                    string sz = ReadLine(s);
                    int n = Convert.ToInt32(sz.Split(';')[0].Trim(), 16);
                    if (n == 0)
                    {
                        while (!string.IsNullOrEmpty(ReadLine(s))) { }
                        break;
                    }
                    byte[] chunk = ReadExactly(s, n);
                    ms.Write(chunk, 0, n);
                    ReadLine(s);
                }
                req.Body = ms.ToArray();
            }
            else
            {
                string cl = req.Header("Content-Length");
                req.Body = cl == null ? new byte[0] : ReadExactly(s, int.Parse(cl));
            }
            return req;
        }

        static void WriteResponse(SslStream s, HttpResponse resp)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("HTTP/1.1 ").Append(resp.Status).Append(' ').Append(resp.Reason).Append("\r\n");
            sb.Append("Content-Type: ").Append(resp.ContentType).Append("\r\n");
            sb.Append("Content-Length: ").Append(resp.Body.Length).Append("\r\n");
            sb.Append("Connection: close\r\n");
            foreach (KeyValuePair<string, string> kv in resp.Headers)
                sb.Append(kv.Key).Append(": ").Append(kv.Value).Append("\r\n");
            sb.Append("\r\n");
            byte[] head = Encoding.ASCII.GetBytes(sb.ToString());
            s.Write(head, 0, head.Length);
            s.Write(resp.Body, 0, resp.Body.Length);
            s.Flush();
        }
    }
}
