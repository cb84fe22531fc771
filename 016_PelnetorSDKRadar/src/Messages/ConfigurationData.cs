using RadarConfiguration = Pelnetor.SDK.Protobuf.Radar.ConfigurationData;

namespace Pelnetor.SDK.Radar.Messages
{
    /// <summary>
    /// A Colossus configuration message: a fixed big-endian header, then the radar's protobuf configuration.
    /// </summary>
    public class ConfigurationData
    {
        // Azimuth samples, bin size, range in bins, encoder size, rotation and packet rate (2 bytes each),
        // then range gain and range offset (4 bytes each).
        private const int HeaderLength = 20;

        public ConfigurationData(byte[] payload)
        {
            RadarConfigurationData = RadarConfiguration.Parser.ParseFrom(payload, HeaderLength, payload.Length - HeaderLength);
        }

        public RadarConfiguration RadarConfigurationData { get; }
    }
}
