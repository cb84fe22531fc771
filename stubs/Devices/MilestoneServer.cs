// Stand-in for a Milestone XProtect video management system, as 012 MilestoneInterface talks to it (SOAP 1.1):
// the management server (ServerCommandService: Login, GetConfiguration, Logout) over HTTPS on 127.0.0.1:443, the
// port 012 BasicConnection fixes, with Basic authentication, and one recorder on 127.0.0.1 over HTTP serving the
// recorder command service (PTZ moves, driver commands, position) and the recorder status service (current device
// status). It makes a certificate authority and a server certificate for 127.0.0.1 when it starts and writes the
// authority to AuthorityFile: the client's run must trust it (SSL_CERT_FILE=AuthorityFile for another process, or
// the CurrentUser Root store). Tokens live TimeToLive (plus 10 s grace) and are renewed by a Login that carries the
// current one. Each camera keeps its PTZ position (pan and tilt -1..1, zoom 0..1) and drifts at the speeds of a
// PTZMoveStart until PTZMoveStop.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;

namespace Pelnetor.Stubs.Devices
{
    public sealed class MilestoneServer : IDisposable
    {
        private const string Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private const string ServerNs = "http://videoos.net/2/XProtectCSServerCommand";
        private const string RecorderNs = "http://videoos.net/2/XProtectCSRecorderCommand";
        private const string StatusNs = "http://videoos.net/2/XProtectCSRecorderStatus2";
        private static readonly TimeSpan Grace = TimeSpan.FromSeconds(10);
        /// <summary>
        /// Every camera turns at this one rate: a PTZMoveStart with pan movement 1 and pan speed
        /// 0.5 moves pan by 0.5 * 0.2 = 0.1 a second, so from 0 it reaches 0.4 after 4 s.
        /// </summary>
        private const double UnitsPerSecond = 0.2; // how far a speed of 1 moves an axis in a second
        // .NET caches a downloaded list on disk: each authority gets a URL of its own.
        private readonly string _revocationListPath = $"/pki/{Guid.NewGuid():N}.crl";
        private readonly WebApplication _app;
        private readonly byte[] _revocationList;
        private readonly object _sync = new object();
        private readonly Dictionary<string, DateTime> _tokens = new Dictionary<string, DateTime>();
        private readonly List<(string CurrentToken, string NewToken)> _logins = new List<(string, string)>();

        public MilestoneServer(int recorderPort, int managementPort = 443)
        {
            // The certificate names the recorder port (its revocation list is served there), so it is chosen first.
            Port = recorderPort == 0 ? Loopback.FreePort() : recorderPort;
            // The client checks revocation online: the recorder serves the authority's empty list.
            var certificate = Loopback.MakeCertificates("Milestone", $"http://127.0.0.1:{Port}{_revocationListPath}", out var authority, out var authorityFile, out _revocationList);
            Authority = authority;
            AuthorityFile = authorityFile;
            _app = Loopback.StartKestrel(kestrel =>
            {
                kestrel.Listen(IPAddress.Loopback, managementPort, listen => listen.UseHttps(certificate));
                kestrel.Listen(IPAddress.Loopback, Port);
            }, Handle);
            ManagementPort = Loopback.BoundPort(_app, "https");
            Cameras[Guid.NewGuid()] = new Camera { Name = "Camera 1" };
        }

        /// <summary>The recorder's HTTP port (command and status services).</summary>
        public int Port { get; }

        public int ManagementPort { get; }

        public string UserName { get; set; } = "admin";

        public string Password { get; set; } = "admin";

        public TimeSpan TimeToLive { get; set; } = TimeSpan.FromHours(1);

        /// <summary>The certificate authority of the management server's certificate.</summary>
        public X509Certificate2 Authority { get; }

        /// <summary>The authority as a PEM file, to be trusted by the client's run.</summary>
        public string AuthorityFile { get; }

        /// <summary>The recorder's cameras by device id.</summary>
        public Dictionary<Guid, Camera> Cameras { get; } = new Dictionary<Guid, Camera>();

        /// <summary>Every login: the token it carried ("" for a new session) and the token it got.</summary>
        public List<(string CurrentToken, string NewToken)> Logins
        {
            get { lock (_sync) return _logins.ToList(); }
        }

        public class Camera
        {
            public string Name { get; set; }
            public double Pan { get; set; }
            public double Tilt { get; set; }
            public double Zoom { get; set; }
            public double PanSpeed { get; set; }
            public double TiltSpeed { get; set; }
            public double ZoomSpeed { get; set; }
            internal DateTime Moved { get; set; } = DateTime.UtcNow;
        }

