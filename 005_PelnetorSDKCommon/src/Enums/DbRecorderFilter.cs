/*
 * Recorder filter choices; All is the default zero value.
 */
namespace Pelnetor.SDK.Common.Enums
{
    public enum DbRecorderFilter
    {
        All,
        Debris,
        Other
    }
}
