/*
 * A mutable record with only auto-properties and no logic. It carries a slot's id, name, pan-tilt
 * pose (azimuth, elevation, FOV, focus, speed), its place both in UTM form (X, Y, zone number and
 * letter as bytes) and as double latitude and longitude, a short Time, and the Autofocus, Active
 * and Exists flags.
 */
namespace VALVOBEX.Nexus.SDK
{
	/// <summary>
	/// One PT scan list slot as read by PT.UpdateScanList.
	/// </summary>
	public class ScanListPreset
	{
		public short Id { get; set; }
		public string Name { get; set; }
		public float Azimuth { get; set; }
		public float Elevation { get; set; }
		public float FOV { get; set; }
		public float Focus { get; set; }
		public float Speed { get; set; }
		public float UTMX { get; set; }
		public float UTMY { get; set; }
		public float Altitude { get; set; }
		public double Latitude { get; set; }
		public double Longitude { get; set; }
		public byte UTMZoneNumber { get; set; }
		public byte UTMZoneLetter { get; set; }
		public short Time { get; set; }
		public bool Autofocus { get; set; }
		public bool Active { get; set; }
		public bool Exists { get; set; }
	}
}
