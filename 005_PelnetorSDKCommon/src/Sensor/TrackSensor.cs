/*
 * A sensor whose coverage result carries only its identifiers, with track distribution switched on
 * by default in IMS product mode.
 */
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Common.Models;
using Pelnetor.SDK.Interfaces.Attributes;
using Pelnetor.SDK.Interfaces.Interfaces;
using System.Collections.Generic;

namespace Pelnetor.SDK.Common.Sensor
{
    public class TrackSensor : Sensor, ITrackSensor
    {
        public TrackSensor()
        {
            // The product mode is read once, at construction; the property can still be changed
            // afterwards.
            DistributeTracks = (ProductAttributesUtility.ProductMode == ProductModes.IMS);
        }

        public bool DistributeTracks { get; set; }

        /// <summary>
        /// areaPoints and allocationTrace are not used; the result holds only SensorId and
        /// SensorUserId.
        /// </summary>
        public override ISensorCoverageDetails GetCoverageFor(IReadOnlyList<IVector3> areaPoints, ref string allocationTrace)
        {
            var r = new SensorCoverageDetails() { SensorId = Id, SensorUserId = UserId };

            return r;
        }
    }
}
