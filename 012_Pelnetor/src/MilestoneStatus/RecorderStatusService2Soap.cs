namespace MilestoneStatus
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderStatus2", ConfigurationName="MilestoneStatus.RecorderStatusService2Soap")]
    public interface RecorderStatusService2Soap
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSRecorderStatus2/GetVersion", ReplyAction="*")]
        System.Threading.Tasks.Task<int> GetVersionAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSRecorderStatus2/StartStatusSession", ReplyAction="*")]
        System.Threading.Tasks.Task<MilestoneStatus.StartStatusSessionResponse> StartStatusSessionAsync(MilestoneStatus.StartStatusSessionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSRecorderStatus2/StopStatusSession", ReplyAction="*")]
        System.Threading.Tasks.Task<MilestoneStatus.StopStatusSessionResponse> StopStatusSessionAsync(MilestoneStatus.StopStatusSessionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSRecorderStatus2/SubscribeEventStatus", ReplyAction="*")]
        System.Threading.Tasks.Task<MilestoneStatus.SubscribeEventStatusResponse> SubscribeEventStatusAsync(MilestoneStatus.SubscribeEventStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSRecorderStatus2/SubscribeDeviceStatus", ReplyAction="*")]
        System.Threading.Tasks.Task<MilestoneStatus.SubscribeDeviceStatusResponse> SubscribeDeviceStatusAsync(MilestoneStatus.SubscribeDeviceStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSRecorderStatus2/SubscribeHardwareStatus", ReplyAction="*")]
        System.Threading.Tasks.Task<MilestoneStatus.SubscribeHardwareStatusResponse> SubscribeHardwareStatusAsync(MilestoneStatus.SubscribeHardwareStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSRecorderStatus2/SubscribeConfigurationStatus", ReplyAction="*")]
        System.Threading.Tasks.Task<MilestoneStatus.SubscribeConfigurationStatusResponse> SubscribeConfigurationStatusAsync(MilestoneStatus.SubscribeConfigurationStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSRecorderStatus2/GetStatus", ReplyAction="*")]
        System.Threading.Tasks.Task<MilestoneStatus.GetStatusResponse> GetStatusAsync(MilestoneStatus.GetStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSRecorderStatus2/GetCurrentDeviceStatus", ReplyAction="*")]
        System.Threading.Tasks.Task<MilestoneStatus.GetCurrentDeviceStatusResponse> GetCurrentDeviceStatusAsync(MilestoneStatus.GetCurrentDeviceStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSRecorderStatus2/GetCurrentHardwareStatus", ReplyAction="*")]
        System.Threading.Tasks.Task<MilestoneStatus.GetCurrentHardwareStatusResponse> GetCurrentHardwareStatusAsync(MilestoneStatus.GetCurrentHardwareStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSRecorderStatus2/GetRecorderStatus", ReplyAction="*")]
        System.Threading.Tasks.Task<MilestoneStatus.GetRecorderStatusResponse> GetRecorderStatusAsync(MilestoneStatus.GetRecorderStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSRecorderStatus2/GetRecordingStorageStatus", ReplyAction="*")]
        System.Threading.Tasks.Task<MilestoneStatus.GetRecordingStorageStatusResponse> GetRecordingStorageStatusAsync(MilestoneStatus.GetRecordingStorageStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSRecorderStatus2/GetArchiveStorageStatus", ReplyAction="*")]
        System.Threading.Tasks.Task<MilestoneStatus.GetArchiveStorageStatusResponse> GetArchiveStorageStatusAsync(MilestoneStatus.GetArchiveStorageStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSRecorderStatus2/GetVideoDeviceStatistics", ReplyAction="*")]
        System.Threading.Tasks.Task<MilestoneStatus.GetVideoDeviceStatisticsResponse> GetVideoDeviceStatisticsAsync(MilestoneStatus.GetVideoDeviceStatisticsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSRecorderStatus2/GetAudioDeviceStatistics", ReplyAction="*")]
        System.Threading.Tasks.Task<MilestoneStatus.GetAudioDeviceStatisticsResponse> GetAudioDeviceStatisticsAsync(MilestoneStatus.GetAudioDeviceStatisticsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSRecorderStatus2/GetMetadataDeviceStatistics", ReplyAction="*")]
        System.Threading.Tasks.Task<MilestoneStatus.GetMetadataDeviceStatisticsResponse> GetMetadataDeviceStatisticsAsync(MilestoneStatus.GetMetadataDeviceStatisticsRequest request);
    }
}
