/*
 * Header offsets for IMSUdpMessage, each one the previous offset plus that field's size. Version
 * is at 0, type at 1, source id at 5 and payload offset at 21, so MinimumLength is 23.
 */
namespace Pelnetor.SDK.IMS.Shared.Network
{
    public static class IMSUdpMessageStructure
    {
        public const int VersionSize = 1;

        public const int MessageTypeSize = 4;

        public const int SourceIdSize = 16;

        public const int PayloadOffsetSize = 2;

        public const int VersionOffset = 0;

        public const int MessageTypeOffset = VersionOffset + VersionSize;

        public const int SourceIdOffset = MessageTypeOffset + MessageTypeSize;

        public const int PayloadOffsetOffset = SourceIdOffset + SourceIdSize;

        public const int MinimumLength = PayloadOffsetOffset + PayloadOffsetSize;
    }
}
