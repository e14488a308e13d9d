// Stand-in for the base station (a device on UDP port 750): the command line that runs BaseStation.
// Usage: mono Device.exe [--ip 127.0.0.1] [--host 1] [--id EG9300] [--large] [--online 1-8]
// then type: online <units> | sign <units> | key <unit> <key> | quit
using System;
using System.Net;
using System.Threading;

namespace Device
{
    class Program
    {
        static int Main(string[] args)
        {
            BaseStation station = new BaseStation();
            IPAddress ip = IPAddress.Loopback;
            string onlineUnits = null;
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--ip": ip = IPAddress.Parse(args[++i]); break;
                    case "--host": station.HostNumber = byte.Parse(args[++i]); break;
                    case "--id": station.Identifier = args[++i]; break;
                    case "--large": station.Large = true; break;
                    case "--online": onlineUnits = args[++i]; break;
                    default:
                        Console.Error.WriteLine("usage: Device.exe [--ip 127.0.0.1] [--host 1] [--id EG9300] [--large] [--online 1-8]");
                        return 2;
                }
            }
            if (onlineUnits != null) Console.WriteLine(station.Input("online " + onlineUnits));
            station.Log = Console.WriteLine;
            station.Start(ip, 750);
            Console.WriteLine("base station " + station.HostNumber + " (" + station.Identifier + ") on " + ip + ":750");
            Console.WriteLine(station.Input("help"));
            string line;
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            {
                try { Console.WriteLine(station.Input(line)); }
                catch (Exception) { Console.WriteLine(station.Input("help")); }
            }
            if (line == null) Thread.Sleep(Timeout.Infinite);
            station.Stop();
            return 0;
        }
    }
}
