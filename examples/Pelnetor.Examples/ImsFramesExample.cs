/*
 * Builds a logging frame and a keep-alive frame, turns each into raw bytes, parses the bytes back
 * through the span constructor, and prints the parsed header fields with a hex dump.
 */
using System;
using System.Text;
using Pelnetor.SDK.IMS.Shared;
using Pelnetor.SDK.IMS.Shared.Network;

namespace Pelnetor.Examples
{
    /// <summary>
    /// 007: a Logging frame and a keep-alive frame as the IMS service gets them, and parsed back.
    /// </summary>
    public static class ImsFramesExample
    {
        public static void Run()
        {
            var frames = new[]
            {
                UdpMessagingHelper.CreateLoggingMessage(Guid.NewGuid(), IMSLoggingLevel.Info, DateTime.UtcNow, "example", "radar 1 started"),
                new IMSUdpMessage(Guid.Empty, (int)IMSUdpMessageTypes.KeepAlive)
            };
            foreach (var frame in frames)
            {
                var raw = frame.ToRawData();
                var parsed = new IMSUdpMessage(raw.Span);
                Console.WriteLine($"frame: {raw.Length} bytes, version {parsed.Version}, type {parsed.MessageType}, source {parsed.SourceId}, payload {parsed.Payload.Length} bytes");
                // Math.Min caps the dump at 32 bytes, so a shorter frame prints whole.
                Console.WriteLine($"  {BitConverter.ToString(raw.ToArray(), 0, Math.Min(raw.Length, 32))}");
            }
        }
    }
}
