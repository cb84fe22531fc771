/*
 * Defines the empty base class for request messages and the response base class, which carries a
 * Success flag with Message and Error text.
 */
namespace Pelnetor.CameraProvider.Common.HyperSpike.Models
{
    using System.Diagnostics.CodeAnalysis;

    [SuppressMessage( "Major Code Smell", "S3052:Remove this redundant property value assignment.", Justification = "Serialisation" )]
    public class HyperSpikeRequestMessage
    {
    }

    public class HyperSpikeResponseMessage
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public string Error { get; set; }
    }
}
