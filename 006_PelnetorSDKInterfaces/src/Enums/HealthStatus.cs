/*
 * Health levels in which the zero default is Unknown, not Healthy.
 */
namespace Pelnetor.SDK.Interfaces.Enums
{
   public enum HealthStatus
   {
      Unknown,
      Healthy,
      Warning,
      Unhealthy
   }
}
