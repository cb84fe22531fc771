using System;
using System.Net.Sockets;
using System.Threading;

namespace VALVOBEX.Nexus.SDK
{
	public partial class IR : Camera
	{
		/// <summary>
		/// Parses one comma separated "$IR" status line, updates every property it carries and
		/// raises OnDeviceChanged only when some compared value differs from the stored one. Fields
		/// 0 to 30 are required; fields 31 to 52 are optional and are read, compared and stored
		/// only when the line is long enough to contain them, so a shorter line leaves those
		/// properties at their previous values.
		/// </summary>
		protected override void InitializeFromUDPNotification(string udpNotification)
		{
			// While Locked is set the broadcast is dropped entirely and Active is left untouched.
			if (Locked)
				return;

			// Active is cleared before parsing and only set again at the end, so a line rejected
			// by either check below leaves the device inactive until a later good line arrives.
			this.Active = false;

			// Split never returns null, so the null check below cannot fire; the length check is
			// the real guard.
			string[] parameters = udpNotification.Split(new char[] { ',' });

			if (parameters == null)
				throw new SDKException(101);

			#region Preliminary parameter count check
			// Check item count.
			if (parameters.Length < 31 || parameters[0] != "$IR")
				throw new SDKException(101);
			#endregion

			#region Parse parameters from string

			// TryParse results are ignored on purpose: a field that fails to parse becomes 0 and
			// is still compared and stored as 0. Index 4 is never read, and the string fields 14,
			// 16, 18 and 20 are not parsed as numbers.
			byte __id;
			byte.TryParse(parameters[1], System.Globalization.NumberStyles.Any, SDK.Culture, out __id);

			short __health;
			short.TryParse(parameters[2], System.Globalization.NumberStyles.Any, SDK.Culture, out __health);

			short __lastBITResult;
			short.TryParse(parameters[3], System.Globalization.NumberStyles.Any, SDK.Culture, out __lastBITResult);

			float __FOV;
			float.TryParse(parameters[5], System.Globalization.NumberStyles.Any, SDK.Culture, out __FOV);

			short __FOVIndex;
			short.TryParse(parameters[6], System.Globalization.NumberStyles.Any, SDK.Culture, out __FOVIndex);

			float __focusPercentage;
			float.TryParse(parameters[7], System.Globalization.NumberStyles.Any, SDK.Culture, out __focusPercentage);

			short __AGC;
			short.TryParse(parameters[8], System.Globalization.NumberStyles.Any, SDK.Culture, out __AGC);

			float __AGCLowLimit;
			float.TryParse(parameters[9], System.Globalization.NumberStyles.Any, SDK.Culture, out __AGCLowLimit);

			float __AGCHighLimit;
			float.TryParse(parameters[10], System.Globalization.NumberStyles.Any, SDK.Culture, out __AGCHighLimit);

			float __gainPercentage;
			float.TryParse(parameters[11], System.Globalization.NumberStyles.Any, SDK.Culture, out __gainPercentage);

			float __levelPercentage;
			float.TryParse(parameters[12], System.Globalization.NumberStyles.Any, SDK.Culture, out __levelPercentage);

			short __polarity;
			short.TryParse(parameters[13], System.Globalization.NumberStyles.Any, SDK.Culture, out __polarity);

			// LUTName. Might be empty!

			short __NUCIndex;
			short.TryParse(parameters[15], System.Globalization.NumberStyles.Any, SDK.Culture, out __NUCIndex);

			// NUCName. Might be empty!

			float __integrationTime;
			float.TryParse(parameters[17], System.Globalization.NumberStyles.Any, SDK.Culture, out __integrationTime);

			// NUCStatusString. Might be empty!

			short __NUCStatusNumber;
			short.TryParse(parameters[19], System.Globalization.NumberStyles.Any, SDK.Culture, out __NUCStatusNumber);

			short __athermalizationStatus;
			short.TryParse(parameters[21], System.Globalization.NumberStyles.Any, SDK.Culture, out __athermalizationStatus);

			short __coolerStatus;
			short.TryParse(parameters[22], System.Globalization.NumberStyles.Any, SDK.Culture, out __coolerStatus);

			short __electronicZoomStatus;
			short.TryParse(parameters[23], System.Globalization.NumberStyles.Any, SDK.Culture, out __electronicZoomStatus);

			short __freeze;
			short.TryParse(parameters[24], System.Globalization.NumberStyles.Any, SDK.Culture, out __freeze);

			short __operationalMode;
			short.TryParse(parameters[25], System.Globalization.NumberStyles.Any, SDK.Culture, out __operationalMode);

			short __activeSource;
			short.TryParse(parameters[26], System.Globalization.NumberStyles.Any, SDK.Culture, out __activeSource);

			short __autofocus;
			short.TryParse(parameters[27], System.Globalization.NumberStyles.Any, SDK.Culture, out __autofocus);

			short __width;
			short.TryParse(parameters[28], System.Globalization.NumberStyles.Any, SDK.Culture, out __width);

			short __height;
			short.TryParse(parameters[29], System.Globalization.NumberStyles.Any, SDK.Culture, out __height);

			short __range;
			short.TryParse(parameters[30], System.Globalization.NumberStyles.Any, SDK.Culture, out __range);

			// Each optional field defaults to 0, but that 0 is used only when its index exists;
			// the same length guard is repeated in the compare and set sections, so the three
			// places must stay in step when a field is added. For example, a line of 35 items
			// reads indexes 31 to 34 and leaves LensCover and everything after it unchanged.
			short __extender = 0;
			if (parameters.Length >= 32)
				short.TryParse(parameters[31], System.Globalization.NumberStyles.Any, SDK.Culture, out __extender);

			float __zoomPercentage = 0;
			if (parameters.Length >= 33)
				float.TryParse(parameters[32], System.Globalization.NumberStyles.Any, SDK.Culture, out __zoomPercentage);

			short __DDEMode = 0;
			if (parameters.Length >= 34)
				short.TryParse(parameters[33], System.Globalization.NumberStyles.Any, SDK.Culture, out __DDEMode);
			
			float __DDEGainPercentage = 0;
			if (parameters.Length >= 35)
				float.TryParse(parameters[34], System.Globalization.NumberStyles.Any, SDK.Culture, out __DDEGainPercentage);

			short __lensCover = 0;
			if (parameters.Length >= 36)
				short.TryParse(parameters[35], System.Globalization.NumberStyles.Any, SDK.Culture, out __lensCover);

			// Field 36 is an opaque marker for the thermography item list; any difference from the
			// last stored marker, not its content, triggers a reload.
			bool __THGItemsUpdated = false;
			if (parameters.Length >= 37)
			{
				__THGItemsUpdated = this.LastTHGItemsUpdate != parameters[36];
			}

#region Present from 7.2 and up
			short __slave = 0;
			if (parameters.Length >= 38)
				short.TryParse(parameters[37], System.Globalization.NumberStyles.Any, SDK.Culture, out __slave);

			int __imageorientation = 0;
			if (parameters.Length >= 39)
				int.TryParse(parameters[38], System.Globalization.NumberStyles.Any, SDK.Culture, out __imageorientation);

			int __scenepreset = 0;
			if (parameters.Length >= 40)
				int.TryParse(parameters[39], System.Globalization.NumberStyles.Any, SDK.Culture, out __scenepreset);

			int __advancedmode = 0;
			if (parameters.Length >= 41)
				int.TryParse(parameters[40], System.Globalization.NumberStyles.Any, SDK.Culture, out __advancedmode);
#endregion

#region Present from 8.0 and up
			float __FFSpotTemperature = 0;
			if (parameters.Length >= 42)
				float.TryParse(parameters[41], System.Globalization.NumberStyles.Any, SDK.Culture, out __FFSpotTemperature);

			float __instalert = 0;
			if (parameters.Length >= 43)
				float.TryParse(parameters[42], System.Globalization.NumberStyles.Any, SDK.Culture, out __instalert);

			float __icealert = 0;
			if (parameters.Length >= 44)
				float.TryParse(parameters[43], System.Globalization.NumberStyles.Any, SDK.Culture, out __icealert);

			float __ffvalue = 0;
			if (parameters.Length >= 45)
				float.TryParse(parameters[44], System.Globalization.NumberStyles.Any, SDK.Culture, out __ffvalue);

			int __isothermthresholdlow = 0;
			if (parameters.Length >= 46)
				int.TryParse(parameters[45], System.Globalization.NumberStyles.Any, SDK.Culture, out __isothermthresholdlow);

			int __isothermthresholdmiddle = 0;
			if (parameters.Length >= 47)
				int.TryParse(parameters[46], System.Globalization.NumberStyles.Any, SDK.Culture, out __isothermthresholdmiddle);

			int __isothermthresholdhigh = 0;
			if (parameters.Length >= 48)
				int.TryParse(parameters[47], System.Globalization.NumberStyles.Any, SDK.Culture, out __isothermthresholdhigh);

			int __isothermthresholdsaturation = 0;
			if (parameters.Length >= 49)
				int.TryParse(parameters[48], System.Globalization.NumberStyles.Any, SDK.Culture, out __isothermthresholdsaturation);

			int __masked = 0;
			if (parameters.Length >= 50)
				int.TryParse(parameters[49], System.Globalization.NumberStyles.Any, SDK.Culture, out __masked);
#endregion

#region Present from 8.8 and up
			short __electronicStabilization = 0;
			if (parameters.Length >= 51)
				short.TryParse(parameters[50], System.Globalization.NumberStyles.Any, SDK.Culture, out __electronicStabilization);
			
			short __descintillation = 0;
			if (parameters.Length >= 52)
				short.TryParse(parameters[51], System.Globalization.NumberStyles.Any, SDK.Culture, out __descintillation);
			
			float __descintillationPercentage = 0;
			if (parameters.Length >= 53)
				float.TryParse(parameters[52], System.Globalization.NumberStyles.Any, SDK.Culture, out __descintillationPercentage);
#endregion

			#endregion

			#region Check to see if the new item is actually different

			// All comparisons use the values as parsed. FOV is compared unclamped but stored
			// clamped at 0, so a negative FOV reports a change on every broadcast.
			bool valueChanged = this.Id != __id ||
				this.Health != __health ||
				this.LastBITResult != __lastBITResult  ||
				this.FOV != __FOV ||
				this.FOVIndex != __FOVIndex ||
				this.FocusPercentage != __focusPercentage ||
				this.AGC != __AGC ||
				this.AGCLowLimit != __AGCLowLimit ||
				this.AGCHighLimit != __AGCHighLimit ||
				this.GainPercentage != __gainPercentage ||
				this.LevelPercentage != __levelPercentage ||
				this.Polarity != __polarity ||
				this.LUTName != parameters[14] ||
				this.NUCIndex != __NUCIndex ||
				this.NUCName != parameters[16] ||
				this.IntegrationTime != __integrationTime ||
				this.NUCStatusString != parameters[18] ||
				this.NUCStatusNumber != __NUCStatusNumber ||
				this.LensAthermalization != __athermalizationStatus ||
				this.Cooler != __coolerStatus ||
				this.ElectronicZoom != __electronicZoomStatus ||
				this.Freeze != __freeze ||
				this.OperationalMode != __operationalMode ||
				this.ActiveSource != __activeSource ||
				this.AutoFocus != __autofocus ||
				this.FrameWidth != __width ||
				this.FrameHeight != __height ||
				this.Range != __range;

			if (parameters.Length >= 32)
				valueChanged = valueChanged || this.Extender != __extender;
			if (parameters.Length >= 33)
				valueChanged = valueChanged || this.ZoomPercentage != __zoomPercentage;
			if (parameters.Length >= 34)
				valueChanged = valueChanged || this.DDEMode != __DDEMode;			
			if (parameters.Length >= 35)
				valueChanged = valueChanged || this.DDEGainPercentage != __DDEGainPercentage;
			if (parameters.Length >= 36)
				valueChanged = valueChanged || this.LensCover != __lensCover;
			if (parameters.Length >= 37)
				valueChanged = valueChanged || __THGItemsUpdated;
			if (parameters.Length >= 38)
				valueChanged = valueChanged || this.Slave != __slave;
			if (parameters.Length >= 39)
				valueChanged = valueChanged || this.ImageOrientation != __imageorientation;
			if (parameters.Length >= 40)
				valueChanged = valueChanged || this.ScenePreset != __scenepreset;
			if (parameters.Length >= 41)
				valueChanged = valueChanged || this.AdvancedMode != __advancedmode;
			if (parameters.Length >= 42)
				valueChanged = valueChanged || this.FFSpotTemperature != __FFSpotTemperature;
			if (parameters.Length >= 43)
				valueChanged = valueChanged || this.InstalertValue != __instalert;
			if (parameters.Length >= 44)
				valueChanged = valueChanged || this.IcealertValue != __icealert;
			if (parameters.Length >= 45)
				valueChanged = valueChanged || this.FFValue != __ffvalue;
			if (parameters.Length >= 46)
				valueChanged = valueChanged || this.IsothermThresholdLow != __isothermthresholdlow;
			if (parameters.Length >= 47)
				valueChanged = valueChanged || this.IsothermThresholdMiddle != __isothermthresholdmiddle;
			if (parameters.Length >= 48)
				valueChanged = valueChanged || this.IsothermThresholdHigh != __isothermthresholdhigh;
			if (parameters.Length >= 49)
				valueChanged = valueChanged || this.IsothermThresholdSaturation != __isothermthresholdsaturation;
			if (parameters.Length >= 50)
				valueChanged = valueChanged || this.GetMasked != __masked;
			if (parameters.Length >= 51)
				valueChanged = valueChanged || this.ElectronicStabilization != __electronicStabilization;
			if (parameters.Length >= 52)
				valueChanged = valueChanged || this.Descintillation != __descintillation;
			if (parameters.Length >= 53)
				valueChanged = valueChanged || this.DescintillationPercentage != __descintillationPercentage;
			#endregion

			#region Set values

			// Properties are written only after the change check, because the check compares
			// against the old values.
			this.Id = __id;
			this.Health = __health;
			this.LastBITResult = __lastBITResult;
			// Negative FOV values are stored as 0.
			this.FOV = __FOV < 0 ? 0 : __FOV;
			this.FOVIndex = __FOVIndex;
			this.FocusPercentage = __focusPercentage;
			this.AGC = __AGC;
			this.AGCLowLimit = __AGCLowLimit;
			this.AGCHighLimit = __AGCHighLimit;
			this.GainPercentage = __gainPercentage;
			this.LevelPercentage = __levelPercentage;
			this.Polarity = __polarity;
			this.LUTName = parameters[14];
			this.NUCIndex = __NUCIndex;
			this.NUCName = parameters[16];
			this.IntegrationTime = __integrationTime;
			this.NUCStatusString = parameters[18];
			this.NUCStatusNumber = __NUCStatusNumber;
			this.LensAthermalization = __athermalizationStatus;
			this.Cooler = __coolerStatus;
			this.ElectronicZoom = __electronicZoomStatus;
			this.Freeze = __freeze;
			this.OperationalMode = __operationalMode;
			this.ActiveSource = __activeSource;
			this.AutoFocus = __autofocus;
			this.FrameWidth = __width;
			this.FrameHeight = __height;
			this.Range = __range;

			if (parameters.Length >= 32)
				this.Extender = __extender;
			if (parameters.Length >= 33)
				this.ZoomPercentage = __zoomPercentage;
			if (parameters.Length >= 34)
				this.DDEMode = __DDEMode;
			if (parameters.Length >= 35)
				this.DDEGainPercentage = __DDEGainPercentage;
			if (parameters.Length >= 36)
				this.LensCover = __lensCover;
			// The marker is stored before the reload is queued, so a repeated marker does not
			// queue a second reload.
			if (parameters.Length >= 37)
				this.LastTHGItemsUpdate = parameters[36];
			if (parameters.Length >= 38)
				this.Slave = __slave;
			if (parameters.Length >= 39)
				this.ImageOrientation = __imageorientation;
			if (parameters.Length >= 40)
				this.ScenePreset = __scenepreset;
			if (parameters.Length >= 41)
				this.AdvancedMode = __advancedmode;
			if (parameters.Length >= 42)
				this.FFSpotTemperature = __FFSpotTemperature;
			if (parameters.Length >= 43)
				this.InstalertValue = __instalert;
			if (parameters.Length >= 44)
				this.IcealertValue = __icealert;
			if (parameters.Length >= 45)
				this.FFValue = __ffvalue;
			if (parameters.Length >= 46)
				this.IsothermThresholdLow = __isothermthresholdlow;
			if (parameters.Length >= 47)
				this.IsothermThresholdMiddle = __isothermthresholdmiddle;
			if (parameters.Length >= 48)
				this.IsothermThresholdHigh = __isothermthresholdhigh;
			if (parameters.Length >= 49)
				this.IsothermThresholdSaturation = __isothermthresholdsaturation;
			if (parameters.Length >= 50)
				this.GetMasked = __masked;
			if (parameters.Length >= 51)
				this.ElectronicStabilization = __electronicStabilization;
			if (parameters.Length >= 52)
				this.Descintillation = __descintillation;
			if (parameters.Length >= 53)
				this.DescintillationPercentage = __descintillationPercentage;
			#endregion

			// The item reload runs on a thread pool thread and can finish after this method
			// returns and after OnDeviceChanged has fired.
			if (__THGItemsUpdated)
				ThreadPool.QueueUserWorkItem(new WaitCallback(UpdateTHGItems));
			if (valueChanged)
				OnDeviceChanged();
			// Reached only when both checks above passed.
			Active = true;
		}

