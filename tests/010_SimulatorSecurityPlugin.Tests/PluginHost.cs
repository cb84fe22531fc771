using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using MongoDB.Bson;
using Pelnetor.SDK.Common;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Core.Interfaces;
using Pelnetor.SDK.Core.Resources;
using Pelnetor.SDK.Data.MongoDb;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;
using Pelnetor.SDK.UI.Common.Core;
using Pelnetor.SDK.UI.Common.Interfaces;
using Pelnetor.SDK.UI.WPF.Common.Enums;
using Pelnetor.SDK.UI.WPF.Common.Interfaces;
using Pelnetor.SDK.UI.WPF.Common.ViewModels;
using Pelnetor.Stubs.MongoDb;
using Simulator.Security.Plugin;

namespace Simulator.Plugins.Tests;

/// <summary>
/// The host's wiring of the simulator plug-ins over a store in a fresh folder; the test stands in for the
/// client shell (its ICoreOperations and ICommandManager) and for the operator at the prompt.
/// </summary>
public sealed class PluginHost : ICoreOperations, ICommandManager, IDisposable
{
    public readonly string Folder = Directory.CreateTempSubdirectory("simulators").FullName;
    public readonly PubSubManager Bus = new PubSubManager();
    public readonly MongoDbStore Db;
    public readonly IEntityClient Entities;
    public readonly DependencyInjectorImmutable Di;

    /// <summary>What the operator types into the dialog, and the button pressed (default: OK or Yes).</summary>
    public Action<object> Fill = _ => { };
    public MessageBoxResult? Button;
    public int Requeries;

    public PluginHost()
    {
        Db = new MongoDbStore(Folder);
        Entities = new MongoDbEntityClient(Db, Bus);
        var log = new ConsoleLogger();
        Di = new DependencyInjectorImmutable(typeof(PluginHost), log, Bus);
        Di.RegisterInstance(Entities);
        Di.RegisterInstance<IResourceManager>(new ResourceManager());
        Di.RegisterInstance<ICoreOperations>(this);
        Di.RegisterInstance<ICommandManager>(this);
        Di.RegisterInstance<IDispatcher>(new InlineDispatcher());
        Di.RegisterInstance<ILocalSettingsManager<SecuritySimulatorConfig>>(
            new LocalSettingsManager<SecuritySimulatorConfig>(log, typeof(SecuritySimulatorConfig), "SecuritySimulatorConfig.xml", Folder));
    }

    /// <summary>Loads the plug-ins of the module from the test's folder and returns the one simulator.</summary>
    public T Simulator<T>(SystemModuleType module) where T : class
    {
        Assert.True(Di.LoadPlugins(module));
        return (T)Assert.Single(Di.ResolveAll<ISimulationPlugin>()).PluginUIViewModel;
    }

    public List<T> Record<T>() where T : class
    {
        var list = new List<T>();
        Bus.Subscribe<T>(list.Add, useStrongReference: true);
        return list;
    }

    public List<BsonDocument> Documents(string collection) =>
        Db.GetDbObjectsAsBson<BsonDocument>(d => true, collection)["Results"].AsBsonArray.Select(d => d.AsBsonDocument).ToList();

    public MessageBoxResult Prompt(object viewModel)
    {
        Fill(viewModel);
        return Button ?? (((DialogViewModel)viewModel).DialogType == QuestionDialogType.OkCancel ? MessageBoxResult.OK : MessageBoxResult.Yes);
    }

    public void InvalidateRequerySuggested() => Requeries++;

    public void Dispose() => Directory.Delete(Folder, true);
}
