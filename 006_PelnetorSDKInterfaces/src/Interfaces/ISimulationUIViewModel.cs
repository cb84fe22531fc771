namespace Pelnetor.SDK.Interfaces.Interfaces
{
   /// <summary>
   /// The view model a simulation plugin hands to the simulator UI.
   /// </summary>
   public interface ISimulationUIViewModel
   {
   }
}