		/// <summary>
		/// Routes a thermography item broadcast to its handler by the tag in the first field; any
		/// other tag is ignored. The split is capped at 50 pieces only to read the tag; each
		/// handler gets the whole original string.
		/// </summary>
		public void ProcessTHGItemUDPNotification(string udpNotification)
		{
			// An empty string still yields one empty element, so parameters[0] is always present.
			string[] parameters = udpNotification.Split(new char[] { ',' }, 50);

			switch (parameters[0])
			{
				case "$THGSPOT":
					{
						ProcessTHGSpotUDPNotification(udpNotification);
						break;
					}
				case "$THGAREA":
					{
						ProcessTHGAreaUDPNotification(udpNotification);
						break;
					}

				case "$THGDIFF":
					{
						ProcessTHGDiffUDPNotification(udpNotification); break;
					}
			}
		}
		#region IR Specific functions
		/// <summary>
		/// Sets the Field of View
		/// </summary>
		/// <param name="fov">The desired FOV</param>
		public void FieldOfViewSet(
			short fov)
		{
			// Set commands put the value in the request. The larger timeout margin used by FOV,
			// zoom counts, combined control and focus commands (1500 ms against 400 ms elsewhere)
			// allows for lens motion before the camera replies.
			Message request = new Message();
			Message response = new Message();
			request.Function = 1; // IRControl
			request.SubFunction = 1; // FOVSET
			request.DeviceType = 5; // Device IR
			request.DeviceId = this.Id;

			request.AddParameter(fov);

			SDK.SendCommand(this.server.TCPSocket, request, ref response, this.server.Timeout + 1500);

			if (response.ReturnCode != 0)
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
		}

