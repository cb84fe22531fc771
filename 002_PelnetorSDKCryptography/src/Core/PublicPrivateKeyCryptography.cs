/*
 * Wraps libsodium sealed boxes. Data encrypted with a recipient's public key can be opened only
 * with the matching private key. Sodium errors are rethrown as CryptographicException, with the
 * cause kept as the inner exception.
 */
using System;
using System.Security.Cryptography;
using Sodium;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Cryptography.Core;

public class PublicPrivateKeyCryptography : IAsymmetricCryptography
{
    public byte[] EncryptData(byte[] plainText, byte[] recipientPublicKey)
    {
        try
        {
            return SealedPublicKeyBox.Create(plainText, recipientPublicKey);
        }
        catch (Exception e)
        {
            throw new CryptographicException("Failed to encrypt data", e);
        }
    }

    public byte[] DecryptData(byte[] cipherText, byte[] recipientPrivateKey)
    {
        try
        {
            // Recomputes the public key from the private key, because Open needs the full pair.
            var clientKeyPair = PublicKeyBox.GenerateKeyPair(recipientPrivateKey);
            return SealedPublicKeyBox.Open(cipherText, clientKeyPair);
        }
        catch (Exception e)
        {
            throw new CryptographicException("Failed to decrypt data", e);
        }
    }

    /// <summary>
    /// Copies a freshly generated Sodium key pair into a KeyPair.
    /// </summary>
    public static IKeyPair GenerateKeyPair()
    {
        var keyPair = PublicKeyBox.GenerateKeyPair();
        return new KeyPair
        {
            PrivateKey = keyPair.PrivateKey,
            PublicKey = keyPair.PublicKey
        };
    }
}
