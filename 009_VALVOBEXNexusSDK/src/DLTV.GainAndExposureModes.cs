/*
 * Sends camera settings for a DLTV device to a server, one request/response exchange per public
 * method. Each method builds a request Message with a function and sub-function code, the
 * DLCLASSIC device type and this instance's Id, and hands it to SDK.SendCommand on
 * server.TCPSocket with server.Timeout plus a per-method margin. Setters and actions put their
 * arguments in the request. Getters seed the response and copy its first parameters back into ref
 * arguments. Any return code other than ERR_NO_ERROR is raised as SDKException with the code
 * raised by 600. The methods share only server and Id, keep no state between calls and enforce no
 * call order, so each call is an independent round trip.
 */
using System;

namespace VALVOBEX.Nexus.SDK
{
    public partial class DLTV : Camera
    {
        /// <summary>
        /// Get the brightness DC value.
        /// </summary>
        /// <param name="bright"></param>
        public void BrightGet(ref System.Int16 bright)
        {
            // Request and response are separate Message objects because SendCommand takes the
            // response by ref and fills it from the reply; both are new on each call, so nothing
            // carries over from an earlier call.
            Message request = new Message();
            Message response = new Message();
            request.Function = 4;
            request.SubFunction = 10;
            // The device type is fixed to DLCLASSIC in every method here, and DeviceId is this
            // instance's Id, which selects which camera on the server is addressed.
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            // The response is seeded with one Int16 slot holding the caller's current value. After
            // the exchange, Parameters[0] is cast back to Int16, so the reply is expected to carry
            // that type at index 0.
            response.AddParameter(bright);
            // The timeout argument is the server's Timeout plus 400. For example, a Timeout of
            // 1000 gives 1400 for this call.
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+400);
            // The ref argument is overwritten before the return code is checked. When the method
            // throws, bright already holds whatever Parameters[0] contained after SendCommand
            // returned.
            bright = (Int16)response.Parameters[0];
            // A failure code is mapped into the SDK's own range by adding 600 and casting to
            // short. For example, a device return code of 3 is raised as SDKException(603); a
            // success code never reaches the exception.
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Set the ICR mode automatic on/off
        /// </summary>
        /// <param name="icrautomode"></param>
        public void ICRModeAutoSet(System.Int16 icrautomode)
        {
            // Sub-function 11 writes the automatic ICR switch. Sub-function 12 reads it back and
            // sub-function 46 toggles it, so a toggle changes what a later ICRModeAutoGet reports.
            Message request = new Message();
            Message response = new Message();
            request.Function = 4;
            request.SubFunction = 11;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            // The raw Int16 is sent without a range check. The response is never read for data, so
            // success is signalled only by the absence of an exception.
            request.AddParameter(icrautomode);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+400);
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Get the ICR mode automatic on/off
        /// </summary>
        /// <param name="icrautomode"></param>
        public void ICRModeAutoGet(ref System.Int16 icrautomode)
        {
            // This getter mirrors ICRModeAutoSet: the setter uses sub-function 11 and this one
            // uses 12. The same numbering, an odd write followed by the next even read, holds for
            // most Set/Get pairs in function 4.
            Message request = new Message();
            Message response = new Message();
            request.Function = 4;
            request.SubFunction = 12;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            // The caller's current value only fills the seed slot; it is not sent to the device,
            // because the request carries no parameters.
            response.AddParameter(icrautomode);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+400);
            // The cast assumes index 0 holds an Int16. The variable is updated before the error
            // check below.
            icrautomode = (Int16)response.Parameters[0];
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Set the ICR mode on/off when manual mode is used.
        /// </summary>
        /// <param name="icrmode"></param>
        public void ICRModeSet(System.Int16 icrmode)
        {
            // Sub-function 13 writes the manual ICR state. The matching read is 14 and the toggle
            // is 47.
            Message request = new Message();
            Message response = new Message();
            request.Function = 4;
            request.SubFunction = 13;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            // The Int16 is passed through unchanged. Whether the manual value is applied while
            // automatic mode is on is decided by the device, not by this code.
            request.AddParameter(icrmode);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+400);
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Get the ICR mode on/off when manual mode is used.
        /// </summary>
        /// <param name="icrmode"></param>
        public void ICRModeGet(ref System.Int16 icrmode)
        {
            // Reads the manual ICR state written by ICRModeSet through sub-function 14.
            Message request = new Message();
            Message response = new Message();
            request.Function = 4;
            request.SubFunction = 14;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            response.AddParameter(icrmode);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+400);
            // Overwritten before the error check, like every getter in this file.
            icrmode = (Int16)response.Parameters[0];
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Increment the gain
        /// </summary>
        public void GainIncrement()
        {
            // Sub-functions 15, 16 and 17 form a set: increment and decrement carry no value, and
            // GainStop sends 17. The code does not track whether a gain change is running, so
            // calling these in any order is passed straight to the device.
            Message request = new Message();
            Message response = new Message();
            request.Function = 4;
            request.SubFunction = 15;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            // No parameters are added to either message. Only ReturnCode is examined after the
            // exchange.
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+400);
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Decrement the gain.
        /// </summary>
        public void GainDecrement()
        {
            // Same shape as GainIncrement, with sub-function 16 in place of 15.
            Message request = new Message();
            Message response = new Message();
            request.Function = 4;
            request.SubFunction = 16;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+400);
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Stop either of the gain changes
        /// </summary>
        public void GainStop()
        {
            // Sub-function 17 is sent with no argument. The same request is used after either
            // GainIncrement or GainDecrement.
            Message request = new Message();
            Message response = new Message();
            request.Function = 4;
            request.SubFunction = 17;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+400);
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Set the gain by percentage
        /// </summary>
        /// <param name="gain"></param>
        public void GainPercentageSet(System.Single gain)
        {
            // Sub-function 18 writes gain as a Single percentage. Sub-function 35
            // (GainIncrementStep) also changes gain but takes an Int16.
            Message request = new Message();
            Message response = new Message();
            request.Function = 4;
            request.SubFunction = 18;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            // The value is sent as a Single with no clamping. A percentage the device refuses
            // comes back only as a non-success return code, which becomes an SDKException.
            request.AddParameter(gain);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+400);
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Get the gain by percentage
        /// </summary>
        /// <param name="gain"></param>
        public void GainPercentageGet(ref System.Single gain)
        {
            // Sub-function 19 reads the gain percentage as a Single.
            Message request = new Message();
            Message response = new Message();
            request.Function = 4;
            request.SubFunction = 19;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            // The seed slot is a Single, matching the Single cast after the exchange.
            response.AddParameter(gain);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+400);
            // Cast to Single, not Int16, because this value is a percentage and may be fractional.
            gain = (Single)response.Parameters[0];
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Set the light control mode
        /// </summary>
        /// <param name="lightcontrolmode"></param>
        public void LightControlModeSet(System.Int16 lightcontrolmode)
        {
            // Sub-function 21 writes the light control mode, 22 reads it and 52 toggles it.
            Message request = new Message();
            Message response = new Message();
            request.Function = 4;
            request.SubFunction = 21;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            // The mode is a bare Int16 code; the code gives no meaning to particular values.
            request.AddParameter(lightcontrolmode);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+400);
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Get the light control mode
        /// </summary>
        /// <param name="lightcontrolmode"></param>
        public void LightControlModeGet(ref System.Int16 lightcontrolmode)
        {
            // Reads back the code written by LightControlModeSet or changed by
            // LightControlModeToggle.
            Message request = new Message();
            Message response = new Message();
            request.Function = 4;
            request.SubFunction = 22;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            response.AddParameter(lightcontrolmode);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+400);
            // Overwritten before the error check.
            lightcontrolmode = (Int16)response.Parameters[0];
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Set the area selection used to display the light area.
        /// </summary>
        /// <param name="areaselect"></param>
        public void AreaSelectSet(System.Int16 areaselect)
        {
            // Sub-function 23 writes the area selection, and 24 reads it.
            Message request = new Message();
            Message response = new Message();
            request.Function = 4;
            request.SubFunction = 23;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            // Sent as a raw Int16 with no check against any list of areas.
            request.AddParameter(areaselect);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+400);
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Get the area selection used to display the light area.
        /// </summary>
        /// <param name="areaselect"></param>
        public void AreaSelectGet(ref System.Int16 areaselect)
        {
            // Reads the selection written with sub-function 23.
            Message request = new Message();
            Message response = new Message();
            request.Function = 4;
            request.SubFunction = 24;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            response.AddParameter(areaselect);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+400);
            // Overwritten before the error check.
            areaselect = (Int16)response.Parameters[0];
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Set the ratio of peak to average for the light area when auto mode is enabled.
        /// </summary>
        /// <param name="ratiopeakaverage"></param>
        public void RatioPeakAverageSet(System.Int16 ratiopeakaverage)
        {
            // Sub-function 25 writes the peak-to-average ratio, and 26 reads it.
            Message request = new Message();
            Message response = new Message();
            request.Function = 4;
            request.SubFunction = 25;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            // The ratio is a single Int16, not a pair of values; its scale is up to the device.
            request.AddParameter(ratiopeakaverage);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+400);
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Get the ratio of peak to average for the light area when auto mode is enabled.
        /// </summary>
        /// <param name="ratiopeakaverage"></param>
        public void RatioPeakAverageGet(ref System.Int16 ratiopeakaverage)
        {
            // Reads the ratio through sub-function 26.
            Message request = new Message();
            Message response = new Message();
            request.Function = 4;
            request.SubFunction = 26;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            response.AddParameter(ratiopeakaverage);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+400);
            // Overwritten before the error check.
            ratiopeakaverage = (Int16)response.Parameters[0];
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Set the offset by percentage
        /// </summary>
        /// <param name="offset"></param>
        public void OffsetPercentageSet(System.Single offset)
        {
            // Sub-function 27 writes the offset as a Single percentage. OffsetIncrement
            // (sub-function 36) adjusts offset with an Int16 instead.
            Message request = new Message();
            Message response = new Message();
            request.Function = 4;
            request.SubFunction = 27;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            // Passed without clamping. Only the return code can reject it.
            request.AddParameter(offset);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+400);
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Get the offset by percentage
        /// </summary>
        /// <param name="offset"></param>
        public void OffsetPercentageGet(ref System.Single offset)
        {
            // Reads the offset percentage with sub-function 28.
            Message request = new Message();
            Message response = new Message();
            request.Function = 4;
            request.SubFunction = 28;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            response.AddParameter(offset);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+400);
            // Cast to Single to match the seed slot.
            offset = (Single)response.Parameters[0];
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Enable or disable the AGC ROI
        /// </summary>
        /// <param name="enable"></param>
        public void AGCROIEnableSet(System.Int16 enable)
        {
            // Sub-functions 29 to 34 and 37 to 38 deal with the AGC ROI. They use a Timeout margin
            // of 800 instead of 400, so with a Timeout of 1000 each of these calls gets 1800.
            Message request = new Message();
            Message response = new Message();
            request.Function = 4;
            request.SubFunction = 29;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            // The enable flag is an Int16, not a bool, and is sent unchanged; any nonzero handling
            // is up to the device.
            request.AddParameter(enable);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+800);
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Get whether the AGC ROI is enabled
        /// </summary>
        /// <param name="enable"></param>
        public void AGCROIEnableGet(ref System.Int16 enable)
        {
            // Reads the flag written by AGCROIEnableSet, using the larger 800 margin.
            Message request = new Message();
            Message response = new Message();
            request.Function = 4;
            request.SubFunction = 30;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            response.AddParameter(enable);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+800);
            // Overwritten before the error check.
            enable = (Int16)response.Parameters[0];
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Set the area selection for AGC_ROI
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public void AGCROIParamsSet(System.Int16 x, System.Int16 y, System.Int16 width, System.Int16 height)
        {
            // Sub-function 31 writes the ROI rectangle. Sub-function 32 reads it back in the same
            // order.
            Message request = new Message();
            Message response = new Message();
            request.Function = 4;
            request.SubFunction = 31;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            // The four values are appended in the order x, y, width, height, and the getter reads
            // indices 0 to 3 in that same order. For example, sending (10, 20, 100, 50) comes back
            // as x=10, y=20, width=100, height=50, so reordering these calls would swap fields on
            // the device.
            request.AddParameter(x);
            request.AddParameter(y);
            request.AddParameter(width);
            request.AddParameter(height);
            // No bounds check relates width and height to x and y. A rectangle outside the image
            // is rejected, if at all, only through the return code.
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+800);
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Get  the area selection for AGC_ROI
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public void AGCROIParamsGet(ref System.Int16 x, ref System.Int16 y, ref System.Int16 width, ref System.Int16 height)
        {
            // Reads all four ROI values in one exchange instead of four separate calls.
            Message request = new Message();
            Message response = new Message();
            request.Function = 4;
            request.SubFunction = 32;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            // Four Int16 seed slots are added so indices 0 to 3 line up with the casts below.
            response.AddParameter(x);
            response.AddParameter(y);
            response.AddParameter(width);
            response.AddParameter(height);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+800);
            // All four ref arguments are assigned before the error check, so on failure every one
            // of them already holds the response contents.
            x = (Int16)response.Parameters[0];
            y = (Int16)response.Parameters[1];
            width = (Int16)response.Parameters[2];
            height = (Int16)response.Parameters[3];
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Enable or disable the display of the AGC ROI box
        /// </summary>
        /// <param name="enable"></param>
        public void AGCROIDisplaySet(System.Int16 enable)
        {
            // Sub-function 33 switches the on-screen ROI box, which is separate from the ROI
            // enable flag (29). The two can be set independently.
            Message request = new Message();
            Message response = new Message();
            request.Function = 4;
            request.SubFunction = 33;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            // Sent as a raw Int16 flag.
            request.AddParameter(enable);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+800);
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Get whether the display of the AGC ROI box is enabled
        /// </summary>
        /// <param name="enable"></param>
        public void AGCROIDisplayGet(ref System.Int16 enable)
        {
            // Reads the display flag with sub-function 34.
            Message request = new Message();
            Message response = new Message();
            request.Function = 4;
            request.SubFunction = 34;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            response.AddParameter(enable);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+800);
            // Overwritten before the error check.
            enable = (Int16)response.Parameters[0];
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Set the gain in one step
        /// </summary>
        /// <param name="gain"></param>
        public void GainIncrementStep(System.Int16 gain)
        {
            // Sub-function 35 carries an Int16 gain value. This call and OffsetIncrement use the
            // largest margin in the file, Timeout plus 1500, so with a Timeout of 1000 the call
            // gets 2500.
            Message request = new Message();
            Message response = new Message();
            request.Function = 4;
            request.SubFunction = 35;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            // A single Int16 is sent; its sign and units are not checked here.
            request.AddParameter(gain);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+1500);
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Set the offset in one step
        /// </summary>
        /// <param name="offset"></param>
        public void OffsetIncrement(System.Int16 offset)
        {
            // Sub-function 36 adjusts offset with an Int16. OffsetPercentageSet (27) is the
            // Single-based route to the same setting.
            Message request = new Message();
            Message response = new Message();
            request.Function = 4;
            request.SubFunction = 36;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            request.AddParameter(offset);
            // Uses the same 1500 margin as GainIncrementStep.
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+1500);
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Set the AGC ROI preset
        /// </summary>
        /// <param name="preset"></param>
        public void AGCROIActivePresetSet(System.Int16 preset)
        {
            // Sub-function 37 selects the active AGC ROI preset by an Int16 index. It uses the ROI
            // group's 800 margin.
            Message request = new Message();
            Message response = new Message();
            request.Function = 4;
            request.SubFunction = 37;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            // The preset index is passed without a range check.
            request.AddParameter(preset);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+800);
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Get the AGC ROI preset
        /// </summary>
        /// <param name="preset"></param>
        public void AGCROIActivePresetGet(ref System.Int16 preset)
        {
            // Reads the active preset index with sub-function 38.
            Message request = new Message();
            Message response = new Message();
            request.Function = 4;
            request.SubFunction = 38;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            response.AddParameter(preset);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+800);
            // Overwritten before the error check.
            preset = (Int16)response.Parameters[0];
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Set the AntiFog mode
        /// </summary>
        /// <param name="antifog"></param>
        public void AntiFogModeSet(System.Int16 antifog)
        {
            // Sub-function 39 writes the anti-fog mode and 40 reads it. Sub-functions 50 and 51
            // handle the separate anti-fog level as a Single.
            Message request = new Message();
            Message response = new Message();
            request.Function = 4;
            request.SubFunction = 39;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            // The mode is an Int16 code, distinct from the percentage level.
            request.AddParameter(antifog);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+400);
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Get the AntiFog mode
        /// </summary>
        /// <param name="antifog"></param>
        public void AntiFogModeGet(ref System.Int16 antifog)
        {
            // Reads the anti-fog mode code.
            Message request = new Message();
            Message response = new Message();
            request.Function = 4;
            request.SubFunction = 40;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            response.AddParameter(antifog);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+400);
            // Overwritten before the error check.
            antifog = (Int16)response.Parameters[0];
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Set the transfer function correction mode
        /// </summary>
        /// <param name="transferfunctioncorrection"></param>
        public void TransferFunctionCorrectionSet(System.Int16 transferfunctioncorrection)
        {
            // Sub-functions 41 to 43 for transfer function correction use a 600 margin, between
            // the 400 of most settings and the 800 of the ROI group.
            Message request = new Message();
            Message response = new Message();
            request.Function = 4;
            request.SubFunction = 41;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            // Sent as a raw Int16 mode code.
            request.AddParameter(transferfunctioncorrection);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+600);
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Get the transfer function correction mode
        /// </summary>
        /// <param name="transferfunctioncorrection"></param>
        public void TransferFunctionCorrectionGet(ref System.Int16 transferfunctioncorrection)
        {
            // Reads the mode with sub-function 42.
            Message request = new Message();
            Message response = new Message();
            request.Function = 4;
            request.SubFunction = 42;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            response.AddParameter(transferfunctioncorrection);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+600);
            // Overwritten before the error check.
            transferfunctioncorrection = (Int16)response.Parameters[0];
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Toggle the transfer function correction between manual/automatic
        /// </summary>
        public void TransferFunctionCorrectionToggle()
        {
            // Sub-function 43 takes no argument; the device decides the new state. To know the
            // result, follow with TransferFunctionCorrectionGet.
            Message request = new Message();
            Message response = new Message();
            request.Function = 4;
            request.SubFunction = 43;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            // Only the return code is checked; the new mode is not returned.
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+600);
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Set the in scene level required in order to enable ICR mode in Auto IC mode
        /// </summary>
        /// <param name="threshold"></param>
        public void ICRModeAutoThresholdSet(float threshold)
        {
            // Sub-function 44 writes a float threshold for automatic ICR, and 45 reads it. The
            // parameter is declared float, which is the same type as System.Single.
            Message request = new Message();
            Message response = new Message();
            request.Function = 4;
            request.SubFunction = 44;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            // The threshold is sent as a Single with no range check.
            request.AddParameter(threshold);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+400);
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Get the in scene level required in order to enable ICR mode in Auto IC mode
        /// </summary>
        /// <param name="threshold"></param>
        public void ICRModeAutoThresholdGet(ref float threshold)
        {
            // Reads the threshold set through sub-function 44.
            Message request = new Message();
            Message response = new Message();
            request.Function = 4;
            request.SubFunction = 45;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            response.AddParameter(threshold);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+400);
            // Cast to Single; this matches the float ref parameter because the two are the same
            // type.
            threshold = (Single)response.Parameters[0];
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Toggle Auto IC Mode
        /// </summary>
        public void ICRModeAutoToggle()
        {
            // Sub-function 46 flips the automatic ICR switch without sending a value. The
            // resulting state can be read with ICRModeAutoGet (12).
            Message request = new Message();
            Message response = new Message();
            request.Function = 4;
            request.SubFunction = 46;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            // Nothing is read from the response except the return code.
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+400);
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Toggle ICR Mode
        /// </summary>
        public void ICRModeToggle()
        {
            // Sub-function 47 flips the manual ICR state. The resulting state can be read with
            // ICRModeGet (14).
            Message request = new Message();
            Message response = new Message();
            request.Function = 4;
            request.SubFunction = 47;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            // Same parameterless exchange as the other toggles.
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+400);
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Set the color saturation 1-100% 
        /// </summary>
        /// <param name="colorsaturation"></param>
        public void ColorSaturationPercentageSet(System.Single colorsaturation)
        {
            // Sub-function 48 writes colour saturation as a Single, and 49 reads it.
            Message request = new Message();
            Message response = new Message();
            request.Function = 4;
            request.SubFunction = 48;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            // The 1-100 range from the summary is not enforced here. A value such as 150 is sent
            // unchanged, and only a failure return code would stop it.
            request.AddParameter(colorsaturation);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+400);
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Get the color saturation 1-100% 
        /// </summary>
        /// <param name="colorsaturation"></param>
        public void ColorSaturationPercentageGet(ref System.Single colorsaturation)
        {
            // Reads saturation with sub-function 49.
            Message request = new Message();
            Message response = new Message();
            request.Function = 4;
            request.SubFunction = 49;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            response.AddParameter(colorsaturation);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+400);
            // Cast to Single to match the seed slot.
            colorsaturation = (Single)response.Parameters[0];
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Set the antifog level 1-100% 
        /// </summary>
        /// <param name="antifoglevel"></param>
        public void AntiFogLevelSet(System.Single antifoglevel)
        {
            // Sub-function 50 writes the anti-fog level as a Single percentage. It is separate
            // from AntiFogModeSet (39), which sends an Int16 mode.
            Message request = new Message();
            Message response = new Message();
            request.Function = 4;
            request.SubFunction = 50;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            // No clamping to the documented range happens before sending.
            request.AddParameter(antifoglevel);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+400);
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Get the antifog level 1-100%  
        /// </summary>
        /// <param name="antifoglevel"></param>
        public void AntiFogLevelGet(ref System.Single antifoglevel)
        {
            // Reads the level with sub-function 51.
            Message request = new Message();
            Message response = new Message();
            request.Function = 4;
            request.SubFunction = 51;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            response.AddParameter(antifoglevel);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+400);
            // Overwritten before the error check.
            antifoglevel = (Single)response.Parameters[0];
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Toggle LightControlMode mode between Off and Low
        /// </summary>
        public void LightControlModeToggle()
        {
            // Sub-function 52 toggles the light control mode with no argument. The device picks
            // the new mode, which LightControlModeGet (22) can then read.
            Message request = new Message();
            Message response = new Message();
            request.Function = 4;
            request.SubFunction = 52;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            // Only the return code is checked.
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+400);
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Send the function key
        /// </summary>
        /// <param name="key"></param>
        public void FunctionKeySend(System.Int16 key)
        {
            // Function 5 covers key input and register access: sub-functions 1 to 3 for keys and 4
            // to 5 for registers, all with the 400 margin.
            Message request = new Message();
            Message response = new Message();
            request.Function = 5;
            request.SubFunction = 1;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            // The key code is an Int16 passed through unchanged.
            request.AddParameter(key);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+400);
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Press the function key
        /// </summary>
        /// <param name="key"></param>
        public void FunctionKeyPress(System.Int16 key)
        {
            // Sub-function 2 is the press half of a press/release pair. The code keeps no record
            // of pressed keys, so a press without a later FunctionKeyRelease (3) is never undone
            // here.
            Message request = new Message();
            Message response = new Message();
            request.Function = 5;
            request.SubFunction = 2;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            // The same key code should be given to FunctionKeyRelease to end this press; nothing
            // here checks that.
            request.AddParameter(key);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+400);
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Release the function key
        /// </summary>
        /// <param name="key"></param>
        public void FunctionKeyRelease(System.Int16 key)
        {
            // Sub-function 3 releases the given key, whether or not a matching press was sent
            // earlier.
            Message request = new Message();
            Message response = new Message();
            request.Function = 5;
            request.SubFunction = 3;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            // Sent unchanged, with no check against earlier presses.
            request.AddParameter(key);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+400);
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Set a specific register value. This method is for advanced use.
        /// </summary>
        /// <param name="register"></param>
        /// <param name="value"></param>
        public void RegisterValueSet(System.Int16 register, System.Int16 value)
        {
            // Sub-function 4 writes a raw device register; both the register number and the value
            // are Int16.
            Message request = new Message();
            Message response = new Message();
            request.Function = 5;
            request.SubFunction = 4;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            // Order matters: register first, value second, matching the two request slots the
            // device reads.
            request.AddParameter(register);
            request.AddParameter(value);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+400);
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Get the specific register value. This method is for advanced use.
        /// </summary>
        /// <param name="register"></param>
        /// <param name="value"></param>
        public void RegisterValueGet(System.Int16 register, ref System.Int16 value)
        {
            // Sub-function 5 reads one register. This is the only getter in this file that sends a
            // request parameter as well as seeding the response.
            Message request = new Message();
            Message response = new Message();
            request.Function = 5;
            request.SubFunction = 5;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            // The register number goes out in the request, while the value slot below only shapes
            // the response.
            request.AddParameter(register);
            response.AddParameter(value);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+400);
            // Overwritten before the error check, like the other getters.
            value = (Int16)response.Parameters[0];
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Set the active source being used for video output. Combine with the test pattern to get a different test pattern setting.
        /// </summary>
        /// <param name="activesource"></param>
        public void ActiveSourceSet(System.Int16 activesource)
        {
            // Function 6 holds the video output settings. Sub-functions 1 to 4 (source and test
            // pattern) use the 400 margin; 5 to 12 use 600.
            Message request = new Message();
            Message response = new Message();
            request.Function = 6;
            request.SubFunction = 1;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            // The source code is a raw Int16. Which output appears also depends on the test
            // pattern setting (sub-function 3).
            request.AddParameter(activesource);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+400);
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Get the active source being used for video output. Combine with the test pattern to get a different test pattern setting.
        /// </summary>
        /// <param name="activesource"></param>
        public void ActiveSourceGet(ref System.Int16 activesource)
        {
            // Reads the active source with sub-function 2.
            Message request = new Message();
            Message response = new Message();
            request.Function = 6;
            request.SubFunction = 2;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            // Seeds one Int16 slot for the value read back below.
            response.AddParameter(activesource);  
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+400);
            // Overwritten before the error check.
            activesource = (Int16)response.Parameters[0];
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Set the test pattern to be used for video output. Combine with the active source to get a different test pattern setting.
        /// </summary>
        /// <param name="pattern"></param>
        public void TestPatternSet(System.Int16 pattern)
        {
            // Sub-function 3 writes the test pattern code. The visible result depends on the
            // active source (sub-function 1), and the code sends the two independently.
            Message request = new Message();
            Message response = new Message();
            request.Function = 6;
            request.SubFunction = 3;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            // Sent as a raw Int16 with no check.
            request.AddParameter(pattern);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+400);
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Get the test pattern to be used for video output. Combine with the active source to get a different test pattern setting.
        /// </summary>
        /// <param name="pattern"></param>
        public void TestPatternGet(ref System.Int16 pattern)
        {
            // Reads the pattern with sub-function 4.
            Message request = new Message();
            Message response = new Message();
            request.Function = 6;
            request.SubFunction = 4;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            response.AddParameter(pattern);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+400);
            // Overwritten before the error check.
            pattern = (Int16)response.Parameters[0];
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Set the display type to SD or HD
        /// </summary>
        /// <param name="type"></param>
        public void DisplayTypeSet(System.Int16 type)
        {
            // Sub-function 5 writes the display type. From here through sub-function 12 the margin
            // rises to 600, so with a Timeout of 1000 each call gets 1600.
            Message request = new Message();
            Message response = new Message();
            request.Function = 6;
            request.SubFunction = 5;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            // The type is an Int16 code; the code does not check it against the SD and HD choices.
            request.AddParameter(type);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+600);
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }
        
