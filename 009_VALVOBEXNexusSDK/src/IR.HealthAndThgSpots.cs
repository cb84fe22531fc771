using System;

namespace VALVOBEX.Nexus.SDK
{
    /// <summary>
    /// Class that handles the IR
    /// </summary>
    public partial class IR : Camera
    {
        /// <summary>
        /// GetWiper method to get wiper state
        /// </summary>
        /// <param name="wiper">An int variable to get the wiper</param>
        public void WiperGet(ref Int16 wiper)
        {
            // Prepare command message to be sent
            Message tx = new Message();

            // Prepare return message
            Message rx = new Message();

            // Function 18 groups the wiper commands. The device dispatches on the Function,
            // SubFunction, DeviceType and DeviceId fields together, so all four must be set before
            // sending.
            tx.Function = 18; //WIPER
            tx.SubFunction = (short)WIPERSubFunctions.GET;
            tx.DeviceType = (short)DeviceTypes.IR;
            tx.DeviceId = Id;

            // Pepare the parameter to be filled by the return message
            rx.AddParameter(wiper);

            // The reply wait is the server timeout plus 400 ms of margin. A device that answers
            // later than this fails the call even when the command itself succeeded on the camera.
            SDK.SendCommand(server.TCPSocket, tx, ref rx, (server.Timeout + 400));

            // Update the out parameter 
            wiper = (short)rx.Parameters[0];

            // Update the return code with the right offset relative to 600
            if (rx.ReturnCode != (int)NexusReturnCode.EN_OK)
            {
                // The device code is shifted by the fixed NEXUS_TO_SDK offset so that device
                // errors and SDK errors share one numbering space. The sum is narrowed to Int16,
                // so a sum above 32767 would wrap to a negative code.
                throw new SDKException((Int16)(rx.ReturnCode + (int)OffsetReturnCodes.NEXUS_TO_SDK));
            }
        }

        /// <summary>
        /// Gets the range of the IR
        /// </summary>
        /// <param name="range">int containing the current measurement range</param>
        public void RangeGet(ref Int32 range)
        {
            // Prepare command message to be sent
            Message tx = new Message();

            // Prepare return message
            Message rx = new Message();

            // Function 19 groups the range commands. The reply carries an Int32, unlike the Int16
            // values used by the other getters in this class.
            tx.Function = 19; // Range
            tx.SubFunction = (short)RangeSubFunctions.GET;
            tx.DeviceType = (short)DeviceTypes.IR;
            tx.DeviceId = Id;

            // Prepare the parameter to be filled by the return message
            rx.AddParameter(range);

            // The reply for the range uses the same 400 ms margin over the server timeout as the
            // other short queries.
            SDK.SendCommand(server.TCPSocket, tx, ref rx, (server.Timeout + 400));

            // Update the out parameter 
            range = (Int32)rx.Parameters[0];

            // Update the return code with the right offset relative to 600
            if (rx.ReturnCode != (int)NexusReturnCode.EN_OK)
            {
                // Any return code other than EN_OK is raised after the ref value has already been
                // overwritten, so callers must not trust the range once an exception is thrown.
                throw new SDKException((Int16)(rx.ReturnCode + (int)OffsetReturnCodes.NEXUS_TO_SDK));
            }
        }

        /// <summary>
        /// Gets the health of the IR
        /// </summary>
        /// <param name="health">int containing the current health state</param>
        public void HealthGet(ref Int16 health)
        {
            // Prepare command message to be sent
            Message tx = new Message();
            // Unlike the setters, this reply message is pre-loaded with a parameter before
            // sending. That placeholder fixes the count and type the reply is decoded into.
            Message rx = new Message();

            // Function 20 groups the health commands.
            tx.Function = 20; //Health
            tx.SubFunction = (short)HealthSubFunctions.GET;
            tx.DeviceType = (short)DeviceTypes.IR;
            tx.DeviceId = Id;

            // The placeholder is an Int16, so the reply slot is read back as Int16. If the device
            // returns another type there, the cast below throws InvalidCastException rather than
            // converting.
            rx.AddParameter(health);

            // The call blocks the current thread for at most the server timeout plus 400 ms.
            SDK.SendCommand(server.TCPSocket, tx, ref rx, (server.Timeout + 400));

            // The ref value is written from the reply before the return code is checked. On a
            // device error the caller's variable still changes to whatever the reply held.
            health = (Int16)rx.Parameters[0];

            // Update the return code with the right offset relative to 600
            if (rx.ReturnCode != (int)NexusReturnCode.EN_OK)
            {
                // The offset error is raised only after the ref value is updated, so the order of
                // these two steps decides what the caller sees on failure.
                throw new SDKException((Int16)(rx.ReturnCode + (int)OffsetReturnCodes.NEXUS_TO_SDK));
            }
        }

        /// <summary>
        /// Executes a built in test
        /// </summary>
        public void BITExecute()
        {
            // Prepare command message to be sent
            Message tx = new Message();

            // Prepare return message
            Message rx = new Message();

            // Function 21 holds the built-in test commands and also the clock, version,
            // identification, NMEA, configuration report and settings-stream commands. Only the
            // SubFunction number tells them apart.
            tx.Function = 21; //BIT
            // SubFunction 1 starts the built-in test. It carries no parameters in either
            // direction.
            tx.SubFunction = 1;
            tx.DeviceType = (short)DeviceTypes.IR;
            tx.DeviceId = Id;

            // Only the start request is acknowledged here. The outcome is read separately through
            // BITResult or LongBITResult.
            SDK.SendCommand(server.TCPSocket, tx, ref rx, (server.Timeout + 400));

            // Update the return code with the right offset relative to 600
            if (rx.ReturnCode != (int)NexusReturnCode.EN_OK)
            {
                // A non-OK code here means the device refused to start the test. No result is
                // available in that case.
                throw new SDKException((Int16)(rx.ReturnCode + (int)OffsetReturnCodes.NEXUS_TO_SDK));
            }
        }

        /// <summary>
        /// Aborts the currently executing BIT 
        /// </summary>
        public void BITAbort()
        {
            // Prepare command message to be sent
            Message tx = new Message();

            // Prepare return message
            Message rx = new Message();


            // This shares Function 21 with BITExecute. Only SubFunction 2 turns the request into
            // an abort.
            tx.Function = 21; //BIT
            // SubFunction 2 aborts the running test. Sending it with no test running is left to
            // the device to accept or reject through the return code.
            tx.SubFunction = 2;
            tx.DeviceType = (short)DeviceTypes.IR;
            tx.DeviceId = Id;

            // No parameters are exchanged. Success is reported only through the return code.
            SDK.SendCommand(server.TCPSocket, tx, ref rx, (server.Timeout + 400));

            // Update the return code with the right offset relative to 600
            if (rx.ReturnCode != (int)NexusReturnCode.EN_OK)
            {
                // The error code is offset in the same way as every other command in this class.
                throw new SDKException((Int16)(rx.ReturnCode + (int)OffsetReturnCodes.NEXUS_TO_SDK));
            }
        }

        /// <summary>
        /// An int containing the result of the BIT 
        /// </summary>
        /// <param name="bit_result">An int containing 1 if PASSED and 0 otherwise</param>
        public void BITResult(ref Int16 bit_result)
        {
            // Prepare command message to be sent
            Message tx = new Message();

            // Prepare return message
            Message rx = new Message();

            // This is the short result query of the Function 21 group.
            tx.Function = 21; //BIT 
            // SubFunction 3 returns a single Int16. Per the documentation above, 1 means passed
            // and 0 otherwise.
            tx.SubFunction = 3;
            tx.DeviceType = (short)DeviceTypes.IR;
            tx.DeviceId = Id;

            // The caller's current value is used only to give the placeholder its Int16 type. The
            // value itself is not sent to the device.
            rx.AddParameter(bit_result);

            // Reading the result does not start a test. A value read before any BITExecute call
            // reflects whatever the device reports at that moment.
            SDK.SendCommand(server.TCPSocket, tx, ref rx, (server.Timeout + 400));

            // The cast requires the device to answer with an Int16 in the first slot.
            bit_result = (Int16)rx.Parameters[0];

            // Update the return code with the right offset relative to 600
            if (rx.ReturnCode != (int)NexusReturnCode.EN_OK)
            {
                // As elsewhere, the ref value has already been replaced when this throws.
                throw new SDKException((Int16)(rx.ReturnCode + (int)OffsetReturnCodes.NEXUS_TO_SDK));
            }
        }

        /// <summary>
        /// A string containing the last NMEA sentence (GPS message)
        /// </summary>
        /// <param name="lastnmea">A string containing the last NMEA</param>
        public void LastNMEAGet(ref string lastnmea)
        {
            // Prepare command message to be sent
            Message tx = new Message();

            // Prepare return message
            Message rx = new Message();

            // The NMEA query is addressed through Function 21 with SubFunction 4, not through the
            // Function 22 communication group.
            tx.Function = 21; //BIT 
            // SubFunction 4 returns a single string.
            tx.SubFunction = 4;
            tx.DeviceType = (short)DeviceTypes.IR;
            tx.DeviceId = Id;

            // Seeding the reply with a string marks the first slot as text. A null string still
            // supplies the slot, but what the message layer does with a null is not decided here.
            rx.AddParameter(lastnmea);

            // The same 400 ms margin applies here, so a long sentence must arrive within that
            // window.
            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + 400);

            // The reply string replaces the caller's reference. A failed decode leaves the cast to
            // throw before the return code is examined.
            lastnmea = (string)rx.Parameters[0];

            // Update the return code with the right offset relative to 600
            if (rx.ReturnCode != (int)NexusReturnCode.EN_OK)
            {
                // The device error is reported after the string has been assigned.
                throw new SDKException((Int16)(rx.ReturnCode + (int)OffsetReturnCodes.NEXUS_TO_SDK));
            }
        }

        /// <summary>
        /// Gets the long result of the built in test
        /// </summary>
        /// <param name="bitresult">A string containing the long test result</param>
        public void LongBITResult(ref string bitresult)
        {
            // Prepare command message to be sent
            Message tx = new Message();

            // Prepare return message
            Message rx = new Message();

            // This is the detailed test report of the Function 21 group.
            tx.Function = 21; //BIT
            // SubFunction 5 returns the long-form result as a single string.
            tx.SubFunction = 5;
            tx.DeviceType = (short)DeviceTypes.IR;
            tx.DeviceId = Id;

            //Pepare the parameter to be filled by the return message
            rx.AddParameter(bitresult);

            // This call alone gets a 3000 ms margin over the server timeout, against 400 ms for
            // the other test queries. Shortening it risks timing out while the device is still
            // assembling the report.
            SDK.SendCommand(server.TCPSocket, tx, ref rx, (server.Timeout + 3000));

            // The whole report comes back in one string slot and is cast directly.
            bitresult = (string)rx.Parameters[0];

            // Update the return code with the right offset relative to 600
            if (rx.ReturnCode != (int)NexusReturnCode.EN_OK)
            {
                // The report string is already assigned when a device error is raised.
                throw new SDKException((Int16)(rx.ReturnCode + (int)OffsetReturnCodes.NEXUS_TO_SDK));
            }
        }

