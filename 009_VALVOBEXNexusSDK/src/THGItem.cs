using System;
using System.Runtime.CompilerServices;

namespace VALVOBEX.Nexus.SDK
{
  /// <summary>
  /// Base class representing a thermography item
  /// </summary>
  public abstract class THGItem : BaseElement, ICloneable
  {
    /// <summary>
    /// PROPERTY_NAME_ITEM_ID
    /// </summary>
    public const string PROPERTY_NAME_ITEM_ID = "ItemId";
    
    /// <summary>
    /// PROPERTY_NAME_AMBIENT_TEMPERATURE
    /// </summary>
    public const string PROPERTY_NAME_AMBIENT_TEMPERATURE = "AmbientTemperature";
    
    /// <summary>
    /// PROPERTY_NAME_DEVICE_ID
    /// </summary>
    public const string PROPERTY_NAME_DEVICE_ID = "DeviceId";
    
    /// <summary>
    /// PROPERTY_NAME_EMISSIVITY
    /// </summary>
    public const string PROPERTY_NAME_EMISSIVITY = "Emissivity";
    
    /// <summary>
    /// PROPERTY_NAME_ITEM_TYPE
    /// </summary>
    public const string PROPERTY_NAME_ITEM_TYPE = "ItemType";
    
    /// <summary>
    /// PROPERTY_NAME_ID_IN_TYPE
    /// </summary>
    public const string PROPERTY_NAME_ID_IN_TYPE = "IdInType";
    
    /// <summary>
    /// PROPERTY_NAME_OSD_ID
    /// </summary>
    public const string PROPERTY_NAME_OSD_ID = "OSDId";
    
    /// <summary>
    /// PROPERTY_NAME_IS_GEO
    /// </summary>
    public const string PROPERTY_NAME_IS_GEO = "IsGeo";
    
    /// <summary>
    /// PROPERTY_NAME_NAME
    /// </summary>
    public const string PROPERTY_NAME_NAME = "Name";
    
    /// <summary>
    /// PROPERTY_NAME_ENABLED
    /// </summary>
    public const string PROPERTY_NAME_ENABLED = "Enabled";

    /// <summary>
    /// PROPERTY_NAME_LAST_ALARM
    /// </summary>
    public const string PROPERTY_NAME_LAST_ALARM = "LastAlarm";
    
    /// <summary>
    /// PROPERTY_NAME_AZIMUTH
    /// </summary>
    public const string PROPERTY_NAME_AZIMUTH = "Azimuth";
    
    /// <summary>
    /// PROPERTY_NAME_ELEVATION
    /// </summary>
    public const string PROPERTY_NAME_ELEVATION = "Elevation";
    
    /// <summary>
    /// PROPERTY_NAME_LATITUDE
    /// </summary>
    public const string PROPERTY_NAME_LATITUDE = "Latitude";
    
    /// <summary>
    /// PROPERTY_NAME_LONGITUDE
    /// </summary>
    public const string PROPERTY_NAME_LONGITUDE = "Longitude";
    
    /// <summary>
    /// PROPERTY_NAME_ALTITUDE
    /// </summary>
    public const string PROPERTY_NAME_ALTITUDE = "Altitude";
    
    /// <summary>
    /// PROPERTY_NAME_ALARM_THRESHOLD
    /// </summary>
    public const string PROPERTY_NAME_ALARM_THRESHOLD = "AlarmThreshold";
    
    /// <summary>
    /// PROPERTY_NAME_ALARM_CONDITION
    /// </summary>
    public const string PROPERTY_NAME_ALARM_CONDITION = "AlarmCondition";
    
    /// <summary>
    /// PROPERTY_NAME_ALARM_RESULT_TYPE
    /// </summary>
    public const string PROPERTY_NAME_ALARM_RESULT_TYPE = "AlarmResultType";

    /// <summary>
    /// PROPERTY_NAME_DISTANCE
    /// </summary>
    public const string PROPERTY_NAME_DISTANCE = "Distance";
    
    /// <summary>
    /// PROPERTY_NAME_X
    /// </summary>
    public const string PROPERTY_NAME_X = "X";
    
    /// <summary>
    /// PROPERTY_NAME_Y
    /// </summary>
    public const string PROPERTY_NAME_Y = "Y";
    
    /// <summary>
    /// PROPERTY_NAME_ALARM_STATE
    /// </summary>
    public const string PROPERTY_NAME_ALARM_STATE = "AlarmState";
    
    /// <summary>
    /// PROPERTY_NAME_VALID_MEASUREMENT
    /// </summary>
    public const string PROPERTY_NAME_VALID_MEASUREMENT = "ValidMeasurement";
    
    /// <summary>
    /// PROPERTY_NAME_ALARM_ENABLED
    /// </summary>
    public const string PROPERTY_NAME_ALARM_ENABLED = "AlarmEnabled";

