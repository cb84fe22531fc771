using System;
using System.Collections.Generic;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Core.Interfaces;
using Pelnetor.SDK.UI.WPF.Common.Interfaces;

namespace Pelnetor.SDK.UI.WPF.Common.Core
{
    /// <summary>
    /// Base of a plug-in that offers entity types to the client shell.
    /// </summary>
    public abstract class EntityProviderCore
    {
        protected EntityProviderCore(IDependencyInjector di)
        {
            Di = di;
            ResourceManager = di.Resolve<IResourceManager>();
            CoreOperations = di.Resolve<ICoreOperations>();
            EntityManager = di.Resolve<IEntityManager>();
        }

        protected IDependencyInjector Di { get; }

        /// <summary>
        /// Types the provider's entities depend on.
        /// </summary>
        protected List<Type> DependantTypes { get; } = new List<Type>();

        protected IResourceManager ResourceManager { get; }

        /// <summary>
        /// The entity types the provider offers, by type id.
        /// </summary>
        protected IDictionary<Guid, IEntityTypeDetails> EntityTypes { get; } = new Dictionary<Guid, IEntityTypeDetails>();

        protected ICoreOperations CoreOperations { get; }

        protected IEntityManager EntityManager { get; }

        /// <summary>
        /// Asks for a new entity of the type; a provider that creates entities overrides it.
        /// </summary>
        public virtual void RequestEntityCreation(IEntityTypeDetails entityDetails)
        {
        }
    }
}
