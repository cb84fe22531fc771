/*
 * Exposes a DLTV camera's picture, display and power settings as blocking remote calls, most of
 * them Set/Get pairs plus a few toggles and on/off commands. Each method builds a fresh request
 * with a function group (GENERAL, POWER or DISPLAY) and a sub-function. Set methods append their
 * arguments to the request. Get methods seed the response with the caller's current values, one
 * slot per result in a fixed order, and read those slots back by position after SDK.SendCommand
 * returns. Results are copied into the ref arguments before the return code is checked, so a
 * failed Get still overwrites them. The wait beyond server.Timeout is 400, 600 or 1500 depending
 * on the command, and no state is kept between calls apart from the camera's Id and server.
 */
using System;
using System.Net.Sockets;
using System.Runtime.InteropServices; // DllImport

namespace VALVOBEX.Nexus.SDK
{
    /// <summary>
    /// Client for a DLTV camera. Every call builds one request tagged with DeviceTypes.DLTV and this
    /// camera's Id, sends it over the server's TCP socket and waits for a single response. A
    /// non-zero return code is raised as SDKException with 600 added.
    /// </summary>
    public partial class DLTV : Camera
    {

		/// <summary>
		/// Gets the status of the ICR mode automatic brightness level.
		/// </summary>
		/// <param name="percentage">Receives brightness in percentage.</param>
	    public void ICRModeAutoLevelGet(ref float percentage)
        {
            // Sends GENERAL sub-function ICRMODEAUTOLEVELGET with an empty request; the only value
            // travels back in the response, and this reading has no matching Set in this class.
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.GENERAL;
            request.SubFunction = (short)GeneralSubFunction.ICRMODEAUTOLEVELGET; // 74;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            // The caller's float goes into the response, not the request, which gives the response
            // one float slot at index 0; the cast after the call reads that slot, so the type
            // seeded here must match the type of the reply.
            response.AddParameter(percentage);
            // Blocks for up to server.Timeout plus 400; with a Timeout of 2000 the allowed wait is
            // 2400, in whatever unit Timeout uses.
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);
            // This is assigned before the return code is checked, so the caller's percentage is
            // replaced even when the exception below follows.
            percentage = (float)response.Parameters[0];
            // Zero is the only success value; any other code from the camera side turns into an
            // exception.
            if (response.ReturnCode != 0)
            {
                // The code is offset by SDKException.S_BASE and then cast to short, so a return
                // code of 3 surfaces as 3 + S_BASE; in the default unchecked context a sum above
                // 32767 would wrap.
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Sends GENERAL sub-function GAMMAOFFSETSET with the offset as a single short request
        /// parameter; only the reply's return code is inspected, and a non-zero code throws
        /// SDKException.
        /// </summary>
        public void GammaOffsetSet(short gammaoffset)
        {
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.GENERAL;
            request.SubFunction = (short)GeneralSubFunction.GAMMAOFFSETSET; // 75;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            // No range check happens on this side, so an out-of-range offset is rejected only if
            // the camera answers with a non-zero return code.
            request.AddParameter(gammaoffset);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Counterpart of GammaOffsetSet: the request carries nothing, and the response is seeded
        /// with the current short so that slot 0 can be cast back to short after the 400-extra
        /// wait.
        /// </summary>
        public void GammaOffsetGet(ref short gammaoffset)
        {
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.GENERAL;
            request.SubFunction = (short)GeneralSubFunction.GAMMAOFFSETGET; // 76;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            response.AddParameter(gammaoffset);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);
            gammaoffset = (short)response.Parameters[0];
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Sends sharpness as one float; an int argument is widened to float by the compiler, while
        /// a double needs an explicit cast before it can be passed.
        /// </summary>
        public void SharpnessSet(float sharpness)
        {
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.GENERAL;
            request.SubFunction = (short)GeneralSubFunction.SHARPNESSSET; // 77;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            request.AddParameter(sharpness);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Reads sharpness from response slot 0 as a float; the incoming value only sizes and types
        /// the slot and is then replaced by whatever the slot holds after the call.
        /// </summary>
        public void SharpnessGet(ref float sharpness)
        {
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.GENERAL;
            request.SubFunction = (short)GeneralSubFunction.SHARPNESSGET; // 78;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            response.AddParameter(sharpness);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);
            sharpness = (float)response.Parameters[0];
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Sends the hue percentage as a single float under HUEPERCENTAGESET, with the same 400
        /// extra wait as the gamma and sharpness commands.
        /// </summary>
        public void HuePercentageSet(float percentage)
        {
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.GENERAL;
            request.SubFunction = (short)GeneralSubFunction.HUEPERCENTAGESET; // 79;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            request.AddParameter(percentage);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Returns the camera's hue percentage from slot 0 as a float; as with the other Gets, the
        /// assignment happens before the return-code check.
        /// </summary>
        public void HuePercentageGet(ref float percentage)
        {
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.GENERAL;
            request.SubFunction = (short)GeneralSubFunction.HUEPERCENTAGEGET; // 80;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            response.AddParameter(percentage);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);
            percentage = (float)response.Parameters[0];
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Sends the anti-flicker mode as a short code; this pair and the AE metering pair are the
        /// GENERAL commands that wait server.Timeout plus 600, so a Timeout of 1000 allows 1600.
        /// </summary>
        public void AntiFlickerModeSet(short antiflickermode)
        {
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.GENERAL;
            request.SubFunction = (short)GeneralSubFunction.ANTIFLICKERMODESET; // 81;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            request.AddParameter(antiflickermode);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 600);
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Reads the anti-flicker mode as a short with the same 600 extra wait as its Set; the code
        /// is handed back unmapped, so the caller interprets it.
        /// </summary>
        public void AntiFlickerModeGet(ref short antiflickermode)
        {
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.GENERAL;
            request.SubFunction = (short)GeneralSubFunction.ANTIFLICKERMODEGET; // 82;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            response.AddParameter(antiflickermode);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 600);
            antiflickermode = (short)response.Parameters[0];
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Sends the AE metering mode as one short; no enumeration is checked here, so any short
        /// value reaches the camera.
        /// </summary>
        public void AEMeteringModeSet(short aemeteringmode)
        {
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.GENERAL;
            request.SubFunction = (short)GeneralSubFunction.AEMETERINGMODESET; // 83;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            request.AddParameter(aemeteringmode);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 600);
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Fetches the AE metering mode into aemeteringmode; the short cast on slot 0 relies on the
        /// reply keeping the short type seeded from the caller's value.
        /// </summary>
        public void AEMeteringModeGet(ref short aemeteringmode)
        {
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.GENERAL;
            request.SubFunction = (short)GeneralSubFunction.AEMETERINGMODEGET; // 84;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            response.AddParameter(aemeteringmode);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 600);
            aemeteringmode = (short)response.Parameters[0];
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

		/// <summary>
		/// 
        /// Requests camera on.
		/// 
		/// </summary>
		public void SubsystemOn()
        {
            // POWER sub-function SUBSYSTEMON carries no parameters in either direction; only the
            // return code tells whether it succeeded.
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.POWER;
            request.SubFunction = (short)PowerFunction.SUBSYSTEMON; // 1;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            // The power commands use the longest wait in this class, server.Timeout plus 1500; a
            // Timeout of 500 allows up to 2000.
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 1500);
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

		/// <summary>
		/// 
        /// Requests camera off.
		/// 
		/// </summary>
		public void SubsystemOff()
        {
            // Same shape and wait as SubsystemOn, but with SUBSYSTEMOFF; a successful switch-off
            // shows only as the absence of an exception.
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.POWER;
            request.SubFunction = (short)PowerFunction.SUBSYSTEMOFF; // 2;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 1500);
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

		/// <summary>
		/// 
		/// Returns the power state of the camera.
		/// Use the <see cref="GRAYPOWERSTATE"/> enumeration to interpret the state. For a DLTV camera the power states is On or Off.
		/// 
		/// </summary>
		/// <param name="power">Receives the current power state of the camera.</param>
	    public void SubsystemPowerGet(ref short power)
        {
            // Reads the power state as a short from response slot 0 under SUBSYSTEMPOWERGET, with
            // the 1500 extra wait shared by the on, off and power-state commands.
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.POWER;
            request.SubFunction = (short)PowerFunction.SUBSYSTEMPOWERGET; // 3;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            response.AddParameter(power);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 1500);
            // Stored before the return code is checked, so power holds the reply's slot 0 even
            // when the call then throws.
            power = (short)response.Parameters[0];
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

		/// <summary>
		/// Sets heater status.
		/// </summary>
		/// <param name="heaterstatus">Heater status, see also, <see cref="HEATERSTATUS">HEATERSTATUS Enumeration</see>.</param>
	    public void HeaterStatusSet(short heaterstatus)
        {
            // Heater status is in the POWER group but uses only the 400 extra wait, unlike the
            // 1500 of the on/off and power-state commands.
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.POWER;
            request.SubFunction = (short)PowerFunction.HEATERSTATUSSET;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            // One short parameter carries the status code; nothing is read back apart from the
            // return code.
            request.AddParameter(heaterstatus);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

		/// <summary>
		/// Gets heater status.
		/// </summary>
		/// <param name="heaterstatus">Receives heater status, see also, <see cref="HEATERSTATUS">HEATERSTATUS Enumeration</see>.</param>
	    public void HeaterStatusGet(ref short heaterstatus)
        {
            // Returns the heater status short from slot 0; the caller's incoming value only gives
            // that slot its type.
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.POWER;
            request.SubFunction = (short)PowerFunction.HEATERSTATUSGET;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            response.AddParameter(heaterstatus);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);
            heaterstatus = (short)response.Parameters[0];
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

		/// <summary>
		/// Sets Defroster status.
		/// </summary>
		/// <param name="heaterstatus">Heater status, see also, <see cref="HEATERSTATUS">HEATERSTATUS Enumeration</see>.</param>
	    public void DefrosterStatusSet(short heaterstatus)
        {
            // Sends the argument named heaterstatus under sub-function DEFROSTERSTATUSSET as one
            // short, waiting server.Timeout plus 400.
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.POWER;
            request.SubFunction = (short)PowerFunction.DEFROSTERSTATUSSET;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            request.AddParameter(heaterstatus);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

		/// <summary>
		/// Gets Defroster status.
		/// </summary>
		/// <param name="heaterstatus">Receives heater status, see also, <see cref="HEATERSTATUS">HEATERSTATUS Enumeration</see>.</param>
	    public void DefrosterStatusGet(ref short heaterstatus)
        {
            // Reads slot 0 of the DEFROSTERSTATUSGET reply into the heaterstatus argument, which
            // is written before a non-zero return code throws.
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.POWER;
            request.SubFunction = (short)PowerFunction.DEFROSTERSTATUSGET;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            response.AddParameter(heaterstatus);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);
            heaterstatus = (short)response.Parameters[0];
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

		/// <summary>
		/// 
		/// Sets power state of the camera.
		/// Use the <see cref="GRAYPOWERSTATE"/> enumeration to interpret the state.
		/// 
		/// </summary>
		/// <param name="power">Power state of the camera.</param>
	    public void SubsystemPowerSet(short power)
        {
            // Unlike SubsystemOn and SubsystemOff, this passes the wanted state as a short
            // parameter under SUBSYSTEMPOWERSET, keeping the same 1500 extra wait.
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.POWER;
            request.SubFunction = (short)PowerFunction.SUBSYSTEMPOWERSET; // 8;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            request.AddParameter(power);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 1500);
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

		/// <summary>
		/// Gets temperature.
		/// </summary>
		/// <param name="temperaturemonitor">Receives temperature in Celsius.</param>
	    public void TemperatureGet(ref float temperaturemonitor)
        {
            // POWER sub-function TEMPERATUREGET with the 400 extra wait; the reading arrives as a
            // float in slot 0 and is written to temperaturemonitor before the return code is
            // examined.
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.POWER;
            request.SubFunction = (short)PowerFunction.TEMPERATUREGET; // 9;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            response.AddParameter(temperaturemonitor);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);
            temperaturemonitor = (float)response.Parameters[0];
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

		/// <summary>
		/// Sets picture effect.
		/// </summary>
		/// <param name="pictureeffect">Type of picture effect, see also <see cref="PICTUREEFFECT">PICTUREEFFECT Enumeration</see>.</param>
	    public void PictureEffectSet(short pictureeffect)
        {
            // Opens the DISPLAY group: the picture effect goes out as one short code, waiting
            // server.Timeout plus 400.
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.DISPLAY;
            request.SubFunction = (short)DisplayFunction.PICTUREEFFECTSET;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            request.AddParameter(pictureeffect);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

		/// <summary>
		/// Gets picture effect.
		/// </summary>
		/// <param name="pictureeffect">Receives type of picture effect, see also <see cref="PICTUREEFFECT">PICTUREEFFECT Enumeration</see>.</param>
	    public void PictureEffectGet(ref short pictureeffect)
        {
            // Counterpart of PictureEffectSet: the current code seeds slot 0 and is replaced by
            // the camera's value, also when the call fails.
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.DISPLAY;
            request.SubFunction = (short)DisplayFunction.PICTUREEFFECTGET;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            response.AddParameter(pictureeffect);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);
            pictureeffect = (short)response.Parameters[0];
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

		/// <summary>
		/// Sets digital effect.
		/// </summary>
		/// <param name="digitaleffect">Type of digital effect, see also <see cref="DIGITALEFFECT">DIGITALEFFECT Enumeration</see>.</param>
	    public void DigitalEffectSet(short digitaleffect)
        {
            // Sends the digital effect code as a single short under DIGITALEFFECTSET; a non-zero
            // return code throws after the send.
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.DISPLAY;
            request.SubFunction = (short)DisplayFunction.DIGITALEFFECTSET;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            request.AddParameter(digitaleffect);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

		/// <summary>
		/// Gets digital effect.
		/// </summary>
		/// <param name="digitaleffect">Receives type of digital effect, see also <see cref="DIGITALEFFECT">DIGITALEFFECT Enumeration</see>.</param>
	    public void DigitalEffectGet(ref short digitaleffect)
        {
            // Reads the digital effect code into digitaleffect from slot 0 before the return code
            // decides whether to throw.
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.DISPLAY;
            request.SubFunction = (short)DisplayFunction.DIGITALEFFECTGET;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            response.AddParameter(digitaleffect);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);
            digitaleffect = (short)response.Parameters[0];
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

		/// <summary>
		/// Sets flip mode.
		/// </summary>
		/// <param name="flipmode">Type of flip mode, see also <see cref="FLIPMODE">FLIPMODE Enumeration</see>.</param>
	    public void FlipModeSet(short flipmode)
        {
            // Sends the flip mode as a short; flip and reverse are separate sub-functions, each
            // with its own Set and Get.
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.DISPLAY;
            request.SubFunction = (short)DisplayFunction.FLIPMODESET;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            request.AddParameter(flipmode);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

		/// <summary>
		/// Gets flip mode.
		/// </summary>
		/// <param name="flipmode">Receives type of flip mode, see also <see cref="FLIPMODE">FLIPMODE Enumeration</see>.</param>
	    public void FlipModeGet(ref short flipmode)
        {
            // Returns the flip mode short from slot 0 of the FLIPMODEGET reply, with the 400 extra
            // wait.
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.DISPLAY;
            request.SubFunction = (short)DisplayFunction.FLIPMODEGET;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            response.AddParameter(flipmode);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);
            flipmode = (short)response.Parameters[0];
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

		/// <summary>
		/// Sets reverse mode.
		/// </summary>
		/// <param name="reversemode">Type of reverse mode, see also <see cref="REVERSEMODE">REVERSEMODE Enumeration</see>.</param>
	    public void ReverseModeSet(short reversemode)
        {
            // Sends the reverse mode as one short under REVERSEMODESET; apart from the
            // sub-function it is identical to FlipModeSet.
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.DISPLAY;
            request.SubFunction = (short)DisplayFunction.REVERSEMODESET;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            request.AddParameter(reversemode);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

		/// <summary>
		/// Gets reverse mode.
		/// </summary>
		/// <param name="reversemode">Receives type of reverse mode, see also <see cref="REVERSEMODE">REVERSEMODE Enumeration</see>.</param>
	    public void ReverseModeGet(ref short reversemode)
        {
            // Reads the reverse mode back as a short; the incoming value is only a typed
            // placeholder for the reply.
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.DISPLAY;
            request.SubFunction = (short)DisplayFunction.REVERSEMODEGET;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            response.AddParameter(reversemode);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);
            reversemode = (short)response.Parameters[0];
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Sends the freeze value as a short under DISPLAY sub-function FREEZESET, waiting
        /// server.Timeout plus 400; a non-zero return code throws SDKException.
        /// </summary>
        public void FreezeSet(short freeze)
        {
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.DISPLAY;
            request.SubFunction = (short)DisplayFunction.FREEZESET;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            request.AddParameter(freeze);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Reads the freeze state into freeze from slot 0, assigning it before the return code is
        /// checked.
        /// </summary>
        public void FreezeGet(ref short freeze)
        {
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.DISPLAY;
            request.SubFunction = (short)DisplayFunction.FREEZEGET;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            response.AddParameter(freeze);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);
            freeze = (short)response.Parameters[0];
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Sends the image format as one short code under IMAGEFORMATSET; the value is passed
        /// through without validation.
        /// </summary>
        public void ImageFormatSet(short format)
        {
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.DISPLAY;
            request.SubFunction = (short)DisplayFunction.IMAGEFORMATSET;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            request.AddParameter(format);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Returns the image format short from response slot 0, seeded with the caller's current
        /// value.
        /// </summary>
        public void ImageFormatGet(ref short format)
        {
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.DISPLAY;
            request.SubFunction = (short)DisplayFunction.IMAGEFORMATGET;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            response.AddParameter(format);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);
            format = (short)response.Parameters[0];
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Sends the binning setting as a single short under BINNINGSET with the 400 extra wait.
        /// </summary>
        public void BinningSet(short binning)
        {
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.DISPLAY;
            request.SubFunction = (short)DisplayFunction.BINNINGSET;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            request.AddParameter(binning);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Reads the binning setting back as a short; a failed call still leaves the reply's slot 0
        /// in binning.
        /// </summary>
        public void BinningGet(ref short binning)
        {
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.DISPLAY;
            request.SubFunction = (short)DisplayFunction.BINNINGGET;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            response.AddParameter(binning);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);
            binning = (short)response.Parameters[0];
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Sends the noise suppression mode as a short; the noise, smear, contrast and defective
        /// pixel commands of the DISPLAY group wait server.Timeout plus 600 instead of 400.
        /// </summary>
        public void NoiseSupressionModeSet(short mode)
        {
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.DISPLAY;
            request.SubFunction = (short)DisplayFunction.NOISESUPRESSIONMODESET;  // 15;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            request.AddParameter(mode);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 600);
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Reads the noise suppression mode from slot 0 as a short, using the same 600 extra wait
        /// as its Set.
        /// </summary>
        public void NoiseSupressionModeGet(ref short mode)
        {
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.DISPLAY;
            request.SubFunction = (short)DisplayFunction.NOISESUPRESSIONMODEGET;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            response.AddParameter(mode);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 600);
            mode = (short)response.Parameters[0];
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Sends one noise suppression position as a short; NoiseSupressionPosition2D3DSet sends
        /// two values under a separate sub-function.
        /// </summary>
        public void NoiseSupressionPositionSet(short position)
        {
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.DISPLAY;
            request.SubFunction = (short)DisplayFunction.NOISESUPRESSIONPOSITIONSET; // 17;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            request.AddParameter(position);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 600);
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Returns the single noise suppression position short from slot 0 of the
        /// NOISESUPRESSIONPOSITIONGET reply.
        /// </summary>
        public void NoiseSupressionPositionGet(ref short position)
        {
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.DISPLAY;
            request.SubFunction = (short)DisplayFunction.NOISESUPRESSIONPOSITIONGET;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            response.AddParameter(position);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 600);
            position = (short)response.Parameters[0];
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Sends the smear suppression mode as one short under SMEARSUPRESSIONMODESET, waiting
        /// server.Timeout plus 600.
        /// </summary>
        public void SmearSupressionModeSet(short mode)
        {
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.DISPLAY;
            request.SubFunction = (short)DisplayFunction.SMEARSUPRESSIONMODESET; // 19;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            request.AddParameter(mode);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 600);
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Reads the smear suppression mode into mode from slot 0 before checking the return code.
        /// </summary>
        public void SmearSupressionModeGet(ref short mode)
        {
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.DISPLAY;
            request.SubFunction = (short)DisplayFunction.SMEARSUPRESSIONMODEGET;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            response.AddParameter(mode);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 600);
            mode = (short)response.Parameters[0];
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Sends the contrast enhancement mode as a short; the dark and white levels are set
        /// separately as floats.
        /// </summary>
        public void ContrastEnhancementModeSet(short mode)
        {
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.DISPLAY;
            request.SubFunction = (short)DisplayFunction.CONTRASTENHANCEMENTMODESET;  // 21;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            request.AddParameter(mode);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 600);
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Returns the contrast enhancement mode short from slot 0, with the 600 extra wait.
        /// </summary>
        public void ContrastEnhancementModeGet(ref short mode)
        {
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.DISPLAY;
            request.SubFunction = (short)DisplayFunction.CONTRASTENHANCEMENTMODEGET;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            response.AddParameter(mode);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 600);
            mode = (short)response.Parameters[0];
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Sends the dark level as a float under CONTRASTENHANCEMENTDARKLEVELSET; an int argument
        /// is widened to float by the compiler.
        /// </summary>
        public void ContrastEnhancementDarkLevelSet(float level)
        {
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.DISPLAY;
            request.SubFunction = (short)DisplayFunction.CONTRASTENHANCEMENTDARKLEVELSET; // 23;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            request.AddParameter(level);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 600);
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Reads the dark level back as a float from slot 0; the float seed is what makes that cast
        /// line up with the slot.
        /// </summary>
        public void ContrastEnhancementDarkLevelGet(ref float level)
        {
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.DISPLAY;
            request.SubFunction = (short)DisplayFunction.CONTRASTENHANCEMENTDARKLEVELGET;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            response.AddParameter(level);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 600);
            level = (float)response.Parameters[0];
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Sends the white level as one float under CONTRASTENHANCEMENTWHITELEVELSET, with the 600
        /// extra wait shared by the contrast commands.
        /// </summary>
        public void ContrastEnhancementWhiteLevelSet(float level)
        {
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.DISPLAY;
            request.SubFunction = (short)DisplayFunction.CONTRASTENHANCEMENTWHITELEVELSET; // 25;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            request.AddParameter(level);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 600);
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Returns the white level float from slot 0, assigned before a non-zero return code
        /// throws.
        /// </summary>
        public void ContrastEnhancementWhiteLevelGet(ref float level)
        {
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.DISPLAY;
            request.SubFunction = (short)DisplayFunction.CONTRASTENHANCEMENTWHITELEVELGET;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            response.AddParameter(level);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 600);
            level = (float)response.Parameters[0];
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Sends the contrast adjustment as a float percentage under CONTRASTADJUSTPERCENTAGESET,
        /// waiting server.Timeout plus 600.
        /// </summary>
        public void ContrastAdjustPercentageSet(float level)
        {
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.DISPLAY;
            request.SubFunction = (short)DisplayFunction.CONTRASTADJUSTPERCENTAGESET; // 27;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            request.AddParameter(level);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 600);
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Reads the contrast adjustment percentage from slot 0 as a float into level.
        /// </summary>
        public void ContrastAdjustPercentageGet(ref float level)
        {
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.DISPLAY;
            request.SubFunction = (short)DisplayFunction.CONTRASTADJUSTPERCENTAGEGET;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            response.AddParameter(level);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 600);
            level = (float)response.Parameters[0];
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Sends the color saturation mode as a short; this returns to the 400 extra wait used by
        /// the scene preset and wide dynamic commands.
        /// </summary>
        public void ColorSaturationModeSet(short mode)
        {
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.DISPLAY;
            request.SubFunction = (short)DisplayFunction.COLORSATURATIONMODESET; // 29;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            request.AddParameter(mode);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Returns the color saturation mode short from slot 0 of the COLORSATURATIONMODEGET reply.
        /// </summary>
        public void ColorSaturationModeGet(ref short mode)
        {
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.DISPLAY;
            request.SubFunction = (short)DisplayFunction.COLORSATURATIONMODEGET;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            response.AddParameter(mode);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);
            mode = (short)response.Parameters[0];
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Selects a scene preset by sending its number as one short under SCENEPRESETSET.
        /// </summary>
        public void ScenePresetSet(short preset)
        {
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.DISPLAY;
            request.SubFunction = (short)DisplayFunction.SCENEPRESETSET; // 31;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            request.AddParameter(preset);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Reads the active scene preset number into preset from slot 0.
        /// </summary>
        public void ScenePresetGet(ref short preset)
        {
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.DISPLAY;
            request.SubFunction = (short)DisplayFunction.SCENEPRESETGET;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            response.AddParameter(preset);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);
            preset = (short)response.Parameters[0];
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// SCENEPRESETTOGGLE carries no parameters either way; the resulting preset can be read
        /// afterwards with ScenePresetGet.
        /// </summary>
        public void ScenePresetToggle()
        {
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.DISPLAY;
            request.SubFunction = (short)DisplayFunction.SCENEPRESETTOGGLE; // 33;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Reads the preset count as a short from slot 0 under SCENEPRESETNUMBERGET.
        /// </summary>
        public void ScenePresetNumberGet(ref short number)
        {
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.DISPLAY;
            request.SubFunction = (short)DisplayFunction.SCENEPRESETNUMBERGET;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            response.AddParameter(number);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);
            number = (short)response.Parameters[0];
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// The only call that both sends a parameter and reads one back: the preset number goes in
        /// the request, and the name comes back as a string.
        /// </summary>
        public void ScenePresetNameByIdGet(short preset, ref string name)
        {
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.DISPLAY;
            request.SubFunction = (short)DisplayFunction.SCENEPRESETNAMEBYIDGET; // 35;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            // The preset number is an input, so it goes into the request.
            request.AddParameter(preset);
            // The current name seeds a string slot in the response so that slot 0 can be cast to
            // string after the call.
            response.AddParameter(name);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);
            // The string cast yields null if slot 0 holds null, and name is replaced before the
            // return code is checked.
            name = (string)response.Parameters[0];
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Sends the wide dynamic mode as one short under WIDEDYNAMICMODESET with the 400 extra
        /// wait.
        /// </summary>
        public void WideDynamicModeSet(short mode)
        {
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.DISPLAY;
            request.SubFunction = (short)DisplayFunction.WIDEDYNAMICMODESET; // 36;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            request.AddParameter(mode);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Returns the wide dynamic mode short from slot 0.
        /// </summary>
        public void WideDynamicModeGet(ref short mode)
        {
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.DISPLAY;
            request.SubFunction = (short)DisplayFunction.WIDEDYNAMICMODEGET;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            response.AddParameter(mode);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);
            mode = (short)response.Parameters[0];
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Sends three shorts in one request; the camera reads them by position, so their order is
        /// part of the contract.
        /// </summary>
        public void WideDynamicSettingsSet(short brightness, short compensation, short compensationlevel)
        {
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.DISPLAY;
            request.SubFunction = (short)DisplayFunction.WIDEDYNAMICSETTINGSSET; // 38;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            // Order is brightness, compensation, compensationlevel; swapping these lines would
            // send each value to the wrong setting.
            request.AddParameter(brightness);
            request.AddParameter(compensation);
            request.AddParameter(compensationlevel);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Counterpart of WideDynamicSettingsSet: three short slots are seeded in the same order as
        /// the Set sends them, and each is read back by index.
        /// </summary>
        public void WideDynamicSettingsGet(ref short brightness, ref short compensation, ref short compensationlevel)
        {
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.DISPLAY;
            request.SubFunction = (short)DisplayFunction.WIDEDYNAMICSETTINGSGET;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            // Seeding order fixes the indexes read after the call: brightness at 0, compensation
            // at 1, compensationlevel at 2.
            response.AddParameter(brightness);
            response.AddParameter(compensation);
            response.AddParameter(compensationlevel);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);
            // All three ref arguments are written before the return-code check, so a failed call
            // still overwrites each of them.
            brightness = (short)response.Parameters[0];
            compensation = (short)response.Parameters[1];
            compensationlevel = (short)response.Parameters[2];
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Sends the defective pixel correction setting as one short with the 600 extra wait.
        /// </summary>
        public void DefectivePixelCorrectionSet(short defectivepixelcorrection)
        {
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.DISPLAY;
            request.SubFunction = (short)DisplayFunction.DEFECTIVEPIXELCORRECTIONSET; // 40;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            request.AddParameter(defectivepixelcorrection);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 600);
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Reads the defective pixel correction setting into defectivepixelcorrection from slot 0.
        /// </summary>
        public void DefectivePixelCorrectionGet(ref short defectivepixelcorrection)
        {
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.DISPLAY;
            request.SubFunction = (short)DisplayFunction.DEFECTIVEPIXELCORRECTIONGET; // 41;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            response.AddParameter(defectivepixelcorrection);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 600);
            defectivepixelcorrection = (short)response.Parameters[0];
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// DEFECTIVEPIXELCORRECTIONTOGGLE sends no parameters and reads none back;
        /// DefectivePixelCorrectionGet shows the resulting state.
        /// </summary>
        public void DefectivePixelCorrectionToggle()
        {
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.DISPLAY;
            request.SubFunction = (short)DisplayFunction.DEFECTIVEPIXELCORRECTIONTOGGLE; // 42;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 600);
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Sends two shorts, first value2d and then value3d, under NOISESUPRESSIONPOSITION2D3DSET,
        /// waiting server.Timeout plus 600.
        /// </summary>
        public void NoiseSupressionPosition2D3DSet(short value2d, short value3d)
        {
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.DISPLAY;
            request.SubFunction = (short)DisplayFunction.NOISESUPRESSIONPOSITION2D3DSET;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            // Parameter order is positional: value2d must be added before value3d.
            request.AddParameter(value2d);
            request.AddParameter(value3d);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 600);
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Counterpart of the 2D/3D Set: two short slots are seeded in the same order, value2d at
        /// index 0 and value3d at index 1.
        /// </summary>
        public void NoiseSupressionPosition2D3DGet(ref short value2d, ref short value3d)
        {
            Message request = new Message();
            Message response = new Message();
            request.Function = (short)Function.DISPLAY;
            request.SubFunction = (short)DisplayFunction.NOISESUPRESSIONPOSITION2D3DGET;
            request.DeviceType = (short)DeviceTypes.DLTV;
            request.DeviceId = Id;
            response.AddParameter(value2d);
            response.AddParameter(value3d);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 600);
            // Both values are copied out before the return code is checked, so a failing call
            // still replaces value2d and value3d.
            value2d = (short)response.Parameters[0];
            value3d = (short)response.Parameters[1];
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }

        }

    }
}
