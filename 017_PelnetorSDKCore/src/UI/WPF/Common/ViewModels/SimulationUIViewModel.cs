using Pelnetor.SDK.Interfaces.Interfaces;
using Pelnetor.SDK.UI.Common.Core;

namespace Pelnetor.SDK.UI.WPF.Common.ViewModels
{
    /// <summary>
    /// Base of a simulation plug-in's view model.
    /// </summary>
    public abstract class SimulationUIViewModel : NotifyPropertyChangedBase, ISimulationUIViewModel
    {
    }
}
