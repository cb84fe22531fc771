using System;

namespace VALVOBEX.Nexus.SDK
{
  /// <summary>
  /// Thermostat device class
  /// </summary>
  public class Thermostat : Device
  {
    /// <summary>
    /// PROPERTY_NAME_SERVER
    /// </summary>
    public const string PROPERTY_NAME_SERVER = "Server";

    /// <summary>
    /// Every rule, de-icing and heater command goes through this server's TCP socket with its
    /// timeout plus 500.
    /// </summary>
    private Server server;
    
    /// <summary>
    /// Thermostat constructor
    /// </summary>
    /// <param name="associatedServer"></param>
    public Thermostat(Server associatedServer)
    {
      this.server = associatedServer;
    }

    /// <summary>
    /// Server property
    /// </summary>
    public Server Server
    {
      get
      {
        return server;
      }
      private set
      {
        if (server == value)
          return;
        
        server = value;
        OnPropertyChanged(PROPERTY_NAME_SERVER);
      }
    }

    /// <summary>
    /// Updates device with udp notification
    /// </summary>
    /// <param name="udpNotification">udp notification</param>
    protected override void InitializeFromUDPNotification(String udpNotification)
    {

    }

    /// <summary>
    /// Gets the number of rule supported by the thermostat
    /// </summary>
    /// <param name="count">number of rules supported by the thermostat</param>
    public void RuleCountGet(ref short count)
    {
      Message udpMsg;
      Message msgResponse;

      udpMsg = new Message();
      msgResponse = new Message();

      // Fill command fields
      udpMsg.Function = 1;
      udpMsg.SubFunction = 1;
      udpMsg.DeviceType = 68;
      // The device id is cast to short for the message header.
      udpMsg.DeviceId = (short)Id;

      // Send command
      msgResponse.AddParameter(count);
      SDK.SendCommand(server.TCPSocket, udpMsg, ref msgResponse, server.Timeout + 500);
      // The count is overwritten before the return code is checked, so the caller's value changes
      // even when an exception is thrown.
      count = (short)msgResponse.Parameters[0];

      // Check if an error occurs
      if (msgResponse.ReturnCode != 0)
        throw new SDKException((short)(msgResponse.ReturnCode + SDKException.S_BASE));
    }

  /// <summary>
    /// Sets activation status of thermostat rule
    /// </summary>
    /// <param name="ruleid">ruleid (1..16)</param>
    /// <param name="enable">status (0-disabled, 1-enabled)</param>
    public void RuleEnableSet(Int16 ruleid, Int16 enable)
    {
      Message udpMsg;
      Message msgResponse;

      udpMsg = new Message();
      msgResponse = new Message();

      // Fill command fields
      udpMsg.Function = 1;
      udpMsg.SubFunction = 2;
      udpMsg.DeviceType = 68;
      udpMsg.DeviceId = (short)Id;
      // Parameters are sent in the order they are added: the rule id, then the enable flag.
      udpMsg.AddParameter(ruleid);
      udpMsg.AddParameter(enable);

      // Send command
      SDK.SendCommand(server.TCPSocket, udpMsg, ref msgResponse, server.Timeout + 500);

      // Check if an error occurs
      if (msgResponse.ReturnCode != 0)
        throw new SDKException((short)(msgResponse.ReturnCode + SDKException.S_BASE));
    }

    /// <summary>
    /// Gets status of thermostat rule enabling 
    /// </summary>
    /// <param name="ruleid">ruleid (1..16)</param>
    /// <param name="enable">status (0-disabled, 1-enabled)</param>
    public void RuleEnableGet(Int16 ruleid, ref Int16 enable)
    {
      Message udpMsg;
      Message msgResponse;

      udpMsg = new Message();
      msgResponse = new Message();

      // Fill command fields
      udpMsg.Function = 1;
      udpMsg.SubFunction = 3;
      udpMsg.DeviceType = 68;
      udpMsg.DeviceId = (short)Id;
      udpMsg.AddParameter(ruleid);

      // Send command
      msgResponse.AddParameter(enable);
      SDK.SendCommand(server.TCPSocket, udpMsg, ref msgResponse, server.Timeout + 500);
      enable = (Int16)msgResponse.Parameters[0];

      // Check if an error occurs
      if (msgResponse.ReturnCode != 0)
        throw new SDKException((short)(msgResponse.ReturnCode + SDKException.S_BASE));
    }

