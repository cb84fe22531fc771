using System;
using Pelnetor.SDK.Common.Core;

namespace Pelnetor.CameraProvider.Common.VALVOBEX
{
	/// <summary>
	/// VALVOBEX PT 313 driver. Tilt rate is capped at 30, and thermal zoom follows the
	/// ThermalZoomLevels table.
	/// </summary>
	public class FLIRPT313 : FLIRIO
	{
		public const string Model = "PT 313";

		public override string Manufacturer => "VALVOBEX";

		public override string ModelName => Model;

		public static Guid EntityType = new Guid("{F4415D5D-18FD-46DF-B649-E261CE473AD3}");
		public FLIRPT313()
		{
			Name = Model;
			EntityTypeId = EntityType;
			EntityTypeId = EntityType;
			MaxTiltRateOfChange = 30;
			ZoomCoefficentC = 0.0947137;
			ZoomCoefficentB = 0.003567;
			ZoomCoefficentA = -0.000006;
			ThermalZoomSlaveMode = ThermalZoomSlaveModes.Manual;
		}
	}
}