        /// <summary>
        /// Gets the device version
        /// </summary>
        /// <param name="rx_data">A string variable that contains the device version</param>
        public void DeviceVersionGet(ref String rx_data)
        {
            // Prepare command message to be sent
            Message tx = new Message();

            // Prepare return message
            Message rx = new Message();

            // SubFunction 6 of Function 21 returns the device version as text.
            tx.Function = 21; //BIT 
            tx.SubFunction = 6;
            tx.DeviceType = (short)DeviceTypes.IR;
            tx.DeviceId = Id;

            // The ref argument's current content is only a type template for the reply.
            rx.AddParameter(rx_data);

            // The version query uses the standard 400 ms margin.
            SDK.SendCommand(server.TCPSocket, tx, ref rx, (server.Timeout + 400));

            // The cast requires a string in the first reply slot.
            rx_data = (string)rx.Parameters[0];

            // Update the return code with the right offset relative to 600
            if (rx.ReturnCode != (int)NexusReturnCode.EN_OK)
            {
                // The version text is overwritten even when this exception follows.
                throw new SDKException((Int16)(rx.ReturnCode + (int)OffsetReturnCodes.NEXUS_TO_SDK));
            }
        }

        /// <summary>
        /// Gets the device identification
        /// </summary>
        /// <param name="rx_data">A string variable that contains the device identification</param>
        public void DeviceInfoGet(ref String rx_data)
        {
            // Prepare command message to be sent
            Message tx = new Message();

            // Prepare return message
            Message rx = new Message();

            // SubFunction 7 of Function 21 returns the device identification as text.
            tx.Function = 21; //BIT
            tx.SubFunction = 7;
            tx.DeviceType = (short)DeviceTypes.IR;
            tx.DeviceId = Id;

            // The single string placeholder matches the one-slot reply.
            rx.AddParameter(rx_data);

            // The identification query uses the standard 400 ms margin.
            SDK.SendCommand(server.TCPSocket, tx, ref rx, (server.Timeout + 400));

            // The caller's string is replaced from the reply regardless of the return code.
            rx_data = (string)rx.Parameters[0];

            // Update the return code with the right offset relative to 600
            if (rx.ReturnCode != (int)NexusReturnCode.EN_OK)
            {
                // The error code is offset exactly as in the other commands.
                throw new SDKException((Int16)(rx.ReturnCode + (int)OffsetReturnCodes.NEXUS_TO_SDK));
            }
        }

        /// <summary>
        /// Sets the device date and time. 
        /// </summary>
        /// <param name="hour">Hour</param>
        /// <param name="min">Minutes</param>
        /// <param name="sec">Seconds</param>
        /// <param name="day">Day</param>
        /// <param name="month">Month</param>
        /// <param name="year">Year</param>
        /// <param name="timezone">Time zone</param>
        public void DateTimeSet(Int16 hour, Int16 min, Int16 sec, Int16 day, Int16 month, Int16 year, float timezone)
        {

            // Prepare command message to be sent
            Message tx = new Message();
            // This reply carries no parameters, so only the return code is read from it.
            Message rx = new Message();

            // SubFunction 8 of Function 21 sets the clock.
            tx.Function = 21; //BIT 
            // The device reads the seven fields by position, so their order in the message is part
            // of the protocol.
            tx.SubFunction = 8;
            tx.DeviceType = (short)DeviceTypes.IR;
            tx.DeviceId = Id;

            // The fields go out in the order hour, minute, second, day, month, year, then time
            // zone. Reordering these calls silently swaps fields on the device.
            tx.AddParameter(hour);
            tx.AddParameter(min);
            tx.AddParameter(sec);
            tx.AddParameter(day);
            tx.AddParameter(month);
            // The year is sent as an Int16. No range checking is done on the client, so
            // out-of-range values are left for the device to reject.
            tx.AddParameter(year);
            // The time zone is a float, so fractional offsets such as 5.5 hours can be expressed.
            // It is the only non-Int16 field in this message.
            tx.AddParameter(timezone); 

            // A rejected date or time shows up only as the offset exception below.
            SDK.SendCommand(server.TCPSocket, tx, ref rx, (server.Timeout + 400));

            // Update the return code with the right offset relative to 600
            if (rx.ReturnCode != (int)NexusReturnCode.EN_OK)
            {
                // Nothing is changed locally on failure, because this method has no ref outputs.
                throw new SDKException((Int16)(rx.ReturnCode + (int)OffsetReturnCodes.NEXUS_TO_SDK));
            }
        }

        /// <summary>
        /// Gets the device date and time.
        /// </summary>
        /// <param name="hour">Int variable that contains the hour</param>
        /// <param name="min">Int variable that contains the minutes</param>
        /// <param name="sec">Int variable that contains the seconds</param>
        /// <param name="day">Int variable that contains the day</param>
        /// <param name="month">Int variable that contains the month</param>
        /// <param name="year">Int variable that contains the year</param>
        /// <param name="timezone">Int variable that contains the timezone</param>
        public void DateTimeGet(ref Int16 hour, ref Int16 min, ref Int16 sec, ref Int16 day, ref Int16 month, ref Int16 year, ref float timezone)
        {
            // Prepare command message to be sent
            Message tx = new Message();

            // Prepare return message
            Message rx = new Message();

            // SubFunction 9 of Function 21 reads the clock back in the same field order that
            // DateTimeSet writes it.
            tx.Function = 21; //BIT
            tx.SubFunction = 9;
            tx.DeviceType = (short)DeviceTypes.IR;
            tx.DeviceId = Id;

            //Pepare the parameter to be filled by the return message
            rx.AddParameter(hour);
            // The six Int16 placeholders and one float placeholder must keep the same order and
            // types as the reply. The indices read below depend on it.
            rx.AddParameter(min);
            rx.AddParameter(sec);
            rx.AddParameter(day);
            rx.AddParameter(month);
            rx.AddParameter(year);
            // The time zone slot is seeded as a float to match the float cast at index 6.
            rx.AddParameter(timezone);

            // The clock read uses the standard 400 ms margin.
            SDK.SendCommand(server.TCPSocket, tx, ref rx, (server.Timeout + 400));

            // Indices 0 to 6 map to hour, minute, second, day, month, year and time zone. All
            // seven ref values are assigned before the return code check.
            hour = (Int16)rx.Parameters[0];
            min = (Int16)rx.Parameters[1];
            sec = (Int16)rx.Parameters[2];
            day = (Int16)rx.Parameters[3];
            month = (Int16)rx.Parameters[4];
            year = (Int16)rx.Parameters[5];
            // Index 6 must hold a float. An Int16 in that slot would make the unboxing cast throw.
            timezone = (float)rx.Parameters[6];

            // Update the return code with the right offset relative to 600
            if (rx.ReturnCode != (int)NexusReturnCode.EN_OK)
            {
                // All seven ref values have already been overwritten when this is raised.
                throw new SDKException((Int16)(rx.ReturnCode + (int)OffsetReturnCodes.NEXUS_TO_SDK));
            }
        }

        /// <summary>
        /// Prints the current camera configuration file
        /// </summary>
        /// <param name="info">A string var containing the camera report</param>
        public void ConfigurationReportGet(ref String info)
        {
            // Prepare command message to be sent
            Message tx = new Message();

            // Prepare return message
            Message rx = new Message();

            // SubFunction 10 of Function 21 returns the configuration report as a single string.
            tx.Function = 21; //BIT 
            tx.SubFunction = 10;
            tx.DeviceType = (short)DeviceTypes.IR;
            tx.DeviceId = Id;

            // The placeholder string marks the single text slot of the reply.
            rx.AddParameter(info);

            // The report gets an 800 ms margin, double the usual 400 ms, to allow for its larger
            // size.
            SDK.SendCommand(server.TCPSocket, tx, ref rx, (server.Timeout + 800));

            // The report replaces the caller's string before any error check.
            info = (string)rx.Parameters[0];

            // Update the return code with the right offset relative to 600
            if (rx.ReturnCode != (int)NexusReturnCode.EN_OK)
            {
                // The caller's string has already been replaced when a device error is raised.
                throw new SDKException((Int16)(rx.ReturnCode + (int)OffsetReturnCodes.NEXUS_TO_SDK));
            }
        }

        /// <summary>
        /// Consume a stream of settings that replaces some settings or all the settings of the camera, except for user settings.
        /// </summary>
        /// <param name="settings">A string containing the camera settings</param>
        /// <param name="settingsreturns">A string containing the settings status after procedure execution</param>
        public void WebSettingsSet(String settings, ref String settingsreturns)
        {
            // Prepare command message to be sent
            Message tx = new Message();

            // Prepare return message
            Message rx = new Message();

            // SubFunction 11 of Function 21 applies a settings stream.
            tx.Function = 21; //BIT 
            // The input goes out as one string and a status string comes back.
            tx.SubFunction = 11;
            tx.DeviceType = (short)DeviceTypes.IR;
            tx.DeviceId = Id;
            // The settings text is passed through unchanged. Its format is interpreted only by the
            // device.
            tx.AddParameter(settings);

            // The status reply is seeded with the caller's string to type the single reply slot.
            rx.AddParameter(settingsreturns);

            // Applying settings waits RADIOMETRIC_INITIAL_CHECKER_INTERVAL beyond the server
            // timeout instead of the usual 400 ms, so any change to that constant changes how long
            // this call may block.
            SDK.SendCommand(server.TCPSocket, tx, ref rx, (server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL));

            // The status text is assigned even when the device reports an error. On failure it may
            // still describe which settings were or were not applied.
            settingsreturns = (string)rx.Parameters[0];

            // Update the return code with the right offset relative to 600
            if (rx.ReturnCode != (int)NexusReturnCode.EN_OK)
            {
                // Because the status string is set before this point, callers can inspect it
                // inside a catch block.
                throw new SDKException((Int16)(rx.ReturnCode + (int)OffsetReturnCodes.NEXUS_TO_SDK));
            }
        }

