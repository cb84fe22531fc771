/*
 * Runs XmlTcpServerInterface with XmlClientConnectionHandler on a free loopback port. It checks
 * newline and NUL framing of incoming XML, sending of documents and raw bytes, the MaxClients
 * limit with zero taking every client, and a clean Stop. It also checks TLS that admits only
 * clients whose certificate fingerprint is listed. FreePort and SelfSigned are shared with
 * TcpClientTests. Each test waits for BoundAddress before connecting, because listening begins on
 * the server's accept thread.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Collections.Generic;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Pelnetor.SDK.Interfaces.Enums;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Pelnetor.SDK.Common.Networking;

namespace Pelnetor.SDK.Common.Tests;

/// <summary>J7: the XML TCP server with its client connections.</summary>
public class TcpServerTests
{
    /// <summary>
    /// Binds port 0 so the operating system picks a free port, reads the port number, then releases
    /// the port for the test to reuse.
    /// </summary>
    internal static int FreePort()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        var port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        return port;
    }

    private static StreamReader Reader(TcpClient client)
    {
        // The 5-second receive timeout turns a missing reply into an IOException instead of a
        // hang.
        client.ReceiveTimeout = 5000;
        return new StreamReader(client.GetStream(), Encoding.UTF8);
    }

    [Fact]
    public void XmlServer_ReceivesLines_SendsDocuments_AndLimitsClients()
    {
        var logger = new TestLogger();
        // MaxClients of 1 lets the test show a second client being turned away.
        var server = new XmlTcpServerInterface<XmlClientConnectionHandler, RawData>(logger, "test") { Port = FreePort(), MaxClients = 1 };
        var received = new BlockingCollection<string>();
        server.NewDataEvent += (_, e) => received.Add(Encoding.UTF8.GetString(e.Payload.Data));
        server.Start();
        Assert.True(SpinWait.SpinUntil(() => server.BoundAddress != null, 5000)); // the accept thread starts listening
        try
        {
            using var client = new TcpClient("127.0.0.1", server.Port);
            Assert.True(SpinWait.SpinUntil(() => server.Clients == 1, 5000));
            // The server binds on all interfaces, reported as 0.0.0.0.
            Assert.Equal($"0.0.0.0:{server.Port}", server.BoundAddress);

            // One message ends with a newline and the other with a NUL. Each must arrive as its
            // own payload without the terminator.
            client.GetStream().Write(Encoding.UTF8.GetBytes("<track id=\"1\"/>\n<track id=\"2\"/>\0"));
            Assert.True(received.TryTake(out var first, 5000));
            Assert.Equal("<track id=\"1\"/>", first);
            Assert.True(received.TryTake(out var second, 5000));
            Assert.Equal("<track id=\"2\"/>", second);

            var reader = Reader(client);
            // The document must arrive as one line holding just the element, with no XML
            // declaration before it.
            server.SendMessage(new XDocument(new XElement("alarm", new XAttribute("id", 7))));
            Assert.Equal("<alarm id=\"7\" />", reader.ReadLine());
            // Raw bytes are sent as given, so the newline comes from the array itself.
            server.SendMessage(new byte[] { (byte)'o', (byte)'k', (byte)'\n' });
            Assert.Equal("ok", reader.ReadLine());

            using var refused = new TcpClient("127.0.0.1", server.Port);
            // The second client gets end of stream at once, shown by a null line, and the client
            // count stays at 1.
            Assert.Null(Reader(refused).ReadLine());
            Assert.Equal(1, server.Clients);

            server.Stop();
            // Stop closes the connected client, so the reader sees end of stream. The accept
            // thread logs its stop with no handler exception.
            Assert.Null(reader.ReadLine());
            Assert.True(logger.WaitFor(l => l.Contains("Accept Thread Stopped")));
            Assert.DoesNotContain(logger.All, l => l.Contains("raised an exception"));
        }
        finally
        {
            // This call also runs when the body already stopped the server, so a failed assertion
            // still releases the port.
            server.Stop();
        }
    }

    [Fact]
    public void XmlServer_WithMaxClientsZero_TakesEveryClient()
    {
        // MaxClients 0 sets no limit, so both clients below are taken.
        var server = new XmlTcpServerInterface<XmlClientConnectionHandler, RawData>(new TestLogger(), "test") { Port = FreePort(), MaxClients = 0 };
        server.Start();
        Assert.True(SpinWait.SpinUntil(() => server.BoundAddress != null, 5000)); // the accept thread starts listening
        try
        {
            using var a = new TcpClient("127.0.0.1", server.Port);
            using var b = new TcpClient("127.0.0.1", server.Port);
            Assert.True(SpinWait.SpinUntil(() => server.Clients == 2, 5000));
        }
        finally
        {
            server.Stop();
        }
    }

    internal static X509Certificate2 SelfSigned(string name)
    {
        // A 2048-bit RSA key signs with SHA-256 and PKCS#1 padding. The enhanced key usage lists
        // both server and client authentication, so one helper serves both sides. Validity runs
        // from a day before to a day after creation, so the certificate is valid at once.
        using var key = RSA.Create(2048);
        var request = new CertificateRequest("CN=" + name, key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        request.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension(new OidCollection { new Oid("1.3.6.1.5.5.7.3.1"), new Oid("1.3.6.1.5.5.7.3.2") }, false));
        return request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(1));
    }

    /// <summary>
    /// Trusts any server certificate and always presents the given client certificate. Returns true
    /// once the handshake and a newline-ended "&lt;hello/&gt;" are written, and false on
    /// IOException or AuthenticationException.
    /// </summary>
    private static bool SendOverTls(int port, X509Certificate2 clientCertificate)
    {
        using var client = new TcpClient("127.0.0.1", port);
        using var ssl = new SslStream(client.GetStream(), false, (_, _, _, _) => true);
        try
        {
            ssl.AuthenticateAsClient(new SslClientAuthenticationOptions
            {
                TargetHost = "127.0.0.1",
                ClientCertificates = new X509CertificateCollection { clientCertificate },
                LocalCertificateSelectionCallback = (_, _, _, _, _) => clientCertificate
            });
            ssl.Write(Encoding.UTF8.GetBytes("<hello/>\n"));
            ssl.Flush();
            return true;
        }
        catch (Exception e) when (e is IOException or System.Security.Authentication.AuthenticationException)
        {
            return false;
        }
    }

    [Fact]
    public void XmlServer_OverTls_TakesOnlyClientsWithAListedFingerprint()
    {
        using var serverCertificate = SelfSigned("server");
        using var known = SelfSigned("known");
        using var stranger = SelfSigned("stranger");
        // The fingerprint list holds the Base64 SHA-256 hash of the known certificate's raw bytes.
        var server = new XmlTcpServerInterface<XmlClientConnectionHandler, RawData>(new TestLogger(), "tls")
        {
            Port = FreePort(), Certificate = serverCertificate, AuthenticationType = TLSAuthenticationTypes.Fingerprint,
            ClientFingerprints = new List<string> { Convert.ToBase64String(SHA256.HashData(known.RawData)) }
        };
        var received = new BlockingCollection<string>();
        server.NewDataEvent += (_, e) => received.Add(Encoding.UTF8.GetString(e.Payload.Data));
        server.Start();
        Assert.True(SpinWait.SpinUntil(() => server.BoundAddress != null, 5000)); // the accept thread starts listening
        try
        {
            Assert.True(SendOverTls(server.Port, known));
            Assert.True(received.TryTake(out var text, 5000));
            Assert.Equal("<hello/>", text);

            // The stranger's result is not asserted; what counts is that no data event arrives
            // from it within 500 ms.
            SendOverTls(server.Port, stranger);
            Assert.False(received.TryTake(out _, 500));
        }
        finally
        {
            server.Stop();
        }
    }
}
