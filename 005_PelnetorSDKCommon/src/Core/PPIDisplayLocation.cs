/*
 * Holds a display's view state: rotation, zoom, position, sync provider id, two opacities and a
 * list of preset points. Clone copies the object and replaces its Vector3 references with their
 * clones.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pelnetor.SDK.Common.Core
{
    public class PPIDisplayLocation : ICloneable
    {
        public double DisplayRotationAngle { get; set; }
        public double DisplayZoom { get; set; }
        public Vector3 DisplayPosition { get; set; }
        public Guid SyncProviderId { get; set; }
        public double MapOpacity { get; set; }
        public double BackgroundImageOpacity { get; set; }
        public List<Vector3> Presets { get; set; }

        public PPIDisplayLocation()
        {
            DisplayZoom = 1.0;
            DisplayPosition = new Vector3();
            DisplayRotationAngle = 0;
            SyncProviderId = Guid.Empty;
            // Starts with three presets, each a new Vector3 whose Z is 0.5.
            Presets = new List<Vector3>
            {
                new Vector3{Z =0.5},
                new Vector3{Z=0.5},
                new Vector3{Z=0.5}
            };
        }

        public object Clone()
        {
            var cln = (PPIDisplayLocation)MemberwiseClone();
            cln.DisplayPosition = (Vector3)DisplayPosition?.Clone();
            // Presets must not be null here or Select throws, while a null DisplayPosition just
            // stays null in the copy.
            cln.Presets = Presets.Select(p => (Vector3)p.Clone()).ToList();
            return cln;
        }
    }
}
