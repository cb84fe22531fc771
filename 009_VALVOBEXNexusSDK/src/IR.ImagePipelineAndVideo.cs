using System;
using System.Threading;
using System.Net.Sockets;

namespace VALVOBEX.Nexus.SDK
{
    ///<summary>
    /// Provides access to extended image pipeline functions for VALVOBEX thermal camera.
    /// This will only work for VALVOBEX thermal cameras (not visible or other cameras).
    ///</summary>
    public partial class IR : VALVOBEX.Nexus.SDK.Camera
    {
        ///<summary>
        /// Package   - FPA
        /// Function  - Noise Filter Get
        /// Access    - Observe
        /// Device    - Camera (Type 5)
        /// Description -  This command gets the noise filter value.
        ///</summary>
        ///<param name="filter">Noise filter.</param>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void NoiseFilterGet(ref float filter)
        {
            // Every command in this class builds a fresh request and response pair, so no state
            // carries over between calls.
            Message request = new Message();
            Message response = new Message();

            // Function 15 groups the FPA, DDE, AGC and MSX image pipeline commands. Each Set and
            // Get pair uses consecutive sub-function numbers, starting here at 39.
            request.Function = 15;
            request.SubFunction = 39;
            // All commands in this class target device type 5, so DeviceId must be this camera's
            // Id for the server to route them.
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;
            
            // Seeding the response with a float tells SendCommand the type and count of the
            // parameters to decode. The cast below depends on this slot being a float.
            response.AddParameter(filter);

            // The wait is the server timeout plus 400, giving the device extra time to answer
            // beyond the connection's base timeout.
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);

            // The out value is copied before ReturnCode is checked, so the caller's variable is
            // overwritten even when the call then throws.
            filter = (float)response.Parameters[0];

            if (response.ReturnCode != 0)
            {
                // Device return codes are shifted by 600 into the SDK's error-code space and
                // narrowed to short. For example, a device return code of 3 surfaces as
                // SDKException code 603.
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
        ///<summary>
        /// Package   - DDE
        /// Function  - Auto Gain Set
        /// Access    - Control (active session required)
        /// Device    - Camera (Type 5)
        /// Description -  This command sets the DDE auto gain value. 
        ///</summary>
        ///<param name="gain">Auto gain value.</param>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void DigitalDetailEnhancementGainAutoSet(short gain)
        {
            // This is a Set command, so the value goes in the request and the response is left
            // empty. Only ReturnCode is read back.
            Message request = new Message();
            Message response = new Message();

            request.Function = 15;
            request.SubFunction = 40;
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;

            // The parameter is added as a short. Its type decides how it is encoded, so changing
            // the argument type changes the wire format.
            request.AddParameter(gain);

            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);

            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
        ///<summary>
        /// Package   - DDE
        /// Function  - Auto Gain Get
        /// Access    - Observe
        /// Device    - Camera (Type 5)
        /// Description -  This command gets the DDE auto gain value.
        ///</summary>
        ///<param name="gain">Auto gain value.</param>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void DigitalDetailEnhancementGainAutoGet(ref short gain)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 15;
            request.SubFunction = 41;
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;
            
            // The response slot is seeded as a short to match the short cast below. A different
            // seed type would make that cast fail at runtime.
            response.AddParameter(gain);

            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);

            // The gain is assigned before the ReturnCode test, so a failed call still leaves the
            // device's reply, or the seeded value, in the caller's variable.
            gain = (short)response.Parameters[0];

            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
        ///<summary>
        /// Package   - AGC
        /// Function  - Smart Scene Percentage Set
        /// Access    - Control (active session required)
        /// Device    - Camera (Type 5)
        /// Description -  This command sets the AGC smart scene percentage value. 
        ///</summary>
        ///<param name="percent">Smart scene percentage.</param>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void SmartSceneOptimizationSet(float percent)
        {
            // The percentage is sent as a float. Any range checking happens on the device, which
            // reports failure only through ReturnCode.
            Message request = new Message();
            Message response = new Message();

            request.Function = 15;
            request.SubFunction = 42;
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;

            // A float parameter is encoded differently from a short, so this must stay a float to
            // match sub-function 42.
            request.AddParameter(percent);

            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);

            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
        ///<summary>
        /// Package   - AGC
        /// Function  - Smart Scene Percentage Get
        /// Access    - Observe
        /// Device    - Camera (Type 5)
        /// Description -  This command gets the AGC smart scene percentage value.
        ///</summary>
        ///<param name="percent">Smart scene percentage.</param>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void SmartSceneOptimizationGet(ref float percent)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 15;
            request.SubFunction = 43;
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;

            // The seed value only fixes the slot's type. The result comes from the device reply.
            response.AddParameter(percent);

            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);

