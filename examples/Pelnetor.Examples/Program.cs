// One short example per library part: dotnet run --project examples/Pelnetor.Examples -- <part> [--port N]
using System;
using System.Collections.Generic;

namespace Pelnetor.Examples
{
    /// <summary>
    /// Maps the first argument to an example and returns 0 after running it, or 1 with usage text
    /// when the argument is unknown.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Keys are part numbers, and 001 and 004 run the same example. Only the network examples
        /// read --port, falling back to 1001 and 80.
        /// </summary>
        private static readonly Dictionary<string, Action<string[]>> Examples = new Dictionary<string, Action<string[]>>
        {
            ["001"] = _ => ProtobufExample.Run(),
            ["004"] = _ => ProtobufExample.Run(),
            ["002"] = _ => CryptographyExample.Run(),
            ["005"] = _ => CommonExample.Run(),
            ["007"] = _ => ImsFramesExample.Run(),
            ["009"] = args => NexusExample.Run(Port(args, 1001)),
            ["013"] = args => CameraUiExample.Run(Port(args, 80)),
        };

        // Other names for the same examples.
        private static readonly Dictionary<string, string> Names = new Dictionary<string, string>
        {
            ["common"] = "005", ["nexus"] = "009", ["camera-ui"] = "013",
        };

        public static int Main(string[] args)
        {
            // An alias is rewritten in place, so "nexus" becomes "009" before the lookup below.
            // Unknown words pass through unchanged.
            if (args.Length > 0 && Names.TryGetValue(args[0], out var part))
                args[0] = part;
            if (args.Length == 0 || !Examples.TryGetValue(args[0], out var example))
            {
                Console.Error.WriteLine("usage: <part> [--port N]; parts: " + string.Join(", ", Examples.Keys));
                return 1;
            }
            example(args);
            return 0;
        }

        /// <summary>
        /// For args "009 --port 5000", i is 1, and 2 is less than 3, so the result is 5000.
        /// "--port" at index 0, the part slot, or with no value after it gives the default. A
        /// non-numeric value makes int.Parse throw.
        /// </summary>
        private static int Port(string[] args, int port)
        {
            var i = Array.IndexOf(args, "--port");
            return i > 0 && i + 1 < args.Length ? int.Parse(args[i + 1]) : port;
        }
    }
}
