namespace Pelnetor.SDK.Interfaces.Attributes
{
   /// <summary>
   /// Unknown is zero, so an unassigned ProductModes field reads as Unknown.
   /// </summary>
   public enum ProductModes
   {
      Unknown = 0,
      Highways = 1,
      Security = 2
   }
}