            percent = (float)response.Parameters[0];

            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
        ///<summary>
        /// Package   - AGC
        /// Function  - Active Contrast Enhancement Set
        /// Access    - Control (active session required)
        /// Device    - Camera (Type 5)
        /// Description -  This command sets the AGC active contrast enhancement value. 
        ///</summary>
        ///<param name="contrast">Contrast enhancement factor.</param>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void ActiveContrastEnhancementSet(short contrast)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 15;
            request.SubFunction = 44;
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;

            // The contrast is sent as a short. An out-of-range value is passed through unchanged
            // and rejected, if at all, by the device.
            request.AddParameter(contrast);

            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);

            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
        ///<summary>
        /// Package   - AGC
        /// Function  - Active Contrast Enhancement Get
        /// Access    - Observe
        /// Device    - Camera (Type 5)
        /// Description -  This command gets the AGC active contrast enhancement value.
        ///</summary>
        ///<param name="contrast">Contrast enhancement factor.</param>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void ActiveContrastEnhancementGet(ref short contrast)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 15;
            request.SubFunction = 45;
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;
            
            response.AddParameter(contrast);

            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);

            contrast = (short)response.Parameters[0];

            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
        ///<summary>
        /// Package   - AGC
        /// Function  - Tail Rejection Set
        /// Access    - Control (active session required)
        /// Device    - Camera (Type 5)
        /// Description -  This command sets the AGC tail rejection value. 
        ///</summary>
        ///<param name="tail">Tail rejection value.</param>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void TailRejectionSet(float tail)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 15;
            request.SubFunction = 46;
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;

            // The tail value is a float, matching the float read back by sub-function 47.
            request.AddParameter(tail);

            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);

            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
        ///<summary>
        /// Package   - AGC
        /// Function  - Tail Rejection Get
        /// Access    - Observe
        /// Device    - Camera (Type 5)
        /// Description -  This command gets the AGC tail rejection value.
        ///</summary>
        ///<param name="tail">Tail rejection value.</param>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void TailRejectionGet(ref float tail)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 15;
            request.SubFunction = 47;
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;
            
            response.AddParameter(tail);

            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);

            tail = (float)response.Parameters[0];

            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
        ///<summary>
        /// Package   - AGC
        /// Function  - Entropy Based Threshold Set
        /// Access    - Control (active session required)
        /// Device    - Camera (Type 5)
        /// Description -  This command sets the AGC entropy based threshold value. 
        ///</summary>
        ///<param name="threshold">Entropy based threshold value.</param>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void EntropyBasedThresholdSet(short threshold)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 15;
            request.SubFunction = 48;
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;

            // The threshold is sent as a short, matching the short read back by sub-function 49.
            request.AddParameter(threshold);

            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);

            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
        ///<summary>
        /// Package   - AGC
        /// Function  - Entropy Based Threshold Get
        /// Access    - Observe
        /// Device    - Camera (Type 5)
        /// Description -  This command gets the AGC entropy based threshold value.
        ///</summary>
        ///<param name="threshold">Entropy based threshold value.</param>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void EntropyBasedThresholdGet(ref short threshold)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 15;
            request.SubFunction = 49;
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;
            
            response.AddParameter(threshold);

            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);

            threshold = (short)response.Parameters[0];

            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
        ///<summary>
        /// Package   - AGC
        /// Function  - Damping Factor Set
        /// Access    - Control (active session required)
        /// Device    - Camera (Type 5)
        /// Description -  This command sets the AGC damping factor value. 
        ///</summary>
        ///<param name="dampingfactor">Damping factor value.</param>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void DampingFactorSet(float dampingfactor)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 15;
            request.SubFunction = 50;
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;

            // The damping factor is sent as a float, matching sub-function 51's float reply.
            request.AddParameter(dampingfactor);

            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);

            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
        ///<summary>
        /// Package   - AGC
        /// Function  - Damping Factor Get
        /// Access    - Observe
        /// Device    - Camera (Type 5)
        /// Description -  This command gets the AGC damping factor value.
        ///</summary>
        ///<param name="dampingfactor">Damping factor value.</param>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void DampingFactorGet(ref float dampingfactor)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 15;
            request.SubFunction = 51;
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;
            
            response.AddParameter(dampingfactor);

            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);

            dampingfactor = (float)response.Parameters[0];

            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
        ///<summary>
        /// Package   - AGC
        /// Function  - Percent Per Bin Set
        /// Access    - Control (active session required)
        /// Device    - Camera (Type 5)
        /// Description -  This command sets the AGC percent per bin value. 
        ///</summary>
        ///<param name="percentperbin">Percent per bin value.</param>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void PercentPerBinSet(float percentperbin)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 15;
            request.SubFunction = 52;
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;

            // Percent per bin is sent as a float, paired with Get sub-function 53.
            request.AddParameter(percentperbin);

            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);

            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
        ///<summary>
        /// Package   - AGC
        /// Function  - Percent Per Bin Get
        /// Access    - Observe
        /// Device    - Camera (Type 5)
        /// Description -  This command gets the AGC Percent per bin value.
        ///</summary>
        ///<param name="percentperbin">Percent per bin value.</param>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void PercentPerBinGet(ref float percentperbin)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 15;
            request.SubFunction = 53;
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;
            
            response.AddParameter(percentperbin);

            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);

            percentperbin = (float)response.Parameters[0];

            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
        ///<summary>
        /// Package   - AGC
        /// Function  - Linear Percent Set
        /// Access    - Control (active session required)
        /// Device    - Camera (Type 5)
        /// Description -  This command sets the AGC linear percent value. 
        ///</summary>
        ///<param name="linearpercent">Linear percent value.</param>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void LinearPercentSet(float linearpercent)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 15;
            request.SubFunction = 54;
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;

            // Linear percent is sent as a float, paired with Get sub-function 55.
            request.AddParameter(linearpercent);

            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);

            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
        ///<summary>
        /// Package   - AGC
        /// Function  - Linear Percent Get
        /// Access    - Observe
        /// Device    - Camera (Type 5)
        /// Description -  This command gets the AGC linear percent value.
        ///</summary>
        ///<param name="linearpercent">Linear percent value.</param>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void LinearPercentGet(ref float linearpercent)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 15;
            request.SubFunction = 55;
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;
            
            response.AddParameter(linearpercent);

            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);

            linearpercent = (float)response.Parameters[0];

            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
        ///<summary>
        /// Package   - AGC
        /// Function  - Detail Headroom Set
        /// Access    - Control (active session required)
        /// Device    - Camera (Type 5)
        /// Description -  This command sets the AGC detail headroom value. 
        ///</summary>
        ///<param name="detailheadroom">Detail headroom value.</param>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void DetailHeadroomSet(float detailheadroom)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 15;
            request.SubFunction = 56;
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;

            // Detail headroom is sent as a float, paired with Get sub-function 57.
            request.AddParameter(detailheadroom);

            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);

            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
        ///<summary>
        /// Package   - AGC
        /// Function  - Detail Headroom Get
        /// Access    - Observe
        /// Device    - Camera (Type 5)
        /// Description -  This command gets the AGC detail headroom value.
        ///</summary>
        ///<param name="detailheadroom">Detail headroom value.</param>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void DetailHeadroomGet(ref float detailheadroom)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 15;
            request.SubFunction = 57;
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;
            
            response.AddParameter(detailheadroom);

            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);

            detailheadroom = (float)response.Parameters[0];

            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
        ///<summary>
        /// Package   - AGC
        /// Function  - Sigma R Set
        /// Access    - Control (active session required)
        /// Device    - Camera (Type 5)
        /// Description -  This command sets the AGC sigma R value.
        ///</summary>
        ///<param name="sigmar">Sigma R value.</param>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void SigmaRSet(float sigmar)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 15;
            request.SubFunction = 58;
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;

            // Sigma R is sent as a float, paired with Get sub-function 59.
            request.AddParameter(sigmar);

            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);

            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
        ///<summary>
        /// Package   - AGC
        /// Function  - Sigma R Get
        /// Access    - Observe
        /// Device    - Camera (Type 5)
        /// Description -  This command gets the AGC sigma R value.
        ///</summary>
        ///<param name="sigmar">Sigma R value.</param>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void SigmaRGet(ref float sigmar)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 15;
            request.SubFunction = 59;
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;
            
            response.AddParameter(sigmar);

            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);

            sigmar = (float)response.Parameters[0];

            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
        ///<summary>
        /// Package   - AGC
        /// Function  - Entropy Enable Set
        /// Access    - Control (active session required)
        /// Device    - Camera (Type 5)
        /// Description -  This command sets the AGC entropy enable value. 
        ///</summary>
        ///<param name="enable">Entropy enable value.</param>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void EntropyEnableSet(short enable)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 15;
            request.SubFunction = 60;
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;

            // Enable is a short rather than a bool. The client passes any value through and the
            // device decides what it accepts.
            request.AddParameter(enable);

            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);

            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
        ///<summary>
        /// Package   - AGC
        /// Function  - Entropy Enable Get
        /// Access    - Observe
        /// Device    - Camera (Type 5)
        /// Description -  This command gets the AGC entropy enable value.
        ///</summary>
        ///<param name="enable">Entropy enable value.</param>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void EntropyEnableGet(ref short enable)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 15;
            request.SubFunction = 61;
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;
            
            response.AddParameter(enable);

            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);

            enable = (short)response.Parameters[0];

            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
        ///<summary>
        /// Package   - FPA
        /// Function  - FFC Time Interval Set
        /// Access    - Control (active session required)
        /// Device    - Camera (Type 5)
        /// Description -  This command sets the interval time between flat field correction.  
        ///</summary>
        ///<param name="ffcinterval">FFC time interval value.</param>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void FFCTimeIntervalSet(short ffcinterval)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 15;
            request.SubFunction = 62;
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;

            // The interval is a short, so a value above 32767 cannot be expressed by this call.
            request.AddParameter(ffcinterval);

            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);

            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
        ///<summary>
        /// Package   - FPA
        /// Function  - FFC Time Interval Get
        /// Access    - Observe
        /// Device    - Camera (Type 5)
        /// Description -  This command gets the interval time between flat field correction.
        ///</summary>
        ///<param name="ffcinterval">FFC time interval value.</param>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void FFCTimeIntervalGet(ref short ffcinterval)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 15;
            request.SubFunction = 63;
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;
            
            response.AddParameter(ffcinterval);

            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);

            ffcinterval = (short)response.Parameters[0];

            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
        ///<summary>
        /// Package   - FPA
        /// Function  - FFC Off Correction Set
        /// Access    - Control (active session required)
        /// Device    - Camera (Type 5)
        /// Description -  This command sets the active sub-frame correction state. Set this value to non-zero state to activate GAOFFC state.  
        ///</summary>
        ///<param name="gaoffcstate">FFC Off Correction state value.</param>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void FFCOffsetCorrectionSet(short gaoffcstate)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 15;
            request.SubFunction = 64;
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;

            // Per the summary, any non-zero value activates the state. This method itself does no
            // mapping.
            request.AddParameter(gaoffcstate);

            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);

            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
        ///<summary>
        /// Package   - FPA
        /// Function  - FFC Off Correction Get
        /// Access    - Observe
        /// Device    - Camera (Type 5)
        /// Description -  This command gets the active sub-frame correction state. Get the non-zero state for validated GAOFFC state.
        ///</summary>
        ///<param name="gaoffcstate">FFC Off Correction state value.</param>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void FFCOffsetCorrectionGet(ref short gaoffcstate)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 15;
            request.SubFunction = 65;
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;
            
            response.AddParameter(gaoffcstate);

            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);

            // Callers should treat any non-zero result as active, rather than comparing against 1.
            gaoffcstate = (short)response.Parameters[0];

            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
        ///<summary>
        /// Package   - DDE
        /// Function  - DDE Gain Percentage Set
        /// Access    - Control (active session required)
        /// Device    - Camera (Type 5)
        /// Description -  This command sets the DDE gain value in percent.
        ///</summary>
        ///<param name="gain">Gain value.</param>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void DDEGainPercentageSet(float gain)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 15;
            request.SubFunction = 66;
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;

            // Sub-function 66 takes the gain as a float percentage, unlike
            // DigitalDetailEnhancementGainAutoSet, which sends a short.
            request.AddParameter(gain);

            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);

            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
        ///<summary>
        /// Package   - DDE
        /// Function  - DDE Gain Percentage Get
        /// Access    - Observe
        /// Device    - Camera (Type 5)
        /// Description -  This command gets the DDE gain value in percent.
        ///</summary>
        ///<param name="gain">Gain value in percent.</param>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void DDEGainPercentageGet(ref float gain)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 15;
            request.SubFunction = 67;
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;
            
            response.AddParameter(gain);

            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);

            gain = (float)response.Parameters[0];

            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
        ///<summary>
        /// Package   - MSX
        /// Function  - MSX Enable Set
        /// Access    - Control (active session required)
        /// Device    - Camera (Type 5)
        /// Description -  This command sets to enable the MSX output. 
        ///</summary>
        ///<param name="enable">MSX enable value.</param>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void MSXEnableSet(short enable)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 15;
            request.SubFunction = 68;
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;

            // The MSX enable flag is a short and goes to the device unchanged.
            request.AddParameter(enable);

            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);

            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
        ///<summary>
        /// Package   - MSX
        /// Function  - MSX Enable Get
        /// Access    - Observe
        /// Device    - Camera (Type 5)
        /// Description -  This command gets if the device is enabled the MSX.
        ///</summary>
        ///<param name="enable">MSX enable value.</param>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void MSXEnableGet(ref short enable)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 15;
            request.SubFunction = 69;
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;
            
            response.AddParameter(enable);

            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);

            enable = (short)response.Parameters[0];

            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
        ///<summary>
        /// Package   - MSX
        /// Function  - MSX Parallax Distance Set
        /// Access    - Control (active session required)
        /// Device    - Camera (Type 5)
        /// Description -  This command sets the MSX parallax distance value. 
        ///</summary>
        ///<param name="distance">MSX parallax distance value.</param>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void MSXParallaxDistanceSet(short distance)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 15;
            request.SubFunction = 70;
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;

            // The parallax distance is a short and is sent to the device without conversion.
            request.AddParameter(distance);

            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);

            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
        ///<summary>
        /// Package   - MSX
        /// Function  - MSX Parallax Distance Get
        /// Access    - Observe
        /// Device    - Camera (Type 5)
        /// Description -  This command gets the MSX parallax distance value.
        ///</summary>
        ///<param name="distance">MSX parallax distance value.</param>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void MSXParallaxDistanceGet(ref short distance)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 15;
            request.SubFunction = 71;
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;
            
            response.AddParameter(distance);

            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);

            distance = (short)response.Parameters[0];

            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
        ///<summary>
        /// Package   - ISOTHERM
        /// Function  - Isotherm Set
        /// Access    - Control (active session required)
        /// Device    - Camera (Type 5)
        /// Description -  This command sets the isotherm values. 
        ///</summary>
        ///<param name="index">Index.</param>
        ///<param name="ulimit">Upper limit.</param>
        ///<param name="dlimit">Down limit.</param>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void IsothermSet(short index, float ulimit, float dlimit)
        {
            // Function 16 holds the isotherm commands, with sub-functions 1 to 3 for set, remove
            // and request.
            Message request = new Message();
            Message response = new Message();

            request.Function = 16;
            request.SubFunction = 1;
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;

            // The parameters are positional, in the order index, upper limit, lower limit.
            // Swapping the two float lines would silently exchange the limits, since both have the
            // same type.
            request.AddParameter(index);
            request.AddParameter(ulimit);
            request.AddParameter(dlimit);

            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);

            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
        ///<summary>
        /// Package   - ISOTHERM
        /// Function  - Isotherm Remove
        /// Access    - Control (active session required)
        /// Device    - Camera (Type 5)
        /// Description -  This command removes one of the isotherms based on the index. 
        ///</summary>
        ///<param name="index">Index.</param>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void IsothermRemove(short index)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 16;
            request.SubFunction = 2;
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;

            // Only the index is sent. The device decides what happens for an index that holds no
            // isotherm.
            request.AddParameter(index);

            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);

            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
        ///<summary>
        /// Package   - ISOTHERM
        /// Function  - Isotherm Request
        /// Access    - Observe
        /// Device    - Camera (Type 5)
        /// Description -  This command requests the isotherms based on the index. 
        ///</summary>
        ///<param name="index">Index.</param>
        ///<param name="state">State.</param>
        ///<param name="ulimit">Upper limit.</param>
        ///<param name="dlimit">Down limit.</param>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void IsothermRequest(short index, ref short state, ref float ulimit, ref float dlimit)
        {
            // The index goes out in the request, while state and both limits come back in the
            // response.
            Message request = new Message();
            Message response = new Message();

            request.Function = 16;
            request.SubFunction = 3;
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;

            // The index is the only request parameter. The three response slots below are separate
            // from it.
            request.AddParameter(index);

            // The response slots are seeded in reply order, short then float then float. Indexes 0
            // to 2 below rely on this order.
            response.AddParameter(state);
            response.AddParameter(ulimit);
            response.AddParameter(dlimit);

            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);

            // All three outputs are assigned before ReturnCode is checked, so they are overwritten
            // even when the request then throws.
            state = (short)response.Parameters[0];
            ulimit = (float)response.Parameters[1];
            dlimit = (float)response.Parameters[2];

            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
        ///<summary>
        /// Package   - CROP
        /// Function  - Config Get
        /// Access    - Observe
        /// Device    - Camera (Type 5)
        /// Description -  This command gets the crop setups.
        ///</summary>
        ///<param name="left">Crop left.</param>
        ///<param name="right">Crop right.</param>
        ///<param name="top">Crop top.</param>
        ///<param name="bottom">Crop bottom.</param>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void CropConfigGet(ref float left, ref float right, ref float top, ref float bottom)
        {
            // Function 17 holds the crop, RTSP, FPA size, EZOOM and snapshot commands, with
            // sub-functions 1 to 24 in this class.
            Message request = new Message();
            Message response = new Message();

            request.Function = 17;
            request.SubFunction = 1;
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;

            // The four float slots are seeded in the order left, right, top, bottom. Parameters 0
            // to 3 below are read in that same order.
            response.AddParameter(left);
            response.AddParameter(right);
            response.AddParameter(top);
            response.AddParameter(bottom);

            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);

            // All four crop values share the float type, so any mistake in this order would go
            // undetected at runtime.
            left = (float)response.Parameters[0];
            right = (float)response.Parameters[1];
            top = (float)response.Parameters[2];
            bottom = (float)response.Parameters[3];

            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
        ///<summary>
        /// Package   - RTSP
        /// Function  - Frame Rate Set
        /// Access    - Control (active session required)
        /// Device    - Camera (Type 5)
        /// Description -  This command sets the RTSP frame rate. 
        ///</summary>
        ///<param name="rate">RTSP frame rate value.</param>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void FrameRateSet(float rate)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 17;
            request.SubFunction = 2;
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;

            request.AddParameter(rate);

            // The RTSP stream commands wait server.Timeout plus
            // RADIOMETRIC_INITIAL_CHECKER_INTERVAL instead of the plus 400 used elsewhere. The
            // size, EZOOM and snapshot-URL queries keep plus 400.
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
        ///<summary>
        /// Package   - RTSP
        /// Function  - Frame Rate Get
        /// Access    - Observe
        /// Device    - Camera (Type 5)
        /// Description -  This command gets the RTSP frame rate.
        ///</summary>
        ///<param name="rate">RTSP frame rate value.</param>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void FrameRateGet(ref float rate)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 17;
            request.SubFunction = 3;
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;
            
            // The frame rate is read back as a float, matching the float sent by FrameRateSet.
            response.AddParameter(rate);

            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

            rate = (float)response.Parameters[0];

            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
        ///<summary>
        /// Package   - RTSP
        /// Function  - Video Quality Set
        /// Access    - Control (active session required)
        /// Device    - Camera (Type 5)
        /// Description -  This command sets RTSP video quality.
        ///</summary>
        ///<param name="quality">RTSP video quality value.</param>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void VideoQualitySet(short quality)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 17;
            request.SubFunction = 4;
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;

            // The quality is sent as a short. VideoQualityPercentageSet sends a float through
            // sub-function 10.
            request.AddParameter(quality);

            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
        ///<summary>
        /// Package   - RTSP
        /// Function  - Video Quality Get
        /// Access    - Observe
        /// Device    - Camera (Type 5)
        /// Description -  This command gets RTSP video quality.
        ///</summary>
        ///<param name="quality">RTSP video quality value.</param>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void VideoQualityGet(ref short quality)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 17;
            request.SubFunction = 5;
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;
            
            response.AddParameter(quality);

            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

            quality = (short)response.Parameters[0];

            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
        ///<summary>
        /// Package   - RTSP
        /// Function  - Video Quality Preset Set
        /// Access    - Control (active session required)
        /// Device    - Camera (Type 5)
        /// Description -  This command sets RTSP video quality preset.
        ///</summary>
        ///<param name="preset">RTSP video quality preset.</param>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void VideoQualityPresetSet(short preset)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 17;
            request.SubFunction = 6;
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;

            // The preset is a short. Valid values presumably lie below the count returned by
            // VideoQualityPresetCountGet, but only the device enforces that.
            request.AddParameter(preset);

            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
        ///<summary>
        /// Package   - RTSP
        /// Function  - Video Quality Preset Get
        /// Access    - Observe
        /// Device    - Camera (Type 5)
        /// Description -  This command gets RTSP video quality preset.
        ///</summary>
        ///<param name="preset">RTSP video quality preset.</param>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void VideoQualityPresetGet(ref short preset)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 17;
            request.SubFunction = 7;
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;
            
            response.AddParameter(preset);

            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

            preset = (short)response.Parameters[0];

            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
        ///<summary>
        /// Package   - RTSP
        /// Function  - Video Quality Preset Count Get
        /// Access    - Observe
        /// Device    - Camera (Type 5)
        /// Description -  This command gets the available number of RTSP video quality preset.
        ///</summary>
        ///<param name="count">RTSP video quality preset count.</param>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void VideoQualityPresetCountGet(ref short count)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 17;
            request.SubFunction = 8;
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;
            
            // The count is read as a short and may be zero if the device reports no presets.
            response.AddParameter(count);

            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

            count = (short)response.Parameters[0];

            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
        ///<summary>
        /// Package   - RTSP
        /// Function  - Video Quality Preset Config Get
        /// Access    - Observe
        /// Device    - Camera (Type 5)
        /// Description -  This command gets RTSP video quality preset config with index.
        ///</summary>
        ///<param name="index">Video quality preset config index.</param>
        ///<param name="quality">RTSP video quality value.</param>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void VideoQualityPresetConfigGet(short index, ref short quality)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 17;
            request.SubFunction = 9;
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;

            // The index travels in the request, and the quality for that preset comes back as a
            // short in response slot 0.
            request.AddParameter(index);
            response.AddParameter(quality);

            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

            quality = (short)response.Parameters[0];

            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
        ///<summary>
        /// Package   - RTSP
        /// Function  - Video Quality Percentage Set
        /// Access    - Control (active session required)
        /// Device    - Camera (Type 5)
        /// Description -  This command sets RTSP video quality percentage.
        ///</summary>
        ///<param name="quality">RTSP video quality percentage.</param>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void VideoQualityPercentageSet(float quality)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 17;
            request.SubFunction = 10;
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;

            // This is the float percentage variant of video quality, separate from the short
            // quality value used by sub-function 4.
            request.AddParameter(quality);

            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
        ///<summary>
        /// Package   - RTSP
        /// Function  - Video Quality Percentage Get
        /// Access    - Observe
        /// Device    - Camera (Type 5)
        /// Description -  This command gets RTSP video quality percentage.
        ///</summary>
        ///<param name="quality">RTSP video quality percentage.</param>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void VideoQualityPercentageGet(ref float quality)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 17;
            request.SubFunction = 11;
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;
            
            response.AddParameter(quality);

            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

            quality = (float)response.Parameters[0];

            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
        ///<summary>
        /// Package   - RTSP
        /// Function  - Video Size Set
        /// Access    - Control (active session required)
        /// Device    - Camera (Type 5)
        /// Description -  This command sets RTSP video size.
        ///</summary>
        ///<param name="size">RTSP video size value.</param>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void VideoSizeSet(short size)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 17;
            request.SubFunction = 12;
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;

            // The size is a short code rather than pixel dimensions. VideoOutputSizeGet returns
            // the resulting columns and rows.
            request.AddParameter(size);

            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
        ///<summary>
        /// Package   - RTSP
        /// Function  - Video Size Get
        /// Access    - Observe
        /// Device    - Camera (Type 5)
        /// Description -  This command gets RTSP video size.
        ///</summary>
        ///<param name="size">RTSP video size value.</param>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void VideoSizeGet(ref short size)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 17;
            request.SubFunction = 13;
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;
            
            response.AddParameter(size);

            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

            size = (short)response.Parameters[0];

            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
        ///<summary>
        /// Package   - RTSP
        /// Function  - Video Format Set
        /// Access    - Control (active session required)
        /// Device    - Camera (Type 5)
        /// Description -  This command sets RTSP video format.
        ///</summary>
        ///<param name="format">RTSP video format.</param>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void VideoFormatSet(short format)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 17;
            request.SubFunction = 14;
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;

            // The format is a short code, passed through unchanged.
            request.AddParameter(format);

            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
        ///<summary>
        /// Package   - RTSP
        /// Function  - Video Format Get
        /// Access    - Observe
        /// Device    - Camera (Type 5)
        /// Description -  This command gets RTSP video format.
        ///</summary>
        ///<param name="format">RTSP video format.</param>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void VideoFormatGet(ref short format)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 17;
            request.SubFunction = 15;
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;
            
            response.AddParameter(format);

            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

            format = (short)response.Parameters[0];

            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
        ///<summary>
        /// Package   - RTSP
        /// Function  - Video Snapshot URL Get
        /// Access    - Observe
        /// Device    - Camera (Type 5)
        /// Description -  This command gets recent snapshot of RTSP video. 
        ///</summary>
        ///<param name="url">Video snapshot URL.</param>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void VideoSnapshotURLGet(ref string url)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 17;
            request.SubFunction = 16;
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;
            
            // The slot is seeded with the caller's string only to fix its type as string. The URL
            // itself comes from the device.
            response.AddParameter(url);

            // Unlike the other RTSP commands, this query waits server.Timeout plus 400.
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);

            // The URL is cast from the reply to a string and replaces the caller's value before
            // the ReturnCode check.
            url = (string)response.Parameters[0];

            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
        ///<summary>
        /// Package   - RTSP
        /// Function  - Video Display Mode Set
        /// Access    - Control (active session required)
        /// Device    - Camera (Type 5)
        /// Description -  This command sets RTSP video display mode.
        ///</summary>
        ///<param name="mode">RTSP video display mode.</param>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void VideoDisplayModeSet(short mode)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 17;
            request.SubFunction = 17;
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;

            // The mode is a short code, passed through unchanged.
            request.AddParameter(mode);

            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
        ///<summary>
        /// Package   - RTSP
        /// Function  - Video Display Mode Get
        /// Access    - Observe
        /// Device    - Camera (Type 5)
        /// Description -  This command gets RTSP video display mode.
        ///</summary>
        ///<param name="mode">RTSP video display mode.</param>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void VideoDisplayModeGet(ref short mode)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 17;
            request.SubFunction = 18;
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;
            
            response.AddParameter(mode);

            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

            mode = (short)response.Parameters[0];

            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
        ///<summary>
        /// Package   - FPA
        /// Function  - Size Get
        /// Access    - Observe
        /// Device    - Camera (Type 5)
        /// Description -  This command gets the thermal camera FPA resolution size.
        ///</summary>
        ///<param name="columns">Thermal FPA column count.</param>
        ///<param name="rows">Thermal FPA row count.</param>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void FPASizeGet(ref short columns, ref short rows)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 17;
            request.SubFunction = 19;
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;

            // The slots are seeded with columns first and rows second. Parameters 0 and 1 below
            // are read in that order.
            response.AddParameter(columns);
            response.AddParameter(rows);

            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);

            columns = (short)response.Parameters[0];
            rows = (short)response.Parameters[1];

            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
        ///<summary>
        /// Package   - RTSP
        /// Function  - Video Output Size Get
        /// Access    - Observe
        /// Device    - Camera (Type 5)
        /// Description -  This command gets the size of video output.
        ///</summary>
        ///<param name="columns">Thermal video output column count.</param>
        ///<param name="rows">Thermal video output row count.</param>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void VideoOutputSizeGet(ref short columns, ref short rows)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 17;
            request.SubFunction = 20;
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;

            // The order is columns then rows, the same as in FPASizeGet.
            response.AddParameter(columns);
            response.AddParameter(rows);

            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);

            columns = (short)response.Parameters[0];
            rows = (short)response.Parameters[1];

            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
        ///<summary>
        /// Package   - RTSP
        /// Function  - Video Decimated Size Get
        /// Access    - Observe
        /// Device    - Camera (Type 5)
        /// Description -  This command gets the size of video decimation.
        ///</summary>
        ///<param name="columns">Thermal video decimation column count.</param>
        ///<param name="rows">Thermal video decimation row count.</param>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void VideoDecimatedSizeGet(ref short columns, ref short rows)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 17;
            request.SubFunction = 21;
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;

            // The order is columns then rows, the same as in FPASizeGet.
            response.AddParameter(columns);
            response.AddParameter(rows);

            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);

            columns = (short)response.Parameters[0];
            rows = (short)response.Parameters[1];

            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
        ///<summary>
        /// Package   - RTSP
        /// Function  - Frame Rate Native Get
        /// Access    - Observe
        /// Device    - Camera (Type 5)
        /// Description -  This command gets native rate of RTSP stream.
        ///</summary>
        ///<param name="rate">RTSP frame rate.</param>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void FrameRateNativeGet(ref float rate)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 17;
            request.SubFunction = 22;
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;
            
            // This is the stream's native rate, which is separate from the rate set by
            // FrameRateSet.
            response.AddParameter(rate);

            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

            rate = (float)response.Parameters[0];

            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
        ///<summary>
        /// Package   - EZOOM
        /// Function  - Mode Enabled Get
        /// Access    - Observe
        /// Device    - Camera (Type 5)
        /// Description -  This command gets the device if enabled the EZOOM.
        ///</summary>
        ///<param name="ezoommode">EZOOM mode enable value.</param>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void EZoomModeEnabledGet(ref short ezoommode)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 17;
            request.SubFunction = 23;
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;
            
            // The EZOOM state is read-only here, and this class has no matching Set command.
            response.AddParameter(ezoommode);

            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);

            ezoommode = (short)response.Parameters[0];

            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
        ///<summary>
        /// Package   - FPA
        /// Function  - 14-bit Snapshot Store
        /// Access    - Control (active session required)
        /// Device    - Camera (Type 5)
        /// Description -  This command stores 14-bit Snapshot. The snapshot will be saved on camera. The stored file can
        /// be downloaded using HTTP protocol. The URL for downloading the file is <u>/clang/streaming/recodings/LATEST.IMA</u>.
        /// It is allowed only one IMA file simultaneously on the camera. If the snapshot is stored multiple times, the
        /// old IMA files are overwritten.
        ///</summary>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void Store14bitSnapshot()
        {
            // Neither the request nor the response carries parameters, so success is known only
            // from ReturnCode.
            Message request = new Message();
            Message response = new Message();

            request.Function = 17;
            request.SubFunction = 24;
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;

            // Each successful call replaces the single IMA file kept on the camera, so an earlier
            // snapshot must be downloaded before calling this again.
            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);

            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
        ///<summary>
        /// Package   - WIPER
        /// Function  - Wiper Set
        /// Access    - Control
        /// Device    - Camera (Type 5)
        /// Description -  This command performs the wiper action accordingly.
        ///</summary>
        ///<param name="wiper">Wiper value.</param>
        ///<exception cref="VALVOBEX.Nexus.SDK.SDKException">Thrown when the SDK has a problem handling this command.</exception>
        public void WiperSet(short wiper)
        {
            Message request = new Message();
            Message response = new Message();

            // Function 18 holds the wiper command, which has the single sub-function 1.
            request.Function = 18;
            request.SubFunction = 1;
            request.DeviceType = 5;  //Camera
            request.DeviceId = Id;

            // The wiper action is chosen by a short code that the device interprets.
            request.AddParameter(wiper);

            SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout + 400);

            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
            }
        }
    }
}
