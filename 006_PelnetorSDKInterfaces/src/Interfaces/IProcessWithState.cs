/*
 * Synchronous process that also exposes its current ProcessState.
 */
namespace Pelnetor.SDK.Interfaces.Interfaces
{
   using Pelnetor.SDK.Interfaces.Enums;

   public interface IProcessWithState : IProcess
   {
      ProcessState CurrentState { get; }
   }
}
