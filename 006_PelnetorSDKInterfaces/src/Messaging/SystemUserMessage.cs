/*
 * Message base that records who raised it. The constructor sets RaisedById, and Username is
 * assigned separately.
 */
namespace Pelnetor.SDK.Interfaces.Messaging
{
   using System;

   public abstract class SystemUserMessage : SimpleSystemMessage
   {
      public string Username { get; set; }
      public Guid RaisedById { get; set; }

      protected SystemUserMessage(Guid raisedById)
      {
         this.RaisedById = raisedById;
      }
   }
}
