/*
 * Wraps one accepted TCP client. Assigning TcpClient records the peer address, takes the plain
 * stream when no Certificate is set, and starts a background ReadThread, which first performs the
 * TLS server handshake when needed. ReadThread and SendData share _stream, so sends made before a
 * TLS handshake completes write nothing. Incoming bytes are split into messages and raised through
 * OnData.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Events;

namespace Pelnetor.SDK.Common.Networking;
using Interfaces = Pelnetor.SDK.Interfaces.Interfaces;

/// <summary>
/// One accepted client of an XmlTcpServerInterface. Setting TcpClient starts the read thread (a TLS
/// server when a Certificate is set); each newline- or NUL-terminated UTF-8 message is raised as
/// OnData, and documents are sent as one line each.
/// </summary>
public class XmlClientConnectionHandler : IXmlClientConnectionHandler<RawData>
{
    /// <summary>
    /// Serializes writers so lines from concurrent senders never interleave.
    /// </summary>
    private readonly object _sendLock = new();
    private TcpClient _tcpClient;
    private Stream _stream;

    public event EventHandler<GenericEventArgs<RawData>> OnData;

    public Interfaces.ILogger Logger { get; set; }
    public string ClientIPAddress { get; private set; }
    public X509Certificate2 Certificate { get; set; }
    public List<string> ClientFingerprints { get; set; }
    public TLSAuthenticationTypes AuthenticationType { get; set; }

    public TcpClient TcpClient
    {
        get => _tcpClient;
        set
        {
            _tcpClient = value;
            ClientIPAddress = (value?.Client.RemoteEndPoint as IPEndPoint)?.Address.ToString();
            if (value == null)
            {
                return;
            }

            if (Certificate == null)
            {
                _stream = value.GetStream();
            }

            // Each assignment starts one background reader; it does not keep the process alive.
            new Thread(ReadThread) { IsBackground = true }.Start();
        }
    }

    public void SendData(XDocument xml)
    {
        // Unformatted output keeps the document on one line, so the trailing newline is its only
        // delimiter.
        SendData(new RawData(Encoding.UTF8.GetBytes(xml.ToString(SaveOptions.DisableFormatting) + "\n")));
    }

    public void SendData(Interfaces.IRawData rawData)
    {
        lock (_sendLock)
        {
            _stream?.Write(rawData.Data, 0, rawData.Data.Length);
        }
    }

    public void Disconnect()
    {
        _stream?.Close();
        _tcpClient?.Close();
    }

    public void Dispose()
    {
        Disconnect();
        _tcpClient?.Dispose();
    }

    private void ReadThread()
    {
        try
        {
            var stream = _stream;
            if (stream == null)
            {
                var ssl = new SslStream(_tcpClient.GetStream(), false, ValidateClientCertificate);
                // Client certificates are requested only in Fingerprint and Certificate modes;
                // revocation is not checked.
                var clientCertificateRequired = AuthenticationType is TLSAuthenticationTypes.Fingerprint or TLSAuthenticationTypes.Certificate;
                ssl.AuthenticateAsServer(Certificate, clientCertificateRequired, false);
                _stream = stream = ssl;
            }

            var message = new MemoryStream();
            var buffer = new byte[8192];
            int read;
            // A zero read means the peer closed, and the thread then ends.
            while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
            {
                for (var i = 0; i < read; i++)
                {
                    // Bytes build up across reads until a newline or NUL, and empty messages are
                    // dropped. Example: reads "a\n\nb" then "c\0" raise "a" and "bc".
                    if (buffer[i] != '\n' && buffer[i] != 0)
                    {
                        message.WriteByte(buffer[i]);
                        continue;
                    }

                    if (message.Length > 0)
                    {
                        OnData?.Invoke(this, new GenericEventArgs<RawData> { Payload = new RawData(message.ToArray()) });
                    }
                    message.SetLength(0);
                }
            }
        }
        catch (Exception e)
        {
            // Handshake failures, resets and a local Disconnect all end the thread here.
            Logger?.Log($"Client [{ClientIPAddress}] read ended [{e.Message}]", this, LoggingLevel.Debug);
        }
    }

    /// <summary>
    /// Fingerprint: the client certificate's base64 SHA-256 must be in ClientFingerprints;
    /// Certificate: the client certificate must pass the chain check; otherwise no client check.
    /// </summary>
    private bool ValidateClientCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
    {
        switch (AuthenticationType)
        {
            case TLSAuthenticationTypes.Fingerprint:
                // The hash covers the certificate's raw DER bytes, and the match is an exact
                // string compare. Policy errors are not consulted, and a null list rejects.
                return certificate != null &&
                       ClientFingerprints?.Contains(Convert.ToBase64String(SHA256.HashData(certificate.GetRawCertData()))) == true;
            case TLSAuthenticationTypes.Certificate:
                // Any policy error, including a missing client certificate, rejects.
                return errors == SslPolicyErrors.None;
            default:
                return true;
        }
    }
}
