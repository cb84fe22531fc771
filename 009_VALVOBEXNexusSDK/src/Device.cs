/*
 * Device stores a driver id, an enabled flag and a device type as change-notifying properties, and
 * re-raises the base element's ElementChanged as DeviceChanged. Each setter returns early when the
 * value is unchanged; otherwise it stores the value and calls OnPropertyChanged with the matching
 * name constant.
 */
using System;

namespace VALVOBEX.Nexus.SDK
{
    public abstract partial class Device : BaseElement
    {
        /// <summary>
        /// These names are the strings handed to OnPropertyChanged by the setters below.
        /// </summary>
        public const string PROPERTY_NAME_DRIVER_ID = "DriverId";
        public const string PROPERTY_NAME_ENABLED = "Enabled";
        public const string PROPERTY_NAME_DEVICE_TYPE = "DeviceType";

        private byte driverId;
        private bool enabled;
        private short deviceType;

        public event EventHandler DeviceChanged;

        public Device()
        {
            // Subscribing here means every ElementChanged from the base leads to DeviceChanged.
            ElementChanged += new EventHandler(Device_ElementChanged);
        }

        public virtual byte DriverId
        {
            get { return driverId; }
            set
            {
                // The early return suppresses notification when the same value is assigned again.
                if (driverId == value) { return; }
                driverId = value;
                OnPropertyChanged(PROPERTY_NAME_DRIVER_ID);
            }
        }

        public virtual bool Enabled
        {
            get { return enabled; }
            set
            {
                if (enabled == value) { return; }
                enabled = value;
                OnPropertyChanged(PROPERTY_NAME_ENABLED);
            }
        }

        public virtual short DeviceType
        {
            get { return deviceType; }
            set
            {
                if (deviceType == value) { return; }
                deviceType = value;
                OnPropertyChanged(PROPERTY_NAME_DEVICE_TYPE);
            }
        }

        protected virtual void OnDeviceChanged()
        {
            // Copying the delegate keeps an unsubscribe between check and call from causing a null
            // invoke.
            EventHandler o = DeviceChanged;
            if (o != null)
            {
                o(this, new EventArgs());
            }
        }

        void Device_ElementChanged(object sender, EventArgs e)
        {
            OnDeviceChanged();
        }
    }
}
