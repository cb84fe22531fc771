/*
 * A snapshot of host metrics: memory, CPU usage and clock speed, logical processor count,
 * per-drive usage and software and system start times. Clone gives the copy its own drive
 * dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pelnetor.SDK.Common.General
{
    public class SystemInfo : ICloneable
    {
        public double TotalSystemMemory { get; set; }
        public double MemoryUsed { get; set; }
        public double MemoryUsage { get; set; }
        public Dictionary<string, Tuple<long, long>> DriveUseage { get; set; }
        public double CPUUsage { get; set; }

        public double MaxClockSpeed { get; set; }

        public uint NumberOfLogicalProcessors { get; set; }
        public DateTime SoftwareStartTime { get; set; }
        public DateTime SystemStartTime { get; set; }

        public SystemInfo()
        {
            DriveUseage = new Dictionary<string, Tuple<long, long>>();
        }

        public object Clone()
        {
            var x = (SystemInfo)MemberwiseClone();
            // A new dictionary with new tuples, so adding or removing entries on the clone does
            // not affect the original.
            x.DriveUseage = DriveUseage.ToDictionary(k => k.Key, v => new Tuple<long, long>(v.Value.Item1, v.Value.Item2));

            return x;
        }

    }
}
