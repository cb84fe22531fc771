using System.Runtime.InteropServices;

namespace VALVOBEX.Nexus.SDK
{
   #region IR Class
   public partial class IR : Camera
   {
      /// <summary>
      /// Changes the current stabilization mode (video processing pipe line)
      /// </summary>
      /// <param name="mode">
      /// Choose according <see cref = "Constants">STABILIZATION_LEGACY, STABILIZATION_SCENE_STABILIZED, 
      /// STABILIZATION_NO_STABILIZATION, STABILIZATION_PARAM, STABILIZATION_CONST_LEVELED and STABILIZATION_NON_LEVELED </see>.
      ///</param>
      public void StabilizationModeSet(short mode) {
         // Every method in this class follows one pattern. It builds a request addressed by
         // Function, SubFunction, DeviceType and DeviceId, sends it and waits for the reply. A
         // nonzero ReturnCode in the reply becomes an SDKException. Function 10 groups the
         // video-processing commands in this file.
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         // Function and SubFunction together select the command on the camera, so each pair must
         // stay unique across the class. SubFunction 5 here and 6 in the matching getter form a
         // set/get pair.
         sdk_msg_request.Function = 10;
         sdk_msg_request.SubFunction = 5;
         // DeviceType is 5 for every command in this file. Changing it in one method only would
         // route that single command to a different kind of device.
         sdk_msg_request.DeviceType = 5;
         // Id identifies this camera instance on the shared server connection, so several cameras
         // can share one socket.
         sdk_msg_request.DeviceId = Id;
         // The value is sent as a short. Range checking is left to the camera, which reports a bad
         // value through ReturnCode rather than through a client-side exception.
         sdk_msg_request.AddParameter(mode);
         // The reply wait is the server timeout plus 400 ms of extra margin for this command. The
         // response is passed by ref so the reply can be written into it.
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + 400);
         // Zero is the only success code. Any other value, including a negative one, raises an
         // exception.
         if (sdk_msg_response.ReturnCode != 0) {
            // 600 is added to the camera's code before it is wrapped, to map it into the exception
            // code range used here. For example, a ReturnCode of 3 raises SDKException(603). In
            // the default unchecked context, a sum above 32767 wraps to a negative short.
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }

      /// <summary>
      /// Gets the current stabilization mode (video processing pipe line)
      /// </summary>
      /// <param name="mode">
      /// Returns according <see cref = "Constants">STABILIZATION_LEGACY, STABILIZATION_SCENE_STABILIZED, 
      /// STABILIZATION_NO_STABILIZATION, STABILIZATION_PARAM, STABILIZATION_CONST_LEVELED and STABILIZATION_NON_LEVELED </see>.
      ///</param>
      public void StabilizationModeGet(ref short mode) {
         // Getters seed the response, not the request, with the caller's current value. The
         // request itself carries no parameters.
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 10;
         sdk_msg_request.SubFunction = 6;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         // This seeds the response with a short parameter in slot 0, which is the slot read back
         // after the call. The boxed type of that slot must be short for the unboxing cast below
         // to succeed.
         sdk_msg_response.AddParameter(mode);
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + 400);
         // The ref argument is overwritten before ReturnCode is checked. When the camera reports
         // an error, the caller's variable already holds whatever was in slot 0 by the time the
         // exception is thrown. A C# unboxing cast needs the exact boxed type, so a slot holding
         // any other numeric type throws InvalidCastException.
         mode = (short)sdk_msg_response.Parameters[0];
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }

