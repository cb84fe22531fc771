/*
 * Holds settable public and private key byte arrays together as one pair.
 */
namespace Pelnetor.SDK.Interfaces.Interfaces
{
   public interface IKeyPair
   {
      byte[] PublicKey { get; set; }
      byte[] PrivateKey { get; set; }
   }
}
