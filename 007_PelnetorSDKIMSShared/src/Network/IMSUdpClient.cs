using System.Net;
using System.Net.Sockets;

namespace Pelnetor.SDK.IMS.Shared.Network
{
    /// <summary>
    /// Sends to and receives from a single loopback port, recreating the socket lazily after Stop
    /// or an error.
    /// </summary>
    public abstract class IMSUdpClient
    {
        /// <summary>
        ///  UDP client to send messages.
        /// </summary>
        private UdpClient _client;
        private readonly object _clientLock = new object();

        /// <summary>
        /// Message destination end point.
        /// </summary>
        private IPEndPoint _endPoint;

        protected abstract void LogError(string message);

        /// <summary>
        /// Connect to the receiving UDP end point.
        /// </summary>
        /// <param name="port">The UDP port to connect to.</param>
        public void Connect(ushort port)
        {
            _endPoint = new IPEndPoint(IPAddress.Loopback, port);
            // ExclusiveAddressUse is off so several processes can share the port.
            _client = new UdpClient { ExclusiveAddressUse = false };
            _client.Connect(_endPoint);
        }

        /// <summary>
        /// Disconnect from the receiving UDP port.
        /// </summary>
        public void Stop()
        {
            lock (_clientLock)
            {
                try
                {
                    _client?.Close();
                    _client = null;
                }
                catch (Exception e)
                {
                    LogError($"Error closing [{e.Message}]");
                }
            }
        }

        /// <summary>
        /// Send data to the receiving UDP end point.
        /// </summary>
        /// <param name="rawData">The message.</param>
        public Task SendDataAsync(Memory<byte> rawData)
        {
            if (rawData.IsEmpty || rawData.Length == 0)
            {
                return Task.CompletedTask;
            }

            try
            {
                // Reopens the socket if an earlier failure closed it; Connect(port) must have run
                // first so the end point is set.
                Connect();
                return _client?.SendAsync(rawData.ToArray(), rawData.Length) ?? Task.CompletedTask;
            }
            catch (ObjectDisposedException)
            {
                // Do Nothing
            }
            catch (Exception e)
            {
                Stop();
                LogError($"Failed to send data to [{_endPoint.Address}:{_endPoint.Port}] [{e.Message}]");
            }

            // Returns a completed Task<bool> in place of the send task so callers awaiting it
            // never see an exception.
            return Task.FromResult(false);
        }

        /// <summary>
        /// Receive data from end point.
        /// </summary>
        /// <returns>Message received. Else empty.</returns>
        public async Task<Memory<byte>> ReceiveDataAsync()
        {
            try
            {
                Connect();
                return new Memory<byte>((await _client.ReceiveAsync()).Buffer);
            }
            catch (ObjectDisposedException)
            {
                // Do Nothing
            }
            catch (Exception e)
            {
                // The socket is closed on failure and is recreated on the next call.
                Stop();
                // Don't raise erroneous exceptions on socket closed remotely (10054 on windows, refused on linux)
                if (e is SocketException se && se.SocketErrorCode is SocketError.ConnectionReset or SocketError.ConnectionRefused)
                {
                    return Memory<byte>.Empty;
                }

                LogError($"Failed to receive data [{e.Message}]");
            }

            return Memory<byte>.Empty;
        }

        private void Connect()
        {
            // The lock stops concurrent send and receive calls from each creating a socket.
            lock (_clientLock)
            {
                if (_client != null)
                {
                    return;
                }
                
                _client = new UdpClient { ExclusiveAddressUse = false };
                _client.Connect(_endPoint);
            }
        }
    }
}
