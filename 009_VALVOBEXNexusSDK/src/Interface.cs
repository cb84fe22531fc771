using System;

namespace VALVOBEX.Nexus.SDK
{
    /// <summary>
    /// Interface device handle object
    /// </summary>
    public class Interface : Device
    {
        // device property names
        /// <summary>
        /// Property name for Server property
        /// </summary>
        public const string PROPERTY_NAME_SERVER = "Server";

        /// <summary>
        /// Owning server; commands use its TCP socket and its timeout.
        /// </summary>
        private Server server;

        /// <summary>
        /// Creates a new Interface device
        /// </summary>
        /// <param name="associatedServer">Server to which this Interface device belongs</param>
        public Interface(Server associatedServer)
        {
            // The server is fixed at construction because the Server setter is private.
            this.server = associatedServer;
        }

        /// <summary>
        /// Returns the Server to which this Interface device belongs.
        /// </summary>
        public Server Server
        {
            get { return this.server; }
            private set
            {
                if (this.server != value)
                {
                    this.server = value;
                    OnPropertyChanged(PROPERTY_NAME_SERVER);
                }
            }
        }

        /// <summary>
        /// Initialize service status.
        /// </summary>
        protected override void InitializeFromUDPNotification(string udpNotification)
        {
        }

        /// <summary>
        /// This command sets the joystick into Aircraft Mode or FPV Mode.
        /// </summary>
        /// <param name="mode">
        /// 0 = Aircraft; 1 = FPV; (0 default)
        /// </param>
        public void JoystickAircraftModeSet(short mode)
        {
            // Shared pattern for this class: DeviceType 37 addresses the joystick interface, and
            // the wait is the server timeout plus 500 ms. A nonzero return code is raised as
            // SDKException with 600 added, so a code of 3 becomes 603.
            Message pMessage = new Message();
            Message pReturnValuesMessage = new Message();
        
            pMessage.Function = 1;
            pMessage.SubFunction = 1;
            pMessage.DeviceType = 37;
            pMessage.DeviceId = this.Id;

            // The mode value is passed to the device as given; no range check is done on this
            // side.
            pMessage.AddParameter(mode);
        
            SDK.SendCommand(this.server.TCPSocket, pMessage, ref pReturnValuesMessage, this.server.Timeout + 500);
        
            if (pReturnValuesMessage.ReturnCode != 0)
                throw new SDKException((short)(pReturnValuesMessage.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// This command gets the joystick into Aircraft Mode or FPV Mode.
        /// </summary>
        /// <param name="mode">
        /// 0 = Aircraft; 1 = FPV
        /// </param>
        public void JoystickAircraftModeGet(ref short mode)
        {
            Message pMessage = new Message();
            Message pReturnValuesMessage = new Message();
        
            pMessage.Function = 1;
            pMessage.SubFunction = 2;
            pMessage.DeviceType = 37;
            pMessage.DeviceId = this.Id;

            // One short slot is seeded so the reply carries the current mode at index 0.
            pReturnValuesMessage.AddParameter(mode);
        
            SDK.SendCommand(this.server.TCPSocket, pMessage, ref pReturnValuesMessage, this.server.Timeout + 500);

            // mode is updated before the return-code check, so it is overwritten even when the
            // call then throws.
            mode = (short)pReturnValuesMessage.Parameters[0];
        
            if (pReturnValuesMessage.ReturnCode != 0)
                throw new SDKException((short)(pReturnValuesMessage.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// This command sets the Twist mode to pan the camera or for the aircraft to yaw (heading).
        /// </summary>
        /// <param name="mode">
        /// 0 = Camera; 1 = Aircraft;(1: Aircraft is default)
        /// </param>
        public void JoystickTwistModeSet(short mode)
        {
            Message pMessage = new Message();
            Message pReturnValuesMessage = new Message();
        
            pMessage.Function = 1;
            pMessage.SubFunction = 3;
            pMessage.DeviceType = 37;
            pMessage.DeviceId = this.Id;

            pMessage.AddParameter(mode);
        
            SDK.SendCommand(this.server.TCPSocket, pMessage, ref pReturnValuesMessage, this.server.Timeout + 500);
        
            if (pReturnValuesMessage.ReturnCode != 0)
                throw new SDKException((short)(pReturnValuesMessage.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// This command gets the Twist mode to pan the camera or for the aircraft to yaw (heading).
        /// </summary>
        /// <param name="mode">
        /// 0 = Camera; 1 = Aircraft;
        /// </param>
        public void JoystickTwistModeGet(ref short mode)
        {
            Message pMessage = new Message();
            Message pReturnValuesMessage = new Message();
        
            pMessage.Function = 1;
            pMessage.SubFunction = 4;
            pMessage.DeviceType = 37;
            pMessage.DeviceId = this.Id;

            pReturnValuesMessage.AddParameter(mode);
        
            SDK.SendCommand(this.server.TCPSocket, pMessage, ref pReturnValuesMessage, this.server.Timeout + 500);

            mode = (short)pReturnValuesMessage.Parameters[0];
        
            if (pReturnValuesMessage.ReturnCode != 0)
                throw new SDKException((short)(pReturnValuesMessage.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// This command sets the action for a specific Programmable Button or Trigger.
        /// </summary>
        /// <param name="id">
        /// Programmable Button id
        /// </param>
        /// <param name="action">
        /// Enumeration corresponding to function
        /// 
        /// Button values: 
        /// 
        /// 
        /// None = 0, Record = 1, EStow = 2, Trigger = 3, NextAux = 7,Visible = 9, VisiblevsIR = 11, Zoom = 12, ZoomIn = 13, ZoomOut = 14, IRFocus = 15, FOVState = 16, VisibleFOV = 17, VisibleZoom = 18, VisibleDZOffCmd = 19, PanLimitLftCmd = 21, PanLimitRtCmd = 22, PanSetCmd = 23, PanRateGain = 24, PanRateGainVariableNom = 25
        /// </param>
        public void JoystickUserProgrammableButtonSet(short id, short action)
        {
            Message pMessage = new Message();
            Message pReturnValuesMessage = new Message();
        
            pMessage.Function = 1;
            pMessage.SubFunction = 5;
            pMessage.DeviceType = 37;
            pMessage.DeviceId = this.Id;

            // The order is significant: the button id comes first, then the action value from the
            // enumeration in the parameter notes.
            pMessage.AddParameter(id);
            pMessage.AddParameter(action);
        
            SDK.SendCommand(this.server.TCPSocket, pMessage, ref pReturnValuesMessage, this.server.Timeout + 500);
        
            if (pReturnValuesMessage.ReturnCode != 0)
                throw new SDKException((short)(pReturnValuesMessage.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// This command returns the action from a specific Programmable Button or Trigger.
        /// </summary>
        /// <param name="id">
        /// Programmable Button id
        /// </param>
        /// <param name="action">
        /// Enumeration corresponding to function
        /// 
        /// Button values:
        /// 
        /// 
        /// None = 0, Record = 1, EStow = 2, Trigger = 3, NextAux = 7,Visible = 9, VisiblevsIR = 11, Zoom = 12, ZoomIn = 13, ZoomOut = 14, IRFocus = 15, FOVState = 16, VisibleFOV = 17, VisibleZoom = 18, VisibleDZOffCmd = 19, PanLimitLftCmd = 21, PanLimitRtCmd = 22, PanSetCmd = 23, PanRateGain = 24, PanRateGainVariableNom = 25
        /// </param>
        public void JoystickUserProgrammableButtonGet(short id, ref short action)
        {
            Message pMessage = new Message();
            Message pReturnValuesMessage = new Message();
        
            pMessage.Function = 1;
            pMessage.SubFunction = 6;
            pMessage.DeviceType = 37;
            pMessage.DeviceId = this.Id;

            // Only the id is sent; the action is returned in the single reply slot.
            pMessage.AddParameter(id);

            pReturnValuesMessage.AddParameter(action);
        
            SDK.SendCommand(this.server.TCPSocket, pMessage, ref pReturnValuesMessage, this.server.Timeout + 500);
        
            action = (short)pReturnValuesMessage.Parameters[0];
        
            if (pReturnValuesMessage.ReturnCode != 0)
                throw new SDKException((short)(pReturnValuesMessage.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// This command is used to comment/name the button in with a name, up to 64 chars..
        /// </summary>
        /// <param name="id">
        /// 0 to N-1 (NumberOfAuxCommands)
        /// </param>
        /// <param name="action">
        /// Must be the same Action Enum as returned in the FC. By being able to set the action of this function dynamically, you can assign it directly to any function that has a Button class, thus giving the joystick dynamic functionality while desired. Each command string (name) that is set with the instruction below will have index 0,1,2,3… so the integer value will match the enumeration. If none are specified, then the default strings are used.
        /// </param>
        /// <param name="name">
        /// Character string must match the name from set action_enum
        /// 
        /// 
        /// Button values:
        /// 
        /// 
        /// Record,EStow,Trigger,Visible,VisiblevsIR,Zoom
        /// </param>
        public void AuxCommandActionSet(short id, short action, string name)
        {
            Message pMessage = new Message();
            Message pReturnValuesMessage = new Message();
        
            pMessage.Function = 2;
            pMessage.SubFunction = 1;
            pMessage.DeviceType = 37;
            pMessage.DeviceId = this.Id;

            // Sent positionally as id, action, name. The id must lie below the count set through
            // AuxCommandCountSet, and the name is expected to match the chosen action.
            pMessage.AddParameter(id);
            pMessage.AddParameter(action);
            pMessage.AddParameter(name);
        
            SDK.SendCommand(this.server.TCPSocket, pMessage, ref pReturnValuesMessage, this.server.Timeout + 500);
        
            if (pReturnValuesMessage.ReturnCode != 0)
                throw new SDKException((short)(pReturnValuesMessage.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// This command returns the action and name of a specific Aux command.
        /// </summary>
        /// <param name="id">
        /// 0 to N-1 (NumberOfAuxCommands)
        /// </param>
        /// <param name="action">
        /// Must be the same Action Enum as returned in the FC. By being able to set the action of this function dynamically, you can assign it directly to any function that has a Button class, thus giving the joystick dynamic functionality while desired. Each command string (name) that is set with the instruction below will have index 0,1,2,3… so the integer value will match the enumeration. If none are specified, then the default strings are used.
        /// </param>
        /// <param name="name">
        /// Character string must match the name from set action_enum
        /// 
        /// 
        /// Button values:
        /// 
        /// 
        /// Record,EStow,Trigger,Visible,VisiblevsIR,Zoom
        /// </param>
        public void AuxCommandActionGet(short id, ref short action, ref string name)
        {
            Message pMessage = new Message();
            Message pReturnValuesMessage = new Message();
        
            pMessage.Function = 2;
            pMessage.SubFunction = 2;
            pMessage.DeviceType = 37;
            pMessage.DeviceId = this.Id;

            pMessage.AddParameter(id);

            // Two reply slots are seeded in order, a short then a string; they are read back at
            // indices 0 and 1 below.
            pReturnValuesMessage.AddParameter(action);
            pReturnValuesMessage.AddParameter(name);
        
            SDK.SendCommand(this.server.TCPSocket, pMessage, ref pReturnValuesMessage, this.server.Timeout + 500);
        
            action = (short)pReturnValuesMessage.Parameters[0];
            // The index must follow the order in which the reply slots were added above.
            name = (string)pReturnValuesMessage.Parameters[1];
        
            if (pReturnValuesMessage.ReturnCode != 0)
                throw new SDKException((short)(pReturnValuesMessage.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// This command sets the number of Aux commands.
        /// </summary>
        /// <param name="count">
        /// Number
        /// 
        /// 
        /// Button values:
        /// 
        /// 
        /// 6
        /// </param>
        public void AuxCommandCountSet(short count)
        {
            Message pMessage = new Message();
            Message pReturnValuesMessage = new Message();
        
            pMessage.Function = 2;
            pMessage.SubFunction = 3;
            pMessage.DeviceType = 37;
            pMessage.DeviceId = this.Id;

            // The count bounds the valid ids for AuxCommandActionSet/Get (0 to count - 1).
            pMessage.AddParameter(count);
        
            SDK.SendCommand(this.server.TCPSocket, pMessage, ref pReturnValuesMessage, this.server.Timeout + 500);
        
            if (pReturnValuesMessage.ReturnCode != 0)
                throw new SDKException((short)(pReturnValuesMessage.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// This command gets the number of Aux commands.
        /// </summary>
        /// <param name="count">
        /// Number
        /// 
        /// 
        /// Button values:
        /// 
        /// 
        /// 6
        /// </param>
        public void AuxCommandCountGet(ref short count)
        {
            Message pMessage = new Message();
            Message pReturnValuesMessage = new Message();
        
            pMessage.Function = 2;
            pMessage.SubFunction = 4;
            pMessage.DeviceType = 37;
            pMessage.DeviceId = this.Id;

            pReturnValuesMessage.AddParameter(count);
        
            SDK.SendCommand(this.server.TCPSocket, pMessage, ref pReturnValuesMessage, this.server.Timeout + 500);

            count = (short)pReturnValuesMessage.Parameters[0];
        
            if (pReturnValuesMessage.ReturnCode != 0)
                throw new SDKException((short)(pReturnValuesMessage.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// This command sets the action to turn a specific LED light on/off.
        /// </summary>
        /// <param name="id">
        /// 0 to N-1 (NumberOfOutputActions)
        /// </param>
        /// <param name="actionon">
        /// Number
        /// 
        /// 
        /// LED values:
        /// 
        /// 
        /// NotAssignedLEDOn = 0,RecordLEDOn = 1,EStowLEDOn=2, IRFocusLEDOn=15, VisibleZoomLEDOn = 18, FOVStateLEDOn = 16
        /// </param>
        /// <param name="actionoff">
        /// Number
        /// 
        /// 
        /// LED values:
        /// 
        /// 
        /// NotAssignedLEDOff = 0,RecordLEDOff = 1,EStowLEDOff=2, IRFocusLEDOff=15, VisibleZoomLEDOff = 18, FOVStateLEDOff = 16
        /// </param>
        public void OutputActionSet(short id, short actionon, short actionoff)
        {
            Message pMessage = new Message();
            Message pReturnValuesMessage = new Message();
        
            pMessage.Function = 2;
            pMessage.SubFunction = 5;
            pMessage.DeviceType = 37;
            pMessage.DeviceId = this.Id;

            // Sent positionally as id, action for on, action for off; the id must lie below the
            // output action count.
            pMessage.AddParameter(id);
            pMessage.AddParameter(actionon);
            pMessage.AddParameter(actionoff);
        
            SDK.SendCommand(this.server.TCPSocket, pMessage, ref pReturnValuesMessage, this.server.Timeout + 500);
        
            if (pReturnValuesMessage.ReturnCode != 0)
                throw new SDKException((short)(pReturnValuesMessage.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// This command returns the action to turn a specific LED light on/off.
        /// </summary>
        /// <param name="id">
        /// 0 to N-1 (NumberOfOutputActions)
        /// </param>
        /// <param name="actionon">
        /// Number
        /// 
        /// 
        /// LED values:
        /// 
        /// 
        /// NotAssignedLEDOn = 0,RecordLEDOn = 1,EStowLEDOn=2, IRFocusLEDOn=15, VisibleZoomLEDOn = 18, FOVStateLEDOn = 16
        /// </param>
        /// <param name="actionoff">
        /// Number
        /// 
        /// 
        /// LED values:
        /// 
        /// 
        /// NotAssignedLEDOff = 0,RecordLEDOff = 1,EStowLEDOff=2, IRFocusLEDOff=15, VisibleZoomLEDOff = 18, FOVStateLEDOff = 16
        /// </param>
        public void OutputActionGet(short id, ref short actionon, ref short actionoff)
        {
            Message pMessage = new Message();
            Message pReturnValuesMessage = new Message();
        
            pMessage.Function = 2;
            pMessage.SubFunction = 6;
            pMessage.DeviceType = 37;
            pMessage.DeviceId = this.Id;

            pMessage.AddParameter(id);

            // The on action is returned at index 0 and the off action at index 1, matching the
            // order the slots were added.
            pReturnValuesMessage.AddParameter(actionon);
            pReturnValuesMessage.AddParameter(actionoff);
        
            SDK.SendCommand(this.server.TCPSocket, pMessage, ref pReturnValuesMessage, this.server.Timeout + 500);
        
            actionon = (short)pReturnValuesMessage.Parameters[0];
            actionoff = (short)pReturnValuesMessage.Parameters[1];
        
            if (pReturnValuesMessage.ReturnCode != 0)
                throw new SDKException((short)(pReturnValuesMessage.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// This command sets the number of output actions.
        /// </summary>
        /// <param name="count">
        /// Number
        /// 
        /// 
        /// LED values:
        /// 
        /// 
        /// 6
        /// </param>
        public void OutputActionCountSet(short count)
        {
            Message pMessage = new Message();
            Message pReturnValuesMessage = new Message();
        
            pMessage.Function = 2;
            pMessage.SubFunction = 7;
            pMessage.DeviceType = 37;
            pMessage.DeviceId = this.Id;

            // The count bounds the valid ids for OutputActionSet/Get (0 to count - 1).
            pMessage.AddParameter(count);
        
            SDK.SendCommand(this.server.TCPSocket, pMessage, ref pReturnValuesMessage, this.server.Timeout + 500);
        
            if (pReturnValuesMessage.ReturnCode != 0)
                throw new SDKException((short)(pReturnValuesMessage.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// This command gets the number of output actions.
        /// </summary>
        /// <param name="count">
        /// Number
        /// 
        /// 
        /// LED values:
        /// 
        /// 
        /// 6
        /// </param>
        public void OutputActionCountGet(ref short count)
        {
            Message pMessage = new Message();
            Message pReturnValuesMessage = new Message();
        
            pMessage.Function = 2;
            pMessage.SubFunction = 8;
            pMessage.DeviceType = 37;
            pMessage.DeviceId = this.Id;

            pReturnValuesMessage.AddParameter(count);
        
            SDK.SendCommand(this.server.TCPSocket, pMessage, ref pReturnValuesMessage, this.server.Timeout + 500);

            count = (short)pReturnValuesMessage.Parameters[0];
        
            if (pReturnValuesMessage.ReturnCode != 0)
                throw new SDKException((short)(pReturnValuesMessage.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// This command instructs the device to turn on the subsystem indicator lights.
        /// </summary>
        public void SubsystemOn()
        {
            Message pMessage = new Message();
            Message pReturnValuesMessage = new Message();
        
            // Function 8 groups the indicator light commands: SubFunction 1 turns them on, 2 turns
            // them off, and 3 reads their state.
            pMessage.Function = 8;
            pMessage.SubFunction = 1;
            pMessage.DeviceType = 37;
            pMessage.DeviceId = this.Id;

            SDK.SendCommand(this.server.TCPSocket, pMessage, ref pReturnValuesMessage, this.server.Timeout + 500);
        
            if (pReturnValuesMessage.ReturnCode != 0)
                throw new SDKException((short)(pReturnValuesMessage.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// This command instructs the device to turn off the subsystem indicator lights.
        /// </summary>
        public void SubsystemOff()
        {
            Message pMessage = new Message();
            Message pReturnValuesMessage = new Message();
        
            pMessage.Function = 8;
            pMessage.SubFunction = 2;
            pMessage.DeviceType = 37;
            pMessage.DeviceId = this.Id;

            SDK.SendCommand(this.server.TCPSocket, pMessage, ref pReturnValuesMessage, this.server.Timeout + 500);
        
            if (pReturnValuesMessage.ReturnCode != 0)
                throw new SDKException((short)(pReturnValuesMessage.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// This command instructs the device to gets the status of the indicator lights.
        /// </summary>
        /// <param name="power">
        /// Returned value: [0 = Off, 1 = On] (0 = none on, 1 = all on)
        /// </param>
        public void PowerGet(ref short power)
        {
            Message pMessage = new Message();
            Message pReturnValuesMessage = new Message();
        
            pMessage.Function = 8;
            pMessage.SubFunction = 3;
            pMessage.DeviceType = 37;
            pMessage.DeviceId = this.Id;

            pReturnValuesMessage.AddParameter(power);
        
            SDK.SendCommand(this.server.TCPSocket, pMessage, ref pReturnValuesMessage, this.server.Timeout + 500);

            // The returned value is all-or-none: 0 means no lights are on and 1 means all are on.
            power = (short)pReturnValuesMessage.Parameters[0];
        
            if (pReturnValuesMessage.ReturnCode != 0)
                throw new SDKException((short)(pReturnValuesMessage.ReturnCode + SDKException.S_BASE));
        }
    }
}
