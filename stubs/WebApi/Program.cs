// Stand-in for the Refractometer program's web API: console host of WebApiServer.
// Usage: mono WebApi.exe [port (18090)] [data file (webapi-data.json beside the exe)]
using System;
using System.IO;
using System.Threading;

namespace WebApiStandIn
{
    static class Program
    {
        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 18090;
            string data = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "webapi-data.json");
            var server = new WebApiServer(port, data);
            server.Start();
            Console.WriteLine($"web API stand-in on http://127.0.0.1:{port}/api/ (data: {data})");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
