using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Linq;
using Pelnetor.SDK.Common.Networking;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Events;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Interfaces
{
    /// <summary>
    /// T is the per-client connection type and TU the raw data it carries; new() lets the server
    /// build one connection per accepted client.
    /// </summary>
    public interface IXmlTcpServerInterface<T, TU> where T : class, ITCPClientConnection<TU>, new() where TU : IRawData
    {
        /// <summary>
        /// Port to bind to
        /// </summary>
        int Port { get; set; }
        /// <summary>
        /// Maximum clients that can connect to this server.   0 is infinite
        /// </summary>
        int MaxClients { get; set; }
        /// <summary>
        /// The certificate to offer
        /// </summary>
        X509Certificate2 Certificate { get; set; }
        /// <summary>
        /// If a certificate is not assigned, the thumbprint of the certificate to use
        /// </summary>
        string CertificateThumprint { get; set; }
        /// <summary>
        /// List of client certificate thumbprints to authenticate
        /// </summary>
        List<string> ClientFingerprints { get; set; }
        /// <summary>
        /// Authentication settings (TLS1.2, TLS1.3, both (default))
        /// </summary>
        TLSAuthenticationTypes AuthenticationType { get; set; }
        /// <summary>
        /// String representation of the address that has been bound. (ie "0.0.0.0:5005")
        /// </summary>
        string BoundAddress { get; }

        /// <summary>
        /// On client connections changed
        /// </summary>
        event EventHandler<TcpClientArgs<T, TU>> OnClientConnectionChanged;

        /// <summary>
        /// Occurs when new data is received
        /// </summary>
        event EventHandler<GenericEventArgs<TU>> NewDataEvent;

        /// <summary>
        /// Start the server
        /// </summary>
        void Start();

        /// <summary>
        /// Broadcast the message to all clients
        /// </summary>
        void SendMessage(XDocument xml, T client = null);

        /// <summary>
        /// Broadcast the message to all clients
        /// </summary>
        void SendMessage(byte[] bytes);


        /// <summary>
        /// Broadcast the message to all clients
        /// </summary>
        void SendData(IRawData message);

        /// <summary>
        /// stop the server
        /// </summary>
        void Stop();


    }
}
