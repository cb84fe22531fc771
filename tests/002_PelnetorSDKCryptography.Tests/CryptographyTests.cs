/*
 * Tests four cryptography pieces through their public calls: the AEAD cipher behind
 * ISymmetricCryptography, sealed boxes behind IAsymmetricCryptography, the passphrase helpers of
 * AESCryptography and the byte-array Increment extension. Round trips encrypt a fixed UTF-8 text
 * and expect the same bytes or string back. The failure tests expect a CryptographicException from
 * the AEAD and box types, but an empty or different string from AESCryptography.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using Pelnetor.SDK.Cryptography.Core;
using Pelnetor.SDK.Cryptography.Extensions;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Cryptography.Tests;

public class AeadCryptographyTests
{
    private readonly ISymmetricCryptography _aead = new AeadCryptography();
    private readonly byte[] _plain = Encoding.UTF8.GetBytes("track 42 at 51.5N 0.1W");

    [Fact]
    public void EncryptThenDecrypt_WithGeneratedKeyAndNonce_ReturnsPlainText()
    {
        var key = _aead.GenerateKey();
        var nonce = _aead.GenerateNonce();
        // The same associated data must reach Decrypt as reached Encrypt, because it is
        // authenticated along with the cipher text.
        var ad = new byte[] { 0, 0, 0, 22 };

        var cipher = _aead.Encrypt(_plain, nonce, key, ad);

        // The AEAD nonce is 8 bytes, the length the Increment tests below treat as the minimum.
        Assert.Equal(8, nonce.Length);
        Assert.NotEqual(_plain, cipher);
        Assert.Equal(_plain, _aead.Decrypt(cipher, nonce, key, ad));
        // The three-argument overloads leave out associated data, so Encrypt and Decrypt must both
        // leave it out; the key here is the instance's own SymmetricKey, not a generated one.
        Assert.Equal(_plain, _aead.Decrypt(_aead.Encrypt(_plain, nonce, _aead.SymmetricKey), nonce, _aead.SymmetricKey));
    }

    [Fact]
    public void Decrypt_TamperedCipherTextOrWrongKey_Throws()
    {
        var key = _aead.GenerateKey();
        var nonce = _aead.GenerateNonce();
        var cipher = _aead.Encrypt(_plain, nonce, key);
        var tampered = (byte[])cipher.Clone();
        // Flipping one bit of the first byte is enough to fail the authentication check.
        tampered[0] ^= 1;

        Assert.Throws<CryptographicException>(() => _aead.Decrypt(tampered, nonce, key));
        Assert.Throws<CryptographicException>(() => _aead.Decrypt(cipher, nonce, _aead.GenerateKey()));
        // A 32-byte key other than the one used to encrypt must also be refused.
        Assert.Throws<CryptographicException>(() => _aead.Decrypt(_aead.Encrypt(_plain, nonce, _aead.SymmetricKey), nonce, new byte[32]));
    }
}

public class PublicPrivateKeyCryptographyTests
{
    private readonly IAsymmetricCryptography _box = new PublicPrivateKeyCryptography();
    private readonly byte[] _plain = Encoding.UTF8.GetBytes("session key");

    [Fact]
    public void SealedBox_EncryptForPublicKey_DecryptsWithPrivateKey()
    {
        // GenerateKeyPair is static, while sealing goes through the interface instance; only the
        // recipient's public key is needed to seal.
        var keys = PublicPrivateKeyCryptography.GenerateKeyPair();

        var cipher = _box.EncryptData(_plain, keys.PublicKey);

        Assert.Equal(_plain, _box.DecryptData(cipher, keys.PrivateKey));
    }

    [Fact]
    public void SealedBox_DecryptWithOtherPrivateKey_Throws()
    {
        var cipher = _box.EncryptData(_plain, PublicPrivateKeyCryptography.GenerateKeyPair().PublicKey);

        // A second GenerateKeyPair call gives an unrelated pair, so its private key cannot open
        // the box.
        Assert.Throws<CryptographicException>(() => _box.DecryptData(cipher, PublicPrivateKeyCryptography.GenerateKeyPair().PrivateKey));
    }
}

public class AESCryptographyTests
{
    [Fact]
    public void EncryptThenDecrypt_SamePassphrase_ReturnsPlainText()
    {
        var cipher = AESCryptography.Encrypt("passphrase", "admin:secret");

        Assert.NotEqual("admin:secret", cipher);
        Assert.Equal("admin:secret", AESCryptography.Decrypt("passphrase", cipher));
    }

    [Fact]
    public void Decrypt_WrongPassphraseOrBrokenCipherText_DoesNotReturnPlainText()
    {
        var cipher = AESCryptography.Encrypt("passphrase", "admin:secret");

        // A wrong passphrase is only required not to give the plain text back; it may yield an
        // empty string or other text.
        Assert.NotEqual("admin:secret", AESCryptography.Decrypt("other", cipher));
        // Text that is not base64, a truncated cipher text and a null plain text are all reported
        // as an empty string, not as an exception.
        Assert.Equal(string.Empty, AESCryptography.Decrypt("passphrase", "not base64!"));
        Assert.Equal(string.Empty, AESCryptography.Decrypt("passphrase", cipher.Substring(0, 8)));
        Assert.Equal(string.Empty, AESCryptography.Encrypt("passphrase", null));
    }
}

public class CryptographyExtensionsTests
{
    [Fact]
    public void Increment_CarriesIntoNextByte()
    {
        // Byte 0 is the least significant: 0xFF there rolls to 0 and carries 1 into byte 1.
        Assert.Equal(new byte[] { 0, 1, 0, 0, 0, 0, 0, 0 }, new byte[] { 0xFF, 0, 0, 0, 0, 0, 0, 0 }.Increment());
        // Eight bytes of 0xFF wrap round to all zeros without an exception.
        Assert.Equal(new byte[8], new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF }.Increment());
    }

    [Fact]
    public void Increment_NonceShorterThanEightBytes_Throws()
    {
        // ThrowsAny accepts ArgumentException or any subclass of it.
        Assert.ThrowsAny<ArgumentException>(() => new byte[4].Increment());
    }
}
