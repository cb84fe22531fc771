using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Pelnetor.SDK.IMS.Shared.Network;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;
using Pelnetor.Stubs.Devices;

namespace Pelnetor.SDK.IMS.Shared.Tests;

internal sealed class RecordingLogger : ILogger
{
    /// <summary>
    /// Holds the message and level of each Log call in arrival order; source and id are dropped.
    /// </summary>
    public ConcurrentQueue<(string Message, LoggingLevel Level)> Entries { get; } = new();
    public long MaxFileSize { get; set; }
    public int MaxArchiveFiles { get; set; }
    public LoggingLevel MinLoggingLevel { get; set; }
    public Guid SourceId { get; set; }
    public void Log(string msg, object messageSource, LoggingLevel level = LoggingLevel.Info, Guid uniqueId = default) => Entries.Enqueue((msg, level));
}

internal sealed class TestUdpServer : IMSUdpServer
{
    /// <summary>
    /// Turns any error the server would log into a test failure.
    /// </summary>
    protected override void LogError(string message) => throw new Xunit.Sdk.XunitException(message);
}

public class UdpTests
{
    private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(5);

    /// <summary>
    /// Binds port 0 on loopback to get a free port number, which is released when the probe is
    /// disposed.
    /// </summary>
    private static ushort FreeUdpPort()
    {
        using var probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
        return (ushort)((IPEndPoint)probe.Client.LocalEndPoint).Port;
    }

    [Fact]
    public async Task ServerAndClient_ExchangeFramesOnLoopback()
    {
        var port = FreeUdpPort();
        var server = new TestUdpServer();
        var logger = new RecordingLogger();
        var client = new WitnessIMSUdpClient(logger);
        server.Start(port);
        client.Connect(port);
        try
        {
            var log = UdpMessagingHelper.CreateLoggingMessage(Guid.NewGuid(), IMSLoggingLevel.Info, DateTime.UtcNow, "radar-1", "up").ToRawData();
            await client.SendDataAsync(log).WaitAsync(Timeout);
            // The server must hand back exactly the bytes the client sent.
            Assert.Equal(log.ToArray(), (await server.ReceiveDataAsync().WaitAsync(Timeout)).ToArray());

            // A TrackerRestart frame with no payload now goes the other way, from server to
            // client, and only its message type is compared.
            var restart = new IMSUdpMessage(Guid.NewGuid(), (int)IMSUdpMessageTypes.TrackerRestart).ToRawData();
            await server.SendDataAsync(restart).WaitAsync(Timeout);
            var reply = new IMSUdpMessage((await client.ReceiveDataAsync().WaitAsync(Timeout)).Span);
            Assert.Equal((int)IMSUdpMessageTypes.TrackerRestart, reply.MessageType);
            Assert.Empty(logger.Entries);
        }
        finally
        {
            client.Stop();
            server.Stop();
        }
    }

    [Fact]
    public async Task Client_NoServerListening_ReceiveReturnsEmptyWithoutLoggingAnError()
    {
        var logger = new RecordingLogger();
        var client = new WitnessIMSUdpClient(logger);
        // Nothing listens on this free port, so the receive must still finish empty within the
        // timeout and leave the logger empty.
        client.Connect(FreeUdpPort());
        try
        {
            await client.SendDataAsync(new byte[] { 1, 2, 3 }).WaitAsync(Timeout);

            Assert.True((await client.ReceiveDataAsync().WaitAsync(Timeout)).IsEmpty);
            Assert.Empty(logger.Entries);
        }
        finally
        {
            client.Stop();
        }
    }
}

public class TcpTests
{
    private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(5);

    [Fact]
    public async Task TcpClient_SendsFramesToImsService_AndReceivesItsKeepAlive()
    {
        using var ims = new ImsServer(0);
        var client = new WitnessIMSTcpClient(new RecordingLogger());
        client.Connect((ushort)ims.Port);
        try
        {
            var log = UdpMessagingHelper.CreateLoggingMessage(Guid.NewGuid(), IMSLoggingLevel.Error, DateTime.UtcNow, "radar-1", "link lost").ToRawData();
            await client.SendDataAsync(log).WaitAsync(Timeout);
            Assert.True(ims.Received.TryTake(out var got, Timeout));
            Assert.Equal(log.ToArray(), got);

            await client.SendDataAsync(new IMSUdpMessage(Guid.Empty, (byte)IMSCommandTypes.KeepAliveReq).ToRawData()).WaitAsync(Timeout);
            // Task.Run keeps the 5 s timeout in force even if ReceiveDataAsync blocks before it
            // returns its task.
            var reply = await Task.Run(client.ReceiveDataAsync).WaitAsync(Timeout);
            Assert.Equal((int)IMSUdpMessageTypes.KeepAlive, new IMSUdpMessage(reply.Span).MessageType);
        }
        finally
        {
            client.Stop();
        }

        // After Stop, a receive returns an empty result instead of waiting.
        Assert.True((await client.ReceiveDataAsync().WaitAsync(Timeout)).IsEmpty);
    }

    [Fact]
    public async Task TcpClient_NoService_LogsErrorAndSendCompletes()
    {
        int port;
        using (var ims = new ImsServer(0)) port = ims.Port;
        var logger = new RecordingLogger();
        var client = new WitnessIMSTcpClient(logger);

        client.Connect((ushort)port);
        // The send must still complete within the timeout, and the failed connection must be
        // logged at Error.
        await client.SendDataAsync(new byte[] { 1 }).WaitAsync(Timeout);
        client.Stop();

        Assert.Contains(logger.Entries, e => e.Level == LoggingLevel.Error);
    }
}
