using System.Windows;

namespace Pelnetor.SDK.UI.WPF.Common.Interfaces
{
    /// <summary>
    /// Operations of the client shell that hosts the view models.
    /// </summary>
    public interface ICoreOperations
    {
        /// <summary>
        /// Shows a dialog for the view model and returns the operator's answer.
        /// </summary>
        MessageBoxResult Prompt(object viewModel);
    }
}
