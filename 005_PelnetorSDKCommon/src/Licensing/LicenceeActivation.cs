/*
 * Records one activation: the id it was granted for and the name of the holding system.
 */
using System;

namespace Pelnetor.SDK.Common.Licensing
{
  public class LicenceeActivation
  {
    public Guid Id { get; set; }
    public string SystemName { get; set; }
  }
}
