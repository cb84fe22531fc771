/*
 * Cloneable inputs for creating an entity: id, parent id, name, enabled state and whether it stays
 * in edit.
 */
using System;

namespace Pelnetor.SDK.Common.Interfaces;

public interface IEntityCreationParameters : ICloneable
{
    Guid Id { get; set; }
    
    Guid ParentId { get; set; }
    string Name { get; set; }
    bool ShouldStayInEdit { get; set; }
    bool Enabled { get; set; }
}
