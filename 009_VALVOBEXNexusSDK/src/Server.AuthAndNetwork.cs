using System;
using System.Net.Sockets;

namespace VALVOBEX.Nexus.SDK
{
    /// <summary>
    /// Server device API
    /// 
    /// The device id must be set to 0.
    /// </summary>
    public partial class Server : Device
    {
        /// <summary>
        /// Get JCU configuration
        /// </summary>
        /// <param name="timescale">Time scale of autofocus and HLIT in ms</param>
        /// <param name="magnitudescale">Magnitude scale of autofocus and HLIT</param>
        /// <param name="keepalive">Keep-alive timeout before system shutdown in s</param>
        /// <param name="commandrepeat">Generate command retransmissions in ms</param>
        /// <param name="powerondelay">Delay the device power-on process in s</param>
        /// <param name="shutdowndelay">Delay the device shutdown process in s</param>
        /// <param name="backlightdelay">Delay the backlight shutdown process after joystick up/select in ms</param>
        /// <param name="deadbandatrestid0">Dead-band where the device should recognize the dimmer position as 0</param>
        /// <param name="deadbandatrestid1">Dead-band where the device should recognize the dimmer position as 1</param>
        /// <param name="deadbandatrestid2">Dead-band where the device should recognize the dimmer position as 2</param>
        /// <param name="deadbandatrestid3">Dead-band where the device should recognize the dimmer position as 3</param>
        /// <param name="deadbandtranslationid0">Dead-band where the device should not send any translation data</param>
        /// <param name="deadbandtranslationid1">Dead-band where the device should not send any translation data</param>
        /// <param name="deadbandtranslationid2">Dead-band where the device should not send any translation data</param>
        /// <param name="deadbandtranslationid3">Dead-band where the device should not send any translation data</param>
        public void JCUConfigGet(ref short timescale, ref short magnitudescale, ref short keepalive, ref short commandrepeat, ref short powerondelay, ref short shutdowndelay, ref short backlightdelay,
            ref short deadbandatrestid0, ref short deadbandatrestid1, ref short deadbandatrestid2, ref short deadbandatrestid3, ref short deadbandtranslationid0, ref short deadbandtranslationid1, ref short deadbandtranslationid2,
            ref short deadbandtranslationid3)
        {
            // Every call in this class follows one pattern: build a request, send it, copy the
            // outputs, then check the return code. All requests use device type 0 and this
            // instance's Id.
            Message request = new Message();
            Message response = new Message();

            request.Function = 0x08;
            request.SubFunction = 0x10;
            request.DeviceType = 0;
            request.DeviceId = this.Id;
            // Seeding the response with the current ref values gives it one slot per output, in
            // the order read back below. Keep these 15 calls in the same order as the
            // Parameters[0] to Parameters[14] reads, or every value shifts into the wrong output.
            response.AddParameter(timescale);
            response.AddParameter(magnitudescale);
            response.AddParameter(keepalive);
            response.AddParameter(commandrepeat);
            response.AddParameter(powerondelay);
            response.AddParameter(shutdowndelay);
            response.AddParameter(backlightdelay);
            response.AddParameter(deadbandatrestid0);
            response.AddParameter(deadbandatrestid1);
            response.AddParameter(deadbandatrestid2);
            response.AddParameter(deadbandatrestid3);
            response.AddParameter(deadbandtranslationid0);
            response.AddParameter(deadbandtranslationid1);
            response.AddParameter(deadbandtranslationid2);
            response.AddParameter(deadbandtranslationid3);
            // The wait is Timeout plus 400. With a Timeout of 1000 that allows 1400 in the same
            // unit. Joystick, feature and lockdown calls use +400, network and system calls +1000,
            // and most login and account calls +4000.
            SDK.SendCommand(TCPSocket, request, ref response, Timeout + 400);
            // Each cast unboxes a slot, and unboxing needs the exact boxed type. A slot that held
            // an int rather than a short would throw InvalidCastException here.
            timescale = (short)response.Parameters[0];
            magnitudescale = (short)response.Parameters[1];
            keepalive = (short)response.Parameters[2];
            commandrepeat = (short)response.Parameters[3];
            powerondelay = (short)response.Parameters[4];
            shutdowndelay = (short)response.Parameters[5];
            backlightdelay = (short)response.Parameters[6];
            deadbandatrestid0 = (short)response.Parameters[7];
            deadbandatrestid1 = (short)response.Parameters[8];
            deadbandatrestid2 = (short)response.Parameters[9];
            deadbandatrestid3 = (short)response.Parameters[10];
            deadbandtranslationid0 = (short)response.Parameters[11];
            deadbandtranslationid1 = (short)response.Parameters[12];
            deadbandtranslationid2 = (short)response.Parameters[13];
            deadbandtranslationid3 = (short)response.Parameters[14];
            // The outputs are assigned before this check. A caller's ref variables are overwritten
            // even when the device reports an error and the method then throws.
            if (response.ReturnCode != 0)
            {
                // The device code is offset by 600, so return code 5 becomes exception code 605.
                // The sum is cast to short, so in an unchecked context a sum above 32767 wraps to
                // a negative number.
                throw new SDKException((short)(600 + response.ReturnCode));
            }
        }

