using System;

namespace VALVOBEX.Nexus.SDK {
	/// <summary>
	/// Messaging device (device type 70).
	/// </summary>
	public class Messaging : Device {

		private Server server;

		public Messaging(Server associatedServer) {
			this.server = associatedServer;
		}

		/// <summary>
		/// The main notification carries nothing this class keeps.
		/// </summary>
		protected override void InitializeFromUDPNotification(string udpNotification) {
		}
	}
}
