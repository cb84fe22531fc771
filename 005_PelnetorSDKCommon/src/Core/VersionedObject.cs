/*
 * Base for objects that carry a document version. Clone copies fields memberwise and rebuilds the
 * version from its string form, so the clone gets its own Version instance.
 */
using System;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Core
{
    public class VersionedObject : UniqueObject, IVersionedObject
    {
        public Version DocumentVersion { get; set; }

        protected VersionedObject()
        {
            DocumentVersion = new Version();
        }

        public virtual object Clone()
        {
            var clone = (VersionedObject) MemberwiseClone();
            clone.DocumentVersion = new Version(DocumentVersion.ToString());
            return clone;
        }
    }
}
