// Stand-in for a HyperSpike acoustic hailing device with searchlight and camera on a pan-tilt unit, as 012
// HyperSpikeIO talks to it: a JSON REST API over HTTP on 127.0.0.1. POST api/user/authenticate with the right
// username and password gives a bearer token; every other call needs "Authorization: Bearer <token>" (else 401).
// GET api/storage/tracks lists the audio tracks (a bare array); GET api/actions/camera/stream gives the RTSP path;
// GET/PUT api/actions/camera (zoom 0..100, focus), ptu (pan/tilt: abs sets the angle, rel + vel moves at vel degrees
// per second toward the angle rel away, all zero stops), light (power, zoom) and audio (mute, vol, track, play). A PUT
// changes only the fields it carries and answers 202 with "{}".
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json.Nodes;

namespace Pelnetor.Stubs.Devices
{
    public sealed class HyperSpikeCamera : IDisposable
    {
        private readonly HttpListener _listener;
        private readonly object _sync = new object();
        private readonly HashSet<string> _tokens = new HashSet<string>();
        private readonly List<string> _calls = new List<string>();
        private double _pan, _tilt, _panVelocity, _tiltVelocity, _panTarget, _tiltTarget;
        private DateTime _moved = DateTime.UtcNow;

        public HyperSpikeCamera(int port)
        {
            Port = port == 0 ? Loopback.FreePort() : port;
            _listener = Loopback.ServeHttp($"http://127.0.0.1:{Port}/", context =>
            {
                try { Handle(context); }
                catch (Exception) { context.Response.StatusCode = 500; }
                context.Response.Close();
            });
        }

        public int Port { get; }

        public string UserName { get; set; } = "admin";
        public string Password { get; set; } = "admin";

        /// <summary>Audio tracks by id.</summary>
        public Dictionary<string, string> Tracks { get; } = new Dictionary<string, string> { ["1"] = "Warning message", ["2"] = "Threat message" };

        public double Zoom { get; private set; }
        public string LightPower { get; private set; } = "off";
        public double LightZoom { get; private set; }
        public bool Mute { get; private set; } = true;
        public bool Playing { get; private set; }
        public double Volume { get; private set; } = -120;
        public string Track { get; private set; } = "";

        /// <summary>Pan and tilt velocities in degrees per second.</summary>
        public (double Pan, double Tilt) Velocity
        {
            get { lock (_sync) return (_panVelocity, _tiltVelocity); }
        }

        /// <summary>Every call as "METHOD path", oldest first; "401 " in front when it was refused.</summary>
        public List<string> Calls
        {
            get { lock (_sync) return _calls.ToList(); }
        }

        public void Dispose() => _listener.Close();

        public override string ToString() => $"127.0.0.1:{Port}";

        private void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            var path = request.Url.AbsolutePath.Trim('/');
            var body = new StreamReader(request.InputStream).ReadToEnd();
            var json = body.Length > 0 ? JsonNode.Parse(body) : null;
            var call = request.HttpMethod + " " + path;
            Console.WriteLine($"hyperspike: {call} {body}");
            int status;
            JsonNode reply;
            lock (_sync)
            {
                if (path == "api/user/authenticate" && request.HttpMethod == "POST")
                {
                    _calls.Add(call);
                    if ((string)json?["username"] != UserName || (string)json?["password"] != Password)
                    {
                        Send(context, 401, new JsonObject { ["error"] = "wrong username or password" });
                        return;
                    }
                    var token = Guid.NewGuid().ToString("N");
                    _tokens.Add(token);
                    Send(context, 200, new JsonObject { ["token"] = token, ["data"] = new JsonObject { ["_id"] = "1", ["userName"] = UserName } });
                    return;
                }
                var authorization = request.Headers["Authorization"] ?? "";
                if (!authorization.StartsWith("Bearer ") || !_tokens.Contains(authorization.Substring(7)))
                {
                    _calls.Add("401 " + call);
                    Send(context, 401, new JsonObject { ["error"] = "not authorised" });
                    return;
                }
                _calls.Add(call);
                Drift();
                (status, reply) = request.HttpMethod == "GET" ? (200, Get(path)) : (202, Put(path, json));
            }
            Send(context, reply == null ? 404 : status, reply ?? new JsonObject { ["error"] = "not found" });
        }

