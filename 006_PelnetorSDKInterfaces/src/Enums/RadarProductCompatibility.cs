/*
 * Bit flags for the product lines a radar suits. All equals 0x07, and None sets no bits.
 */
namespace Pelnetor.SDK.Interfaces.Enums
{
   using System;
   
   [Flags]
   public enum RadarProductCompatibility
   {
      None = 0,
      Security = 0x01,
      Highways = 0x02,
      IndustrialAutomation = 0x04,
      All = (Security | Highways | IndustrialAutomation)
   }
}