    /// <summary>
    /// deviceId, latitude, longitude, altitude, azimuth and elevation can also be written by the
    /// bulk setters below, which raise no change events.
    /// </summary>
    private short itemId;
    private float ambientTemperature;
    private short deviceId;
    private short itemType;
    private short idInType;
    private short osdId;
    private float azimuth;
    private float elevation;
    private float latitude;
    private float longitude;
    private float altitude;
    private float alarmThreshold;
    private short alarmCondition;
    private short alarmResultType;
    private bool alarmEnabled;
    private float x;
    private float y;
    private float distance;
    private float emissivity;
    private bool isGeo;
    private string name;
    private bool enabled;
    /// <summary>
    /// A reference to an Alarm; the setter compares references, not contents.
    /// </summary>
    private Alarm lastAlarm;
    private short alarmState;
    private bool validMeasurement;

    /// <summary>
    /// Creates a deep copy of this object
    /// </summary>
    /// <returns></returns>
    public abstract object Clone();

    /// <summary>
    /// ItemId property
    /// </summary>
    public short ItemId
    {
      get
      {
        return itemId;
      }
      set
      {
        if (itemId == value)
          return;
        
        itemId = value;
        OnPropertyChanged(PROPERTY_NAME_ITEM_ID);
      }
    }

    /// <summary>
    /// AmbientTemperature property
    /// </summary>
    public float AmbientTemperature
    {
      get
      {
        return ambientTemperature;
      }
      set
      {
        if (ambientTemperature == value)
          return;
        
        ambientTemperature = value;
        OnPropertyChanged(PROPERTY_NAME_AMBIENT_TEMPERATURE);
      }
    }

    /// <summary>
    /// DeviceId property
    /// </summary>
    public short DeviceId
    {
      get
      {
        return deviceId;
      }
      set
      {
        if (deviceId == value)
          return;
        
        deviceId = value;
        OnPropertyChanged(PROPERTY_NAME_DEVICE_ID);
      }
    }

    /// <summary>
    /// Emissivity property
    /// </summary>
    public float Emissivity
    {
      get
      {
        return emissivity;
      }
      set
      {
        // Float equality is exact, so any tiny difference raises a change event; a NaN value never
        // compares equal and raises one on every assignment.
        if (emissivity == value)
          return;

        emissivity = value;
        OnPropertyChanged(PROPERTY_NAME_EMISSIVITY);
      }
    }

    /// <summary>
    /// ItemType property
    /// </summary>
    public short ItemType
    {
      get
      {
        return itemType;
      }
      set
      {
        if (itemType == value)
          return;
        
        itemType = value;
        OnPropertyChanged(PROPERTY_NAME_ITEM_TYPE);
      }
    }

    /// <summary>
    /// IdInType property
    /// </summary>
    public short IdInType
    {
      get
      {
        return idInType;
      }
      set
      {
        if (idInType == value)
          return;
        
        idInType = value;
        OnPropertyChanged(PROPERTY_NAME_ID_IN_TYPE);
      }
    }

    /// <summary>
    /// OSDId property
    /// </summary>
    public short OSDId
    {
      get
      {
        return osdId;
      }
      set
      {
        if (osdId == value)
          return;
        
        osdId = value;
        OnPropertyChanged(PROPERTY_NAME_OSD_ID);
      }
    }

    /// <summary>
    /// IsGeo property
    /// </summary>
    public bool IsGeo
    {
      get
      {
        return isGeo;
      }
      set
      {
        if (isGeo == value)
          return;
        
        isGeo = value;
        OnPropertyChanged(PROPERTY_NAME_IS_GEO);
      }
    }

    /// <summary>
    /// Name property
    /// </summary>
    public string Name
    {
      get
      {
        return name;
      }
      set
      {
        // String equality compares values, so assigning an equal string raises no event.
        if (name == value)
          return;
        
        name = value;
        OnPropertyChanged(PROPERTY_NAME_NAME);
      }
    }

    /// <summary>
    /// Enabled property
    /// </summary>
    public bool Enabled
    {
      get
      {
        return enabled;
      }
      set
      {
        if (enabled == value)
          return;
        
        enabled = value;
        OnPropertyChanged(PROPERTY_NAME_ENABLED);
      }
    }

    /// <summary>
    /// LastAlarm property
    /// </summary>
    public Alarm LastAlarm
    {
      get
      {
        return lastAlarm;
      }
      set
      {
        // Reference equality: assigning a different Alarm with equal fields still raises the
        // event.
        if (lastAlarm == value)
          return;
        
        lastAlarm = value;
        OnPropertyChanged(PROPERTY_NAME_LAST_ALARM);
      }
    }

    /// <summary>
    /// Azimuth property
    /// </summary>
    public float Azimuth
    {
      get
      {
        return azimuth;
      }
      set
      {
        if (azimuth == value)
          return;
        
        azimuth = value;
        OnPropertyChanged(PROPERTY_NAME_AZIMUTH);
      }
    }

    /// <summary>
    /// Elevation property
    /// </summary>
    public float Elevation
    {
      get
      {
        return elevation;
      }
      set
      {
        if (elevation == value)
          return;
        
        elevation = value;
        OnPropertyChanged(PROPERTY_NAME_ELEVATION);
      }
    }

