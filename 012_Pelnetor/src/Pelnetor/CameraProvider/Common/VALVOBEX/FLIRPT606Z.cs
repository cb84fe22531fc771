/*
 * Overrides the stream list for the PT606Z HD. FLIRIO reads this list when the link comes up and
 * adds it to the camera details.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using Pelnetor.SDK.Common.Core;

namespace Pelnetor.CameraProvider.Common.VALVOBEX
{
	public class FLIRPT606Z : FLIRIO
	{
		public const string Model = "PT606Z HD";

		public override string Manufacturer => "VALVOBEX";

		public override string ModelName => Model;

		public static Guid EntityType = new Guid("{64D0EF21-2B57-4326-9248-AE3EE229EDE7}");

		public FLIRPT606Z()
		{
			Name = Model;
			EntityTypeId = EntityType;
			EntityTypeId = EntityType;
			ZoomCoefficentC = -0.0701132735;
			ZoomCoefficentB = 0.0048572006;
			ZoomCoefficentA = -0.00000553951547069734;
		}

		protected override Task<List<string>> GetRTSPStreams()
		{
			var result = new List<string>();
			// Builds four addresses, one for each channel ch0 to ch3, all on RTSP port 554 of
			// IPAddress.
			for (int i = 0; i < 4; ++i)
			{
				result.Add($"rtsp://{IPAddress}:554/{($"ch{i}")}");
			}

			return Task.FromResult(result);
		}
	}
}
