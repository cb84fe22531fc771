namespace Pelnetor.SDK.Interfaces.Interfaces
{
   using System;

   /// <summary>
   /// Service plugin interface. This is used by all modules when plugin functionality is required.
   /// </summary>
   public interface IPlugin : IRegisterTypes
   {
      /// <summary>
      /// Unique ID of the plugin.
      /// </summary>
      Guid PluginId { get; }
   }
}
