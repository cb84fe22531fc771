/*
 * Configures one VALVOBEX camera model on the shared ONVIF base: identity, port 8081, tilt limits
 * with the tilt direction inverted, zoom coefficients, and a separate ONVIF PTZ range for zoom and
 * tilt.
 */
using System;
using Pelnetor.CameraProvider.Common.ONVIF;

namespace Pelnetor.CameraProvider.Common.VALVOBEX
{
    public class FLIRD618ONVIF : ONVIFIO
    {
        public static Guid EntityType = new Guid("{063BE785-8122-4009-B38A-E97E7F54B6F2}");
        public const string Model = "D618 ONVIF";
        public override string Manufacturer => "VALVOBEX";
        public override string ModelName => Model;

        public FLIRD618ONVIF()
        {
            Name = Model;
            EntityTypeId = EntityType;
            Port = 8081;
            MinTilt = -90;
            MaxTilt = 45;
            InvertTilt = true; // reversed compared with ONVIF standard.

            ZoomCoefficentA = -0.00000626429891098988;
            ZoomCoefficentB =  0.0039606862;
            ZoomCoefficentC = 0.4969734232;
            // This PTZ range, tilt -1 to 0.27 and zoom 0 to 1, is set separately from
            // MinTilt/MaxTilt above.
            ONVIFPTZConfiguration = new OnvifPTZConfiguration()
            {
                MinZoom = 0, 
                MaxZoom = 1,
                MinTilt = -1, 
                MaxTilt = 0.27f,
            };
        }
    }   
}
