/*
 * Builds and sends control, maintenance and diagnostic requests to one camera over the server
 * connection. Every public method fills a fresh request Message with a function group code, a
 * subfunction number, device type 4 and this camera's Id, then hands it to SDK.SendCommand
 * together with a reply Message passed by ref and a timeout derived from server.Timeout. Set and
 * action methods only put arguments on the request. Get methods seed the reply with placeholders
 * and copy its parameters back into ref arguments. Any nonzero reply code becomes an SDKException.
 * The methods share only server and Id, and the code imposes no order between calls.
 */
namespace VALVOBEX.Nexus.SDK
{
    public partial class DLTV : Camera
    {
        /// <summary>
        /// Writes one float with group 0x000E, subfunction 6. StabilizationParamPercentageGet,
        /// subfunction 7, reads it back. No range check is made on the client side, so a rejected
        /// value only surfaces as a nonzero return code from the reply.
        /// </summary>
        public void StabilizationParamPercentageSet(float stabparampercentage)
        {
            // Each call builds its own request and reply pair and keeps nothing afterwards, so
            // every method here stands alone and depends only on server and Id.
            Message tx = new Message();
            Message rx = new Message();
            // Function picks the command group and SubFunction picks the command inside it. Group
            // 0x000E here spans the stabilization and descintillation commands, subfunctions 6 to
            // 21. Both numbers must match what the receiving side expects for this command.
            tx.Function = 0x000E;
            tx.SubFunction = 6;
            // Device type 4 appears on every request in this file. Together with DeviceId it
            // addresses this camera rather than another device on the same server.
            tx.DeviceType = 4;
            tx.DeviceId = this.Id;
            // Request parameters are appended in call order. This setter sends exactly one, the
            // float argument.
            tx.AddParameter(stabparampercentage);


            // The reply is filled through the ref argument. The timeout is server.Timeout plus
            // 400, the margin most commands here use. The defaults, reset, boot, load and
            // web-settings-set commands use plus 1000, and LongBITResult uses plus 3000.
            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + 400);
            // Zero means success. Any other code is shifted by SDKException.S_BASE and cast to
            // short, so a return code of 3 is reported as S_BASE + 3. In the default unchecked
            // context, a sum outside the short range keeps only its low 16 bits.
            if (rx.ReturnCode != 0) throw new SDKException((short)(rx.ReturnCode + SDKException.S_BASE));

        }

