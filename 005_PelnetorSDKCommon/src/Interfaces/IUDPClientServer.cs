using Pelnetor.SDK.Interfaces.Events;
using Pelnetor.SDK.Interfaces.Interfaces;
using System;

namespace Pelnetor.SDK.Common.Interfaces;

/// <summary>
/// Defines the methods to communicate on udp multicast using a client/server pattern
/// </summary>
public interface IUDPClientServer
{
	/// <summary>
	/// Event raised when data is received on the connection
	/// </summary>
	event EventHandler<RawDataEventArgs> OnNewData;

	/// <summary>
	/// Connect to the specified multicast group
	/// </summary>
	/// <param name="ipAddress">The multicast group to join</param>
	/// <param name="interfaceIPAddress">The interface to bind to</param>
	/// <param name="port">The port to use</param>
	/// <param name="multicastTTL">The multicast time to live</param>
	bool Connect(string ipAddress, string interfaceIPAddress = "0.0.0.0", ushort port = 6317, ushort multicastTTL = 1);

	/// <summary>
	/// Disconnect from the multicast group
	/// </summary>
	void Disconnect();

	/// <summary>
	/// A flag to determine if the connection is running
	/// </summary>
	bool IsRunning
	{
		// Shows whether the connection is currently joined.
		get;
		set;
	}

	/// <summary>
	/// Sends to the multicast group that was joined in Connect.
	/// </summary>
	void SendData(IRawData data);
}
