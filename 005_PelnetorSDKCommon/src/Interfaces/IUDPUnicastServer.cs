using Pelnetor.SDK.Interfaces.Interfaces;
using System.Net;

namespace Pelnetor.SDK.Common.Interfaces;

/// <summary>
/// Defines the methods for a UDP unicast server
/// </summary>
public interface IUDPUnicastServer
{
	/// <summary>
	/// Sends data to all connected clients
	/// </summary>
	/// <param name="rawData">RawData to send</param>
	void Send(IRawData rawData);

	/// <summary>
	/// Send data to a specific client
	/// </summary>
	/// <param name="rawData">RawData to send</param>
	void Send(IRawData rawData, IPEndPoint endPoint);

	/// <summary>
	/// Start the server
	/// </summary>
	/// <returns>True if the server was successfully started</returns>
	bool Start();
}