        /// <summary>
        /// produce a stream of settings to enable users to back up the present settings of all the features, or some of the features, or all of the features except for user settings.
        /// </summary>
        /// <param name="settings">A string containing the camera settings</param>
        public void WebSettingsGet(ref String settings)
        {
            // Prepare command message to be sent
            Message tx = new Message();

            // Prepare return message
            Message rx = new Message();

            // SubFunction 12 of Function 21 exports the settings stream. Its output is the
            // counterpart of WebSettingsSet's input.
            tx.Function = 21; //BIT 
            tx.SubFunction = 12;
            tx.DeviceType = (short)DeviceTypes.IR;
            tx.DeviceId = Id;

            // The reply holds a single string slot.
            rx.AddParameter(settings);

            // The export uses only the 400 ms margin, unlike the import, which waits the longer
            // interval.
            SDK.SendCommand(server.TCPSocket, tx, ref rx, (server.Timeout + 400));

            // The exported stream replaces the caller's string.
            settings = (string)rx.Parameters[0];

            // Update the return code with the right offset relative to 600
            if (rx.ReturnCode != (int)NexusReturnCode.EN_OK)
            {
                // The export string has already been assigned when a device error is raised.
                throw new SDKException((Int16)(rx.ReturnCode + (int)OffsetReturnCodes.NEXUS_TO_SDK));
            }
        }

        /// <summary>
        /// Sets the device expert mode
        /// </summary>
        /// <param name="onoff"> 1=Enable, 0=Disable the expert mode.</param>
        /// <param name="type">0= SPI, 1 = RS-232</param>
        /// <param name="etx">int variable that contains the expert mode TX line</param>
        /// <param name="erx">int variable that contains the expert mode RX line</param>
        public void ExpertModeSet(Int16 onoff, Int16 type, Int16 etx, Int16 erx)
        {
            // Prepare command message to be sent
            Message tx = new Message();

            // Prepare return message
            Message rx = new Message();

            // Function 22 groups the expert-mode and raw serial pass-through commands.
            tx.Function = 22; //ALTERNATIVE COM 
            // SubFunction 1 writes four Int16 fields in a fixed order.
            tx.SubFunction = 1;
            tx.DeviceType = (short)DeviceTypes.IR;
            tx.DeviceId = Id;

            // The order onoff, type, etx, erx is positional. ExpertModeGet reads the fields back
            // in the same order.
            tx.AddParameter(onoff);
            tx.AddParameter(type);
            tx.AddParameter(etx);
            // The TX and RX line values are sent as given, with no validation on the client side.
            tx.AddParameter(erx);

            // The expert-mode set uses the standard 400 ms margin.
            SDK.SendCommand(server.TCPSocket, tx, ref rx, (server.Timeout + 400));

            // Update the return code with the right offset relative to 600
            if (rx.ReturnCode != (int)NexusReturnCode.EN_OK)
            {
                // A rejected configuration leaves nothing changed locally.
                throw new SDKException((Int16)(rx.ReturnCode + (int)OffsetReturnCodes.NEXUS_TO_SDK));
            }
        }

        /// <summary>
        /// Gets the device expert mode
        /// </summary>
        /// <param name="onoff">int variable that contains 1 if expert mode enable and 0 otherwise.</param>
        /// <param name="type">int variable that contains 0= SPI, 1 = RS-232</param>
        /// <param name="etx">int variable that contains the expert mode TX line</param>
        /// <param name="erx">int variable that contains the expert mode RX line</param>
        public void ExpertModeGet(ref Int16 onoff, ref Int16 type, ref Int16 etx, ref Int16 erx)
        {
            // Prepare command message to be sent
            Message tx = new Message();

            // Prepare return message
            Message rx = new Message();

            // SubFunction 2 of Function 22 reads back the four expert-mode fields.
            tx.Function = 22; //ALTERNATIVE COM 
            tx.SubFunction = 2;
            tx.DeviceType = (short)DeviceTypes.IR;
            tx.DeviceId = Id;

            // Four Int16 placeholders type the reply slots in the order onoff, type, etx, erx.
            rx.AddParameter(onoff);
            rx.AddParameter(type);
            rx.AddParameter(etx);
            rx.AddParameter(erx);

            // The expert-mode read uses the standard 400 ms margin.
            SDK.SendCommand(server.TCPSocket, tx, ref rx, (server.Timeout + 400));

            // Each slot is unboxed as Int16. All four ref values change before the return code is
            // checked.
            onoff = (Int16)rx.Parameters[0];
            type = (Int16)rx.Parameters[1];
            etx = (Int16)rx.Parameters[2];
            erx = (Int16)rx.Parameters[3];

            // Update the return code with the right offset relative to 600
            if (rx.ReturnCode != (int)NexusReturnCode.EN_OK)
            {
                // The four ref values have already been overwritten when a device error is raised.
                throw new SDKException((Int16)(rx.ReturnCode + (int)OffsetReturnCodes.NEXUS_TO_SDK));
            }
        }

        /// <summary>
        /// make it possible to write and read NMEA messages directly to the GPS when the camera is in expert mode
        /// </summary>
        /// <param name="counttx">An int containing the number of Bytes written to the GPS</param>
        /// <param name="timeoutrx">An int containing the maximum time the camera waits in ms for the receipt from the GPS before a time-out message is sent.</param>
        /// <param name="datatx">A string containing the data to be written to the GPS</param>
        /// <param name="countrx">An int containing the number of Bytes read to the GPS</param>
        /// <param name="datarx">A string containing the data to be read from the GPS</param>
        public void ExpertDataWrite(Int16 counttx, Int16 timeoutrx, String datatx, ref Int16 countrx, ref String datarx)
        {
            // Prepare command message to be sent
            Message tx = new Message();

            // Prepare return message
            Message rx = new Message();

            // SubFunction 3 of Function 22 writes data to the device's serial peer and returns
            // what it read back, in one round trip.
            tx.Function = 22; //ALTERNATIVE COM 
            tx.SubFunction = 3;
            tx.DeviceType = (short)DeviceTypes.IR;
            tx.DeviceId = Id;

            // The byte count is sent separately from the string and is not derived from datatx
            // here. Keeping the two consistent is up to the caller.
            tx.AddParameter(counttx);
            // The timeout goes to the device and governs how long it waits for its peer. It is
            // independent of the client timeout below.
            tx.AddParameter(timeoutrx);
            tx.AddParameter(datatx);

            // The reply has two slots: an Int16 count followed by a string.
            rx.AddParameter(countrx);
            rx.AddParameter(datarx);

            // The client still waits only the server timeout plus 400 ms. A device-side timeoutrx
            // longer than that can make the client give up first.
            SDK.SendCommand(server.TCPSocket, tx, ref rx, (server.Timeout + 400));

            // The received count and data are assigned together from slots 0 and 1.
            countrx = (Int16)rx.Parameters[0];
            datarx = (String)rx.Parameters[1];

            // Update the return code with the right offset relative to 600
            if (rx.ReturnCode != (int)NexusReturnCode.EN_OK)
            {
                // The count and data are already updated when a device error is raised.
                throw new SDKException((Int16)(rx.ReturnCode + (int)OffsetReturnCodes.NEXUS_TO_SDK));
            }
        }

        /// <summary>
        /// make it possible to write and read arbitrary data
        /// </summary>
        /// <param name="timeoutrx">An int containing the maximum time the camera waits in ms for the receipt from the GPS before a time-out message is sent.</param>
        /// <param name="countrx">An int containing the number of Bytes read to the GPS</param>
        /// <param name="datarx">A string containing the data to be read from the GPS</param>
        public void ExpertDataRead(Int16 timeoutrx, ref Int16 countrx, ref String datarx)
        {
            // Prepare command message to be sent
            Message tx = new Message();

            // Prepare return message
            Message rx = new Message();

            // SubFunction 4 of Function 22 reads from the serial peer without writing anything.
            tx.Function = 22; //ALTERNATIVE COM 
            tx.SubFunction = 4;
            tx.DeviceType = (short)DeviceTypes.IR;
            tx.DeviceId = Id;

            // Only the device-side wait is sent.
            tx.AddParameter(timeoutrx);

            // The reply layout matches ExpertDataWrite: an Int16 count, then a string.
            rx.AddParameter(countrx);
            rx.AddParameter(datarx);

            // As with the write, a device wait longer than the client margin can make the client
            // time out first.
            SDK.SendCommand(server.TCPSocket, tx, ref rx, (server.Timeout + 400));

            // The count and data come from slots 0 and 1 in that order.
            countrx = (short)rx.Parameters[0];
            datarx = (string)rx.Parameters[1];

            // Update the return code with the right offset relative to 600
            if (rx.ReturnCode != (int)NexusReturnCode.EN_OK)
            {
                // The count and data have already been overwritten when a device error is raised.
                throw new SDKException((Int16)(rx.ReturnCode + (int)OffsetReturnCodes.NEXUS_TO_SDK));
            }
        }

        /// <summary>
        /// This SDK function sets a spot meter that a certain distance from a reference point in the image 
        /// </summary>
        /// <param name="refmode">An int containing the origin for the X and Y coordinates of the spot and ranges from 0-4</param>
        /// <param name="index">An int identifier of spot meter</param>
        /// <param name="enable">A signed int containing 1 to activate measurement for the spot meter</param>
        /// <param name="xcoord">Float containing the distance in pixels from the selected origin to the spot meter X-direction</param>
        /// <param name="ycoord">Float containing the distance in pixels from the selected origin to the spot meter Y-direction</param>
        public void THGSpotSet(Int16 refmode, Int16 index, Int16 enable, float xcoord, float ycoord)
        {
            // Prepare command message to be sent
            Message tx = new Message();

            // Prepare return message
            Message rx = new Message();

            // Function 23 groups all spot, box and alarm commands. Each SubFunction from 1 to 31
            // is a distinct operation.
            tx.Function = 23; //THERMOGRAHIC
            // SubFunction 1 updates an existing spot identified by index. THGSpotAdd is the
            // command that creates one.
            tx.SubFunction = 1;
            tx.DeviceType = (short)DeviceTypes.IR;
            tx.DeviceId = Id;

            // The parameter order refmode, index, enable, x, y is positional.
            tx.AddParameter(refmode);
            tx.AddParameter(index);
            tx.AddParameter(enable);
            // The coordinates are floats, measured in pixels from the origin chosen by refmode.
            tx.AddParameter(xcoord);
            tx.AddParameter(ycoord);

            // Spot and box commands wait RADIOMETRIC_INITIAL_CHECKER_INTERVAL beyond the server
            // timeout, not the usual 400 ms.
            SDK.SendCommand(server.TCPSocket, tx, ref rx, (server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL));

            // Update the return code with the right offset relative to 600
            if (rx.ReturnCode != (int)NexusReturnCode.EN_OK)
            {
                // An invalid refmode or index surfaces only as this offset device error.
                throw new SDKException((Int16)(rx.ReturnCode + (int)OffsetReturnCodes.NEXUS_TO_SDK));
            }
        }

