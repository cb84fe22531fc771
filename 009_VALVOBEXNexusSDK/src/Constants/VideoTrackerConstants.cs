// Protocol constants the SDK files name; values pinned by the code and its comments where they are,
// otherwise numbered 1..n per Function in code order (Get = Set + 1).
namespace VALVOBEX.Nexus.SDK
{
	/// <summary>
	/// The short base type lets a member be cast straight into a short message field such as
	/// DeviceType.
	/// </summary>
	public enum SDKDeviceType : short
	{
		SDK_DEVICE_VIDEO_TRACKER = 2,
	}

	/// <summary>
	/// Zero is the only success value: the command methods throw whenever a response's ReturnCode
	/// is nonzero, after adding SDKException.S_BASE to it.
	/// </summary>
	public enum SDKErrorCode : short
	{
		SDK_NO_ERROR = 0,
		SDK_SRV_DEV_UDP_ERROR = 101,
		SDK_DEVICE_ERROR = 600,
	}

	/// <summary>
	/// Subfunction codes are read together with the Function they travel with, so the same number
	/// names a different command in each enum: 1 is ENGAGE_AUTO_TRACKER here but
	/// eSubCMDSetTrackingMode in SubFunctionVideoTracker. The numbers go on the wire, so inserting
	/// or reordering members changes what an existing call sends.
	/// </summary>
	public enum SubFunctionCommon : short
	{
		eSUB_COMMAND_ENGAGE_AUTO_TRACKER = 1,
		eSUB_COMMAND_DISENGAGE_AUTO_TRACKER = 2,
		eSUB_COMMAND_VIDEO_TRACKER_SOURCE_SET = 3,
		eSUB_COMMAND_VIDEO_TRACKER_SOURCE_GET = 4,
		eSUB_COMMAND_VIDEO_TRACKER_ELECTRONIC_STAB_SET = 5,
		eSUB_COMMAND_VIDEO_TRACKER_ELECTRONIC_STAB_GET = 6,
		eSUB_COMMAND_VIDEO_TRACKER_ELECTRONIC_STAB_PARAM_SET = 7,
		eSUB_COMMAND_VIDEO_TRACKER_ELECTRONIC_STAB_PARAM_GET = 8,
		/// <summary>
		/// This increment has no Get partner, so the next pair starts on an even number:
		/// SOURCE_TO_OUTPUT_SET is 10 and GET is 11.
		/// </summary>
		eSUB_COMMAND_VIDEO_TRACKER_ELECTRONIC_STAB_PARAM_INCREMENT = 9,
		eSUB_COMMAND_VIDEO_TRACKER_SOURCE_TO_OUTPUT_SET = 10,
		eSUB_COMMAND_VIDEO_TRACKER_SOURCE_TO_OUTPUT_GET = 11,
		/// <summary>
		/// The three toggles that follow take 12, 13 and 14 one each, so the descintillation pair
		/// lands on 15 and 16.
		/// </summary>
		eSUB_COMMAND_VIDEO_TRACKER_SOURCE_TO_SECONDARY_OUTPUT_TOGGLE = 12,
		eSUB_COMMAND_VIDEO_TRACKER_SOURCE_TO_PRIMARY_OUTPUT_TOGGLE = 13,
		eSUB_COMMAND_VIDEO_TRACKER_ELECTRONIC_STAB_TOGGLE = 14,
		eSUB_COMMAND_VIDEO_TRACKER_DESCINTILLATION_SET = 15,
		eSUB_COMMAND_VIDEO_TRACKER_DESCINTILLATION_GET = 16,
		eSUB_COMMAND_VIDEO_TRACKER_DESCINTILLATION_TOGGLE = 17,
		eSUB_COMMAND_VIDEO_TRACKER_ENGAGE_AUTO_TROCKER_TOGGLE = 18,
		eSUB_COMMAND_VIDEO_TRACKER_ENGAGE_AUTO_POSITION = 19,
		eSUB_COMMAND_VIDEO_TRACKER_DESCINTILLATION_PARAM_SET = 20,
		eSUB_COMMAND_VIDEO_TRACKER_DESCINTILLATION_PARAM_GET = 21,
		eSUB_COMMAND_VIDEO_TRACKER_DESCINTILLATION_LEVEL_PERCENTAGE_SET = 22,
		eSUB_COMMAND_VIDEO_TRACKER_DESCINTILLATION_LEVEL_PERCENTAGE_GET = 23,
		eSUB_COMMAND_VIDEO_TRACKER_DESCINTILLATION_ROI_SET = 24,
		eSUB_COMMAND_VIDEO_TRACKER_DESCINTILLATION_ROI_GET = 25,
	}

	public enum SubFunctionVideoTracker : short
	{
		eSubCMDSetTrackingMode = 1,
		eSubCMDGetTrackingMode = 2,
		eSubCMDSetGateSize = 3,
		eSubCMDGetGateSize = 4,
		eSubCMDSetGateCustomSize = 5,
		eSubCMDGetGateCustomSize = 6,
		eSubCMDSetTrackGateSizeMode = 7,
		eSubCMDGetTrackGateSizeMode = 8,
		eSubCMDSetTrackPolarity = 9,
		eSubCMDGetTrackPolarity = 10,
		eSubCMDSetTrackCoastMode = 11,
		eSubCMDGetTrackCoastMode = 12,
		/// <summary>
		/// This lone toggle shifts every later pair: SetTargetSize is 14 and GetTargetSize is 15.
		/// After the two increments at 18 and 19, SetTargetAimpointOffset is 20. The increment at
		/// 22 then puts the last pairs at 23/24 and 25/26.
		/// </summary>
		eSubCMDToggleTrackingMode = 13,
		eSubCMDSetTargetSize = 14,
		eSubCMDGetTargetSize = 15,
		eSubCMDSetTargetPos = 16,
		eSubCMDGetTargetPos = 17,
		eSubCMDIncrementTargetSizePercentage = 18,
		eSubCMDIncrementTargetPosPercentage = 19,
		eSubCMDSetTargetAimpointOffset = 20,
		eSubCMDGetTargetAimpointOffset = 21,
		eSubCMDIncrementTargetAimpointOffsetPercentage = 22,
		eSubCMDSetTrkGateCenterSize = 23,
		eSubCMDGetTrkGateCenterSize = 24,
		eSubCMDSetTrackCoastTimeout = 25,
		eSubCMDGetTrackCoastTimeout = 26,
	}

