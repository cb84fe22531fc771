/*
 * Describes the Predator x30 HD Thermal model as a Vision360IO camera whose thermal zoom follows
 * the main zoom. The constructor enables zoom slaving and builds a command list in which a Thermal
 * entry groups the thermal zoom and DoFFC commands, and ZoomSlave maps each main zoom value to one
 * of three seek-preset commands sent as text lines.
 */
namespace Pelnetor.CameraProvider.Common.Vision360
{
    using System;
    using Core.Common.Cameras;

    public class PredatorHDx30Thermal : Vision360IO
    {
        public const string Model = "Predator x30 HD Thermal";

        public override string Manufacturer => "360 Vision";
        public override string ModelName => Model;

        public PredatorHDx30Thermal()
        {
            this.Name = Model;
            this.EntityTypeId = PredatorHDx30Thermal.EntityType;
            this.OnScreenDisplay = true;
            this.ZoomCoefficentC = -0.05169379181501531;
            this.ZoomCoefficentB = 0.00452713632211082;
            this.ZoomCoefficentA = -5.5197256330094218e-06;
            // Both flags are set, so slaving is both allowed and switched on from construction.
            this.SlaveThermalZoom = true;
            this.CanSlaveThermalZoom = true;

            this.CameraCommands = new System.Collections.Generic.List<CameraCommandItem>
            { 
                new CameraCommandItem
                {
                    // The entry with Index 2 has CommandId 0 and no enum value; entries 3 to 6
                    // name it with ParentId = 2, so it acts as their parent rather than a command
                    // of its own.
                    Index = 1,
                    CommandId =  (uint)Vision360Commands.DoubleWipe,
                    Key = Vision360Commands.DoubleWipe.ToString(),
                },
                new CameraCommandItem
                {
                    Index = 2,
                    CommandId =  (uint)0,
                    Key = "Thermal",
                },
                new CameraCommandItem
                {
                    Index = 3,
                    CommandId =  (uint)Vision360Commands.Thermalx1,
                    ParentId = 2,
                    Key = Vision360Commands.Thermalx1.ToString(),
                },
                new CameraCommandItem
                {
                    Index = 4,
                    CommandId =  (uint)Vision360Commands.Thermalx2,
                    ParentId = 2,
                    Key = Vision360Commands.Thermalx2.ToString(),
                },
                new CameraCommandItem
                {
                    Index = 5,
                    CommandId =  (uint)Vision360Commands.Thermalx4,
                    ParentId = 2,
                    Key = Vision360Commands.Thermalx4.ToString(),
                },
                new CameraCommandItem
                {
                    Index = 6,
                    CommandId =  (uint)Vision360Commands.DoFFC,
                    ParentId = 2,
                    Key = Vision360Commands.DoFFC.ToString(),
                },
            };
        }

        protected override void ZoomSlave(double zoom)
        {
            // Three bands: below 18162, from 18162 up to but not including 29000, and 29000 or
            // more; for example zoom 20000 fails this test and passes the next, sending preset
            // 103.
            if (zoom < 18162)
            {
                SendData($"SEEKPRESET PRESET=102\n");
            }
            else if (zoom is >= 18162 and < 29000)
            {
                SendData($"SEEKPRESET PRESET=103\n");
            }
            else
            {
                // NaN fails every comparison above and so also lands here.
                SendData($"SEEKPRESET PRESET=104\n");
            }
        }

        public static Guid EntityType = new Guid("0149B575-D38E-4620-85F9-89F6A9695E57");
    }
}
