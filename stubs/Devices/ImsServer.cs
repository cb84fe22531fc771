// Stand-in for the "Witness IMS" service that 007 WitnessIMSTcpClient (used by 005 WitnessIMSClient)
// connects to: a WatsonTcp stand-in server on 127.0.0.1 taking IMS frames (version byte, big-endian
// int32 type, 16-byte source id, big-endian uint16 payload offset, payload). It prints each frame,
// keeps the frames it got in Received, and answers a keep-alive (type 50) with that keep-alive.
using System;
using System.Buffers.Binary;
using System.Collections.Concurrent;
using System.Text;
using WatsonTcp;

namespace Pelnetor.Stubs.Devices
{
    public sealed class ImsServer : IDisposable
    {
        private const int HeaderLength = 23, KeepAlive = 50, Logging = 100;
        private readonly WatsonTcpServer _server;

        public ImsServer(int port)
        {
            _server = new WatsonTcpServer("127.0.0.1", port);
            _server.Events.MessageReceived += OnMessage;
            _server.Start();
        }

        public int Port => _server.Port;

        /// <summary>Every frame received, oldest first.</summary>
        public BlockingCollection<byte[]> Received { get; } = new BlockingCollection<byte[]>();

        private void OnMessage(object sender, MessageReceivedEventArgs e)
        {
            var frame = e.Data;
            var type = frame.Length >= HeaderLength ? BinaryPrimitives.ReadInt32BigEndian(frame.AsSpan(1)) : -1;
            var text = $"ims: {e.IpPort} sent type {type} ({frame.Length} bytes)";
            if (type == Logging)
            {
                // Logging payload: level byte, seconds, nanoseconds, source length (big-endian int32s), source, message.
                var payload = frame.AsSpan(HeaderLength + BinaryPrimitives.ReadUInt16BigEndian(frame.AsSpan(21)));
                var sourceLength = BinaryPrimitives.ReadInt32BigEndian(payload.Slice(9));
                text += $" level {payload[0]} {Encoding.UTF8.GetString(payload.Slice(13, sourceLength))}: {Encoding.UTF8.GetString(payload.Slice(13 + sourceLength))}";
            }

            Console.WriteLine(text);
            Received.Add(frame);
            if (type == KeepAlive)
                _ = _server.SendAsync(e.IpPort, frame);
        }

        public void Dispose() => _server.Dispose();

        public override string ToString() => $"127.0.0.1:{Port}";
    }
}