		/// <summary>
		/// Gets the Field of View
		/// </summary>
		/// <param name="fov">The received FOV</param>
		public void FieldOfViewGet(
			ref short fov)
		{
			// Get commands add a placeholder of the expected type to the response before sending,
			// so the reply can be decoded into the parameter slot with the right type.
			Message request = new Message();
			Message response = new Message();
			request.Function = 1; // IRControl
			request.SubFunction = 2; // FOVGET
			request.DeviceType = 5; // Device IR
			request.DeviceId = this.Id;

			response.AddParameter(fov);

			SDK.SendCommand(this.server.TCPSocket, request, ref response, this.server.Timeout + 1500);

			// The value is read from the response before ReturnCode is checked, so the ref
			// argument is overwritten even when the call then throws.
			fov = (short)response.Parameters[0];

			if (response.ReturnCode != 0)
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
		}

		/// <summary>
		/// Sets the Field of View in Degress
		/// </summary>
		/// <param name="fovdegrees">The desired FOV in degrees</param>
		public void FieldOfViewDegreesSet(
			float fovdegrees)
		{
			Message request = new Message();
			Message response = new Message();
			request.Function = 1; // IRControl
			request.SubFunction = 3; // FOVDEGREESSET
			request.DeviceType = 5; // Device IR
			request.DeviceId = this.Id;

			request.AddParameter(fovdegrees);

			SDK.SendCommand(this.server.TCPSocket, request, ref response, this.server.Timeout + 1500);

			if (response.ReturnCode != 0)
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
		}