        /// <summary>
        /// Set the FOV-dependent joystick movement
        /// </summary>
        /// <param name="onoff">0 - off
        /// 1 - on</param>
        public void JCUFOVDependentSet(short onoff)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 0x08;
            request.SubFunction = 0x11;
            request.DeviceType = 0;
            request.DeviceId = this.Id;
            // The on/off flag goes out as a short. Only 0 and 1 are documented, and no range check
            // is made before sending.
            request.AddParameter(onoff);
            SDK.SendCommand(TCPSocket, request, ref response, Timeout + 400);
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(600 + response.ReturnCode));
            }
        }

        /// <summary>
        /// Get the FOV-dependent joystick movement state
        /// </summary>
        /// <param name="onoff">0 - off
        /// 1 - on</param>
        public void JCUFOVDependentGet(ref short onoff)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 0x08;
            request.SubFunction = 0x12;
            request.DeviceType = 0;
            request.DeviceId = this.Id;
            // The seeded short gives the response one short slot for the flag read at index 0.
            response.AddParameter(onoff);
            SDK.SendCommand(TCPSocket, request, ref response, Timeout + 400);
            onoff = (short)response.Parameters[0];
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(600 + response.ReturnCode));
            }
        }

        /// <summary>
        /// Toggle the FOV-dependent joystick movement state
        /// </summary>
        public void JCUFOVDependentToggle()
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 0x08;
            request.SubFunction = 0x13;
            request.DeviceType = 0;
            request.DeviceId = this.Id;
            // This request has no parameters. The new state is not returned, so read it back with
            // JCUFOVDependentGet if it is needed.
            SDK.SendCommand(TCPSocket, request, ref response, Timeout + 400);
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(600 + response.ReturnCode));
            }
        }

        /// <summary>
        /// Set the FOV-dependent factor between 0.0 and 1.0
        /// </summary>
        /// <param name="factor">Factor</param>
        public void JCUFOVDependentFactorSet(float factor)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 0x08;
            request.SubFunction = 0x14;
            request.DeviceType = 0;
            request.DeviceId = this.Id;
            // The factor is sent as a float and is not clamped here. A value outside 0.0 to 1.0
            // reaches the device unchanged.
            request.AddParameter(factor);
            SDK.SendCommand(TCPSocket, request, ref response, Timeout + 400);
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(600 + response.ReturnCode));
            }
        }

        /// <summary>
        /// Get the FOV-dependent factor between 0.0 and 1.0
        /// </summary>
        /// <param name="factor">Factor</param>
        public void JCUFOVDependentFactorGet(ref float factor)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 0x08;
            request.SubFunction = 0x15;
            request.DeviceType = 0;
            request.DeviceId = this.Id;
            // The slot is seeded with a float because the (float) cast below unboxes. A double in
            // that slot would fail the cast.
            response.AddParameter(factor);
            SDK.SendCommand(TCPSocket, request, ref response, Timeout + 400);
            factor = (float)response.Parameters[0];
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(600 + response.ReturnCode));
            }
        }

        /// <summary>
        /// Get the JCU user action configuration string
        /// </summary>
        /// <param name="actions">Actions configuration string</param>
        public void JCUConfigButtonActionsGet(ref string actions)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 0x08;
            request.SubFunction = 0x16;
            request.DeviceType = 0;
            request.DeviceId = this.Id;
            // The string slot comes from the caller's current value, which may be null. Only the
            // position and type matter for the read at index 0.
            response.AddParameter(actions);
            SDK.SendCommand(TCPSocket, request, ref response, Timeout + 400);
            actions = (string)response.Parameters[0];
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(600 + response.ReturnCode));
            }
        }

        /// <summary>
        /// Get the number of actions on the JCU
        /// </summary>
        /// <param name="actions">Actions</param>
        public void JCUConfigButtonActionsCountGet(ref short actions)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 0x08;
            request.SubFunction = 0x17;
            request.DeviceType = 0;
            request.DeviceId = this.Id;
            // This count is a short, unlike the long-press duration, which travels as an int.
            response.AddParameter(actions);
            SDK.SendCommand(TCPSocket, request, ref response, Timeout + 400);
            actions = (short)response.Parameters[0];
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(600 + response.ReturnCode));
            }
        }

        /// <summary>
        /// Set the long press duration of the JCU
        /// </summary>
        /// <param name="duration">Duration</param>
        public void JCULongPressDurationSet(int duration)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 0x08;
            request.SubFunction = 0x18;
            request.DeviceType = 0;
            request.DeviceId = this.Id;
            // The duration is an int, so it is encoded wider than the short parameters used
            // elsewhere in this class.
            request.AddParameter(duration);
            SDK.SendCommand(TCPSocket, request, ref response, Timeout + 400);
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(600 + response.ReturnCode));
            }
        }

        /// <summary>
        /// Get the long press duration of the JCU
        /// </summary>
        /// <param name="duration">Duration</param>
        public void JCULongPressDurationGet(ref int duration)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 0x08;
            request.SubFunction = 0x19;
            request.DeviceType = 0;
            request.DeviceId = this.Id;
            // Seeding an int keeps the slot type matched to the (int) cast at index 0.
            response.AddParameter(duration);
            SDK.SendCommand(TCPSocket, request, ref response, Timeout + 400);
            duration = (int)response.Parameters[0];
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(600 + response.ReturnCode));
            }
        }

        /// <summary>
        /// Checks if a functions is supported or not
        /// </summary>
        /// <param name="devtype">Device type</param>
        /// <param name="devid">Device id</param>
        /// <param name="functionname">Function name</param>
        /// <param name="supported">0 - not supported
        /// 1 - supported
        /// 2 - deprecated
        /// 3 - removal</param>
        public void SupportedFunctionGet(string devtype, short devid, string functionname, ref short supported)
        {
            Message request = new Message();
            Message response = new Message();

            // Function 0x09 covers feature support checks. Here devtype is passed as a string,
            // whereas the execution filter calls take devtype as a short.
            request.Function = 0x09;
            request.SubFunction = 0x01;
            request.DeviceType = 0;
            request.DeviceId = this.Id;
            // The order devtype, devid, functionname forms the request layout. Reordering these
            // calls changes what the device receives.
            request.AddParameter(devtype);
            request.AddParameter(devid);
            request.AddParameter(functionname);
            // The single output is a short code from 0 to 3 as documented above. No mapping is
            // applied on this side.
            response.AddParameter(supported);
            SDK.SendCommand(TCPSocket, request, ref response, Timeout + 400);
            supported = (short)response.Parameters[0];
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(600 + response.ReturnCode));
            }
        }

        /// <summary>
        /// Get a human-readable information text of a function
        /// </summary>
        /// <param name="devtype">Device type</param>
        /// <param name="devid">Device id</param>
        /// <param name="functionname">Function name</param>
        /// <param name="functioninfo">Information text</param>
        public void SupportedFunctionInfoGet(string devtype, short devid, string functionname, ref string functioninfo)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 0x09;
            request.SubFunction = 0x02;
            request.DeviceType = 0;
            request.DeviceId = this.Id;
            // This uses the same three-part query as SupportedFunctionGet, but the reply is a text
            // string rather than a code.
            request.AddParameter(devtype);
            request.AddParameter(devid);
            request.AddParameter(functionname);
            response.AddParameter(functioninfo);
            SDK.SendCommand(TCPSocket, request, ref response, Timeout + 400);
            functioninfo = (string)response.Parameters[0];
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(600 + response.ReturnCode));
            }
        }

        /// <summary>
        /// Set the unsupported functions behavior
        /// </summary>
        /// <param name="devtype">Device type</param>
        /// <param name="devid">Device id</param>
        /// <param name="filter">Function filter
        /// 0 - warning only
        /// 1 - unsupported functions will be neglected
        /// 2 - unsupported functions will return an exception
        /// 3 - unsupported, deprecated and after removal date functions will be neglected
        /// 4 - unsupported, deprecated and after removal date functions will return an exception</param>
        public void UnsupportedFunctionsExecutionFilterSet(short devtype, short devid, short filter)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 0x09;
            request.SubFunction = 0x03;
            request.DeviceType = 0;
            request.DeviceId = this.Id;
            // In this group devtype is a short. Do not pass the string form accepted by
            // SupportedFunctionGet.
            request.AddParameter(devtype);
            request.AddParameter(devid);
            // The filter value goes out unchecked. Values outside 0 to 4 are left to the device to
            // reject through ReturnCode.
            request.AddParameter(filter);
            SDK.SendCommand(TCPSocket, request, ref response, Timeout + 400);
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(600 + response.ReturnCode));
            }
        }

        /// <summary>
        /// Get the unsupported functions behavior
        /// </summary>
        /// <param name="devtype">Device type</param>
        /// <param name="devid">Device id</param>
        /// <param name="filter">Function filter
        /// 0 - warning only
        /// 1 - unsupported functions will be neglected
        /// 2 - unsupported functions will return an exception
        /// 3 - unsupported, deprecated and after removal date functions will be neglected
        /// 4 - unsupported, deprecated and after removal date functions will return an exception</param>
        public void UnsupportedFunctionsExecutionFilterGet(short devtype, short devid, ref short filter)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 0x09;
            request.SubFunction = 0x04;
            request.DeviceType = 0;
            request.DeviceId = this.Id;
            // The request carries devtype and devid. The response carries only the filter.
            request.AddParameter(devtype);
            request.AddParameter(devid);
            response.AddParameter(filter);
            SDK.SendCommand(TCPSocket, request, ref response, Timeout + 400);
            filter = (short)response.Parameters[0];
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(600 + response.ReturnCode));
            }
        }

        /// <summary>
        /// Start sensor discovery
        /// </summary>
        public void PeerDiscoveryStart()
        {
            Message request = new Message();
            Message response = new Message();

            // Function 0x0A groups peer discovery: start, clear, count and per-index query.
            request.Function = 0x0A;
            request.SubFunction = 0x01;
            request.DeviceType = 0;
            request.DeviceId = this.Id;
            // Start only triggers discovery. Results are fetched later with
            // PeerDiscoverySensorCountGet and PeerDiscoverySensorGet.
            SDK.SendCommand(TCPSocket, request, ref response, Timeout + 400);
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(600 + response.ReturnCode));
            }
        }

        /// <summary>
        /// Clear the list of discovered sensors
        /// </summary>
        public void PeerDiscoveryClear()
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 0x0A;
            request.SubFunction = 0x02;
            request.DeviceType = 0;
            request.DeviceId = this.Id;
            SDK.SendCommand(TCPSocket, request, ref response, Timeout + 400);
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(600 + response.ReturnCode));
            }
        }

        /// <summary>
        /// Get the number of discovered sensors
        /// </summary>
        /// <param name="count">Number of discovered sensors</param>
        public void PeerDiscoverySensorCountGet(ref short count)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 0x0A;
            request.SubFunction = 0x03;
            request.DeviceType = 0;
            request.DeviceId = this.Id;
            // The count bounds the indexes worth passing to PeerDiscoverySensorGet. That method
            // does not check the index itself.
            response.AddParameter(count);
            SDK.SendCommand(TCPSocket, request, ref response, Timeout + 400);
            count = (short)response.Parameters[0];
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(600 + response.ReturnCode));
            }
        }

        /// <summary>
        /// Get information about a discovered sensor
        /// </summary>
        /// <param name="index">Index of the discovered sensor</param>
        /// <param name="info">String with semicolon-delimited information</param>
        public void PeerDiscoverySensorGet(short index, ref string info)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 0x0A;
            request.SubFunction = 0x04;
            request.DeviceType = 0;
            request.DeviceId = this.Id;
            // The index is sent as is. An index outside the discovered range is reported only
            // through ReturnCode.
            request.AddParameter(index);
            response.AddParameter(info);
            SDK.SendCommand(TCPSocket, request, ref response, Timeout + 400);
            // Fields in the returned string are separated by semicolons. Splitting is left to the
            // caller.
            info = (string)response.Parameters[0];
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(600 + response.ReturnCode));
            }
        }

        /// <summary>
        /// Initialize authentication
        /// </summary>
        /// <param name="challenge">Generated nonce</param>
        public void AuthInitialize(ref string challenge)
        {
            Message request = new Message();
            Message response = new Message();

            // Function 0x0B groups login and user accounts.
            request.Function = 0x0B;
            request.SubFunction = 0x01;
            request.DeviceType = 0;
            request.DeviceId = this.Id;
            response.AddParameter(challenge);
            // Login-related calls wait Timeout plus 4000, ten times the +400 margin of the simple
            // getters.
            SDK.SendCommand(TCPSocket, request, ref response, this.Timeout + 4000);
            // The returned challenge is the nonce that AuthLogin expects. Call this first and pass
            // the value unchanged.
            challenge = (string)response.Parameters[0];
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(600 + response.ReturnCode));
            }
        }

        /// <summary>
        /// Login user with username using generated nonce and calculated hash
        /// </summary>
        /// <param name="username">Username</param>
        /// <param name="nonce">Nonce received during initialization</param>
        /// <param name="hash">Hash generated using function Auth::GenerateHash()</param>
        /// <param name="type">User type (Always 0)</param>
        /// <param name="brand">Login brand (Always a blank string)</param>
        /// <param name="model">Login model (Always a blank string)</param>
        public void AuthLogin(string username, string nonce, string hash, short type, string brand, string model)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 0x0B;
            request.SubFunction = 0x02;
            request.DeviceType = 0;
            request.DeviceId = this.Id;
            // The parameters must go out in this order: username, nonce, hash, type, brand, model.
            // Type, brand and model are documented as fixed values but are still sent.
            request.AddParameter(username);
            request.AddParameter(nonce);
            request.AddParameter(hash);
            request.AddParameter(type);
            request.AddParameter(brand);
            request.AddParameter(model);
            SDK.SendCommand(TCPSocket, request, ref response, this.Timeout + 4000);
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(600 + response.ReturnCode));
            }
        }

        /// <summary>
        /// Logout from logged in user
        /// </summary>
        public void AuthLogout()
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 0x0B;
            request.SubFunction = 0x03;
            request.DeviceType = 0;
            request.DeviceId = this.Id;
            // Logout has no parameters and uses the same +4000 margin as login.
            SDK.SendCommand(TCPSocket, request, ref response, Timeout + 4000);
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(600 + response.ReturnCode));
            }
        }

        /// <summary>
        /// Create an User with username and password
        /// </summary>
        /// <param name="username">Username</param>
        /// <param name="password">Password</param>
        /// <param name="usergroup">User group (always 3)</param>
        public void AuthUserCreate(string username, string password, short usergroup)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 0x0B;
            request.SubFunction = 0x04;
            request.DeviceType = 0;
            request.DeviceId = this.Id;
            request.AddParameter(username);
            request.AddParameter(password);
            // User group is documented as always 3. It is still passed through rather than fixed
            // here.
            request.AddParameter(usergroup);
            SDK.SendCommand(TCPSocket, request, ref response, Timeout + 4000);
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(600 + response.ReturnCode));
            }
        }

        /// <summary>
        /// Remove an User
        /// </summary>
        /// <param name="username">Username</param>
        public void AuthUserRemove(string username)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 0x0B;
            request.SubFunction = 0x05;
            request.DeviceType = 0;
            request.DeviceId = this.Id;
            request.AddParameter(username);
            SDK.SendCommand(TCPSocket, request, ref response, Timeout + 4000);
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(600 + response.ReturnCode));
            }
        }

        /// <summary>
        /// Get login status
        /// </summary>
        /// <param name="loginstatus">0 - logged in
        /// 1 - unauthenticated
        /// 2 - unauthorized</param>
        /// <param name="proprietarystatus">0 - not proprietary
        /// 1 - proprietary</param>
        public void AuthLoginStatusGet(ref short loginstatus, ref short proprietarystatus)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 0x0B;
            request.SubFunction = 0x06;
            request.DeviceType = 0;
            request.DeviceId = this.Id;
            // Two short slots, login status and then the proprietary flag, must stay in this order
            // to match the index reads.
            response.AddParameter(loginstatus);
            response.AddParameter(proprietarystatus);
            SDK.SendCommand(TCPSocket, request, ref response, Timeout + 4000);
            loginstatus = (short)response.Parameters[0];
            proprietarystatus = (short)response.Parameters[1];
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(600 + response.ReturnCode));
            }
        }

        /// <summary>
        /// Get Auth required
        /// </summary>
        /// <param name="authrequired">Output: 1 - yes
        /// 0 - no</param>
        public void AuthRequiredGet(ref short authrequired)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 0x0B;
            request.SubFunction = 0x07;
            request.DeviceType = 0;
            request.DeviceId = this.Id;
            response.AddParameter(authrequired);
            // This auth query uses the short +400 margin, unlike login, logout and user
            // create/remove.
            SDK.SendCommand(TCPSocket, request, ref response, Timeout + 400);
            authrequired = (short)response.Parameters[0];
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(600 + response.ReturnCode));
            }
        }

        /// <summary>
        /// Get the amount of added users
        /// </summary>
        /// <param name="count">Output: Number of users</param>
        public void AuthUserCountGet(ref short count)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 0x0B;
            request.SubFunction = 0x08;
            request.DeviceType = 0;
            request.DeviceId = this.Id;
            // The count comes back as a short.
            response.AddParameter(count);
            SDK.SendCommand(TCPSocket, request, ref response, Timeout + 400);
            count = (short)response.Parameters[0];
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(600 + response.ReturnCode));
            }
        }

        /// <summary>
        /// Get the username and user level of a user based on user id
        /// </summary>
        /// <param name="id">User id</param>
        /// <param name="level">User level
        /// 0 - admin
        /// 1 - developer
        /// 2 - operator
        /// 3 - user</param>
        /// <param name="name">Username</param>
        public void AuthUserInfoGet(short id, ref short level, ref string name)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 0x0B;
            request.SubFunction = 0x09;
            request.DeviceType = 0;
            request.DeviceId = this.Id;
            // The lookup is by numeric id. AuthUserInfoByNameGet does the reverse lookup by name.
            request.AddParameter(id);
            response.AddParameter(level);
            // The order is level first, then name, so index 0 is cast to short and index 1 to
            // string.
            response.AddParameter(name);
            SDK.SendCommand(TCPSocket, request, ref response, Timeout + 400);
            level = (short)response.Parameters[0];
            name = (string)response.Parameters[1];
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(600 + response.ReturnCode));
            }
        }

        /// <summary>
        /// Change the password and user level of a user based on user id
        /// </summary>
        /// <param name="name">Username</param>
        /// <param name="password">Password</param>
        /// <param name="level">User level
        /// 0 - admin
        /// 1 - developer
        /// 2 - operator
        /// 3 - user</param>
        public void AuthUserChange(string name, string password, short level)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 0x0B;
            request.SubFunction = 0x0A;
            request.DeviceType = 0;
            request.DeviceId = this.Id;
            // The name, password and level are sent together, so one call changes both password
            // and level.
            request.AddParameter(name);
            request.AddParameter(password);
            request.AddParameter(level);
            SDK.SendCommand(TCPSocket, request, ref response, Timeout + 400);
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(600 + response.ReturnCode));
            }
        }

        /// <summary>
        /// Get the user id and user level based on username
        /// </summary>
        /// <param name="name">Username</param>
        /// <param name="id">User id</param>
        /// <param name="level">User level
        /// 0 - admin
        /// 1 - developer
        /// 2 - operator
        /// 3 - user</param>
        public void AuthUserInfoByNameGet(string name, ref short id, ref short level)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 0x0B;
            request.SubFunction = 0x0B;
            request.DeviceType = 0;
            request.DeviceId = this.Id;
            request.AddParameter(name);
            // The order is id, then level, both shorts, read back at indexes 0 and 1.
            response.AddParameter(id);
            response.AddParameter(level);
            SDK.SendCommand(TCPSocket, request, ref response, Timeout + 400);
            id = (short)response.Parameters[0];
            level = (short)response.Parameters[1];
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(600 + response.ReturnCode));
            }
        }

        /// <summary>
        /// Change the password of a user based on username
        /// </summary>
        /// <param name="name">Username</param>
        /// <param name="password">Password</param>
        public void AuthUserPasswordChange(string name, string password)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 0x0B;
            request.SubFunction = 0x0C;
            request.DeviceType = 0;
            request.DeviceId = this.Id;
            request.AddParameter(name);
            request.AddParameter(password);
            // Password-only change. The level is left as it is, unlike AuthUserChange.
            SDK.SendCommand(TCPSocket, request, ref response, Timeout + 400);
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(600 + response.ReturnCode));
            }
        }

        /// <summary>
        ///  Change the user level of a user based on username
        /// </summary>
        /// <param name="name">Username</param>
        /// <param name="level">User level
        /// 0 - admin
        /// 1 - developer
        /// 2 - operator
        /// 3 - user</param>
        public void AuthUserLevelChange(string name, short level)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 0x0B;
            request.SubFunction = 0x0D;
            request.DeviceType = 0;
            request.DeviceId = this.Id;
            request.AddParameter(name);
            // Level-only change by username. The values 0 to 3 are documented above and are not
            // checked here.
            request.AddParameter(level);
            SDK.SendCommand(TCPSocket, request, ref response, Timeout + 400);
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(600 + response.ReturnCode));
            }
        }

        /// <summary>
        /// Set the network settings
        /// </summary>
        /// <param name="dnsdhcp">DNS configuration type
        /// 0 - static
        /// 1 - DHCP</param>
        /// <param name="dns">IPv4 or IPv6 DNS addresses (delimited by semicolon)</param>
        /// <param name="searchdomain">Search domain</param>
        /// <param name="hostnamedhcp">Hostname configuration type
        /// 0 - static
        /// 1 - DHCP</param>
        /// <param name="hostname">Hostname</param>
        public void NetworkSettingsSet(short dnsdhcp, string dns, string searchdomain, short hostnamedhcp, string hostname)
        {
            Message request = new Message();
            Message response = new Message();

            // Function 0x0C groups network, time, system, lockdown and TLS calls, and most of them
            // use the +1000 margin.
            request.Function = 0x0C;
            request.SubFunction = 0x01;
            request.DeviceType = 0;
            request.DeviceId = this.Id;
            request.AddParameter(dnsdhcp);
            // Multiple DNS servers are joined with semicolons into one string parameter.
            request.AddParameter(dns);
            request.AddParameter(searchdomain);
            request.AddParameter(hostnamedhcp);
            request.AddParameter(hostname);
            SDK.SendCommand(TCPSocket, request, ref response, Timeout + 1000);
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(600 + response.ReturnCode));
            }
        }

        /// <summary>
        /// Get the network settings
        /// </summary>
        /// <param name="dnsdhcp">DNS configuration type
        /// 0 - static
        /// 1 - DHCP</param>
        /// <param name="dns">IPv4 or IPv6 DNS addresses (delimited by semicolon)</param>
        /// <param name="searchdomain">Search domain</param>
        /// <param name="hostnamedhcp">Hostname configuration type
        /// 0 - static
        /// 1 - DHCP</param>
        /// <param name="hostname">Hostname</param>
        public void NetworkSettingsGet(ref short dnsdhcp, ref string dns, ref string searchdomain, ref short hostnamedhcp, ref string hostname)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 0x0C;
            request.SubFunction = 0x02;
            request.DeviceType = 0;
            request.DeviceId = this.Id;
            // Five slots, short, string, string, short, string, must match the casts at indexes 0
            // to 4.
            response.AddParameter(dnsdhcp);
            response.AddParameter(dns);
            response.AddParameter(searchdomain);
            response.AddParameter(hostnamedhcp);
            response.AddParameter(hostname);
            SDK.SendCommand(TCPSocket, request, ref response, Timeout + 1000);
            dnsdhcp = (short)response.Parameters[0];
            dns = (string)response.Parameters[1];
            searchdomain = (string)response.Parameters[2];
            hostnamedhcp = (short)response.Parameters[3];
            hostname = (string)response.Parameters[4];
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(600 + response.ReturnCode));
            }
        }

        /// <summary>
        /// Set the network interface settings and save the persistent configuration
        /// </summary>
        /// <param name="index">Network device index (0-11)</param>
        /// <param name="dhcp">IPv4 Configuration type
        /// 0 - static
        /// 1 - DHCP</param>
        /// <param name="zeroconf">IPv4 Configuration type
        /// 0 - static
        /// 1 - Zeroconf</param>
        /// <param name="ipaddress">IP address</param>
        /// <param name="netmask">Netmask</param>
        /// <param name="gateway">Gateway</param>
        /// <param name="mtu">MTU size</param>
        public void NetworkInterfaceSet(short index, short dhcp, short zeroconf, string ipaddress, string netmask, string gateway, short mtu)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 0x0C;
            request.SubFunction = 0x03;
            request.DeviceType = 0;
            request.DeviceId = this.Id;
            // The index is documented as 0 to 11 and is sent without a range check.
            request.AddParameter(index);
            request.AddParameter(dhcp);
            request.AddParameter(zeroconf);
            request.AddParameter(ipaddress);
            request.AddParameter(netmask);
            request.AddParameter(gateway);
            // The MTU is a short, so values above 32767 cannot be passed.
            request.AddParameter(mtu);
            SDK.SendCommand(TCPSocket, request, ref response, Timeout + 1000);
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(600 + response.ReturnCode));
            }
        }

        /// <summary>
        /// Get the network interface settings
        /// </summary>
        /// <param name="index">Network device index (0-11)</param>
        /// <param name="dhcp">IPv4 Configuration type
        /// 0 - static
        /// 1 - DHCP</param>
        /// <param name="zeroconf">IPv4 Configuration type
        /// 0 - static
        /// 1 - Zeroconf</param>
        /// <param name="ipaddress">IP address</param>
        /// <param name="netmask">Netmask</param>
        /// <param name="gateway">Gateway</param>
        /// <param name="mtu">MTU size</param>
        public void NetworkInterfaceGet(short index, ref short dhcp, ref short zeroconf, ref string ipaddress, ref string netmask, ref string gateway, ref short mtu)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 0x0C;
            request.SubFunction = 0x04;
            request.DeviceType = 0;
            request.DeviceId = this.Id;
            request.AddParameter(index);
            // The index goes in the request only. The six outputs start at response index 0, not
            // 1.
            response.AddParameter(dhcp);
            response.AddParameter(zeroconf);
            response.AddParameter(ipaddress);
            response.AddParameter(netmask);
            response.AddParameter(gateway);
            response.AddParameter(mtu);
            SDK.SendCommand(TCPSocket, request, ref response, Timeout + 1000);
            dhcp = (short)response.Parameters[0];
            zeroconf = (short)response.Parameters[1];
            ipaddress = (string)response.Parameters[2];
            netmask = (string)response.Parameters[3];
            gateway = (string)response.Parameters[4];
            mtu = (short)response.Parameters[5];
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(600 + response.ReturnCode));
            }
        }

        /// <summary>
        /// Restart a network interface (not recommended for transient use as network connection will be lost)
        /// </summary>
        /// <param name="index">Network device index (0-11)</param>
        public void NetworkRestart(short index)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 0x0C;
            request.SubFunction = 0x05;
            request.DeviceType = 0;
            request.DeviceId = this.Id;
            request.AddParameter(index);
            // Restarting the interface this connection uses can drop the link. The reply, or the
            // timeout, then depends on the device answering first.
            SDK.SendCommand(TCPSocket, request, ref response, Timeout + 1000);
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(600 + response.ReturnCode));
            }
        }

        /// <summary>
        /// Set the date and time settings of the DCU
        /// </summary>
        /// <param name="year">Year</param>
        /// <param name="month">Month</param>
        /// <param name="day">Day</param>
        /// <param name="hour">Hour</param>
        /// <param name="minute">Minute</param>
        /// <param name="second">Second</param>
        /// <param name="daylight">Daylight savings 0 - off 1 - on</param>
        /// <param name="ntp">NTP client 0 - off 1 - on</param>
        /// <param name="ntpdhcp">NTP settings type 0 - static 1 - DHCP</param>
        /// <param name="ntpservers">Static NTP server definition</param>
        /// <param name="timezone">Timezone</param>
        public void DateTimeSet(short year, short month, short day, short hour, short minute, short second, short daylight, short ntp, short ntpdhcp, string ntpservers, string timezone)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 0x0C;
            request.SubFunction = 0x06;
            request.DeviceType = 0;
            request.DeviceId = this.Id;
            // Eleven parameters in fixed order: date parts, then the daylight, NTP and NTP-DHCP
            // flags, then the server and timezone strings.
            request.AddParameter(year);
            request.AddParameter(month);
            request.AddParameter(day);
            request.AddParameter(hour);
            request.AddParameter(minute);
            request.AddParameter(second);
            request.AddParameter(daylight);
            request.AddParameter(ntp);
            request.AddParameter(ntpdhcp);
            request.AddParameter(ntpservers);
            request.AddParameter(timezone);
            SDK.SendCommand(TCPSocket, request, ref response, Timeout + 1000);
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(600 + response.ReturnCode));
            }
        }

        /// <summary>
        /// Get the date and time settings of the DCU
        /// </summary>
        /// <param name="year">Year</param>
        /// <param name="month">Month</param>
        /// <param name="day">Day</param>
        /// <param name="hour">Hour</param>
        /// <param name="minute">Minute</param>
        /// <param name="second">Second</param>
        /// <param name="daylight">Daylight savings 0 - off 1 - on</param>
        /// <param name="ntp">NTP client 0 - off 1 - on</param>
        /// <param name="ntpdhcp">NTP settings type 0 - static 1 - DHCP</param>
        /// <param name="ntpservers">Static NTP server definition</param>
        /// <param name="timezone">Timezone</param>
        public void DateTimeGet(ref short year, ref short month, ref short day, ref short hour, ref short minute, ref short second, ref short daylight, ref short ntp, ref short ntpdhcp, ref string ntpservers, ref string timezone)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 0x0C;
            request.SubFunction = 0x07;
            request.DeviceType = 0;
            request.DeviceId = this.Id;
            // The slot types must match the reads: nine shorts followed by two strings.
            response.AddParameter(year);
            response.AddParameter(month);
            response.AddParameter(day);
            response.AddParameter(hour);
            response.AddParameter(minute);
            response.AddParameter(second);
            response.AddParameter(daylight);
            response.AddParameter(ntp);
            response.AddParameter(ntpdhcp);
            response.AddParameter(ntpservers);
            response.AddParameter(timezone);
            SDK.SendCommand(TCPSocket, request, ref response, Timeout + 1000);
            year = (short)response.Parameters[0];
            month = (short)response.Parameters[1];
            day = (short)response.Parameters[2];
            hour = (short)response.Parameters[3];
            minute = (short)response.Parameters[4];
            second = (short)response.Parameters[5];
            daylight = (short)response.Parameters[6];
            ntp = (short)response.Parameters[7];
            ntpdhcp = (short)response.Parameters[8];
            ntpservers = (string)response.Parameters[9];
            timezone = (string)response.Parameters[10];
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(600 + response.ReturnCode));
            }
        }

        /// <summary>
        /// Reboot the system
        /// </summary>
        /// <param name="delay">Delay before rebooting in s</param>
        public void SystemReboot(short delay)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 0x0C;
            request.SubFunction = 0x08;
            request.DeviceType = 0;
            request.DeviceId = this.Id;
            // The delay is in seconds and is sent as a short. The reply comes back before the
            // reboot happens, so a delay of 0 may cut off later calls.
            request.AddParameter(delay);
            SDK.SendCommand(TCPSocket, request, ref response, Timeout + 1000);
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(600 + response.ReturnCode));
            }
        }

        /// <summary>
        /// Restore the configuration to factory default mode
        /// </summary>
        /// <param name="mode">Restore mode
        /// 0 - everything
        /// 1 - network
        /// 2 - complete</param>
        public void SystemRestoreDefault(short mode)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 0x0C;
            request.SubFunction = 0x09;
            request.DeviceType = 0;
            request.DeviceId = this.Id;
            // Mode 0, 1 or 2 selects how much is reset. A network reset can change the address
            // this socket is connected to.
            request.AddParameter(mode);
            SDK.SendCommand(TCPSocket, request, ref response, Timeout + 1000);
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(600 + response.ReturnCode));
            }
        }

        /// <summary>
        /// Save the current settings as default setting
        /// </summary>
        public void SystemSaveAsDefault()
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 0x0C;
            request.SubFunction = 0x0A;
            request.DeviceType = 0;
            request.DeviceId = this.Id;
            // This stores the current settings as the defaults used by SystemRestoreDefault.
            SDK.SendCommand(TCPSocket, request, ref response, Timeout + 1000);
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(600 + response.ReturnCode));
            }
        }

        /// <summary>
        /// Get web access URL and user information
        /// </summary>
        /// <param name="info">Semicolon-delimited information string containing
        /// - IPv4 URL
        /// - IPv6 URL
        /// - Username
        /// - Password
        /// - From-URL
        /// - TO-URL</param>
        public void WebSystemInfoGet(ref string info)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 0x0C;
            request.SubFunction = 0x0B;
            request.DeviceType = 0;
            request.DeviceId = this.Id;
            response.AddParameter(info);
            SDK.SendCommand(TCPSocket, request, ref response, Timeout + 1000);
            // The fields are separated by semicolons in the documented order: IPv4 URL, IPv6 URL,
            // username, password, From-URL, TO-URL.
            info = (string)response.Parameters[0];
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(600 + response.ReturnCode));
            }
        }

        /// <summary>
        /// Enable or disable user modification on firewall
        /// </summary>
        /// <param name="locked">0 - off
        ///  1 - on</param>
        public void LockDownFirewallSet(short locked)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 0x0C;
            request.SubFunction = 0x0C;
            request.DeviceType = 0;
            request.DeviceId = this.Id;
            // Lockdown calls use the +400 margin even though they sit in the 0x0C group.
            request.AddParameter(locked);
            SDK.SendCommand(TCPSocket, request, ref response, Timeout + 400);
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(600 + response.ReturnCode));
            }
        }

        /// <summary>
        /// Check if lock down is enabled on firewall
        /// </summary>
        /// <param name="locked">0 - off
        ///  1 - on</param>
        public void LockDownFirewallGet(ref short locked)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 0x0C;
            request.SubFunction = 0x0D;
            request.DeviceType = 0;
            request.DeviceId = this.Id;
            response.AddParameter(locked);
            SDK.SendCommand(TCPSocket, request, ref response, Timeout + 400);
            locked = (short)response.Parameters[0];
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(600 + response.ReturnCode));
            }
        }

        /// <summary>
        /// Enable or disable user modification on WiFi
        /// </summary>
        /// <param name="locked">0 - off
        ///  1 - on</param>
        public void LockDownWiFiSet(short locked)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 0x0C;
            // The WiFi lockdown pair uses subfunctions 0x0E and 0x0F, right after the firewall
            // pair 0x0C and 0x0D.
            request.SubFunction = 0x0E;
            request.DeviceType = 0;
            request.DeviceId = this.Id;
            request.AddParameter(locked);
            SDK.SendCommand(TCPSocket, request, ref response, Timeout + 400);
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(600 + response.ReturnCode));
            }
        }

        /// <summary>
        /// Check if lock down is enabled on WiFi
        /// </summary>
        /// <param name="locked">0 - off
        ///  1 - on</param>
        public void LockDownWiFiGet(ref short locked)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 0x0C;
            request.SubFunction = 0x0F;
            request.DeviceType = 0;
            request.DeviceId = this.Id;
            response.AddParameter(locked);
            SDK.SendCommand(TCPSocket, request, ref response, Timeout + 400);
            locked = (short)response.Parameters[0];
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(600 + response.ReturnCode));
            }
        }

        /// <summary>
        /// Set TLS configuration
        /// </summary>
        /// <param name="enabled">0 - off
        /// 1 - on</param>
        /// <param name="port">Port number</param>
        /// <param name="redirect">Redirect
        /// 0 - off
        /// 1 - on</param>
        public void TLSConfigurationSet(short enabled, short port, short redirect)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 0x0C;
            request.SubFunction = 0x10;
            request.DeviceType = 0;
            request.DeviceId = this.Id;
            request.AddParameter(enabled);
            // The port is a short, so ports above 32767 cannot be represented in this call.
            request.AddParameter(port);
            request.AddParameter(redirect);
            SDK.SendCommand(TCPSocket, request, ref response, Timeout + 1000);
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(600 + response.ReturnCode));
            }
        }

        /// <summary>
        /// Get TLS configuration
        /// </summary>
        /// <param name="enabled">0 - off
        /// 1 - on</param>
        /// <param name="port">Port number</param>
        /// <param name="redirect">Redirect
        /// 0 - off
        /// 1 - on</param>
        /// <param name="certsvalid">Certificate validity (Valid, Invalid)</param>
        /// <param name="certsvalidtext">Additional validity information</param>
        public void TLSConfigurationGet(ref short enabled, ref short port, ref short redirect, ref string certsvalid, ref string certsvalidtext)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 0x0C;
            request.SubFunction = 0x11;
            request.DeviceType = 0;
            request.DeviceId = this.Id;
            // Three shorts, then two strings. The certificate validity values come back as text,
            // not codes.
            response.AddParameter(enabled);
            response.AddParameter(port);
            response.AddParameter(redirect);
            response.AddParameter(certsvalid);
            response.AddParameter(certsvalidtext);
            SDK.SendCommand(TCPSocket, request, ref response, Timeout + 1000);
            enabled = (short)response.Parameters[0];
            port = (short)response.Parameters[1];
            redirect = (short)response.Parameters[2];
            certsvalid = (string)response.Parameters[3];
            certsvalidtext = (string)response.Parameters[4];
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(600 + response.ReturnCode));
            }
        }

        /// <summary>
        /// Create a new self-signed certificate
        /// </summary>
        /// <param name="expirationtime">Time in days until certificate expiration</param>
        /// <param name="country">Country name</param>
        /// <param name="state">State name</param>
        /// <param name="locality">Locality name</param>
        /// <param name="organization">Organization name</param>
        /// <param name="organizationunit">Organization unit name</param>
        /// <param name="emailaddress">Email address</param>
        /// <param name="commonname">Common name</param>
        public void TLSSelfSignedCertificateCreate(short expirationtime, string country, string state, string locality, string organization, string organizationunit, string emailaddress, string commonname)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 0x0C;
            request.SubFunction = 0x12;
            request.DeviceType = 0;
            request.DeviceId = this.Id;
            // Expiration is in days as a short, so the maximum is 32767 days. The subject fields
            // follow in this fixed order.
            request.AddParameter(expirationtime);
            request.AddParameter(country);
            request.AddParameter(state);
            request.AddParameter(locality);
            request.AddParameter(organization);
            request.AddParameter(organizationunit);
            request.AddParameter(emailaddress);
            request.AddParameter(commonname);
            SDK.SendCommand(TCPSocket, request, ref response, Timeout + 1000);
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(600 + response.ReturnCode));
            }
        }

        /// <summary>
        /// Get information of installed certificate
        /// </summary>
        /// <param name="selfsigned">0 - signed
        /// 1 - self-signed</param>
        /// <param name="country">Country name</param>
        /// <param name="state">State name</param>
        /// <param name="locality">Locality name</param>
        /// <param name="organization">Organization name</param>
        /// <param name="organizationunit">Organization unit name</param>
        /// <param name="emailaddress">Email address</param>
        /// <param name="commonname">Common name</param>
        /// <param name="validfrom">Date of certificate validity start</param>
        /// <param name="validto">Date of certificate validity end</param>
        /// <param name="issuer">Certificate issuer name</param>
        /// <param name="valid">0 - Valid, 1 - Invalid</param>
        public void TLSCertificateInfoGet(ref short selfsigned, ref string country, ref string state, ref string locality, ref string organization, ref string organizationunit, ref string emailaddress, ref string commonname, ref string validfrom, ref string validto, ref string issuer, ref string valid)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 0x0C;
            request.SubFunction = 0x13;
            request.DeviceType = 0;
            request.DeviceId = this.Id;
            // One short, then eleven strings. Note that valid is a string here, while selfsigned
            // is a short.
            response.AddParameter(selfsigned);
            response.AddParameter(country);
            response.AddParameter(state);
            response.AddParameter(locality);
            response.AddParameter(organization);
            response.AddParameter(organizationunit);
            response.AddParameter(emailaddress);
            response.AddParameter(commonname);
            response.AddParameter(validfrom);
            response.AddParameter(validto);
            response.AddParameter(issuer);
            response.AddParameter(valid);
            SDK.SendCommand(TCPSocket, request, ref response, Timeout + 1000);
            selfsigned = (short)response.Parameters[0];
            country = (string)response.Parameters[1];
            state = (string)response.Parameters[2];
            locality = (string)response.Parameters[3];
            organization = (string)response.Parameters[4];
            organizationunit = (string)response.Parameters[5];
            emailaddress = (string)response.Parameters[6];
            commonname = (string)response.Parameters[7];
            validfrom = (string)response.Parameters[8];
            validto = (string)response.Parameters[9];
            issuer = (string)response.Parameters[10];
            valid = (string)response.Parameters[11];
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(600 + response.ReturnCode));
            }
        }

        /// <summary>
        /// Set DCU CGI authentication mode
        /// </summary>
        /// <param name="mode">Mode
        /// 0 - open
        /// 1 - token</param>
        public void AuthenticationCGISet(short mode)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 0x0C;
            request.SubFunction = 0x14;
            request.DeviceType = 0;
            request.DeviceId = this.Id;
            // Mode 0 is open and 1 is token. The value is not checked before sending.
            request.AddParameter(mode);
            SDK.SendCommand(TCPSocket, request, ref response, Timeout + 1000);
            if (response.ReturnCode != 0)
            {
                throw new SDKException((short)(600 + response.ReturnCode));
            }
        }
    }
}
