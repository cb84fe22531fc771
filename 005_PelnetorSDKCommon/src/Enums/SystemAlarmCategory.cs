/*
 * System alarm categories numbered 0 to 13, with Other as zero. The numbers differ from
 * HealthInfoType: Temperature is 1 here but 0 there.
 */
namespace Pelnetor.SDK.Common.Enums
{
    public enum SystemAlarmCategory
    {
        Other = 0,
        Temperature = 1,
        PacketRate = 2,
        Rotation = 3,
        RFHealth = 4,
        Database = 5,
        Connection = 6,
        Dependency = 7,
        TimeSync = 8,
        Licence = 9,
        Maintenance = 10,
        ClutterFloor = 11,
        TrackerLicence = 12,
        IntermittentConnection = 13,
    }
}
