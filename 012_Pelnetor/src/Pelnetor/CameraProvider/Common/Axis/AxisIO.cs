/*
 * Drives a Pelco D camera by writing fixed-size packets to a TCP connection that this class opens
 * and closes itself. ConnectHandler connects with a two-second limit, then publishes the client
 * and stream under _sendLock before it reports Connected. SendData writes under the same lock and
 * drops packets while no stream is open; a failed write closes the connection. Stop, relative and
 * absolute commands are passed to the base class's HandleStop, HandleRelative and
 * HandleMoveAbsolute.
 */
namespace Pelnetor.CameraProvider.Common.Axis
{
    using System;
    using System.Net.Sockets;
    using System.Threading;
    using System.Threading.Tasks;
    using Pelnetor.CameraProvider.Common.Interfaces;
    using Pelnetor.CameraProvider.Common.PelcoD;
    using Pelnetor.SDK.Common.Core;
    using Pelnetor.SDK.Interfaces.Enums;
    using Pelnetor.SDK.Messaging.Messages;

    /// <summary>
    /// Pelco D driver that writes its packets to a raw TCP socket at IPAddress:Port (a serial
    /// server or a camera's Pelco D port). Nothing is read back.
    /// </summary>
    public abstract class AxisIO : PelcoDIO, IAxisIO
    {
        /// <summary>
        /// Milliseconds, as CancelAfter takes them, so a connect attempt is given two seconds.
        /// </summary>
        private const int ConnectTimeout = 2000;
        private TcpClient _client;
        private NetworkStream _stream;
        /// <summary>
        /// Guards _client and _stream together, so SendData sees either both set or both null,
        /// never a disposed stream.
        /// </summary>
        private readonly object _sendLock = new object();

        public string IPAddress { get; set; }

        public ushort Port { get; set; }

        protected override async Task ConnectHandler(CancellationToken cancellationToken)
        {
            CurrentConnectionState = ConnectionState.Connecting;
            var client = new TcpClient();
            try
            {
                // The linked source ends the connect either when the caller cancels or when the
                // two seconds pass, whichever comes first.
                using (var timeout = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken))
                {
                    timeout.CancelAfter(ConnectTimeout);
                    await client.ConnectAsync(IPAddress, Port, timeout.Token).ConfigureAwait(false);
                }
            }
            catch (Exception e)
            {
                // The client was never stored in a field, so it is disposed here; the method
                // returns without throwing and leaves the state Disconnected.
                client.Dispose();
                Logger.Log($"[{Name}] Pelco D connect to [{IPAddress}:{Port}] failed: {e.Message}", this, LoggingLevel.Error);
                CurrentConnectionState = ConnectionState.Disconnected;
                return;
            }

            // Both fields are published under the lock before the state turns Connected.
            lock (_sendLock)
            {
                _client = client;
                _stream = client.GetStream();
            }
            CurrentConnectionState = ConnectionState.Connected;
            HandleConnected();
        }

        protected override void DisconnectHandler()
        {
            // HandleStop is called before Close, while the stream is still open to carry anything
            // it sends.
            if (IsConnected)
            {
                HandleStop();
            }
            Close();
        }

        protected override void SendData(PelcoDPacket data)
        {
            lock (_sendLock)
            {
                if (_stream == null)
                {
                    return;
                }
                try
                {
                    // Writes exactly PelcoDPacket.Size bytes from the start of data.Data.
                    _stream.Write(data.Data, 0, PelcoDPacket.Size);
                }
                catch (Exception e)
                {
                    // A lost link is picked up again by the next health check.
                    Logger.Log($"[{Name}] Pelco D send to [{IPAddress}:{Port}] failed: {e.Message}", this, LoggingLevel.Error);
                    // Close takes _sendLock again; a C# lock is re-entrant on the same thread, so
                    // this does not deadlock.
                    Close();
                }
            }
        }

        protected override Task HandleRelativeCommand(CameraRelativeCommand command)
        {
            // A stop command ignores the speeds; any other command passes its pan, tilt and zoom
            // speeds on.
            if (command.IsStopCommand)
            {
                HandleStop();
            }
            else
            {
                HandleRelative(command.PanSpeed, command.TiltSpeed, command.ZoomSpeed);
            }
            return Task.CompletedTask;
        }

        protected override Task HandleAbsoluteCommand(SphericalCoordinate adjustedTarget, CameraAbsoluteCommand cameraAbsoluteCommand)
        {
            HandleMoveAbsolute(adjustedTarget);
            return Task.CompletedTask;
        }

        protected override Task AbsoluteManualCommand(SphericalCoordinate adjustedTarget)
        {
            HandleMoveAbsolute(adjustedTarget);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Disposes and clears both fields under the lock; with nothing open it only sets the state
        /// to Disconnected again.
        /// </summary>
        private void Close()
        {
            lock (_sendLock)
            {
                _stream?.Dispose();
                _client?.Dispose();
                _stream = null;
                _client = null;
            }
            CurrentConnectionState = ConnectionState.Disconnected;
        }
    }
}
