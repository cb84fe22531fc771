using System;
using System.Runtime.CompilerServices;
using VALVOBEX.Nexus.SDK.Utils;

namespace VALVOBEX.Nexus.SDK
{
  /// <summary>
  /// Class containing information about thermometry spot item
  /// </summary>
  public class THGSpotItem : THGItem 
  {
    /// <summary>
    /// PROPERTY_NAME_TEMPERATURE
    /// </summary>
    public const string PROPERTY_NAME_TEMPERATURE = "Temperature";
    
    /// <summary>
    /// The single measured value of the spot.
    /// </summary>
    private float temperature;    
                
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
        if (temperature == value)
          return;
        
        temperature = value;
        OnPropertyChanged(PROPERTY_NAME_TEMPERATURE);
      }
    } 
                       
    /// <summary>
    /// Creates a deep copy of this object
    /// </summary>
    /// <returns></returns>
    public override object Clone()
    {
      THGSpotItem spot = new THGSpotItem();
      // Copies the base item properties and Temperature into the new spot.
      ObjectHelpers.CloneProperties<THGSpotItem, THGSpotItem>(this, spot);

      return spot;
    }

    /// <summary>
    /// Not used by THGSpotItem
    /// </summary>
    /// <param name="udpNotification">udp notification</param>
    protected override void InitializeFromUDPNotification(String udpNotification)
    {

    }
  }
}