    /// <summary>
    /// Resets a rule
    /// </summary>
    /// <param name="ruleid">ruleid (1..16)</param>
    public void RuleReset(Int16 ruleid)
    {
      Message udpMsg;
      Message msgResponse;

      udpMsg = new Message();
      msgResponse = new Message();

      // Fill command fields
      udpMsg.Function = 1;
      udpMsg.SubFunction = 4;
      udpMsg.DeviceType = 68;
      udpMsg.DeviceId = (short)Id;
      udpMsg.AddParameter(ruleid);

      // Send command
      SDK.SendCommand(server.TCPSocket, udpMsg, ref msgResponse, server.Timeout + 500);

      // Check if an error occurs
      if (msgResponse.ReturnCode != 0)
        throw new SDKException((short)(msgResponse.ReturnCode + SDKException.S_BASE));
    }

    /// <summary>
    /// Sets activation status of the rules for a given ruletype. Rule responses to "ruleType" will be enabled/disabled.
    /// </summary>
    /// <param name="ruletype">Rule type.</param>
    /// <param name="enable">Status of rule: 0=disabled, 1=enabled.</param>
    public void RuleTypeEnableSet(Int16 ruletype, Int16 enable)
    {
      Message udpMsg;
      Message msgResponse;

      udpMsg = new Message();
      msgResponse = new Message();

      // Fill command fields
      udpMsg.Function = 1;
      udpMsg.SubFunction = 5;
      udpMsg.DeviceType = 68;
      udpMsg.DeviceId = (short)Id;
      // Rule type selects every rule of that type, unlike the single rule id used by
      // RuleEnableSet.
      udpMsg.AddParameter(ruletype);
      udpMsg.AddParameter(enable);

      // Send command
      SDK.SendCommand(this.server.TCPSocket, udpMsg, ref msgResponse, server.Timeout + 500);

      // Check if an error occurs
      if (msgResponse.ReturnCode != 0)
        throw new SDKException((short)(msgResponse.ReturnCode + SDKException.S_BASE));
    }

    /// <summary>
    /// Gets activation status of the rules related to a given ruletype, used with RuleTypeEnableSet().
    /// </summary>
    /// <param name="ruletype">Rule type.</param>
    /// <param name="enable">Status of rule: 0 = disabled, 1 = enabled.</param>
    public void RuleTypeEnableGet(Int16 ruletype, ref Int16 enable)
    {
      Message udpMsg;
      Message msgResponse;

      udpMsg = new Message();
      msgResponse = new Message();

      // Fill command fields
      udpMsg.Function = 1;
      udpMsg.SubFunction = 6;
      udpMsg.DeviceType = 68;
      udpMsg.DeviceId = (short)Id;
      udpMsg.AddParameter(ruletype);

      // Send command
      msgResponse.AddParameter(enable);
      SDK.SendCommand(this.server.TCPSocket, udpMsg, ref msgResponse, server.Timeout + 500);
      enable = (Int16)msgResponse.Parameters[0];

      // Check if an error occurs
      if (msgResponse.ReturnCode != 0)
        throw new SDKException((short)(msgResponse.ReturnCode + SDKException.S_BASE));
    }

