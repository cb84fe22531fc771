namespace Pelnetor.SDK.Common.Core
{
    /// <summary>
    /// Hemisphere enumeration
    /// </summary>
    public enum Hemisphere { North, South }

    /// <summary>
    /// Object to hold UTM co-ordinate (projection on 2D Cartesian coordinate system)
    /// </summary>
    public class UtmCoordinate
    {
        /// <summary>
        /// Eastings
        /// </summary>
        public double Easting { get; set; }

        /// <summary>
        /// Northings
        /// </summary>
        public double Northing { get; set; }

        /// <summary>
        /// Hemisphere 
        /// </summary>
        public Hemisphere Hemisphere { get; set; }

        /// <summary>
        /// Zone
        /// </summary>
        public int Zone { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="zone">zone</param>
        /// <param name="hemisphere">hemisphere</param>
        /// <param name="easting">Easting</param>
        /// <param name="northing">Northing</param>
        public UtmCoordinate(int zone, Hemisphere hemisphere, double easting, double northing)
        {
            // No validation. The inverse conversion relies on Zone and Hemisphere matching what
            // the forward conversion produced.
            Zone = zone;
            Hemisphere = hemisphere;
            Easting = easting;
            Northing = northing;
        }
    }
}