        /// <summary>
        /// Reads the float written by the setter above. The caller's incoming value is never sent;
        /// it only seeds the reply.
        /// </summary>
        public void StabilizationParamPercentageGet(ref float stabparampercentage)
        {
            Message tx = new Message();
            Message rx = new Message();
            tx.Function = 0x000E;
            tx.SubFunction = 7;
            tx.DeviceType = 4;
            tx.DeviceId = this.Id;
            // Here the reply, not the request, receives a parameter. Seeding rx with a float gives
            // it one float entry at index 0, which is read back after SendCommand. The request for
            // this getter carries no parameters.
            rx.AddParameter(stabparampercentage);

            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + 400);
            // The ref argument is assigned before the return code is checked. When the exception
            // is thrown, the caller's variable already holds whatever was at index 0 of the reply.
            // Every getter in this file follows this order.
            stabparampercentage = (float)rx.Parameters[0];
            if (rx.ReturnCode != 0) throw new SDKException((short)(rx.ReturnCode + SDKException.S_BASE));

        }

        /// <summary>
        /// Sends a short mode on subfunction 8, and DescintillationGet reads it on subfunction 9.
        /// The meaning of each mode number is not defined in this code.
        /// </summary>
        public void DescintillationSet(short mode)
        {
            Message tx = new Message();
            Message rx = new Message();
            tx.Function = 0x000E;
            tx.SubFunction = 8;
            tx.DeviceType = 4;
            tx.DeviceId = this.Id;
            tx.AddParameter(mode);

            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + 400);
            if (rx.ReturnCode != 0) throw new SDKException((short)(rx.ReturnCode + SDKException.S_BASE));

        }

        /// <summary>
        /// Same shape as the float getter above, but it seeds and reads a short at index 0.
        /// </summary>
        public void DescintillationGet(ref short mode)
        {
            Message tx = new Message();
            Message rx = new Message();
            tx.Function = 0x000E;
            tx.SubFunction = 9;
            tx.DeviceType = 4;
            tx.DeviceId = this.Id;
            rx.AddParameter(mode);

            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + 400);
            mode = (short)rx.Parameters[0];
            if (rx.ReturnCode != 0) throw new SDKException((short)(rx.ReturnCode + SDKException.S_BASE));

        }

        /// <summary>
        /// Toggle commands carry no parameters. The request holds only the addressing fields, and
        /// the reply is checked only for its return code. Learning the resulting state therefore
        /// takes a separate get call.
        /// </summary>
        public void DescintillationToggle()
        {
            Message tx = new Message();
            Message rx = new Message();
            tx.Function = 0x000E;
            tx.SubFunction = 10;
            tx.DeviceType = 4;
            tx.DeviceId = this.Id;
            


            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + 400);
            if (rx.ReturnCode != 0) throw new SDKException((short)(rx.ReturnCode + SDKException.S_BASE));

        }

        /// <summary>
        /// Subfunction 11 writes the short and DescintillationParameterGet, subfunction 12, reads
        /// it back.
        /// </summary>
        public void DescintillationParameterSet(short parameter)
        {
            Message tx = new Message();
            Message rx = new Message();
            tx.Function = 0x000E;
            tx.SubFunction = 11;
            tx.DeviceType = 4;
            tx.DeviceId = this.Id;
            tx.AddParameter(parameter);

            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + 400);
            if (rx.ReturnCode != 0) throw new SDKException((short)(rx.ReturnCode + SDKException.S_BASE));

        }

        /// <summary>
        /// The seed makes index 0 a short before the reply arrives. The value is read back from
        /// that same index.
        /// </summary>
        public void DescintillationParameterGet(ref short parameter)
        {
            Message tx = new Message();
            Message rx = new Message();
            tx.Function = 0x000E;
            tx.SubFunction = 12;
            tx.DeviceType = 4;
            tx.DeviceId = this.Id;
            rx.AddParameter(parameter);

            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + 400);
            parameter = (short)rx.Parameters[0];
            if (rx.ReturnCode != 0) throw new SDKException((short)(rx.ReturnCode + SDKException.S_BASE));

        }

        /// <summary>
        /// Float pair on subfunctions 13 and 14, built like the stabilization percentage pair but
        /// with its own subfunction numbers.
        /// </summary>
        public void DescintillationLevelPercentageSet(float level)
        {
            Message tx = new Message();
            Message rx = new Message();
            tx.Function = 0x000E;
            tx.SubFunction = 13;
            tx.DeviceType = 4;
            tx.DeviceId = this.Id;
            tx.AddParameter(level);

            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + 400);
            if (rx.ReturnCode != 0) throw new SDKException((short)(rx.ReturnCode + SDKException.S_BASE));

        }

        /// <summary>
        /// Seeds a float placeholder and copies index 0 back into level before the return code is
        /// checked.
        /// </summary>
        public void DescintillationLevelPercentageGet(ref float level)
        {
            Message tx = new Message();
            Message rx = new Message();
            tx.Function = 0x000E;
            tx.SubFunction = 14;
            tx.DeviceType = 4;
            tx.DeviceId = this.Id;
            rx.AddParameter(level);

            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + 400);
            level = (float)rx.Parameters[0];
            if (rx.ReturnCode != 0) throw new SDKException((short)(rx.ReturnCode + SDKException.S_BASE));

        }

        /// <summary>
        /// Short pair on subfunctions 15 and 16. The preset numbers passed here are not validated
        /// locally.
        /// </summary>
        public void DescintillationROIPresetSet(short parameter)
        {
            Message tx = new Message();
            Message rx = new Message();
            tx.Function = 0x000E;
            tx.SubFunction = 15;
            tx.DeviceType = 4;
            tx.DeviceId = this.Id;
            tx.AddParameter(parameter);

            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + 400);
            if (rx.ReturnCode != 0) throw new SDKException((short)(rx.ReturnCode + SDKException.S_BASE));

        }

        /// <summary>
        /// Reads the ROI preset short from index 0 of the reply.
        /// </summary>
        public void DescintillationROIPresetGet(ref short parameter)
        {
            Message tx = new Message();
            Message rx = new Message();
            tx.Function = 0x000E;
            tx.SubFunction = 16;
            tx.DeviceType = 4;
            tx.DeviceId = this.Id;
            rx.AddParameter(parameter);

            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + 400);
            parameter = (short)rx.Parameters[0];
            if (rx.ReturnCode != 0) throw new SDKException((short)(rx.ReturnCode + SDKException.S_BASE));

        }

        /// <summary>
        /// Query only. Subfunction 17 has no matching set command in this file, and the short read
        /// back is whatever the reply holds at index 0.
        /// </summary>
        public void DescintillationFilterAvailableGet(ref short mode)
        {
            Message tx = new Message();
            Message rx = new Message();
            tx.Function = 0x000E;
            tx.SubFunction = 17;
            tx.DeviceType = 4;
            tx.DeviceId = this.Id;
            rx.AddParameter(mode);

            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + 400);
            mode = (short)rx.Parameters[0];
            if (rx.ReturnCode != 0) throw new SDKException((short)(rx.ReturnCode + SDKException.S_BASE));

        }

        /// <summary>
        /// Subfunctions 18, 19 and 20 form a set/get/toggle trio parallel to DescintillationSet,
        /// Get and Toggle on 8, 9 and 10. The code does not link the two trios, and each sends only
        /// its own subfunction.
        /// </summary>
        public void DescintillationOnOffSet(short mode)
        {
            Message tx = new Message();
            Message rx = new Message();
            tx.Function = 0x000E;
            tx.SubFunction = 18;
            tx.DeviceType = 4;
            tx.DeviceId = this.Id;
            tx.AddParameter(mode);

            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + 400);
            if (rx.ReturnCode != 0) throw new SDKException((short)(rx.ReturnCode + SDKException.S_BASE));

        }

        /// <summary>
        /// Reads the on/off short from index 0, assigning it before the return code check.
        /// </summary>
        public void DescintillationOnOffGet(ref short mode)
        {
            Message tx = new Message();
            Message rx = new Message();
            tx.Function = 0x000E;
            tx.SubFunction = 19;
            tx.DeviceType = 4;
            tx.DeviceId = this.Id;
            rx.AddParameter(mode);

            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + 400);
            mode = (short)rx.Parameters[0];
            if (rx.ReturnCode != 0) throw new SDKException((short)(rx.ReturnCode + SDKException.S_BASE));

        }

        /// <summary>
        /// No parameters. Success is known only from a zero return code.
        /// </summary>
        public void DescintillationOnOffToggle()
        {
            Message tx = new Message();
            Message rx = new Message();
            tx.Function = 0x000E;
            tx.SubFunction = 20;
            tx.DeviceType = 4;
            tx.DeviceId = this.Id;
           

            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + 400);
            if (rx.ReturnCode != 0) throw new SDKException((short)(rx.ReturnCode + SDKException.S_BASE));

        }

        /// <summary>
        /// Subfunction 21 is the highest number used in group 0x000E. Like the other toggles, it
        /// sends no value and returns none.
        /// </summary>
        public void StabilizationModeToggle()
        {
            Message tx = new Message();
            Message rx = new Message();
            tx.Function = 0x000E;
            tx.SubFunction = 21;
            tx.DeviceType = 4;
            tx.DeviceId = this.Id;
           

            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + 400);
            if (rx.ReturnCode != 0) throw new SDKException((short)(rx.ReturnCode + SDKException.S_BASE));

        }

        /// <summary>
        /// Group 0x000F holds the defaults, reset, info and boot commands. This action sends no
        /// parameters and, unlike the plain reads, allows server.Timeout plus 1000.
        /// </summary>
        public void CameraDefaultsSet()
        {
            Message tx = new Message();
            Message rx = new Message();
            tx.Function = 0x000F;
            tx.SubFunction = 1;
            tx.DeviceType = 4;
            tx.DeviceId = this.Id;


            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + 1000);
            if (rx.ReturnCode != 0) throw new SDKException((short)(rx.ReturnCode + SDKException.S_BASE));

        }

        /// <summary>
        /// Differs from CameraDefaultsSet only by subfunction 2. It has the same empty request and
        /// the same longer timeout.
        /// </summary>
        public void CameraDefaultsRestore()
        {
            Message tx = new Message();
            Message rx = new Message();
            tx.Function = 0x000F;
            tx.SubFunction = 2;
            tx.DeviceType = 4;
            tx.DeviceId = this.Id;


            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + 1000);
            if (rx.ReturnCode != 0) throw new SDKException((short)(rx.ReturnCode + SDKException.S_BASE));

        }

        /// <summary>
        /// Subfunction 3 with no parameters. A failure is reported only through the return code.
        /// </summary>
        public void CameraReset()
        {
            Message tx = new Message();
            Message rx = new Message();
            tx.Function = 0x000F;
            tx.SubFunction = 3;
            tx.DeviceType = 4;
            tx.DeviceId = this.Id;


            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + 1000);
            if (rx.ReturnCode != 0) throw new SDKException((short)(rx.ReturnCode + SDKException.S_BASE));

        }

        /// <summary>
        /// The only read in group 0x000F that keeps the shorter plus-400 margin. It returns a
        /// single string from index 0.
        /// </summary>
        public void CameraInfoGet(ref string info)
        {
            Message tx = new Message();
            Message rx = new Message();
            tx.Function = 0x000F;
            tx.SubFunction = 4;
            tx.DeviceType = 4;
            tx.DeviceId = this.Id;
            // The caller's current string is the seed. Only its position matters, because the
            // reply string is read from index 0 afterwards.
            rx.AddParameter(info);

            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + 400);
            info = (string)rx.Parameters[0];
            if (rx.ReturnCode != 0) throw new SDKException((short)(rx.ReturnCode + SDKException.S_BASE));

        }

        /// <summary>
        /// BootFromSet on subfunction 5 and BootFromGet on subfunction 6 move one short. Both use
        /// the plus-1000 margin.
        /// </summary>
        public void BootFromSet(short bootfrom)
        {
            Message tx = new Message();
            Message rx = new Message();
            tx.Function = 0x000F;
            tx.SubFunction = 5;
            tx.DeviceType = 4;
            tx.DeviceId = this.Id;
            tx.AddParameter(bootfrom);

            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + 1000);
            if (rx.ReturnCode != 0) throw new SDKException((short)(rx.ReturnCode + SDKException.S_BASE));

        }

        /// <summary>
        /// Seeds a short and reads the boot source back from index 0.
        /// </summary>
        public void BootFromGet(ref short bootfrom)
        {
            Message tx = new Message();
            Message rx = new Message();
            tx.Function = 0x000F;
            tx.SubFunction = 6;
            tx.DeviceType = 4;
            tx.DeviceId = this.Id;
            rx.AddParameter(bootfrom);

            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + 1000);
            bootfrom = (short)rx.Parameters[0];
            if (rx.ReturnCode != 0) throw new SDKException((short)(rx.ReturnCode + SDKException.S_BASE));

        }

        /// <summary>
        /// Subfunction 7 sends nothing and waits up to server.Timeout plus 1000 for the return
        /// code.
        /// </summary>
        public void LoadFromUser()
        {
            Message tx = new Message();
            Message rx = new Message();
            tx.Function = 0x000F;
            tx.SubFunction = 7;
            tx.DeviceType = 4;
            tx.DeviceId = this.Id;
          

            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + 1000);
            if (rx.ReturnCode != 0) throw new SDKException((short)(rx.ReturnCode + SDKException.S_BASE));

        }

        /// <summary>
        /// Group 0x0010 carries two short set/get pairs: wiper on subfunctions 1 and 2, washer on 3
        /// and 4.
        /// </summary>
        public void WiperSet(short wiper)
        {
            Message tx = new Message();
            Message rx = new Message();
            tx.Function = 0x0010;
            tx.SubFunction = 1;
            tx.DeviceType = 4;
            tx.DeviceId = this.Id;
            tx.AddParameter(wiper);

            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + 400);
            if (rx.ReturnCode != 0) throw new SDKException((short)(rx.ReturnCode + SDKException.S_BASE));

        }

        /// <summary>
        /// Reads the wiper short from index 0 of the reply.
        /// </summary>
        public void WiperGet(ref short wiper)
        {
            Message tx = new Message();
            Message rx = new Message();
            tx.Function = 0x0010;
            tx.SubFunction = 2;
            tx.DeviceType = 4;
            tx.DeviceId = this.Id;
            rx.AddParameter(wiper);

            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + 400);
            wiper = (short)rx.Parameters[0];
            if (rx.ReturnCode != 0) throw new SDKException((short)(rx.ReturnCode + SDKException.S_BASE));

        }

        /// <summary>
        /// Same layout as WiperSet, on subfunction 3.
        /// </summary>
        public void WasherSet(short washer)
        {
            Message tx = new Message();
            Message rx = new Message();
            tx.Function = 0x0010;
            tx.SubFunction = 3;
            tx.DeviceType = 4;
            tx.DeviceId = this.Id;
            tx.AddParameter(washer);

            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + 400);
            if (rx.ReturnCode != 0) throw new SDKException((short)(rx.ReturnCode + SDKException.S_BASE));

        }

        /// <summary>
        /// Reads the washer short from index 0, subfunction 4.
        /// </summary>
        public void WasherGet(ref short washer)
        {
            Message tx = new Message();
            Message rx = new Message();
            tx.Function = 0x0010;
            tx.SubFunction = 4;
            tx.DeviceType = 4;
            tx.DeviceId = this.Id;
            rx.AddParameter(washer);

            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + 400);
            washer = (short)rx.Parameters[0];
            if (rx.ReturnCode != 0) throw new SDKException((short)(rx.ReturnCode + SDKException.S_BASE));

        }

        /// <summary>
        /// Group 0x0011, subfunction 1. Four float slots are seeded in the order left, right, top,
        /// bottom and read back from indices 0 to 3 in that same order. Reordering the seeds
        /// without reordering the reads would hand values to the wrong edges.
        /// </summary>
        public void CropConfigGet(ref float left, ref float right, ref float top, ref float bottom)
        {
            Message tx = new Message();
            Message rx = new Message();
            tx.Function = 0x0011;
            tx.SubFunction = 1;
            tx.DeviceType = 4;
            tx.DeviceId = this.Id;
            rx.AddParameter(left);
            rx.AddParameter(right);
            rx.AddParameter(top);
            rx.AddParameter(bottom);

            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + 400);
            left = (float)rx.Parameters[0];
            right = (float)rx.Parameters[1];
            top = (float)rx.Parameters[2];
            bottom = (float)rx.Parameters[3];
            if (rx.ReturnCode != 0) throw new SDKException((short)(rx.ReturnCode + SDKException.S_BASE));

        }

        /// <summary>
        /// Subfunction 2 of group 0x0011 returns a single string from index 0.
        /// </summary>
        public void VideoSnapshotURLGet(ref string url)
        {
            Message tx = new Message();
            Message rx = new Message();
            tx.Function = 0x0011;
            tx.SubFunction = 2;
            tx.DeviceType = 4;
            tx.DeviceId = this.Id;
            rx.AddParameter(url);

            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + 400);
            url = (string)rx.Parameters[0];
            if (rx.ReturnCode != 0) throw new SDKException((short)(rx.ReturnCode + SDKException.S_BASE));

        }

        /// <summary>
        /// 0x12 has the same value as 0x0012. This is the only getter here that seeds and reads an
        /// int.
        /// </summary>
        public void RangeGet(ref int range)
        {
            Message tx = new Message();
            Message rx = new Message();
            tx.Function = 0x12;
            tx.SubFunction = 1;
            tx.DeviceType = 4;
            tx.DeviceId = this.Id;
            rx.AddParameter(range);

            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + 400);
            range = (int)rx.Parameters[0];
            if (rx.ReturnCode != 0) throw new SDKException((short)(rx.ReturnCode + SDKException.S_BASE));

        }

        /// <summary>
        /// Group 0x13 mixes preset commands (subfunctions 1, 2, 5 and 6) with raw pass-through
        /// commands (3, 4, 7 and 8). This one sends the preset index as a short, with no range
        /// check.
        /// </summary>
        public void PresetStore(short index)
        {
            Message tx = new Message();
            Message rx = new Message();
            tx.Function = 0x13;
            tx.SubFunction = 1;
            tx.DeviceType = 4;
            tx.DeviceId = this.Id;

            tx.AddParameter(index);

            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + 400);
            if (rx.ReturnCode != 0) throw new SDKException((short)(rx.ReturnCode + SDKException.S_BASE));

        }

        /// <summary>
        /// Identical to PresetStore except for subfunction 2.
        /// </summary>
        public void PresetGoto(short index)
        {
            Message tx = new Message();
            Message rx = new Message();
            tx.Function = 0x13;
            tx.SubFunction = 2;
            tx.DeviceType = 4;
            tx.DeviceId = this.Id;

            tx.AddParameter(index);

            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + 400);
            if (rx.ReturnCode != 0) throw new SDKException((short)(rx.ReturnCode + SDKException.S_BASE));

        }

        /// <summary>
        /// Sends three request parameters in the fixed order cmd_timeout, rx_expected, tx_data, and
        /// takes the reply string at index 0 as rx_data. cmd_timeout only travels inside the
        /// request. The local timeout given to SendCommand stays server.Timeout plus 400 whatever
        /// cmd_timeout is.
        /// </summary>
        public void RawCommandSend(short cmd_timeout, short rx_expected, string tx_data, ref string rx_data)
        {
            Message tx = new Message();
            Message rx = new Message();
            tx.Function = 0x13;
            tx.SubFunction = 3;
            tx.DeviceType = 4;
            tx.DeviceId = this.Id;
            tx.AddParameter(cmd_timeout);
            tx.AddParameter(rx_expected);
            tx.AddParameter(tx_data);
            rx.AddParameter(rx_data);

            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + 400);
            rx_data = (string)rx.Parameters[0];
            if (rx.ReturnCode != 0) throw new SDKException((short)(rx.ReturnCode + SDKException.S_BASE));

        }

        /// <summary>
        /// Same parameter layout and reply handling as RawCommandSend, differing only in
        /// subfunction 4. The code does no encoding of tx_data itself.
        /// </summary>
        public void RawCommandASCIISend(short cmd_timeout, short rx_expected, string tx_data, ref string rx_data)
        {
            Message tx = new Message();
            Message rx = new Message();
            tx.Function = 0x13;
            tx.SubFunction = 4;
            tx.DeviceType = 4;
            tx.DeviceId = this.Id;
            tx.AddParameter(cmd_timeout);
            tx.AddParameter(rx_expected);
            tx.AddParameter(tx_data);
            rx.AddParameter(rx_data);

            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + 400);
            rx_data = (string)rx.Parameters[0];
            if (rx.ReturnCode != 0) throw new SDKException((short)(rx.ReturnCode + SDKException.S_BASE));

        }

        /// <summary>
        /// Subfunction 5 reads the selected preset as a short from index 0.
        /// </summary>
        public void PresetSelectedGet(ref short preset)
        {
            Message tx = new Message();
            Message rx = new Message();
            tx.Function = 0x13;
            tx.SubFunction = 5;
            tx.DeviceType = 4;
            tx.DeviceId = this.Id;
            rx.AddParameter(preset);

            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + 400);
            preset = (short)rx.Parameters[0];
            if (rx.ReturnCode != 0) throw new SDKException((short)(rx.ReturnCode + SDKException.S_BASE));

        }

        /// <summary>
        /// Same shape as PresetStore and PresetGoto, on subfunction 6.
        /// </summary>
        public void PresetClear(short index)
        {
            Message tx = new Message();
            Message rx = new Message();
            tx.Function = 0x13;
            tx.SubFunction = 6;
            tx.DeviceType = 4;
            tx.DeviceId = this.Id;

            tx.AddParameter(index);

            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + 400);
            if (rx.ReturnCode != 0) throw new SDKException((short)(rx.ReturnCode + SDKException.S_BASE));

        }

        /// <summary>
        /// Lens variants on subfunctions 7 and 8. They have the same three-parameter request and
        /// single-string reply as RawCommandSend and RawCommandASCIISend.
        /// </summary>
        public void LensRawCommandSend(short cmd_timeout, short rx_expected, string tx_data, ref string rx_data)
        {
            Message tx = new Message();
            Message rx = new Message();
            tx.Function = 0x13;
            tx.SubFunction = 7;
            tx.DeviceType = 4;
            tx.DeviceId = this.Id;
            tx.AddParameter(cmd_timeout);
            tx.AddParameter(rx_expected);
            tx.AddParameter(tx_data);
            rx.AddParameter(rx_data);

            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + 400);
            rx_data = (string)rx.Parameters[0];
            if (rx.ReturnCode != 0) throw new SDKException((short)(rx.ReturnCode + SDKException.S_BASE));

        }

        /// <summary>
        /// Differs from LensRawCommandSend only by subfunction 8. Like the other raw commands, its
        /// local timeout ignores cmd_timeout.
        /// </summary>
        public void LensRawCommandASCIISend(short cmd_timeout, short rx_expected, string tx_data, ref string rx_data)
        {
            Message tx = new Message();
            Message rx = new Message();
            tx.Function = 0x13;
            tx.SubFunction = 8;
            tx.DeviceType = 4;
            tx.DeviceId = this.Id;
            tx.AddParameter(cmd_timeout);
            tx.AddParameter(rx_expected);
            tx.AddParameter(tx_data);
            rx.AddParameter(rx_data);

            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + 400);
            rx_data = (string)rx.Parameters[0];
            if (rx.ReturnCode != 0) throw new SDKException((short)(rx.ReturnCode + SDKException.S_BASE));

        }



        /// <summary>
        /// Group 0x14, subfunction 1. It reads one short from index 0.
        /// </summary>
        public void HealthGet(ref short health)
        {
            Message tx = new Message();
            Message rx = new Message();
            tx.Function = 0x14;
            tx.SubFunction = 1;
            tx.DeviceType = 4;
            tx.DeviceId = this.Id;

            rx.AddParameter(health);

            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + 400);
            health = (short)rx.Parameters[0];
            if (rx.ReturnCode != 0) throw new SDKException((short)(rx.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Group 0x15 starts with the built-in test commands: execute 1, abort 2, result 3. Execute
        /// and abort send nothing and return only status. The outcome is fetched separately through
        /// BITResult or LongBITResult, and this code enforces no order between them.
        /// </summary>
        public void BITExecute()
        {
            Message tx = new Message();
            Message rx = new Message();
            tx.Function = 0x15;
            tx.SubFunction = 1;
            tx.DeviceType = 4;
            tx.DeviceId = this.Id;



            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + 400);
            if (rx.ReturnCode != 0) throw new SDKException((short)(rx.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Subfunction 2 with an empty request. Success is judged only by the return code.
        /// </summary>
        public void BITAbort()
        {
            Message tx = new Message();
            Message rx = new Message();
            tx.Function = 0x15;
            tx.SubFunction = 2;
            tx.DeviceType = 4;
            tx.DeviceId = this.Id;



            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + 400);
            if (rx.ReturnCode != 0) throw new SDKException((short)(rx.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Reads a short test result from index 0. The placeholder seed is the caller's current
        /// value.
        /// </summary>
        public void BITResult(ref short bit_result)
        {
            Message tx = new Message();
            Message rx = new Message();
            tx.Function = 0x15;
            tx.SubFunction = 3;
            tx.DeviceType = 4;
            tx.DeviceId = this.Id;

            rx.AddParameter(bit_result);

            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + 400);
            bit_result = (short)rx.Parameters[0];
            if (rx.ReturnCode != 0) throw new SDKException((short)(rx.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Subfunction 4 returns one string from index 0.
        /// </summary>
        public void LastNMEAGet(ref string lastnmea)
        {
            Message tx = new Message();
            Message rx = new Message();
            tx.Function = 0x15;
            tx.SubFunction = 4;
            tx.DeviceType = 4;
            tx.DeviceId = this.Id;
            rx.AddParameter(lastnmea);


            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + 400);
            lastnmea = (string)rx.Parameters[0];
            if (rx.ReturnCode != 0) throw new SDKException((short)(rx.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Subfunction 5 returns a string, with the largest margin in this file: server.Timeout
        /// plus 3000.
        /// </summary>
        public void LongBITResult(ref string bitresult)
        {
            Message tx = new Message();
            Message rx = new Message();
            tx.Function = 0x15;
            tx.SubFunction = 5;
            tx.DeviceType = 4;
            tx.DeviceId = this.Id;
            rx.AddParameter(bitresult);


            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + 3000);
            bitresult = (string)rx.Parameters[0];
            if (rx.ReturnCode != 0) throw new SDKException((short)(rx.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Subfunctions 6 and 7 each return one string from index 0, with the plus-400 margin.
        /// </summary>
        public void DeviceVersionGet(ref string rx_data)
        {
            Message tx = new Message();
            Message rx = new Message();
            tx.Function = 0x15;
            tx.SubFunction = 6;
            tx.DeviceType = 4;
            tx.DeviceId = this.Id;
            rx.AddParameter(rx_data);


            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + 400);
            rx_data = (string)rx.Parameters[0];
            if (rx.ReturnCode != 0) throw new SDKException((short)(rx.ReturnCode + SDKException.S_BASE));
        }
        public void DeviceInfoGet(ref string rx_data)
        {
            Message tx = new Message();
            Message rx = new Message();
            tx.Function = 0x15;
            tx.SubFunction = 7;
            tx.DeviceType = 4;
            tx.DeviceId = this.Id;
            rx.AddParameter(rx_data);


            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + 400);
            rx_data = (string)rx.Parameters[0];
            if (rx.ReturnCode != 0) throw new SDKException((short)(rx.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Subfunction 11 sends one string and reads one string back into settingsreturns. It is
        /// the only string setter here that also returns data, and it waits up to server.Timeout
        /// plus 1000.
        /// </summary>
        public void WebSettingsSet(string settings, ref string settingsreturns)
        {
            Message tx = new Message();
            Message rx = new Message();
            tx.Function = 0x15;
            tx.SubFunction = 11;
            tx.DeviceType = 4;
            tx.DeviceId = this.Id;
            tx.AddParameter(settings);

            rx.AddParameter(settingsreturns);

            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + 1000);
            settingsreturns = (string)rx.Parameters[0];
            if (rx.ReturnCode != 0) throw new SDKException((short)(rx.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Subfunction 12 reads the settings string with the shorter plus-400 margin.
        /// </summary>
        public void WebSettingsGet(ref string settings)
        {
            Message tx = new Message();
            Message rx = new Message();
            tx.Function = 0x15;
            tx.SubFunction = 12;
            tx.DeviceType = 4;
            tx.DeviceId = this.Id;
            rx.AddParameter(settings);


            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + 400);
            settings = (string)rx.Parameters[0];
            if (rx.ReturnCode != 0) throw new SDKException((short)(rx.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Group 0x16 sends four shorts in the order onoff, type, etx, erx. ExpertModeGet reads
        /// them back at indices 0 to 3 in that same order.
        /// </summary>
        public void ExpertModeSet(short onoff, short type, short etx, short erx)
        {
            Message tx = new Message();
            Message rx = new Message();
            tx.Function = 0x16;
            tx.SubFunction = 1;
            tx.DeviceType = 4;
            tx.DeviceId = Id;
            tx.AddParameter(onoff);
            tx.AddParameter(type);
            tx.AddParameter(etx);
            tx.AddParameter(erx);



            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + 400);
            if (rx.ReturnCode != 0) throw new SDKException((short)(rx.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Each of the four reply slots is seeded with the caller's current value. All four ref
        /// arguments are overwritten before the return code is checked.
        /// </summary>
        public void ExpertModeGet(ref short onoff, ref short type, ref short etx, ref short erx)
        {
            Message tx = new Message();
            Message rx = new Message();
            tx.Function = 0x16;
            tx.SubFunction = 2;
            tx.DeviceType = 4;
            tx.DeviceId = Id;
            rx.AddParameter(onoff);
            rx.AddParameter(type);
            rx.AddParameter(etx);
            rx.AddParameter(erx);


            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + 400);
            onoff = (short)rx.Parameters[0];
            type = (short)rx.Parameters[1];
            etx = (short)rx.Parameters[2];
            erx = (short)rx.Parameters[3];
            if (rx.ReturnCode != 0) throw new SDKException((short)(rx.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// The request carries counttx, timeoutrx and datatx in that order. The reply is seeded so
        /// that index 0 is the received count and index 1 the received data. timeoutrx is only sent
        /// in the request and does not change the local SendCommand timeout.
        /// </summary>
        public void ExpertDataWrite(short counttx, short timeoutrx, string datatx, ref short countrx, ref string datarx)
        {
            Message tx = new Message();
            Message rx = new Message();
            tx.Function = 0x16;
            tx.SubFunction = 3;
            tx.DeviceType = 4;
            tx.DeviceId = Id;
            tx.AddParameter(counttx);
            tx.AddParameter(timeoutrx);
            tx.AddParameter(datatx);
            rx.AddParameter(countrx);
            rx.AddParameter(datarx);


            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + 400);
            countrx = (short)rx.Parameters[0];
            datarx = (string)rx.Parameters[1];
            if (rx.ReturnCode != 0) throw new SDKException((short)(rx.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Like ExpertDataWrite but sends only timeoutrx. It reads the same reply layout: count at
        /// index 0, data at index 1.
        /// </summary>
        public void ExpertDataRead(short timeoutrx, ref short countrx, ref string datarx)
        {
            Message tx = new Message();
            Message rx = new Message();
            tx.Function = 0x16;
            tx.SubFunction = 4;
            tx.DeviceType = 4;
            tx.DeviceId = Id;
            tx.AddParameter(timeoutrx);

            rx.AddParameter(countrx);
            rx.AddParameter(datarx);


            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + 400);
            countrx = (short)rx.Parameters[0];
            datarx = (string)rx.Parameters[1];
            if (rx.ReturnCode != 0) throw new SDKException((short)(rx.ReturnCode + SDKException.S_BASE));
        }
    }
}
