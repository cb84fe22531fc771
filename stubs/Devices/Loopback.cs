// Plumbing shared by the stand-ins (not a device): a free loopback port for the listeners that cannot bind port 0
// themselves, an HttpListener loop for the HTTP ones, and for the HTTPS ones a certificate authority with a server
// certificate for 127.0.0.1, made at run time, and a Kestrel server on 127.0.0.1 that leaves Ctrl+C and SIGTERM to
// the program running it.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Server.Kestrel.Core;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace Pelnetor.Stubs.Devices
{
    internal static class Loopback
    {
        public static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>Starts an HttpListener on the prefix and hands each request to handle, on a task of its own.</summary>
        public static HttpListener ServeHttp(string prefix, Action<HttpListenerContext> handle)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Task.Run(async () =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = await listener.GetContextAsync();
                    }
                    catch (Exception)
                    {
                        return;
                    }
                    _ = Task.Run(() => handle(context));
                }
            });
            return listener;
        }

        /// <summary>
        /// Makes a certificate authority and a server certificate for 127.0.0.1 (and localhost) that it signs, and writes
        /// the authority to a PEM file that the client's run must trust (SSL_CERT_FILE for another process, or the
        /// CurrentUser Root store). With a revocationUrl the certificate names it, and revocationList is the authority's
        /// empty list to be served there.
        /// </summary>
        public static X509Certificate2 MakeCertificates(string device, string revocationUrl, out X509Certificate2 authority, out string authorityFile, out byte[] revocationList)
        {
            var now = DateTimeOffset.UtcNow;
            using var authorityKey = RSA.Create(2048);
            var authorityRequest = new CertificateRequest($"CN=Pelnetor {device} stand-in authority {Guid.NewGuid():N}", authorityKey, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            authorityRequest.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, false, 0, true));
            authorityRequest.CertificateExtensions.Add(new X509KeyUsageExtension(X509KeyUsageFlags.KeyCertSign | X509KeyUsageFlags.CrlSign, true));
            authorityRequest.CertificateExtensions.Add(new X509SubjectKeyIdentifierExtension(authorityRequest.PublicKey, false));
            using var signer = authorityRequest.CreateSelfSigned(now.AddDays(-1), now.AddDays(30));
            authority = X509CertificateLoader.LoadCertificate(signer.RawData);
            revocationList = new CertificateRevocationListBuilder().Build(signer, 1, now.AddDays(30), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1, now.AddDays(-1));
            authorityFile = Path.Combine(Path.GetTempPath(), $"pelnetor-{device.ToLowerInvariant()}-authority-{Environment.ProcessId}-{Guid.NewGuid():N}.pem");
            File.WriteAllText(authorityFile, authority.ExportCertificatePem());

            using var key = RSA.Create(2048);
            var request = new CertificateRequest("CN=127.0.0.1", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            var names = new SubjectAlternativeNameBuilder();
            names.AddIpAddress(IPAddress.Loopback);
            names.AddDnsName("localhost");
            request.CertificateExtensions.Add(names.Build());
            request.CertificateExtensions.Add(new X509KeyUsageExtension(X509KeyUsageFlags.DigitalSignature | X509KeyUsageFlags.KeyEncipherment, true));
            request.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension(new OidCollection { new Oid("1.3.6.1.5.5.7.3.1") }, false));
            request.CertificateExtensions.Add(X509AuthorityKeyIdentifierExtension.CreateFromCertificate(signer, true, false));
            if (revocationUrl != null)
                request.CertificateExtensions.Add(CertificateRevocationListBuilder.BuildCrlDistributionPointExtension(new[] { revocationUrl }));
            using var signed = request.Create(signer, now.AddDays(-1), now.AddDays(30), RandomNumberGenerator.GetBytes(8));
            using var withKey = signed.CopyWithPrivateKey(key);
            // Kestrel wants the key in a form it can use on every platform: round-trip through PKCS#12.
            return X509CertificateLoader.LoadPkcs12(withKey.Export(X509ContentType.Pfx), null);
        }

        /// <summary>Starts a Kestrel server on the endpoints that listen sets, answering every request with handle.</summary>
        public static WebApplication StartKestrel(Action<KestrelServerOptions> listen, RequestDelegate handle)
        {
            var builder = WebApplication.CreateSlimBuilder();
            builder.Logging.ClearProviders();
            builder.Services.AddSingleton<IHostLifetime, NoSignals>();
            builder.WebHost.ConfigureKestrel(listen);
            var app = builder.Build();
            app.Run(handle);
            app.StartAsync().GetAwaiter().GetResult();
            return app;
        }

        /// <summary>The port the server bound for the scheme ("http" or "https").</summary>
        public static int BoundPort(WebApplication app, string scheme) =>
            app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.Select(a => new Uri(a)).First(u => u.Scheme == scheme).Port;

        private sealed class NoSignals : IHostLifetime
        {
            public Task WaitForStartAsync(CancellationToken cancellationToken) => Task.CompletedTask;

            public Task StopAsync(CancellationToken cancellationToken) => Task.CompletedTask;
        }
    }
}
