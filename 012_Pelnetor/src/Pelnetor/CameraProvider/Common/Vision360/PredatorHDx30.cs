/*
 * Describes the Predator x30 HD model as a Vision360IO camera with on-screen display, per-model
 * zoom coefficients and two commands, DoubleWipe and WhiteLights.
 */
namespace Pelnetor.CameraProvider.Common.Vision360
{
    using System;
    using Core.Common.Cameras;

    public class PredatorHDx30 : Vision360IO
    {
        public const string Model = "Predator x30 HD";

        public override string Manufacturer => "360 Vision";
        public override string ModelName => Model;

        public PredatorHDx30()
        {
            this.Name = Model;
            this.EntityTypeId = PredatorHDx30.EntityType;
            this.OnScreenDisplay = true;
            // These coefficients match the Centurion IP and x30 HD Thermal models; the x40 models
            // use their own set.
            this.ZoomCoefficentC = -0.05169379181501531;
            this.ZoomCoefficentB = 0.00452713632211082;
            this.ZoomCoefficentA = -5.5197256330094218e-06;

            this.CameraCommands = new System.Collections.Generic.List<CameraCommandItem>
            { 
                new CameraCommandItem
                {
                    // Each entry pairs an Index with the Vision360Commands value as CommandId and
                    // that value's enum name as Key, so the two stay in step.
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

        public static Guid EntityType = new Guid("5649FB6A-30FC-43BE-B486-9CB106393B2C");
    }
}
