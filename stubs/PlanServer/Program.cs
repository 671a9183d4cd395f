// Starts the stand-in plan server: PlanServer.exe [port] [seconds between draws]
using System;
using System.Globalization;
using System.Threading;

namespace PlanServer
{
    static class Program
    {
        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : Server.DefaultPort;
            double? interval = args.Length > 1 ? double.Parse(args[1], CultureInfo.InvariantCulture) : (double?)null;
            var server = new Server(port, interval);
            server.Start();
            Console.WriteLine("PlanServer listening on 127.0.0.1:" + server.Port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
