using System;

namespace VALVOBEX.Nexus.SDK
{
  /// <summary>
  /// This class contains information about a track
  /// </summary>
  public class Track
  {
    /// <summary>
    /// Plain fields with no change notification; only Alarm and AlarmTimeStamp have side effects.
    /// </summary>
    private Int16 id;
    private double latitude;
    private double longitude;
    private double altitude;
    private string type;
    private int size;
    private int quality;
    private float heading;
    private float speed;
    private string timeStamp;
    private bool alarm;
    private bool alarmAcknowledged;
    private string alarmTimeStamp;
    private string label;
    private Alarm lastAlarm;
    private int tag;
    private bool hidden;
    private string alias;

    /// <summary>
    /// Track alias
    /// </summary>
    public string Alias
    {
      get
      {
        return this.alias;
      }
      set
      {
        this.alias = value;
      }
    }

    /// <summary>
    /// Track hiding mode
    /// </summary>
    public bool Hidden
    {
      get
      {
        return this.hidden;
      }
      set
      {
        this.hidden = value;
      }
    }

    /// <summary>
    /// User tag attached to the track
    /// </summary>
    public int Tag
    {
      get
      {
        return this.tag;
      }
      set
      {
        this.tag = value;
      }
    }

    /// <summary>
    /// Track Id
    /// </summary>
    public Int16 Id
    {
      get
      {
        return this.id;
      }
      set
      {
        this.id = value;
      }
    }

    /// <summary>
    /// Track latitude
    /// </summary>
    public double Latitude
    {
      get
      {
        return this.latitude;
      }
      set
      {
        this.latitude = value;
      }
    }

    /// <summary>
    /// Track longitude
    /// </summary>
    public double Longitude
    {
      get
      {
        return this.longitude;
      }
      set
      {
        this.longitude = value;
      }
    }

    /// <summary>
    /// Track altitude
    /// </summary>
    public double Altitude
    {
      get
      {
        return this.altitude;
      }
      set
      {
        this.altitude = value;
      }
    }

    /// <summary>
    /// Track type
    /// </summary>
    public string Type
    {
      get
      {
        return this.type;
      }
      set
      {
        this.type = value;
      }
    }

    /// <summary>
    /// Size of the track
    /// </summary>
    public int Size
    {
      get
      {
        return this.size;
      }
      set
      {
        this.size = value;
      }
    }

    /// <summary>
    /// Track data quality
    /// </summary>
    public int Quality
    {
      get
      {
        return this.quality;
      }
      set
      {
        this.quality = value;
      }
    }

    /// <summary>
    /// Track heading
    /// </summary>
    public float Heading
    {
      get
      {
        return this.heading;
      }
      set
      {
        this.heading = value;
      }
    }

    /// <summary>
    /// Track speed
    /// </summary>
    public float Speed
    {
      get
      {
        return this.speed;
      }
      set
      {
        this.speed = value;
      }
    }

    /// <summary>
    /// Last track measurement TimeStamp
    /// </summary>
    public string TimeStamp
    {
      get
      {
        return this.timeStamp;
      }
      set
      {
        this.timeStamp = value;
      }
    }

    /// <summary>
    /// Track Alarm status
    /// </summary>
    public bool Alarm
    {
      get
      {
        return this.alarm;
      }
      set
      {
        this.alarm = value;
        // Refreshing the alarm record here rebuilds it when the alarm timestamp is new; the
        // alarm state is always kept in step with this flag.
        UpdateTrackAlarm();
        this.lastAlarm.State = (short)(this.alarm ? 1 : 0);
      }
    }

    /// <summary>
    /// Track Alarm Acknowledged status
    /// </summary>
    public bool AlarmAcknowledged
    {
      get
      {
        return this.alarmAcknowledged;
      }
      set
      {
        this.alarmAcknowledged = value;
      }
    }

    /// <summary>
    /// Track Alarm TimeStamp
    /// </summary>
    public string AlarmTimeStamp
    {
      get
      {
        return this.alarmTimeStamp;
      }
      set
      {
        this.alarmTimeStamp = value;
        // Setting AlarmTimeStamp before Alarm means the record is built with the old alarm flag,
        // until setting Alarm afterwards refreshes its state.
        UpdateTrackAlarm();
      }
    }

    /// <summary>
    /// Track Label
    /// </summary>
    public string Label
    {
      get
      {
        return this.label;
      }
      set
      {
        this.label = value;
      }
    }

    /// <summary>
    /// Last track alarm
    /// </summary>
    public Alarm LastAlarm
    {
      get
      {
        return this.lastAlarm;
      }
      set
      {
        this.lastAlarm = value;
      }
    }

    // Updates the track alarm only if the alarm TimeStamp is different from the last
    // alarm TimeStamp, which should mean the alarm was not updated yet with current alarm
    private void UpdateTrackAlarm()
    {
      // Created on first use, so LastAlarm is non-null after any Alarm or AlarmTimeStamp
      // assignment.
      if (this.lastAlarm == null)
        this.lastAlarm = new Alarm();

      // Equal timestamps mean this alarm is already recorded, so repeated assignments leave the
      // record unchanged; a null timestamp on both sides also matches.
      if (this.lastAlarm.Timestamp == this.alarmTimeStamp)
        return;

      // The record copies position at this moment; later position changes do not update it until
      // the timestamp changes.
      this.lastAlarm.Index = this.id;
      this.lastAlarm.Name = this.id.ToString();
      // Coordinates are narrowed from double to float, so the record holds less precision than the
      // track.
      this.lastAlarm.Altitude = (float)this.altitude;
      this.lastAlarm.Latitude = (float)this.latitude;
      this.lastAlarm.Longitude = (float)this.longitude;
      this.lastAlarm.Timestamp = this.alarmTimeStamp;
      // Device type 33 marks the alarm as coming from a track.
      this.lastAlarm.DeviceType = 33;
      this.lastAlarm.State = (short)(this.alarm ? 1 : 0);
    }
  }
}
