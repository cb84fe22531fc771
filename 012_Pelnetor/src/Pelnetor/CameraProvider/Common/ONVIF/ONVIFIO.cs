/*
 * Abstract ONVIF camera driver that forwards connection checks, PTZ moves, position queries,
 * camera details and RTSP stream lookups to one control target chosen in Initialise: a fake
 * target, a direct DeviceManager, or a matching VMS provider. SendHealth also acts as the
 * reconnect loop: it starts ConnectHandler with a fresh token while a connection is requested but
 * absent, probes the target once connected, and publishes health only while Connected. Absolute
 * moves turn degrees into normalised pan and tilt, and GetCurrentCameraPosition maps the target's
 * reading back to degrees.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Pelnetor.CameraProvider.Common.Generic;
using Pelnetor.CameraProvider.Common.Interfaces;
using Pelnetor.Core.Common;
using Pelnetor.Core.Common.Cameras;
using Pelnetor.Core.Common.Interfaces;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Attributes;
using Pelnetor.SDK.Common.General;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Core.Models;
using Pelnetor.SDK.Data.MongoDb;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;
using Pelnetor.SDK.Messaging.Messages;

namespace Pelnetor.CameraProvider.Common.ONVIF
{
    public abstract class ONVIFIO : CameraDriver, IONVIFIO
    {
        #region Private Fields

        /// <summary>
        /// Holds the token of the current connect attempt; SendHealth cancels and replaces it
        /// before each reconnect, and DisconnectHandler cancels it.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;

        #endregion Private Fields

        #region Public Properties

        /// <summary>
        /// Null when ControlTargetId matches no known provider, in which case ConnectHandler stays
        /// Disconnected.
        /// </summary>
        protected ICameraControlTarget ControlTarget { get; private set; }

        public string IPAddress { get; set; }
        public ushort Port { get; set; }
        public bool UseTls { get; set; }
        public int ConnectionLimit { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string MediaProfileToken { get; set; }
        public string SlaveMediaProfileToken { get; set; }
        public OnvifSecurity SecurityMode { get; set; }
        public OnvifPTZConfiguration ONVIFPTZConfiguration { get; set; }
        /// <summary>
        /// MoveAbsolute maps this degree range onto normalised tilt 0..1 and
        /// GetCurrentCameraPosition maps it back; TiltOffset is added before the forward mapping
        /// and subtracted after the reverse one.
        /// </summary>
        public double MinTilt { get; set; }
        public double MaxTilt { get; set; }
        public double TiltOffset { get; set; }

        [DoNotSerialize]
        public bool CanQueryPosition { get; set; }

        public override bool IsConnected => CurrentConnectionState == ConnectionState.Connected;
        public bool HasSlaveMediaProfile { get; set; }

        #endregion Public Properties

        /// <summary>
        /// Zoom needs both the base setting and the PTZ configuration; with no configuration only
        /// the base setting counts.
        /// </summary>
        public override bool CanZoom
        {
            get => base.CanZoom && (ONVIFPTZConfiguration?.CanZoom ?? true);
            set => base.CanZoom = value;
        }

        #region Constructors

        /// <summary>
        /// The defaults give a -90..90 degree tilt span with no offset and no PTZ configuration, so
        /// zoom follows the base setting until a configuration is assigned.
        /// </summary>
        protected ONVIFIO()
        {
            ConnectionLimit = 20;
            Password = "";
            Port = 80;
            MinTilt = -90;
            MaxTilt = 90;
            TiltOffset = 0;
            CanQueryPosition = true;
            SecurityMode = OnvifSecurity.Auto;
            MediaProfileToken = null;
            ONVIFPTZConfiguration = null;
            RTSPStreamsAvailable = true;
            MaxProtocolZoomValue = 1d;
            UseTls = false;
            HasSlaveMediaProfile = false;
        }

        #endregion Constructors

        /// <summary>
        /// The factory reads Logger and CameraController, so it runs after the base call.
        /// </summary>
        public override void Initialise(ILogger logger, IPubSubManager pubSubManager, CameraGlobalSettings cameraGlobalSettings, SystemTopology topology, ICameraController cameraController)
        {
            base.Initialise(logger, pubSubManager, cameraGlobalSettings, topology, cameraController);
            ControlTarget = GetCameraControlTarget(ControlTargetId);
        }

        #region Protected Methods

        public override async Task SendHealth()
        {
            if (RequestedConnectionState == ConnectionState.Connected)
            {
                // A connect attempt is already running, so returning here avoids a second one;
                // this relies on ConnectHandler setting Connecting before it awaits.
                if (CurrentConnectionState == ConnectionState.Connecting)
                {
                    return;
                }

                if (CurrentConnectionState != ConnectionState.Connected)
                {
                    // Cancelling the old token makes any stale attempt end Disconnected when it
                    // checks cancellation.
                    _cancellationTokenSource?.Cancel(throwOnFirstException: false);
                    _cancellationTokenSource = new CancellationTokenSource();
                    await ConnectHandler(_cancellationTokenSource.Token).ConfigureAwait(false);
                    return;
                }

                // A failed probe drops to Disconnected, so no health is sent this time and the
                // next call reconnects.
                if (!await ControlTarget.CheckConnection())
                {
                    CurrentConnectionState = ConnectionState.Disconnected;
                }
            }

            if (CurrentConnectionState != ConnectionState.Connected || PubSubManager == null)
            {
                return;
            }
            PubSubManager.Publish(new HealthMessage(Id, Name, 6000, default, null)
            {
                ExpectedUpdatePeriod = 7000
            });
        }

        /// <summary>
        /// The fake and direct ids are checked first, then the VMS providers; an unknown id yields
        /// null, and an ExternalId that is not a GUID is passed on as Guid.Empty.
        /// </summary>
        protected virtual ICameraControlTarget GetCameraControlTarget(Guid controlTargetId)
        {
            if (controlTargetId == CameraControlProvider.FakeControlProvider)
            {
                return new FakeControlTarget { Id = CameraControlProvider.FakeControlProvider };
            }
            if (controlTargetId == CameraControlProvider.DirectControlProvider)
            {
                return new DeviceManager(Logger, Name, IPAddress, Port, ConnectionLimit, UseTls, MinimumDelay)
                    {Id = CameraControlProvider.DirectControlProvider};
            }

            var matchingVms = CameraController.VmsProviders.FirstOrDefault(p => p.Id == controlTargetId);
            if (matchingVms != null)
            {
                return new VmsCameraControl<IVmsProvider>(matchingVms, Guid.TryParse(ExternalId, out var externalId) ? externalId : Guid.Empty, Logger, Name, MinimumDelay);
            }
            return null;
        }

        protected override async Task ConnectHandler(CancellationToken cancellationToken)
        {
            if (ControlTarget == null)
            {
                CurrentConnectionState = ConnectionState.Disconnected;
                return;
            }

            // Set before any await so that SendHealth sees the attempt in progress.
            CurrentConnectionState = ConnectionState.Connecting;
            bool connected;
            // Only DeviceManager is given the address, credentials, profile tokens and PTZ
            // configuration; any other target is just probed.
            if (ControlTarget is DeviceManager)
            {
                connected = await ((DeviceManager)ControlTarget).Connect(IPAddress, Port, SecurityMode, UserName, Password, MediaProfileToken, SlaveMediaProfileToken, ONVIFPTZConfiguration, UseTls, cancellationToken);
            }
            else
            {
                connected = await ControlTarget.CheckConnection();
            }
            // Cancellation is checked after the await, so a connect that succeeds after
            // DisconnectHandler or a newer attempt has cancelled it still ends Disconnected.
            if (!connected || cancellationToken.IsCancellationRequested)
            {
                CurrentConnectionState = ConnectionState.Disconnected;
                return;
            }

            RTSPStreamsAvailable = ControlTarget.RTSPStreamsAvailable;
            CurrentConnectionState = ConnectionState.Connected;
            HandleConnected();
        }

        protected override async Task<CameraDetailsCommand> GetCameraDetailsCommand()
        {
            // When disconnected, an empty command is returned and the base details are skipped;
            // otherwise the target adds its details to the base result.
            if (!IsConnected) return new CameraDetailsCommand();

            var details = await base.GetCameraDetailsCommand();
            await ControlTarget.GetCameraDetailsCommand(details);
            return details;
        }

        protected override Task<System.Collections.Generic.List<string>> GetRTSPStreams()
        {
            return !IsConnected ? Task.FromResult(new System.Collections.Generic.List<string>()) : ControlTarget.GetRTSPStreams();
        }

        /// <summary>
        /// Also clears the requested state so SendHealth stops reconnecting; the target is stopped
        /// only if a connection was established.
        /// </summary>
        protected override void DisconnectHandler()
        {
            _cancellationTokenSource?.Cancel(throwOnFirstException: false);
            if (IsConnected)
            {
                ControlTarget.Stop();
            }
            CurrentConnectionState = ConnectionState.Disconnected;
            RequestedConnectionState = ConnectionState.Disconnected;
        }

        protected override bool IsCameraAvailable()
        {
            return base.IsCameraAvailable() && ControlTarget.CanSendCommand;
        }

        protected override async Task HandleRelativeCommand(CameraRelativeCommand command)
        {
            if (!IsConnected) return;

            if (command.IsStopCommand)
            {
                await ControlTarget.StopContinuous();
                return;
            }
            // Subscribers are told the position is changing before the move is issued, and the
            // message type is passed through by its integer value.
            if (command.HasChanged)
            {
                PubSubManager.Publish(new CameraPositionUpdatedCommand
                {
                    CameraId = Id,
                    CameraUserId = UserId,
                    CameraExternalId = ExternalId,
                    CommandType = (CoreMessageTypes)(int)command.MessageType
                }
                );
            }

            await ControlTarget.ContinuousMove((float)command.PanSpeed, (float)command.TiltSpeed,(float)command.ZoomSpeed);
        }

        protected override async Task HandleAbsoluteCommand(SphericalCoordinate adjustedTarget, CameraAbsoluteCommand cameraAbsoluteCommand)
        {
            await MoveAbsolute(AdjustTarget(adjustedTarget));
        }

        protected override async Task AbsoluteManualCommand(SphericalCoordinate adjustedTarget)
        {
            await MoveAbsolute(AdjustTarget(adjustedTarget));
        }

        protected override async Task AbsoluteZoomCommand(float zoom)
        {
            // Zoom is skipped when a configuration says the camera cannot zoom; with no
            // configuration the call goes through.
            if (!IsConnected || !(ONVIFPTZConfiguration?.CanZoom ?? true)) return;

            await ControlTarget.AbsoluteZoom(zoom);
        }

        /// <summary>
        /// Lets subclasses alter the degree target before MoveAbsolute normalises it; by default
        /// the target is returned unchanged.
        /// </summary>
        protected virtual SphericalCoordinate AdjustTarget(SphericalCoordinate adjustedTarget)
        {
            return adjustedTarget;
        }

        protected override Task CameraControlCommand(CameraControlCommand command)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Overwrites pan and tilt on the base position with the target's reading when querying is
        /// allowed; e.g. X 0.75 gives pan 270, and Y 0.75 with tilt -90..90 and no offset gives -90
        /// + 135 = 45.
        /// </summary>
        protected override async Task<SphericalCoordinate> GetCurrentCameraPosition()
        {
            var lastPosition = await base.GetCurrentCameraPosition();
            if (!CanQueryPosition || ControlTarget == null || lastPosition == null)
            {
                return lastPosition;
            }
            var position = await ControlTarget.GetAbsolutePosition();
            if (position == null)
            {
                return lastPosition;
            }

            lastPosition.Pan = position.X * 360;
            lastPosition.Tilt = MinTilt + (((position.Y * (MaxTilt - MinTilt)) - TiltOffset));

            Logger.Log($"[{Name}] ONVIF - Last Position (P/T/Z):[{lastPosition.Pan}], [{lastPosition.Tilt}]", this);

            return lastPosition;
        }

        #endregion Protected Methods

        #region Private Methods

        /// <summary>
        /// Converts degrees into the normalised values the target expects, sends the main move,
        /// then sends the zoom to the slave profile.
        /// </summary>
        private async Task MoveAbsolute(SphericalCoordinate adjustedTarget)
        {
            if (!IsConnected) return;

            var tilt = adjustedTarget.Tilt; // in degrees
            var pan = adjustedTarget.Pan;   // in degrees
            Logger.Log($"[{Name}] ONVIF - Required angles (P/T/Z):[{pan}], [{tilt}], [{adjustedTarget.Zoom}]", this);

            // One turn equals one unit: 450 gives 1.25, which the remainder turns into 0.25; -450
            // becomes -0.25 and then 0.75; exactly -1 skips the remainder and becomes 0.
            var normalisedPan = (pan / 360);
            if (Math.Abs(normalisedPan) > 1f)
            {
                normalisedPan %= 1;
            }
            // normalise to positive values as this installation reports relative only in positive zone
            //
            //        1|    |-1
            //  -0.25  |    |  0.25
            //  ----0--|----|0----1--
            //    0.5  |    | -0.5
            //         |    |
            //        0.5  0.5
            if (normalisedPan < 0f)
            {
                normalisedPan = (float)(1 + normalisedPan);
            }

            // The offset shifts the requested tilt before the clamp, mirroring the subtraction in
            // GetCurrentCameraPosition.
            tilt += TiltOffset;

            // normalise absolute angle to 'relative' position
            //       -90
            //        |
            //        |
            //        v
            // ---180-|----0----
            //        |1  ^
            //        |   |
            //       90
            if (tilt > 360)
            {
                tilt %= 360;
            }
            double vTilt;

            // Angles outside MinTilt..MaxTilt are clamped to 1 or 0; inside the range, e.g. 45
            // with -90..90 gives (45 + 90) / 180 = 0.75.
            if (tilt > MaxTilt)
            {
                vTilt = 1f;
            }
            else if (tilt < MinTilt)
            {
                vTilt = 0f;
            }
            else
            {
                vTilt = (tilt - MinTilt) / (MaxTilt - MinTilt);
            }

            await ControlTarget.AbsoluteMove((float)normalisedPan, (float)vTilt, (float)adjustedTarget.Zoom);
            // The slave profile gets only the zoom, and only after the main move completes.
            await ControlTarget.SlaveAbsoluteMove((float)adjustedTarget.Zoom);
        }

        #endregion Private Methods
    }
}
