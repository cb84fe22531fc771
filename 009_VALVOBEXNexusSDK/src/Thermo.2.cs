/*
 * Keeps the readings of a thermometry device tied to one server and refreshes them from
 * comma-separated UDP notifications that must start with "$THERMO". InitializeFromUDPNotification
 * first decodes every field into locals. It then works out whether any decoded value differs from
 * the current properties, assigns them through the setters, and finally raises one device-level
 * change if anything differed. Active is false while a notification is being applied. LastNMEAGet
 * uses the stored server's TCP socket and timeout to fetch a string from the device.
 */
using System;
using VALVOBEX.Nexus.SDK.Utils;
using System.Runtime.CompilerServices;

namespace VALVOBEX.Nexus.SDK
{
  /// <summary>
  /// Thermometry device class
  /// </summary>
  public class Thermo : Device
  {
    /// <summary>
    /// PROPERTY_NAME_SERVER
    /// </summary>
    public const string PROPERTY_NAME_SERVER = "Server";

    /// <summary>
    /// PROPERTY_NAME_TEMPERATURE_VALID
    /// </summary>
    public const string PROPERTY_NAME_TEMPERATURE_VALID = "TemperatureValid";

    /// <summary>
    /// PROPERTY_NAME_TEMPERATURE
    /// </summary>
    public const string PROPERTY_NAME_TEMPERATURE = "Temperature";

    /// <summary>
    /// PROPERTY_NAME_TEMPERATURE_MIN
    /// </summary>
    public const string PROPERTY_NAME_TEMPERATURE_MIN = "TemperatureMin";

    /// <summary>
    /// PROPERTY_NAME_TEMPERATURE_MAX
    /// </summary>
    public const string PROPERTY_NAME_TEMPERATURE_MAX = "TemperatureMax";

    /// <summary>
    /// PROPERTY_NAME_LAST_MEASUREMENT_TIMESTAMP
    /// </summary>
    public const string PROPERTY_NAME_LAST_MEASUREMENT_TIMESTAMP = "LastMeasurementTimestamp";
    
    /// <summary>
    /// PROPERTY_NAME_LABEL
    /// </summary>
    public const string PROPERTY_NAME_LABEL = "Label";

    /// <summary>
    /// A notification with fewer than five comma-separated fields is rejected; fields from index 5
    /// upward are optional and are read only when present.
    /// </summary>
    private const short EXPECTED_FIELDS = 5;

    /// <summary>
    /// Assigned only in the constructor; LastNMEAGet depends on it for the socket and the timeout.
    /// </summary>
    private Server server;
    private short temperatureValid;
    private float temperature;
    private float temperatureMin;
    private float temperatureMax;
    /// <summary>
    /// Holds the raw notification text; change detection compares it by string equality, not as a
    /// time value.
    /// </summary>
    private string lastMeasurementTimestamp;
    private string label;

