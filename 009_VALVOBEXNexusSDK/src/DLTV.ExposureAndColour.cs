/*
 * Wraps the camera's exposure, shutter, gain, white balance, colour, sharpness and
 * frame-integration settings as remote commands sent to the device identified by Id. Every method
 * builds a fresh request Message with Function 7, DeviceType 4 and its own SubFunction, sends it
 * over server.TCPSocket through SDK.SendCommand, and waits for a reply Message. Set methods put
 * their arguments into the request. Get methods seed the reply with the caller's current values,
 * then copy the reply parameters back into their ref arguments. A non-zero ReturnCode in any reply
 * becomes an SDKException offset by SDKException.S_BASE, and no method here depends on another
 * having been called first.
 */
using System;

namespace VALVOBEX.Nexus.SDK
{
    public partial class DLTV : Camera
    {
        /// <summary>
        /// Reads the shutter position with SubFunction 8 and returns it through the ref argument as
        /// a signed 16-bit value. The incoming value is never sent to the server; it only seeds the
        /// reply.
        /// </summary>
        public void ShutterPositionGet(ref short shutterposition)// Fn 7,sFn 8,DevTp=4,Pm sp(16S)*/
        {
            // The request and the reply are separate Message objects created on each call, so no
            // message state carries over between calls on the same DLTV instance; the only shared
            // inputs are server and Id.
            Message m = new Message();
            Message r = new Message();
            // Function, SubFunction and DeviceType are fixed constants for each method, and
            // together they select the operation; only DeviceId varies, and it is taken from Id at
            // the time of the call.
            m.Function = 7;
            m.SubFunction = 8;
            m.DeviceType = 4;
            m.DeviceId = Id;
            // Seeding the reply gives it one short parameter in slot 0, which is read back after
            // the call; the request m carries only the addressing fields and no value.
            r.AddParameter(shutterposition);
            // The wait allowed is server.Timeout plus 400, so a Timeout of 1000 gives 1400 in
            // whatever units SendCommand uses. Several colour and gain commands further down add
            // 600 instead.
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 400);
            // This copy runs before the ReturnCode check, so on a failed reply the caller's
            // variable has already been overwritten with Parameters[0] by the time the exception
            // is thrown.
            shutterposition = (short)r.Parameters[0];
            // A non-zero ReturnCode is shifted by S_BASE and narrowed to Int16, so a device code
            // of 3 surfaces as exception code 3 + S_BASE; in an unchecked context, a sum above
            // 32767 wraps around to a negative number.
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Sends a signed 16-bit exposure compensation value with SubFunction 9. The matching read
        /// uses 10, the next number up, and the same Set N / Get N+1 pattern holds for every
        /// Set/Get pair in this file.
        /// </summary>
        public void ExposureCompensationSet(short exposurecompensation)// Fn 7,sFn 9,DevTp=4,Pm ec(16S)*/
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 9;
            m.DeviceType = 4;
            m.DeviceId = Id;
            // Set methods put their argument into the request m and add nothing to the reply r, so
            // after the call only r.ReturnCode is examined.
            m.AddParameter(exposurecompensation);
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 400);
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Reads the exposure compensation with SubFunction 10. The argument's incoming value only
        /// seeds reply slot 0 and is replaced by the value returned in the reply.
        /// </summary>
        public void ExposureCompensationGet(ref short exposurecompensation)// Fn 7,sFn 10,DevTp=4,Pm ec(16S)*/
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 10;
            m.DeviceType = 4;
            m.DeviceId = Id;
            r.AddParameter(exposurecompensation);
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 400);
            exposurecompensation = (short)r.Parameters[0];
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Writes the exposure compensation position as a short with SubFunction 11, a command
        /// separate from the compensation value written by SubFunction 9.
        /// </summary>
        public void ExposureCompensationPositionSet(short exposurecompensationposition)// Fn 7,sFn 11,DevTp=4,Pm ecp(16S)*/
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 11;
            m.DeviceType = 4;
            m.DeviceId = Id;
            m.AddParameter(exposurecompensationposition);
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 400);
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Reads the exposure compensation position with SubFunction 12, the counterpart of
        /// ExposureCompensationPositionSet, using the same seed-then-copy pattern as the other
        /// getters.
        /// </summary>
        public void ExposureCompensationPositionGet(ref short exposurecompensationposition)// Fn 7,sFn 12,DevTp=4,Pm ecp(16S)*/
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 12;
            m.DeviceType = 4;
            m.DeviceId = Id;
            r.AddParameter(exposurecompensationposition);
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 400);
            exposurecompensationposition = (short)r.Parameters[0];
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Writes backlight compensation as a short with SubFunction 13; BackLightCompensationGet
        /// reads the same setting back with 14.
        /// </summary>
        public void BackLightCompensationSet(short backlightcompensation)// Fn 7,sFn 13,DevTp=4,Pm blc(16S)*/
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 13;
            m.DeviceType = 4;
            m.DeviceId = Id;
            m.AddParameter(backlightcompensation);
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 400);
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Returns the backlight compensation through the ref argument. When ReturnCode is
        /// non-zero, the argument is still overwritten from slot 0 before SDKException is thrown.
        /// </summary>
        public void BackLightCompensationGet(ref short backlightcompensation)// Fn 7,sFn 14,DevTp=4,Pm blc(16S)*/
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 14;
            m.DeviceType = 4;
            m.DeviceId = Id;
            r.AddParameter(backlightcompensation);
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 400);
            backlightcompensation = (short)r.Parameters[0];
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Lens initialization uses SubFunction 15 and carries no parameters in either direction,
        /// so success is judged only by a ReturnCode of zero.
        /// </summary>
        public void LensInitialize()// Fn 7,sFn 15,DevTp=4, no parameter */
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 15;
            m.DeviceType = 4;
            m.DeviceId = Id;
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 400);
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Pixel correction initialization, SubFunction 16. Like LensInitialize, it sends only the
        /// addressing fields and waits up to server.Timeout plus 400.
        /// </summary>
        public void PixelCorrectionInitialize()// Fn 7,sFn 16,DevTp=4, no parameter */
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 16;
            m.DeviceType = 4;
            m.DeviceId = Id;
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 400);
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Triggers white balance with SubFunction 17 and no parameters. The method returns once
        /// the reply arrives and throws SDKException if the reply code is non-zero.
        /// </summary>
        public void WhiteBalanceTrigger()// Fn 7,sFn 17,DevTp=4, no parameter */
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 17;
            m.DeviceType = 4;
            m.DeviceId = Id;
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 400);
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Sets the red gain as a short via SubFunction 18. Blue and green gain use their own
        /// commands, BGainSet (20) and GGainSet (32).
        /// </summary>
        public void RGainSet(short rgain)// Fn 7,sFn 18,DevTp=4,Pm rg(16S)*/
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 18;
            m.DeviceType = 4;
            m.DeviceId = Id;
            m.AddParameter(rgain);
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 400);
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Reads the red gain with SubFunction 19, copying reply slot 0, cast to short, into rgain.
        /// </summary>
        public void RGainGet(ref short rgain)// Fn 7,sFn 19,DevTp=4,Pm rg(16S)*/
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 19;
            m.DeviceType = 4;
            m.DeviceId = Id;
            r.AddParameter(rgain);
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 400);
            rgain = (short)r.Parameters[0];
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Sets the blue gain with SubFunction 20, using the same single-short request layout as
        /// RGainSet.
        /// </summary>
        public void BGainSet(short bgain)// Fn 7,sFn 20,DevTp=4,Pm bg(16S)*/
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 20;
            m.DeviceType = 4;
            m.DeviceId = Id;
            m.AddParameter(bgain);
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 400);
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Reads the blue gain via SubFunction 21; reply slot 0 is cast to short and written into
        /// bgain before the ReturnCode check.
        /// </summary>
        public void BGainGet(ref short bgain)// Fn 7,sFn 21,DevTp=4,Pm bg(16S)*/
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 21;
            m.DeviceType = 4;
            m.DeviceId = Id;
            r.AddParameter(bgain);
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 400);
            bgain = (short)r.Parameters[0];
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Sends SubFunction 22 with no parameters; no step amount travels with the request, so the
        /// call only reports success or failure through ReturnCode.
        /// </summary>
        public void ShutterIncrement()// Fn 7,sFn 22,DevTp=4, no parameter */
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 22;
            m.DeviceType = 4;
            m.DeviceId = Id;
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 400);
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Sends SubFunction 23 with no parameters, the counterpart of ShutterIncrement's 22, with
        /// the same Timeout plus 400 wait.
        /// </summary>
        public void ShutterDecrement()// Fn 7,sFn 23,DevTp=4, no parameter */
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 23;
            m.DeviceType = 4;
            m.DeviceId = Id;
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 400);
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Sets the SensUp value as a short with SubFunction 25. The value is passed through
        /// without any range check on this side.
        /// </summary>
        public void SensUpSet(short sensup)// Fn 7,sFn 25,DevTp=4,Pm su(16S)*/
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 25;
            m.DeviceType = 4;
            m.DeviceId = Id;
            m.AddParameter(sensup);
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 400);
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Reads the SensUp value with SubFunction 26 into the ref argument.
        /// </summary>
        public void SensUpGet(ref short sensup)// Fn 7,sFn 26,DevTp=4,Pm su(16S)*/
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 26;
            m.DeviceType = 4;
            m.DeviceId = Id;
            r.AddParameter(sensup);
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 400);
            sensup = (short)r.Parameters[0];
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Sets the DNR value as a short with SubFunction 27, passed through unchanged.
        /// </summary>
        public void DNRSet(short dnr)// Fn 7,sFn 27,DevTp=4,Pm dnr(16S)*/
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 27;
            m.DeviceType = 4;
            m.DeviceId = Id;
            m.AddParameter(dnr);
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 400);
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Reads the DNR value with SubFunction 28; as with every short getter here, reply slot 0
        /// is cast to short.
        /// </summary>
        public void DNRGet(ref short dnr)// Fn 7,sFn 28,DevTp=4,Pm dnr(16S)*/
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 28;
            m.DeviceType = 4;
            m.DeviceId = Id;
            r.AddParameter(dnr);
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 400);
            dnr = (short)r.Parameters[0];
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Sets the exposure time with SubFunction 29. The argument is a float, so AddParameter
        /// receives a float rather than the short used by most setters in this file.
        /// </summary>
        public void ExposureTimeSet(float miliseconds)// Fn 7,sFn 29,DevTp=4,Pm et(f)*/
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 29;
            m.DeviceType = 4;
            m.DeviceId = Id;
            m.AddParameter(miliseconds);
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 400);
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Reads the exposure time with SubFunction 30. Reply slot 0 is cast to float, not short,
        /// so the seed parameter is a float as well.
        /// </summary>
        public void ExposureTimeGet(ref float miliseconds)// Fn 7,sFn 30,DevTp=4,Pm et(f)*/
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 30;
            m.DeviceType = 4;
            m.DeviceId = Id;
            r.AddParameter(miliseconds);
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 400);
            miliseconds = (float)r.Parameters[0];
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Starts auto exposure with SubFunction 31, sending no parameters and waiting up to
        /// server.Timeout plus 400.
        /// </summary>
        public void AutoExposureTrigger()// Fn 7,sFn 31,DevTp=4, no parameter*/
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 31;
            m.DeviceType = 4;
            m.DeviceId = Id;
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 400);
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Sets the green gain with SubFunction 32. Unlike RGainSet and BGainSet, this call waits
        /// up to server.Timeout plus 600; a Timeout of 1000 gives 1600.
        /// </summary>
        public void GGainSet(short ggain)// Fn 7,sFn 32,DevTp=4,Pm gg(16S)*/
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 32;
            m.DeviceType = 4;
            m.DeviceId = Id;
            m.AddParameter(ggain);
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 600);
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Reads the green gain with SubFunction 33, also allowing the longer plus-600 wait.
        /// </summary>
        public void GGainGet(ref short ggain)// Fn 7,sFn 33,DevTp=4,Pm gg(16S)*/
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 33;
            m.DeviceType = 4;
            m.DeviceId = Id;
            r.AddParameter(ggain);
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 600);
            ggain = (short)r.Parameters[0];
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Selects a colour correction mode by short code with SubFunction 34. The code is sent
        /// without validation, and an unsupported value can only show up as a non-zero ReturnCode.
        /// </summary>
        public void ColorCorrectionModeSet(short mode)// Fn 7,sFn 34,DevTp=4,Pm md(16S)*/
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 34;
            m.DeviceType = 4;
            m.DeviceId = Id;
            m.AddParameter(mode);
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 600);
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Reads the colour correction mode with SubFunction 35 and the plus-600 wait.
        /// </summary>
        public void ColorCorrectionModeGet(ref short mode)// Fn 7,sFn 35,DevTp=4,Pm md(16S)*/
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 35;
            m.DeviceType = 4;
            m.DeviceId = Id;
            r.AddParameter(mode);
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 600);
            mode = (short)r.Parameters[0];
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Sets the exposure time as a float percentage with SubFunction 36, a command separate
        /// from ExposureTimeSet's 29. This pair waits only server.Timeout plus 400.
        /// </summary>
        public void ExposureTimePercentageSet(float percentage)// Fn 7,sFn 36,DevTp=4,Pm pc(f)*/
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 36;
            m.DeviceType = 4;
            m.DeviceId = Id;
            m.AddParameter(percentage);
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 400);
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Reads the exposure-time percentage as a float with SubFunction 37.
        /// </summary>
        public void ExposureTimePercentageGet(ref float percentage)// Fn 7,sFn 37,DevTp=4,Pm pc(f)*/
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 37;
            m.DeviceType = 4;
            m.DeviceId = Id;
            r.AddParameter(percentage);
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 400);
            percentage = (float)r.Parameters[0];
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Sets the ATW range mode with SubFunction 38; the short value is sent without any check,
        /// and the call waits up to Timeout plus 600.
        /// </summary>
        public void ATWRangeModeSet(short mode)// Fn 7,sFn 38,DevTp=4,Pm md(16S)*/
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 38;
            m.DeviceType = 4;
            m.DeviceId = Id;
            m.AddParameter(mode);
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 600);
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Reads the ATW range mode with SubFunction 39.
        /// </summary>
        public void ATWRangeModeGet(ref short mode)// Fn 7,sFn 39,DevTp=4,Pm md(16S)*/
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 39;
            m.DeviceType = 4;
            m.DeviceId = Id;
            r.AddParameter(mode);
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 600);
            mode = (short)r.Parameters[0];
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Sets the white balance ROI mode as a short with SubFunction 40.
        /// </summary>
        public void WhiteBalanceROIModeSet(short mode)// Fn 7,sFn 40,DevTp=4,Pm md(16S)*/
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 40;
            m.DeviceType = 4;
            m.DeviceId = Id;
            m.AddParameter(mode);
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 600);
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Reads the white balance ROI mode with SubFunction 41.
        /// </summary>
        public void WhiteBalanceROIModeGet(ref short mode)// Fn 7,sFn 41,DevTp=4,Pm md(16S)*/
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 41;
            m.DeviceType = 4;
            m.DeviceId = Id;
            r.AddParameter(mode);
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 600);
            mode = (short)r.Parameters[0];
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Selects the active white balance ROI preset by number with SubFunction 42. The number is
        /// not range-checked before sending.
        /// </summary>
        public void WhiteBalanceROIActivePresetSet(short activepreset)// Fn 7,sFn 42,DevTp=4,Pm ap(16S)*/
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 42;
            m.DeviceType = 4;
            m.DeviceId = Id;
            m.AddParameter(activepreset);
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 600);
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Reads the active white balance ROI preset with SubFunction 43.
        /// </summary>
        public void WhiteBalanceROIActivePresetGet(ref short activepreset)// Fn 7,sFn 43,DevTp=4,Pm ap(16S)*/
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 43;
            m.DeviceType = 4;
            m.DeviceId = Id;
            r.AddParameter(activepreset);
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 600);
            activepreset = (short)r.Parameters[0];
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Sets the red gain offset as a float percentage with SubFunction 44, a command separate
        /// from the short red gain written by RGainSet.
        /// </summary>
        public void RGainOffsetPercentageSet(float rgainoffsetpercentage)// Fn 7,sFn 44,DevTp=4,Pm rop(f)*/
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 44;
            m.DeviceType = 4;
            m.DeviceId = Id;
            m.AddParameter(rgainoffsetpercentage);
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 600);
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Reads the red gain offset percentage as a float with SubFunction 45.
        /// </summary>
        public void RGainOffsetPercentageGet(ref float rgainoffsetpercentage)// Fn 7,sFn 45,DevTp=4,Pm rop(f)*/
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 45;
            m.DeviceType = 4;
            m.DeviceId = Id;
            r.AddParameter(rgainoffsetpercentage);
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 600);
            rgainoffsetpercentage = (float)r.Parameters[0];
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Sets the blue gain offset percentage as a float with SubFunction 46, mirroring
        /// RGainOffsetPercentageSet.
        /// </summary>
        public void BGainOffsetPercentageSet(float bgainoffsetpercentage)// Fn 7,sFn 46,DevTp=4,Pm bop(f)*/
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 46;
            m.DeviceType = 4;
            m.DeviceId = Id;
            m.AddParameter(bgainoffsetpercentage);
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 600);
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Reads the blue gain offset percentage into the ref float with SubFunction 47.
        /// </summary>
        public void BGainOffsetPercentageGet(ref float bgainoffsetpercentage)// Fn 7,sFn 47,DevTp=4,Pm bop(f)*/
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 47;
            m.DeviceType = 4;
            m.DeviceId = Id;
            r.AddParameter(bgainoffsetpercentage);
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 600);
            bgainoffsetpercentage = (float)r.Parameters[0];
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Sets the gamma mode as a short code with SubFunction 48.
        /// </summary>
        public void GammaModeSet(short mode)// Fn 7,sFn 48,DevTp=4,Pm md(16S)*/
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 48;
            m.DeviceType = 4;
            m.DeviceId = Id;
            m.AddParameter(mode);
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 600);
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Reads the gamma mode with SubFunction 49.
        /// </summary>
        public void GammaModeGet(ref short mode)// Fn 7,sFn 49,DevTp=4,Pm md(16S)*/
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 49;
            m.DeviceType = 4;
            m.DeviceId = Id;
            r.AddParameter(mode);
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 600);
            mode = (short)r.Parameters[0];
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Sets the auto exposure spot on/off flag as a short with SubFunction 50. Any short value
        /// is sent as given, not only 0 or 1.
        /// </summary>
        public void AutoExposureSpotOnOffSet(short onoff)// Fn 7,sFn 50,DevTp=4,Pm md(16S)*/
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 50;
            m.DeviceType = 4;
            m.DeviceId = Id;
            m.AddParameter(onoff);
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 600);
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Reads the auto exposure spot flag with SubFunction 51.
        /// </summary>
        public void AutoExposureSpotOnOffGet(ref short onoff)// Fn 7,sFn 51,DevTp=4,Pm md(16S)*/
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 51;
            m.DeviceType = 4;
            m.DeviceId = Id;
            r.AddParameter(onoff);
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 600);
            onoff = (short)r.Parameters[0];
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Sets the auto exposure spot position from two shorts with SubFunction 52.
        /// </summary>
        public void AutoExposureSpotPositionSet(short posx, short posy)// Fn 7,sFn 52,DevTp=4,Pm x(16S),y(16S)*/
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 52;
            m.DeviceType = 4;
            m.DeviceId = Id;
            // The parameter order is part of the request: x goes first and y second, matching the
            // slot order that AutoExposureSpotPositionGet reads back.
            m.AddParameter(posx);
            m.AddParameter(posy);
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 600);
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Reads both spot coordinates in one round trip with SubFunction 53.
        /// </summary>
        public void AutoExposureSpotPositionGet(ref short posx, ref short posy)// Fn 7,sFn 53,DevTp=4,Pm x(16S),y(16S)*/
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 53;
            m.DeviceType = 4;
            m.DeviceId = Id;
            // Seeding two parameters gives the reply slots 0 and 1: x is read from slot 0 and y
            // from slot 1, so swapping these lines would swap the seeds but not the reads.
            r.AddParameter(posx);
            r.AddParameter(posy);
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 600);
            posx = (short)r.Parameters[0];
            posy = (short)r.Parameters[1];
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Sets the chroma suppress value as a short with SubFunction 54.
        /// </summary>
        public void ChromaSuppressSet(short chroma)// Fn 7,sFn 54,DevTp=4,Pm ch(16S)*/
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 54;
            m.DeviceType = 4;
            m.DeviceId = Id;
            m.AddParameter(chroma);
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 600);
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Reads the chroma suppress value with SubFunction 55.
        /// </summary>
        public void ChromaSuppressGet(ref short chroma)// Fn 7,sFn 55,DevTp=4,Pm ch(16S)*/
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 55;
            m.DeviceType = 4;
            m.DeviceId = Id;
            r.AddParameter(chroma);
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 600);
            chroma = (short)r.Parameters[0];
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Sets black level correction with SubFunction 56. This is a command separate from
        /// backlight compensation (13), even though both trailing notes abbreviate the parameter as
        /// blc.
        /// </summary>
        public void BlackLevelCorrectionSet(short blacklevelcorrection)// Fn 7,sFn 56,DevTp=4,Pm blc(16S)*/
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 56;
            m.DeviceType = 4;
            m.DeviceId = Id;
            m.AddParameter(blacklevelcorrection);
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 600);
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Reads the black level correction value with SubFunction 57.
        /// </summary>
        public void BlackLevelCorrectionGet(ref short blacklevelcorrection)// Fn 7,sFn 57,DevTp=4,Pm blc(16S)*/
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 57;
            m.DeviceType = 4;
            m.DeviceId = Id;
            r.AddParameter(blacklevelcorrection);
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 600);
            blacklevelcorrection = (short)r.Parameters[0];
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Sends SubFunction 58 with no parameters; unlike BlackLevelCorrectionSet, no value is
        /// supplied, and only ReturnCode comes back.
        /// </summary>
        public void BlackLevelCorrectionToggle()// Fn 7,sFn 58,DevTp=4, no parameter*/
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 58;
            m.DeviceType = 4;
            m.DeviceId = Id;
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 600);
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Sets the frame integration time as a float with SubFunction 59, waiting up to
        /// server.Timeout plus 400.
        /// </summary>
        public void FrameIntegrationSet(float miliseconds)// Fn 7,sFn 59,DevTp=4,Pm fit(f)*/
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 59;
            m.DeviceType = 4;
            m.DeviceId = Id;
            m.AddParameter(miliseconds);
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 400);
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Reads the frame integration time as a float with SubFunction 60.
        /// </summary>
        public void FrameIntegrationGet(ref float miliseconds)// Fn 7,sFn 60,DevTp=4,Pm fit(f)*/
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 60;
            m.DeviceType = 4;
            m.DeviceId = Id;
            r.AddParameter(miliseconds);
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 400);
            miliseconds = (float)r.Parameters[0];
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Sets frame integration as a float percentage with SubFunction 61, a command separate
        /// from the millisecond value of 59.
        /// </summary>
        public void FrameIntegrationPercentageSet(float percentage)// Fn 7,sFn 61,DevTp=4,Pm pc(f)*/
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 61;
            m.DeviceType = 4;
            m.DeviceId = Id;
            m.AddParameter(percentage);
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 400);
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Reads the frame integration percentage with SubFunction 62.
        /// </summary>
        public void FrameIntegrationPercentageGet(ref float percentage)// Fn 7,sFn 62,DevTp=4,Pm pc(f)*/
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 62;
            m.DeviceType = 4;
            m.DeviceId = Id;
            r.AddParameter(percentage);
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 400);
            percentage = (float)r.Parameters[0];
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Selects a colour palette by short code with SubFunction 63, using the plus-600 wait.
        /// </summary>
        public void ColorPaletteSet(short colorpalette)// Fn 7,sFn 63,DevTp=4,Pm cp(16S)*/
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 63;
            m.DeviceType = 4;
            m.DeviceId = Id;
            m.AddParameter(colorpalette);
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 600);
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Reads the colour palette code with SubFunction 64.
        /// </summary>
        public void ColorPaletteGet(ref short colorpalette)// Fn 7,sFn 64,DevTp=4,Pm cp(16S)*/
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 64;
            m.DeviceType = 4;
            m.DeviceId = Id;
            r.AddParameter(colorpalette);
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 600);
            colorpalette = (short)r.Parameters[0];
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Reads both exposure time limits in one call with SubFunction 65: the minimum comes from
        /// slot 0 and the maximum from slot 1.
        /// </summary>
        public void ExposureTimeRangeGet(ref float mintime, ref float maxtime)// Fn 7,sFn 65,DevTp=4,Pm mintime(f),maxtime(f)*/
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 65;
            m.DeviceType = 4;
            m.DeviceId = Id;
            // The two float seeds are added min then max, matching the two slots read back after
            // the call.
            r.AddParameter(mintime);
            r.AddParameter(maxtime);
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 600);
            mintime = (float)r.Parameters[0];
            maxtime = (float)r.Parameters[1];
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Reads the frame integration limits with SubFunction 66, with the minimum in slot 0 and
        /// the maximum in slot 1, in the same layout as ExposureTimeRangeGet.
        /// </summary>
        public void FrameIntegrationRangeGet(ref float mintime, ref float maxtime)// Fn 7,sFn 66,DevTp=4,Pm mintime(f),maxtime(f)*/
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 66;
            m.DeviceType = 4;
            m.DeviceId = Id;
            r.AddParameter(mintime);
            r.AddParameter(maxtime);
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 600);
            mintime = (float)r.Parameters[0];
            maxtime = (float)r.Parameters[1];
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Sets exposure compensation as a float percentage with SubFunction 67, a command separate
        /// from the short value of ExposureCompensationSet (9).
        /// </summary>
        public void ExpCompPercentageSet(float percentage)// Fn 7,sFn 67,DevTp=4,Pm pc(f)*/
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 67;
            m.DeviceType = 4;
            m.DeviceId = Id;
            m.AddParameter(percentage);
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 400);
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Reads the exposure compensation percentage as a float with SubFunction 68.
        /// </summary>
        public void ExpCompPercentageGet(ref float percentage)// Fn 7,sFn 68,DevTp=4,Pm pc(f)*/
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 68;
            m.DeviceType = 4;
            m.DeviceId = Id;
            r.AddParameter(percentage);
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 400);
            percentage = (float)r.Parameters[0];
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Sets the sharpness position as a short with SubFunction 69.
        /// </summary>
        public void SharpnessPositionSet(short sharpnessposition)// Fn 7,sFn 69,DevTp=4,Pm sp(16S)*/
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 69;
            m.DeviceType = 4;
            m.DeviceId = Id;
            m.AddParameter(sharpnessposition);
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 400);
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Reads the sharpness position with SubFunction 70.
        /// </summary>
        public void SharpnessPositionGet(ref short sharpnessposition)// Fn 7,sFn 70,DevTp=4,Pm sp(16S)*/
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 70;
            m.DeviceType = 4;
            m.DeviceId = Id;
            r.AddParameter(sharpnessposition);
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 400);
            sharpnessposition = (short)r.Parameters[0];
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Sets sharpness as a float percentage with SubFunction 71, a command separate from the
        /// short position of 69.
        /// </summary>
        public void SharpnessPercentageSet(float percentage)// Fn 7,sFn 71,DevTp=4,Pm pc(f)*/
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 71;
            m.DeviceType = 4;
            m.DeviceId = Id;
            m.AddParameter(percentage);
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 400);
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Reads the sharpness percentage with SubFunction 72.
        /// </summary>
        public void SharpnessPercentageGet(ref float percentage)// Fn 7,sFn 72,DevTp=4,Pm pc(f)*/
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 72;
            m.DeviceType = 4;
            m.DeviceId = Id;
            r.AddParameter(percentage);
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 400);
            percentage = (float)r.Parameters[0];
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
        /// <summary>
        /// Sends one float with SubFunction 73 and no read-back, so the only result the caller gets
        /// is whether ReturnCode was zero.
        /// </summary>
        public void ICRModeAutoLevelSet(float percentage)// Fn 7,sFn 73,DevTp=4,Pm ebv(f)*/
        {
            Message m = new Message();
            Message r = new Message();
            m.Function = 7;
            m.SubFunction = 73;
            m.DeviceType = 4;
            m.DeviceId = Id;
            m.AddParameter(percentage);
            SDK.SendCommand(server.TCPSocket, m, ref r, server.Timeout + 400);
            if (r.ReturnCode != 0)
                throw new SDKException((Int16)(r.ReturnCode + SDKException.S_BASE));
        }
    }
}
