// Stands in for the message server and the call-centre (CTI) server of the seat control (SelsaNia, Allerex.Common.Message), in one
// process: CtiServer <port> [outer lines]. The message server listens on 127.0.0.1:<port>; lines typed on
// the console are CallCentre.Command lines.
using System;
using System.Threading;

namespace CtiServer
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            MessageServer.Log = Console.WriteLine;
            MessageServer server = new MessageServer(int.Parse(args[0]));
            CallCentre cti = new CallCentre(server.EndPoint, args.Length > 1 ? int.Parse(args[1]) : 8);
            Console.WriteLine("listening on " + server.EndPoint + "; " + cti.Command(""));
            string line;
            while ((line = Console.ReadLine()) != null)
                Console.WriteLine(cti.Command(line));
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
