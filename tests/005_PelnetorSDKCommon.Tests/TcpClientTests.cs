/*
 * Runs TCPClient against real loopback listeners through LineClient, a newline-framed subclass.
 * LineClient puts each received line into Lines and each log message into Trace. The tests cover
 * plain and TLS exchanges and reconnecting after the server drops. They also cover the retry
 * machine when Disconnect comes during a retry wait, and when Connect is called again after the
 * retry limit stopped it. Two tests count retry steps by matching text in Trace.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using Pelnetor.SDK.Common.Networking;
using Pelnetor.SDK.Common.StateMachine;

namespace Pelnetor.SDK.Common.Tests;

/// <summary>J6: the reconnecting TCP/TLS client and its connection state machine.</summary>
public class TcpClientTests
{
    /// <summary>A newline text client in the manner of 012's Vision360TCPClient.</summary>
    private sealed class LineClient : TCPClient<RawData>
    {
        public BlockingCollection<string> Lines { get; } = new();
        /// <summary>
        /// Each log message is stored with a seconds and milliseconds stamp.
        /// DisconnectWhileRetrying joins the stamped messages into its failure message to show the
        /// sequence.
        /// </summary>
        public ConcurrentQueue<string> Trace { get; } = new();

        /// <summary>
        /// Each received payload is decoded as UTF-8 into one entry of Lines.
        /// </summary>
        public LineClient() => OnData += (_, e) => Lines.Add(Encoding.UTF8.GetString(e.Payload.Data));

        /// <summary>
        /// The newline added here is the framing that the test's ReadLine and the server side read
        /// by.
        /// </summary>
        public void Send(string line) => SendData(new RawData(Encoding.UTF8.GetBytes(line + "\n")));

        /// <summary>
        /// Reads one byte at a time until '\n' and returns the bytes before it. A null stream or a
        /// zero-byte read, meaning the peer closed, throws IOException instead of returning a
        /// partial line.
        /// </summary>
        protected override RawData ExtractFromStream()
        {
            var line = new List<byte>();
            var one = new byte[1];
            while (true)
            {
                if (ClientStream == null || ClientStream.Read(one, 0, 1) == 0) throw new IOException("closed");
                if (one[0] == '\n') return new RawData(line.ToArray());
                line.Add(one[0]);
            }
        }

        protected override bool HandleData(RawData message) => false;

        protected override void Log(string msg) => Trace.Enqueue(DateTime.UtcNow.ToString("ss.fff ") + msg);
    }

    /// <summary>
    /// Waits up to 5 seconds for the client's connection. Without a certificate it returns the
    /// plain network stream; with one, it returns an SslStream already authenticated as server.
    /// </summary>
    private static Stream Accept(TcpListener listener, X509Certificate2 certificate = null)
    {
        var task = listener.AcceptTcpClientAsync();
        Assert.True(task.Wait(5000));
        Stream stream = task.Result.GetStream();
        if (certificate == null) return stream;
        var ssl = new SslStream(stream);
        ssl.AuthenticateAsServer(certificate);
        return ssl;
    }

    private static string ReadLine(Stream stream)
    {
        // The 5-second read timeout makes a missing line fail the test instead of hanging it.
        // leaveOpen keeps the stream usable after the reader is dropped.
        stream.ReadTimeout = 5000;
        return new StreamReader(stream, Encoding.UTF8, false, 1, true).ReadLine();
    }

    [Fact]
    public void Client_ExchangesLines_AndReconnectsWhenTheServerDrops()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = (ushort)((IPEndPoint)listener.LocalEndpoint).Port;
        var client = new LineClient();
        client.Connect("127.0.0.1", port, 1000, 5000, 100, 0);
        try
        {
            var first = Accept(listener);
            first.Write(Encoding.UTF8.GetBytes("HELLO VERSION 1\n"));
            Assert.True(client.Lines.TryTake(out var line, 5000));
            Assert.Equal("HELLO VERSION 1", line);
            client.Send("PING");
            Assert.Equal("PING", ReadLine(first));

            // Closing the first server stream ends the client's read, and the client must connect
            // again on its own, accepted as the second stream.
            first.Dispose();
            var second = Accept(listener);
            // The test waits until Connected is true so the send goes over the new connection.
            Assert.True(SpinWait.SpinUntil(() => client.Connected, 5000));
            client.Send("AGAIN");
            Assert.Equal("AGAIN", ReadLine(second));
        }
        finally
        {
            client.Disconnect();
            listener.Stop();
        }
    }

    [Fact]
    public void Client_TalksTls_WithASelfSignedServerCertificate()
    {
        using var certificate = TcpServerTests.SelfSigned("127.0.0.1");
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        // Server verification is off, so the client accepts the self-signed certificate.
        var client = new LineClient { UseTLS = true, VerifyServerCertificate = false };
        client.Connect("127.0.0.1", (ushort)((IPEndPoint)listener.LocalEndpoint).Port, 1000, 5000, 100, 0);
        try
        {
            var server = Accept(listener, certificate);
            server.Write(Encoding.UTF8.GetBytes("HELLO\n"));
            Assert.True(client.Lines.TryTake(out var line, 5000));
            Assert.Equal("HELLO", line);
            client.Send("SECRET");
            Assert.Equal("SECRET", ReadLine(server));
        }
        finally
        {
            client.Disconnect();
            listener.Stop();
        }
    }

    [Fact]
    public void DisconnectWhileRetrying_LetsALaterConnectSucceed()
    {
        // No listener runs on this port yet, so the first connection attempts are refused.
        var port = (ushort)TcpServerTests.FreePort();

        var client = new LineClient();
        client.Connect("127.0.0.1", port, 500, 5000, 200, 0);
        Thread.Sleep(300); // refused, now waiting to retry
        client.Disconnect();
        Thread.Sleep(1000); // the machine stops 250 ms after reaching Disconnected

        // The listener opens only after Disconnect and the stop delay, so success proves the later
        // Connect restarted the machine.
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        try
        {
            client.Connect("127.0.0.1", port, 500, 5000, 200, 0);
            // The stamped Trace lines become the assertion message, showing the state sequence if
            // no connection arrives.
            Assert.True(listener.AcceptTcpClientAsync().Wait(5000), string.Join(" | ", client.Trace));
            Assert.True(SpinWait.SpinUntil(() => client.Connected, 5000));
        }
        finally
        {
            client.Disconnect();
            listener.Stop();
        }
    }

    [Fact]
    public void ConnectAfterTheRetryLimitWasReached_RetriesAgain()
    {
        var port = (ushort)TcpServerTests.FreePort();

        var client = new LineClient();
        try
        {
            client.Connect("127.0.0.1", port, 500, 5000, 100, 2);
            // With a limit of 2 and no listener, the machine logs its retry-limit stop once. A
            // second Connect must run it again to a second stop.
            Assert.True(SpinWait.SpinUntil(() => client.Trace.Count(l => l.Contains("Stop,_retryLimit")) == 1, 5000));
            client.Connect("127.0.0.1", port, 500, 5000, 100, 2);
            Assert.True(SpinWait.SpinUntil(() => client.Trace.Count(l => l.Contains("Stop,_retryLimit")) == 2, 5000));
            // Two retry timer events per Connect, four in all, show the limit of 2 was applied
            // afresh after the second Connect.
            Assert.Equal(4, client.Trace.Count(l => l.EndsWith("RetryTimerHandler")));
        }
        finally
        {
            client.Disconnect();
        }
    }
}
