namespace Pelnetor.SDK.Interfaces.Interfaces
{
   /// <summary>
   /// A plugin with a start/stop lifecycle.
   /// </summary>
   public interface IProcessPlugin : IPlugin, IProcessWithState
   {
   }
}
