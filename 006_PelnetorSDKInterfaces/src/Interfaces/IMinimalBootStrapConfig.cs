/*
 * Startup settings grouping a module's identity, its unicast server endpoint, multicast
 * parameters, transport options such as TLS and compression, and the module's kind and requested
 * features.
 */
namespace Pelnetor.SDK.Interfaces.Interfaces
{
   using System;

   using Pelnetor.SDK.Interfaces.Enums;

   public interface IMinimalBootStrapConfig
   {
      Guid ModuleId { get; set; }

      string ServerAddress { get; set; }

      ushort ServerPort { get; set; }

      bool UseTls { get; set; }

      bool UseCompression { get; set; }

      string MulticastInterface { get; set; }

      string MulticastAddress { get; set; }

      ushort MulticastPort { get; set; }

      int MulticastRetryCount { get; set; }

      uint Rank { get; set; }

      string ServiceName { get; set; }

      string NetworkCredentials { get; set; }

      /// <summary>
      /// ModuleType and ClientFeatures are flag enums, so one value may combine several bits.
      /// </summary>
      SystemModuleType ModuleType { get; set; }

      ClientFeature ClientFeatures { get; set; }

      /// <summary>
      /// Both flags are get-only, so implementations compute them instead of accepting them from
      /// callers.
      /// </summary>
      bool MulticastEnabled { get; }
      bool UnicastEnabled { get; }

      string Language { get; set; }
   }
}
