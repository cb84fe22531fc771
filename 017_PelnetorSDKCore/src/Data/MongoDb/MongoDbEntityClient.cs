using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using MongoDB.Bson;
using MongoDB.Bson.Serialization;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Core.Interfaces;
using Pelnetor.SDK.Data.MongoDb.Interfaces;
using Pelnetor.SDK.Messaging.Messages;

namespace Pelnetor.SDK.Data.MongoDb
{
    /// <summary>
    /// The entity store: entities are BSON documents in the database's "Entities" collection (or
    /// the collection a caller names), each with its class in "_t", so reads give back the model
    /// classes that were written. Every insert, update and delete is announced with EntityUpdated.
    /// </summary>
    public class MongoDbEntityClient : IEntityClient
    {
        public const string EntitiesCollection = "Entities";

        private static readonly ConcurrentDictionary<string, Type[]> TypesByName = new ConcurrentDictionary<string, Type[]>();
        private static int _assemblyCount;
        private readonly IMongoDbClient _db;
        private readonly IPubSubManager _pubSubManager;

        public MongoDbEntityClient(IMongoDbClient db, IPubSubManager pubSubManager)
        {
            _db = db;
            _pubSubManager = pubSubManager;
        }

        public IEnumerable<T> GetEntities<T>(Guid entityTypeId)
        {
            var typeId = new BsonBinaryData(entityTypeId, GuidRepresentation.Standard);
            return Read<T>(d => d.GetValue("EntityTypeId", BsonNull.Value).Equals(typeId)).ToList();
        }

        public IEnumerable<T> GetEntities<T>(Func<T, bool> filter) => Read<T>(d => true).Where(filter).ToList();

        public T GetEntity<T>(Guid id)
        {
            var key = new BsonBinaryData(id, GuidRepresentation.Standard);
            return Read<T>(d => d.GetValue("_id", BsonNull.Value).Equals(key)).FirstOrDefault();
        }

        public void InsertEntity<T>(T entity, string collectionName = null) => UpdateEntity(entity, collectionName);

        public void UpdateEntity<T>(T entity, string collectionName = null)
        {
            var document = ToDocument(entity);
            _db.UpdateDbObject(document, document["_id"].AsGuid, collectionName ?? EntitiesCollection);
            Announce(document);
        }

        public void DeleteEntity<T>(T entity, string collectionName = null)
        {
            var document = ToDocument(entity);
            _db.DeleteDbObjects(new BsonDocument("_id", document["_id"]).ToJson(), collectionName ?? EntitiesCollection);
            Announce(document);
        }

        private void Announce(BsonDocument document)
        {
            var typeId = document.GetValue("EntityTypeId", BsonNull.Value);
            _pubSubManager?.Publish(new EntityUpdated
            {
                Id = document["_id"].AsGuid,
                EntityTypeId = typeId.IsBsonBinaryData ? typeId.AsGuid : Guid.Empty
            });
        }

        /// <summary>
        /// The entity as a document that always names its class, also where the class map would
        /// leave the discriminator out.
        /// </summary>
        private static BsonDocument ToDocument<T>(T entity)
        {
            var type = entity.GetType();
            var document = entity.ToBsonDocument(type);
            if (!document.Contains("_t"))
                document.InsertAt(0, new BsonElement("_t", BsonSerializer.LookupDiscriminatorConvention(type).GetDiscriminator(typeof(object), type)));
            return document;
        }

        /// <summary>
        /// The matching documents of the Entities collection that hold a T, each as its own class.
        /// </summary>
        private IEnumerable<T> Read<T>(Func<BsonDocument, bool> match)
        {
            var result = _db.GetDbObjectsAsBson<BsonDocument>(d => true, EntitiesCollection);
            var documents = result?.Values.Where(v => v.IsBsonArray).SelectMany(v => v.AsBsonArray).OfType<BsonDocument>()
                            ?? Enumerable.Empty<BsonDocument>();
            foreach (var document in documents.Where(match))
            {
                var type = ClassOf<T>(document);
                if (type != null)
                    yield return (T)BsonSerializer.Deserialize(document, type);
            }
        }

        /// <summary>
        /// The class named by the document's discriminator (the last name of a hierarchy) among the
        /// loaded classes that are a T; null when there is none, and for a document that names no
        /// class (no entity, e.g. a collection's version record).
        /// </summary>
        private static Type ClassOf<T>(BsonDocument document)
        {
            var discriminator = document.GetValue("_t", BsonNull.Value);
            if (discriminator.IsBsonArray)
                discriminator = discriminator.AsBsonArray.LastOrDefault() ?? BsonNull.Value;
            if (!discriminator.IsString)
                return null;

            var assemblies = AppDomain.CurrentDomain.GetAssemblies();
            if (assemblies.Length != _assemblyCount)
            {
                // Assemblies loaded since the last look-up may hold more classes.
                TypesByName.Clear();
                _assemblyCount = assemblies.Length;
            }

            return TypesByName.GetOrAdd(discriminator.AsString, name => FindClasses(assemblies, name))
                .FirstOrDefault(t => typeof(T).IsAssignableFrom(t));
        }

        private static Type[] FindClasses(Assembly[] assemblies, string name) =>
            assemblies
                .SelectMany(a =>
                {
                    try
                    {
                        return a.GetTypes();
                    }
                    catch (ReflectionTypeLoadException e)
                    {
                        return e.Types.Where(t => t != null);
                    }
                })
                .Where(t => t.Name == name && t.IsClass && !t.IsAbstract && !t.ContainsGenericParameters)
                .ToArray();
    }
}