		/// <summary>
		/// Gets the Field of View in Degress
		/// </summary>
		/// <param name="fovdegrees">The received FOV in degrees</param>
		public void FieldOfViewDegreesGet(
			ref float fovdegrees)
		{
			Message request = new Message();
			Message response = new Message();
			request.Function = 1; // IRControl
			request.SubFunction = 4; // FOVDEGREESGET
			request.DeviceType = 5; // Device IR
			request.DeviceId = this.Id;

			response.AddParameter(fovdegrees);

			SDK.SendCommand(this.server.TCPSocket, request, ref response, this.server.Timeout + 1500);

			fovdegrees = (float)response.Parameters[0];

			if (response.ReturnCode != 0)
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
		}

		/// <summary>
		/// Set the zoom level of the IR camera as a percentage. The zoom percentage sets the new field of view as determined by the available minFOV and maxFOV for the camera.
		/// 0 corresponds to no zoom (i.e. xmin) and 100% corresponds to max zoom. If the IR camera has electronic zoom, set the Mode === Advanced. Set EzoomEnable === On. Then,
		/// set the Ezoom value. This represents the FOV to zoom to (the camera digitally zooms to provide the desired field of view). You must use this command when the Zoom speed is
		/// very low or 0 because the IRControl.ZoomIn and IRControl.ZoomOut commands will not move the Zoom at those speeds.
		/// </summary>
		/// <param name="zoom">The IR camera's zoom percentage, 0 <= zoom <= 100</param>
		public void ZoomPercentageSet(float zoom)
		{
			Message request = new Message();
			Message response = new Message();
			request.Function = 1; // IRControl
			request.SubFunction = 5; // ZOOMPERCENTAGESET
			request.DeviceType = 5; // Device IR
			request.DeviceId = this.Id;

			request.AddParameter(zoom);

			SDK.SendCommand(this.server.TCPSocket, request, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != 0)
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
		}

		/// <summary>
		/// Get the IR camera's zoom percentage. The zoom percentage is 0 for no zoom or 100% for max zoom.
		/// </summary>
		/// <param name="zoom">The received IR camera's zoom percentage, 0 <= zoom <= 100</param>
		public void ZoomPercentageGet(
			ref float zoom)
		{
			Message request = new Message();
			Message response = new Message();
			request.Function = 1; // IRControl
			request.SubFunction = 6; // ZOOMPERCENTAGEGET
			request.DeviceType = 5; // Device IR
			request.DeviceId = this.Id;

			response.AddParameter(zoom);

			SDK.SendCommand(this.server.TCPSocket, request, ref response, this.server.Timeout + 400);

			zoom = (float)response.Parameters[0];

			if (response.ReturnCode != 0)
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
		}

