/*
 * Describes the Predator x40 HD model as a Vision360IO camera with on-screen display, its own zoom
 * coefficients and two commands, DoubleWipe and WhiteLights.
 */
namespace Pelnetor.CameraProvider.Common.Vision360
{
    using System;
    using Core.Common.Cameras;

    public class PredatorHDx40 : Vision360IO
    {
        public const string Model = "Predator x40 HD";

        public override string Manufacturer => "360 Vision";
        public override string ModelName => Model;

        public PredatorHDx40()
        {
            this.Name = Model;
            this.EntityTypeId = PredatorHDx40.EntityType;
            this.OnScreenDisplay = true;
            // The Predator x40 HD ONVIF model sets the same values, differing only in the last
            // printed digits of A.
            this.ZoomCoefficentC = -0.0935643652;
            this.ZoomCoefficentB = 0.0042595587;
            this.ZoomCoefficentA = -4.0026939566187218e-06;
            
            this.CameraCommands = new System.Collections.Generic.List<CameraCommandItem>
            { 
                new CameraCommandItem
                {
                    Index = 1,
                    CommandId =  (uint) Vision360Commands.DoubleWipe,
                    Key = Vision360Commands.DoubleWipe.ToString(),
                },
                new CameraCommandItem
                {
                    Index = 2,
                    CommandId =  (uint) Vision360Commands.WhiteLights,
                    Key = Vision360Commands.WhiteLights.ToString(),
                },
            };
        }

        /// <summary>
        /// Static field initialized before any instance exists, so the constructor's read of it is
        /// well defined despite the later declaration.
        /// </summary>
        public static Guid EntityType = new Guid("1C4C3820-EA7E-46E2-8570-0E36866C1173");
    }
}
