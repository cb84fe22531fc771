/*
 * Base of the camera models: it tracks requested and current connection state, the last commanded
 * position and a zoom polynomial, and routes bus commands to virtual handlers that models
 * override. Initialise must run first; it stores the host's services and subscribes six handlers,
 * each dropping commands for other cameras and, except a relative stop, for an unavailable camera.
 * Accepted commands are queued through Run, so handlers execute one at a time in arrival order.
 * Connect only records the wish; SendHealth, called repeatedly, connects and then publishes
 * health.
 */
namespace Pelnetor.Core.Common.Cameras
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using Pelnetor.Core.Common.Interfaces;
    using Pelnetor.SDK.Common.Core;
    using Pelnetor.SDK.Common.Extensions;
    using Pelnetor.SDK.Common.General;
    using Pelnetor.SDK.Common.Interfaces;
    using Pelnetor.SDK.Interfaces.Enums;
    using Pelnetor.SDK.Interfaces.Interfaces;
    using Pelnetor.SDK.Messaging.Interfaces;
    using Pelnetor.SDK.Messaging.Messages;

    /// <summary>
    /// Base of every camera model. Initialise hands it the host's services and subscribes it to the
    /// camera commands on the message bus; a command is handled only when its CameraId is this
    /// camera's Id. Connect asks for a connection, which SendHealth (called periodically by the
    /// host) makes and then reports.
    /// </summary>
    public abstract class CameraDriver : Camera, ICameraDriver
    {
        /// <summary>
        /// Absolute, manual and go-home commands replace it and a zoom command changes only its
        /// Zoom; the base GetCurrentCameraPosition reports it.
        /// </summary>
        private SphericalCoordinate _lastPosition = new SphericalCoordinate();
        private readonly object _pendingLock = new object();
        /// <summary>
        /// Tail of the queued handler chain; starting completed lets the first command run at once,
        /// and _pendingLock guards each replacement.
        /// </summary>
        private Task _pending = Task.CompletedTask;

        /// <summary>
        /// Zoom value for a target range r: A·r² + B·r + C.
        /// </summary>
        public double ZoomCoefficentA { get; set; }
        public double ZoomCoefficentB { get; set; }
        public double ZoomCoefficentC { get; set; }
        public double MaxZoomRange { get; set; }
        public double PanSpeed { get; set; }
        public double TiltSpeed { get; set; }
        public double MaxProtocolZoomValue { get; set; }

        /// <summary>
        /// Minimum time between two commands to the device, in milliseconds.
        /// </summary>
        public int MinimumDelay { get; set; }
        public int MechanicalDelay { get; set; }
        public bool OnScreenDisplay { get; set; }
        public bool WhiteLightState { get; set; }
        public List<CameraCommandItem> CameraCommands { get; set; }
        public List<string> RTSPStreams { get; set; }

        /// <summary>
        /// Connecting counts as not connected, so commands are refused until a model's connect
        /// finishes.
        /// </summary>
        public virtual bool IsConnected => CurrentConnectionState == ConnectionState.Connected;

        public virtual bool HaveControl => IsConnected;

        protected ILogger Logger { get; private set; }
        protected IPubSubManager PubSubManager { get; private set; }
        protected CameraGlobalSettings CameraGlobalSettings { get; private set; }
        protected SystemTopology Topology { get; private set; }
        protected ICameraController CameraController { get; private set; }
        /// <summary>
        /// ConnectHandler and DisconnectHandler set the current state; only Connect and Disconnect
        /// change the requested one, and SendHealth reconciles them.
        /// </summary>
        protected ConnectionState CurrentConnectionState { get; set; }
        protected ConnectionState RequestedConnectionState { get; set; }

        protected CameraDriver()
        {
            CameraCommands = new List<CameraCommandItem>();
            RTSPStreams = new List<string>();
            MaxProtocolZoomValue = 1d;
        }

        public virtual void Initialise(ILogger logger, IPubSubManager pubSubManager, CameraGlobalSettings cameraGlobalSettings, SystemTopology topology, ICameraController cameraController)
        {
            Logger = logger;
            PubSubManager = pubSubManager;
            // Defaults replace a null settings object, so OnAbsoluteManualCommand can read
            // ManualMoveDisplayString without a null check.
            CameraGlobalSettings = cameraGlobalSettings ?? new CameraGlobalSettings();
            Topology = topology;
            CameraController = cameraController;

            // Every driver subscribes to the same messages, hence each handler's CameraId check;
            // without a PubSubManager no commands arrive.
            PubSubManager?.Subscribe<CameraRelativeCommand>(OnRelativeCommand);
            PubSubManager?.Subscribe<CameraAbsoluteCommand>(OnAbsoluteCommand);
            PubSubManager?.Subscribe<CameraAbsoluteUIManualCommand>(OnAbsoluteManualCommand);
            PubSubManager?.Subscribe<CameraAbsoluteZoomCommand>(OnAbsoluteZoomCommand);
            PubSubManager?.Subscribe<CameraControlCommand>(OnCameraControlCommand);
            PubSubManager?.Subscribe<CameraGoHomeCommand>(OnGoHomeCommand);
        }

        /// <summary>
        /// Asks for a connection; the next SendHealth makes it.
        /// </summary>
        public void Connect()
        {
            RequestedConnectionState = ConnectionState.Connected;
        }

        public void Disconnect()
        {
            // The request is cleared first so a later SendHealth does not reconnect.
            RequestedConnectionState = ConnectionState.Disconnected;
            DisconnectHandler();
        }

        /// <summary>
        /// Where the camera points: the device's answer where the model can read it, else the last
        /// position commanded.
        /// </summary>
        public Task<SphericalCoordinate> GetCameraPosition()
        {
            return GetCurrentCameraPosition();
        }

        /// <summary>
        /// Connects when a connection is asked for and none is up, and publishes a health message
        /// while connected.
        /// </summary>
        public virtual async Task SendHealth()
        {
            // The Connecting check keeps a model that marks a connect in progress from being
            // started again by another SendHealth.
            if (RequestedConnectionState == ConnectionState.Connected && !IsConnected && CurrentConnectionState != ConnectionState.Connecting)
            {
                await ConnectHandler(CancellationToken.None).ConfigureAwait(false);
            }

            // Re-checked after connecting: with the base ConnectHandler, a camera asked to connect
            // publishes health in that same call.
            if (IsConnected)
            {
                PubSubManager?.Publish(new HealthMessage(Id, Name));
            }
        }

        /// <summary>
        /// The base marks the camera connected at once and announces it; an override that reaches a
        /// device takes over both steps. SendHealth passes CancellationToken.None.
        /// </summary>
        protected virtual Task ConnectHandler(CancellationToken cancellationToken)
        {
            CurrentConnectionState = ConnectionState.Connected;
            HandleConnected();
            return Task.CompletedTask;
        }

        protected virtual void DisconnectHandler()
        {
            CurrentConnectionState = ConnectionState.Disconnected;
        }

        /// <summary>
        /// Called by the models once connected: logs it and publishes the camera's details (streams,
        /// profile tokens).
        /// </summary>
        protected void HandleConnected()
        {
            Logger?.Log($"[{Name}] Connected.", this, LoggingLevel.Info);
            // Queued through Run, so it waits behind pending commands; with no PubSubManager, ?.
            // skips the argument too, so GetCameraDetailsCommand is never invoked.
            Run(async () => PubSubManager?.Publish(await GetCameraDetailsCommand()), "GetCameraDetailsCommand");
        }

        protected virtual Task<CameraDetailsCommand> GetCameraDetailsCommand()
        {
            return Task.FromResult(new CameraDetailsCommand { CameraId = Id });
        }

        protected virtual Task<List<string>> GetRTSPStreams()
        {
            // RTSPStreams is settable, so a null list is answered with an empty one.
            return Task.FromResult(RTSPStreams ?? new List<string>());
        }

        protected virtual bool IsCameraAvailable()
        {
            // Gate for every incoming command except a relative stop.
            return Enabled && IsConnected;
        }

        protected virtual Task HandleRelativeCommand(CameraRelativeCommand command)
        {
            return Task.CompletedTask;
        }

        protected virtual Task HandleAbsoluteCommand(SphericalCoordinate adjustedTarget, CameraAbsoluteCommand cameraAbsoluteCommand)
        {
            return Task.CompletedTask;
        }

        protected virtual Task AbsoluteManualCommand(SphericalCoordinate adjustedTarget)
        {
            return Task.CompletedTask;
        }

        protected virtual Task AbsoluteZoomCommand(float zoom)
        {
            return Task.CompletedTask;
        }

        protected virtual Task CameraControlCommand(CameraControlCommand command)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// The base knows only the last position commanded (never null).
        /// </summary>
        protected virtual Task<SphericalCoordinate> GetCurrentCameraPosition()
        {
            return Task.FromResult((SphericalCoordinate)_lastPosition.Clone());
        }

        protected virtual void ToggleWhiteLight(bool whiteLightState)
        {
            WhiteLightState = whiteLightState;
        }

        protected virtual void HandleRelativeDisplay()
        {
        }

        protected virtual void HandleAbsoluteDisplay(CameraAbsoluteCommand command)
        {
        }

        protected virtual void HandleAbsoluteManualDisplay(string manualMoveDisplayString)
        {
        }

        protected virtual void DisableOnScreenDisplay()
        {
        }

        protected virtual ICameraStatus GetCameraMoveStatus()
        {
            return null;
        }

        /// <summary>
        /// Points the camera at its home position.
        /// </summary>
        protected virtual void CameraGoHomeCommandHandler(CameraGoHomeCommand command)
        {
            // AimAt yields null when HomePosition or Position is null; then nothing moves and
            // _lastPosition is kept.
            var home = AimAt(HomePosition);
            if (home == null)
            {
                return;
            }
            // Set before the queued move runs, so a position query meanwhile already reports home;
            // the move reuses the manual-move handler.
            _lastPosition = home;
            Run(() => AbsoluteManualCommand(home), "GoHome");
        }

        protected string GetFormattedTargetMoveLine1DisplayString(CameraTarget target)
        {
            return $"TARGET {target?.DisplayId}";
        }

        protected string GetFormattedTargetMoveLine2DisplayString(CameraTarget target)
        {
            return $"{target?.Threat}";
        }

        /// <summary>
        /// Zoom value for a range, A·r² + B·r + C.
        /// </summary>
        protected double AdjustZoom(double range)
        {
            // Example: A = 0.0001, B = 0.01, C = 1 and range 100 give 1 + 1 + 1 = 3.
            return ZoomCoefficentA * range * range + ZoomCoefficentB * range + ZoomCoefficentC;
        }

        /// <summary>
        /// The range that AdjustZoom maps onto this zoom value (the larger root where A is not 0).
        /// </summary>
        protected double RangeFromZoomValue(double zoom)
        {
            // double.Epsilon is the smallest positive double, so only a zero or subnormal A takes
            // this branch, solving zoom = B·r + C; B zero as well gives 0.
            if (Math.Abs(ZoomCoefficentA) < double.Epsilon)
            {
                return Math.Abs(ZoomCoefficentB) < double.Epsilon ? 0 : (zoom - ZoomCoefficentC) / ZoomCoefficentB;
            }
            // Takes the +√ root of A·r² + B·r + (C − zoom) = 0; no real root gives 0. With the
            // AdjustZoom example and zoom 3: discriminant 0.0009, root (−0.01 + 0.03) / 0.0002 =
            // 100.
            var discriminant = ZoomCoefficentB * ZoomCoefficentB - 4 * ZoomCoefficentA * (ZoomCoefficentC - zoom);
            return discriminant < 0 ? 0 : (-ZoomCoefficentB + Math.Sqrt(discriminant)) / (2 * ZoomCoefficentA);
        }

        /// <summary>
        /// Pan and tilt from this camera to a point, in degrees, with the zoom for its range.
        /// </summary>
        private SphericalCoordinate AimAt(IVector3 point)
        {
            if (point == null || Position == null)
            {
                return null;
            }
            // The offset's Zoom component is passed to AdjustZoom as the range and replaced by the
            // zoom it maps to.
            var aim = point.Minus(Position).ToSphericalCoordinate();
            aim.Zoom = AdjustZoom(aim.Zoom);
            return aim;
        }

        private void OnRelativeCommand(CameraRelativeCommand command)
        {
            // && binds tighter than ||, so a stop passes even to a disabled or disconnected
            // camera; other commands need IsCameraAvailable.
            if (command.CameraId != Id || !command.IsStopCommand && !IsCameraAvailable())
            {
                return;
            }
            if (OnScreenDisplay)
            {
                HandleRelativeDisplay();
            }
            Run(() => HandleRelativeCommand(command), "Relative");
        }

        private void OnAbsoluteCommand(CameraAbsoluteCommand command)
        {
            // AimAt runs only for this camera; a missing target position gives null and the
            // command is dropped.
            var target = command.CameraId == Id ? AimAt(command.CameraTarget?.Position) : null;
            if (target == null || !IsCameraAvailable())
            {
                return;
            }
            if (OnScreenDisplay)
            {
                HandleAbsoluteDisplay(command);
            }
            // Recorded before the queued handler runs, so the base position query already reports
            // the new aim.
            _lastPosition = target;
            Run(() => HandleAbsoluteCommand(target, command), "Absolute");
        }

        private void OnAbsoluteManualCommand(CameraAbsoluteUIManualCommand command)
        {
            // A manual command without a Position has nothing to store or send.
            if (command.CameraId != Id || command.Position == null || !IsCameraAvailable())
            {
                return;
            }
            if (OnScreenDisplay)
            {
                HandleAbsoluteManualDisplay(CameraGlobalSettings.ManualMoveDisplayString);
            }
            _lastPosition = command.Position;
            Run(() => AbsoluteManualCommand(command.Position), "AbsoluteManual");
        }

        private void OnAbsoluteZoomCommand(CameraAbsoluteZoomCommand command)
        {
            if (command.CameraId != Id || !IsCameraAvailable())
            {
                return;
            }
            // Pan and tilt of the last position stay; only its zoom changes.
            _lastPosition.Zoom = command.Zoom;
            Run(() => AbsoluteZoomCommand(command.Zoom), "AbsoluteZoom");
        }

        private void OnCameraControlCommand(CameraControlCommand command)
        {
            if (command.CameraId != Id || !IsCameraAvailable())
            {
                return;
            }
            Run(() => CameraControlCommand(command), "CameraControl");
        }

        private void OnGoHomeCommand(CameraGoHomeCommand command)
        {
            if (command.CameraId != Id || !IsCameraAvailable())
            {
                return;
            }
            CameraGoHomeCommandHandler(command);
        }

        /// <summary>
        /// Runs the handlers one after another, in the order the commands came, off the
        /// publisher's thread; a failure is logged.
        /// </summary>
        private void Run(Func<Task> handler, string description)
        {
            // The lock makes each handler chain onto the latest tail, so commands arriving on
            // different threads cannot attach to the same task and run side by side.
            lock (_pendingLock)
            {
                // An async lambda makes ContinueWith return Task<Task>; Unwrap lets the new tail
                // finish only when the handler's task does, not at its first await;
                // TaskScheduler.Default runs it on the thread pool.
                _pending = _pending.ContinueWith(async _ =>
                {
                    try
                    {
                        // Inside try, a synchronous throw from handler() is caught as well;
                        // logging it keeps the chain from faulting, so later commands still run.
                        await handler().ConfigureAwait(false);
                    }
                    catch (Exception e)
                    {
                        Logger?.Log($"[{Name}] {description} failed: {e.Message}", this, LoggingLevel.Error);
                    }
                }, TaskScheduler.Default).Unwrap();
            }
        }
    }
}