    /// <summary>
    /// Thermo constructor
    /// </summary>
    /// <param name="associatedServer"></param>
    public Thermo(Server associatedServer)
    {
      // Assigns the field directly, so no Server property change is raised during construction.
      server = associatedServer;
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
    /// TemperatureValid property
    /// </summary>
    public short TemperatureValid
    {
      get
      {
        return temperatureValid;
      }
      set
      {
        if (temperatureValid == value)
          return;
        
        temperatureValid = value;
        OnPropertyChanged(PROPERTY_NAME_TEMPERATURE_VALID);
      }
    }

    /// <summary>
    /// Temperature property
    /// </summary>
    public float Temperature
    {
      get
      {
        return temperature;
      }
      set
      {
        // Float equality decides whether to notify; a NaN value never equals itself, so assigning
        // NaN raises the change every time.
        if (temperature == value)
          return;
        
        temperature = value;
        OnPropertyChanged(PROPERTY_NAME_TEMPERATURE);
      }
    }

    /// <summary>
    /// TemperatureMax property
    /// </summary>
    public float TemperatureMax
    {
      get
      {
        return temperatureMax;
      }
      set
      {
        if (temperatureMax == value)
          return;
        
        temperatureMax = value;
        OnPropertyChanged(PROPERTY_NAME_TEMPERATURE_MAX);
      }
    }

    /// <summary>
    /// TemperatureMin property
    /// </summary>
    public float TemperatureMin
    {
      get
      {
        return temperatureMin;
      }
      set
      {
        if (temperatureMin == value)
          return;
        
        temperatureMin = value;
        OnPropertyChanged(PROPERTY_NAME_TEMPERATURE_MIN);
      }
    }

    /// <summary>
    /// LastMeasurementTimestamp property
    /// </summary>
    public string LastMeasurementTimestamp
    {
      get
      {
        return lastMeasurementTimestamp;
      }
      set
      {
        if (lastMeasurementTimestamp == value)
          return;
        
        lastMeasurementTimestamp = value;
        OnPropertyChanged(PROPERTY_NAME_LAST_MEASUREMENT_TIMESTAMP);
      }
    }

    /// <summary>
    /// Label property
    /// </summary>
    public string Label
    {
      get
      {
        return label;
      }
      set
      {
        if (label == value)
          return;
        
        label = value;
        OnPropertyChanged(PROPERTY_NAME_LABEL);
      }
    }

    /// <summary>
    /// Updates device with udp notification
    /// </summary>
    /// <param name="udpNotification">udp notification</param>
    protected override void InitializeFromUDPNotification(String udpNotification)
    {
      const char FIELD_SEPARATOR = ',';
      byte deviceId = 0;
      short health = 0;
      short lastBITResult = 0;
      short tempValid = 0;
      float temp = 0f;
      float tempMin = 0f;
      float tempMax = 0f;
      String lastMeasureTstamp = string.Empty;
      String labelText = string.Empty;

      // A locked device ignores the notification completely and leaves Active as it was.
      if (this.Locked)
        return;

      // Any SDKException thrown below leaves Active false, because it is set back to true only at
      // the end.
      this.Active = false;

      char[] delimiters = { FIELD_SEPARATOR };
      String[] fields = udpNotification.Split(delimiters);

      if (fields == null)
        throw new SDKException(101);

      // "$THERMO,3,0,0,x" has five fields and passes, while "$THERMO,3,0,0" has four and throws
      // error 101, as does any first field other than exactly "$THERMO".
      if ((fields.Length < EXPECTED_FIELDS) || (fields[0] != "$THERMO"))
        throw new SDKException(101);

      // Fields decoding
      byte.TryParse(fields[1], System.Globalization.NumberStyles.Any, SDK.Culture, out deviceId);
      // A failed TryParse sets its out value to 0 instead of throwing, so "abc" here gives health
      // 0. The byte device id above also becomes 0 for values outside 0..255, such as "300".
      short.TryParse(fields[2], System.Globalization.NumberStyles.Any, SDK.Culture, out health);
      short.TryParse(fields[3], System.Globalization.NumberStyles.Any, SDK.Culture, out lastBITResult);

      // With seven fields, only tempValid and temp are read; the min and max stay 0 locally and,
      // through the matching guards below, are neither compared nor assigned, so those properties
      // keep their previous values.
      if (fields.Length >= 6)
        short.TryParse(fields[5], System.Globalization.NumberStyles.Any, SDK.Culture, out tempValid);

      if (fields.Length >= 7)
        float.TryParse(fields[6], System.Globalization.NumberStyles.Any, SDK.Culture, out temp);
      
      if (fields.Length >= 8)
        float.TryParse(fields[7], System.Globalization.NumberStyles.Any, SDK.Culture, out tempMin);

      if (fields.Length >= 9)
        float.TryParse(fields[8], System.Globalization.NumberStyles.Any, SDK.Culture, out tempMax);

      if (fields.Length >= 10)
        lastMeasureTstamp = fields[9];

      if (fields.Length >= 11)
        labelText = fields[10];

      // Check if some properties has changed
      bool changed = (Id != deviceId) || (Health != health) || (LastBITResult != lastBITResult);

      // Only fields that were actually present take part in change detection, matching the
      // assignment guards below.
      if (fields.Length >= 6)
        changed = changed || (TemperatureValid != tempValid);

      if (fields.Length >= 7)
        changed = changed || (Temperature != temp);
      
      if (fields.Length >= 8)
        changed = changed || (TemperatureMin != tempMin);

      if (fields.Length >= 9)
        changed = changed || (TemperatureMax != tempMax);

      if (fields.Length >= 10)
        changed = changed || (LastMeasurementTimestamp != lastMeasureTstamp);

      if (fields.Length >= 11)
        changed = changed || (Label != labelText);

      // Setting parameters
      Id = deviceId;
      // Each setter raises its own property change when its value differs; OnDeviceChanged below
      // is the single aggregate notification.
      Health = health;
      LastBITResult = lastBITResult;

      if (fields.Length >= 6)
        TemperatureValid = tempValid;

      if (fields.Length >= 7)
        Temperature = temp;

      if (fields.Length >= 8)
        TemperatureMin = tempMin;

      if (fields.Length >= 9)
        TemperatureMax = tempMax;

      if (fields.Length >= 10)
        LastMeasurementTimestamp = lastMeasureTstamp;

      if (fields.Length >= 11)
        Label = labelText;

      // Notify global properties change if needed
      if (changed)
        OnDeviceChanged();

      // This line is reached only after the whole notification has been validated and applied.
      this.Active = true;
    }

    /// <summary>
    /// Gets last nmea string
    /// </summary>
    /// <param name="lastnmea">nmea string</param>
    public void LastNMEAGet(ref string lastnmea)
    {
      Message udpMsg;
      Message msgResponse;

      udpMsg = new Message();
      msgResponse = new Message();

      udpMsg.Function = 21;
      udpMsg.SubFunction = 4;
      udpMsg.DeviceType = 58;
      // The target device is chosen by this device's Id, narrowed to short.
      udpMsg.DeviceId = (short)this.Id;

      // The response starts with the caller's current string as its one parameter; after the call,
      // the first parameter is read back as the result.
      msgResponse.AddParameter(lastnmea);
      // The wait is the server timeout plus 400, for example 1000 becomes 1400.
      SDK.SendCommand(this.server.TCPSocket, udpMsg, ref msgResponse, this.server.Timeout + 400);
      // The caller's string is overwritten before the return code is checked, so it already holds
      // the response value when an exception is thrown.
      lastnmea = (string)msgResponse.Parameters[0];

      // A nonzero device return code is offset by S_BASE to form the SDKException code.
      if (msgResponse.ReturnCode != 0)
        throw new SDKException((short)(msgResponse.ReturnCode + SDKException.S_BASE));
    }
  }
}
