/*
 * Defines the request and response shapes for camera zoom, focus and focus mode, plus a response
 * that carries a stream path. The request members are nullable so each can be left unset; the
 * response members are not.
 */
namespace Pelnetor.CameraProvider.Common.HyperSpike.Models
{
    public class CameraRequest : HyperSpikeRequestMessage
    {
        public float? Zoom { get; set; }
        public float? Focus { get; set; }

        public FocusMode? FocusMode { get; set; }
    }

    public class CameraResponse : HyperSpikeResponseMessage
    {
        public float Zoom { get; set; }
        public float Focus { get; set; }

        public FocusMode FocusMode { get; set; }
    }

    public class CameraStreamResponse : HyperSpikeResponseMessage
    {
        public string Path { get; set; }
    }
}
