/*
 * Byte layout of a logging payload. The level is at 0, the four-byte seconds field at 1 and the
 * four-byte fraction at 5. The four-byte source length is at 9, the source text starts at 13 and
 * the message text follows it.
 */
namespace Pelnetor.SDK.IMS.Shared
{
    public static class UdpLoggingMessageStructure
    {
        public const int LoggingLevelSize = 1;

        public const int NtpSecondsSize = 4;

        public const int NtpSplitSecondsSize = 4;

        public const int SourceLengthSize = 4;

        public const int LoggingLevelOffset = 0;
        
        public const int NtpSecondsOffset = 1;

        public const int NtpSplitSecondsOffset = 5;

        public const int SourceLengthOffset = 9;

        public const int SourceOffset = 13;
    }
}
