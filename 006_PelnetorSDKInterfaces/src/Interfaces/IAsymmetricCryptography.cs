/*
 * Public-key encryption: encrypt with a recipient's public key, and decrypt with a private key.
 */
namespace Pelnetor.SDK.Interfaces.Interfaces
{
   public interface IAsymmetricCryptography
   {
      byte[] EncryptData(byte[] plainText, byte[] recipientPublicKey);
      byte[] DecryptData(byte[] cipherText, byte[] recipientPrivateKey);
   }
}
