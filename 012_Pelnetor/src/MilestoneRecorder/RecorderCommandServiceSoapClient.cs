namespace MilestoneRecorder
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.Threading.Tasks;
    

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    public partial class RecorderCommandServiceSoapClient : System.ServiceModel.ClientBase<MilestoneRecorder.RecorderCommandServiceSoap>, MilestoneRecorder.RecorderCommandServiceSoap {
        
        /// <summary>
        /// Implement this partial method to configure the service endpoint.
        /// </summary>
        /// <param name="serviceEndpoint">The endpoint to configure</param>
        /// <param name="clientCredentials">The client credentials</param>
        static partial void ConfigureEndpoint(System.ServiceModel.Description.ServiceEndpoint serviceEndpoint, System.ServiceModel.Description.ClientCredentials clientCredentials);
        
        public RecorderCommandServiceSoapClient(EndpointConfiguration endpointConfiguration) : 
                base(RecorderCommandServiceSoapClient.GetBindingForEndpoint(endpointConfiguration), RecorderCommandServiceSoapClient.GetEndpointAddress(endpointConfiguration)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
            ConfigureEndpoint(this.Endpoint, this.ClientCredentials);
        }
        
        public RecorderCommandServiceSoapClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(RecorderCommandServiceSoapClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
            ConfigureEndpoint(this.Endpoint, this.ClientCredentials);
        }
        
        public RecorderCommandServiceSoapClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(RecorderCommandServiceSoapClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
            this.Endpoint.Name = endpointConfiguration.ToString();
            ConfigureEndpoint(this.Endpoint, this.ClientCredentials);
        }
        
        public RecorderCommandServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Threading.Tasks.Task<int> GetVersionAsync() {
            return base.Channel.GetVersionAsync();
        }
        
        public System.Threading.Tasks.Task PTZMoveAbsoluteAsync(string token, System.Guid deviceId, PTZArgs ptzArgs) {
            return base.Channel.PTZMoveAbsoluteAsync(token, deviceId, ptzArgs);
        }
        
        public System.Threading.Tasks.Task PTZMoveRelativeAsync(string token, System.Guid deviceId, PTZArgs ptzArgs) {
            return base.Channel.PTZMoveRelativeAsync(token, deviceId, ptzArgs);
        }
        
        public System.Threading.Tasks.Task PTZMoveHomeAsync(string token, System.Guid deviceId) {
            return base.Channel.PTZMoveHomeAsync(token, deviceId);
        }
        
        public System.Threading.Tasks.Task PTZMoveStartAsync(string token, System.Guid deviceId, PTZArgs ptzArgs) {
            return base.Channel.PTZMoveStartAsync(token, deviceId, ptzArgs);
        }
        
        public System.Threading.Tasks.Task PTZMoveStopAsync(string token, System.Guid deviceId) {
            return base.Channel.PTZMoveStopAsync(token, deviceId);
        }
        
        public System.Threading.Tasks.Task PTZCenterAsync(string token, System.Guid deviceId, double refWidth, double refHeight, double centerX, double centerY, double zoom) {
            return base.Channel.PTZCenterAsync(token, deviceId, refWidth, refHeight, centerX, centerY, zoom);
        }
        
        public System.Threading.Tasks.Task PTZRectangleAsync(string token, System.Guid deviceId, double refWidth, double refHeight, double left, double top, double bottom, double right) {
            return base.Channel.PTZRectangleAsync(token, deviceId, refWidth, refHeight, left, top, bottom, right);
        }
        
        public System.Threading.Tasks.Task<PTZArgs> PTZGetAbsolutePositionAsync(string token, System.Guid deviceId) {
            return base.Channel.PTZGetAbsolutePositionAsync(token, deviceId);
        }
        
        public System.Threading.Tasks.Task PTZExtendedManualSessionAsync(string token, System.Guid deviceId) {
            return base.Channel.PTZExtendedManualSessionAsync(token, deviceId);
        }
        
        public System.Threading.Tasks.Task<PtzSessionInfo> PTZGetSessionInfoAsync(string token, System.Guid deviceId) {
            return base.Channel.PTZGetSessionInfoAsync(token, deviceId);
        }
        
        public System.Threading.Tasks.Task PTZReserveSessionAsync(string token, System.Guid deviceId) {
            return base.Channel.PTZReserveSessionAsync(token, deviceId);
        }
        
        public System.Threading.Tasks.Task PTZReleaseSessionAsync(string token, System.Guid deviceId) {
            return base.Channel.PTZReleaseSessionAsync(token, deviceId);
        }
        
        public System.Threading.Tasks.Task PTZActivatePatrollingSchemaAsync(string token, System.Guid deviceId, System.Guid patrollingSchemaId) {
            return base.Channel.PTZActivatePatrollingSchemaAsync(token, deviceId, patrollingSchemaId);
        }
        
        public System.Threading.Tasks.Task PTZDeactivatePatrollingSchemaAsync(string token, System.Guid deviceId, System.Guid patrollingSchemaId) {
            return base.Channel.PTZDeactivatePatrollingSchemaAsync(token, deviceId, patrollingSchemaId);
        }
        
        public System.Threading.Tasks.Task<string[]> PresetGetListAsync(string token, System.Guid deviceId) {
            return base.Channel.PresetGetListAsync(token, deviceId);
        }
        
        public System.Threading.Tasks.Task PresetMoveToAsync(string token, System.Guid deviceId, string presetName) {
            return base.Channel.PresetMoveToAsync(token, deviceId, presetName);
        }
        
        public System.Threading.Tasks.Task PresetSetAsync(string token, System.Guid deviceId, string presetName) {
            return base.Channel.PresetSetAsync(token, deviceId, presetName);
        }
        
        public System.Threading.Tasks.Task OutputActivateAsync(string token, System.Guid deviceId) {
            return base.Channel.OutputActivateAsync(token, deviceId);
        }
        
        public System.Threading.Tasks.Task OutputDeactivateAsync(string token, System.Guid deviceId) {
            return base.Channel.OutputDeactivateAsync(token, deviceId);
        }
        
        public System.Threading.Tasks.Task OutputTriggerAsync(string token, System.Guid deviceId, TimeDuration duration) {
            return base.Channel.OutputTriggerAsync(token, deviceId, duration);
        }
        
        public System.Threading.Tasks.Task<IOState> OutputGetStateAsync(string token, System.Guid deviceId) {
            return base.Channel.OutputGetStateAsync(token, deviceId);
        }
        
        public System.Threading.Tasks.Task<SequenceType[]> SequencesGetTypesAsync(string token, System.Guid deviceId) {
            return base.Channel.SequencesGetTypesAsync(token, deviceId);
        }
        
        public System.Threading.Tasks.Task<SequenceEntry[]> SequencesGetAsync(string token, System.Guid deviceId, System.Guid sequenceType, System.DateTime minTime, System.DateTime maxTime, int maxCount) {
            return base.Channel.SequencesGetAsync(token, deviceId, sequenceType, minTime, maxTime, maxCount);
        }
        
        public System.Threading.Tasks.Task<SequenceEntry[]> SequencesGetAroundAsync(string token, System.Guid deviceId, System.Guid sequenceType, System.DateTime centerTime, int maxCountBefore, int maxCountAfter) {
            return base.Channel.SequencesGetAroundAsync(token, deviceId, sequenceType, centerTime, maxCountBefore, maxCountAfter);
        }
        
        public System.Threading.Tasks.Task<SequenceEntry[]> SequencesGetAroundWithSpanAsync(string token, System.Guid deviceId, System.Guid sequenceType, System.DateTime centerTime, TimeDuration maxTimeBefore, int maxCountBefore, TimeDuration maxTimeAfter, int maxCountAfter) {
            return base.Channel.SequencesGetAroundWithSpanAsync(token, deviceId, sequenceType, centerTime, maxTimeBefore, maxCountBefore, maxTimeAfter, maxCountAfter);
        }
        
        public System.Threading.Tasks.Task<System.DateTime> GetRetentionTimeLimitAsync(string token, System.Guid deviceId) {
            return base.Channel.GetRetentionTimeLimitAsync(token, deviceId);
        }
        
        public System.Threading.Tasks.Task<TimeLineInformationData[]> TimeLineInformationGetAsync(string token, System.Guid deviceId, System.Guid[] timeLineInformationTypes, System.DateTime timeLineInformationBeginTime, TimeDuration timeLineInformationInterval, int timeLineInformationCount) {
            return base.Channel.TimeLineInformationGetAsync(token, deviceId, timeLineInformationTypes, timeLineInformationBeginTime, timeLineInformationInterval, timeLineInformationCount);
        }
        
        public System.Threading.Tasks.Task<System.Guid> SmartSearchStartAsync(string token, System.Guid deviceId, System.DateTime searchBeginTime, System.DateTime searchEndTime, int sensitivity, TimeDuration searchInterval, ImageMask searchMask, bool ignoreInitialMotion, Size resultMotionMaskSize) {
            return base.Channel.SmartSearchStartAsync(token, deviceId, searchBeginTime, searchEndTime, sensitivity, searchInterval, searchMask, ignoreInitialMotion, resultMotionMaskSize);
        }
        
        public System.Threading.Tasks.Task SmartSearchCancelAsync(string token, System.Guid smartSearchId) {
            return base.Channel.SmartSearchCancelAsync(token, smartSearchId);
        }
        
        public System.Threading.Tasks.Task<SmartSearchStatus> SmartSearchGetStatusAsync(string token, System.Guid smartSearchId) {
            return base.Channel.SmartSearchGetStatusAsync(token, smartSearchId);
        }
        
        public System.Threading.Tasks.Task<SmartSearchResult> SmartSearchGetResultAsync(string token, System.Guid smartSearchId, bool continueSearch) {
            return base.Channel.SmartSearchGetResultAsync(token, smartSearchId, continueSearch);
        }
        
        public System.Threading.Tasks.Task ControlLiveStreamAsync(string token, System.Guid clientID, System.Guid controlID, LiveStreamDevice[] devices) {
            return base.Channel.ControlLiveStreamAsync(token, clientID, controlID, devices);
        }
        
        public System.Threading.Tasks.Task<JPEGData> JPEGGetAtAsync(string token, System.Guid deviceId, System.DateTime time) {
            return base.Channel.JPEGGetAtAsync(token, deviceId, time);
        }
        
        public System.Threading.Tasks.Task<JPEGData> JPEGGetAtOrBeforeAsync(string token, System.Guid deviceId, System.DateTime time) {
            return base.Channel.JPEGGetAtOrBeforeAsync(token, deviceId, time);
        }
        
        public System.Threading.Tasks.Task<JPEGData> JPEGGetAtOrAfterAsync(string token, System.Guid deviceId, System.DateTime time) {
            return base.Channel.JPEGGetAtOrAfterAsync(token, deviceId, time);
        }
        
        public System.Threading.Tasks.Task<JPEGData> JPEGGetLiveAsync(string token, System.Guid deviceId, int maxWidth, int maxHeight) {
            return base.Channel.JPEGGetLiveAsync(token, deviceId, maxWidth, maxHeight);
        }
        
        public System.Threading.Tasks.Task<IOState> InputGetStateAsync(string token, System.Guid deviceId) {
            return base.Channel.InputGetStateAsync(token, deviceId);
        }
        
        public System.Threading.Tasks.Task<bool> StartRecordingAsync(string token, System.Guid deviceId, long recordingTimeMicroSeconds) {
            return base.Channel.StartRecordingAsync(token, deviceId, recordingTimeMicroSeconds);
        }
        
        public System.Threading.Tasks.Task SendDriverCommandAsync(string token, System.Guid deviceId, string command) {
            return base.Channel.SendDriverCommandAsync(token, deviceId, command);
        }
        
        public System.Threading.Tasks.Task<string> SendDriverCommandWithResponseAsync(string token, System.Guid deviceId, string command, string parameter) {
            return base.Channel.SendDriverCommandWithResponseAsync(token, deviceId, command, parameter);
        }
        
        public System.Threading.Tasks.Task<MulticastInfo[]> MulticastStartAsync(string token, System.Guid[] deviceIds, ClientCapabilities clientCapabilities) {
            return base.Channel.MulticastStartAsync(token, deviceIds, clientCapabilities);
        }
        
        public System.Threading.Tasks.Task MulticastContinueAsync(string token, System.Guid[] multicastSessionIds) {
            return base.Channel.MulticastContinueAsync(token, multicastSessionIds);
        }
        
        public System.Threading.Tasks.Task MulticastStopAsync(string token, System.Guid[] multicastSessionIds) {
            return base.Channel.MulticastStopAsync(token, multicastSessionIds);
        }
        
        public System.Threading.Tasks.Task<ManualRecordingInfo[]> IsManualRecordingAsync(string token, System.Guid[] deviceIds) {
            return base.Channel.IsManualRecordingAsync(token, deviceIds);
        }
        
        public System.Threading.Tasks.Task<ManualRecordingResult[]> StartManualRecordingAsync(string token, System.Guid[] deviceIds) {
            return base.Channel.StartManualRecordingAsync(token, deviceIds);
        }
        
        public System.Threading.Tasks.Task<ManualRecordingResult[]> StopManualRecordingAsync(string token, System.Guid[] deviceIds) {
            return base.Channel.StopManualRecordingAsync(token, deviceIds);
        }

        /// <summary>
        /// Opens the asynchronous.
        /// </summary>
        /// <returns></returns>
        public virtual Task OpenAsync()
        {
            return Task.Factory.FromAsync(((ICommunicationObject)(this)).BeginOpen(null, null), new Action<IAsyncResult>(((ICommunicationObject)(this)).EndOpen));
        }

        /// <summary>
        /// Closes the asynchronous.
        /// </summary>
        /// <returns></returns>
        public virtual Task CloseAsync()
        {
            return Task.Factory.FromAsync(((ICommunicationObject)(this)).BeginClose(null, null), new Action<IAsyncResult>(((ICommunicationObject)(this)).EndClose));
        }

        /// <summary>
        /// Gets the binding for endpoint.
        /// </summary>
        /// <param name="endpointConfiguration">The endpoint configuration.</param>
        /// <returns></returns>
        /// <exception cref="System.InvalidOperationException"></exception>
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.RecorderCommandServiceSoap)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = 2147483647;
                result.AllowCookies = true;
                return result;
            }
            if ((endpointConfiguration == EndpointConfiguration.RecorderCommandServiceSoap12)) {
                System.ServiceModel.Channels.CustomBinding result = new System.ServiceModel.Channels.CustomBinding();
                System.ServiceModel.Channels.TextMessageEncodingBindingElement textBindingElement = new System.ServiceModel.Channels.TextMessageEncodingBindingElement();
                textBindingElement.MessageVersion = System.ServiceModel.Channels.MessageVersion.CreateVersion(System.ServiceModel.EnvelopeVersion.Soap12, System.ServiceModel.Channels.AddressingVersion.None);
                result.Elements.Add(textBindingElement);
                System.ServiceModel.Channels.HttpTransportBindingElement httpBindingElement = new System.ServiceModel.Channels.HttpTransportBindingElement();
                httpBindingElement.AllowCookies = true;
                httpBindingElement.MaxBufferSize = int.MaxValue;
                httpBindingElement.MaxReceivedMessageSize = 2147483647;
                result.Elements.Add(httpBindingElement);
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }

        /// <summary>
        /// Gets the endpoint address.
        /// </summary>
        /// <param name="endpointConfiguration">The endpoint configuration.</param>
        /// <returns></returns>
        /// <exception cref="System.InvalidOperationException"></exception>
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.RecorderCommandServiceSoap)) {
                return new System.ServiceModel.EndpointAddress("http://localhost:7563/recordercommandservice/recordercommandservice.asmx");
            }
            if ((endpointConfiguration == EndpointConfiguration.RecorderCommandServiceSoap12)) {
                return new System.ServiceModel.EndpointAddress("http://localhost:7563/recordercommandservice/recordercommandservice.asmx");
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        public enum EndpointConfiguration {
            
            RecorderCommandServiceSoap,
            
            RecorderCommandServiceSoap12,
        }
    }
}
