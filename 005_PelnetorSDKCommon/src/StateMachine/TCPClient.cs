/*
 * Abstract TCP client that connects with optional TLS, reads typed messages on a background thread
 * and publishes them through OnData. Connect stores the host, port and timeouts, then passes the
 * retry settings to the inherited Connect. The overridden ConnectHandler opens the socket,
 * ConnectedHandler wraps the stream and starts the reader, and DisconnectedHandler tears
 * everything down. Subclasses implement ExtractFromStream to parse one message and may override
 * HandleData to consume it. The _reading flag separates an intended disconnect from a read
 * failure.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using Pelnetor.SDK.Common.Networking;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Events;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.StateMachine;

public abstract class TCPClient<T> : ConnectionHandler where T: IRawData
{
    #region Events

    public event EventHandler<GenericEventArgs<T>> OnData;

    #endregion

    #region Vars

    private AsyncTCPClient _tcpClient;
    private Thread _readThread;
    protected ILogger Logger;
    /// <summary>
    /// DisconnectedHandler clears this flag. ReadThread loops while it is true and checks it after
    /// an error to decide whether to call Fault.
    /// </summary>
    private bool _reading;

    private int _connectTimeout;
    private int _readTimeout;
    private int _receiveBufferSize;
    /// <summary>
    /// When this is false, ConnectedHandler stops after setting up the stream and no read thread is
    /// started.
    /// </summary>
    protected bool ReadThreadRequired = true;


    protected string HostName;
    protected ushort Port;
    protected Stream ClientStream;

    #endregion

    #region Properties

    public bool UseTLS {get; set; }
    public bool VerifyServerCertificate {get; set;}
    public X509Certificate2 Certificate { get; set; }
    public List<string> ClientFingerprints { get; set; }
    public TLSAuthenticationTypes AuthenticationType { get; set; }

    #endregion
    
    #region Public Methods

    /// <summary>
    /// readTimeout is used in milliseconds, both as the stream ReadTimeout and as the limit on the
    /// TLS handshake.
    /// </summary>
    public void Connect(string hostname, ushort port, int connectTimeout, int readTimeout, int retryTimeout,
        int retryLimit, int receiveBufferSize = 8192)
    {
        HostName = hostname;
        Port = port;

        _connectTimeout = connectTimeout;
        _readTimeout = readTimeout;
        _receiveBufferSize = receiveBufferSize;

        Log(
            $"Connect [{hostname}:{port}] connectTimeout [{connectTimeout}] readTimeout [{readTimeout}] retryTimeout [{retryTimeout}] retryLimit [{retryLimit}] receiveBufferSize [{receiveBufferSize}]");

        Connect(retryTimeout, retryLimit);
    }

    #endregion

    #region Private Methods
    
    protected override bool ConnectHandler()
    {
        try
        {
            Log("ConnectHandler");
            // A new AsyncTCPClient is built on every attempt. Any exception is logged and reported
            // as a failed attempt by returning false.
            _tcpClient = new AsyncTCPClient {ReceiveBufferSize = _receiveBufferSize};
            _tcpClient.Connect(HostName, Port, _connectTimeout);
            return _tcpClient.Connected;
        }
        catch (Exception exp)
        {
            Log("ConnectHandler [" + exp.Message + "]");
            return false;
        }
    }

    protected void SendData(IRawData rawData)
    {
        try
        {
            // If the stream is null, before connecting or after a failure, the send does nothing.
            // Otherwise the whole Data buffer is written in one call.
            ClientStream?.Write(rawData.Data, 0,rawData.Data.Length);
        }
        catch (Exception exp)
        {
            try
            {
                ClientStream?.Close();
                ClientStream?.Dispose();
                ClientStream = null;
            }
            catch (Exception e)
            {
                Log("SendData - Error [" + e.Message + "]");
            }

            Log("SendData [" + exp.Message + "]");
            // When a read thread is expected but is not running, the failure is only logged.
            // Otherwise Fault is raised.
            if (_reading == false && ReadThreadRequired)
            {
                return;
            }
                                  
            Fault();
        }
    }

    protected override void DisconnectedHandler()
    {
        try
        {
            Log("DisconnectedHandler");
            // _reading is cleared before the stream closes. The blocked reader then hits an
            // exception, and that ends its loop without calling Fault. The thread is dereferenced
            // but not joined.
            _reading = false;
            ClientStream?.Close();
            ClientStream?.Dispose();
            ClientStream = null;
            _tcpClient?.Close();
            _tcpClient?.Dispose();
            _tcpClient = null;
            _readThread = null;
        }
        catch (Exception e)
        {
            Log("DisconnectedHandler - Error [" + e.Message + "]");
        }
    }

    protected override void ConnectedHandler()
    {
        Log("ConnectedHandler");

        if (Connected == false)
        {
            Log("Not connected so disconnect");
            Disconnect();
            return;
        }

        try
        {

            ClientStream = _tcpClient.GetStream();
            ClientStream.ReadTimeout = _readTimeout;

            if (UseTLS)
            {

                // The SslStream wraps a fresh GetStream on the socket and replaces the plain
                // stream held in ClientStream. The handshake below must finish before any read.
                ClientStream = new SslStream(_tcpClient.GetStream(), false, UserCertificateValidationCallback) {ReadTimeout = _readTimeout}; 
                // The token cancels the wait after readTimeout milliseconds. Wait then throws,
                // which lands in the catch and calls Fault.
                using(var tokenSource = new CancellationTokenSource(_readTimeout))
                {
                    if (AuthenticationType == TLSAuthenticationTypes.None || AuthenticationType == TLSAuthenticationTypes.Simple)
                    {
                        Log("AuthenticationType == TLSAuthenticationTypes.None");
                        (ClientStream as SslStream).AuthenticateAsClientAsync(VerifyServerCertificate?HostName:"127.0.0.1").Wait(tokenSource.Token);
                    }
                    else
                    {
                        // Other authentication types present Certificate as the client
                        // certificate, restrict the protocol to TLS 1.2 and skip revocation
                        // checking.
                        var certificates = new X509Certificate2Collection(Certificate);
                        Log("AuthenticateAsClient");
                        (ClientStream as SslStream).AuthenticateAsClientAsync(HostName, certificates, SslProtocols.Tls12, false).Wait(tokenSource.Token);;
                    }
                }
            }
            
            if (ReadThreadRequired == false)
            {
                Log("ReadThread Not Required");
                return;
            }

            _readThread = new Thread(ReadThread) {IsBackground = true};
            _reading = true;
            _readThread.Start();
    
            Log("ReadThread Started");
        }
        catch (Exception exp)
        {
            ClientStream?.Close();
            ClientStream?.Dispose();
            Logger?.Log($"Error connecting to [{HostName}:{Port}] [{exp.Message}] [{exp.InnerException?.Message}]", this);
            Fault();
        }
    }
    
    private bool UserCertificateValidationCallback(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslpolicyerrors)
    {
        // With verification off, every server certificate is accepted regardless of policy errors.
        if (VerifyServerCertificate == false)
        {
            return true;
        }
        
        switch (AuthenticationType)
        {
            // Certificate mode accepts a server only when fingerprints are configured, a
            // certificate was sent and its hash string is in ClientFingerprints. Chain and name
            // errors are not checked in this branch. List.Contains compares strings exactly, so
            // entries must match the uppercase hex that GetCertHashString returns.
            case TLSAuthenticationTypes.Certificate:
                if (ClientFingerprints == null || ClientFingerprints.Count == 0)
                {
                    Logger.Log("No client fingerprints supplied", this);
                    return false;
                }

                if (ClientFingerprints?.Count > 0 && (sslpolicyerrors & SslPolicyErrors.RemoteCertificateNotAvailable) == SslPolicyErrors.RemoteCertificateNotAvailable)
                {
                    Logger.Log("Client fingerprints supplied but server [" + HostName + "] did not send certificate", this);
                    return false;
                }
                    
                if (ClientFingerprints?.Count > 0 && certificate != null && ClientFingerprints.Contains(certificate.GetCertHashString()) == false)
                {
                    Logger.Log("Client fingerprints supplied but server [" + HostName + "] did not match any fingerprint", this);
                    return false;
                }
                break;
            case TLSAuthenticationTypes.None:
            case TLSAuthenticationTypes.Simple:
            default:
                // None, Simple and any other value accept only a certificate with no policy errors
                // at all.
                if (sslpolicyerrors == SslPolicyErrors.None)
                {
                    return true;
                }
                Logger.Log($"Certificate errors [{sslpolicyerrors}] for [{HostName}]", this);
                return false;
        }

        return true;
    }

    protected void RaiseOnData(T message)
    {
        // Null messages are dropped rather than raised.
        if (message == null)
        {
            return;
        }
        
        OnData?.Invoke(this, new GenericEventArgs<T> {Payload = message});
    }
    
    private void ReadThread()
    {
        while (_reading)
        {
            try
            {
                var message = ExtractFromStream();
                // HandleData returning true means the subclass consumed the message. The default
                // returns true, so OnData fires only when an override returns false.
                if (HandleData(message) == false)
                {
                    RaiseOnData(message);
                }
            }
            catch (Exception exp)
            {
                Logger?.Log($"Error ReadThread [{HostName}:{Port}] [{exp.Message}]", this);
                try
                {
                    ClientStream?.Close();
                    ClientStream?.Dispose();
                    ClientStream = null;
                }
                catch (Exception e)
                {
                    Log("ReadThread - Error [" + e.Message + "]");
                }

                // A cleared _reading means DisconnectedHandler caused this error, so the thread
                // exits without calling Fault. In either case the loop ends after any exception.
                if (_reading == false)
                {
                    break;
                }

                Fault();
                break;
            }
        }
    }

    protected abstract T ExtractFromStream();

    protected virtual bool HandleData(T message)
    {
        return true;
    }
    #endregion
}
