/*
 * Defines two generic camera models over ONVIFIO with no model-specific tuning. GenericONVIF sets
 * its name and entity type, turns on HasSlaveMediaProfile and gets a default
 * OnvifPTZConfiguration. GenericStaticONVIF runs that constructor first. It then overwrites the
 * name and entity type and switches to static operation with latching off, a 120 degree field of
 * view, range 200 and position queries disabled.
 */
namespace Pelnetor.CameraProvider.Common.Generic
{
    using System;

    using Pelnetor.CameraProvider.Common.ONVIF;
    using Pelnetor.SDK.Common.Core;
    using Pelnetor.SDK.Common.Interfaces;

    public class GenericONVIF : ONVIFIO
    {
        public const string Model = "ONVIF";

        public static Guid EntityType = Guid.Parse("{BAB69FDE-A75B-4597-99C9-D2F2A4F4374B}");

        public override string Manufacturer
        {
            get
            {
                return "Generic";
            }
        }

        public override string ModelName
        {
            get
            {
                return Model;
            }
        }

        public GenericONVIF()
        {
            Name = Model;
            EntityTypeId = EntityType;
            HasSlaveMediaProfile = true;

            // This is a default configuration, so this class sets no pan, tilt or zoom limits of
            // its own.
            ONVIFPTZConfiguration = new OnvifPTZConfiguration();
        }
    }

    public class GenericStaticONVIF : GenericONVIF
    {
        public const string Model = "Static ONVIF";

        public static Guid EntityType = Guid.Parse("{08643755-0F32-4BA7-86BD-6ADE98C86358}");

        public override string Manufacturer
        {
            get
            {
                return "Generic";
            }
        }

        public override string ModelName
        {
            get
            {
                return Model;
            }
        }

        public GenericStaticONVIF()
        {
            Name = Model;
            EntityTypeId = EntityType;
            OperatingMode = CameraOperatingMode.Static;
            AllowLatching = false;
            FieldOfView = 120;
            Range = 200;

            // Don't need ONVIF control
            CanQueryPosition = false;

            // This replaces the configuration created by the GenericONVIF constructor with another
            // default instance.
            ONVIFPTZConfiguration = new OnvifPTZConfiguration();
        }
    }
}
