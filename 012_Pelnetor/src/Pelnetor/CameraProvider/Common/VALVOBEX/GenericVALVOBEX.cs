using System;

namespace Pelnetor.CameraProvider.Common.VALVOBEX
{
	/// <summary>
	/// Fallback VALVOBEX driver with placeholder curve coefficients C=0, B=1, A=1.
	/// </summary>
	public class GenericVALVOBEX : FLIRIO
	{
		public const string Model = "Generic";

		public override string Manufacturer => "VALVOBEX";

		public override string ModelName => Model;

		public static Guid EntityType = new Guid("{49199D41-EC24-4A89-9925-660D389F3B8D}");

		public GenericVALVOBEX()
		{
			Name = Model;
			EntityTypeId = EntityType;
			ZoomCoefficentC = 0;
			ZoomCoefficentB = 1;
			ZoomCoefficentA = 1;
		}
	}
}
