using System;
using System.Collections.Generic;
using Pelnetor.SDK.Common.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Interfaces;

/// <summary>
///     Interface for defining a type of
///     <see cref="T:Pelnetor.SDK.Common.Models.EntityDefinition">entity</see>
///     It contains defining details about an entity and is needed on both the client and server side
/// </summary>
public interface IEntityTypeDetails
{
    /// <summary>
    ///     The entity type
    /// </summary>
    Guid Id { get; }

    /// <summary>
    ///     The category the entity is in
    /// </summary>
    Guid CategoryId { get; }

    /// <summary>
    ///     The image key for an entity
    /// </summary>
    string ImageKey { get; }

    /// <summary>
    ///     The edit view url
    /// </summary>
    Uri ConfigView { get; }

    /// <summary>
    ///     The name of an entity
    /// </summary>
    string Name { get; }

    /// <summary>
    ///     A description of the entity definition
    /// </summary>
    string Description { get; }

    /// <summary>
    ///     True if the entity should be shown in the left menu tree
    /// </summary>
    bool ShowInTree { get; }

    /// <summary>
    /// When set, entities of this type are edited and listed through the group templates.
    /// </summary>
    bool Grouped { get; }

    string GroupEditTemplate { get; set; }

    string GroupListTemplate { get; set; }

    /// <summary>
    ///     True if the user should be able to create an entity of this type
    /// </summary>
    bool CanCreateNew { get; }

    /// <summary>
    /// Settable parameters for the next create, while DefaultCreationParameters is fixed and
    /// read-only.
    /// </summary>
    IEntityCreationParameters CreationParameters { get; set; }

    IEntityCreationParameters DefaultCreationParameters { get; }

    DocumentLinks DocumentationLink { get; }

    bool Searchable { get; }

    /// <summary>
    /// Holds the filters that apply to this entity type.
    /// </summary>
    IEntityFilter Filter { get; }

    /// <summary>
    ///     Returns a new object of this definition type, with an optional id
    /// </summary>
    /// <param name="parameters">Parameters on who to create this entity</param>
    /// <returns>A new object of this definition type, with an optional id</returns>
    IEntity GetNewItem(IEntityCreationParameters parameters);

    /// <summary>
    ///     Returns an item of this definition type from the database
    /// </summary>
    /// <param name="id">The id of the item to retrieve</param>
    /// <returns>An item of this definition type from the database</returns>
    IEntity GetDbItem(Guid id);

    /// <summary>
    ///     Get a collection of entities from the database
    /// </summary>
    /// <returns>A collection of entities from the database</returns>
    IEnumerable<IEntity> GetDbCollection();
}
