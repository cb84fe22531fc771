/*
 * Defines the HyperSpike camera details and status entities and the HS-18 RAHD model, whose
 * constructor fills in inherited name, entity type and fixed zoom, range, speed and tilt values.
 */
using System;
using System.Collections.Generic;
using Pelnetor.SDK.Interfaces.Interfaces;
using Pelnetor.SDK.Messaging.Interfaces;

namespace Pelnetor.CameraProvider.Common.HyperSpike.Models
{
    #region Entity Models

    /// <inheritdoc />
    public class HyperSpikeCameraDetails : ICameraDetails, IEntityRequiredType
    {
        /// <inheritdoc />
        public Dictionary<string, string> Tracks { get; set; }
    }

    /// <inheritdoc />
    public class HyperSpikeCameraStatus : ICameraStatus, IEntityRequiredType
    {
        /// <inheritdoc />
        public string CurrentTrackId { get; set; }
        /// <inheritdoc />
        public string CurrentTrackName { get; set; }
        /// <inheritdoc />
        public double Volume { get; set; }
        /// <inheritdoc />
        public string TemplateKey => "HyperSpikeCameraStatusTemplate";
    }

    #endregion

    #region Camera Models

    #region HS-18RAHD

    /// <inheritdoc />
    public class HyperSpikeHS18RAHD : HyperSpikeIO
    {
        /// <summary>
        /// The model number for the HyperSpike HS-18 RAHD
        /// </summary>
        public const string Model = "HS-18 RAHD";

        /// <summary>
        /// An ID for the HyperSpikeHS-18RAHD Entity
        /// </summary>
        public static Guid EntityType = new Guid("{1469AE8E-06AE-484A-89F1-046DEDD30B4E}");

        /// <inheritdoc />
        public override string Manufacturer => "HyperSpike";

        /// <inheritdoc />
        public override string ModelName => Model;

        /// <inheritdoc />
        public HyperSpikeHS18RAHD()
        {
            // Starts each instance with the model string as its name, so several HS-18 RAHD
            // entities share one name until it is changed.
            Name = Model;
            // Points every instance at the one static EntityType Guid that identifies the HS-18
            // RAHD entity type.
            EntityTypeId = EntityType;

            // The camera zoom and the lamp zoom below get the same coefficients: B is 1, while A
            // and C are 0.
            ZoomCoefficentC = 0.0;
            ZoomCoefficentB = 1.0;
            ZoomCoefficentA = 0.0;

            LampZoomCoefficentC = 0.0;
            LampZoomCoefficentB = 1.0;
            LampZoomCoefficentA = 0.0;

            Range = 2000;

            PanSpeed = 25.7;
            TiltSpeed = 6;

            // The tilt limits are symmetric about zero, giving a span of 90 from MinTilt to
            // MaxTilt.
            MaxTilt = 45;
            MinTilt = -45;
        }
    }

    #endregion

    #endregion
}