        /// <summary>
        /// This SDK function gets a spot meter that a certain distance from a reference point in the image 
        /// </summary>
        /// <param name="refmode">An int containing the origin for the X and Y coordinates of the spot and ranges from 0-4</param>
        /// <param name="index">An int identifier of spot meter</param>
        /// <param name="enable">A signed int containing 1 to activate measurement for the spot meter</param>
        /// <param name="xcoord">Float containing the distance in pixels from the selected origin to the spot meter X-direction</param>
        /// <param name="ycoord">Float containing the distance in pixels from the selected origin to the spot meter Y-direction</param>
        public void THGSpotGet(Int16 refmode, Int16 index, ref Int16 enable, ref float xcoord, ref float ycoord)
        {
            // Prepare command message to be sent
            Message tx = new Message();

            // Prepare return message
            Message rx = new Message();

            // SubFunction 2 of Function 23 reads a spot.
            tx.Function = 23; //THERMOGRAHIC
            // The request carries refmode and index. The reply carries enable, x and y.
            tx.SubFunction = 2;
            tx.DeviceType = (short)DeviceTypes.IR;
            tx.DeviceId = Id;

            // refmode and index select the spot. They are inputs only and are not returned.
            tx.AddParameter(refmode);
            tx.AddParameter(index);

            // The placeholders must stay in the order Int16, float, float to match the casts at
            // indices 0 to 2.
            rx.AddParameter(enable);

            rx.AddParameter(xcoord);
            rx.AddParameter(ycoord);

            // The spot read uses the longer radiometric wait.
            SDK.SendCommand(server.TCPSocket, tx, ref rx, (server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL));

            // Slot 0 is the enable flag.
            enable = (Int16)rx.Parameters[0];

            // Slots 1 and 2 must be floats. All three ref values are set before the error check.
            xcoord = (float)rx.Parameters[1];
            ycoord = (float)rx.Parameters[2];

            // Update the return code with the right offset relative to 600
            if (rx.ReturnCode != (int)NexusReturnCode.EN_OK)
            {
                // The three ref values have already been overwritten when a device error is
                // raised.
                throw new SDKException((Int16)(rx.ReturnCode + (int)OffsetReturnCodes.NEXUS_TO_SDK));
            }
        }

        /// <summary>
        /// This SDK function adds a spot meter that a certain distance from a reference point in the image
        /// </summary>
        /// <param name="refmode">An int containing the origin for the X and Y coordinates of the spot and ranges from 0-4</param>
        /// <param name="enable">A signed int containing 1 to activate measurement for the spot meter</param>
        /// <param name="xcoord">Float containing the distance in pixels from the selected origin to the spot meter X-direction</param>
        /// <param name="ycoord">Float containing the distance in pixels from the selected origin to the spot meter Y-direction</param>
        /// <param name="index">An int identifier of the spot</param>
        public void THGSpotAdd(Int16 refmode, Int16 enable, float xcoord, float ycoord, ref Int16 index)
        {
            // Prepare command message to be sent
            Message tx = new Message();

            // Prepare return message
            Message rx = new Message();

            // SubFunction 3 creates a spot. The device, not the caller, chooses its index.
            tx.Function = 23; // THERMOGRAHIC
            tx.SubFunction = 3;
            tx.DeviceType = (short)DeviceTypes.IR;
            tx.DeviceId = Id;

            // There is no index in the request, unlike THGSpotSet.
            tx.AddParameter(refmode);
            tx.AddParameter(enable);
            tx.AddParameter(xcoord);
            tx.AddParameter(ycoord);

            // The index ref is an output only. Its incoming value just types the reply slot as
            // Int16.
            rx.AddParameter(index);

            // Creating a spot uses the longer radiometric wait.
            SDK.SendCommand(server.TCPSocket, tx, ref rx, (server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL));

            // The assigned index is returned even if the return code then signals failure, so it
            // is meaningful only when no exception follows.
            index = (short)rx.Parameters[0];

            // Update the return code with the right offset relative to 600
            if (rx.ReturnCode != (int)NexusReturnCode.EN_OK)
            {
                // On error the index just assigned should not be used to address a spot.
                throw new SDKException((Int16)(rx.ReturnCode + (int)OffsetReturnCodes.NEXUS_TO_SDK));
            }
        }

        /// <summary>
        /// Removes a spot meter from an IlmImageBuffer
        /// </summary>
        /// <param name="refmode">An int containing the origin for the X and Y coordinates of the spot and ranges from 0-4</param>
        /// <param name="index">An int identifier of spot meter</param>
        public void THGSpotRemove(Int16 refmode, Int16 index)
        {

            // Prepare command message to be sent
            Message tx = new Message();

            // Prepare return message
            Message rx = new Message();

            // SubFunction 4 removes a spot. The spot is addressed by the same refmode and index
            // pair used to set and read it.
            tx.Function = 23; // THERMOGRAHIC 
            tx.SubFunction = 4;
            tx.DeviceType = (short)DeviceTypes.IR;
            tx.DeviceId = Id;

            // refmode is sent together with index because index numbering is scoped per origin.
            tx.AddParameter(refmode);
            tx.AddParameter(index);

            // Removal uses the longer radiometric wait. There is no reply payload.
            SDK.SendCommand(server.TCPSocket, tx, ref rx, (server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL));

            // Update the return code with the right offset relative to 600
            if (rx.ReturnCode != (int)NexusReturnCode.EN_OK)
            {
                // Removing a non-existent index is reported only through the device return code.
                throw new SDKException((Int16)(rx.ReturnCode + (int)OffsetReturnCodes.NEXUS_TO_SDK));
            }
        }

        /// <summary>
        /// Gets the number of spot meters in an IlmImageBuffer. If the input refMode is analysispage then the number of 
        /// spot meters contained in the analysispage will be returned. When refMode is signalprocessing or localprocessing 
        /// it will depend on what the IP-core setting is. If the IP-core setting is set to NONE, which is default, the number
        /// of spot meters on the analysis page will be returned from signalprocessing. If IP-core settings is BASE or EXP1, the 
        /// number of spot meters local to the signalprocessing or localprocessing is returned
        /// </summary>
        /// <param name="refmode">An int containing the origin for the X and Y coordinates of the spot and ranges from 0-4</param>
        /// <param name="count">An int containing the number of spot meters</param>
        public void THGSpotCountGet(Int16 refmode, ref Int16 count)
        {
            // Prepare command message to be sent
            Message tx = new Message();

            // Prepare return message
            Message rx = new Message();

            // SubFunction 5 returns the spot count for one refmode.
            tx.Function = 23; //THERMOGRAHIC
            tx.SubFunction = 5;
            tx.DeviceType = (short)DeviceTypes.IR;
            tx.DeviceId = Id;

            // The count depends on refmode, as the summary above describes.
            tx.AddParameter(refmode);

            // The placeholder is a single Int16 slot.
            rx.AddParameter(count);

            // The count query uses the longer radiometric wait.
            SDK.SendCommand(server.TCPSocket, tx, ref rx, (server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL));

            // A count of zero is a valid reply and is returned without error.
            count = (short)rx.Parameters[0];

            // Update the return code with the right offset relative to 600
            if (rx.ReturnCode != (int)NexusReturnCode.EN_OK)
            {
                // The count has already been overwritten when a device error is raised.
                throw new SDKException((Int16)(rx.ReturnCode + (int)OffsetReturnCodes.NEXUS_TO_SDK));
            }
        }

        /// <summary>
        /// Gets the Index of the IP-Core Spotmeter that corresponds to the idInOSD parameter
        /// </summary>
        /// <param name="idinosd">An int containing the the spot meter reference in the OSD</param>
        /// <param name="index">An int containing the IP-core spot meter that corresponds to the idInOSD parameter</param>
        public void THGGeoSpotIndexFromOSDGet(Int16 idinosd, ref Int16 index)
        {
            // Prepare command message to be sent
            Message tx = new Message();

            // Prepare return message
            Message rx = new Message();

            // SubFunction 6 maps an on-screen spot id to its processing index.
            tx.Function = 23; //THERMOGRAHIC
            // SubFunction 7 performs the inverse mapping.
            tx.SubFunction = 6;
            tx.DeviceType = (short)DeviceTypes.IR;
            tx.DeviceId = Id;

            // Only the on-screen id is sent. No refmode is involved in this lookup.
            tx.AddParameter(idinosd);

            // The reply is a single Int16 slot.
            rx.AddParameter(index);

            // This lookup uses the longer radiometric wait.
            SDK.SendCommand(server.TCPSocket, tx, ref rx, (server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL));

            // The index is written before the return code check.
            index = (Int16)rx.Parameters[0];

            // Update the return code with the right offset relative to 600
            if (rx.ReturnCode != (int)NexusReturnCode.EN_OK)
            {
                // An unknown on-screen id is reported only through this device error.
                throw new SDKException((Int16)(rx.ReturnCode + (int)OffsetReturnCodes.NEXUS_TO_SDK));
            }
        }

        /// <summary>
        ///  Gets the Spotmeter ID (number) in the OSD for a specified Spotmeter index. The index numbers for the Spotmeters are assigned as follows: 1 - mandatory; 2 - 10 analysis; 11 - 20 local analysis
        /// </summary>
        /// <param name="index">An int containing the Spot meter index. Numbers are from 1-20</param>
        /// <param name="idinosd">An int containing the spot meter reference in the OSD</param>
        public void THGGeoSpotOSDIdGet(Int16 index, ref Int16 idinosd)
        {
            // Prepare command message to be sent
            Message tx = new Message();

            // Prepare return message
            Message rx = new Message();

            // SubFunction 7 is the inverse of SubFunction 6. It takes a spot index and returns its
            // on-screen id.
            tx.Function = 23; //THERMOGRAHIC
            tx.SubFunction = 7;
            tx.DeviceType = (short)DeviceTypes.IR;
            tx.DeviceId = Id;

            // The index goes out alone. The documentation above gives 1 to 20 as its range, which
            // is not checked here.
            tx.AddParameter(index);

            // The reply is a single Int16 slot.
            rx.AddParameter(idinosd);

            // This lookup uses the longer radiometric wait.
            SDK.SendCommand(server.TCPSocket, tx, ref rx, (server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL));

            // The on-screen id is written before the return code check.
            idinosd = (short)rx.Parameters[0];

            // Update the return code with the right offset relative to 600
            if (rx.ReturnCode != (int)NexusReturnCode.EN_OK)
            {
                // An out-of-range index is reported only through this device error.
                throw new SDKException((Int16)(rx.ReturnCode + (int)OffsetReturnCodes.NEXUS_TO_SDK));
            }
        }

