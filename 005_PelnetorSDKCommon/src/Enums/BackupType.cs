/*
 * Two backup kinds: Scheduled (0) and BackupCreated (1).
 */
namespace Pelnetor.SDK.Common.Enums
{
    public enum BackupType
    {
        Scheduled,
        BackupCreated
    }
}
