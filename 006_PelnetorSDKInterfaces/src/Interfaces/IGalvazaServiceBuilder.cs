/*
 * Registration side of the container. The base interface maps generic interface types to
 * implementers, optionally named or single-instance, and registers ready-made instances. The
 * derived interface adds a Type-based overload for mappings chosen at runtime.
 */
namespace Pelnetor.SDK.Interfaces.Interfaces
{
   using System;

   public interface IGalvazaServiceBuilder : IGalvazaServiceBuilderBase
   {
      /// <summary>
      /// Plain Type arguments bypass the generic constraints, so the compiler does not check that
      /// tImplementer implements tInterface.
      /// </summary>
      void RegisterType(Type tInterface, Type tImplementer, string name = null, bool singleInstance = false);
   }

   public interface IGalvazaServiceBuilderBase
   {
      /// <summary>
      /// The constraint TImplementer : class, TInterface makes the compiler reject an implementer
      /// that does not implement the interface.
      /// </summary>
      void RegisterType<TInterface, TImplementer>(bool singleInstance = false)
         where TInterface : class where TImplementer : class, TInterface;

      void RegisterType<TInterface, TImplementer>(string name, bool singleInstance = false)
         where TInterface : class where TImplementer : class, TInterface;

      void RegisterInstance<TInterface>(TInterface instance)
         where TInterface : class;

      void RegisterInstance<TInterface>(string name, TInterface instance)
         where TInterface : class;
   }
}
