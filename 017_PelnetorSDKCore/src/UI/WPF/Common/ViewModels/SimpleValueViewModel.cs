/*
 * Wraps one value for binding: the constructor stores it without notifying, and the Value setter
 * notifies on every set, even when the value is unchanged.
 */
using Pelnetor.SDK.UI.Common.Core;

namespace Pelnetor.SDK.UI.WPF.Common.ViewModels
{
    /// <summary>
    /// Wraps one value for display.
    /// </summary>
    public class SimpleValueViewModel<T> : NotifyPropertyChangedBase
    {
        private T _value;

        public SimpleValueViewModel(T value)
        {
            _value = value;
        }

        public T Value
        {
            get => _value;
            set
            {
                _value = value;
                NotifyPropertyChanged();
            }
        }
    }
}
