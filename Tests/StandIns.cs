using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using REST;

namespace Tests
{
    /// <summary>
    /// Starts a stand-in of stubs/ (built by test.sh) on a free loopback port for one test class,
    /// and stops it when the class is done.
    /// </summary>
    public abstract class StandIn : IDisposable
    {
        public static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", ".."));
        public const string User = "admin";
        public const string Password = "secret";
        /// <summary>
        /// One start time for every Log call of the test process, as Program.startTime is for a
        /// run: the run log keeps one document per process.
        /// </summary>
        public static readonly DateTime StartTime = DateTime.Now;
        public readonly int Port = FreePort();
        readonly Process process;

        protected StandIn(string project, string arguments)
        {
            var dll = Path.Combine(Root, "stubs", project, "bin", "Debug", "net10.0", project + ".dll");
            process = Process.Start(new ProcessStartInfo("dotnet", "\"" + dll + "\" " + Port + " " + arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            });
            process.OutputDataReceived += (s, e) => { };
            process.ErrorDataReceived += (s, e) => { };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            for (int i = 0; i < 200; i++)
            {
                try
                {
                    using (var client = new TcpClient("localhost", Port)) { return; }
                }
                catch (SocketException) { Thread.Sleep(100); }
            }
            throw new Exception(project + " did not start on port " + Port);
        }

        static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Dispose()
        {
            try { process.Kill(); process.WaitForExit(5000); } catch (InvalidOperationException) { }
        }
    }

    /// <summary>The management-server stand-in (HTTPS).</summary>
    public class IemStandIn : StandIn
    {
        public IemStandIn() : base("IemServer", User + " " + Password + " \"" + Path.Combine(Root, "stubs", "cert", "localhost.pfx") + "\"") { }

        public string Url { get { return "https://localhost:" + Port; } }

        public Credentials Credentials(string password = Password)
        {
            var credentials = new Credentials();
            credentials.Url = Url;
            credentials.Username = User;
            credentials.Password = password;
            return credentials;
        }
    }
}

namespace Tests
{
    /// <summary>The catalogue stand-in (plain HTTP on localhost), serving a folder of the test's own.</summary>
    public class CatalogueStandIn : StandIn
    {
        public CatalogueStandIn(string folder, string password = Password) : base("Catalogue", User + " " + password + " \"" + folder + "\"") { }

        public string Url { get { return "http://localhost:" + Port; } }
    }
}
