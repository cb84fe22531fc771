using System;

namespace VALVOBEX.Nexus.SDK
{
	#region [ Delegates ]
	#region [ Action Performed ]

	/// <summary>
	/// This event is raised each time an action is performed on a device (for example, when changing the current 
	/// position of a pan & tilt unit).
	/// </summary>
	public delegate void ActionPerformedEventHandler(Object sender, ActionPerformedEventArgs e);
	#endregion

	#region [ Alarm Received ]

	/// <summary>
	/// This event is raised each time an alarm is received.
	/// </summary>
	public delegate void AlarmReceivedEventHandler(Object sender, AlarmReceivedEventArgs e);
	#endregion
	#region [ UDP Notification Received ]

	/// <summary>
	/// Delegate for UDP Notification Received.
	/// </summary>
	public delegate void UDPNotificationReceivedEventHandler(Object sender, UDPNotificationReceivedEventArgs e);
	#endregion
	#endregion
}
