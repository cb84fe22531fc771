/*
 * Unicast UDP client tied by UdpClient.Connect to one server, so Send needs no endpoint and
 * silently does nothing while unconnected. A connection reset seen by the receive loop triggers a
 * full disconnect and reconnect.
 */
using System;
using System.Threading;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Interfaces.Enums;

namespace Pelnetor.SDK.Common.Networking;
using Interfaces = Pelnetor.SDK.Interfaces.Interfaces;

public class UDPUnicastClient : UDPUnicast, IUDPUnicastClient
{
    private string _serverAddress;

    public UDPUnicastClient(Interfaces.ILogger logger, ushort port) : base(logger, port)
    { }

    public bool Connect(string serverAddress)
    {
        _serverAddress = serverAddress;

        return Initialise(_serverAddress);
    }

    protected override void InitAction()
    {
        UDPClient.Connect(_serverAddress, Port);
    }

    protected override bool HandleConnectionReset()
    {
        // Queued because Disconnect joins the receive thread, which is the thread running this
        // method. Returning true lets that thread exit so the join can finish.
        ThreadPool.QueueUserWorkItem(state =>
        {
            // A Disconnect made meanwhile has cleared the client and stays in force.
            if (UDPClient == null)
            {
                return;
            }

            Disconnect();
            Initialise(_serverAddress);
        });

        return true;
    }

    public void Send(Interfaces.IRawData rawData)
    {
        if (UDPClient?.Client == null || !UDPClient.Client.Connected)
        {
            return;
        }

        try
        {
            UDPClient?.Send(rawData.Data, rawData.Data.Length);
        }
        catch (Exception ex)
        {
            Logger.Log($"Error sending UDP data [{_serverAddress}:{Port}]\r\n{ex.Message}", this, LoggingLevel.Error);
        }
    }
}
