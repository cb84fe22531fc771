/*
 * Event data pairing an IRawData payload with an IP endpoint. Both are get-only and stored exactly
 * as passed.
 */
namespace Pelnetor.SDK.Interfaces.Events
{
   using System;
   using System.Net;

   using Pelnetor.SDK.Interfaces.Interfaces;

   public class RawDataEventArgs : EventArgs
   {
      public IRawData RawData { get; }
      public IPEndPoint EndPoint { get; }

      public RawDataEventArgs(IRawData rawData, IPEndPoint endPoint)
      {
         this.RawData = rawData;
         this.EndPoint = endPoint;
      }
   }
}