        /// <summary>
        /// This SDK function sets a dynamic box based on a reference point in the image
        /// </summary>
        /// <param name="refmode">An int containing the origin for the X and Y coordinates of the spot and ranges from 0-4</param>
        /// <param name="index">An int identifier of dynamic box</param>
        /// <param name="enable">An int containing 1 to activate the measurement for the dynamic box and 0 for false</param>
        /// <param name="xcoord">A float containing the horizontal location of the cornerupper left cornerof the box relative to the reference point in the image</param>
        /// <param name="ycoord">A float containing the vertical location of the cornerupper left cornerof the box relative to the reference point in the image</param>
        /// <param name="width">A float containing the width in pixels of the box</param>
        /// <param name="height">A float containing the height in pixels of the box</param>
        public void THGBoxSet(Int16 refmode, Int16 index, Int16 enable, float xcoord, float ycoord, float width, float height)
        {
            // Prepare command message to be sent
            Message tx = new Message();

            // Prepare return message
            Message rx = new Message();

            // SubFunction 8 updates an existing box.
            tx.Function = 23; // THERMOGRAHIC 
            // Boxes mirror spots and add width and height to the coordinates.
            tx.SubFunction = 8;
            tx.DeviceType = (short)DeviceTypes.IR;
            tx.DeviceId = Id;

            // The parameter order refmode, index, enable, x, y, width, height is positional.
            tx.AddParameter(refmode);
            tx.AddParameter(index);
            tx.AddParameter(enable);
            tx.AddParameter(xcoord);
            tx.AddParameter(ycoord);
            // Width and height are floats in pixels. Zero or negative sizes are not filtered on
            // the client.
            tx.AddParameter(width);
            tx.AddParameter(height);

            // Box updates use the longer radiometric wait.
            SDK.SendCommand(server.TCPSocket, tx, ref rx, (server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL));

            // Update the return code with the right offset relative to 600
            if (rx.ReturnCode != (int)NexusReturnCode.EN_OK)
            {
                // Any rejected geometry is reported only through this code.
                throw new SDKException((Int16)(rx.ReturnCode + (int)OffsetReturnCodes.NEXUS_TO_SDK));
            }
        }

        /// <summary>
        /// This SDK function gets a dynamic box based on a reference point in the image
        /// </summary>
        /// <param name="refmode">An int containing the origin for the X and Y coordinates of the spot and ranges from 0-4</param>
        /// <param name="index">An int identifier of dynamic box</param>
        /// <param name="enable">An int containing 1 to activate the measurement for the dynamic box and 0 for false</param>
        /// <param name="xcoord">A float containing the horizontal location of the cornerupper left cornerof the box relative to the reference point in the image</param>
        /// <param name="ycoord">A float containing the vertical location of the cornerupper left cornerof the box relative to the reference point in the image</param>
        /// <param name="width">A float containing the width in pixels of the box</param>
        /// <param name="height">A float containing the height in pixels of the box</param>
        public void THGBoxGet(Int16 refmode, Int16 index, ref Int16 enable, ref float xcoord, ref float ycoord, ref float width, ref float height)
        {
            // Prepare command message to be sent
            Message tx = new Message();

            // Prepare return message
            Message rx = new Message();

            // SubFunction 9 reads a box back in the same field order that THGBoxSet writes.
            tx.Function = 23; // THERMOGRAHIC 
            tx.SubFunction = 9;
            tx.DeviceType = (short)DeviceTypes.IR;
            tx.DeviceId = Id;

            // refmode and index select the box. They are not returned.
            tx.AddParameter(refmode);
            tx.AddParameter(index);

            // The placeholders must stay in the order one Int16 then four floats, to match the
            // casts at indices 0 to 4.
            rx.AddParameter(enable);
            rx.AddParameter(xcoord);
            rx.AddParameter(ycoord);
            rx.AddParameter(width);
            rx.AddParameter(height);

            // The box read uses the longer radiometric wait.
            SDK.SendCommand(server.TCPSocket, tx, ref rx, (server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL));

            // Slot 0 is the enable flag.
            enable = (Int16)rx.Parameters[0];

            // Slots 1 to 4 are x, y, width and height. All are assigned before the return code is
            // checked.
            xcoord = (float)rx.Parameters[1];
            ycoord = (float)rx.Parameters[2];
            width = (float)rx.Parameters[3];
            height = (float)rx.Parameters[4];

            // Update the return code with the right offset relative to 600
            if (rx.ReturnCode != (int)NexusReturnCode.EN_OK)
            {
                // The five ref values have already been overwritten when a device error is raised.
                throw new SDKException((Int16)(rx.ReturnCode + (int)OffsetReturnCodes.NEXUS_TO_SDK));
            }
        }

        /// <summary>
        /// This SDK function adds a dynamic box based on a reference point in the image
        /// </summary>
        /// <param name="refmode">An int containing the origin for the X and Y coordinates of the spot and ranges from 0-4</param>
        /// <param name="enable">An int containing 1 to activate the measurement for the dynamic box and 0 for false</param>
        /// <param name="xcoord">A float containing the horizontal location of the cornerupper left cornerof the box relative to the reference point in the image</param>
        /// <param name="ycoord">A float containing the vertical location of the cornerupper left cornerof the box relative to the reference point in the image</param>
        /// <param name="width">A float containing the width in pixels of the box</param>
        /// <param name="height">A float containing the height in pixels of the box</param>
        /// <param name="index">An int identifier of dynamic box</param>
        public void THGBoxAdd(Int16 refmode, Int16 enable, float xcoord, float ycoord, float width, float height, ref Int16 index)
        {
            // Prepare command message to be sent
            Message tx = new Message();

            // Prepare return message
            Message rx = new Message();

            // SubFunction 10 creates a box, and the device assigns its index.
            tx.Function = 23; // THERMOGRAHIC
            tx.SubFunction = 10;
            tx.DeviceType = (short)DeviceTypes.IR;
            tx.DeviceId = Id;

            // The request has no index, unlike THGBoxSet.
            tx.AddParameter(refmode);
            tx.AddParameter(enable);
            tx.AddParameter(xcoord);
            tx.AddParameter(ycoord);
            tx.AddParameter(width);
            // The geometry fields follow the same order as in THGBoxSet, minus the index.
            tx.AddParameter(height);

            // The index ref is an output only.
            rx.AddParameter(index);

            // Creating a box uses the longer radiometric wait.
            SDK.SendCommand(server.TCPSocket, tx, ref rx, (server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL));

            // The new index is assigned even when an error follows.
            index = (Int16)rx.Parameters[0];

            // Update the return code with the right offset relative to 600
            if (rx.ReturnCode != (int)NexusReturnCode.EN_OK)
            {
                // On error the index just assigned should not be used to address a box.
                throw new SDKException((Int16)(rx.ReturnCode + (int)OffsetReturnCodes.NEXUS_TO_SDK));
            }
        }

        /// <summary>
        /// This SDK function removes a dynamic box that you have set
        /// </summary>
        /// <param name="refmode">An int containing the origin for the X and Y coordinates of the spot and ranges from 0-4</param>
        /// <param name="index">An int identifier of dynamic box</param>
        public void THGBoxRemove(Int16 refmode, Int16 index)
        {

            // Prepare command message to be sent
            Message tx = new Message();

            // Prepare return message
            Message rx = new Message();

            // SubFunction 11 removes a box by its refmode and index pair.
            tx.Function = 23; //THERMOGRAHIC
            tx.SubFunction = 11;
            tx.DeviceType = (short)DeviceTypes.IR;
            tx.DeviceId = Id;

            // As with spots, the index is interpreted within the given refmode.
            tx.AddParameter(refmode);
            tx.AddParameter(index);

            // Removal uses the longer radiometric wait. There is no reply payload.
            SDK.SendCommand(server.TCPSocket, tx, ref rx, (server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL));

            // Update the return code with the right offset relative to 600
            if (rx.ReturnCode != (int)NexusReturnCode.EN_OK)
            {
                // Removing a non-existent box is reported only through this device error.
                throw new SDKException((Int16)(rx.ReturnCode + (int)OffsetReturnCodes.NEXUS_TO_SDK));
            }
        }

        /// <summary>
        /// Returns the number of boxes in an IlmImageBuffer.
        /// </summary>
        /// <param name="refmode">An int containing the origin for the X and Y coordinates of the spot and ranges from 0-4</param>
        /// <param name="count">An int containing the number of boxes</param>
        public void THGBoxCountGet(Int16 refmode, ref Int16 count)
        {
            // Prepare command message to be sent
            Message tx = new Message();

            // Prepare return message
            Message rx = new Message();

            // SubFunction 12 returns the box count for one refmode.
            tx.Function = 23; //THERMOGRAHIC
            tx.SubFunction = 12;
            tx.DeviceType = (short)DeviceTypes.IR;
            tx.DeviceId = Id;

            // Only refmode is sent.
            tx.AddParameter(refmode);

            // The reply is a single Int16 slot.
            rx.AddParameter(count);

            // The count query uses the longer radiometric wait.
            SDK.SendCommand(server.TCPSocket, tx, ref rx, (server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL));

            // A zero count is returned normally.
            count = (short)rx.Parameters[0];

            // Update the return code with the right offset relative to 600
            if (rx.ReturnCode != (int)NexusReturnCode.EN_OK)
            {
                // The count has already been overwritten when a device error is raised.
                throw new SDKException((Int16)(rx.ReturnCode + (int)OffsetReturnCodes.NEXUS_TO_SDK));
            }
        }

        /// <summary>
        /// Returns the Index of the IP-Core box that corresponds to the idInOSD parameter
        /// </summary>
        /// <param name="idinosd">An int containing the box reference in the OSD</param>
        /// <param name="index">An int containing the IP-core box that corresponds to the idInOSD parameter</param>
        public void THGGeoBoxIndexFromOSDGet(Int16 idinosd, ref Int16 index)
        {
            // Prepare command message to be sent
            Message tx = new Message();

            // Prepare return message
            Message rx = new Message();

            // SubFunction 13 maps an on-screen box id to its processing index. SubFunction 14
            // performs the inverse.
            tx.Function = 23; //THERMOGRAHIC
            tx.SubFunction = 13;
            tx.DeviceType = (short)DeviceTypes.IR;
            tx.DeviceId = Id;

            // Only the on-screen id is sent.
            tx.AddParameter(idinosd);

            // The reply is a single Int16 slot.
            rx.AddParameter(index);

            // This lookup uses the longer radiometric wait.
            SDK.SendCommand(server.TCPSocket, tx, ref rx, (server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL));

            // The index is written before the return code check.
            index = (short)rx.Parameters[0];

            // Update the return code with the right offset relative to 600
            if (rx.ReturnCode != (int)NexusReturnCode.EN_OK)
            {
                // An unknown on-screen id is reported only through this device error.
                throw new SDKException((Int16)(rx.ReturnCode + (int)OffsetReturnCodes.NEXUS_TO_SDK));
            }
        }

