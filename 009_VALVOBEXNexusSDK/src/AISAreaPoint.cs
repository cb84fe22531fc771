/*
 * Holds one latitude and longitude pair as floats, used as a point of an AISArea.
 */
namespace VALVOBEX.Nexus.SDK
{
	public class AISAreaPoint
	{
		private float		latitude;
		private float		longitude;

		public float Latitude
		{
			get{return latitude;}
			set{latitude = value;}
		}

		public float Longitude
		{
			get{return longitude;}
			set{longitude = value;}
		}
	}
}
