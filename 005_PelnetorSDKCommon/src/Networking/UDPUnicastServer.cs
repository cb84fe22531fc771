/*
 * Unicast UDP server bound to one interface address and port. It remembers every peer it has
 * received from and can send to one peer or to all of them. Peers enter the map through AddClient
 * on receive and leave it when a send to them fails.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Interfaces.Enums;

namespace Pelnetor.SDK.Common.Networking;
using Interfaces = Pelnetor.SDK.Interfaces.Interfaces;

public class UDPUnicastServer : UDPUnicast, IUDPUnicastServer
{
    private readonly string _interfaceIpAddress;
    private readonly ConcurrentDictionary<string, IPEndPoint> _clients;

    public UDPUnicastServer(Interfaces.ILogger logger, ushort port, string interfaceIpAddress) : base(logger, port)
    {
        _clients = new ConcurrentDictionary<string, IPEndPoint>();
        _interfaceIpAddress = interfaceIpAddress;
    }

    public bool Start()
    {
        return Initialise(_interfaceIpAddress);
    }

    protected override void InitAction()
    {
        UDPClient.Client.Bind(new IPEndPoint(IPAddress.Parse(_interfaceIpAddress), Port));
    }

    public void Send(Interfaces.IRawData rawData)
    {
        foreach (var endPoint in _clients.Values.ToList())
        {
            Send(rawData, endPoint);
        }
    }

    public void Send(Interfaces.IRawData rawData, IPEndPoint endPoint)
    {
        if (UDPClient?.Client == null || !UDPClient.Client.IsBound)
        {
            return;
        }

        try
        {
            UDPClient?.Send(rawData.Data, rawData.Data.Length, endPoint);
        }
        catch (Exception e)
        {
            // A peer dropped here is added again the next time it sends a datagram.
            _clients.TryRemove(endPoint.Address?.ToString() + endPoint.Port, out _);
            Logger.Log($"Error sending UDP data to client [{endPoint.Address}:{endPoint.Port}]\r\n{e.Message}", this, LoggingLevel.Error);
        }
    }

    protected override void AddClient(IPEndPoint endPoint)
    {
        _clients?.TryAdd(endPoint.Address?.ToString() + endPoint.Port, endPoint);
    }
}
