using System;
using Pelnetor.SDK.UI.Common.Interfaces;

namespace Pelnetor.SDK.UI.Common.Core
{
    /// <summary>
    /// Dispatcher for a process without a UI thread: every action runs at once on the caller's thread.
    /// </summary>
    public class InlineDispatcher : IDispatcher
    {
        public bool IsInvokeRequired() => false;

        public void Invoke(Action action) => action();
    }
}
