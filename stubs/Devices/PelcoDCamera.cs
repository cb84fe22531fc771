// Stand-in for a pan-tilt camera taking Pelco D over TCP (a camera's Pelco D port, or the serial server in front
// of it), as 012 AxisIO and its models (GenericPelcoD, Silent Sentinel, Bosch MIC) talk to it. Frames are 7 bytes:
// FF, address, command 1, command 2, data 1, data 2, checksum (sum of address..data 2, modulo 256). A frame with a bad
// checksum is counted and dropped. Command 2 bits 0x02/0x04/0x08/0x10 pan right/left and tilt up/down at data 1 / data 2
// (0..64) and all zero stops; 0x4B/0x4D set the pan/tilt position (1/100 degree), 0x4F the zoom (0..65535); 0x07
// calls a preset, numbered in data 2. Nothing is answered. The position drifts at the speeds.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Pelnetor.Stubs.Devices
{
    public sealed class PelcoDCamera : IDisposable
    {
        private const double DegreesPerSecond = 30; // how far full speed (64) moves an axis in a second
        private readonly TcpListener _listener;
        private readonly object _sync = new object();
        private readonly List<Socket> _clients = new List<Socket>();
        private readonly List<byte[]> _frames = new List<byte[]>();
        private readonly List<int> _presets = new List<int>();
        private double _pan, _tilt, _zoom;
        private int _panSpeed, _tiltSpeed;
        private DateTime _moved = DateTime.UtcNow;
        private volatile bool _stopped;

        public PelcoDCamera(int port)
        {
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            new Thread(Accept) { IsBackground = true, Name = "pelcod accept" }.Start();
        }

        public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

        /// <summary>Pan 0..360 and tilt -90..90 in degrees (up is positive), zoom 0..1.</summary>
        public (double Pan, double Tilt, double Zoom) Position
        {
            get { lock (_sync) { Drift(); return (_pan, _tilt, _zoom); } }
        }

        /// <summary>Pan (right positive) and tilt (up positive) speeds, -64..64.</summary>
        public (int Pan, int Tilt) Speed
        {
            get { lock (_sync) return (_panSpeed, _tiltSpeed); }
        }

        /// <summary>Every good frame (address, command 1, command 2, data 1, data 2), oldest first.</summary>
        public List<byte[]> Frames
        {
            get { lock (_sync) return _frames.ToList(); }
        }

        /// <summary>Presets called (command 2 = 0x07), by number in data 2.</summary>
        public List<int> PresetsCalled
        {
            get { lock (_sync) return _presets.ToList(); }
        }

        public int BadFrames { get; private set; }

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
                Socket socket;
                try { socket = _listener.AcceptSocket(); }
                catch (Exception) { return; }
                lock (_sync) _clients.Add(socket);
                new Thread(() => Serve(socket)) { IsBackground = true, Name = "pelcod client" }.Start();
            }
        }

        private void Serve(Socket socket)
        {
            var buffer = new List<byte>();
            var chunk = new byte[256];
            try
            {
                for (int n; (n = socket.Receive(chunk)) > 0;)
                {
                    buffer.AddRange(chunk.Take(n));
                    // Resynchronise on the sync byte, then take whole frames.
                    while (buffer.Count > 0 && buffer[0] != 0xFF) buffer.RemoveAt(0);
                    while (buffer.Count >= 7)
                    {
                        var frame = buffer.GetRange(0, 7).ToArray();
                        buffer.RemoveRange(0, 7);
                        Handle(frame);
                        while (buffer.Count > 0 && buffer[0] != 0xFF) buffer.RemoveAt(0);
                    }
                }
            }
            catch (Exception) { }
            lock (_sync) _clients.Remove(socket);
            socket.Dispose();
        }

        private void Handle(byte[] f)
        {
            lock (_sync)
            {
                if ((byte)(f[1] + f[2] + f[3] + f[4] + f[5]) != f[6])
                {
                    BadFrames++;
                    return;
                }
                Console.WriteLine("pelcod: " + BitConverter.ToString(f));
                Drift();
                _frames.Add(f.Skip(1).Take(5).ToArray());
                byte com2 = f[3], d1 = f[4], d2 = f[5];
                var value = d1 << 8 | d2;
                switch (com2)
                {
                    case 0x07: _presets.Add(d2); return;
                    case 0x4B: _pan = value / 100.0 % 360; return;
                    // Tilt positions: 0..9000 is down by that much, 27000..35999 up by 360° less the value.
                    case 0x4D: _tilt = value > 18000 ? 360 - value / 100.0 : -value / 100.0; return;
                    case 0x4F: _zoom = value / 65535.0; return;
                }
                if ((com2 & 0x01) != 0) return; // extended commands this camera does not know
                _panSpeed = (com2 & 0x02) != 0 ? d1 : (com2 & 0x04) != 0 ? -d1 : 0;
                _tiltSpeed = (com2 & 0x08) != 0 ? d2 : (com2 & 0x10) != 0 ? -d2 : 0;
            }
        }

        private void Drift()
        {
            var now = DateTime.UtcNow;
            var seconds = (now - _moved).TotalSeconds;
            _moved = now;
            _pan = ((_pan + _panSpeed / 64.0 * DegreesPerSecond * seconds) % 360 + 360) % 360;
            _tilt = Math.Clamp(_tilt + _tiltSpeed / 64.0 * DegreesPerSecond * seconds, -90, 90);
        }
    }
}
