/*
 * Registers the MIC550 x28 as a BoschPelcoD camera and supplies only its name, entity type id and
 * zoom coefficients.
 */
using System;

namespace Pelnetor.CameraProvider.Common.Bosch
{
	public class BoschMIC550 : BoschPelcoD
	{
		public const string Model = "MIC550 x28";

		public override string Manufacturer => "Bosch";

		public override string ModelName => Model;

		public static Guid EntityType = new Guid("{7169957F-F2FB-4F37-AC53-357033CD7A98}");
		public BoschMIC550()
		{
			Name = Model;
			EntityTypeId = EntityType;
			// These three coefficients are the same as the ones the MIC612 x28 uses.
			ZoomCoefficentC = 0.270019225972140;
			ZoomCoefficentB = 0.0014814929107252253;
			ZoomCoefficentA = -0.00000190685973197902;
		}
	}
}
