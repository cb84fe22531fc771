/*
 * A shared, container-exported simulation plugin for XSeries system modules. Its constructor logs
 * that it loaded, registers the theme XAML and the default-language resource, and creates the
 * PluginViewModel that does all the simulation work. Start succeeds without doing anything, and
 * Stop does nothing. The state stays Stopped and CanStop is false.
 */
using System;
using System.ComponentModel.Composition;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;
using Pelnetor.SDK.UI.WPF.Common.Interfaces;

namespace Simulator.System.Plugin
{
    /// <summary>
    /// With the Shared creation policy, both exports of this class resolve to one instance, and so
    /// to one view model.
    /// </summary>
    [PartCreationPolicy(CreationPolicy.Shared)]
    [Export(typeof(ISimulationPlugin))]
    [PartMetadata("SystemModuleTypeCompatible", SystemModuleType.XSeries)]
    [Export]
    public class PluginCore : ISimulationPlugin
    {
        [ImportingConstructor]
        public PluginCore(IDependencyInjector di)
        {
            var logger = di.Resolve<ILogger>();

            logger.Log("System Simulator Plugin loaded.", this);

            // Register the resources for the UI
            var resourceManager = di.Resolve<IResourceManager>();
            resourceManager.LoadResourceFromAssembly("/Simulator.System.Plugin;component/Resources/Themes/PluginTheme.xaml");

            // Register the languages.
            resourceManager.RegisterLanguageResource("Default", "Resources.Languages.English.xml", GetType());

            // CurrentState has no setter, so this Stopped value is the only one it ever holds.
            CurrentState = ProcessState.Stopped;
            PluginUIViewModel = new PluginViewModel(di);
        }

        /// <summary>
        /// Identity comes from PluginInfo, so the id and name are defined in one place.
        /// </summary>
        public Guid PluginId => PluginInfo.PluginId;

        public bool Start()
        {
            return true;
        }

        public void Stop()
        {
        }

        public ProcessState CurrentState { get; }
        public event EventHandler<ProcessState> ProcessStateChanged;
        public string Name => PluginInfo.PluginName;
        public ISimulationUIViewModel PluginUIViewModel { get; }
        public bool CanStop => false;
    }
}
