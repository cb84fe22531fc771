using System;

namespace Pelnetor.SDK.UI.Common.Interfaces
{
    /// <summary>
    /// Runs work on the thread that owns the view models.
    /// </summary>
    public interface IDispatcher
    {
        bool IsInvokeRequired();

        void Invoke(Action action);
    }
}
