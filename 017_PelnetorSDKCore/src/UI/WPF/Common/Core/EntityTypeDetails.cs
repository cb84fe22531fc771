/*
 * Holds fixed data about an entity type, plus three factories from the caller that produce its
 * entities. The constructor copies every argument. CreationParameters and the two group templates
 * can be changed afterwards, and CanCreateNew starts false. GetNewItem, GetDbItem and
 * GetDbCollection call the factories and keep only the results that are an IEntity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelnetor.SDK.Common.Enums;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.UI.WPF.Common.Core
{
    /// <summary>
    /// Describes an entity type a provider offers: its names, views, how its entities are read and
    /// created, and its filters.
    /// </summary>
    public class EntityTypeDetails : IEntityTypeDetails
    {
        /// <summary>
        /// Any of these factories may be null; the three getters at the end then return nothing
        /// instead of throwing.
        /// </summary>
        private readonly Func<Guid, object> _createEntity;
        private readonly Func<IEnumerable<object>> _createCollection;
        private readonly Func<IEntityCreationParameters, object> _createNew;

        public EntityTypeDetails(Guid id, string imageKey, Uri configView, string name,
            Func<Guid, object> createEntity, Func<IEnumerable<object>> createCollection,
            Func<IEntityCreationParameters, object> createNew, IEntityCreationParameters creationParameters,
            bool showInTree, string description, string groupEditTemplate, string groupListTemplate,
            DocumentLinks link, bool searchable, Guid categoryId, bool grouped)
        {
            Id = id;
            ImageKey = imageKey;
            ConfigView = configView;
            Name = name;
            _createEntity = createEntity;
            _createCollection = createCollection;
            _createNew = createNew;
            // Both properties start as the same object. CreationParameters can later be replaced,
            // while DefaultCreationParameters keeps the original reference.
            DefaultCreationParameters = creationParameters;
            CreationParameters = creationParameters;
            ShowInTree = showInTree;
            Description = description;
            GroupEditTemplate = groupEditTemplate;
            GroupListTemplate = groupListTemplate;
            DocumentationLink = link;
            Searchable = searchable;
            CategoryId = categoryId;
            Grouped = grouped;
        }

        public Guid Id { get; }

        public Guid CategoryId { get; }

        public string ImageKey { get; }

        public Uri ConfigView { get; }

        public string Name { get; }

        public string Description { get; }

        public bool ShowInTree { get; }

        public bool Grouped { get; }

        public string GroupEditTemplate { get; set; }

        public string GroupListTemplate { get; set; }

        /// <summary>
        /// Whether an entity of this type is created directly rather than through a wizard.
        /// </summary>
        public bool CanCreateNew { get; set; }

        public IEntityCreationParameters CreationParameters { get; set; }

        public IEntityCreationParameters DefaultCreationParameters { get; }

        public DocumentLinks DocumentationLink { get; }

        public bool Searchable { get; }

        /// <summary>
        /// Each instance starts with its own empty EntityFilter, and the property has no setter, so
        /// filters are added to this one object.
        /// </summary>
        public IEntityFilter Filter { get; } = new EntityFilter();

        /// <summary>
        /// Returns null when there is no factory or when the factory returns something that is not
        /// an IEntity.
        /// </summary>
        public IEntity GetNewItem(IEntityCreationParameters parameters) => _createNew?.Invoke(parameters) as IEntity;

        public IEntity GetDbItem(Guid id) => _createEntity?.Invoke(id) as IEntity;

        /// <summary>
        /// The result is never null: a missing factory or a null sequence gives an empty sequence.
        /// Items that are not an IEntity are dropped, so three objects of which one is not an
        /// entity yield two.
        /// </summary>
        public IEnumerable<IEntity> GetDbCollection() =>
            _createCollection?.Invoke()?.OfType<IEntity>() ?? Enumerable.Empty<IEntity>();
    }
}
