using System;
using System.Linq;

namespace VALVOBEX.Nexus.SDK
{
  /// <summary>
  /// Represents a workstation map device published by a Nexus Server.
  /// </summary>
  public class WSMap : Device
  {
    #region [ Properties ]

    /// <summary>
    /// Name raised through OnPropertyChanged when Server changes. It equals the property name, so
    /// bindings can match on it.
    /// </summary>
    public const string PROPERTY_NAME_SERVER = "Server";

    #endregion

    #region [ Constants ]

    public const string PROPERTY_NAME_ITEMS = "Items";
    public const string PROPERTY_NAME_LATEST_CHANGE_TIMESTAMP = "LatestChangeTimestamp";
    public const string PROPERTY_NAME_WATCHDOG_INTERVAL = "WatchdogInterval";
    public const string PROPERTY_NAME_MAP_NAME = "MapName";
    public const string PROPERTY_NAME_CENTER_LATITUDE = "CenterLatitude";
    public const string PROPERTY_NAME_CENTER_LONGITUDE = "CenterLongitude";
    public const string PROPERTY_NAME_SCALE = "Scale";


    /// <summary>
    /// The notification must hold at least this many comma-separated fields. The tag is field 0 and
    /// the scale is field 10, so 11 is the smallest count that can be indexed safely. Extra
    /// trailing fields are ignored.
    /// </summary>
    private const Int16 EXPECTED_FIELDS = 11;

    private const char SEPARATOR_USER_GROUPS_CHR = '|';
    private const char SEPARATOR_LICENSES_CHR = '|';

    /// <summary>
    /// Size of the item table allocated in the constructor. An alarm whose Index is at or beyond
    /// this length is dropped by the alarm handler.
    /// </summary>
    private const Byte MAX_ITEMS = 255;

    #endregion

    #region [ Class Variables ]
    private Server server;

    private WSMapItem[] items;
    private String latestChangeTimestamp;
    private Int32 watchdogInterval;
    private String mapName;
    private float centerLatitude;
    private float centerLongitude;
    private float scale;

    #endregion
    
    #region [ Getters & Setters ]

