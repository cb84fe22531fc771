using System;

namespace VALVOBEX.Nexus.SDK
{
    public partial class IR : Camera
    {
        /// <summary>
        /// Function to get the Gain value.
        /// </summary>
        public void GainCountsGet(ref short gain)
        {
            // Every call in this class uses Function 5 and DeviceType 5, and only SubFunction
            // changes. Each operation is identified solely by its SubFunction number, so two
            // methods must never share one.
            Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            // Function and DeviceType together select the command group handled by the device
            // server. These two values must stay identical across all methods in this class.
            msgReq.Function = 5;
            // SubFunction 4 is the gain-counts read. The set/get pairs further down use
            // consecutive numbers, so renumbering one shifts the meaning of its neighbours.
            msgReq.SubFunction = 4;
            msgReq.DeviceType = 5;
            // DeviceId routes the request to this camera instance rather than to any other device
            // on the same server.
            msgReq.DeviceId = this.Id;

            // Prepare response message
            msgResp = new Message();
            // The response is seeded with one parameter of the expected type before sending. The
            // cast after SendCommand unboxes slot 0 as a short, and unboxing throws
            // InvalidCastException if the stored value is any other boxed type, even int.
            msgResp.AddParameter(gain);

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + 1500);

            // Handle response values
            gain = (short)msgResp.Parameters[0];

            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Function to set the Offset percentage value.
        /// </summary>
        public void OffsetPercentageSet(float offset)
        {
            // Sends a float offset percentage. The failure path adds 600 to the device return
            // code, so a return code of 3 surfaces as SDKException code 603, and the sum is
            // truncated to short.
            Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            // Offset percentage set and get use SubFunctions 5 and 6. The get seeds a float and
            // reads a float back, so the parameter type must match on both sides.
            msgReq.Function = 5;
            msgReq.SubFunction = 5;
            msgReq.DeviceType = 5;
            msgReq.DeviceId = this.Id;

            // Passing a float keeps the boxed type as float. Passing a double or int literal here
            // would change what is added to the request.
            msgReq.AddParameter(offset);

            // Prepare response message
            msgResp = new Message();

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + 1500);

            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Function to get the Offset percentage value.
        /// </summary>
        public void OffsetPercentageGet(ref float offset)
        {
            // Reads the offset percentage as a float. The ref argument is only a type template for
            // the response slot, and its incoming value is replaced.
            Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            msgReq.Function = 5;
            msgReq.SubFunction = 6;
            msgReq.DeviceType = 5;
            msgReq.DeviceId = this.Id;

            // Prepare response message
            msgResp = new Message();
            // Seeding with the float parameter fixes slot 0 as a float for the cast that reads it
            // back below.
            msgResp.AddParameter(offset);

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + 1500);

            // Handle response values
            offset = (float)msgResp.Parameters[0];

            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Function to set the Offset counts value.
        /// </summary>
        public void OffsetCountsSet(short offset)
        {
            // Writes the offset in counts as a short. This is distinct from the percentage form
            // above, which uses SubFunction 5.
            Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            msgReq.Function = 5;
            msgReq.SubFunction = 7;
            msgReq.DeviceType = 5;
            msgReq.DeviceId = this.Id;

            // The value is added as a short, so callers holding an int must narrow it before the
            // call.
            msgReq.AddParameter(offset);

            // Prepare response message
            msgResp = new Message();

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + 1500);

            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Function to get the Offset counts value.
        /// </summary>
        public void OffsetCountsGet(ref short offset)
        {
            // Reads the offset counts. SubFunction 8 pairs with 7 for the set.
            Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            msgReq.Function = 5;
            msgReq.SubFunction = 8;
            msgReq.DeviceType = 5;
            msgReq.DeviceId = this.Id;

            // Prepare response message
            msgResp = new Message();
            // Slot 0 is seeded as a short, matching the (short) unbox below.
            msgResp.AddParameter(offset);

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + 1500);

            // Handle response values
            offset = (short)msgResp.Parameters[0];

            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Function to set the AGC mode.
        /// </summary>
        public void AGCSet(short agc)
        {
            // Sets the AGC mode as a short code. The meaning of each mode value is defined by the
            // device, not by this class.
            Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            msgReq.Function = 5;
            msgReq.SubFunction = 9;
            msgReq.DeviceType = 5;
            msgReq.DeviceId = this.Id;

            // Exactly one short parameter is sent. Adding more would change the request layout the
            // device parses.
            msgReq.AddParameter(agc);

            // Prepare response message
            msgResp = new Message();

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + 1500);

            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Function to get the AGC mode.
        /// </summary>
        public void AGCGet(ref short agc)
        {
            // Reads the AGC mode as a short. AGCModeToggle (SubFunction 37) changes the same
            // setting without a value.
            Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            msgReq.Function = 5;
            msgReq.SubFunction = 10;
            msgReq.DeviceType = 5;
            msgReq.DeviceId = this.Id;

            // Prepare response message
            msgResp = new Message();
            // Slot 0 is seeded as a short for the unbox below.
            msgResp.AddParameter(agc);

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + 1500);

