// Stand-in for the WatsonTcp package, which NuGet here does not serve: the client members that
// 007 WitnessIMSTcpClient calls and the server side the `ims` device stand-in needs. Real TCP on
// the given address; each message is one frame: a 4-byte big-endian length, then the bytes.
using System;
using System.Buffers.Binary;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace WatsonTcp
{
    public enum Severity { Debug, Info, Warn, Error, Critical, Emergency }

    public class MessageReceivedEventArgs : EventArgs
    {
        public MessageReceivedEventArgs(string ipPort, byte[] data) { IpPort = ipPort; Data = data; }

        /// <summary>The sender's "ip:port".</summary>
        public string IpPort { get; }

        public byte[] Data { get; }
    }

    public class WatsonTcpEvents
    {
        /// <summary>
        /// WatsonTcp has separate client and server event classes that also raise connect and
        /// disconnect events. This stub raises only MessageReceived, for both sides.
        /// </summary>
        public event EventHandler<MessageReceivedEventArgs> MessageReceived;

        internal void OnMessageReceived(object sender, MessageReceivedEventArgs e) => MessageReceived?.Invoke(sender, e);
    }

    public class WatsonTcpClientSettings
    {
        public Action<Severity, string> Logger { get; set; }

        public int ConnectTimeoutSeconds { get; set; } = 5;
    }

    /// <summary>One connection: a read loop raising MessageReceived, and framed sends.</summary>
    internal sealed class FramedConnection : IDisposable
    {
        private readonly TcpClient _tcp;
        private readonly NetworkStream _stream;
        private readonly SemaphoreSlim _sendLock = new SemaphoreSlim(1, 1);

        public FramedConnection(TcpClient tcp)
        {
            _tcp = tcp;
            _stream = tcp.GetStream();
            IpPort = tcp.Client.RemoteEndPoint?.ToString();
        }

        public string IpPort { get; }

        /// <summary>Reads frames until the peer closes or the connection is disposed; returns the reason.</summary>
        public async Task<string> ReadLoop(Action<byte[]> onFrame)
        {
            var header = new byte[4];
            try
            {
                while (true)
                {
                    await _stream.ReadExactlyAsync(header);
                    var data = new byte[BinaryPrimitives.ReadInt32BigEndian(header)];
                    await _stream.ReadExactlyAsync(data);
                    onFrame(data);
                }
            }
            catch (Exception e) when (e is IOException or ObjectDisposedException or EndOfStreamException or SocketException)
            {
                return e is EndOfStreamException ? "closed by peer" : e.Message;
            }
        }

        public async Task<bool> SendAsync(byte[] data)
        {
            var frame = new byte[4 + data.Length];
            BinaryPrimitives.WriteInt32BigEndian(frame, data.Length);
            data.CopyTo(frame, 4);
            await _sendLock.WaitAsync();
            try
            {
                await _stream.WriteAsync(frame);
                return true;
            }
            catch (Exception e) when (e is IOException or ObjectDisposedException or SocketException)
            {
                return false;
            }
            finally
            {
                _sendLock.Release();
            }
        }

        public void Dispose() => _tcp.Dispose();
    }

    public class WatsonTcpClient : IDisposable
    {
        private readonly string _serverIp;
        private readonly int _serverPort;
        private FramedConnection _connection;

        public WatsonTcpClient(string serverIp, int serverPort)
        {
            _serverIp = serverIp;
            _serverPort = serverPort;
        }

        public WatsonTcpClientSettings Settings { get; } = new WatsonTcpClientSettings();

        public WatsonTcpEvents Events { get; } = new WatsonTcpEvents();

        /// <summary>Connects within Settings.ConnectTimeoutSeconds; throws when the server can't be reached.</summary>
        public void Connect()
        {
            var tcp = new TcpClient();
            try
            {
                if (!tcp.ConnectAsync(_serverIp, _serverPort).Wait(TimeSpan.FromSeconds(Settings.ConnectTimeoutSeconds)))
                    throw new TimeoutException($"Timeout connecting to {_serverIp}:{_serverPort}");
            }
            catch (Exception e)
            {
                tcp.Dispose();
                Log(Severity.Error, $"Connect to {_serverIp}:{_serverPort} failed: {e.GetBaseException().Message}");
                throw;
            }

            _connection = new FramedConnection(tcp);
            Log(Severity.Info, $"Connected to {_serverIp}:{_serverPort}");
            var connection = _connection;
            _ = Task.Run(async () =>
            {
                var reason = await connection.ReadLoop(data => Events.OnMessageReceived(this, new MessageReceivedEventArgs(connection.IpPort, data)));
                Log(Severity.Info, $"Disconnected from {_serverIp}:{_serverPort}: {reason}");
            });
        }

        /// <summary>Sends one message; false when not connected or the send fails.</summary>
        public Task<bool> SendAsync(byte[] data) => _connection == null ? Task.FromResult(false) : _connection.SendAsync(data);

        /// <summary>Closes the connection; the server sees it end (the close is the notice).</summary>
        public void Disconnect(bool sendNotice = true)
        {
            // sendNotice is ignored. WatsonTcp's client sends a disconnect message before closing
            // when it is true.
            _connection?.Dispose();
            _connection = null;
        }

        public void Dispose() => Disconnect(false);

        private void Log(Severity severity, string message) => Settings.Logger?.Invoke(severity, message);
    }

    public class WatsonTcpServer : IDisposable
    {
        private readonly TcpListener _listener;
        private readonly ConcurrentDictionary<string, FramedConnection> _clients = new ConcurrentDictionary<string, FramedConnection>();

        public WatsonTcpServer(string listenerIp, int listenerPort)
        {
            _listener = new TcpListener(IPAddress.Parse(listenerIp), listenerPort);
        }

        public WatsonTcpEvents Events { get; } = new WatsonTcpEvents();

        /// <summary>The bound port (after Start), so port 0 picks a free one.</summary>
        public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

        public void Start()
        {
            _listener.Start();
            _ = Task.Run(AcceptLoop);
        }

        /// <summary>Sends one message to the client "ip:port"; false when it is not connected.</summary>
        public Task<bool> SendAsync(string ipPort, byte[] data) =>
            _clients.TryGetValue(ipPort, out var client) ? client.SendAsync(data) : Task.FromResult(false);

        public void Stop()
        {
            _listener.Stop();
            foreach (var client in _clients.Values) client.Dispose();
            _clients.Clear();
        }

        public void Dispose() => Stop();

        private async Task AcceptLoop()
        {
            while (true)
            {
                TcpClient tcp;
                try
                {
                    tcp = await _listener.AcceptTcpClientAsync();
                }
                catch (Exception e) when (e is SocketException or ObjectDisposedException or InvalidOperationException)
                {
                    return;
                }

                var client = new FramedConnection(tcp);
                _clients[client.IpPort] = client;
                _ = Task.Run(async () =>
                {
                    await client.ReadLoop(data => Events.OnMessageReceived(this, new MessageReceivedEventArgs(client.IpPort, data)));
                    _clients.TryRemove(client.IpPort, out _);
                    client.Dispose();
                });
            }
        }
    }
}
