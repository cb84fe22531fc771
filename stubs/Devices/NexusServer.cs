// Stand-in for a Nexus device server, the server that 009 VALVOBEX.Nexus.SDK's Server connects to
// (used by 012 FLIRIO). Speaks the Nexus TCP framing (AE 00 .. 00 EA, byte stuffing, 16-bit checksum),
// answers the connect handshake (WhoAmI, NetworkConfigGet, DeviceConfigGet, UDPClientRegister2), hands
// out the control token, keeps device state for one PT, one DLTV and one IR camera, and every 500 ms
// sends $SERVER, $PLAT, $DLTV and $IR notifications over UDP to the port each client registered.
// Commands come from NexusCommands.txt: a set is stored, its get (paired by the table) returns what was
// set, an unset get returns typed zeros, an unknown command gets return code 22 (not available).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Pelnetor.Stubs.Devices
{
    public sealed class NexusServer : IDisposable
    {
        private const byte Stx = 0xAE, Etx = 0xEA;
        private const int NotFound = 22, BadChecksum = 3, ZoomRate = 20; // zoom % per second while zooming
        private const byte PT = 1, DLTV = 4, IR = 5;

        private sealed class Command { public byte T, F, S; public string Reply, Name; public byte[] Set; }
        private sealed class Session { public short Id; public Socket Socket; public IPEndPoint Udp; }

        private static readonly Dictionary<(byte, byte, byte), Command> Commands = LoadCommands();
        private readonly TcpListener _listener;
        private readonly UdpClient _udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
        private readonly Timer _notifier;
        private readonly List<Session> _sessions = new List<Session>();
        private readonly Dictionary<(byte, byte, byte, byte), List<byte[]>> _stored = new Dictionary<(byte, byte, byte, byte), List<byte[]>>();
        private readonly object _lock = new object();
        private short _nextSession = 1, _token, _remoteStatus, _requester;
        private int _sequence;
        private DateTime _lastTick = DateTime.UtcNow;
        private volatile bool _stopped;

        public NexusServer(int port)
        {
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            new Thread(Accept) { IsBackground = true, Name = "nexus accept" }.Start();
            _notifier = new Timer(_ => Notify(), null, 500, 500);
        }

        public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

        /// <summary>PT position and speeds (degrees, degrees per second) and the zoom of each camera (%).</summary>
        public float Azimuth, Elevation, AzimuthSpeed, ElevationSpeed, DltvZoom, IrZoom;
        private int _dltvZoomDirection, _irZoomDirection;

        public void Dispose()
        {
            _stopped = true;
            _notifier.Dispose();
            _listener.Stop();
            lock (_lock)
                foreach (var s in _sessions) s.Socket.Dispose();
            _udp.Dispose();
        }

        public override string ToString() => $"127.0.0.1:{Port}";

        private static Dictionary<(byte, byte, byte), Command> LoadCommands()
        {
            var commands = new Dictionary<(byte, byte, byte), Command>();
            using var reader = new StreamReader(typeof(NexusServer).Assembly.GetManifestResourceStream("NexusCommands.txt"));
            for (var line = reader.ReadLine(); line != null; line = reader.ReadLine())
            {
                if (line.StartsWith("#")) continue;
                var f = line.Split(' ');
                var c = new Command { T = byte.Parse(f[0]), F = byte.Parse(f[1]), S = byte.Parse(f[2]), Reply = f[3] == "-" ? "" : f[3], Name = f[f.Length - 1] };
                if (f.Length == 7) c.Set = new[] { byte.Parse(f[4]), byte.Parse(f[5]) };
                commands[(c.T, c.F, c.S)] = c;
            }
            return commands;
        }

        private static Command Find(byte type, string name) => Commands.Values.First(c => c.T == type && c.Name == name);

        private void Accept()
        {
            while (!_stopped)
            {
                Socket socket;
                try { socket = _listener.AcceptSocket(); }
                catch (Exception) { return; }
                var session = new Session { Socket = socket };
                lock (_lock)
                {
                    session.Id = _nextSession++;
                    _sessions.Add(session);
                }
                new Thread(() => Serve(session)) { IsBackground = true, Name = "nexus session " + session.Id }.Start();
            }
        }

        // Reads requests, one frame from a raw AE 00 to the first raw EA, and answers each in one send.
        private void Serve(Session session)
        {
            var buffer = new List<byte>();
            var chunk = new byte[4096];
            try
            {
                for (int n; (n = session.Socket.Receive(chunk)) > 0;)
                {
                    buffer.AddRange(chunk.Take(n));
                    int start, end;
                    while ((start = FindStart(buffer)) >= 0 && (end = buffer.IndexOf(Etx, start + 2)) > 0)
                    {
                        var frame = buffer.GetRange(start, end + 1 - start).ToArray();
                        buffer.RemoveRange(0, end + 1);
                        session.Socket.Send(Handle(session, Unstuff(frame)));
                    }
                }
            }
            catch (Exception) { }
            // A session that has gone gives up the control token and its pending request.
            lock (_lock)
            {
                _sessions.Remove(session);
                if (_token == session.Id) (_token, _remoteStatus, _requester) = (0, 0, 0);
                else if (_requester == session.Id) (_remoteStatus, _requester) = (0, 0);
            }
            session.Socket.Dispose();
        }

        private static int FindStart(List<byte> buffer)
        {
            for (var i = 0; i + 1 < buffer.Count; i++)
                if (buffer[i] == Stx && buffer[i + 1] == 0) return i;
            return -1;
        }

        /// <summary>Undoes the byte stuffing between STX and ETX: FF FE = AE, FF FF = FF, EE EE = EE, EE ED = EA.</summary>
        private static byte[] Unstuff(byte[] wire)
        {
            var plain = new List<byte> { wire[0], wire[1] };
            for (var i = 2; i < wire.Length - 2; i++)
            {
                var b = wire[i];
                if ((b == 0xFF || b == 0xEE) && i + 1 < wire.Length - 2)
                {
                    var next = wire[++i];
                    plain.Add(b == 0xFF ? (next == 0xFE ? Stx : (byte)0xFF) : (next == 0xED ? Etx : (byte)0xEE));
                }
                else plain.Add(b);
            }
            plain.Add(wire[wire.Length - 2]);
            plain.Add(wire[wire.Length - 1]);
            return plain.ToArray();
        }

        /// <summary>Builds a reply frame (return code at byte 6), with its checksum, stuffed for the wire.</summary>
        private static byte[] Frame(byte type, byte id, byte function, byte subFunction, byte returnCode, byte[] parameters)
        {
            var plain = new List<byte> { Stx, 0, type, id, function, subFunction, returnCode, 0, (byte)(parameters.Length >> 8), (byte)parameters.Length };
            plain.AddRange(parameters);
            var sum = plain.Skip(2).Sum(b => b) & 0xFFFF;
            plain.Add((byte)(sum >> 8));
            plain.Add((byte)sum);
            var wire = new List<byte> { Stx, 0 };
            foreach (var b in plain.Skip(2))
            {
                if (b == Stx) wire.AddRange(new byte[] { 0xFF, 0xFE });
                else if (b == 0xFF) wire.AddRange(new byte[] { 0xFF, 0xFF });
                else if (b == 0xEE) wire.AddRange(new byte[] { 0xEE, 0xEE });
                else if (b == Etx) wire.AddRange(new byte[] { 0xEE, 0xED });
                else wire.Add(b);
            }
            wire.Add(0);
            wire.Add(Etx);
            return wire.ToArray();
        }

        private byte[] Handle(Session session, byte[] p)
        {
            byte type = p[2], id = p[3], function = p[4], subFunction = p[5];
            var sum = p.Skip(2).Take(p.Length - 6).Sum(b => b) & 0xFFFF;
            if (p.Length < 14 || sum != (p[p.Length - 4] << 8 | p[p.Length - 3]))
                return Frame(type, id, function, subFunction, BadChecksum, Array.Empty<byte>());
            var payload = p.Skip(10).Take(p.Length - 14).ToArray();
            if (!Commands.TryGetValue((type, function, subFunction), out var command))
                return Frame(type, id, function, subFunction, NotFound, Array.Empty<byte>());
            byte[] reply;
            lock (_lock)
            {
                Advance();
                reply = Special(session, command, payload) ?? Stored(command, id, payload);
            }
            return Frame(type, id, function, subFunction, 0, reply);
        }

        // Commands with behaviour of their own: the handshake, the control token, PT motion and zoom.
        private byte[] Special(Session session, Command c, byte[] payload)
        {
            switch (c.T, c.Name)
            {
                case (0, "WhoAmI"): return Join(Short(session.Id), Short(_token), Text("127.0.0.1"));
                case (0, "NetworkConfigGet"): return Text($"$NEXUS,Stand-in,1,127.0.0.1,{Port},1,0.0.0.0,0,1,1,500,5,7");
                case (0, "DeviceConfigGet"): return new byte[] { PT, 0, 1, 1, DLTV, 0, 1, 1, IR, 0, 1, 1 };
                case (0, "UDPClientRegister"):
                    session.Udp = new IPEndPoint(IPAddress.Loopback, (ushort)ReadShort(payload, 0));
                    return Array.Empty<byte>();
                case (0, "UDPClientUnregister"):
                    session.Udp = null;
                    return Array.Empty<byte>();
                case (0, "RemoteControlRequest"):
                case (0, "RemoteControlRequestAsync"):
                    var granted = _token == 0 || _token == session.Id || ReadShort(payload, 0) != 0;
                    if (granted) (_token, _remoteStatus, _requester) = (session.Id, (short)0, (short)0);
                    else (_remoteStatus, _requester) = (1, session.Id);
                    return c.Name == "RemoteControlRequest" ? Join(Short((short)(granted ? 0 : 1)), Short(_token)) : Short(_token);
                case (0, "RemoteControlRelease"):
                    if (_token == session.Id) (_token, _remoteStatus, _requester) = (0, 0, 0);
                    return Array.Empty<byte>();
                case (PT, "AzimuthElevationSet"):
                case (PT, "AzimuthElevationAtSpeedSet"):
                    (Azimuth, Elevation, AzimuthSpeed, ElevationSpeed) = (ReadFloat(payload, 0), ReadFloat(payload, 4), 0, 0);
                    return Array.Empty<byte>();
                case (PT, "SpeedModeSet"):
                    (AzimuthSpeed, ElevationSpeed) = (ReadFloat(payload, 0), ReadFloat(payload, 4));
                    return Array.Empty<byte>();
                case (PT, "Stop"):
                    AzimuthSpeed = ElevationSpeed = 0;
                    return Array.Empty<byte>();
                case (PT, "AzimuthElevationGet"): return Join(Float(Azimuth), Float(Elevation));
                case (DLTV, "ZoomPercentageSet"): (DltvZoom, _dltvZoomDirection) = (ReadFloat(payload, 0), 0); return Array.Empty<byte>();
                case (DLTV, "ZoomPercentageGet"): return Float(DltvZoom);
                case (DLTV, "ZoomCountsIncrement"): _dltvZoomDirection = 1; return Array.Empty<byte>();
                case (DLTV, "ZoomCountsDecrement"): _dltvZoomDirection = -1; return Array.Empty<byte>();
                case (DLTV, "ZoomStop"): _dltvZoomDirection = 0; return Array.Empty<byte>();
                case (IR, "ZoomPercentageSet"): (IrZoom, _irZoomDirection) = (ReadFloat(payload, 0), 0); return Array.Empty<byte>();
                case (IR, "ZoomPercentageGet"): return Float(IrZoom);
                case (IR, "ZoomIn"): _irZoomDirection = 1; return Array.Empty<byte>();
                case (IR, "ZoomOut"): _irZoomDirection = -1; return Array.Empty<byte>();
                case (IR, "ZoomStop"): _irZoomDirection = 0; return Array.Empty<byte>();
            }
            return null;
        }

        // A set is kept under (type, id, function, sub-function); its get, sent with parameters P (an
        // index, say), returns the newest stored set that starts with P, less P. Else typed zeros.
        private byte[] Stored(Command c, byte id, byte[] payload)
        {
            if (c.Set == null)
            {
                if (!_stored.TryGetValue((c.T, id, c.F, c.S), out var list)) _stored[(c.T, id, c.F, c.S)] = list = new List<byte[]>();
                list.Insert(0, payload);
                if (list.Count > 64) list.RemoveAt(64);
                return Zeros(c.Reply);
            }
            if (_stored.TryGetValue((c.T, id, c.Set[0], c.Set[1]), out var sets))
                foreach (var set in sets)
                    if (set.Length >= payload.Length && set.Take(payload.Length).SequenceEqual(payload))
                        return set.Skip(payload.Length).ToArray();
            return Zeros(c.Reply);
        }

        private static byte[] Zeros(string types) =>
            new byte[types.Sum(t => t switch { 's' => 2, 'i' => 4, 'f' => 4, 'd' => 8, 'l' => 8, 'b' => 1, 'z' => 1, _ => 0 })];

        // Moves the PT at its speeds and the zooms in their directions for the time since the last call.
        private void Advance()
        {
            var now = DateTime.UtcNow;
            var seconds = (float)(now - _lastTick).TotalSeconds;
            _lastTick = now;
            Azimuth = ((Azimuth + AzimuthSpeed * seconds) % 360 + 360) % 360;
            Elevation = Math.Clamp(Elevation + ElevationSpeed * seconds, -90, 90);
            DltvZoom = Math.Clamp(DltvZoom + _dltvZoomDirection * ZoomRate * seconds, 0, 100);
            IrZoom = Math.Clamp(IrZoom + _irZoomDirection * ZoomRate * seconds, 0, 100);
        }

        // One datagram per line; field 4, unused by the SDK, carries a sequence number so that no two
        // consecutive lines are equal (the SDK ignores a repeated line and would let health decay).
        private void Notify()
        {
            string[] lines;
            IPEndPoint[] targets;
            lock (_lock)
            {
                Advance();
                var seq = ++_sequence;
                var ci = CultureInfo.InvariantCulture;
                string F(float v) => v.ToString("0.###", ci);
                var focus = Stored(Find(DLTV, "FocusPercentageGet"), 0, Array.Empty<byte>());
                lines = new[]
                {
                    $"$SERVER,0,0,0,{seq},{_token},{Client(_token)},{_remoteStatus},{Client(_requester)},0",
                    $"$PLAT,0,0,0,{seq},0,{F(Azimuth)},{F(Elevation)},{F(Azimuth)},{F(Elevation)},{F(AzimuthSpeed)},{F(ElevationSpeed)},100,100,100,100,0,0",
                    $"$DLTV,0,0,0,{seq},0,{F(DltvZoom)},{F(ReadFloat(focus, 0))}" + string.Concat(Enumerable.Repeat(",0", 16)),
                    $"$IR,0,0,0,{seq}" + string.Concat(Enumerable.Repeat(",0", 26)),
                };
                targets = _sessions.Where(s => s.Udp != null).Select(s => s.Udp).ToArray();
            }
            foreach (var target in targets)
                foreach (var line in lines)
                {
                    try { _udp.Send(Encoding.ASCII.GetBytes(line), line.Length, target); }
                    catch (Exception) { }
                }
        }

        private static string Client(short session) => session == 0 ? "" : "client" + session;
        private static short ReadShort(byte[] b, int at) => b.Length >= at + 2 ? (short)(b[at] << 8 | b[at + 1]) : (short)0;
        private static float ReadFloat(byte[] b, int at) =>
            b.Length >= at + 4 ? BitConverter.Int32BitsToSingle(b[at] << 24 | b[at + 1] << 16 | b[at + 2] << 8 | b[at + 3]) : 0;
        private static byte[] Short(short v) => new[] { (byte)(v >> 8), (byte)v };
        private static byte[] Float(float v) { var i = BitConverter.SingleToInt32Bits(v); return new[] { (byte)(i >> 24), (byte)(i >> 16), (byte)(i >> 8), (byte)i }; }
        private static byte[] Text(string s) => Encoding.ASCII.GetBytes(s + "\0");
        private static byte[] Join(params byte[][] parts) => parts.SelectMany(x => x).ToArray();
    }
}
