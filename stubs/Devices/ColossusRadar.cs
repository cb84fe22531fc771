// Stands in for a radar that speaks the Colossus protocol over TCP (used by 008 Pelnetor.RadarHealthLogger through
// 016 Pelnetor.SDK.Radar). It sends its configuration on accept, and after a start-health request sends a health
// report about once a second, with changing values and now and then a Warning or Unhealthy reading, until the stop
// request or the connection ends.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Google.Protobuf;
using Pelnetor.SDK.Protobuf.Radar;

namespace Pelnetor.Stubs.Devices
{
    public sealed class ColossusRadar : IDisposable
    {
        private static readonly byte[] Signature =
            { 0x00, 0x01, 0x03, 0x03, 0x07, 0x07, 0x0f, 0x0f, 0x1f, 0x1f, 0x3f, 0x3f, 0x7f, 0x7f, 0xfe, 0xfe };
        private const int HeaderLength = 22;
        private const byte Configuration = 10, StartHealth = 23, StopHealth = 24, HealthData = 40;

        private readonly TcpListener _listener;
        private readonly CancellationTokenSource _stop = new CancellationTokenSource();
        private readonly List<TcpClient> _clients = new List<TcpClient>();
        private readonly int _serial;

        public ColossusRadar(int port, int serial = 42)
        {
            _serial = serial;
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            _ = AcceptAsync();
        }

        public int Port { get; }

        // Closes the open connections, as a radar that drops its clients would; the listener keeps accepting.
        public void DropClients()
        {
            lock (_clients)
                foreach (var client in _clients)
                    client.Close();
        }

        public void Dispose()
        {
            _stop.Cancel();
            _listener.Stop();
            DropClients();
        }

        public override string ToString() => $"127.0.0.1:{Port}";

        private async Task AcceptAsync()
        {
            while (!_stop.IsCancellationRequested)
            {
                TcpClient client;
                try { client = await _listener.AcceptTcpClientAsync(_stop.Token); }
                catch (Exception) { return; }
                lock (_clients) _clients.Add(client);
                _ = ServeAsync(client);
            }
        }

        private async Task ServeAsync(TcpClient client)
        {
            var stream = client.GetStream();
            CancellationTokenSource health = null;
            try
            {
                Send(stream, Configuration, ConfigurationPayload());
                var header = new byte[HeaderLength];
                while (true)
                {
                    await stream.ReadExactlyAsync(header, _stop.Token);
                    if (!header.AsSpan(0, Signature.Length).SequenceEqual(Signature))
                        return;
                    await stream.ReadExactlyAsync(new byte[BinaryPrimitives.ReadUInt32BigEndian(header.AsSpan(18))], _stop.Token);
                    switch (header[17])
                    {
                        case StartHealth when health == null:
                            health = CancellationTokenSource.CreateLinkedTokenSource(_stop.Token);
                            _ = SendHealthAsync(stream, health.Token);
                            break;
                        case StopHealth:
                            health?.Cancel();
                            health = null;
                            break;
                    }
                }
            }
            catch (Exception)
            {
                // The client went away or the stand-in stopped.
            }
            finally
            {
                health?.Cancel();
                lock (_clients) _clients.Remove(client);
                client.Dispose();
            }
        }

        private async Task SendHealthAsync(NetworkStream stream, CancellationToken token)
        {
            try
            {
                for (var n = 0; !token.IsCancellationRequested; n++)
                {
                    // Each reading is worked out from the report counter n alone, not measured: at
                    // n = 4 rotation is 4000 + 4 * 10 = 4040 with Warning, at n = 6 motor current
                    // is 1.2 + 2 * 0.05 = 1.3 with Unhealthy, and the whole pattern repeats every
                    // 420 reports.
                    var report = new Health
                    {
                        Rotation = Reading(4000 + n % 7 * 10, n % 5 == 4 ? RadarHealthStatus.Warning : RadarHealthStatus.Healthy),
                        Packetrate = Reading(400 + n % 3, RadarHealthStatus.Healthy),
                        Motorcurrent = Reading(1.2f + n % 4 * 0.05f, n % 7 == 6 ? RadarHealthStatus.Unhealthy : RadarHealthStatus.Healthy),
                        Dietemperature = Reading(45 + n % 10 * 0.5f, RadarHealthStatus.Healthy)
                    };
                    Send(stream, HealthData, report.ToByteArray());
                    await Task.Delay(1000, token);
                }
            }
            catch (Exception)
            {
                // Stopped, or the connection is gone.
            }
        }

        // proto3 leaves a zero status off the wire, and zero is Unhealthy, so the status is always set.
        private static HealthInfo Reading(float value, RadarHealthStatus status) => new HealthInfo { Value = value, Status = status };

        private byte[] ConfigurationPayload()
        {
            var header = new byte[20];
            // The configuration is fixed numbers that no hardware stands behind; the radar serial
            // given to the constructor is the only field that differs between instances.
            BinaryPrimitives.WriteUInt16BigEndian(header.AsSpan(0), 400);   // azimuth samples
            BinaryPrimitives.WriteUInt16BigEndian(header.AsSpan(2), 1752);  // bin size
            BinaryPrimitives.WriteUInt16BigEndian(header.AsSpan(4), 2856);  // range in bins
            BinaryPrimitives.WriteUInt16BigEndian(header.AsSpan(6), 5600);  // encoder size
            BinaryPrimitives.WriteUInt16BigEndian(header.AsSpan(8), 4000);  // rotation, mHz
            BinaryPrimitives.WriteUInt16BigEndian(header.AsSpan(10), 400);  // packet rate
            var configuration = new ConfigurationData
            {
                Nvramcontents = new NVRamContents { Radar = _serial },
                Softwareversions = new SoftwareVersions { Firmware = "3.1.4" }
            };
            return header.Concat(configuration.ToByteArray()).ToArray();
        }

        private static void Send(NetworkStream stream, byte type, byte[] payload)
        {
            var frame = new byte[HeaderLength + payload.Length];
            Signature.CopyTo(frame, 0);
            frame[16] = 1;
            frame[17] = type;
            BinaryPrimitives.WriteUInt32BigEndian(frame.AsSpan(18), (uint)payload.Length);
            payload.CopyTo(frame, HeaderLength);
            lock (stream)
                stream.Write(frame, 0, frame.Length);
        }
    }
}