    /// <summary>
    ///  Sets activation status of the rules for a given ruletype[ruletypeid]. Rule responses to ruleType[ruleTypeId] will be enabled/disabled.
    /// </summary>
    /// <param name="ruletype">Rule type.</param>
    /// <param name="ruletypeid">Rule type ID.</param>
    /// <param name="enable">Status of rule: 0=disabled, 1=enabled.</param>
    public void RuleTypeIdEnableSet(Int16 ruletype, Int16 ruletypeid, Int16 enable)
    {
      Message udpMsg;
      Message msgResponse;

      udpMsg = new Message();
      msgResponse = new Message();

      // Fill command fields
      udpMsg.Function = 1;
      udpMsg.SubFunction = 7;
      udpMsg.DeviceType = 68;
      udpMsg.DeviceId = (short)Id;
      // Sent in the order rule type, rule type id, enable.
      udpMsg.AddParameter(ruletype);
      udpMsg.AddParameter(ruletypeid);
      udpMsg.AddParameter(enable);

      // Send command
      SDK.SendCommand(this.server.TCPSocket, udpMsg, ref msgResponse, server.Timeout + 500);

      // Check if an error occurs
      if (msgResponse.ReturnCode != 0)
        throw new SDKException((short)(msgResponse.ReturnCode + SDKException.S_BASE));
    }

    /// <summary>
    /// Gets activation status of the rules related to a given ruletype[ruletypeid], used with RuleTypeIdEnableSet()
    /// </summary>
    /// <param name="ruletype">Rule type.</param>
    /// <param name="ruletypeid">Rule type ID.</param>
    /// <param name="enable">Status of rule: 0=disabled, 1=enabled.</param>
    public void RuleTypeIdEnableGet(Int16 ruletype, Int16 ruletypeid, ref Int16 enable)
    {
      Message udpMsg;
      Message msgResponse;

      udpMsg = new Message();
      msgResponse = new Message();

      // Fill command fields
      udpMsg.Function = 1;
      udpMsg.SubFunction = 8;
      udpMsg.DeviceType = 68;
      udpMsg.DeviceId = (short)Id;
      udpMsg.AddParameter(ruletype);
      udpMsg.AddParameter(ruletypeid);

      // Send command
      msgResponse.AddParameter(enable);
      SDK.SendCommand(this.server.TCPSocket, udpMsg, ref msgResponse, server.Timeout + 500);
      enable = (Int16)msgResponse.Parameters[0];

      // Check if an error occurs
      if (msgResponse.ReturnCode != 0)
        throw new SDKException((short)(msgResponse.ReturnCode + SDKException.S_BASE));
    }

    /// <summary>
    /// Sets the mode of a de-icing function. If mode deices function is enabled, the thermostat follows the rule where rule output is on if the (responding) alarm is on.
    /// The output is on (=heater on) when the highest temperature spot exceed any of the alarm temperatures and the lowest temperature spot is below any of the low alarm temperatures.
    /// Thermeostat will not follow rules in Bit/Blanking rules.
    /// Note that additional device configuration is required.
    /// </summary>
    /// <param name="enable">De-icing function mode (1=enabled, 0=disabled).</param>
    public void DeIceSet(Int16 enable)
    {
      Message udpMsg;
      Message msgResponse;

      udpMsg = new Message();
      msgResponse = new Message();

      // Fill command fields
      udpMsg.Function = 1;
      udpMsg.SubFunction = 9;
      udpMsg.DeviceType = 68;
      udpMsg.DeviceId = (short)Id;
      // The single enable flag is the only parameter sent.
      udpMsg.AddParameter(enable);

      // Send command
      SDK.SendCommand(this.server.TCPSocket, udpMsg, ref msgResponse, server.Timeout + 500);

      // Check if an error occurs
      if (msgResponse.ReturnCode != 0)
        throw new SDKException((short)(msgResponse.ReturnCode + SDKException.S_BASE));
    }

    /// <summary>
    /// Get the mode of the de-icing function
    /// </summary>
    /// <param name="enable">De-icing function mode (1=enabled, 0=disabled)</param>
    public void DeIceGet(ref Int16 enable)
    {
      Message udpMsg;
      Message msgResponse;

      udpMsg = new Message();
      msgResponse = new Message();

      // Fill command fields
      udpMsg.Function = 1;
      udpMsg.SubFunction = 10;
      udpMsg.DeviceType = 68;
      udpMsg.DeviceId = (short)Id;

      // Send command
      msgResponse.AddParameter(enable);
      SDK.SendCommand(server.TCPSocket, udpMsg, ref msgResponse, server.Timeout + 500);
      enable = (Int16)msgResponse.Parameters[0];

      // Check if an error occurs
      if (msgResponse.ReturnCode != 0)
        throw new SDKException((short)(msgResponse.ReturnCode + SDKException.S_BASE));
    }

