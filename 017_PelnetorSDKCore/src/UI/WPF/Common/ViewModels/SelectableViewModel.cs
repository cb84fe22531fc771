using System;
using Pelnetor.SDK.UI.Common.Core;

namespace Pelnetor.SDK.UI.WPF.Common.ViewModels
{
    /// <summary>
    /// An item that can be selected in a list; Selected is raised when it becomes selected.
    /// </summary>
    public class SelectableViewModel<T> : NotifyPropertyChangedBase
    {
        private bool _isSelected;

        public SelectableViewModel(T item)
        {
            Item = item;
        }

        public event EventHandler Selected;

        public T Item { get; }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (_isSelected == value) return;
                _isSelected = value;
                NotifyPropertyChanged();
                if (value)
                    Selected?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
