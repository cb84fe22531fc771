/*
 * Drives a networked pan-tilt unit with camera, lamp and audio through an HTTP JSON API, on top of
 * the CameraDriver base class. Health ticks from SendHealth create the HttpClient and sign in,
 * sign in again whenever the connection is marked faulted or the token is ten minutes old, and
 * publish health only while connected. Every device call goes through GetRequest or SendRequest.
 * Both refuse to send while unconnected or unauthorised, and both mark the connection faulted on
 * any failure, which makes the next health tick sign in again. Movement commands fan out into PTU,
 * light, camera and audio requests. Manual override flags set by CameraControlCommand hold back
 * the automatic lamp, volume and track behaviour.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Pelnetor.CameraProvider.Common.HyperSpike.Enums;
using Pelnetor.Core.Common.Cameras;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Enums;
using Pelnetor.SDK.Common.General;
using Pelnetor.SDK.Messaging.Interfaces;
using Pelnetor.SDK.Messaging.Messages;
using Logger = Pelnetor.SDK.Common.Core.Logger;
using JsonSerializer = System.Text.Json.JsonSerializer;
using JsonNamingPolicy = System.Text.Json.JsonNamingPolicy;
using JsonSerializerOptions = System.Text.Json.JsonSerializerOptions;
using JsonStringEnumConverter = System.Text.Json.Serialization.JsonStringEnumConverter;
using Pelnetor.SDK.Interfaces.Enums;

namespace Pelnetor.CameraProvider.Common.HyperSpike.Models
{
    public class HyperSpikeIO: CameraDriver
    {
        /// <summary>
        /// True after an automatic absolute command. Relative and manual absolute commands stop
        /// audio only when this is still true, so audio is silenced once on leaving auto mode
        /// rather than on every manual nudge.
        /// </summary>
        private bool _autoMode;
        /// <summary>
        /// Last relative zoom step sent, on the device's 0 to 100 scale. A value of 0 makes the
        /// next relative zoom read the current zoom from the device before adding the step.
        /// </summary>
        private double _lastRelativeZoom;
        /// <summary>
        /// Set by DoFaulted after any failed request, and cleared by any successful request or at
        /// the start of Authenticate. While set, IsConnected is false and every request is refused.
        /// </summary>
        private bool _connectionFaulted;
        private HttpClientHandler _httpClientHandler;
        private HttpClient _client;
        /// <summary>
        /// Time of the last successful sign-in in UTC. DateTime.MinValue makes IsAuthorised false.
        /// </summary>
        private DateTime _lastTokenUpdate;
        /// <summary>
        /// Track id to display name, refilled by GetTracks after each sign-in. It is used to name
        /// the current track in _status, falling back to the id when the id is not present.
        /// </summary>
        private Dictionary<string, string> _availableTracks;
        /// <summary>
        /// The single status object handed out by GetCameraMoveStatus. It is updated in place with
        /// the current track and the volume as a 0 to 1 fraction.
        /// </summary>
        private readonly HyperSpikeCameraStatus _status;
        /// <summary>
        /// Set by manual light commands other than LightAuto. While set, moves and zooms leave the
        /// lamp alone.
        /// </summary>
        private bool _overrideAutoLamp;
        /// <summary>
        /// Set by manual audio commands other than AudioAuto. While set, HandleAbsoluteCommand
        /// computes no volume, mute or play values.
        /// </summary>
        private bool _overrideAutoVolume;
        /// <summary>
        /// Set only after a manual track is accepted by the device. While set,
        /// HandleAbsoluteCommand keeps the track already in _status instead of picking one by
        /// threat level.
        /// </summary>
        private bool _overrideAutoTrack;
        /// <summary>
        /// Keeps a second Authenticate call from starting while one is already awaiting its reply.
        /// </summary>
        private bool _authenticating;
        /// <summary>
        /// Sunrise and sunset for one UTC date, UTC offset and site origin. IsNightTime reuses it
        /// until any of the three changes.
        /// </summary>
        private SunRiseSetTimes _cachedSunTimes;

        public string Url { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public bool HasLight { get; set; }
        public bool HasCamera { get; set; }
        public bool NightMode { get; set; }
        public HyperSpikeVolumeLevels VolumeLevel { get; set; }
        public LightActionPower LightPower { get; set; }
        /// <summary>
        /// A, B and C are the quadratic coefficients that AdjustLampZoom applies to the range value
        /// to get the lamp beam zoom.
        /// </summary>
        public double LampZoomCoefficentA { get; set; }
        public double LampZoomCoefficentB { get; set; }
        public double LampZoomCoefficentC { get; set; }
        public string WarningTrack { get; set; }
        public string ThreatTrack { get; set; }
        /// <summary>
        /// Multiplier applied to the computed audio volume before it is clamped to the range -120
        /// to 0.
        /// </summary>
        public double VolumeZoomFactor { get; set; }
        /// <summary>
        /// MinTilt and MaxTilt bound absolute tilt targets, and they are the end points that
        /// relative tilt drives toward.
        /// </summary>
        public double MinTilt { get; set; }
        public double MaxTilt { get; set; }

        /// <summary>
        /// Starts in auto mode with no token, and enables camera, lamp and night-only lamp by
        /// default. It then builds the command tree from the HyperSpikeCameraCommands enum.
        /// </summary>
        protected HyperSpikeIO()
        {
            _autoMode = true;
            _lastTokenUpdate = DateTime.MinValue;
            _availableTracks = new Dictionary<string, string>();
            _status = new HyperSpikeCameraStatus();
            VolumeZoomFactor = 1;
            FieldOfViewVisibility = FieldOfViewVisibility.Clover;
            HasCamera = true;
            HasLight = true;
            NightMode = true;

            AllowLatching = false;

            // Every enum value except the bare CommandGroup flag. The position of a value in this
            // list becomes its Index, and parents refer to that same position.
            var commands = Enum.GetValues(typeof(HyperSpikeCameraCommands)).Cast<HyperSpikeCameraCommands>()
                .Where(c => c != HyperSpikeCameraCommands.CommandGroup).ToList();

            // Group entries are the values that carry the CommandGroup bit. Each has no ParentId,
            // its Index is its position in the list and its CommandId is its numeric enum value.
            CameraCommands = commands.Where(c => c.HasFlag(HyperSpikeCameraCommands.CommandGroup)).Select(a =>
                new CameraCommandItem
                {
                    Index = (uint)commands.IndexOf(a),
                    CommandId = (uint)a,
                    Key = a.ToString()
                }).ToList();

            // For each leaf command, ParentId is the list position of the first group value that
            // contains the CommandGroup bit plus every bit of the leaf. A leaf therefore hangs
            // under the group whose bit mask covers it.
            CameraCommands.AddRange(commands.Where(c => !c.HasFlag(HyperSpikeCameraCommands.CommandGroup))
                .Select(c => new {
                    Command = c,
                    Parent = commands.IndexOf(commands.FirstOrDefault(g => g.HasFlag(HyperSpikeCameraCommands.CommandGroup | c)))
                }).Select(a =>
                    new CameraCommandItem
                    {
                        Index = (uint)commands.IndexOf(a.Command),
                        CommandId = (uint)a.Command,
                        Key = a.Command.ToString(),
                        ParentId = (uint)a.Parent
                    }));

        }

        public override async Task SendHealth()
        {
            // The first tick after Connect sets up the client and signs in.
            if (_client == null && RequestedConnectionState == ConnectionState.Connected)
            {
                // Connecting goes through the health timer. When a connection is requested but no
                // client exists, ConnectHandler builds the client and signs in.
                await ConnectHandler(CancellationToken.None);
            }
            else if (_connectionFaulted || !IsAuthorised)
            {
                // Signs in again after any failed request, or once the token is ten minutes old.
                // Authenticate returns at once if there is no client or a sign-in is already
                // running.
                await Authenticate();
            }

            // Health is published only when the client exists and the connection is not faulted,
            // so a failed sign-in also suppresses health until a later tick succeeds.
            if (!IsConnected || PubSubManager == null)
            {
                return;
            }

            PubSubManager.Publish(new HealthMessage(Id, Name, 6000, Guid.Empty, null, 0) { ExpectedUpdatePeriod = 7000 });
        }

        protected override async Task ConnectHandler(CancellationToken cancellationToken)
        {
            Url = Url.Replace(" ", "");
            if (!Url.EndsWith("/"))
            {
                Url += "/";
            }
            _httpClientHandler = new HttpClientHandler();
            // The callback accepts the server certificate only when there are no SSL policy
            // errors.
            _httpClientHandler.ServerCertificateCustomValidationCallback = ServerCertificateCustomValidationCallback;
            _client = new HttpClient(_httpClientHandler) {BaseAddress = new Uri(Url)};

            // Must run after _client is assigned, because Authenticate does nothing while the
            // client is null.
            await Authenticate();
        }
        private bool ServerCertificateCustomValidationCallback(HttpRequestMessage message, System.Security.Cryptography.X509Certificates.X509Certificate2 cert,
            System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors errors)
        {
            return errors == System.Net.Security.SslPolicyErrors.None;
        }

        protected override async Task<CameraDetailsCommand> GetCameraDetailsCommand()
        {
            // Adds the RTSP stream list and the current track map to the base details. Both
            // fetches return failure results rather than throwing when the device is unreachable.
            var details = await base.GetCameraDetailsCommand();
            details.RTSPStreams = await GetRTSPStreams();
            details.CameraDetails = new HyperSpikeCameraDetails
            {
                Tracks = await GetTracks()
            };
            return details;
        }

        private async Task<Dictionary<string, string>> GetTracks()
        {
            // The track list is fetched. The preprocessor wraps the raw body in an object, so a
            // body of [{...}] is parsed as {"Data":[{...}]} into TracksResponse.Data.
            var response = await GetRequest<TracksResponse>("api/storage/tracks", "",
                new List<HttpStatusCode> { HttpStatusCode.OK }, s => $"{{\"Data\":{s}}}");

            if (response.Success)
            {
                // A null Data gives an empty map. Duplicate _id values would make ToDictionary
                // throw an ArgumentException.
                _availableTracks = response.Data?.ToDictionary(d => d._id, d => d.Name) ?? new Dictionary<string, string>();
            }
            else
            {
                Logger.Log("Error fetching tracks - " + response.Error, this, LoggingLevel.Error);
                // On failure the old names are dropped, so track names in the status fall back to
                // their ids.
                _availableTracks.Clear();
            }

            return _availableTracks;
        }

        protected override async Task<List<string>> GetRTSPStreams()
        {
            var response = await GetRequest<CameraStreamResponse>("api/actions/camera/stream", "",
                new List<HttpStatusCode> { HttpStatusCode.OK });

            if (response.Success)
            {
                // The device reports one stream path. When the request fails, the base class's
                // stream list is returned instead.
                return new List<string> { response.Path };
            }

            Logger.Log("Error fetching RTSP streams - " + response.Error, this, LoggingLevel.Error);
            return await base.GetRTSPStreams();
        }

        protected override void DisconnectHandler()
        {
            // Removes the bearer header and resets the token time and fault flag before disposing.
            // With _client null, SendHealth builds a fresh client if a connection is still
            // requested.
            _client?.DefaultRequestHeaders.Clear();
            _lastTokenUpdate = DateTime.MinValue;
            _connectionFaulted = false;
            _client?.Dispose();
            _client = null;
        }

        protected override async Task HandleRelativeCommand(CameraRelativeCommand command)
        {
            // Any relative command ends auto mode. Audio is stopped only on the change from auto
            // to manual.
            if (_autoMode)
            {
                StopAudio();
            }
            _autoMode = false;

            // Auto mode is already left, even for a command that carries no change.
            if (!command.HasChanged)
            {
                return;
            }

            // Zoom takes priority: a command with a non-zero zoom speed sends no pan or tilt in
            // this call.
            if (Math.Abs(command.ZoomSpeed) > double.Epsilon)
            {
                if (HasCamera)
                {
                    // With no stored zoom, the current zoom is read first. For example, a device
                    // zoom of 40 with ZoomSpeed 2 sends 50, and a following ZoomSpeed of -1 sends
                    // 45 without reading again.
                    if (_lastRelativeZoom == 0)
                    {
                        // ContinueWith with an async lambda yields a Task<Task>. The await here
                        // finishes when the lambda reaches its own inner await, so the camera PUT
                        // may still be running when this method returns.
                        await GetRequest<CameraResponse>("api/actions/camera").ContinueWith(async t =>
                        {
                            if (!t.Result.Success)
                            {
                                Logger.Log("Failed to get camera response - " + t.Result.Error, this, LoggingLevel.Error);
                                return;
                            }

                            // The step is stored and sent clamped to the device range 0 to 100.
                            _lastRelativeZoom = Math.Max(0, Math.Min(100, t.Result.Zoom + command.ZoomSpeed * 5));

                            var response = await SendRequest<CameraRequest, CameraResponse>("api/actions/camera", new CameraRequest
                            {
                                FocusMode = FocusMode.Auto,
                                Zoom = (float)Math.Max(0, Math.Min(100, _lastRelativeZoom))
                            }, new List<HttpStatusCode> { HttpStatusCode.Accepted });

                            if (!response.Success)
                            {
                                Logger.Log("Failed to send camera request - " + response.Error, this, LoggingLevel.Error);
                            }
                        });
                    }
                    else
                    {
                        _lastRelativeZoom = Math.Max(0, Math.Min(100, _lastRelativeZoom + command.ZoomSpeed * 5));

                        var response = await SendRequest<CameraRequest, CameraResponse>("api/actions/camera", new CameraRequest
                        {
                            FocusMode = FocusMode.Auto,
                            Zoom = (float)Math.Max(0, Math.Min(100, _lastRelativeZoom))
                        }, new List<HttpStatusCode> { HttpStatusCode.Accepted });

                        if (!response.Success)
                        {
                            Logger.Log("Failed to send camera request - " + response.Error, this, LoggingLevel.Error);
                        }
                    }
                }
                else
                {
                    // Without a camera, the stored zoom is reset so a later zoom reads the device
                    // again.
                    _lastRelativeZoom = 0;
                }
            }
            else
            {
                // The request starts as a zero relative move at zero velocity on both axes. A stop
                // command sends it unchanged.
                var request = new PtuRequest
                {
                    Pan = new PtuValue { Rel = 0, Vel = 0 },
                    Tilt = new PtuValue { Rel = 0, Vel = 0 }
                };

                if (!command.IsStopCommand)
                {
                    if (Math.Abs(command.PanSpeed) > double.Epsilon)
                    {
                        // Pan moves half a turn in the direction of the speed, at ten times the
                        // speed. For example, PanSpeed 0.5 gives Rel 180 and Vel 5.
                        request.Pan.Rel = command.PanSpeed > 0 ? 180 : -180;
                        request.Pan.Vel = (float)command.PanSpeed * 10;
                    }
                    if (Math.Abs(command.TiltSpeed) > double.Epsilon)
                    {
                        // Tilt is sent as the distance to the limit in the direction of travel.
                        // With MaxTilt 30 and a current tilt of 10, a positive speed gives Rel 20.
                        // If the read fails, the current tilt is taken as 0.
                        var ptu = await GetRequest<PtuResponse>("api/actions/ptu", "", new List<HttpStatusCode> { HttpStatusCode.OK });
                        var currentTilt = ptu.Success ? ptu.Tilt?.Abs ?? 0 : 0;
                        request.Tilt.Rel = (float)((command.TiltSpeed > 0 ? MaxTilt : MinTilt) - currentTilt);
                        request.Tilt.Vel = (float)command.TiltSpeed * 10;
                    }
                }

                var ptuResponse = await SendRequest<PtuRequest, PtuResponse>("api/actions/ptu", request,
                    new List<HttpStatusCode> { HttpStatusCode.Accepted });

                if (!ptuResponse.Success)
                {
                    Logger.Log("Failed to send PTU request - " + ptuResponse.Error, this, LoggingLevel.Error);
                }
            }
        }
        protected override Task HandleAbsoluteCommand(SphericalCoordinate adjustedTarget, CameraAbsoluteCommand command)
        {
            // Absolute commands put the driver back in auto mode. The move is sent before any
            // audio decision.
            _autoMode = true;

            //zoom has already been adjusted
            HandleAbsoluteMove(adjustedTarget);

            // With both track and volume under manual control, audio is left untouched.
            if (_overrideAutoTrack && _overrideAutoVolume)
            {
                return Task.CompletedTask;
            }

            string trackId = null;
            if (!_overrideAutoTrack)
            {
                // None and Normal threats, and any unknown threat level, return without changing
                // audio. Warning and Threat only go on when a track is set up for that level.
                switch (command.CameraTarget.Threat)
                {
                    case ThreatTypes.None:
                    case ThreatTypes.Normal:
                        return Task.CompletedTask;
                    case ThreatTypes.Warning:
                        if (!string.IsNullOrEmpty(WarningTrack))
                        {
                            trackId = WarningTrack; 
                        }
                        break;
                    case ThreatTypes.Threat:
                        if (!string.IsNullOrEmpty(ThreatTrack))
                        {
                            trackId = ThreatTrack;
                        }
                        break;
                    default:
                        return Task.CompletedTask;
                }

                if (string.IsNullOrEmpty(trackId))
                {
                    return Task.CompletedTask;
                }

                // The status shows the track's name from the map, or the id itself when the map
                // has no entry for it.
                _status.CurrentTrackId = trackId;
                _status.CurrentTrackName = _availableTracks.ContainsKey(trackId) ? _availableTracks[trackId] : trackId;
            }

            float? volume = null;
            bool? mute = null, play = null; 

            if (!_overrideAutoVolume)
            {
                // Volumes run from -120 (silent) to 0 (loudest). Auto scales with the zoom's share
                // of the adjusted maximum zoom: at half the maximum it gives -120 × 0.5 = -60.
                switch (VolumeLevel)
                {
                    case HyperSpikeVolumeLevels.Off:
                        volume = -120;
                        mute = true;
                        play = false;
                        break;
                    case HyperSpikeVolumeLevels.Low:
                        volume = -100;
                        mute = false;
                        play = true;
                        break;
                    case HyperSpikeVolumeLevels.Medium:
                        volume = -40;
                        mute = false;
                        play = true;
                        break;
                    case HyperSpikeVolumeLevels.High:
                        volume = 0;
                        mute = false;
                        play = true;
                        break;
                    case HyperSpikeVolumeLevels.Auto:
                        volume = (float)(-120 * (1 - Math.Min(1, Math.Max(0, adjustedTarget.Zoom / AdjustZoom(MaxZoomRange)))));
                        mute = false;
                        play = true;
                        break;
                    default: 
                        throw new ArgumentOutOfRangeException();
                }

                // The factor multiplies a negative number, so a factor above 1 makes the sound
                // quieter. For example, -60 × 1.5 = -90, which is then clamped to -120..0.
                volume = volume * (float)VolumeZoomFactor;   
                //handle boundaries
                volume = Math.Max(-120, Math.Min(0, volume.Value));

                // Maps the volume to a fraction of full loudness: -120 gives 0, -60 gives 0.5 and
                // 0 gives 1.
                _status.Volume = (-120 - (double)volume.Value) / -120;
            }

            // Reads the device's audio state first, then sends Mute, Play and Track only where
            // they differ, so the track is not restarted when it is already playing. With volume
            // overridden, those values stay null and are left out of the JSON. Neither request is
            // awaited.
            GetRequest<ControlAudioResponse>("api/actions/audio")
                .ContinueWith(t =>
                {
                    if (!t.Result.Success)
                    {
                        Logger.Log("Failed to request audio control data - " + t.Result.Error, this, LoggingLevel.Error);
                        return;
                    }

                    SendRequest<ControlAudioRequest, ControlAudioResponse>("api/actions/audio", new ControlAudioRequest
                    {
                        Mute = t.Result.Audio.Mute == mute ? null : mute,
                        Play = t.Result.Audio.Playing == play ? null : play,
                        Track = t.Result.Audio.Media == _status.CurrentTrackId ? null : _status.CurrentTrackId,
                        Vol = volume
                    }, 
                    new List<HttpStatusCode> { HttpStatusCode.Accepted })
                        .ConfigureAwait(false);

                }).ConfigureAwait(false);

            return Task.CompletedTask;
        }

        protected override ICameraStatus GetCameraMoveStatus()
        {
            return _status;
        }

        protected override Task AbsoluteManualCommand(SphericalCoordinate adjustedTarget)
        {
            // A manual absolute move ends auto mode like a relative command does, stops audio on
            // that change, and sends the move without any audio change.
            if (_autoMode)
            {
                StopAudio();
            }
            _autoMode = false;

            //zoom has already been adjusted
            HandleAbsoluteMove(adjustedTarget);

            return Task.CompletedTask;
        }

        protected override Task AbsoluteZoomCommand(float zoom)
        {
            // The lamp follows the zoom only when a lamp is fitted, it is not under manual control
            // and its power is not Off. With NightMode set, it also has to be night at the site.
            if (HasLight && !_overrideAutoLamp && LightPower != LightActionPower.Off)
            {
                if (!NightMode || IsNightTime())
                {
                    // The lamp zoom runs from 0 to 99. In Auto, power is chosen from it: a lamp
                    // zoom of 49.5 (0.5 × 99) falls between 33 and 66 and gives Med.
                    var lampZoom = 99 * AdjustLampZoom(zoom);

                    var power = LightPower;
                    if (power == LightActionPower.Auto)
                    {
                        if (lampZoom < 33)
                        {
                            power = LightActionPower.Low;
                        }
                        else if (lampZoom < 66)
                        {
                            power = LightActionPower.Med;
                        }
                        else
                        {
                            power = LightActionPower.High;
                        }
                    }

                    SendRequest<LightActionRequest, LightStatusResponse>("api/actions/light", new LightActionRequest
                    {
                        Power = power,
                        Zoom = lampZoom
                    },
                        new List<HttpStatusCode> { HttpStatusCode.Accepted }).ConfigureAwait(false);
                }
            }

            if (HasCamera)
            {
                // The camera zoom is the given zoom times 100, with no clamp here. Neither the
                // lamp request nor the camera request is awaited.
                SendRequest<CameraRequest, CameraResponse>("api/actions/camera", new CameraRequest
                {
                    FocusMode = FocusMode.Auto,
                        Zoom = (float)zoom * 100
                },
                    new List<HttpStatusCode> { HttpStatusCode.Accepted }).ConfigureAwait(false);
            }

            return Task.CompletedTask;
        }

        private void StopAudio()
        {
            // Mutes, stops playback and sets the minimum volume in one unawaited request.
            SendRequest<ControlAudioRequest, ControlAudioResponse>("api/actions/audio", new ControlAudioRequest
            {
                Mute = true,
                Play = false,
                Vol = -120
            },
                new List<HttpStatusCode> { HttpStatusCode.Accepted }).ConfigureAwait(false);
        }

        private void HandleAbsoluteMove(SphericalCoordinate target)
        {
            // Pan is sent as given, while tilt is clamped into [MinTilt, MaxTilt]. Vel 0 is sent
            // on both axes.
            Logger.Log($"HyperSpike - Required angles (P/T/Z):[{target.Pan}], [{target.Tilt}], [{target.Zoom}]", this);

            var request = new PtuRequest
            {
                Pan = new PtuValue { Abs = (float)target.Pan, Vel = 0 },
                Tilt = new PtuValue { Abs = (float)Math.Max(MinTilt, Math.Min(MaxTilt, target.Tilt)), Vel = 0 },
            };

            // None of the PTU, lamp or camera requests in this method is awaited. The caller
            // returns before any reply, and failures show only in the log and through the fault
            // flag.
            SendRequest<PtuRequest, PtuResponse>("api/actions/ptu", request,
                new List<HttpStatusCode> { HttpStatusCode.Accepted }).ConfigureAwait(false);

            if (HasLight && !_overrideAutoLamp && LightPower != LightActionPower.Off)
            {
                if (!NightMode || IsNightTime())
                {
                    var lampZoom = 99 * AdjustLampZoom(target.Zoom);

                    var power = LightPower;
                    if (power == LightActionPower.Auto)
                    {
                        if (lampZoom < 33)
                        {
                            power = LightActionPower.Low;
                        }
                        else if (lampZoom < 66)
                        {
                            power = LightActionPower.Med;
                        }
                        else
                        {
                            power = LightActionPower.High;
                        }
                    }

                    SendRequest<LightActionRequest, LightStatusResponse>("api/actions/light", new LightActionRequest
                        {
                            Power = power,
                            Zoom = lampZoom
                        },
                        new List<HttpStatusCode> { HttpStatusCode.Accepted }).ConfigureAwait(false);
                }
            }

            if (HasCamera)
            {
                SendRequest<CameraRequest, CameraResponse>("api/actions/camera", new CameraRequest
                {
                        FocusMode = FocusMode.Auto,
                        Zoom = (float)target.Zoom * 100
                    },
                    new List<HttpStatusCode> { HttpStatusCode.Accepted }).ConfigureAwait(false);
            }

        }

        private bool IsNightTime()
        {
            // The offset is the local-time UTC offset in hours. The cache is rebuilt when the UTC
            // date, this offset or the site origin changes.
            var now = DateTime.UtcNow;
            var localtime = now.ToLocalTime();
            var offset = localtime.Subtract(now).TotalHours;

            if (_cachedSunTimes == null || _cachedSunTimes.Date != now.Date || 
                Math.Abs(_cachedSunTimes.UtcOffset - offset) > double.Epsilon || 
                !_cachedSunTimes.Coordinate.Equals(Topology.SiteConfiguration.Origin))
            {
                _cachedSunTimes = SunRiseSetTimes.ForDate(now, Topology.SiteConfiguration.Origin, false, offset);
            }

            // Night means the current UTC time is after the cached sunset or before the cached
            // sunrise.
            return _cachedSunTimes.Sunset  < now || _cachedSunTimes.Sunrise > now;
        }

        protected override async Task CameraControlCommand(CameraControlCommand command)
        {
            // Each block below matches when every set bit of the command is also set in that group
            // value. A command whose bits fit more than one group runs each matching block in
            // turn.
            var hyperSpikeCommand = (HyperSpikeCameraCommands) command.CommandId;
            if ((int) hyperSpikeCommand == ((int) HyperSpikeCameraCommands.LightGroup &
                                             (int) hyperSpikeCommand))
            {
                // Any light command takes the lamp off automatic control. LightAuto gives control
                // back but switches the lamp Off, and the next automatic move or zoom sets it
                // again.
                _overrideAutoLamp = true;

                LightActionPower actionPower;
                switch (hyperSpikeCommand)
                {
                    case HyperSpikeCameraCommands.LightOff:
                        actionPower = LightActionPower.Off;
                        break;
                    case HyperSpikeCameraCommands.LightLow:
                        actionPower = LightActionPower.Low;
                        break;
                    case HyperSpikeCameraCommands.LightMed:
                        actionPower = LightActionPower.Med;
                        break;
                    case HyperSpikeCameraCommands.LightHigh:
                        actionPower = LightActionPower.High;
                        break;
                    case HyperSpikeCameraCommands.LightAuto:
                        actionPower = LightActionPower.Off;
                        _overrideAutoLamp = false;
                        break;
                    default:
                        // An unmatched command returns from the whole method, so later group
                        // blocks are skipped.
                        return;
                }

                var lightResponse = await SendRequest<LightActionRequest, LightStatusResponse>("api/actions/light", new LightActionRequest { Power = actionPower },
                    new List<HttpStatusCode> { HttpStatusCode.Accepted });

                if (!lightResponse.Success)
                {
                    Logger.Log("Failed to send light action request - " + lightResponse.Error, this, LoggingLevel.Error);
                }
            }

            if ((int) hyperSpikeCommand == ((int) HyperSpikeCameraCommands.AudioGroup &
                                             (int) hyperSpikeCommand))
            {

                var volume = 0;
                var mute = false;
                bool? play = null;
                // Low, Med and High leave Play null, so playback is not started or stopped.
                // AudioAuto mutes and stops, then hands volume back to HandleAbsoluteCommand.
                _overrideAutoVolume = true;

                switch (hyperSpikeCommand)
                {
                    case HyperSpikeCameraCommands.AudioOff:
                        volume = -120;
                        mute = true;
                        play = false;
                        break;
                    case HyperSpikeCameraCommands.AudioLow:
                        volume = -100;
                        mute = false;
                        break;
                    case HyperSpikeCameraCommands.AudioMed:
                        volume = -40;
                        mute = false;
                        break;
                    case HyperSpikeCameraCommands.AudioHigh:
                        volume = 0;
                        mute = false;
                        break;
                    case HyperSpikeCameraCommands.AudioAuto:
                        volume = -120;
                        mute = true;
                        play = false;
                        _overrideAutoVolume = false;
                        break;
                    default:
                        return;
                }

                // The status is updated before the request, so it shows the new level even if the
                // device rejects it.
                _status.Volume = (-120f - volume) / -120f;

                var response = await SendRequest<ControlAudioRequest, ControlAudioResponse>("api/actions/audio", new ControlAudioRequest
                    {
                        Mute = mute,
                        Vol = volume,
                        Play = play
                    },
                    new List<HttpStatusCode> { HttpStatusCode.Accepted });

                if (!response.Success)
                {
                    Logger.Log("Failed to send audio control request - " + response.Error, this, LoggingLevel.Error);
                }
            }

            if ((int) hyperSpikeCommand == ((int) HyperSpikeCameraCommands.AudioTrackGroup &
                                             (int) hyperSpikeCommand))
            {
                // Returning to automatic track choice sends no request. The next threat-driven
                // absolute command picks the track.
                if (hyperSpikeCommand == HyperSpikeCameraCommands.AudioTrackAuto)
                {
                    _overrideAutoTrack = false;
                    return;
                }

                // The payload is sent as a track id. The override and the status change only when
                // the device accepts it.
                var response = await SendRequest<ControlAudioRequest, ControlAudioResponse>("api/actions/audio", new ControlAudioRequest
                    {
                        Track = command.Payload
                    },
                    new List<HttpStatusCode> { HttpStatusCode.Accepted });

                if (!response.Success)
                {
                    Logger.Log("Failed to send audio control request - " + response.Error, this, LoggingLevel.Error);
                }
                else
                {
                    _overrideAutoTrack = true;
                    _status.CurrentTrackId = command.Payload;
                    _status.CurrentTrackName = _availableTracks.ContainsKey(command.Payload)
                        ? _availableTracks[command.Payload]
                        : command.Payload;
                }
            }
        }

        private float AdjustLampZoom(double zoom)
        {
            // Evaluates a·r² + b·r + c, where r is the value returned by RangeFromZoomValue, and
            // clamps the result to 0..1. For example, A=0, B=0.01, C=0 and r=50 give 0.5.
            double zoomVal = RangeFromZoomValue(zoom);
            return (float)Math.Max(0, Math.Min(1, (LampZoomCoefficentA * (zoomVal * zoomVal))
                                                  + (LampZoomCoefficentB * zoomVal) + LampZoomCoefficentC));
        }

        public override bool IsConnected => _client != null && !_connectionFaulted;

        /// <summary>
        /// A token counts as valid for ten minutes after the last sign-in. DateTime.MinValue is far
        /// enough in the past to make this false.
        /// </summary>
        private bool IsAuthorised => DateTime.UtcNow.Subtract(_lastTokenUpdate).TotalMinutes < 10;   

        protected override async Task<SphericalCoordinate> GetCurrentCameraPosition()
        {
            // The base position supplies the rest of the coordinate. Only pan and tilt are
            // replaced with the device's absolute readings, and a missing reading is taken as 0.
            // Null is returned when the base has no position or the read fails.
            var lastPosition = await base.GetCurrentCameraPosition();

            if (lastPosition == null)
            {
                return null;
            }

            var ptzResponse = await GetRequest<PtuResponse>("api/actions/ptu", "", 
                new List<HttpStatusCode>{HttpStatusCode.OK});

            if (!ptzResponse.Success)
            {
                Logger.Log("Error fetching current PTZ position - "+ptzResponse.Error, this, LoggingLevel.Error);
                return null;
            }

            lastPosition.Pan = ptzResponse.Pan.Abs ?? 0;
            lastPosition.Tilt = ptzResponse.Tilt.Abs ?? 0;

            Logger.Log($"HyperSpike - Last Position (P/T/Z):[{lastPosition.Pan}], [{lastPosition.Tilt}]", this);
            return lastPosition;
        }

        protected override void ToggleWhiteLight(bool whiteLightState)
        {
            base.ToggleWhiteLight(whiteLightState);

            // After the base call updates WhiteLightState, an off state switches the lamp off
            // unless the lamp is under manual control. An on state sends nothing from here.
            if (HasLight && !WhiteLightState && !_overrideAutoLamp)
            {
                SendRequest<LightActionRequest, LightStatusResponse>("api/actions/light", new LightActionRequest { Power = LightActionPower.Off },
                    new List<HttpStatusCode> { HttpStatusCode.Accepted }).ConfigureAwait(false);
            }
        }    

        private async Task Authenticate()
        {
            if (_client == null || _authenticating)
            {
                return;
            }
            _authenticating = true;
            try
            {
                // The old bearer header is removed so it is not sent with the sign-in.
                _client.DefaultRequestHeaders.Remove("Authorization");
                // The fault is cleared before sending, because SendRequest refuses all requests
                // while IsConnected is false.
                _connectionFaulted = false;

                // The sign-in is a POST with requiresAuth false, since no valid token exists yet.
                // Only 200 counts as success.
                var response = await SendRequest<AuthorisationRequest, AuthorisationResponse>("api/user/authenticate",
                    new AuthorisationRequest { Password = Password, Username = UserName }, new List<HttpStatusCode> { HttpStatusCode.OK }, true, null, false);

                if (!response.Success)
                {
                    // A failed sign-in faults the connection again, so SendHealth publishes
                    // nothing and retries on the next tick.
                    DoFaulted();
                    Logger.Log("Failed to authenticate - " + response.Error, this, LoggingLevel.Error);
                }
                else
                {
                    _lastTokenUpdate = DateTime.UtcNow;
                    _client.DefaultRequestHeaders.Add("Authorization", "Bearer " + response.Token);
                    // The token must be stored before GetTracks, because GetRequest needs
                    // IsAuthorised to be true.
                    await GetTracks();
                }
            }
            finally
            {
                // The flag is cleared even when an exception escapes, so later ticks can sign in
                // again.
                _authenticating = false;
            }
        }

        private void DoFaulted()
        {
            // Makes both IsConnected and IsAuthorised false. Every request is refused until
            // SendHealth calls Authenticate.
            _connectionFaulted = true;
            _lastTokenUpdate = DateTime.MinValue;
        }

        private async Task<T> GetRequest<T>(string path, string parameters = null, ICollection<HttpStatusCode> successCodes = null, 
            Func<string, string> responsePreProcessor = null, bool requiresAuth = true) where T: HyperSpikeResponseMessage, new()
        {
            // A refused call returns a failure without touching the network and without faulting
            // the connection.
            if (!IsConnected || (requiresAuth && !IsAuthorised))
            {
                return new T
                {
                    Success = false,
                    Error = "No valid connection or not authorised"
                };
            }

            T response;
            try
            {
                // Parameters are appended to the path as given, so a caller must include any "?"
                // itself.
                response = await GetResponseMessage<T>(await _client.GetAsync(path + parameters), successCodes, responsePreProcessor);
            }
            catch (Exception e)
            {
                response = new T { Success = false, Error = e.Message };
            }

            // Success needs both an accepted status and an empty Error. Any other result,
            // including an unexpected status code or a thrown exception, faults the connection and
            // forces a new sign-in.
            if (response.Success && string.IsNullOrEmpty(response.Error))
            {
                _connectionFaulted = false;
                return response;
            }

            DoFaulted();
            Logger.Log("Could not get data from " + Url + path + ". " + response.Error, this, LoggingLevel.Error);
            return response;
        }

        private async Task<TU> SendRequest<T, TU>(string path, T request, 
            ICollection<HttpStatusCode> successCodes = null, bool usePost = false, 
            Func<string, string> responsePreProcessor = null, bool requiresAuth = true)
            where T : HyperSpikeRequestMessage
            where TU : HyperSpikeResponseMessage, new()
        {
            if (!IsConnected || (requiresAuth && !IsAuthorised))
            {
                return new TU
                {
                    Success = false,
                    Error = "No valid connection or not authorised"
                };
            }

            // The body is camel-cased JSON with null properties left out and enums written as
            // camel-case strings. For example, a ControlAudioRequest with only Vol set sends just
            // its vol field.
            var content = new ByteArrayContent(JsonSerializer.SerializeToUtf8Bytes(request, new JsonSerializerOptions
            {
                IgnoreNullValues = true,
                PropertyNameCaseInsensitive = true,
                PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
                Converters =
                {
                    new JsonStringEnumConverter(JsonNamingPolicy.CamelCase, true)
                }
            }));
            content.Headers.ContentType = new MediaTypeHeaderValue("application/json");

            TU response;
            try
            {
                // Requests are sent as PUT unless usePost is set. Only sign-in uses POST.
                if (usePost)
                {
                    response = await GetResponseMessage<TU>(
                        await _client.PostAsync(path,
                            content), successCodes, responsePreProcessor);
                }
                else
                {
                    response = await GetResponseMessage<TU>(
                        await _client.PutAsync(path,
                            content), successCodes, responsePreProcessor);
                }
            }
            catch (Exception e)
            {
                response = new TU { Success = false, Error = e.Message };
            }

            // Failure handling matches GetRequest: any failure faults the connection, and success
            // clears the fault flag.
            if (response.Success && string.IsNullOrEmpty(response.Error))
            {
                _connectionFaulted = false;
                return response;
            }

            DoFaulted();
            Logger.Log("Could not send " + typeof(T).Name + " request to " + Url + path + ". " + response.Error, this, LoggingLevel.Error);
            return response;
        }

        private static async Task<T> GetResponseMessage<T>(HttpResponseMessage response, ICollection<HttpStatusCode> successCodes = null,
            Func<string, string> responsePreProcessor = null) where T : HyperSpikeResponseMessage, new()
        {
            // With no list given, only 200 OK counts as success.
            if (successCodes == null)
            {
                successCodes = new List<HttpStatusCode>{HttpStatusCode.OK};
            }

            var data = await response.Content.ReadAsStringAsync();

            // The preprocessor runs only on success statuses, so error bodies are parsed as sent.
            if (successCodes.Contains(response.StatusCode) && responsePreProcessor != null)
            {
                data = responsePreProcessor.Invoke(data);
            }

            T responseMessage;
            try
            {
                responseMessage = JsonSerializer.Deserialize<T>(data, new JsonSerializerOptions
                {
                    IgnoreNullValues = true,
                    PropertyNameCaseInsensitive = true,
                    Converters =
                    {
                        new JsonStringEnumConverter(JsonNamingPolicy.CamelCase, true)
                    }
                });
                // Success comes from the status code and replaces any Success value in the body.
                responseMessage.Success = successCodes.Contains(response.StatusCode);
            }
            catch (Exception)
            {
                // A body that cannot be parsed becomes a failed response with the raw text as its
                // Error. This includes a literal null body, which fails when Success is set on the
                // null result.
                responseMessage = new T
                {
                    Success = false,
                    Error = data
                };
            }

            return responseMessage;
        }
    }


}
