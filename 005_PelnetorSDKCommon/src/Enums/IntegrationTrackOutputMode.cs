/*
 * Track output choices; All is the default zero value.
 */
namespace Pelnetor.SDK.Common.Enums
{
    public enum IntegrationTrackOutputMode
    {
        All, 
        AlarmOnly, 
        BrokenRule, 
        None
    }
}
