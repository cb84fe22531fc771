namespace Pelnetor.SDK.IMS.Shared.Network
{
    /// <summary>
    /// Receiving also registers the sender, so only peers that have sent are sent to.
    /// </summary>
    public interface IIMSUdpServer
    {
        /// <summary>
        /// Starts UDP server.
        /// </summary>
        /// <param name="port">The port to bind to.</param>
        void Start(ushort port);

        /// <summary>
        /// Shutdown UDP server.
        /// </summary>
        void Stop();

        /// <summary>
        /// Send data to connected clients.
        /// </summary>
        /// <param name="rawData">Message to send.</param>
        Task SendDataAsync(Memory<byte> rawData);

        /// <summary>
        /// Receive data from connected clients.
        /// </summary>
        /// <returns>Message received. Else empty.</returns>
        Task<Memory<byte>> ReceiveDataAsync();
    }
}
