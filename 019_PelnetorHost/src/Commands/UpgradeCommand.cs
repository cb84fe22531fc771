using System.Diagnostics.CodeAnalysis;
using Pelnetor.Core.Common.Core;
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
            // The services upgrade the store as they open it.
            var host = new HostServices(typeof(UpgradeCommand), settings.Store);
            var table = new Table().AddColumns("Collection", "Documents", "Version");
            foreach (var collection in host.Store.CollectionNames.ToList())
            {
                var version = host.Store.GetDbObjects<CollectionVersion>(c => c.Id == CollectionVersion.DefaultId, collection).FirstOrDefault();
                table.AddRow(collection, StoreListing.Documents(host.Store, collection).Count().ToString(), version?.Version.ToString() ?? "-");
            }
            AnsiConsole.Write(table);
            AnsiConsole.MarkupLine(host.Upgraded ? "[green]Upgrade succeeded[/]" : "[red]Upgrade failed[/]");
            return host.Upgraded ? 0 : 1;
        }
    }
}
