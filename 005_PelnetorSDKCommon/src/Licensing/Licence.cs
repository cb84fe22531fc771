/*
 * Licence record that round-trips through XML using the ToXml and FromXml extensions. FromString
 * reports a parse failure through its return value instead of throwing, and Clone copies the
 * licensable items one by one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Pelnetor.SDK.Common.Enums;
using Pelnetor.SDK.Common.Extensions;

namespace Pelnetor.SDK.Common.Licensing
{
  public class Licence : ICloneable
  {
    /// <summary>
    /// Default constructor ensures none-null property values
    /// </summary>
    public Licence()
    {
      Id = Guid.NewGuid();
      // A fresh licence is temporary and expires one hour after construction, measured in UTC.
      ExpiryDate = DateTime.UtcNow.AddHours(1);
      Type = LicenceType.Temporary;
      Name = "Temporary";
      Licensee = "A User";
      LicensableItems = new List<LicensableItem>();
      LicensedVersion=string.Empty;
    }
    public Guid Id { get; set; }
    public LicenceType Type { get; set; }
    public DateTime ExpiryDate { get; set; }
    public string Name { get; set; }
    public string Licensee { get; set; }
    public string LicensedVersion { get; set; }
    public List<LicensableItem> LicensableItems { get; set; }
    
    public string Signature { get; set; }
    public string PublicKey { get; set; }

    public static bool FromString(string licenceString, out Licence licence)
    {
      // The out value is never null: on any failure it is this default temporary licence.
      licence = new Licence();
      try
      {
        var parsed = XDocument.Parse(licenceString).FromXml<Licence>();
        if (parsed == null)
        {
          return false;
        }

        licence = parsed;
      }
      catch (Exception)
      {
        return false;
      }

      return true;
    }

    public override string ToString()
    {
      return this.ToXml().ToString();
    }

    public object Clone()
    {
      var l = (Licence) MemberwiseClone();
      // Items are cloned so the copy's list can change independently; all other members come from
      // MemberwiseClone.
      l.LicensableItems = LicensableItems.Select(l => l.Clone() as LicensableItem).ToList();

      return l;
    }
  }
}
