using System;
using System.Collections.Generic;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.UI.Common.Core;
using Pelnetor.SDK.UI.Common.Interfaces;

namespace Pelnetor.SDK.UI.WPF.Common.ViewModels
{
    /// <summary>
    /// Base of the view model of a model of type T: its id, edit mode, the validations switched
    /// off and the dispatcher bound lists change on.
    /// </summary>
    public abstract class ViewModelBase<T> : NotifyPropertyChangedBase where T : class
    {
        private bool _editMode;

        protected ViewModelBase(IDependencyInjector di)
        {
            Di = di;
            Dispatcher = di?.Resolve<IDispatcher>() ?? new InlineDispatcher();
        }

        protected IDependencyInjector Di { get; }

        public Guid Id { get; set; }

        public bool EditMode
        {
            get => _editMode;
            set
            {
                if (_editMode == value) return;
                _editMode = value;
                NotifyPropertyChanged();
                EditModeChanged();
            }
        }

        /// <summary>
        /// Names of the properties whose validation is switched off.
        /// </summary>
        public ICollection<string> DisabledValidations { get; } = new HashSet<string>();

        public IDispatcher Dispatcher { get; }

        protected virtual void EditModeChanged()
        {
        }
    }
}
