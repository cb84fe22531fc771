using System;
using Pelnetor.SDK.Common.Core;

namespace Pelnetor.CameraProvider.Common.VALVOBEX
{
	/// <summary>
	/// VALVOBEX PT 612 driver. Tilt rate is capped at 30, and thermal zoom is set from the table in
	/// Manual mode.
	/// </summary>
	public class FLIRPT612 : FLIRIO
	{
		public const string Model = "PT 612";

		public override string Manufacturer => "VALVOBEX";

		public override string ModelName => Model;

		public static Guid EntityType = new Guid("{ADD2D5F1-E6E4-4974-9BAC-775B15EF48AF}");
		public FLIRPT612()
		{
			Name = Model;
			EntityTypeId = EntityType;
			MaxTiltRateOfChange = 30;
			ZoomCoefficentC = 0.00947137;
			ZoomCoefficentB = 0.003567;
			ZoomCoefficentA = -0.000006;
			ThermalZoomSlaveMode = ThermalZoomSlaveModes.Manual;
		}
	}
}
