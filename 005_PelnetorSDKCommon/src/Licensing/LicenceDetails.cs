/*
 * Pairs a licence with its per-item activation records and a fingerprint string.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pelnetor.SDK.Common.Licensing
{
  public class LicenceDetails : ICloneable
  {
    public LicenceDetails()
    {
      Licence = new Licence();
      Items = new List<LicenceItem>();
    }

    public Licence Licence { get; set; }
    public List<LicenceItem> Items { get; set; }
    public string Fingerprint { get; set; }

    public object Clone()
    {
      var l = (LicenceDetails) MemberwiseClone();
      // Items get a new list of cloned entries, but the copy still shares the Licence object with
      // the original.
      l.Items = l.Items.Select(i => i.Clone() as LicenceItem).ToList();

      return l;
    }
  }
}
