// Stand-in starter: runs one loopback device stand-in until Ctrl+C.
// dotnet run --project stubs/Devices -- <device> [--port N]   (port 0 = a free port)
using System;
using System.Collections.Generic;
using System.Threading;

namespace Pelnetor.Stubs.Devices
{
    public static class Program
    {
        // Each stand-in listens on 127.0.0.1 when constructed and stops when disposed; the int? is --port (null = its default).
        static readonly Dictionary<string, Func<int?, IDisposable>> Devices = new Dictionary<string, Func<int?, IDisposable>>
        {
            ["radar"] = port => new ColossusRadar(port ?? 6317),
            ["ims"] = port => new ImsServer(port ?? 0),
            ["onvif"] = port => new OnvifDevice(port ?? 0),
            ["milestone"] = port => new MilestoneServer(port ?? 7563),
            ["nexus"] = port => new NexusServer(port ?? 1001),
            ["pelcod"] = port => new PelcoDCamera(port ?? 6791),
            ["vision360"] = port => new Vision360Camera(port ?? 3600),
            ["hyperspike"] = port => new HyperSpikeCamera(port ?? 0),
            ["sightlogix"] = port => new SightLogixCamera(port ?? 0),
        };

        public static int Main(string[] args)
        {
            if (args.Length == 0 || !Devices.TryGetValue(args[0], out var create))
            {
                Console.Error.WriteLine("usage: <device> [--port N]; devices: " + string.Join(", ", Devices.Keys));
                return 1;
            }
            int? port = null;
            var i = Array.IndexOf(args, "--port");
            if (i > 0 && i + 1 < args.Length) port = int.Parse(args[i + 1]);
            using var device = create(port);
            Console.WriteLine($"{args[0]} stand-in running ({device}); Ctrl+C stops it");
            var stop = new ManualResetEventSlim();
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            stop.Wait();
            return 0;
        }
    }
}