        /// <summary>
        /// Get the display type to SD or HD
        /// </summary>
        /// <param name="type"></param>
        public void DisplayTypeGet(ref System.Int16 type)
        {
            // Reads the display type with sub-function 6.
            Message request = new Message();
            Message response = new Message();
            request.Function = 6;
            request.SubFunction = 6;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            response.AddParameter(type);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+600);
            // Overwritten before the error check.
            type = (Int16)response.Parameters[0];
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }
        
        /// <summary>
        /// Set the frame rate at which frames are transmitted
        /// </summary>
        /// <param name="rate"></param>
        public void FrameRateSet(System.Single rate)
        {
            // Sub-function 7 writes the frame rate as a Single, so fractional rates can be sent.
            Message request = new Message();
            Message response = new Message();
            request.Function = 6;
            request.SubFunction = 7;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            // No range check is made; a rate the device rejects surfaces only as an SDKException.
            request.AddParameter(rate);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+600);
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Get the frame rate at which frames are transmitted
        /// </summary>
        /// <param name="rate"></param>
        public void FrameRateGet(ref System.Single rate)
        {
            // Reads the frame rate with sub-function 8.
            Message request = new Message();
            Message response = new Message();
            request.Function = 6;
            request.SubFunction = 8;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            response.AddParameter(rate);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+600);
            // Cast to Single to match the seed slot.
            rate = (Single)response.Parameters[0];
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Set the trigger source for frames to be transmitted
        /// </summary>
        /// <param name="source"></param>
        public void TriggerSourceSet(System.Int16 source)
        {
            // Sub-functions 9 and 10 handle the trigger source; 11 and 12 handle the trigger mode.
            // The two are sent independently, with no ordering between them here.
            Message request = new Message();
            Message response = new Message();
            request.Function = 6;
            request.SubFunction = 9;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            // The source is a raw Int16 code.
            request.AddParameter(source);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+600);
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Get the trigger source for frames to be transmitted
        /// </summary>
        /// <param name="source"></param>
        public void TriggerSourceGet(ref System.Int16 source)
        {
            // Reads the trigger source with sub-function 10.
            Message request = new Message();
            Message response = new Message();
            request.Function = 6;
            request.SubFunction = 10;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            response.AddParameter(source);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+600);
            // Overwritten before the error check.
            source = (Int16)response.Parameters[0];
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }
        /// <summary>
        /// Set the trigger mode for frames to be transmitted
        /// </summary>
        /// <param name="mode"></param>
        public void TriggerModeSet(System.Int16 mode)
        {
            // Sub-function 11 writes the trigger mode, with the same 600 margin as the source
            // calls.
            Message request = new Message();
            Message response = new Message();
            request.Function = 6;
            request.SubFunction = 11;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            // Sent as a raw Int16.
            request.AddParameter(mode);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+600);
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Get the trigger mode for frames to be transmitted
        /// </summary>
        /// <param name="mode"></param>
        public void TriggerModeGet(ref System.Int16 mode)
        {
            // Reads the trigger mode with sub-function 12.
            Message request = new Message();
            Message response = new Message();
            request.Function = 6;
            request.SubFunction = 12;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            response.AddParameter(mode);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+600);
            // Overwritten before the error check.
            mode = (Int16)response.Parameters[0];
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Set the white balance mode for the camera
        /// </summary>
        /// <param name="whitebalancemode"></param>
        public void WhiteBalanceModeSet(System.Int16 whitebalancemode)
        {
            // Function 7 holds the white balance, exposure and shutter settings, all with the 400
            // margin. Sub-functions run in Set/Get pairs from 1, with the shutter position setter
            // at 7.
            Message request = new Message();
            Message response = new Message();
            request.Function = 7;
            request.SubFunction = 1;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            // The white balance mode is a raw Int16 code.
            request.AddParameter(whitebalancemode);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+400);
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Get the white balance mode for the camera
        /// </summary>
        /// <param name="whitebalancemode"></param>
        public void WhiteBalanceModeGet(ref System.Int16 whitebalancemode)
        {
            // Reads the mode with sub-function 2.
            Message request = new Message();
            Message response = new Message();
            request.Function = 7;
            request.SubFunction = 2;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            response.AddParameter(whitebalancemode);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+400);
            // Overwritten before the error check.
            whitebalancemode = (Int16)response.Parameters[0];
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Set the auto exposure mode for the camera
        /// </summary>
        /// <param name="autoexposure"></param>
        public void AutoExposureModeSet(System.Int16 autoexposure)
        {
            // Sub-function 3 writes the auto exposure mode, and 4 reads it.
            Message request = new Message();
            Message response = new Message();
            request.Function = 7;
            request.SubFunction = 3;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            // Sent without validation.
            request.AddParameter(autoexposure);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+400);
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Get the auto exposure mode for the camera
        /// </summary>
        /// <param name="autoexposure"></param>
        public void AutoExposureModeGet(ref System.Int16 autoexposure)
        {
            // Reads the auto exposure mode.
            Message request = new Message();
            Message response = new Message();
            request.Function = 7;
            request.SubFunction = 4;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            response.AddParameter(autoexposure);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+400);
            // Overwritten before the error check.
            autoexposure = (Int16)response.Parameters[0];
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Set the slow shutter mode used by the camera
        /// </summary>
        /// <param name="slowshutter"></param>
        public void SlowShutterModeSet(System.Int16 slowshutter)
        {
            // Sub-function 5 writes the slow shutter mode, and 6 reads it.
            Message request = new Message();
            Message response = new Message();
            request.Function = 7;
            request.SubFunction = 5;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            // The slow shutter code is sent as given.
            request.AddParameter(slowshutter);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+400);
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Get the slow shutter mode used by the camera
        /// </summary>
        /// <param name="slowshutter"></param>
        public void SlowShutterModeGet(ref System.Int16 slowshutter)
        {
            // Reads the slow shutter mode with sub-function 6.
            Message request = new Message();
            Message response = new Message();
            request.Function = 7;
            request.SubFunction = 6;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            response.AddParameter(slowshutter);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+400);
            // Overwritten before the error check.
            slowshutter = (Int16)response.Parameters[0];
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }

        /// <summary>
        /// Set the Shutter position
        /// </summary>
        /// <param name="shutterposition"></param>
        public void ShutterPositionSet(System.Int16 shutterposition)
        {
            // Sub-function 7 writes the shutter position as a single Int16.
            Message request = new Message();
            Message response = new Message();
            request.Function = 7;
            request.SubFunction = 7;
            request.DeviceType = (int)Camera.CameraModel.DLCLASSIC;
            request.DeviceId = Id;
            // The position is sent without a range check; a rejected value comes back as an
            // SDKException.
            request.AddParameter(shutterposition);
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout+400);
            if (response.ReturnCode != (int)SDK.ErrorCode.ERR_NO_ERROR)
            {
                 throw new SDKException((short)(response.ReturnCode+600));
            }
        }
    }
}
