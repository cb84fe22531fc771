/*
 * Logging severities stored as one byte; Warn is numbered last, after Critical.
 */
namespace Pelnetor.SDK.IMS.Shared.Network
{
    public enum IMSLoggingLevel : byte
    {
        Trace = 0,
        Audit,
        Debug,
        Info,
        Error,
        Critical,
        Warn
    }
}
