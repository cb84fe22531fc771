/*
 * Simulation plugin discovered through MEF. Its constructor logs the load, registers the theme and
 * English language resources, and builds the UI view model from the injected dependencies. Start
 * reports success without doing any work, Stop is empty and CanStop is false. The plugin id and
 * name are read from PluginInfo.
 */
using System;
using System.ComponentModel.Composition;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;
using Pelnetor.SDK.UI.WPF.Common.Interfaces;
using Simulator.Security.Plugin.ViewModels;

namespace Simulator.Security.Plugin
{
    /// <summary>
    /// Exported both as ISimulationPlugin and as its own type. The metadata marks it as compatible
    /// with the Simulation and Map module types.
    /// </summary>
    [Export(typeof(ISimulationPlugin))]
    [PartCreationPolicy(CreationPolicy.Shared)]
    [PartMetadata("SystemModuleTypeCompatible", SystemModuleType.Simulation | SystemModuleType.Map)]
    [Export]
    public class PluginCore : ISimulationPlugin
    {
        [ImportingConstructorAttribute]
        public PluginCore(IDependencyInjector di)
        {
            di.Resolve<ILogger>().Log("Security Simulator Plugin loaded.", this);

            IResourceManager resourceManager = di.Resolve<IResourceManager>();
            resourceManager.LoadResourceFromAssembly("/Simulator.Security.Plugin;component/Resources/Themes/PluginTheme.xaml");
            resourceManager.RegisterLanguageResource("Default", "Resources.Languages.English.xml", GetType());

            // CurrentState has only a getter, so the Stopped value set here is the one it keeps.
            CurrentState = ProcessState.Stopped;
            // The view model gets the same injector, so it resolves its services from the same
            // container.
            PluginUIViewModel = new PluginViewModel(di);
        }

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