		/// <summary>
		/// Set rate of movement from maxFOV to minFOV, in percent of full rate (100). If rate_percent is 0, the IRControl.ZoomIn and IRControl.ZoomOut commands don’t move the zoom. You
		/// must use the IRControl.ZoomPercentage command in this case. IRControl.ZoomStop stops the zooms while they are on.
		/// </summary>
		/// <param name="zoomrate">FOV rate as a percentage of full rate (100)</param>
		public void ZoomRatePercentageSet(float zoomrate)
		{
			Message request = new Message();
			Message response = new Message();
			request.Function = 1; // IRControl
			request.SubFunction = 7; // ZOOMRATEPERCENTAGESET
			request.DeviceType = 5; // Device IR
			request.DeviceId = this.Id;

			request.AddParameter(zoomrate);

			SDK.SendCommand(this.server.TCPSocket, request, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != 0)
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
		}

		/// <summary>
		/// Gets the rate of movement from maxFOV to minFOV, in percent of full rate (100).
		/// </summary>
		/// <param name="zoomrate">FOV rate as a percentage of full rate (100)</param>
		public void ZoomRatePercentageGet(
			ref float zoomrate)
		{
			Message request = new Message();
			Message response = new Message();
			request.Function = 1; // IRControl
			request.SubFunction = 8; // ZOOMRATEPERCENTAGEGET
			request.DeviceType = 5; // Device IR
			request.DeviceId = this.Id;

			response.AddParameter(zoomrate);
			
			SDK.SendCommand(this.server.TCPSocket, request, ref response, this.server.Timeout + 400);

			zoomrate = (float)response.Parameters[0];

			if (response.ReturnCode != 0)
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
		}

		/// <summary>
		/// Starts a motion of FOV from full FOV to min FOV, at the rate set by IRControl.ZoomRatePercentage. If there is zoom, a limited range or expansion may result due to rollover effects.
		/// </summary>
		public void ZoomIn()
		{
			Message request = new Message();
			Message response = new Message();
			request.Function = 1; // IRControl
			request.SubFunction = 9; // ZOOMIN
			request.DeviceType = 5; // Device IR
			request.DeviceId = this.Id;

			SDK.SendCommand(this.server.TCPSocket, request, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != 0)
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
		}

		/// <summary>
		/// Starts a motion of FOV from min FOV to full FOV, at the rate set by IRControl.ZoomRatePercentage. If there is zoom, a limited range or expansion may result due to rollover effects.
		/// </summary>
		public void ZoomOut()
		{
			Message request = new Message();
			Message response = new Message();
			request.Function = 1; // IRControl
			request.SubFunction = 10; // ZOOMOUT
			request.DeviceType = 5; // Device IR
			request.DeviceId = this.Id;

			SDK.SendCommand(this.server.TCPSocket, request, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != 0)
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
		}

		/// <summary>
		/// Stops a motion of FOV at the current FOV, reached as a result of issuing an IRControl.ZoomIn() or IRControl.ZoomOut() command. The IRControl.ZoomPercentage command sets the new field of view as determined by the available minFOV and maxFOV for the camera.
		/// </summary>
		public void ZoomStop()
		{
			Message request = new Message();
			Message response = new Message();
			request.Function = 1; // IRControl
			request.SubFunction = 11; // ZOOMSTOP
			request.DeviceType = 5; // Device IR
			request.DeviceId = this.Id;

			SDK.SendCommand(this.server.TCPSocket, request, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != 0)
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
		}

		/// <summary>
		/// Sets the Zoom slave. Use the IRControl.ZoomSlaveGet command to read back the zoom slave.
		/// slave_zoom 1 makes the IR camera the Zoom Slave if [VideoControl.GetSlaveImagerEnable] null == true. slave_zoom 0 makes the IR camera the Zoom Master if [VideoControl.GetSlaveImagerEnable] null == false.
		/// </summary>
		/// <param name="slave_zoom">1 the IR camera is the Zoom Slave, 0 the camera is the Zoom Master</param>
		public void ZoomSlaveSet(
			short slave_zoom)
		{
			Message request = new Message();
			Message response = new Message();
			request.Function = 1; // IRControl
			request.SubFunction = 12; // ZOOMSLAVESET
			request.DeviceType = 5; // Device IR
			request.DeviceId = this.Id;

			request.AddParameter(slave_zoom);

			SDK.SendCommand(this.server.TCPSocket, request, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != 0)
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
		}

		/// <summary>
		/// Gets the Zoom slave. If slave_zoom == 1 the IR camera is the Zoom Slave to the visible camera. The visible camera is the Zoom Slave if slave_zoom == 0.
		/// </summary>
		/// <param name="slave_zoom">1 the IR camera is the Zoom Slave, 0 the camera is the Zoom Master</param>
		public void ZoomSlaveGet(
			ref short slave_zoom)
		{
			Message request = new Message();
			Message response = new Message();
			request.Function = 1; // IRControl
			request.SubFunction = 13; // ZOOMSLAVEGET
			request.DeviceType = 5; // Device IR
			request.DeviceId = this.Id;

			response.AddParameter(slave_zoom);

			SDK.SendCommand(this.server.TCPSocket, request, ref response, this.server.Timeout + 400);

			slave_zoom = (short)response.Parameters[0];

			if (response.ReturnCode != 0)
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
		}

		/// <summary>
		/// Sets the zoom extender to on or off (toggle). The zoom extender doubles the IR camera’s zoom. It moves the zoom lens out of the optical path.Use the IRControl.ZoomExtender
		/// command to read the zoom extender. Call Power.SaveToMemory after setting the extender to save the setting through camera reboots.
		/// </summary>
		/// <param name="zoomextender">New zoom extender setting: 0 for off, 1 for on</param>
		public void ZoomExtenderSet(
			short zoomextender)
		{
			Message request = new Message();
			Message response = new Message();
			request.Function = 1; // IRControl
			request.SubFunction = 14; // ZOOMEXTENDERSET
			request.DeviceType = 5; // Device IR
			request.DeviceId = this.Id;

			request.AddParameter(zoomextender);

			SDK.SendCommand(this.server.TCPSocket, request, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != 0)
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
		}