    /// <summary>
    /// Gets the Server associated with this map.
    /// </summary>
    public Server Server
    {
      get { return server; }
      private set
      {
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

    /// <summary>
    /// Gets a string containing the map name.
    /// </summary>
    public String MapName
    {
      get { return mapName; }
      set
      {
        if (mapName == value) return;

        mapName = value;

        OnPropertyChanged(PROPERTY_NAME_MAP_NAME);
      }
    }

    /// <summary>
    /// Gets a float containing the center latitude.
    /// </summary>
    public float CenterLatitude
    {
      get { return centerLatitude; }
      set
      {
        if (centerLatitude == value) return;

        centerLatitude = value;

        OnPropertyChanged(PROPERTY_NAME_CENTER_LATITUDE);
      }
    }

    /// <summary>
    /// Gets a float containing the center longitude.
    /// </summary>
    public float CenterLongitude
    {
      get { return centerLongitude; }
      set
      {
        if (centerLongitude == value) return;

        centerLongitude = value;

        OnPropertyChanged(PROPERTY_NAME_CENTER_LONGITUDE);
      }
    }

    /// <summary>
    /// Gets a float containing the scale.
    /// </summary>
    public float Scale
    {
      get { return scale; }
      set
      {
        if (scale == value) return;

        scale = value;

        OnPropertyChanged(PROPERTY_NAME_SCALE);
      }
    }



    /// <summary>
    /// Gets an Array containing the wsmap items.
    /// </summary>
    public WSMapItem[] Items
    {
      get
      {
        // Only the read takes the lock. The setter and the alarm handler write the array or its
        // slots without it, so the lock does not make element updates atomic.
        lock (this)
        {
          return items;
        }
      }
      set
      {
        // Assigning the same array instance again raises no notification, and neither does
        // changing an element in place.
        if (items == value) return;

        items = value;

        OnPropertyChanged(PROPERTY_NAME_ITEMS);
      }
    }


    #region [ Events ]

    /// <summary>
    /// Occurs when a new alarm is received.
    /// </summary>
    public event AlarmReceivedEventHandler AlarmReceived;

    /// <summary>
    /// Raises the <see cref="AlarmReceived"/> event.
    /// </summary>
    /// <param name="e">A <see cref="AlarmReceivedEventArgs"/> that contains the event data.</param>
    protected virtual void OnAlarmReceived(AlarmReceivedEventArgs e)
    {
      // The delegate is copied into a local first, so a handler removed on another thread between
      // the null test and the call cannot cause a null dereference.
      AlarmReceivedEventHandler handler = AlarmReceived;
      if (handler != null) handler(this, e);
    }

    

    #endregion


    #endregion


    #region [ Structs ]


    #region [ Constructor ]

    public WSMap(Server associatedServer)
    {
      
        server = associatedServer;

        // The handler is attached through the property, which reads the field assigned just above.
        // Swapping these two lines would dereference a null Server. The subscription is never
        // removed, so the server keeps this map reachable.
        Server.AlarmUDPNotificationReceived += new AlarmReceivedEventHandler(Server_AlarmUDPNotificationReceived);

        // Every slot starts null. The alarm handler creates a WSMapItem in a slot the first time
        // an alarm arrives for that index.
        items = new WSMapItem[MAX_ITEMS];
      
    }



    #endregion

    #endregion
    
    #region [ Methods ]

    
    /// <summary>
    /// Parses a comma-separated $WSMAP broadcast. Field 0 is the tag, 1 the id, 2 the health, 3 the
    /// last BIT result, 5 the change timestamp, 6 the watchdog interval, 7 the map name, and 8, 9
    /// and 10 the center latitude, center longitude and scale. Field 4 is never read.
    /// </summary>
    protected override void InitializeFromUDPNotification(String udpNotification)
    {

      Char[] separator = { ',' };

      Byte newId = 0;
      Int16 newHealth = 0;
      Int16 newLastBITResult = 0;
      Int32 newWatchdogInterval =0;

      float newCenterLatitude = 0;
      float newCenterLongitude = 0;
      float newScale = 0;

      #region [ Locked ]
      // While the device is locked, the notification is ignored completely and Active keeps its
      // current value.
      if (Locked) return;

      #endregion

      #region [ Initialization ]
      // Active is cleared before parsing. If validation throws, the device stays inactive until a
      // well-formed notification arrives.
      Active = false;

      #endregion

 
      String[] udpTokens = udpNotification.Split(separator);


      #region [ Validations ]

      if (udpTokens == null)
        throw new SDKException(101);

      if (udpTokens.Length < EXPECTED_FIELDS || udpTokens[0] != UDPNotificationString.WSMAP)
        throw new SDKException(101);

      #endregion

      #region [ Source Fields ]

      // The TryParse results are not checked. An unparsable or out-of-range field becomes 0, so
      // "300" as the id yields 0, not an error.
      Byte.TryParse(udpTokens[1], System.Globalization.NumberStyles.Any, SDK.Culture, out newId);

      Int16.TryParse(udpTokens[2], System.Globalization.NumberStyles.Any, SDK.Culture, out newHealth);
      Int16.TryParse(udpTokens[3], System.Globalization.NumberStyles.Any, SDK.Culture, out newLastBITResult);

      Int32.TryParse(udpTokens[6], System.Globalization.NumberStyles.Any, SDK.Culture, out newWatchdogInterval);

      float.TryParse(udpTokens[8], System.Globalization.NumberStyles.Any, SDK.Culture, out newCenterLatitude);
      float.TryParse(udpTokens[9], System.Globalization.NumberStyles.Any, SDK.Culture, out newCenterLongitude);
      float.TryParse(udpTokens[10], System.Globalization.NumberStyles.Any, SDK.Culture, out newScale);
      #endregion

      // The comparison runs before the assignments below. Each setter raises its own property
      // notification, and this flag decides whether a single DeviceChanged is raised for the
      // notification as a whole.
      Boolean changed = Id != newId || 
                        Health != newHealth || 
                        LastBITResult != newLastBITResult ||
                        LatestChangeTimestamp != udpTokens[5] ||
                        WatchdogInterval != newWatchdogInterval ||
                        MapName != udpTokens[7] ||
                        CenterLatitude != newCenterLatitude ||
                        CenterLongitude != newCenterLongitude ||
                        Scale != newScale;

      Id = newId;
      Health = newHealth;
      LastBITResult = newLastBITResult;
      LatestChangeTimestamp = udpTokens[5];
      WatchdogInterval = newWatchdogInterval;
      MapName = udpTokens[7];
      CenterLatitude = newCenterLatitude;
      CenterLongitude = newCenterLongitude;
      Scale = newScale;

      // DeviceChanged fires after every field has its new value, so handlers see a consistent
      // state.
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
      toSend.DeviceType = (Int16)DeviceTypes.WSMap;
      // The command is addressed by the Id taken from the latest parsed notification. Before the
      // first notification it is whatever Device holds.
      toSend.DeviceId = Id;


      toSend.AddParameter(status);



      // Submit the command
      SDK.SendCommand(server.TCPSocket, toSend, ref toRecv, server.Timeout + 500);

      #region [ Failure ]

      // A non-success reply is raised as SDKException with 600 added to the code, so server code 3
      // surfaces as 603.
      if (toRecv.ReturnCode != (Int16)SDK.ReturnCodes.Success)
        throw new SDKException((Int16)(toRecv.ReturnCode + SDKException.S_BASE));    

      #endregion

     
    }



    /// <summary>
    /// Trigger alarm in the specified wsmap item id with the xml contained in the alarm parameter.
    /// </summary>
    /// <param name="id">Wsmap item id. </param>
    /// <param name="alarm"> XML String that contains the alarm. </param>
    /// <exception cref="SDKException"/>
    public void TriggerAlarm(Int16 id,String alarm)
    {


      Message toSend = new Message();
      Message toRecv = new Message();

      toSend.Function = (Int16)SDK.Functions.Management;
      toSend.SubFunction = (Int16)SDK.SubFunctions.TriggerAlarm;
      toSend.DeviceType = (Int16)DeviceTypes.WSMap;
      toSend.DeviceId = Id;

      // Sent as Int16 ahead of the alarm text. The parameter order is part of the request format.
      toSend.AddParameter(id);
      toSend.AddParameter(alarm);



      // Submit the command
      SDK.SendCommand(server.TCPSocket, toSend, ref toRecv, server.Timeout + 500);

      #region [ Failure ]

      if (toRecv.ReturnCode != (Int16)SDK.ReturnCodes.Success)
        throw new SDKException((Int16)(toRecv.ReturnCode + SDKException.S_BASE));

      #endregion


    }


    /// <summary>
    /// HealthGet method is used to get Wsmap device health status after connecting to the Nexus Server.
    /// </summary>
    /// <param name="health"> Health status returned if successful. </param>
    /// <exception cref="SDKException"/>
    public void HealthGet(ref short health)
    {


      Message toSend = new Message();
      Message toRecv = new Message();

      toSend.Function = (Int16)SDK.Functions.GetControlOrStatus;
      toSend.SubFunction = (Int16)SDK.SubFunctions.GetHealth;
      toSend.DeviceType = (Int16)DeviceTypes.WSMap;
      toSend.DeviceId = Id;

      // The current health is placed on the reply message before sending, so Parameters[0] exists
      // when it is read.
      toRecv.AddParameter(health);

      // Submit the command
      SDK.SendCommand(server.TCPSocket, toSend, ref toRecv, server.Timeout + 500);
          
      // Health is assigned before the return code is checked. On failure the ref argument is
      // already overwritten and the exception follows.
      health =  (Int16) toRecv.Parameters[0];

      #region [ Failure ]

      if (toRecv.ReturnCode != (Int16)SDK.ReturnCodes.Success)
        throw new SDKException((Int16)(toRecv.ReturnCode + SDKException.S_BASE));

      #endregion


    }

   
    #endregion


    #region [ Events ]



    /// <summary>
    /// Called when an alarm notification is received.
    /// </summary>
    /// <param name="sender">Object that triggers the event update</param>
    /// <param name="e">Event parameters</param>
    void Server_AlarmUDPNotificationReceived(Object sender, AlarmReceivedEventArgs e)
    {
      //  Invalid parameters
      #region [ Validations ]
      if ((e == null) || (e.Alarm == null) || (e.Alarm.DeviceType != (int)DeviceTypes.WSMap) || (Items == null) || (e.Alarm.Index >= Items.Length)) return;
      #endregion

      //Update the wsmap on this alarm
      #region [ Update ]
      if (Items[e.Alarm.Index] == null) Items[e.Alarm.Index] = new WSMapItem();
      #endregion

      // A slot can be nulled through Items between the creation above and this test, because the
      // handler holds no lock.
      if (Items[e.Alarm.Index] == null) return;

      //Check valid alarm
      #region [ Check Alarm ] 
      Boolean triggerAlarm = (((e.Alarm.Timestamp != String.Empty) && (Items[e.Alarm.Index].LastAlarm != null) && (Items[e.Alarm.Index].LastAlarm.Timestamp != e.Alarm.Timestamp)) ||
                                  ((e.Alarm.Timestamp != String.Empty) && (Items[e.Alarm.Index].LastAlarm == null)));

      // The previous alarm is attached to the event arguments before it is overwritten, so
      // handlers can compare the old and new alarms.
      e.Previous = Items[e.Alarm.Index].LastAlarm;

      // Update the Alarm
      Items[e.Alarm.Index].LastAlarm = e.Alarm;
      #endregion

      if (!triggerAlarm) return;

      OnAlarmReceived(e);
    }



    #endregion

  }

  /// <summary>
  /// Per-slot state kept in the WSMap item table. Plain fields with no change notification.
  /// </summary>
  public class WSMapItem
{
    #region [ Properties ]
    private Alarm lastAlarm;
    private Byte id;
    private Boolean enabled;
    private Int16 type;
    private Boolean status;
    private String name;

    #endregion

    #region [ Default Constructor ]

    public WSMapItem()
    {
       
    }

    #endregion

    #region [ Getters & Setters ]

    /// <summary>
    /// Gets a Alarm object.
    /// </summary>
    public Alarm LastAlarm
    {
        get { return lastAlarm; }
        set { lastAlarm = value; }
    }

    /// <summary>
    /// Gets a Byte containing the Id.
    /// </summary>
    public Byte Id
    {
        get { return id; }
        set { id = value; }
    }

    /// <summary>
    /// Gets a Boolean flag indicating if its enabled.
    /// </summary>
    public Boolean Enabled
    {
        get { return enabled; }
        set { enabled = value; }
    }

    /// <summary>
    /// Gets a Int16 containing the Type.
    /// </summary>
    public Int16 Type
    {
        get { return type; }
        set { type = value; }
    }

    /// <summary>
    /// Gets a Boolean indicating the Status.
    /// </summary>
    public Boolean Status
    {
        get { return status; }
        set { status = value; }
    }
    /// <summary>
    /// Gets a String containing the Name.
    /// </summary>
    public String Name
    {
        get { return name; }
        set { name = value; }
    }
    #endregion

}
}
