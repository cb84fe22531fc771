/*
 * Entity that carries a stored file's raw bytes in Content.
 */
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Models
{
  public class StoredFile : Entity, IStoredFile
  {
    public byte[] Content { get; set; }
  }
}
