using Pelnetor.SDK.Radar.Enums;

namespace Pelnetor.SDK.Radar.Messages
{
    /// <summary>
    /// One Colossus frame as received: its type and the payload after the header.
    /// </summary>
    public class RadarDataMessage
    {
        public RadarDataMessageTypes Type { get; set; }

        public byte[] Payload { get; set; }
    }
}
