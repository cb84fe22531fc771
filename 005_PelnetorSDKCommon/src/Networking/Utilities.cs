/*
 * Lists the IPv4 addresses of network interfaces that are up, are not tunnels and have no
 * "virtual" in name or description, in the order the system enumerates them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace Pelnetor.SDK.Common.Networking;

public static class Utilities
{
    public static string GetIPAddress()
    {
        // Returns null when no interface passes the filter.
        return GetNetworkInterfaces().FirstOrDefault();
    }

    public static List<string> GetNetworkInterfaces()
    {
        return NetworkInterface.GetAllNetworkInterfaces()
            .Where(ni => ni.OperationalStatus == OperationalStatus.Up &&
                         ni.NetworkInterfaceType != NetworkInterfaceType.Tunnel &&
                         ni.Description.IndexOf("virtual", StringComparison.OrdinalIgnoreCase) < 0 &&
                         ni.Name.IndexOf("virtual", StringComparison.OrdinalIgnoreCase) < 0)
            .Select(t => t.GetIPProperties())
            .SelectMany(t => t.UnicastAddresses.Where(a => a.Address.AddressFamily == AddressFamily.InterNetwork)
                .Select(g => g.Address.ToString())).ToList();
    }
}
