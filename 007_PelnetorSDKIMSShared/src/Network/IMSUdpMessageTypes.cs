/*
 * Codes carried in the message header's four-byte type field.
 */
namespace Pelnetor.SDK.IMS.Shared.Network
{
    public enum IMSUdpMessageTypes
    {
        Unknown = 0,
        KeepAlive = 50,
        Logging = 100,
        TrackerRestart = 200,
        CaptureRadarLogs = 300
    }
}