		/// <summary>
		/// Gets the state of the zoom extender (on or off/toggle). The zoom extender doubles the IR camera’s zoom. It moves the zoom lens out of the optical path.
		/// </summary>
		/// <param name="zoomextender">Received zoom extender setting: 0 for off, 1 for on</param>
		public void ZoomExtenderGet(
			ref short zoomextender)
		{
			Message request = new Message();
			Message response = new Message();
			request.Function = 1; // IRControl
			request.SubFunction = 15; // ZOOMEXTENDERGET
			request.DeviceType = 5; // Device IR
			request.DeviceId = this.Id;

			response.AddParameter(zoomextender);

			SDK.SendCommand(this.server.TCPSocket, request, ref response, this.server.Timeout + 400);

			zoomextender = (short)response.Parameters[0];

			if (response.ReturnCode != 0)
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
		}

		/// <summary>
		/// Sets the FOV magnification. The new FOV is the specified magnification times the current FOV, limited by the minimum and maximum field-of-view values. Your program can
		/// use the IRControl.FOVMagnification setting to help prevent jitter in function actions, such as focus, that result from changing lenses.
		/// </summary>
		/// <param name="magnification">The magnification value, i.e. the new FOV = magnification * current FOV</param>
		public void FOVMagnificationSet(
			float magnification)
		{
			Message request = new Message();
			Message response = new Message();
			request.Function = 1; // IRControl
			request.SubFunction = 16; // FOVMAGNIFICATIONSET
			request.DeviceType = 5; // Device IR
			request.DeviceId = this.Id;

			request.AddParameter(magnification);

			SDK.SendCommand(this.server.TCPSocket, request, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != 0)
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
		}

		/// <summary>
		/// Gets the FOV magnification. The new FOV is the specified magnification times the current FOV, limited by the minimum and maximum field-of-view values. Your program can use the
		/// IRControl.FOVMagnification setting to help prevent jitter in function actions, such as focus, that result from changing lenses.
		/// </summary>
		/// <param name="magnification">The magnification value, i.e. the new FOV = magnification * current FOV</param>
		public void FOVMagnificationGet(
			ref float magnification)
		{
			Message request = new Message();
			Message response = new Message();
			request.Function = 1; // IRControl
			request.SubFunction = 17; // FOVMAGNIFICATIONGET
			request.DeviceType = 5; // Device IR
			request.DeviceId = this.Id;

			response.AddParameter(magnification);

			SDK.SendCommand(this.server.TCPSocket, request, ref response, this.server.Timeout + 400);

			magnification = (float)response.Parameters[0];

			if (response.ReturnCode != 0)
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
		}

		/// <summary>
		/// Gets the minimum and maximum FOV currently set in the camera.
		/// </summary>
		/// <param name="min_fov">The minimum FOV, in degrees</param>
		/// <param name="max_fov">The maximum FOV, in degrees</param>
		public void FOVRangeGet(
			ref float min_fov,
			ref float max_fov)
		{
			Message request = new Message();
			Message response = new Message();
			request.Function = 1; // IRControl
			request.SubFunction = 18; // FOVRANGEGET
			request.DeviceType = 5; // Device IR
			request.DeviceId = this.Id;

			response.AddParameter(min_fov);
			response.AddParameter(max_fov);

			SDK.SendCommand(this.server.TCPSocket, request, ref response, this.server.Timeout + 400);

			// Replies are positional: the first parameter is the minimum and the second the
			// maximum, matching the order of the placeholders added above.
			min_fov = (float)response.Parameters[0];
			max_fov = (float)response.Parameters[1];

			if (response.ReturnCode != 0)
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
		}

		/// <summary>
		/// Sets the IRControl.ZoomIn(), IRControl.ZoomOut() motion timeout. A stop command is issued at time timetostop (ms) after a start command and unless a stop command was issued before that.
		/// </summary>
		/// <param name="timetostop">The time in milliseconds to stop the ZoomIn() or ZoomOut() motion</param>
		public void ZoomMoveTimeoutSet(
			short timetostop)
		{
			Message request = new Message();
			Message response = new Message();
			request.Function = 1; // IRControl
			request.SubFunction = 19; // ZOOMMOVETIMEOUTSET
			request.DeviceType = 5; // Device IR
			request.DeviceId = this.Id;

			request.AddParameter(timetostop);

			SDK.SendCommand(this.server.TCPSocket, request, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != 0)
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
		}

		/// <summary>
		/// Gets the IRControl.ZoomIn(), IRControl.ZoomOut() motion timeout. A stop command is issued at time timetostop (ms) after a start command and unless a stop command was issued before that.
		/// </summary>
		/// <param name="timetostop">The time in milliseconds to stop the ZoomIn() or ZoomOut() motion</param>
		public void ZoomMoveTimeoutGet(
			ref short timetostop)
		{
			Message request = new Message();
			Message response = new Message();
			request.Function = 1; // IRControl
			request.SubFunction = 20; // ZOOMMOVETIMEOUTGET
			request.DeviceType = 5; // Device IR
			request.DeviceId = this.Id;

			response.AddParameter(timetostop);

			SDK.SendCommand(this.server.TCPSocket, request, ref response, this.server.Timeout + 400);

			timetostop = (short)response.Parameters[0];

			if (response.ReturnCode != 0)
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
		}

		/// <summary>
		/// Swaps Master and Slave between the IR camera and the visible camera. Configure the system with one of the cameras as the Master. Its zoom and AFL requests control the
		/// other camera, the Zoom Slave. If the IR camera is the Master, the visible camera is the Zoom Slave. Only the zoom and focus of the Zoom Slave is controlled by requests from
		/// the Master. Settings of all other attributes of the Zoom Slave remain under their local control so the IR image can look different from the visible image.
		/// </summary>
		public void ZoomSlaveToggle()
		{
			Message request = new Message();
			Message response = new Message();
			request.Function = 1; // IRControl
			request.SubFunction = 21; // ZOOMSLAVETOGGLE
			request.DeviceType = 5; // Device IR
			request.DeviceId = this.Id;

			SDK.SendCommand(this.server.TCPSocket, request, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != 0)
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
		}