            // Handle response values
            agc = (short)msgResp.Parameters[0];

            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Function to increment the Gain counts.
        /// </summary>
        public void GainIncrement(short gain)
        {
            // Sends the amount to adjust gain by, as a short. The device applies the change
            // relative to its current gain, so calling this twice adjusts it twice.
            Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            msgReq.Function = 5;
            msgReq.SubFunction = 11;
            msgReq.DeviceType = 5;
            msgReq.DeviceId = this.Id;

            // The increment is sent as given. Whether a negative short is accepted is decided by
            // the device.
            msgReq.AddParameter(gain);

            // Prepare response message
            msgResp = new Message();

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + 1500);

            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Function to increment the Offset counts.
        /// </summary>
        public void OffsetIncrement(short offset)
        {
            // Sends the amount to adjust offset counts by, as a short. Like GainIncrement, it is
            // relative, and repeated calls accumulate.
            Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            msgReq.Function = 5;
            msgReq.SubFunction = 12;
            msgReq.DeviceType = 5;
            msgReq.DeviceId = this.Id;

            // A single short is sent, matching OffsetCountsSet's type.
            msgReq.AddParameter(offset);
            // Prepare response message
            msgResp = new Message();

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + 1500);

            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Function to set the AGC lowlimit percentage.
        /// </summary>
        public void AGCLowLimitPercentageSet(int lowlimit)
        {
            // The AGC low limit is sent as an int, unlike most values in this class, which are
            // short. The matching get must therefore unbox an int.
            Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            msgReq.Function = 5;
            msgReq.SubFunction = 13;
            msgReq.DeviceType = 5;
            msgReq.DeviceId = this.Id;

            // This must stay an int. AGCLowLimitPercentageGet unboxes slot 0 as an int.
            msgReq.AddParameter(lowlimit);

            // Prepare response message
            msgResp = new Message();

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + 1500);

            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Function to get the AGC lowlimit percentage.
        /// </summary>
        public void AGCLowLimitPercentageGet(ref int lowlimit)
        {
            // Reads the AGC low limit. The extra time added to server.Timeout here is 1200 rather
            // than 1500.
            Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            msgReq.Function = 5;
            msgReq.SubFunction = 14;
            msgReq.DeviceType = 5;
            msgReq.DeviceId = this.Id;

            // Prepare response message
            msgResp = new Message();
            // Seeding with an int keeps slot 0 typed as int for the (int) unbox below.
            msgResp.AddParameter(lowlimit);

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + 1200);

            // Handle response values
            lowlimit = (int)msgResp.Parameters[0];
            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Function to set the AGC highlimit percentage.
        /// </summary>
        public void AGCHighLimitPercentageSet(int highlimit)
        {
            // The AGC high limit is sent as an int, mirroring the low limit.
            Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            msgReq.Function = 5;
            msgReq.SubFunction = 15;
            msgReq.DeviceType = 5;
            msgReq.DeviceId = this.Id;

            // The value must remain an int to match the (int) read in AGCHighLimitPercentageGet.
            msgReq.AddParameter(highlimit);

            // Prepare response message
            msgResp = new Message();

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + 1500);

            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Function to get the AGC highlimit percentage.
        /// </summary>
        public void AGCHighLimitPercentageGet(ref int highlimit)
        {
            // Reads the AGC high limit as an int, with 1200 added to server.Timeout.
            Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            msgReq.Function = 5;
            msgReq.SubFunction = 16;
            msgReq.DeviceType = 5;
            msgReq.DeviceId = this.Id;

            // Prepare response message
            msgResp = new Message();
            // Slot 0 is seeded as an int.
            msgResp.AddParameter(highlimit);

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + 1200);

