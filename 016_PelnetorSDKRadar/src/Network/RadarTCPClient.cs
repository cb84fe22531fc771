/*
 * Connect parses the address, cancels any earlier run and starts RunAsync on the thread pool.
 * RunAsync loops until cancelled: it connects, publishes the stream and runs ReceiveAsync until
 * the connection fails, then closes the socket, waits a second and tries again. ReceiveAsync
 * splits the stream into frames, keeps the latest configuration and raises OnData for each frame.
 * ToggleHealth writes header-only command frames under a lock. HandleHealthData is static and
 * turns a health payload into readings. Both events are raised from the background task.
 */
using System;
using System.Buffers.Binary;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Events;
using Pelnetor.SDK.Radar.Enums;
using Pelnetor.SDK.Radar.Messages;
using Proto = Pelnetor.SDK.Protobuf.Radar;

namespace Pelnetor.SDK.Radar.Network
{
    /// <summary>
    /// TCP client for a radar speaking the Colossus protocol: each frame is a 16-byte signature, a version byte,
    /// a type byte, a big-endian payload length and the payload. Connect returns at once; the client connects in
    /// the background and connects again by itself after every loss until Disconnect is called.
    /// </summary>
    public class RadarTCPClient
    {
        /// <summary>
        /// Every frame must start with these 16 bytes, compared byte for byte.
        /// </summary>
        private static readonly byte[] Signature =
            { 0x00, 0x01, 0x03, 0x03, 0x07, 0x07, 0x0f, 0x0f, 0x1f, 0x1f, 0x3f, 0x3f, 0x7f, 0x7f, 0xfe, 0xfe };
        private const byte ProtocolVersion = 1;
        /// <summary>
        /// 16 signature bytes, 1 version byte, 1 type byte and a 4-byte length make 22.
        /// </summary>
        private const int HeaderLength = 22;
        private const int ReconnectDelayMilliseconds = 1000;

        private readonly object _sendLock = new object();
        private CancellationTokenSource _cancellation;
        private TcpClient _client;
        private NetworkStream _stream;
        private bool _healthRunning;

        public event EventHandler<ConnectionStateEventArgs> OnConnectionChanged;

        public event EventHandler<GenericEventArgs<RadarDataMessage>> OnData;

        // Null until the radar has sent its configuration.
        public ConfigurationData ConfigurationData { get; private set; }

        /// <summary>
        /// True only while a connection's stream is published; it is read without a lock.
        /// </summary>
        public bool Connected => _stream != null;

        public void Connect(string ip, ushort port)
        {
            // A text that is not an IP address throws here, before any background work starts.
            var address = IPAddress.Parse(ip);
            // Cancelling the earlier token makes the earlier loop exit, so two loops never keep
            // reconnecting side by side.
            _cancellation?.Cancel();
            _cancellation = new CancellationTokenSource();
            var token = _cancellation.Token;
            Task.Run(() => RunAsync(address, port, token));
        }

        public void Disconnect()
        {
            // Cancelling first makes RunAsync return after its own CloseSocket instead of
            // retrying. Because RunAsync returns before raising Disconnected when cancelled, the
            // event is raised here.
            _cancellation?.Cancel();
            CloseSocket();
            RaiseConnectionChanged(ConnectionState.Disconnected);
        }

        // Asks the radar to start sending health reports, or to stop if they were started on this connection.
        public void ToggleHealth()
        {
            // The flag flips even when nothing is connected and Send writes nothing. It goes back
            // to false on every new connection, so the first toggle after a reconnect sends a
            // start.
            _healthRunning = !_healthRunning;
            Send(_healthRunning ? RadarDataMessageTypes.StartHealthMsgs : RadarDataMessageTypes.StopHealthMsgs);
        }

        // Always yields the four readings; a reading the report lacks is Unknown.
        public static RadarHealthData HandleHealthData(RadarDataMessage message)
        {
            var health = Proto.Health.Parser.ParseFrom(message.Payload);
            return new RadarHealthData
            {
                HealthInfos = new[]
                {
                    ToHealthInfo(RadarHealthInfoTypes.MotorCurrent, health.Motorcurrent),
                    ToHealthInfo(RadarHealthInfoTypes.MotorDrive, health.Packetrate),
                    ToHealthInfo(RadarHealthInfoTypes.Rotation, health.Rotation),
                    ToHealthInfo(RadarHealthInfoTypes.Temperature, health.Dietemperature)
                }
            };
        }

