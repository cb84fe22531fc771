namespace Pelnetor.SDK.Interfaces.Interfaces
{
   /// <summary>
   /// Message format used by the core infrastructure in the galvaza product range.
   /// </summary>
   public interface ISimpleNetworkMessage : IRawData
   {
      /// <summary>
      /// Type holds a message type code; Payload is the serialised body.
      /// </summary>
      uint Type { get; set; }
      bool FastSerialisation { get; set; }
      byte[] Payload { get; set; }
   }
}
