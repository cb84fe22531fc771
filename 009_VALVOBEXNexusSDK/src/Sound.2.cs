using System;
using System.Threading;

namespace VALVOBEX.Nexus.SDK
{
	/// <summary>
	/// 
	/// 	The sound device type is representative of a loudspeaker device.  The primary purpose is to provide localized audible feedback at a remote
	/// 	site.  This can be useful as a tether to tie potential identification to a visualization, or simply as notification to personnel of 
	/// 	site information.
	///   
	/// 	The device API supports several operations.  The device can be commanded to play a .wav file by referencing the file name, if it exists, in the 
	/// 	Visualization Manager sounds directory.  
	/// 
	///		The play queue can be cleared of all sounds as well as the audio channel of any active sound.
	///   
	/// 		The API provides access to the output volume (percent), where 0 represents mute state.  The API provides access to the device enable state.  
	/// 
	///		The test sound may be played via the API.  The presence of a compatible/legacy Nexus keypad that features a speaker would facilitate a similar 
	///		test.
	/// 
	/// </summary>
	/// 
	public class Sound : Device
	{
		/// <summary>
		/// PROPERTY NAME DEFINITION FOR SERVER
		/// </summary>
		public const string PROPERTY_NAME_SERVER = "Server";

		/// <summary>
		/// Server for this device (Sound device is associated directly with the server object)
		/// </summary>
		Server server;


		/// <summary>
		/// Default constructor
		/// </summary>
		/// <param name="associatedServer">The server associated with this device</param>
		public Sound(Server associatedServer)
		{
			server = associatedServer;
		}

		/// <summary>
		/// 
		/// 	Gets/sets the server associated with this device
		/// 
		/// </summary>
		/// 
		public Server Server
		{
			get
			{
				return server;
			}

			private set
			{
				if (server == value)
					return;

				server = value;
				OnPropertyChanged(PROPERTY_NAME_SERVER);
			}
		}

		#region specific implementations not found in the commonly shared private, overridable definition (CSPOD
		/// <summary>
		/// 
		/// 	Synchronize device state from UDP construct
		/// 
		/// 
		/// </summary>
		/// 
		/// 
		protected override void InitializeFromUDPNotification(string udpNotification)
		{
			// Sound devices take no state from UDP notifications; this override does nothing.
			;
		}

		#endregion

		#region public methods

		/// <summary>
		/// 
		/// 	Play the sound file over the device
		/// 
		/// 
		/// </summary>
		/// 
		/// 
		public void PlayFile(string file)
		{
			Message commandMessage, returnMessage;
			commandMessage = new Message();
			returnMessage = new Message();
			commandMessage.Function = 1;
			commandMessage.SubFunction = 1;
			commandMessage.DeviceType = 65;
			commandMessage.DeviceId = Id;
			// The file name is sent as given and resolved on the server side.
			commandMessage.AddParameter(file);

			// Every command allows the server timeout plus 500 ms for the reply; a nonzero return
			// code is turned into an SDKException offset by the device exception base.
			SDK.SendCommand(server.TCPSocket, commandMessage, ref returnMessage, server.Timeout + 500);
			if (returnMessage.ReturnCode != (Int16)ErrorCodes.NEX_ERR_SUCCESS)
				throw (new SDKException((Int16)(returnMessage.ReturnCode + SDKException.SDK_EXCEPTION_DEVICE)));
		}

		/// <summary>
		/// 
		/// 	Clear the current audio playing on the device (hush sound command)
		/// 
		/// 
		/// </summary>
		/// 
		/// 
		public void ClearCurrent()
		{
			Message commandMessage, returnMessage;
			commandMessage = new Message();
			returnMessage = new Message();
			commandMessage.Function = 1;
			commandMessage.SubFunction = 2;
			commandMessage.DeviceType = 65;
			commandMessage.DeviceId = Id;
			SDK.SendCommand(server.TCPSocket, commandMessage, ref returnMessage, server.Timeout + 500);
			if (returnMessage.ReturnCode != (Int16)ErrorCodes.NEX_ERR_SUCCESS)
				throw (new SDKException((Int16)(returnMessage.ReturnCode + SDKException.SDK_EXCEPTION_DEVICE)));
		}

