using System;

namespace VALVOBEX.Nexus.SDK
{
    /// <summary>
    /// SDK class extended from the base class for Camera for IRCameras (IR commands)
    /// </summary>
    public partial class IR : Camera
    {
        /// <summary>
        /// IR Wrapper for:  AutoFocus (Get, moves came to find a focus)
        /// </summary>
        public void AutoFocusGet(ref Int16 autofocus)
        {
            // The request carries the command and the response collects the camera's reply. Each
            // call builds fresh messages, so no state is carried between calls.
            Message message = new Message();
            Message responvemessage = new Message();

            message.Function = CommandFunction.FUNCTION_MOTION;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_AUTO_FOCUS_GET;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;

            // The placeholder added to the response fixes the position and type under which the
            // reply value is read back below. Parameters[0] is read in the same order the
            // placeholders are added.
            responvemessage.AddParameter(autofocus);

            // The extra allowance is added on top of the server timeout. The focus-motor movement
            // commands use a larger allowance (1500) than this query (400).
            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + 400));

            // Parameters[0] holds a boxed object, so this unboxing cast needs the boxed value to
            // be exactly Int16. Any other boxed type throws InvalidCastException here, before the
            // return code is checked.
            autofocus = (Int16)responvemessage.Parameters[0];

            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                // The camera's return code is shifted by MSG_ERROR_CODE_BASE_CAMERA so camera
                // errors land in their own range of SDK error codes. For example, a camera code of
                // 3 becomes the base plus 3. The sum is cast to Int16 in the default unchecked
                // context, so a sum above 32767 wraps to a negative code instead of throwing.
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }
        }
        /// <summary>
        /// IR Wrapper for:  Move focus motor to far limit.
        /// </summary>
        public void FocusFar()
        {
            // This sends no parameters. Only the subfunction selects the movement.
            Message message = new Message();
            Message responvemessage = new Message();
            message.Function = CommandFunction.FUNCTION_MOTION;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_FOCUS_FAR;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;
            // A motor move gets the larger 1500 allowance. A move toward a limit may take longer
            // than a plain query before the camera replies.
            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + 1500));
            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }
        }

        /// <summary>
        /// IR Wrapper for: Move focus motor to near limit.
        /// </summary>
        public void FocusNear()
        {
            Message message = new Message();
            Message responvemessage = new Message();
            message.Function = CommandFunction.FUNCTION_MOTION;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_FOCUS_NEAR;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;
            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + 1500));
            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }
        }

        /// <summary>
        /// IR Wrapper for: Stop the focus motor.
        /// </summary>
        public void FocusStop()
        {
            Message message = new Message();
            Message responvemessage = new Message();
            message.Function = CommandFunction.FUNCTION_MOTION;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_FOCUS_STOP;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;

            // Stop uses the same 1500 allowance as the movement commands it interrupts.
            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + 1500));
            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }
        }
        /// <summary>
        /// IR Wrapper for:  Set the focus Rate in a percentage from 0 to 100% (Set)
        /// </summary>
        public void FocusRatePercentageSet(float rate)
        {
            Message message = new Message();
            Message responvemessage = new Message();
            message.Function = CommandFunction.FUNCTION_MOTION;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_FOCUS_RATE_PERCENT_SET;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;

            // The rate is sent as a float. The documented range is 0 to 100, and no range check is
            // made here, so out-of-range values are left for the camera to reject through its
            // return code.
            message.AddParameter(rate);

            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + 1500));

            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }
        }

        /// <summary>
        /// IR Wrapper for: Set the focus Rate in a percentage from 0 to 100% (Get)
        /// </summary>
        public void FocusRatePercentageGet(ref float rate)
        {
            Message message = new Message();
            Message responvemessage = new Message();
            message.Function = CommandFunction.FUNCTION_MOTION;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_FOCUS_RATE_PERCENT_GET;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;

            // The float placeholder makes the reply readable as float at index 0. A cast to any
            // other type would throw.
            responvemessage.AddParameter(rate);

            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + 1500));

            // The unboxing cast needs a boxed float (System.Single) exactly. A boxed double would
            // throw.
            rate = (float)responvemessage.Parameters[0];

            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }
        }
        /// <summary>
        /// IR Wrapper for: Sets the focus to infinity 
        /// </summary>
        public void FocusInfinitySet(Int16 state)
        {
            Message message = new Message();
            Message responvemessage = new Message();
            message.Function = CommandFunction.FUNCTION_MOTION;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_FOCUS_INFINITY_SET;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;

            // State is sent as Int16, and the value is passed through without interpretation.
            message.AddParameter(state);


            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + 400));
            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }
        }

        /// <summary>
        /// IR Wrapper for: Get the state if focus is at infinity
        /// </summary>
        public void FocusInfinityGet(ref Int16 state)
        {
            Message message = new Message();
            Message responvemessage = new Message();

            message.Function = CommandFunction.FUNCTION_MOTION;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_FOCUS_INFINITY_GET;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;

            responvemessage.AddParameter(state);

            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + 400));

            state = (Int16)responvemessage.Parameters[0];

            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }
        }

        /// <summary>
        /// IR Wrapper for: set the time to stop the focus motor when not receiving 'near' or 'far' commands
        /// </summary>
        public void FocusMoveTimeoutSet(Int16 timetostop)
        {
            Message message = new Message();
            Message responvemessage = new Message();
            message.Function = CommandFunction.FUNCTION_MOTION;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_FOCUS_MOVE_TIMEOUT_SET;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;
            // The timeout value is sent as Int16, so the value that can be expressed here is
            // limited to -32768..32767.
            message.AddParameter(timetostop);

            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + 400));
            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }
        }
        /// <summary>
        /// IR Wrapper for: Get the time to stop the focus motor when not receiving 'near' or 'far' commands
        /// </summary>
        public void FocusMoveTimeoutGet(ref Int16 timetostop)
        {
            Message message = new Message();
            Message responvemessage = new Message();
            message.Function = CommandFunction.FUNCTION_MOTION;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_FOCUS_MOVE_TIMEOUT_GET;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;
            responvemessage.AddParameter(timetostop);

            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + 400));

            timetostop = (Int16)responvemessage.Parameters[0];

            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }
        }

        /// <summary>
        /// IR Wrapper for:  Sets the focus distance as well as the focus position.
        /// </summary>
        public void FocusDistanceSet(float distance)
        {
            Message message = new Message();
            Message responvemessage = new Message();
            message.Function = CommandFunction.FUNCTION_MOTION;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_FOCUS_DISTANCE_SET;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;

            // The distance is sent as a float. The camera sets the focus position from it, and no
            // conversion is made on this side.
            message.AddParameter(distance);

            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + 400));

            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }

        }
        /// <summary>
        /// IR Wrapper for:  Retrieves the focus distance as well as the focus position.
        /// </summary>
        public void FocusDistanceGet(ref float distance)
        {
            Message message = new Message();
            Message responvemessage = new Message();

            message.Function = CommandFunction.FUNCTION_MOTION;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_FOCUS_DISTANCE_GET;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;

            responvemessage.AddParameter(distance);

            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + 400));

            distance = (float)responvemessage.Parameters[0];

            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }
        }
        ///<summary>
        /// IR Wrapper for:  Sets the region of interest for focus algorithm.
        /// </summary>
        public void FocusROIParamsSet(Int16 xpos, Int16 ypos, Int16 width, Int16 height)
        {
            Message message = new Message();
            Message responvemessage = new Message();
            message.Function = CommandFunction.FUNCTION_MOTION;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_FOCUS_ROI_PARAMS_SET;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;

            // The four ROI values are sent in the order x, y, width, height. The camera reads them
            // by position, so this order must not change.
            message.AddParameter(xpos);
            message.AddParameter(ypos);
            message.AddParameter(width);
            message.AddParameter(height);

            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + 400));

            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }
        }

        /// <summary>
        /// IR Wrapper for:  Gets the region of interest for focus algorithm.
        /// </summary>
        public void FocusROIParamsGet(ref Int16 xpos, ref Int16 ypos, ref Int16 width, ref Int16 height)
        {
            Message message = new Message();
            Message responvemessage = new Message();

            message.Function = CommandFunction.FUNCTION_MOTION;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_FOCUS_ROI_PARAMS_GET;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;

            // The placeholders are added in the same x, y, width, height order as the indices read
            // back below.
            responvemessage.AddParameter(xpos);
            responvemessage.AddParameter(ypos);
            responvemessage.AddParameter(width);
            responvemessage.AddParameter(height);

            // Reading the ROI gets the 1500 allowance, unlike the 400 used for setting it.
            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + 1500));

            // Indices 0 to 3 match the order of the placeholders above. Each must unbox as Int16.
            xpos = (Int16)responvemessage.Parameters[0];
            ypos = (Int16)responvemessage.Parameters[1];
            width = (Int16)responvemessage.Parameters[2];
            height = (Int16)responvemessage.Parameters[3];

            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }
        }
        ///<summary>
        /// IR Wrapper for:  Sets the region of interest as a percentage of the size for focus algorithm. Units are from 0 to 1.
        /// </summary>
        public void FocusROIParamsPercentageSet(float xpos, float ypos, float width, float height)
        {
            Message message = new Message();
            Message responvemessage = new Message();

            message.Function = CommandFunction.FUNCTION_MOTION;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_FOCUS_ROI_PARAMS_PERCENT_SET;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;

            // The fractions are sent in x, y, width, height order. The documented unit is 0 to 1,
            // not 0 to 100, unlike the rate and gain percentages.
            message.AddParameter(xpos);
            message.AddParameter(ypos);
            message.AddParameter(width);
            message.AddParameter(height);

            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + 400));

            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }
        }

        /// <summary>
        /// IR Wrapper for: Gets the region of interest as a percentage of the size for focus algorithm. Units are from 0 to 1
        /// </summary>
        public void FocusROIParamsPercentageGet(ref float xpos, ref float ypos, ref float width, ref float height)
        {
            Message message = new Message();
            Message responvemessage = new Message();

            message.Function = CommandFunction.FUNCTION_MOTION;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_FOCUS_ROI_PARAMS_PERCENT_GET;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;

            responvemessage.AddParameter(xpos);
            responvemessage.AddParameter(ypos);
            responvemessage.AddParameter(width);
            responvemessage.AddParameter(height);

            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + 1500));

            // Each of the four values must unbox as float, in the placeholder order.
            xpos = (float)responvemessage.Parameters[0];
            ypos = (float)responvemessage.Parameters[1];
            width = (float)responvemessage.Parameters[2];
            height = (float)responvemessage.Parameters[3];

            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }
        }

        /// <summary>
        /// IR Wrapper for: Retrieves the sampled focus metric value
        /// </summary>
        public void FocusMetricGet(ref float focusmetric)
        {
            Message message = new Message();
            Message responvemessage = new Message();
            message.Function = CommandFunction.FUNCTION_MOTION;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_FOCUS_METRIC_GET;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;
            responvemessage.AddParameter(focusmetric);

            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + 400));

            focusmetric = (float)responvemessage.Parameters[0];

            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }
        }
        /// <summary>
        /// IR Wrapper for: Sets the focus position using fine encoder counts.
        /// </summary>
        public void FocusCountsLongSet(Int32 focus)
        {
            Message message = new Message();
            Message responvemessage = new Message();
            message.Function = CommandFunction.FUNCTION_MOTION;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_FOCUS_COUNTS_LONG_SET;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;

            // The fine encoder position is sent as Int32, a wider type than the Int16 values used
            // elsewhere, so the full encoder range fits.
            message.AddParameter(focus);

            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + 1500));

            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }
        }

        /// <summary>
        /// IR Wrapper for:  Gets the focus position using fine encoder counts.
        /// </summary>
        public void FocusCountsLongGet(ref Int32 focus)
        {
            Message message = new Message();
            Message responvemessage = new Message();

            message.Function = CommandFunction.FUNCTION_MOTION;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_FOCUS_COUNTS_LONG_GET;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;
            // This is an Int32 placeholder. The reply at index 0 must be a boxed Int32 for the
            // cast below to succeed.
            responvemessage.AddParameter(focus);
            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + 1500));

            focus = (Int32)responvemessage.Parameters[0];

            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }
        }
        /// <summary>
        /// IR Wrapper for: Get the availability of the focus motor
        /// </summary>
        public void FocusAvailableGet(ref Int16 available)
        {
            Message message = new Message();
            Message responvemessage = new Message();

            message.Function = CommandFunction.FUNCTION_MOTION;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_FOCUS_AVAILABLE_GET;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;

            responvemessage.AddParameter(available);

            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + 400));

            available = (Int16)responvemessage.Parameters[0];

            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }
        }
        /// <summary>
        /// IR Wrapper for: Sets the integration time.
        /// </summary>
        public void IntegrationTimeSet(float integration_time)
        {
            Message message = new Message();
            Message responvemessage = new Message();
            // Function is given here as the raw number 3, while the focus commands use
            // CommandFunction.FUNCTION_MOTION. The subfunction values for integration time, video
            // output and sync are sent with this number, so both must be changed together.
            message.Function = 3;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_INTEGRATION_TIME_SET;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;

            message.AddParameter(integration_time);

            // Setting the integration time gets a 3000 allowance on top of the server timeout.
            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + 3000));

            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }
        }
        /// <summary>
        /// IR Wrapper for: Returns the integration time.
        /// </summary>
        public void IntegrationTimeGet(ref float integration_time)
        {
            Message message = new Message();
            Message responvemessage = new Message();

            message.Function = 3;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_INTEGRATION_TIME_GET;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;

            responvemessage.AddParameter(integration_time);

            // Reading the integration time gets the largest allowance in this class, 10000, on top
            // of the server timeout.
            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + 10000));

            integration_time = (float)responvemessage.Parameters[0];

            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }
        }
        /// <summary>
        /// IR Wrapper for:  Sets the digital video output on analog port to be enabled or disabled.
        /// </summary>
        public void DigitalVideoOutputSet(Int16 digitalvideooutput)
        {
            Message message = new Message();
            Message responvemessage = new Message();
            // This uses the same raw Function 3 as the integration-time commands.
            message.Function = 3;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_DIGITAL_VIDEO_OUTPUT_SET;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;

            // The enable/disable state is sent as an Int16 value and is not validated here.
            message.AddParameter(digitalvideooutput);

            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + 400));
            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }
        }
        /// <summary>
        /// IR Wrapper for:  Gets the digital video output on analog port to be enabled or disabled
        /// </summary>
        public void DigitalVideoOutputGet(ref Int16 digitalvideooutput)
        {
            Message message = new Message();
            Message responvemessage = new Message();

            message.Function = 3;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_DIGITAL_VIDEO_OUTPUT_GET;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;

            responvemessage.AddParameter(digitalvideooutput);

            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + 400));

            digitalvideooutput = (Int16)responvemessage.Parameters[0];

            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }
        }

        /// <summary>
        /// IR Wrapper for:  Sets the external synchronization mode.
        /// </summary>
        public void ExternalSyncModeSet(Int16 externalsyncmode)
        {
            Message message = new Message();
            Message responvemessage = new Message();
            message.Function = 3;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_EXTERNAL_SYNC_MODE_SET;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;

            // The mode is sent as an Int16 code. Its meaning is defined by the camera, not by this
            // class.
            message.AddParameter(externalsyncmode);

            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + 400));
            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }
        }

        /// <summary>
        /// IR Wrapper for:  Retrieves the current external synchronization mode.
        /// </summary>
        public void ExternalSyncModeGet(ref Int16 externalsyncmode)
        {
            Message message = new Message();
            Message responvemessage = new Message();

            message.Function = 3;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_EXTERNAL_SYNC_MODE_GET;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;

            responvemessage.AddParameter(externalsyncmode);

            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + 400));

            externalsyncmode = (Int16)responvemessage.Parameters[0];

            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }
        }

        /// <summary>
        /// IR Wrapper for:  Applies and loads an NUC table by index count.
        /// </summary>
        public void NUCTableSet(Int16 nuc_index)
        {
            Message message = new Message();
            Message responvemessage = new Message();
            // The NUC, gain-mode, auto-gain, low-contrast and dead-pixel commands below all use
            // the raw Function 4. Their subfunctions are paired with it.
            message.Function = 4;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_NUC_TABLE_SET;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;

            // The index selects which stored table the camera applies and loads. Range checking is
            // left to the camera's return code.
            message.AddParameter(nuc_index);

            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + 1500));
            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }
        }
        /// <summary>
        /// IR Wrapper for:  Retrieves the NUC Table by Index of the Loaded NUC Table.
        /// </summary>
        public void NUCTableGet(ref Int16 nuc_index)
        {
            Message message = new Message();
            Message responvemessage = new Message();

            message.Function = 4;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_NUC_TABLE_GET;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;

            responvemessage.AddParameter(nuc_index);

            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + 1500));

            nuc_index = (Int16)responvemessage.Parameters[0];

            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }
        }

        /// <summary>
        /// IR Wrapper for:  The NUC calibration can be performed in several ways listed below:
        /// 0) Abort the NUC calibration that is currently underway
        /// 1) Perform all calibration operations until issued an abort command or NUC complete.
        /// NUC complete will occur automatically when all NUC data has been collected.
        /// 2) Perform primary calibration operation (ie. Closed-shutter FPA calibration)
        /// 3) Perform additional calibration operation from external shutter table (index 2)
        /// 4) Perform additional calibration operation from on-board shutter table calibration data (index 3)
        /// </summary>
        public void NUCCalibrationStart(Int16 calibration_type)
        {
            Message message = new Message();
            Message responvemessage = new Message();
            message.Function = 4;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_NUC_CAL_START;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;

            // The calibration type is one of the codes 0 to 4 listed above. Code 0 aborts a
            // calibration that is underway rather than starting one.
            message.AddParameter(calibration_type);


            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + 1500));

            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }
        }
        /// <summary>
        /// IR Wrapper for:  Perform additional calibration if calibration hasn't been aborted and NUC isn't complete.
        /// </summary>
        public void NUCCalibrationContinue()
        {
            // Continue sends no parameters. It only applies while a calibration is in progress and
            // has been neither aborted nor completed.
            Message message = new Message();
            Message responvemessage = new Message();
            message.Function = 4;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_NUC_CAL_CONTINUE;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;

            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + 1500));
            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }
        }
        /// <summary>
        /// IR Wrapper for:  Abort currently unfinished NUC actions.
        /// This will only work when the NUC is running.
        /// </summary>
        public void NUCCalibrationAbort()
        {
            // Abort only works while the NUC is running. Calling it otherwise is reported through
            // the return code.
            Message message = new Message();
            Message responvemessage = new Message();
            message.Function = 4;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_NUC_CAL_ABORT;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;

            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + 1500));

            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }
        }
        /// <summary>
        /// IR Wrapper for:  Retrieves the name of the NUC Table with the matching Index of the Loaded NUC Table
        /// </summary>
        public void NUCLoadedNamesGet(ref String nuc_names)
        {
            Message message = new Message();
            Message responvemessage = new Message();

            message.Function = 4;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_NUC_LOADED_NAMES_GET;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;

            // This is a String placeholder. The reply at index 0 is cast to String, which yields
            // null for a null reference and throws for any non-string object.
            responvemessage.AddParameter(nuc_names);

            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + 1500));

            nuc_names = (String)responvemessage.Parameters[0];

            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }

        }
        /// <summary>
        /// IR Wrapper for:  Toggle the table on and off for better visual comparisons.
        /// </summary>
        public void NUCTableToggle()
        {
            Message message = new Message();
            Message responvemessage = new Message();
            message.Function = 4;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_NUC_TABLE_ON_OFF_TOGGLE;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;

            // The toggle and the table count, name and save commands use
            // RADIOMETRIC_INITIAL_CHECKER_INTERVAL as their extra allowance instead of a fixed
            // number.
            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL));

            // The comparison casts to Int16, as the other methods do with short; both are the same
            // type.
            if (responvemessage.ReturnCode != (Int16)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (Int16)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }
        }
        /// <summary>
        /// IR Wrapper for:  Retrieves the number of NUC tables loaded.
        /// </summary>
        public void NUCTableCountGet(ref Int16 count)
        {
            Message message = new Message();
            Message responvemessage = new Message();

            message.Function = 4;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_NUC_TABLE_COUNT_GET;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;

            // The count comes back as Int16 at index 0.
            responvemessage.AddParameter(count);

            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL));

            count = (Int16)responvemessage.Parameters[0];

            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }
        }
        /// <summary>
        /// IR Wrapper for:  Retrieves the name of the NUC Table with the matching Index
        /// </summary>
        public void NUCTableNameGet(Int16 index, ref String name)
        {
            Message message = new Message();
            Message responvemessage = new Message();

            message.Function = 4;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_NUC_TABLE_NAME_GET;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;


            // The table index goes in the request while the name comes back in the response. The
            // two lists are separate, so the name is read at index 0 of the response even though
            // the index is also the first request parameter.
            message.AddParameter(index);
            responvemessage.AddParameter(name);

            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL));

            name = (String)responvemessage.Parameters[0];



            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }

        }
        /// <summary>
        /// IR Wrapper for:  Sets high performance mode state
        /// </summary>
        public void HighPerformanceSet(Int16 highperformance)
        {
            Message message = new Message();
            Message responvemessage = new Message();

            message.Function = 4;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_NUC_HIGH_PERFORMANCE_SET;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;

            // The high-performance state is sent as an Int16 flag value.
            message.AddParameter(highperformance);


            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + 400));

            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }
        }
        /// <summary>
        /// IR Wrapper for: Gets high performance mode state
        /// </summary>
        public void HighPerformanceGet(ref Int16 highperformance)
        {
            Message message = new Message();
            Message responvemessage = new Message();

            message.Function = 4;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_NUC_HIGH_PERFORMANCE_GET;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;

            responvemessage.AddParameter(highperformance);

            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + 400));

            highperformance = (Int16)responvemessage.Parameters[0];

            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }
        }

        /// <summary>
        /// IR Wrapper for:  Saves the loaded NUC table to camera to the table index that was recently applied
        /// </summary>
        public void NUCTableSave()
        {
            Message message = new Message();
            Message responvemessage = new Message();
            message.Function = 4;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_NUC_SAVE_TABLE;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;


            // This saves to the table index most recently applied through NUCTableSet, so the
            // table to save should be selected before calling this.
            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL));

            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }

        }
        /// <summary>
        /// IR Wrapper for:  Sets the number of 'NUC auto-updating' frames/samples collected. (for Low Contrast NUC only)
        /// The NUC Frames setting can be careful adjusted to see more or less NUC updates.
        /// </summary>
        public void NUCFramesSet(Int16 frames)
        {
            Message message = new Message();
            Message responvemessage = new Message();
            message.Function = 4;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_NUC_FRAMES_SET;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;

            // The frame count applies to the Low Contrast NUC only. It is sent as Int16.
            message.AddParameter(frames);

            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + 400));
            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }
        }
        /// <summary>
        /// IR Wrapper for: Gets the number of NUC Frames.
        /// </summary>
        public void NUCFramesGet(ref Int16 frames)
        {
            Message message = new Message();
            Message responvemessage = new Message();

            message.Function = 4;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_NUC_FRAMES_GET;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;

            responvemessage.AddParameter(frames);

            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + 400));

            frames = (Int16)responvemessage.Parameters[0];

            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }
        }
        /// <summary>
        /// IR Wrapper for:  Sets the gain mode to High, Low or Auto mode (default).
        /// Auto mode is a hybrid mode that transitions from high to low based on the scene contents).
        /// </summary>
        public void GainModeSet(Int16 gain_mode)
        {
            Message message = new Message();
            Message responvemessage = new Message();
            message.Function = 4;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_NUC_GAIN_MODE_SET;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;

            // The gain mode is sent as an Int16 code that selects High, Low or Auto. Auto is the
            // camera default.
            message.AddParameter(gain_mode);

            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + 1500));

            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }
        }
        /// <summary>
        /// IR Wrapper for:  Returns the gain mode to High, Low or Auto mode (default).
        /// Auto mode is a hybrid mode that transitions from high to low based on the scene contents).
        /// </summary>
        public void GainModeGet(ref Int16 gain_mode)
        {
            Message message = new Message();
            Message responvemessage = new Message();
            message.Function = 4;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_NUC_GAIN_MODE_GET;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;

            responvemessage.AddParameter(gain_mode);

            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + 1500));

            gain_mode = (Int16)responvemessage.Parameters[0];

            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }
        }

        /// <summary>
        /// IR Wrapper for:  Sets the intensity threshold for the pixels in the area threshold.
        /// When Auto Gain mode is enabled, this parameter can be adjusted to control gain switches from High to Low.
        /// </summary>
        public void AutoGainHighToLowIntensityThresholdSet(float threshold)
        {
            Message message = new Message();
            Message responvemessage = new Message();
            message.Function = 4;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_NUC_AG_HTOL_INTST_THRESHOLD_SET;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;

            // The intensity threshold only has an effect while Auto gain mode is enabled. It
            // governs the switch from High to Low.
            message.AddParameter(threshold);

            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + 1500));

            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }
        }
        /// <summary>
        /// IR Wrapper for:  Returns the intensity threshold for the pixels in the area threshold.
        /// When Auto Gain mode is enabled, this parameter can be adjusted to control gain switches from High to Low.
        /// </summary>
        public void AutoGainHighToLowIntensityThresholdGet(ref float threshold)
        {
            Message message = new Message();
            Message responvemessage = new Message();
            message.Function = 4;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_NUC_AG_HTOL_INTST_THRESHOLD_GET;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;

            responvemessage.AddParameter(threshold);

            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + 1500));

            threshold = (float)responvemessage.Parameters[0];

            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }
        }
        /// <summary>
        /// IR Wrapper for: Sets the size threshold for number of pixels that determine the total area threshold.
        /// When Auto Gain mode is enabled, this parameter can be adjusted to control gain switches from High to Low.
        /// </summary>
        public void AutoGainHighToLowPopulationThresholdSet(float threshold)
        {
            Message message = new Message();
            Message responvemessage = new Message();
            message.Function = 4;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_NUC_AG_HTOL_POP_THRESHOLD_SET;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;

            // The population threshold also governs the High-to-Low switch, and only in Auto gain
            // mode.
            message.AddParameter(threshold);

            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + 1500));

            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }
        }

        /// <summary>
        /// IR Wrapper for: Returns the size threshold for number of pixels that determine the total area threshold.
        /// When Auto Gain mode is enabled, this parameter can be adjusted to control gain switches from High to Low
        /// </summary>
        public void AutoGainHighToLowPopulationThresholdGet(ref float threshold)
        {
            Message message = new Message();
            Message responvemessage = new Message();
            message.Function = 4;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_NUC_AG_HTOL_POP_THRESHOLD_GET;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;

            responvemessage.AddParameter(threshold);

            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + 1500));

            threshold = (float)responvemessage.Parameters[0];

            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }
        }
        /// <summary>
        /// IR Wrapper for:  Sets the size threshold for number of pixels that determine the total area threshold.
        /// When Auto Gain mode is enabled, this parameter can be adjusted to control gain switches from Low to High.
        /// </summary>
        public void AutoGainLowToHighPopulationThresholdSet(float threshold)
        {
            Message message = new Message();
            Message responvemessage = new Message();
            message.Function = 4;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_NUC_AG_LTOH_POP_THRESHOLD_SET;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;

            // This threshold governs the opposite, Low-to-High switch in Auto gain mode.
            message.AddParameter(threshold);

            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + 1500));
            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }
        }
        /// <summary>
        /// IR Wrapper for: Returns the size threshold for number of pixels that determine the total area threshold.
        /// When Auto Gain mode is enabled, this parameter can be adjusted to control gain switches from Low to High.
        /// </summary>
        public void AutoGainLowToHighPopulationThresholdGet(ref float threshold)
        {
            Message message = new Message();
            Message responvemessage = new Message();
            message.Function = 4;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_NUC_AG_LTOH_POP_THRESHOLD_GET;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;

            responvemessage.AddParameter(threshold);

            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + 1500));

            threshold = (float)responvemessage.Parameters[0];

            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }
        }
        /// <summary>
        /// IR Wrapper for:  Sets the Low Contrast NUC.
        /// </summary>
        public void LowContrastNUCSet(Int16 enable)
        {
            Message message = new Message();
            Message responvemessage = new Message();
            message.Function = 4;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_NUC_LOW_CONTRAST_SET;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;

            // The Int16 enable flag is sent as given.
            message.AddParameter(enable);

            // The low-contrast and dead-pixel commands use a 500 allowance.
            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + 500));

            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }
        }
        /// <summary>
        /// IR Wrapper for:  Gets the Low Contrast NUC.
        /// </summary>
        public void LowContrastNUCGet(ref Int16 enable)
        {
            Message message = new Message();
            Message responvemessage = new Message();
            message.Function = 4;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_NUC_LOW_CONTRAST_GET;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;

            responvemessage.AddParameter(enable);

            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + 500));

            enable = (Int16)responvemessage.Parameters[0];

            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }
        }

        /// <summary>
        /// IR Wrapper for:  Toggle the Low Contrast NUC for a different visual experience.
        /// </summary>
        public void LowContrastNUCToggle()
        {
            Message message = new Message();
            Message responvemessage = new Message();
            message.Function = 4;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_NUC_LOW_CONTRAST_TOGGLE;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;

            // The toggle sends no parameter. The camera flips its current state, so two calls
            // return it to the starting state.
            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + 500));

            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }
        }
        /// <summary>
        /// IR Wrapper for:  Sets the Dead Pixel Concealment (DPK) feature on or off for the camera.
        /// </summary>
        public void DPKEnableSet(Int16 enable)
        {
            Message message = new Message();
            Message responvemessage = new Message();
            message.Function = 4;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_NUC_DPK_ENABLE_SET;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;

            // This turns dead pixel concealment on or off according to the Int16 flag.
            message.AddParameter(enable);

            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + 500));

            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }
        }
        /// <summary>
        /// IR Wrapper for:  Returns the Dead Pixel Concealment (DPK) feature state on or off.
        /// </summary>
        public void DPKEnableGet(ref Int16 enable)
        {
            Message message = new Message();
            Message responvemessage = new Message();
            message.Function = 4;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_NUC_DPK_ENABLE_GET;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;

            responvemessage.AddParameter(enable);

            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + 500));

            enable = (Int16)responvemessage.Parameters[0];

            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }
        }

        /// <summary>
        /// IR Wrapper for:  Set the strength of the spatial filter for dead pixels.
        /// </summary>
        public void DPKDampingSet(Int16 low, Int16 medium, Int16 high, Int16 nodetection)
        {
            Message message = new Message();
            Message responvemessage = new Message();
            message.Function = 4;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_NUC_DPK_DAMPING_SET;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;

            // The four damping strengths are sent in low, medium, high, no-detection order, and
            // the camera reads them by position.
            message.AddParameter(low);
            message.AddParameter(medium);
            message.AddParameter(high);
            message.AddParameter(nodetection);

            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + 500));

            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }
        }
        /// <summary>
        /// IR Wrapper for:  Returns the strength of the spatial filter for dead pixels.
        /// </summary>
        public void DPKDampingGet(ref Int16 low, ref Int16 medium, ref Int16 high, ref Int16 nodetection)
        {
            Message message = new Message();
            Message responvemessage = new Message();
            message.Function = 4;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_NUC_DPK_DAMPING_GET;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;

            // The placeholders follow the same low, medium, high, no-detection order as the
            // indices read below.
            responvemessage.AddParameter(low);
            responvemessage.AddParameter(medium);
            responvemessage.AddParameter(high);
            responvemessage.AddParameter(nodetection);

            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + 500));

            low = (Int16)responvemessage.Parameters[0];
            medium = (Int16)responvemessage.Parameters[1];
            high = (Int16)responvemessage.Parameters[2];
            nodetection = (Int16)responvemessage.Parameters[3];

            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }
        }

        /// <summary>
        /// IR Wrapper for:  Sets the threshold values for each mode for the spatial filtering algorithms.
        /// </summary>
        public void DPKSpatialThresholdSet(Int16 low, Int16 medium, Int16 high)
        {
            Message message = new Message();
            Message responvemessage = new Message();
            message.Function = 4;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_NUC_DPK_SPATIAL_THRESHOLD_SET;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;

            // The three thresholds are sent in low, medium, high order. There is no no-detection
            // value, unlike the damping command.
            message.AddParameter(low);
            message.AddParameter(medium);
            message.AddParameter(high);

            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + 500));

            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }
        }
        /// <summary>
        /// IR Wrapper for:  Gets the threshold values for each mode for the spatial filtering algorithms. 
        /// </summary>
        public void DPKSpatialThresholdGet(ref Int16 low, ref Int16 medium, ref Int16 high)
        {
            Message message = new Message();
            Message responvemessage = new Message();
            message.Function = 4;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_NUC_DPK_SPATIAL_THRESHOLD_GET;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;

            responvemessage.AddParameter(low);
            responvemessage.AddParameter(medium);
            responvemessage.AddParameter(high);

            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + 500));

            low = (Int16)responvemessage.Parameters[0];
            medium = (Int16)responvemessage.Parameters[1];
            high = (Int16)responvemessage.Parameters[2];

            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }
        }
        /// <summary>
        /// IR Wrapper for:  Sets the dead pixel value threshold.
        /// </summary>
        public void DPKDeadPixelValueSet(Int16 value)
        {
            Message message = new Message();
            Message responvemessage = new Message();
            message.Function = 4;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_NUC_DPK_DEAD_PIXEL_DEFINATION_SET;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;

            // A single threshold value is sent. Pixels reading below it are treated as dead and
            // concealed.
            message.AddParameter(value);

            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + 500));

            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }
        }

        /// <summary>
        /// IR Wrapper for:  Returns the dead pixel value threshold.
        /// Pixels that read below this pixel value are considered dead and are concealed.
        /// </summary>

        public void DPKDeadPixelValueGet(ref Int16 low, ref Int16 medium, ref Int16 high)
        {
            Message message = new Message();
            Message responvemessage = new Message();
            message.Function = 4;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_NUC_DPK_DEAD_PIXEL_DEFINATION_GET;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;

            // One placeholder is added, so the reply is read as a single Int16 threshold at index
            // 0 and that one value is returned in all three outputs.
            responvemessage.AddParameter(low);

            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + 500));

            low = (Int16)responvemessage.Parameters[0];
            medium = low;
            high = low;

            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }
        }


        /// <summary>
        /// IR Wrapper for:  Sets the gain in a percentage from 0 to 100%. (Set).
        /// </summary>
        public void GainPercentageSet(float gain)
        {
            Message message = new Message();
            Message responvemessage = new Message();
            // The gain commands use the raw Function 5, paired with the gain subfunctions.
            message.Function = 5;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_GAIN_PERCENT_SET;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;

            // The percentage is sent as a float with a documented range of 0 to 100. No range
            // check is made here.
            message.AddParameter(gain);

            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + 1500));

            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }
        }

        /// <summary>
        /// IR Wrapper for:   Gets the gain in a percentage from 0 to 100%. (Get)
        /// </summary>
        public void GainPercentageGet(ref float gain)
        {
            Message message = new Message();
            Message responvemessage = new Message();
            message.Function = 5;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_GAIN_PERCENT_GET;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;

            // The float placeholder means the reply at index 0 must unbox as float.
            responvemessage.AddParameter(gain);

            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + 1500));

            gain = (float)responvemessage.Parameters[0];

            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }
        }



        /// <summary>
        /// IR Wrapper for:  Sets the gain in counts. (Set).
        /// </summary>
        public void GainCountsSet(Int16 gain)
        {
            Message message = new Message();
            Message responvemessage = new Message();
            message.Function = 5;
            message.SubFunction = (int)MotionIRSubFunctions.SUBFUNCTION_MOTION_IR_GAIN_COUNTS_SET;
            message.DeviceType = (int)DeviceDestinationDevices.DEVICE_CAMERA_04;
            message.DeviceId = Id;

            // The gain in counts is sent as Int16, unlike the float percentage form. Both set the
            // same gain through different units.
            message.AddParameter(gain);

            SDK.SendCommand(server.TCPSocket, message, ref responvemessage, (server.Timeout + 1500));

            if (responvemessage.ReturnCode != (short)ReturnCodes.SUCCESS)
            {
                throw new SDKException((Int16)(responvemessage.ReturnCode + (short)Messages.MSG_ERROR_CODE_BASE_CAMERA));
            }
        }
    }
}
