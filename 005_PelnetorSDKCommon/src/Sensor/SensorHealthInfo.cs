/*
 * Converts a protobuf sensor health record into the SDK's own form, copying the minimum, maximum
 * and current readings and mapping the protobuf status enum onto HealthStatus. Value is copied
 * without being checked against MinValue or MaxValue.
 */
using Pelnetor.SDK.Interfaces.Enums;

namespace Pelnetor.SDK.Common.Sensor
{
    public class SensorHealthInfo
    {
        public float MinValue { get; set; }
        public float MaxValue { get; set; }
        public float Value { get; set; }
        public HealthStatus Status { get; set; }

        /// <summary>
        /// Each listed protobuf status maps to the HealthStatus of the same name.
        /// </summary>
        public SensorHealthInfo(Protobuf.SensorHealthInfo info)
        {
            MinValue = info.Minvalue;
            MaxValue = info.Maxvalue;
            Value = info.Value;

            switch (info.Status)
            {
                case Protobuf.SensorHealthStatus.Unknown:
                    Status = HealthStatus.Unknown;
                    break;
                case Protobuf.SensorHealthStatus.Healthy:
                    Status = HealthStatus.Healthy;
                    break;
                case Protobuf.SensorHealthStatus.Warning:
                    Status = HealthStatus.Warning;
                    break;
                case Protobuf.SensorHealthStatus.Unhealthy:
                    Status = HealthStatus.Unhealthy;
                    break;
                // Any status value not listed above is reported as Unhealthy, not Unknown.
                default:
                    Status = HealthStatus.Unhealthy;
                    break;
            }

        }
    }
}
