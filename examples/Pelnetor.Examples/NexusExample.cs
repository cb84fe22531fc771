/*
 * Connects to a Nexus server on the loopback address, takes remote control, and sets and reads
 * back the first pan-tilt's position and the first day camera's zoom. Connect returns before the
 * session is ready, so the code polls until a session id and both devices appear. It then releases
 * control and ends the network.
 */
using System;
using System.Diagnostics;
using System.Threading;
using VALVOBEX.Nexus.SDK;

namespace Pelnetor.Examples
{
    /// <summary>
    /// 009: connects to a Nexus server on 127.0.0.1 (the nexus stand-in), takes the control token,
    /// moves the pan-tilt, zooms the day camera and reads both back.
    /// </summary>
    public static class NexusExample
    {
        public static void Run(int port)
        {
            var network = new Network();
            var server = new Server { IPAddress = "127.0.0.1", Port = (ushort)port };
            network.AddActiveServer(server);
            server.Connect();
            var clock = Stopwatch.StartNew();
            // The loop exits once the session id is positive and both device slots are filled, or
            // after 5000 ms in 20 ms steps.
            while ((server.SessionId <= 0 || server.PT[0] == null || server.DLTV[0] == null) && clock.ElapsedMilliseconds < 5000)
                Thread.Sleep(20);
            Console.WriteLine($"connected {server.Connected}, session {server.SessionId}, PT {server.PT[0] != null}, DLTV {server.DLTV[0] != null}, IR {server.IR[0] != null}");
            // Without a pan-tilt there is nothing to drive, so the network is ended at once.
            if (server.PT[0] == null)
            {
                network.End();
                return;
            }

            // accept starts at -1, so the printed value shows whether the request wrote to it.
            short accept = -1, token = 0;
            server.RemoteControlRequest(0, ref accept, ref token);
            Console.WriteLine($"control request: accept {accept}, token {token}");

            float azimuth = 0, elevation = 0, zoom = 0;
            server.PT[0].AzimuthElevationAtSpeedSet(30.5f, -10f, 5f, 5f);
            // The position is read back from the device rather than echoed from the values just
            // set.
            server.PT[0].AzimuthElevationGet(ref azimuth, ref elevation);
            server.DLTV[0].ZoomPercentageSet(40f);
            server.DLTV[0].ZoomPercentageGet(ref zoom);
            Console.WriteLine($"PT at azimuth {azimuth}, elevation {elevation}; DLTV zoom {zoom} %");

            // Control is released before the server is removed and the network ended.
            server.RemoteControlRelease();
            network.RemoveAllActiveServers();
            network.End();
        }
    }
}
