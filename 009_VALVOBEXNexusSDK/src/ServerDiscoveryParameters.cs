using System;

namespace VALVOBEX.Nexus.SDK
{
	/// <summary>
	/// 
	/// 	Helper class used to init the discovery transaction
	/// 
	/// </summary>
	/// 
	internal class ServerDiscoveryParameters
	{
		/// <summary>
		/// Default IP Address for server discovery (empty implies DCL discovery)
		/// </summary>
		public const string DEFAULT_IPADDRESS = "";

		/// <summary>
		/// Default IP (entire network) for server discovery (broadcast)
		/// </summary>
		public const string DEFAULT_DESTINATION_NETWORK = "255.255.255.255";

		/// <summary>
		/// IP Address to utilize for transmission receive interface
		/// </summary>
		private string ipAddress;

		/// <summary>
		/// Destination network for transmission receive (e.g. broadcast destination of 255.255.255.255 is the "entire" network for receipt)
		/// </summary>
		private string destinationNetwork;

		/// <summary>
		/// Port to utilize for receipt
		/// </summary>
		private UInt16 port;

		/// <summary>
		/// Transaction timeout in ms
		/// </summary>
		private Int16 timeout;

		/// <summary>
		/// Flag indication to terminate a discovery transaction asynchronously
		/// </summary>
		private bool abort;

		/// <summary>
		/// Default Constructor
		/// </summary>
		public ServerDiscoveryParameters()
		{
			// An empty address selects discovery without a fixed interface, and broadcast reaches
			// the whole local network by default.
			ipAddress = DEFAULT_IPADDRESS;
			destinationNetwork = DEFAULT_DESTINATION_NETWORK;
			// Port and timeout start at zero and must be set by the caller before a discovery
			// transaction uses them.
			port = 0;
			timeout = 0;
			abort = false;
		}

		/// <summary>
		/// Gets or sets the send/receive IP address
		/// </summary>
		public string IPAddress
		{
			get
			{
				return ipAddress;
			}
			set
			{
				ipAddress = value;
			}
		}

		/// <summary>
		/// Gets or sets the destination network
		/// </summary>
		public string DestinationNetwork
		{
			get
			{
				return destinationNetwork;
			}
			set
			{
				destinationNetwork = value;
			}
		}

		/// <summary>
		/// Gets or sets the port to use for transmit/receive
		/// </summary>
		public UInt16 Port
		{
			get
			{
				return port;
			}
			set
			{
				port = value;
			}
		}

		/// <summary>
		/// Gets or sets the transaction timeout in ms
		/// </summary>
		public Int16 Timeout
		{
			get
			{
				return timeout;
			}
			set
			{
				timeout = value;
			}
		}

		/// <summary>
		/// Gets or sets the flag to tell the discovery transaction to stop
		/// </summary>
		public bool Abort
		{
			get
			{
				return abort;
			}
			set
			{
				abort = value;
			}
		}
	}
}
