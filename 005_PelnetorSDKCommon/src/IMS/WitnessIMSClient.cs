using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.IMS.Shared;
using Pelnetor.SDK.IMS.Shared.Network;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;
using IMSLoggingLevel = Pelnetor.SDK.IMS.Shared.Network.IMSLoggingLevel;
using ITimer = Pelnetor.SDK.Common.Interfaces.ITimer;

namespace Pelnetor.SDK.Common.IMS
{
  /// <summary>
  /// Relays received service messages to pub/sub subscribers through a bounded queue, and sends
  /// keep-alives when the link goes quiet.
  /// </summary>
  public class WitnessIMSClient : IWitnessIMSClient
  {
    private readonly IPubSubManager _pubSubManager;
    private readonly WitnessIMSTcpClient _client;
    private readonly ushort _port;
    private CancellationTokenSource _cancellationTokenSource;
    private Thread _receiveThread;
    private readonly IThreadedQueue<IMSUdpMessage> _messageQueue;
    private readonly ITimer _keepAliveTimer;

    public WitnessIMSClient(ILogger logger, IPubSubManager pubSubManager, ushort port)
    {
      _pubSubManager = pubSubManager;
      _client = new WitnessIMSTcpClient(logger);
      _port = port;
      // The queue holds up to 5000 messages. Every message is published to subscribers and counts
      // as handled.
      _messageQueue = new ThreadedQueue<IMSUdpMessage>(5000)
      {
        WorkOnTask = message =>
        {
          _pubSubManager.Publish(message);

          return true;
        }
      };

      // Created stopped (-1, -1). It only fires after a Start call, 5000 ms later and once.
      _keepAliveTimer = new GalvazaTimer(state =>
      {
        _client.SendDataAsync(new IMSUdpMessage(Guid.Empty, (byte)IMSCommandTypes.KeepAliveReq).ToRawData());
        logger.Log("Sending Keep Alive", this);
      }, null, -1, -1);
    }

    /// <summary>
    /// Start the queue before the receive thread, so nothing is enqueued into a stopped queue.
    /// </summary>
    public bool Start()
    {
      // Add threaded queue as a listener for incoming requests
      _messageQueue.Start();

      _client.Connect(_port);

      _cancellationTokenSource = new CancellationTokenSource();
      _receiveThread = new Thread(UdpReceive) { IsBackground = true };
      _receiveThread.Start();

      // Subscribe for incoming messages to forward to the server
      _pubSubManager.Subscribe<LogMessage>(LogMessageHandler);

      // Subscribe for Radar logging
      _pubSubManager.Subscribe<List<LogMessage>>(RadarLogMessageHandler);

      return true;
    }

    /// <summary>
    /// Stops the client. Should be called by any class owning a WitnessIMSClient when it gets disposed.
    /// </summary>
    public void Stop()
    {
      // Stop the keep alive timer first
      _keepAliveTimer.Stop();

      //First cancel the cancellation token so that all blocking calls can finish / exit
      _cancellationTokenSource.Cancel(true);

      // Unblocks the receive thread, whose waits throw OperationCanceledException and end the
      // loop.
      _messageQueue.Stop(false);

      // Unsubscribe the LogMessage handlers so no further messages are queued
      _pubSubManager.Unsubscribe<List<LogMessage>>(RadarLogMessageHandler);
      _pubSubManager.Unsubscribe<LogMessage>(LogMessageHandler);

      _client.Stop();

      // Waits for the receive loop to leave before Stop returns.
      _receiveThread.Join();
    }

    /// <summary>
    ///   The message handler for SDKIMSClient.
    /// </summary>
    /// <param name="messages">
    ///   The messages.
    /// </param>
    private void RadarLogMessageHandler(List<LogMessage> messages)
    {
      // Runs off the publisher's thread and passes messages on oldest first.
      Task.Run(() =>
      {
        foreach (LogMessage message in messages.OrderBy(m => m.Created))
        {
          LogMessageHandler(message);
        }
      });
    }

    /// <summary>
    /// The message handler for SDKIMSClient
    /// </summary>
    /// <param name="message"></param>
    private void LogMessageHandler(LogMessage message)
    {
      IMSLoggingLevel level;

      switch (message.Level)
      {
        case LoggingLevel.Info:
          level = IMSLoggingLevel.Info;
          break;
        case LoggingLevel.Warning:
          level = IMSLoggingLevel.Warn;
          break;
        case LoggingLevel.Error:
          level = IMSLoggingLevel.Error;
          break;
        case LoggingLevel.Trace:
          level = IMSLoggingLevel.Trace;
          break;
        case LoggingLevel.Debug:
          level = IMSLoggingLevel.Debug;
          break;
        default:
          // Any level outside the five mapped ones throws.
          throw new ArgumentOutOfRangeException();
      }

      // Create IMSUdpMessage
      var ledMessage = UdpMessagingHelper.CreateLoggingMessage(message.SourceId, level, message.Created, message.Source, message.Message);
      var data = ledMessage.ToRawData();
      _client.SendDataAsync(data);

      // Restart the timer
      _keepAliveTimer.Start(5000, 0, null);
    }

    /// <summary>
    ///   Thread function to perform TCP receive.
    /// </summary>
    private void UdpReceive()
    {
      try
      {
        while (!_cancellationTokenSource.Token.IsCancellationRequested)
        {
          // Restart the timer
          _keepAliveTimer.Start(5000, 0, null);

          // Block for receive
          Task<Memory<byte>> result = _client.ReceiveDataAsync();

          // When receive has some data handle and continue receives
          result.Wait(_cancellationTokenSource.Token);
          // An empty read waits 1 second before trying again, instead of spinning.
          if (!result.Result.IsEmpty)
          {
            _messageQueue.EnqueueTask(new IMSUdpMessage(result.Result.Span));
          }
          else
          {
            Task.Delay(1000).Wait(_cancellationTokenSource.Token);
          }
        }
      }
      catch (OperationCanceledException)
      {
        /* Generated on Stop() calling _cancellationTokenSource.Cancel() */
      }
    }
  }
}
