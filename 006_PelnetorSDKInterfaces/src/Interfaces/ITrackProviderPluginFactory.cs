/*
 * Returns a track provider plugin chosen by its string name.
 */
namespace Pelnetor.SDK.Interfaces.Interfaces
{
   public interface ITrackProviderPluginFactory
   {
      ITrackProviderPlugin GetTrackProviderPlugin(string name);
   }
}
