/*
 * Runs several unrelated SDK pieces in turn: a bus round trip, a distance and local offset between
 * two nearby coordinates, a median, a password hash check, and an encrypted datagram built and
 * then read back. Each step stands alone, and nothing is shared between them except the console.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Extensions;
using Pelnetor.SDK.Common.Networking;
using Pelnetor.SDK.Cryptography.Core;

namespace Pelnetor.Examples
{
    /// <summary>
    /// 005: the bus, geometry on the earth's surface, statistics, a password hash and an encrypted
    /// datagram.
    /// </summary>
    public static class CommonExample
    {
        public static void Run()
        {
            var bus = new PubSubManager();
            bus.Subscribe<string>(m => Console.WriteLine($"bus: {m}"), true);
            bus.Publish("hello from the PubSubManager");

            // The two points differ only by 0.001 degrees of latitude, so the haversine distance
            // should come out near 111 m.
            var origin = new GeoCoordinate { Latitude = 51.5, Longitude = -0.1 };
            var north = new GeoCoordinate { Latitude = 51.501, Longitude = -0.1 };
            var offset = north.ToVector3(origin);
            Console.WriteLine($"geo: 0.001 degrees north = {north.HaversineDistance(origin):F1} m, as X/Y ({offset.X:F1}, {offset.Y:F1})");
            // An even count, so the printed value shows how the two middle values are combined.
            Console.WriteLine($"median of 1, 2, 3, 4 = {new List<double> { 1, 2, 3, 4 }.Median()}");

            var hash = Encryption.GeneratePasswordHash("secret");
            // The same hash is checked against the matching password and against a different one.
            Console.WriteLine($"password hash verifies: {Encryption.VerifyPasswordHash("secret", hash)}, wrong password: {Encryption.VerifyPasswordHash("guess", hash)}");

            var aead = new AeadCryptography();
            var key = aead.GenerateKey();
            // The receiving constructor below gets only the datagram and the key, with no nonce.
            // The datagram bytes must therefore carry everything else needed to decrypt.
            var datagram = new HostEncryptedDataMessage(aead, Encoding.UTF8.GetBytes("encrypted datagram"), aead.GenerateNonce(), key).Data;
            Console.WriteLine($"datagram: {datagram.Length} bytes, marker {HostEncryptedDataMessage.CheckMarker(datagram)}, " +
                              $"\"{Encoding.UTF8.GetString(new HostEncryptedDataMessage(aead, datagram, key).PlainText)}\"");
        }
    }
}
