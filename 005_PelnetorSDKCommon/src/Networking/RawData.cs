using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Networking
{
    public class RawData : IRawData
    {
        /// <summary>
        /// Initialises a new instance of the <see cref="RawData"/> class.
        /// </summary>
        public RawData(int dataLength)
        {
            // Creates a zero-filled buffer of the given size.
            Data = new byte[dataLength];
        }

        public RawData(byte[] rawData)
        {
            // Wraps the caller's array without copying, so later changes to that array show
            // through Data.
            Data = rawData;
        }

        /// <inheritdoc />
        public byte[] Data { get; }
    }
}
