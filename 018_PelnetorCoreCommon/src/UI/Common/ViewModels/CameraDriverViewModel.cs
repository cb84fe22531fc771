using Pelnetor.Core.UI.Common.Interfaces;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Messaging.Messages;
using Pelnetor.SDK.UI.Common.Attributes;
using Pelnetor.SDK.UI.WPF.Common.ViewModels;

namespace Pelnetor.Core.UI.Common.ViewModels
{
    /// <summary>
    /// Base of the settings view model of a camera driver: the camera's id at its control target,
    /// the control target, and the details the camera reports on the bus.
    /// </summary>
    public abstract class CameraDriverViewModel<T> : ViewModelBase<T>, ICameraDriverViewModel where T : class
    {
        private string _externalId;
        private ControlTargetViewModel _selectedControlTarget;

        protected CameraDriverViewModel(IDependencyInjector di) : base(di)
        {
            di?.Resolve<IPubSubManager>()?.Subscribe<CameraDetailsCommand>(CameraDetailsCommandHandler);
        }

        /// <summary>
        /// The camera's id at an indirect control target.
        /// </summary>
        [UserProperty, RequiredValidation]
        public string ExternalId
        {
            get => _externalId;
            set
            {
                if (_externalId == value) return;
                _externalId = value;
                NotifyPropertyChanged();
            }
        }

        public ControlTargetViewModel SelectedControlTarget
        {
            get => _selectedControlTarget;
            set
            {
                if (_selectedControlTarget == value) return;
                _selectedControlTarget = value;
                NotifyPropertyChanged();
                ControlTargetChanged();
            }
        }

        protected virtual void CameraDetailsCommandHandler(CameraDetailsCommand command)
        {
        }

        public virtual void PopulateVideoViewerDetails(VideoViewerViewModel viewer)
        {
        }

        protected virtual void ControlTargetChanged()
        {
        }
    }
}
