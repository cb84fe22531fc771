// Stand-in for the MongoDB server behind IMongoDbClient (017): no MongoDB server exists on these
// machines. Each collection is a list of BSON documents kept in memory and saved, on every change,
// to <folder>/<collection>.json (canonical Extended JSON, so every BSON type is kept). Filters are
// rendered to queries by MongoDbHelper (the driver) and evaluated here: field equality,
// $eq, $ne, $and, $or. Reads return copies, so callers may change what they read.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using MongoDB.Bson;
using MongoDB.Bson.IO;
using MongoDB.Bson.Serialization;
using MongoDB.Bson.Serialization.Serializers;
using Pelnetor.SDK.Common.Models;
using Pelnetor.SDK.Data.MongoDb;
using Pelnetor.SDK.Data.MongoDb.Interfaces;
using Pelnetor.SDK.Interfaces.Enums;

namespace Pelnetor.Stubs.MongoDb
{
    public class MongoDbStore : IMongoDbClient
    {
        private static readonly JsonWriterSettings FileFormat = new JsonWriterSettings { OutputMode = JsonOutputMode.CanonicalExtendedJson, Indent = true };

        private readonly string _folder;
        private readonly Dictionary<string, List<BsonDocument>> _collections = new Dictionary<string, List<BsonDocument>>();

        /// <summary>
        /// The product's mappings, once per process: Guids as standard UUIDs (subtype 4), and
        /// Entity as the root of its hierarchy, so every entity is written with its _t array.
        /// </summary>
        static MongoDbStore()
        {
            BsonSerializer.TryRegisterSerializer(new GuidSerializer(GuidRepresentation.Standard));
            BsonClassMap.TryRegisterClassMap<Entity>(cm =>
            {
                cm.AutoMap();
                cm.SetIsRootClass(true);
            });
        }

        public MongoDbStore(string folder)
        {
            _folder = folder;
            Directory.CreateDirectory(folder);
            foreach (var file in Directory.GetFiles(folder, "*.json"))
                _collections[Path.GetFileNameWithoutExtension(file)] = BsonSerializer.Deserialize<BsonDocument>(File.ReadAllText(file))["Documents"]
                    .AsBsonArray.Select(d => d.AsBsonDocument).ToList();
        }

        public ConnectionAvailability DatabaseAvailability => ConnectionAvailability.Available;

        public IEnumerable<string> CollectionNames => _collections.Keys;

        /// <summary>
        /// A file store has no feature levels to set.
        /// </summary>
        public void SetFeatureCompabilityVersion(Version version)
        {
        }

        public BsonDocument GetDbObjectsAsBson<T>(Expression<Func<T, bool>> filter, string collectionName) =>
            new BsonDocument("Results", new BsonArray(Find(collectionName, Filter(filter)).Select(d => d.DeepClone())));

        public IEnumerable<T> GetDbObjects<T>(Expression<Func<T, bool>> filter, string collectionName) =>
            Find(collectionName, Filter(filter)).Select(d => BsonSerializer.Deserialize<T>(d)).ToList();

        public void UpdateDbObject(BsonDocument document, Guid id, string collectionName)
        {
            var copy = document.DeepClone().AsBsonDocument;
            copy["_id"] = new BsonBinaryData(id, GuidRepresentation.Standard);
            Replace(collectionName, copy);
        }

        public void UpdateDbObject<T>(T dbObject, string collectionName) => Replace(collectionName, dbObject.ToBsonDocument());

        public void DeleteDbObjects<T>(Expression<Func<T, bool>> filter, string collectionName = "Entities") =>
            Delete(collectionName, Filter(filter));

        public void DeleteDbObjects(string jsonFilter, string collectionName) => Delete(collectionName, BsonDocument.Parse(jsonFilter));

        private static BsonDocument Filter<T>(Expression<Func<T, bool>> filter) => BsonDocument.Parse(MongoDbHelper.GetExpressionAsJsonString(filter));

        private List<BsonDocument> Collection(string name)
        {
            if (!_collections.TryGetValue(name, out var documents))
                _collections[name] = documents = new List<BsonDocument>();
            return documents;
        }

        private IEnumerable<BsonDocument> Find(string collectionName, BsonDocument filter) =>
            Collection(collectionName).Where(d => Matches(d, filter)).ToList();

        private void Replace(string collectionName, BsonDocument document)
        {
            var documents = Collection(collectionName);
            var index = documents.FindIndex(d => Equal(d.GetValue("_id", null), document["_id"]));
            if (index < 0) documents.Add(document);
            else documents[index] = document;
            Save(collectionName);
        }

        private void Delete(string collectionName, BsonDocument filter)
        {
            Collection(collectionName).RemoveAll(d => Matches(d, filter));
            Save(collectionName);
        }

        private void Save(string collectionName) =>
            File.WriteAllText(Path.Combine(_folder, collectionName + ".json"),
                new BsonDocument("Documents", new BsonArray(Collection(collectionName))).ToJson(FileFormat));

        private static bool Matches(BsonDocument document, BsonDocument filter) => filter.All(e => e.Name switch
        {
            "$and" => e.Value.AsBsonArray.All(f => Matches(document, f.AsBsonDocument)),
            "$or" => e.Value.AsBsonArray.Any(f => Matches(document, f.AsBsonDocument)),
            _ => Test(document.GetValue(e.Name, null), e.Value)
        });

        private static bool Test(BsonValue value, BsonValue condition) =>
            condition is BsonDocument operators && operators.ElementCount > 0 && operators.GetElement(0).Name.StartsWith("$")
                ? operators.All(o => o.Name switch
                {
                    "$eq" => Equal(value, o.Value),
                    "$ne" => !Equal(value, o.Value),
                    _ => throw new NotSupportedException($"Filter operator {o.Name}")
                })
                : Equal(value, condition);

        /// <summary>
        /// A missing field equals null; numbers compare by value whatever their BSON type.
        /// </summary>
        private static bool Equal(BsonValue value, BsonValue other) => (value ?? BsonNull.Value).CompareTo(other) == 0;
    }
}