    /// <summary>
    /// Latitude property
    /// </summary>
    public float Latitude
    {
      get
      {
        return latitude;
      }
      set
      {
        if (latitude == value)
          return;
        
        latitude = value;
        OnPropertyChanged(PROPERTY_NAME_LATITUDE);
      }
    }

    /// <summary>
    /// Longitude property
    /// </summary>
    public float Longitude
    {
      get
      {
        return longitude;
      }
      set
      {
        if (longitude == value)
          return;
        
        longitude = value;
        OnPropertyChanged(PROPERTY_NAME_LONGITUDE);
      }
    }

    /// <summary>
    /// Altitude property
    /// </summary>
    public float Altitude
    {
      get
      {
        return altitude;
      }
      set
      {
        if (altitude == value)
          return;
        
        altitude = value;
        OnPropertyChanged(PROPERTY_NAME_ALTITUDE);
      }
    }

    /// <summary>
    /// AlarmThreshold property
    /// </summary>
    public float AlarmThreshold
    {
      get
      {
        return alarmThreshold;
      }
      set
      {
        if (alarmThreshold == value)
          return;
        
        alarmThreshold = value;
        OnPropertyChanged(PROPERTY_NAME_ALARM_THRESHOLD);
      }
    }

    /// <summary>
    /// AlarmCondition property
    /// </summary>
    public short AlarmCondition
    {
      get
      {
        return alarmCondition;
      }
      set
      {
        if (alarmCondition == value)
          return;
        
        alarmCondition = value;
        OnPropertyChanged(PROPERTY_NAME_ALARM_CONDITION);
      }
    }

    /// <summary>
    /// AlarmResultType property
    /// </summary>
    public short AlarmResultType
    {
      get
      {
        return alarmResultType;
      }
      set
      {
        if (alarmResultType == value)
          return;
        
        alarmResultType = value;
        OnPropertyChanged(PROPERTY_NAME_ALARM_RESULT_TYPE);
      }
    }

    /// <summary>
    /// AlarmEnabled property
    /// </summary>
    public bool AlarmEnabled
    {
      get
      {
        return alarmEnabled;
      }
      set
      {
        if (alarmEnabled == value)
          return;
        
        alarmEnabled = value;
        OnPropertyChanged(PROPERTY_NAME_ALARM_ENABLED);
      }
    }
    
    /// <summary>
    /// Distance property
    /// </summary>
    public float Distance
    {
      get
      {
        return distance;
      }
      set
      {
        if (distance == value)
          return;
        
        distance = value;
        OnPropertyChanged(PROPERTY_NAME_DISTANCE);
      }
    }

    /// <summary>
    /// X property
    /// </summary>
    public float X
    {
      get
      {
        return x;
      }
      set
      {
        if (x == value)
          return;
        
        x = value;
        // Uses a literal name equal to PROPERTY_NAME_X, so renaming one means renaming both.
        OnPropertyChanged("X");
      }
    }

    /// <summary>
    /// Y property
    /// </summary>
    public float Y
    {
      get
      {
        return y;
      }
      set
      {
        if (y == value)
          return;
        
        y = value;
        // Uses a literal name equal to PROPERTY_NAME_Y, so renaming one means renaming both.
        OnPropertyChanged("Y");
      }
    }

    /// <summary>
    /// AlarmState property
    /// </summary>
    public short AlarmState
    {
      get
      {
        return alarmState;
      }
      set
      {
        if (alarmState == value)
          return;
        
        alarmState = value;
        OnPropertyChanged(PROPERTY_NAME_ALARM_STATE);
      }
    }

    /// <summary>
    /// ValidMeasurement property
    /// </summary>
    public bool ValidMeasurement
    {
      get
      {
        return validMeasurement;
      }
      set
      {
        if (validMeasurement == value)
          return;
        
        validMeasurement = value;
        OnPropertyChanged(PROPERTY_NAME_VALID_MEASUREMENT);
      }
    }

    /// <summary>
    /// Sets device related parameters for the item.
    /// </summary>
    /// <param name="deviceId">Id of device item belongs to</param>
    public void DeviceConfigurationSet(short deviceId)
    {
      // Writes the field directly, so subscribers are not told that DeviceId changed.
      this.deviceId = deviceId;
    }

    /// <summary>
    /// Sets GPS device related parameters for the item.
    /// </summary>
    /// <param name="latitude">Latitude of the item</param>
    /// <param name="longitude">Longitude of the item</param>
    /// <param name="altitude">Altitude of the item</param>
    public void GeoLocalizationSet(float latitude, float longitude, float altitude)
    {
      // The three coordinates change together with no PropertyChanged events.
      this.latitude = latitude;
      this.longitude = longitude;
      this.altitude = altitude;
    }

    /// <summary>
    /// Sets Internal device related parameters for the item.
    /// </summary>
    /// <param name="azimuth">Azimuth of the item.</param>
    /// <param name="elevation">Elevation of the item.</param>
    public void HorizontalCoodinatesSet(float azimuth, float elevation)
    {
      // Azimuth and elevation change together with no PropertyChanged events.
      this.azimuth = azimuth;
      this.elevation = elevation;
    }
  }
}