		/// <summary>
		/// 
		/// 	Clear the play queue on the device (hush sounds command)
		/// 
		/// 
		/// </summary>
		/// 
		/// 
		public void ClearQueue()
		{
			Message commandMessage, returnMessage;
			commandMessage = new Message();
			returnMessage = new Message();
			commandMessage.Function = 1;
			commandMessage.SubFunction = 3;
			commandMessage.DeviceType = 65;
			commandMessage.DeviceId = Id;
			SDK.SendCommand(server.TCPSocket, commandMessage, ref returnMessage, server.Timeout + 500);
			if (returnMessage.ReturnCode != (Int16)ErrorCodes.NEX_ERR_SUCCESS)
				throw (new SDKException((Int16)(returnMessage.ReturnCode + SDKException.SDK_EXCEPTION_DEVICE)));
		}

		/// <summary>
		/// 
		/// 	Clear the play queue and any active audio playling on the device (hush all command)
		/// 
		/// 
		/// </summary>
		/// 
		/// 
		public void ClearAll()
		{
			Message commandMessage, returnMessage;
			commandMessage = new Message();
			returnMessage = new Message();
			commandMessage.Function = 1;
			commandMessage.SubFunction = 4;
			commandMessage.DeviceType = 65;
			commandMessage.DeviceId = Id;
			SDK.SendCommand(server.TCPSocket, commandMessage, ref returnMessage, server.Timeout + 500);
			if (returnMessage.ReturnCode != (Int16)ErrorCodes.NEX_ERR_SUCCESS)
				throw (new SDKException((Int16)(returnMessage.ReturnCode + SDKException.SDK_EXCEPTION_DEVICE)));
		}

		/// <summary>
		/// 
		/// 	Sets the volume percentage on the device 
		/// 
		/// 	Percentage range is 0-100% where 0 = mute 
		/// 										          
		/// </summary>
		/// 
		/// 
		public void VolumePercentageSet(System.Single volume)
		{
			Message commandMessage, returnMessage;
			commandMessage = new Message();
			returnMessage = new Message();
			commandMessage.Function = 2;
			commandMessage.SubFunction = 1;
			commandMessage.DeviceType = 65;
			commandMessage.DeviceId = Id;
			// The value is sent as a Single; range checking against 0 to 100 is left to the
			// device.
			commandMessage.AddParameter((object)volume);
			SDK.SendCommand(server.TCPSocket, commandMessage, ref returnMessage, server.Timeout + 500);
			if (returnMessage.ReturnCode != (Int16)ErrorCodes.NEX_ERR_SUCCESS)
				throw (new SDKException((Int16)(returnMessage.ReturnCode + SDKException.SDK_EXCEPTION_DEVICE)));
		}

		/// <summary>
		/// 
		/// 	Gets the volume percentage on the device 
		/// 
		/// 	Percentage range is 0-100% where 0 = mute 
		/// 										          
		/// </summary>
		/// 
		/// 
		public void VolumePercentageGet(ref System.Single volume)
		{
			Message commandMessage, returnMessage;
			commandMessage = new Message();
			returnMessage = new Message();
			commandMessage.Function = 2;
			commandMessage.SubFunction = 2;
			commandMessage.DeviceType = 65;
			commandMessage.DeviceId = Id;
			// The return message is given one parameter of the expected type before the call so
			// the reply can be decoded into it.
			returnMessage.AddParameter((object)volume);
			SDK.SendCommand(server.TCPSocket, commandMessage, ref returnMessage, server.Timeout + 500);
			// The reply value is read before the return code is checked, so a failed reply can
			// still overwrite the volume or throw on the cast.
			volume = (System.Single)returnMessage.Parameters[0];
			if (returnMessage.ReturnCode != (Int16)ErrorCodes.NEX_ERR_SUCCESS)
				throw (new SDKException((Int16)(returnMessage.ReturnCode + SDKException.SDK_EXCEPTION_DEVICE)));
		}

