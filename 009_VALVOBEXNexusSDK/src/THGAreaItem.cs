using System;
using System.Runtime.CompilerServices;
using VALVOBEX.Nexus.SDK.Utils;

namespace VALVOBEX.Nexus.SDK
{
  /// <summary>
  /// Class containing information about thermometry area item
  /// </summary>
  public class THGAreaItem : THGItem
  {
    /// <summary>
    /// PROPERTY_NAME_TEMPERATURE_MIN
    /// </summary>
    public const string PROPERTY_NAME_TEMPERATURE_MIN = "TemperatureMin";

    /// <summary>
    /// PROPERTY_NAME_TEMPERATURE_MAX
    /// </summary>
    public const string PROPERTY_NAME_TEMPERATURE_MAX = "TemperatureMax";
    
    /// <summary>
    /// PROPERTY_NAME_TEMPERATURE_AVG
    /// </summary>
    public const string PROPERTY_NAME_TEMPERATURE_AVG = "TemperatureAvg";

    /// <summary>
    /// PROPERTY_NAME_TEMPERATURE_MED
    /// </summary>
    public const string PROPERTY_NAME_TEMPERATURE_MED = "TemperatureMed";

    /// <summary>
    /// PROPERTY_NAME_WIDTH_SCREEN
    /// </summary>
    public const string PROPERTY_NAME_WIDTH_SCREEN = "WidthScreen";

    /// <summary>
    /// PROPERTY_NAME_HEIGHT_SCREEN
    /// </summary>
    public const string PROPERTY_NAME_HEIGHT_SCREEN = "HeightScreen";

    /// <summary>
    /// PROPERTY_NAME_WIDTH_GEO
    /// </summary>
    public const string PROPERTY_NAME_WIDTH_GEO = "WidthGeo";

    /// <summary>
    /// PROPERTY_NAME_HEIGHT_GEO
    /// </summary>
    public const string PROPERTY_NAME_HEIGHT_GEO = "HeightGeo";
        
    /// <summary>
    /// The four temperature statistics change either through their setters, which raise change
    /// events, or together through AreaTemperatureSet, which raises none.
    /// </summary>
    private float temperatureMin;
    private float temperatureMax;
    private float temperatureAvg;
    private float temperatureMed;

    /// <summary>
    /// Screen and geographic sizes are kept apart; which pair applies presumably follows IsGeo in
    /// the base class.
    /// </summary>
    private float widthScreen;
    private float heightScreen;

    private float widthGeo;
    private float heightGeo;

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
    /// TemperatureAvg property
    /// </summary>
    public float TemperatureAvg
    {
      get
      {
        return temperatureAvg;
      }
      set
      {
        if (temperatureAvg == value)
          return;
        
        temperatureAvg = value;
        OnPropertyChanged(PROPERTY_NAME_TEMPERATURE_AVG);
      }
    }

    /// <summary>
    /// TemperatureMed property
    /// </summary>
    public float TemperatureMed
    {
      get
      {
        return temperatureMed;
      }
      set
      {
        if (temperatureMed == value)
          return;
        
        temperatureMed = value;
        OnPropertyChanged(PROPERTY_NAME_TEMPERATURE_MED);
      }
    }

    /// <summary>
    /// WidthScreen property
    /// </summary>
    public float WidthScreen
    {
      get
      {
        return widthScreen;
      }
      set
      {
        if (widthScreen == value)
          return;
        
        widthScreen = value;
        OnPropertyChanged(PROPERTY_NAME_WIDTH_SCREEN);
      }
    }

    /// <summary>
    /// HeightScreen property
    /// </summary>
    public float HeightScreen
    {
      get
      {
        return heightScreen;
      }
      set
      {
        if (heightScreen == value)
          return;
        
        heightScreen = value;
        OnPropertyChanged(PROPERTY_NAME_HEIGHT_SCREEN);
      }
    }

    /// <summary>
    /// WidthGeo property
    /// </summary>
    public float WidthGeo
    {
      get
      {
        return widthGeo;
      }
      set
      {
        if (widthGeo == value)
          return;
        
        widthGeo = value;
        OnPropertyChanged(PROPERTY_NAME_WIDTH_GEO);
      }
    }

    /// <summary>
    /// HeightGeo property
    /// </summary>
    public float HeightGeo
    {
      get
      {
        return heightGeo;
      }
      set
      {
        if (heightGeo == value)
          return;
        
        heightGeo = value;
        OnPropertyChanged(PROPERTY_NAME_HEIGHT_GEO);
      }
    }

    /// <summary>
    /// Sets temperature values of this item
    /// </summary>
    /// <param name="temperatureMin">Minimum temperature</param>
    /// <param name="temperatureMax">Maximum temperature</param>
    /// <param name="temperatureAvg">Average temperature</param>
    /// <param name="temperatureMed">Median temperature</param>
    public void AreaTemperatureSet(float temperatureMin, float temperatureMax, float temperatureAvg, float temperatureMed)
    {
      // These are direct field writes, so no PropertyChanged event is raised for any of the four
      // values.
      this.temperatureMin = temperatureMin;
      this.temperatureMax = temperatureMax;
      this.temperatureAvg = temperatureAvg;
      this.temperatureMed = temperatureMed;
    }

    /// <summary>
    /// Creates a deep copy of this object
    /// </summary>
    /// <returns></returns>
    public override object Clone()
    {
      THGAreaItem area = new THGAreaItem();
      // The copy is only as deep as CloneProperties makes it.
      ObjectHelpers.CloneProperties<THGAreaItem, THGAreaItem>(this, area);

      return area;
    }

    /// <summary>
    /// Not used by THGAreaItem
    /// </summary>
    /// <param name="udpNotification">udp notification</param>
    protected override void InitializeFromUDPNotification(String udpNotification)
    {

    }


  }
}
