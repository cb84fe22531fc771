using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Pelnetor.SDK.UI.WPF.Common.ViewModels
{
    /// <summary>
    /// A list of selectable items.
    /// </summary>
    public class SelectableListViewModel<T> : ObservableCollection<SelectableViewModel<T>>
    {
        public IEnumerable<T> AllItems => this.Select(s => s.Item);
    }
}
