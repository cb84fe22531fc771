/*
 * Defines pan and tilt messages built from PtuValue. Abs and Rel are nullable, so either can be
 * left unset, while Vel always has a value.
 */
namespace Pelnetor.CameraProvider.Common.HyperSpike.Models
{
    public class PtuValue
    {
        public float? Abs { get; set; }
        public float? Rel { get; set; }
        public float Vel { get; set; }
    }

    public class PtuRequest : HyperSpikeRequestMessage
    {
        public PtuValue Pan { get; set; }
        public PtuValue Tilt { get; set; }
    }

    public class PtuResponse : HyperSpikeResponseMessage
    {
        public PtuValue Pan { get; set; }
        public PtuValue Tilt { get; set; }
    }
}
