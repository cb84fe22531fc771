/*
 * Entity that also stores raw file content as a byte array.
 */
namespace Pelnetor.SDK.Interfaces.Interfaces
{
   public interface IStoredFile : IEntity
   {
      byte[] Content { get; set; }
   }
}
