/*
 * Track filtering message kinds; the only member, RegenerateModels, is zero.
 */
namespace Pelnetor.SDK.Interfaces.Enums
{
   public enum TrackFilteringMessageTypes
   {
      RegenerateModels
   }
}
