/*
 * Server plugin contract that adds generic message handling and default data creation to a
 * stateful process plugin.
 */
namespace Pelnetor.SDK.Interfaces.Interfaces
{
   public interface IServerPlugin : IProcessPlugin, IPlugin, IRegisterTypes, IProcessWithState, IProcess
   {
      void ProcessGenericMessage(ISimpleNetworkMessage message);
      void CreateDefaultData();
   }
}
