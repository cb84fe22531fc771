/*
 * TCP server that sends XML documents or raw bytes to its connected clients, either to one client
 * or to all. It is built without a port, so Start stays idle until Port is set, and it raises
 * MaxClients to 10.
 */
using System;
using System.Xml.Linq;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Interfaces.Enums;

namespace Pelnetor.SDK.Common.Networking;
using Interfaces = Pelnetor.SDK.Interfaces.Interfaces;

public class XmlTcpServerInterface<T, TU> : TCPServer<T, TU>, IXmlTcpServerInterface<T, TU>
    where T : class, IXmlClientConnectionHandler<TU>, new()
    where TU : Interfaces.IRawData
{
    public XmlTcpServerInterface(Interfaces.ILogger logger, string serverName) : base(logger, serverName)
    {
        MaxClients = 10;
    }

    public void SendMessage(XDocument xml, T client = null)
    {
        if (!IsStarted)
        {
            return;
        }

        if (xml == null)
        {
            return;
        }

        if (client == null)
        {
            // ClientLock is held for the whole broadcast, so connects and disconnects wait until
            // every client has been sent to. A failing client is disconnected inside the lock.
            lock (ClientLock)
            {
                foreach (var t in GetClients())
                {
                    SendMessageToClient(xml, t);
                }
            }
        }
        else
        {
            SendMessageToClient(xml, client);
        }
    }

    private void SendMessageToClient(XDocument xml, T client)
    {
        try
        {
            client.SendData(xml);
            Logger.Log(
                $"{xml.ToString(SaveOptions.DisableFormatting)} was sent to client: {client.ClientIPAddress}", this,
                LoggingLevel.Trace);
        }
        catch (Exception e)
        {
            Logger.Log($"Failed to send data to client: {client.ClientIPAddress}. Client connection will be closed: " + e.Message,
                this, LoggingLevel.Error);

            Disconnect(client);
        }
    }

    public void SendMessage(byte[] bytes)
    {
        // Goes through the base SendData, which sends nothing before Start and drops messages
        // whose data is null or empty.
        SendData(new RawData(bytes));
    }
}
