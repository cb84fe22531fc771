namespace MilestoneServer {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProductInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class ProductInfo {
        
        private string BuildConfigurationField;
        
        private System.DateTime BuildDateField;
        
        private string BuildNumberField;
        
        private string MajorVersionField;
        
        private string MinorVersionField;
        
        private int ProductCodeField;
        
        private System.Guid ProductLineField;
        
        private string ProductNameField;
        
        private string SLCField;
        
        private string ServiceVersionField;
        
        private System.Guid SubProductField;
        
        private System.Guid VendorIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BuildConfiguration {
            get {
                return this.BuildConfigurationField;
            }
            set {
                this.BuildConfigurationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime BuildDate {
            get {
                return this.BuildDateField;
            }
            set {
                this.BuildDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BuildNumber {
            get {
                return this.BuildNumberField;
            }
            set {
                this.BuildNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MajorVersion {
            get {
                return this.MajorVersionField;
            }
            set {
                this.MajorVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MinorVersion {
            get {
                return this.MinorVersionField;
            }
            set {
                this.MinorVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ProductCode {
            get {
                return this.ProductCodeField;
            }
            set {
                this.ProductCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ProductLine {
            get {
                return this.ProductLineField;
            }
            set {
                this.ProductLineField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProductName {
            get {
                return this.ProductNameField;
            }
            set {
                this.ProductNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SLC {
            get {
                return this.SLCField;
            }
            set {
                this.SLCField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceVersion {
            get {
                return this.ServiceVersionField;
            }
            set {
                this.ServiceVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid SubProduct {
            get {
                return this.SubProductField;
            }
            set {
                this.SubProductField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid VendorId {
            get {
                return this.VendorIdField;
            }
            set {
                this.VendorIdField = value;
            }
        }
    }
}

namespace MilestoneServer {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SystemLicenseInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class SystemLicenseInfo {
        
        private bool ExpiresField;
        
        private System.DateTime ExpiryDateField;
        
        private System.Collections.Generic.List<string> FeaturesField;
        
        private bool HasLicenseField;
        
        private bool IsTrialLicenseField;
        
        private string ProductSkuField;
        
        private string SLCField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Expires {
            get {
                return this.ExpiresField;
            }
            set {
                this.ExpiresField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ExpiryDate {
            get {
                return this.ExpiryDateField;
            }
            set {
                this.ExpiryDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<string> Features {
            get {
                return this.FeaturesField;
            }
            set {
                this.FeaturesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasLicense {
            get {
                return this.HasLicenseField;
            }
            set {
                this.HasLicenseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsTrialLicense {
            get {
                return this.IsTrialLicenseField;
            }
            set {
                this.IsTrialLicenseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProductSku {
            get {
                return this.ProductSkuField;
            }
            set {
                this.ProductSkuField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SLC {
            get {
                return this.SLCField;
            }
            set {
                this.SLCField = value;
            }
        }
    }
}

namespace MilestoneServer {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SmartClientVersion", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class SmartClientVersion {
        
        private int BetaField;
        
        private string DisplayNameField;
        
        private bool ForceUpgradeField;
        
        private int MajorField;
        
        private int MinorField;
        
        private string RevisionField;
        
        private MilestoneServer.UpgradeInfo UpgradeInfoField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Beta {
            get {
                return this.BetaField;
            }
            set {
                this.BetaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DisplayName {
            get {
                return this.DisplayNameField;
            }
            set {
                this.DisplayNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ForceUpgrade {
            get {
                return this.ForceUpgradeField;
            }
            set {
                this.ForceUpgradeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Major {
            get {
                return this.MajorField;
            }
            set {
                this.MajorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Minor {
            get {
                return this.MinorField;
            }
            set {
                this.MinorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Revision {
            get {
                return this.RevisionField;
            }
            set {
                this.RevisionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MilestoneServer.UpgradeInfo UpgradeInfo {
            get {
                return this.UpgradeInfoField;
            }
            set {
                this.UpgradeInfoField = value;
            }
        }
    }
}

namespace MilestoneServer {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UpgradeInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class UpgradeInfo {
        
        private string HostnameField;
        
        private string MessageField;
        
        private string PathField;
        
        private int PortField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Hostname {
            get {
                return this.HostnameField;
            }
            set {
                this.HostnameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                this.MessageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Path {
            get {
                return this.PathField;
            }
            set {
                this.PathField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Port {
            get {
                return this.PortField;
            }
            set {
                this.PortField = value;
            }
        }
    }
}

namespace MilestoneServer {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LoginInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class LoginInfo {
        
        private System.DateTime RegistrationTimeField;
        
        private MilestoneServer.TimeDuration TimeToLiveField;
        
        private bool TimeToLiveLimitedField;
        
        private string TokenField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime RegistrationTime {
            get {
                return this.RegistrationTimeField;
            }
            set {
                this.RegistrationTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MilestoneServer.TimeDuration TimeToLive {
            get {
                return this.TimeToLiveField;
            }
            set {
                this.TimeToLiveField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TimeToLiveLimited {
            get {
                return this.TimeToLiveLimitedField;
            }
            set {
                this.TimeToLiveLimitedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Token {
            get {
                return this.TokenField;
            }
            set {
                this.TokenField = value;
            }
        }
    }
}

namespace MilestoneServer {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TimeDuration", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class TimeDuration {
        
        private long MicroSecondsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long MicroSeconds {
            get {
                return this.MicroSecondsField;
            }
            set {
                this.MicroSecondsField = value;
            }
        }
    }
}

namespace MilestoneServer {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UserInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class UserInfo {
        
        private string nameField;
        
        private string sidField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string sid {
            get {
                return this.sidField;
            }
            set {
                this.sidField = value;
            }
        }
    }
}

namespace MilestoneStatus {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    public class RecorderStatusService2SoapClient : System.ServiceModel.ClientBase<MilestoneStatus.RecorderStatusService2Soap>, MilestoneStatus.RecorderStatusService2Soap {
        
        public RecorderStatusService2SoapClient(EndpointConfiguration endpointConfiguration) : 
                base(RecorderStatusService2SoapClient.GetBindingForEndpoint(endpointConfiguration), RecorderStatusService2SoapClient.GetEndpointAddress(endpointConfiguration)) {
            Endpoint.Name = endpointConfiguration.ToString();
        }

        public RecorderStatusService2SoapClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(RecorderStatusService2SoapClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
            Endpoint.Name = endpointConfiguration.ToString();
        }

        public RecorderStatusService2SoapClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(RecorderStatusService2SoapClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
            Endpoint.Name = endpointConfiguration.ToString();
        }

        public RecorderStatusService2SoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public System.Threading.Tasks.Task<int> GetVersionAsync() {
            return base.Channel.GetVersionAsync();
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<MilestoneStatus.StartStatusSessionResponse> MilestoneStatus.RecorderStatusService2Soap.StartStatusSessionAsync(MilestoneStatus.StartStatusSessionRequest request) {
            return base.Channel.StartStatusSessionAsync(request);
        }

        public System.Threading.Tasks.Task<MilestoneStatus.StartStatusSessionResponse> StartStatusSessionAsync(string token) {
            MilestoneStatus.StartStatusSessionRequest inValue = new MilestoneStatus.StartStatusSessionRequest();
            inValue.Body = new MilestoneStatus.StartStatusSessionRequestBody();
            inValue.Body.token = token;
            return ((MilestoneStatus.RecorderStatusService2Soap)(this)).StartStatusSessionAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<MilestoneStatus.StopStatusSessionResponse> MilestoneStatus.RecorderStatusService2Soap.StopStatusSessionAsync(MilestoneStatus.StopStatusSessionRequest request) {
            return base.Channel.StopStatusSessionAsync(request);
        }

        public System.Threading.Tasks.Task<MilestoneStatus.StopStatusSessionResponse> StopStatusSessionAsync(string token, string statusSessionId) {
            MilestoneStatus.StopStatusSessionRequest inValue = new MilestoneStatus.StopStatusSessionRequest();
            inValue.Body = new MilestoneStatus.StopStatusSessionRequestBody();
            inValue.Body.token = token;
            inValue.Body.statusSessionId = statusSessionId;
            return ((MilestoneStatus.RecorderStatusService2Soap)(this)).StopStatusSessionAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<MilestoneStatus.SubscribeEventStatusResponse> MilestoneStatus.RecorderStatusService2Soap.SubscribeEventStatusAsync(MilestoneStatus.SubscribeEventStatusRequest request) {
            return base.Channel.SubscribeEventStatusAsync(request);
        }

        public System.Threading.Tasks.Task<MilestoneStatus.SubscribeEventStatusResponse> SubscribeEventStatusAsync(string token, string statusSessionId, MilestoneStatus.ArrayOfGuid eventIds) {
            MilestoneStatus.SubscribeEventStatusRequest inValue = new MilestoneStatus.SubscribeEventStatusRequest();
            inValue.Body = new MilestoneStatus.SubscribeEventStatusRequestBody();
            inValue.Body.token = token;
            inValue.Body.statusSessionId = statusSessionId;
            inValue.Body.eventIds = eventIds;
            return ((MilestoneStatus.RecorderStatusService2Soap)(this)).SubscribeEventStatusAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<MilestoneStatus.SubscribeDeviceStatusResponse> MilestoneStatus.RecorderStatusService2Soap.SubscribeDeviceStatusAsync(MilestoneStatus.SubscribeDeviceStatusRequest request) {
            return base.Channel.SubscribeDeviceStatusAsync(request);
        }

        public System.Threading.Tasks.Task<MilestoneStatus.SubscribeDeviceStatusResponse> SubscribeDeviceStatusAsync(string token, string statusSessionId, MilestoneStatus.ArrayOfGuid deviceIds) {
            MilestoneStatus.SubscribeDeviceStatusRequest inValue = new MilestoneStatus.SubscribeDeviceStatusRequest();
            inValue.Body = new MilestoneStatus.SubscribeDeviceStatusRequestBody();
            inValue.Body.token = token;
            inValue.Body.statusSessionId = statusSessionId;
            inValue.Body.deviceIds = deviceIds;
            return ((MilestoneStatus.RecorderStatusService2Soap)(this)).SubscribeDeviceStatusAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<MilestoneStatus.SubscribeHardwareStatusResponse> MilestoneStatus.RecorderStatusService2Soap.SubscribeHardwareStatusAsync(MilestoneStatus.SubscribeHardwareStatusRequest request) {
            return base.Channel.SubscribeHardwareStatusAsync(request);
        }

        public System.Threading.Tasks.Task<MilestoneStatus.SubscribeHardwareStatusResponse> SubscribeHardwareStatusAsync(string token, string statusSessionId, MilestoneStatus.ArrayOfGuid hardwareIds) {
            MilestoneStatus.SubscribeHardwareStatusRequest inValue = new MilestoneStatus.SubscribeHardwareStatusRequest();
            inValue.Body = new MilestoneStatus.SubscribeHardwareStatusRequestBody();
            inValue.Body.token = token;
            inValue.Body.statusSessionId = statusSessionId;
            inValue.Body.hardwareIds = hardwareIds;
            return ((MilestoneStatus.RecorderStatusService2Soap)(this)).SubscribeHardwareStatusAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<MilestoneStatus.SubscribeConfigurationStatusResponse> MilestoneStatus.RecorderStatusService2Soap.SubscribeConfigurationStatusAsync(MilestoneStatus.SubscribeConfigurationStatusRequest request) {
            return base.Channel.SubscribeConfigurationStatusAsync(request);
        }

        public System.Threading.Tasks.Task<MilestoneStatus.SubscribeConfigurationStatusResponse> SubscribeConfigurationStatusAsync(string token, string statusSessionId, bool subscribe) {
            MilestoneStatus.SubscribeConfigurationStatusRequest inValue = new MilestoneStatus.SubscribeConfigurationStatusRequest();
            inValue.Body = new MilestoneStatus.SubscribeConfigurationStatusRequestBody();
            inValue.Body.token = token;
            inValue.Body.statusSessionId = statusSessionId;
            inValue.Body.subscribe = subscribe;
            return ((MilestoneStatus.RecorderStatusService2Soap)(this)).SubscribeConfigurationStatusAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<MilestoneStatus.GetStatusResponse> MilestoneStatus.RecorderStatusService2Soap.GetStatusAsync(MilestoneStatus.GetStatusRequest request) {
            return base.Channel.GetStatusAsync(request);
        }

        public System.Threading.Tasks.Task<MilestoneStatus.GetStatusResponse> GetStatusAsync(string token, string statusSessionId, int millisecondsTimeout) {
            MilestoneStatus.GetStatusRequest inValue = new MilestoneStatus.GetStatusRequest();
            inValue.Body = new MilestoneStatus.GetStatusRequestBody();
            inValue.Body.token = token;
            inValue.Body.statusSessionId = statusSessionId;
            inValue.Body.millisecondsTimeout = millisecondsTimeout;
            return ((MilestoneStatus.RecorderStatusService2Soap)(this)).GetStatusAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<MilestoneStatus.GetCurrentDeviceStatusResponse> MilestoneStatus.RecorderStatusService2Soap.GetCurrentDeviceStatusAsync(MilestoneStatus.GetCurrentDeviceStatusRequest request) {
            return base.Channel.GetCurrentDeviceStatusAsync(request);
        }

        public System.Threading.Tasks.Task<MilestoneStatus.GetCurrentDeviceStatusResponse> GetCurrentDeviceStatusAsync(string token, MilestoneStatus.ArrayOfGuid deviceIds) {
            MilestoneStatus.GetCurrentDeviceStatusRequest inValue = new MilestoneStatus.GetCurrentDeviceStatusRequest();
            inValue.Body = new MilestoneStatus.GetCurrentDeviceStatusRequestBody();
            inValue.Body.token = token;
            inValue.Body.deviceIds = deviceIds;
            return ((MilestoneStatus.RecorderStatusService2Soap)(this)).GetCurrentDeviceStatusAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<MilestoneStatus.GetCurrentHardwareStatusResponse> MilestoneStatus.RecorderStatusService2Soap.GetCurrentHardwareStatusAsync(MilestoneStatus.GetCurrentHardwareStatusRequest request) {
            return base.Channel.GetCurrentHardwareStatusAsync(request);
        }

        public System.Threading.Tasks.Task<MilestoneStatus.GetCurrentHardwareStatusResponse> GetCurrentHardwareStatusAsync(string token, MilestoneStatus.ArrayOfGuid hardwareIds) {
            MilestoneStatus.GetCurrentHardwareStatusRequest inValue = new MilestoneStatus.GetCurrentHardwareStatusRequest();
            inValue.Body = new MilestoneStatus.GetCurrentHardwareStatusRequestBody();
            inValue.Body.token = token;
            inValue.Body.hardwareIds = hardwareIds;
            return ((MilestoneStatus.RecorderStatusService2Soap)(this)).GetCurrentHardwareStatusAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<MilestoneStatus.GetRecorderStatusResponse> MilestoneStatus.RecorderStatusService2Soap.GetRecorderStatusAsync(MilestoneStatus.GetRecorderStatusRequest request) {
            return base.Channel.GetRecorderStatusAsync(request);
        }

        public System.Threading.Tasks.Task<MilestoneStatus.GetRecorderStatusResponse> GetRecorderStatusAsync(string token) {
            MilestoneStatus.GetRecorderStatusRequest inValue = new MilestoneStatus.GetRecorderStatusRequest();
            inValue.Body = new MilestoneStatus.GetRecorderStatusRequestBody();
            inValue.Body.token = token;
            return ((MilestoneStatus.RecorderStatusService2Soap)(this)).GetRecorderStatusAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<MilestoneStatus.GetRecordingStorageStatusResponse> MilestoneStatus.RecorderStatusService2Soap.GetRecordingStorageStatusAsync(MilestoneStatus.GetRecordingStorageStatusRequest request) {
            return base.Channel.GetRecordingStorageStatusAsync(request);
        }

        public System.Threading.Tasks.Task<MilestoneStatus.GetRecordingStorageStatusResponse> GetRecordingStorageStatusAsync(string token) {
            MilestoneStatus.GetRecordingStorageStatusRequest inValue = new MilestoneStatus.GetRecordingStorageStatusRequest();
            inValue.Body = new MilestoneStatus.GetRecordingStorageStatusRequestBody();
            inValue.Body.token = token;
            return ((MilestoneStatus.RecorderStatusService2Soap)(this)).GetRecordingStorageStatusAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<MilestoneStatus.GetArchiveStorageStatusResponse> MilestoneStatus.RecorderStatusService2Soap.GetArchiveStorageStatusAsync(MilestoneStatus.GetArchiveStorageStatusRequest request) {
            return base.Channel.GetArchiveStorageStatusAsync(request);
        }

        public System.Threading.Tasks.Task<MilestoneStatus.GetArchiveStorageStatusResponse> GetArchiveStorageStatusAsync(string token) {
            MilestoneStatus.GetArchiveStorageStatusRequest inValue = new MilestoneStatus.GetArchiveStorageStatusRequest();
            inValue.Body = new MilestoneStatus.GetArchiveStorageStatusRequestBody();
            inValue.Body.token = token;
            return ((MilestoneStatus.RecorderStatusService2Soap)(this)).GetArchiveStorageStatusAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<MilestoneStatus.GetVideoDeviceStatisticsResponse> MilestoneStatus.RecorderStatusService2Soap.GetVideoDeviceStatisticsAsync(MilestoneStatus.GetVideoDeviceStatisticsRequest request) {
            return base.Channel.GetVideoDeviceStatisticsAsync(request);
        }

        public System.Threading.Tasks.Task<MilestoneStatus.GetVideoDeviceStatisticsResponse> GetVideoDeviceStatisticsAsync(string token, MilestoneStatus.ArrayOfGuid deviceIds) {
            MilestoneStatus.GetVideoDeviceStatisticsRequest inValue = new MilestoneStatus.GetVideoDeviceStatisticsRequest();
            inValue.Body = new MilestoneStatus.GetVideoDeviceStatisticsRequestBody();
            inValue.Body.token = token;
            inValue.Body.deviceIds = deviceIds;
            return ((MilestoneStatus.RecorderStatusService2Soap)(this)).GetVideoDeviceStatisticsAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<MilestoneStatus.GetAudioDeviceStatisticsResponse> MilestoneStatus.RecorderStatusService2Soap.GetAudioDeviceStatisticsAsync(MilestoneStatus.GetAudioDeviceStatisticsRequest request) {
            return base.Channel.GetAudioDeviceStatisticsAsync(request);
        }

        public System.Threading.Tasks.Task<MilestoneStatus.GetAudioDeviceStatisticsResponse> GetAudioDeviceStatisticsAsync(string token, MilestoneStatus.ArrayOfGuid deviceIds) {
            MilestoneStatus.GetAudioDeviceStatisticsRequest inValue = new MilestoneStatus.GetAudioDeviceStatisticsRequest();
            inValue.Body = new MilestoneStatus.GetAudioDeviceStatisticsRequestBody();
            inValue.Body.token = token;
            inValue.Body.deviceIds = deviceIds;
            return ((MilestoneStatus.RecorderStatusService2Soap)(this)).GetAudioDeviceStatisticsAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<MilestoneStatus.GetMetadataDeviceStatisticsResponse> MilestoneStatus.RecorderStatusService2Soap.GetMetadataDeviceStatisticsAsync(MilestoneStatus.GetMetadataDeviceStatisticsRequest request) {
            return base.Channel.GetMetadataDeviceStatisticsAsync(request);
        }

        public System.Threading.Tasks.Task<MilestoneStatus.GetMetadataDeviceStatisticsResponse> GetMetadataDeviceStatisticsAsync(string token, MilestoneStatus.ArrayOfGuid deviceIds) {
            MilestoneStatus.GetMetadataDeviceStatisticsRequest inValue = new MilestoneStatus.GetMetadataDeviceStatisticsRequest();
            inValue.Body = new MilestoneStatus.GetMetadataDeviceStatisticsRequestBody();
            inValue.Body.token = token;
            inValue.Body.deviceIds = deviceIds;
            return ((MilestoneStatus.RecorderStatusService2Soap)(this)).GetMetadataDeviceStatisticsAsync(inValue);
        }
        
        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen, ((System.ServiceModel.ICommunicationObject)(this)).EndOpen, null);
        }
        
        public virtual System.Threading.Tasks.Task CloseAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginClose, ((System.ServiceModel.ICommunicationObject)(this)).EndClose, null);
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.RecorderStatusService2Soap)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = 2147483647;
                result.AllowCookies = true;
                return result;
            }
            if ((endpointConfiguration == EndpointConfiguration.RecorderStatusService2Soap12)) {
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
        
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.RecorderStatusService2Soap)) {
                return new System.ServiceModel.EndpointAddress("http://10.77.3.155:7563/recorderstatusservice/recorderstatusservice2.asmx");
            }
            if ((endpointConfiguration == EndpointConfiguration.RecorderStatusService2Soap12)) {
                return new System.ServiceModel.EndpointAddress("http://10.77.3.155:7563/recorderstatusservice/recorderstatusservice2.asmx");
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        public enum EndpointConfiguration {
            
            RecorderStatusService2Soap,
            
            RecorderStatusService2Soap12,
        }
    }
}