        /// <summary>
        ///  Returns the box ID (number) in the OSD for a specified box index.
        /// </summary>
        /// <param name="index">An int containing the box index</param>
        /// <param name="idinosd">An int containing the box reference in the OSD</param>
        public void THGGeoBoxOSDIdGet(Int16 index, ref Int16 idinosd)
        {
            // Prepare command message to be sent
            Message tx = new Message();

            // Prepare return message
            Message rx = new Message();

            // SubFunction 14 returns the on-screen id for a box index.
            tx.Function = 23; //THERMOGRAHIC
            tx.SubFunction = 14;
            tx.DeviceType = (short)DeviceTypes.IR;
            tx.DeviceId = Id;

            // The index goes out alone and is not range-checked on the client.
            tx.AddParameter(index);

            // The reply is a single Int16 slot.
            rx.AddParameter(idinosd);

            // This lookup uses the longer radiometric wait.
            SDK.SendCommand(server.TCPSocket, tx, ref rx, (server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL));

            // The on-screen id is written before the return code check.
            idinosd = (short)rx.Parameters[0];

            // Update the return code with the right offset relative to 600
            if (rx.ReturnCode != (int)NexusReturnCode.EN_OK)
            {
                // An out-of-range index is reported only through this device error.
                throw new SDKException((Int16)(rx.ReturnCode + (int)OffsetReturnCodes.NEXUS_TO_SDK));
            }
        }

        /// <summary>
        /// This SDK function sets whether Ilm Imaging Processor signals an alarm from a spot meter or dynamic box if the temperature exceeds the set value in an alarm
        /// </summary>
        /// <param name="refmode">An int containing the origin for the X and Y coordinates of the spot and ranges from 0-4</param>
        /// <param name="itemtype">An int that defines the function and ranges from 0-2</param>
        /// <param name="index">An int ranges from 0-5 and is the identifier for the spot meter or box</param>
        /// <param name="enable">A signed int containing 1 to activate the alarm func for the selected spot meter or box and 0 for false</param>
        public void THGAlarmEnableSet(Int16 refmode, Int16 itemtype, Int16 index, Int16 enable)
        {
            // Prepare command message to be sent
            Message tx = new Message();

            // Prepare return message
            Message rx = new Message();

            // SubFunctions 15 to 22 and 27 to 31 address an item by the triple refmode, itemtype,
            // index, always sent in that order.
            tx.Function = 23; //THERMOGRAHIC 
            // SubFunction 15 switches alarm evaluation on or off for one item.
            tx.SubFunction = 15;
            tx.DeviceType = (short)DeviceTypes.IR;
            tx.DeviceId = Id;

            // The triple must precede the value in every alarm command. The device reads the
            // fields by position.
            tx.AddParameter(refmode);
            tx.AddParameter(itemtype);
            tx.AddParameter(index);
            // The enable flag is sent as given. Values other than 0 and 1 are left to the device.
            tx.AddParameter(enable);

            // Alarm setters use the longer radiometric wait.
            SDK.SendCommand(server.TCPSocket, tx, ref rx, (server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL));

            // Update the return code with the right offset relative to 600
            if (rx.ReturnCode != (int)NexusReturnCode.EN_OK)
            {
                // An invalid triple is reported only through this device error.
                throw new SDKException((Int16)(rx.ReturnCode + (int)OffsetReturnCodes.NEXUS_TO_SDK));
            }
        }

        /// <summary>
        /// This SDK function returns whether Ilm Imaging Processor signals an alarm from a spot meter or dynamic box if the temperature exceeds the set value in an alarm
        /// </summary>
        /// <param name="refmode">An int containing the origin for the X and Y coordinates of the spot and ranges from 0-4</param>
        /// <param name="itemtype">An int that defines the function and ranges from 0-2</param>
        /// <param name="index">An int ranges from 0-5 and is the identifier for the spot meter or box</param>
        /// <param name="enable">A signed int containing 1 to activate the alarm func for the selected spot meter or box and 0 for false</param>
        public void THGAlarmEnableGet(Int16 refmode, Int16 itemtype, Int16 index, ref Int16 enable)
        {
            // Prepare command message to be sent
            Message tx = new Message();

            // Prepare return message
            Message rx = new Message();

            // SubFunction 16 reads the alarm enable flag for one item.
            tx.Function = 23; //THERMOGRAHIC 
            tx.SubFunction = 16;
            tx.DeviceType = (short)DeviceTypes.IR;
            tx.DeviceId = Id;

            // The triple selects the item and is not echoed back.
            tx.AddParameter(refmode);
            tx.AddParameter(itemtype);
            tx.AddParameter(index);
            // A single Int16 placeholder types the reply.
            rx.AddParameter(enable);

            // This read uses the longer radiometric wait.
            SDK.SendCommand(server.TCPSocket, tx, ref rx, (server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL));

            // The flag is assigned before the return code check.
            enable = (Int16)rx.Parameters[0];

            // Update the return code with the right offset relative to 600
            if (rx.ReturnCode != (int)NexusReturnCode.EN_OK)
            {
                // The flag has already been overwritten when a device error is raised.
                throw new SDKException((Int16)(rx.ReturnCode + (int)OffsetReturnCodes.NEXUS_TO_SDK));
            }
        }

        /// <summary>
        /// This SDK function sets the alarm for a spot meter or dynamic box according to whether the temperature you are measuring is above/equal or below/equal the set temperature in an alarm
        /// </summary>
        /// <param name="refmode">An int containing the origin for the X and Y coordinates of the spot and ranges from 0-4</param>
        /// <param name="itemtype">An int that defines the function and ranges from 0-2</param>
        /// <param name="index">An int ranges from 0-5 and is the identifier for the spot meter or box</param>
        /// <param name="condition">An int that defines either the selected spot or box is above/equal (ALARM_ABOVE_OR_EQUAL) or below/equal (ALARM_BELOW_OR_EQUAL)</param>
        public void THGAlarmConditionTypeSet(Int16 refmode, Int16 itemtype, Int16 index, Int16 condition)
        {
            // Prepare command message to be sent
            Message tx = new Message();

            // Prepare return message
            Message rx = new Message();

            // SubFunction 17 sets the alarm comparison direction for one item.
            tx.Function = 23; //THERMOGRAHIC 
            tx.SubFunction = 17;
            tx.DeviceType = (short)DeviceTypes.IR;
            tx.DeviceId = Id;

            // The usual triple comes first, then the condition code.
            tx.AddParameter(refmode);
            tx.AddParameter(itemtype);
            tx.AddParameter(index);
            // The condition travels as a raw Int16. No enum is enforced here.
            tx.AddParameter(condition);

            // This setter uses the longer radiometric wait.
            SDK.SendCommand(server.TCPSocket, tx, ref rx, (server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL));

            // Update the return code with the right offset relative to 600
            if (rx.ReturnCode != (int)NexusReturnCode.EN_OK)
            {
                // An invalid condition is reported only through this device error.
                throw new SDKException((Int16)(rx.ReturnCode + (int)OffsetReturnCodes.NEXUS_TO_SDK));
            }
        }

        /// <summary>
        ///  Returns the alarm condition for a spot meter or dynamic box, whether the temperature you are measuring is above/equal or below/equal the set temperature in an alarm
        /// </summary>
        /// <param name="refmode">An int containing the origin for the X and Y coordinates of the spot and ranges from 0-4</param>
        /// <param name="itemtype">An int that defines the function and ranges from 0-2</param>
        /// <param name="index">An int ranges from 0-5 and is the identifier for the spot meter or box</param>
        /// <param name="condition">An int that defines either the selected spot or box is above/equal (ALARM_ABOVE_OR_EQUAL) or below/equal (ALARM_BELOW_OR_EQUAL)</param>
        public void THGAlarmConditionTypeGet(Int16 refmode, Int16 itemtype, Int16 index, ref Int16 condition)
        {

            // Prepare command message to be sent
            Message tx = new Message();

            // Prepare return message
            Message rx = new Message();

            // SubFunction 18 reads back the comparison direction set by SubFunction 17.
            tx.Function = 23; //THERMOGRAHIC 
            tx.SubFunction = 18;
            tx.DeviceType = (short)DeviceTypes.IR;
            tx.DeviceId = Id;

            // The triple selects the item.
            tx.AddParameter(refmode);
            tx.AddParameter(itemtype);
            tx.AddParameter(index);
            // A single Int16 placeholder types the reply.
            rx.AddParameter(condition);

            // This read uses the longer radiometric wait.
            SDK.SendCommand(server.TCPSocket, tx, ref rx, (server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL));

            // The condition is assigned before the return code check.
            condition = (Int16)rx.Parameters[0];

            // Update the return code with the right offset relative to 600
            if (rx.ReturnCode != (int)NexusReturnCode.EN_OK)
            {
                // The condition has already been overwritten when a device error is raised.
                throw new SDKException((Int16)(rx.ReturnCode + (int)OffsetReturnCodes.NEXUS_TO_SDK));
            }
        }

        /// <summary>
        /// This SDK function sets the temperature threshold for an alarm from a spot meter or dynamic box.
        /// </summary>
        /// <param name="refmode">An int containing the origin for the X and Y coordinates of the spot and ranges from 0-4</param>
        /// <param name="itemtype">An int that defines the function and ranges from 0-2</param>
        /// <param name="index">An int ranges from 0-5 and is the identifier for the spot meter or box</param>
        /// <param name="value">A float that defines the threshold temperature value for the selected spot meter or box</param>
        public void THGAlarmThresholdValueSet(Int16 refmode, Int16 itemtype, Int16 index, float value)
        {
            // Prepare command message to be sent
            Message tx = new Message();

            // Prepare return message
            Message rx = new Message();

            // SubFunction 19 sets the alarm threshold temperature for one item.
            tx.Function = 23; //THERMOGRAHIC 
            tx.SubFunction = 19;
            tx.DeviceType = (short)DeviceTypes.IR;
            tx.DeviceId = Id;

            // The triple comes first, then the threshold.
            tx.AddParameter(refmode);
            tx.AddParameter(itemtype);
            tx.AddParameter(index);
            // The threshold is a float. Its unit follows the device's temperature setting and is
            // not converted here.
            tx.AddParameter(value);

            // This setter uses the longer radiometric wait.
            SDK.SendCommand(server.TCPSocket, tx, ref rx, (server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL));

            // Update the return code with the right offset relative to 600
            if (rx.ReturnCode != (int)NexusReturnCode.EN_OK)
            {
                // An invalid triple or threshold is reported only through this device error.
                throw new SDKException((Int16)(rx.ReturnCode + (int)OffsetReturnCodes.NEXUS_TO_SDK));
            }
        }

