/*
 * Builds logging messages and parses radar-list payloads. CreateLoggingMessage packs level, time,
 * source and text into the UdpLoggingMessageStructure layout and wraps the result in an
 * IMSUdpMessage of type Logging. TryParseUdpRadarListMessage reads a length-prefixed UTF-8
 * username followed by a length-prefixed run of 16-byte Guids. Multi-byte integers are big-endian
 * in both.
 */
using System.Net;
using Pelnetor.SDK.IMS.Shared.Network;

namespace Pelnetor.SDK.IMS.Shared
{
    public static class UdpMessagingHelper
    {
        public static IMSUdpMessage CreateLoggingMessage(Guid sourceId, IMSLoggingLevel logLevel, DateTime raised, string source, string message)
        {
            var messageBytes = System.Text.Encoding.UTF8.GetBytes(message);
            var sourceBytes = System.Text.Encoding.UTF8.GetBytes(source);
            // Size is 13 plus the source and message byte counts; source "radar" and message "ok"
            // give 20 bytes. The message has no length field and runs to the end of the payload.
            var newPayload = new byte[UdpLoggingMessageStructure.LoggingLevelSize + UdpLoggingMessageStructure.NtpSecondsSize +
                                      UdpLoggingMessageStructure.NtpSplitSecondsSize + UdpLoggingMessageStructure.SourceLengthSize + sourceBytes.Length + messageBytes.Length];
            var ntpTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            // Whole seconds since the Unix epoch, truncated to int. The subtraction ignores
            // DateTimeKind, so raised must already be UTC.
            var seconds = (int)(raised - ntpTime).TotalSeconds;
            // The leftover fraction is stored in nanoseconds, so 0.25 s past a whole second
            // becomes 250000000.
            var splitSeconds = (int)(((raised - ntpTime).TotalSeconds - seconds) * 1000000000);
            var secondsBytes = BitConverter.GetBytes(IPAddress.HostToNetworkOrder(seconds));
            var splitSecondsBytes = BitConverter.GetBytes(IPAddress.HostToNetworkOrder(splitSeconds));
            // This is the UTF-8 byte count, not the character count, so multi-byte characters are
            // counted correctly.
            var sourceLength = BitConverter.GetBytes(IPAddress.HostToNetworkOrder(sourceBytes.Length));
            newPayload[UdpLoggingMessageStructure.LoggingLevelOffset] = (byte)logLevel;
            Buffer.BlockCopy(secondsBytes, 0, newPayload, UdpLoggingMessageStructure.NtpSecondsOffset, UdpLoggingMessageStructure.NtpSecondsSize);
            Buffer.BlockCopy(splitSecondsBytes, 0, newPayload, UdpLoggingMessageStructure.NtpSplitSecondsOffset, UdpLoggingMessageStructure.NtpSplitSecondsSize);
            Buffer.BlockCopy(sourceLength, 0, newPayload, UdpLoggingMessageStructure.SourceLengthOffset, UdpLoggingMessageStructure.SourceLengthSize);
            Buffer.BlockCopy(sourceBytes, 0, newPayload, UdpLoggingMessageStructure.SourceOffset, sourceBytes.Length);
            Buffer.BlockCopy(messageBytes, 0, newPayload, UdpLoggingMessageStructure.SourceOffset + sourceBytes.Length, messageBytes.Length);
            return new IMSUdpMessage(sourceId, (int)IMSUdpMessageTypes.Logging, newPayload);
        }

        public static bool TryParseUdpRadarListMessage(Span<byte> payload, out string username, out List<Guid> radarIds)
        {
            username = null;
            radarIds = null;
            try
            {
                // Expected layout: a four-byte username length, the username, a four-byte byte
                // count for the ids, then the ids themselves.
                var usernameLength = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(payload.Slice(0, 4).ToArray(), 0));
                username = System.Text.Encoding.UTF8.GetString(payload.Slice(4, usernameLength).ToArray());
                var radarIdsLength = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(payload.Slice(usernameLength + 4, 4).ToArray(), 0));
                var currentOffset = usernameLength + 4 + 4;

                radarIds = new List<Guid>();
                // Integer division drops any trailing partial id, so a count of 40 yields two
                // Guids and the last 8 bytes are ignored.
                for (var i = 0; i < radarIdsLength / 16; i++)
                {
                    radarIds.Add(new Guid(payload.Slice(currentOffset, 16).ToArray()));
                    currentOffset += 16;
                }

                return true;
            }
            catch
            {
                // Any payload too short for its stated lengths lands here. The out values may
                // already be partly filled when this happens.
                return false;
            }
        }
    }
}
