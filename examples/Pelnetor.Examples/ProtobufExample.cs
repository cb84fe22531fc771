/*
 * Sends a track sighting and a radar health message each through protobuf bytes and through JSON,
 * parses both forms back, and prints whether each copy equals the original.
 */
using System;
using Google.Protobuf;
using Pelnetor.SDK.Protobuf;
using Pelnetor.SDK.Protobuf.Radar;

namespace Pelnetor.Examples
{
    /// <summary>
    /// 001/004: a track sighting and a radar health message through bytes and JSON and back.
    /// </summary>
    public static class ProtobufExample
    {
        public static void Run()
        {
            // Typing the array as IMessage lets one loop handle both messages through their
            // descriptors.
            IMessage[] messages =
            {
                new TrackSighting { Id = "t1", Classificationtype = ClassificationTypes.ClBoat, Status = SightingStatus.SsEstablished,
                    Position = new Vector3 { X = 10, Y = -5 }, Areas = { "a1" }, Latitude = 51.5 },
                new Health { Transmitting = true, Rotation = new HealthInfo { Value = 24, Status = RadarHealthStatus.Healthy } }
            };
            foreach (var message in messages)
            {
                var bytes = message.ToByteArray();
                // The descriptor's parser builds the message's own concrete type from the bytes.
                var fromBytes = message.Descriptor.Parser.ParseFrom(bytes);
                var json = JsonFormatter.Default.Format(message);
                var fromJson = JsonParser.Default.Parse(json, message.Descriptor);
                // Protobuf messages compare by field values, so Equals reports whether the data
                // survived each round trip.
                Console.WriteLine($"{message.Descriptor.Name}: {bytes.Length} bytes, equal after bytes {fromBytes.Equals(message)}, after JSON {fromJson.Equals(message)}");
                Console.WriteLine($"  {json}");
            }
        }
    }
}
