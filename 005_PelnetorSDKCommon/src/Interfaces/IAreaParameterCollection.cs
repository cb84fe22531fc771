using System;
using System.Collections.Generic;

namespace Pelnetor.SDK.Common.Interfaces
{
    /// <summary>
    /// The parameters one provider supplies for a sensor channel, keyed by area id.
    /// </summary>
    public interface IAreaParameterCollection
    {
        /// <summary>
        /// Identifier of the class implementing IAreaParameterProvider for this collection of parameters.
        /// </summary>
        Guid ProviderId { get; set; }

        /// <summary>
        /// A friendly, descriptive name for this class, to be displayed to users.
        /// </summary>
        string ProviderName { get; set; }

        Guid BaseParameterId { get; set; }

        Guid BaseDebrisParameterId { get; set; }

        uint ChannelIndex { get; set; }

        /// <summary>
        /// Keyed by Guid; one modifier per key.
        /// </summary>
        Dictionary<Guid, IAreaParameterModifier> AreaParameters { get; set; }
    }
}
