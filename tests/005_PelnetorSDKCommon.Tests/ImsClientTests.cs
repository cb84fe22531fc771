/*
 * Starts a local IMS server and a WitnessIMSClient on a PubSubManager, then checks that a
 * published LogMessage reaches the server as a Logging frame, that a keep-alive follows a quiet
 * spell and its answer comes back onto the bus, and that nothing goes out after Stop.
 */
using System;
using System.Buffers.Binary;
using System.Collections.Concurrent;
using System.Text;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.IMS;
using Pelnetor.SDK.IMS.Shared.Network;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.Stubs.Devices;

namespace Pelnetor.SDK.Common.Tests;

/// <summary>J5: the Witness IMS client against the ims stand-in.</summary>
public class ImsClientTests
{
    /// <summary>
    /// The message type is a big-endian 32-bit integer starting at the second byte of the frame.
    /// </summary>
    private static int TypeOf(byte[] frame) => BinaryPrimitives.ReadInt32BigEndian(frame.AsSpan(1));

    [Fact]
    public void LogMessages_GoOutAsLoggingFrames_AndKeepAlivesFollowSilence()
    {
        // Port 0 lets the operating system pick a free port, which ims.Port then reports to the
        // client.
        using var ims = new ImsServer(0);
        var bus = new PubSubManager();
        var fromIms = new BlockingCollection<IMSUdpMessage>();
        bus.Subscribe<IMSUdpMessage>(fromIms.Add, true);
        var client = new WitnessIMSClient(new TestLogger(), bus, (ushort)ims.Port);
        Assert.True(client.Start());
        try
        {
            bus.Publish(new LogMessage(LoggingLevel.Error, "radar offline") { Source = "Radar 1" });

            Assert.True(ims.Received.TryTake(out var logging, 5000));
            Assert.Equal((int)IMSUdpMessageTypes.Logging, TypeOf(logging));
            Assert.Contains("radar offline", Encoding.UTF8.GetString(logging));

            // 5 s without traffic: a keep-alive, which the service answers onto the bus.
            Assert.True(ims.Received.TryTake(out var keepAlive, 9000));
            Assert.Equal((int)IMSUdpMessageTypes.KeepAlive, TypeOf(keepAlive));
            Assert.True(fromIms.TryTake(out var answer, 5000));
            Assert.Equal((int)IMSUdpMessageTypes.KeepAlive, answer.MessageType);
        }
        finally
        {
            client.Stop();
        }
        // After Stop, a published log message must not reach the server within 300 ms.
        bus.Publish(new LogMessage(LoggingLevel.Error, "after stop"));
        Assert.False(ims.Received.TryTake(out _, 300));
    }
}
