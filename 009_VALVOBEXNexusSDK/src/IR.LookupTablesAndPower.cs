/*
 * Wraps each device setting or action in one synchronous request and reply through SDK.SendCommand
 * over server.TCPSocket. Every method builds a fresh send Message and receive Message. It
 * addresses the request with a Function and SubFunction pair, DeviceType 5 and this.Id, then waits
 * server.Timeout plus a margin chosen per command. Setters and actions put their arguments into
 * the send message, while getters seed the receive message with the caller's ref value and copy
 * reply parameters back by position. Methods share only server and Id, the code imposes no call
 * order, and any nonzero reply ReturnCode becomes an SDKException offset by SDKException.S_BASE.
 */
using System;

namespace VALVOBEX.Nexus.SDK
{
    public partial class IR : Camera
    {
        #region "Public Methods"

        /// <summary>
        /// Asks the device for its advanced mode information and writes the reply into mode. The
        /// incoming value of mode is never sent; it is only added to the receive message as the
        /// slot for the answer.
        /// </summary>
        public void AdvancedModesAvailable(ref short mode)
        {
            // Both messages are created per call and never stored on the instance, so concurrent
            // or repeated calls share no message state through this class.
            Message sendmsg = new Message();
            Message receivemsg = new Message();

            // Function 5 covers subfunctions 65 through 81 in this file, one number per method.
            // Each pair must match the device command it targets.
            sendmsg.Function = 5;
            sendmsg.SubFunction = 65;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;

            // The reply slot is seeded with a short before receivemsg is passed by reference to
            // SendCommand. Every getter below follows this seed-then-read pattern with its own
            // value type.
            receivemsg.AddParameter(mode);

            // The wait is server.Timeout plus 1500, the margin also used by the polarity, lens,
            // power, zoom and freeze commands. For example, a Timeout of 2000 gives a wait of
            // 3500.
            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + 1500);

            // mode is assigned from reply position 0 before ReturnCode is checked. If the device
            // reports an error, the caller's variable has already been overwritten when
            // SDKException is thrown.
            mode = (short)receivemsg.Parameters[0];
            // A nonzero ReturnCode is offset by SDKException.S_BASE and narrowed to Int16, so a
            // reply code of 4 becomes S_BASE + 4. Zero is the only value treated as success, and
            // every method in this file checks it the same way.
            if(receivemsg.ReturnCode!=0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Sends mode as the single parameter of subfunction 66. The reply is used only for its
        /// ReturnCode, because no parameters are read back.
        /// </summary>
        public void AdvancedModeToggleByIndex(short mode)
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();

            sendmsg.Function = 5;
            sendmsg.SubFunction = 66;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;
            sendmsg.AddParameter(mode);

            // 400 is the margin used by most function 5 commands, which is shorter than the 1500
            // given to AdvancedModesAvailable.
            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + 400);

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Writes enable through subfunction 67, and GainCorrectionGet reads the same setting
        /// through 68. The value is passed on unchecked, so the device alone decides which values
        /// it accepts.
        /// </summary>
        public void GainCorrectionSet(short enable)
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 5;
            sendmsg.SubFunction = 67;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;

            sendmsg.AddParameter(enable);

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + 400);

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Reads the setting written by GainCorrectionSet through subfunction 68. The short at
        /// reply position 0 replaces enable before the error check, so enable changes even on a
        /// failed call.
        /// </summary>
        public void GainCorrectionGet(ref short enable)
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 5;
            sendmsg.SubFunction = 68;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;

