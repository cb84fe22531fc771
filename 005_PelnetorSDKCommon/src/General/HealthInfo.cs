/*
 * Holds one health reading: its kind, its range, its current value and its status.
 */
using System;
using Pelnetor.SDK.Common.Enums;
using Pelnetor.SDK.Interfaces.Enums;

namespace Pelnetor.SDK.Common.General
{
    public class HealthInfo : ICloneable
    {
        public HealthInfoType Type { get; set; }
        public double MinValue { get; set; }
        public double MaxValue { get; set; }
        public double Value { get; set; }
        public HealthStatus Status { get; set; }

        /// <summary>
        /// Returns a shallow copy made by MemberwiseClone.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
