/*
 * Declares a camera model whose base class supplies all the control behaviour. It changes only the
 * identity: it reports the Generic manufacturer, uses its model string as both ModelName and Name,
 * and has its own entity type id.
 */
namespace Pelnetor.CameraProvider.Common.Generic
{
    using System;

    using Pelnetor.CameraProvider.Common.Axis;

    public class GenericPelcoD : AxisIO
    {
        public const string Model = "PelcoD";

        public static Guid EntityType = Guid.Parse("{1D23CD90-4E81-4CAF-BFFA-7F62F993784D}");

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

        public GenericPelcoD()
        {
            Name = Model;
            EntityTypeId = EntityType;
        }
    }
}
