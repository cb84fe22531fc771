/*
 * Resolving side of a dependency container. It resolves one instance by type or by name, or all
 * instances, lists registration names, and keeps a string-keyed record of failed resolutions.
 */
namespace Pelnetor.SDK.Interfaces.Interfaces
{
   using System.Collections.Generic;

   public interface IGalvazaContainer
   {
      Dictionary<string, List<string>> ResolveFailures { get; }
      T Resolve<T>() where T : class;
      T Resolve<T>(string name) where T : class;
      IEnumerable<T> ResolveAll<T>() where T : class;
      IEnumerable<string> GetRegistrations<TInterface>() where TInterface : class;
   }
}
