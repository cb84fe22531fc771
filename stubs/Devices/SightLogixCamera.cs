// Stand-in for a SightLogix SightSensor (a thermal camera that tracks objects itself and geo-locates them), as 012
// SightLogixCameraDriver reads it: HTTPS GET /cgi/metadata.cgi with HTTP Digest authentication (MD5, qop=auth),
// answered with a long XML body that is written as it happens: a CameraParameters message, then every 250 ms an
// ObjectStatus with each target's position, size, heading and speed, and every second a CameraStatus with the
// camera's position, bearing, pole height and field of view. Each message starts on a line of its own and ends on a
// line holding its closing tag. The targets move in straight lines from the camera at their headings and speeds.
// It makes a certificate authority and a certificate for 127.0.0.1 when it starts and writes the authority to
// AuthorityFile: the client's run must trust it (SSL_CERT_FILE=AuthorityFile for another process, or the CurrentUser
// Root store).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;

namespace Pelnetor.Stubs.Devices
{
    public sealed class SightLogixCamera : IDisposable
    {
        private const string Realm = "SightSensor";
        private const double MetresPerDegree = 111320;
        private readonly WebApplication _app;
        private readonly HashSet<string> _nonces = new HashSet<string>();
        private readonly DateTime _started = DateTime.UtcNow;
        private readonly CancellationTokenSource _stopping = new CancellationTokenSource();

        public SightLogixCamera(int port)
        {
            var certificate = Loopback.MakeCertificates("SightLogix", null, out var authority, out var authorityFile, out _);
            Authority = authority;
            AuthorityFile = authorityFile;
            _app = Loopback.StartKestrel(kestrel => kestrel.Listen(IPAddress.Loopback, port, listen => listen.UseHttps(certificate)), Handle);
            Port = Loopback.BoundPort(_app, "https");
        }

        public int Port { get; }

        public string UserName { get; set; } = "admin";
        public string Password { get; set; } = "admin";

        /// <summary>Where the camera stands, its bearing (degrees) and field of view (degrees).</summary>
        public double Latitude { get; set; } = 51.5913;
        public double Longitude { get; set; } = -1.3828;
        public double PoleHeight { get; set; } = 6;
        public double Pan { get; set; } = 45;
        public double Tilt { get; set; } = -5;
        public double FieldOfView { get; set; } = 32;

        /// <summary>The targets: id, start (metres east and north of the camera), heading (degrees) and speed (m/s).</summary>
        public List<(int Id, double East, double North, double Heading, double Speed)> Targets { get; } =
            new List<(int, double, double, double, double)> { (1, 100, 100, 45, 1.5), (2, 150, 50, 90, 1) };

        /// <summary>The certificate authority of the camera's certificate.</summary>
        public X509Certificate2 Authority { get; }

        /// <summary>The authority as a PEM file, to be trusted by the client's run.</summary>
        public string AuthorityFile { get; }

        /// <summary>Metadata requests refused for want of a good digest.</summary>
        public int Refused { get; private set; }

        public void Dispose()
        {
            _stopping.Cancel();
            _app.StopAsync().GetAwaiter().GetResult();
            File.Delete(AuthorityFile);
        }

        public override string ToString() => $"127.0.0.1:{Port}; authority: {AuthorityFile}";

