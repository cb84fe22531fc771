// Stand-in for an ONVIF PTZ camera, as 012 DeviceManager (WCF, SOAP 1.2 over HTTP, no WS-Addressing) talks to it:
// the device (/onvif/device_service), media (/onvif/media_service) and PTZ (/onvif/ptz_service) services on
// 127.0.0.1. It keeps the PTZ position (generic spaces: pan/tilt -1..1, zoom 0..1), moves it on AbsoluteMove and
// GotoPreset, drifts it at the ContinuousMove velocity until Stop, and keeps the state of its auxiliaries
// ("tt:Wiper|On" sets Wiper to On). The WS-Security header is not checked. Unknown operations, presets and
// auxiliaries get a SOAP fault.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace Pelnetor.Stubs.Devices
{
    /// <summary>
    /// Answers SOAP requests for the device, media and PTZ services from one PTZ state kept under a
    /// lock, and brings any ContinuousMove drift up to date before each answer. Unlike a real ONVIF
    /// camera, it checks no credentials and needs no particular service path for an operation.
    /// </summary>
    public sealed class OnvifDevice : IDisposable
    {
        private const string Env = "http://www.w3.org/2003/05/soap-envelope", Tt = "http://www.onvif.org/ver10/schema";
        private const string Tds = "http://www.onvif.org/ver10/device/wsdl", Trt = "http://www.onvif.org/ver10/media/wsdl", Tptz = "http://www.onvif.org/ver20/ptz/wsdl";
        private const string PanTiltSpace = "http://www.onvif.org/ver10/tptz/PanTiltSpaces/PositionGenericSpace";
        private const string ZoomSpace = "http://www.onvif.org/ver10/tptz/ZoomSpaces/PositionGenericSpace";
        private const double UnitsPerSecond = 0.2; // how far a velocity of 1 moves an axis in a second
        private readonly HttpListener _listener;
        private readonly object _sync = new object();
        private float _pan, _tilt, _zoom, _panSpeed, _tiltSpeed, _zoomSpeed;
        private DateTime _moved = DateTime.UtcNow;

        public OnvifDevice(int port)
        {
            Port = port == 0 ? Loopback.FreePort() : port;
            _listener = Loopback.ServeHttp($"http://127.0.0.1:{Port}/onvif/", Handle);
        }

        public int Port { get; }

        /// <summary>Presets by token: name and position (pan, tilt, zoom); token "1" is Home.</summary>
        public Dictionary<string, (string Name, float Pan, float Tilt, float Zoom)> Presets { get; } =
            new Dictionary<string, (string, float, float, float)> { ["1"] = ("Home", 0, 0, 0) };

        /// <summary>Auxiliaries and their state ("Wiper" → "Off"); the node offers "tt:Name|On" and "tt:Name|Off" for each.</summary>
        public Dictionary<string, string> Auxiliaries { get; } = new Dictionary<string, string> { ["Wiper"] = "Off", ["IRLamp"] = "Off" };

        /// <summary>The current position, in the generic spaces.</summary>
        public (float Pan, float Tilt, float Zoom) Position
        {
            get { lock (_sync) { Drift(); return (_pan, _tilt, _zoom); } }
        }

        /// <summary>The ContinuousMove velocity in force (zero after Stop).</summary>
        public (float Pan, float Tilt, float Zoom) Velocity
        {
            get { lock (_sync) return (_panSpeed, _tiltSpeed, _zoomSpeed); }
        }

        private void Handle(HttpListenerContext context)
        {
            string reply;
            var status = 200;
            try
            {
                var request = XDocument.Load(context.Request.InputStream);
                var operation = request.Root.Element(XName.Get("Body", Env)).Elements().First();
                lock (_sync)
                {
                    Drift();
                    reply = Answer(operation);
                }
            }
            catch (Exception e)
            {
                status = 500;
                // Every failure becomes an env:Receiver fault with no ONVIF subcode, including an
                // unknown preset or auxiliary and an unparsable request. ONVIF instead gives each
                // error a subcode and reports bad arguments as env:Sender faults.
                reply = $"<env:Fault><env:Code><env:Value>env:Receiver</env:Value></env:Code><env:Reason><env:Text xml:lang=\"en\">{WebUtility.HtmlEncode(e.Message)}</env:Text></env:Reason></env:Fault>";
            }
            var body = Encoding.UTF8.GetBytes($"<?xml version=\"1.0\" encoding=\"UTF-8\"?><env:Envelope xmlns:env=\"{Env}\" xmlns:tt=\"{Tt}\" " +
                $"xmlns:tds=\"{Tds}\" xmlns:trt=\"{Trt}\" xmlns:tptz=\"{Tptz}\"><env:Body>{reply}</env:Body></env:Envelope>");
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/soap+xml; charset=utf-8";
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        private string Answer(XElement operation)
        {
            var root = $"http://127.0.0.1:{Port}/onvif/";
            switch (operation.Name.LocalName)
            {
                case "GetCapabilities":
                    return $"<tds:GetCapabilitiesResponse><tds:Capabilities><tt:Device><tt:XAddr>{root}device_service</tt:XAddr>" +
                           "<tt:IO><tt:InputConnectors>0</tt:InputConnectors><tt:RelayOutputs>1</tt:RelayOutputs></tt:IO>" +
                           "<tt:System><tt:DiscoveryResolve>false</tt:DiscoveryResolve><tt:DiscoveryBye>false</tt:DiscoveryBye><tt:RemoteDiscovery>false</tt:RemoteDiscovery></tt:System></tt:Device>" +
                           $"<tt:Media><tt:XAddr>{root}media_service</tt:XAddr><tt:StreamingCapabilities><tt:RTPMulticast>false</tt:RTPMulticast>" +
                           "<tt:RTP_TCP>true</tt:RTP_TCP><tt:RTP_RTSP_TCP>true</tt:RTP_RTSP_TCP></tt:StreamingCapabilities></tt:Media>" +
                           $"<tt:PTZ><tt:XAddr>{root}ptz_service</tt:XAddr></tt:PTZ></tds:Capabilities></tds:GetCapabilitiesResponse>";
                case "GetServiceCapabilities":
                    return "<tds:GetServiceCapabilitiesResponse><tds:Capabilities><tds:Security HttpDigest=\"false\" UsernameToken=\"true\"/></tds:Capabilities></tds:GetServiceCapabilitiesResponse>";
                case "GetSystemDateAndTime":
                    var now = DateTime.UtcNow;
                    return "<tds:GetSystemDateAndTimeResponse><tds:SystemDateAndTime><tt:UTCDateTime>" +
                           $"<tt:Date><tt:Year>{now.Year}</tt:Year><tt:Month>{now.Month}</tt:Month><tt:Day>{now.Day}</tt:Day></tt:Date>" +
                           $"<tt:Time><tt:Hour>{now.Hour}</tt:Hour><tt:Minute>{now.Minute}</tt:Minute><tt:Second>{now.Second}</tt:Second></tt:Time>" +
                           "</tt:UTCDateTime></tds:SystemDateAndTime></tds:GetSystemDateAndTimeResponse>";
                case "GetProfiles":
                    return "<trt:GetProfilesResponse><trt:Profiles token=\"Profile_1\"><tt:Name>MainStream</tt:Name>" +
                           "<tt:PTZConfiguration token=\"PTZ_1\"><tt:Name>PTZ</tt:Name><tt:NodeToken>PTZNode_1</tt:NodeToken>" +
                           $"<tt:PanTiltLimits><tt:Range><tt:URI>{PanTiltSpace}</tt:URI>{Range("XRange", -1, 1)}{Range("YRange", -1, 1)}</tt:Range></tt:PanTiltLimits>" +
                           $"<tt:ZoomLimits><tt:Range><tt:URI>{ZoomSpace}</tt:URI>{Range("XRange", 0, 1)}</tt:Range></tt:ZoomLimits>" +
                           "</tt:PTZConfiguration></trt:Profiles><trt:Profiles token=\"Profile_2\"><tt:Name>SubStream</tt:Name></trt:Profiles></trt:GetProfilesResponse>";
                case "GetStreamUri":
                    return $"<trt:GetStreamUriResponse><trt:MediaUri><tt:Uri>rtsp://127.0.0.1:554/{Text(operation, "ProfileToken")}</tt:Uri></trt:MediaUri></trt:GetStreamUriResponse>";
                case "GetNodes":
                    return $"<tptz:GetNodesResponse>{Node()}</tptz:GetNodesResponse>";
                case "GetNode":
                    return $"<tptz:GetNodeResponse>{Node()}</tptz:GetNodeResponse>";
                case "GetPresets":
                    return "<tptz:GetPresetsResponse>" + string.Concat(Presets.Select(p =>
                        $"<tptz:Preset token=\"{p.Key}\"><tt:Name>{p.Value.Name}</tt:Name><tt:PTZPosition>{Vector(p.Value.Pan, p.Value.Tilt, p.Value.Zoom)}</tt:PTZPosition></tptz:Preset>")) +
                           "</tptz:GetPresetsResponse>";
                case "GetStatus":
                    return $"<tptz:GetStatusResponse><tptz:PTZStatus><tt:Position>{Vector(_pan, _tilt, _zoom)}</tt:Position>" +
                           $"<tt:UtcTime>{DateTime.UtcNow:yyyy-MM-ddTHH:mm:ssZ}</tt:UtcTime></tptz:PTZStatus></tptz:GetStatusResponse>";
                // Any Timeout in the request is ignored here, so the drift goes on until Stop or
                // an absolute move. In ONVIF the device ends a ContinuousMove by itself once its
                // Timeout runs out.
                case "ContinuousMove":
                    var velocity = Child(operation, "Velocity");
                    _panSpeed = Attribute(Child(velocity, "PanTilt"), "x", 0);
                    _tiltSpeed = Attribute(Child(velocity, "PanTilt"), "y", 0);
                    _zoomSpeed = Attribute(Child(velocity, "Zoom"), "x", 0);
                    return "<tptz:ContinuousMoveResponse/>";
                case "Stop":
                    if (Text(operation, "PanTilt") != "false") _panSpeed = _tiltSpeed = 0;
                    if (Text(operation, "Zoom") != "false") _zoomSpeed = 0;
                    return "<tptz:StopResponse/>";
                // Any Speed element is ignored and the position jumps to the target at once, so a
                // GetStatus right after shows the end position. A real camera travels there over
                // time.
                case "AbsoluteMove":
                    var position = Child(operation, "Position");
                    MoveTo(Attribute(Child(position, "PanTilt"), "x", _pan), Attribute(Child(position, "PanTilt"), "y", _tilt), Attribute(Child(position, "Zoom"), "x", _zoom));
                    return "<tptz:AbsoluteMoveResponse/>";
                case "GotoPreset":
                    if (!Presets.TryGetValue(Text(operation, "PresetToken") ?? "", out var preset))
                        throw new InvalidOperationException("No such preset");
                    MoveTo(preset.Pan, preset.Tilt, preset.Zoom);
                    return "<tptz:GotoPresetResponse/>";
                case "SendAuxiliaryCommand":
                    var parts = (Text(operation, "AuxiliaryData") ?? "").Split('|');
                    var name = parts[0].StartsWith("tt:") ? parts[0].Substring(3) : parts[0];
                    if (parts.Length != 2 || !Auxiliaries.ContainsKey(name))
                        throw new InvalidOperationException("No such auxiliary command");
                    Auxiliaries[name] = parts[1];
                    return $"<tptz:SendAuxiliaryCommandResponse><tptz:AuxiliaryResponse>{name}|{parts[1]}</tptz:AuxiliaryResponse></tptz:SendAuxiliaryCommandResponse>";
                default:
                    throw new InvalidOperationException($"{operation.Name.LocalName} is not supported");
            }
        }

        private string Node()
        {
            return "<tptz:PTZNode token=\"PTZNode_1\"><tt:Name>PTZ</tt:Name><tt:SupportedPTZSpaces>" +
                   $"<tt:AbsolutePanTiltPositionSpace><tt:URI>{PanTiltSpace}</tt:URI>{Range("XRange", -1, 1)}{Range("YRange", -1, 1)}</tt:AbsolutePanTiltPositionSpace>" +
                   $"<tt:AbsoluteZoomPositionSpace><tt:URI>{ZoomSpace}</tt:URI>{Range("XRange", 0, 1)}</tt:AbsoluteZoomPositionSpace></tt:SupportedPTZSpaces>" +
                   string.Concat(Auxiliaries.Keys.SelectMany(a => new[] { $"tt:{a}|On", $"tt:{a}|Off" }).Select(a => $"<tt:AuxiliaryCommands>{a}</tt:AuxiliaryCommands>")) +
                   "</tptz:PTZNode>";
        }

        /// <summary>Moves the axes on at the continuous velocity for the time since the last look.</summary>
        private void Drift()
        {
            var seconds = (float)(DateTime.UtcNow - _moved).TotalSeconds * (float)UnitsPerSecond;
            MoveTo(_pan + _panSpeed * seconds, _tilt + _tiltSpeed * seconds, _zoom + _zoomSpeed * seconds);
        }

        private void MoveTo(float pan, float tilt, float zoom)
        {
            _pan = Math.Clamp(pan, -1, 1);
            _tilt = Math.Clamp(tilt, -1, 1);
            _zoom = Math.Clamp(zoom, 0, 1);
            _moved = DateTime.UtcNow;
        }

        private static string Range(string name, float min, float max) => $"<tt:{name}><tt:Min>{F(min)}</tt:Min><tt:Max>{F(max)}</tt:Max></tt:{name}>";

        private static string Vector(float pan, float tilt, float zoom) =>
            $"<tt:PanTilt x=\"{F(pan)}\" y=\"{F(tilt)}\" space=\"{PanTiltSpace}\"/><tt:Zoom x=\"{F(zoom)}\" space=\"{ZoomSpace}\"/>";

        private static string F(float value) => value.ToString("0.######", CultureInfo.InvariantCulture);

        private static XElement Child(XElement parent, string name) => parent?.Elements().FirstOrDefault(e => e.Name.LocalName == name);

        private static string Text(XElement parent, string name) => Child(parent, name)?.Value;

        private static float Attribute(XElement element, string name, float otherwise)
        {
            var value = element?.Attribute(name)?.Value;
            return value == null ? otherwise : float.Parse(value, CultureInfo.InvariantCulture);
        }

        public void Dispose() => _listener.Close();

        public override string ToString() => $"127.0.0.1:{Port}";
    }
}
