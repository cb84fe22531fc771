using System.Diagnostics.CodeAnalysis;
using Pelnetor.Core.Common.Core;
using Pelnetor.Core.Upgrade;
using MongoDB.Bson;
using Spectre.Console;
using Spectre.Console.Cli;

namespace Pelnetor.Host
{
    /// <summary>
    /// Upgrades the database in the store folder to the current version (015) and lists each
    /// collection's recorded version.
    /// </summary>
    public sealed class UpgradeCommand : Command<StoreSettings>
    {
        public override int Execute([NotNull] CommandContext context, [NotNull] StoreSettings settings)
        {
            var host = new HostServices(typeof(UpgradeCommand), settings.Store);
            var upgraded = new UpgradeManager(host.Log, host.Store, host.Resources).Upgrade();
            var table = new Table().AddColumns("Collection", "Documents", "Version");
            foreach (var collection in host.Store.CollectionNames.ToList())
            {
                var version = host.Store.GetDbObjects<CollectionVersion>(c => c.Id == CollectionVersion.DefaultId, collection).FirstOrDefault();
                table.AddRow(collection, host.Store.GetDbObjectsAsBson<BsonDocument>(d => true, collection).Elements.Sum(e => e.Value.AsBsonArray.Count).ToString(), version?.Version.ToString() ?? "-");
            }
            AnsiConsole.Write(table);
            AnsiConsole.MarkupLine(upgraded ? "[green]Upgrade succeeded[/]" : "[red]Upgrade failed[/]");
            return upgraded ? 0 : 1;
        }
    }
}