		/// <summary>
		/// Sets the IR camera’s digital zoom magnification. The camera’s zoom changes but the field of view does not change. Lensscan uses this command.
		/// </summary>
		/// <param name="opticalzoom">Optical zoom value, valid range: 1 - 4</param>
		public void OpticalZoomMagnificationSet(
			float opticalzoom)
		{
			Message request = new Message();
			Message response = new Message();
			request.Function = 1; // IRControl
			request.SubFunction = 22; // OPTICALZOOMMAGNIFICATIONSET
			request.DeviceType = 5; // Device IR
			request.DeviceId = this.Id;

			request.AddParameter(opticalzoom);

			SDK.SendCommand(this.server.TCPSocket, request, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != 0)
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
		}

		/// <summary>
		/// Gets the IR camera’s digital zoom magnification. The camera’s zoom changes but the field of view does not change. Lensscan uses this command.
		/// </summary>
		/// <param name="opticalzoom">Optical zoom value, valid range: 1 - 4</param>
		public void OpticalZoomMagnificationGet(
			ref float opticalzoom)
		{
			Message request = new Message();
			Message response = new Message();
			request.Function = 1; // IRControl
			request.SubFunction = 23; // OPTICALZOOMMAGNIFICATIONGET
			request.DeviceType = 5; // Device IR
			request.DeviceId = this.Id;

			response.AddParameter(opticalzoom);

			SDK.SendCommand(this.server.TCPSocket, request, ref response, this.server.Timeout + 400);

			opticalzoom = (float)response.Parameters[0];

			if (response.ReturnCode != 0)
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
		}

		/// <summary>
		/// Sets the IR camera’s digital zoom magnification percentage. The camera’s zoom changes but the field of view does not change. Lensscan uses this command.
		/// Looking at [IRControl.GetZoomPercentage's] McZoomRange for the IR camera reveals that opticalzoom needs to be between 1.0 and ~19.4 to effect the zoom.
		/// </summary>
		/// <param name="opticalzoompercentage">Optical zoom value, valid range: 0 - 100</param>
		public void OpticalZoomPercentageSet(
			float opticalzoompercentage)
		{
			Message request = new Message();
			Message response = new Message();
			request.Function = 1; // IRControl
			request.SubFunction = 24; // OPTICALZOOMPERCENTAGESET
			request.DeviceType = 5; // Device IR
			request.DeviceId = this.Id;

			request.AddParameter(opticalzoompercentage);

			SDK.SendCommand(this.server.TCPSocket, request, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != 0)
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
		}

		/// <summary>
		/// Gets the IR camera’s digital zoom magnification percentage. The camera’s zoom changes but the field of view does not change. Lensscan uses this command.
		/// Looking at [IRControl.GetZoomPercentage's] McZoomRange for the IR camera reveals that opticalzoom needs to be between 1.0 and ~19.4 to effect the zoom.
		/// </summary>
		/// <param name="opticalzoompercentage">Optical zoom value, valid range: 0 - 100</param>
		public void OpticalZoomPercentageGet(
			ref float opticalzoompercentage)
		{
			Message request = new Message();
			Message response = new Message();
			request.Function = 1; // IRControl
			request.SubFunction = 25; // OPTICALZOOMPERCENTAGEGET
			request.DeviceType = 5; // Device IR
			request.DeviceId = this.Id;

			response.AddParameter(opticalzoompercentage);

			SDK.SendCommand(this.server.TCPSocket, request, ref response, this.server.Timeout + 400);

			opticalzoompercentage = (float)response.Parameters[0];

			if (response.ReturnCode != 0)
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
		}

		/// <summary>
		/// Sends a command to move the zoom lens to 'absolute' motor position 'zoom'. For most applications you'll want to use '[IRControl.ZoomPercentage] instead. '[IRControl.ZoomCounts]'
		/// might be useful in applications like lens-scan, where you want to move zoom to specific locations.
		/// Looking at '[IRControl.GetZoomPercentage]'s McZoomRange for the IR camera reveals that zoom needs to be > 140 to effect the zoom.
		/// </summary>
		/// <param name="zoom">Zoom counts for motor position</param>
		public void ZoomCountsSet(
			int zoom)
		{
			Message request = new Message();
			Message response = new Message();
			request.Function = 1; // IRControl
			request.SubFunction = 26; // ZOOMCOUNTSSET
			request.DeviceType = 5; // Device IR
			request.DeviceId = this.Id;

			request.AddParameter(zoom);

			SDK.SendCommand(this.server.TCPSocket, request, ref response, this.server.Timeout + 1500);

			if (response.ReturnCode != 0)
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
		}

		/// <summary>
		/// Reads the 'absolute' motor position of the zoom lens. For most applications you'll want to use '[IRControl.ZoomPercentage] instead. '[IRControl.ZoomCounts]'
		/// might be useful in applications like lens-scan, where you want to move zoom to specific locations. Looking at '[IRControl.GetZoomPercentage]'s McZoomRange for the IR
		/// camera reveals that zoom needs to be > 140 to effect the zoom.
		/// </summary>
		/// <param name="zoom">Zoom counts from motor position</param>
		public void ZoomCountsGet(
			ref int zoom)
		{
			Message request = new Message();
			Message response = new Message();
			request.Function = 1; // IRControl
			request.SubFunction = 27; // ZOOMCOUNTSGET
			request.DeviceType = 5; // Device IR
			request.DeviceId = this.Id;

			response.AddParameter(zoom);

			SDK.SendCommand(this.server.TCPSocket, request, ref response, this.server.Timeout + 1500);

			// The cast must match the placeholder type; zoom counts travel as int, while most
			// other values here travel as short or float.
			zoom = (int)response.Parameters[0];

			if (response.ReturnCode != 0)
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
		}

