/*
 * Panomera S8 Topline 87/45 settings for the shared Panomera mapping: a 45.5 degree pan window,
 * tilt from -30 to 30, automatic operating mode and a hidden field-of-view display.
 */
using System;
using Pelnetor.SDK.Common.Enums;
using Pelnetor.SDK.Common.Interfaces;

namespace Pelnetor.CameraProvider.Common.Dallmeier
{
	public class DallmeierPanomeraS8Topline8745 : DallmeierPanomera
	{
		public const string Model = "Panomera S8 Topline 87/45";

		public override string Manufacturer => "Dallmeier";

		public override string ModelName => Model;

		public static Guid EntityType = new Guid("{9233CFE6-F7A6-4F18-A557-A975303170CA}");

		public DallmeierPanomeraS8Topline8745()
		{
			Name = Model;
			EntityTypeId = EntityType;
			ZoomCoefficentC = 33.1997105651487;
			ZoomCoefficentB = 0.872207815651468;
			ZoomCoefficentA = -0.00263957852223529;
			MinTilt = -30;
			MaxTilt = 30;
			MaxZoomRange = 300;
			FieldOfViewVisibility = FieldOfViewVisibility.Hide;
			// MoveAbsolute spreads pan across this width, so a target 22.75 degrees either side of
			// the baseboard rotation maps to 0 or 1.
			FieldOfView = 45.5;
			OperatingMode = CameraOperatingMode.Automatic;
		}
	}
}
