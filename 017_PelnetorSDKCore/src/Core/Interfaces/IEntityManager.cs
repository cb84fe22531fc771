using System;
using System.Collections.Generic;
using Pelnetor.SDK.Common.Interfaces;

namespace Pelnetor.SDK.Core.Interfaces
{
    /// <summary>
    /// The client shell's view of the entities: their models, view models and entity types.
    /// </summary>
    public interface IEntityManager
    {
        T GetEntityModel<T>(Guid id);

        IEnumerable<T> GetEntityModels<T>(Guid entityTypeId);

        /// <summary>
        /// The entity view models of type T that are not bound to a parent.
        /// </summary>
        IEnumerable<T> GetUnboundEntities<T>();

        IEnumerable<IEntityTypeDetails> GetEntityTypes();

        /// <summary>
        /// Creates the view model of a new entity of the given type.
        /// </summary>
        IEntityViewModel CreateNewEntityViewModel(Guid entityTypeId, IEntityCreationParameters parameters);
    }
}
