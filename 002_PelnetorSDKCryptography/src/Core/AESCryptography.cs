/*
 * Encrypts a UTF-8 string under a passphrase with 128-bit AES and PKCS7 padding, and returns
 * Base64 text made of a random 16-byte salt followed by the cipher bytes; Decrypt splits that
 * layout back apart. Both methods derive key and IV from the passphrase and salt with
 * Rfc2898DeriveBytes. They must therefore agree on iteration count, key size and the order of the
 * derived bytes. Any exception is swallowed and reported as an empty string.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Pelnetor.SDK.Cryptography.Core;

public static class AESCryptography
{
    /// <summary>
    /// Part of the key derivation input: changing it makes text encrypted earlier undecryptable.
    /// </summary>
    private const int Rfc2898KeygenIterations = 100;
    private const int AesKeySizeInBits = 128;

    public static string Encrypt(string passphrase, string plainText)
    {
        try
        {
            var saltBytes = new byte[16];
            RandomNumberGenerator.Create().GetBytes(saltBytes);

            using var aes = Aes.Create();
            var plainTextBytes = Encoding.UTF8.GetBytes(plainText);

            aes.Mode = CipherMode.ECB;
            aes.Padding = PaddingMode.PKCS7;
            aes.KeySize = AesKeySizeInBits;

            // A fresh salt per call gives a different key, and so different output, for the same
            // passphrase and text.
            var key = new Rfc2898DeriveBytes(passphrase, saltBytes, Rfc2898KeygenIterations);
            // Key and IV are consecutive 16-byte reads from one derive stream, so swapping these
            // two lines changes both values.
            aes.Key = key.GetBytes(aes.KeySize / 8);
            aes.IV = key.GetBytes(aes.KeySize / 8);

            using var encryptedStream = new MemoryStream();
            // Disposing the CryptoStream at the end of this block writes the final padded block;
            // ToArray below relies on that having happened.
            using (var cryptoStream = new CryptoStream(encryptedStream, aes.CreateEncryptor(), CryptoStreamMode.Write))
            {
                cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
            }

            var encrypted = encryptedStream.ToArray();
            // Example: a 5-byte plaintext pads to one 16-byte block, giving 16 + 16 = 32 bytes, or
            // 44 Base64 characters.
            var cipherTextBytes = new byte[saltBytes.Length + encrypted.Length];

            Buffer.BlockCopy(saltBytes, 0, cipherTextBytes, 0, saltBytes.Length);
            Buffer.BlockCopy(encrypted, 0, cipherTextBytes, saltBytes.Length, encrypted.Length);

            return Convert.ToBase64String(cipherTextBytes);
        }
        catch
        {
            // Failures return the same empty string that Decrypt returns for null or empty input.
            return string.Empty;
        }
    }

    public static string Decrypt(string passphrase, string cipherText)
    {
        if (string.IsNullOrEmpty(cipherText))
            return string.Empty;

        try
        {
            var saltBytes = new byte[16];
            var cipherTextBytesWithSaltAndIv = Convert.FromBase64String(cipherText);
            // Input shorter than 16 bytes gives a negative length here, which throws and is caught
            // as an empty result.
            var cipherTextBytes = new byte[cipherTextBytesWithSaltAndIv.Length - saltBytes.Length];

            Buffer.BlockCopy(cipherTextBytesWithSaltAndIv, 0, saltBytes, 0, saltBytes.Length);
            Buffer.BlockCopy(cipherTextBytesWithSaltAndIv, saltBytes.Length, cipherTextBytes, 0, cipherTextBytes.Length);

            using var aes = Aes.Create();
            aes.Mode = CipherMode.ECB;
            aes.Padding = PaddingMode.PKCS7;
            aes.KeySize = AesKeySizeInBits;

            var key = new Rfc2898DeriveBytes(passphrase, saltBytes, Rfc2898KeygenIterations);
            aes.Key = key.GetBytes(aes.KeySize / 8);
            aes.IV = key.GetBytes(aes.KeySize / 8);

            using var decryptedStream = new MemoryStream();
            using (var cryptoStream = new CryptoStream(decryptedStream, aes.CreateDecryptor(), CryptoStreamMode.Write))
            {
                cryptoStream.Write(cipherTextBytes, 0, cipherTextBytes.Length);
            }

            // A wrong passphrase usually fails the padding check while decrypting, which also ends
            // in the empty string.
            return Encoding.UTF8.GetString(decryptedStream.ToArray());
        }
        catch
        {
            return string.Empty;
        }
    }
}
