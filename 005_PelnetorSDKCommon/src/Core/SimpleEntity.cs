/*
 * Abstract entity carrying a type id, a user id and a name. Clone is a shallow MemberwiseClone, so
 * reference-typed members are shared with the copy.
 */
using System;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Core
{
    public abstract class SimpleEntity : UniqueObject, ISimpleEntity
    {
        public Guid EntityTypeId { get; set; }
        public long UserId { get; set; }
        public string Name { get; set; }

        public virtual object Clone()
        {
            return MemberwiseClone();
        }
    }
}
