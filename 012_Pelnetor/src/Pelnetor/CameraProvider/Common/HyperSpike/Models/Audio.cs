/*
 * Defines the request and response shapes for audio control messages. Every request field is
 * nullable, so a request can leave any of them unset. The response returns concrete volume, play,
 * mute and media values.
 */
namespace Pelnetor.CameraProvider.Common.HyperSpike.Models
{
    public class ControlAudioRequest : HyperSpikeRequestMessage
    {
        public bool? Mute { get; set; }
        public float? Vol { get; set; }
        public string Track { get; set; }
        public bool? Play { get; set; }
    }

    public class ControlAudioResponseData
    {
        public float Vol { get; set; }
        public bool Playing { get; set; }
        public bool Mute { get; set; }
        public string Media { get; set; }
    }

    public class ControlAudioResponse : HyperSpikeResponseMessage
    {
        public ControlAudioResponseData Audio { get; set; }
    }
}
