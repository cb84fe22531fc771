/*
 * Asynchronous process that also exposes its current ProcessState.
 */
namespace Pelnetor.SDK.Interfaces.Interfaces
{
   using Pelnetor.SDK.Interfaces.Enums;

   public interface IProcessWithStateAsync : IProcessAsync
   {
      ProcessState CurrentState { get; }
   }
}