        private static RadarHealthInfo ToHealthInfo(RadarHealthInfoTypes type, Proto.HealthInfo info)
        {
            // A missing reading arrives as null, matches no case and becomes Unknown with Value 0.
            var status = info?.Status switch
            {
                Proto.RadarHealthStatus.Healthy => HealthStatus.Healthy,
                Proto.RadarHealthStatus.Warning => HealthStatus.Warning,
                Proto.RadarHealthStatus.Unhealthy => HealthStatus.Unhealthy,
                _ => HealthStatus.Unknown
            };
            return new RadarHealthInfo
            {
                Type = type, IsEnabled = true, Value = info?.Value ?? 0, Status = status, WorstStatus = status
            };
        }

        private async Task RunAsync(IPAddress address, ushort port, CancellationToken token)
        {
            while (!token.IsCancellationRequested)
            {
                RaiseConnectionChanged(ConnectionState.Connecting);
                try
                {
                    var client = new TcpClient();
                    // The client is stored before the connect, so a CloseSocket from Disconnect
                    // can dispose an attempt that is still pending.
                    _client = client;
                    await client.ConnectAsync(address, port, token);
                    // A fresh connection has no health reports started, so the toggle state starts
                    // over.
                    _healthRunning = false;
                    _stream = client.GetStream();
                    RaiseConnectionChanged(ConnectionState.Connected);
                    // ReceiveAsync loops until it throws, so every connection ends in the catch
                    // below.
                    await ReceiveAsync(_stream, token);
                }
                catch (Exception)
                {
                    // A refused or lost connection is retried below.
                }

                CloseSocket();
                // A cancelled run stops here without raising Disconnected, which Disconnect raises
                // itself.
                if (token.IsCancellationRequested)
                    return;
                RaiseConnectionChanged(ConnectionState.Disconnected);
                try
                {
                    // The delay also ends on cancellation, and the loop then returns.
                    await Task.Delay(ReconnectDelayMilliseconds, token);
                }
                catch (OperationCanceledException)
                {
                    return;
                }
            }
        }

        private async Task ReceiveAsync(NetworkStream stream, CancellationToken token)
        {
            var header = new byte[HeaderLength];
            while (true)
            {
                // Throws if the peer closes before all 22 header bytes arrive, which ends this
                // connection.
                await stream.ReadExactlyAsync(header, token);
                if (!header.AsSpan(0, Signature.Length).SequenceEqual(Signature))
                    throw new InvalidOperationException("Colossus signature expected");
                // Bytes 18 to 21 hold the big-endian payload length, e.g. 00 00 01 00 reads 256
                // bytes. A zero length gives an empty payload. The version byte at 16 is not
                // checked.
                var payload = new byte[BinaryPrimitives.ReadUInt32BigEndian(header.AsSpan(18))];
                await stream.ReadExactlyAsync(payload, token);
                var message = new RadarDataMessage { Type = (RadarDataMessageTypes)header[17], Payload = payload };
                if (message.Type == RadarDataMessageTypes.Configuration)
                    ConfigurationData = new ConfigurationData(payload);
                try
                {
                    OnData?.Invoke(this, new GenericEventArgs<RadarDataMessage> { Payload = message });
                }
                catch (Exception)
                {
                    // A failing handler must not end the connection.
                }
            }
        }

        private void Send(RadarDataMessageTypes type)
        {
            // A command frame is only the header. Its length bytes stay zero, which means an empty
            // payload.
            var frame = new byte[HeaderLength];
            Signature.CopyTo(frame, 0);
            frame[16] = ProtocolVersion;
            frame[17] = (byte)type;
            lock (_sendLock)
                _stream?.Write(frame, 0, frame.Length);
        }

        private void CloseSocket()
        {
            // Connected turns false first; the stream itself is not disposed separately, only the
            // client.
            _stream = null;
            _client?.Dispose();
        }

        private void RaiseConnectionChanged(ConnectionState state)
        {
            OnConnectionChanged?.Invoke(this, new ConnectionStateEventArgs(state));
        }
    }
}
