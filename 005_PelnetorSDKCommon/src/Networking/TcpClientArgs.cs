/*
 * Event data for a connection change: the new ConnectionState and, for connects, the client
 * involved. The state-only constructor leaves Client at its default, which TCPServer uses for
 * disconnects.
 */
using System;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Interfaces.Enums;

namespace Pelnetor.SDK.Common.Networking;
using Interfaces = Pelnetor.SDK.Interfaces.Interfaces;

public class TcpClientArgs<T, TU> : EventArgs where T : ITCPClientConnection<TU> where TU : Interfaces.IRawData
{
    public T Client { get; private set; }
    public ConnectionState State { get; private set; }

    public TcpClientArgs(T client, ConnectionState state)
    {
        Client = client;
        State = state;
    }

    public TcpClientArgs(ConnectionState state)
    {
        State = state;
    }
}
