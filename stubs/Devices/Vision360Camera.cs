// Stand-in for a 360 Vision camera (Predator, Centurion) on its TCP text port, as 012 Vision360IO and
// Vision360TCPClient talk to it: one reply line for each non-empty command line (a blank line gets none, or the
// replies would run one behind). HELLO VERSION answers the firmware version (the client's 1 s keep-alive),
// REPORTSTREAM ID=n answers "ID=n ENABLED=TRUE RESOLUTION=1080P", every other command "OK". It keeps what the
// commands set: SETMOTION continuous speeds (CNTPAN/CNTTILT/CNTZOOM) and absolute position (ABSPAN/ABSTILT/ABSZOOM,
// protocol units), the presets sought (SEEKPRESET) and the on-screen texts (SETUSEROSD, by stream and OSD number).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace Pelnetor.Stubs.Devices
{
    public sealed class Vision360Camera : IDisposable
    {
        private readonly TcpListener _listener;
        private readonly object _sync = new object();
        private readonly List<TcpClient> _clients = new List<TcpClient>();
        private readonly List<string> _commands = new List<string>();
        private readonly Dictionary<string, int> _motion = new Dictionary<string, int>();
        private readonly List<int> _presets = new List<int>();
        private readonly Dictionary<(string, string), string> _onScreen = new Dictionary<(string, string), string>();
        private volatile bool _stopped;

        public Vision360Camera(int port)
        {
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            new Thread(Accept) { IsBackground = true, Name = "vision360 accept" }.Start();
        }

        public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

        /// <summary>Every non-empty command line, oldest first (keep-alives included).</summary>
        public List<string> Commands
        {
            get { lock (_sync) return _commands.ToList(); }
        }

        /// <summary>The values SETMOTION last set, by name (CNTPAN, ABSPAN, ABSZOOM, ...).</summary>
        public Dictionary<string, int> Motion
        {
            get { lock (_sync) return new Dictionary<string, int>(_motion); }
        }

        public List<int> PresetsSought
        {
            get { lock (_sync) return _presets.ToList(); }
        }

        /// <summary>On-screen texts shown, by (stream, osd); a disabled one is removed.</summary>
        public Dictionary<(string Stream, string Osd), string> OnScreen
        {
            get { lock (_sync) return new Dictionary<(string, string), string>(_onScreen); }
        }

        public void Dispose()
        {
            _stopped = true;
            _listener.Stop();
            lock (_sync)
                foreach (var c in _clients) c.Dispose();
        }

        public override string ToString() => $"127.0.0.1:{Port}";

        private void Accept()
        {
            while (!_stopped)
            {
                TcpClient client;
                try { client = _listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                lock (_sync) _clients.Add(client);
                new Thread(() => Serve(client)) { IsBackground = true, Name = "vision360 client" }.Start();
            }
        }

        private void Serve(TcpClient client)
        {
            try
            {
                using var stream = client.GetStream();
                using var reader = new StreamReader(stream, Encoding.ASCII);
                for (var line = reader.ReadLine(); line != null; line = reader.ReadLine())
                {
                    if (line.Trim().Length == 0) continue;
                    var reply = Encoding.ASCII.GetBytes(Handle(line.Trim()) + "\n");
                    stream.Write(reply, 0, reply.Length);
                }
            }
            catch (Exception) { }
            lock (_sync) _clients.Remove(client);
            client.Dispose();
        }

        private string Handle(string line)
        {
            var words = line.Split(' ');
            // KEY=VALUE pairs; a quoted value (TEXT='two words') runs to its closing quote.
            var values = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(line, @"(\w+)=('[^']*'|\S+)")) values[m.Groups[1].Value] = m.Groups[2].Value.Trim('\'');
            lock (_sync)
            {
                _commands.Add(line);
                if (words[0] != "HELLO") Console.WriteLine("vision360: " + line);
                switch (words[0])
                {
                    case "HELLO": return "VERSION=2.1 MODEL=STAND-IN";
                    case "REPORTSTREAM": return $"ID={values.GetValueOrDefault("ID")} ENABLED=TRUE RESOLUTION=1080P";
                    case "SETMOTION":
                        foreach (var v in values) _motion[v.Key] = int.Parse(v.Value);
                        break;
                    case "SEEKPRESET": _presets.Add(int.Parse(values["PRESET"])); break;
                    case "SETUSEROSD":
                        var key = (values.GetValueOrDefault("STREAM"), values.GetValueOrDefault("OSD"));
                        if (values.GetValueOrDefault("ENABLE") == "TRUE") _onScreen[key] = values.GetValueOrDefault("TEXT");
                        else _onScreen.Remove(key);
                        break;
                }
                return "OK";
            }
        }
    }
}
