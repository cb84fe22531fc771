/*
 * Client on the shared loopback UDP path that writes its error messages to the injected logger at
 * the Error level.
 */
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.IMS.Shared.Network
{
    public class WitnessIMSUdpClient : IMSUdpClient
    {
        private readonly ILogger _logger;

        public WitnessIMSUdpClient(ILogger logger)
        {
            _logger = logger;
        }

        protected override void LogError(string message)
        {
            _logger.Log(message, this, LoggingLevel.Error);
        }
    }
}
