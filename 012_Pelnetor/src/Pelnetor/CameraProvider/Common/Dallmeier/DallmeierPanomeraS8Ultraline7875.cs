/*
 * Panomera S8 Ultraline 78/75 settings: a 75.5 degree pan window, tilt limited to -15 to 15,
 * automatic mode and a hidden field of view.
 */
using System;
using Pelnetor.SDK.Common.Enums;
using Pelnetor.SDK.Common.Interfaces;

namespace Pelnetor.CameraProvider.Common.Dallmeier
{
	public class DallmeierPanomeraS8Ultraline7875 : DallmeierPanomera
	{
		public const string Model = "Panomera S8 Ultraline 78/75";

		public override string Manufacturer => "Dallmeier";

		public override string ModelName => Model;

		public static Guid EntityType = new Guid("{66B20969-83A0-4630-B940-85EAA6861E02}");

		public DallmeierPanomeraS8Ultraline7875()
		{
			Name = Model;
			EntityTypeId = EntityType;
			// With C and A set to zero, B is the only non-zero coefficient.
			ZoomCoefficentC = 0;
			ZoomCoefficentB = 0.0066;
			ZoomCoefficentA = 0;
			MinTilt = -15;
			MaxTilt = 15;
			MaxZoomRange = 300;
			FieldOfViewVisibility = FieldOfViewVisibility.Hide;
			FieldOfView = 75.5;
			OperatingMode = CameraOperatingMode.Automatic;
		}
	}
}
