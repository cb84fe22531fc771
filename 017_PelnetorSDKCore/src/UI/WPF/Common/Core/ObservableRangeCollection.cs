using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Pelnetor.SDK.UI.WPF.Common.Core
{
    /// <summary>
    /// An observable collection that can take several items at once.
    /// </summary>
    public class ObservableRangeCollection<T> : ObservableCollection<T>
    {
        public void AddRange(IEnumerable<T> items)
        {
            foreach (var item in items)
                Add(item);
        }
    }
}
