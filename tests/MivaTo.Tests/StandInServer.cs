using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MivaTo.Tests
{
    /// <summary>
    /// Starts the stand-in vCenter (stubs/VCenterStub) with the sample inventory on a free
    /// loopback port, the way the README starts it, and stops it after the tests.
    /// </summary>
    public sealed class StandInServer : IDisposable
    {
        public const string User = "administrator@vsphere.local";
        public const string Password = "Secret1!";
        public static readonly string Root = FindRoot();
        public readonly string Address;
        readonly Process process;

        public StandInServer()
        {
            // Binding to port 0 lets the system pick a free port. The listener is stopped so the
            // stub can bind that port itself.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Address = "127.0.0.1:" + port;
            process = Process.Start(new ProcessStartInfo("bash", "stubs/VCenterStub/start.sh " + port)
            {
                WorkingDirectory = Root,
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            var ready = new ManualResetEvent(false);
            // Construction blocks until the script prints a line containing "listening". It throws
            // if that line does not appear within 60 seconds.
            process.OutputDataReceived += (s, e) => { if (e.Data != null && e.Data.Contains("listening")) ready.Set(); };
            process.BeginOutputReadLine();
            if (!ready.WaitOne(60000))
                throw new InvalidOperationException("the stand-in server did not start");
        }

        static string FindRoot()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "MivaTo.slnx")))
                dir = dir.Parent;
            return dir.FullName;
        }

        public void Dispose()
        {
            // Kill throws InvalidOperationException once the process has already exited, so that
            // case is ignored.
            try { process.Kill(); } catch (InvalidOperationException) { }
        }
    }

    [CollectionDefinition("server")]
    public class ServerCollection : ICollectionFixture<StandInServer> { }
}
