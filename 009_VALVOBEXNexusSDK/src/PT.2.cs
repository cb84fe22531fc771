using System;

namespace VALVOBEX.Nexus.SDK
{
    /// <summary>
    ///     This class represents a PT Sensor
    /// </summary>
    public class PT : Turret
    {
        /// <summary>
        /// Every pan-tilt unit gets its own IR lighter, so IRLighter is never null after
        /// construction.
        /// </summary>
        public PT()
        {
            Type = SDKProperty.TypeIdValues.PT;
            IRLighter = new IRLighter();
        }

        /// <summary>
        /// Only code inside the library can replace the lighter instance.
        /// </summary>
        public IRLighter IRLighter { get; internal set; }
    }
}
