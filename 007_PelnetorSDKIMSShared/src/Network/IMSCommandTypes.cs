namespace Pelnetor.SDK.IMS.Shared.Network
{
    /// <summary>
    /// Commands sent to the IMS service as the frame's message type; the keep-alive request
    /// travels under the keep-alive message type.
    /// </summary>
    public enum IMSCommandTypes
    {
        KeepAliveReq = IMSUdpMessageTypes.KeepAlive
    }
}
