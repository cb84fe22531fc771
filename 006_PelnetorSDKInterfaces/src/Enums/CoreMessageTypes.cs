/*
 * Assigns fixed uint codes to core messages, grouped mostly in hundreds, with related codes
 * sharing a block, such as 7500 and 7600 for media or 8200 and 8300 for JPEG frames. The uint base
 * type matches the uint Type of ISimpleNetworkMessage and MessageType of ISimpleSystemMessage.
 * Changing a number changes the meaning of any numeric value already produced from the old member.
 */
namespace Pelnetor.SDK.Interfaces.Enums
{
   /// <summary>
   /// This enumeration contains the base message types that are supported by all Alta modules.
   /// These are available in all product modes therefore, do not use a range of values. Use
   /// Security, Highways and 3rd party ranges for supported message types.
   /// </summary>
   public enum CoreMessageTypes : uint
   {
      /// <summary>
      /// Lowest code in the list, so no core value falls below 200.
      /// </summary>
      Shutdown = 200,

      EntityUpdate = 300,
      EntityRequest = 310,
      /// <summary>
      /// Placed at 311 to sit in the 310 request block beside EntityRequest.
      /// </summary>
      RequestCancellation = 311,
      EntityModify = 320,
      VersionedObjectModify = 321,

      FileRequest = 350,
      FileModify = 351,

      RunScheduledEvent = 400,

      LicenceRequest = 500,
      InstallLicence = 510,
      QueryLicenceInformation = 520,
      LicencedModulesRequest = 600,

      TopologyRequest = 700,
      RegisterTopology = 800,
      /// <summary>
      /// Topology codes here run from 700 to 820, while UnregisterTopology is 1200 and
      /// TopologyUpdate is 1800.
      /// </summary>
      SystemToplogy = 820,

      ProcessedTrackSighting = 900,
      ProcessedTrackSightings = 901,

      UserValidationRequest = 1000,
      TrackFilterUpdate = 1100,

      UnregisterTopology = 1200,

      EditStateUpdate = 1300,
      RequestCurrentEditStates = 1301,

      DiscoveryDataUpdate = 1400,
      DiscoveryDataRequest = 1500,

      /// <summary>
      /// Health at 1600 and HealthUpdateMessage at 1601 are distinct codes.
      /// </summary>
      Health = 1600,
      HealthUpdateMessage = 1601,

      ModuleStatus = 1700,
      TopologyUpdate = 1800,

      UserRequest = 1900,
      UserModify = 1910,
      UserPasswordChange = 1920,

      JsonBackup = 2000,
      BackupFileList = 2100,
      DatabaseRestore = 2200,
      PromoteManagementServer = 2300,
      BackupModuleStatusUpdate = 2400,

      ShutdownModule = 2500,
      SystemInfo = 2600,

      /// <summary>
      /// These differ from AlarmMessageTypes, where AlarmUpdate is 1 and AlarmList is 2, so the two
      /// enums cannot be cast into each other.
      /// </summary>
      AlarmList = 2700,
      AlarmUpdate = 2800,

      MessageList = 3000,

      ModuleTimeOut = 3100,

      Notification = 3200,

      OriginUpdate = 3300,

      MajorIncident = 3400,
      TakeOver = 3500,

      ChangeSystemProfile = 3600,
      ChangeSystemMode = 3700,

      /// <summary>
      /// Camera codes span 4000 to 5300 and are interleaved with codes for other messages, such as
      /// 4600 and 4810.
      /// </summary>
      CameraAbsoluteCommand = 4000,
      CameraAbsoluteZoomCommand = 4010,
      CameraRelativeCommand = 4200,
      CameraControlCommand = 4300,
      CameraGoHomeCommand = 4400,
      CameraDwellCommand = 4500,

      ChangeTrackSeverity = 4600,

      CameraAbsoluteUIManualCommand = 4700,

      CameraManualOverrideCommand = 4750,

      CameraPositionUpdatedCommand = 4800,
      GoToTarget = 4810,
      CommandedRotation = 4820,

      CameraEditCommand = 4900,
      CameraHeightMapEditCommand = 4910,
      CameraOffsetAdjustCommand = 5000,

      CameraHomeRequestCommand = 5100,

      CameraForceHomeRequestCommand = 5101,

      CameraRequestDetailsCommand = 5200,
      CameraDetailsCommand = 5300,

      LocateAlarm= 5400,

      TrackUpdate = 5500,

      ExternalTriggerUpdate = 5600,

      /// <summary>
      /// External output codes step by 10 from 5610 to 5640, after the input trigger at 5600.
      /// </summary>
      ExternalOutputTriggerUpdate = 5610,
      ExternalOutputGroupToggle = 5620,
      ExternalOutputGroupStatus = 5630,
      ExternalOutputStatus = 5640,

      ToggleAreaEnabledCommand = 5700,

      CameraAutomaticWhiteLightUpdate = 5800,

      ResetSystemToDefaults = 5900,

      BackgroundImageUpdate = 6000,

      MorpheusKeepAlive = 6100,

      ExpirableArea = 6200,

      PasswordRecordChanged = 6300,

      DatabaseRecordingMode = 6400,

      LicenceTimeRemaining = 6500,

      VmsProviderRequestDetails = 6600,
      VmsProviderDetails = 6700,

      ExportTracks = 7000,

      MediaRequest = 7500,
      MediaSourceData = 7600,

      BackgroundImageRequest = 7700,
      UploadBackgroundImage = 7800,

      DecodedImageFrameMessageRequest = 8000,
      DecodedImageFrameMessageResponse = 8100,

      JPEGImageFrameMessage = 8200,
      /// <summary>
      /// Highest code is 8300. C# accepts a repeated enum value without error and treats it as an
      /// alias, so a new member must use an unused number.
      /// </summary>
      JPEGImageFrameRequest = 8300,
   }
}
