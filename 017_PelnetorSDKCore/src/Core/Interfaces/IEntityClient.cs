using System;
using System.Collections.Generic;

namespace Pelnetor.SDK.Core.Interfaces
{
    /// <summary>
    /// Reads and writes entities in the core database.
    /// </summary>
    public interface IEntityClient
    {
        /// <summary>
        /// Returns the entities of the given entity type.
        /// </summary>
        IEnumerable<T> GetEntities<T>(Guid entityTypeId);

        /// <summary>
        /// Returns the entities of type T that match the filter.
        /// </summary>
        IEnumerable<T> GetEntities<T>(Func<T, bool> filter);

        /// <summary>
        /// Returns the entity with the given id, or default when there is none.
        /// </summary>
        T GetEntity<T>(Guid id);

        void InsertEntity<T>(T entity, string collectionName = null);

        void UpdateEntity<T>(T entity, string collectionName = null);

        void DeleteEntity<T>(T entity, string collectionName = null);
    }
}
