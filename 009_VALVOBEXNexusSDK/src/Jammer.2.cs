using System;

namespace VALVOBEX.Nexus.SDK {
	/// <summary>
	/// Jammer (device type 86).
	/// </summary>
	public class Jammer : Device {

		public const String PROPERTY_NAME_LAST_CHANNEL_NOTIFICATION = "LastChannelNotification";

		private String lastChannelNotification = String.Empty;

		public Jammer(Server associatedServer) {
		}

		/// <summary>
		/// The main notification carries nothing this class keeps.
		/// </summary>
		protected override void InitializeFromUDPNotification(string udpNotification) {
		}

		/// <summary>
		/// Keeps the last $JAMCH line and raises a change when it differs.
		/// </summary>
		public void ProcessJammerUDPNotification(string udpNotification) {
			if (lastChannelNotification == udpNotification) {
				return;
			}
			lastChannelNotification = udpNotification;
			OnPropertyChanged(PROPERTY_NAME_LAST_CHANNEL_NOTIFICATION);
		}
	}
}