        /// <summary>
        /// This SDK function returns the temperature threshold for an alarm from a spot meter or dynamic box.
        /// </summary>
        /// <param name="refmode">An int containing the origin for the X and Y coordinates of the spot and ranges from 0-4</param>
        /// <param name="itemtype">An int that defines the function and ranges from 0-2</param>
        /// <param name="index">An int ranges from 0-5 and is the identifier for the spot meter or box</param>
        /// <param name="value">A float that defines the threshold temperature value for the selected spot meter or box</param>
        public void THGAlarmThresholdValueGet(Int16 refmode, Int16 itemtype, Int16 index, ref float value)
        {
            // Prepare command message to be sent
            Message tx = new Message();

            // Prepare return message
            Message rx = new Message();

            // SubFunction 20 reads back the threshold set by SubFunction 19.
            tx.Function = 23; //THERMOGRAHIC
            tx.SubFunction = 20;
            tx.DeviceType = (short)DeviceTypes.IR;
            tx.DeviceId = Id;

            // The triple selects the item.
            tx.AddParameter(refmode);
            tx.AddParameter(itemtype);
            tx.AddParameter(index);

            // The placeholder is a float to match the cast below.
            rx.AddParameter(value);

            // This read uses the longer radiometric wait.
            SDK.SendCommand(server.TCPSocket, tx, ref rx, (server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL));

            // The reply slot must be a float. An Int16 there would make the unboxing cast throw.
            value = (float)rx.Parameters[0];

            // Update the return code with the right offset relative to 600
            if (rx.ReturnCode != (int)NexusReturnCode.EN_OK)
            {
                // The threshold has already been overwritten when a device error is raised.
                throw new SDKException((Int16)(rx.ReturnCode + (int)OffsetReturnCodes.NEXUS_TO_SDK));
            }
        }

        /// <summary>
        /// This SDK function sets whether you want the maximum, minimum, or average value as a result
        /// </summary>
        /// <param name="refmode">An int containing the origin for the X and Y coordinates of the spot and ranges from 0-4</param>
        /// <param name="itemtype">An int that defines the function and ranges from 0-2</param>
        /// <param name="index">An int ranges from 0-5 and is the identifier for the spot meter or box</param>
        /// <param name="result">An int containing aresult.The parameter values are: 1- Average, 2- MinMaxValue, 3-Median, 4-Mode, 5-Variance, 6-Standard Deviation. Some parameters takes a longer time to complete. REsult only available for boxes.</param>
        public void THGAlarmResultTypeSet(Int16 refmode, Int16 itemtype, Int16 index, Int16 result)
        {
            // Prepare command message to be sent
            Message tx = new Message();

            // Prepare return message
            Message rx = new Message();

            // SubFunction 21 selects the statistic that an item's result reports.
            tx.Function = 23; //THERMOGRAHIC
            tx.SubFunction = 21;
            tx.DeviceType = (short)DeviceTypes.IR;
            tx.DeviceId = Id;

            // The triple comes first, then the result code.
            tx.AddParameter(refmode);
            tx.AddParameter(itemtype);
            tx.AddParameter(index);
            // The result code travels as a raw Int16. Per the documentation above, it applies to
            // boxes only, and slower statistics may take longer on the device.
            tx.AddParameter(result);

            // This setter uses the longer radiometric wait.
            SDK.SendCommand(server.TCPSocket, tx, ref rx, (server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL));

            // Update the return code with the right offset relative to 600
            if (rx.ReturnCode != (int)NexusReturnCode.EN_OK)
            {
                // An unsupported result code is reported only through this device error.
                throw new SDKException((Int16)(rx.ReturnCode + (int)OffsetReturnCodes.NEXUS_TO_SDK));
            }
        }

        /// <summary>
        /// This SDK function returns whether you want the maximum, minimum, or average value as a result
        /// </summary>
        /// <param name="refmode">An int containing the origin for the X and Y coordinates of the spot and ranges from 0-4</param>
        /// <param name="itemtype">An int that defines the function and ranges from 0-2</param>
        /// <param name="index">An int ranges from 0-5 and is the identifier for the spot meter or box</param>
        /// <param name="result">An int containing aresult.The parameter values are: 1- Average, 2- MinMaxValue, 3-Median, 4-Mode, 5-Variance, 6-Standard Deviation. Some parameters takes a longer time to complete. REsult only available for boxes.</param>
        public void THGAlarmResultTypeGet(Int16 refmode, Int16 itemtype, Int16 index, ref Int16 result)
        {
            // Prepare command message to be sent
            Message tx = new Message();

            // Prepare return message
            Message rx = new Message();

            // SubFunction 22 reads back the statistic selected by SubFunction 21.
            tx.Function = 23; //THERMOGRAHIC
            tx.SubFunction = 22;
            tx.DeviceType = (short)DeviceTypes.IR;
            tx.DeviceId = Id;

            // The triple selects the item.
            tx.AddParameter(refmode);
            tx.AddParameter(itemtype);
            tx.AddParameter(index);

            // A single Int16 placeholder types the reply.
            rx.AddParameter(result);

            // This read uses the longer radiometric wait.
            SDK.SendCommand(server.TCPSocket, tx, ref rx, (server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL));

            // The result code is assigned before the return code check.
            result = (Int16)rx.Parameters[0];

            // Update the return code with the right offset relative to 600
            if (rx.ReturnCode != (int)NexusReturnCode.EN_OK)
            {
                // The result code has already been overwritten when a device error is raised.
                throw new SDKException((Int16)(rx.ReturnCode + (int)OffsetReturnCodes.NEXUS_TO_SDK));
            }
        }

        /// <summary>
        /// This SDK function sets the name of a spot meter
        /// </summary>
        /// <param name="refmode">An int containing the origin for the X and Y coordinates of the spot and ranges from 0-4</param>
        /// <param name="index">An int identifier of spot meter</param>
        /// <param name="name">An string containing the name</param>
        public void THGSpotNameSet(Int16 refmode, Int16 index, String name)
        {
            // Prepare command message to be sent
            Message tx = new Message();

            // Prepare return message
            Message rx = new Message();

            // SubFunction 23 names a spot. Naming takes no itemtype; spots and boxes have separate
            // subfunctions.
            tx.Function = 23; //THERMOGRAHIC
            tx.SubFunction = 23;
            tx.DeviceType = (short)DeviceTypes.IR;
            tx.DeviceId = Id;

            // The order is refmode, index, then the name string.
            tx.AddParameter(refmode);
            tx.AddParameter(index);
            // The name is sent as given, with no length or content check here.
            tx.AddParameter(name);

            // Naming uses only the 400 ms margin, unlike the geometry commands.
            SDK.SendCommand(server.TCPSocket, tx, ref rx, (server.Timeout + 400));

            // Update the return code with the right offset relative to 600
            if (rx.ReturnCode != (int)NexusReturnCode.EN_OK)
            {
                // A rejected name is reported only through this device error.
                throw new SDKException((Int16)(rx.ReturnCode + (int)OffsetReturnCodes.NEXUS_TO_SDK));
            }
        }

        /// <summary>
        /// This SDK function gets the name of a spot meter
        /// </summary>
        /// <param name="refmode">An int containing the origin for the X and Y coordinates of the spot and ranges from 0-4</param>
        /// <param name="index">An int identifier of spot meter</param>
        /// <param name="name">An string containing the name</param>
        public void THGSpotNameGet(Int16 refmode, Int16 index, ref String name)
        {
            // Prepare command message to be sent
            Message tx = new Message();

            // Prepare return message
            Message rx = new Message();

            // SubFunction 24 reads a spot name.
            tx.Function = 23; //THERMOGRAHIC 
            tx.SubFunction = 24;
            tx.DeviceType = (short)DeviceTypes.IR;
            tx.DeviceId = Id;

            // refmode and index select the spot.
            tx.AddParameter(refmode);
            tx.AddParameter(index);

            // A single string placeholder types the reply.
            rx.AddParameter(name);

            // Reading the name uses the 400 ms margin.
            SDK.SendCommand(server.TCPSocket, tx, ref rx, (server.Timeout + 400));

            // The name is assigned before the return code check.
            name = (string)rx.Parameters[0];

            // Update the return code with the right offset relative to 600
            if (rx.ReturnCode != (int)NexusReturnCode.EN_OK)
            {
                // The name has already been overwritten when a device error is raised.
                throw new SDKException((Int16)(rx.ReturnCode + (int)OffsetReturnCodes.NEXUS_TO_SDK));
            }
        }

        /// <summary>
        /// This SDK function sets the name of a dynamic box
        /// </summary>
        /// <param name="refmode">An int containing the origin for the X and Y coordinates of the spot and ranges from 0-4</param>
        /// <param name="index">An int identifier of dynamic box</param>
        /// <param name="name">An string containing the name</param>
        public void THGBoxNameSet(Int16 refmode, Int16 index, String name)
        {
            // Prepare command message to be sent
            Message tx = new Message();

            // Prepare return message
            Message rx = new Message();

            // SubFunction 25 names a box, in the same layout as SubFunction 23.
            tx.Function = 23; //THERMOGRAHIC
            tx.SubFunction = 25;
            tx.DeviceType = (short)DeviceTypes.IR;
            tx.DeviceId = Id;

            // The order is refmode, index, then the name string.
            tx.AddParameter(refmode);
            tx.AddParameter(index);
            // The name is sent unchanged.
            tx.AddParameter(name);

            // Naming uses the 400 ms margin.
            SDK.SendCommand(server.TCPSocket, tx, ref rx, (server.Timeout + 400));

            // Update the return code with the right offset relative to 600
            if (rx.ReturnCode != (int)NexusReturnCode.EN_OK)
            {
                // A rejected name is reported only through this device error.
                throw new SDKException((Int16)(rx.ReturnCode + (int)OffsetReturnCodes.NEXUS_TO_SDK));
            }
        }