            // Handle response values
            highlimit = (int)msgResp.Parameters[0];

            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Function to set the AGC maxgain.
        /// </summary>
        public void AGCMaxGainSet(short maxgain)
        {
            // Sets the AGC maximum gain as a short. The wait is server.Timeout plus
            // RADIOMETRIC_INITIAL_CHECKER_INTERVAL rather than a fixed number.
            Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            msgReq.Function = 5;
            msgReq.SubFunction = 17;
            msgReq.DeviceType = 5;
            msgReq.DeviceId = this.Id;
            // A single short parameter is sent.
            msgReq.AddParameter(maxgain);

            // Prepare response message
            msgResp = new Message();

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Function to get the AGC maxgain.
        /// </summary>
        public void AGCMaxGainGet(ref short maxgain)
        {
            // Reads the AGC maximum gain as a short, with 1200 added to server.Timeout.
            Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            msgReq.Function = 5;
            msgReq.SubFunction = 18;
            msgReq.DeviceType = 5;
            msgReq.DeviceId = this.Id;

            // Prepare response message
            msgResp = new Message();
            // Slot 0 is seeded as a short.
            msgResp.AddParameter(maxgain);

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + 1200);

            // Handle response values
            maxgain = (short)msgResp.Parameters[0];
            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Function to set AGC Pseudogain.
        /// </summary>
        public void AGCPseudoGainSet(int pseudogain)
        {
            // The AGC pseudogain is sent as an int, with 2000 added to server.Timeout, the largest
            // fixed margin in this class.
            Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            msgReq.Function = 5;
            msgReq.SubFunction = 19;
            msgReq.DeviceType = 5;
            msgReq.DeviceId = this.Id;

            // This must stay an int to match AGCPseudoGainGet's unbox.
            msgReq.AddParameter(pseudogain);

            // Prepare response message
            msgResp = new Message();

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + 2000);

            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Function to get AGC Pseudogain.
        /// </summary>
        public void AGCPseudoGainGet(ref int pseudogain)
        {
            // Reads the AGC pseudogain as an int.
            Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            msgReq.Function = 5;
            msgReq.SubFunction = 20;
            msgReq.DeviceType = 5;
            msgReq.DeviceId = this.Id;

            // Prepare response message
            msgResp = new Message();
            // Slot 0 is seeded as an int.
            msgResp.AddParameter(pseudogain);

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + 1200);

            // Handle response values
            pseudogain = (int)msgResp.Parameters[0];
            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Function to set AGC Filter Rate.
        /// </summary>
        public void AGCFilterRateSet(int filterrate)
        {
            // The AGC filter rate is sent as an int, with 2000 added to server.Timeout.
            Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            msgReq.Function = 5;
            msgReq.SubFunction = 21;
            msgReq.DeviceType = 5;
            msgReq.DeviceId = this.Id;

            // This must stay an int to match AGCFilterRateGet's unbox.
            msgReq.AddParameter(filterrate);

            // Prepare response message
            msgResp = new Message();

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + 2000);

            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Function to get AGC Filter Rate.
        /// </summary>
        public void AGCFilterRateGet(ref int filterrate)
        {
            // Reads the AGC filter rate as an int.
            Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            msgReq.Function = 5;
            msgReq.SubFunction = 22;
            msgReq.DeviceType = 5;
            msgReq.DeviceId = this.Id;

            // Prepare response message
            msgResp = new Message();
            // Slot 0 is seeded as an int.
            msgResp.AddParameter(filterrate);

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + 1200);

            // Handle response values
            filterrate = (int)msgResp.Parameters[0];

            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Function to get ROI names.
        /// </summary>
        public void AGCROINamesGet(ref string roi_names)
        {
            // Reads all ROI names as one string. How individual names are separated inside it is
            // set by the device.
            Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            msgReq.Function = 5;
            msgReq.SubFunction = 23;
            msgReq.DeviceType = 5;
            msgReq.DeviceId = this.Id;

            // Prepare response message
            msgResp = new Message();
            // Seeding with the caller's string gives slot 0 a string type. A null string here
            // gives no boxed type to carry over, so callers should pass a non-null value.
            msgResp.AddParameter(roi_names);

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + 1500);

            // Handle response values
            roi_names = (string)msgResp.Parameters[0];
            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Function to set Active ROI.
        /// </summary>
        public void AGCActiveROISet(String activeroi)
        {
            // Selects the active ROI by name. The name is expected to be one of those returned by
            // AGCROINamesGet.
            Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            msgReq.Function = 5;
            msgReq.SubFunction = 24;
            msgReq.DeviceType = 5;
            msgReq.DeviceId = this.Id;

            // The ROI name is sent as a string parameter.
            msgReq.AddParameter(activeroi);

            // Prepare response message
            msgResp = new Message();

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + 2000);

            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Function to get Active ROI.
        /// </summary>
        public void AGCActiveROIGet(ref string activeroi)
        {
            // Reads the active ROI name, with only 400 added to server.Timeout.
            Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            msgReq.Function = 5;
            msgReq.SubFunction = 25;
            msgReq.DeviceType = 5;
            msgReq.DeviceId = this.Id;

            // Prepare response message
            msgResp = new Message();
            // Slot 0 is seeded as a string. As with the names read, a non-null template gives the
            // slot its type.
            msgResp.AddParameter(activeroi);

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + 400);

            // Handle response values
            activeroi = (string)msgResp.Parameters[0];
            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Function to set ROI parameters.
        /// </summary>
        public void AGCROIParamsSet(short xpos, short ypos, short width, short height)
        {
            // Sends ROI position and size in counts as four shorts. No ROI name is sent, so the
            // device decides which ROI these values apply to.
            Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            msgReq.Function = 5;
            msgReq.SubFunction = 26;
            msgReq.DeviceType = 5;
            msgReq.DeviceId = this.Id;

            // The order x, y, width, height is part of the request layout. Swapping these lines
            // changes what the device reads.
            msgReq.AddParameter(xpos);
            // The second slot is y.
            msgReq.AddParameter(ypos);
            // The third slot is width.
            msgReq.AddParameter(width);
            // The fourth slot is height.
            msgReq.AddParameter(height);

            // Prepare response message
            msgResp = new Message();

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + 400);

            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Function to get ROI parameters.
        /// </summary>
        public void AGCROIParamsGet(String roiname, ref short xpos, ref short ypos, ref short width, ref short height)
        {
            // Reads the geometry of the named ROI. The name goes in the request, and four shorts
            // come back in the response.
            Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            msgReq.Function = 5;
            msgReq.SubFunction = 27;
            msgReq.DeviceType = 5;
            msgReq.DeviceId = this.Id;

            // The ROI name is the only request parameter.
            msgReq.AddParameter(roiname);

            // Prepare response message
            msgResp = new Message();
            // Four short slots are seeded in the same x, y, width, height order used by the set
            // method. The reads below index them 0 to 3.
            msgResp.AddParameter(xpos);
            // Slot 1 receives y.
            msgResp.AddParameter(ypos);
            // Slot 2 receives width.
            msgResp.AddParameter(width);
            // Slot 3 receives height.
            msgResp.AddParameter(height);

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + 1500);

            // Handle response values
            xpos = (short)msgResp.Parameters[0];
            // Index 1 corresponds to the second seeded slot, ypos.
            ypos = (short)msgResp.Parameters[1];
            // Index 2 corresponds to width.
            width = (short)msgResp.Parameters[2];
            // Index 3 corresponds to height.
            height = (short)msgResp.Parameters[3];

            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Function to set Brightness bias.
        /// </summary>
        public void BrightnessBIASSet(short brightnessbias)
        {
            // Sets the brightness bias as a short, with 500 added to server.Timeout.
            Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            msgReq.Function = 5;
            msgReq.SubFunction = 28;
            msgReq.DeviceType = 5;
            msgReq.DeviceId = this.Id;

            // A single short parameter is sent.
            msgReq.AddParameter(brightnessbias);

            // Prepare response message
            msgResp = new Message();

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + 500);

            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Function to get Brightness Bias.
        /// </summary>
        public void BrightnessBIASGet(ref short brightnessbias)
        {
            // Reads the brightness bias as a short.
            Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            msgReq.Function = 5;
            msgReq.SubFunction = 29;
            msgReq.DeviceType = 5;
            msgReq.DeviceId = this.Id;

            // Prepare response message
            msgResp = new Message();
            // Slot 0 is seeded as a short.
            msgResp.AddParameter(brightnessbias);

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + 500);

            // Handle response values
            brightnessbias = (short)msgResp.Parameters[0];
            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Function to set Brightness user offset.
        /// </summary>
        public void BrightnessUserOffsetPercentageSet(float brightness)
        {
            // Sets the brightness user offset as a float percentage.
            Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            msgReq.Function = 5;
            msgReq.SubFunction = 30;
            msgReq.DeviceType = 5;
            msgReq.DeviceId = this.Id;

            // Passing a float keeps the boxed type as float.
            msgReq.AddParameter(brightness);

            // Prepare response message
            msgResp = new Message();

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + 500);

            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Function to get Brightness user offset.
        /// </summary>
        public void BrightnessUserOffsetPercentageGet(ref float brightness)
        {
            // Reads the brightness user offset as a float.
            Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            msgReq.Function = 5;
            msgReq.SubFunction = 31;
            msgReq.DeviceType = 5;
            msgReq.DeviceId = this.Id;

            // Prepare response message
            msgResp = new Message();
            // Slot 0 is seeded as a float.
            msgResp.AddParameter(brightness);

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + 500);

            // Handle response values
            brightness = (float)msgResp.Parameters[0];
            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Function to set Contrast user offset.
        /// </summary>
        public void ContrastUserOffsetPercentageSet(float contrast)
        {
            // Sets the contrast user offset as a float percentage. It follows the same pattern as
            // the brightness methods, using SubFunctions 32 and 33.
            Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            msgReq.Function = 5;
            msgReq.SubFunction = 32;
            msgReq.DeviceType = 5;
            msgReq.DeviceId = this.Id;

            // Passing a float keeps the boxed type as float.
            msgReq.AddParameter(contrast);

            // Prepare response message
            msgResp = new Message();

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + 500);

            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Function to get Contrast user offset.
        /// </summary>
        public void ContrastUserOffsetPercentageGet(ref float contrast)
        {
            // Reads the contrast user offset as a float.
            Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            msgReq.Function = 5;
            msgReq.SubFunction = 33;
            msgReq.DeviceType = 5;
            msgReq.DeviceId = this.Id;

            // Prepare response message
            msgResp = new Message();
            // Slot 0 is seeded as a float.
            msgResp.AddParameter(contrast);

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + 500);

            // Handle response values
            contrast = (float)msgResp.Parameters[0];
            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Function to set Scene Preset.
        /// </summary>
        public void ScenePresetSet(short preset)
        {
            // Selects a scene preset by its short number. All scene preset calls wait
            // server.Timeout plus RADIOMETRIC_INITIAL_CHECKER_INTERVAL.
            Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            msgReq.Function = 5;
            msgReq.SubFunction = 34;
            msgReq.DeviceType = 5;
            msgReq.DeviceId = this.Id;

            // A single short parameter is sent.
            msgReq.AddParameter(preset);

            // Prepare response message
            msgResp = new Message();

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Function to get Scene Preset.
        /// </summary>
        public void ScenePresetGet(ref short preset)
        {
            // Reads the current scene preset as a short.
            Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            msgReq.Function = 5;
            msgReq.SubFunction = 35;
            msgReq.DeviceType = 5;
            msgReq.DeviceId = this.Id;

            // Prepare response message
            msgResp = new Message();
            // Slot 0 is seeded as a short.
            msgResp.AddParameter(preset);

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

            // Handle response values
            preset = (short)msgResp.Parameters[0];

            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Function toggle Scene Preset.
        /// </summary>
        public void ScenePresetToggle()
        {
            // Toggles the scene preset. No value is sent and none is read back, so callers learn
            // the new preset only through ScenePresetGet.
            Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            msgReq.Function = 5;
            msgReq.SubFunction = 36;
            msgReq.DeviceType = 5;
            msgReq.DeviceId = this.Id;

            // Prepare response message
            msgResp = new Message();

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Function to toggle AGC Mode.
        /// </summary>
        public void AGCModeToggle()
        {
            // Toggles the AGC mode with no parameters. The resulting mode can be read with AGCGet.
            Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            msgReq.Function = 5;
            msgReq.SubFunction = 37;
            msgReq.DeviceType = 5;
            msgReq.DeviceId = this.Id;

            // Prepare response message
            msgResp = new Message();

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + 400);

            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Function to toggle AGC Max Gain.
        /// </summary>
        public void AGCMaxGainToggle()
        {
            // Toggles the AGC maximum gain with no parameters. The resulting value can be read
            // with AGCMaxGainGet.
            Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            msgReq.Function = 5;
            msgReq.SubFunction = 38;
            msgReq.DeviceType = 5;
            msgReq.DeviceId = this.Id;

            // Prepare response message
            msgResp = new Message();

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + 400);

            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Function Active ROI toggle.
        /// </summary>
        public void ActiveROIToggle()
        {
            // Toggles the active ROI with no parameters. The resulting ROI can be read with
            // AGCActiveROIGet.
            Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            msgReq.Function = 5;
            msgReq.SubFunction = 39;
            msgReq.DeviceType = 5;
            msgReq.DeviceId = this.Id;

            // Prepare response message
            msgResp = new Message();

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + 400);

            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Function to set AGC Keep settings at restart.
        /// </summary>
        public void AGCKeepSettingsAtRestartSet(short keep)
        {
            // Sets whether AGC settings persist across restart, as a short flag.
            Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            msgReq.Function = 5;
            msgReq.SubFunction = 40;
            msgReq.DeviceType = 5;
            msgReq.DeviceId = this.Id;

            // A single short parameter is sent.
            msgReq.AddParameter(keep);

            // Prepare response message
            msgResp = new Message();

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Function to get AGC Keep settings at restart.
        /// </summary>
        public void AGCKeepSettingsAtRestartGet(ref short keep)
        {
            // Reads the keep-at-restart flag as a short.
            Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            msgReq.Function = 5;
            msgReq.SubFunction = 41;
            msgReq.DeviceType = 5;
            msgReq.DeviceId = this.Id;

            // Prepare response message
            msgResp = new Message();
            // Slot 0 is seeded as a short.
            msgResp.AddParameter(keep);

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

            // Handle response values
            keep = (short)msgResp.Parameters[0];

            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Function to get Scene Preset Name.
        /// </summary>
        public void ScenePresetNameByIdGet(short scenepresetid, ref string scenepresetname)
        {
            // Looks up a preset's name by its short id. The id goes in the request, and the name
            // comes back in the response.
            Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            msgReq.Function = 5;
            msgReq.SubFunction = 42;
            msgReq.DeviceType = 5;
            msgReq.DeviceId = this.Id;

            // The short preset id is the only request parameter.
            msgReq.AddParameter(scenepresetid);

            // Prepare response message
            msgResp = new Message();
            // Slot 0 of the response is seeded as a string and must be non-null to carry that
            // type.
            msgResp.AddParameter(scenepresetname);

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

            // Handle response values
            scenepresetname = (string)msgResp.Parameters[0];

            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Function to get Current Scene Preset Name.
        /// </summary>
        public void ScenePresetNameCurrentGet(ref string scenepresetname)
        {
            // Reads the name of the currently active scene preset.
            Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            msgReq.Function = 5;
            msgReq.SubFunction = 43;
            msgReq.DeviceType = 5;
            msgReq.DeviceId = this.Id;

            // Prepare response message
            msgResp = new Message();
            // Slot 0 is seeded as a string.
            msgResp.AddParameter(scenepresetname);

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

            // Handle response values
            scenepresetname = (string)msgResp.Parameters[0];

            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Function to set Scene Preset by its Name.
        /// </summary>
        public void ScenePresetByNameSet(string scenepresetname)
        {
            // Selects a scene preset by name instead of by number, using SubFunction 44.
            Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            msgReq.Function = 5;
            msgReq.SubFunction = 44;
            msgReq.DeviceType = 5;
            msgReq.DeviceId = this.Id;

            // The preset name is sent as a string parameter.
            msgReq.AddParameter(scenepresetname);

            // Prepare response message
            msgResp = new Message();

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Function to get Scene Preset number.
        /// </summary>
        public void ScenePresetNumberGet(ref short scenenumber)
        {
            // Reads the scene preset number as a short, using SubFunction 45. This is separate
            // from ScenePresetGet, which uses SubFunction 35.
            Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            msgReq.Function = 5;
            msgReq.SubFunction = 45;
            msgReq.DeviceType = 5;
            msgReq.DeviceId = this.Id;

            // Prepare response message
            msgResp = new Message();
            // Slot 0 is seeded as a short.
            msgResp.AddParameter(scenenumber);

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

            // Handle response values
            scenenumber = (short)msgResp.Parameters[0];

            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Function to set ROI parameters in percentage.
        /// </summary>
        public void AGCROIParamsPercentageSet(float xpos, float ypos, float width, float height)
        {
            // Sends ROI geometry as four float percentages. This is the percentage counterpart of
            // AGCROIParamsSet, and like it, no ROI name is sent.
            Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            msgReq.Function = 5;
            msgReq.SubFunction = 46;
            msgReq.DeviceType = 5;
            msgReq.DeviceId = this.Id;

            // The slot order x, y, width, height must match AGCROIParamsPercentageGet's read
            // order.
            msgReq.AddParameter(xpos);
            // The second slot is y.
            msgReq.AddParameter(ypos);
            // The third slot is width.
            msgReq.AddParameter(width);
            // The fourth slot is height.
            msgReq.AddParameter(height);

            // Prepare response message
            msgResp = new Message();

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + 400);

            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Function to get ROI parameters in percentage.
        /// </summary>
        public void AGCROIParamsPercentageGet(String roiname, ref float xpos, ref float ypos, ref float width, ref float height)
        {
            // Reads the named ROI's geometry as four float percentages.
            Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            msgReq.Function = 5;
            msgReq.SubFunction = 47;
            msgReq.DeviceType = 5;
            msgReq.DeviceId = this.Id;

            // The ROI name is the only request parameter.
            msgReq.AddParameter(roiname);

            // Prepare response message
            msgResp = new Message();
            // Four float slots are seeded in x, y, width, height order. Each is unboxed as a float
            // below.
            msgResp.AddParameter(xpos);
            // Slot 1 receives y.
            msgResp.AddParameter(ypos);
            // Slot 2 receives width.
            msgResp.AddParameter(width);
            // Slot 3 receives height.
            msgResp.AddParameter(height);

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + 1500);

            // Handle response values
            xpos = (float)msgResp.Parameters[0];
            // Index 1 corresponds to ypos.
            ypos = (float)msgResp.Parameters[1];
            // Index 2 corresponds to width.
            width = (float)msgResp.Parameters[2];
            // Index 3 corresponds to height.
            height = (float)msgResp.Parameters[3];

            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Function to set AGC Filter.
        /// </summary>
        public void AGCFilterSet(short filter)
        {
            // Sets the AGC filter as a short. AGCFilterPercentageSet sets the same filter as a
            // float, using SubFunction 50.
            Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            msgReq.Function = 5;
            msgReq.SubFunction = 48;
            msgReq.DeviceType = 5;
            msgReq.DeviceId = this.Id;

            // A single short parameter is sent.
            msgReq.AddParameter(filter);

            // Prepare response message
            msgResp = new Message();

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + 400);

            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Function to get AGC Filter.
        /// </summary>
        public void AGCFilterGet(ref short filter)
        {
            // Reads the AGC filter as a short.
            Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            msgReq.Function = 5;
            msgReq.SubFunction = 49;
            msgReq.DeviceType = 5;
            msgReq.DeviceId = this.Id;

            // Prepare response message
            msgResp = new Message();
            // Slot 0 is seeded as a short.
            msgResp.AddParameter(filter);

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + 1500);

            // Handle response values
            filter = (short)msgResp.Parameters[0];

            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Function to set AGC Filter percentage.
        /// </summary>
        public void AGCFilterPercentageSet(float filter)
        {
            // Sets the AGC filter as a float percentage.
            Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            msgReq.Function = 5;
            msgReq.SubFunction = 50;
            msgReq.DeviceType = 5;
            msgReq.DeviceId = this.Id;

            // Passing a float keeps the boxed type as float.
            msgReq.AddParameter(filter);

            // Prepare response message
            msgResp = new Message();

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + 400);

            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Function to get AGC Filter percentage.
        /// </summary>
        public void AGCFilterPercentageGet(ref float filter)
        {
            // Reads the AGC filter percentage as a float.
            Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            msgReq.Function = 5;
            msgReq.SubFunction = 51;
            msgReq.DeviceType = 5;
            msgReq.DeviceId = this.Id;

            // Prepare response message
            msgResp = new Message();
            // Slot 0 is seeded as a float.
            msgResp.AddParameter(filter);

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + 1500);

            // Handle response values
            filter = (float)msgResp.Parameters[0];

            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Function to set the Gain and Offset counts values.
        /// </summary>
        public void GainOffsetCountsSet(short gain, short offset)
        {
            // Sets gain and offset counts in one request. Gain must come first.
            Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            msgReq.Function = 5;
            msgReq.SubFunction = 52;
            msgReq.DeviceType = 5;
            msgReq.DeviceId = this.Id;

            // Gain occupies slot 0 of the request.
            msgReq.AddParameter(gain);
            // Offset occupies slot 1, matching the read order in GainOffsetCountsGet.
            msgReq.AddParameter(offset);

            // Prepare response message
            msgResp = new Message();

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + 1500);

            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Function to get the Gain and Offset counts values.
        /// </summary>
        public void GainOffsetCountsGet(ref short gain, ref short offset)
        {
            // Reads gain and offset counts together. Index 0 is gain and index 1 is offset.
            Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            msgReq.Function = 5;
            msgReq.SubFunction = 53;
            msgReq.DeviceType = 5;
            msgReq.DeviceId = this.Id;

            // Prepare response message
            msgResp = new Message();
            // Slot 0 is seeded for gain.
            msgResp.AddParameter(gain);
            // Slot 1 is seeded for offset.
            msgResp.AddParameter(offset);

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + 1500);

            // Handle response values
            gain = (short)msgResp.Parameters[0];
            // Index 1 holds the offset, matching the second seeded slot.
            offset = (short)msgResp.Parameters[1];

            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Function to set Advanced mode.
        /// </summary>
        public void AdvancedModeSet(short mode)
        {
            // Sets the advanced mode as a short.
            Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            msgReq.Function = 5;
            msgReq.SubFunction = 54;
            msgReq.DeviceType = 5;
            msgReq.DeviceId = this.Id;

            // A single short parameter is sent.
            msgReq.AddParameter(mode);

            // Prepare response message
            msgResp = new Message();

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + 1500);

            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Function to get Advanced mode.
        /// </summary>
        public void AdvancedModeGet(ref short mode)
        {
            // Reads the advanced mode as a short.
            Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            msgReq.Function = 5;
            msgReq.SubFunction = 55;
            msgReq.DeviceType = 5;
            msgReq.DeviceId = this.Id;

            // Prepare response message
            msgResp = new Message();
            // Slot 0 is seeded as a short.
            msgResp.AddParameter(mode);

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + 1500);

            // Handle response values
            mode = (short)msgResp.Parameters[0];

            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Function to set Instalert value.
        /// </summary>
        public void InstAlertValueSet(float value)
        {
            // Sets the InstAlert threshold as a float.
            Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            msgReq.Function = 5;
            msgReq.SubFunction = 56;
            msgReq.DeviceType = 5;
            msgReq.DeviceId = this.Id;

            // Passing a float keeps the boxed type as float.
            msgReq.AddParameter(value);

            // Prepare response message
            msgResp = new Message();

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + 1500);

            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Function to get Instalert value.
        /// </summary>
        public void InstAlertValueGet(ref float value)
        {
            // Reads the InstAlert threshold as a float.
            Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            msgReq.Function = 5;
            msgReq.SubFunction = 57;
            msgReq.DeviceType = 5;
            msgReq.DeviceId = this.Id;

            // Prepare response message
            msgResp = new Message();
            // Slot 0 is seeded as a float.
            msgResp.AddParameter(value);

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + 1500);

            // Handle response values
            value = (float)msgResp.Parameters[0];

            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Function to set ICE alert value.
        /// </summary>
        public void IceAlertValueSet(float value)
        {
            // Sets the ICE alert threshold as a float.
            Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            msgReq.Function = 5;
            msgReq.SubFunction = 58;
            msgReq.DeviceType = 5;
            msgReq.DeviceId = this.Id;

            // Passing a float keeps the boxed type as float.
            msgReq.AddParameter(value);

            // Prepare response message
            msgResp = new Message();

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + 1500);

            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Function to get ICE alert value.
        /// </summary>
        public void IceAlertValueGet(ref float value)
        {
           // Reads the ICE alert threshold as a float.
           Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            msgReq.Function = 5;
            msgReq.SubFunction = 59;
            msgReq.DeviceType = 5;
            msgReq.DeviceId = this.Id;

            // Prepare response message
            msgResp = new Message();
            // Slot 0 is seeded as a float.
            msgResp.AddParameter(value);

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + 1500);

            // Handle response values
            value = (float)msgResp.Parameters[0];

            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Function to set FireFighter.
        /// </summary>
        public void FireFighterValueSet(float value)
        {
            // Sets the FireFighter value as a float.
            Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            msgReq.Function = 5;
            msgReq.SubFunction = 60;
            msgReq.DeviceType = 5;
            msgReq.DeviceId = this.Id;

            // Passing a float keeps the boxed type as float.
            msgReq.AddParameter(value);

            // Prepare response message
            msgResp = new Message();

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + 1500);

            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Function to get FireFighter.
        /// </summary>
        public void FireFighterValueGet(ref float value)
        {
            // Reads the FireFighter value as a float.
            Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            msgReq.Function = 5;
            msgReq.SubFunction = 61;
            msgReq.DeviceType = 5;
            msgReq.DeviceId = this.Id;

            // Prepare response message
            msgResp = new Message();
            // Slot 0 is seeded as a float.
            msgResp.AddParameter(value);

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + 1500);

            // Handle response values
            value = (float)msgResp.Parameters[0];

            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Function to set FireFighter Display Parameters.
        /// </summary>
        public void FireFighterDisplayParametersSet(short scale, short spot)
        {
            // Sends the FireFighter display settings as two shorts, with scale first and spot
            // second.
            Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            msgReq.Function = 5;
            msgReq.SubFunction = 62;
            msgReq.DeviceType = 5;
            msgReq.DeviceId = this.Id;

            // Scale occupies slot 0 of the request.
            msgReq.AddParameter(scale);
            // Spot occupies slot 1, matching the read order in FireFighterDisplayParametersGet.
            msgReq.AddParameter(spot);

            // Prepare response message
            msgResp = new Message();

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + 1500);

            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Function to get FireFighter Display Parameters.
        /// </summary>
        public void FireFighterDisplayParametersGet(ref short scale, ref short spot)
        {
            // Reads the FireFighter display settings. Index 0 is scale and index 1 is spot.
            Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            msgReq.Function = 5;
            msgReq.SubFunction = 63;
            msgReq.DeviceType = 5;
            msgReq.DeviceId = this.Id;

            // Prepare response message
            msgResp = new Message();
            // Slot 0 is seeded for scale.
            msgResp.AddParameter(scale);
            // Slot 1 is seeded for spot.
            msgResp.AddParameter(spot);

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + 1500);

            // Handle response values
            scale = (short)msgResp.Parameters[0];
            // Index 1 holds spot, matching the second seeded slot.
            spot = (short)msgResp.Parameters[1];

            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Function to get FireFighter thresholds.
        /// </summary>
        public void FireFighterThresholdsGet(ref float threshold1, ref float threshold2, ref float threshold3, ref float threshold4)
        {
            // Reads four FireFighter thresholds as floats. This method has no matching set in this
            // class.
            Message msgReq, msgResp;

            // Prepare request message
            msgReq = new Message();
            msgReq.Function = 5;
            msgReq.SubFunction = 64;
            msgReq.DeviceType = 5;
            msgReq.DeviceId = this.Id;

            // Prepare response message
            msgResp = new Message();
            // Four float slots are seeded in threshold order. The reads below index them 0 to 3.
            msgResp.AddParameter(threshold1);
            // Slot 1 receives threshold2.
            msgResp.AddParameter(threshold2);
            // Slot 2 receives threshold3.
            msgResp.AddParameter(threshold3);
            // Slot 3 receives threshold4.
            msgResp.AddParameter(threshold4);

            // Send the request and get the response
            SDK.SendCommand(this.server.TCPSocket, msgReq, ref msgResp, server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

            // Handle response values
            threshold1 = (float)msgResp.Parameters[0];
            // Index 1 corresponds to threshold2.
            threshold2 = (float)msgResp.Parameters[1];
            // Index 2 corresponds to threshold3.
            threshold3 = (float)msgResp.Parameters[2];
            // Index 3 corresponds to threshold4.
            threshold4 = (float)msgResp.Parameters[3];

            // Receive a 0 return code for success, all other values are failure codes
            if (msgResp.ReturnCode != (short)ERROR_CODE.SDKE_SUCCESS)
                throw new SDKException((short)(msgResp.ReturnCode + SDKException.S_BASE));
        }
    }
}
