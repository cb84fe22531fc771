/*
 * Adds an IP address and a port to the PelcoDIOViewModel base for IAxisIO entities. Each setter
 * raises a change notification only when the value really changes. The IP address is required and
 * must have IP format, and the port must lie between 1024 and ushort.MaxValue (65535).
 */
using Pelnetor.CameraProvider.Common.Interfaces;
using Pelnetor.CameraProvider.UI.Common.Interfaces;
using Pelnetor.SDK.UI.Common.Attributes;
using Pelnetor.SDK.Common.Interfaces;

namespace Pelnetor.CameraProvider.UI.Common.ViewModels
{
    public abstract class AxisIOViewModel<T> : PelcoDIOViewModel<T>, IAxisIOViewModel where T : class, IAxisIO
    {
        private string _ipAddress;
        private ushort _port;

        protected AxisIOViewModel(IDependencyInjector di) : base(di)
        {

        }

        [UserProperty, RequiredValidation(""), IpAddressValidation]
        public string IPAddress
        {
            get { return _ipAddress; }
            set
            {
                if (_ipAddress == value) return;

                _ipAddress = value;
                NotifyPropertyChanged();
            }
        }

        [UserProperty, NumericValidation(1024, ushort.MaxValue)]
        public ushort Port
        {
            get { return _port; }
            set
            {
                if (_port == value) return;

                _port = value;
                NotifyPropertyChanged();
            }
        }
    }
}
