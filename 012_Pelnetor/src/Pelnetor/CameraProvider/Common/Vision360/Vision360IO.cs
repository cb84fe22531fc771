/*
 * Controls a Vision360 camera through a line-based text protocol over TCP, on port 3600 by
 * default. SendHealth opens the link once a connection is requested. The TCP client's connection
 * event then runs the handshake and builds one Vision360Stream per video stream from the device's
 * REPORTSTREAM replies. Movement commands become SETMOTION lines and auxiliary commands become
 * SEEKPRESET lines, while the stream objects build the text overlays. Every command goes through
 * SendData, which waits for one reply line, and every overlay call uses null-conditional stream
 * access, so before the first handshake those calls send nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Pelnetor.CameraProvider.Common.Interfaces;
using Pelnetor.Core.Common.Cameras;
using Pelnetor.SDK.Common.Attributes;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.General;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Common.Networking;
using Pelnetor.SDK.Common.StateMachine;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Events;
using Pelnetor.SDK.Messaging.Messages;

namespace Pelnetor.CameraProvider.Common.Vision360
{
    public abstract class Vision360IO : CameraDriver, IVision360IO
    {
        private readonly Vision360TCPClient _tcpClient;
        private Vision360Stream _stream0;
        private Vision360Stream _stream1;
        /// <summary>
        /// Tracks the infrared light locally: it starts off and flips on each InfraredLights
        /// command, and nothing reads the device's actual state.
        /// </summary>
        private bool _infraRedLightOn;

        public string IPAddress { get; set; }

        public ushort Port { get; set; }

        public int AuthorityTimeout { get; set; }

        [DoNotSerialize]
        public bool CanSlaveThermalZoom { get; set; }

        public bool SlaveThermalZoom { get; set; }

        public int ReadTimeout { get; set; }

        public int ConnectTimeout { get; set; }

        public int RetryDelay { get; set; }

        /// <summary>
        /// True only while the socket is up and the last keep-alive got a reply, because
        /// Vision360TCPClient overrides Connected.
        /// </summary>
        public override bool IsConnected => _tcpClient.Connected;

        protected Vision360IO()
        {
            _tcpClient = new Vision360TCPClient();
            Port = 3600;
            AuthorityTimeout = 10;
            ReadTimeout = 400;
            ConnectTimeout = 2000;
            RetryDelay = 2000;
            CanSlaveThermalZoom = false;
            WhiteLightState = false;
            _infraRedLightOn = false;
            // Full zoom (1.0) maps to 36000 in ABSZOOM values, and both MoveAbsolute and
            // AbsoluteZoomCommand scale by it.
            MaxProtocolZoomValue = 36000.0;
            RTSPStreamsAvailable = true;
        }

        public override async Task SendHealth()
        {
            // The first tick after Connect opens the link; the client then reconnects by itself.
            if (RequestedConnectionState == ConnectionState.Connected && CurrentConnectionState == ConnectionState.Disconnected)
            {
                // Setting Connecting before the call stops later health ticks from calling
                // ConnectHandler again.
                CurrentConnectionState = ConnectionState.Connecting;
                await ConnectHandler(CancellationToken.None);
            }

            // Health is published only while the keep-alive confirms the link, so a camera that
            // stops answering stops reporting health even if the socket stays open.
            if (!IsConnected || PubSubManager == null)
            {
                return;
            }

            var health = new HealthMessage(Id, Name, 6000)
            {
                ExpectedUpdatePeriod = 7000
            };

            PubSubManager.Publish(health);
        }

        protected override Task ConnectHandler(CancellationToken cancellationToken)
        {
            // Removing the handler before adding it keeps exactly one subscription when
            // ConnectHandler runs again after a disconnect.
            _tcpClient.OnConnectionChanged -= ConnectionChangedHandler;
            _tcpClient.OnConnectionChanged += ConnectionChangedHandler;
            // Nothing is awaited here; the handshake happens later in ConnectionChangedHandler,
            // once the client reports Connected.
            _tcpClient.Connect(IPAddress, Port, ConnectTimeout, ReadTimeout, RetryDelay, 0);

            return Task.CompletedTask;
        }

        protected override void DisconnectHandler()
        {
            // Overlays are cleared before the link is closed, while commands can still reach the
            // device.
            DisableOnScreenDisplay();

            // The handler is removed before Disconnect, so a Disconnected event raised by that
            // call is not logged here.
            _tcpClient.OnConnectionChanged -= ConnectionChangedHandler;
            _tcpClient.Disconnect();
            CurrentConnectionState = ConnectionState.Disconnected;
        }

        protected override Task HandleRelativeCommand(CameraRelativeCommand command)
        {
            // Example: PanSpeed 0.5 gives CNTPAN 3500, TiltSpeed -0.25 gives CNTTILT -1750 and
            // ZoomSpeed 0.5 gives CNTZOOM 500.
            var panSpeed = UpdateRelativeValue(command.PanSpeed, 7000);
            var tiltSpeed = UpdateRelativeValue(command.TiltSpeed, 7000);
            var zoomSpeed = UpdateRelativeValue(command.ZoomSpeed, 1000);

            Logger.Log($"{Name} - Speeds, Pan: [{panSpeed}], Tilt [{tiltSpeed}], Zoom [{zoomSpeed}]", this);
            SendData($"SETMOTION FORMAT=1 CNTPAN={panSpeed} CNTTILT={tiltSpeed} CNTZOOM={zoomSpeed}\n");

            return Task.CompletedTask;
        }

        protected override void HandleRelativeDisplay()
        {
            // Each stream shows the manual-move text on the primary line and clears the secondary
            // line; a null stream yields a null message that SendData drops.
            SendData(_stream0?.OnScreenDisplayMessage(CameraGlobalSettings.ManualMoveDisplayString,
                Vision360OnScreenDisplays.Primary));
            SendData(_stream0?.DisableOnScreenDisplayMessage(Vision360OnScreenDisplays.Secondary));
            SendData(_stream1?.OnScreenDisplayMessage(CameraGlobalSettings.ManualMoveDisplayString,
                Vision360OnScreenDisplays.Primary));
            SendData(_stream1?.DisableOnScreenDisplayMessage(Vision360OnScreenDisplays.Secondary));
        }

        protected override Task HandleAbsoluteCommand(SphericalCoordinate adjustedTarget,
            CameraAbsoluteCommand cameraAbsoluteCommand)
        {
            MoveAbsolute(adjustedTarget);

            return Task.CompletedTask;
        }

        protected override void HandleAbsoluteDisplay(CameraAbsoluteCommand command)
        {
            var firstLine = GetFormattedTargetMoveLine1DisplayString(command.CameraTarget);
            var secondLine = GetFormattedTargetMoveLine2DisplayString(command.CameraTarget);

            // Each line is shown on both streams when it has text and disabled otherwise, so a
            // shorter target description does not leave an old line on screen.
            if (!string.IsNullOrEmpty(firstLine))
            {
                SendData(_stream0?.OnScreenDisplayMessage(firstLine, Vision360OnScreenDisplays.Primary));
                SendData(_stream1?.OnScreenDisplayMessage(firstLine, Vision360OnScreenDisplays.Primary));
            }
            else
            {
                SendData(_stream0?.DisableOnScreenDisplayMessage(Vision360OnScreenDisplays.Primary));
                SendData(_stream1?.DisableOnScreenDisplayMessage(Vision360OnScreenDisplays.Primary));
            }

            if (string.IsNullOrEmpty(secondLine))
            {
                SendData(_stream0?.DisableOnScreenDisplayMessage(Vision360OnScreenDisplays.Secondary));
                SendData(_stream1?.DisableOnScreenDisplayMessage(Vision360OnScreenDisplays.Secondary));
            }
            else
            {
                SendData(_stream0?.OnScreenDisplayMessage(secondLine, Vision360OnScreenDisplays.Secondary));
                SendData(_stream1?.OnScreenDisplayMessage(secondLine, Vision360OnScreenDisplays.Secondary));
            }
        }

        protected override Task AbsoluteManualCommand(SphericalCoordinate adjustedTarget)
        {
            MoveAbsolute(adjustedTarget);

            return Task.CompletedTask;
        }

        protected override Task AbsoluteZoomCommand(float zoom)
        {
            Logger.Log($"Vision360 - Required zoom:[{zoom}]", this);

            // The cast truncates toward zero: zoom 0.5 gives ABSZOOM 18000, and 0.33333 gives
            // 11999.
            var absZoom = (ushort) (zoom * MaxProtocolZoomValue);
            SendData($"SETMOTION ABSZOOM={absZoom}\n");

            // With SlaveThermalZoom set, the same protocol zoom value is passed to ZoomSlave,
            // which does nothing unless a subclass overrides it.
            if (SlaveThermalZoom)
            {
                ZoomSlave(absZoom);
            }

            return Task.CompletedTask;
        }

        protected override void HandleAbsoluteManualDisplay(string manualMoveDisplayString)
        {
            // The manual text goes on the primary line, or that line is disabled when the text is
            // empty; the secondary line is always disabled.
            if (!string.IsNullOrEmpty(manualMoveDisplayString))
            {
                SendData(_stream0?.OnScreenDisplayMessage(manualMoveDisplayString,
                    Vision360OnScreenDisplays.Primary));
                SendData(_stream1?.OnScreenDisplayMessage(manualMoveDisplayString,
                    Vision360OnScreenDisplays.Primary));
            }
            else
            {
                SendData(_stream0?.DisableOnScreenDisplayMessage(Vision360OnScreenDisplays.Primary));
                SendData(_stream1?.DisableOnScreenDisplayMessage(Vision360OnScreenDisplays.Primary));
            }

            SendData(_stream0?.DisableOnScreenDisplayMessage(Vision360OnScreenDisplays.Secondary));
            SendData(_stream1?.DisableOnScreenDisplayMessage(Vision360OnScreenDisplays.Secondary));
        }

        protected override Task CameraControlCommand(CameraControlCommand command)
        {
            // Commands are sent as SEEKPRESET lines with fixed preset numbers; ids outside these
            // cases send nothing.
            switch ((Vision360Commands) command.CommandId)
            {
                case Vision360Commands.DoubleWipe:
                    SendData("SEEKPRESET PRESET=81\n");
                    break;
                case Vision360Commands.InfraredLights:
                    // The flag is flipped before sending, so the first press sends preset 91 and
                    // the next sends 92.
                    _infraRedLightOn = !_infraRedLightOn;
                    SendData($"SEEKPRESET PRESET={(_infraRedLightOn ? 91 : 92)}\n");
                    break;
                case Vision360Commands.WhiteLights:
                    // The white light state is kept by the base class through ToggleWhiteLight,
                    // not in a field here.
                    ToggleWhiteLight(!WhiteLightState);
                    break;
                case Vision360Commands.Thermalx1:
                    SendData("SEEKPRESET PRESET=102\n");
                    break;
                case Vision360Commands.Thermalx2:
                    SendData("SEEKPRESET PRESET=103\n");
                    break;
                case Vision360Commands.Thermalx4:
                    SendData("SEEKPRESET PRESET=104\n");
                    break;
                case Vision360Commands.DoFFC:
                    SendData("SEEKPRESET PRESET=108\n");
                    break;
            }

            return Task.CompletedTask;
        }

        protected override void ToggleWhiteLight(bool whiteLightState)
        {
            // The preset is sent before base.ToggleWhiteLight records the new state, and the reply
            // is ignored, so WhiteLightState changes even when the send got no reply.
            SendData($"SEEKPRESET PRESET={(whiteLightState ? 98 : 99)}\n");
            base.ToggleWhiteLight(whiteLightState);
        }

        private void MoveAbsolute(SphericalCoordinate adjustedTarget)
        {
            var tilt = adjustedTarget.Tilt;
            var pan = adjustedTarget.Pan;

            Logger.Log($"Vision360 - Required angles (P/T/Z):[{pan}], [{tilt}], [{adjustedTarget.Zoom}]", this);

            // Negative pans are wrapped into the range 0 to 360, so -30 becomes 330; tilt is
            // shifted by 90, so -10 becomes 80.
            if (pan < 0.0)
            {
                pan = 360.0 + pan;
            }

            tilt += 90.0;

            Logger.Log($"Vision360 - Final angles (P/T):[{pan}], [{tilt}]", this);

            // Angles are sent in hundredths of a degree: pan 330 gives ABSPAN 33000 and tilt 80
            // gives ABSTILT 8000, with the casts truncating any further fraction.
            var absPan = (ushort) (pan * 100.0);
            var absTilt = (short) (tilt * 100.0);
            var absZoom = (ushort) (adjustedTarget.Zoom * MaxProtocolZoomValue);

            SendData($"SETMOTION ABSPAN={absPan} ABSTILT={absTilt} ABSZOOM={absZoom}\n");

            if (SlaveThermalZoom)
            {
                ZoomSlave(absZoom);
            }
        }

        /// <summary>
        ///     Zoom the optical and thermal alignment camera to the same zoom setting.
        /// </summary>
        /// <param name="zoom"></param>
        protected virtual void ZoomSlave(double zoom)
        {
        }

        private static int UpdateRelativeValue(double value, int multiplier)
        {
            // An exact zero returns 0, so the axis stops instead of getting the minimum speed set
            // below.
            if (Math.Abs(value - 0) <= double.Epsilon)
            {
                return 0;
            }

            // Safety to ensure that at 1% of the input speed zoom doesn't stop.
            var returnValue = (int) Math.Abs(value * multiplier);

            // A non-zero input whose scaled value truncates to 0 is raised to 1000. For example,
            // pan 0.0001 times 7000 is 0.7, so 1000 is sent. The floor is 1000 whatever the
            // multiplier.
            if (returnValue == 0)
            {
                returnValue = 1000;
            }

            // The sign is restored last because the scaling above uses the absolute value.
            if (value < 0)
            {
                returnValue *= -1;
            }

            return returnValue;
        }

        private void ConnectionChangedHandler(object sender, ConnectionStateEventArgs args)
        {
            switch (args.State)
            {
                case ConnectionState.Disconnected:
                    Logger.Log($"Camera [{Name}] Disconnected [{IPAddress}:{Port}]", this, LoggingLevel.Info);
                    break;
                case ConnectionState.Connected:
                    // Each SendData waits for one reply line, so the handshake runs in order:
                    // HELLO, AUTHENTICATE, SETAUTHORITY, then the two REPORTSTREAM replies, which
                    // become the stream objects.
                    SendData("HELLO VERSION");
                    SendData("AUTHENTICATE USER='username' PASSWORD='password'");
                    SendData($"SETAUTHORITY TIMEOUT={AuthorityTimeout}");
                    // The streams are rebuilt on every connect; a stream reported as not enabled
                    // keeps a null id and a zero width.
                    _stream0 = new Vision360Stream(SendData("REPORTSTREAM ID=0"));
                    _stream1 = new Vision360Stream(SendData("REPORTSTREAM ID=1"));
                    // Any overlays left from before the reconnect are cleared before
                    // HandleConnected is called.
                    DisableOnScreenDisplay();
                    Logger.Log($"Camera [{Name}] Connected on [{IPAddress}:{Port}]", this, LoggingLevel.Info);
                    HandleConnected();
                    break;
            }
        }

        protected string SendData(string commandText)
        {
            // Null or empty text returns an empty reply without sending, which lets callers pass
            // the null that _stream0?. produces before the streams exist.
            if (string.IsNullOrEmpty(commandText))
            {
                return string.Empty;
            }

            // A line feed byte (10) is always appended, and the client reads up to the same byte,
            // so each command gets exactly one reply line.
            var data = new List<byte>(Encoding.ASCII.GetBytes(commandText)) {10};
            return _tcpClient.SendData(data.ToArray());
        }

        protected override void DisableOnScreenDisplay()
        {
            SendData(_stream0?.DisableOnScreenDisplayMessage(Vision360OnScreenDisplays.Primary));
            SendData(_stream0?.DisableOnScreenDisplayMessage(Vision360OnScreenDisplays.Secondary));
            SendData(_stream1?.DisableOnScreenDisplayMessage(Vision360OnScreenDisplays.Primary));
            SendData(_stream1?.DisableOnScreenDisplayMessage(Vision360OnScreenDisplays.Secondary));
        }

        protected override async Task<CameraDetailsCommand> GetCameraDetailsCommand()
        {
            var command = await base.GetCameraDetailsCommand();

            // The RTSP list is replaced with a single URL built from IPAddress, on port 554 with
            // path h264main, discarding whatever the base class put there.
            command.RTSPStreams = new List<string> {new UriBuilder("rtsp", IPAddress, 554, "h264main").Uri.ToString()};

            return command;
        }
    }
}
