using System;
using Pelnetor.SDK.UI.Common.Core;

namespace Pelnetor.SDK.UI.WPF.Common.ViewModels
{
    /// <summary>
    /// A named id that can be ticked in a list.
    /// </summary>
    public class SelectableGuidViewModel : NotifyPropertyChangedBase
    {
        private bool _isSelected;

        public Guid Id { get; set; }

        public string Name { get; set; }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (_isSelected == value) return;
                _isSelected = value;
                NotifyPropertyChanged();
            }
        }
    }
}
