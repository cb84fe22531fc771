/*
 * Covers HostEncryptedDataMessage over AeadCryptography, password hashing in Encryption, and the
 * licence types. For licences, it checks Licence signature checks, per-item queries and text round
 * trip, and LicenceItem slot handing. The datagram tests encrypt with the writing constructor and
 * read back with the reading one. Each test therefore checks both directions and the marker at the
 * front of the data.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Enums;
using Pelnetor.SDK.Common.Extensions;
using Pelnetor.SDK.Common.Licensing;
using Pelnetor.SDK.Common.Networking;
using Pelnetor.SDK.Cryptography.Core;

namespace Pelnetor.SDK.Common.Tests;

/// <summary>J10 encrypted datagram, J11 scrypt password hash, J12 licence checks.</summary>
public class SecurityTests
{
    [Fact]
    public void EncryptedDatagram_RoundTrips_AndRefusesTampering()
    {
        var aead = new AeadCryptography();
        var key = aead.GenerateKey();
        var plain = new byte[] { 1, 2, 3, 4, 5 };
        // The writing constructor takes plaintext, a fresh nonce and the key, and exposes the full
        // datagram as Data.
        var data = new HostEncryptedDataMessage(aead, plain, aead.GenerateNonce(), key).Data;

        Assert.True(HostEncryptedDataMessage.CheckMarker(data));
        // The datagram begins with a four-byte marker that CheckMarker recognises.
        Assert.Equal(new byte[] { 0xDE, 0xAD, 0xBE, 0xEF }, data.Take(4));
        Assert.Equal(plain, new HostEncryptedDataMessage(aead, data, key).PlainText);

        // A clone keeps data intact for the wrong-key check below. Changing the single byte at
        // index 15 must make reading throw CryptographicException.
        var wrongLength = (byte[])data.Clone();
        wrongLength[15]++;
        Assert.Throws<CryptographicException>(() => new HostEncryptedDataMessage(aead, wrongLength, key));
        // Reading with a freshly generated key must also throw rather than return plaintext.
        Assert.Throws<CryptographicException>(() => new HostEncryptedDataMessage(aead, data, aead.GenerateKey()));
        // Three bytes are fewer than the marker's four, so CheckMarker returns false.
        Assert.False(HostEncryptedDataMessage.CheckMarker(new byte[] { 0xDE, 0xAD, 0xBE }));
    }

    [Fact]
    public void EncryptedDatagram_ReadIn_IsSentOnUnchanged()
    {
        var aead = new AeadCryptography();
        var key = aead.GenerateKey();
        var data = new HostEncryptedDataMessage(aead, new byte[] { 1, 2, 3 }, aead.GenerateNonce(), key).Data;

        // A datagram that is read in keeps its received bytes as Data, so it can be passed on
        // unchanged.
        Assert.Equal(data, new HostEncryptedDataMessage(aead, data, key).Data);
    }

    [Fact]
    public void PasswordHash_VerifiesOnlyTheSamePassword()
    {
        // The same password verifies and a different one does not. A null password gives false
        // rather than throwing.
        var hash = Encryption.GeneratePasswordHash("correct horse");
        Assert.True(Encryption.VerifyPasswordHash("correct horse", hash));
        Assert.False(Encryption.VerifyPasswordHash("wrong horse", hash));
        Assert.False(Encryption.VerifyPasswordHash(null, hash));
    }

    [Fact]
    public void Licence_WithoutAMatchingSignature_FailsVerify()
    {
        var licence = new Licence { Type = LicenceType.Standard, Name = "Site", Licensee = "Someone" };
        // With no signature or public key set, Verify returns false.
        Assert.False(licence.Verify(out _));
        licence.Signature = Convert.ToBase64String(new byte[256]);
        // A public key with no "|" between its two parts also gives false.
        licence.PublicKey = "no separator";
        Assert.False(licence.Verify(out _));

        // A well-formed 2048-bit public key (no private half exists) under a signature that is not its own.
        licence.PublicKey = Convert.ToBase64String(Enumerable.Repeat((byte)0xC5, 256).ToArray()) + "|" + Convert.ToBase64String(new byte[] { 1, 0, 1 });
        licence.Signature = Convert.ToBase64String(new byte[256]);
        // Even when verification fails, the signed text is produced through the out parameter. It
        // begins with the Id followed by the lowercase type name.
        Assert.False(licence.Verify(out var signedText));
        Assert.StartsWith(licence.Id.ToString() + "standard", signedText);
    }

    [Fact]
    public void LicenceChecks_HoldForStandardLicences()
    {
        // One item is valid for another day with a count of 4 and the extra data "cameras"; the
        // other expired a day ago.
        var item = new LicensableItem { Id = Guid.NewGuid(), LicenceCount = 4, AdditionalData = "cameras", ExpiryDate = DateTime.UtcNow.AddDays(1) };
        var expired = new LicensableItem { Id = Guid.NewGuid(), LicenceCount = 2, ExpiryDate = DateTime.UtcNow.AddDays(-1) };
        var licence = new Licence { Type = LicenceType.Standard };
        licence.LicensableItems.AddRange(new[] { item, expired });

        Assert.True(licence.CheckLicenseableItem(item.Id));
        Assert.False(licence.CheckLicenseableItem(expired.Id));
        Assert.False(licence.CheckLicenseableItem(Guid.NewGuid()));
        Assert.True(licence.CheckAdditionalDataItem("cameras"));
        Assert.False(licence.CheckAdditionalDataItem("radars"));
        // Expiry is checked against a date two days ahead, after the item's one-day expiry, so it
        // fails.
        Assert.False(licence.CheckPackageExpiry(item.Id, DateTime.UtcNow.AddDays(2)));
        Assert.Equal(4u, licence.GetLicenceCount(item.Id));
        // An unknown Id gives a count of 0, and GetLicenseableItem gives null for it.
        Assert.Equal(0u, licence.GetLicenceCount(Guid.NewGuid()));
        Assert.Null(licence.GetLicenseableItem(Guid.NewGuid()));
    }

    [Fact]
    public void LicenceText_RoundTrips_AndBadTextGivesFalse()
    {
        var licence = new Licence { Type = LicenceType.Trial, Name = "Trial site" };
        // Writing the licence to text and reading it back keeps its Id and Type.
        Assert.True(Licence.FromString(licence.ToString(), out var read));
        Assert.Equal(licence.Id, read.Id);
        Assert.Equal(LicenceType.Trial, read.Type);

        // On bad input FromString returns false but still sets the out value to a non-null object,
        // so callers must test the return value rather than null.
        Assert.False(Licence.FromString("not xml", out var bad));
        Assert.NotNull(bad);
        Assert.False(Licence.FromString("<Other />", out var other));
        Assert.NotNull(other);
    }

    [Fact]
    public void LicenceItem_HandsOutSlotsPerSystem()
    {
        // This item has a single slot.
        var item = new LicenceItem(Guid.NewGuid(), 1);
        var first = Guid.NewGuid();
        Assert.True(item.RequestLicence(first, "server-a"));
        // The same Id asking again from the same system is granted. The same Id from another
        // system is refused.
        Assert.True(item.RequestLicence(first, "server-a"));
        Assert.False(item.RequestLicence(first, "server-b"));
        // A new Id is refused while the slot is taken, and releasing the first Id frees it for the
        // next request.
        Assert.False(item.RequestLicence(Guid.NewGuid(), "server-c"));
        item.ReleaseLicence(first);
        Assert.True(item.RequestLicence(Guid.NewGuid(), "server-c"));
    }
}
