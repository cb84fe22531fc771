/*
 * Describes a Bosch ONVIF pan-tilt model to the shared ONVIF driver. It supplies the model name,
 * entity type id, zoom coefficients and a tilt range from -90 to 15.
 */
using System;
using Pelnetor.CameraProvider.Common.ONVIF;

namespace Pelnetor.CameraProvider.Common.Bosch
{
	public class BoschAUTODOMEIPstarlight5000iIRONVIF : ONVIFIO
	{
		public const string Model = "AUTODOME IP starlight 5000i IR";

		public override string Manufacturer => "Bosch";

		public override string ModelName => Model;

		/// <summary>
		/// Static id that the constructor assigns to EntityTypeId.
		/// </summary>
		public static Guid EntityType = new Guid("{B0F88E95-D3BB-4B08-80BE-01461CDEE66E}");
		public BoschAUTODOMEIPstarlight5000iIRONVIF()
		{
			Name = Model;
			EntityTypeId = EntityType;
			ZoomCoefficentC = 0.1349201044;
			ZoomCoefficentB = 0.0063388279;
			ZoomCoefficentA = -0.0000109804569550548;
			MinTilt = -90;
			MaxTilt = 15;
		}
	}
}
