/*
 * Prints a console table counting the store's documents per collection and per class, with
 * collections and class names both in sorted order. Documents reads a whole collection by matching
 * every document, then flattens each returned value's BSON array into single documents. ClassOf
 * takes each document's "_t" discriminator as its class and uses "-" when there is none.
 */
using MongoDB.Bson;
using Pelnetor.Stubs.MongoDb;
using Spectre.Console;

namespace Pelnetor.Host
{
    /// <summary>
    /// What the store holds: documents per collection and class.
    /// </summary>
    internal static class StoreListing
    {
        public static void Print(MongoDbStore store)
        {
            var table = new Table().AddColumns("Collection", "Class", "Documents");
            foreach (var collection in store.CollectionNames.OrderBy(c => c).ToList())
            {
                foreach (var group in Documents(store, collection).GroupBy(ClassOf).OrderBy(g => g.Key))
                    table.AddRow(collection, group.Key, group.Count().ToString());
            }
            AnsiConsole.Write(table);
        }

        public static IEnumerable<BsonDocument> Documents(MongoDbStore store, string collection) =>
            store.GetDbObjectsAsBson<BsonDocument>(d => true, collection).Values.SelectMany(v => v.AsBsonArray).Select(d => d.AsBsonDocument);

        private static string ClassOf(BsonDocument document)
        {
            var discriminator = document.GetValue("_t", BsonNull.Value);
            if (discriminator.IsBsonArray)
                discriminator = discriminator.AsBsonArray.LastOrDefault() ?? BsonNull.Value;
            return discriminator.IsString ? discriminator.AsString : "-";
        }
    }
}
