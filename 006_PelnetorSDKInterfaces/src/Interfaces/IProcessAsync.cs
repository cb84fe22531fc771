/*
 * Asynchronous start and stop contract, where the Start task yields a success flag.
 */
namespace Pelnetor.SDK.Interfaces.Interfaces
{
   using System.Threading.Tasks;

   public interface IProcessAsync
   {
      Task<bool> Start();
      Task Stop();
   }
}
