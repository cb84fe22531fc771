/*
 * Base for a dialog that creates an entity: the constructor resolves the entity manager, builds a
 * PropertyManager over DisabledValidations and wires OkCommand to SaveNewEntity and OkAvailable,
 * which derived wizards override. The IDataErrorInfo answers, per property and for the whole
 * object, come from that PropertyManager, joined one per line.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Core.Interfaces;
using Pelnetor.SDK.UI.Common.Core;
using Pelnetor.SDK.UI.WPF.Common.Core;
using Pelnetor.SDK.UI.WPF.Common.Interfaces;

namespace Pelnetor.SDK.UI.WPF.Common.ViewModels
{
    /// <summary>
    /// A dialog that creates a new entity: OK is offered while the entered values are valid and
    /// saves the new entity.
    /// </summary>
    public class WizardViewModelBase : NotifyPropertyChangedBase, IWizardDialogViewModel, IDataErrorInfo
    {
        private IEntityTypeDetails _entityType;

        public WizardViewModelBase(IDependencyInjector di, uint pageCount = 0)
        {
            Di = di;
            // di must not be null, since Resolve is called on it.
            EntityManager = di.Resolve<IEntityManager>();
            // The property initialiser has already created DisabledValidations, so the
            // PropertyManager gets this instance's set, not null.
            PropertyManager = new PropertyManager(DisabledValidations);
            OkCommand = new CustomDelegateCommand(di, SaveNewEntity, OkAvailable) { Text = "OK" };
        }

        protected IDependencyInjector Di { get; }

        protected IEntityManager EntityManager { get; }

        protected PropertyManager PropertyManager { get; }

        /// <summary>
        /// Names of the properties whose validation is switched off.
        /// </summary>
        public ICollection<string> DisabledValidations { get; } = new HashSet<string>();

        public bool ShowModeless { get; set; }

        public CustomDelegateCommand OkCommand { get; }

        public IEntityTypeDetails EntityType
        {
            get => _entityType;
            set
            {
                // No equality check: every set, even of the same value, notifies and calls
                // EntityDetailsSet.
                _entityType = value;
                NotifyPropertyChanged();
                EntityDetailsSet();
            }
        }

        public virtual string this[string propertyName] =>
            string.Join(System.Environment.NewLine, PropertyManager.GetValidationErrors(this, propertyName));

        public virtual string Error => string.Join(System.Environment.NewLine, PropertyManager.GetValidationErrors(this));

        protected virtual void EntityDetailsSet()
        {
        }

        protected virtual void SaveNewEntity()
        {
        }

        /// <summary>
        /// By default OK depends only on PropertyManager.IsValid for this object.
        /// </summary>
        protected virtual bool OkAvailable() => PropertyManager.IsValid(this);
    }
}
