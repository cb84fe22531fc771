/*
 * Generic TCP server that accepts connections on a background thread, wraps each socket in a new
 * T, and fans data in and out. Start builds the input queue, clears the client list and launches
 * AcceptThread. Each accepted socket goes through HandleClientComms, which enforces MaxClients and
 * subscribes to the client's OnData. Incoming data passes from OnClientDataHandler into the queue
 * and out through NewDataEvent, while SendData writes one message to every tracked client. All
 * access to the client list goes through ClientLock, and connection changes are reported on pool
 * tasks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Events;

namespace Pelnetor.SDK.Common.Networking;
using Interfaces = Pelnetor.SDK.Interfaces.Interfaces;

public abstract class TCPServer<T, TU> where T : ITCPClientConnection<TU>, new()
                                       where TU : Interfaces.IRawData
{
    public event EventHandler<GenericEventArgs<TU>> NewDataEvent;
    public event EventHandler<TcpClientArgs<T, TU>> OnClientConnectionChanged;
    /// <summary>
    /// AcceptThread treats a SocketException with this code as the expected result of the listener
    /// being stopped, and does not log it.
    /// </summary>
    private const int WsaCancelledBlockingErrorCode = 10004;
    protected readonly Interfaces.ILogger Logger;
    private readonly List<T> _clients = new List<T>();
    private bool _accepting;
    private Thread _acceptThread;
    private readonly string _name;

    /// <summary>
    /// Created anew by each Start and dropped by Stop; data that arrives while it is missing or not
    /// running is discarded.
    /// </summary>
    private ThreadedQueue<GenericEventArgs<TU>> _inputDataWorker;

    private TcpListener _listener;
    private readonly IPAddress _listenAddress;

    public int Port { get; set; }
    public string BoundAddress { get; private set; }

    protected bool IsStarted { get; private set; }
    protected object ClientLock { get; } = new();

    /// <summary>
    /// Used both as the listen backlog and as the cap on tracked clients (0: no cap); connections
    /// beyond it are closed at once.
    /// </summary>
    public int MaxClients { get; set; } = 1;

    public int Clients
    {
        get
        {
            lock (ClientLock)
            {
                return _clients.Count;
            }
        }
    }

    public X509Certificate2 Certificate { get; set; }
    public string CertificateThumprint { get; set; }
    public List<string> ClientFingerprints { get; set; }
    public TLSAuthenticationTypes AuthenticationType { get; set; }

    protected TCPServer(Interfaces.ILogger logger, string name)
    {
        Logger = logger;
        _name = name;
        _listenAddress = IPAddress.Any;
    }

    protected TCPServer(Interfaces.ILogger logger, string name, int port) : this(logger, name)
    {
        _listener = new TcpListener(IPAddress.Any, port);
        Port = port;
    }

    public void Start()
    {
        // Port 0 leaves the server idle, as with the name-only constructor until Port is set. A
        // second Start is ignored.
        if (Port == 0 || IsStarted)
        {
            return;
        }

        // The queue starts before the accept thread so the first client's data has somewhere to
        // go. ProcessIncomingData raises NewDataEvent for each queued item.
        _inputDataWorker = new ThreadedQueue<GenericEventArgs<TU>>(5000) { WorkOnTask = ProcessIncomingData };
        _inputDataWorker.Start();

        lock (ClientLock)
        {
            _clients.Clear();
        }

        _listener ??= new TcpListener(_listenAddress, Port);

        _acceptThread = new Thread(AcceptThread) { IsBackground = true };
        // Set before the thread starts, since the accept loop exits at once while it is false.
        _accepting = true;
        _acceptThread.Start();
        Logger.Log($"TCP Server started successfully. Listening on port: {Port}. Max clients allowed: {MaxClients}", this,
            LoggingLevel.Debug);

        IsStarted = true;
    }

    public void Stop()
    {
        // Cleared first so the data handler and SendData stop at once.
        IsStarted = false;
        _accepting = false;

        lock (ClientLock)
        {
            // Iterates a copy because Disconnect removes each client from _clients.
            foreach (var client in _clients.ToList())
            {
                Disconnect(client);
            }

            _clients.Clear();
        }

        // Stopping the listener breaks the blocked AcceptTcpClient call with a SocketException,
        // which ends AcceptThread.
        _listener?.Stop();
        if (_inputDataWorker is { IsRunning: true })
        {
            _inputDataWorker.Stop(true);
        }

        _inputDataWorker = null;
        Logger.Log("TCP Server interface stopped.", this, LoggingLevel.Debug);
    }

    /// <summary>
    /// Closes and disposes the client even when it is not tracked. Only a tracked client is
    /// unsubscribed, removed and logged.
    /// </summary>
    protected void Disconnect(T client)
    {
        if (client == null)
        {
            return;
        }

        lock (ClientLock)
        {
            client.Disconnect();

            if (_clients.Contains(client))
            {
                client.OnData -= OnClientDataHandler;
                _clients.Remove(client);
                Logger.Log($"{_name} - Client [{client.ClientIPAddress}] disconnected", this,
                    LoggingLevel.Debug);
            }

           // Raised on every call, untracked clients included, with no client attached. The task
           // lets handlers run outside ClientLock.
           Task.Run(() => { ClientDisconnected(); });

            client.Dispose();
        }
    }

    public void SendData(Interfaces.IRawData message)
    {
        if (!IsStarted)
        {
            return;
        }

        if (message?.Data == null || message.Data.Length == 0)
        {
            return;
        }

        lock (ClientLock)
        {
            // Iterates a copy because a failed send calls Disconnect, which removes from _clients.
            // ClientLock is a monitor, so the nested lock there is re-entered by the same thread.
            foreach (T client in _clients.ToArray())
            {
                try
                {
                    client.SendData(message);
                }
                catch (Exception e)
                {
                    Logger.Log($"Failed to send data to client: {client.ClientIPAddress}. Client connection will be closed: " + e.Message,
                        this, LoggingLevel.Error);

                    Disconnect(client);
                }
            }
        }
    }

    /// <summary>
    /// Body of the accept thread. It starts the listener with MaxClients as the backlog, then hands
    /// each accepted socket to HandleClientComms until _accepting is cleared or accept throws.
    /// </summary>
    private void AcceptThread()
    {
        Logger.Log($"{_name} - TCP Client Accept Thread Started", this, LoggingLevel.Debug);

        try
        {
            _listener.Start(MaxClients);
            BoundAddress = _listener.LocalEndpoint.ToString();
            Logger.Log($"{_name} - Waiting for pending connections (max limit: {MaxClients})", this, LoggingLevel.Debug);
        }
        catch (Exception e)
        {
            Logger.Log($"Error starting TCP Listener: {e.Message}", this, LoggingLevel.Error);
            Stop();
            return;
        }

        try
        {
            // _accepting is rechecked only after an accept returns; a blocked wait ends through
            // the exception raised when Stop stops the listener.
            while (_accepting)
            {
                TcpClient client = _listener.AcceptTcpClient();
                HandleClientComms(client);
            }
        }
        catch (Exception e)
        {

            // Not an error
            if (e is not SocketException se || (int)se.SocketErrorCode != WsaCancelledBlockingErrorCode)
            {
                Logger.Log($"{_name} - Accept thread raised an exception: {e.Message}",
                    this, LoggingLevel.Error);
            }
        }

        Logger.Log($"{_name} - TCP Client Accept Thread Stopped", this, LoggingLevel.Debug);

        _listener.Stop();
    }
    
    
    
    /// <summary>
    /// Accepts or refuses one socket. Example: with MaxClients 1 and one tracked client, the count
    /// check fails and the socket is closed; MaxClients 0 admits any number.
    /// </summary>
    private void HandleClientComms(TcpClient tcpClient)
    {
        if (!_accepting)
        {
            Logger.Log($"{_name} - Refuse Connection because we are not accepting [{tcpClient.Client.RemoteEndPoint}]", this, LoggingLevel.Debug);
            tcpClient.Close();
            tcpClient.Dispose();
            return;
        }
        
        Logger.Log($"{_name} - Connection received, accepting connection.", this, LoggingLevel.Debug);

        lock (ClientLock)
        {
            if (MaxClients == 0 || _clients.Count < MaxClients)
            {
                // Already been closed
                if (!tcpClient.Connected)
                {
                    tcpClient.Close();
                    tcpClient.Dispose();
                    return;
                }
                
                // Each connection gets a new T with the server's logger and TLS settings copied
                // onto it. The list entry and event subscription are made under the same lock as
                // the count check.
                var client = new T
                {
                    Logger = Logger,
                    Certificate = Certificate,
                    ClientFingerprints = ClientFingerprints,
                    AuthenticationType = AuthenticationType,
                    TcpClient = tcpClient
                };
                
                client.OnData += OnClientDataHandler;
                _clients.Add(client);
                // Raised on a pool task so the handler does not run under ClientLock or hold up
                // the accept loop.
                Task.Run(() => {ClientConnected(client);});
            }
            else
            {
                Logger.Log( $"{_name} - Refuse Connection as too many clients [{tcpClient.Client.RemoteEndPoint}]", this, LoggingLevel.Debug);
                tcpClient.Close();
                tcpClient.Dispose();
            }
        }
    }
    
    /// <summary>
    /// Only queues the event args; NewDataEvent is raised later from ProcessIncomingData.
    /// </summary>
    private void OnClientDataHandler(object sender, GenericEventArgs<TU> e)
    {
        if (!IsStarted)
        {
            return;
        }
        
        if (_inputDataWorker is { IsRunning: true })
        {
            _inputDataWorker.EnqueueTask(e);
        }
    }

    private bool ProcessIncomingData(GenericEventArgs<TU> args)
    {
        NewDataEvent?.Invoke(this, args);

        return true;
    }

    private void ClientDisconnected()
    {
        // Uses the state-only constructor, so Client is left at its default in the args.
        OnClientConnectionChanged?.Invoke(this, new TcpClientArgs<T, TU>(ConnectionState.Disconnected));
    }
    
    private void ClientConnected(T tcpClient)
    {
        if (OnClientConnectionChanged != null && tcpClient != null)
        {
            OnClientConnectionChanged?.Invoke(this, new TcpClientArgs<T, TU>(tcpClient, ConnectionState.Connected));
        }
    }

    protected T[] GetClients()
    {
        lock (ClientLock)
        {
            return _clients.ToArray();
        }
    }
}
