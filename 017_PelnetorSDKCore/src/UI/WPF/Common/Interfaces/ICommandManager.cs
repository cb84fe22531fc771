namespace Pelnetor.SDK.UI.WPF.Common.Interfaces
{
    /// <summary>
    /// Asks the client shell to re-query every command's CanExecute.
    /// </summary>
    public interface ICommandManager
    {
        void InvalidateRequerySuggested();
    }
}
