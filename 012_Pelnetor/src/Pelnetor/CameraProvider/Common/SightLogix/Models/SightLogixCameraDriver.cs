/*
 * Reads a camera's tracking metadata over a long-lived HTTPS response and turns it into camera
 * position updates and external track sightings. ConnectHandler starts a worker queue and then
 * runs GetData, which assembles response lines into typed messages and queues each completed one.
 * The queue worker ProcessIncomingData parses each message and dispatches it by type. Cached
 * camera parameters gate the camera status updates, which are published when a value moves by more
 * than 0.001. Object reports become TrackSighting objects in an expiring buffer keyed by sender
 * and track id, and the buffer's merge and expiry callbacks publish them; movement commands are
 * accepted and ignored.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using System.Xml.Serialization;
using Pelnetor.CameraProvider.Common.Factories;
using Pelnetor.CameraProvider.Common.Messages;
using Pelnetor.CameraProvider.Common.ONVIF;
using Pelnetor.CameraProvider.Common.SightLogix.Enums;
using Pelnetor.CameraProvider.Common.SightLogix.Models;
using Pelnetor.Core.Common.Cameras;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Enums;
using Pelnetor.SDK.Common.Extensions;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Common.Tracks;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;
using Pelnetor.SDK.Interfaces.Messaging;
using Pelnetor.SDK.Messaging.Messages;

namespace Pelnetor.CameraProvider.Common.SightLogix.Models
{
    public class SightLogixCameraDriver : ONVIF.ONVIFIO
    {
        /// <summary>
        /// Static, so all driver instances share one serializer per message type; they are only
        /// used through GetData&lt;T&gt;.
        /// </summary>
        private static readonly XmlSerializer CameraParametersSerializer =
            new XmlSerializer(typeof(CameraParameters));
        private static readonly XmlSerializer CameraStatusSerializer =
            new XmlSerializer(typeof(CameraStatus));
        private static readonly XmlSerializer ObjectStatusSerializer =
            new XmlSerializer(typeof(ObjectStatus));
        /// <summary>
        /// True while lines are being read from the metadata stream, false after the stream ends or
        /// fails; IsConnected depends on it when track output is enabled.
        /// </summary>
        private bool _trackerConnected = false;
        /// <summary>
        /// Keyed by (SenderId, TrackId), so repeated reports of the same tracked object from this
        /// camera land on one buffered sighting.
        /// </summary>
        private readonly IExpireableObjectBuffer<Tuple<Guid, int>, TrackSighting> _sightingBuffer;
        /// <summary>
        /// Separates network reading in GetData from XML parsing, which runs in
        /// ProcessIncomingData.
        /// </summary>
        private readonly ThreadedQueue<SightLogixMessage> _incomingDataQueue;
        /// <summary>
        /// Latest parameters message; while it is null, UpdateCameraDetails returns without
        /// changing anything.
        /// </summary>
        private CameraParameters _cameraParameters;

        /// <summary>
        /// When false, ConnectHandler starts neither the queue nor the reader, and IsConnected
        /// ignores tracker state.
        /// </summary>
        public bool EnableTrackOutput { get; set; }

        public string TrackerUserName { get; set; }

        public string TrackerPassword { get; set; }

        /// <summary>
        /// Compared with Seen in the merge callback; a Published sighting is only sent once Seen
        /// reaches this count.
        /// </summary>
        public int MinimumSightings { get; set; }

        /// <summary>
        /// Compared with SizeAreaMetres before a Potential sighting is promoted to Published.
        /// </summary>
        public double MinimumSize { get; set; }

        /// <summary>
        /// When true, CreateSighting drops objects that lie outside every enabled detection area.
        /// </summary>
        public bool UseDetectionAreas { get; set; }

        /// <summary>
        /// The camera cannot be steered, so position queries are off and the operating mode is
        /// fixed to Manual.
        /// </summary>
        protected SightLogixCameraDriver()
        {
            FieldOfViewVisibility = FieldOfViewVisibility.VisibleWithoutThreats;
            CanQueryPosition = false;
            OperatingMode = CameraOperatingMode.Manual;
            UseDetectionAreas = false;
            _incomingDataQueue = new ThreadedQueue<SightLogixMessage>(5000)
            {
                WorkOnTask = ProcessIncomingData
            };
            // Key selector, then the expiry callback, then the merge callback for a report whose
            // key is already buffered.
            _sightingBuffer = new ExpireableObjectBuffer<Tuple<Guid, int>, TrackSighting>(
                s => Tuple.Create(s.SenderId, s.TrackId),
                sighting =>
                {
                    ((SimpleSystemMessage)sighting).FastSerialisation = false;
                    // Expiry marks the sighting Expired with an external deletion reason and
                    // publishes it as a final update.
                    sighting.Status = SightingStatus.Expired;
                    sighting.DeletionReason = DeletedReason.External;
                    Logger.Log($"Removing stale SightLogix track: {sighting.TrackId} [{sighting.Id}], buffer size: {_sightingBuffer.Buffer.Count}", this, LoggingLevel.Trace);
                    PubSubManager.Publish(new ExternalTrackSightingArgs {Sighting = sighting});
                },
                (existingValue, newValue) =>
                {
                    ((SimpleSystemMessage)newValue).FastSerialisation = false;
                    // The merged report keeps the first report's Id and status, so one track keeps
                    // one identity, and Seen counts reports: for example, a stored Seen of 2 gives
                    // 3.
                    newValue.Id = existingValue.Id;
                    newValue.Status = existingValue.Status;
                    newValue.Seen = existingValue.Seen + 1;
                    // Promotion happens only once the object's area is at least MinimumSize;
                    // smaller objects stay Potential and are never published.
                    if (newValue.Status == SightingStatus.Potential && newValue.SizeAreaMetres >= MinimumSize && 
                        newValue.Status == SightingStatus.Potential)
                    {
                        newValue.Status = SightingStatus.Published;
                    }

                    // With MinimumSightings 3, the second report gives Seen 2 and nothing is sent,
                    // and the third gives Seen 3 and publishes. What is published is Clone() of
                    // the merged value, not the buffered instance.
                    if (newValue.Status == SightingStatus.Published && newValue.Seen >= MinimumSightings)
                    {
                        PubSubManager.Publish(new ExternalTrackSightingArgs{Sighting = (TrackSighting)newValue.Clone() });
                    }
                    return newValue;
                }, 1000, null, null);
        }

        /// <summary>
        /// The base connection is made first. GetData loops until cancellation, so this await only
        /// finishes when the connection is cancelled.
        /// </summary>
        protected override async Task ConnectHandler(CancellationToken cancellationToken)
        {
            await base.ConnectHandler(cancellationToken);
            if (!EnableTrackOutput) return;
            _incomingDataQueue.Start();
            await GetData(cancellationToken);
        }

        /// <summary>
        /// Reconnect loop: each pass opens one request and reads until the stream ends, logs any
        /// exception, then waits 5 seconds. A cancelled token makes Task.Delay throw, which ends
        /// the loop through the exception.
        /// </summary>
        private async Task GetData(CancellationToken cancellationToken)
        {
            while (!cancellationToken.IsCancellationRequested)
            {
                try
                {
                    var uriBuilder = new UriBuilder("https://" + IPAddress)
                    {
                        Path = "cgi/metadata.cgi",
                        Query = "template=xml&Verbose=yes&CameraStatus=1&ObjectStatus=2&nonAlarmed=yes&AlarmImage=2"
                    };
                    // Uses digest authentication with the tracker credentials, which are separate
                    // from any used by the base class.
                    var request = new DigestHttpWebRequest(TrackerUserName, TrackerPassword);
                    using (var response = request.GetResponse(uriBuilder.Uri))
                    using (var stream = response.GetResponseStream())
                    {
                        // A null stream leaves the outer loop for good, with no retry, unlike an
                        // exception.
                        if (stream == null) break;
                        using (var reader = new StreamReader(stream))
                        {

                            // Holds the message being assembled across lines; a recognised opening
                            // tag replaces any partial message.
                            SightLogixMessage data = null;
                            while (!cancellationToken.IsCancellationRequested && !reader.EndOfStream)
                            {
                                _trackerConnected = true;
                                var readLine = await reader.ReadLineAsync();
                                // Blank lines are skipped without affecting the message in
                                // progress.
                                if (string.IsNullOrEmpty(readLine)) continue;
                                // An opening tag at the start of a line selects the message type,
                                // and the tag line itself is also passed to AddData below.
                                if (readLine.StartsWith($"<{SightLogixDataTypes.CameraParameters}"))
                                {
                                    data = new SightLogixMessage(SightLogixDataTypes.CameraParameters);
                                }
                                else if (readLine.StartsWith($"<{SightLogixDataTypes.CameraStatus}"))
                                {
                                    data = new SightLogixMessage(SightLogixDataTypes.CameraStatus);
                                }
                                else if (readLine.StartsWith($"<{SightLogixDataTypes.ObjectStatus}"))
                                {
                                    data = new SightLogixMessage(SightLogixDataTypes.ObjectStatus);
                                }
                                // Lines that arrive before any recognised opening tag are
                                // discarded.
                                if (data == null) continue;
                                data.AddData(readLine);
                                if (data.IsComplete)
                                {
                                    // A clone is queued and the builder reset, so the next opening
                                    // tag starts a fresh message.
                                    QueueData((SightLogixMessage)data.Clone());
                                    data = null;
                                }
                            }
                            data = null;
                        }
                    }
                }
                catch (Exception e)
                {
                    Logger.Log($"Error getting data from {Manufacturer} camera [{Name}]: {e.Message}", this, LoggingLevel.Error);
                }

                // Reached after the stream ends or an exception, so IsConnected drops to false
                // during the 5-second wait.
                _trackerConnected = false;
                await Task.Delay(TimeSpan.FromSeconds(5), cancellationToken);
            }
        }

        /// <summary>
        /// The tracker flag is cleared before the queue is stopped and the base disconnects.
        /// </summary>
        protected override void DisconnectHandler()
        {
            _trackerConnected = false;
            _incomingDataQueue.Stop(false);
            base.DisconnectHandler();
        }

        /// <summary>
        /// Relative, absolute, control and go-home commands are all no-ops for this fixed camera.
        /// </summary>
        protected override Task HandleRelativeCommand(CameraRelativeCommand command)
        {
            return Task.CompletedTask;
        }

        protected override Task HandleAbsoluteCommand(SphericalCoordinate adjustedTarget,
            CameraAbsoluteCommand cameraAbsoluteCommand)
        {
            return Task.CompletedTask;
        }

        protected override Task AbsoluteManualCommand(SphericalCoordinate adjustedTarget)
        {
            return Task.CompletedTask;
        }

        protected override Task CameraControlCommand(CameraControlCommand command)
        {
            return Task.CompletedTask;
        }

        protected override void CameraGoHomeCommandHandler(CameraGoHomeCommand command)
        {
        }

        private DateTime _lastCameraUpdate = DateTime.MinValue;
        /// <summary>
        /// For example, with track output enabled and the metadata stream down, this is false even
        /// while the base connection is up.
        /// </summary>
        public override bool IsConnected => (!EnableTrackOutput || _trackerConnected) && base.IsConnected;

        private void QueueData(SightLogixMessage message)
        {
            if (message == null) return;
            _incomingDataQueue.EnqueueTask(message, false, false);
        }

        /// <summary>
        /// Returns true on every path, including parse failures. Malformed XML throws in
        /// XDocument.Parse, is logged, and that message is dropped.
        /// </summary>
        private bool ProcessIncomingData(SightLogixMessage message)
        {
            try
            {
                var xDoc = XDocument.Parse(message.XmlString);
                if (xDoc.Root == null)
                {
                    return true;
                }

                switch (message.DataType)
                {
                    case SightLogixDataTypes.CameraStatus:
                        ProcessCameraStatus(message.XmlString);
                        break;
                    case SightLogixDataTypes.CameraParameters:
                        ProcessCameraParameters(message.XmlString);
                        break;
                    case SightLogixDataTypes.ObjectStatus:
                        ProcessObjectStatus(message.XmlString);
                        break;
                    default:
                        // An unknown type reaches the catch below and is only logged.
                        throw new ArgumentOutOfRangeException();
                }
            }
            catch (Exception ex)
            {
                Logger.Log($"Error processing data from {Manufacturer} camera [{Name}]: {ex.Message}", this, LoggingLevel.Error);
            }

            return true;
        }

        private void ProcessCameraParameters(string xml)
        {
            _cameraParameters = GetData<CameraParameters>(CameraParametersSerializer, xml);
        }

        private void ProcessCameraStatus(string xml)
        {
            var cameraStatus = GetData<CameraStatus>(CameraStatusSerializer, xml);
            if (cameraStatus == null) return;
            // Throttles status to one applied update per 10 seconds of local clock: updates at 0 s
            // and 4 s become 0 s applied and 4 s skipped, then 11 s is applied. The timestamp also
            // advances when UpdateCameraDetails returns early because no parameters have arrived
            // yet.
            if (!(DateTime.Now.Subtract(_lastCameraUpdate).TotalSeconds>10))
            {
                return;
            }
            UpdateCameraDetails(_cameraParameters, cameraStatus);
            _lastCameraUpdate = DateTime.Now;
        }

        private void ProcessObjectStatus(string xml)
        {
            var objectStatus = GetData<ObjectStatus>(ObjectStatusSerializer, xml);
            if (objectStatus == null) return;
            if (!objectStatus.Object.Any()) return;
            foreach (var o in objectStatus.Object)
            {
                CreateSighting(o, _sightingBuffer);
            }
        }

        /// <summary>
        /// Deserializes from the parsed root element; a missing root or any exception, which is
        /// logged, yields null.
        /// </summary>
        private T GetData<T>(XmlSerializer serializer, string xml) where T: class
        {
            try
            {
                var xDoc = XDocument.Parse(xml);
                if (xDoc.Root == null)
                {
                    return default(T);
                }

                using (var reader = xDoc.Root.CreateReader())
                {
                    return (T)serializer.Deserialize(reader);
                }
            }
            catch (Exception ex)
            {
                Logger.Log($"Error deserialising xml data from {Manufacturer} camera [{Name}]: {ex.Message}", this, LoggingLevel.Error);
            }

            return default(T);
        }

        /// <summary>
        /// cameraParameters is only checked for null here; none of its values are read.
        /// </summary>
        private void UpdateCameraDetails(CameraParameters cameraParameters, CameraStatus cameraStatus)
        {
            if (cameraStatus == null || cameraParameters == null) return;

            var dataChanged = false;
            dataChanged |= CheckData(() => FieldOfView, () => cameraStatus.FOV, v => FieldOfView = v);

            // Latitude and longitude are converted into the site's local frame relative to its
            // configured origin.
            var sourceCoordinate = new GeoCoordinate(cameraStatus.Position.Lat, cameraStatus.Position.Long);
            var sourcePosition = sourceCoordinate.ToVector3(Topology.SiteConfiguration.Origin);

            dataChanged |= CheckData(() => Position.X, () => sourcePosition.X, v => Position.X = v);
            dataChanged |= CheckData(() => Position.Y, () => sourcePosition.Y, v => Position.Y = v);
            // Height is updated only when the status carries a pole height; otherwise Z keeps its
            // previous value.
            if (cameraStatus.PoleHeightSpecified)
            {
                dataChanged |= CheckData(() => Position.Z, () => cameraStatus.PoleHeight, v => Position.Z = v);
            }

            dataChanged |= CheckData(() => Offset.Pan, () => cameraStatus.Bearing.Pan, v => Offset.Pan = v);
            dataChanged |= CheckData(() => Offset.Tilt, () => cameraStatus.Bearing.Tilt, v => Offset.Tilt = v);

            // Uses Offset.Pan after it may have been updated above, so the pan must be applied
            // before the home position is derived.
            var homePosition = Position.FromHeadingAndDistance(Offset.Pan, Range);
            dataChanged |= CheckData(() => HomePosition.X, () => homePosition.X, v => HomePosition.X = v);
            dataChanged |= CheckData(() => HomePosition.Y, () => homePosition.Y, v => HomePosition.Y = v);

            // At most one update event per status message, however many fields changed.
            if (dataChanged)
            {
                PubSubManager.Publish(new ExternalCameraEntityUpdate(this));
            }
        }

        /// <summary>
        /// Example: current 10.0000 and source 10.0005 differ by 0.0005, so there is no write and
        /// the result is false; a source of 10.002 is written and returns true. A NaN difference
        /// fails the comparison, so a NaN source is never written.
        /// </summary>
        private static bool CheckData(Func<double> current, Func<double> source, Action<double> update)
        {
            var newValue = source.Invoke();
            if (!(Math.Abs(current.Invoke() - newValue) > 0.001))
            {
                return false;
            }
            update.Invoke(newValue);
            return true;
        }

        private void CreateSighting(Object data, IExpireableObjectBuffer<Tuple<Guid, int>, TrackSighting> sightingBuffer)
        {
            var position = new GeoCoordinate(data.Position.Lat, data.Position.Long)
            {
                Altitude = data.Position.Elev
            };

            var sourcePosition = position.ToVector3(Topology.SiteConfiguration.Origin);
            // An area qualifies only if its Type includes the Detection flag, it is enabled and it
            // contains the point.
            if (UseDetectionAreas && !CameraController.Areas.Any(a => (a.Type & AreaTypes.Detection) == AreaTypes.Detection && a.Enabled && a.ContainsPoint(sourcePosition)))
            {
                return;
            }
            var sighting = new TrackSighting
            {
                Id = Guid.NewGuid(),
                Seen = 1,
                TrackId = (int)data.ID,
                SourceType = TrackSourceType.ExternalTracker,
                ExpirePeriod = 4000,
                Course = HandleNaN(data.Heading),
                Speed = HandleNaN(data.Speed),
                SizeAzimuthMetres = HandleNaN(data.Size.Width),
                SizeRangeMetres = HandleNaN(data.Size.Height),
                SenderId = Id,
                SenderUserId = UserId,
                LastSeen = DateTime.UtcNow,
                RecordedTime = DateTime.UtcNow,
            }; 

           // Exited objects start Expired and others start Potential; only Potential sightings can
           // be promoted in the merge callback.
           sighting.Status = data.Exited ? SightingStatus.Expired : SightingStatus.Potential;
           sighting.Severity = ThreatTypes.Potential;
           ((SimpleSystemMessage)sighting).FastSerialisation = true;
           sighting.GeographicalPosition = position;
           sighting.Flags = TrackFlags.ExternallyTracked;

           // Computed from the same coordinate as sourcePosition; its Z is then overwritten with
           // the reported altitude.
           sighting.Position = position.ToVector3(Topology.SiteConfiguration.Origin);
           sighting.ClassificationType = ClassificationTypes.Unclassified;

            var trackSighting = sighting;
            trackSighting.Position.Z = position.Altitude;
            // If the key is already buffered, the report goes through the merge callback set in
            // the constructor.
            sightingBuffer.AddOrUpdate(trackSighting);
        }

        private static double HandleNaN(double value)
        {
            // Only NaN is replaced; infinities pass through unchanged.
            return double.IsNaN(value) ? 0 : value;
        }
    }
}
