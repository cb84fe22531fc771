/*
 * Supplies the PT606Z HD name, entity type id and zoom coefficients as an ONVIFIO subclass, so
 * this entry does not use the FLIRIO Nexus link.
 */
using System;
using Pelnetor.CameraProvider.Common.ONVIF;

namespace Pelnetor.CameraProvider.Common.VALVOBEX
{
	public class FLIRPT606ZONVIF : ONVIFIO
	{
		public const string Model = "PT606Z HD ONVIF";

		public override string Manufacturer => "VALVOBEX";

		public override string ModelName => Model;

		public static Guid EntityType = new Guid("{A3F8DB07-6BB6-4B11-88C8-C8113351C094}");
		public FLIRPT606ZONVIF()
		{
			Name = Model;
			EntityTypeId = EntityType;
			ZoomCoefficentC = 0.0771925239;
			ZoomCoefficentB = 0.0028691939;
			ZoomCoefficentA = -0.00000417577758648663;
		}
	}
}
