namespace MilestoneServer {
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System;
    using System.Collections.Generic;

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DataContractAttribute(Name="ConfigurationInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class ConfigurationInfo
    {
        
        private System.Collections.Generic.List<AlertTypeGroupInfo> AlertTypeGroupsField;
        
        private System.Collections.Generic.List<AlertTypeInfo> AlertTypesField;
        
        private ApplicationSecurityInfo ApplicationAccessField;
        
        private System.Collections.Generic.List<AudioMessageInfo> AudioMessagesField;
        
        private BookmarkSettingInfo BookmarkSettingsField;
        
        private System.Collections.Generic.List<CameraGroupInfo> CameraGroupsField;
        
        private System.Collections.Generic.List<DeviceMappingInfo> DeviceMappingsField;
        
        private System.Collections.Generic.List<EventTypeGroupInfo> EventTypeGroupsField;
        
        private System.Collections.Generic.List<EventTypeInfo> EventTypesField;
        
        private int FailoverCheckIntervalField;
        
        private System.Collections.Generic.List<InputGroupInfo> InputGroupsField;
        
        private System.Collections.Generic.List<LicenseInfo> LicensesField;
        
        private System.Collections.Generic.List<MatrixMonitorInfo> MatrixMonitorsField;
        
        private System.Collections.Generic.List<MetadataDeviceGroupInfo> MetadataDeviceGroupsField;
        
        private System.Collections.Generic.List<MicrophoneGroupInfo> MicrophoneGroupsField;
        
        private System.Collections.Generic.List<OutputGroupInfo> OutputGroupsField;
        
        private System.Collections.Generic.List<RecorderInfo> RecordersField;
        
        private RetentionSettingInfo RetentionSettingsField;
        
        private string ServerDescriptionField;
        
        private System.Guid ServerIdField;
        
        private string ServerNameField;
        
        private System.Collections.Generic.List<ServerOption> ServerOptionsField;
        
        private System.Collections.Generic.List<SpeakerGroupInfo> SpeakerGroupsField;
        
        private System.Collections.Generic.List<SystemEventTypeInfo> SystemEventTypesField;
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<AlertTypeGroupInfo> AlertTypeGroups
        {
            get
            {
                return this.AlertTypeGroupsField;
            }
            set
            {
                this.AlertTypeGroupsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<AlertTypeInfo> AlertTypes
        {
            get
            {
                return this.AlertTypesField;
            }
            set
            {
                this.AlertTypesField = value;
            }
        }
        
        [DataMemberAttribute()]
        public ApplicationSecurityInfo ApplicationAccess
        {
            get
            {
                return this.ApplicationAccessField;
            }
            set
            {
                this.ApplicationAccessField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<AudioMessageInfo> AudioMessages
        {
            get
            {
                return this.AudioMessagesField;
            }
            set
            {
                this.AudioMessagesField = value;
            }
        }
        
        [DataMemberAttribute()]
        public BookmarkSettingInfo BookmarkSettings
        {
            get
            {
                return this.BookmarkSettingsField;
            }
            set
            {
                this.BookmarkSettingsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<CameraGroupInfo> CameraGroups
        {
            get
            {
                return this.CameraGroupsField;
            }
            set
            {
                this.CameraGroupsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<DeviceMappingInfo> DeviceMappings
        {
            get
            {
                return this.DeviceMappingsField;
            }
            set
            {
                this.DeviceMappingsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<EventTypeGroupInfo> EventTypeGroups
        {
            get
            {
                return this.EventTypeGroupsField;
            }
            set
            {
                this.EventTypeGroupsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<EventTypeInfo> EventTypes
        {
            get
            {
                return this.EventTypesField;
            }
            set
            {
                this.EventTypesField = value;
            }
        }
        
        [DataMemberAttribute()]
        public int FailoverCheckInterval
        {
            get
            {
                return this.FailoverCheckIntervalField;
            }
            set
            {
                this.FailoverCheckIntervalField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<InputGroupInfo> InputGroups
        {
            get
            {
                return this.InputGroupsField;
            }
            set
            {
                this.InputGroupsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<LicenseInfo> Licenses
        {
            get
            {
                return this.LicensesField;
            }
            set
            {
                this.LicensesField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<MatrixMonitorInfo> MatrixMonitors
        {
            get
            {
                return this.MatrixMonitorsField;
            }
            set
            {
                this.MatrixMonitorsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<MetadataDeviceGroupInfo> MetadataDeviceGroups
        {
            get
            {
                return this.MetadataDeviceGroupsField;
            }
            set
            {
                this.MetadataDeviceGroupsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<MicrophoneGroupInfo> MicrophoneGroups
        {
            get
            {
                return this.MicrophoneGroupsField;
            }
            set
            {
                this.MicrophoneGroupsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<OutputGroupInfo> OutputGroups
        {
            get
            {
                return this.OutputGroupsField;
            }
            set
            {
                this.OutputGroupsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<RecorderInfo> Recorders
        {
            get
            {
                return this.RecordersField;
            }
            set
            {
                this.RecordersField = value;
            }
        }
        
        [DataMemberAttribute()]
        public RetentionSettingInfo RetentionSettings
        {
            get
            {
                return this.RetentionSettingsField;
            }
            set
            {
                this.RetentionSettingsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string ServerDescription
        {
            get
            {
                return this.ServerDescriptionField;
            }
            set
            {
                this.ServerDescriptionField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Guid ServerId
        {
            get
            {
                return this.ServerIdField;
            }
            set
            {
                this.ServerIdField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string ServerName
        {
            get
            {
                return this.ServerNameField;
            }
            set
            {
                this.ServerNameField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<ServerOption> ServerOptions
        {
            get
            {
                return this.ServerOptionsField;
            }
            set
            {
                this.ServerOptionsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<SpeakerGroupInfo> SpeakerGroups
        {
            get
            {
                return this.SpeakerGroupsField;
            }
            set
            {
                this.SpeakerGroupsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<SystemEventTypeInfo> SystemEventTypes
        {
            get
            {
                return this.SystemEventTypesField;
            }
            set
            {
                this.SystemEventTypesField = value;
            }
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DataContractAttribute(Name="ApplicationSecurityInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class ApplicationSecurityInfo
    {
        
        private SmartClientSecurityInfo SmartClientSecurityField;
        
        [DataMemberAttribute()]
        public SmartClientSecurityInfo SmartClientSecurity
        {
            get
            {
                return this.SmartClientSecurityField;
            }
            set
            {
                this.SmartClientSecurityField = value;
            }
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DataContractAttribute(Name="BookmarkSettingInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class BookmarkSettingInfo
    {
        
        private int DefaultPostTimeSecField;
        
        private int DefaultPreTimeSecField;
        
        [DataMemberAttribute()]
        public int DefaultPostTimeSec
        {
            get
            {
                return this.DefaultPostTimeSecField;
            }
            set
            {
                this.DefaultPostTimeSecField = value;
            }
        }
        
        [DataMemberAttribute()]
        public int DefaultPreTimeSec
        {
            get
            {
                return this.DefaultPreTimeSecField;
            }
            set
            {
                this.DefaultPreTimeSecField = value;
            }
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DataContractAttribute(Name="RetentionSettingInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class RetentionSettingInfo
    {
        
        private System.Collections.Generic.List<RetentionOption> RetentionOptionsField;
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<RetentionOption> RetentionOptions
        {
            get
            {
                return this.RetentionOptionsField;
            }
            set
            {
                this.RetentionOptionsField = value;
            }
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DataContractAttribute(Name="AlertTypeGroupInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class AlertTypeGroupInfo : GroupInfo
    {
        
        private System.Collections.Generic.List<AlertTypeGroupInfo> AlertTypeGroupsField;
        
        private System.Collections.Generic.List<System.Guid> AlertTypesField;
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<AlertTypeGroupInfo> AlertTypeGroups
        {
            get
            {
                return this.AlertTypeGroupsField;
            }
            set
            {
                this.AlertTypeGroupsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<System.Guid> AlertTypes
        {
            get
            {
                return this.AlertTypesField;
            }
            set
            {
                this.AlertTypesField = value;
            }
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DataContractAttribute(Name="AlertTypeInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class AlertTypeInfo
    {
        
        private System.Guid AlertTypeIdField;
        
        private string DescriptionField;
        
        private string NameField;
        
        [DataMemberAttribute()]
        public System.Guid AlertTypeId
        {
            get
            {
                return this.AlertTypeIdField;
            }
            set
            {
                this.AlertTypeIdField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string Description
        {
            get
            {
                return this.DescriptionField;
            }
            set
            {
                this.DescriptionField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                this.NameField = value;
            }
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DataContractAttribute(Name="AudioMessageInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class AudioMessageInfo
    {
        
        private string DescriptionField;
        
        private System.Guid IdField;
        
        private string NameField;
        
        [DataMemberAttribute()]
        public string Description
        {
            get
            {
                return this.DescriptionField;
            }
            set
            {
                this.DescriptionField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Guid Id
        {
            get
            {
                return this.IdField;
            }
            set
            {
                this.IdField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                this.NameField = value;
            }
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DataContractAttribute(Name="CameraGroupInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class CameraGroupInfo : GroupInfo
    {
        
        private System.Collections.Generic.List<CameraGroupInfo> CameraGroupsField;
        
        private System.Collections.Generic.List<System.Guid> CamerasField;
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<CameraGroupInfo> CameraGroups
        {
            get
            {
                return this.CameraGroupsField;
            }
            set
            {
                this.CameraGroupsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<System.Guid> Cameras
        {
            get
            {
                return this.CamerasField;
            }
            set
            {
                this.CamerasField = value;
            }
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DataContractAttribute(Name="DeviceMappingInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class DeviceMappingInfo
    {
        
        private System.Guid DeviceAField;
        
        private System.Guid DeviceBField;
        
        [DataMemberAttribute()]
        public System.Guid DeviceA
        {
            get
            {
                return this.DeviceAField;
            }
            set
            {
                this.DeviceAField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Guid DeviceB
        {
            get
            {
                return this.DeviceBField;
            }
            set
            {
                this.DeviceBField = value;
            }
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DataContractAttribute(Name="EventTypeGroupInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class EventTypeGroupInfo : GroupInfo
    {
        
        private System.Collections.Generic.List<EventTypeGroupInfo> EventTypeGroupsField;
        
        private System.Collections.Generic.List<System.Guid> EventTypesField;
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<EventTypeGroupInfo> EventTypeGroups
        {
            get
            {
                return this.EventTypeGroupsField;
            }
            set
            {
                this.EventTypeGroupsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<System.Guid> EventTypes
        {
            get
            {
                return this.EventTypesField;
            }
            set
            {
                this.EventTypesField = value;
            }
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DataContractAttribute(Name="EventTypeInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class EventTypeInfo
    {
        
        private string DescriptionField;
        
        private System.Guid EventTypeIdField;
        
        private string NameField;
        
        [DataMemberAttribute()]
        public string Description
        {
            get
            {
                return this.DescriptionField;
            }
            set
            {
                this.DescriptionField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Guid EventTypeId
        {
            get
            {
                return this.EventTypeIdField;
            }
            set
            {
                this.EventTypeIdField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                this.NameField = value;
            }
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DataContractAttribute(Name="InputGroupInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class InputGroupInfo : GroupInfo
    {
        
        private System.Collections.Generic.List<InputGroupInfo> InputGroupsField;
        
        private System.Collections.Generic.List<System.Guid> InputsField;
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<InputGroupInfo> InputGroups
        {
            get
            {
                return this.InputGroupsField;
            }
            set
            {
                this.InputGroupsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<System.Guid> Inputs
        {
            get
            {
                return this.InputsField;
            }
            set
            {
                this.InputsField = value;
            }
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DataContractAttribute(Name="LicenseInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class LicenseInfo
    {
        
        private string DataField;
        
        private System.Guid LicenseIdField;
        
        [DataMemberAttribute()]
        public string Data
        {
            get
            {
                return this.DataField;
            }
            set
            {
                this.DataField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Guid LicenseId
        {
            get
            {
                return this.LicenseIdField;
            }
            set
            {
                this.LicenseIdField = value;
            }
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DataContractAttribute(Name="MatrixMonitorInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class MatrixMonitorInfo
    {
        
        private string DisplayNameField;
        
        private System.Guid MatrixMonitorIdField;
        
        [DataMemberAttribute()]
        public string DisplayName
        {
            get
            {
                return this.DisplayNameField;
            }
            set
            {
                this.DisplayNameField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Guid MatrixMonitorId
        {
            get
            {
                return this.MatrixMonitorIdField;
            }
            set
            {
                this.MatrixMonitorIdField = value;
            }
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DataContractAttribute(Name="MetadataDeviceGroupInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class MetadataDeviceGroupInfo : GroupInfo
    {
        
        private System.Collections.Generic.List<MetadataDeviceGroupInfo> MetadataDeviceGroupsField;
        
        private System.Collections.Generic.List<System.Guid> MetadataDevicesField;
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<MetadataDeviceGroupInfo> MetadataDeviceGroups
        {
            get
            {
                return this.MetadataDeviceGroupsField;
            }
            set
            {
                this.MetadataDeviceGroupsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<System.Guid> MetadataDevices
        {
            get
            {
                return this.MetadataDevicesField;
            }
            set
            {
                this.MetadataDevicesField = value;
            }
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DataContractAttribute(Name="MicrophoneGroupInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class MicrophoneGroupInfo : GroupInfo
    {
        
        private System.Collections.Generic.List<MicrophoneGroupInfo> MicrophoneGroupsField;
        
        private System.Collections.Generic.List<System.Guid> MicrophonesField;
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<MicrophoneGroupInfo> MicrophoneGroups
        {
            get
            {
                return this.MicrophoneGroupsField;
            }
            set
            {
                this.MicrophoneGroupsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<System.Guid> Microphones
        {
            get
            {
                return this.MicrophonesField;
            }
            set
            {
                this.MicrophonesField = value;
            }
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DataContractAttribute(Name="OutputGroupInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class OutputGroupInfo : GroupInfo
    {
        
        private System.Collections.Generic.List<OutputGroupInfo> OutputGroupsField;
        
        private System.Collections.Generic.List<System.Guid> OutputsField;
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<OutputGroupInfo> OutputGroups
        {
            get
            {
                return this.OutputGroupsField;
            }
            set
            {
                this.OutputGroupsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<System.Guid> Outputs
        {
            get
            {
                return this.OutputsField;
            }
            set
            {
                this.OutputsField = value;
            }
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DataContractAttribute(Name="RecorderInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class RecorderInfo
    {
        
        private System.Collections.Generic.List<CameraInfo> CamerasField;
        
        private int DefaultRecordingTimeSecondsField;
        
        private string DescriptionField;
        
        private System.Collections.Generic.List<HardwareInfo> HardwareField;
        
        private string HostNameField;
        
        private System.Collections.Generic.List<InputInfo> InputsField;
        
        private System.DateTime LastModifiedField;
        
        private System.Collections.Generic.List<MetadataDeviceInfo> MetadataDevicesField;
        
        private System.Collections.Generic.List<MicrophoneInfo> MicrophonesField;
        
        private string NameField;
        
        private System.Collections.Generic.List<OutputInfo> OutputsField;
        
        private System.Guid RecorderIdField;
        
        private System.Guid ServiceIdField;
        
        private System.Collections.Generic.List<SpeakerInfo> SpeakersField;
        
        private string TimeZoneNameField;
        
        private string WebServerUriField;
        
        private string XmlEncodingField;
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<CameraInfo> Cameras
        {
            get
            {
                return this.CamerasField;
            }
            set
            {
                this.CamerasField = value;
            }
        }
        
        [DataMemberAttribute()]
        public int DefaultRecordingTimeSeconds
        {
            get
            {
                return this.DefaultRecordingTimeSecondsField;
            }
            set
            {
                this.DefaultRecordingTimeSecondsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string Description
        {
            get
            {
                return this.DescriptionField;
            }
            set
            {
                this.DescriptionField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<HardwareInfo> Hardware
        {
            get
            {
                return this.HardwareField;
            }
            set
            {
                this.HardwareField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string HostName
        {
            get
            {
                return this.HostNameField;
            }
            set
            {
                this.HostNameField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<InputInfo> Inputs
        {
            get
            {
                return this.InputsField;
            }
            set
            {
                this.InputsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.DateTime LastModified
        {
            get
            {
                return this.LastModifiedField;
            }
            set
            {
                this.LastModifiedField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<MetadataDeviceInfo> MetadataDevices
        {
            get
            {
                return this.MetadataDevicesField;
            }
            set
            {
                this.MetadataDevicesField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<MicrophoneInfo> Microphones
        {
            get
            {
                return this.MicrophonesField;
            }
            set
            {
                this.MicrophonesField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                this.NameField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<OutputInfo> Outputs
        {
            get
            {
                return this.OutputsField;
            }
            set
            {
                this.OutputsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Guid RecorderId
        {
            get
            {
                return this.RecorderIdField;
            }
            set
            {
                this.RecorderIdField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Guid ServiceId
        {
            get
            {
                return this.ServiceIdField;
            }
            set
            {
                this.ServiceIdField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<SpeakerInfo> Speakers
        {
            get
            {
                return this.SpeakersField;
            }
            set
            {
                this.SpeakersField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string TimeZoneName
        {
            get
            {
                return this.TimeZoneNameField;
            }
            set
            {
                this.TimeZoneNameField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string WebServerUri
        {
            get
            {
                return this.WebServerUriField;
            }
            set
            {
                this.WebServerUriField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string XmlEncoding
        {
            get
            {
                return this.XmlEncodingField;
            }
            set
            {
                this.XmlEncodingField = value;
            }
        }
    }

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DataContractAttribute(Name="ServerOption", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class ServerOption
    {
        
        private string KeyField;
        
        private string ValueField;
        
        [DataMemberAttribute()]
        public string Key
        {
            get
            {
                return this.KeyField;
            }
            set
            {
                this.KeyField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string Value
        {
            get
            {
                return this.ValueField;
            }
            set
            {
                this.ValueField = value;
            }
        }
    }

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DataContractAttribute(Name="SpeakerGroupInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class SpeakerGroupInfo : GroupInfo
    {
        
        private System.Collections.Generic.List<SpeakerGroupInfo> SpeakerGroupsField;
        
        private System.Collections.Generic.List<System.Guid> SpeakersField;
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<SpeakerGroupInfo> SpeakerGroups
        {
            get
            {
                return this.SpeakerGroupsField;
            }
            set
            {
                this.SpeakerGroupsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<System.Guid> Speakers
        {
            get
            {
                return this.SpeakersField;
            }
            set
            {
                this.SpeakersField = value;
            }
        }
    }

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DataContractAttribute(Name="SystemEventTypeInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class SystemEventTypeInfo
    {
        
        private string DescriptionField;
        
        private EventSource EventSourceField;
        
        private System.Guid EventTypeIdField;
        
        private string NameField;
        
        [DataMemberAttribute()]
        public string Description
        {
            get
            {
                return this.DescriptionField;
            }
            set
            {
                this.DescriptionField = value;
            }
        }
        
        [DataMemberAttribute()]
        public EventSource EventSource
        {
            get
            {
                return this.EventSourceField;
            }
            set
            {
                this.EventSourceField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Guid EventTypeId
        {
            get
            {
                return this.EventTypeIdField;
            }
            set
            {
                this.EventTypeIdField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                this.NameField = value;
            }
        }
    }

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DataContractAttribute(Name="GroupInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [KnownTypeAttribute(typeof(CameraGroupInfo))]
    [KnownTypeAttribute(typeof(EventTypeGroupInfo))]
    [KnownTypeAttribute(typeof(InputGroupInfo))]
    [KnownTypeAttribute(typeof(MetadataDeviceGroupInfo))]
    [KnownTypeAttribute(typeof(MicrophoneGroupInfo))]
    [KnownTypeAttribute(typeof(OutputGroupInfo))]
    [KnownTypeAttribute(typeof(SpeakerGroupInfo))]
    [KnownTypeAttribute(typeof(AlertTypeGroupInfo))]
    public class GroupInfo
    {
        
        private string DescriptionField;
        
        private System.Guid GroupIdField;
        
        private string NameField;
        
        [DataMemberAttribute()]
        public string Description
        {
            get
            {
                return this.DescriptionField;
            }
            set
            {
                this.DescriptionField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Guid GroupId
        {
            get
            {
                return this.GroupIdField;
            }
            set
            {
                this.GroupIdField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                this.NameField = value;
            }
        }
    }
}
