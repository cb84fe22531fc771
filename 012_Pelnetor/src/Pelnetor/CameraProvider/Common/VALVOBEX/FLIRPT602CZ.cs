using System;

namespace Pelnetor.CameraProvider.Common.VALVOBEX
{
	/// <summary>
	/// VALVOBEX PT602CZ driver. It keeps the base defaults and sets only its zoom curve.
	/// </summary>
	public class FLIRPT602CZ : FLIRIO
	{
		public const string Model = "PT602CZ";

		public override string Manufacturer => "VALVOBEX";

		public override string ModelName => Model;

		public static Guid EntityType = new Guid("{7FFA9FA4-22A5-4D0F-AD4B-2E8BE430DEF2}");

		public FLIRPT602CZ()
		{
			Name = Model;
			EntityTypeId = EntityType;
			ZoomCoefficentC = 0.00172683;
			ZoomCoefficentB = 0.0058484;
			ZoomCoefficentA = -0.0000081;
			EntityTypeId = EntityType;
		}
	}
}
