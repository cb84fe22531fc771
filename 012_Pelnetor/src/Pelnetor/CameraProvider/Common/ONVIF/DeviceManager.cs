/*
 * Manages one ONVIF camera over SOAP. Connect rebuilds the device endpoint address and queries the
 * device for its capabilities and clock offset. It then creates the PTZ and media clients and
 * loads the media profiles with their RTSP URLs and PTZ ranges. From these it fixes the PTZ limits
 * that convert between caller fractions and device coordinates. Every camera call goes through
 * CallWebService, which spaces calls by the minimum command period and turns any exception into a
 * default result while recording when the connection first faulted. CheckConnection reads that
 * timestamp, and CreateClient builds the WCF binding and credentials for the chosen security mode
 * using the clock offset.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Security;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using Pelnetor.CameraProvider.Common.Behaviours;
using Pelnetor.CameraProvider.Common.ONVIF.StandardServices;
using Pelnetor.Core.Common.Interfaces;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;
using Pelnetor.SDK.Interfaces.Types;
using Pelnetor.SDK.Messaging.Messages;

namespace Pelnetor.CameraProvider.Common.ONVIF
{
    /// <summary>
    /// Class to manage a connection to a Onvif compliant camera
    /// </summary>
    public class DeviceManager : ICameraControlTarget, IUniqueObject
    {
        /// <summary>
        /// Camera clock minus local UTC, in seconds, measured during InterrogateDevice and handed
        /// to each PasswordBehavior that CreateClient attaches.
        /// </summary>
        private double _timeOffset;
        /// <summary>
        /// Label used in every log line; the constructor falls back to the IP address when no name
        /// is given.
        /// </summary>
        private readonly string _name;
        /// <summary>
        /// Device service client, recreated by every InterrogateDevice call and used for capability
        /// and clock queries.
        /// </summary>
        private OnvifDevice.DeviceClient _deviceClient;
        private OnvifPTZ.PTZClient _ptzClient;
        /// <summary>
        /// Second PTZ client, created only when Connect receives a slave profile token; it targets
        /// the same PTZ address as the main client and is used only by SlaveAbsoluteMove.
        /// </summary>
        private OnvifPTZ.PTZClient _ptzClientSlave;
        private OnvifMedia.MediaClient _mediaClient;
        /// <summary>
        /// Value-type limits that are mutated in place by Connect and read by the move and position
        /// methods; a default instance has all ranges null, so every conversion yields 0.
        /// </summary>
        private PTZLimits _ptzLimits;
        /// <summary>
        /// UTC time of the first failed service call since the last successful one; null means
        /// healthy. CallWebService sets and clears it, and CheckConnection compares it against a 15
        /// second window.
        /// </summary>
        private DateTime? _connectionFaulted = null;
        private readonly ILogger _logger;
        /// <summary>
        /// Starts true so CheckConnection reports false before the first connect. Connect sets it
        /// again and clears it only when it runs to the end, so an early return leaves it true.
        /// </summary>
        private bool _connecting = true;
        private UsernameInfo _credentials;
        /// <summary>
        /// Minimum gap in milliseconds between service calls; zero or less disables the spacing in
        /// both CanSendCommand and CallWebService.
        /// </summary>
        private readonly int _minimumCommandPeriod;
        /// <summary>
        /// Stamped by CallWebService just before each call is issued, whether or not the call later
        /// succeeds.
        /// </summary>
        private DateTime _lastServiceCall = DateTime.MinValue;
        /// <summary>
        /// Cache of (kind, display name, token) entries built by GetCommands; Connect resets it to
        /// null so the list is rebuilt after a reconnect.
        /// </summary>
        private List<Tuple<string, string, string>> _commands = null;

        /// <summary>
        /// The Capture Device Url
        /// </summary>
        public Uri Address { get; private set; }

        /// <summary>
        /// The Camera's capabilities
        /// </summary>
        public CameraCapabilities Capabilities { get; set; }

        /// <summary>
        /// The Camera's media profiles
        /// </summary>
        public List<OnvifMediaProfile> MediaProfiles { get; set; }

        /// <summary>
        /// The Selected Media Profile
        /// </summary>
        public OnvifMediaProfile SelectedMediaProfile { get; private set; }


        /// <summary>
        /// The Migration Selected Media Profile
        /// </summary>
        public OnvifMediaProfile SlaveSelectedMediaProfile { get; private set; }

        /// <summary>
        /// An Id for the device.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Can the camera be sent a command? (relevant if a minimum command delay applies)
        /// </summary>
        public bool CanSendCommand =>
            _minimumCommandPeriod > 0 ? _minimumCommandPeriod < (int) DateTime.UtcNow.Subtract(_lastServiceCall).TotalMilliseconds : true;

        /// <summary>
        /// Are RTSP streams available?
        /// </summary>
        public bool RTSPStreamsAvailable => Capabilities.RtspTcpSupported || Capabilities.RtpTcpSupported;

        /// <summary>
        /// Chooses the https scheme and the HTTPS transport with certificate settings in
        /// CreateClient. It is set by the constructor and overwritten by each Connect call.
        /// </summary>
        private bool _useTls;

        /// <summary>
        /// Construct a new Camera Connection instance
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="name"></param>
        /// <param name="ipAddress">The physical address</param>
        /// <param name="port">The port</param>
        /// <param name="httpConnectionLimit">The limit on HTTP connections to the device (manufacturer bug control)</param>
        /// <param name="useTls"></param>
        /// <param name="minimumCommandPeriod">Minimum delay between sending commands to device (workaround for cameras for which issuing rapid commands causes failure)</param>
        public DeviceManager(ILogger logger, string name, string ipAddress, ushort port = 80, int httpConnectionLimit = 20, bool useTls = false, int minimumCommandPeriod = 0)
        {
            _logger = logger;
            _useTls = useTls;
            // Falls back to the IP address so log lines always carry some identifier.
            _name = name ?? ipAddress;
            _minimumCommandPeriod = minimumCommandPeriod;

            // A malformed address makes the Uri constructor throw, so Address and MediaProfiles
            // stay null and the error is only logged.
            try
            {
                // Every ONVIF device here is reached at the fixed /onvif/device_service path on
                // the given port.
                Address = new Uri($"{(_useTls ? "https" : "http")}://{ipAddress}:{port}/onvif/device_service");
                // ServicePointManager settings are process-wide, so each new instance overwrites
                // them for every HTTP connection in the process, including the connection limit.
                ServicePointManager.SetTcpKeepAlive(false, 0, 0);
                ServicePointManager.ReusePort = true;
                ServicePointManager.DefaultConnectionLimit = httpConnectionLimit;
                ServicePointManager.Expect100Continue = false;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                // Starts empty so that GetRTSPStreams and GetCameraDetailsCommand have a list
                // before Connect loads the real profiles.
                MediaProfiles = new List<OnvifMediaProfile>();
                _logger?.Log($"Created new Onvif Device Manager with Uri: {Address} for {_name}.", this, LoggingLevel.Info);
            }
            catch (Exception ex)
            {
                _logger?.Log($"Error creating new Onvif Device Manager with Uri: {Address} for {_name}. $[{ex.Message}]", this, LoggingLevel.Info);
            }
        }

        /// <summary>
        /// Creates a fresh device client, then reads device capabilities and service capabilities
        /// into Capabilities. It also measures the camera clock offset. It returns false on
        /// cancellation, on a failed capabilities call, or on any exception, which is logged.
        /// </summary>
        private async Task<bool> InterrogateDevice(CancellationToken token, OnvifSecurity securityMode)
        {
            try
            {
                // The device client always targets Address, which Connect refreshes before calling
                // here.
                var serviceAddress = new EndpointAddress(Address);

                // Connect passes None instead of Auto here because the Auto branch of CreateClient
                // reads Capabilities, which may not exist yet on a first connection.
                _deviceClient = CreateClient<OnvifDevice.DeviceClient, OnvifDevice.Device>((binding) => new OnvifDevice.DeviceClient(binding, serviceAddress),
                    securityMode, _credentials);

                // CallWebService returns null on failure, which the following check turns into a
                // false result.
                var capabilitiesResult = await CallWebService(() => _deviceClient.GetCapabilitiesAsync(new OnvifDevice.CapabilityCategory[1]),
                    "Get Capabilities");

                if (token.IsCancellationRequested || capabilitiesResult == null)
                {
                    return false;
                }

                var deviceCapabilities = capabilitiesResult.Capabilities;

                // Service capabilities are optional: if this call fails, both authentication flags
                // below fall back to false, and Auto security in CreateClient then resolves to
                // None.
                OnvifDevice.DeviceServiceCapabilities finalServices = null;

                // CallWebService already swallows exceptions; this block additionally guards the
                // lambda and the await.
                try
                {
                    finalServices = await CallWebService(() => _deviceClient.GetServiceCapabilitiesAsync(),
                        "Get Service Capabilities");
                }
                catch (Exception ex)
                {
                    _logger.Log($"[{_name}] Error getting ONVIF service capabilities: " + ex.Message, this, LoggingLevel.Error);
                }


                if (token.IsCancellationRequested)
                {
                    return false;
                }

                // Media, Device and their nested IO, System and streaming parts are read without
                // null checks. A missing part throws and lands in the outer catch, so
                // interrogation fails. Only PTZ is optional, giving an empty PTZAddress.
                Capabilities = new CameraCapabilities
                {
                    PTZAddress = deviceCapabilities.PTZ?.XAddr ?? string.Empty,
                    MediaAddress = deviceCapabilities.Media.XAddr,
                    DeviceAddress = deviceCapabilities.Device.XAddr,
                    RelayOutputsAvailable = deviceCapabilities.Device.IO.RelayOutputsSpecified,
                    InputsAvailable = deviceCapabilities.Device.IO.InputConnectorsSpecified,
                    AutoDiscoveryAvailable = deviceCapabilities.Device.System.RemoteDiscovery,
                    RtpMulticastSupported = deviceCapabilities.Media.StreamingCapabilities.RTPMulticast,
                    RtspTcpSupported = deviceCapabilities.Media.StreamingCapabilities.RTP_RTSP_TCP,
                    RtpTcpSupported = deviceCapabilities.Media.StreamingCapabilities.RTP_TCP,
                    HTTPDigestSupported = finalServices?.Security.HttpDigest ?? false,
                    UsernameTokenSupported = finalServices?.Security.UsernameToken ?? false
                };

                _logger.Log($"[{_name}] {Capabilities}", this, LoggingLevel.Info);

                // This runs after Capabilities is set but before Connect creates the PTZ and media
                // clients, so those clients receive the fresh offset. The device client above was
                // built with the previous offset.
                var cameraTime = await GetCameraDateAndTime();

                // Example: a camera reporting 12:00:05 while local UTC is 12:00:00 gives an offset
                // of +5 seconds.
                _timeOffset = cameraTime.Subtract(DateTime.UtcNow).TotalSeconds;

                _logger.Log($"[{_name}] Time offset to camera {_timeOffset:F} seconds.", this, LoggingLevel.Info);

                return true;
            }
            catch (Exception ex)
            {
                _logger.Log(
                    $"[{_name}] Failed to interrogate Onvif device {Address}: {ex.Message}",
                    this, LoggingLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Reads the camera's UTC clock. It returns DateTime.MinValue when there is no device
        /// client or the call fails. Because it goes through CallWebService, it also refreshes the
        /// fault state, which is why CheckConnection uses it as a probe.
        /// </summary>
        public async Task<DateTime> GetCameraDateAndTime()
        {
            if (_deviceClient == null)
            {
                return DateTime.MinValue;
            }

            var deviceDate = await CallWebService(() => _deviceClient.GetSystemDateAndTimeAsync(),
                "GetSystemDateAndTime");

            if (deviceDate == null)
            {
                return DateTime.MinValue;
            }

            // Builds the time from the device's UTC date and time fields to whole-second
            // precision; the resulting DateTime has Kind Unspecified.
            var cameraTime = new DateTime(deviceDate.UTCDateTime.Date.Year, deviceDate.UTCDateTime.Date.Month, deviceDate.UTCDateTime.Date.Day, deviceDate.UTCDateTime.Time.Hour,
                 deviceDate.UTCDateTime.Time.Minute, deviceDate.UTCDateTime.Time.Second);
            return cameraTime;
        }

        /// <summary>
        /// Connect to the Device
        /// </summary>
        /// <param name="ipAddress">Ip Address of camera</param>
        /// <param name="port">Port to connect on</param>
        /// <param name="securityMode">Security Mode to use for communication with device</param>
        /// <param name="username">Username to connect with</param>
        /// <param name="password">Password to connect with</param>
        /// <param name="mediaProfileToken">Media Profile to connect with</param>
        /// <param name="slaveMediaProfileToken">Slave Media Profile to connect with</param>
        /// <param name="ptzConfig"></param>
        /// <param name="cancellationToken">An optional cancellation token</param>
        /// <param name="useTls"></param>
        /// <returns>Success/failure</returns>
        public async Task<bool> Connect(string ipAddress, ushort port, OnvifSecurity securityMode,
            string username, string password, string mediaProfileToken, string slaveMediaProfileToken,
            OnvifPTZConfiguration ptzConfig, bool useTls, CancellationToken cancellationToken)
        {
            // Marks a connection in progress so CheckConnection returns false until this method
            // finishes.
            _connecting = true;
            _useTls = useTls;
            // Recomputes the address so a changed IP, port or TLS setting takes effect; the device
            // client is rebuilt against it in InterrogateDevice.
            var tempAddress = new Uri($"{(_useTls ? "https" : "http")}://{ipAddress}:{port}/onvif/device_service");
            if (Address != tempAddress)
            {
                Address = tempAddress;
                _logger.Log($"[{_name}] Updated Onvif Device Manager address with Uri: {Address}.", this, LoggingLevel.Info);
            }

            // Credentials are stored before interrogation because CreateClient reads them for
            // every client it builds.
            _credentials = new UsernameInfo(username, password);
            // Auto is downgraded to None only for the device client; the PTZ and media clients
            // below receive the original mode, which CreateClient resolves from the capabilities
            // just read.
            if (!await InterrogateDevice(cancellationToken, securityMode == OnvifSecurity.Auto ? OnvifSecurity.None : securityMode))
            {
                return false;
            }

            // A successful interrogation clears any earlier fault time before the rest of the
            // setup runs.
            _connectionFaulted = null;


            // Clears the cached command list so presets and auxiliary commands are fetched again
            // for the current connection.
            _commands = null;

            // The PTZ client is needed before GetProfiles, because GetPTZConfigFromPTZProfile may
            // query PTZ nodes through it.
            if (!string.IsNullOrEmpty(Capabilities.PTZAddress))
            {
                _ptzClient = CreateClient<OnvifPTZ.PTZClient, OnvifPTZ.PTZ>((binding) => new OnvifPTZ.PTZClient(binding,
                    new EndpointAddress(Capabilities.PTZAddress)), securityMode, _credentials);
            }


            // MediaAddress has no empty check, unlike PTZAddress; every device is expected to
            // expose a media service.
            _mediaClient = CreateClient<OnvifMedia.MediaClient, OnvifMedia.Media>((binding) => new OnvifMedia.MediaClient(binding,
                new EndpointAddress(Capabilities.MediaAddress)), securityMode, _credentials);



            // GetProfiles returns an empty or partial list rather than null on failure or
            // cancellation.
            MediaProfiles = await GetProfiles(cancellationToken);

            if (MediaProfiles == null)
            {
                return false;
            }

            // With no token, the first profile that has a PTZ configuration is chosen. With a
            // token, SingleOrDefault picks the matching profile, gives null when none matches, and
            // throws InvalidOperationException if two profiles share the token.
            SelectedMediaProfile = string.IsNullOrEmpty(mediaProfileToken)
                ? MediaProfiles.FirstOrDefault(p => p.PTZProfile != null)
                : MediaProfiles.SingleOrDefault(p => p.Token == mediaProfileToken);


            // The slave client and profile are set up only when a slave token is given. The slave
            // client reuses the main PTZ address and security mode.
            if (!string.IsNullOrEmpty(slaveMediaProfileToken))
            {
                _ptzClientSlave = CreateClient<OnvifPTZ.PTZClient, OnvifPTZ.PTZ>((binding) => new OnvifPTZ.PTZClient(binding,
                new EndpointAddress(Capabilities.PTZAddress)), securityMode, _credentials);

                // The slave profile's own PTZ ranges are not used; SlaveAbsoluteMove converts zoom
                // with the main profile's limits.
                SlaveSelectedMediaProfile = MediaProfiles.SingleOrDefault(p => p.Token == slaveMediaProfileToken);
            }


            _logger.Log($"[{_name}] Selected media profile is: [{SelectedMediaProfile?.Name ?? "N/A"}] selected PTZ profile: [{SelectedMediaProfile?.PTZProfile?.Name ?? "N/A"}] with limits: [{SelectedMediaProfile?.PTZProfile?.PTZConfiguration.ToString() ?? "N/K"}]", this, LoggingLevel.Debug);

            // Device-reported ranges from the selected profile are applied first. The explicit
            // overrides below then replace individual axes, so a configured override always wins
            // over what the camera reports.
            if (SelectedMediaProfile?.PTZProfile != null)
            {
                _ptzLimits.PanRange = new OnvifDevice.FloatRange
                {
                    Min = SelectedMediaProfile.PTZProfile.PTZConfiguration.MinPan,
                    Max = SelectedMediaProfile.PTZProfile.PTZConfiguration.MaxPan
                };
                _ptzLimits.TiltRange = new OnvifDevice.FloatRange
                {
                    Min = SelectedMediaProfile.PTZProfile.PTZConfiguration.MinTilt,
                    Max = SelectedMediaProfile.PTZProfile.PTZConfiguration.MaxTilt
                };
                _ptzLimits.ZoomRange = new OnvifDevice.FloatRange
                {
                    Min = SelectedMediaProfile.PTZProfile.PTZConfiguration.MinZoom,
                    Max = SelectedMediaProfile.PTZProfile.PTZConfiguration.MaxZoom
                };
            }

            // Each axis is replaced only when its PTZOverride flag is set. For example, a config
            // flagged Zoom alone keeps the camera's pan and tilt ranges but uses the configured
            // zoom range.
            if (ptzConfig != null)
            {
                if (ptzConfig.OverridesPresent.HasFlag(PTZOverride.Pan))
                {
                    _ptzLimits.PanRange = new OnvifDevice.FloatRange
                    {
                        Min = ptzConfig.MinPan,
                        Max = ptzConfig.MaxPan
                    };
                }
                if (ptzConfig.OverridesPresent.HasFlag(PTZOverride.Tilt))
                {
                    _ptzLimits.TiltRange = new OnvifDevice.FloatRange
                    {
                        Min = ptzConfig.MinTilt,
                        Max = ptzConfig.MaxTilt
                    };
                }
                if (ptzConfig.OverridesPresent.HasFlag(PTZOverride.Zoom))
                {
                    _ptzLimits.ZoomRange = new OnvifDevice.FloatRange
                    {
                        Min = ptzConfig.MinZoom,
                        Max = ptzConfig.MaxZoom
                    };
                }
            }

            _logger.Log($"[{_name}] Using PTZ config: {_ptzLimits}", this, LoggingLevel.Debug);


            // Only reached when every step succeeded, so any early return above leaves _connecting
            // true.
            _connecting = false;

            // Failed calls during profile loading set _connectionFaulted, so the method reports
            // failure even though a profile list was produced.
            return !_connectionFaulted.HasValue;
        }

        /// <summary>
        /// Get the list of valid profiles for this device
        /// </summary>
        /// <returns></returns>
        private async Task<List<OnvifMediaProfile>> GetProfiles(CancellationToken token)
        {
            // Returns the profiles collected so far on cancellation or failure, never null. A
            // profile whose stream URI cannot be fetched is left out entirely.
            var profiles = new List<OnvifMediaProfile>();
            var response = await CallWebService(() => _mediaClient.GetProfilesAsync(), "GetProfiles");

            // A failed GetProfiles call yields an empty list rather than null.
            if (token.IsCancellationRequested || response == null)
            {
                return profiles;
            }

            // Each profile costs one GetStreamUri call and possibly one GetNode call, and each
            // call is spaced by the minimum command period.
            foreach (var profile in response.Profiles)
            {
                if (token.IsCancellationRequested)
                {
                    return profiles;
                }

                _logger.Log($"[{_name}] Found media profile: {profile.Name} with PTZ Config: {profile.PTZConfiguration?.Name ?? "None"}",
                    this, LoggingLevel.Info);

                // Requests an RTSP-over-unicast stream URI for this profile token.
                var streamUriResult = await CallWebService(() => _mediaClient.GetStreamUriAsync(new OnvifMedia.StreamSetup
                    {
                        Stream = OnvifMedia.StreamType.RTPUnicast,
                        Transport = new OnvifMedia.Transport
                        {
                            Protocol = OnvifMedia.TransportProtocol.RTSP
                        }
                    },
                    profile.token), "GetStreamUri");

                // The PTZ configuration is resolved only when the profile has one; otherwise
                // PTZProfile stays null, and Connect's default profile choice skips it.
                if (streamUriResult != null)
                {
                    profiles.Add(new OnvifMediaProfile
                    {
                        Name = profile.Name,
                        Token = profile.token,
                        RTSPUrl = streamUriResult.Uri,
                        PTZProfile = profile.PTZConfiguration == null
                            ? null
                            : new OnvifPTZProfile
                            {
                                Name = profile.PTZConfiguration.Name,
                                Token = profile.PTZConfiguration.NodeToken,
                                PTZConfiguration = await GetPTZConfigFromPTZProfile(profile.PTZConfiguration)
                            }
                    });
                }
            }

            return profiles;
        }

        /// <summary>
        /// Turns a profile's PTZ configuration into an OnvifPTZConfiguration flagged as a Pan and
        /// Tilt override. Zoom is flagged only when zoom limits are found. Connect applies these
        /// values as the device-reported ranges.
        /// </summary>
        private async Task<OnvifPTZConfiguration> GetPTZConfigFromPTZProfile(OnvifMedia.PTZConfiguration ptzConfig)
        {
            // Pan and Tilt are always marked as present because both branches below always fill
            // them, falling back to -1..1 when a range is missing.
            var formedPtzConfig = new OnvifPTZConfiguration { OverridesPresent = PTZOverride.Pan | PTZOverride.Tilt };
            // Without pan/tilt limits in the profile, the limits are read from the PTZ node's
            // generic position spaces using the configuration's NodeToken.
            if (ptzConfig.PanTiltLimits == null) //Dahua cameras
            {
                var limits = await GetLimitsFromNodes(ptzConfig.NodeToken);
                formedPtzConfig.MinPan = limits.PanRange?.Min ?? -1;
                formedPtzConfig.MaxPan = limits.PanRange?.Max ?? 1;
                formedPtzConfig.MinTilt = limits.TiltRange?.Min ?? -1;
                formedPtzConfig.MaxTilt = limits.TiltRange?.Max ?? 1;
                if (limits.ZoomRange != null)//Some Dahuas don't do zoom
                {
                    formedPtzConfig.MinZoom = limits.ZoomRange.Min;
                    formedPtzConfig.MaxZoom = limits.ZoomRange.Max;
                    formedPtzConfig.OverridesPresent |= PTZOverride.Zoom;
                }

            }
            else
            {
                // The X range of PanTiltLimits gives pan and the Y range gives tilt; a missing
                // range falls back to -1..1.
                formedPtzConfig.MinPan = ptzConfig.PanTiltLimits.Range?.XRange?.Min ?? -1;
                formedPtzConfig.MaxPan = ptzConfig.PanTiltLimits.Range?.XRange?.Max ?? 1;
                formedPtzConfig.MinTilt = ptzConfig.PanTiltLimits.Range?.YRange?.Min ?? -1;
                formedPtzConfig.MaxTilt = ptzConfig.PanTiltLimits.Range?.YRange?.Max ?? 1;
                // A zoom limits object without a range still enables zoom, with the fallback range
                // 0..1.
                if (ptzConfig.ZoomLimits != null)//Allow none zoom cameras
                {
                    formedPtzConfig.MinZoom = ptzConfig.ZoomLimits?.Range?.XRange?.Min ?? 0;
                    formedPtzConfig.MaxZoom = ptzConfig.ZoomLimits?.Range?.XRange?.Max ?? 1;
                    formedPtzConfig.OverridesPresent |= PTZOverride.Zoom;
                }

            }

            return formedPtzConfig;
        }

        /// <summary>
        /// Reports false while a connection is in progress. Otherwise it sends a clock request to
        /// refresh the fault state. It reports healthy when there is no fault or the first fault is
        /// less than 15 seconds old, so brief outages are tolerated.
        /// </summary>
        public async Task<bool> CheckConnection()
        {
            if (_connecting)
            {
                return false;
            }

            // The returned time is ignored; only the side effect on _connectionFaulted matters.
            await GetCameraDateAndTime();

            return !_connectionFaulted.HasValue || DateTime.UtcNow.Subtract(_connectionFaulted.Value).TotalSeconds < 15;
        }

        /// <summary>
        /// Stops both pan/tilt and zoom motion on the selected profile. It returns false when the
        /// call fails, because CallWebService's default for bool is false.
        /// </summary>
        public async Task<bool> StopContinuous()
        {
            return await CallWebService(async () =>
            {
                await _ptzClient.StopAsync(SelectedMediaProfile.Token, true, true);
                return true;
            }, "StopContinuous");
        }

        /// <summary>
        /// Sends raw speeds straight to the device without passing them through _ptzLimits. A null
        /// timeout leaves the duration to the device. It returns whether a response object came
        /// back.
        /// </summary>
        public async Task<bool> ContinuousMove(float panSpeed, float tiltSpeed, float zoomSpeed)
        {
            var response = await CallWebService(() =>
                _ptzClient.ContinuousMoveAsync(SelectedMediaProfile.Token,
                    new OnvifPTZ.PTZSpeed
                    {
                        PanTilt = new OnvifPTZ.Vector2D
                        {
                            x = panSpeed,
                            y = tiltSpeed
                        },
                        Zoom = new OnvifPTZ.Vector1D
                        {
                            x = zoomSpeed
                        }
                    },
                    null),
                "ContinuousMove");

            SetOutputRelay();

            return response != null;
        }

        /// <summary>
        /// Same request as StopContinuous; only the log description differs.
        /// </summary>
        public async Task<bool> Stop()
        {
            return await CallWebService(async () =>
                {
                    await _ptzClient.StopAsync(SelectedMediaProfile.Token, true, true);
                    return true;
                },
                "StopAbsolute");
        }

        /// <summary>
        /// Continuous move with only a zoom speed set, so pan and tilt are not included in the
        /// request.
        /// </summary>
        public async Task<bool> Zoom(float zoom)
        {
            var response = await CallWebService(() =>
                _ptzClient.ContinuousMoveAsync(SelectedMediaProfile.Token,
                    new OnvifPTZ.PTZSpeed
                    {
                        Zoom = new OnvifPTZ.Vector1D
                        {
                            x = zoom
                        }
                    },
                    null),
                "Zoom");

            SetOutputRelay();

            return response != null;
        }

        /// <summary>
        /// Reads the current device position and converts it to fractions of the configured ranges.
        /// It returns null when the status call fails or carries no position.
        /// </summary>
        public async Task<IVector3> GetAbsolutePosition()
        {
            var positionResponse = await CallWebService(() => _ptzClient.GetStatusAsync(SelectedMediaProfile.Token), "GetAbsolutePosition");

            var vector = positionResponse?.Position;

            if (vector == null)
            {
                return null;
            }

            // RequestFromPTZ reads PanTilt and Zoom from the vector, so a status without a PanTilt
            // or Zoom part throws here, outside CallWebService.
            var absolutePosition = new Vector3
            {
                X = _ptzLimits.RequestFromPTZ(PTZAction.Pan, vector),
                Y = _ptzLimits.RequestFromPTZ(PTZAction.Tilt, vector),
                Z = _ptzLimits.RequestFromPTZ(PTZAction.Zoom, vector)
            };

            return absolutePosition;
        }

        /// <summary>
        /// URLs come back in profile order, or null when MediaProfiles is null.
        /// </summary>
        public Task<List<string>> GetRTSPStreams()
        {
            return Task.FromResult(MediaProfiles?.Select(p => p.RTSPUrl).ToList());
        }

        /// <summary>
        /// Fills the command object with the profile tokens and their RTSP URLs in the same order.
        /// </summary>
        public async Task GetCameraDetailsCommand(CameraDetailsCommand details)
        {
            details.MediaProfileTokens = MediaProfiles.Select(m => m.Token).ToList();
            details.RTSPStreams = await GetRTSPStreams();
        }

        /// <summary>
        /// Drives to the requested minimum tilt and then to the maximum tilt, given as fractions
        /// that AbsoluteMove maps into the tilt range. It waits for the camera to settle each time
        /// and returns the settled raw device tilt values, not fractions. It returns null if any
        /// status poll fails.
        /// </summary>
        public async Task<Tuple<float, float>> GetTiltLimits(float minTilt, float maxTilt)
        {
            var isMoving = true;
            float actualMinTilt = 0, actualMaxTilt = 0;

            // The move result is ignored; settling is detected only by polling the position.
            await AbsoluteMove(0, minTilt, 0);
            // The -100 sentinel is far from any generic position value, so the first poll always
            // counts as moving.
            float lastPosition = -100;

            while (isMoving)
            {
                // Polls every 500 ms, on top of any minimum command period that CallWebService
                // imposes.
                await Task.Delay(500);
                var positionResult = await CallWebService(() => _ptzClient.GetStatusAsync(SelectedMediaProfile.Token), "GetTiltLimitsMin");

                if (positionResult == null)
                {
                    return null;
                }

                // Motion counts as stopped once two consecutive readings differ by 0.0001 or less.
                // For example, 0.4500 followed by 0.45005 stops the loop and records 0.45005.
                isMoving = Math.Abs(positionResult.Position.PanTilt.y - lastPosition) > 0.0001;

                if (!isMoving)
                {
                    actualMinTilt = positionResult.Position.PanTilt.y;
                }

                lastPosition = positionResult.Position.PanTilt.y;
            }

            // The maximum sweep repeats the same settling loop with the sentinel reset.
            await AbsoluteMove(0, maxTilt, 0);

            isMoving = true;
            lastPosition = -100;

            while (isMoving)
            {
                await Task.Delay(500);
                var positionResult = await CallWebService(() => _ptzClient.GetStatusAsync(SelectedMediaProfile.Token), "GetTiltLimitsMax");

                if (positionResult == null)
                {
                    return null;
                }

                isMoving = Math.Abs(positionResult.Position.PanTilt.y - lastPosition) > 0.0001;

                if (!isMoving)
                {
                    actualMaxTilt = positionResult.Position.PanTilt.y;
                }

                lastPosition = positionResult.Position.PanTilt.y;
            }

            // Item1 is the settled minimum and Item2 the settled maximum, both in device tilt
            // units.
            return new Tuple<float, float>(actualMinTilt, actualMaxTilt);
        }

        /// <summary>
        /// Takes pan, tilt and zoom as fractions of the configured ranges and converts each with
        /// RequestToPTZ. It then sends an absolute move at speed 1.0 on every axis, returning false
        /// if the call fails.
        /// </summary>
        public async Task<bool> AbsoluteMove(float pan, float tilt, float requestedZoom)
        {
            return await CallWebService(async () =>
            {
                // Zoom is left out of the request when the zoom range is missing or has zero
                // width, so such cameras only receive pan and tilt.
                var position = new OnvifPTZ.PTZVector
                {
                    PanTilt = new OnvifPTZ.Vector2D
                    {
                        x = _ptzLimits.RequestToPTZ(PTZAction.Pan, pan),
                        y = _ptzLimits.RequestToPTZ(PTZAction.Tilt, tilt)
                    },
                    Zoom = _ptzLimits.CanZoom ? new OnvifPTZ.Vector1D { x = _ptzLimits.RequestToPTZ(PTZAction.Zoom, requestedZoom) } : null
                };

                // Used only for the log line, with 0 standing in for an omitted zoom.
                var zoomSetting = position.Zoom?.x ?? 0;
                _logger.Log($"[{_name}] Required Angle % (P/T/Z):" +
                            $"[{pan:0.000000}], [{tilt:0.000000}], [{requestedZoom:0.000000}] " +
                            $"Protocol (P/T/Z):" +
                            $"[{position.PanTilt.x:0.000000},{position.PanTilt.y:0.000000},{zoomSetting:0.000000}]", this, LoggingLevel.Debug);
                // Unlike the other PTZ methods, this uses SelectedMediaProfile?.Token, so a
                // missing profile sends a null token instead of throwing before the call.
                await _ptzClient.AbsoluteMoveAsync(SelectedMediaProfile?.Token, position,
                    new OnvifPTZ.PTZSpeed
                    {
                        PanTilt = new OnvifPTZ.Vector2D { x = 1.0f, y = 1.0f },
                        Zoom = new OnvifPTZ.Vector1D { x = 1.0f }
                    });
                SetOutputRelay();

                return true;
            }, "AbsoluteMove");
        }

        /// <summary>
        /// Returns false without contacting the camera when there is no usable zoom range.
        /// Otherwise it sends an absolute move containing only the zoom component.
        /// </summary>
        public async Task<bool> AbsoluteZoom(float requestedZoom)
        {
            // Because of this check, the CanZoom test inside the lambda always holds.
            if (!_ptzLimits.CanZoom) return false;

            return await CallWebService(async () =>
            {
                var position = new OnvifPTZ.PTZVector
                {
                    Zoom = _ptzLimits.CanZoom ? new OnvifPTZ.Vector1D { x = _ptzLimits.RequestToPTZ(PTZAction.Zoom, requestedZoom) } : null
                };

                var zoomSetting = position.Zoom?.x ?? 0;
                _logger.Log($"[{_name}] Required Zoom: [{requestedZoom:0.000000}] Protocol Zoom:[{zoomSetting:0.000000}]", this, LoggingLevel.Debug);
                await _ptzClient.AbsoluteMoveAsync(SelectedMediaProfile?.Token, position,
                    new OnvifPTZ.PTZSpeed
                    {
                        Zoom = new OnvifPTZ.Vector1D { x = 1.0f }
                    });
                SetOutputRelay();

                return true;
            }, "AbsoluteZoom");
        }

        /// <summary>
        /// Zooms the slave profile through the slave PTZ client, converting the fraction with the
        /// main profile's zoom limits. It returns false when no slave client was created at
        /// Connect.
        /// </summary>
        public async Task<bool> SlaveAbsoluteMove(float requestedZoom)
        {
            if (_ptzClientSlave == null) return false;

            return await CallWebService(async () =>
            {
                var position = new OnvifPTZ.PTZVector
                {
                    Zoom = _ptzLimits.CanZoom ? new OnvifPTZ.Vector1D { x = _ptzLimits.RequestToPTZ(PTZAction.Zoom, requestedZoom) } : null
                };

                var zoomSetting = position.Zoom?.x ?? 0;
                _logger.Log($"[{_name}] Required Zoom:[{requestedZoom}] Protocol Zoom:[{zoomSetting}]", this, LoggingLevel.Debug);
                // An empty PTZSpeed leaves the movement speed to the device, unlike the 1.0 speeds
                // in AbsoluteZoom.
                await _ptzClientSlave.AbsoluteMoveAsync(SlaveSelectedMediaProfile?.Token, position,
                    new OnvifPTZ.PTZSpeed());
                SetOutputRelay();

                return true;
            }, "SlaveAbsoluteZoom");
        }

        /// <summary>
        /// Moves to a preset by token, with an empty speed so the device uses its own default
        /// speed.
        /// </summary>
        public async Task<bool> SendPreset(string presetToken)
        {
            return await CallWebService(async () =>
            {
                _logger.Log($"[{_name}] GotoPreset [{presetToken}]", this, LoggingLevel.Debug);
                await _ptzClient.GotoPresetAsync(SelectedMediaProfile.Token, presetToken, new OnvifPTZ.PTZSpeed());
                return true;
            }, "GotoPreset");
        }

        /// <summary>
        /// Sends an auxiliary command string exactly as listed by GetCommands.
        /// </summary>
        public async Task<bool> SendAux(string auxToken)
        {
            return await CallWebService(async () =>
            {
                _logger.Log($"[{_name}] SendAux [{auxToken}]", this, LoggingLevel.Debug);
                await _ptzClient.SendAuxiliaryCommandAsync(SelectedMediaProfile.Token, auxToken);
                return true;
            }, "SendAuxiliaryCommand");
        }

        /// <summary>
        /// Builds and caches the list of commands the camera offers. Presets are stored as
        /// ("Preset", name, token) and the first PTZ node's auxiliary commands as ("Aux", command,
        /// command). The cached list is returned until Connect clears it.
        /// </summary>
        public async Task<List<Tuple<string, string, string>>> GetCommands()
        {
            // The same list instance is returned to every caller once built.
            if (_commands != null)
            {
                return _commands;
            }
            try
            {
                var presetsResult = await CallWebService(() => _ptzClient.GetPresetsAsync(SelectedMediaProfile.Token), "GetPresets");

                // A failed presets call returns an uncached empty list, so the next call tries
                // again.
                if (presetsResult == null)
                {
                    return new List<Tuple<string, string, string>>();
                }

                // The cache is assigned before the node query, so a failure after this point still
                // leaves the preset entries cached.
                _commands = new List<Tuple<string, string, string>>();
                if (presetsResult.Preset != null && presetsResult.Preset.Length > 0)
                {
                    // Only presets whose PTZPosition is null are added.
                    foreach (var preset in presetsResult.Preset.Where(p => p.PTZPosition == null))
                    {
                        _commands.Add(new Tuple<string, string, string>("Preset", preset.Name, preset.token));
                    }
                }

                // Auxiliary commands are taken from the node list rather than from presets;
                // cameras without nodes keep just the preset entries.
                var nodesResult = await CallWebService(() => _ptzClient.GetNodesAsync(), "GetNodes");

                if (nodesResult?.PTZNode == null || !nodesResult.PTZNode.Any())
                {
                    return _commands; // Return list in case of cameras that can return presets but have no nodes
                }

                // Only the first node's auxiliary commands are used.
                var auxCommands = nodesResult.PTZNode[0].AuxiliaryCommands;

                if (auxCommands == null)
                {
                    return _commands; // Again, return list in case of cameras without PTZ capability but which do have presets
                }

                foreach (var aux in auxCommands)
                {
                    _commands.Add(new Tuple<string, string, string>("Aux", aux, aux));
                }

                return _commands;
            }
            catch (Exception e)
            {
                // After an exception an empty list is cached, so no retry happens until the next
                // Connect.
                _commands = new List<Tuple<string, string, string>>();
                _logger.Log($"[{_name}] Error creating the command list. " + e.Message, this, LoggingLevel.Error);
                return _commands;
            }
        }


        /// <summary>
        /// Reads absolute position ranges from a PTZ node's generic spaces. It returns a PTZLimits
        /// whose missing ranges stay null, which GetPTZConfigFromPTZProfile turns into its -1..1
        /// defaults.
        /// </summary>
        private async Task<PTZLimits> GetLimitsFromNodes(string ptzProfileToken)
        {
            _logger.Log(
            $"[{_name}] Retreiving PTZ limits from Nodes for PTZ profile with token: [{ptzProfileToken}].", this, LoggingLevel.Debug);

            // Returned as-is when the node call fails, so all three ranges are null.
            var limits = new PTZLimits();
            var nodesResult = await CallWebService(() => _ptzClient.GetNodeAsync(ptzProfileToken), "GetNode");

            if (nodesResult == null)
            {
                return limits;
            }

            var spaces = nodesResult.SupportedPTZSpaces;

            // Only the generic zoom position space is considered; other zoom spaces are ignored.
            var absZoomSpace = spaces?.AbsoluteZoomPositionSpace?.FirstOrDefault(s => s.URI == "http://www.onvif.org/ver10/tptz/ZoomSpaces/PositionGenericSpace");
            if (absZoomSpace != null)
            {
                limits.ZoomRange = new OnvifDevice.FloatRange { Min = absZoomSpace.XRange.Min, Max = absZoomSpace.XRange.Max };
            }

            var absPtSpace = spaces?.AbsolutePanTiltPositionSpace?.FirstOrDefault(s => s.URI == "http://www.onvif.org/ver10/tptz/PanTiltSpaces/PositionGenericSpace");
            // Zoom is found independently, so a node with a generic zoom space but no generic
            // pan/tilt space returns with only ZoomRange set.
            if (absPtSpace == null)
            {
                return limits;
            }
            // The generic pan/tilt space carries pan in its X range and tilt in its Y range.
            limits.PanRange = new OnvifDevice.FloatRange { Min = absPtSpace.XRange.Min, Max = absPtSpace.XRange.Max };
            limits.TiltRange = new OnvifDevice.FloatRange { Min = absPtSpace.YRange.Min, Max = absPtSpace.YRange.Max };

            _logger.Log(
                $"[{_name}] Found PTZ limits from Nodes for PTZ profile with token: [{ptzProfileToken}] - [{limits}].", this, LoggingLevel.Debug);

            return limits;
        }

        private void SetOutputRelay(OnvifDevice.RelayLogicalState state = OnvifDevice.RelayLogicalState.active)
        {
        }

        /// <summary>
        /// Runs one camera call with spacing and error handling. It waits out any remaining minimum
        /// command period, stamps the call time, and awaits the function. A success clears the
        /// fault time. Any exception is logged by type, the first fault time is recorded, and
        /// default(T) is returned, so callers test for null or false.
        /// </summary>
        private async Task<T> CallWebService<T>(Func<Task<T>> function, string callDescription)
        {
            try
            {
                // Example: with a 200 ms period and the previous call 50 ms ago, this waits 150
                // ms; after 250 ms it waits 0.
                await Task.Delay(Math.Max(_minimumCommandPeriod - (int)DateTime.UtcNow.Subtract(_lastServiceCall).TotalMilliseconds, 0));
                // Stamped before the call runs, so the spacing is measured between call starts.
                _lastServiceCall = DateTime.UtcNow;
                _logger.Log("[" + _name + "] Calling " + callDescription + "]", this, LoggingLevel.Debug);
                var result = await function();
                // Any successful call marks the connection healthy again.
                _connectionFaulted = null;

                return result;
            }
            catch (ProtocolException ex)
            {
                try
                {
                    // Tries to recover the SOAP fault from the HTTP error body so its code or
                    // subcode name can be logged; a failure while parsing is logged separately
                    // below.
                    var faultException = ParseProtocolException(ex);
                    var faultMessage = faultException == null ? "" : $"Error: { (faultException.Code.SubCode == null ? faultException.Code.Name : faultException.Code.SubCode.Name) }";


                    _logger.Log($"[{_name}] Protocol exception calling {callDescription ?? "N/K"} in CallWebService: Msg: {ex.Message} InEx: {ex.InnerException} {faultMessage} [{Address}]", this, LoggingLevel.Error);
                }
                catch (Exception progEx)
                {
                    _logger.Log($"[{_name}] General exception calling {callDescription ?? "N/K"} in CallWebService: Msg: {progEx.Message} InEx: {progEx.InnerException} [{Address}]", this, LoggingLevel.Error);
                }
            }
            catch (FaultException fex)
            {
                _logger.Log($"[{_name}] SOAP exception calling {callDescription ?? "N/K"} in CallWebService: Msg: {fex.Message} InEx: {fex.InnerException} [{Address}]", this, LoggingLevel.Error);
            }
            catch (Exception ex)
            {
                _logger.Log($"[{_name}] Exception calling {callDescription ?? "N/K"} in CallWebService: Msg: {ex.Message} InEx: {ex.InnerException} [{Address}]", this, LoggingLevel.Error);
            }

            // Only the first failure is stamped, so CheckConnection measures its 15 second window
            // from the start of an outage.
            if (!_connectionFaulted.HasValue)
            {
                _connectionFaulted = DateTime.UtcNow;
            }

            return default(T);
        }

        /// <summary>
        /// Creates a client of type T for contract TU. It uses SOAP 1.2 text encoding without
        /// WS-Addressing over an HTTP or HTTPS transport chosen by _useTls. Credentials and a
        /// PasswordBehavior carrying the clock offset are attached for the security mode. Auto
        /// resolves from Capabilities, so it needs a completed interrogation.
        /// </summary>
        private T CreateClient<T, TU>(Func<CustomBinding, T> createClient, OnvifSecurity security,
            UsernameInfo credentials)
            where T : ClientBase<TU>
            where TU : class
        {

            // Repeats the process-wide setting so each new client also sends requests without
            // waiting for a 100-continue reply.
            ServicePointManager.Expect100Continue = false;
            var messageElement = new TextMessageEncodingBindingElement
            {
                MessageVersion = MessageVersion.CreateVersion(EnvelopeVersion.Soap12,
                        AddressingVersion.None),
                    WriteEncoding = Encoding.UTF8
            };


            CustomBinding finalBinding;
            // The transport starts with anonymous authentication, which the None case keeps. The
            // TLS variant also does not ask for a client certificate.
            var httpBindingElement = _useTls ? new CustomHttpsTransportBindingElement() { AuthenticationScheme = AuthenticationSchemes.Anonymous, RequireClientCertificate = false } : (HttpTransportBindingElement)new CustomHttpTransportBindingElement() { AuthenticationScheme = AuthenticationSchemes.Anonymous };

            // Auto prefers UsernameToken, then Digest, then None. For example, a camera reporting
            // only HTTP digest support resolves to Digest.
            if (security == OnvifSecurity.Auto)
            {
                security = Capabilities.UsernameTokenSupported
                    ? OnvifSecurity.UsernameToken
                    : Capabilities.HTTPDigestSupported ? OnvifSecurity.Digest : OnvifSecurity.None;
            }

            T finalClient;
            // Each case sets the transport authentication scheme before building the binding,
            // because the binding takes the transport element at construction.
            switch (security)
            {
                case OnvifSecurity.Digest:
                    httpBindingElement.AuthenticationScheme = AuthenticationSchemes.Digest;
                    finalBinding = new CustomBinding(messageElement, httpBindingElement);
                    finalClient = createClient(finalBinding);

                    if (finalClient.ClientCredentials == null)
                    {
                        return finalClient;
                    }

                    // The behaviour receives the clock offset, so Connect's ordering decides which
                    // offset the client uses.
                    var digestBehaviour = new PasswordBehavior(credentials.Username, credentials.Password, _timeOffset);
                    finalClient.Endpoint.EndpointBehaviors.Add(digestBehaviour);

                    finalClient.ClientCredentials.HttpDigest.ClientCredential.UserName = credentials.Username;
                    finalClient.ClientCredentials.HttpDigest.ClientCredential.Password = credentials.Password;
                    break;
                case OnvifSecurity.UsernameToken:
                    // UsernameToken uses Basic at the transport level and adds the
                    // PasswordBehavior on the endpoint as well.
                    httpBindingElement.AuthenticationScheme = AuthenticationSchemes.Basic;
                    finalBinding = new CustomBinding(messageElement, httpBindingElement);
                    finalClient = createClient(finalBinding);

                    if (finalClient.ClientCredentials == null)
                    {
                        return finalClient;
                    }
                    var userNameTokenBehavior = new PasswordBehavior(credentials.Username, credentials.Password, _timeOffset);
                    finalClient.Endpoint.EndpointBehaviors.Add(userNameTokenBehavior);

                    finalClient.ClientCredentials.UserName.UserName = credentials.Username;
                    finalClient.ClientCredentials.UserName.Password = credentials.Password;
                    break;
                case OnvifSecurity.None:
                    finalBinding = new CustomBinding(messageElement, httpBindingElement);
                    finalClient = createClient(finalBinding);


                    break;
                default:
                    // An unrecognised security value throws ArgumentOutOfRangeException out of
                    // this method.
                    throw new ArgumentOutOfRangeException();
            }

            // Applied after the switch so that TLS clients get the same server-certificate
            // settings in every security mode.
            if (_useTls)
            {
                finalClient.ChannelFactory.Credentials.ServiceCertificate.SslCertificateAuthentication =
                    new X509ServiceCertificateAuthentication();
                finalClient.ChannelFactory.Credentials.ServiceCertificate.SslCertificateAuthentication.CertificateValidationMode = X509CertificateValidationMode.None;
            }

            return finalClient;
        }

        /// <summary>
        /// Extracts a SOAP fault from the HTTP response carried by a ProtocolException's inner
        /// WebException. It returns null when there is no WebException. It falls back to manual XML
        /// parsing when WCF cannot read the body as a fault, and to an "Unknown" fault for any
        /// other parsing error.
        /// </summary>
        private static FaultException ParseProtocolException(ProtocolException ex)
        {
            var webException = ex.InnerException as WebException;

            if (webException == null)
            {
                return null;
            }

            // The response stream is rewound in the catch blocks below, so a second parse can
            // start from the beginning of the body.
            var response = webException.Response.GetResponseStream();

            if (response == null)
            {
                return new FaultException("No fault returned");
            }

            try
            {
                // Reads the body as a default-version message with the stream length as the header
                // size limit, then builds the fault from it.
                var responseMessage = Message.CreateMessage(
                            XmlReader.Create(response, new XmlReaderSettings { DtdProcessing = DtdProcessing.Parse, XmlResolver = null }),
                            (int)response.Length, MessageVersion.Default);

                var fault = MessageFault.CreateFault(responseMessage, (int)response.Length);

                responseMessage.Close();

                return new FaultException(fault, "");
            }
            catch (CommunicationException)
            {
                // WCF could not read the fault, so the body is parsed by hand for the SOAP-ENV
                // elements.
                response.Seek(0, SeekOrigin.Begin);

                return GetSoapFault(response);
            }
            catch (Exception)
            {
                response.Seek(0, SeekOrigin.Begin);

                // The detail text here is the stream's ToString result, not the body content.
                return new FaultException(new FaultReason("Unknown"), new FaultCode("Unknown"), response.ToString());

            }

        }

        /// <summary>
        /// Moves to the first descendant with the given name and returns its text. It returns an
        /// empty string when no such descendant exists, and the reader position then depends on
        /// ReadToDescendant.
        /// </summary>
        private static string GetTextChild(XmlReader xmr, string childName)
        {
            return xmr.ReadToDescendant(childName) ? xmr.ReadString() : string.Empty;
        }


        /// <summary>
        /// Reads a SOAP 1.2 fault with a forward-only reader. It takes the first Value as the code
        /// and prefers a Subcode Value when present, then reads Reason Text and Detail Text. The
        /// reads must stay in document order because the reader cannot move back.
        /// </summary>
        private static FaultException GetSoapFault(Stream s)
        {
            var xmr = XmlReader.Create(s);
            // The first Value in the document is normally the top-level fault code.
            var faultValue = GetTextChild(xmr, "SOAP-ENV:Value");
            // A Subcode's Value replaces the top-level code in the resulting FaultCode.
            var subFaultCode = xmr.ReadToFollowing("SOAP-ENV:Subcode")
                ? new FaultCode(GetTextChild(xmr, "SOAP-ENV:Value"))
                : new FaultCode(faultValue);

            // Without a Reason element the fault keeps only its code, with an empty reason and
            // detail.
            if (!xmr.ReadToFollowing("SOAP-ENV:Reason"))
            {
                return new FaultException(new FaultReason(""), subFaultCode, "");
            }

            var faultReason = new FaultReason(GetTextChild(xmr, "SOAP-ENV:Text"));

            // The detail is the first Text found after the Detail element, or empty when there is
            // none.
            return xmr.ReadToFollowing("SOAP-ENV:Detail") ? new FaultException(faultReason, subFaultCode, GetTextChild(xmr, "SOAP-ENV:Text")) : new FaultException(faultReason, subFaultCode, "");
        }

        /// <summary>
        /// Holds the pan, tilt and zoom ranges of the device's generic position space. It converts
        /// between caller fractions, where 0 maps to Min and 1 maps to Max, and device coordinates.
        /// A null range converts to 0 in both directions.
        /// </summary>
        internal struct PTZLimits
        {
            public OnvifDevice.FloatRange PanRange { get; set; }
            public OnvifDevice.FloatRange TiltRange { get; set; }
            public OnvifDevice.FloatRange ZoomRange { get; set; }

            /// <summary>
            /// A zero-width range counts as no zoom. For example, Min 0 and Max 0 disable zoom,
            /// while 0..1 enables it.
            /// </summary>
            public bool CanZoom => (ZoomRange != null) && (ZoomRange.Max - ZoomRange.Min > double.Epsilon);

            /// <summary>
            /// Linear map from a fraction to device units. For a pan range of -1..1, the value 0.25
            /// gives -1 + 2 × 0.25 = -0.5. Values outside 0..1 are not clamped.
            /// </summary>
            public float RequestToPTZ(PTZAction action, float value)
            {
                switch (action)
                {
                    case PTZAction.Pan:
                        return PanRange != null ? PanRange.Min + (PanRange.Max - PanRange.Min) * value : 0;
                    case PTZAction.Tilt:
                        return TiltRange != null ? TiltRange.Min + (TiltRange.Max - TiltRange.Min) * value : 0;
                    case PTZAction.Zoom:
                        return ZoomRange != null ? ZoomRange.Min + (ZoomRange.Max - ZoomRange.Min) * value : 0;
                    default:
                        return 0;
                }
            }

            /// <summary>
            /// Inverse of RequestToPTZ. For a pan range of -1..1, device x = -0.5 gives 1 - (1 -
            /// (-0.5)) / 2 = 0.25. Zoom reads value.Zoom, so the vector must contain the component
            /// being read.
            /// </summary>
            public float RequestFromPTZ(PTZAction action, OnvifPTZ.PTZVector value)
            {
                switch (action)
                {
                    case PTZAction.Pan:
                        return PanRange != null ? 1 - ((PanRange.Max - value.PanTilt.x) / (PanRange.Max - PanRange.Min)) : 0;
                    case PTZAction.Tilt:
                        return TiltRange != null ? 1 - ((TiltRange.Max - value.PanTilt.y) / (TiltRange.Max - TiltRange.Min)) : 0;
                    case PTZAction.Zoom:
                        return ZoomRange != null ? 1 - ((ZoomRange.Max - value.Zoom.x) / (ZoomRange.Max - ZoomRange.Min)) : 0;
                    default:
                        return 0;
                }
            }

            /// <summary>
            /// Used in log lines; missing ranges print as empty values.
            /// </summary>
            public override string ToString()
            {
                return $"Pan: ({PanRange?.Min},{PanRange?.Max}) Tilt: ({TiltRange?.Min},{TiltRange?.Max}), Zoom: ({ZoomRange?.Min},{ZoomRange?.Max})";
            }
        }

        /// <summary>
        /// Selects which axis and range PTZLimits converts.
        /// </summary>
        internal enum PTZAction
        {
            Pan,
            Tilt,
            Zoom
        }
    }
}