    /// <summary>
    /// Sets on/off status of output relays for the selected rule.
    /// </summary>
    /// <param name="ruleid">ruleid (1..16)</param>
    /// <param name="status">status of output relays for the selected rule (1-on, 0-off)</param>
    /// <param name="resetrule">flag to reset rule or not</param>
    public void RuleHeaterStatusSet(Int16 ruleid, Int16 status, Int16 resetrule)
    {
      Message udpMsg;
      Message msgResponse;

      udpMsg = new Message();
      msgResponse = new Message();

      // Fill command fields
      udpMsg.Function = 2;
      udpMsg.SubFunction = 1;
      udpMsg.DeviceType = 68;
      udpMsg.DeviceId = (short)Id;
      udpMsg.AddParameter(ruleid);
      udpMsg.AddParameter(status);
      // The resetrule flag is sent after the status, as the third parameter.
      udpMsg.AddParameter(resetrule);

      // Send command
      SDK.SendCommand(server.TCPSocket, udpMsg, ref msgResponse, server.Timeout + 500);

      // Check if an error occurs
      if (msgResponse.ReturnCode != 0)
        throw new SDKException((short)(msgResponse.ReturnCode + SDKException.S_BASE));
    }

    /// <summary>
    /// Get heater ON/OFF status of the ruleid. The output relays are set by the rule with the same id.
    /// </summary>
    /// <param name="ruleid">ruleid (1..16)</param>
    /// <param name="status">status of output relays for the selected rule (1-on, 0-off)</param>
    public void RuleHeaterStatusGet(Int16 ruleid, ref Int16 status)
    {
      Message udpMsg;
      Message msgResponse;

      udpMsg = new Message();
      msgResponse = new Message();

      // Fill command fields
      udpMsg.Function = 2;
      udpMsg.SubFunction = 2;
      udpMsg.DeviceType = 68;
      udpMsg.DeviceId = (short)Id;
      udpMsg.AddParameter(ruleid);

      // Send command
      msgResponse.AddParameter(status);
      SDK.SendCommand(server.TCPSocket, udpMsg, ref msgResponse, server.Timeout + 500);
      status = (Int16)msgResponse.Parameters[0];

      // Check if an error occurs
      if (msgResponse.ReturnCode != 0)
        throw new SDKException((short)(msgResponse.ReturnCode + SDKException.S_BASE));
    }

    /// <summary>
    /// Get rule status 0 = OK, 1=alarm, 2=error status.
    /// </summary>
    /// <param name="ruleid">ruleid (1..16)</param>
    /// <param name="status">rule status 0 = OK, 1=alarm, 2=error status</param>
    public void RuleStatusGet(Int16 ruleid, ref Int16 status)
    {
      Message udpMsg;
      Message msgResponse;

      udpMsg = new Message();
      msgResponse = new Message();

      // Fill command fields
      udpMsg.Function = 2;
      udpMsg.SubFunction = 3;
      udpMsg.DeviceType = 68;
      udpMsg.DeviceId = (short)Id;
      udpMsg.AddParameter(ruleid);

      // Send command
      msgResponse.AddParameter(status);
      SDK.SendCommand(server.TCPSocket, udpMsg, ref msgResponse, server.Timeout + 500);
      // The status is 0 for OK, 1 for alarm and 2 for error.
      status = (Int16)msgResponse.Parameters[0];

      // Check if an error occurs
      if (msgResponse.ReturnCode != 0)
        throw new SDKException((short)(msgResponse.ReturnCode + SDKException.S_BASE));
    }
  }
}
