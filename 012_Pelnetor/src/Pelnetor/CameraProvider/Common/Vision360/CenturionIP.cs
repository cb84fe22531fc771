/*
 * Describes the Centurion IP model as a Vision360IO camera; the constructor fixes its name, entity
 * type, on-screen display flag and zoom coefficients, and offers a single command, DoubleWipe.
 */
namespace Pelnetor.CameraProvider.Common.Vision360
{
    using System;
    using Core.Common.Cameras;
    using MilestoneRecorder;

    public class CenturionIP : Vision360IO
    {
        public const string Model = "Centurion IP";

        public override string Manufacturer => "360 Vision";
        public override string ModelName => Model;

        public CenturionIP()
        {
            this.Name = Model;
            this.EntityTypeId = CenturionIP.EntityType;
            this.OnScreenDisplay = true;
            // Same three coefficients as the Predator x30 HD and x30 HD Thermal models.
            this.ZoomCoefficentC = -0.05169379181501531;
            this.ZoomCoefficentB = 0.00452713632211082;
            this.ZoomCoefficentA = -5.5197256330094218e-06;
            
            this.CameraCommands = new System.Collections.Generic.List<CameraCommandItem>
            { 
                new CameraCommandItem
                {
                    Index = 1,
                    CommandId =  (uint) Vision360Commands.DoubleWipe,
                    Key = Vision360Commands.DoubleWipe.ToString(),
                },
            };
        }

        /// <summary>
        /// Static fields are initialized before any instance is built, so the constructor can read
        /// this value even though it is declared below.
        /// </summary>
        public static Guid EntityType = new Guid("7325309E-7BAC-4ACE-8C03-889BB46F0570");
    }
}