        private JsonNode Get(string path)
        {
            switch (path)
            {
                case "api/storage/tracks": return new JsonArray(Tracks.Select(t => (JsonNode)new JsonObject { ["_id"] = t.Key, ["name"] = t.Value }).ToArray());
                // The stream path is the same fixed string on every call, whatever the camera's
                // state.
                case "api/actions/camera/stream": return new JsonObject { ["path"] = $"rtsp://127.0.0.1:554/live" };
                // Focus always reads 0 with focusMode auto, because Put on this path takes only
                // zoom, so a focus value sent here is dropped.
                case "api/actions/camera": return new JsonObject { ["zoom"] = Zoom, ["focus"] = 0, ["focusMode"] = "auto" };
                case "api/actions/ptu":
                    return new JsonObject
                    {
                        ["pan"] = new JsonObject { ["abs"] = _pan, ["vel"] = _panVelocity },
                        ["tilt"] = new JsonObject { ["abs"] = _tilt, ["vel"] = _tiltVelocity }
                    };
                case "api/actions/light": return new JsonObject { ["light"] = new JsonObject { ["power"] = LightPower, ["zoom"] = LightZoom } };
                case "api/actions/audio":
                    return new JsonObject { ["audio"] = new JsonObject { ["vol"] = Volume, ["playing"] = Playing, ["mute"] = Mute, ["media"] = Track } };
            }
            return null;
        }

        private JsonNode Put(string path, JsonNode json)
        {
            switch (path)
            {
                case "api/actions/camera":
                    Zoom = Math.Clamp((double?)json?["zoom"] ?? Zoom, 0, 100);
                    break;
                case "api/actions/ptu":
                    Axis(json?["pan"], ref _pan, ref _panVelocity, ref _panTarget);
                    Axis(json?["tilt"], ref _tilt, ref _tiltVelocity, ref _tiltTarget);
                    break;
                case "api/actions/light":
                    LightPower = (string)json?["power"] ?? LightPower;
                    LightZoom = (double?)json?["zoom"] ?? LightZoom;
                    break;
                case "api/actions/audio":
                    Mute = (bool?)json?["mute"] ?? Mute;
                    Playing = (bool?)json?["play"] ?? Playing;
                    Volume = (double?)json?["vol"] ?? Volume;
                    Track = (string)json?["track"] ?? Track;
                    break;
                default:
                    return null;
            }
            return new JsonObject();
        }

        private static void Axis(JsonNode axis, ref double angle, ref double velocity, ref double target)
        {
            if (axis == null) return;
            var abs = (double?)axis["abs"];
            var rel = (double?)axis["rel"] ?? 0;
            if (abs != null)
            {
                // An absolute angle takes effect at once and stops the axis, where a real pan-tilt
                // unit needs time to turn there.
                angle = abs.Value;
                velocity = 0;
                return;
            }
            velocity = Math.Abs((double?)axis["vel"] ?? 0) * Math.Sign(rel);
            target = angle + rel;
        }

        // Moves each axis at its velocity, stopping at its target.
        private void Drift()
        {
            // The angles only advance when an authorised call comes in, so between calls Velocity
            // can still show a moving axis that has already reached its target.
            var now = DateTime.UtcNow;
            var seconds = (now - _moved).TotalSeconds;
            _moved = now;
            Step(ref _pan, ref _panVelocity, _panTarget, seconds);
            Step(ref _tilt, ref _tiltVelocity, _tiltTarget, seconds);
        }

        private static void Step(ref double angle, ref double velocity, double target, double seconds)
        {
            if (velocity == 0) return;
            var next = angle + velocity * seconds;
            if (velocity > 0 ? next >= target : next <= target)
            {
                next = target;
                velocity = 0;
            }
            angle = next;
        }

        private static void Send(HttpListenerContext context, int status, JsonNode body)
        {
            var bytes = Encoding.UTF8.GetBytes(body.ToJsonString());
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }
    }
}
