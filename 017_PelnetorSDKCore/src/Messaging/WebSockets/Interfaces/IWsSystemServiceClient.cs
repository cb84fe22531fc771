using Pelnetor.SDK.Interfaces.Enums;

namespace Pelnetor.SDK.Messaging.WebSockets.Interfaces
{
    /// <summary>
    /// Asks the system service for information, by message type.
    /// </summary>
    public interface IWsSystemServiceClient
    {
        T GetResponse<T>(CoreMessageTypes messageType);
    }
}
