/*
 * Adapts the shared TCP client to the Vision360 request-reply protocol. Replies are read
 * synchronously inside SendData instead of on a read thread, and a keep-alive timer decides
 * whether the link counts as connected. Connection changes are forwarded through
 * OnConnectionChanged after the keep-alive flag is set.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Networking;
using Pelnetor.SDK.Common.StateMachine;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Events;

namespace Pelnetor.CameraProvider.Common.Vision360
{
    public class Vision360TCPClient : TCPClient<RawData>
    {
        private readonly GalvazaTimer _keepAliveTimer;
        private bool _keepAliveGood;
        private readonly object _sendLock = new object();

        public event EventHandler<ConnectionStateEventArgs> OnConnectionChanged;

        public Vision360TCPClient()
        {
            _keepAliveTimer = new GalvazaTimer(KeepAliveHandler, null, Timeout.Infinite, Timeout.Infinite);
            // Replies are read by SendData itself, through ExtractFromStream.
            ReadThreadRequired = false;
        }

        public string SendData(byte[] data)
        {
            // The lock keeps keep-alive and command exchanges from interleaving, so each reply
            // line is read by the caller that sent the request.
            lock (_sendLock)
            {
                if (ClientStream == null) return string.Empty;

                base.SendData(new RawData(data));

                try
                {
                    var dat = ExtractFromStream();
                    return dat == null ? string.Empty : System.Text.Encoding.UTF8.GetString(dat.Data);
                }
                catch (Exception)
                {
                    // A read failure faults the connection and the caller gets an empty reply, the
                    // same as when no stream is open.
                    Fault();
                }
                return string.Empty;
            }
        }

        public override bool Connected => base.Connected && _keepAliveGood;

        protected override RawData ExtractFromStream()
        {
            if (ClientStream == null) return null;

            var container = new List<byte>();
            var singleByte = new byte[1] {0x00};

            // Reads one byte at a time up to a line feed, which is dropped; a zero-byte read means
            // the peer closed and yields null.
            while (singleByte[0] != 10)
            {
                if (ClientStream.Read(singleByte, 0, 1) == 0)
                {
                    return null;
                }

                if (singleByte[0] != 10)
                {
                    container.Add(singleByte[0]);
                }
            }

            return new RawData(container.ToArray());
        }

        protected override void ConnectedHandler()
        {
            // The flag is set before the event, so the keep-alive part of Connected already holds
            // while the handshake runs; the timer starts only after the handlers return.
            _keepAliveGood = true;
            base.ConnectedHandler();
            OnConnectionChanged?.Invoke(this, new ConnectionStateEventArgs(ConnectionState.Connected));
            _keepAliveTimer?.Start(0, 1000);
        }

        protected override void DisconnectedHandler()
        {
            base.DisconnectedHandler();
            _keepAliveTimer?.Stop();
            _keepAliveGood = false;
            OnConnectionChanged?.Invoke(this, new ConnectionStateEventArgs(ConnectionState.Disconnected));
        }

        private void KeepAliveHandler(object state)
        {
            var data = new List<byte>(System.Text.Encoding.ASCII.GetBytes("HELLO VERSION")) {10};
            var dat = SendData(data.ToArray());
            // Any non-empty reply counts as alive. An empty one, from a closed stream or a read
            // failure, makes Connected false until a later reply arrives.
            _keepAliveGood = dat.Length > 0;
        }
    }
}
