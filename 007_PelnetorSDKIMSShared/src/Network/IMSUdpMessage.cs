/*
 * Holds one framed UDP message and converts it to and from bytes. The frame is a 23-byte header,
 * then PayloadOffset skipped bytes, then the payload. The header holds the version, a big-endian
 * message type, the source Guid in Guid.ToByteArray order and a big-endian payload offset. The
 * raw-data constructor parses that layout and ToRawData writes it, so header fields and payload
 * survive a round trip.
 */
using System.Net;

namespace Pelnetor.SDK.IMS.Shared.Network
{
    public class IMSUdpMessage
    {
        public int MessageType { get; }

        public Guid SourceId { get; }

        /// <summary>
        /// Messages built locally report version 1; the parsing constructor overwrites this with
        /// the byte on the wire.
        /// </summary>
        public byte Version { get; } = 1;

        public ushort PayloadOffset { get; }

        public Memory<byte> Payload { get; }

        public IMSUdpMessage(Guid sourceId, int messageType)
        {
            SourceId = sourceId;
            MessageType = messageType;
        }

        public IMSUdpMessage(Guid id, int messageType, Span<byte> payload)
            : this(id, messageType)
        {
            Payload = payload.ToArray();
        }

        public IMSUdpMessage(Span<byte> rawData)
        {
            // Input shorter than 23 bytes gives a message with type 0, an empty Guid, version 1
            // and no payload instead of throwing.
            if (rawData.Length < IMSUdpMessageStructure.MinimumLength)
            {
                return;
            }

            Version = rawData[IMSUdpMessageStructure.VersionOffset];
            // Reads four bytes at offset 1 and converts them from network order, so bytes 00 00 00
            // 64 give 100, the Logging type.
            MessageType = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(rawData
                .Slice(IMSUdpMessageStructure.MessageTypeOffset, IMSUdpMessageStructure.MessageTypeSize).ToArray(), 0));
            SourceId = new Guid(rawData.Slice(IMSUdpMessageStructure.SourceIdOffset, IMSUdpMessageStructure.SourceIdSize).ToArray());
            // The cast to ushort keeps large offsets positive, so wire bytes FF FF read as 65535
            // rather than -1.
            PayloadOffset = (ushort)IPAddress.NetworkToHostOrder(BitConverter.ToInt16(rawData.Slice(IMSUdpMessageStructure.PayloadOffsetOffset, IMSUdpMessageStructure.PayloadOffsetSize).ToArray(), 0));

            // For 30 bytes with offset 2, this gives 30 - 23 - 2 = 5 payload bytes starting at
            // index 25. If the offset reaches past the end, Payload stays empty.
            if ((rawData.Length - IMSUdpMessageStructure.MinimumLength - PayloadOffset) <= 0)
            {
                return;
            }

            // ToArray copies the bytes, so Payload does not refer to the caller's buffer.
            Payload = rawData.Slice(IMSUdpMessageStructure.MinimumLength + PayloadOffset, rawData.Length - IMSUdpMessageStructure.MinimumLength - PayloadOffset).ToArray();
        }

        public Memory<byte> ToRawData()
        {
            // The other constructors leave PayloadOffset at 0, so their frames are 23 bytes plus
            // the payload length; the gap bytes are written as zeros.
            var totalLength = IMSUdpMessageStructure.MinimumLength + PayloadOffset + Payload.Length;
            var rawData = new byte[totalLength];
            var sourceIdBytes = SourceId.ToByteArray();
            // Converting to network order before GetBytes makes the type and offset big-endian,
            // matching what the parsing constructor expects.
            var messageTypeBytes = BitConverter.GetBytes(IPAddress.HostToNetworkOrder(MessageType));
            var payloadOffsetBytes = BitConverter.GetBytes(IPAddress.HostToNetworkOrder((short)PayloadOffset));
            rawData[IMSUdpMessageStructure.VersionOffset] = Version;
            Buffer.BlockCopy(messageTypeBytes, 0, rawData, IMSUdpMessageStructure.MessageTypeOffset, 4);
            Buffer.BlockCopy(sourceIdBytes, 0, rawData, IMSUdpMessageStructure.SourceIdOffset, 16);
            Buffer.BlockCopy(payloadOffsetBytes, 0, rawData, IMSUdpMessageStructure.PayloadOffsetOffset, 2);
            if (Payload.Length > 0)
            {
                Buffer.BlockCopy(Payload.ToArray(), 0, rawData, IMSUdpMessageStructure.MinimumLength + PayloadOffset, Payload.Length);
            }

            return new Memory<byte>(rawData);
        }
    }
}
