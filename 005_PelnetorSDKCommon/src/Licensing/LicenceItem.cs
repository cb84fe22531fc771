/*
 * Tracks which ids and systems hold activations of one licensed item, capped at LicenceCount.
 * RequestLicence grants, re-grants or refuses an activation, ReleaseLicence drops one by id, and
 * CurrentCount reports how many are held.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelnetor.SDK.Common.Enums;

namespace Pelnetor.SDK.Common.Licensing
{
  public class LicenceItem : ICloneable
  {
    public LicenceItem(Guid id, uint maximumAllowed)
    {
      Id = id;
      LicenceCount = maximumAllowed;
      Activations = new List<LicenceeActivation>();
      AdditonalData=string.Empty;
      EncodedData=string.Empty;
    }

    public Guid Id { get; private set; }
    public LicenseableItemTypes Type { get; set; }
    public List<LicenceeActivation> Activations { get; set; }
    public DateTime ExpiryDate { get; set; }
    public string Name { get; set; }
    public int CurrentCount => Activations?.Count ?? 0;
    public uint LicenceCount { get; set; }
    public string AdditonalData { get; set; }
    public string EncodedData { get; set; }

    public bool RequestLicence(Guid id, string systemName)
    {
      // Licence already obtained, usually if the system is rebooting
      if (Activations.FirstOrDefault(a => a.Id == id && a.SystemName == systemName) != null)
      {
        return true;
      }
      
      // Licence in use by another system
      if (Activations.FirstOrDefault(a => a.Id == id) != null)
      {
        return false;
      }

      // Check there is space for the new licence
      if (Activations.Count >= LicenceCount)
      {
        return false;
      }

      // Add a new licence activation
      Activations.Add(new LicenceeActivation { Id = id, SystemName = systemName });

      return true;
    }

    public void ReleaseLicence(Guid id)
    {
      // Only the first activation with this id is removed, and an unknown id is ignored.
      LicenceeActivation activationToRemove = Activations.FirstOrDefault(a => a.Id == id);

      // No element to remove
      if (activationToRemove == null)
      {
        return;
      }

      Activations.Remove(activationToRemove);
    }

    /// <summary>
    /// MemberwiseClone leaves the copy sharing the same Activations list as the original.
    /// </summary>
    public object Clone() => (LicenceItem)this.MemberwiseClone();
  }
}
