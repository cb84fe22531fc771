/*
 * Start and stop markers for a major incident.
 */
namespace Pelnetor.SDK.Common.Enums
{
    public enum MajorIncident
    {
        Started,
        Stopped
    }
}
