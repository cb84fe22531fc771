using System;

namespace VALVOBEX.Nexus.SDK
{
    /// <summary>
    ///     This class has been deprecated. Use Thermo instead.
    /// </summary>
    [Obsolete("This class is deprecated and could be removed in future versions.", false)]
    public class Thermostat : Thermo
    {
        /// <summary>
        /// The base constructor sets THERMO first, and it is then overwritten with THERMOSTAT.
        /// </summary>
        public Thermostat() : base()
        {
            Type = SDKProperty.TypeIdValues.THERMOSTAT;
        }
    }
}
