/*
 * Encrypts one text three ways and prints each result decrypted again. The first is AEAD with a
 * fresh key, nonce and header, the second a sealed box to a generated key pair, and the third a
 * passphrase.
 */
using System;
using System.Text;
using Pelnetor.SDK.Cryptography.Core;

namespace Pelnetor.Examples
{
    /// <summary>
    /// 002: AEAD with additional data, a sealed box to a key pair, and passphrase encryption.
    /// </summary>
    public static class CryptographyExample
    {
        public static void Run()
        {
            var text = Encoding.UTF8.GetBytes("track 17 at 51.5N 0.1W");
            var aead = new AeadCryptography();
            var key = aead.GenerateKey();
            var nonce = aead.GenerateNonce();
            var header = Encoding.UTF8.GetBytes("header");
            // The header is authenticated but not encrypted. Decrypt must get the same nonce, key
            // and header, and the cipher is longer than the text by the authentication tag.
            var cipher = aead.Encrypt(text, nonce, key, header);
            Console.WriteLine($"AEAD: {text.Length} bytes -> {cipher.Length} bytes -> \"{Encoding.UTF8.GetString(aead.Decrypt(cipher, nonce, key, header))}\"");

            var keys = PublicPrivateKeyCryptography.GenerateKeyPair();
            var box = new PublicPrivateKeyCryptography();
            // Only the public key is needed to seal, and only the matching private key opens it.
            var sealedText = box.EncryptData(text, keys.PublicKey);
            Console.WriteLine($"Sealed box: {sealedText.Length} bytes -> \"{Encoding.UTF8.GetString(box.DecryptData(sealedText, keys.PrivateKey))}\"");

            var secret = AESCryptography.Encrypt("pass phrase", "operator notes");
            Console.WriteLine($"Passphrase: {secret} -> \"{AESCryptography.Decrypt("pass phrase", secret)}\"");
        }
    }
}
