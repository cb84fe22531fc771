/*
 * Drives a VALVOBEX unit through the Nexus SDK. A health tick calls ConnectHandler, which builds
 * the Network and Server and hooks three server events. When the link comes up, the stream list is
 * read and _requestControlTimer starts calling RequestControl. Once control is owned,
 * RequestControl binds the pan-tilt, visible and IR units and calls HandleConnected. If another
 * client asks for control, the driver releases it and asks again after AuthorityTimeout. Relative
 * and absolute moves run only while connected, owning control and bound to a pan-tilt unit, and
 * ThermalZoomSlaveMode decides which camera receives zoom.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using VALVOBEX.Nexus.SDK;
using Pelnetor.Core.Common.Cameras;
using Pelnetor.CameraProvider.Common.Interfaces;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.General;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Messaging.Messages;
using Server = VALVOBEX.Nexus.SDK.Server;

namespace Pelnetor.CameraProvider.Common.VALVOBEX
{
	/// <summary>
	/// Base driver for VALVOBEX pan-tilt units reached through the Nexus SDK. It connects, then keeps
	/// polling for remote control until the server grants it, and only then accepts motion
	/// commands.
	/// </summary>
	public abstract class FLIRIO : CameraDriver, IFLIRIO
	{
		/// <summary>
		/// Speeds passed to AzimuthElevationAtSpeedSet. They keep the values from the last
		/// successful position read, or 99 if no read has succeeded yet.
		/// </summary>
		private float _panDiff = 99;
		private float _tiltDiff = 99;
		/// <summary>
		/// Starts at MaxValue so the first relative command can never match as a repeat and be
		/// skipped.
		/// </summary>
		private double _lastPanSpeed = Double.MaxValue;
		private double _lastTiltSpeed = Double.MaxValue;

		public string IPAddress { get; set; }
		public ushort Port { get; set; }
		public int ConnectTimeout { get; set; }
		public int RetryDelay { get; set; }
		private Network _network;
		private Server _valvobexServer;
		private PT _ptz;
		private DLTV _camera;
		/// <summary>
		/// Treats any status change as connected. It marks the link up, waits synchronously for
		/// GetRTSPStreams, and then starts the control timer at 250, repeating every
		/// AuthorityTimeout.
		/// </summary>
		private void ConnectionStatusChangedHandler(object sender, EventArgs e)
		{
			_connected = true;
			Logger.Log($"FLIRIO - Connected to [{IPAddress}:{Port}]", this, LoggingLevel.Info);
			RTSPStreams = GetRTSPStreams().Result;
			_requestControlTimer.Start(250, AuthorityTimeout);
		}

		/// <summary>
		/// Stops control polling so that RequestControl does not keep running against a dropped
		/// link.
		/// </summary>
		private void ConnectionErrorHandler(object sender, EventArgs e)
		{
			_requestControlTimer.Stop();
			_connected = false;
			Logger.Log($"FLIRIO - Disconnected from [{IPAddress}:{Port}]", this, LoggingLevel.Error);
		}

		/// <summary>
		/// Another client asked for control. The token is released, and polling restarts only after
		/// a full AuthorityTimeout, so no new request is made before then.
		/// </summary>
		private void ControlRequestedHandler(object sender, EventArgs e)
		{
			Logger.Log($"FLIRIO - Remote Control Released", this, LoggingLevel.Info);
			_valvobexServer?.RemoteControlRelease();
			_requestControlTimer.Start(AuthorityTimeout, AuthorityTimeout);
		}

		/// <summary>
		/// Called from the timer. If control is already owned, the request is skipped; a returned
		/// token of 0 means control was granted. In both cases the timer stops, the units are bound
		/// and HandleConnected runs. A non-zero token leaves the timer running so it tries again on
		/// its next tick.
		/// </summary>
		private void RequestControl()
		{
			// request a remote control token from the server
			if (_valvobexServer == null)
				return;
			try
			{
				if (_valvobexServer.IsControlOwned())
				{
					_requestControlTimer.Stop();
					SetupPTZ();
					HandleConnected();
					return;
				}
				short remoteControlToken = 0;
				short lockTimeInSecs = 0;
				_valvobexServer.RemoteControlRequest((short)0, ref remoteControlToken, ref lockTimeInSecs);
				// if we get 0, then we got control, otherwise we didn't get control
				if (remoteControlToken != 0)
				{
					return;
				}
				Logger.Log($"FLIRIO - Remote Control Accepted", this, LoggingLevel.Info);
				// we got remote control!
				_requestControlTimer.Stop();
				SetupPTZ();
				var count = 0;
				// Waits about 2 seconds, in 10 ms polls, for ownership to show. HandleConnected is
				// then called whether or not ownership appeared.
				while (!_valvobexServer.IsControlOwned())
				{
					Thread.Sleep(10);
					count++;
					if (count > 200)
						break;
				}

				HandleConnected();
			}
			catch (SDKException)
			{
				// After an SDK error, polling restarts with a full AuthorityTimeout delay instead
				// of the 250 start.
				_requestControlTimer.Start(AuthorityTimeout, AuthorityTimeout);
			}
		}

		/// <summary>
		/// Binds the first pan-tilt, visible and IR units, and any of them may be null. Zoom
		/// slaving is set only when both cameras exist: 1 in Auto mode and 0 in any other mode.
		/// </summary>
		private void SetupPTZ()
		{
			if (_valvobexServer == null)
				return;
			_ptz = _valvobexServer.PT[0];
			if (_ptz != null)
			{
				Logger.Log($"FLIRIO - PTZ Found", this, LoggingLevel.Debug);
			}

			_ptz?.Initialize();
			_ptz?.MaxVelocityAccelerationSet(100, 100, 1, 1);
			_camera = _valvobexServer.DLTV[0];
			_camera?.ZoomChangeRateCountsSet(1);
			if (_camera != null)
			{
				Logger.Log($"FLIRIO - Camera Found", this, LoggingLevel.Debug);
			}
			_irCamera = _valvobexServer.IR[0];
			if (_irCamera != null)
			{
				Logger.Log($"FLIRIO - IR Camera Found", this, LoggingLevel.Debug);
			}

			if (_irCamera == null || _camera == null)
			{
				return;
			}

			_camera.ZoomSlaveSet(ThermalZoomSlaveMode == ThermalZoomSlaveModes.Auto ? (short)1 : (short)0);
		}

		private void RequestControlTimerHandler(object state)
		{
			// we don't have remote control, try for control
			RequestControl();
		}
		/// <summary>
		/// Base defaults: port 1001, AuthorityTimeout 15000, zoom speed cap 7, pan and tilt rate
		/// caps of 99, Auto thermal slaving and a one-step thermal zoom table. Subclass
		/// constructors run after this one and may replace these values.
		/// </summary>
		protected FLIRIO()
		{
			Port = 1001;
			ConnectTimeout = 2000;
			AuthorityTimeout = 15000;
			RetryDelay = 2000;
			ThermalZoomSlaveMode = ThermalZoomSlaveModes.Auto;
			MaxZoomSpeed = 7;
			MaxPanRateOfChange = 99;
			MaxTiltRateOfChange = 99;
			ThermalZoomLevels = new List<ValvobexTiZoomStep> { new ValvobexTiZoomStep(0, 100) };
			_requestControlTimer = new GalvazaTimer(RequestControlTimerHandler, null, -1, -1);
			MaxProtocolZoomValue = 100;
		}

		/// <summary>
		/// Setting Connecting before ConnectHandler means later ticks no longer see Disconnected,
		/// so they do not open a second link. Health is published only while IsConnected is true
		/// and PubSubManager is set.
		/// </summary>
		public override async Task SendHealth()
		{
			// The first tick after Connect opens the link to the server.
			if (RequestedConnectionState == ConnectionState.Connected && CurrentConnectionState == ConnectionState.Disconnected)
			{
				CurrentConnectionState = ConnectionState.Connecting;
				await ConnectHandler(CancellationToken.None);
			}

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

		/// <summary>
		/// True only when the status handler has fired and the SDK server still reports Connected.
		/// With no server it is false.
		/// </summary>
		public override bool IsConnected => _connected && (_valvobexServer?.Connected ?? false);

		public override bool HaveControl => _valvobexServer?.IsControlOwned() ?? false;


		/// <summary>
		/// Builds a fresh Network and Server on every call and clears _ptz, so a unit from an
		/// earlier link is never reused before control is regained. The rest of the setup happens
		/// in the event handlers.
		/// </summary>
		protected override Task ConnectHandler(CancellationToken cancellationToken)
		{
			_ptz = null;
			_network = new Network();
			_valvobexServer = new Server();
			_valvobexServer.IPAddress = IPAddress;
			_valvobexServer.Port = Port;
			_network.AddActiveServer(_valvobexServer);
			_valvobexServer.ConnectionError += ConnectionErrorHandler;
			_valvobexServer.ConnectionStatusChanged += ConnectionStatusChangedHandler;
			_valvobexServer.ControlRequested += ControlRequestedHandler;
			_valvobexServer.Connect();
			return Task.CompletedTask;
		}

		/// <summary>
		/// Teardown order: stop polling; stop the pan-tilt if its Health is 0, ignoring SDK errors;
		/// disconnect and unhook the three events; end the network; then mark the state
		/// Disconnected.
		/// </summary>
		protected override void DisconnectHandler()
		{
			_requestControlTimer.Stop();
			if (_ptz != null && _ptz.Health == 0)
			{
				try
				{
					_ptz.Stop();
				}
				catch (SDKException)
				{
				}

				_ptz = null;
			}

			if (_valvobexServer != null)
			{
				_valvobexServer.Disconnect();
				_valvobexServer.ControlRequested -= ControlRequestedHandler;
				_valvobexServer.ConnectionError -= ConnectionErrorHandler;
				_valvobexServer.ConnectionStatusChanged -= ConnectionStatusChangedHandler;
				_valvobexServer = null;
			}

			_network?.RemoveAllActiveServers();
			_network?.End();
			_network = null;
			CurrentConnectionState = ConnectionState.Disconnected;
		}

		protected override Task HandleRelativeCommand(CameraRelativeCommand command)
		{
			if (!IsConnected || !_valvobexServer.IsControlOwned() || _ptz == null)
			{
				return Task.CompletedTask;
			}

			// A repeat is skipped only when both speeds are within 0.05 of the last sent values,
			// both are non-zero and no zoom is running or requested. A zero speed always goes
			// through, so a stop is never dropped.
			if (Math.Abs(command.PanSpeed - _lastPanSpeed) < 0.05 && Math.Abs(command.TiltSpeed - _lastTiltSpeed) < 0.05 &&
			    Math.Abs(command.PanSpeed - 0.0d) > Double.Epsilon && Math.Abs(command.TiltSpeed - 0.0d) > Double.Epsilon &&
			    !_zooming && Math.Abs(command.ZoomSpeed) < double.Epsilon)
			{
				return Task.CompletedTask;
			}

			_lastPanSpeed = command.PanSpeed;
			_lastTiltSpeed = command.TiltSpeed;
			if (command.IsStopCommand)
			{
				_ptz.Stop();
			}
			else
			{
				double panSpeed = command.PanSpeed;
				double tiltSpeed = command.TiltSpeed;
				// Above 25 percent zoom, both speeds are divided by 1 + zoom/100. At 50 percent, a
				// pan speed of 0.6 becomes 0.4 and is sent as 40.
				if (_camera != null && _camera.ZoomPercentage > 25)
				{
					panSpeed /= (1 + _camera.ZoomPercentage / (float)100);
					tiltSpeed /= (1 + _camera.ZoomPercentage / (float)100);
					Logger.Log($"FLIRIO - Correct P/T :[{panSpeed}]/[{tiltSpeed}]", this);
				}
				_ptz.SpeedModeSet((float)panSpeed * 100, (float)tiltSpeed * 100);
			}


			// A zero zoom speed ends any zoom run. The flag and stored rate reset, and the camera
			// that Auto slaving selects is stopped.
			if (Math.Abs( command.ZoomSpeed) < double.Epsilon)
			{
				_zooming = false;
				_zoomCounts = 0;
				if (ThermalZoomSlaveMode == ThermalZoomSlaveModes.Auto && _irCamera != null)
				{
					_irCamera.ZoomStop();
				}
				else
				{
					_camera?.ZoomStop();
				}
			}
			else
			{
				// The speed is capped at MaxZoomSpeed and truncated, so 9.5 becomes 7 and 3.8
				// becomes 3. The rate is sent only when it differs from the last one sent.
				short zoomSpeed = (short)Math.Min(MaxZoomSpeed, command.ZoomSpeed);
				Logger.Log($"FLIRIO - Zoom Change :[{zoomSpeed}]", this);
				if (_zoomCounts != zoomSpeed)
				{
					_camera.ZoomChangeRateCountsSet(zoomSpeed);
					_zoomCounts = zoomSpeed;
				}

				// The zoom starts once per run. Later non-zero commands only adjust the rate until
				// a zero zoom speed clears _zooming, so a change of direction mid-run does not
				// restart it.
				if (!_zooming)
				{
					if (command.ZoomSpeed > 0)
					{
						if (ThermalZoomSlaveMode == ThermalZoomSlaveModes.Auto && _irCamera != null)
						{
							_irCamera.ZoomIn();
						}
						else
						{
							_camera.ZoomCountsIncrement();
						}
					}
					else if (command.ZoomSpeed < 0)
					{
						if (ThermalZoomSlaveMode == ThermalZoomSlaveModes.Auto && _irCamera != null)
						{
							_irCamera.ZoomOut();
						}
						else
						{
							_camera.ZoomCountsDecrement();
						}
					}

					_zooming = true;
					Logger.Log($"FLIRIO - Zooming :[{zoomSpeed}]", this);
				}

				// Thermal electronic zoom is set only in Manual mode with an IR camera. The level
				// is picked from the table by the visible camera's zoom percentage and is sent
				// only when it changes.
				if (_irCamera == null || ThermalZoomSlaveMode != ThermalZoomSlaveModes.Manual)
				{
					return Task.CompletedTask;
				}

				short zoomLevel = GetIRZoomLevel(ThermalZoomLevels, _camera.ZoomPercentage);
				if (_irZoom == zoomLevel)
				{
					return Task.CompletedTask;
				}
				
				_irCamera.ElectronicZoomSet(zoomLevel);
				_irZoom = zoomLevel;
				Logger.Log($"FLIRIO - IR Zoom :[{_irZoom}]", this);
			}

			return Task.CompletedTask;
		}

		protected override Task CameraControlCommand(CameraControlCommand command)
		{
			return Task.CompletedTask;
		}

		/// <summary>
		/// The details carry the stream addresses read when the link came up.
		/// </summary>
		protected override async Task<CameraDetailsCommand> GetCameraDetailsCommand()
		{
			var details = await base.GetCameraDetailsCommand();
			details.RTSPStreams = RTSPStreams;
			return details;
		}

		/// <summary>
		/// Starts from the base position and overwrites pan and tilt with the unit's azimuth and
		/// elevation. If the SDK throws, the base values stay.
		/// </summary>
		protected override async Task<SphericalCoordinate> GetCurrentCameraPosition()
		{
			float pan = 0;
			float tilt = 0;
			SphericalCoordinate coordinate = await base.GetCurrentCameraPosition();
			try
			{
				_ptz.AzimuthElevationGet(ref pan, ref tilt);
				coordinate.Pan = pan;
				coordinate.Tilt = tilt;
			}
			catch (SDKException)
			{
			}

			return coordinate;
		}

		/// <summary>
		/// Used by both absolute paths and by AbsoluteZoomCommand. Each axis speed is the remaining
		/// distance plus 2, capped by that axis's limit. Going from pan 10 to 50 gives 42, and a 40
		/// degree tilt with MaxTiltRateOfChange 30 gives 30.
		/// </summary>
		private void AbsoluteCommandHandler(SphericalCoordinate adjustedTarget)
		{
			float currentPan = 0;
			float currentTilt = 0;
			try
			{
				_ptz.AzimuthElevationGet(ref currentPan, ref currentTilt);
				_panDiff = (float)Math.Min(Math.Abs(adjustedTarget.Pan - currentPan) + 2, MaxPanRateOfChange);
				_tiltDiff = (float)Math.Min(Math.Abs(adjustedTarget.Tilt - currentTilt) + 2, MaxTiltRateOfChange);
			}
			catch (SDKException)
			{
			}

			try
			{
				_ptz.AzimuthElevationAtSpeedSet((float)adjustedTarget.Pan, (float)adjustedTarget.Tilt, _panDiff, _tiltDiff);
			}
			catch (SDKException)
			{
			}

			if (ThermalZoomSlaveMode == ThermalZoomSlaveModes.Auto && _irCamera != null)
			{
				try
				{
					// The zoom fraction is scaled by MaxProtocolZoomValue, so 0.35 becomes 35 with
					// the default of 100.
					_irCamera.ZoomPercentageSet((float)(adjustedTarget.Zoom * MaxProtocolZoomValue));
				}
				catch (SDKException)
				{
				}
			}
			else
			{
				_camera.ZoomPercentageSet((float)(adjustedTarget.Zoom * MaxProtocolZoomValue));
			}

			if (_irCamera == null || ThermalZoomSlaveMode != ThermalZoomSlaveModes.Manual)
			{
				return;
			}

			// The zoom fraction is scaled to a percentage here, as on the relative path, so a
			// table step matches against the same scale on the two paths.
			short zoomLevel = GetIRZoomLevel(ThermalZoomLevels, adjustedTarget.Zoom * MaxProtocolZoomValue);
			if (_irZoom == zoomLevel)
			{
				return;
			}
				
			_irCamera.ElectronicZoomSet(zoomLevel);
			_irZoom = zoomLevel;
			Logger.Log($"FLIRIO - IR Zoom :[{_irZoom}]", this);
		}

		protected override Task AbsoluteManualCommand(SphericalCoordinate adjustedTarget)
		{
			if (!IsConnected || !_valvobexServer.IsControlOwned() || _ptz == null)
			{
				return Task.CompletedTask;
			}

			AbsoluteCommandHandler(adjustedTarget);

			return Task.CompletedTask;
		}

		protected override Task HandleAbsoluteCommand(SphericalCoordinate adjustedTarget, CameraAbsoluteCommand cameraAbsoluteCommand)
		{
			if (!IsConnected || !_valvobexServer.IsControlOwned() || _ptz == null)
			{
				return Task.CompletedTask;
			}

			AbsoluteCommandHandler(adjustedTarget);

			return Task.CompletedTask;
		}

		/// <summary>
		/// Keeps the current pan and tilt and changes only the zoom by sending them back through
		/// AbsoluteCommandHandler. If the position cannot be read, nothing is sent.
		/// </summary>
		protected override Task AbsoluteZoomCommand(float zoom)
		{
			if (!IsConnected || _ptz == null)
			{
				return Task.CompletedTask;
			}
			float currentPan = 0;
			float currentTilt = 0;

			try
			{
				_ptz.AzimuthElevationGet(ref currentPan, ref currentTilt);
			}
			catch (SDKException)
			{
				return Task.CompletedTask;
			}

			var target = new SphericalCoordinate
			{
				Pan = currentPan,
				Tilt = currentTilt,
				Zoom = zoom
			};
			AbsoluteCommandHandler(target);

			return Task.CompletedTask;
		}

		/// <summary>
		/// Returns the first step, in list order, whose OpticalZoomLevel is at or above the zoom,
		/// so a list in ascending order yields the lowest matching step. A zoom above every step,
		/// or an empty table, gives 0.
		/// </summary>
		private static short GetIRZoomLevel(IEnumerable<ValvobexTiZoomStep> zoomLevels, double zoom)
		{
			var step = zoomLevels.FirstOrDefault(l => zoom <= l.OpticalZoomLevel);
			if (step == null)
			{
				return 0;
			}
			return (short)step.TiZoomLevel;
		}
		
		/// <summary>
		/// Used both as the polling interval and as the delay before asking again after a release
		/// or an SDK error.
		/// </summary>
		public int AuthorityTimeout { get; set; }
		public List<ValvobexTiZoomStep> ThermalZoomLevels { get; set; }
		public ThermalZoomSlaveModes ThermalZoomSlaveMode { get; set; }
		public double MaxPanRateOfChange { get; set; }
		public double MaxTiltRateOfChange { get; set; }
		public double MaxZoomSpeed { get; set; }

		private bool _connected;
		private IR _irCamera;
		private short _irZoom;
		private readonly GalvazaTimer _requestControlTimer;
		private bool _zooming;
		private short _zoomCounts;
	}
}
