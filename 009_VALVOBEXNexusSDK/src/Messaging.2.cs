namespace VALVOBEX.Nexus.SDK {
	/// <summary>
	/// Messaging device (device type 70).
	/// </summary>
	public class Messaging : Device {

		public Messaging(Server associatedServer) {
		}

		/// <summary>
		/// The main notification carries nothing this class keeps.
		/// </summary>
		protected override void InitializeFromUDPNotification(string udpNotification) {
		}
	}
}