      /// <summary>
      /// Changes the current stabilization parameter for the STABILIZATION_PARAM stabilization mode
      /// </summary>
      /// <param name="param">
      /// Choose according <see cref = "Constants">STABILIZATION_LEVEL_STATIC, STABILIZATION_LEVEL_SLOW, 
      /// STABILIZATION_LEVEL_MEDIUM and STABILIZATION_LEVEL_FAST </see>.
      ///</param>
      public void StabilizationParamSet(short param) {
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 10;
         sdk_msg_request.SubFunction = 7;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         sdk_msg_request.AddParameter(param);
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + 400);
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }

      /// <summary>
      /// Gets the current stabilization mode for the STABILIZATION_PARAM stabilization mode
      /// </summary>
      /// <param name="param">
      /// Returns according <see 
      /// cref = "Constants">STABILIZATION_LEVEL_STATIC, STABILIZATION_LEVEL_SLOW, STABILIZATION_LEVEL_MEDIUM 
      /// and STABILIZATION_LEVEL_FAST </see>.
      ///</param>
      public void StabilizationParamGet(ref short param) {
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 10;
         sdk_msg_request.SubFunction = 8;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         // This follows the same getter pattern as StabilizationModeGet: slot 0 of the response is
         // seeded with a short and read back as a short.
         sdk_msg_response.AddParameter(param);
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + 400);
         param = (short)sdk_msg_response.Parameters[0];
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }

      /// <summary>
      /// Changes the current stabilization parameter for the STABILIZATION_PARAM stabilization mode. 
      /// Control the level of stabilization to be made after currently used stabilization level
      /// </summary>
      /// <param name="increment">
      /// When positive value is passed to stabilization level increment function the stabilization
      /// is stronger than previous. When negative value is passed stabilization level increment function 
      /// the stabilization is weaker than previous.  The exact value passed to stabilization level increment 
      /// function is not important. It just must be positive or negative to increment in the right direction.
      ///</param>
      ///<remarks>
      /// Stabilization level increment function can be used for cases where user want to set his or hers own
      /// stabilization level depending on current scene composition. Depending on temperature conditions 
      /// differet stabilization settings would be optimal, i.e. stabilization that manages pure temperatuer 
      /// (20 degree celcius) is not optimal when from example spotlight persons (50 degree celcius) is exposed in video
      ///</remarks>
      public void StabilizationParamIncrement(short increment) {
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 10;
         sdk_msg_request.SubFunction = 9;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         // Only the sign of the increment matters to the camera. For example, 1 and 100 both make
         // stabilization one step stronger, and -1 makes it one step weaker. Zero is passed
         // through unchanged, with no client-side meaning given to it.
         sdk_msg_request.AddParameter(increment);
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + 400);
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }

      /// <summary>
      /// Toggles the stabilization mode between freeze and normal mode
      /// </summary>
      public void FreezeToggle() {
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 10;
         sdk_msg_request.SubFunction = 10;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         // Toggles carry no parameter and return no state. The resulting mode is only known by
         // calling the matching getter afterwards. Sending the command twice restores the previous
         // state.
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + 400);
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }

      /// <summary>
      /// Flips the video horizontal axis
      /// </summary>
      public void ImageOrientationHorizontalToggle() {
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 10;
         sdk_msg_request.SubFunction = 11;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + 400);
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }

      /// <summary>
      /// Flips the video vertical axis
      /// </summary>
      public void ImageOrientationVerticalToggle() {
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 10;
         sdk_msg_request.SubFunction = 12;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + 400);
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }

      /// <summary>
      /// Changes the current stabilization parameter for the STABILIZATION_PARAM stabilization mode
      /// </summary>
      /// <param name="parampercentage">
      /// Current stabilization strength in percent
      ///</param>
      public void StabilizationParamPercentageSet(float parampercentage) {
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 10;
         sdk_msg_request.SubFunction = 13;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         // The percentage goes out as a float, not a short. The camera therefore receives a
         // float-typed parameter for this SubFunction.
         sdk_msg_request.AddParameter(parampercentage);
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + 400);
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }

      /// <summary>
      /// Gets the current stabilization mode for the STABILIZATION_PARAM stabilization mode in percent
      /// </summary>
      /// <param name="parampercentage">
      /// Returns according current stabilization strengtf in percent
      ///</param> 
      public void StabilizationParamPercentageGet(ref float parampercentage) {
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 10;
         sdk_msg_request.SubFunction = 14;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         // The seed is a float here, so the unboxing cast below must also be float. A short or
         // double in slot 0 would fail the cast.
         sdk_msg_response.AddParameter(parampercentage);
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + 400);
         parampercentage = (float)sdk_msg_response.Parameters[0];
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }

      /// <summary>
      /// Sets the current descintillation video mode 
      /// </summary>
      ///<param name="mode">
      /// Choose according <see cref = "Constants">ADAPTIVE_NOISE_FILTER_OFF, ADAPTIVE_NOISE_FILTER_ON, ADAPTIVE_NOISE_FILTER_ONE and ADAPTIVE_NOISE_FILTER_TWO</see>.
      ///</param>
      public void DescintillationSet(short mode) {
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 10;
         sdk_msg_request.SubFunction = 15;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         sdk_msg_request.AddParameter(mode);
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + 400);
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }

      /// <summary>
      /// Gets the current descintillation video mode
      /// </summary>
      ///<param name="mode">
      /// Choose according <see cref = "Constants">ADAPTIVE_NOISE_FILTER_OFF, ADAPTIVE_NOISE_FILTER_ON, 
      /// ADAPTIVE_NOISE_FILTER_ONE and ADAPTIVE_NOISE_FILTER_TWO</see>.
      ///</param>
      public void DescintillationGet(ref short mode) {
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 10;
         sdk_msg_request.SubFunction = 16;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         sdk_msg_response.AddParameter(mode);
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + 400);
         mode = (short)sdk_msg_response.Parameters[0];
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }

      /// <summary>
      /// Toggles the current descintillation video mode
      /// </summary>
      public void DescintillationToggle() {
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 10;
         sdk_msg_request.SubFunction = 17;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + 400);
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }

      /// <summary>
      /// Sets the current descintillation video parameter
      /// </summary>
      ///<param name="parameter">
      /// Choose according <see cref = "Constants">ADAPTIVE_NOISE_FILTER_V_SMALL, ADAPTIVE_NOISE_FILTER_S_SMALL, 
      /// ADAPTIVE_NOISE_FILTER_M_SMALL and ADAPTIVE_NOISE_FILTER_B_SMALL</see>.
      ///</param>
      public void DescintillationParameterSet(short parameter) {
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 10;
         sdk_msg_request.SubFunction = 18;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         sdk_msg_request.AddParameter(parameter);
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + 400);
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }

      /// <summary>
      /// Gets the current descintillation video parameter
      /// </summary>
      ///<param name="parameter">
      /// Choose according <see cref = "Constants">ADAPTIVE_NOISE_FILTER_V_SMALL, ADAPTIVE_NOISE_FILTER_S_SMALL, 
      /// ADAPTIVE_NOISE_FILTER_M_SMALL and ADAPTIVE_NOISE_FILTER_B_SMALL</see>.
      ///</param>
      public void DescintillationParameterGet(ref short parameter) {
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 10;
         sdk_msg_request.SubFunction = 19;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         sdk_msg_response.AddParameter(parameter);
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + 400);
         parameter = (short)sdk_msg_response.Parameters[0];
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }

      /// <summary>
      /// Sets the current descintillation video level in percent 
      /// Used ONLY for automatic calibration
      /// </summary>
      ///<param name="level">
      /// Noise reduction level in percent
      ///</param>
      public void DescintillationLevelPercentageSet(float level) {
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 10;
         sdk_msg_request.SubFunction = 20;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         // The level is sent without client-side range checks.
         sdk_msg_request.AddParameter(level);
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + 400);
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }

      /// <summary>
      /// Gets the current descintillation video level in percent
      /// Used ONLY for automatic calibration
      /// </summary>
      ///<param name="level">
      /// Noise reduction level in percent
      ///</param>
      public void DescintillationLevelPercentageGet(ref float level) {
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 10;
         sdk_msg_request.SubFunction = 21;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         sdk_msg_response.AddParameter(level);
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + 400);
         level = (float)sdk_msg_response.Parameters[0];
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }

      /// <summary>
      /// Sets the current descintillation video ROI presets
      /// </summary>
      ///<param name="parameter">
      /// Choose according <see 
      /// cref = "Constants">ADAPTIVE_NOISE_FILTER_ROI_VERY_BIG, ADAPTIVE_NOISE_FILTER_ROI_BIG, 
      /// ADAPTIVE_NOISE_FILTER_ROI_MEDIUM and ADAPTIVE_NOISE_FILTER_ROI_SMALL</see>.
      ///</param>
      public void DescintillationROIPresetSet(short parameter) {
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 10;
         sdk_msg_request.SubFunction = 22;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         sdk_msg_request.AddParameter(parameter);
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + 400);
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }

      /// <summary>
      /// Gets the current descintillation video ROI presets
      /// </summary>
      ///<param name="parameter">
      /// Choose according <see 
      /// cref = "Constants">ADAPTIVE_NOISE_FILTER_ROI_VERY_BIG, ADAPTIVE_NOISE_FILTER_ROI_BIG, 
      /// ADAPTIVE_NOISE_FILTER_ROI_MEDIUM and ADAPTIVE_NOISE_FILTER_ROI_SMALL</see>.
      ///</param>
      public void DescintillationROIPresetGet(ref short parameter) {
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 10;
         sdk_msg_request.SubFunction = 23;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         sdk_msg_response.AddParameter(parameter);
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + 400);
         parameter = (short)sdk_msg_response.Parameters[0];
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }

      /// <summary>
      /// Gets the current available descintillation filter(s)
      /// </summary>
      ///<param name="mode">
      /// Choose according <see cref = "Constants">ADAPTIVE_NOISE_FILTER_ONE and ADAPTIVE_NOISE_FILTER_BOTH</see>.
      ///</param>
      public void DescintillationFilterAvailableGet(ref short mode) {
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 10;
         sdk_msg_request.SubFunction = 24;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         // This getter reports which filters the camera supports, not a selected setting. No
         // matching setter exists in this class.
         sdk_msg_response.AddParameter(mode);
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + 400);
         mode = (short)sdk_msg_response.Parameters[0];
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }

      /// <summary>
      /// OUTDATED - Sets the current blend mode ON or OFF
      /// </summary>
      ///<param name="level">
      /// Choose according <see cref = "Constants">BLENDING_OFF and BLENDING_ON</see>.
      /// </param>
      public void BlendThermalVideoSet(float level) {
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 10;
         sdk_msg_request.SubFunction = 25;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         // The level is sent as a float even though the documented values are on/off constants.
         // Callers pass those constants as floats.
         sdk_msg_request.AddParameter(level);
         // These two blend commands wait 600 ms beyond the server timeout instead of 400, which
         // gives them more time than the other commands before the call gives up.
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + 600);
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }

      /// <summary>
      /// OUTDATED - Gets the current blend mode ON or OFF
      /// </summary>
      ///<param name="level">
      /// Returns according <see cref = "Constants">BLENDING_OFF and BLENDING_ON</see>.
      /// </param>
      public void BlendThermalVideoGet(ref float level) {
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 10;
         sdk_msg_request.SubFunction = 26;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         sdk_msg_response.AddParameter(level);
         // The getter uses the same 600 ms margin as its setter.
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + 600);
         level = (float)sdk_msg_response.Parameters[0];
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }

      /// <summary>
      /// Sets the current de-scintillated video ON or OFF 
      /// </summary>
      ///<param name="mode">
      /// Choose according <see cref = "Constants">DESCINTILLATION_OFF and DESCINTILLATION_ON</see>.
      ///</param>
      public void DescintillationOnOffSet(short mode) {
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 10;
         sdk_msg_request.SubFunction = 27;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         sdk_msg_request.AddParameter(mode);
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + 400);
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }

      /// <summary>
      /// Gets the current de-scintillated video mode ON or OFF
      /// </summary>
      ///<param name="mode">
      /// Choose according <see cref = "Constants">DESCINTILLATION_OFF and DESCINTILLATION_ON</see>.
      ///</param>
      public void DescintillationOnOffGet(ref short mode) {
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 10;
         sdk_msg_request.SubFunction = 28;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         sdk_msg_response.AddParameter(mode);
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + 400);
         mode = (short)sdk_msg_response.Parameters[0];
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }

      /// <summary>
      /// Toggles the descintillated video mode between ON and OFF
      /// </summary>
      public void DescintillationOnOffToggle() {
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 10;
         sdk_msg_request.SubFunction = 29;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + 400);
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }

      /// <summary>
      /// Sets the current visual blending mode corresponding to the actual index.
      /// </summary>
      ///<param name="blendmode">
      /// Choose according <see cref = "Constants">BLEND_NORMAL, BLEND_RED, BLEND_YELLOW, BLEND_GRAY, BLEND_AQUA and BLEND__INVERTED</see>.
      ///</param>
      public void BlendModeSet(short blendmode) {
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 10;
         sdk_msg_request.SubFunction = 30;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         sdk_msg_request.AddParameter(blendmode);
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + 400);
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }

      /// <summary>
      /// Gets the current visual blending mode corresponding to the actual index.
      /// </summary>
      ///<param name="blendmode">
      /// Returns according <see cref = "Constants">BLEND_NORMAL, BLEND_RED, BLEND_YELLOW, BLEND_GRAY, BLEND_AQUA and BLEND__INVERTED</see>.
      ///</param>
      public void BlendModeGet(ref short blendmode) {
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 10;
         sdk_msg_request.SubFunction = 31;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         sdk_msg_response.AddParameter(blendmode);
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + 400);
         blendmode = (short)sdk_msg_response.Parameters[0];
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }

      /// <summary>
      /// Sets the MSX blend level between images
      /// </summary>
      /// <param name="blendlevel">
      /// Blend level in percentage, needs to be between 0 and 1.
      ///</param>
      public void MSXBlendLevelSet(float blendlevel) {
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 10;
         sdk_msg_request.SubFunction = 32;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         // The 0-to-1 range stated in the doc comment is not enforced here. For example, 0.5 means
         // half blending, and out-of-range values are left to the camera to reject.
         sdk_msg_request.AddParameter(blendlevel);
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + 400);
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }

      /// <summary>
      /// Gets the MSX blend level between images
      /// </summary>
      /// <param name="blendlevel">
      /// Returns blend level in percentage between 0 and 1.
      ///</param>
      public void MSXBlendLevelGet(ref float blendlevel) {
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 10;
         sdk_msg_request.SubFunction = 33;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         sdk_msg_response.AddParameter(blendlevel);
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + 400);
         blendlevel = (float)sdk_msg_response.Parameters[0];
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }

      /// <summary>
      /// Sets the CNV blend level between images
      /// </summary>
      /// <param name="blendlevel">
      /// Blend level in percentage, needs to be between 0 and 1.
      ///</param>
      public void CNVBlendLevelSet(float blendlevel) {
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 10;
         sdk_msg_request.SubFunction = 34;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         // As with MSX, the 0-to-1 range is not checked before sending.
         sdk_msg_request.AddParameter(blendlevel);
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + 400);
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }

      /// <summary>
      /// Gets the CNV blend level between images
      /// </summary>
      /// <param name="blendlevel">
      /// Returns blend level in percentage between 0 and 1.
      ///</param>
      public void CNVBlendLevelGet(ref float blendlevel) {
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 10;
         sdk_msg_request.SubFunction = 35;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         sdk_msg_response.AddParameter(blendlevel);
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + 400);
         blendlevel = (float)sdk_msg_response.Parameters[0];
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }

      /// <summary>
      /// Toggles the visual blending mode between all supported visual blending modes
      /// </summary>
      /// <param name="blendmodeindex">
      /// Choose according <see cref = "Constants">BLEND_NORMAL, BLEND_RED, BLEND_YELLOW, BLEND_GRAY, BLEND_AQUA and BLEND_INVERTED</see>.
      ///</param>
      ///<remarks>
      ///<para>
      /// Blend mode toggling is made like this for normal visual configurations, 
      /// (Note - IR is the primary video form in this order): 
      ///<list type="number">
      ///<listheader>
      ///  <term>Video flow</term>
      ///  <description></description>
      ///</listheader>
      ///<item>
      ///  <term>INFRARED => COLORIZED => GRAY FUSION => DEPTH FUSION => SPLIT SCREEN</term>
      ///  <description></description>
      ///</item>
      ///</list>
      ///</para>
      ///<para>
      /// Blend mode toggling is made like this for normal visual configurations, 
      /// (Daylight is the primary video form in this order): 
      ///<list type="number">
      ///<listheader>
      ///  <term>Video flow</term>
      ///  <description></description>
      ///</listheader>
      ///<item>
      ///  <term>DAYLIGHT => PICTURE IN PICTURE => BLENDED</term>
      ///  <description></description>
      ///</item>
      ///</list>
      ///</para>
      ///</remarks>
      public void BlendModeToggleByIndex(short blendmodeindex) {
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 10;
         sdk_msg_request.SubFunction = 36;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         // This sends an index together with the toggle command. The camera advances through the
         // sequence given in the remarks.
         sdk_msg_request.AddParameter(blendmodeindex);
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + 400);
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }

      /// <summary>
      /// Sets the X offset corresponding to the index for offset displacement of the images.
      /// </summary>
      ///<param name="blendoffset">
      /// The offset is relative to the grabbed video frame size.
      /// Constants <see cref = "Constants">MIN_X_BLEND_OFFSET and MAX_X_BLEND_OFFSET</see>.
      ///</param>
      public void BlendOffsetXSet(short blendoffset) {
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 10;
         sdk_msg_request.SubFunction = 37;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         // The offset is signed, so negative values shift the image the other way. The limits come
         // from MIN_X_BLEND_OFFSET and MAX_X_BLEND_OFFSET and are not checked here.
         sdk_msg_request.AddParameter(blendoffset);
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + 400);
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }

      /// <summary>
      /// Gets the X offset corresponding to the index for offset displacement of the images.
      /// </summary>
      ///<param name="blendoffset">
      /// The offset is relative to the grabbed video frame size.
      /// Constants <see cref = "Constants">MIN_X_BLEND_OFFSET and MAX_X_BLEND_OFFSET</see>.
      ///</param>
      public void BlendOffsetXGet(ref short blendoffset) {
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 10;
         sdk_msg_request.SubFunction = 38;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         sdk_msg_response.AddParameter(blendoffset);
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + 400);
         blendoffset = (short)sdk_msg_response.Parameters[0];
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }

      /// <summary>
      /// Sets the Y offset corresponding to the index for offset displacement of the images.
      /// </summary>
      ///<param name="blendoffset">
      /// Corresponds to vertical offset in camera resolution grids.
      /// Constants <see cref = "Constants">MIN_Y_BLEND_OFFSET and MAX_Y_BLEND_OFFSET</see>.
      ///</param>
      public void BlendOffsetYSet(short blendoffset) {
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 10;
         sdk_msg_request.SubFunction = 39;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         // The Y limits likewise come from constants and are not checked before sending.
         sdk_msg_request.AddParameter(blendoffset);
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + 400);
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }

      /// <summary>
      /// Gets the Y offset corresponding to the index for offset displacement of the images.
      /// </summary>
      ///<param name="blendoffset">
      /// Corresponds to vertical offset in camera resolution grids.
      /// Constants <see cref = "Constants">MIN_Y_BLEND_OFFSET and MAX_Y_BLEND_OFFSET</see>.
      ///</param>
      public void BlendOffsetYGet(ref short blendoffset) {
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 10;
         sdk_msg_request.SubFunction = 40;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         sdk_msg_response.AddParameter(blendoffset);
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + 400);
         blendoffset = (short)sdk_msg_response.Parameters[0];
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }
      #region Feature - for use with NEXUS Configuration Tool
      /// <summary>
      /// Sets the current visual operational mode scrolling through all supported operational modes..
      /// </summary>
      ///<param name="operationalmode">
      /// Choose according <see cref = "Constants">OPERATIONAL_MODE_NORMAL, OPERATIONAL_MODE_THERMOVISION,
      /// OPERATIONAL_MODE_COMBIVISION, OPERATIONAL_MODE_MIX_COMBIVISION, OPERATIONAL_MODE_BLEND and OPERATIONAL_MODE_INVERTED_BLEND</see>.
      ///</param>
      public void OperationalModeSet(short operationalmode) {
         // Function 11 groups operational-mode commands. SubFunction numbering restarts at 1
         // within each Function.
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 11;
         sdk_msg_request.SubFunction = 1;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         sdk_msg_request.AddParameter(operationalmode);
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + 400);
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }

      /// <summary>
      /// Gets the current visual operational mode.
      /// </summary>
      ///<param name="operationalmode">
      /// Returns according <see cref = "Constants">OPERATIONAL_MODE_NORMAL, OPERATIONAL_MODE_THERMOVISION,
      /// OPERATIONAL_MODE_COMBIVISION, OPERATIONAL_MODE_MIX_COMBIVISION, OPERATIONAL_MODE_BLEND and OPERATIONAL_MODE_INVERTED_BLEND</see>.
      ///</param>
      public void OperationalModeGet(ref short operationalmode) {
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 11;
         sdk_msg_request.SubFunction = 2;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         sdk_msg_response.AddParameter(operationalmode);
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + 400);
         operationalmode = (short)sdk_msg_response.Parameters[0];
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }
      #endregion
      #region On Screen Commands
      /// <summary>
      /// Sends a function keypress to the system
      /// </summary>
      /// <param name="key">
      /// The id of the key to press corresponding to local coordinates <see cref = "Constants">FUNCTION_KEY_NONE, FUNCTION_KEY_1, FUNCTION_KEY_2, FUNCTION_KEY_3, FUNCTION_KEY_4 and FUNCTION_KEY_5</see>.
      /// For Chameleon these number corresponds to the current function timeout (presentet in the COM image on the button) 
      /// and will always use the picture timeout overlay.
      ///</param>
      ///<remarks>
      /// In this function the local HW buttons are named #0(5s), #1(30s), #2(1Min), #3(5Min), #4(Cont.)
      /// In this function the API buttons are named #0(5s), #1(30s), #2(1Min), #3(5Min), #4(Cont.)
      ///   Fx.     #0    =>    SPLIT
      ///           #1    =>    SCALE
      ///           #2    =>    AP
      ///           #3    =>    COLOR
      ///           #4    =>    MENU
      ///</remarks>
      public void FunctionKeySend(short key) {
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         // Function 12 groups the on-screen commands. FunctionKeySend, FunctionKeyPress and
         // FunctionKeyRelease share the same key id and differ only by SubFunction (1, 2 and 3).
         sdk_msg_request.Function = 12;
         sdk_msg_request.SubFunction = 1;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         sdk_msg_request.AddParameter(key);
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + 400);
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }

      /// <summary>
      /// Simulate a function keypress to the system
      /// </summary>
      /// <param name="key">
      /// The id of the key to press corresponding to local coordinates <see cref = "Constants">FUNCTION_KEY_NONE, FUNCTION_KEY_1, FUNCTION_KEY_2, FUNCTION_KEY_3, FUNCTION_KEY_4 and FUNCTION_KEY_5</see>.
      /// For Chameleon these number corresponds to the current function timeout (presentet in the COM image on the button) 
      /// and will always use the picture timeout overlay.
      ///</param>
      ///<remarks>
      ///
      /// Can be used to show button press in standalone mode. 
      /// 
      /// In this function the local HW buttons are named #0(5s), #1(30s), #2(1Min), #3(5Min), #4(Cont.)
      /// In this function the API buttons are named #0(5s), #1(30s), #2(1Min), #3(5Min), #4(Cont.)
      ///   Fx.     #0    =>    SPLIT
      ///           #1    =>    SCALE
      ///           #2    =>    AP
      ///           #3    =>    COLOR
      ///           #4    =>    MENU
      ///</remarks>
      public void FunctionKeyPress(short key) {
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 12;
         sdk_msg_request.SubFunction = 2;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         // A press sent here is released only by FunctionKeyRelease with the same key.
         sdk_msg_request.AddParameter(key);
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + 400);
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }

      /// <summary>
      /// Simulate a function key release relases a function key that is pressed
      /// </summary>
      /// <param name="key">
      /// The id of the key to press corresponding to local coordinates <see cref = "Constants">FUNCTION_KEY_NONE, FUNCTION_KEY_1, FUNCTION_KEY_2, FUNCTION_KEY_3, FUNCTION_KEY_4 and FUNCTION_KEY_5</see>.
      /// For Chameleon these number corresponds to the current function timeout (presentet in the COM image on the button) 
      /// and will always use the picture timeout overlay.
      ///</param>
      ///<remarks>
      /// 
      /// Can be used to release a pressed key in standalone mode 
      /// 
      ///
      /// In this function the local HW buttons are named #0(5s), #1(30s), #2(1Min), #3(5Min), #4(Cont.)
      /// In this function the API buttons are named #0(5s), #1(30s), #2(1Min), #3(5Min), #4(Cont.)
      ///   Fx.     #0    =>    SPLIT
      ///           #1    =>    SCALE
      ///           #2    =>    AP
      ///           #3    =>    COLOR
      ///           #4    =>    MENU
      ///</remarks>
      public void FunctionKeyRelease(short key) {
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 12;
         sdk_msg_request.SubFunction = 3;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         sdk_msg_request.AddParameter(key);
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + 400);
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }
      #region Feature - for use with NEXUS Configuration Tool
      /// <summary>
      /// Control individual overlay fields in Nexus overlay (0xff = All On, 0x00 = All Off)
      /// </summary>
      /// <param name="overlay">
      /// Each bit corresponds to one overlay.<see cref = "Constants">OVERLAY_ON (only for backward compatibility)</see>.
      /// Bit 0 = IR picture and video timeout filed TTTTT
      /// Bit 1 = NAME0 on button #0
      /// Bit 2 = NAME1 on button #1
      /// Bit 3 = NAME2 on button #2
      /// Bit 4 = NAME3 on button #3
      /// Bit 5 = NAME4 on button #4
      /// Bit 6 = Low temperature limit value TBC on color palette
      /// Bit 7 = High temperature limit value TBW on color palette
      /// Bit 8 = IR & D temperature limit set LIMIT IR & D
      /// Bit 9 = IR only temperature limit set LIMIT IR
      /// Bit 10 = D only temperature limit set LIMIT D
      /// Bit 11 = Horizontal presentation axel LTR horizontal spot profile graph (bottom lower graph) 
      /// Bit 12 = Vertical presentation axel LTR vertical spot profile graph (bottom lower graph) 
      /// Bit 13 = Reserved
      /// Bit 14 = Reserved
      /// Bit 15 = Reserved
      ///</param>
      /// <remarks>
      /// The overlays are defined as bit flags.
      /// The overlay can be turned on/off for:
      ///
      /// Bit 0 = MENU (CAL) or TTTTT in automatic calibration.
      /// Bit 1 = NAME0 on button #0
      /// Bit 2 = NAME3 on button #1
      /// Bit 3 = NAME2 on button #2
      /// Bit 4 = NAME1 on button #3
      /// 
      /// Bit 5 = NAME4 on button #4
      /// Bit 6 = Low temperature limit value TBC on color palette
      /// Bit 7 = High temperature limit value TBW on color palette
      /// Bit 8 = IR & D temperature limit set LTR IR
      /// Bit 9 = IR only temperature limit set LTR IR TBW
      /// Bit 10 = D only temperature limit set LTR IR TBC
      /// 
      /// Bit 11 = Horizontal presentation axis LTR horizontal spot profile graph (bottom lower graph) 
      /// Bit 12 = Vertical presentation axis LTR vertical spot profile graph (bottom lower graph) 
      /// Bit 13 = DUAL_LEFTVALUE. Left value on DUAL_SPOT or DUAL_BOX meter
      /// Bit 14 = DUAL_RIGHTVALUE. Right value on DUAL_SPOT or DUAL_BOX meter
      /// Bit 15 = Color scale on the image as well as all values canceled above.
      ///
      /// From this coding scheme it can be seen that individual overlays can be turned on/off from the API.
      /// </remarks>
      public void OverlaySet(short overlay) {
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 12;
         sdk_msg_request.SubFunction = 4;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         // The overlay flags travel as a 16-bit short. A mask with bit 15 set is negative in C#;
         // for example, 0x8000 is -32768 when held as a short. Callers need an unchecked cast to
         // pass such a mask.
         sdk_msg_request.AddParameter(overlay);
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + 400);
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }


      /// <summary>
      /// Control individual overlay fields in Nexus overlay (0xff = All On, 0x00 = All Off)
      /// </summary>
      /// <param name="overlay">
      /// Each bit corresponds to one overlay.<see cref = "Constants">OVERLAY_ON (only for backward compatibility)</see>.
      /// Bit 0 = IR picture and video timeout filed TTTTT
      /// Bit 1 = NAME0 on button #0
      /// Bit 2 = NAME1 on button #1
      /// Bit 3 = NAME2 on button #2
      /// Bit 4 = NAME3 on button #3
      /// Bit 5 = NAME4 on button #4
      /// Bit 6 = Low temperature limit value TBC on color palette
      /// Bit 7 = High temperature limit value TBW on color palette
      /// Bit 8 = IR & D temperature limit set LIMIT IR & D
      /// Bit 9 = IR only temperature limit set LIMIT IR
      /// Bit 10 = D only temperature limit set LIMIT D
      /// Bit 11 = Horizontal presentation axel LTR horizontal spot profile graph (bottom lower graph) 
      /// Bit 12 = Vertical presentation axel LTR vertical spot profile graph (bottom lower graph) 
      /// Bit 13 = Reserved
      /// Bit 14 = Reserved
      /// Bit 15 = Reserved
      ///</param>
      /// <remarks>
      /// The overlays are defined as bit flags.
      /// The overlay can be turned on/off for:
      ///
      /// Bit 0 = MENU (CAL) or TTTTT in automatic calibration.
      /// Bit 1 = NAME0 on button #0
      /// Bit 2 = NAME3 on button #1
      /// Bit 3 = NAME2 on button #2
      /// Bit 4 = NAME1 on button #3
      /// 
      /// Bit 5 = NAME4 on button #4
      /// Bit 6 = Low temperature limit value TBC on color palette
      /// Bit 7 = High temperature limit value TBW on color palette
      /// Bit 8 = IR & D temperature limit set LTR IR
      /// Bit 9 = IR only temperature limit set LTR IR TBW
      /// Bit 10 = D only temperature limit set LTR IR TBC
      /// 
      /// Bit 11 = Horizontal presentation axis LTR horizontal spot profile graph (bottom lower graph) 
      /// Bit 12 = Vertical presentation axis LTR vertical spot profile graph (bottom lower graph) 
      /// Bit 13 = DUAL_LEFTVALUE. Left value on DUAL_SPOT or DUAL_BOX meter
      /// Bit 14 = DUAL_RIGHTVALUE. Right value on DUAL_SPOT or DUAL_BOX meter
      /// Bit 15 = Color scale on the image as well as all values canceled above.
      ///
      /// From this coding scheme it can be seen that individual overlays can be turned on/off from the API.
      /// </remarks>
      public void OverlayGet(ref short overlay) {
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 12;
         sdk_msg_request.SubFunction = 5;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         sdk_msg_response.AddParameter(overlay);
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + 400);
         // The returned bit mask can be negative when bit 15 is set. Test the bits rather than
         // comparing the value numerically.
         overlay = (short)sdk_msg_response.Parameters[0];
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }

      /// <summary>
      /// Picture in picture mode. 
      /// </summary>
      /// <param name="mode">
      /// In this mode the color image will be shown as picture-in-picture in the upper right corner of the normal IR image.
      ///<see cref = "Constants">PICTURE_IN_PICTURE_OFF or PICTURE_IN_PICTURE_ON</see>.
      ///</param>
      public void PictureInPictureSet(short mode) {
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 12;
         sdk_msg_request.SubFunction = 6;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         sdk_msg_request.AddParameter(mode);
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + 400);
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }

      /// <summary>
      /// Gets Picture in picture mode. 
      /// </summary>
      /// <param name="mode">
      /// Returns according <see cref = "Constants">PICTURE_IN_PICTURE_OFF or PICTURE_IN_PICTURE_ON</see>.
      ///</param>
      public void PictureInPictureGet(ref short mode) {
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 12;
         sdk_msg_request.SubFunction = 7;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         sdk_msg_response.AddParameter(mode);
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + 400);
         mode = (short)sdk_msg_response.Parameters[0];
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }

      /// <summary>
      /// Adjust the position of the picture-in-picture (VL) in NEXUS.
      /// </summary>
      /// <param name="position">
      /// Choose according <see cref = "Constants">PICTURE_IN_PICTURE_LEFT or PICTURE_IN_PICTURE_RIGHT.</see>.
      ///</param>
      public void PictureInPicturePositionSet(short position) {
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 12;
         sdk_msg_request.SubFunction = 8;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         sdk_msg_request.AddParameter(position);
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + 400);
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }

      /// <summary>
      /// Returns the position of the picture-in-picture (VL) in NEXUS.
      /// </summary>
      /// <param name="position">
      /// Returns according <see cref = "Constants">PICTURE_IN_PICTURE_LEFT or PICTURE_IN_PICTURE_RIGHT.</see>.
      ///</param>
      public void PictureInPicturePositionGet(ref short position) {
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 12;
         sdk_msg_request.SubFunction = 9;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         sdk_msg_response.AddParameter(position);
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + 400);
         position = (short)sdk_msg_response.Parameters[0];
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }

      /// <summary>
      /// Control the selection state icons for the CAM: PA, CA and CO. 
      /// </summary>
      /// <param name="level">
      /// level  turns the selection state icons for the CAM: PA, CA and CO on/off, PC = PA CA CO.
      /// Default is level=1 that is the icons are turned on.
      /// The option level=3 is for future use.
      /// <para>
      /// NAME ICONS LEVEL CONFIG
      /// </para>
      /// <para>
      /// Level = 0. PC, PA, CA and CO are OFF
      /// </para>
      /// <para>
      /// Level = 1. PC, PA, CA and CO icon are controlled by the application
      /// </para>
      /// <para>
      /// Level = 2. PC JCU Icon(1), PA, CA and CO icons are controlled by the application
      /// </para>
      /// <para>
      /// Level = 3. PC JCU icon(2), PA, CA and CO icons are controlled by the application
      /// </para>
      ///</param>
      public void OverlayIconLevelSet(short level) {
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 12;
         sdk_msg_request.SubFunction = 10;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         // Levels 0 to 3 are documented. Other values are sent unchanged.
         sdk_msg_request.AddParameter(level);
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + 400);
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }

      /// <summary>
      /// Get the selection state icons level: PA, CA and CO 
      /// </summary>
      /// <param name="level">
      /// level  returns the selection state icons for the CAM: PA, CA and CO on/off, PC = PA CA CO.
      /// <para>
      /// Default is level=1 that is the icons are turned on.
      /// The option level=3 is for future use.
      /// </para>
      /// See <see cref = "OverlayIconLevelSet">OverlayIconLevelSet.</see>
      ///</param>
      public void OverlayIconLevelGet(ref short level) {
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 12;
         sdk_msg_request.SubFunction = 11;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         sdk_msg_response.AddParameter(level);
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + 400);
         level = (short)sdk_msg_response.Parameters[0];
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }

      /// <summary>
      /// Show/hide the PC key-point group. Ignored if level = 2 or 3.
      /// </summary>

      public void OverlayIconPCEnableSet(short enable) {
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 12;
         sdk_msg_request.SubFunction = 12;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         // According to the summary, the camera ignores this setting when the icon level is 2 or
         // 3, yet the call still succeeds.
         sdk_msg_request.AddParameter(enable);
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + 400);
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }

      /// <summary>
      /// Returns wether the PC key-point group is set. Ignored if level = 2 or 3.
      /// </summary>
      public void OverlayIconPCEnableGet(ref short enable) {
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 12;
         sdk_msg_request.SubFunction = 13;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         sdk_msg_response.AddParameter(enable);
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + 400);
         enable = (short)sdk_msg_response.Parameters[0];
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }

      /// <summary>
      /// Show/hide the JCU key-point
      /// </summary>
      public void OverlayIconJCUEnableSet(short enable) {
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 12;
         sdk_msg_request.SubFunction = 14;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         sdk_msg_request.AddParameter(enable);
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + 400);
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }

      /// <summary>
      /// Return wether the JCU key-point is shown/hiden. 
      /// </summary>
      public void OverlayIconJCUEnableGet(ref short enable) {
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 12;
         sdk_msg_request.SubFunction = 15;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         sdk_msg_response.AddParameter(enable);
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + 400);
         enable = (short)sdk_msg_response.Parameters[0];
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }

      /// <summary>
      /// Select overlay (0xff = All On, 0x00 = All Off)
      /// </summary>
      public void OverlayFieldsMaskSet(int mask) {
         // This mask is an int, unlike the short used by OverlaySet, so it can carry more than 16
         // field bits. It is a separate SubFunction and does not replace OverlaySet.
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 12;
         sdk_msg_request.SubFunction = 16;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         sdk_msg_request.AddParameter(mask);
         // The wait margin here is RADIOMETRIC_INITIAL_CHECKER_INTERVAL instead of a fixed 400 ms.
         // The same margin is used for the field-mask, label, crosshair and pointer commands.
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }

      /// <summary>
      /// Return the overlay fields mask (0xff = All On, 0x00 = All Off)
      /// </summary>
      public void OverlayFieldsMaskGet(ref int mask) {
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 12;
         sdk_msg_request.SubFunction = 17;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         // The seed is an int, matching the int cast below. A short in slot 0 would fail to unbox.
         sdk_msg_response.AddParameter(mask);
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);
         mask = (int)sdk_msg_response.Parameters[0];
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }

      /// <summary>
      /// Sets the text in the top status field
      /// </summary>
      /// <param name="label">
      /// The text to be shown in the TOP_STATUS window
      ///</param>
      public void OverlayLabelSet(string label) {
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 12;
         sdk_msg_request.SubFunction = 18;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         // The label is sent as a string parameter. Length and character limits are not checked
         // here.
         sdk_msg_request.AddParameter(label);
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }

      /// <summary>
      /// Gets the text in the top status field
      /// </summary>
      /// <param name="label">
      /// The text to be shown in the TOP_STATUS window
      ///</param>
      public void OverlayLabelGet(ref string label) {
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 12;
         sdk_msg_request.SubFunction = 19;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         // This seeds slot 0 with the caller's current string. A null label still leaves a slot
         // for the camera's text to fill.
         sdk_msg_response.AddParameter(label);
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);
         // The cast to string succeeds when slot 0 is null and yields null. The label is assigned
         // before the error check.
         label = (string)sdk_msg_response.Parameters[0];
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }

      /// <summary>
      /// Get the menu on OR menu OFF
      /// </summary>
      /// <param name="onoff">
      /// Returns whether the menu is on or off
      ///</param>
      public void OverlayMenuOnOffGet(ref short onoff) {
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 12;
         sdk_msg_request.SubFunction = 20;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         // This getter has no matching setter in this class, and it uses the fixed 400 ms margin
         // rather than the interval constant used by its neighbours.
         sdk_msg_response.AddParameter(onoff);
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + 400);
         onoff = (short)sdk_msg_response.Parameters[0];
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }

      /// <summary>
      /// Sets the appearance of crosshair cursor
      /// </summary>
      /// <param name="crosshair">
      /// Set the crosshair corresponding to <see cref = "Constants">CROSSHAIR_OFF, CROSSHAIR_ON_NOT_SELECTABLE and CROSSHAIR_ON_SELECTABLE.</see>
      ///</param>
      public void CrosshairSet(short crosshair) {
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 12;
         sdk_msg_request.SubFunction = 21;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         sdk_msg_request.AddParameter(crosshair);
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }

      /// <summary>
      /// Gets the current crosshair mode
      /// </summary>
      /// <param name="crosshair">
      /// Returns the crosshair mode
      ///</param>
      public void CrosshairGet(ref short crosshair) {
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 12;
         sdk_msg_request.SubFunction = 22;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         sdk_msg_response.AddParameter(crosshair);
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);
         crosshair = (short)sdk_msg_response.Parameters[0];
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }

      /// <summary>
      /// Toggles the crosshair cursor between a non-selectable and selectable mode
      /// </summary>
      public void CrosshairToggle() {
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 12;
         sdk_msg_request.SubFunction = 23;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         // The camera switches between the selectable and non-selectable crosshair modes. The new
         // mode can be read with CrosshairGet.
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }

      /// <summary>
      /// Sets the movement of the pointer in crosshair cursor mode
      /// </summary>
      /// <param name="pointer">
      /// Set the pointer mode according to <see 
      /// cref = "Constants">POINTER_OFF, POINTER_JOYSTICK, POINTER_REMOTE_CONTROL_BUTTON and POINTER_INVISIBLE.</see>
      ///</param>
      public void PointerSet(short pointer) {
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 12;
         sdk_msg_request.SubFunction = 24;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         sdk_msg_request.AddParameter(pointer);
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }

      /// <summary>
      /// Gets the current pointer mode
      /// </summary>
      /// <param name="pointer">
      /// Return the pointer mode
      ///</param>
      public void PointerGet(ref short pointer) {
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 12;
         sdk_msg_request.SubFunction = 25;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         sdk_msg_response.AddParameter(pointer);
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);
         pointer = (short)sdk_msg_response.Parameters[0];
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }

      /// <summary>
      /// Toggles the pointer
      /// </summary>
      public void PointerToggle() {
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 12;
         sdk_msg_request.SubFunction = 26;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         // The pointer toggle takes no parameter. The resulting mode can be read with PointerGet.
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }

      /// <summary>
      /// Moves the pointer with the offset indicated by the two parameters
      /// </summary>
      /// <param name="x">
      /// The amount the pointer should be changed on the x-axis
      ///</param>
      /// <param name="y">
      /// The amount the pointer should be changed on the y-axis
      ///</param>
      public void PointerPositionSet(short x, short y) {
         // Despite the name, this moves the pointer relative to its current position rather than
         // setting an absolute position.
         Message sdk_msg_request = new Message();
         Message sdk_msg_response = new Message();
         sdk_msg_request.Function = 12;
         sdk_msg_request.SubFunction = 27;
         sdk_msg_request.DeviceType = 5;
         sdk_msg_request.DeviceId = Id;
         // Parameter order is significant: x must be added first and y second, because the camera
         // reads them by position. Swapping the two lines would move the pointer along the wrong
         // axes. For example, (5, -2) moves 5 along x and -2 along y.
         sdk_msg_request.AddParameter(x);
         sdk_msg_request.AddParameter(y);
         SDK.SendCommand(server.TCPSocket, sdk_msg_request, ref sdk_msg_response, server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);
         if (sdk_msg_response.ReturnCode != 0) {
            throw new SDKException((short)(sdk_msg_response.ReturnCode + SDKException.S_BASE));
         }
      }
      #endregion
      #endregion
   }
   #endregion
}
