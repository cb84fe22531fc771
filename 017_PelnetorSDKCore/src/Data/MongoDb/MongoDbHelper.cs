using System;
using System.Linq.Expressions;
using MongoDB.Bson;
using MongoDB.Bson.Serialization;
using MongoDB.Driver;

namespace Pelnetor.SDK.Data.MongoDb
{
    public static class MongoDbHelper
    {
        /// <summary>
        /// Renders a filter expression as the JSON of its query, e.g. e => e.Id == id gives
        /// { "_id" : UUID("...") }.
        /// </summary>
        public static string GetExpressionAsJsonString<T>(Expression<Func<T, bool>> expression) =>
            Builders<T>.Filter.Where(expression)
                .Render(new RenderArgs<T>(BsonSerializer.LookupSerializer<T>(), BsonSerializer.SerializerRegistry))
                .ToJson();
    }
}
