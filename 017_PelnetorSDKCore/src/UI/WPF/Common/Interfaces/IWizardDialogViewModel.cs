using Pelnetor.SDK.Common.Interfaces;

namespace Pelnetor.SDK.UI.WPF.Common.Interfaces
{
    /// <summary>
    /// A dialog that creates a new entity of the given type.
    /// </summary>
    public interface IWizardDialogViewModel
    {
        IEntityTypeDetails EntityType { get; set; }
    }
}
