using System;

namespace Pelnetor.Core.Common.Core
{
    /// <summary>
    /// The schema version a collection has been upgraded to, stored in that collection under a
    /// fixed id.
    /// </summary>
    public class CollectionVersion
    {
        public static readonly Guid DefaultId = new Guid("{6E1C2B0A-5D43-4F7E-9C1A-0C011EC710E5}");

        public Guid Id { get; set; } = DefaultId;

        /// <summary>
        /// A collection without a record is behind every upgrade.
        /// </summary>
        public Version Version { get; set; } = new Version(0, 0, 0, 0);
    }
}
