/*
 * One chunk of a multipart response: its items plus flags for the last chunk and for truncated
 * results.
 */
namespace Pelnetor.SDK.Interfaces.Interfaces
{
   using System.Collections.Generic;

   public interface IMessageResponsePart<T>
   {
      IEnumerable<T> Items { get; set; }
      bool LastItem { get; set; }
      bool TruncatedResults { get; set; }
   }
}
