/*
 * Ten point-of-interest kinds; EmergencyPhone is the default zero value.
 */
namespace Pelnetor.SDK.Common.Enums
{
    public enum PointOfInterestTypes
    {
        EmergencyPhone, 
        EmergencyExit, 
        EmergencyRefugeArea, 
        DistanceMarker,
        Gate,
        Barrier,
        GuardPost,
        Building,
        FirstAid,
        Tower
    }
}
