using System;

namespace VALVOBEX.Nexus.SDK
{
    /// <summary>
    /// In all cases - 
    /// the whole class and all routines must be thread-safe, NO static variables unless appropriate locking is in place
    /// </summary>
    public partial class DLTV : Camera
    {
        /// <summary>
        /// Gets the digital zoom magnification in counts.
        /// </summary>
        /// <param name="magnification">digital zoom magnification</param>
        public void DigitalZoomMagnificationGet(ref float magnification)
        {
            /* Creates the commmand */
            Message message = new Message();
            // The response is given one float slot holding the caller's current value before it is
            // sent, and Parameters[0] is cast back to float afterwards. The seeded type and the
            // cast must stay the same type. The value passed in only fills that slot; on success
            // it is replaced by the camera's reply.
            Message response = new Message();
            // Function selects the command group: 0x01 is zoom here, 0x02 focus, 0x03 iris, and
            // 0x04 filter, enhancer, AGC, gain and brightness. SubFunction numbering restarts at
            // 0x01 in each group.
            message.Function = 0x01;
            // Each Function/SubFunction pair names one command, and every pair in this class is
            // different. A setter and its getter take neighbouring numbers, e.g. 0x1F sets and
            // 0x20 gets the digital zoom percentage. Copying a method without changing this value
            // sends the wrong command.
            message.SubFunction = 0x18;
            // DeviceType 0x0004 is the same in every method of this class. Together with this.Id
            // it addresses the camera on the server.
            message.DeviceType = 0x0004;
            // Both messages are new locals on every call. These methods keep no per-call state in
            // fields or statics, as the class summary requires.
            message.DeviceId = this.Id;
            /* Adds parameters */
            response.AddParameter(magnification);
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Unmarshalls the results */
            magnification = (float)response.Parameters[0];
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                // The server's return code is raised with 600 added, so a ReturnCode of 5 reaches
                // the caller as SDKException 605. The sum is cast to short, which wraps in C#'s
                // default unchecked context: a ReturnCode of 32200 gives 32800, which becomes
                // -32736. Parameters[0] is read before this check, so the caller's magnification
                // has already been overwritten when this throws.
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Sets the max time in seconds until the zoom stops if not commanded to stop or if new command
        /// is not received.
        /// </summary>
        /// <param name="timetostop">max allowed time to keep running, in seconds</param>
        public void ZoomMoveTimeoutSet(short timetostop)
        {
            /* Creates the commmand */
            Message message = new Message();
            // In setters the argument goes into message, not response. The response starts empty
            // and only its ReturnCode is looked at afterwards.
            Message response = new Message();
            message.Function = 0x01;
            // timetostop is sent as given, in seconds per the summary. Zero or negative values are
            // not filtered here, and any rejection arrives only as a nonzero ReturnCode.
            message.SubFunction = 0x19;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Adds parameters */
            message.AddParameter(timetostop);
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                // A zero ReturnCode is the only success signal for a setter; the method then
                // returns with nothing to report.
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Gets the max time in seconds until the zoom stops if not commanded to stop or if new command
        /// is not received.
        /// </summary>
        /// <param name="timetostop">Max allowed time to keep running without a new command.</param>
        public void ZoomMoveTimeoutGet(ref short timetostop)
        {
            /* Creates the commmand */
            Message message = new Message();
            // 0x1A reads back the value that 0x19 in ZoomMoveTimeoutSet writes. The short seeded
            // into the response fixes the slot type that is cast below.
            Message response = new Message();
            message.Function = 0x01;
            message.SubFunction = 0x1A;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Adds parameters */
            response.AddParameter(timetostop);
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Unmarshalls the results */
            timetostop = (short)response.Parameters[0];
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                // timetostop has already been assigned from Parameters[0] when this throws, as in
                // every getter in this class.
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Switches control from the front panel of the camera to the remote, and vice-versa. There must be control from the front panel in order
        /// to send commands remotely to the camera.
        /// </summary>
        public void ZoomSlaveToggle()
        {
            /* Creates the commmand */
            Message message = new Message();
            // A toggle carries no parameter and returns no state. Two successful calls bring
            // control back to where it started, so the caller has to track which side holds
            // control.
            Message response = new Message();
            message.Function = 0x01;
            message.SubFunction = 0x1B;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                // Only the return code comes back. Nothing in this reply tells the caller whether
                // control now sits with the front panel or the remote.
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Enables/disables the digital zoom by setting it to being enables or disables by default on start up.
        /// This command will work in any state and will be enables/disables paying attention to the state of the jumper.
        /// This setting will be persistent, if it can't be persisted a response with an error will be sent.
        /// </summary>
        /// <param name="enable">Determines if the command is enable or not, 1= enables 0=disabled</param>
        public void DigitalZoomEnableSet(short enable)
        {
            /* Creates the commmand */
            Message message = new Message();
            // The digital zoom enable commands 0x1C to 0x1E wait server.Timeout + 1500 instead of
            // + 400. The summary says this setting is persisted and an error is returned when it
            // can't be. With a server.Timeout of 1000 the call waits up to 2500 in the same unit.
            Message response = new Message();
            message.Function = 0x01;
            message.SubFunction = 0x1C;
            message.DeviceType = 0x0004;
            // enable is sent as a 16-bit short. Per the summary, 1 enables and 0 disables; any
            // other value is passed through unchanged, and only ReturnCode reports a refusal.
            message.DeviceId = this.Id;
            /* Adds parameters */
            message.AddParameter(enable);
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 1500);
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Gets wether the digital zoom is enabled or not.
        /// </summary>
        /// <param name="enable">Indicates if the digital zoom is enabled or not</param>
        public void DigitalZoomEnableGet(ref short enable)
        {
            /* Creates the commmand */
            Message message = new Message();
            // This read also waits server.Timeout + 1500, matching the other digital zoom enable
            // commands rather than the + 400 of plain reads.
            Message response = new Message();
            message.Function = 0x01;
            message.SubFunction = 0x1D;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Adds parameters */
            response.AddParameter(enable);
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 1500);
            /* Unmarshalls the results */
            enable = (short)response.Parameters[0];
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                // enable is overwritten from Parameters[0] before this check, so a caught
                // exception leaves it holding the reply's value rather than the caller's.
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Disable/enabled the digital zoom toggling its current state (enable --> disable, disable --> enable). This command will work in any state
        /// and will be enable/disable paying attention to the state of the jumper.
        /// This settings is persistent, a response with an error will be sent if it can't be persisted.
        /// </summary>
        public void DigitalZoomEnableToggle()
        {
            /* Creates the commmand */
            Message message = new Message();
            // Like ZoomSlaveToggle, this sends no value and reads nothing back. Use
            // DigitalZoomEnableGet (0x1D) to learn the state after toggling.
            Message response = new Message();
            message.Function = 0x01;
            message.SubFunction = 0x1E;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 1500);
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                // Per the summary, a failure to persist the toggled setting comes back as an error
                // and is raised here as ReturnCode + 600.
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Sets the digital zoom magnification in percentage.
        /// </summary>
        /// <param name="magnification">digital zoom magnification in percentage</param>
        public void DigitalZoomMagnificationPercentageSet(float magnification)
        {
            /* Creates the commmand */
            Message message = new Message();
            // The percentage is sent as a float. No clamping to 0–100 happens here, so
            // out-of-range values reach the server unchanged.
            Message response = new Message();
            message.Function = 0x01;
            message.SubFunction = 0x1F;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Adds parameters */
            message.AddParameter(magnification);
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Gets the digital zoom magnification in percentage.
        /// </summary>
        /// <param name="magnification">digital zoom magnification in percentage</param>
        public void DigitalZoomMagnificationPercentageGet(ref float magnification)
        {
            /* Creates the commmand */
            Message message = new Message();
            // 0x20 reads what 0x1F writes. Both use a float slot, so the seed and the cast below
            // must stay float.
            Message response = new Message();
            message.Function = 0x01;
            message.SubFunction = 0x20;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Adds parameters */
            response.AddParameter(magnification);
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Unmarshalls the results */
            magnification = (float)response.Parameters[0];
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Sets the zoom lens position in counts.
        /// </summary>
        /// <param name="zoom">zoom count</param>
        public void ZoomCountsLongSet(System.Int32 zoom)
        {
            /* Creates the commmand */
            Message message = new Message();
            // The Long variants carry a 32-bit Int32, from -2,147,483,648 to 2,147,483,647. The
            // parameter's static type picks which AddParameter overload is called, so changing the
            // parameter type changes what is added to the message.
            Message response = new Message();
            message.Function = 0x01;
            message.SubFunction = 0x21;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Adds parameters */
            message.AddParameter(zoom);
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Gets the zoom lens position in counts.
        /// </summary>
        /// <param name="zoom">zoom count</param>
        public void ZoomCountsLongGet(ref System.Int32 zoom)
        {
            /* Creates the commmand */
            Message message = new Message();
            // The seed is an Int32 and the reply is cast to Int32; the two must change together if
            // the width of the count changes.
            Message response = new Message();
            message.Function = 0x01;
            message.SubFunction = 0x22;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Adds parameters */
            response.AddParameter(zoom);
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Unmarshalls the results */
            zoom = (System.Int32)response.Parameters[0];
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Increments zoom lens position for the zoom count incremental percentage.
        /// </summary>
        /// <param name="increment">zoom count incremental percentage</param>
        public void ZoomIncrementPercentage(float increment)
        {
            /* Creates the commmand */
            Message message = new Message();
            // One float increment is sent; its sign and size are not checked here. The summary
            // describes it as a percentage step on the zoom count.
            Message response = new Message();
            message.Function = 0x01;
            message.SubFunction = 0x23;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Adds parameters */
            message.AddParameter(increment);
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /* ------------------ FOCUS GROUP --------------------- */

        /// <summary>
        /// Sets the focus lens position in counts.
        /// </summary>
        /// <param name="focus">focus lens position in counts</param>
        public void FocusCountsSet(short focus)
        {
            /* Creates the commmand */
            Message message = new Message();
            // Focus commands start here under Function 0x02. focus is a short, so positions above
            // 32767 or below -32768 cannot be sent this way; FocusCountsLongSet (0x1D) carries an
            // Int32.
            Message response = new Message();
            message.Function = 0x02;
            message.SubFunction = 0x01;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Adds parameters */
            message.AddParameter(focus);
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Gets the focus lens position in counts.
        /// </summary>
        /// <param name="focus">focus lens position in counts</param>
        public void FocusCountsGet(ref short focus)
        {
            /* Creates the commmand */
            Message message = new Message();
            // 0x02 reads back what 0x01 writes, as a short.
            Message response = new Message();
            message.Function = 0x02;
            message.SubFunction = 0x02;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Adds parameters */
            response.AddParameter(focus);
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Unmarshalls the results */
            focus = (short)response.Parameters[0];
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Sets the focus lens position in percentage.
        /// </summary>
        /// <param name="focus">focus lens position in counts</param>
        public void FocusPercentageSet(float focus)
        {
            /* Creates the commmand */
            Message message = new Message();
            // Percentage and counts are two ways of setting the same focus position: 0x03 takes a
            // float, 0x01 a short, 0x1D an Int32.
            Message response = new Message();
            message.Function = 0x02;
            message.SubFunction = 0x03;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Adds parameters */
            message.AddParameter(focus);
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Gets the focus lens position in percentage.
        /// </summary>
        /// <param name="focus">focus lens position in counts</param>
        public void FocusPercentageGet(ref float focus)
        {
            /* Creates the commmand */
            Message message = new Message();
            // The reply is read as a float, matching the seeded slot.
            Message response = new Message();
            message.Function = 0x02;
            message.SubFunction = 0x04;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Adds parameters */
            response.AddParameter(focus);
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Unmarshalls the results */
            focus = (float)response.Parameters[0];
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Sets the focus change rate in counts/second.
        /// </summary>
        /// <param name="focus_rate">focus change rate in counts/second</param>
        public void FocusChangeRateCountsSet(short focus_rate)
        {
            /* Creates the commmand */
            Message message = new Message();
            // The rate is a short in counts per second; 0x07 takes the same rate as a float
            // percentage.
            Message response = new Message();
            message.Function = 0x02;
            message.SubFunction = 0x05;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Adds parameters */
            message.AddParameter(focus_rate);
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Gets the focus change rate in counts/second.
        /// </summary>
        /// <param name="focus_rate">focus change rate in counts/second</param>
        public void FocusChangeRateCountsGet(ref short focus_rate)
        {
            /* Creates the commmand */
            Message message = new Message();
            // 0x06 pairs with 0x05 and returns a short.
            Message response = new Message();
            message.Function = 0x02;
            message.SubFunction = 0x06;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Adds parameters */
            response.AddParameter(focus_rate);
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Unmarshalls the results */
            focus_rate = (short)response.Parameters[0];
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Sets the focus change rate in percentage.
        /// </summary>
        /// <param name="focus_rate">focus change rate in percentage</param>
        public void FocusChangeRatePercentageSet(float focus_rate)
        {
            /* Creates the commmand */
            Message message = new Message();
            // No range check on the percentage happens here.
            Message response = new Message();
            message.Function = 0x02;
            message.SubFunction = 0x07;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Adds parameters */
            message.AddParameter(focus_rate);
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Gets the focus change rate in percentage.
        /// </summary>
        /// <param name="focus_rate">focus change rate in percentage</param>
        public void FocusChangeRatePercentageGet(ref float focus_rate)
        {
            /* Creates the commmand */
            Message message = new Message();
            // 0x08 pairs with 0x07 and returns a float.
            Message response = new Message();
            message.Function = 0x02;
            message.SubFunction = 0x08;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Adds parameters */
            response.AddParameter(focus_rate);
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Unmarshalls the results */
            focus_rate = (float)response.Parameters[0];
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Allows the focus lens position to move towards the closer focus lens position setting(in counts).
        /// </summary>
        public void FocusCountsIncrement()
        {
            /* Creates the commmand */
            Message message = new Message();
            // Increment and decrement send no step size, only their codes. FocusStop (0x0B) is the
            // matching stop command in this group.
            Message response = new Message();
            message.Function = 0x02;
            message.SubFunction = 0x09;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Allows the focus lens position to move towards the further focus lens position setting(in counts).
        /// </summary>
        public void FocusCountsDecrement()
        {
            /* Creates the commmand */
            Message message = new Message();
            // 0x0A moves the opposite way to 0x09, and also carries no parameter.
            Message response = new Message();
            message.Function = 0x02;
            message.SubFunction = 0x0A;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Stops the moving of the focus lens position (in counts).
        /// </summary>
        public void FocusStop()
        {
            /* Creates the commmand */
            Message message = new Message();
            // The stop for the 0x09 and 0x0A moves. The back focus moves 0x14 and 0x15 have their
            // own stop, 0x16.
            Message response = new Message();
            message.Function = 0x02;
            message.SubFunction = 0x0B;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Toggles if auto focus lens position will be enabled or disabled (in counts).
        /// </summary>
        /// <param name="autofocus">state of the auto focus lens position</param>
        public void AutoFocusSet(short autofocus)
        {
            /* Creates the commmand */
            Message message = new Message();
            // Despite the summary's wording, this sends an explicit state value rather than
            // flipping the current one. Any short is passed through.
            Message response = new Message();
            message.Function = 0x02;
            message.SubFunction = 0x0C;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Adds parameters */
            message.AddParameter(autofocus);
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Gets the state of the auto focus lens position.
        /// </summary>
        /// <param name="autofocus">state of the auto focus lens position</param>
        public void AutoFocusGet(ref short autofocus)
        {
            /* Creates the commmand */
            Message message = new Message();
            Message response = new Message();
            message.Function = 0x02;
            message.SubFunction = 0x0D;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Adds parameters */
            response.AddParameter(autofocus);
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Unmarshalls the results */
            autofocus = (short)response.Parameters[0];
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Moves the focus lens position to a known setting (in counts). This setting will not limit or disable the other settings modes.
        /// </summary>
        public void FocusInfinity()
        {
            /* Creates the commmand */
            Message message = new Message();
            // No parameter is sent; per the summary the other focus modes stay available
            // afterwards.
            Message response = new Message();
            message.Function = 0x02;
            message.SubFunction = 0x0E;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Sends a one time autofocus request, which will calculate the best focus lens position based on the current
        /// image with the current configurations. This command will echo a message after it finished the operation.
        /// The command would only be applicable if autofocus is not enabled.
        /// </summary>
        public void AutoFocusPush()
        {
            /* Creates the commmand */
            Message message = new Message();
            // Per the summary, a push applies only while autofocus is off. This method does not
            // query AutoFocusGet first, so a refused push shows up only through ReturnCode.
            Message response = new Message();
            message.Function = 0x02;
            message.SubFunction = 0x0F;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Sets autofocus sensitivity to different mode ranges.
        /// </summary>
        /// <param name="autofocussensitivity">sensitivity mode</param>
        public void AutoFocusSensitivitySet(short autofocussensitivity)
        {
            /* Creates the commmand */
            Message message = new Message();
            // The sensitivity mode is an unchecked short; valid values are decided by the camera.
            Message response = new Message();
            message.Function = 0x02;
            message.SubFunction = 0x10;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Adds parameters */
            message.AddParameter(autofocussensitivity);
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Gets the sensitivity that autofocus mode ranges set to.
        /// </summary>
        /// <param name="autofocussensitivity">sensitivity mode</param>
        public void AutoFocusSensitivityGet(ref short autofocussensitivity)
        {
            /* Creates the commmand */
            Message message = new Message();
            // 0x11 pairs with 0x10.
            Message response = new Message();
            message.Function = 0x02;
            message.SubFunction = 0x11;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Adds parameters */
            response.AddParameter(autofocussensitivity);
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Unmarshalls the results */
            autofocussensitivity = (short)response.Parameters[0];
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Sets the Autofocus mode. 0 indicates the normal manual focus mode, 1 indicates the auto range mode,
        /// and 2 indicates the temperature stabilized mode.
        /// To use the temperature stabilized, a temperature sensor is required.
        /// </summary>
        /// <param name="autofocusmode">autofocus mode</param>
        public void AutoFocusModeSet(short autofocusmode)
        {
            /* Creates the commmand */
            Message message = new Message();
            // Per the summary, modes are 0, 1 and 2, and mode 2 needs a temperature sensor.
            // Neither the range nor the sensor is checked here, so a problem surfaces only as a
            // nonzero ReturnCode.
            Message response = new Message();
            message.Function = 0x02;
            message.SubFunction = 0x12;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Adds parameters */
            message.AddParameter(autofocusmode);
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Gets the mode which the auto focus lens position is currently set.
        /// </summary>
        /// <param name="autofocusmode">autofocus mode</param>
        public void AutoFocusModeGet(ref short autofocusmode)
        {
            /* Creates the commmand */
            Message message = new Message();
            // 0x13 returns the mode written by 0x12 as a short.
            Message response = new Message();
            message.Function = 0x02;
            message.SubFunction = 0x13;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Adds parameters */
            response.AddParameter(autofocusmode);
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Unmarshalls the results */
            autofocusmode = (short)response.Parameters[0];
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        ///  Allows the focus lens position to move towards the far focus lens position incrementally.
        /// </summary>
        public void BackFocusIncrement()
        {
            /* Creates the commmand */
            Message message = new Message();
            // Back focus has its own increment, decrement and stop codes, 0x14 to 0x16, separate
            // from 0x09 to 0x0B.
            Message response = new Message();
            message.Function = 0x02;
            message.SubFunction = 0x14;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        ///  Allows the focus lens position to move towards the close focus lens position incrementally.
        /// </summary>
        public void BackFocusDecrement()
        {
            /* Creates the commmand */
            Message message = new Message();
            Message response = new Message();
            message.Function = 0x02;
            message.SubFunction = 0x15;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Stops the moving of the focus lens position incrementally.
        /// </summary>
        public void BackFocusStop()
        {
            /* Creates the commmand */
            Message message = new Message();
            // This stops the back focus moves 0x14 and 0x15 only.
            Message response = new Message();
            message.Function = 0x02;
            message.SubFunction = 0x16;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Allows the focus lens position to go into find focus mode. This mode allows the camera to determine the best focus position by analyzing
        /// how the focus changes based on the movement of the focus lens position from close to far or far to close.
        /// </summary>
        public void FocusToNewTargetSet()
        {
            /* Creates the commmand */
            Message message = new Message();
            // Despite the Set in its name, this sends no parameter; it only starts the find-focus
            // mode described above.
            Message response = new Message();
            message.Function = 0x02;
            message.SubFunction = 0x17;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Sets the maximum allowable time in seconds for the focus lens position to run normally manually before stopping
        /// or allowing any new command
        /// </summary>
        /// <param name="timetostop">max allowed time to keep running, in seconds</param>
        public void FocusMoveTimeoutSet(short timetostop)
        {
            /* Creates the commmand */
            Message message = new Message();
            // 0x18 is the focus counterpart of zoom's 0x19. timetostop is sent unchecked, in
            // seconds per the summary.
            Message response = new Message();
            message.Function = 0x02;
            message.SubFunction = 0x18;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Adds parameters */
            message.AddParameter(timetostop);
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Gets the maximum allowable time in seconds for the focus lens position to run normally manually before stopping
        /// or allowing any new command.
        /// </summary>
        /// <param name="timetostop">max allowed time to keep running, in seconds</param>
        public void FocusMoveTimeoutGet(ref short timetostop)
        {
            /* Creates the commmand */
            Message message = new Message();
            // 0x19 pairs with 0x18.
            Message response = new Message();
            message.Function = 0x02;
            message.SubFunction = 0x19;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Adds parameters */
            response.AddParameter(timetostop);
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Unmarshalls the results */
            timetostop = (short)response.Parameters[0];
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Gets the focus metric.
        /// </summary>
        /// <param name="focusmetric">focus metric</param>
        public void FocusMetricGet(ref float focusmetric)
        {
            /* Creates the commmand */
            Message message = new Message();
            // The metric is only read here and comes back as a float.
            Message response = new Message();
            message.Function = 0x02;
            message.SubFunction = 0x1A;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Adds parameters */
            response.AddParameter(focusmetric);
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Unmarshalls the results */
            focusmetric = (float)response.Parameters[0];
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Sets the parameters of the roi when commanded to AUTOFOCUS. This area will be analyzed using an auto focus system
        /// if the camera has that capability.
        /// </summary>
        /// <param name="x">The x coordinate where the origin is located at upper left corner (0,0)</param>
        /// <param name="y">The y coordinate where the origin is located at upper left corner (0,0)</param>
        /// <param name="width">The width of the roi region starting from the point defined by X and Y (including X)</param>
        /// <param name="height">The height of the roi region starting from the point defined by X and Y (including Y)</param>
        public void FocusROIParamsSet(short x, short y, short width, short height)
        {
            /* Creates the commmand */
            Message message = new Message();
            // The ROI commands wait server.Timeout + 800, twice the usual 400 allowance, and carry
            // four short parameters instead of one.
            Message response = new Message();
            message.Function = 0x02;
            message.SubFunction = 0x1B;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Adds parameters */
            message.AddParameter(x);
            // Parameters go on the wire in the order x, y, width, height. FocusROIParamsGet reads
            // Parameters[0] to [3] in the same order, so the two lists have to change together.
            message.AddParameter(y);
            // The doc comments say width and height count from the origin point inclusively. For
            // example, x 10 with width 100 covers columns 10 to 109, and y 0 with height 50 covers
            // rows 0 to 49. Nothing here checks that the region fits the image.
            message.AddParameter(width);
            message.AddParameter(height);
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 800);
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Gets the parameters of the roi when commanded to AUTOFOCUS. This area will be analyzed using auto focus.
        /// </summary>
        /// <param name="x">The x coordinate where the origin is located at upper left corner (0,0)</param>
        /// <param name="y">The y coordinate where the origin is located at upper left corner (0,0)</param>
        /// <param name="width">The width of the roi region starting from the point defined by X and Y (including X)</param>
        /// <param name="height">The height of the roi region starting from the point defined by X and Y (including Y)</param>
        public void FocusROIParamsGet(ref short x, ref short y, ref short width, ref short height)
        {
            /* Creates the commmand */
            Message message = new Message();
            // 0x1C reads the region written by 0x1B and uses the same + 800 allowance.
            Message response = new Message();
            message.Function = 0x02;
            message.SubFunction = 0x1C;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Adds parameters */
            response.AddParameter(x);
            // One short slot is seeded per returned field, in the order they are read below.
            response.AddParameter(y);
            response.AddParameter(width);
            response.AddParameter(height);
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 800);
            /* Unmarshalls the results */
            x = (short)response.Parameters[0];
            // All four ref values are assigned from the reply before ReturnCode is checked. A
            // caller that catches the SDKException must not trust x, y, width or height, because
            // they may already hold the failed reply's contents.
            y = (short)response.Parameters[1];
            width = (short)response.Parameters[2];
            height = (short)response.Parameters[3];
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Sets the focus lens position in counts.
        /// </summary>
        /// <param name="focus">focus lens position in counts</param>
        public void FocusCountsLongSet(System.Int32 focus)
        {
            /* Creates the commmand */
            Message message = new Message();
            // 0x1D is the Int32 form of 0x01 for the same focus position. Values that fit a short
            // can be sent either way.
            Message response = new Message();
            message.Function = 0x02;
            message.SubFunction = 0x1D;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Adds parameters */
            message.AddParameter(focus);
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Gets the focus lens position in counts.
        /// </summary>
        /// <param name="focus">focus lens position in counts</param>
        public void FocusCountsLongGet(ref System.Int32 focus)
        {
            /* Creates the commmand */
            Message message = new Message();
            // The reply is cast to Int32 to match the seeded slot.
            Message response = new Message();
            message.Function = 0x02;
            message.SubFunction = 0x1E;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Adds parameters */
            response.AddParameter(focus);
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Unmarshalls the results */
            focus = (System.Int32)response.Parameters[0];
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Gets Focus availability.
        /// </summary>
        /// <param name="available">indicate focus availability</param>
        public void FocusAvailableGet(ref short available)
        {
            /* Creates the commmand */
            Message message = new Message();
            // Availability comes back as a short; its meaning is set by the camera.
            Message response = new Message();
            message.Function = 0x02;
            message.SubFunction = 0x1F;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Adds parameters */
            response.AddParameter(available);
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Unmarshalls the results */
            available = (short)response.Parameters[0];
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Sets the iris/aperture in counts.
        /// </summary>
        /// <param name="iris">iris/aperture position</param>
        public void IrisCountsSet(short iris)
        {
            /* Creates the commmand */
            Message message = new Message();
            // Iris commands start here under Function 0x03, laid out like focus: counts set/get at
            // 0x01/0x02, percentage at 0x03/0x04, rate at 0x05 to 0x08.
            Message response = new Message();
            message.Function = 0x03;
            message.SubFunction = 0x01;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Adds parameters */
            message.AddParameter(iris);
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Gets the iris/aperture in counts.
        /// </summary>
        /// <param name="iris">iris/aperture position</param>
        public void IrisCountsGet(ref short iris)
        {
            /* Creates the commmand */
            Message message = new Message();
            // 0x02 pairs with 0x01 and returns a short.
            Message response = new Message();
            message.Function = 0x03;
            message.SubFunction = 0x02;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Adds parameters */
            response.AddParameter(iris);
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Unmarshalls the results */
            iris = (short)response.Parameters[0];
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Sets the iris/aperture in percentage.
        /// </summary>
        /// <param name="iris">iris/aperture position percentage</param>
        public void IrisPercentageSet(float iris)
        {
            /* Creates the commmand */
            Message message = new Message();
            // The iris percentage is sent as a float without clamping.
            Message response = new Message();
            message.Function = 0x03;
            message.SubFunction = 0x03;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Adds parameters */
            message.AddParameter(iris);
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Gets the iris/aperture in percentage.
        /// </summary>
        /// <param name="iris">iris/aperture position percentage</param>
        public void IrisPercentageGet(ref float iris)
        {
            /* Creates the commmand */
            Message message = new Message();
            Message response = new Message();
            message.Function = 0x03;
            message.SubFunction = 0x04;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Adds parameters */
            response.AddParameter(iris);
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Unmarshalls the results */
            iris = (float)response.Parameters[0];
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Sets the iris/aperture change rate in counts/second.
        /// </summary>
        /// <param name="iris_rate">iris/aperture position change rate in counts/second</param>
        public void IrisChangeRateCountsSet(short iris_rate)
        {
            /* Creates the commmand */
            Message message = new Message();
            // The rate is a short in counts per second.
            Message response = new Message();
            message.Function = 0x03;
            message.SubFunction = 0x05;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Adds parameters */
            message.AddParameter(iris_rate);
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Gets the iris/aperture change rate in counts/second.
        /// </summary>
        /// <param name="iris_rate">iris/aperture position change rate in counts/second</param>
        public void IrisChangeRateCountsGet(ref short iris_rate)
        {
            /* Creates the commmand */
            Message message = new Message();
            Message response = new Message();
            message.Function = 0x03;
            message.SubFunction = 0x06;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Adds parameters */
            response.AddParameter(iris_rate);
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Unmarshalls the results */
            iris_rate = (short)response.Parameters[0];
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Sets the iris/aperture change rate in percentage.
        /// </summary>
        /// <param name="iris_rate">iris/aperture position change rate in percentage</param>
        public void IrisRatePercentageSet(float iris_rate)
        {
            /* Creates the commmand */
            Message message = new Message();
            // 0x07 takes the rate as a float percentage; 0x08 reads it back.
            Message response = new Message();
            message.Function = 0x03;
            message.SubFunction = 0x07;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Adds parameters */
            message.AddParameter(iris_rate);
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Gets the iris/aperture change rate in percentage.
        /// </summary>
        /// <param name="iris_rate">iris/aperture position change rate in percentage</param>
        public void IrisRatePercentageGet(ref float iris_rate)
        {
            /* Creates the commmand */
            Message message = new Message();
            Message response = new Message();
            message.Function = 0x03;
            message.SubFunction = 0x08;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Adds parameters */
            response.AddParameter(iris_rate);
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Unmarshalls the results */
            iris_rate = (float)response.Parameters[0];
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Allows the iris/aperture position to move towards the open iris/aperture incrementally by the iris/aperture count incremental interval.
        /// </summary>
        public void IrisCountsIncrement()
        {
            /* Creates the commmand */
            Message message = new Message();
            // No interval is sent. Per the summary, the camera moves by its own count increment;
            // IrisStop (0x0B) ends the move.
            Message response = new Message();
            message.Function = 0x03;
            message.SubFunction = 0x09;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Allows the iris/aperture position to move towards the close iris/aperture incrementally by the counts increment given.
        /// </summary>
        public void IrisCountsDecrement()
        {
            /* Creates the commmand */
            Message message = new Message();
            Message response = new Message();
            message.Function = 0x03;
            message.SubFunction = 0x0A;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Stops the moving of the iris/aperture position.
        /// </summary>
        public void IrisStop()
        {
            /* Creates the commmand */
            Message message = new Message();
            // This stops the 0x09 and 0x0A iris moves.
            Message response = new Message();
            message.Function = 0x03;
            message.SubFunction = 0x0B;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Toggles if auto iris/aperture position will be enabled or disabled.
        /// </summary>
        /// <param name="autoiris">state of the auto iris/aperture position</param>
        public void AutoIrisSet(short autoiris)
        {
            /* Creates the commmand */
            Message message = new Message();
            // An explicit state value is sent, as with AutoFocusSet.
            Message response = new Message();
            message.Function = 0x03;
            message.SubFunction = 0x0C;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Adds parameters */
            message.AddParameter(autoiris);
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Gets the state of the auto iris/aperture position.
        /// </summary>
        /// <param name="autoiris">state of the auto iris/aperture position</param>
        public void AutoIrisGet(ref short autoiris)
        {
            /* Creates the commmand */
            Message message = new Message();
            Message response = new Message();
            message.Function = 0x03;
            message.SubFunction = 0x0D;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Adds parameters */
            response.AddParameter(autoiris);
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Unmarshalls the results */
            autoiris = (short)response.Parameters[0];
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Sets the maximum allowable time in seconds until the iris/aperture stops if it has not stopped due to
        /// an internal factor limiting its range and if a new command is not received
        /// </summary>
        /// <param name="timetostop">max allowed time to keep running, in seconds</param>
        public void IrisMoveTimeoutSet(short timetostop)
        {
            /* Creates the commmand */
            Message message = new Message();
            // 0x0E sets the iris timeout; the zoom and focus groups use their own codes for the
            // same idea.
            Message response = new Message();
            message.Function = 0x03;
            message.SubFunction = 0x0E;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Adds parameters */
            message.AddParameter(timetostop);
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Gets the maximum allowable time in seconds until the iris/aperture stops if it has not stopped due to
        /// an internal factor limiting its range and if a new command is not received.
        /// </summary>
        /// <param name="timetostop">max allowed time to keep running, in seconds</param>
        public void IrisMoveTimeoutGet(ref short timetostop)
        {
            /* Creates the commmand */
            Message message = new Message();
            Message response = new Message();
            message.Function = 0x03;
            message.SubFunction = 0x0F;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Adds parameters */
            response.AddParameter(timetostop);
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Unmarshalls the results */
            timetostop = (short)response.Parameters[0];
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Sets the filter position.
        /// </summary>
        /// <param name="filter">filter position</param>
        public void FilterSet(short filter)
        {
            /* Creates the commmand */
            Message message = new Message();
            // Function 0x04 holds filter, enhancer, AGC, gain and brightness, each as a short.
            Message response = new Message();
            message.Function = 0x04;
            message.SubFunction = 0x01;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Adds parameters */
            message.AddParameter(filter);
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Gets the filter position.
        /// </summary>
        /// <param name="filter">filter position</param>
        public void FilterGet(ref short filter)
        {
            /* Creates the commmand */
            Message message = new Message();
            Message response = new Message();
            message.Function = 0x04;
            message.SubFunction = 0x02;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Adds parameters */
            response.AddParameter(filter);
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Unmarshalls the results */
            filter = (short)response.Parameters[0];
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Enable or disable the enhancer mode on camera.
        /// </summary>
        public void EnhancerSet(short filter)
        {
            /* Creates the commmand */
            Message message = new Message();
            // The value sent is the enhancer state, under the parameter name filter; SubFunction
            // 0x03 keeps it apart from FilterSet's 0x01.
            Message response = new Message();
            message.Function = 0x04;
            message.SubFunction = 0x03;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Adds parameters */
            message.AddParameter(filter);
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Gets the enhancer mode on camera.
        /// </summary>
        public void EnhancerGet(ref short enhancer)
        {
            /* Creates the commmand */
            Message message = new Message();
            // 0x04 reads back the enhancer state written by 0x03.
            Message response = new Message();
            message.Function = 0x04;
            message.SubFunction = 0x04;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Adds parameters */
            response.AddParameter(enhancer);
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Unmarshalls the results */
            enhancer = (short)response.Parameters[0];
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Enable or Disable the AGC on camera.
        /// </summary>
        public void AutoGainControlSet(short agc)
        {
            /* Creates the commmand */
            Message message = new Message();
            // AGC uses 0x05 to set and 0x06 to read, with no value check here.
            Message response = new Message();
            message.Function = 0x04;
            message.SubFunction = 0x05;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Adds parameters */
            message.AddParameter(agc);
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Gets the AGC on camera.
        /// </summary>
        public void AutoGainControlGet(ref short agc)
        {
            /* Creates the commmand */
            Message message = new Message();
            Message response = new Message();
            message.Function = 0x04;
            message.SubFunction = 0x06;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Adds parameters */
            response.AddParameter(agc);
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Unmarshalls the results */
            agc = (short)response.Parameters[0];
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Set Gain of camera.
        /// </summary>
        public void GainSet(short gain)
        {
            /* Creates the commmand */
            Message message = new Message();
            // Gain is an unchecked short at 0x07; 0x08 reads it back.
            Message response = new Message();
            message.Function = 0x04;
            message.SubFunction = 0x07;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Adds parameters */
            message.AddParameter(gain);
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Get Gain of camera.
        /// </summary>
        public void GainGet(ref short gain)
        {
            /* Creates the commmand */
            Message message = new Message();
            Message response = new Message();
            message.Function = 0x04;
            message.SubFunction = 0x08;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Adds parameters */
            response.AddParameter(gain);
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Unmarshalls the results */
            gain = (short)response.Parameters[0];
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Set Bright of camera.
        /// </summary>
        public void BrightSet(short bright)
        {
            /* Creates the commmand */
            Message message = new Message();
            // Brightness at 0x09 follows the gain pair and is sent as an unchecked short.
            Message response = new Message();
            message.Function = 0x04;
            message.SubFunction = 0x09;
            message.DeviceType = 0x0004;
            message.DeviceId = this.Id;
            /* Adds parameters */
            message.AddParameter(bright);
            /* Sends the command */
            SDK.SendCommand(server.TCPSocket, message, ref response,
                            server.Timeout + 400);
            /* Check if the command failed */
            if (response.ReturnCode != 0)
            {
                // Like every command in this class, failure reaches the caller only as
                // SDKException(ReturnCode + SDKException.S_BASE).
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
    }
}
