using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using MongoDB.Bson;
using Pelnetor.SDK.Interfaces.Enums;

namespace Pelnetor.SDK.Data.MongoDb.Interfaces
{
    /// <summary>
    /// The core database: documents kept in named collections and found by filter expressions.
    /// </summary>
    public interface IMongoDbClient
    {
        ConnectionAvailability DatabaseAvailability { get; }

        void SetFeatureCompabilityVersion(Version version);

        /// <summary>
        /// Returns one document whose elements each hold an array of the matching documents.
        /// </summary>
        BsonDocument GetDbObjectsAsBson<T>(Expression<Func<T, bool>> filter, string collectionName);

        IEnumerable<T> GetDbObjects<T>(Expression<Func<T, bool>> filter, string collectionName);

        /// <summary>
        /// Replaces the document with the given id, or inserts it if there is none.
        /// </summary>
        void UpdateDbObject(BsonDocument document, Guid id, string collectionName);

        /// <summary>
        /// Replaces the document with the object's id, or inserts it if there is none.
        /// </summary>
        void UpdateDbObject<T>(T dbObject, string collectionName);

        void DeleteDbObjects<T>(Expression<Func<T, bool>> filter, string collectionName = "Entities");

        void DeleteDbObjects(string jsonFilter, string collectionName);
    }
}
