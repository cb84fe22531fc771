/*
 * Kinds of health information, explicitly numbered 0 to 16 so that each member keeps its number if
 * the list is reordered.
 */
namespace Pelnetor.SDK.Common.Enums
{
    public enum HealthInfoType
    {
        Temperature = 0,
        PacketRate = 1,
        Rotation = 2,
        Database = 3,
        RxPacketRate = 4,
        ConnectionErrors = 5,
        MotorCurrent = 6,
        EncoderErrors = 7,
        HealthDataMissedSinceLastConnection = 8,
        NetworkStatusErrors = 9,
        SystemReboots = 10,
        SoftwareRestarts = 11,
        TimeSync = 12,
        ClutterFloor = 13,
        TrackerLicence = 14,
        IntermittentConnection = 15,
        RFHealth = 16,
    }
}
