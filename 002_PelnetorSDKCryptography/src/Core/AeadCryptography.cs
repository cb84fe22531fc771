/*
 * Wraps libsodium's ChaCha20-Poly1305 AEAD, rethrowing library failures as CryptographicException
 * and exposing one per-process key.
 */
using System;
using System.Security.Cryptography;
using Sodium;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Cryptography.Core;

public sealed class AeadCryptography : ISymmetricCryptography
{
    /// <summary>
    /// Created once at type initialization and shared by every instance.
    /// </summary>
    private static readonly byte[] ProcessKey = SecretBox.GenerateKey();

    /// <summary>
    /// Returns a copy so callers cannot alter the shared key.
    /// </summary>
    public byte[] SymmetricKey => (byte[])ProcessKey.Clone();
    public byte[] Encrypt(byte[] plainText, byte[] nonce, byte[] key, byte[] additionalData)
    {
        try
        {
            return SecretAeadChaCha20Poly1305.Encrypt(plainText, nonce, key, additionalData);
        }
        catch (Exception e)
        {
            throw new CryptographicException("Failed to encrypt data", e);
        }
    }

    public byte[] Decrypt(byte[] cipherText, byte[] nonce, byte[] key, byte[] additionalData)
    {
        try
        {
            // Needs the same nonce, key and additional data that were used when encrypting.
            return SecretAeadChaCha20Poly1305.Decrypt(cipherText, nonce, key, additionalData);
        }
        catch (Exception e)
        {
            throw new CryptographicException("Failed to decrypt data", e);
        }
    }

    /// <summary>
    /// Fresh random key on each call, unrelated to ProcessKey.
    /// </summary>
    public byte[] GenerateKey() => SecretBox.GenerateKey();

    public byte[] GenerateNonce() => SecretAeadChaCha20Poly1305.GenerateNonce();
}
