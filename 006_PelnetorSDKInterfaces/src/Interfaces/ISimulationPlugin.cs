namespace Pelnetor.SDK.Interfaces.Interfaces
{
   using System;

   using Pelnetor.SDK.Interfaces.Enums;

   /// <summary>
   /// Interface for the system simulator plugin. Used by the simulator to access system plugin functionality.
   /// </summary>
   public interface ISimulationPlugin : IProcessPlugin, IPlugin, IRegisterTypes, IProcessWithState, IProcess
   {
      /// <summary>
      /// Raised with the new state after each change.
      /// </summary>
      event EventHandler<ProcessState> ProcessStateChanged;

      string Name { get; }

      /// <summary>
      /// Returns the UI for the plugin in the form of a view model.
      /// </summary>
      ISimulationUIViewModel PluginUIViewModel { get; }

      /// <summary>
      /// False when the plugin cannot be stopped.
      /// </summary>
      bool CanStop { get; }
   }
}
