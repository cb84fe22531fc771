/*
 * Defines a response that lists items by _id and Name. ToString returns Name, so an item is
 * displayed by its name.
 */
namespace Pelnetor.CameraProvider.Common.HyperSpike.Models
{
    public class IdString
    {
        public string _id { get; set; }
        public string Name { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }

    public class TracksResponse : HyperSpikeResponseMessage
    {
        public IdString[] Data { get; set; }
    }
}
