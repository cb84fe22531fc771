/*
 * Model data sources numbered from 1, so zero matches neither.
 */
namespace Pelnetor.SDK.Common.Enums
{
    public enum ModelDataSource
    {
        FalseAlarmTracks = 1,
        ModelFiles = 2
    }
}
