using Pelnetor.SDK.UI.WPF.Common.Interfaces;

namespace Pelnetor.Host
{
    /// <summary>
    /// A console has no buttons whose enabled state could be re-queried.
    /// </summary>
    internal sealed class ConsoleCommandManager : ICommandManager
    {
        public void InvalidateRequerySuggested()
        {
        }
    }
}
