/*
 * Sends mode commands to a device through the TCP socket of the Server it was created with. Each
 * method fills a request Message with fixed Function, SubFunction and DeviceType values and this
 * device's Id, calls SDK.SendCommand with the server timeout plus 500, and raises an SDKException
 * for a nonzero return code. The get methods copy the first response parameter into their ref
 * argument.
 */
using System;

namespace VALVOBEX.Nexus.SDK {
	public class SerialRemote : Device {

		#region PROPERTIES

		/// <summary>
		/// Name passed to OnPropertyChanged when the server reference changes.
		/// </summary>
		public const String PROPERTY_NAME_SERVER = "Server";

		#endregion

		#region VARIABLES

		private Server server;

		#endregion

		#region CONSTRUCTORS

		/// <summary>
		/// Stores the server directly, bypassing the setter, so no property-change notification is
		/// raised here; a null server makes every command method throw when it reads
		/// server.TCPSocket.
		/// </summary>
		public SerialRemote(Server associatedServer) {
			this.server = associatedServer;
		}

		#endregion

		#region PROPERTY ACCESSORS

		public Server Server {
			get {
				return server;
			}

			private set {
				// Returns early on the same reference so listeners are notified only on an actual
				// change.
				if (server == value) {
					return;
				}
				server = value;
				this.OnPropertyChanged(PROPERTY_NAME_SERVER);
			}
		}

		#endregion

		protected override void InitializeFromUDPNotification(string udpNotification) {
		}

		#region Serial Remote Operation

		public void PilotModeSet(short mode) {
			Message request = new Message();
			Message response = new Message();

			request.Function = 1;
			request.SubFunction = 1;
			request.DeviceType = 47;
			request.DeviceId = this.Id;
			request.AddParameter(mode);

			SDK.SendCommand(server.TCPSocket, request, ref response, (server.Timeout + 500));

			if (response.ReturnCode != 0) {
				// Offsets the device return code by S_BASE: a return code of 11 becomes 611,
				// S_DEVICE_BUSY.
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
			}
		}

		public void PilotModeGet(ref short mode) {
			Message request = new Message();
			Message response = new Message();
			request.Function = 1;
			request.SubFunction = 2;
			request.DeviceType = 47;
			request.DeviceId = this.Id;
			// The current mode is added to the response, not the request, so the request carries
			// no parameters.
			response.AddParameter(mode);

			SDK.SendCommand(server.TCPSocket, request, ref response, (server.Timeout + 500));

			// mode is assigned before the return code check, so the caller's variable is updated
			// even when the method then throws.
			mode = (short)(response.Parameters[0]);
			if (response.ReturnCode != 0) {
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
			}
		}

		public void FOVDependentModeSet(short mode) {
			Message request = new Message();
			Message response = new Message();

			request.Function = 1;
			request.SubFunction = 3;
			request.DeviceType = 47;
			request.DeviceId = this.Id;
			request.AddParameter(mode);

			SDK.SendCommand(server.TCPSocket, request, ref response, (server.Timeout + 500));

			if (response.ReturnCode != 0) {
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
			}
		}

		public void FOVDependentModeGet(ref short mode) {
			Message request = new Message();
			Message response = new Message();
			request.Function = 1;
			request.SubFunction = 4;
			request.DeviceType = 47;
			request.DeviceId = this.Id;
			response.AddParameter(mode);

			SDK.SendCommand(server.TCPSocket, request, ref response, (server.Timeout + 500));

			mode = (short)(response.Parameters[0]);
			if (response.ReturnCode != 0) {
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
			}
		}
		

		#endregion
	}
}
