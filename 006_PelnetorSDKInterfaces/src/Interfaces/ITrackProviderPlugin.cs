/*
 * Track provider plugin that receives radar id lists, system and module settings, and calls to
 * ProcessCoreTick.
 */
namespace Pelnetor.SDK.Interfaces.Interfaces
{
   using System;
   using System.Collections.Generic;

   public interface ITrackProviderPlugin : IProcessPlugin, IPlugin, IRegisterTypes, IProcessWithState, IProcess
   {
      void UpdateRadarList(List<Guid> radars);
      void UpdateSystemSettings(Guid systemProfileId, bool useNTPTime, int trackerSSHStartDelay);
      /// <summary>
      /// Settings arrive as separate arguments, so adding one changes this signature for every
      /// implementer.
      /// </summary>
      void UpdateModuleSettings(int disconnectCheckPeriod, int disconnectWarningLevel, int disconnectUnhealthyLevel);
      void ProcessCoreTick();
   }
}