        private async Task Handle(HttpContext context)
        {
            var path = context.Request.Path.Value ?? "";
            string reply;
            var status = 200;
            try
            {
                if (context.Request.IsHttps && !Authorised(context.Request.Headers.Authorization.ToString()))
                {
                    context.Response.StatusCode = 401;
                    context.Response.Headers.WWWAuthenticate = "Basic realm=\"ManagementServer\"";
                    return;
                }
                if (!context.Request.IsHttps && path == _revocationListPath)
                {
                    context.Response.ContentType = "application/pkix-crl";
                    await context.Response.Body.WriteAsync(_revocationList);
                    return;
                }
                var request = await XDocument.LoadAsync(context.Request.Body, LoadOptions.None, default);
                var operation = request.Root.Element(XName.Get("Body", Soap)).Elements().First();
                lock (_sync)
                {
                    reply = context.Request.IsHttps && path.Equals("/ManagementServer/ServerCommandService.svc", StringComparison.OrdinalIgnoreCase) ? Management(operation)
                        : !context.Request.IsHttps && path.Equals("/RecorderCommandService/RecorderCommandService.asmx", StringComparison.OrdinalIgnoreCase) ? Recorder(operation)
                        : !context.Request.IsHttps && path.Equals("/recorderstatusservice/recorderstatusservice2.asmx", StringComparison.OrdinalIgnoreCase) ? RecorderStatus(operation)
                        : throw new InvalidOperationException($"No service at {path}");
                }
            }
            catch (Exception e)
            {
                status = 500;
                reply = $"<s:Fault><faultcode>s:Client</faultcode><faultstring xml:lang=\"en\">{WebUtility.HtmlEncode(e.Message)}</faultstring></s:Fault>";
            }
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/xml; charset=utf-8";
            await context.Response.WriteAsync($"<s:Envelope xmlns:s=\"{Soap}\"><s:Body>{reply}</s:Body></s:Envelope>");
        }

