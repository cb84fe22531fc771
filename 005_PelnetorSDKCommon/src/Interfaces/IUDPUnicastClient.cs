using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Interfaces;

/// <summary>
/// Defines the methods of a UDP client used to make unicast connections
/// </summary>
public interface IUDPUnicastClient : IUDPUnicast
{
	/// <summary>
	/// Connect to the specified unicast server
	/// </summary>
	/// <param name="serverAddress">IP:Port of the server to connect to</param>
	bool Connect(string serverAddress);

	/// <summary>
	/// Sends data to the unicast server
	/// </summary>
	/// <param name="rawData">RawData to send</param>
	void Send(IRawData rawData);
}
