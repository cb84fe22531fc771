using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Events;
using Pelnetor.SDK.Interfaces.Interfaces;
using System;
using System.Collections.Generic;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;

namespace Pelnetor.SDK.Common.Interfaces;

/// <summary>
/// A single client connection that raises OnData with messages of type T.
/// </summary>
public interface ITCPClientConnection<T>: IDisposable
{
    ILogger Logger { get; set; }
    
    // raise when data is received from the client
    event EventHandler<GenericEventArgs<T>> OnData;

    // get the clients IP address.
    string ClientIPAddress { get; }

    /// <summary>
    /// This is the server certificate, if the TCP server is
    /// communicating over TLS otherwise this value is NULL
    /// </summary>
    X509Certificate2 Certificate { get; set; }

    /// <summary>
    ///  The message received from the client must contain its base64-encoded SHA256 fingerprint in order to be valid.
    ///  The message is only valid if the base64-decoding of the message exactly matches one of the SHA256 fingerprints in this list.
    /// </summary>
    List<string> ClientFingerprints { get; set; }
        
    /// <summary>
    /// Chooses how the client is checked, whether by Certificate or by ClientFingerprints.
    /// </summary>
    TLSAuthenticationTypes AuthenticationType { get; set; }

    /// <summary>
    /// The TCPClient associated with the TCPClientConnection instance
    /// </summary>
    TcpClient TcpClient { get; set; }

    /// <summary>
    /// Closes the underlying TcpClient.
    /// </summary>
    void Disconnect();

    void SendData(IRawData rawData);
}
