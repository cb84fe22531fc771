/*
 * Connects to a video management server, builds a per-camera table of recorder SOAP clients, and
 * turns generic camera control calls into recorder PTZ, driver and status requests. Connect logs
 * in on a background task and then calls GetCameras. GetCameras reads the server configuration and
 * keys each camera's device id to command and status clients for its recorder host. Every control
 * method parses the incoming device id, looks it up in that table, and returns false or null if
 * the camera is unknown or the server channel is not open. Pan and tilt are converted between a
 * 0..1 range on this side and -1..1 on the recorder side.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Net.Security;
using System.ServiceModel;
using System.Threading.Tasks;
using Pelnetor.CameraProvider.Common.Milestone.Server;
using Pelnetor.Core.Common.Cameras;
using Pelnetor.Core.Common.Interfaces;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;
using Pelnetor.SDK.Messaging.Messages;
using ServicePointManager = System.Net.ServicePointManager;
using SecurityProtocolType = System.Net.SecurityProtocolType;
using UriBuilder = System.UriBuilder;

namespace Pelnetor.CameraProvider.Common.Milestone
{
    [Export(typeof(IVmsProvider))]
    public class MilestoneInterface : CameraControlProvider
    {
        /// <summary>
        /// Copied into EntityTypeId by the constructor, so every instance reports the same entity
        /// type.
        /// </summary>
        public static Guid EntityType = new Guid("{86084510-4B76-4FBD-AE9C-FA4746633CBC}");
        public static Guid LicenceId = Core.Common.Core.ApplicationTypes.Milestone; 

        /// <summary>
        /// Set while a background login started by Connect is still running, so repeated Connect
        /// calls return at once instead of starting a second login.
        /// </summary>
        private bool _connecting;
        /// <summary>
        /// One limit of 2,000,000 applied to every size and reader quota of the SOAP binding, so
        /// large configuration and status replies are not rejected.
        /// </summary>
        private const int MessageBufferSize = 2000000;

        /// <summary>
        /// Replaced on each Connect. Its Server channel state and LoginInfo token are read by every
        /// recorder call.
        /// </summary>
        private IMilestoneServerConnection _serverConnection;

        public string IpAddress { get; set; }

        public int Port { get; set; }

        public int RecorderCommandServicePort { get; set; }
        
        public int RecorderStatusServicePort { get; set; }

        public string UserName { get; set; }
        
        public string Password { get; set; }

        /// <summary>
        /// Keyed by camera device id. Filled and pruned by GetCameras, cleared at the start of
        /// Connect, and read concurrently by the control methods.
        /// </summary>
        private readonly ConcurrentDictionary<Guid, CameraDetails> _cameraRecorderLookup;

        public MilestoneInterface()
        {
            // Both recorder services share one default port until a caller sets them differently.
            RecorderCommandServicePort = 7563;
            RecorderStatusServicePort = 7563;
            // The management server defaults to the HTTPS port.
            Port = 443;

            ServicePointManager.Expect100Continue = true;
            ServicePointManager.SecurityProtocol = 
                SecurityProtocolType.Tls12;
            // Process-wide setting: a server certificate is accepted only when validation reports
            // no policy errors at all.
            ServicePointManager.ServerCertificateValidationCallback = 
                (sender, certificate, chain, errors) => errors == SslPolicyErrors.None;
            ServicePointManager.CheckCertificateRevocationList = false;

            EntityTypeId = EntityType;

            _cameraRecorderLookup = new ConcurrentDictionary<Guid, CameraDetails>();
        }

        /// <summary>
        /// Returns null for an id that is not in the lookup rather than throwing.
        /// </summary>
        private CameraDetails RecorderService(Guid deviceId)
        {
            return !_cameraRecorderLookup.TryGetValue(deviceId, out var details) ? null : details;
        }

        /// <summary>
        /// Ids arrive as strings; text that does not parse as a Guid gives null, just as an unknown
        /// Guid does.
        /// </summary>
        private CameraDetails RecorderServiceFromExternalId(string deviceId)
        {
            return !Guid.TryParse(deviceId, out var internalId) ? null : RecorderService(internalId);
        }

        /// <summary>
        /// Returns true only when the recorder reports this camera without an error.
        /// </summary>
        public override async Task<bool> CheckConnection(string deviceId)
        {
            // While disconnected, a connection attempt is started but this check still reports
            // false; a later call sees the result.
            if (!Connected)
            {
                Connect();

                return false;
            }

            var details = RecorderServiceFromExternalId(deviceId);
            if (details == null || _serverConnection.Server.State != CommunicationState.Opened)
            {
                return false;
            }

            try{
                // Asks the camera's recorder for status of just this one device, using the login
                // token from the server connection.
                var response = (await details.RecorderStatusService.GetCurrentDeviceStatusAsync(_serverConnection.LoginInfo.Token,
                    new MilestoneStatus.ArrayOfGuid
                    {
                        deviceId
                    })).Body;
                var status = response.GetCurrentDeviceStatusResult.CameraDeviceStatusArray.FirstOrDefault(s => s.DeviceId == deviceId);

                // A missing entry for the device gives null here, which also counts as not
                // connected.
                return status is { Error: false };
            }
            catch (Exception)
            {
                return false;
            }
        }

        public override async Task<bool> StopContinuous(string deviceId)
        {
            return await Stop(deviceId);
        }

        /// <summary>
        /// Only the sign of each speed picks the direction; its size becomes the speed. See
        /// GetPtzSpeedValue.
        /// </summary>
        public override async Task<bool> ContinuousMove(float panSpeed, float tiltSpeed, float zoomSpeed, string deviceId)
        {
            var details = RecorderServiceFromExternalId(deviceId);
            if (details == null || _serverConnection.Server.State != CommunicationState.Opened)
            {
                return false;
            }
            
            // Starts motion that continues until Stop or StopContinuous sends PTZMoveStop.
            await details.RecorderCommandService.PTZMoveStartAsync(_serverConnection.LoginInfo.Token,
                details.DeviceId, GetPtzSpeedValue(panSpeed, tiltSpeed, zoomSpeed));

            return true;
        }

        public override async Task<bool> Stop(string deviceId)
        {
            var details = RecorderServiceFromExternalId(deviceId);
            if (details == null || _serverConnection.Server.State != CommunicationState.Opened)
            {
                return false;
            }
            
            await details.RecorderCommandService.PTZMoveStopAsync(_serverConnection.LoginInfo.Token,
                details.DeviceId);

            return true;
        }

        /// <summary>
        /// Pan and tilt are rescaled from 0..1 to the recorder's -1..1; zoom is passed through
        /// unscaled.
        /// </summary>
        public override async Task<bool> AbsoluteMove(float pan, float tilt, float requestedZoom, string deviceId)
        {
            var details = RecorderServiceFromExternalId(deviceId);
            if (details == null || _serverConnection.Server.State != CommunicationState.Opened)
            {
                return false;
            }
            
            await details.RecorderCommandService.PTZMoveAbsoluteAsync(_serverConnection.LoginInfo.Token,
                details.DeviceId, GetAbsPtzArgs(pan, tilt, requestedZoom));

            return true;
        }

        /// <summary>
        /// Sends only a zoom pair, so pan and tilt are not part of the request. The zoom value is
        /// not rescaled.
        /// </summary>
        public override async Task<bool> AbsoluteZoom(float requestedZoom, string deviceId)
        {
            var details = RecorderServiceFromExternalId(deviceId);
            if (details == null || _serverConnection.Server.State != CommunicationState.Opened)
            {
                return false;
            }
            
            await details.RecorderCommandService.PTZMoveAbsoluteAsync(_serverConnection.LoginInfo.Token,
                details.DeviceId,
                new MilestoneRecorder.PTZArgs
                {
                    movement = new[]
                    {
                        new MilestoneRecorder.PTZPairDouble
                        {
                            name = "zoom",
                            value = requestedZoom
                        }
                    }
                });

            return true;
        }

        /// <summary>
        /// Sends exactly the same zoom-only request as AbsoluteZoom.
        /// </summary>
        public override async Task<bool> SlaveAbsoluteMove(float requestedZoom, string deviceId)
        {
            var details = RecorderServiceFromExternalId(deviceId);
            if (details == null || _serverConnection.Server.State != CommunicationState.Opened)
            {
                return false;
            }
            
            await details.RecorderCommandService.PTZMoveAbsoluteAsync(_serverConnection.LoginInfo.Token,
                details.DeviceId,
                new MilestoneRecorder.PTZArgs
                {
                    movement = new[]
                    {
                        new MilestoneRecorder.PTZPairDouble
                        {
                            name = "zoom",
                            value = requestedZoom
                        }
                    }
                });

            return true;
        }

        /// <summary>
        /// The preset token is sent unchanged as a driver command string, just as SendAux does with
        /// its token.
        /// </summary>
        public override async Task<bool> SendPreset(string presetToken, string deviceId)
        {
            var details = RecorderServiceFromExternalId(deviceId);
            if (details == null || _serverConnection.Server.State != CommunicationState.Opened)
            {
                return false;
            }
            
            await details.RecorderCommandService.SendDriverCommandAsync(_serverConnection.LoginInfo.Token, details.DeviceId, presetToken);

            return true;
        }

        public override async Task<bool> SendAux(string auxToken, string deviceId)
        {
            var details = RecorderServiceFromExternalId(deviceId);
            if (details == null || _serverConnection.Server.State != CommunicationState.Opened)
            {
                return false;
            }
            
            await details.RecorderCommandService.SendDriverCommandAsync(_serverConnection.LoginInfo.Token, details.DeviceId, auxToken);

            return true;
        }

        /// <summary>
        /// Returns an empty list of commands without contacting the server.
        /// </summary>
        public override Task<List<Tuple<string, string, string>>> GetCommands(string deviceId)
        {
            return Task.FromResult(new List<Tuple<string, string, string>>());
        }

        /// <summary>
        /// Returns null when the camera is unknown, the channel is closed, or the reply lacks a pan
        /// or tilt pair.
        /// </summary>
        public override async Task<IVector3> GetAbsolutePosition(string deviceId)
        {
            var details = RecorderServiceFromExternalId(deviceId);
            if (details == null || _serverConnection.Server.State != CommunicationState.Opened)
            {
                return null;
            }
            
            var args = await details.RecorderCommandService.PTZGetAbsolutePositionAsync(_serverConnection.LoginInfo.Token, details.DeviceId);
            // Indexes the returned pairs by name. Zoom may be present but is not copied into the
            // result.
            var pairs = args.movement.ToDictionary(m => m.name, m => m.value);

            // Converts back to 0..1. For example, a recorder pan of 0 becomes 0.5 and a tilt of -1
            // becomes 0.
            return pairs.ContainsKey("pan") && pairs.ContainsKey("tilt") ? new Vector3
            {
                X = ScaleFromMilestone(pairs["pan"]),
                Y = ScaleFromMilestone(pairs["tilt"])
            } : null;
        }

        public override Task<List<string>> GetRTSPStreams(string deviceId)
        {
            return Task.FromResult(new List<string>());
        }

        public override Task GetCameraDetailsCommand(CameraDetailsCommand command)
        {
            return Task.CompletedTask;
        }
        
        /// <summary>
        /// Builds the three-pair request used by AbsoluteMove. For example, pan 0.25 becomes -0.5
        /// and tilt 1 becomes 1.
        /// </summary>
        private static MilestoneRecorder.PTZArgs GetAbsPtzArgs(double pan, double tilt, double zoom)
        {
            return new MilestoneRecorder.PTZArgs
            {
                movement = new[]
                {
                    new MilestoneRecorder.PTZPairDouble
                    {
                        name = "pan",
                        value = ScaleToMilestone(pan)
                    },
                    new MilestoneRecorder.PTZPairDouble
                    {
                        name = "tilt",
                        value = ScaleToMilestone(tilt)
                    },
                    new MilestoneRecorder.PTZPairDouble
                    {
                        name = "zoom",
                        value = zoom
                    }
                }
            };
        }

        /// <summary>
        /// Splits each signed speed into a unit direction and a magnitude. For example, pan -0.3
        /// gives direction -1 and speed 0.3. A speed of exactly 0 gives direction 1 and speed 0.
        /// </summary>
        private static MilestoneRecorder.PTZArgs GetPtzSpeedValue(double pan, double tilt, double zoom)
        {
            return new MilestoneRecorder.PTZArgs
            {
                movement = new[]
                {
                    new MilestoneRecorder.PTZPairDouble
                    {
                        name = "pan",
                        value = pan < 0 ? -1 : 1
                    },
                    new MilestoneRecorder.PTZPairDouble
                    {
                        name = "tilt",
                        value = tilt < 0 ? -1 : 1
                    },
                    new MilestoneRecorder.PTZPairDouble
                    {
                        name = "zoom",
                        value = zoom < 0 ? -1 : 1
                    }
                },
                speed = new[]
                {
                    new MilestoneRecorder.PTZPairDouble
                    {
                        name = "pan",
                        value = Math.Abs(pan)
                    },
                    new MilestoneRecorder.PTZPairDouble
                    {
                        name = "tilt",
                        value = Math.Abs(tilt)
                    },
                    new MilestoneRecorder.PTZPairDouble
                    {
                        name = "zoom",
                        value = Math.Abs(zoom)
                    }
                }
            };
        }

        /// <summary>
        /// Maps 0..1 onto -1..1: 0 becomes -1, 0.5 becomes 0 and 1 becomes 1. Inputs outside 0..1
        /// are not clamped.
        /// </summary>
        private static double ScaleToMilestone(double value)
        {
            return (value * 2) - 1;
        }

        /// <summary>
        /// Inverse of ScaleToMilestone: -1 becomes 0 and 1 becomes 1.
        /// </summary>
        private static double ScaleFromMilestone(double value)
        {
            return (value + 1) / 2;
        }

        /// <summary>
        /// Returns immediately; the login, the camera discovery, the subscription and the setting
        /// of Connected all happen later on a background task.
        /// </summary>
        public override void Connect()
        {
            if (Connected || _connecting)
            {
                return;
            }
            
            _connecting = true;
            // Cameras from a previous session are dropped before the new connection is built.
            _cameraRecorderLookup.Clear();

            if (_serverConnection != null)
            {
                Disconnect();
            }

            // The server connection is created synchronously, so _serverConnection is already
            // non-null when this method returns, even before login finishes.
            _serverConnection = new BasicConnection(UserName, Password, IpAddress, Port);

            Task.Run(async () =>
            {
                try
                {
                    var ret = await _serverConnection.Login();

                    // A null login result leaves Connected false, so a later Connect call will try
                    // again.
                    if (ret != null)
                    {
                        await GetCameras();
                        
                        // The handler is subscribed only after a successful login and camera load;
                        // Disconnect removes it.
                        PubSubManager?.Subscribe<VmsProviderRequestDetailsCommand>(VmsProviderRequestDetailsCommmandHandler);
                        
                        Connected = true;
                    }
                }
                finally
                {
                    // Cleared whether login succeeds, returns null or throws, so a failed attempt
                    // does not block later Connect calls.
                    _connecting = false;
                }
            });
        }

        /// <summary>
        /// Closes each recorder client that is still open, then logs out and closes the server
        /// channel. The close calls are not awaited.
        /// </summary>
        public override void Disconnect()
        {
            PubSubManager?.Unsubscribe<VmsProviderRequestDetailsCommand>(VmsProviderRequestDetailsCommmandHandler);
            
            // Iterates over a copy of the values, so changes the background task makes to the
            // lookup do not disturb the loop.
            foreach (var device in _cameraRecorderLookup.Values.ToList())
            {
                if (device.RecorderCommandService.State == CommunicationState.Opened)
                {
                    device.RecorderCommandService.CloseAsync();
                }
                if (device.RecorderStatusService.State == CommunicationState.Opened)
                {
                    device.RecorderStatusService.CloseAsync();
                }
            }
            
            // Null before the first Connect call, so there is nothing to log out from.
            if (_serverConnection != null)
            {
                _serverConnection.Logout();
                _serverConnection.Server.CloseAsync();
            }
            
            Connected = false;
        }


        /// <summary>
        /// Answers a request for this provider's details by publishing the current camera list.
        /// </summary>
        private void VmsProviderRequestDetailsCommmandHandler(VmsProviderRequestDetailsCommand command)
        {
            // Ignores requests addressed to another provider. An empty CameraId matches any
            // camera; a non-empty one must be a camera known to CameraController.
            if (command.VmsProviderId != Id || command.CameraId != Guid.Empty && !CameraController.Cameras.ContainsKey(command.CameraId))
            {
                return;
            }

            PubSubManager.Publish(GetVmsProviderDetailsCommand());
        }

        /// <summary>
        /// The camera refresh is started without waiting for it, so the names come from the lookup
        /// as it stands at this moment.
        /// </summary>
        protected virtual VmsProviderDetailsCommand GetVmsProviderDetailsCommand()
        {
            GetCameras().ConfigureAwait(true);
            
            return new VmsProviderDetailsCommand(Id)
            {
                CameraId = Id,
                Cameras = _cameraRecorderLookup.ToDictionary(c => c.Key, c => c.Value.Info.Name)
            };
        }

        /// <summary>
        /// Builds the SOAP binding and plain HTTP endpoint shared by both recorder services, then
        /// hands them to creator. If building or creating fails, it logs the error and returns
        /// null.
        /// </summary>
        private T ConfigureMilestoneService<T> (string hostName, int port, string servicePath, Func<BasicHttpBinding, EndpointAddress, T> creator) where T : class
        { 

            try
            {
                var binding = new BasicHttpBinding
                {
                    MaxReceivedMessageSize = MessageBufferSize,
                    MaxBufferSize = MessageBufferSize,
                    MaxBufferPoolSize = MessageBufferSize,
                    ReaderQuotas = 
                    {
                        MaxArrayLength = MessageBufferSize,
                        MaxBytesPerRead = MessageBufferSize,
                        MaxNameTableCharCount = MessageBufferSize,
                        MaxDepth = MessageBufferSize,
                        MaxStringContentLength = MessageBufferSize
                    }
                };

                var endpoint = new EndpointAddress(new UriBuilder(Uri.UriSchemeHttp, hostName, port, servicePath).Uri.AbsoluteUri);

                return creator(binding, endpoint);
            }
            catch(Exception e)
            {
                // The null returned after this log makes GetCameras skip the recorder whose
                // service could not be created.
                Logger.Log($"Error creating Milestone service [{servicePath}]. {e.Message}", this, LoggingLevel.Error);

                return null;
            }
        }

        /// <summary>
        /// Creates the PTZ and driver-command client for one recorder host on
        /// RecorderCommandServicePort.
        /// </summary>
        private MilestoneRecorder.RecorderCommandServiceSoapClient ConfigureCommandService(string hostName)
        {
            return ConfigureMilestoneService(hostName, RecorderCommandServicePort,
                $"RecorderCommandService/RecorderCommandService.asmx",
                (
                    (binding, address) =>
                    {
                        var service = new MilestoneRecorder.RecorderCommandServiceSoapClient(binding, address);

                        // The open is started but not awaited, so the client is returned while it
                        // may still be opening.
                        service.OpenAsync();
                        return service;
                    }
                )
            );
        }
        /// <summary>
        /// Creates the device-status client for one recorder host on RecorderStatusServicePort,
        /// opened in the same way as the command client.
        /// </summary>
        private MilestoneStatus.RecorderStatusService2SoapClient ConfigureStatusService(string hostName)
        {
            return ConfigureMilestoneService(hostName, RecorderStatusServicePort,
                $"recorderstatusservice/recorderstatusservice2.asmx",
                (
                    (binding, address) =>
                    {
                        var service = new MilestoneStatus.RecorderStatusService2SoapClient(binding, address);

                        service.OpenAsync();
                        return service;
                    }
                )
            );
        }

        /// <summary>
        /// Rebuilds the camera table from the server configuration. Clients already created for a
        /// recorder host are reused, and cameras the server no longer reports are removed.
        /// </summary>
        private async Task GetCameras()
        {
            var serverInfo = await _serverConnection.Server.GetConfigurationAsync(_serverConnection.LoginInfo.Token);
            
            // Indexes the existing clients by the host of their endpoint, so a recorder seen
            // before keeps its open client instead of getting a new one.
            var commandServices = _cameraRecorderLookup.Values.Select(c => c.RecorderCommandService).Distinct().ToDictionary(k => k.Endpoint.Address.Uri.Host, v => v);
            var statusServices = _cameraRecorderLookup.Values.Select(c => c.RecorderStatusService).Distinct().ToDictionary(k => k.Endpoint.Address.Uri.Host, v => v);

            var availableCameras = new HashSet<Guid>();

            foreach (var recorderInfo in serverInfo.Recorders)
            {
                // Recorder host names from the configuration are matched against endpoint hosts; a
                // new client is made only when no match exists.
                if (!commandServices.TryGetValue(recorderInfo.HostName, out var recorderCommandservice))
                {
                    recorderCommandservice = ConfigureCommandService(recorderInfo.HostName);

                    // A recorder whose client cannot be created is skipped. Its cameras are then
                    // never added to availableCameras and are pruned below.
                    if (recorderCommandservice == null)
                    {
                        continue;
                    }
                }
                
                if (!statusServices.TryGetValue(recorderInfo.HostName, out var recorderStatusService))
                {
                    recorderStatusService = ConfigureStatusService(recorderInfo.HostName);

                    if (recorderStatusService == null)
                    {
                        continue;
                    }
                }
                
                foreach (var cameraInfo in recorderInfo.Cameras)
                {
                    availableCameras.Add(cameraInfo.DeviceId);

                    // New cameras get a fresh CameraDetails entry. Known cameras keep their entry,
                    // but their info and clients are replaced in place.
                    _cameraRecorderLookup.AddOrUpdate(cameraInfo.DeviceId, guid =>
                        {
                            var details = new CameraDetails(cameraInfo.DeviceId, cameraInfo,
                                recorderCommandservice, recorderStatusService);

                            return details;
                        }, (guid, cameraDetails) =>
                        {
                            cameraDetails.Info = cameraInfo;
                            cameraDetails.RecorderCommandService = recorderCommandservice;
                            cameraDetails.RecorderStatusService = recorderStatusService;

                            return cameraDetails;
                        }
                    );
                }
            }
            
            // The keys are copied to a list first, so entries can be removed while the filtered
            // keys are being walked.
            foreach (var id in _cameraRecorderLookup.Keys.Where(k => !availableCameras.Contains(k)).ToList())
            {
                _cameraRecorderLookup.TryRemove(id, out _);
            }
        }
        
        /// <summary>
        /// Links one camera's server info to the command and status clients of the recorder that
        /// serves it. Several cameras on the same recorder share the same client objects.
        /// </summary>
        public class CameraDetails
        {
            /// <summary>
            /// Fixed at construction. Info and the two clients are replaced by GetCameras on each
            /// refresh.
            /// </summary>
            public Guid DeviceId { get; }

            public MilestoneServer.CameraInfo Info { get; set; }

            public MilestoneRecorder.RecorderCommandServiceSoapClient RecorderCommandService { get; set; }
            
            public MilestoneStatus.RecorderStatusService2SoapClient RecorderStatusService { get; set; }

            public CameraDetails(Guid deviceId, MilestoneServer.CameraInfo info, MilestoneRecorder.RecorderCommandServiceSoapClient commandService, MilestoneStatus.RecorderStatusService2SoapClient statusService)
            {
                DeviceId = deviceId;
                Info = info;
                RecorderCommandService = commandService;
                RecorderStatusService = statusService;
            }
        }
    }
}
