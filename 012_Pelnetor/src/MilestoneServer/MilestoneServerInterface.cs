namespace MilestoneServer {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MarkedDataResult", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class MarkedDataResult : object {
        
        private System.Collections.Generic.List<FaultDevice> FaultDevicesField;
        
        private MarkedData MarkedDataField;
        
        private ResultStatus StatusField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<FaultDevice> FaultDevices {
            get {
                return this.FaultDevicesField;
            }
            set {
                this.FaultDevicesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MarkedData MarkedData {
            get {
                return this.MarkedDataField;
            }
            set {
                this.MarkedDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResultStatus Status {
            get {
                return this.StatusField;
            }
            set {
                this.StatusField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MarkedData", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class MarkedData : object {
        
        private System.DateTime CreatedField;
        
        private string DescriptionField;
        
        private System.Collections.Generic.List<System.Guid> DeviceIdsField;
        
        private System.DateTime EndTimeField;
        
        private string HeaderField;
        
        private System.Guid IdField;
        
        private System.DateTime LastModifiedField;
        
        private string ReferenceField;
        
        private System.DateTime RetentionExpireField;
        
        private RetentionOption RetentionOptionField;
        
        private long RetentionSizeField;
        
        private System.DateTime StartTimeField;
        
        private System.DateTime TagTimeField;
        
        private bool UseRetentionField;
        
        private string UserField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Created {
            get {
                return this.CreatedField;
            }
            set {
                this.CreatedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<System.Guid> DeviceIds {
            get {
                return this.DeviceIdsField;
            }
            set {
                this.DeviceIdsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime EndTime {
            get {
                return this.EndTimeField;
            }
            set {
                this.EndTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Header {
            get {
                return this.HeaderField;
            }
            set {
                this.HeaderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Id {
            get {
                return this.IdField;
            }
            set {
                this.IdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LastModified {
            get {
                return this.LastModifiedField;
            }
            set {
                this.LastModifiedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Reference {
            get {
                return this.ReferenceField;
            }
            set {
                this.ReferenceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime RetentionExpire {
            get {
                return this.RetentionExpireField;
            }
            set {
                this.RetentionExpireField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RetentionOption RetentionOption {
            get {
                return this.RetentionOptionField;
            }
            set {
                this.RetentionOptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long RetentionSize {
            get {
                return this.RetentionSizeField;
            }
            set {
                this.RetentionSizeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime StartTime {
            get {
                return this.StartTimeField;
            }
            set {
                this.StartTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime TagTime {
            get {
                return this.TagTimeField;
            }
            set {
                this.TagTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseRetention {
            get {
                return this.UseRetentionField;
            }
            set {
                this.UseRetentionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string User {
            get {
                return this.UserField;
            }
            set {
                this.UserField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="FaultDevice", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class FaultDevice : object {
        
        private System.Guid DeviceIdField;
        
        private int ErrorCodeField;
        
        private string MessageField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid DeviceId {
            get {
                return this.DeviceIdField;
            }
            set {
                this.DeviceIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ErrorCode {
            get {
                return this.ErrorCodeField;
            }
            set {
                this.ErrorCodeField = value;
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ClientProfile", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class ClientProfile : object {
        
        private System.Collections.Generic.List<ClientProfileSetting> ClientProfileSettingsField;
        
        private string DescriptionField;
        
        private System.Guid IdField;
        
        private System.DateTime LastModifiedField;
        
        private string NameField;
        
        private System.DateTime SettingsLastModifiedField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<ClientProfileSetting> ClientProfileSettings {
            get {
                return this.ClientProfileSettingsField;
            }
            set {
                this.ClientProfileSettingsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Id {
            get {
                return this.IdField;
            }
            set {
                this.IdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LastModified {
            get {
                return this.LastModifiedField;
            }
            set {
                this.LastModifiedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime SettingsLastModified {
            get {
                return this.SettingsLastModifiedField;
            }
            set {
                this.SettingsLastModifiedField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ClientProfileSetting", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class ClientProfileSetting : object {
        
        private string KeyField;
        
        private bool LockedField;
        
        private string ValueField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Key {
            get {
                return this.KeyField;
            }
            set {
                this.KeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Locked {
            get {
                return this.LockedField;
            }
            set {
                this.LockedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ViewGroupInternal", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Common.Proxy.Server")]
    public class ViewGroupInternal : object {
        
        private ViewGroupInternalData ViewGroupDataField;
        
        private ViewGroupInfo ViewGroupInfoField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ViewGroupInternalData ViewGroupData {
            get {
                return this.ViewGroupDataField;
            }
            set {
                this.ViewGroupDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ViewGroupInfo ViewGroupInfo {
            get {
                return this.ViewGroupInfoField;
            }
            set {
                this.ViewGroupInfoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ViewGroupInternalData", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Common.Proxy.Server")]
    public class ViewGroupInternalData : object {
        
        private int DataVersionField;
        
        private string ViewGroupDataXmlField;
        
        private int XmlVersionField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DataVersion {
            get {
                return this.DataVersionField;
            }
            set {
                this.DataVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ViewGroupDataXml {
            get {
                return this.ViewGroupDataXmlField;
            }
            set {
                this.ViewGroupDataXmlField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int XmlVersion {
            get {
                return this.XmlVersionField;
            }
            set {
                this.XmlVersionField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CustomSettingInternal", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Common.Proxy.Server")]
    public class CustomSettingInternal : object {
        
        private CustomSettingInternalData CustomSettingDataField;
        
        private CustomSettingInfo CustomSettingInfoField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public CustomSettingInternalData CustomSettingData {
            get {
                return this.CustomSettingDataField;
            }
            set {
                this.CustomSettingDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CustomSettingInfo CustomSettingInfo {
            get {
                return this.CustomSettingInfoField;
            }
            set {
                this.CustomSettingInfoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CustomSettingInternalData", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Common.Proxy.Server")]
    public class CustomSettingInternalData : object {
        
        private string CustomSettingDataXmlField;
        
        private int DataVersionField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomSettingDataXml {
            get {
                return this.CustomSettingDataXmlField;
            }
            set {
                this.CustomSettingDataXmlField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DataVersion {
            get {
                return this.DataVersionField;
            }
            set {
                this.DataVersionField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    public partial class ServerCommandServiceClient : System.ServiceModel.ClientBase<IServerCommandService>, IServerCommandService {
        /// <summary>
        /// Implement this partial method to configure the service endpoint.
        /// </summary>
        /// <param name="serviceEndpoint">The endpoint to configure</param>
        /// <param name="clientCredentials">The client credentials</param>
        static partial void ConfigureEndpoint(System.ServiceModel.Description.ServiceEndpoint serviceEndpoint, System.ServiceModel.Description.ClientCredentials clientCredentials);
        
        public ServerCommandServiceClient() : 
                base(ServerCommandServiceClient.GetDefaultBinding(), ServerCommandServiceClient.GetDefaultEndpointAddress()) {
            this.Endpoint.Name = EndpointConfiguration.BasicHttpBinding_IServerCommandService.ToString();
            ConfigureEndpoint(this.Endpoint, this.ClientCredentials);
        }
        
        public ServerCommandServiceClient(EndpointConfiguration endpointConfiguration) : 
                base(ServerCommandServiceClient.GetBindingForEndpoint(endpointConfiguration), ServerCommandServiceClient.GetEndpointAddress(endpointConfiguration)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
            ConfigureEndpoint(this.Endpoint, this.ClientCredentials);
        }
        
        public ServerCommandServiceClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(ServerCommandServiceClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
            ConfigureEndpoint(this.Endpoint, this.ClientCredentials);
        }
        
        public ServerCommandServiceClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(ServerCommandServiceClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
            this.Endpoint.Name = endpointConfiguration.ToString();
            ConfigureEndpoint(this.Endpoint, this.ClientCredentials);
        }
        
        public ServerCommandServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Threading.Tasks.Task<int> GetVersionAsync() {
            return base.Channel.GetVersionAsync();
        }
        
        public System.Threading.Tasks.Task<string> GetServerVersionAsync() {
            return base.Channel.GetServerVersionAsync();
        }
        
        public System.Threading.Tasks.Task<ProductInfo> GetProductInfoAsync() {
            return base.Channel.GetProductInfoAsync();
        }
        
        public System.Threading.Tasks.Task<SystemLicenseInfo> GetSystemLicenseInfoAsync() {
            return base.Channel.GetSystemLicenseInfoAsync();
        }
        
        public System.Threading.Tasks.Task<SmartClientVersion> GetSmartClientVersionAsync() {
            return base.Channel.GetSmartClientVersionAsync();
        }
        
        public System.Threading.Tasks.Task<SmartClientVersion> CheckSmartClientVersionAsync(int major, int minor, string revision) {
            return base.Channel.CheckSmartClientVersionAsync(major, minor, revision);
        }
        
        public System.Threading.Tasks.Task<bool> IsOnlineAsync() {
            return base.Channel.IsOnlineAsync();
        }
        
        public System.Threading.Tasks.Task<LoginInfo> LoginAsync(System.Guid instanceId, string currentToken) {
            return base.Channel.LoginAsync(instanceId, currentToken);
        }
        
        public System.Threading.Tasks.Task LogoutAsync(System.Guid instanceId, string currentToken) {
            return base.Channel.LogoutAsync(instanceId, currentToken);
        }
        
        public System.Threading.Tasks.Task<string> AuthorizeAsync(string userDomainName, AuthorizationActionType type) {
            return base.Channel.AuthorizeAsync(userDomainName, type);
        }
        
        public System.Threading.Tasks.Task<UserInfo> GetUserInfoAsync(string token) {
            return base.Channel.GetUserInfoAsync(token);
        }
        
        public System.Threading.Tasks.Task<ConfigurationInfo> GetConfigurationAsync(string token) {
            return base.Channel.GetConfigurationAsync(token);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<RecorderInfo>> GetConfigurationRecordersAsync(string token, System.Collections.Generic.List<System.Guid> recorderIds) {
            return base.Channel.GetConfigurationRecordersAsync(token, recorderIds);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<HardwareInfo>> GetConfigurationHardwareAsync(string token, System.Collections.Generic.List<System.Guid> hardwareIds) {
            return base.Channel.GetConfigurationHardwareAsync(token, hardwareIds);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<DeviceDisabledInfo>> GetDevicesDisabledAsync(string token) {
            return base.Channel.GetDevicesDisabledAsync(token);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<System.Collections.DictionaryEntry>> GetVmoServicesListAsync() {
            return base.Channel.GetVmoServicesListAsync();
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<ViewGroupInfo>> GetViewGroupsAsync(string token) {
            return base.Channel.GetViewGroupsAsync(token);
        }
        
        public System.Threading.Tasks.Task<ViewGroupInternal> GetViewGroupDataAsync(string token, System.Guid viewGroupId) {
            return base.Channel.GetViewGroupDataAsync(token, viewGroupId);
        }
        
        public System.Threading.Tasks.Task<SetViewGroupDataResultType> SetViewGroupDataAsync(string token, System.Guid viewGroupId, ViewGroupInternalData viewGroupdata) {
            return base.Channel.SetViewGroupDataAsync(token, viewGroupId, viewGroupdata);
        }
        
        public System.Threading.Tasks.Task<CustomSettingInternal> GetCustomSettingDataGlobalAsync(string token, System.Guid customSettingId) {
            return base.Channel.GetCustomSettingDataGlobalAsync(token, customSettingId);
        }
        
        public System.Threading.Tasks.Task<CustomSettingInternal> GetCustomSettingDataUserAsync(string token, System.Guid customSettingId) {
            return base.Channel.GetCustomSettingDataUserAsync(token, customSettingId);
        }
        
        public System.Threading.Tasks.Task<SetCustomSettingResultType> SetCustomSettingDataGlobalAsync(string token, System.Guid customSettingId, CustomSettingInternalData customSettingData, bool forceOverride) {
            return base.Channel.SetCustomSettingDataGlobalAsync(token, customSettingId, customSettingData, forceOverride);
        }
        
        public System.Threading.Tasks.Task<SetCustomSettingResultType> SetCustomSettingDataUserAsync(string token, System.Guid customSettingId, CustomSettingInternalData customSettingData, bool forceOverride) {
            return base.Channel.SetCustomSettingDataUserAsync(token, customSettingId, customSettingData, forceOverride);
        }
        
        public System.Threading.Tasks.Task EventTriggerAsync(string token, System.Guid eventId) {
            return base.Channel.EventTriggerAsync(token, eventId);
        }
        
        public System.Threading.Tasks.Task EventTriggerWithMetadataAsync(string token, System.Guid eventId, System.Collections.Generic.List<KeyValue> metadata) {
            return base.Channel.EventTriggerWithMetadataAsync(token, eventId, metadata);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<AlertOccurrence>> AlertsGetAroundWithSpanAsync(string token, System.Collections.Generic.List<System.Guid> alertIds, System.DateTime centerTime, TimeDuration maxTimeBefore, int maxCountBefore, TimeDuration maxTimeAfter, int maxCountAfter) {
            return base.Channel.AlertsGetAroundWithSpanAsync(token, alertIds, centerTime, maxTimeBefore, maxCountBefore, maxTimeAfter, maxCountAfter);
        }
        
        public System.Threading.Tasks.Task MatrixMonitorActivateCameraAsync(string token, System.Guid matrixMonitorId, System.Guid deviceId) {
            return base.Channel.MatrixMonitorActivateCameraAsync(token, matrixMonitorId, deviceId);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Change>> QueryChangesAsync(string token, System.DateTime changesFrom) {
            return base.Channel.QueryChangesAsync(token, changesFrom);
        }
        
        public System.Threading.Tasks.Task<RecorderInfo> QueryRecorderInfoAsync(string token, System.Guid recorderId) {
            return base.Channel.QueryRecorderInfoAsync(token, recorderId);
        }
        
        public System.Threading.Tasks.Task<BookmarkReference> BookmarkGetNewReferenceAsync(string token, System.Guid deviceId, bool live) {
            return base.Channel.BookmarkGetNewReferenceAsync(token, deviceId, live);
        }
        
        public System.Threading.Tasks.Task<Bookmark> BookmarkCreateAsync(string token, System.Guid deviceId, System.DateTime timeBegin, System.DateTime timeTrigged, System.DateTime timeEnd, string reference, string header, string description) {
            return base.Channel.BookmarkCreateAsync(token, deviceId, timeBegin, timeTrigged, timeEnd, reference, header, description);
        }
        
        public System.Threading.Tasks.Task<Bookmark> BookmarkUpdateAsync(string token, System.Guid bookmarkId, System.Guid deviceId, System.DateTime timeBegin, System.DateTime timeTrigged, System.DateTime timeEnd, string reference, string header, string description) {
            return base.Channel.BookmarkUpdateAsync(token, bookmarkId, deviceId, timeBegin, timeTrigged, timeEnd, reference, header, description);
        }
        
        public System.Threading.Tasks.Task BookmarkDeleteAsync(string token, System.Guid bookmarkId) {
            return base.Channel.BookmarkDeleteAsync(token, bookmarkId);
        }
        
        public System.Threading.Tasks.Task<Bookmark> BookmarkGetAsync(string token, System.Guid bookmarkId) {
            return base.Channel.BookmarkGetAsync(token, bookmarkId);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Bookmark>> BookmarkSearchTimeAsync(string token, System.DateTime time, TimeDuration timeLimit, int countLimit, System.Collections.Generic.List<MediaDeviceType> deviceTypes, System.Collections.Generic.List<System.Guid> optDeviceIds, System.Collections.Generic.List<string> optUsers, string optSearchStr) {
            return base.Channel.BookmarkSearchTimeAsync(token, time, timeLimit, countLimit, deviceTypes, optDeviceIds, optUsers, optSearchStr);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Bookmark>> BookmarkSearchFromBookmarkAsync(string token, System.Guid fromBookmarkId, TimeDuration timeLimit, int countLimit, System.Collections.Generic.List<MediaDeviceType> deviceTypes, System.Collections.Generic.List<System.Guid> optDeviceIds, System.Collections.Generic.List<string> optUsers, string optSearchStr) {
            return base.Channel.BookmarkSearchFromBookmarkAsync(token, fromBookmarkId, timeLimit, countLimit, deviceTypes, optDeviceIds, optUsers, optSearchStr);
        }
        
        public System.Threading.Tasks.Task<MarkedDataReference> MarkedDataGetNewReferenceAsync(string token, System.Collections.Generic.List<System.Guid> deviceId, bool live) {
            return base.Channel.MarkedDataGetNewReferenceAsync(token, deviceId, live);
        }
        
        public System.Threading.Tasks.Task<MarkedDataResult> MarkedDataCreateAsync(string token, System.Guid markedDataId, System.Collections.Generic.List<System.Guid> deviceIds, System.DateTime timeStart, System.DateTime timeTag, System.DateTime timeEnd, string reference, string header, string description, int markedDataType, bool useRetention, System.DateTime retentionExpire, RetentionOption retentionOption) {
            return base.Channel.MarkedDataCreateAsync(token, markedDataId, deviceIds, timeStart, timeTag, timeEnd, reference, header, description, markedDataType, useRetention, retentionExpire, retentionOption);
        }
        
        public System.Threading.Tasks.Task<MarkedDataResult> MarkedDataUpdateAsync(string token, System.Guid markedDataId, System.Collections.Generic.List<System.Guid> deviceIds, System.DateTime timeStart, System.DateTime timeTag, System.DateTime timeEnd, string reference, string header, string description, int markedDataType, bool useRetention, System.DateTime retentionExpire, RetentionOption retentionOption) {
            return base.Channel.MarkedDataUpdateAsync(token, markedDataId, deviceIds, timeStart, timeTag, timeEnd, reference, header, description, markedDataType, useRetention, retentionExpire, retentionOption);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<MarkedDataResult>> MarkedDataDeleteAsync(string token, System.Collections.Generic.List<System.Guid> markedDataIds) {
            return base.Channel.MarkedDataDeleteAsync(token, markedDataIds);
        }
        
        public System.Threading.Tasks.Task<MarkedData> MarkedDataGetAsync(string token, System.Guid markedDataId) {
            return base.Channel.MarkedDataGetAsync(token, markedDataId);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<MarkedData>> MarkedDataSearchAsync(string token, System.Collections.Generic.List<System.Guid> deviceIds, string searchText, System.Collections.Generic.List<string> users, System.DateTime createdFromTime, System.DateTime createdToTime, System.DateTime markedDataFromTime, System.DateTime markedDataToTime, System.DateTime tagTimeFromTime, System.DateTime tagTimeToTime, System.DateTime retentionExpireFrom, System.DateTime retentionExpireTo, int pageIndex, int pageSize, SortOrderOption sortOrder, bool sortAscending) {
            return base.Channel.MarkedDataSearchAsync(token, deviceIds, searchText, users, createdFromTime, createdToTime, markedDataFromTime, markedDataToTime, tagTimeFromTime, tagTimeToTime, retentionExpireFrom, retentionExpireTo, pageIndex, pageSize, sortOrder, sortAscending);
        }
        
        public System.Threading.Tasks.Task<ClientProfile> GetClientProfileAsync(string token, bool withSetting) {
            return base.Channel.GetClientProfileAsync(token, withSetting);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<PresetInfo>> GetPresetsAsync(string token, System.Guid deviceId) {
            return base.Channel.GetPresetsAsync(token, deviceId);
        }
        
        public System.Threading.Tasks.Task DeletePresetAsync(string token, System.Guid id, System.Guid deviceId) {
            return base.Channel.DeletePresetAsync(token, id, deviceId);
        }
        
        public System.Threading.Tasks.Task UpdatePresetNameAsync(string token, System.Guid id, System.Guid deviceId, string newName) {
            return base.Channel.UpdatePresetNameAsync(token, id, deviceId, newName);
        }
        
        public System.Threading.Tasks.Task UpdatePresetPositionAsync(string token, System.Guid id, System.Guid deviceId) {
            return base.Channel.UpdatePresetPositionAsync(token, id, deviceId);
        }
        
        public System.Threading.Tasks.Task<System.Guid> CreatePresetAsync(string token, System.Guid deviceId, string name) {
            return base.Channel.CreatePresetAsync(token, deviceId, name);
        }
        
        public System.Threading.Tasks.Task OrderPresetsAsync(string token, System.Guid deviceId, System.Collections.Generic.List<System.Guid> ids) {
            return base.Channel.OrderPresetsAsync(token, deviceId, ids);
        }
        
        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
        
        public virtual System.Threading.Tasks.Task CloseAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginClose(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndClose));
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.BasicHttpBinding_IServerCommandService)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = 2147483647;
                result.AllowCookies = true;
                result.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.Transport;
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.BasicHttpBinding_IServerCommandService)) {
                return new System.ServiceModel.EndpointAddress("https://vms-server.example/ManagementServer/ServerCommandService.svc");
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.Channels.Binding GetDefaultBinding() {
            return ServerCommandServiceClient.GetBindingForEndpoint(EndpointConfiguration.BasicHttpBinding_IServerCommandService);
        }
        
        private static System.ServiceModel.EndpointAddress GetDefaultEndpointAddress() {
            return ServerCommandServiceClient.GetEndpointAddress(EndpointConfiguration.BasicHttpBinding_IServerCommandService);
        }
        
        public enum EndpointConfiguration {
            
            BasicHttpBinding_IServerCommandService,
        }
    }
}
