/*
 * Defines the light action request, whose power, zoom and strobe are nullable, and the status
 * response. That response nests a LightStatus holding power, zoom, Temp and strobe as concrete
 * values.
 */
namespace Pelnetor.CameraProvider.Common.HyperSpike.Models
{
    public class LightActionRequest : HyperSpikeRequestMessage
    {
        public LightActionPower? Power { get; set; }
        public float? Zoom { get; set; }
        public ushort? Strobe { get; set; }
    }

    public class LightStatus
    {
        public LightActionPower Power { get; set; }
        public float Zoom { get; set; }
        public float Temp { get; set; }
        public ushort Strobe { get; set; }
    }

    public class LightStatusResponse : HyperSpikeResponseMessage
    {
        public LightStatus Light { get; set; }
    }
}