            receivemsg.AddParameter(enable);

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + 400);

            enable = (Int16)receivemsg.Parameters[0];

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Writes enable through subfunction 69, paired with SpatialPatternNoiseReductionGet at 70.
        /// The method performs no range check and relies on ReturnCode to report rejected values.
        /// </summary>
        public void SpatialPatternNoiseReductionSet(short enable)
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 5;
            sendmsg.SubFunction = 69;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;

            sendmsg.AddParameter(enable);

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + 400);

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Reads back the value set through subfunction 69 by using subfunction 70. The seeded
        /// enable is replaced by reply position 0, and that happens before a nonzero ReturnCode
        /// raises SDKException.
        /// </summary>
        public void SpatialPatternNoiseReductionGet(ref short enable)
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 5;
            sendmsg.SubFunction = 70;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;

            receivemsg.AddParameter(enable);

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + 400);

            enable = (Int16)receivemsg.Parameters[0];

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Writes enable through subfunction 71, paired with NoiseReductionColumnGet at 72 and
        /// structured like the row commands at 73 and 74.
        /// </summary>
        public void NoiseReductionColumnSet(short enable)
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 5;
            sendmsg.SubFunction = 71;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;

            sendmsg.AddParameter(enable);

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + 400);

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Reads the column setting through subfunction 72 by copying the first reply parameter
        /// into enable. The cast expects that parameter to hold a short.
        /// </summary>
        public void NoiseReductionColumnGet(ref short enable)
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 5;
            sendmsg.SubFunction = 72;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;

            receivemsg.AddParameter(enable);

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + 400);

            enable = (Int16)receivemsg.Parameters[0];

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Writes enable through subfunction 73, paired with NoiseReductionRowGet at 74, with the
        /// same 400 margin as the column commands.
        /// </summary>
        public void NoiseReductionRowSet(short enable)
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 5;
            sendmsg.SubFunction = 73;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;

            sendmsg.AddParameter(enable);

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + 400);

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Reads the row setting through subfunction 74 and assigns reply position 0 to enable
        /// ahead of the ReturnCode check.
        /// </summary>
        public void NoiseReductionRowGet(ref short enable)
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 5;
            sendmsg.SubFunction = 74;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;

            receivemsg.AddParameter(enable);

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + 400);

            enable = (Int16)receivemsg.Parameters[0];

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Writes enable through subfunction 75, paired with TemperatureCompensationLagrangeGet at
        /// 76.
        /// </summary>
        public void TemperatureCompensationLagrangeSet(short enable)
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 5;
            sendmsg.SubFunction = 75;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;

            sendmsg.AddParameter(enable);

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + 400);

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Reads through subfunction 76, and enable receives the first reply parameter before any
        /// SDKException is thrown.
        /// </summary>
        public void TemperatureCompensationLagrangeGet(ref short enable)
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 5;
            sendmsg.SubFunction = 76;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;

            receivemsg.AddParameter(enable);

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + 400);

            enable = (Int16)receivemsg.Parameters[0];

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Sends subfunction 77 with no parameters, so the call carries only the address. The
        /// outcome is known only from ReturnCode.
        /// </summary>
        public void AGCRestoreDefaults()
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 5;
            sendmsg.SubFunction = 77;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + 400);

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Sends four values at fixed positions: mode, contrastoffset, contrastfactor and
        /// brightnessfactor. AdvancedModeTunningGet reads the three floats back at positions 1 to 3
        /// in the same order, so the parameter order here must stay in step with that method.
        /// </summary>
        public void AdvancedModeTunningSet(short mode, float contrastoffset, float contrastfactor, float brightnessfactor)
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 5;
            sendmsg.SubFunction = 78;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;
            sendmsg.AddParameter(mode);
            sendmsg.AddParameter(contrastoffset);
            sendmsg.AddParameter(contrastfactor);
            sendmsg.AddParameter(brightnessfactor);

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + 400);

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Sends mode to select which entry to query through subfunction 79. It receives four
        /// values: a short in modeout followed by three floats. The input mode is never changed;
        /// the device's short arrives separately in modeout.
        /// </summary>
        public void AdvancedModeTunningGet(short mode, ref short modeout, ref float contrastoffset, ref float contrastfactor, ref float brightnessfactor)
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 5;
            sendmsg.SubFunction = 79;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;
            sendmsg.AddParameter(mode);
            // The placeholders are added in the same order and with the same types that the casts
            // below expect: one short, then three floats.
            receivemsg.AddParameter(modeout);
            receivemsg.AddParameter(contrastoffset);
            receivemsg.AddParameter(contrastfactor);
            receivemsg.AddParameter(brightnessfactor);

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + 400);

            // All four ref arguments are copied out by position before the ReturnCode check. After
            // a failed call, each of them may already hold reply data when the exception surfaces.
            modeout = (Int16)receivemsg.Parameters[0];
            contrastoffset = (float)receivemsg.Parameters[1];
            contrastfactor = (float)receivemsg.Parameters[2];
            brightnessfactor = (float)receivemsg.Parameters[3];

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Writes filter through subfunction 80 with a margin of 500, slightly longer than the 400
        /// used by the other function 5 setters.
        /// </summary>
        public void RadiometryFilterSet(short filter)
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 5;
            sendmsg.SubFunction = 80;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;

            sendmsg.AddParameter(filter);

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + 500);

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Reads the filter through subfunction 81 with the same 500 margin as RadiometryFilterSet,
        /// and copies the short from reply position 0 into filter.
        /// </summary>
        public void RadiometryFilterGet(ref short filter)
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 5;
            sendmsg.SubFunction = 81;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;

            receivemsg.AddParameter(filter);

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + 500);

            filter = (Int16)receivemsg.Parameters[0];

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Function 6 spans subfunctions 1 to 18 in this file. Subfunctions 1 to 6 and 18 use fixed
        /// margins, while 7 to 17 use RADIOMETRIC_INITIAL_CHECKER_INTERVAL. This method writes
        /// polarity through subfunction 1 with a 1500 margin.
        /// </summary>
        public void PolaritySet(short polarity)
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 6;
            sendmsg.SubFunction = 1;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;

            sendmsg.AddParameter(polarity);

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + 1500);

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Reads polarity through subfunction 2. The short at reply position 0 overwrites the
        /// argument before the error check.
        /// </summary>
        public void PolarityGet(ref short polarity)
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 6;
            sendmsg.SubFunction = 2;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;

            receivemsg.AddParameter(polarity);

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + 1500);

            polarity = (Int16)receivemsg.Parameters[0];

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Writes lut through subfunction 3, paired with LookupTableDefaultGet at 4. Both use the
        /// 1500 margin.
        /// </summary>
        public void LookupTableDefaultSet(short lut)
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 6;
            sendmsg.SubFunction = 3;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;

            sendmsg.AddParameter(lut);

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + 1500);

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Reads the value set by LookupTableDefaultSet through subfunction 4 and returns it in
        /// lut.
        /// </summary>
        public void LookupTableDefaultGet(ref short lut)
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 6;
            sendmsg.SubFunction = 4;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;

            receivemsg.AddParameter(lut);

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + 1500);

            lut = (Int16)receivemsg.Parameters[0];

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Writes enable through subfunction 5, paired with LookupTableColorEnableGet at 6.
        /// </summary>
        public void LookupTableColorEnableSet(short enable)
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 6;
            sendmsg.SubFunction = 5;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;

            sendmsg.AddParameter(enable);

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + 1500);

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Reads through subfunction 6 by replacing enable with the first reply parameter, ahead of
        /// the ReturnCode test.
        /// </summary>
        public void LookupTableColorEnableGet(ref short enable)
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 6;
            sendmsg.SubFunction = 6;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;

            receivemsg.AddParameter(enable);

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + 1500);

            enable = (Int16)receivemsg.Parameters[0];

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Writes index through subfunction 7. The wait adds RADIOMETRIC_INITIAL_CHECKER_INTERVAL
        /// instead of a fixed number. That same addition serves function 6 subfunctions 7 to 17 and
        /// the lens startup and reset commands, so changing that value changes all of these waits
        /// together.
        /// </summary>
        public void LookupTableSet(short index)
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 6;
            sendmsg.SubFunction = 7;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;

            sendmsg.AddParameter(index);

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Reads the current index through subfunction 8, and reply position 0 replaces index
        /// before the error check.
        /// </summary>
        public void LookupTableGet(ref short index)
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 6;
            sendmsg.SubFunction = 8;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;

            receivemsg.AddParameter(index);

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

            index = (Int16)receivemsg.Parameters[0];

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Sends subfunction 8's neighbour, 9, with no parameters. The method does not report which
        /// entry results; LookupTableGet can read it afterwards.
        /// </summary>
        public void LookupTableToggle()
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 6;
            sendmsg.SubFunction = 9;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Reads a count through subfunction 10 into count. The reply must hold a short at position
        /// 0 for the cast to succeed.
        /// </summary>
        public void LookupTableCountGet(ref short count)
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 6;
            sendmsg.SubFunction = 10;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;

            receivemsg.AddParameter(count);

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

            count = (Int16)receivemsg.Parameters[0];

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Sends index as an Int16 through subfunction 11 and receives one string at reply position
        /// 0. The index is not validated here, so an out-of-range value is left to the device's
        /// ReturnCode.
        /// </summary>
        public void LookupTableNameGet(Int16 index, ref string name)
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 6;
            sendmsg.SubFunction = 11;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;
            sendmsg.AddParameter(index);
            // The string slot is seeded with whatever name holds on entry. The cast below then
            // replaces it with the reply's first parameter.
            receivemsg.AddParameter(name);

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

            name = (string)receivemsg.Parameters[0];

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Sends subfunction 12 with no parameters and uses the interval-based wait. PolaritySet
        /// and PolarityGet, by contrast, use 1500 and subfunctions 1 and 2.
        /// </summary>
        public void PolarityToggle()
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 6;
            sendmsg.SubFunction = 12;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Writes imagemode through subfunction 13, paired with ImageModeGet at 14.
        /// </summary>
        public void ImageModeSet(short imagemode)
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 6;
            sendmsg.SubFunction = 13;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;

            sendmsg.AddParameter(imagemode);

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Reads through subfunction 14 and copies the first reply short into imagemode before
        /// throwing on a nonzero ReturnCode.
        /// </summary>
        public void ImageModeGet(ref short imagemode)
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 6;
            sendmsg.SubFunction = 14;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;

            receivemsg.AddParameter(imagemode);

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

            imagemode = (Int16)receivemsg.Parameters[0];

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Writes guilevel through subfunction 15, paired with GuiLevelGet at 16.
        /// </summary>
        public void GuiLevelSet(short guilevel)
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 6;
            sendmsg.SubFunction = 15;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;

            sendmsg.AddParameter(guilevel);

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Reads through subfunction 16, with guilevel taking reply position 0 ahead of the error
        /// check.
        /// </summary>
        public void GuiLevelGet(ref short guilevel)
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 6;
            sendmsg.SubFunction = 16;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;

            receivemsg.AddParameter(guilevel);

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

            guilevel = (Int16)receivemsg.Parameters[0];

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Fetches all names in one string through subfunction 17. The method does not split or
        /// parse it, so any separator format is whatever the reply contains.
        /// </summary>
        public void LookupTableNamesGet(ref string names)
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 6;
            sendmsg.SubFunction = 17;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;

            receivemsg.AddParameter(names);

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);
            names = (string)receivemsg.Parameters[0];

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Reads one short through subfunction 18 with a margin of 500. It does not share the
        /// interval-based wait used by subfunctions 7 to 17.
        /// </summary>
        public void LookupTableReverseEnabledGet(ref short reversecapability)
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 6;
            sendmsg.SubFunction = 18;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;

            receivemsg.AddParameter(reversecapability);

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + 500);

            reversecapability = (Int16)receivemsg.Parameters[0];

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Function 7 holds the lens commands at subfunctions 1 to 4. This method writes
        /// athermalization through subfunction 1 with a 1500 margin.
        /// </summary>
        public void LensAthermalizationSet(short athermalization)
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 7;
            sendmsg.SubFunction = 1;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;

            sendmsg.AddParameter(athermalization);

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + 1500);

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Reads athermalization through subfunction 2 by replacing the argument with reply
        /// position 0 before the ReturnCode check.
        /// </summary>
        public void LensAthermalizationGet(ref short athermalization)
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 7;
            sendmsg.SubFunction = 2;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;

            receivemsg.AddParameter(athermalization);

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + 1500);

            athermalization = (Int16)receivemsg.Parameters[0];

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Sends subfunction 3 with no parameters, so no value can be chosen by the caller through
        /// this method. It uses the interval-based wait.
        /// </summary>
        public void LensStartupModeSet()
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 7;
            sendmsg.SubFunction = 3;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Sends subfunction 4 with no parameters and the interval-based wait. Only ReturnCode
        /// reports the outcome.
        /// </summary>
        public void LensReset()
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 7;
            sendmsg.SubFunction = 4;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Function 8 numbering is not in set-then-get order. Power read is 3 and power write is
        /// 10, and the heater, defroster and lens cover pairs put the read first at 4, 6 and 8.
        /// Copy the numbers exactly when editing. This method sends subfunction 1 with no
        /// parameters.
        /// </summary>
        public void SubsystemOn()
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 8;
            sendmsg.SubFunction = 1;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + 1500);

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Sends subfunction 2 with no parameters. It is the counterpart of SubsystemOn and uses
        /// the same 1500 margin.
        /// </summary>
        public void SubsystemOff()
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 8;
            sendmsg.SubFunction = 2;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + 1500);

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Reads power through subfunction 3, while SubsystemPowerSet writes through subfunction
        /// 10. The reply short replaces power before the error check.
        /// </summary>
        public void SubsystemPowerGet(ref short power)
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 8;
            sendmsg.SubFunction = 3;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;

            receivemsg.AddParameter(power);

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + 1500);

            power = (Int16)receivemsg.Parameters[0];

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Reads heater through subfunction 4 with a 400 margin. Here the read number is lower than
        /// the write number of HeaterSet.
        /// </summary>
        public void HeaterGet(ref short heater)
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 8;
            sendmsg.SubFunction = 4;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;

            receivemsg.AddParameter(heater);

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + 400);

            heater = (Int16)receivemsg.Parameters[0];

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Writes heater through subfunction 5, one above HeaterGet, with the same 400 margin.
        /// </summary>
        public void HeaterSet(short heater)
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 8;
            sendmsg.SubFunction = 5;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;

            sendmsg.AddParameter(heater);

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + 400);

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Reads defrosterstatus through subfunction 6, and the reply's first short replaces the
        /// argument before any exception.
        /// </summary>
        public void DefrosterStatusGet(ref short defrosterstatus)
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 8;
            sendmsg.SubFunction = 6;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;

            receivemsg.AddParameter(defrosterstatus);

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + 400);

            defrosterstatus = (Int16)receivemsg.Parameters[0];

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Writes defrosterstatus through subfunction 7, paired with DefrosterStatusGet at 6.
        /// </summary>
        public void DefrosterStatusSet(short defrosterstatus)
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 8;
            sendmsg.SubFunction = 7;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;

            sendmsg.AddParameter(defrosterstatus);

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + 400);

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Reads status through subfunction 8 with a 400 margin, which is shorter than the 3000
        /// that LensCoverSet allows.
        /// </summary>
        public void LensCoverGet(ref short status)
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 8;
            sendmsg.SubFunction = 8;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;

            receivemsg.AddParameter(status);

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + 400);

            status = (Int16)receivemsg.Parameters[0];

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Writes status through subfunction 9. Its margin of 3000 is the largest fixed margin in
        /// this file; for example, a Timeout of 2000 gives a wait of 5000.
        /// </summary>
        public void LensCoverSet(short status)
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 8;
            sendmsg.SubFunction = 9;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;

            sendmsg.AddParameter(status);

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + 3000);

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Writes power as a value through subfunction 10. SubsystemOn and SubsystemOff carry no
        /// value, and SubsystemPowerGet reads through subfunction 3.
        /// </summary>
        public void SubsystemPowerSet(short power)
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 8;
            sendmsg.SubFunction = 10;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;

            sendmsg.AddParameter(power);

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + 1500);

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Sends subfunction 11 with no parameters. The resulting power state is not returned, so
        /// SubsystemPowerGet is needed to learn it.
        /// </summary>
        public void SubsystemPowerToggle()
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 8;
            sendmsg.SubFunction = 11;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + 1500);

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Function 9 holds the zoom commands at subfunctions 1 to 10, mostly with a 1500 margin.
        /// This method writes a short through subfunction 1.
        /// </summary>
        public void ElectronicZoomSet(short electroniczoom)
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 9;
            sendmsg.SubFunction = 1;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;

            sendmsg.AddParameter(electroniczoom);

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + 1500);

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Reads the short zoom value through subfunction 2 into electroniczoom, ahead of the
        /// ReturnCode check.
        /// </summary>
        public void ElectronicZoomGet(ref short electroniczoom)
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 9;
            sendmsg.SubFunction = 2;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;

            receivemsg.AddParameter(electroniczoom);

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + 1500);

            electroniczoom = (Int16)receivemsg.Parameters[0];

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Sends the argument as a float through subfunction 3, unlike the short carried by
        /// ElectronicZoomSet. ElectronicZoomMagnificationGet reads it back as a float.
        /// </summary>
        public void ElectronicZoomMagnificationSet(float electroniczoom)
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 9;
            sendmsg.SubFunction = 3;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;

            sendmsg.AddParameter(electroniczoom);

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + 1500);

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Reads through subfunction 4. The cast to Single, the same type as float, expects reply
        /// position 0 to hold a float.
        /// </summary>
        public void ElectronicZoomMagnificationGet(ref float electroniczoom)
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 9;
            sendmsg.SubFunction = 4;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;

            receivemsg.AddParameter(electroniczoom);

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + 1500);

            electroniczoom = (Single)receivemsg.Parameters[0];

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Sends increment through subfunction 5. None of the methods here reads this value back.
        /// </summary>
        public void ElectronicZoomIncrementSet(short increment)
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 9;
            sendmsg.SubFunction = 5;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;

            sendmsg.AddParameter(increment);

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + 1500);

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Writes a float through subfunction 6 with a 400 margin, whereas most other zoom commands
        /// allow 1500.
        /// </summary>
        public void ElectronicZoomPercentageSet(float electroniczoompercentage)
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 9;
            sendmsg.SubFunction = 6;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;

            sendmsg.AddParameter(electroniczoompercentage);

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + 400);

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Reads the float written by ElectronicZoomPercentageSet through subfunction 7, using the
        /// same 400 margin, and assigns it before the error check.
        /// </summary>
        public void ElectronicZoomPercentageGet(ref float electroniczoompercentage)
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 9;
            sendmsg.SubFunction = 7;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;

            receivemsg.AddParameter(electroniczoompercentage);

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + 400);

            electroniczoompercentage = (Single)receivemsg.Parameters[0];

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Writes enable through subfunction 8, paired with ElectronicZoomEnableGet at 9 and
        /// ElectronicZoomEnableToggle at 10.
        /// </summary>
        public void ElectronicZoomEnableSet(short enable)
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 9;
            sendmsg.SubFunction = 8;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;

            sendmsg.AddParameter(enable);

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + 1500);

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Reads enable through subfunction 9 and replaces the argument with the first reply short.
        /// </summary>
        public void ElectronicZoomEnableGet(ref short enable)
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 9;
            sendmsg.SubFunction = 9;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;

            receivemsg.AddParameter(enable);

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + 1500);

            enable = (Int16)receivemsg.Parameters[0];

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Sends subfunction 10 with no parameters. The new state is not returned, and
        /// ElectronicZoomEnableGet reads it.
        /// </summary>
        public void ElectronicZoomEnableToggle()
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 9;
            sendmsg.SubFunction = 10;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + 1500);

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Function 10 holds subfunctions 1 to 4 here. This method writes freeze through
        /// subfunction 1 with a 1500 margin.
        /// </summary>
        public void FreezeSet(short freeze)
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 10;
            sendmsg.SubFunction = 1;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;

            sendmsg.AddParameter(freeze);

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + 1500);

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Reads freeze through subfunction 2, with the reply short assigned before a nonzero
        /// ReturnCode throws.
        /// </summary>
        public void FreezeGet(ref short freeze)
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 10;
            sendmsg.SubFunction = 2;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;

            receivemsg.AddParameter(freeze);

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + 1500);

            freeze = (Int16)receivemsg.Parameters[0];

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Writes imageorientation through subfunction 3 with a 400 margin, shorter than the one
        /// used by the freeze commands.
        /// </summary>
        public void ImageOrientationSet(short imageorientation)
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 10;
            sendmsg.SubFunction = 3;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;

            sendmsg.AddParameter(imageorientation);

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + 400);

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

        /// <summary>
        /// Reads imageorientation through subfunction 4 with the same 400 margin. The seeded value
        /// is replaced by reply position 0 ahead of the error check.
        /// </summary>
        public void ImageOrientationGet(ref short imageorientation)
        {
            Message sendmsg = new Message();
            Message receivemsg = new Message();
            sendmsg.Function = 10;
            sendmsg.SubFunction = 4;
            sendmsg.DeviceType = 5;
            sendmsg.DeviceId = this.Id;

            receivemsg.AddParameter(imageorientation);

            SDK.SendCommand(server.TCPSocket, sendmsg, ref receivemsg, server.Timeout + 400);

            imageorientation = (Int16)receivemsg.Parameters[0];

            if (receivemsg.ReturnCode != 0)
            { throw new SDKException((Int16)(receivemsg.ReturnCode + SDKException.S_BASE)); }
        }

#endregion
    }
}
