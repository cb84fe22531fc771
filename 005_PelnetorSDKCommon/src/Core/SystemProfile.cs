/*
 * A named profile owned by a user id; Clone returns a shallow copy that keeps the same Id.
 */
using System;

namespace Pelnetor.SDK.Common.Core
{
    public class SystemProfile : UniqueObject, System.ICloneable
    {
        public long UserId { get; set; }
        public string Name { get; set; }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
