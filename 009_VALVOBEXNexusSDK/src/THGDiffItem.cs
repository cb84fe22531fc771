using System;
using System.Runtime.CompilerServices;
using VALVOBEX.Nexus.SDK.Utils;

namespace VALVOBEX.Nexus.SDK
{
  /// <summary>
  /// Class containing information about thermometry diff item
  /// </summary>
  public class THGDiffItem : THGItem
  {
    /// <summary>
    /// Creates a deep copy of this object
    /// </summary>
    /// <returns></returns>
    public override object Clone()
    {
      THGDiffItem diff = new THGDiffItem();
      // Copies the properties inherited from THGItem, since this type adds none.
      ObjectHelpers.CloneProperties<THGDiffItem, THGDiffItem>(this, diff);

      return diff;
    }

    /// <summary>
    /// Not used by THGDiffItem
    /// </summary>
    /// <param name="udpNotification">udp notification</param>
    protected override void InitializeFromUDPNotification(String udpNotification)
    {

    }
  }
}