		/// <summary>
		/// Sets the Combined Zoom Control to on or off.
		/// </summary>
		/// <param name="enabled">Allows the IR camera to respond to zoom commands in combined mode (either slave or master) using the combined zoom curve</param>
		public void ZoomCombinedControlEnableSet(
			short enabled)
		{
			Message request = new Message();
			Message response = new Message();
			request.Function = 1; // IRControl
			request.SubFunction = 28; // ZOOMCOMBINEDCONTROLENABLESET
			request.DeviceType = 5; // Device IR
			request.DeviceId = this.Id;

			request.AddParameter(enabled);

			SDK.SendCommand(this.server.TCPSocket, request, ref response, this.server.Timeout + 1500);

			if (response.ReturnCode != 0)
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
		}

		/// <summary>
		/// Gets whether the Combined Zoom Control is on or off.
		/// </summary>
		/// <param name="enabled">Whether the IR camera responds to zoom commands in combined mode (either slave or master) using the combined zoom curve</param>
		public void ZoomCombinedControlEnableGet(
			ref short enabled)
		{
			Message request = new Message();
			Message response = new Message();
			request.Function = 1; // IRControl
			request.SubFunction = 29; // ZOOMCOMBINEDCONTROLENABLEGET
			request.DeviceType = 5; // Device IR
			request.DeviceId = this.Id;

			response.AddParameter(enabled);

			SDK.SendCommand(this.server.TCPSocket, request, ref response, this.server.Timeout + 1500);

			enabled = (short)response.Parameters[0];

			if (response.ReturnCode != 0)
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
		}

		/// <summary>
		/// Changes the zoom by a percentage and sends a combined zoom command (if combined mode is enabled). Used by [IRControl.ZoomIn] and '[IRControl.ZoomOut]'.
		/// </summary>
		/// <param name="increment">Zoom increment as a percentage, 0 percent is zoomed in completely and 100 is wide field of view</param>
		public void ZoomIncrementPercentage(float increment)
		{
			Message request = new Message();
			Message response = new Message();
			request.Function = 1; // IRControl
			request.SubFunction = 30; // ZOOMINCREMENTPERCENTAGE
			request.DeviceType = 5; // Device IR
			// Same request shape as the other IRControl calls, with the 400 ms margin.
			request.DeviceId = Id;
			request.AddParameter(increment);
			SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);
			if (response.ReturnCode != 0)
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
		}

		/// <summary>
		/// Set focus to a percentage of its full travel, such as for vibration testing.
		/// </summary>
		/// <param name="focus">Focus percentage</param>
		public void FocusPercentageSet(
			float focus)
		{
			Message request = new Message();
			Message response = new Message();
			// Focus commands use Function 2 rather than 1; the SubFunction numbering starts again
			// at 1 for this group.
			request.Function = 2; // IRControl
			request.SubFunction = 1; // FOCUSPERCENTAGESET
			request.DeviceType = 5; // Device IR
			request.DeviceId = this.Id;

			request.AddParameter(focus);

			SDK.SendCommand(this.server.TCPSocket, request, ref response, this.server.Timeout + 1500);

			if (response.ReturnCode != 0)
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
		}

		/// <summary>
		/// Get focus as percent of full travel. For example, convert focus setting to a percentage.
		/// </summary>
		/// <param name="focus">Focus percentage</param>
		public void FocusPercentageGet(
			ref float focus)
		{
			Message request = new Message();
			Message response = new Message();
			request.Function = 2; // IRControl
			request.SubFunction = 2; // FOCUSPERCENTAGEGET
			request.DeviceType = 5; // Device IR
			request.DeviceId = this.Id;

			response.AddParameter(focus);

			SDK.SendCommand(this.server.TCPSocket, request, ref response, this.server.Timeout + 1500);

			focus = (float)response.Parameters[0];

			if (response.ReturnCode != 0)
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
		}

		/// <summary>
		/// Set focus to a count, such as for vibration testing.
		/// </summary>
		/// <param name="focus">Focus count</param>
		public void FocusCountsSet(
			short focus)
		{
			Message request = new Message();
			Message response = new Message();
			request.Function = 2; // IRControl
			request.SubFunction = 3; // FOCUSCOUNTSSET
			request.DeviceType = 5; // Device IR
			request.DeviceId = this.Id;

			request.AddParameter(focus);

			SDK.SendCommand(this.server.TCPSocket, request, ref response, this.server.Timeout + 1500);

			if (response.ReturnCode != 0)
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
		}

		/// <summary>
		/// Get focus count in units of motor controller steps, such as for diagnostics. Zero is focused on infinity.
		/// </summary>
		/// <param name="focus">Focus count</param>
		public void FocusCountsGet(
			ref short focus)
		{
			Message request = new Message();
			Message response = new Message();
			request.Function = 2; // IRControl
			request.SubFunction = 4; // FOCUSCOUNTSGET
			request.DeviceType = 5; // Device IR
			request.DeviceId = this.Id;

			response.AddParameter(focus);

			SDK.SendCommand(this.server.TCPSocket, request, ref response, this.server.Timeout + 1500);

			focus = (short)response.Parameters[0];

			if (response.ReturnCode != 0)
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
		}

		/// <summary>
		/// Commands motorized focus to automatically adjust to bring the subject into focus.
		/// </summary>
		/// <param name="autofocus">1 to autofocus, 0 to engage manual focus</param>
		public void AutoFocusSet(
			short autofocus)
		{
			Message request = new Message();
			Message response = new Message();
			request.Function = 2; // IRControl
			request.SubFunction = 5; // AUTOFOCUSSET
			request.DeviceType = 5; // Device IR
			request.DeviceId = this.Id;

			request.AddParameter(autofocus);

			// Autofocus uses the 400 ms margin, unlike the other focus commands.
			SDK.SendCommand(this.server.TCPSocket, request, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != 0)
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
		}
		#endregion IR Specific functions
	}
}
