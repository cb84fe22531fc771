using System.Collections.Generic;
using Pelnetor.CameraProvider.Common.VALVOBEX;
using Pelnetor.Core.Common.Interfaces;
using Pelnetor.SDK.Interfaces.Attributes;

namespace Pelnetor.CameraProvider.Common.Interfaces
{
    /// <summary>
    /// machine definition for fields required by the VALVOBEX IO driver
    /// </summary> 
    public interface IFLIRIO : ICameraDriver
    {
        /// <summary>
        /// Connection settings for the VALVOBEX driver.
        /// </summary>
        string IPAddress { get; set; }

        ushort Port { get; set; }

        int ConnectTimeout { get; set; }

        int RetryDelay { get; set; }

        /// <summary>
        /// Selects whether and how EO zoom drives the thermal zoom position.
        /// </summary>
        ThermalZoomSlaveModes ThermalZoomSlaveMode { get; set; }

        /// <summary>
        /// Rate limits cap how fast pan and tilt commands change.
        /// </summary>
        double MaxPanRateOfChange { get; set; }

        double MaxTiltRateOfChange { get; set; }

        double MaxZoomSpeed { get; set; }

        int AuthorityTimeout { get; set; }

        /// <summary>
        /// Thermal positions used when the slave mode relies on pre-programmed steps.
        /// </summary>
        List<ValvobexTiZoomStep> ThermalZoomLevels { get; set; }
    }
}
