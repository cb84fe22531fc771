/*
 * Base for one-socket unicast UDP endpoints with a background receive loop. Initialise creates the
 * socket and lets the subclass connect or bind it through InitAction. It then starts Receive,
 * which records each sender through AddClient and raises OnNewData. Setup failures are logged and
 * undo the partial setup; Disconnect stops the loop and waits for the thread.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Events;

namespace Pelnetor.SDK.Common.Networking;
using Interfaces = Pelnetor.SDK.Interfaces.Interfaces;

public abstract class UDPUnicast : IUDPUnicast
{
    public event EventHandler<RawDataEventArgs> OnNewData;
    protected readonly Interfaces.ILogger Logger;
    protected UdpClient UDPClient;
    protected readonly ushort Port;
    private Thread _receiveThread;
    private bool _running;

    protected UDPUnicast(Interfaces.ILogger logger, ushort port)
    {
        Logger = logger;
        Port = port;
    }

    protected bool Initialise(string address)
    {
        try
        {
            CreateAndInitSocket();

            return true;
        }
        catch (Exception ex)
        {
            _running = false;
            UDPClient?.Close();
            UDPClient = null;
            _receiveThread?.Join();
            _receiveThread = null;

            Logger.Log($"Error starting UDP for [{address}:{Port}]\r\n{ex.Message}", this, LoggingLevel.Error);
        }

        return false;
    }
    

    protected void CreateAndInitSocket()
    {
        // The 3000 ms receive timeout wakes Receive regularly so it can notice that _running was
        // cleared.
        UDPClient = new UdpClient
        {
            ExclusiveAddressUse = true,
            Client =
            {
                ReceiveTimeout = 3000,
                SendTimeout = 3000
            }
        };

        // Runs before _running is set and the thread starts, so an InitAction failure leaves no
        // receive thread from this call.
        InitAction();

        _running = true;
        _receiveThread = new Thread(Receive) { IsBackground = true };
        _receiveThread.Start();
    }

    public void Disconnect()
    {
        if (!_running)
        {
            return;
        }

        _running = false;
        UDPClient?.Close();
        UDPClient = null;

        // Waits for Receive to exit, so it must not be called from the receive thread itself.
        _receiveThread?.Join();
    }

    private void Receive()
    {
        while (_running)
        {
            // A fresh endpoint on each pass; Receive fills in the sender's address and port.
            var endpoint = new IPEndPoint(IPAddress.Any, Port);

            try
            {
                var bytes = UDPClient?.Receive(ref endpoint);

                AddClient(endpoint);
                
                OnNewData?.Invoke(this, new RawDataEventArgs(new RawData(bytes), endpoint));
            }
            catch (SocketException se)
            {
                switch (se.SocketErrorCode)
                {
                    // Interrupted ends the loop outright. A timeout or reset ends it only once
                    // _running is false, and a reset also ends it when HandleConnectionReset asks.
                    case SocketError.Interrupted:
                        return;

                    case SocketError.TimedOut:
                        if (!_running)
                        {
                            return;
                        }

                        break;

                    case SocketError.ConnectionReset:
                        if (!_running)
                        {
                            return;
                        }

                        if (HandleConnectionReset())
                        {
                            return;
                        }
                        
                        break;
                }
            }
            catch (ObjectDisposedException) when (!_running)
            {
                return;
            }
            catch (Exception ex)
            {
                // Other failures, and a disposed socket while still running, are logged and the
                // loop tries again.
                Logger.Log($"Error receiving UDP on port [{Port}]\r\n{ex.Message}", this, LoggingLevel.Error);
            }
        }
    }

    /// <returns>Do you wish to exit the receive loop</returns>
    protected virtual bool HandleConnectionReset()
    {
        return false;
    }

    protected abstract void InitAction();

    protected virtual void AddClient(IPEndPoint endPoint)
    {
        
    }
}
