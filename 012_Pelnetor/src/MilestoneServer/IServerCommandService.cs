namespace MilestoneServer {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand", ConfigurationName="MilestoneServer.IServerCommandService")]
    public interface IServerCommandService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetVersion", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetVersionResponse")]
        System.Threading.Tasks.Task<int> GetVersionAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetServerVersion", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetServerVersionResponse")]
        System.Threading.Tasks.Task<string> GetServerVersionAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetProductInfo", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetProductInfoResponse")]
        System.Threading.Tasks.Task<ProductInfo> GetProductInfoAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetSystemLicenseInfo", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetSystemLicenseInfoResponse")]
        System.Threading.Tasks.Task<SystemLicenseInfo> GetSystemLicenseInfoAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetSmartClientVersion", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetSmartClientVersionResponse")]
        System.Threading.Tasks.Task<SmartClientVersion> GetSmartClientVersionAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/CheckSmartClientVersion", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/CheckSmartClientVersionResponse")]
        System.Threading.Tasks.Task<SmartClientVersion> CheckSmartClientVersionAsync(int major, int minor, string revision);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/IsOnline", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/IsOnlineResponse")]
        System.Threading.Tasks.Task<bool> IsOnlineAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/Login", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/LoginResponse")]
        System.Threading.Tasks.Task<LoginInfo> LoginAsync(System.Guid instanceId, string currentToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/Logout", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/LogoutResponse")]
        System.Threading.Tasks.Task LogoutAsync(System.Guid instanceId, string currentToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/Authorize", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/AuthorizeResponse")]
        System.Threading.Tasks.Task<string> AuthorizeAsync(string userDomainName, AuthorizationActionType type);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetUserInfo", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetUserInfoResponse")]
        System.Threading.Tasks.Task<UserInfo> GetUserInfoAsync(string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetConfiguration", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetConfigurationResponse")]
        System.Threading.Tasks.Task<ConfigurationInfo> GetConfigurationAsync(string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetConfigurationRecorders", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetConfigurationRecordersResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<RecorderInfo>> GetConfigurationRecordersAsync(string token, System.Collections.Generic.List<System.Guid> recorderIds);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetConfigurationHardware", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetConfigurationHardwareResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<HardwareInfo>> GetConfigurationHardwareAsync(string token, System.Collections.Generic.List<System.Guid> hardwareIds);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetDevicesDisabled", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetDevicesDisabledResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<DeviceDisabledInfo>> GetDevicesDisabledAsync(string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetVmoServicesList", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetVmoServicesListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<System.Collections.DictionaryEntry>> GetVmoServicesListAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetViewGroups", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetViewGroupsResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<ViewGroupInfo>> GetViewGroupsAsync(string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetViewGroupData", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetViewGroupDataResponse")]
        System.Threading.Tasks.Task<ViewGroupInternal> GetViewGroupDataAsync(string token, System.Guid viewGroupId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/SetViewGroupData", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/SetViewGroupDataResponse")]
        System.Threading.Tasks.Task<SetViewGroupDataResultType> SetViewGroupDataAsync(string token, System.Guid viewGroupId, ViewGroupInternalData viewGroupdata);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetCustomSettingDataGlobal", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetCustomSettingDataGlobalResponse")]
        System.Threading.Tasks.Task<CustomSettingInternal> GetCustomSettingDataGlobalAsync(string token, System.Guid customSettingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetCustomSettingDataUser", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetCustomSettingDataUserResponse")]
        System.Threading.Tasks.Task<CustomSettingInternal> GetCustomSettingDataUserAsync(string token, System.Guid customSettingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/SetCustomSettingDataGlobal", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/SetCustomSettingDataGlobalResponse")]
        System.Threading.Tasks.Task<SetCustomSettingResultType> SetCustomSettingDataGlobalAsync(string token, System.Guid customSettingId, CustomSettingInternalData customSettingData, bool forceOverride);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/SetCustomSettingDataUser", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/SetCustomSettingDataUserResponse")]
        System.Threading.Tasks.Task<SetCustomSettingResultType> SetCustomSettingDataUserAsync(string token, System.Guid customSettingId, CustomSettingInternalData customSettingData, bool forceOverride);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/EventTrigger", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/EventTriggerResponse")]
        System.Threading.Tasks.Task EventTriggerAsync(string token, System.Guid eventId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/EventTriggerWithMetadata", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/EventTriggerWithMetadataResponse")]
        System.Threading.Tasks.Task EventTriggerWithMetadataAsync(string token, System.Guid eventId, System.Collections.Generic.List<KeyValue> metadata);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/AlertsGetAroundWithSpan", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/AlertsGetAroundWithSpanResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<AlertOccurrence>> AlertsGetAroundWithSpanAsync(string token, System.Collections.Generic.List<System.Guid> alertIds, System.DateTime centerTime, TimeDuration maxTimeBefore, int maxCountBefore, TimeDuration maxTimeAfter, int maxCountAfter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/MatrixMonitorActivateCamera", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/MatrixMonitorActivateCameraResponse")]
        System.Threading.Tasks.Task MatrixMonitorActivateCameraAsync(string token, System.Guid matrixMonitorId, System.Guid deviceId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/QueryChanges", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/QueryChangesResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Change>> QueryChangesAsync(string token, System.DateTime changesFrom);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/QueryRecorderInfo", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/QueryRecorderInfoResponse")]
        System.Threading.Tasks.Task<RecorderInfo> QueryRecorderInfoAsync(string token, System.Guid recorderId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/BookmarkGetNewReference", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/BookmarkGetNewReferenceResponse")]
        System.Threading.Tasks.Task<BookmarkReference> BookmarkGetNewReferenceAsync(string token, System.Guid deviceId, bool live);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/BookmarkCreate", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/BookmarkCreateResponse")]
        System.Threading.Tasks.Task<Bookmark> BookmarkCreateAsync(string token, System.Guid deviceId, System.DateTime timeBegin, System.DateTime timeTrigged, System.DateTime timeEnd, string reference, string header, string description);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/BookmarkUpdate", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/BookmarkUpdateResponse")]
        System.Threading.Tasks.Task<Bookmark> BookmarkUpdateAsync(string token, System.Guid bookmarkId, System.Guid deviceId, System.DateTime timeBegin, System.DateTime timeTrigged, System.DateTime timeEnd, string reference, string header, string description);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/BookmarkDelete", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/BookmarkDeleteResponse")]
        System.Threading.Tasks.Task BookmarkDeleteAsync(string token, System.Guid bookmarkId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/BookmarkGet", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/BookmarkGetResponse")]
        System.Threading.Tasks.Task<Bookmark> BookmarkGetAsync(string token, System.Guid bookmarkId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/BookmarkSearchTime", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/BookmarkSearchTimeResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Bookmark>> BookmarkSearchTimeAsync(string token, System.DateTime time, TimeDuration timeLimit, int countLimit, System.Collections.Generic.List<MediaDeviceType> deviceTypes, System.Collections.Generic.List<System.Guid> optDeviceIds, System.Collections.Generic.List<string> optUsers, string optSearchStr);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/BookmarkSearchFromBookmark", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/BookmarkSearchFromBookmarkResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Bookmark>> BookmarkSearchFromBookmarkAsync(string token, System.Guid fromBookmarkId, TimeDuration timeLimit, int countLimit, System.Collections.Generic.List<MediaDeviceType> deviceTypes, System.Collections.Generic.List<System.Guid> optDeviceIds, System.Collections.Generic.List<string> optUsers, string optSearchStr);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/MarkedDataGetNewReference", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/MarkedDataGetNewReferenceResponse")]
        System.Threading.Tasks.Task<MarkedDataReference> MarkedDataGetNewReferenceAsync(string token, System.Collections.Generic.List<System.Guid> deviceId, bool live);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/MarkedDataCreate", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/MarkedDataCreateResponse")]
        System.Threading.Tasks.Task<MarkedDataResult> MarkedDataCreateAsync(string token, System.Guid markedDataId, System.Collections.Generic.List<System.Guid> deviceIds, System.DateTime timeStart, System.DateTime timeTag, System.DateTime timeEnd, string reference, string header, string description, int markedDataType, bool useRetention, System.DateTime retentionExpire, RetentionOption retentionOption);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/MarkedDataUpdate", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/MarkedDataUpdateResponse")]
        System.Threading.Tasks.Task<MarkedDataResult> MarkedDataUpdateAsync(string token, System.Guid markedDataId, System.Collections.Generic.List<System.Guid> deviceIds, System.DateTime timeStart, System.DateTime timeTag, System.DateTime timeEnd, string reference, string header, string description, int markedDataType, bool useRetention, System.DateTime retentionExpire, RetentionOption retentionOption);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/MarkedDataDelete", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/MarkedDataDeleteResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<MarkedDataResult>> MarkedDataDeleteAsync(string token, System.Collections.Generic.List<System.Guid> markedDataIds);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/MarkedDataGet", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/MarkedDataGetResponse")]
        System.Threading.Tasks.Task<MarkedData> MarkedDataGetAsync(string token, System.Guid markedDataId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/MarkedDataSearch", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/MarkedDataSearchResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<MarkedData>> MarkedDataSearchAsync(string token, System.Collections.Generic.List<System.Guid> deviceIds, string searchText, System.Collections.Generic.List<string> users, System.DateTime createdFromTime, System.DateTime createdToTime, System.DateTime markedDataFromTime, System.DateTime markedDataToTime, System.DateTime tagTimeFromTime, System.DateTime tagTimeToTime, System.DateTime retentionExpireFrom, System.DateTime retentionExpireTo, int pageIndex, int pageSize, SortOrderOption sortOrder, bool sortAscending);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetClientProfile", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetClientProfileResponse")]
        System.Threading.Tasks.Task<ClientProfile> GetClientProfileAsync(string token, bool withSetting);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetPresets", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetPresetsResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<PresetInfo>> GetPresetsAsync(string token, System.Guid deviceId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/DeletePreset", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/DeletePresetResponse")]
        System.Threading.Tasks.Task DeletePresetAsync(string token, System.Guid id, System.Guid deviceId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/UpdatePresetName", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/UpdatePresetNameResponse")]
        System.Threading.Tasks.Task UpdatePresetNameAsync(string token, System.Guid id, System.Guid deviceId, string newName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/UpdatePresetPosition", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/UpdatePresetPositionResponse")]
        System.Threading.Tasks.Task UpdatePresetPositionAsync(string token, System.Guid id, System.Guid deviceId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/CreatePreset", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/CreatePresetResponse")]
        System.Threading.Tasks.Task<System.Guid> CreatePresetAsync(string token, System.Guid deviceId, string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/OrderPresets", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/OrderPresetsResponse")]
        System.Threading.Tasks.Task OrderPresetsAsync(string token, System.Guid deviceId, System.Collections.Generic.List<System.Guid> ids);
    }
}
