/*
 * Runs the shop server as a child dotnet process on a free loopback port, gathers its output lines
 * for tests to search, and points the phone's environment variables at it. The constructor blocks
 * until the server reports it is listening, so an instance is ready as soon as it is built.
 * Dispose kills the process and, when an earlier back end was set, puts that address back.
 * BackendCollection shares one instance across every class in the "backend" collection, and a test
 * may nest a fresh instance inside it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace BranoZa.Tests
{
    /// <summary>
    /// Starts the built back-end stand-in on a free loopback port, points the head's proxies at it
    /// (BRANOZA_BACKEND) and keeps the phone's preferences in a file of its own.
    /// </summary>
    public sealed class Backend : IDisposable
    {
        private readonly Process _server;
        /// <summary>
        /// Holds the lines from both output streams in arrival order. It is locked because the
        /// redirect handlers run on threads other than the tests that read Output.
        /// </summary>
        private readonly List<string> _output = new List<string>();
        private readonly string _previous;

        public Backend() : this(null)
        {
        }

        /// <summary>
        /// With data, the back end starts from that JSON instead of its own data.json.
        /// </summary>
        internal Backend(string data)
        {
            var root = Path.GetDirectoryName(typeof(Backend).Assembly.Location);
            while (!File.Exists(Path.Combine(root, "BranoZa.slnx"))) root = Path.GetDirectoryName(root);
            Root = root;
            // Port 0 makes the OS pick a free port; the listener is stopped at once so the server
            // can bind that same port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Url = "http://127.0.0.1:" + port;

            var dataArg = "";
            if (data != null)
            {
                var dataFile = Path.Combine(Path.GetTempPath(), $"branoza-data-{port}.json");
                File.WriteAllText(dataFile, data);
                dataArg = $" --data {dataFile}";
            }
            _server = Process.Start(new ProcessStartInfo("dotnet", $"stubs/ShopServer/bin/Debug/net10.0/ShopServer.dll --urls {Url}{dataArg}")
            {
                WorkingDirectory = root, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true
            });
            _server.OutputDataReceived += (s, e) => { lock (_output) if (e.Data != null) _output.Add(e.Data); };
            _server.ErrorDataReceived += (s, e) => { lock (_output) if (e.Data != null) _output.Add(e.Data); };
            _server.BeginOutputReadLine();
            _server.BeginErrorReadLine();
            Assert.True(WaitFor(() => Output.Any(l => l.StartsWith("ShopServer listening"))), "the back end did not start");

            _previous = Environment.GetEnvironmentVariable("BRANOZA_BACKEND");
            Environment.SetEnvironmentVariable("BRANOZA_BACKEND", Url);
            Environment.SetEnvironmentVariable("PHONE_HOSTS", "belnerix.example=127.0.0.1:" + port);
            Environment.SetEnvironmentVariable("PHONE_PREFERENCES", Path.Combine(Path.GetTempPath(), $"branoza-tests-{port}.json"));
        }

        public string Url { get; }

        public static string Root { get; private set; }

        public string[] Output { get { lock (_output) return _output.ToArray(); } }

        /// <summary>
        /// The last code the SMS gateway stand-in printed for the mobile.
        /// </summary>
        public string SmsCode(string mobile)
        {
            string code = null;
            WaitFor(() => (code = Output.Select(l => Regex.Match(l, $"^SMS to {mobile}: code (\\d+)")).LastOrDefault(m => m.Success)?.Groups[1].Value) != null);
            return code;
        }

        private static bool WaitFor(Func<bool> condition)
        {
            // Makes up to 300 checks 100 ms apart, about 30 seconds, then one last check whose
            // result is returned.
            for (var i = 0; i < 300 && !condition(); i++) Thread.Sleep(100);
            return condition();
        }

        public void Dispose()
        {
            if (!_server.HasExited) _server.Kill();
            // Restores the variables only when a value existed before this instance, as it does
            // for one nested inside the shared fixture.
            if (_previous != null)
            {
                Environment.SetEnvironmentVariable("BRANOZA_BACKEND", _previous);
                Environment.SetEnvironmentVariable("PHONE_HOSTS", "belnerix.example=" + new Uri(_previous).Authority);
            }
        }
    }

    [CollectionDefinition("backend")]
    public class BackendCollection : ICollectionFixture<Backend>
    {
    }
}