        private async Task Handle(HttpContext context)
        {
            if (context.Request.Path != "/cgi/metadata.cgi")
            {
                context.Response.StatusCode = 404;
                return;
            }
            if (!Authorised(context.Request))
            {
                var nonce = Convert.ToHexString(RandomNumberGenerator.GetBytes(16));
                lock (_nonces) _nonces.Add(nonce);
                Refused++;
                context.Response.StatusCode = 401;
                context.Response.Headers["WWW-Authenticate"] = $"Digest realm=\"{Realm}\", qop=\"auth\", nonce=\"{nonce}\", algorithm=MD5";
                return;
            }
            Console.WriteLine("sightlogix: metadata stream opened");
            context.Response.ContentType = "text/xml";
            var output = context.Response.Body;
            var ci = CultureInfo.InvariantCulture;
            using var ended = CancellationTokenSource.CreateLinkedTokenSource(context.RequestAborted, _stopping.Token);
            async Task Write(string text)
            {
                await output.WriteAsync(Encoding.UTF8.GetBytes(text + "\n"), ended.Token);
                await output.FlushAsync(ended.Token);
            }
            try
            {
                await Write("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<Camera>");
                await Write($"<CameraParameters SerialNumber=\"SS-0001\">\n<MACAddress>00:00:00:00:00:01</MACAddress>\n<CameraName>Stand-in</CameraName>\n</CameraParameters>");
                for (var tick = 0; !ended.IsCancellationRequested; tick++)
                {
                    if (tick % 4 == 0)
                    {
                        await Write(string.Format(ci, "<CameraStatus Time=\"{0}\">\n<FOV>{1}</FOV>\n<Bearing><Pan>{2}</Pan><Tilt>{3}</Tilt><Yaw>0</Yaw></Bearing>\n" +
                            "<Position><Lat>{4}</Lat><Long>{5}</Long></Position>\n<PoleHeight>{6}</PoleHeight>\n<Alarm>false</Alarm>\n</CameraStatus>",
                            DateTimeOffset.UtcNow.ToUnixTimeSeconds(), FieldOfView, Pan, Tilt, Latitude, Longitude, PoleHeight));
                    }
                    await Write(ObjectStatus(tick, ci));
                    await Task.Delay(250, ended.Token);
                }
            }
            catch (Exception) { }
        }

        private string ObjectStatus(int frame, IFormatProvider ci)
        {
            var seconds = (DateTime.UtcNow - _started).TotalSeconds;
            var text = new StringBuilder();
            text.Append(string.Format(ci, "<ObjectStatus Frame=\"{0}\" Objects=\"{1}\">\n", frame, Targets.Count));
            foreach (var t in Targets)
            {
                var east = t.East + Math.Sin(t.Heading * Math.PI / 180) * t.Speed * seconds;
                var north = t.North + Math.Cos(t.Heading * Math.PI / 180) * t.Speed * seconds;
                var lat = Latitude + north / MetresPerDegree;
                var lon = Longitude + east / (MetresPerDegree * Math.Cos(Latitude * Math.PI / 180));
                text.Append(string.Format(ci, "<Object ID=\"{0}\" Alarmed=\"false\">\n<Entered>false</Entered>\n<Exited>false</Exited>\n" +
                    "<Size><Width>1.2</Width><Height>1.8</Height></Size>\n<Heading>{1}</Heading>\n<Speed>{2}</Speed>\n" +
                    "<Position><Lat>{3}</Lat><Long>{4}</Long><Elev>0</Elev></Position>\n</Object>\n", t.Id, t.Heading, t.Speed, lat, lon));
            }
            text.Append("</ObjectStatus>");
            return text.ToString();
        }

        // Digest (RFC 2617, MD5, qop=auth) against a nonce this camera handed out.
        private bool Authorised(HttpRequest request)
        {
            var header = request.Headers["Authorization"].ToString();
            if (!header.StartsWith("Digest ")) return false;
            var fields = header.Substring(7).Split(',')
                .Select(p => p.Trim().Split('=', 2)).Where(p => p.Length == 2)
                .ToDictionary(p => p[0], p => p[1].Trim('"'));
            string F(string name) => fields.TryGetValue(name, out var v) ? v : "";
            lock (_nonces)
                if (!_nonces.Contains(F("nonce"))) return false;
            string Md5(string s) => Convert.ToHexStringLower(MD5.HashData(Encoding.UTF8.GetBytes(s)));
            var ha1 = Md5($"{UserName}:{Realm}:{Password}");
            var ha2 = Md5($"{request.Method}:{F("uri")}");
            var expected = Md5($"{ha1}:{F("nonce")}:{F("nc")}:{F("cnonce")}:{F("qop")}:{ha2}");
            return F("username") == UserName && F("response") == expected;
        }
    }
}
