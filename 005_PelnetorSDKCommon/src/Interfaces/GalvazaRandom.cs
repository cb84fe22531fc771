/*
 * Exposes the framework's Random generator through IRandom, with no added behaviour.
 */
using System;

namespace Pelnetor.SDK.Common.Interfaces
{
  public class GalvazaRandom : Random, IRandom
  {
    public GalvazaRandom() : base() { }
  }
}
