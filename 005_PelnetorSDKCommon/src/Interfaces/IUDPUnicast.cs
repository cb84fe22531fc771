using Pelnetor.SDK.Interfaces.Events;
using Pelnetor.SDK.Interfaces.Interfaces;
using System;

namespace Pelnetor.SDK.Common.Interfaces;

/// <summary>
/// Defines the methods to communicate unicast UDP packets
/// </summary>
public interface IUDPUnicast
{
	/// <summary>
	/// Event raised when new data is received
	/// </summary>
	event EventHandler<RawDataEventArgs> OnNewData;

	/// <summary>
	/// Disconnects the unicast client
	/// </summary>
	void Disconnect();
}
