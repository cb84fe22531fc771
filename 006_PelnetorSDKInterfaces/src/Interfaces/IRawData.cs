namespace Pelnetor.SDK.Interfaces.Interfaces
{
   /// <summary>
   /// Interface for data types that have a byte array.
   /// </summary>
   public interface IRawData
   {
      /// <summary>
      /// Main payload data.
      /// </summary>
      byte[] Data { get; }
   }
}
