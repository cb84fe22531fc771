using System;
using System.Net.Sockets;

namespace Pelnetor.SDK.Common.Networking;

/// <summary>
/// A TcpClient whose Connect gives up after a timeout.
/// </summary>
public class AsyncTCPClient : TcpClient
{
    public void Connect(string host, ushort port, int timeoutMs)
    {
        var connect = ConnectAsync(host, port);
        if (connect.Wait(timeoutMs) == false)
        {
            Close();
            throw new TimeoutException($"Connect to [{host}:{port}] timed out after [{timeoutMs}] ms");
        }
    }
}
