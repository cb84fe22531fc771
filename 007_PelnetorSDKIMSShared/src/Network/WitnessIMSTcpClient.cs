/*
 * Loopback TCP client built on WatsonTcp that turns event-driven receiving into a pull model. The
 * MessageReceived handler queues each message and signals an AutoResetEvent. ReceiveDataAsync
 * waits on that event in 100 ms slices and returns the next queued message, or empty once Stop
 * cancels the token. Connect must run first, because it creates the client, the token source and
 * the event; Watson's log output goes to the supplied logger with mapped levels.
 */
using System.Collections.Concurrent;
using System.Net;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;
using WatsonTcp;

namespace Pelnetor.SDK.IMS.Shared.Network
{
    public class WitnessIMSTcpClient
    {
        private readonly ILogger _logger;
        private readonly ConcurrentQueue<Memory<byte>> _dataQueue;

        private CancellationTokenSource? _source;
        private AutoResetEvent _dataEvent;

        private WatsonTcpClient _client;

        public WitnessIMSTcpClient(ILogger logger)
        {
            _logger = logger;
            _dataQueue = new ConcurrentQueue<Memory<byte>>();
        }

        public void Connect(ushort port)
        {
            // ConnectTimeoutSeconds of 1 limits how long Connect blocks when nothing is listening
            // on the port.
            _client = new WatsonTcpClient(IPAddress.Loopback.ToString(), port)
            {
                Settings =
                {
                    Logger = (severity, s) => _logger.Log(s, this, MapWatsonSeverity(severity)),
                    ConnectTimeoutSeconds = 1
                }
            };
            _client.Events.MessageReceived += MessageReceivedHandler;
            _source = new CancellationTokenSource();
            _dataEvent = new AutoResetEvent(false);
            try
            {
                // A failed connect is ignored, so the object stays usable for Stop, and
                // ReceiveDataAsync keeps waiting until Stop is called.
                _client.Connect();
            }
            catch
            {
                // Do Nothing.
            }
        }

        public void Stop()
        {
            if (_client != null)
            {
                // Unhooking the handler first keeps messages that arrive during teardown out of
                // the queue.
                _client.Events.MessageReceived -= MessageReceivedHandler;
            }

            // Cancelling ends the loop in ReceiveDataAsync.
            _source?.Cancel();
            try
            {
                _client?.Disconnect(true);
                _client?.Dispose();
            }
            catch
            {
                // Do Nothing.
            }

            // Wakes a waiting ReceiveDataAsync at once, so it sees the cancellation without
            // waiting out its 100 ms slice.
            _dataEvent?.Set();
        }

        public Task SendDataAsync(Memory<byte> rawData)
        {
            try
            {
                return _client?.SendAsync(rawData.ToArray());
            }
            catch
            {
                // Do Nothing.
            }

            return Task.CompletedTask;
        }

        public Task<Memory<byte>> ReceiveDataAsync()
        {
            // This loop blocks the calling thread, and the returned task is already completed.
            // Before Connect, _source is null, so the method returns empty at once.
            while (_source != null && !_source.Token.IsCancellationRequested)
            {
                // One signal can stand for several enqueued messages. The 100 ms timeout makes the
                // loop drain the queue anyway and recheck cancellation at least ten times a
                // second.
                _dataEvent?.WaitOne(100);
                if (_dataQueue.Count != 0 && _dataQueue.TryDequeue(out var data))
                {
                    return Task.FromResult(data);
                }
            }

            return Task.FromResult(Memory<byte>.Empty);
        }

        private void MessageReceivedHandler(object sender, MessageReceivedEventArgs e)
        {
            _dataQueue.Enqueue(new Memory<byte>(e.Data));
            _dataEvent?.Set();
        }

        /// <summary>
        /// Warn and every error-like severity map to Error; any other severity falls back to Info.
        /// </summary>
        private static LoggingLevel MapWatsonSeverity(Severity severity)
        {
            switch (severity)
            {
                case Severity.Warn:
                case Severity.Error:
                case Severity.Emergency:
                case Severity.Critical:
                    return LoggingLevel.Error;
                case Severity.Debug:
                    return LoggingLevel.Debug;
                case Severity.Info:
                    return LoggingLevel.Info;
            }

            return LoggingLevel.Info;
        }
    }
}
