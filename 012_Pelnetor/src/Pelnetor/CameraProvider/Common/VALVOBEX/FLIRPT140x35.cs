using System;

namespace Pelnetor.CameraProvider.Common.VALVOBEX
{
	/// <summary>
	/// VALVOBEX PT140 x35 driver with its own zoom curve and no thermal zoom slaving.
	/// </summary>
	public class FLIRPT140x35 : FLIRIO
	{
		public const string Model = "PT140 x35";

		public override string Manufacturer => "VALVOBEX";

		public override string ModelName => Model;

		public static Guid EntityType = new Guid("{1CED78EA-2CE7-4584-808A-260FC6F6B797}");
		public FLIRPT140x35()
		{
			Name = Model;
			EntityTypeId = EntityType;
			EntityTypeId = EntityType;
			ZoomCoefficentC = 0.093195;
			ZoomCoefficentB = 0.002905;
			ZoomCoefficentA = -2.8e-06;
			ThermalZoomSlaveMode = ThermalZoomSlaveModes.None;
		}
	}
}
