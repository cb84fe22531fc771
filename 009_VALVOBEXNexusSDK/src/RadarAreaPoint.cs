namespace VALVOBEX.Nexus.SDK
{
	/// <summary>
	/// One vertex of a RadarArea outline, in degrees.
	/// </summary>
	public class RadarAreaPoint
	{
		public float Latitude { get; set; }
		public float Longitude { get; set; }
	}
}
