/*
 * Adapts a VMS provider to the camera control interface. Each PTZ, preset, aux and query call
 * forwards to the provider with the device id as a string, through CallWebService. CallWebService
 * stamps the time of the last call, which CanSendCommand uses for throttling, and it logs any
 * exception and returns default (false or null) instead of throwing. CheckConnection probes the
 * provider with a growing retry delay and keeps reporting healthy until a failure has lasted 30
 * seconds. A protocol error that wraps a web error has its response body parsed as a SOAP fault.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading.Tasks;
using System.Xml;
using Pelnetor.Core.Common.Interfaces;
using Pelnetor.SDK.Interfaces.Interfaces;
using Pelnetor.SDK.Messaging.Messages;
using IVector3=Pelnetor.SDK.Interfaces.Interfaces.IVector3;
#pragma warning disable CS1591

namespace Pelnetor.CameraProvider.Common.Generic
{
    public class VmsCameraControl<T> : ICameraControlTarget, IUniqueObject where T: IVmsProvider
    {
        /// <summary>
        /// Time of the first failed probe in the current run of failures; null while probes
        /// succeed.
        /// </summary>
        private DateTime? _connectionFaulted;

        private readonly T _vmsProvider;
        private readonly Guid _deviceId;
        private readonly string _cameraName;
        private readonly ILogger _logger;
        /// <summary>
        /// Milliseconds that must pass between calls; zero or less turns throttling off.
        /// </summary>
        private readonly int _minimumCommandPeriod;

        /// <summary>
        /// MinValue lets the first command through immediately.
        /// </summary>
        private DateTime _lastServiceCall = DateTime.MinValue;
        private DateTime _lastConnectionAttempt;
        private TimeSpan _connectionRetryDelay;
        public Guid Id { get => _vmsProvider.Id; set { } }
        /// <summary>
        /// Example: with a period of 200 and the last call 150 ms ago, 200 &lt; 150 is false, so no
        /// send; from 201 ms on it passes.
        /// </summary>
        public bool CanSendCommand => _vmsProvider != null && (_minimumCommandPeriod <= 0 || _minimumCommandPeriod < (int)DateTime.UtcNow.Subtract(_lastServiceCall).TotalMilliseconds);

        public bool RTSPStreamsAvailable => false;

        public VmsCameraControl(T vmsProvider,  Guid deviceId, ILogger logger, string cameraName, int minimumCommandPeriod)
        {
            _vmsProvider = vmsProvider;
            _deviceId = deviceId;
            _logger = logger;
            _cameraName = cameraName;
            _minimumCommandPeriod = minimumCommandPeriod;
            _connectionRetryDelay = TimeSpan.FromSeconds(5);
            // Set to now, so a CheckConnection within the first 5 seconds skips the probe and
            // returns true, because no fault is recorded yet.
            _lastConnectionAttempt = DateTime.UtcNow;
        }

        /// <summary>
        /// True means still usable: there is no fault, or the fault began less than 30 seconds ago.
        /// </summary>
        private bool CheckConnectionFaulted()
        {
            return !_connectionFaulted.HasValue || DateTime.UtcNow.Subtract(_connectionFaulted.Value).TotalSeconds < 30;
        }

        public async Task<bool> CheckConnection()
        {
            // Inside the retry delay no probe is made, and the last known fault state is reused.
            if (DateTime.UtcNow.Subtract(_lastConnectionAttempt) < _connectionRetryDelay)
                return CheckConnectionFaulted();

            // With a null provider the lambda yields a null task; awaiting it throws, and
            // CallWebService turns that into false.
            var result = await CallWebService(() => { return _vmsProvider?.CheckConnection(_deviceId.ToString()); },
                "CheckConnection");
            // Only the first failure sets the time, so the 30-second window counts from the start
            // of the outage.
            if (result)
                _connectionFaulted = null;
            else if (!_connectionFaulted.HasValue)
                    _connectionFaulted = DateTime.UtcNow;
            _lastConnectionAttempt = DateTime.UtcNow;

            // A success resets the delay to 5 s. Each failure adds 5 s (5, 10, 15 …) until it
            // reaches 300 s; at 300 the test is false and it stays at 5 minutes.
            _connectionRetryDelay = result
                ? TimeSpan.FromSeconds(5)
                : _connectionRetryDelay < TimeSpan.FromMinutes(5)
                    ? _connectionRetryDelay.Add(TimeSpan.FromSeconds(5))
                    : TimeSpan.FromMinutes(5);

            return CheckConnectionFaulted();
        }

        public async Task<bool> StopContinuous()
        {
            return await CallWebService(
                () => { return _vmsProvider?.StopContinuous(_deviceId.ToString()); },
                "StopContinuous");
        }

        public async Task<bool> ContinuousMove(float panSpeed, float tiltSpeed, float zoomSpeed)
        {
            return await CallWebService(() => { return _vmsProvider?.ContinuousMove(panSpeed, tiltSpeed, zoomSpeed, _deviceId.ToString()); }, 
                "ContinuousMove");
        }

        public async Task<bool> Stop()
        {
            return await CallWebService(() => { return _vmsProvider?.Stop(_deviceId.ToString()); }, 
                "Stop");
        }

        public async Task<bool> AbsoluteMove(float pan, float tilt, float requestedZoom)
        {
            return await CallWebService(() => { return _vmsProvider?.AbsoluteMove(pan, tilt, requestedZoom, _deviceId.ToString()); }, 
                "AbsoluteMove");
        }

        public async Task<bool> AbsoluteZoom(float requestedZoom)
        {
            return await CallWebService(() => { return _vmsProvider?.AbsoluteZoom(requestedZoom, _deviceId.ToString()); }, 
                "AbsoluteZoom");
        }

        public async Task<bool> SlaveAbsoluteMove(float requestedZoom)
        {
            return await CallWebService(() =>
                    { return _vmsProvider?.SlaveAbsoluteMove(requestedZoom, _deviceId.ToString()); }, 
                "SlaveAbsoluteMove");
        }

        public async Task<bool> SendPreset(string presetToken)
        {
            return await CallWebService(() => { return _vmsProvider?.SendPreset(presetToken, _deviceId.ToString()); }, "SendPreset");
        }

        public async Task<bool> SendAux(string auxToken)
        {
            return await CallWebService(() => { return _vmsProvider?.SendAux(auxToken, _deviceId.ToString()); }, "SendAux");
        }

        public async Task<List<Tuple<string, string, string>>> GetCommands()
        {
            return await CallWebService(() => { return _vmsProvider?.GetCommands(_deviceId.ToString()); }, "GetCommands");
        }

        public async Task<IVector3> GetAbsolutePosition()
        {
            return await CallWebService(() => { return _vmsProvider?.GetAbsolutePosition(_deviceId.ToString()); }, "GetAbsolutePosition");
        }

        public async Task<List<string>> GetRTSPStreams()
        {
            return await CallWebService(() => { return _vmsProvider?.GetRTSPStreams(_deviceId.ToString()); }, "GetRTSPStreams");
        }

        /// <summary>
        /// The provider call is synchronous and is wrapped in a completed task, so its exceptions
        /// are logged like the others; a null provider throws here and is caught.
        /// </summary>
        public async Task GetCameraDetailsCommand(CameraDetailsCommand command)
        {
            await CallWebService(() =>
            {
                _vmsProvider.GetCameraDetailsCommand(command);
                return Task.FromResult(true);
            }, "GetCameraDetailsCommand");
        }

        /// <summary>
        /// Any exception is logged and swallowed; callers see default(TU): false for bool, null for
        /// lists and vectors.
        /// </summary>
        private async Task<TU> CallWebService<TU>(Func<Task<TU>> function, string callDescription)
        {
            try
            {
                // Stamped before the call, so failed attempts also count toward the CanSendCommand
                // throttle.
                _lastServiceCall = DateTime.UtcNow;
                return await function();
            }
            catch (HttpRequestException ex)
            {
                _logger.LogDebug($"Failed calling {callDescription} on camera {_cameraName}:{ex}");
                if (ex.InnerException != null)
                    _logger.LogError(ex.InnerException.ToString());
            }
            catch (CommunicationException communicationException)
            {
                _logger.LogError($"Failed calling {callDescription} on camera {_cameraName} because {communicationException}");
                if (communicationException is FaultException faultException)
                    _logger.LogError($"Fault exception reason:{faultException.Reason}");

                // Only protocol errors caused by a web error have a response body to parse.
                if (communicationException is ProtocolException protocolException && protocolException.InnerException is WebException)
                    ParseProtocolException(protocolException);
            }
            catch (Exception ex)
            {
                _logger.LogError($"Failed calling {callDescription} on camera {_cameraName}:{ex}");
            }

            return default(TU);
        }

        /// <summary>
        /// First tries to read the error response as a whole SOAP message. On a
        /// CommunicationException it rewinds and scans the fault elements by hand; any other error
        /// yields an "Unknown" fault.
        /// </summary>
        private static FaultException ParseProtocolException(ProtocolException ex)
        {
            if (ex.InnerException is not WebException innerException)
                return null;
            var stream = innerException.Response.GetResponseStream();
            if (stream == null)
                return new FaultException();

            try
            {
                var xmlReader = XmlReader.Create(stream, new XmlReaderSettings {DtdProcessing = DtdProcessing.Ignore, XmlResolver = null});
                // stream.Length, cast to int, is used as the size limit; a non-seekable stream
                // throws here and falls into the general catch.
                var fault = Message.CreateMessage(xmlReader, (int) stream.Length, MessageVersion.Default);
                var innerFault = MessageFault.CreateFault(fault, (int) stream.Length);
                fault.Close();
                return new FaultException(innerFault,"");
            }
            catch (CommunicationException)
            {
                // The failed parse consumed the stream, so it is rewound for the manual reader.
                stream.Seek(0, SeekOrigin.Begin);

                return GetSoapFault(stream);
            }
            catch (Exception)
            {
                if (stream.CanSeek)
                    stream.Seek(0, SeekOrigin.Begin);

                return new FaultException(new FaultReason("Unknown"), new FaultCode("Unknown"), stream.ToString());
            }
        }
        
        /// <summary>
        /// Moves the reader to the first descendant with this name and returns its text, or an
        /// empty string when there is none.
        /// </summary>
        private static string GetTextChild(XmlReader xmr, string childName)
        {
            return !xmr.ReadToDescendant(childName) ? string.Empty: xmr.ReadString();
        }
        
        /// <summary>
        /// Reads forward only through SOAP-ENV prefixed fault elements. The code is the Subcode
        /// value when there is one, else the top Value; then it reads the Reason text and the
        /// Detail text, using empty strings for parts that are absent.
        /// </summary>
        private static FaultException GetSoapFault(Stream s)
        {
            var fault = XmlReader.Create(s);

            // The reader starts at the document root, so this finds the first Value anywhere,
            // which is the Code value.
            var faultKind = GetTextChild(fault, "SOAP-ENV:Value");
            
            var faultCode = fault.ReadToFollowing("SOAP-ENV:Subcode")
                ? new FaultCode(GetTextChild(fault,  "SOAP-ENV:Value"))
                : new FaultCode(faultKind);

            if (!fault.ReadToFollowing("SOAP-ENV:Reason"))
                return new FaultException(new FaultReason(""), faultCode, "");
            var reason = new FaultReason(GetTextChild(fault, "SOAP-ENV:Text"));

            // ReadToFollowing only moves forward, so a Detail placed before Reason is not found.
            return fault.ReadToFollowing("SOAP-ENV:Detail") ? 
                new FaultException(reason, faultCode, GetTextChild(fault, "SOAP-ENV:Text")) : 
                new FaultException(reason, faultCode, "");
        }
    }
}
