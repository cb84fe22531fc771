/*
 * Holds one health reading, either as set directly or as a running count built up by
 * UpdateHealthInfo and cleared by Reset.
 */
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Radar.Enums;

namespace Pelnetor.SDK.Radar.Messages
{
    /// <summary>
    /// One health reading, or a counter that turns Warning at WarnAllowance and Unhealthy at AlarmAllowance.
    /// </summary>
    public class RadarHealthInfo
    {
        public RadarHealthInfoTypes Type { get; set; }

        public bool IsCounter { get; set; }

        public bool IsEnabled { get; set; }

        public bool IsErrorCounter { get; set; }

        public int WarnAllowance { get; set; }

        public int AlarmAllowance { get; set; }

        /// <summary>
        /// Only code in this assembly can set Value, Status and WorstStatus, so outside callers can
        /// change them only through Reset and UpdateHealthInfo.
        /// </summary>
        public float Value { get; internal set; }

        public HealthStatus Status { get; internal set; }

        // The worst status since the last Reset.
        public HealthStatus WorstStatus { get; internal set; }

        public int Total { get; private set; }

        public void Reset()
        {
            Total = 0;
            Value = 0;
            Status = HealthStatus.Healthy;
            WorstStatus = HealthStatus.Healthy;
        }

        /// <summary>
        /// Adds count to the running total and grades it. For example, with WarnAllowance 3 and
        /// AlarmAllowance 5, a total of 2 is Healthy, 3 is Warning and 5 is Unhealthy. The alarm
        /// test comes first, so it wins when AlarmAllowance is not above WarnAllowance.
        /// </summary>
        public void UpdateHealthInfo(int count)
        {
            Total += count;
            Value = Total;
            Status = Total >= AlarmAllowance ? HealthStatus.Unhealthy
                : Total >= WarnAllowance ? HealthStatus.Warning : HealthStatus.Healthy;
            // Compares the enum's underlying values, so "worse" follows the declared order of
            // HealthStatus.
            if (Status > WorstStatus)
                WorstStatus = Status;
        }
    }
}
