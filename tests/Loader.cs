namespace Agilent.Dalvinor.Padb.Tests
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using PadbLoader;

    /// <summary>
    /// The loader stand-in on a free local port, with the default web proxy pointed at it, as the
    /// example host's App.config points it.
    /// </summary>
    internal sealed class Loader : IDisposable
    {
        public const string SocoUrl = "http://loader-a.example/cgi-bin/org/of_apps/padbLoader/padbLoaderAsync.cgi";
        public const string AmcUrl = "http://loader-b.example/cgi-bin/org/of_apps/padbLoader/padbLoaderAsync.cgi";

        private string mStoreFile = Path.GetTempFileName();
        private PadbLoaderService mService;
        private IWebProxy mDefaultProxy = WebRequest.DefaultWebProxy;

        public Loader()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            mService = new PadbLoaderService(port, mStoreFile);
            mService.Start();
            WebRequest.DefaultWebProxy = new WebProxy("http://localhost:" + port, false);
        }

        /// <summary>
        /// The stored lines, each split at its tabs: URL, KEYS and one SET a result set.
        /// </summary>
        public string[][] Stored
        {
            get { return File.ReadAllLines(mStoreFile).Select(line => line.Split('\t')).ToArray(); }
        }

        public void Dispose()
        {
            WebRequest.DefaultWebProxy = mDefaultProxy;
            mService.Stop();
            File.Delete(mStoreFile);
        }
    }
}