        /// <summary>
        /// 
        /// 	Sets the ON/OFF state of the  device 
        /// 
        /// 
        /// 
        /// </summary>
        /// 
        /// 
        public void OnOffSet(System.Int16 onoff)
        {
            Message commandMessage, returnMessage;
            commandMessage = new Message();
            returnMessage = new Message();
            commandMessage.Function = 2;
            commandMessage.SubFunction = 3;
            commandMessage.DeviceType = 65;
            commandMessage.DeviceId = Id;
            commandMessage.AddParameter((object)onoff);
            SDK.SendCommand(server.TCPSocket, commandMessage, ref returnMessage, server.Timeout + 500);
            if (returnMessage.ReturnCode != (Int16)ErrorCodes.NEX_ERR_SUCCESS)
                throw (new SDKException((Int16)(returnMessage.ReturnCode + SDKException.SDK_EXCEPTION_DEVICE)));
        }

        /// <summary>
        /// 
        /// 	Gets the ON/OFF state of the  device 
        /// 
        /// 	
        /// 	
        /// </summary>
        /// 
        /// 
        public void OnOffGet(ref System.Int16 onoff)
        {
            Message commandMessage, returnMessage;
            commandMessage = new Message();
            returnMessage = new Message();
            commandMessage.Function = 2;
            commandMessage.SubFunction = 4;
            commandMessage.DeviceType = 65;
            commandMessage.DeviceId = Id;
			returnMessage.AddParameter((object)(onoff));
            SDK.SendCommand(server.TCPSocket, commandMessage, ref returnMessage, server.Timeout + 500);
			onoff = (System.Int16)returnMessage.Parameters[0];
			if (returnMessage.ReturnCode != (Int16)ErrorCodes.NEX_ERR_SUCCESS)
                throw (new SDKException((Int16)(returnMessage.ReturnCode + SDKException.SDK_EXCEPTION_DEVICE)));
        }

        /// <summary>
        /// 
        /// 	Sets the audio test state of the  device 
        /// 
        /// 
        /// 
        /// </summary>
        /// 
        /// 
        public void TestPlaySet(System.Int16 state)
        {
            Message commandMessage, returnMessage;
            commandMessage = new Message();
            returnMessage = new Message();
            commandMessage.Function = 3;
            commandMessage.SubFunction = 1;
            commandMessage.DeviceType = 65;
            commandMessage.DeviceId = Id;
            commandMessage.AddParameter((object)state);
            SDK.SendCommand(server.TCPSocket, commandMessage, ref returnMessage, server.Timeout + 500);
            if (returnMessage.ReturnCode != (Int16)ErrorCodes.NEX_ERR_SUCCESS)
                throw (new SDKException((Int16)(returnMessage.ReturnCode + SDKException.SDK_EXCEPTION_DEVICE)));
        }

        /// <summary>
        /// 
        /// 	Gets the audio test state of the  device 
        /// 
        /// 	
        /// 	
        /// </summary>
        /// 
        /// 
        public void TestPlayGet(ref System.Int16 onoff)
        {
            Message commandMessage, returnMessage;
            commandMessage = new Message();
            returnMessage = new Message();
            commandMessage.Function = 3;
            commandMessage.SubFunction = 2;
            commandMessage.DeviceType = 65;
            commandMessage.DeviceId = Id;
			returnMessage.AddParameter((object)(onoff));
			SDK.SendCommand(server.TCPSocket, commandMessage, ref returnMessage, server.Timeout + 500);
			onoff = (System.Int16)returnMessage.Parameters[0];
			if (returnMessage.ReturnCode != (Int16)ErrorCodes.NEX_ERR_SUCCESS)
                throw (new SDKException((Int16)(returnMessage.ReturnCode + SDKException.SDK_EXCEPTION_DEVICE)));
        }
		#endregion

	}
}
