/*
 * Abstract base for stored entities, adding parent, category and type links, naming text and flags
 * on top of VersionedObject. Every entity reports the same collection name unless a subclass
 * overrides GetCollectionName. The constructor turns Enabled on, while the other flags start
 * false.
 */
using System;
using System.Xml.Serialization;
using Pelnetor.SDK.Common.Core;

namespace Pelnetor.SDK.Common.Models;
using Interfaces = Pelnetor.SDK.Interfaces.Interfaces;

public abstract class Entity : VersionedObject, Interfaces.IEntity
{
    public const string EntityCollection = "Entities";
    public Guid ParentId { get; set; }
    public Guid CategoryId { get; set; }
    public long UserId { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
    public string Notes { get; set; }
    public Guid EntityTypeId { get; set; }
    public bool IsSystemEntity { get; set; }
    public bool Enabled { get; set; }
    public int RelayId { get; set; }
    public bool ReadOnly { get; set; }

    public virtual string GetCollectionName()
    {
        return EntityCollection;
    }

    protected Entity()
    {
        //Default Values
        Enabled = true;
    }
}
