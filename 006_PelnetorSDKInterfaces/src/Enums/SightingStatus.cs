namespace Pelnetor.SDK.Interfaces.Enums
{
   /// <summary>
   /// Deleted is 0, so an unset status reads as Deleted.
   /// </summary>
   public enum SightingStatus
   {
      Deleted,
      Provisional,
      Established
   }
}
