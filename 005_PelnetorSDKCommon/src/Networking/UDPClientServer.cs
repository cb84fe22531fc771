/*
 * Sends and receives UDP datagrams on one socket that may join a multicast group. Connect binds
 * the socket, joins the group when the target is multicast, fixes the remote endpoint for SendData
 * and starts the Read thread, which raises OnNewData for each datagram. Disconnect clears
 * IsRunning and closes the socket, which ends Read.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Events;

namespace Pelnetor.SDK.Common.Networking;
using Interfaces = Pelnetor.SDK.Interfaces.Interfaces;

public class UDPClientServer : IUDPClientServer
{
    public event EventHandler<RawDataEventArgs> OnNewData;
    private UdpClient _udpClient;
    private IPEndPoint _remoteEndPoint;
    private IPEndPoint _localEndPoint;
    private Thread _read;
    private readonly Interfaces.ILogger _logger;
    private string _ipAddress;
    private ushort _port;
    private ushort _multicastTTL;
    public bool IsRunning { get; set; }

    public UDPClientServer(Interfaces.ILogger logger)
    {
        _logger = logger;
    }

    /// <summary>
    /// Returns true at once if already running. Returns false after logging when setup throws, for
    /// example on an address that IPAddress.Parse rejects.
    /// </summary>
    public bool Connect(string ipAddress, string interfaceIPAddress = "0.0.0.0", ushort port = 6317, ushort multicastTTL = 1)
    {
        if (IsRunning)
        {
            return true;
        }

        // Set before setup, so a second Connect during setup also returns true; the catch clears
        // it again.
        IsRunning = true;

        try
        {
            _ipAddress = ipAddress;
            _port = port;
            _multicastTTL = multicastTTL;

            // The socket is built and bound only once. A reconnect after Disconnect or a failed
            // Connect creates it again.
            if (_udpClient == null)
            {
                _udpClient = new UdpClient
                {
                    EnableBroadcast = true,
                    ExclusiveAddressUse = false
                };
                // Set before Bind, since reuse applies at bind time. With ExclusiveAddressUse off,
                // other sockets may bind the same port.
                _udpClient.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            
                _localEndPoint = new IPEndPoint(IPAddress.Parse(interfaceIPAddress), _port);
                _udpClient.Client.Bind(_localEndPoint);
            }
            
            var addressBytes = IPAddress.Parse(_ipAddress).GetAddressBytes();
            var isMulticast = new List<int> { 239 }
                .Contains(addressBytes[0]);
            
            
            if (isMulticast)
            {
                _udpClient.JoinMulticastGroup(IPAddress.Parse(_ipAddress), IPAddress.Parse(interfaceIPAddress));
                _udpClient.Client.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.MulticastTimeToLive, _multicastTTL);
            }

            // SendData always sends to the target address on the same port used for the local
            // bind.
            _remoteEndPoint = new IPEndPoint(IPAddress.Parse(_ipAddress), _port);

            _read = new Thread(Read) { IsBackground = true };
            _read.Start();

            _logger.Log($"UDP started on [{_ipAddress}:{_port}]", this, LoggingLevel.Debug);

            return true;
        }
        catch (Exception e)
        {
            _logger.Log($"Error starting UDP client [{_ipAddress}:{_port}]\r\n{e.Message}", this, LoggingLevel.Error);
            IsRunning = false;
            _udpClient?.Close();
            _udpClient = null;
        }

        return false;
    }


    public void Disconnect()
    {
        if (!IsRunning)
        {
            return;
        }

        IsRunning = false;
        _udpClient?.Close();
        _udpClient = null;

        _logger.Log($"UDP disconnected [{_ipAddress}:{_port}], stopped.", this, LoggingLevel.Debug);
    }

    public void SendData(Interfaces.IRawData data)
    {
        if (!IsRunning)
        {
            return;
        }

        if (data?.Data == null || data.Data.Length == 0)
        {
            return;
        }

        try
        {
            _udpClient.Send(data.Data, data.Data.Length, _remoteEndPoint);
        }
        catch (Exception e)
        {
            _logger.Log($"Error sending UDP data [{_ipAddress}:{_port}]\r\n{e.Message}", this, LoggingLevel.Error);
        }
    }

    private void Read()
    {
        while (IsRunning)
        {
            try
            {
                // Receive overwrites _localEndPoint with the sender's endpoint, so the event
                // reports where each datagram came from.
                byte[] bytes = _udpClient.Receive(ref _localEndPoint);
                OnNewData?.Invoke(this, new RawDataEventArgs(new RawData(bytes), _localEndPoint));
            }
            catch (Exception e)
            {
                // Interrupted ends the loop, as when Disconnect closes the socket under a blocked
                // Receive. Other errors are logged, and the loop retries while IsRunning holds.
                if (e is SocketException { SocketErrorCode: SocketError.Interrupted })
                {
                    break;
                }

                _logger.Log($"Error reading UDP data [{_ipAddress}:{_port}]\r\n{e.Message}", this, LoggingLevel.Error);
            }
        }
    }
}