        /// <summary>
        /// This SDK function gets the name of a dynamic box
        /// </summary>
        /// <param name="refmode">An int containing the origin for the X and Y coordinates of the spot and ranges from 0-4</param>
        /// <param name="index">An int identifier of dynamic box</param>
        /// <param name="name">An string containing the name</param>
        public void THGBoxNameGet(Int16 refmode, Int16 index, ref String name)
        {
            // Prepare command message to be sent
            Message tx = new Message();

            // Prepare return message
            Message rx = new Message();

            // SubFunction 26 reads a box name.
            tx.Function = 23; //THERMOGRAHIC 
            tx.SubFunction = 26;
            tx.DeviceType = (short)DeviceTypes.IR;
            tx.DeviceId = Id;

            // refmode and index select the box.
            tx.AddParameter(refmode);
            tx.AddParameter(index);

            // A single string placeholder types the reply.
            rx.AddParameter(name);

            // Reading the name uses the 400 ms margin.
            SDK.SendCommand(server.TCPSocket, tx, ref rx, (server.Timeout + 400));

            // The name is assigned before the return code check.
            name = (string)rx.Parameters[0];

            // Update the return code with the right offset relative to 600
            if (rx.ReturnCode != (int)NexusReturnCode.EN_OK)
            {
                // The name has already been overwritten when a device error is raised.
                throw new SDKException((Int16)(rx.ReturnCode + (int)OffsetReturnCodes.NEXUS_TO_SDK));
            }
        }

        /// <summary>
        /// This SDK function sets the alarm ID for a spot meter or dynamic box
        /// </summary>
        /// <param name="refmode">An int containing the origin for the X and Y coordinates of the spot and ranges from 0-4</param>
        /// <param name="itemtype">An int that defines the function and ranges from 0-2</param>
        /// <param name="index">An int ranges from 0-5 and is the identifier for the spot meter or box</param>
        /// <param name="alarmid">An int containing the alaram ID</param>
        public void THGAlarmIdSet(Int16 refmode, Int16 itemtype, Int16 index, Int16 alarmid)
        {
            // Prepare command message to be sent
            Message tx = new Message();

            // Prepare return message
            Message rx = new Message();

            // SubFunction 27 assigns an alarm id to an item.
            tx.Function = 23; //THERMOGRAHIC 
            tx.SubFunction = 27;
            tx.DeviceType = (short)DeviceTypes.IR;
            tx.DeviceId = Id;

            // The triple comes first, then the alarm id.
            tx.AddParameter(refmode);
            tx.AddParameter(itemtype);
            tx.AddParameter(index);
            // The alarm id is sent as a raw Int16.
            tx.AddParameter(alarmid);

            // This setter uses the 400 ms margin, not the radiometric wait used by the other alarm
            // commands.
            SDK.SendCommand(server.TCPSocket, tx, ref rx, (server.Timeout + 400));

            // Update the return code with the right offset relative to 600
            if (rx.ReturnCode != (int)NexusReturnCode.EN_OK)
            {
                // An invalid alarm id is reported only through this device error.
                throw new SDKException((Int16)(rx.ReturnCode + (int)OffsetReturnCodes.NEXUS_TO_SDK));
            }
        }

        /// <summary>
        /// This SDK function gets the alarm ID for a spot meter or dynamic box
        /// </summary>
        /// <param name="refmode">An int containing the origin for the X and Y coordinates of the spot and ranges from 0-4</param>
        /// <param name="itemtype">An int that defines the function and ranges from 0-2</param>
        /// <param name="index">An int ranges from 0-5 and is the identifier for the spot meter or box</param>
        /// <param name="alarmid">An int containing the alaram ID</param>
        public void THGAlarmIdGet(Int16 refmode, Int16 itemtype, Int16 index, ref Int16 alarmid)
        {
            // Prepare command message to be sent
            Message tx = new Message();

            // Prepare return message
            Message rx = new Message();

            // SubFunction 28 reads back the alarm id set by SubFunction 27.
            tx.Function = 23; //THERMOGRAHIC 
            tx.SubFunction = 28;
            tx.DeviceType = (short)DeviceTypes.IR;
            tx.DeviceId = Id;

            // The triple selects the item.
            tx.AddParameter(refmode);
            tx.AddParameter(itemtype);
            tx.AddParameter(index);

            // A single Int16 placeholder types the reply.
            rx.AddParameter(alarmid);

            // This read uses the 400 ms margin.
            SDK.SendCommand(server.TCPSocket, tx, ref rx, (server.Timeout + 400));

            // The alarm id is assigned before the return code check.
            alarmid = (short)rx.Parameters[0];

            // Update the return code with the right offset relative to 600
            if (rx.ReturnCode != (int)NexusReturnCode.EN_OK)
            {
                // The alarm id has already been overwritten when a device error is raised.
                throw new SDKException((Int16)(rx.ReturnCode + (int)OffsetReturnCodes.NEXUS_TO_SDK));
            }
        }

        /// <summary>
        /// This SDK function set whether each spot meter or box use your own specific emissivity, distance, and temperature or use the settings you have made for all measurement functions in the connected IR camera
        /// </summary>
        /// <param name="refmode">An int containing the origin for the X and Y coordinates of the spot and ranges from 0-4</param>
        /// <param name="itemtype">An int that defines the function and ranges from 0-2</param>
        /// <param name="index">An int ranges from 0-5 and is the identifier for the spot meter or box</param>
        /// <param name="useparameters">An int that indicates if you use the local object parameters and is 1  or if you use the function and camera parameters and is 0</param>
        public void THGUseLocalObjectParametersSet(Int16 refmode, Int16 itemtype, Int16 index, Int16 useparameters)
        {
            // Prepare command message to be sent
            Message tx = new Message();

            // Prepare return message
            Message rx = new Message();

            // SubFunction 29 chooses per-item or global object parameters.
            tx.Function = 23; //THERMOGRAHIC 
            tx.SubFunction = 29;
            tx.DeviceType = (short)DeviceTypes.IR;
            tx.DeviceId = Id;

            // The triple comes first, then the flag.
            tx.AddParameter(refmode);
            tx.AddParameter(itemtype);
            tx.AddParameter(index);
            // Per the documentation above, 1 selects the item's own values set through SubFunction
            // 31, and 0 selects the camera-wide values.
            tx.AddParameter(useparameters);

            // This setter uses the 400 ms margin.
            SDK.SendCommand(server.TCPSocket, tx, ref rx, (server.Timeout + 400));

            // Update the return code with the right offset relative to 600
            if (rx.ReturnCode != (int)NexusReturnCode.EN_OK)
            {
                // A rejected flag is reported only through this device error.
                throw new SDKException((Int16)(rx.ReturnCode + (int)OffsetReturnCodes.NEXUS_TO_SDK));
            }
        }

        /// <summary>
        /// This SDK function returns whether each spot meter or box use your own specific emissivity, distance, and temperature or use the settings you have made for all measurement functions in the connected IR camera
        /// </summary>
        /// <param name="refmode">An int containing the origin for the X and Y coordinates of the spot and ranges from 0-4</param>
        /// <param name="itemtype">An int that defines the function and ranges from 0-2</param>
        /// <param name="index">An int ranges from 0-5 and is the identifier for the spot meter or box</param>
        /// <param name="useparameters">An int that indicates if you use the local object parameters and is 1  or if you use the function and camera parameters and is 0</param>
        public void THGUseLocalObjectParametersGet(Int16 refmode, Int16 itemtype, Int16 index, ref Int16 useparameters)
        {
            // Prepare command message to be sent
            Message tx = new Message();

            // Prepare return message
            Message rx = new Message();

            // SubFunction 30 reads the flag set by SubFunction 29.
            tx.Function = 23; //THERMOGRAHIC 
            tx.SubFunction = 30;
            tx.DeviceType = (short)DeviceTypes.IR;
            tx.DeviceId = Id;

            // The triple selects the item.
            tx.AddParameter(refmode);
            tx.AddParameter(itemtype);
            tx.AddParameter(index);

            // A single Int16 placeholder types the reply.
            rx.AddParameter(useparameters);

            // This read uses the 400 ms margin.
            SDK.SendCommand(server.TCPSocket, tx, ref rx, (server.Timeout + 400));

            // The flag is assigned before the return code check.
            useparameters = (short)rx.Parameters[0];

            // Update the return code with the right offset relative to 600
            if (rx.ReturnCode != (int)NexusReturnCode.EN_OK)
            {
                // The flag has already been overwritten when a device error is raised.
                throw new SDKException((Int16)(rx.ReturnCode + (int)OffsetReturnCodes.NEXUS_TO_SDK));
            }
        }

        /// <summary>
        /// This SDK function sets the emissivity and distance for a box or spot from an IL IR object or ILM Imaging buffer
        /// </summary>
        /// <param name="refmode">An int containing the origin for the X and Y coordinates of the spot and ranges from 0-4</param>
        /// <param name="itemtype">An int that defines the function and ranges from 0-2</param>
        /// <param name="index">An int ranges from 0-5 and is the identifier for the spot meter or box</param>
        /// <param name="emissivity">A float containing the emissivity of the object. The range is from0,01 - 1.00</param>
        /// <param name="distance">A float containing the distance to the object. Use this only for high temperature measurements.</param>
        /// <param name="temperature">A float containing the temperature of the object</param>
        public void THGLocalObjectParametersSet(Int16 refmode, Int16 itemtype, Int16 index, float emissivity, float distance, float temperature)
        {
            // Prepare command message to be sent
            Message tx = new Message();

            // Prepare return message
            Message rx = new Message();

            // SubFunction 31 stores the item's own emissivity, distance and temperature. The
            // device uses them only while SubFunction 29 has selected local parameters.
            tx.Function = 23; //THERMOGRAHIC 
            tx.SubFunction = 31;
            tx.DeviceType = (short)DeviceTypes.IR;
            tx.DeviceId = Id;

            // The triple comes first, then three floats in the order emissivity, distance,
            // temperature.
            tx.AddParameter(refmode);
            tx.AddParameter(itemtype);
            tx.AddParameter(index);
            // The documentation above gives 0.01 to 1.00 as the emissivity range. It is not
            // checked here, so out-of-range values reach the device.
            tx.AddParameter(emissivity);
            tx.AddParameter(distance);
            // The temperature is sent as a float with no unit conversion.
            tx.AddParameter(temperature);

            // This setter uses the 400 ms margin.
            SDK.SendCommand(server.TCPSocket, tx, ref rx, (server.Timeout + 400));

            // Update the return code with the right offset relative to 600
            if (rx.ReturnCode != (int)NexusReturnCode.EN_OK)
            {
                // Any rejected value is reported only through this offset device code. Nothing is
                // stored locally.
                throw new SDKException((Int16)(rx.ReturnCode + (int)OffsetReturnCodes.NEXUS_TO_SDK));
            }
        }
    }

}