        private bool Authorised(string header)
        {
            if (!header.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
                return false;
            var pair = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6).Trim()));
            return pair == $"{UserName}:{Password}";
        }

        private string Management(XElement operation)
        {
            switch (operation.Name.LocalName)
            {
                case "Login":
                    var current = Text(operation, "currentToken") ?? "";
                    if (current != "")
                    {
                        CheckToken(current);
                        _tokens.Remove(current);
                    }
                    var token = $"TOKEN#{Guid.NewGuid()}#";
                    _tokens[token] = DateTime.UtcNow + TimeToLive;
                    _logins.Add((current, token));
                    return $"<LoginResponse xmlns=\"{ServerNs}\"><LoginResult><RegistrationTime>{DateTime.UtcNow:o}</RegistrationTime>" +
                           $"<TimeToLive><MicroSeconds>{(long)TimeToLive.TotalMilliseconds * 1000}</MicroSeconds></TimeToLive>" +
                           $"<TimeToLiveLimited>true</TimeToLiveLimited><Token>{token}</Token></LoginResult></LoginResponse>";
                case "GetConfiguration":
                    CheckToken(Text(operation, "token"));
                    var cameras = string.Concat(Cameras.Select(c => $"<CameraInfo><DeviceId>{c.Key}</DeviceId><Name>{WebUtility.HtmlEncode(c.Value.Name)}</Name></CameraInfo>"));
                    return $"<GetConfigurationResponse xmlns=\"{ServerNs}\"><GetConfigurationResult><Recorders><RecorderInfo><Cameras>{cameras}</Cameras>" +
                           "<HostName>127.0.0.1</HostName></RecorderInfo></Recorders></GetConfigurationResult></GetConfigurationResponse>";
                case "Logout":
                    _tokens.Remove(Text(operation, "currentToken") ?? "");
                    return $"<LogoutResponse xmlns=\"{ServerNs}\"/>";
                default:
                    throw new InvalidOperationException($"{operation.Name.LocalName} is not supported");
            }
        }

        private string Recorder(XElement operation)
        {
            CheckToken(Text(operation, "token"));
            var camera = Find(Text(operation, "deviceId"));
            // A camera's position only moves when a recorder call names it, so the values in
            // Cameras lag behind a running move until the next such call.
            Drift(camera);
            var name = operation.Name.LocalName;
            switch (name)
            {
                case "PTZMoveStart":
                    var args = Child(operation, "ptzArgs");
                    camera.PanSpeed = Pair(args, "movement", "pan") * Pair(args, "speed", "pan");
                    camera.TiltSpeed = Pair(args, "movement", "tilt") * Pair(args, "speed", "tilt");
                    camera.ZoomSpeed = Pair(args, "movement", "zoom") * Pair(args, "speed", "zoom");
                    break;
                case "PTZMoveStop":
                    camera.PanSpeed = camera.TiltSpeed = camera.ZoomSpeed = 0;
                    break;
                case "PTZMoveAbsolute":
                    var position = Child(operation, "ptzArgs");
                    MoveTo(camera, Pair(position, "movement", "pan", camera.Pan), Pair(position, "movement", "tilt", camera.Tilt), Pair(position, "movement", "zoom", camera.Zoom));
                    break;
                case "SendDriverCommand": // the recorder hands it to the camera's driver; nothing here to keep
                    break;
                case "PTZGetAbsolutePosition":
                    return $"<PTZGetAbsolutePositionResponse xmlns=\"{RecorderNs}\"><PTZGetAbsolutePositionResult>" +
                           $"{Movement("pan", camera.Pan)}{Movement("tilt", camera.Tilt)}{Movement("zoom", camera.Zoom)}" +
                           "</PTZGetAbsolutePositionResult></PTZGetAbsolutePositionResponse>";
                default:
                    throw new InvalidOperationException($"{name} is not supported");
            }
            return $"<{name}Response xmlns=\"{RecorderNs}\"/>";
        }

        private string RecorderStatus(XElement operation)
        {
            if (operation.Name.LocalName != "GetCurrentDeviceStatus")
                throw new InvalidOperationException($"{operation.Name.LocalName} is not supported");
            CheckToken(Text(operation, "token"));
            var ids = Child(operation, "deviceIds")?.Elements().Select(e => e.Value) ?? Enumerable.Empty<string>();
            // Device status is fixed: each known camera is enabled and started with every error
            // flag, Recording and Motion false, and Time is the moment of the request; ids that do
            // not parse or name no camera are left out of the array instead of failing the call.
            var statuses = ids.Where(id => Guid.TryParse(id, out var guid) && Cameras.ContainsKey(guid)).Select(id =>
                $"<CameraDeviceStatus><Time>{DateTime.UtcNow:o}</Time><DeviceId>{id}</DeviceId><IsChange>false</IsChange><Enabled>true</Enabled>" +
                "<Started>true</Started><Error>false</Error><ErrorNotLicensed>false</ErrorNotLicensed><ErrorNoConnection>false</ErrorNoConnection>" +
                "<Recording>false</Recording><DbMoveInProgress>false</DbMoveInProgress><ErrorOverflow>false</ErrorOverflow>" +
                "<ErrorWritingGop>false</ErrorWritingGop><DbRepairInProgress>false</DbRepairInProgress><Motion>false</Motion></CameraDeviceStatus>");
            return $"<GetCurrentDeviceStatusResponse xmlns=\"{StatusNs}\"><GetCurrentDeviceStatusResult>" +
                   $"<CameraDeviceStatusArray>{string.Concat(statuses)}</CameraDeviceStatusArray></GetCurrentDeviceStatusResult></GetCurrentDeviceStatusResponse>";
        }

        private void CheckToken(string token)
        {
            if (token == null || !_tokens.TryGetValue(token, out var expires) || DateTime.UtcNow > expires + Grace)
                throw new InvalidOperationException("The token is not valid");
        }

        private Camera Find(string deviceId)
        {
            return Guid.TryParse(deviceId, out var id) && Cameras.TryGetValue(id, out var camera) ? camera : throw new InvalidOperationException("No such device");
        }

        private static void Drift(Camera camera)
        {
            var seconds = (DateTime.UtcNow - camera.Moved).TotalSeconds * UnitsPerSecond;
            MoveTo(camera, camera.Pan + camera.PanSpeed * seconds, camera.Tilt + camera.TiltSpeed * seconds, camera.Zoom + camera.ZoomSpeed * seconds);
        }

        private static void MoveTo(Camera camera, double pan, double tilt, double zoom)
        {
            camera.Pan = Math.Clamp(pan, -1, 1);
            camera.Tilt = Math.Clamp(tilt, -1, 1);
            camera.Zoom = Math.Clamp(zoom, 0, 1);
            camera.Moved = DateTime.UtcNow;
        }

        private static string Movement(string name, double value) =>
            $"<movement><name>{name}</name><value>{value.ToString("R", CultureInfo.InvariantCulture)}</value></movement>";

        private static double Pair(XElement args, string list, string name, double otherwise = 0)
        {
            var pair = args?.Elements().FirstOrDefault(e => e.Name.LocalName == list && Text(e, "name") == name);
            return pair == null ? otherwise : double.Parse(Text(pair, "value"), CultureInfo.InvariantCulture);
        }

        private static XElement Child(XElement parent, string name) => parent?.Elements().FirstOrDefault(e => e.Name.LocalName == name);

        private static string Text(XElement parent, string name) => Child(parent, name)?.Value;

        public void Dispose()
        {
            _app.StopAsync().GetAwaiter().GetResult();
            ((IDisposable)_app).Dispose();
            File.Delete(AuthorityFile);
        }

        public override string ToString() => $"127.0.0.1:{ManagementPort} (management, HTTPS), recorder 127.0.0.1:{Port}; cameras: " +
                                             string.Join(", ", Cameras.Select(c => $"{c.Key} {c.Value.Name}")) + $"; authority: {AuthorityFile}";
    }
}
