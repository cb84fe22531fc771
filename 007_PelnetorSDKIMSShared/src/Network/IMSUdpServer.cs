/*
 * Loopback UDP server that learns its peers from the datagrams it receives and sends to all of
 * them. ReceiveDataAsync records each sender under its "address:port" key with a last-seen time.
 * SendDataAsync sends to every recorded sender, then drops those not heard from in over seven
 * seconds. Start must run before sending or receiving, because both use the client it creates;
 * subclasses supply LogError.
 */
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace Pelnetor.SDK.IMS.Shared.Network
{
    public abstract class IMSUdpServer : IIMSUdpServer
    {
        /// <summary>
        /// Active connections cache.
        /// </summary>
        private readonly ConcurrentDictionary<string, ExpirableEndPoint> _endPoints = new ConcurrentDictionary<string, ExpirableEndPoint>();

        /// <summary>
        /// UDP client to receive messages.
        /// </summary>
        private UdpClient _client;

        protected abstract void LogError(string message);

        /// <summary>
        /// Starts UDP server.
        /// </summary>
        /// <param name="port">The port to bind to.</param>
        public void Start(ushort port)
        {
            try
            {
                _client = new UdpClient { ExclusiveAddressUse = false };
                _client.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.IpTimeToLive, true);
                // Binding to the loopback address means only processes on the same machine can
                // reach this server.
                _client.Client.Bind(new IPEndPoint(IPAddress.Loopback, port));
            }
            catch (Exception e)
            {
                LogError($"Failed to bind UDP [{IPAddress.Loopback}:{port}] [{e.Message}]");
                // Closes the half-made client, so later receives log an error and return empty
                // memory.
                Stop();
            }
        }

        /// <summary>
        /// Shutdown UDP server.
        /// </summary>
        public void Stop()
        {
            try
            {
                _client?.Close();
            }
            catch (Exception e)
            {
                LogError($"Error closing [{e.Message}]");
            }
        }

        /// <summary>
        /// Send data to connected clients.
        /// </summary>
        /// <param name="rawData">Message to send.</param>
        public Task SendDataAsync(Memory<byte> rawData)
        {
            return Task.Run(async () =>
            {
                // ToList takes a snapshot, so entries can be removed during the loop; peers added
                // by concurrent receives get the next send.
                foreach (var endPoint in _endPoints.ToList())
                {
                    // An expired peer is still sent this message, because the expiry check only
                    // runs after the send.
                    await _client.SendAsync(rawData.ToArray(), rawData.Length, endPoint.Value.EndPoint);
                    // With the default period, a peer last seen 7.5 s ago is removed, while one
                    // seen 6 s ago stays.
                    if (!endPoint.Value.IsExpired(DateTime.UtcNow))
                    {
                        continue;
                    }

                    _endPoints.TryRemove(endPoint.Key, out var _);
                }
            });
        }

        /// <summary>
        /// Receive data from connected clients.
        /// </summary>
        /// <returns>Message received. Else empty.</returns>
        public async Task<Memory<byte>> ReceiveDataAsync()
        {
            try
            {
                var message = await _client.ReceiveAsync();
                _endPoints.AddOrUpdate($"{message.RemoteEndPoint.Address}:{message.RemoteEndPoint.Port}", new ExpirableEndPoint(message.RemoteEndPoint),
                    (s, point) =>
                    {
                        point.LastSeen = DateTime.UtcNow;
                        return point;
                    });
                return new Memory<byte>(message.Buffer);
            }
            catch (Exception e)
            {
                // Any receive failure, including one after Stop, is logged and returns empty
                // memory, so callers treat empty as "no message".
                LogError($"Failed to receive data [{e.Message}]");
            }

            return Memory<byte>.Empty;
        }

        /// <summary>
        /// A peer's address together with the last time a datagram arrived from it.
        /// </summary>
        private class ExpirableEndPoint
        {
            public ExpirableEndPoint(IPEndPoint endPoint)
            {
                EndPoint = endPoint;
                LastSeen = DateTime.UtcNow;
            }

            public IPEndPoint EndPoint { get; }

            public DateTime LastSeen { get; set; }

            /// <summary>
            /// The period is in milliseconds and the comparison is strict, so a peer silent for
            /// exactly 7000 ms has not yet expired.
            /// </summary>
            public bool IsExpired(DateTime now, int period = 7000)
            {
                return (now - LastSeen).TotalMilliseconds > period;
            }
        }
    }
}
