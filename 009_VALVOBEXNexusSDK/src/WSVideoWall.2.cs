/*
 * Models a video wall workstation device published by a Nexus server and keeps its state in step
 * with the server's UDP notifications. InitializeFromUDPNotification splits a comma-separated
 * "$WSVWALL" notification, copies id, health, last BIT result, timestamp and watchdog interval
 * into properties, and raises one device-changed event when any of them differ. Status and
 * HealthGet build a request Message, send it over the associated server's TCP socket and turn a
 * non-success return code into an SDKException. The server passed to the constructor must be
 * non-null before either command is used.
 */
using System;
using System.Linq;

namespace VALVOBEX.Nexus.SDK
{
  /// <summary>
  /// Represents a workstation video wall device published by a Nexus Server.
  /// </summary>
  public class WSVideoWall : Device
  {
    #region [ Properties ]

    public const string PROPERTY_NAME_SERVER = "Server";

    #endregion

    #region [ Constants ]

    public const string PROPERTY_NAME_LATEST_CHANGE_TIMESTAMP = "LatestChangeTimestamp";
    public const string PROPERTY_NAME_WATCHDOG_INTERVAL = "WatchdogInterval";

    /// <summary>
    /// Minimum token count including the leading tag; for example "$WSVWALL,3,0,0,x,ts,1000" has
    /// seven tokens and passes, while a six-token message throws.
    /// </summary>
    private const Int16 EXPECTED_FIELDS = 7;

    private const char SEPARATOR_USER_GROUPS_CHR = '|';
    private const char SEPARATOR_LICENSES_CHR = '|';

    #endregion

    #region [ Class Variables ]
    private Server server;

    private String latestChangeTimestamp;
    private Int32 watchdogInterval;
    #endregion

    #region [ Getters & Setters ]

    /// <summary>
    /// Gets the Server associated with this video wall.
    /// </summary>
    public Server Server
    {
      get { return server; }
      private set
      {
        // The equality guard keeps repeated notifications with unchanged values from raising
        // PropertyChanged.
        if (server == value) return;

        server = value;

        OnPropertyChanged(PROPERTY_NAME_SERVER);
      }
    }


    /// <summary>
    /// Gets a string containing the latest change timestamp.
    /// </summary>
    public String LatestChangeTimestamp
    {
      get { return latestChangeTimestamp; }
      set
      {
        if (latestChangeTimestamp == value) return;

        latestChangeTimestamp = value;

        OnPropertyChanged(PROPERTY_NAME_LATEST_CHANGE_TIMESTAMP);
      }
    }

    /// <summary>
    /// Gets an Integer containing the interval watchdog.
    /// </summary>
    public Int32 WatchdogInterval
    {
      get { return watchdogInterval; }
      set
      {
        if (watchdogInterval == value) return;

        watchdogInterval = value;

        OnPropertyChanged(PROPERTY_NAME_WATCHDOG_INTERVAL);
      }
    }

   
    #endregion


    #region [ Structs ]


    #region [ Constructor ]

    /// <summary>
    /// Only stores the server; no events are subscribed here.
    /// </summary>
    public WSVideoWall(Server associatedServer)
    {
        server = associatedServer;      
    }

    #endregion

    #endregion

    #region [ Methods ]
    protected override void InitializeFromUDPNotification(String udpNotification)
    {
      Char[] separator = { ',' };

      Byte newId = 0;
      Int16 newHealth = 0;
      Int16 newLastBITResult = 0;
      Int32 newWatchdogInterval =0;

           

      #region [ Locked ]
      // A locked device ignores notifications entirely and keeps its current Active state.
      if (Locked) return;

      #endregion

      #region [ Initialization ]
      // Active stays false if validation throws below, so a malformed notification leaves the
      // device inactive.
      Active = false;

      #endregion

 
      String[] udpTokens = udpNotification.Split(separator);


      #region [ Validations ]

      if (udpTokens == null)
        throw new SDKException(101);

      if (udpTokens.Length < EXPECTED_FIELDS || udpTokens[0] != UDPNotificationString.WSVWall)
        throw new SDKException(101);

      #endregion

      #region [ Source Fields ]

      // On a parse failure TryParse leaves the value at 0, so a bad field reads as zero and no
      // exception is thrown.
      Byte.TryParse(udpTokens[1], System.Globalization.NumberStyles.Any, SDK.Culture, out newId);

      Int16.TryParse(udpTokens[2], System.Globalization.NumberStyles.Any, SDK.Culture, out newHealth);
      Int16.TryParse(udpTokens[3], System.Globalization.NumberStyles.Any, SDK.Culture, out newLastBITResult);

      Int32.TryParse(udpTokens[6], System.Globalization.NumberStyles.Any, SDK.Culture, out newWatchdogInterval);
      #endregion

      // The change flag is computed before assigning, because each setter raises its own
      // PropertyChanged and OnDeviceChanged should fire only once per notification.
      Boolean changed = Id != newId || Health != newHealth || LastBITResult != newLastBITResult || LatestChangeTimestamp != udpTokens[5] || WatchdogInterval != newWatchdogInterval;

      Id = newId;
      Health = newHealth;
      LastBITResult = newLastBITResult;
      LatestChangeTimestamp = udpTokens[5];
      WatchdogInterval = newWatchdogInterval;

      if (changed) OnDeviceChanged();

      Active = true;
    }


    /// <summary>
    /// Set the status.
    /// </summary>
    /// <param name="status">XML String that contains the status.</param>
    /// <exception cref="SDKException"/>
    public void Status(String status)
    {

      Message toSend = new Message();
      Message toRecv = new Message();

      toSend.Function = (Int16)SDK.Functions.Management;
      toSend.SubFunction = (Int16)SDK.SubFunctions.DeviceStatus;
      toSend.DeviceType = (Int16)DeviceTypes.WSVideoWall;
      toSend.DeviceId = Id;


      // The XML status string is the only parameter; the command is sent with the server's Timeout
      // plus 500 as its timeout.
      toSend.AddParameter(status);



      // Submit the command
      SDK.SendCommand(server.TCPSocket, toSend, ref toRecv, server.Timeout + 500);

      #region [ Failure ]

      // The server's return code is offset by S_BASE to form the SDK exception code.
      if (toRecv.ReturnCode != (Int16)SDK.ReturnCodes.Success)
        throw new SDKException((Int16)(toRecv.ReturnCode + SDKException.S_BASE));    

      #endregion

     
    }



    /// <summary>
    /// HealthGet method is used to get video wall device health status after connecting to the Nexus Server.
    /// </summary>
    /// <param name="health"> Health status returned if successful. </param>
    /// <exception cref="SDKException"/>
    public void HealthGet(ref short health)
    {


      Message toSend = new Message();
      Message toRecv = new Message();

      toSend.Function = (Int16)SDK.Functions.GetControlOrStatus;
      toSend.SubFunction = (Int16)SDK.SubFunctions.GetHealth;
      toSend.DeviceType = (Int16)DeviceTypes.WSVideoWall;
      toSend.DeviceId = Id;

      toRecv.AddParameter(health);

      // Submit the command
      SDK.SendCommand(server.TCPSocket, toSend, ref toRecv, server.Timeout + 500);
          
      // Health is taken from the first reply parameter, cast to Int16.
      health =  (Int16) toRecv.Parameters[0];

      #region [ Failure ]

      if (toRecv.ReturnCode != (Int16)SDK.ReturnCodes.Success)
        throw new SDKException((Int16)(toRecv.ReturnCode + SDKException.S_BASE));

      #endregion


    }
    #endregion

  }
}