	public enum SubFunctionImageProcessing : short
	{
		eSubCMDSetDisplay = 1,
		eSubCMDGetDisplay = 2,
		eSubCMDSetPictureInPicture = 3,
		eSubCMDGetPictureInPicture = 4,
		eSubCMDSetPictureInPicturePosition = 5,
		eSubCMDGetPictureInPicturePosition = 6,
		eSubCMDSetSourceToPictureInPicture = 7,
		eSubCMDGetSourseToPictureInPicture = 8,
		eSubCMDSetSourceToPictureInPictureToggle = 9,
		/// <summary>
		/// After two toggles at 9 and 10, the camera read at 11 has no Set, so the ROI pair sits at
		/// 12 and 13.
		/// </summary>
		eSubCMDSetPictureInPictureToggle = 10,
		eSubCMDCameraToPictureInPictureGet = 11,
		eSubCMDSetROICenterSize = 12,
		eSubCMDGetROICenterSize = 13,
	}

	public enum SubFunctionSignalProcessing : short
	{
		eSubCMDSetAutoThreshold = 1,
		eSubCMDGetAutoThreshold = 2,
		eSubCMDSetWhiteThreshold = 3,
		eSubCMDGetWhiteThreshold = 4,
		eSubCMDSetBlackThreshold = 5,
		eSubCMDGetBlackThreshold = 6,
	}

	public enum SubFunctionTrackerError : short
	{
		/// <summary>
		/// This is the only member, so 1 is the only subfunction value this enum offers.
		/// </summary>
		eSubCMDSetErrors = 1,
	}

	public enum SubFunctionAcquisition : short
	{
		eSubCMDSetAcqAlgorithm = 1,
		eSubCMDGetAcqAlgorithm = 2,
		eSubCMDSetAcqGateCustomSize = 3,
		eSubCMDGetAcqGateCustomSize = 4,
		eSubCMDSetAcqPolarity = 5,
		eSubCMDGetAcqPolarity = 6,
		eSubCMDSetAcqTargetSelectMode = 7,
		eSubCMDGetAcqTargetSelectMode = 8,
		/// <summary>
		/// Codes 9 and 10 are Set-style commands with no Get, and 12 and 13 are list reads with no
		/// Set. That leaves 14/15 as the only pair after the increment at 11.
		/// </summary>
		eSubCMDSetAcqTargetSelectionToggle = 9,
		eSubCMDSetAcqTargetSelectionSet = 10,
		eSubCMDIncrementAcqGateSizePercentage = 11,
		eSubCMDGetAcqAlgorithmsList = 12,
		eSubCMDGetTrkAlgorithmsList = 13,
		eSubCMDSetAcqGateCenterSize = 14,
		eSubCMDGetAcqGateCenterSize = 15,
	}

	public enum SubFunctionRawData : short
	{
		/// <summary>
		/// SendCommand, ASCIISendCommand and SaveParameters stand alone, so the pairs fall at 3/4,
		/// 6/7, 8/9, 10/11 and 12/13.
		/// </summary>
		eSubCMDSendCommand = 1,
		eSubCMDASCIISendCommand = 2,
		eSubCMDSetParameters = 3,
		eSubCMDGetParameters = 4,
		eSubCMDSaveParameters = 5,
		eSubCMDSetBlockFieldInteger = 6,
		eSubCMDGetBlockFieldInteger = 7,
		eSubCMDSetBlockFieldFloat = 8,
		eSubCMDGetBlockFieldFloat = 9,
		eSubCMDSetPIDAzimuthElevationParams = 10,
		eSubCMDGetPIDAzimuthElevationParams = 11,
		eSubCMDSetControlLoopPreset = 12,
		eSubCMDGetControlLoopPreset = 13,
	}

	public enum SubFunctionSubsystem : short
	{
		eSubCMDSubsystemOn = 1,
		eSubCMDSubsystemOff = 2,
		/// <summary>
		/// In this enum the Get comes before the Set, at 3 and then 4.
		/// </summary>
		eSubCMDSubsystemPowerGet = 3,
		eSubCMDSubsystemPowerSet = 4,
		eSubCMDSubsystemOnOffToggle = 5,
	}

	public enum SubFunctionStatus : short
	{
		eSubCMDGetHealth = 1,
	}

	public enum SubFunctionBIT : short
	{
		/// <summary>
		/// Execute and Abort take 1 and 2, so every result and info read starts at 3.
		/// </summary>
		eSubCMDExecute = 1,
		eSubCMDAbort = 2,
		eSubCMDGetShortBITResult = 3,
		eSubCMDGetLastNMEAText = 4,
		eSubCMDGetLongBITResult = 5,
		eSubCMDDeviceVersionGet = 6,
		eSubCMDDeviceInfoGet = 7,
	}
}
