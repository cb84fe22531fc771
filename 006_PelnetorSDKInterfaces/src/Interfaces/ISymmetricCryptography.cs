/*
 * Symmetric encryption with a caller-supplied nonce and key and optional additional data. It also
 * generates keys and nonces and exposes a current key.
 */
namespace Pelnetor.SDK.Interfaces.Interfaces
{
   public interface ISymmetricCryptography
   {
      byte[] Encrypt(byte[] plainText, byte[] nonce, byte[] key, byte[] additionalData = null);
      byte[] Decrypt(byte[] cipherText, byte[] nonce, byte[] key, byte[] additionalData = null);
      byte[] GenerateKey();
      byte[] GenerateNonce();
      byte[] SymmetricKey { get; }
   }
}
