extern alias ws;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using DataTransfer;

namespace Tests
{
    /// <summary>
    /// The web service stand-in (stubs/WebService) for the tests: one in-process server on a free port with a data
    /// file of its own, the program's client pointed at it.
    /// </summary>
    static class StandInServer
    {
        public const string User = ws::WebServiceStandIn.Server.SeedUser, Password = ws::WebServiceStandIn.Server.SeedPassword;
        static ws::WebServiceStandIn.Server server;

        public static ws::WebServiceStandIn.Server Server { get { Ensure(); return server; } }

        /// <summary>
        /// Starts the server once, and gives the calling test thread the window synchronization context that brings
        /// the client's answers back to it while the test pumps messages.
        /// </summary>
        public static void Ensure()
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            if (server != null) return;
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            server = new ws::WebServiceStandIn.Server(port, Path.Combine(Path.GetTempPath(), "dt-webservice-" + port + ".xml"));
            server.Start();
            Constant.interfaceService.Url = "http://127.0.0.1:" + port + "/PcInterface_WebService.asmx";
        }
    }
}
