using Pelnetor.Core.Common.Cameras;
using Pelnetor.Core.Common.Core;
using Pelnetor.Core.Common.Interfaces;
using Pelnetor.Core.Upgrade;
using Pelnetor.SDK.Common;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Core.Interfaces;
using Pelnetor.SDK.Core.Resources;
using Pelnetor.SDK.Data.MongoDb;
using Pelnetor.SDK.Data.MongoDb.Interfaces;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;
using Pelnetor.SDK.Messaging.WebSockets;
using Pelnetor.SDK.Messaging.WebSockets.Interfaces;
using Pelnetor.SDK.UI.Common.Core;
using Pelnetor.SDK.UI.Common.Interfaces;
using Pelnetor.SDK.UI.WPF.Common.Interfaces;
using Pelnetor.Stubs.MongoDb;
using Simulator.Security.Plugin;
using Spectre.Console;

namespace Pelnetor.Host
{
    /// <summary>
    /// The product's services as one command needs them: the bus, the logger and an injector that
    /// holds every service before the plug-ins are loaded (the injector builds once).
    /// </summary>
    internal sealed class HostServices
    {
        public static readonly Guid SourceId = new Guid("{0F19C0DE-4E57-4C3B-9B21-7E0F1A5C0019}");

        public HostServices(Type command, string storeFolder = null, ICoreOperations prompt = null)
        {
            Bus = new PubSubManager();
            Log = new Logger("Pelnetor.Host", Bus, SourceId, true, LoggingLevel.Info);
            Di = new DependencyInjectorImmutable(command, Log, Bus);
            if (storeFolder != null)
            {
                Store = new MongoDbStore(storeFolder);
                // The database is upgraded before any entity loads, as the product's service host does at start-up.
                Upgraded = new UpgradeManager(Log, Store, Resources).Upgrade();
                Di.RegisterInstance<IMongoDbClient>(Store);
                Entities = new MongoDbEntityClient(Store, Bus);
                Di.RegisterInstance<IEntityClient>(Entities);
                // The security simulator keeps its settings file beside the store.
                Di.RegisterInstance<ILocalSettingsManager<SecuritySimulatorConfig>>(new LocalSettingsManager<SecuritySimulatorConfig>(
                    Log, typeof(SecuritySimulatorConfig), "SecuritySimulatorConfig.xml", Path.GetFullPath(storeFolder)));
            }
            Di.RegisterInstance<IResourceManager>(Resources);
            Di.RegisterInstance<ILanguageResourceManager>(Resources);
            Di.RegisterInstance<IDispatcher>(new InlineDispatcher());
            Di.RegisterInstance<ICoreOperations>(prompt ?? new ConsolePrompt(Array.Empty<string>()));
            Di.RegisterInstance<ICommandManager>(new ConsoleCommandManager());
            Di.RegisterInstance<ICameraController>(CameraController);
            // The host holds no licence: the system service grants nothing.
            Di.RegisterInstance<IWsSystemServiceClient>(new WsSystemServiceClient(null, ApplicationTypes.Cameras, ApplicationTypes.Milestone));
        }

        public PubSubManager Bus { get; }

        public Logger Log { get; }

        public DependencyInjectorImmutable Di { get; }

        public MongoDbStore Store { get; }

        /// <summary>
        /// Whether every database upgrade succeeded (false without a store).
        /// </summary>
        public bool Upgraded { get; }

        public IEntityClient Entities { get; }

        public ResourceManager Resources { get; } = new ResourceManager();

        public CameraController CameraController { get; } = new CameraController();

        /// <summary>
        /// The product's loader on the host's own folder (signature check included: an untrusted
        /// file ends the process with exit code 2).
        /// </summary>
        public bool LoadPlugins(SystemModuleType moduleType)
        {
            if (Di.LoadPlugins(moduleType))
                return true;
            AnsiConsole.MarkupLine($"[red]LoadPlugins({moduleType}) failed[/]");
            return false;
        }
    }
}
