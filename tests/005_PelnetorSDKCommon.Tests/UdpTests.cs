/*
 * Tests the UDP classes over loopback. A unicast server and client exchange a request and a reply,
 * a UDPClientServer recovers from a bind that failed because the port was busy, and two
 * UDPClientServer sockets share a multicast group. Each test collects received text through
 * OnNewData into a BlockingCollection, waits at most 5 s for it, and disconnects in finally. The
 * multicast test runs inside its own Linux network namespace and reports through a string that the
 * test thread checks after Join.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Pelnetor.SDK.Common.Networking;

namespace Pelnetor.SDK.Common.Tests;

/// <summary>J8 UDP multicast on one socket (in a private network namespace only), J9 UDP unicast.</summary>
public class UdpTests
{
    /// <summary>
    /// This flag makes unshare move the calling thread into a new network namespace.
    /// </summary>
    private const int CloneNewNet = 0x40000000;

    [DllImport("libc", SetLastError = true)]
    private static extern int unshare(int flags);

    /// <summary>
    /// Binds port 0 on loopback so the system picks a free port, then releases the port when the
    /// probe is disposed and returns its number.
    /// </summary>
    private static ushort FreeUdpPort()
    {
        using var probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
        return (ushort)((IPEndPoint)probe.Client.LocalEndPoint).Port;
    }

    /// <summary>
    /// Wraps the UTF-8 bytes of s as the RawData that Send and SendData take.
    /// </summary>
    private static RawData Text(string s) => new(Encoding.UTF8.GetBytes(s));

    [Fact]
    public void Unicast_ServerRemembersSenders_AndAnswersThem()
    {
        var port = FreeUdpPort();
        var server = new UDPUnicastServer(new TestLogger(), port, "127.0.0.1");
        var client = new UDPUnicastClient(new TestLogger(), port);
        var atServer = new BlockingCollection<string>();
        var atClient = new BlockingCollection<string>();
        server.OnNewData += (_, e) => atServer.Add(Encoding.UTF8.GetString(e.RawData.Data));
        client.OnNewData += (_, e) => atClient.Add(Encoding.UTF8.GetString(e.RawData.Data));
        Assert.True(server.Start());
        Assert.True(client.Connect("127.0.0.1"));
        try
        {
            client.Send(Text("status?"));
            Assert.True(atServer.TryTake(out var request, 5000));
            Assert.Equal("status?", request);
            // Send names no address, so the reply can reach the client only because the server
            // kept the sender of "status?".
            server.Send(Text("all well"));
            Assert.True(atClient.TryTake(out var reply, 5000));
            Assert.Equal("all well", reply);
        }
        finally
        {
            client.Disconnect();
            server.Disconnect();
        }
        // Start returns false when the bind address can't be parsed.
        Assert.False(new UDPUnicastServer(new TestLogger(), port, "not an address").Start());
    }

    [Fact]
    public void ClientServer_ConnectsAgain_AfterAFailedBind()
    {
        var port = FreeUdpPort();
        var socket = new UDPClientServer(new TestLogger());
        var received = new BlockingCollection<string>();
        socket.OnNewData += (_, e) => received.Add(Encoding.UTF8.GetString(e.RawData.Data));
        // A plain UdpClient holds the port, so the first Connect must fail; once it is disposed,
        // the same UDPClientServer object must connect.
        using (new UdpClient(new IPEndPoint(IPAddress.Loopback, port)))
        {
            Assert.False(socket.Connect("127.0.0.1", "127.0.0.1", port));
        }
        Assert.True(socket.Connect("127.0.0.1", "127.0.0.1", port));
        try
        {
            using var sender = new UdpClient();
            // 7 is the byte count of "track 7" in UTF-8.
            sender.Send(Encoding.UTF8.GetBytes("track 7"), 7, new IPEndPoint(IPAddress.Loopback, port));
            Assert.True(received.TryTake(out var text, 5000));
            Assert.Equal("track 7", text);
        }
        finally
        {
            socket.Disconnect();
        }
    }

    /// <summary>
    /// Runs on its own thread moved into a new network namespace (as `unshare -n` does) with lo up
    /// and a 239/8 route, so the sockets made there never reach a real interface.
    /// </summary>
    [Fact]
    public void Multicast_ReachesTheOtherSocketOfTheGroup_InAPrivateNetwork()
    {
        string outcome = null;
        // A namespace change made by unshare applies to the calling thread, so all namespace work
        // and both sockets live on this dedicated thread. Any early return leaves an outcome text,
        // and the final Assert.Equal then fails showing that text.
        var thread = new Thread(() =>
        {
            if (!OperatingSystem.IsLinux() || unshare(CloneNewNet) != 0)
            {
                outcome = "cannot run: no private network namespace";
                return;
            }
            // The commands below must run in this thread's namespace, never in the host's.
            var own = new FileInfo("/proc/thread-self/ns/net").LinkTarget;
            // A child started from this thread must report this thread's namespace, and that
            // namespace must differ from the process's; if either check fails, the run ends here.
            using (var check = Process.Start(new ProcessStartInfo("readlink", "/proc/self/ns/net") { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                var childs = check.StandardOutput.ReadToEnd().Trim();
                if (childs != own || own == new FileInfo("/proc/self/ns/net").LinkTarget)
                {
                    outcome = "cannot run: child not in the private namespace";
                    return;
                }
            }
            // A new namespace starts with lo down and no routes, so lo is brought up and the
            // multicast range is routed through it before the group can work.
            foreach (var args in new[] { "link set lo up", "route add 239.0.0.0/8 dev lo" })
            {
                using var ip = Process.Start(new ProcessStartInfo("ip", args) { UseShellExecute = false });
                ip.WaitForExit(5000);
                if (ip.ExitCode != 0) { outcome = "cannot run: ip " + args; return; }
            }

            var sender = new UDPClientServer(new TestLogger());
            var receiver = new UDPClientServer(new TestLogger());
            var received = new BlockingCollection<string>();
            receiver.OnNewData += (_, e) => received.Add(Encoding.UTF8.GetString(e.RawData.Data));
            try
            {
                if (!sender.Connect("239.1.2.3", "0.0.0.0", 6317) || !receiver.Connect("239.1.2.3", "0.0.0.0", 6317))
                {
                    outcome = "connect failed";
                    return;
                }
                sender.SendData(Text("track 42"));
                outcome = received.TryTake(out var text, 5000) ? text : "nothing received";
            }
            finally
            {
                sender.Disconnect();
                receiver.Disconnect();
            }
        });
        thread.Start();
        // 20 s leaves room for the ip commands plus the 5 s receive wait.
        Assert.True(thread.Join(20000));
        Assert.Equal("track 42", outcome);
    }
}
