/*
 * Describes one licensable item with its count, expiry and extra data. ToString flattens every
 * field into one lower-case string, and Clone makes a shallow copy.
 */
using System;
using Pelnetor.SDK.Common.Enums;

namespace Pelnetor.SDK.Common.Licensing
{
  public class LicensableItem : ICloneable
  {
    /// <summary>
    /// Default expiry for new items, so IsExpired stays false unless ExpiryDate is set earlier.
    /// </summary>
    public static readonly DateTime MaxExpiryData = new (9998, 12, 31, 12, 0, 0, 0, DateTimeKind.Utc);
    public LicensableItem()
    {
      Id = Guid.NewGuid();
      AdditionalData=string.Empty;
      EncodedData=string.Empty;
      Description=string.Empty;
      ExpiryDate = MaxExpiryData;
      LicenceCount = 0;
      ConcurrentLicence=false;
    }

    public Guid Id { get; set; }
    public string AdditionalData { get; set; }
    public string EncodedData { get; set; }

    public LicenseableItemTypes Type { get; set; }
    public string Description { get; set; }

    public uint LicenceCount { get; set; }

    public bool ConcurrentLicence { get; set; }
    public DateTime ExpiryDate { get; set; }
    public bool IsExpired => ExpiryDate < DateTime.UtcNow;
    
    public override string ToString()
    {
      // Fields are joined with no separators. The hh format gives a 12-hour hour with no AM/PM
      // marker, so 01:00 and 13:00 on the same day render alike.
      return Id.ToString().ToLowerInvariant() + AdditionalData.ToLowerInvariant() + EncodedData.ToLowerInvariant() +
             Type.ToString().ToLowerInvariant() + Description.ToLowerInvariant() +
             LicenceCount.ToString().ToLowerInvariant() +
             ConcurrentLicence.ToString().ToLowerInvariant() + ExpiryDate.ToUniversalTime().ToString("yyyyMMddhhmmss").ToLowerInvariant();
    }

    public object Clone()
    {
      return MemberwiseClone();
    }
  }
}
