/*
 * Registers the MIC612 x28 as a BoschPelcoD camera and supplies only its name, entity type id and
 * zoom coefficients.
 */
using System;

namespace Pelnetor.CameraProvider.Common.Bosch
{
	public class BoschMIC612 : BoschPelcoD
	{
		public const string Model = "MIC612 x28";

		public override string Manufacturer => "Bosch";

		public override string ModelName => Model;

		public static Guid EntityType = new Guid("{F361E256-9EE5-4B97-90F7-C983F5EECB01}");
		public BoschMIC612()
		{
			Name = Model;
			EntityTypeId = EntityType;
			// These coefficient values are the same as the ones in the MIC550 x28.
			ZoomCoefficentC = 0.270019225972140;
			ZoomCoefficentB = 0.0014814929107252253;
			ZoomCoefficentA = -0.00000190685973197902;
		}
	}
}
