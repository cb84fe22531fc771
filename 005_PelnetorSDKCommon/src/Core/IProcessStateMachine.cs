using System.Threading.Tasks;

namespace Pelnetor.SDK.Common.Core
{
    /// <summary>
    /// A process that is started and stopped once per transition.
    /// </summary>
    public interface IProcessStateMachine
    {
        Task Start();

        Task Stop();
    }
}
