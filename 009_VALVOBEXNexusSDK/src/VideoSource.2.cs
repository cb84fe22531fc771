/*
 * Models one video device reached through a Server. It keeps the device's reported state in
 * properties that raise change notifications, and refreshes that state from comma-separated UDP
 * notifications. It also sends request/response commands over the server's TCP socket. Every
 * command method fills a Message with a Function group, a SubFunction, DEVICE_VIDEO and this
 * device's Id, adds inputs as message parameters, and seeds the response with placeholders for
 * outputs. It then calls SDK.SendCommand with the server's Timeout plus a margin and throws
 * SDKException when the return code is not ERR_OK. Server alarms are filtered to this device,
 * stored per alarm index, and re-raised through AlarmReceived only when their timestamp is new.
 */
using System;
using System.Collections.Generic;
 
namespace VALVOBEX.Nexus.SDK
{

	#region VideoSource

	public partial class VideoSource : Device
	{

		#region Constants

		/// <summary>
		/// The new modifier hides any inherited member of the same name, so
		/// VideoSource.PROPERTY_NAME_SERVER resolves to this value. The Server setter raises its
		/// change notification with this string.
		/// </summary>
		public new const string PROPERTY_NAME_SERVER                         = "Server";
		/// <summary>
		/// Passed to OnPropertyChanged by the Items setter when a different array reference is
		/// assigned; hidden from any inherited constant of the same name by new.
		/// </summary>
		public new const string PROPERTY_NAME_ITEMS                          = "Items";

		/// <summary>
		/// Each PROPERTY_NAME_* string below is the name its matching property setter passes to
		/// OnPropertyChanged. Listeners should compare against these constants, because a value
		/// need not equal the property's own name.
		/// </summary>
		public const string PROPERTY_NAME_DEINTERLACE                        = "Deinterlace";
		public const string PROPERTY_NAME_SOURCE_TYPE                        = "SourceType";
		public const string PROPERTY_NAME_SOURCE_ID                          = "SourceId";
		public const string PROPERTY_NAME_TRANSMISSION_TYPE                  = "TransmissionType";
		public const string PROPERTY_NAME_DESTINATION_NETWORK                = "DestinationNetwork";
		public const string PROPERTY_NAME_DESTINATION_PORT                   = "DestinationPort";
		public const string PROPERTY_NAME_CODEC_FORMAT                       = "CodecFormat";
		public const string PROPERTY_NAME_INPUT                              = "Input";
		public const string PROPERTY_NAME_INPUTS_NUMBER                      = "InputsNumber";
		public const string PROPERTY_NAME_WIDTH                              = "Width";
		public const string PROPERTY_NAME_HEIGHT                             = "Height";
		public const string PROPERTY_NAME_MUX_FORMAT                         = "MuxFormat";
		public const string PROPERTY_NAME_BIT_RATE                           = "BitRate";
		/// <summary>
		/// The text differs from the property name LastVMDItemsUpdate, so a listener that compares
		/// against the property name instead of this constant never matches.
		/// </summary>
		public const string PROPERTY_NAME_LAST_VMD_ITEMS_UPDATE              = "LastVMDItemsUpdated";
		public const string PROPERTY_NAME_TRANSPORT_PROTOCOL                 = "TransportProtocol";

		/// <summary>
		/// Field count for video notifications. InitializeFromUDPNotification declares a local
		/// constant with the same name and value, and its length check reads that local.
		/// </summary>
		private const short EXPECTED_FIELDS									 = 17; //Fields expected in UDP notifications

		//Maximum number of items to store in Items
		private const byte MAX_ITEMS										= 255;

		#endregion
		
		#region Attributes

		/// <summary>
		/// The owning server, assigned once by the constructor without notification. Every command
		/// method reads its TCPSocket and Timeout, so commands cannot run before this is set.
		/// </summary>
		private Server                       server;
		/// <summary>
		/// Per-alarm-index slots. The constructor allocates MAX_ITEMS (255) null entries, so valid
		/// indices run from 0 to 254. The alarm handler creates a VideoSourceItem in a slot the
		/// first time an alarm for that index arrives.
		/// </summary>
		private VideoSourceItem[]            items;

		/// <summary>
		/// Cached values from the latest UDP notification. InitializeFromUDPNotification writes
		/// them through the property setters, so each changed value raises its own PropertyChanged.
		/// </summary>
		private short                        sourceType;
		private short                        sourceId;
		private short                        transmissionType;
		private string                       destinationNetwork;
		/// <summary>
		/// Kept as ushort, so the notification's port text must parse as 0 to 65535. Anything
		/// outside that range leaves 0.
		/// </summary>
		private ushort                       destinationPort;
		private short                        codecFormat;
		private short                        input;
		private short                        inputsNumber;
		private short                        width;
		private short                        height;
		private short                        muxFormat;
		/// <summary>
		/// The only int among the cached numbers. Notification field 16 is parsed with
		/// Int32.TryParse, so bit rates beyond the short range survive.
		/// </summary>
		private int                          bitRate;
		/// <summary>
		/// Changes only when a notification carries an 18th field. Shorter notifications leave the
		/// previous value in place.
		/// </summary>
		private short                        deinterlace;

        /// <summary>
        /// Held only through the CropPercentage* properties, which store whatever they are given
        /// with no range check and no change notification.
        /// </summary>
        private float                        cropPercentageLeft;
        private float                        cropPercentageRight;
        private float                        cropPercentageTop;
        private float                        cropPercentageBottom;

        // VMD //
        private SortedDictionary<int, Alarm> vaAlarmsDictionary;
        /// <summary>
        /// Raw text of notification field 18, compared as a string to detect VMD item updates. It
        /// stays null until a notification with 19 or more fields arrives.
        /// </summary>
        private string                       lastVMDItemsUpdate;
		/// <summary>
		/// Starts at 1 because the constructor assigns it. No notification field updates it, so
		/// only callers change it afterwards.
		/// </summary>
		private short                        transportProtocol;
        #endregion

        #region Properties

        /// <summary>
        /// Callers can only read this property. The private setter skips notification when the same
        /// reference is assigned again. The constructor writes the field directly, so creating a
        /// VideoSource raises no Server change.
        /// </summary>
        public Server Server
		{
			get 
			{
				return this.server;
			}
			private set 
			{
			
				if (this.server == value)
				{
					return;
				}

				this.server = value;
				this.OnPropertyChanged(PROPERTY_NAME_SERVER);  
			}
		}

        /// <summary>
        /// The setter compares with string equality, so assigning equal text held in a different
        /// string instance raises nothing. InitializeFromUDPNotification assigns it from field 18
        /// after comparing that field itself.
        /// </summary>
        public string LastVMDItemsUpdate
        {
            get { return lastVMDItemsUpdate; }
            set
            {
                // A null-to-text change counts as a change, so the first 19-field notification
                // always raises this property's notification.
                if (lastVMDItemsUpdate != value)
                {
                    lastVMDItemsUpdate = value;
                    this.OnPropertyChanged(PROPERTY_NAME_LAST_VMD_ITEMS_UPDATE);
                }
            }
        }


		/// <summary>
		/// Every cached property from here on follows one pattern. The getter returns the field.
		/// The setter returns early on an equal value, otherwise it stores the value and raises
		/// PropertyChanged with its constant. The early return keeps repeated notifications with
		/// the same values from flooding listeners.
		/// </summary>
		public short Deinterlace
		{
			get
			{
				return this.deinterlace;
			}

			// Deinterlace is refreshed from optional field 17. Setting it locally changes only the
			// cache and sends nothing to the device.
			set
			{
				if (this.deinterlace == value)
				{
					return;
				}

				this.deinterlace = value;
				this.OnPropertyChanged(PROPERTY_NAME_DEINTERLACE);
			}
		}

		/// <summary>
		/// Refreshed from notification field 5. Assigning it here updates the cache only and does
		/// not reach the device.
		/// </summary>
		public short SourceType
		{
			get
			{
				return this.sourceType;
			}

			set
			{
				if (this.sourceType == value)
				{
					return;
				}

				this.sourceType = value;
				this.OnPropertyChanged(PROPERTY_NAME_SOURCE_TYPE);
			}
		}

		/// <summary>
		/// Refreshed from notification field 6. The setter fires PropertyChanged only on an actual
		/// change.
		/// </summary>
		public short SourceId
		{
			get
			{
				return this.sourceId;
			}

			set
			{
				if (this.sourceId == value)
				{
					return;
				}

				this.sourceId = value;
				this.OnPropertyChanged(PROPERTY_NAME_SOURCE_ID);
			}
		}

		/// <summary>
		/// Refreshed from notification field 7. A field that fails to parse arrives here as 0 and
		/// is treated as a real change.
		/// </summary>
		public short TransmissionType
		{
			get
			{
				return this.transmissionType;
			}

			set
			{
				if (this.transmissionType == value)
				{
					return;
				}

				this.transmissionType = value;
				this.OnPropertyChanged(PROPERTY_NAME_TRANSMISSION_TYPE);
			}
		}

		/// <summary>
		/// Refreshed verbatim from field 8, without parsing or trimming. String equality decides
		/// whether PropertyChanged fires, so a trailing space counts as a different network.
		/// </summary>
		public string DestinationNetwork
		{
			get
			{
				return this.destinationNetwork;
			}

			set
			{
				if (this.destinationNetwork == value)
				{
					return;
				}

				this.destinationNetwork = value;
				this.OnPropertyChanged(PROPERTY_NAME_DESTINATION_NETWORK);
			}
		}

        /// <summary>
        /// Refreshed from field 9. Unparseable or out-of-range port text arrives as 0.
        /// </summary>
        public ushort DestinationPort
		{
			get
			{
				return this.destinationPort;
			}

			set
			{
                if (this.destinationPort == value)
				{
					return;
				}

                this.destinationPort = value;
				this.OnPropertyChanged(PROPERTY_NAME_DESTINATION_PORT);
			}
		}

		/// <summary>
		/// Refreshed from field 10. CodecTypeSet and CodecTypeGet talk to the device; this property
		/// only mirrors what notifications report.
		/// </summary>
		public short CodecFormat
		{
			get
			{
				return this.codecFormat;
			}

			set
			{
				if (this.codecFormat == value)
				{
					return;
				}

				this.codecFormat = value;
				this.OnPropertyChanged(PROPERTY_NAME_CODEC_FORMAT);
			}
		}

		/// <summary>
		/// Refreshed from field 11. To change the device's input, use InputSelect or ChannelToggle;
		/// writing this property changes only the cache until the next notification overwrites it.
		/// </summary>
		public short Input
		{
			get
			{
				return this.input;
			}

			set
			{
				if (this.input == value)
				{
					return;
				}

				this.input = value;
				this.OnPropertyChanged(PROPERTY_NAME_INPUT);
			}
		}

		/// <summary>
		/// Refreshed from field 12. The class does not compare it against Input; any pair the
		/// device reports is stored as given.
		/// </summary>
		public short InputsNumber
		{
			get
			{
				return this.inputsNumber;
			}

			set
			{
				if (this.inputsNumber == value)
				{
					return;
				}

				this.inputsNumber = value;
				this.OnPropertyChanged(PROPERTY_NAME_INPUTS_NUMBER);
			}
		}

		/// <summary>
		/// Refreshed from field 13. Because it is parsed as short, a width above 32767 would
		/// overflow TryParse and arrive as 0.
		/// </summary>
		public short Width
		{
			get
			{
				return this.width;
			}

			set
			{
				if (this.width == value)
				{
					return;
				}

				this.width = value;
				this.OnPropertyChanged(PROPERTY_NAME_WIDTH);
			}
		}

		/// <summary>
		/// Refreshed from field 14, with the same short range as Width.
		/// </summary>
		public short Height
		{
			get
			{
				return this.height;
			}

			set
			{
				if (this.height == value)
				{
					return;
				}

				this.height = value;
				this.OnPropertyChanged(PROPERTY_NAME_HEIGHT);
			}
		}

		/// <summary>
		/// Refreshed from field 15. Cached only, and mirrored without interpretation.
		/// </summary>
		public short MuxFormat
		{
			get
			{
				return this.muxFormat;
			}

			set
			{
				if (this.muxFormat == value)
				{
					return;
				}

				this.muxFormat = value;
				this.OnPropertyChanged(PROPERTY_NAME_MUX_FORMAT);
			}
		}

		/// <summary>
		/// Refreshed from field 16 as int. Writing it changes only the cache; BitRateSet sends a
		/// new rate to the device.
		/// </summary>
		public int BitRate
		{
			get
			{
				return this.bitRate;
			}

			set
			{
				if (this.bitRate == value)
				{
					return;
				}

				this.bitRate = value;
				this.OnPropertyChanged(PROPERTY_NAME_BIT_RATE);
			}
		}

		/// <summary>
		/// The getter returns the live array under a lock on this instance, so callers receive the
		/// very array the alarm handler writes into, not a copy. The setter compares references, so
		/// assigning the same array raises nothing, while a different array with equal contents
		/// does.
		/// </summary>
		public VideoSourceItem[] Items
		{
			get 
			{
				lock (this)
				{
					return this.items;
				}
			}

			set
			{
		
				if (this.items == value)
				{
					return;
				}

				this.items = value;
				this.OnPropertyChanged(PROPERTY_NAME_ITEMS);
			}
		}


		/// <summary>
		/// The four crop properties are plain pass-throughs with no equality test, no range check
		/// and no change notification, so data binding will not see their updates.
		/// </summary>
		public float CropPercentageLeft {
			get { return cropPercentageLeft; }
			set { cropPercentageLeft = value; }
		}

		public float CropPercentageRight {
			get { return cropPercentageRight; }
			set { cropPercentageRight = value; }
		}


		public float CropPercentageTop {
			get { return cropPercentageTop; }
			set { cropPercentageTop = value; }
		}


		public float CropPercentageBottom {
			get { return cropPercentageBottom; }
			set { cropPercentageBottom = value; }
		}


		/// <summary>
		/// Exposes the live dictionary without copying. It holds the latest Alarm per alarm index,
		/// ordered by index, and the alarm handler updates it for every accepted alarm, whether or
		/// not that alarm counted as new.
		/// </summary>
		public SortedDictionary<int, Alarm> VAAlarmsDictionary {
			get { return vaAlarmsDictionary; }
		}

        /// <summary>
        /// Same equality-guarded pattern as the other cached properties. The constructor's
        /// assignment of 1 is its first change, and no notification field updates it later.
        /// </summary>
        public short TransportProtocol
        {
            get
            {
                return this.transportProtocol;
            }

            set
            {
                if (this.transportProtocol == value)
                {
                    return;
                }

                this.transportProtocol = value;
                this.OnPropertyChanged(PROPERTY_NAME_TRANSPORT_PROTOCOL);
            }
        }

        #endregion
		
		#region Constructors

		/// <summary>
		/// Stores the server, subscribes to its alarm event, allocates the 255-slot Items array and
		/// an empty alarm dictionary, then sets TransportProtocol to 1. The server is stored first
		/// because the handler and every command method read it. The base constructor runs before
		/// any of this.
		/// </summary>
		public VideoSource(Server associatedServer) : base()
		{
			// Written to the field directly, so the Server setter's notification does not fire
			// during construction.
			this.server = associatedServer;

			// From here on, every alarm the server reports reaches
			// Server_AlarmUDPNotificationReceived, which discards alarms for other device types or
			// Ids.
			Server.AlarmUDPNotificationReceived += new AlarmReceivedEventHandler(this.Server_AlarmUDPNotificationReceived);
			// All slots start null. The alarm handler fills them on demand, so a slot stays null
			// until its index first alarms.
			this.items = new VideoSourceItem[MAX_ITEMS];
            // Created empty so the handler can add to it on the very first alarm without a null
            // check.
            vaAlarmsDictionary = new SortedDictionary<int, Alarm>();
            // Goes through the setter, and because the field starts at 0, PropertyChanged for
            // TransportProtocol fires once from inside the constructor.
            TransportProtocol = 1;
        }

		#endregion
		
		#region Public Instance Methods
		#region Events

		/// <summary>
		/// Raised through OnAlarmReceived only for alarms addressed to this device whose timestamp
		/// is non-empty and differs from the last alarm stored at the same index. The event args
		/// carry the earlier alarm in Previous.
		/// </summary>
		public event AlarmReceivedEventHandler AlarmReceived;
		#endregion

		#endregion
		#region Protected Instance Methods
		
		#region Methods

		/// <summary>
		/// Refreshes the cached state from one video notification. A locked device ignores the
		/// notification. Active is cleared while parsing and set again only at the end, so a
		/// notification that fails validation throws SDKException and leaves Active false. Change
		/// detection runs before any assignment: individual PropertyChanged events fire during
		/// assignment, and OnDeviceChanged fires once afterwards.
		/// </summary>
		protected override void InitializeFromUDPNotification(string udpNotification)
		{
			const char DELIMITER                = ','; //Field delimiter
			// This local hides the class constant of the same name. Seventeen fields are the
			// minimum; an 18th adds Deinterlace and a 19th adds the VMD update marker.
			const byte EXPECTED_FIELDS          = 17; //Fields expected (may be 18)

			// A locked device keeps its current values and its Active flag exactly as they were.
			if (this.Locked)
			{
				return;
			}

			// Remains false if validation below throws, which signals to observers that the cached
			// state was not refreshed.
			this.Active = false;

			//Parse the notification

			char [] seperator = new char[1];
			seperator[0] = DELIMITER;                

			// Split keeps empty entries, so ",," produces an empty field that TryParse turns into
			// 0. The field count is always the number of commas plus one. For example, a
			// notification with 16 commas gives 17 fields and passes the length test.
			string [] fields = udpNotification.Split(seperator);

			if (fields == null)
			{
				throw new SDKException(ERR_INVALID_UDP_NOTIFICATION);
			}

			// Rejects both short notifications and ones whose first field is not the video tag, so
			// notifications for other device types cannot overwrite this cache. Extra fields
			// beyond the 19th are accepted and ignored.
			if (fields.Length < EXPECTED_FIELDS || fields[0] != UDPNotificationString.Video)
			{
				throw new SDKException(ERR_INVALID_UDP_NOTIFICATION);
			}

			// The zero defaults matter. Each TryParse below writes 0 to its out variable when
			// parsing fails, so a malformed or out-of-range field becomes 0 instead of raising an
			// error.
			byte newId                                  = 0;            
			short newHealth                             = 0;
			short newLastBITResult                      = 0;
			short newSourceType                         = 0;
			short newSourceId                           = 0;
			short newTransmissionType                   = 0;
			// Field 8 is taken as text and never validated; the same field is assigned again
			// below.
			string newDestinationNetwork                = fields[8];
			ushort newDestinationPort                   = 0;
			short newCodecFormat                        = 0;
			short newInput                              = 0;
			short newInputsNumber                       = 0;
			short newWidth                              = 0;
			short newHeight                             = 0;
			short newMuxFormat                          = 0;
			int newBitRate                              = 0;
			short newDeinterlace                        = 0;

			// Id parses as a byte, so "300" or "-1" fails and yields Id 0. NumberStyles.Any with
			// SDK.Culture also accepts signs, group separators, surrounding white space and
			// similar decorations in every field parsed here.
			Byte.TryParse(fields[1], System.Globalization.NumberStyles.Any, SDK.Culture, out newId);
			Int16.TryParse(fields[2], System.Globalization.NumberStyles.Any, SDK.Culture, out newHealth);
			Int16.TryParse(fields[3], System.Globalization.NumberStyles.Any, SDK.Culture, out newLastBITResult);
			Int16.TryParse(fields[5], System.Globalization.NumberStyles.Any, SDK.Culture, out newSourceType);
			Int16.TryParse(fields[6], System.Globalization.NumberStyles.Any, SDK.Culture, out newSourceId);
			Int16.TryParse(fields[7], System.Globalization.NumberStyles.Any, SDK.Culture, out newTransmissionType);
			// The port parses as ushort: "70000" overflows, TryParse fails, and the port becomes
			// 0.
			ushort.TryParse(fields[9], System.Globalization.NumberStyles.Any, SDK.Culture, out newDestinationPort);
			Int16.TryParse(fields[10], System.Globalization.NumberStyles.Any, SDK.Culture, out newCodecFormat);
			Int16.TryParse(fields[11], System.Globalization.NumberStyles.Any, SDK.Culture, out newInput);
			Int16.TryParse(fields[12], System.Globalization.NumberStyles.Any, SDK.Culture, out newInputsNumber);
			Int16.TryParse(fields[13], System.Globalization.NumberStyles.Any, SDK.Culture, out newWidth);
			Int16.TryParse(fields[14], System.Globalization.NumberStyles.Any, SDK.Culture, out newHeight);
			Int16.TryParse(fields[15], System.Globalization.NumberStyles.Any, SDK.Culture, out newMuxFormat);
			// Bit rate parses as int, so "40000" is kept here. The same text in Width would
			// overflow short and give 0.
			Int32.TryParse(fields[16], System.Globalization.NumberStyles.Any, SDK.Culture, out newBitRate);

			// Deinterlace is read only when an 18th field exists. Otherwise newDeinterlace stays 0
			// but is neither compared nor assigned.
			if (fields.Length >= 18)
			{
				Int16.TryParse(fields[17], System.Globalization.NumberStyles.Any, SDK.Culture, out newDeinterlace);
            }

            // Compares every parsed value with the cached one before anything is assigned;
            // computing this after the assignments would always give false. Deinterlace and the
            // VMD marker are folded in below only when present.
            bool videoSourceChanged = this.Id != newId || this.Health != newHealth || this.LastBITResult != newLastBITResult || 
				this.SourceType != newSourceType || this.SourceId != newSourceId || this.TransmissionType != newTransmissionType ||
				this.DestinationNetwork != newDestinationNetwork || this.DestinationPort != newDestinationPort ||
				this.CodecFormat != newCodecFormat || this.Input != newInput || this.InputsNumber != newInputsNumber ||
				this.Width != newWidth || this.Height != newHeight || this.MuxFormat != newMuxFormat || this.BitRate != newBitRate;

            // Stays false for 17- and 18-field notifications, so OnVMDItemsUpdated can fire only
            // when a 19th field exists and its text differs from the stored marker.
            bool vmdItemsChanged = false;

			if (fields.Length >= 18)
			{
				videoSourceChanged = videoSourceChanged || this.Deinterlace != newDeinterlace;
			}

			// Example: with a stored marker of null and a field 18 of "x", this gives true. The
			// next notification carrying the same "x" gives false and raises nothing for VMD
			// items.
			if (fields.Length >= 19)
			{
				vmdItemsChanged = this.LastVMDItemsUpdate != fields[18];
				videoSourceChanged |= vmdItemsChanged;
			}

			// Assignments go through the setters, and each raises its own PropertyChanged only
			// when its value actually changed. Id, Health and LastBITResult are base-class members
			// assigned the same way.
			this.Id                 = newId;
			this.Health             = newHealth;
			this.LastBITResult      = newLastBITResult;
			this.SourceType         = newSourceType;
			this.SourceId           = newSourceId;
			this.TransmissionType   = newTransmissionType;
			// Uses the raw field directly, which equals newDestinationNetwork computed above.
			this.DestinationNetwork = fields[8];
			this.DestinationPort    = newDestinationPort;
			this.CodecFormat        = newCodecFormat;
			this.Input              = newInput;
			this.InputsNumber       = newInputsNumber;
			this.Width              = newWidth;
			this.Height             = newHeight;
			this.MuxFormat          = newMuxFormat;
			this.BitRate            = newBitRate;

			if (fields.Length >= 18)
			{
				// Skipped for 17-field notifications, so the last reported deinterlace value
				// persists.
				this.Deinterlace    = newDeinterlace;
			}

			if (fields.Length >= 19)
			{
				// Stored before the event below so VMDItemsUpdated handlers already see the new
				// marker.
				this.LastVMDItemsUpdate = fields[18];
            }

			// Raised only after every field is stored, so handlers observe a fully updated device.
			if (vmdItemsChanged)
			{
				OnVMDItemsUpdated();
			}

            // Fires once per notification that changed anything, after the VMD event and after all
            // per-property notifications.
            if (videoSourceChanged)
			{
				this.OnDeviceChanged();
			}

            // Reached only when parsing and assignment succeeded. An exception thrown by a setter
            // or event handler above propagates and leaves Active false.
            this.Active             = true;
		}

		/// <summary>
		/// Reads the channel configuration as a byte array. The caller's array goes into the
		/// response's first slot as a placeholder. Parameters[0] is cast back to byte[] and written
		/// to config before the return code is checked, so config is overwritten even when
		/// SDKException follows. A reply of another type makes the cast throw InvalidCastException.
		/// </summary>
		public void ChannelConfigGet(ref byte[] config)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			// Addressed through the VIDEO_CHANNELS group, like InputSelect, ChannelToggle and
			// InputSelectedGet.
			sendMessage.Function = VIDEO_CHANNELS;
			sendMessage.SubFunction = VIDEO_CHANNEL_CONFIG_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(config);

			// Waits up to the server's Timeout plus 400. That margin is the common one here; a few
			// commands below pass larger margins.
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			// A reference-type result, so a null reply value simply yields a null config instead
			// of throwing.
			config = (byte[])response.Parameters[0];

			// The exception code is the device return code offset by ERR_DEVICE and cast to short.
			// For example, return code 5 becomes ERR_DEVICE + 5.
			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}
		/// <summary>
		/// Starts transmission, sending port as the only parameter. Nothing is read back, so the
		/// response supplies only the return code. Because port is a short, values above 32767
		/// cannot be passed as positive numbers.
		/// </summary>
		public void Start(short port)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_TRANSMIT;
			sendMessage.SubFunction = VIDEO_TRANSMIT_START;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(port);

			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

            if (response.ReturnCode != ERR_OK)
            {
                throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
            }
        }

		/// <summary>
		/// Stops transmission. The request carries only the header fields (group, sub-function,
		/// device type and Id) and no parameters.
		/// </summary>
		public void Stop()
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_TRANSMIT;
			sendMessage.SubFunction = VIDEO_TRANSMIT_STOP;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;

            SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

            if (response.ReturnCode != ERR_OK)
            {
                throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
            }
        }

		/// <summary>
		/// Sends the reset sub-function of the VIDEO_TRANSMIT group with no parameters and reports
		/// failure only through SDKException.
		/// </summary>
		public void Reset()
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_TRANSMIT;
			sendMessage.SubFunction = VIDEO_TRANSMIT_RESET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;

            SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

            if (response.ReturnCode != ERR_OK)
            {
                throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
            }
        }

        /// <summary>
        /// Sends the restart sub-function with no parameters. The call returns once the device
        /// answers or SendCommand gives up after Timeout plus 400.
        /// </summary>
        public void Restart()
        {
            Message sendMessage             = new Message();
            Message response                = new Message();

            sendMessage.Function = VIDEO_TRANSMIT;
            sendMessage.SubFunction = VIDEO_TRANSMIT_RESTART;
            sendMessage.DeviceType = DEVICE_VIDEO;
            sendMessage.DeviceId = this.Id;

            SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

            if (response.ReturnCode != ERR_OK)
            {
                throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
            }
        }

        /// <summary>
        /// Sends the restart-if-required sub-function. The device decides whether a restart
        /// happens, and the client sees only the return code.
        /// </summary>
        public void RestartIfRequired()
        {
            Message sendMessage             = new Message();
            Message response                = new Message();

            sendMessage.Function = VIDEO_TRANSMIT;
            sendMessage.SubFunction = VIDEO_TRANSMIT_RESTART_IF_REQUIRED;
            sendMessage.DeviceType = DEVICE_VIDEO;
            sendMessage.DeviceId = this.Id;

            SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

            if (response.ReturnCode != ERR_OK)
            {
                throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
            }
        }

		/// <summary>
		/// Writes the stream-enabled flag as a short. The class imposes no range on it and passes
		/// the value through unchanged.
		/// </summary>
		public void StreamEnabledSet(short enabled)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_TRANSMIT;
			sendMessage.SubFunction = VIDEO_STREAM_ENABLED_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(enabled);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

            if (response.ReturnCode != ERR_OK)
            {
                throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
            }
        }

		/// <summary>
		/// Reads the stream-enabled flag. The incoming value of enabled only fills the response's
		/// first slot and is then replaced by the reply's short. A reply holding any other boxed
		/// type fails the unboxing cast.
		/// </summary>
		public void StreamEnabledGet(ref short enabled )
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_TRANSMIT;
			sendMessage.SubFunction = VIDEO_STREAM_ENABLED_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(enabled);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			// Assigned before the return-code check, so a caller catching SDKException still finds
			// whatever value the reply carried.
			enabled = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Query-only pair partner of the analytics enable methods. It reads one short flag from
		/// the reply's first slot into available.
		/// </summary>
		public void AnalyticsAvailableGet(ref short available )
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_TRANSMIT;
			sendMessage.SubFunction = VIDEO_ANALYTICS_AVAILABLE_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(available);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			available = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sets the analytics enable flag. It sends one short and reads nothing back.
		/// </summary>
		public void AnalyticsEnableSet(short enabled)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_TRANSMIT;
			sendMessage.SubFunction = VIDEO_ANALYTICS_ENABLE_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(enabled);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

            if (response.ReturnCode != ERR_OK)
            {
                throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
            }
        }

		/// <summary>
		/// Reads the analytics enable flag back through the same placeholder-then-overwrite pattern
		/// as the other getters.
		/// </summary>
		public void AnalyticsEnableGet(ref short enabled )
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_TRANSMIT;
			sendMessage.SubFunction = VIDEO_ANALYTICS_ENABLE_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(enabled);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			enabled = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends the orientation code as a short. The codes are defined by the device, and this
		/// method forwards them without checking.
		/// </summary>
		public void ImageOrientationSet(short orientation)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_TRANSMIT;
			sendMessage.SubFunction = VIDEO_IMAGE_ORIENTATION_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(orientation);

            SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

            if (response.ReturnCode != ERR_OK)
            {
                throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
            }
        }

		/// <summary>
		/// Reads the orientation code. Because the cast to short unboxes, the reply must carry
		/// exactly a short in slot 0.
		/// </summary>
		public void ImageOrientationGet(ref short orientation)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_TRANSMIT;
			sendMessage.SubFunction = VIDEO_IMAGE_ORIENTATION_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(orientation);

			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			orientation = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sets the SmartVideo enable flag in the VIDEO_TRANSMIT group.
		/// </summary>
		public void SmartVideoEnableSet(short enabled)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_TRANSMIT;
			sendMessage.SubFunction = VIDEO_SMARTVIDEO_ENABLE_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(enabled);

            SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

            if (response.ReturnCode != ERR_OK)
            {
                throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
            }
        }

		/// <summary>
		/// Reads the SmartVideo enable flag into enabled, overwriting the caller's value even on
		/// error replies.
		/// </summary>
		public void SmartVideoEnableGet(ref short enabled)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_TRANSMIT;
			sendMessage.SubFunction = VIDEO_SMARTVIDEO_ENABLE_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(enabled);

            SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			enabled = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the resolution list as one string. Its format is set by the device, and this
		/// method returns it unparsed.
		/// </summary>
		public void ResolutionListGet(ref string resolutionlist)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_TRANSMIT;
			sendMessage.SubFunction = VIDEO_RESOLUTION_LIST_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(resolutionlist);

            SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			resolutionlist = (string)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Selects an input by sending its number. The cached Input property is not updated here;
		/// it changes when the next notification reports field 11.
		/// </summary>
		public void InputSelect(short input)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_CHANNELS;
			sendMessage.SubFunction = VIDEO_INPUT_SELECT;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(input);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Toggles the channel. No input value is sent: the incoming input only fills the response
		/// placeholder, and afterwards it holds the input number the device reports.
		/// </summary>
		public void ChannelToggle(ref short input)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_CHANNELS;
			sendMessage.SubFunction = VIDEO_CHANNEL_TOGGLE;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(input);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			input = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the currently selected input into input. This is a direct query, unlike the cached
		/// Input property that notifications refresh.
		/// </summary>
		public void InputSelectedGet(ref short input)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_CHANNELS;
			sendMessage.SubFunction = VIDEO_INPUT_SELECTED_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(input);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			input = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends a new bit rate as int in the VIDEO_CONFIG group. The cached BitRate property
		/// catches up only when a later notification reports it.
		/// </summary>
		public void BitRateSet(int bitrate)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_CONFIG;
			sendMessage.SubFunction = VIDEO_BITRATE_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(bitrate);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

            if (response.ReturnCode != ERR_OK)
            {
                throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
            }
        }

		/// <summary>
		/// Reads the bit rate as int. The unboxing cast requires the reply to hold an int, not a
		/// short.
		/// </summary>
		public void BitRateGet(ref int bitrate)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_CONFIG;
			sendMessage.SubFunction = VIDEO_BITRATE_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(bitrate);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			bitrate = (int)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads four values in one exchange. The response is seeded with four placeholders, and
		/// slots 0 to 3 are read back in the same order: codec_format, multiplex_format, width,
		/// height. All four are overwritten before the return code is checked.
		/// </summary>
		public void FormatGet(ref short codec_format, ref short multiplex_format, ref short width, ref short height)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_CONFIG;
			sendMessage.SubFunction = VIDEO_FORMAT_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(codec_format);
			response.AddParameter(multiplex_format);
			response.AddParameter(width);
			response.AddParameter(height);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			codec_format = (short)response.Parameters[0];
			multiplex_format = (short)response.Parameters[1];
			width = (short)response.Parameters[2];
			height = (short)response.Parameters[3];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends the I-frame interval as a short. The unit is defined by the device and not visible
		/// here.
		/// </summary>
		public void IFrameIntervalSet(short interval)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_CONFIG;
			sendMessage.SubFunction = VIDEO_I_FRAME_INTERVAL_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(interval);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the I-frame interval back from reply slot 0.
		/// </summary>
		public void IFrameIntervalGet(ref short interval)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_CONFIG;
			sendMessage.SubFunction = VIDEO_I_FRAME_INTERVAL_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(interval);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			interval = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends the frame rate as a float, one of the few commands in this group with a fractional
		/// argument.
		/// </summary>
		public void FrameRateSet(float rate)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_CONFIG;
			sendMessage.SubFunction = VIDEO_FRAME_RATE_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(rate);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the frame rate. The cast needs a boxed float; a double in the reply would throw
		/// InvalidCastException.
		/// </summary>
		public void FrameRateGet(ref float rate)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_CONFIG;
			sendMessage.SubFunction = VIDEO_FRAME_RATE_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(rate);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			rate = (float)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends a codec code as a short. Compare CodecFormat, which only mirrors the value
		/// notifications report.
		/// </summary>
		public void CodecTypeSet(short codec )
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_CONFIG;
			sendMessage.SubFunction = VIDEO_CODEC_TYPE_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(codec);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the codec code straight from the device rather than from the cached CodecFormat.
		/// </summary>
		public void CodecTypeGet(ref short codec)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_CONFIG;
			sendMessage.SubFunction = VIDEO_CODEC_TYPE_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(codec);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			codec = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends the rate-control type code as a short in the VIDEO_CONFIG group.
		/// </summary>
		public void RateControlTypeSet(short ratecontrol )
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_CONFIG;
			sendMessage.SubFunction = VIDEO_RATE_CONTROL_TYPE_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(ratecontrol);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the rate-control type code into ratecontrol.
		/// </summary>
		public void RateControlTypeGet(ref short ratecontrol)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_CONFIG;
			sendMessage.SubFunction = VIDEO_RATE_CONTROL_TYPE_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(ratecontrol);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			ratecontrol = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Selects an image size preset by its short code. ImageSizePresetConfigGet can resolve a
		/// preset to width, height and name.
		/// </summary>
		public void ImageSizePresetSet(short size )
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_CONFIG;
			sendMessage.SubFunction = VIDEO_IMAGE_SIZE_PRESET_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(size);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the active image size preset code.
		/// </summary>
		public void ImageSizePresetGet(ref short size)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_CONFIG;
			sendMessage.SubFunction = VIDEO_IMAGE_SIZE_PRESET_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(size);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			size = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends the RTP port as a short, so ports above 32767 cannot be expressed as positive
		/// values.
		/// </summary>
		public void RTPPortSet(short port)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_CONFIG;
			sendMessage.SubFunction = VIDEO_RTP_PORT_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(port);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the RTP port, which is returned as a short like its setter's argument.
		/// </summary>
		public void RTPPortGet(ref short port)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_CONFIG;
			sendMessage.SubFunction = VIDEO_RTP_PORT_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(port);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			port = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends the RTP name string as the only parameter; the class does not check its length or
		/// characters.
		/// </summary>
		public void RTPNameSet(string name)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_CONFIG;
			sendMessage.SubFunction = VIDEO_RTP_NAME_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(name);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the RTP name. A null reply value gives a null name instead of an exception,
		/// because string is a reference type.
		/// </summary>
		public void RTPNameGet(ref string name)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_CONFIG;
			sendMessage.SubFunction = VIDEO_RTP_NAME_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(name);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			name = (string)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Asks for an I-frame with no parameters; success or failure is reported only through the
		/// return code.
		/// </summary>
		public void ForceIFrame()
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_CONFIG;
			sendMessage.SubFunction = VIDEO_FORCE_I_FRAME;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends four values in a fixed order: enabled, ttl, port (int) and address. The device
		/// reads them positionally, so reordering these AddParameter calls would change their
		/// meaning.
		/// </summary>
		public void MulticastConfigurationSet(short enabled, short ttl, int port, string address)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_CONFIG;
			sendMessage.SubFunction = VIDEO_MULTICAST_CONFIGURATION_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(enabled);
			sendMessage.AddParameter(ttl);
			sendMessage.AddParameter(port);
			sendMessage.AddParameter(address);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the same four values back from slots 0 to 3. Port must come back boxed as int and
		/// address as string, or the casts throw.
		/// </summary>
		public void MulticastConfigurationGet(ref short enabled, ref short ttl, ref int port, ref string address)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_CONFIG;
			sendMessage.SubFunction = VIDEO_MULTICAST_CONFIGURATION_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(enabled);
			response.AddParameter(ttl);
			response.AddParameter(port);
			response.AddParameter(address);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			enabled = (short)response.Parameters[0];
			ttl = (short)response.Parameters[1];
			port = (int)response.Parameters[2];
			address = (string)response.Parameters[3];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends the quality level as a short. QualityRangeGet reports the range the device
		/// accepts.
		/// </summary>
		public void QualitySet(short quality)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_CONFIG;
			sendMessage.SubFunction = VIDEO_QUALITY_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(quality);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the quality level into quality.
		/// </summary>
		public void QualityGet(ref short quality)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_CONFIG;
			sendMessage.SubFunction = VIDEO_QUALITY_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(quality);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			quality = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sets the save-frames-to-disk flag as a short.
		/// </summary>
		public void SaveFramesToDiskSet(short enable)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_CONFIG;
			sendMessage.SubFunction = VIDEO_SAVE_FRAMES_TO_DISK_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(enable);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the save-frames-to-disk flag back from reply slot 0.
		/// </summary>
		public void SaveFramesToDiskGet(ref short enable)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_CONFIG;
			sendMessage.SubFunction = VIDEO_SAVE_FRAMES_TO_DISK_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(enable);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			enable = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the snapshot URL as a string from the device.
		/// </summary>
		public void SnapshotURLGet(ref string url)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_CONFIG;
			sendMessage.SubFunction = VIDEO_SNAPSHOT_URL_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(url);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			url = (string)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the source format code. Its setter, SourceFormatSet, follows later in the class.
		/// </summary>
		public void SourceFormatGet(ref short format)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_CONFIG;
			sendMessage.SubFunction = VIDEO_SOURCE_FORMAT_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(format);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			format = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends the snapshot codec code as a short.
		/// </summary>
		public void SnapshotCodecSet(short codec)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_CONFIG;
			sendMessage.SubFunction = VIDEO_SNAPSHOT_CODEC_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(codec);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the snapshot codec code.
		/// </summary>
		public void SnapshotCodecGet(ref short codec)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_CONFIG;
			sendMessage.SubFunction = VIDEO_SNAPSHOT_CODEC_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(codec);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			codec = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends the snapshot quality as a short. This setting is separate from the stream quality
		/// handled by QualitySet.
		/// </summary>
		public void SnapshotQualitySet(short quality)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_CONFIG;
			sendMessage.SubFunction = VIDEO_SNAPSHOT_QUALITY_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(quality);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the snapshot quality into quality.
		/// </summary>
		public void SnapshotQualityGet(ref short quality)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_CONFIG;
			sendMessage.SubFunction = VIDEO_SNAPSHOT_QUALITY_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(quality);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			quality = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Asks the device to store a snapshot. No parameters are sent and none are read.
		/// </summary>
		public void SnapshotStore()
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_CONFIG;
			sendMessage.SubFunction = VIDEO_SNAPSHOT_STORE;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sets the continuous-snapshot enable flag.
		/// </summary>
		public void SnapshotContinuousEnableSet(short enable)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_CONFIG;
			sendMessage.SubFunction = VIDEO_SNAPSHOT_CONTINUOUS_ENABLE_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(enable);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the continuous-snapshot enable flag into enable.
		/// </summary>
		public void SnapshotContinuousEnableGet(ref short enable)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_CONFIG;
			sendMessage.SubFunction = VIDEO_SNAPSHOT_CONTINUOUS_ENABLE_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(enable);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			enable = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends the HTTP port as a short in the VIDEO_CONFIG group.
		/// </summary>
		public void HTTPPortSet(short port)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_CONFIG;
			sendMessage.SubFunction = VIDEO_HTTP_PORT_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(port);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the HTTP port.
		/// </summary>
		public void HTTPPortGet(ref short port)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_CONFIG;
			sendMessage.SubFunction = VIDEO_HTTP_PORT_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(port);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			port = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sets whether HTTP is enabled, as a short flag.
		/// </summary>
		public void HTTPEnabledSet(short enabled)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_CONFIG;
			sendMessage.SubFunction = VIDEO_HTTP_ENABLED_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(enabled);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the HTTP enabled flag.
		/// </summary>
		public void HTTPEnabledGet(ref short enabled)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_CONFIG;
			sendMessage.SubFunction = VIDEO_HTTP_ENABLED_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(enabled);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			enabled = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends the multicast mode code as a short. It is a single value, separate from the
		/// four-part MulticastConfigurationSet.
		/// </summary>
		public void MulticastModeSet(short multicastmode)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_CONFIG;
			sendMessage.SubFunction = VIDEO_MULTICAST_MODE_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(multicastmode);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the multicast mode code.
		/// </summary>
		public void MulticastModeGet(ref short multicastmode)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_CONFIG;
			sendMessage.SubFunction = VIDEO_MULTICAST_MODE_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(multicastmode);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			multicastmode = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends the quality timeout as a short.
		/// </summary>
		public void QualityTimeoutSet(short qtimeout)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_CONFIG;
			sendMessage.SubFunction = VIDEO_QUALITY_TIMEOUT_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(qtimeout);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the quality timeout into qtimeout.
		/// </summary>
		public void QualityTimeoutGet(ref short qtimeout)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_CONFIG;
			sendMessage.SubFunction = VIDEO_QUALITY_TIMEOUT_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(qtimeout);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			qtimeout = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sets the source format code, the counterpart of SourceFormatGet.
		/// </summary>
		public void SourceFormatSet(short format)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_CONFIG;
			sendMessage.SubFunction = VIDEO_SOURCE_FORMAT_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(format);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends a single short enable value for multicast streaming and reads nothing back.
		/// </summary>
		public void EnableMulticastStreaming(short enable)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_CONFIG;
			sendMessage.SubFunction = VIDEO_ENABLE_MULTICAST_STREAMING;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(enable);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Looks up one preset. The preset number is sent in the request, and the reply's slots 0
		/// to 2 are read as width, height and name. Input goes on sendMessage and outputs on
		/// response, which is how every method here separates the two.
		/// </summary>
		public void ImageSizePresetConfigGet(short preset, ref short width, ref short height, ref string name)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_CONFIG;
			sendMessage.SubFunction = VIDEO_IMAGE_SIZE_PRESET_CONFIG_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(preset);
			response.AddParameter(width);
			response.AddParameter(height);
			response.AddParameter(name);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			width = (short)response.Parameters[0];
			height = (short)response.Parameters[1];
			name = (string)response.Parameters[2];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the on-demand snapshot URL, distinct from the URL returned by SnapshotURLGet.
		/// </summary>
		public void SnapshotOnDemmandURLGet(ref string url)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_CONFIG;
			sendMessage.SubFunction = VIDEO_SNAPSHOT_ON_DEMAND_URL_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(url);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			url = (string)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the device's bit-rate bounds as two shorts in slot order min then max. Both are
		/// shorts even though BitRateSet takes an int.
		/// </summary>
		public void BitrateRangeGet(ref short min, ref short max)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_CONFIG;
			sendMessage.SubFunction = VIDEO_BITRATE_RANGE_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(min);
			response.AddParameter(max);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			min = (short)response.Parameters[0];
			max = (short)response.Parameters[1];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the quality bounds as min then max from slots 0 and 1.
		/// </summary>
		public void QualityRangeGet(ref short min, ref short max)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_CONFIG;
			sendMessage.SubFunction = VIDEO_QUALITY_RANGE_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(min);
			response.AddParameter(max);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			min = (short)response.Parameters[0];
			max = (short)response.Parameters[1];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sets the RTSP authentication flag as a short.
		/// </summary>
		public void RTSPAuthenticationEnabledSet(short rtspauthenabled)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_CONFIG;
			sendMessage.SubFunction = VIDEO_RTSP_AUTHENTICATION_ENABLED_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(rtspauthenabled);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the RTSP authentication flag into rtspauthenabled.
		/// </summary>
		public void RTSPAuthenticationEnabledGet(ref short rtspauthenabled)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_CONFIG;
			sendMessage.SubFunction = VIDEO_RTSP_AUTHENTICATION_ENABLED_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(rtspauthenabled);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			rtspauthenabled = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends the SmartVideo bit-rate configuration as an int.
		/// </summary>
		public void SmartVideoBitRateConfigurationSet(int bitrate)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_CONFIG;
			sendMessage.SubFunction = VIDEO_SMARTVIDEO_BITRATE_CONFIGURATION_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(bitrate);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the SmartVideo bit rate, which must come back boxed as int.
		/// </summary>
		public void SmartVideoBitRateConfigurationGet(ref int bitrate)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_CONFIG;
			sendMessage.SubFunction = VIDEO_SMARTVIDEO_BITRATE_CONFIGURATION_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(bitrate);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			bitrate = (int)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends the SmartVideo frame rate as a float.
		/// </summary>
		public void SmartVideoFrameRateConfigurationSet(float framerate)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_CONFIG;
			sendMessage.SubFunction = VIDEO_SMARTVIDEO_FRAMERATE_CONFIGURATION_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(framerate);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the SmartVideo frame rate as a float.
		/// </summary>
		public void SmartVideoFrameRateConfigurationGet(ref float framerate)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_CONFIG;
			sendMessage.SubFunction = VIDEO_SMARTVIDEO_FRAMERATE_CONFIGURATION_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(framerate);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			framerate = (float)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends contrast through the VIDEO_SENSORSETTINGS group, like brightness and saturation.
		/// </summary>
		public void ContrastSet(short contrast)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_SENSORSETTINGS;
			sendMessage.SubFunction = VIDEO_CONTRAST_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(contrast);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads contrast into contrast from reply slot 0.
		/// </summary>
		public void ContrastGet(ref short contrast)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_SENSORSETTINGS;
			sendMessage.SubFunction = VIDEO_CONTRAST_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(contrast);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			contrast = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends brightness as a short; the class does not check its range.
		/// </summary>
		public void BrightnessSet(short brightness)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_SENSORSETTINGS;
			sendMessage.SubFunction = VIDEO_BRIGHTNESS_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(brightness);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads brightness from the sensor settings group.
		/// </summary>
		public void BrightnessGet(ref short brightness)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_SENSORSETTINGS;
			sendMessage.SubFunction = VIDEO_BRIGHTNESS_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(brightness);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			brightness = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends saturation as a short.
		/// </summary>
		public void SaturationSet(short saturation)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_SENSORSETTINGS;
			sendMessage.SubFunction = VIDEO_SATURATION_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(saturation);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads saturation into saturation.
		/// </summary>
		public void SaturationGet(ref short saturation)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_SENSORSETTINGS;
			sendMessage.SubFunction = VIDEO_SATURATION_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(saturation);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			saturation = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Starts the IMD commands in the VIDEO_IMD group. It sends the area id followed by its
		/// point count, both shorts.
		/// </summary>
		public void IMDAreaSet(short id, short points)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_IMD_AREA_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(id);
			sendMessage.AddParameter(points);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends the area id and reads that area's point count back into points.
		/// </summary>
		public void IMDAreaGet(short id, ref short points)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_IMD_AREA_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(id);
			response.AddParameter(points);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			points = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sets one point of an IMD area. The parameters go out in the order id, point, x, y, with
		/// x and y as floats.
		/// </summary>
		public void IMDAreaPointSet(short id, short point, float x, float y)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_IMD_AREA_POINT_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(id);
			sendMessage.AddParameter(point);
			sendMessage.AddParameter(x);
			sendMessage.AddParameter(y);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends id and point, then reads x and y from reply slots 0 and 1.
		/// </summary>
		public void IMDAreaPointGet(short id, short point, ref float x, ref float y)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_IMD_AREA_POINT_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(id);
			sendMessage.AddParameter(point);
			response.AddParameter(x);
			response.AddParameter(y);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			x = (float)response.Parameters[0];
			y = (float)response.Parameters[1];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends the zone and a float sensitivity for it.
		/// </summary>
		public void IMDSensitivitySet(short zone, float sensitivity)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_IMD_SENSITIVITY_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(zone);
			sendMessage.AddParameter(sensitivity);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads one zone's sensitivity as a float; the zone is sent as input.
		/// </summary>
		public void IMDSensitivityGet(short zone, ref float sensitivity)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_IMD_SENSITIVITY_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(zone);
			response.AddParameter(sensitivity);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			sensitivity = (float)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends six values in order: zone, targettype, then the float bounds minx, maxx, miny,
		/// maxy. Note that the x bounds come first, then the y bounds, not min/max pairs by corner.
		/// </summary>
		public void IMDSizeSet(short zone, short targettype, float minx, float maxx, float miny, float maxy)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_IMD_SIZE_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(zone);
			sendMessage.AddParameter(targettype);
			sendMessage.AddParameter(minx);
			sendMessage.AddParameter(maxx);
			sendMessage.AddParameter(miny);
			sendMessage.AddParameter(maxy);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends zone and targettype, then reads the four float bounds from slots 0 to 3 in the
		/// same x-then-y order as IMDSizeSet.
		/// </summary>
		public void IMDSizeGet(short zone, short targettype, ref float minx, ref float maxx, ref float miny, ref float maxy)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_IMD_SIZE_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(zone);
			sendMessage.AddParameter(targettype);
			response.AddParameter(minx);
			response.AddParameter(maxx);
			response.AddParameter(miny);
			response.AddParameter(maxy);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			minx = (float)response.Parameters[0];
			maxx = (float)response.Parameters[1];
			miny = (float)response.Parameters[2];
			maxy = (float)response.Parameters[3];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sets the IMD mode. This call allows the server's Timeout plus 800, twice the usual
		/// margin.
		/// </summary>
		public void IMDModeSet(short mode)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_IMD_MODE_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(mode);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 800);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the IMD mode with the normal 400 margin.
		/// </summary>
		public void IMDModeGet(ref short mode)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_IMD_MODE_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(mode);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			mode = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sets the IMD tamper enable flag as a short.
		/// </summary>
		public void IMDTamperEnableSet(short tamper)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_IMD_TAMPER_ENABLE_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(tamper);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the IMD tamper enable flag.
		/// </summary>
		public void IMDTamperEnableGet(ref short tamper)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_IMD_TAMPER_ENABLE_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(tamper);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			tamper = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Activates or deactivates one zone: zone first, then the active flag.
		/// </summary>
		public void IMDAreaActiveSet(short zone, short active)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_IMD_AREA_ACTIVE_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(zone);
			sendMessage.AddParameter(active);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

            if (response.ReturnCode != ERR_OK)
            {
                throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
            }
        }

		/// <summary>
		/// Sends the zone and reads its active flag back into active.
		/// </summary>
		public void IMDAreaActiveGet(short zone, ref short active )
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_IMD_AREA_ACTIVE_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(zone);
			response.AddParameter(active);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			active = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Creates an IMD area. No parameters are sent, and the id the device assigns is read back
		/// into zone.
		/// </summary>
		public void IMDAreaAdd(ref short zone)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_IMD_AREA_ADD;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(zone);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			zone = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Appends a point to a zone, sending zone, x and y; the device's point index is read back
		/// into point.
		/// </summary>
		public void IMDAreaPointAdd(short zone, float x, float y, ref short point )
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_IMD_AREA_POINT_ADD;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(zone);
			sendMessage.AddParameter(x);
			sendMessage.AddParameter(y);
			response.AddParameter(point);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			point = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Removes the given zone from the device.
		/// </summary>
		public void IMDAreaRemove(short zone )
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_IMD_AREA_REMOVE;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(zone);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// TZ counterpart of IMDAreaSet: it sends the area id and point count in the same VIDEO_IMD
		/// group.
		/// </summary>
		public void TZAreaSet(short id, short points)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_TZ_AREA_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(id);
			sendMessage.AddParameter(points);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads a TZ area's point count for the given id.
		/// </summary>
		public void TZAreaGet(short id, ref short points)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_TZ_AREA_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(id);
			response.AddParameter(points);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			points = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sets one point of a TZ area, in the same parameter order as IMDAreaPointSet.
		/// </summary>
		public void TZAreaPointSet(short id, short point, float x, float y)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_TZ_AREA_POINT_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(id);
			sendMessage.AddParameter(point);
			sendMessage.AddParameter(x);
			sendMessage.AddParameter(y);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads one TZ area point's x and y.
		/// </summary>
		public void TZAreaPointGet(short id, short point, ref float x, ref float y)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_TZ_AREA_POINT_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(id);
			sendMessage.AddParameter(point);
			response.AddParameter(x);
			response.AddParameter(y);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			x = (float)response.Parameters[0];
			y = (float)response.Parameters[1];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends a float sensitivity for one TZ zone.
		/// </summary>
		public void TZSensitivitySet(short zone, float sensitivity)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_TZ_SENSITIVITY_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(zone);
			sendMessage.AddParameter(sensitivity);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads one TZ zone's sensitivity.
		/// </summary>
		public void TZSensitivityGet(short zone, ref float sensitivity)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_TZ_SENSITIVITY_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(zone);
			response.AddParameter(sensitivity);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			sensitivity = (float)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends TZ size bounds with the same six-value layout as IMDSizeSet.
		/// </summary>
		public void TZSizeSet(short zone, short targettype, float minx, float maxx, float miny, float maxy)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_TZ_SIZE_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(zone);
			sendMessage.AddParameter(targettype);
			sendMessage.AddParameter(minx);
			sendMessage.AddParameter(maxx);
			sendMessage.AddParameter(miny);
			sendMessage.AddParameter(maxy);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the four TZ bounds for a zone and target type, in x-then-y order.
		/// </summary>
		public void TZSizeGet(short zone, short targettype, ref float minx, ref float maxx, ref float miny, ref float maxy)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_TZ_SIZE_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(zone);
			sendMessage.AddParameter(targettype);
			response.AddParameter(minx);
			response.AddParameter(maxx);
			response.AddParameter(miny);
			response.AddParameter(maxy);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			minx = (float)response.Parameters[0];
			maxx = (float)response.Parameters[1];
			miny = (float)response.Parameters[2];
			maxy = (float)response.Parameters[3];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sets the TZ mode with the usual 400 margin, unlike IMDModeSet's 800.
		/// </summary>
		public void TZModeSet(short mode)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_TZ_MODE_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(mode);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the TZ mode.
		/// </summary>
		public void TZModeGet(ref short mode)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_TZ_MODE_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(mode);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			mode = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sets one TZ zone's active flag.
		/// </summary>
		public void TZAreaActiveSet(short zone, short active)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_TZ_AREA_ACTIVE_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(zone);
			sendMessage.AddParameter(active);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads one TZ zone's active flag.
		/// </summary>
		public void TZAreaActiveGet(short zone, ref short active)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_TZ_AREA_ACTIVE_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(zone);
			response.AddParameter(active);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			active = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Creates a TZ area and returns its device-assigned id in zone.
		/// </summary>
		public void TZAreaAdd(ref short zone)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_TZ_AREA_ADD;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(zone);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			zone = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Appends a point to a TZ zone and returns its index in point.
		/// </summary>
		public void TZAreaPointAdd(short zone, float x, float y, ref short point)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_TZ_AREA_POINT_ADD;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(zone);
			sendMessage.AddParameter(x);
			sendMessage.AddParameter(y);
			response.AddParameter(point);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			point = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Removes one TZ zone.
		/// </summary>
		public void TZAreaRemove(short zone )
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_TZ_AREA_REMOVE;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(zone);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads all IMD areas as one string whose layout the device defines; it is returned
		/// unparsed.
		/// </summary>
		public void IMDAreasGet(ref string zones)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_IMD_AREAS_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(zones);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			zones = (string)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads all TZ areas as one unparsed string.
		/// </summary>
		public void TZAreasGet(ref string zones)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_TZ_AREAS_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(zones);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			zones = (string)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads whether IMD is available, as a short.
		/// </summary>
		public void IMDAvailableGet(ref short available)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_IMD_AVAILABLE_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(available);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			available = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads whether TZ is available, as a short.
		/// </summary>
		public void TZAvailableGet(ref short available)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_TZ_AVAILABLE_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(available);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			available = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Replaces a zone's points in one call: zone, point count, and a coordinates string whose
		/// format the device defines. The class does not check that the count matches the string.
		/// </summary>
		public void IMDAreaPointsSet(short zone, short points, string coordinates )
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_IMD_AREA_POINTS_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(zone);
			sendMessage.AddParameter(points);
			sendMessage.AddParameter(coordinates);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends the zone, then reads the point count from slot 0 and the coordinates string from
		/// slot 1.
		/// </summary>
		public void IMDAreaPointsGet(short zone, ref short points, ref string coordinates)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_IMD_AREA_POINTS_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(zone);
			response.AddParameter(points);
			response.AddParameter(coordinates);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			points = (short)response.Parameters[0];
			coordinates = (string)response.Parameters[1];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Creates an IMD area already populated with points. points and coordinates are sent, and
		/// the new zone id comes back in zone.
		/// </summary>
		public void IMDAreaWithPointsAdd(short points, string coordinates, ref short zone)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_IMD_AREA_WITH_POINTS_ADD;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(points);
			sendMessage.AddParameter(coordinates);
			response.AddParameter(zone);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			zone = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends zone, type and a float tolerance, in that order.
		/// </summary>
		public void IMDSizeToleranceSet(short zone, short type, float tolerance )
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_IMD_SIZE_TOLERANCE_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(zone);
			sendMessage.AddParameter(type);
			sendMessage.AddParameter(tolerance);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends zone and type and reads the tolerance back as a float.
		/// </summary>
		public void IMDSizeToleranceGet(short zone, short type, ref float tolerance)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_IMD_SIZE_TOLERANCE_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(zone);
			sendMessage.AddParameter(type);
			response.AddParameter(tolerance);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			tolerance = (float)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sets whether a zone's box is displayed: zone, then visible.
		/// </summary>
		public void IMDBoxDisplaySet(short zone, short visible)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_IMD_BOX_DISPLAY_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(zone);
			sendMessage.AddParameter(visible);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads a zone's box display flag.
		/// </summary>
		public void IMDBoxDisplayGet(short zone, ref short visible)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_IMD_BOX_DISPLAY_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(zone);
			response.AddParameter(visible);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			visible = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends a zone and its alarm dwell value as shorts.
		/// </summary>
		public void IMDAlarmDwellSet(short zone, short alarmdwell)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_IMD_ALARM_DWELL_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(zone);
			sendMessage.AddParameter(alarmdwell);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads a zone's alarm dwell value.
		/// </summary>
		public void IMDAlarmDwellGet(short zone, ref short alarmdwell)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_IMD_ALARM_DWELL_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(zone);
			response.AddParameter(alarmdwell);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			alarmdwell = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends a zone and its alarm dampening value.
		/// </summary>
		public void IMDAlarmDampeningSet(short zone, short alarmdampening)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_IMD_ALARM_DAMPENING_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(zone);
			sendMessage.AddParameter(alarmdampening);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads a zone's alarm dampening value.
		/// </summary>
		public void IMDAlarmDampeningGet(short zone, ref short alarmdampening)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_IMD_ALARM_DAMPENING_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(zone);
			response.AddParameter(alarmdampening);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			alarmdampening = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends a zone and its trigger-on-alarm-state value.
		/// </summary>
		public void IMDTriggerOnAlarmStateSet(short zone, short triggeronalarmstate)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_IMD_TRIGGER_ON_ALARM_STATE_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(zone);
			sendMessage.AddParameter(triggeronalarmstate);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads a zone's trigger-on-alarm-state value.
		/// </summary>
		public void IMDTriggerOnAlarmStateGet(short zone, ref short triggeronalarmstate)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_IMD_TRIGGER_ON_ALARM_STATE_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(zone);
			response.AddParameter(triggeronalarmstate);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			triggeronalarmstate = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends a zone and its frames value.
		/// </summary>
		public void IMDFramesSet(short zone, short frames)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_IMD_FRAMES_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(zone);
			sendMessage.AddParameter(frames);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads a zone's frames value.
		/// </summary>
		public void IMDFramesGet(short zone, ref short frames)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_IMD_FRAMES_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(zone);
			response.AddParameter(frames);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			frames = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends four presence settings in order: startuprecalltimeout, recalltimeout, timeoff,
		/// outputs. The device reads them by position.
		/// </summary>
		public void PresenceConfigurationSet(short startuprecalltimeout, short recalltimeout, short timeoff, short outputs)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_PRESENCE_CONFIGURATION_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(startuprecalltimeout);
			sendMessage.AddParameter(recalltimeout);
			sendMessage.AddParameter(timeoff);
			sendMessage.AddParameter(outputs);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the four presence settings from slots 0 to 3, in the same order the setter sends
		/// them.
		/// </summary>
		public void PresenceConfigurationGet(ref short startuprecalltimeout, ref short recalltimeout, ref short timeoff, ref short outputs)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_PRESENCE_CONFIGURATION_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(startuprecalltimeout);
			response.AddParameter(recalltimeout);
			response.AddParameter(timeoff);
			response.AddParameter(outputs);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			startuprecalltimeout = (short)response.Parameters[0];
			recalltimeout = (short)response.Parameters[1];
			timeoff = (short)response.Parameters[2];
			outputs = (short)response.Parameters[3];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends threshold, then qualitytimeout.
		/// </summary>
		public void PresenceQualityConfigurationSet(short threshold, short qualitytimeout)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_PRESENCE_QUALITY_CONFIGURATION_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(threshold);
			sendMessage.AddParameter(qualitytimeout);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads threshold and qualitytimeout from slots 0 and 1.
		/// </summary>
		public void PresenceQualityConfigurationGet(ref short threshold, ref short qualitytimeout)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_PRESENCE_QUALITY_CONFIGURATION_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(threshold);
			response.AddParameter(qualitytimeout);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			threshold = (short)response.Parameters[0];
			qualitytimeout = (short)response.Parameters[1];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends the activate flag, then reflectiontimeout.
		/// </summary>
		public void PresenceReflectionSuppressionSet(short activate, short reflectiontimeout)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_PRESENCE_REFLECTION_SUPPRESSION_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(activate);
			sendMessage.AddParameter(reflectiontimeout);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads activate and reflectiontimeout back in that order.
		/// </summary>
		public void PresenceReflectionSuppressionGet(ref short activate, ref short reflectiontimeout)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_PRESENCE_REFLECTION_SUPPRESSION_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(activate);
			response.AddParameter(reflectiontimeout);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			activate = (short)response.Parameters[0];
			reflectiontimeout = (short)response.Parameters[1];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends ten values positionally: zoneid, zonetype, direction, the floats delaytime and
		/// extendtime, then five shorts. Only delaytime and extendtime are floats, and their
		/// positions must stay fourth and fifth.
		/// </summary>
		public void PresenceZoneConfigurationSet(short zoneid, short zonetype, short direction, float delaytime, float extendtime, short failsafe, short inversedirectiontime, short inversedirectionsensitivity, short treeshadowsuppression, short ignoresmallobjects)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_PRESENCE_ZONE_CONFIGURATION_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(zoneid);
			sendMessage.AddParameter(zonetype);
			sendMessage.AddParameter(direction);
			sendMessage.AddParameter(delaytime);
			sendMessage.AddParameter(extendtime);
			sendMessage.AddParameter(failsafe);
			sendMessage.AddParameter(inversedirectiontime);
			sendMessage.AddParameter(inversedirectionsensitivity);
			sendMessage.AddParameter(treeshadowsuppression);
			sendMessage.AddParameter(ignoresmallobjects);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Unlike the setter, direction is an input here, sent with zoneid. The reply fills eight
		/// slots in the order zonetype, delaytime, extendtime, failsafe, inversedirectiontime,
		/// inversedirectionsensitivity, treeshadowsuppression, ignoresmallobjects. Slots 1 and 2
		/// must be floats.
		/// </summary>
		public void PresenceZoneConfigurationGet(short zoneid, short direction, ref short zonetype, ref float delaytime, ref float extendtime, ref short failsafe, ref short inversedirectiontime, ref short inversedirectionsensitivity, ref short treeshadowsuppression, ref short ignoresmallobjects)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_PRESENCE_ZONE_CONFIGURATION_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(zoneid);
			sendMessage.AddParameter(direction);
			response.AddParameter(zonetype);
			response.AddParameter(delaytime);
			response.AddParameter(extendtime);
			response.AddParameter(failsafe);
			response.AddParameter(inversedirectiontime);
			response.AddParameter(inversedirectionsensitivity);
			response.AddParameter(treeshadowsuppression);
			response.AddParameter(ignoresmallobjects);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			zonetype = (short)response.Parameters[0];
			delaytime = (float)response.Parameters[1];
			extendtime = (float)response.Parameters[2];
			failsafe = (short)response.Parameters[3];
			inversedirectiontime = (short)response.Parameters[4];
			inversedirectionsensitivity = (short)response.Parameters[5];
			treeshadowsuppression = (short)response.Parameters[6];
			ignoresmallobjects = (short)response.Parameters[7];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends zoneid, mode and level for one zone.
		/// </summary>
		public void PresenceZoneCameraMovementSuppressionSet(short zoneid, short mode, short level)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_PRESENCE_ZONE_CAMERA_MOVEMENT_SUPPRESSION_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(zoneid);
			sendMessage.AddParameter(mode);
			sendMessage.AddParameter(level);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends zoneid and reads mode and level back.
		/// </summary>
		public void PresenceZoneCameraMovementSuppressionGet(short zoneid, ref short mode, ref short level)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_PRESENCE_ZONE_CAMERA_MOVEMENT_SUPPRESSION_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(zoneid);
			response.AddParameter(mode);
			response.AddParameter(level);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			mode = (short)response.Parameters[0];
			level = (short)response.Parameters[1];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends zoneid, minthreshold and maxthreshold; the class does not check that min is below
		/// max.
		/// </summary>
		public void PresenceZoneOccupancySet(short zoneid, short minthreshold, short maxthreshold)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_PRESENCE_ZONE_OCCUPANCY_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(zoneid);
			sendMessage.AddParameter(minthreshold);
			sendMessage.AddParameter(maxthreshold);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads a zone's min and max thresholds from slots 0 and 1.
		/// </summary>
		public void PresenceZoneOccupancyGet(short zoneid, ref short minthreshold, ref short maxthreshold)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_PRESENCE_ZONE_OCCUPANCY_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(zoneid);
			response.AddParameter(minthreshold);
			response.AddParameter(maxthreshold);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			minthreshold = (short)response.Parameters[0];
			maxthreshold = (short)response.Parameters[1];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// TZ counterpart of IMDAreaPointsSet: it sends zone, count and coordinates string.
		/// </summary>
		public void TZAreaPointsSet(short zone, short points, string coordinates)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_TZ_AREA_POINTS_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(zone);
			sendMessage.AddParameter(points);
			sendMessage.AddParameter(coordinates);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads a TZ zone's point count and coordinates string.
		/// </summary>
		public void TZAreaPointsGet(short zone, ref short points, ref string coordinates)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_TZ_AREA_POINTS_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(zone);
			response.AddParameter(points);
			response.AddParameter(coordinates);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			points = (short)response.Parameters[0];
			coordinates = (string)response.Parameters[1];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Creates a TZ area with points and returns its id in zone.
		/// </summary>
		public void TZAreaWithPointsAdd(short points, string coordinates, ref short zone)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_TZ_AREA_WITH_POINTS_ADD;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(points);
			sendMessage.AddParameter(coordinates);
			response.AddParameter(zone);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			zone = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends five intrusion flags in order: showdetection, usetimings, usedebuginfo,
		/// showtracks, engineermode.
		/// </summary>
		public void IntrusionConfigurationSet(short showdetection, short usetimings, short usedebuginfo, short showtracks, short engineermode)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_INTRUSION_CONFIGURATION_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(showdetection);
			sendMessage.AddParameter(usetimings);
			sendMessage.AddParameter(usedebuginfo);
			sendMessage.AddParameter(showtracks);
			sendMessage.AddParameter(engineermode);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the five intrusion flags from slots 0 to 4 in the setter's order.
		/// </summary>
		public void IntrusionConfigurationGet(ref short showdetection, ref short usetimings, ref short usedebuginfo, ref short showtracks, ref short engineermode)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_INTRUSION_CONFIGURATION_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(showdetection);
			response.AddParameter(usetimings);
			response.AddParameter(usedebuginfo);
			response.AddParameter(showtracks);
			response.AddParameter(engineermode);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			showdetection = (short)response.Parameters[0];
			usetimings = (short)response.Parameters[1];
			usedebuginfo = (short)response.Parameters[2];
			showtracks = (short)response.Parameters[3];
			engineermode = (short)response.Parameters[4];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends index, sensitivity, humans, vehicles and objects for one intrusion area.
		/// </summary>
		public void IntrusionAreaConfigurationSet(short index, short sensitivity, short humans, short vehicles, short objects)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_INTRUSION_AREA_CONFIGURATION_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(index);
			sendMessage.AddParameter(sensitivity);
			sendMessage.AddParameter(humans);
			sendMessage.AddParameter(vehicles);
			sendMessage.AddParameter(objects);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends the area index and reads sensitivity, humans, vehicles and objects back.
		/// </summary>
		public void IntrusionAreaConfigurationGet(short index, ref short sensitivity, ref short humans, ref short vehicles, ref short objects)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_INTRUSION_AREA_CONFIGURATION_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(index);
			response.AddParameter(sensitivity);
			response.AddParameter(humans);
			response.AddParameter(vehicles);
			response.AddParameter(objects);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			sensitivity = (short)response.Parameters[0];
			humans = (short)response.Parameters[1];
			vehicles = (short)response.Parameters[2];
			objects = (short)response.Parameters[3];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Like the area version, but with direction inserted after sensitivity; the six values go
		/// out in that order.
		/// </summary>
		public void IntrusionWireConfigurationSet(short index, short sensitivity, short direction, short humans, short vehicles, short objects)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_INTRUSION_WIRE_CONFIGURATION_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(index);
			sendMessage.AddParameter(sensitivity);
			sendMessage.AddParameter(direction);
			sendMessage.AddParameter(humans);
			sendMessage.AddParameter(vehicles);
			sendMessage.AddParameter(objects);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads sensitivity, direction, humans, vehicles and objects for one wire index.
		/// </summary>
		public void IntrusionWireConfigurationGet(short index, ref short sensitivity, ref short direction, ref short humans, ref short vehicles, ref short objects)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_INTRUSION_WIRE_CONFIGURATION_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(index);
			response.AddParameter(sensitivity);
			response.AddParameter(direction);
			response.AddParameter(humans);
			response.AddParameter(vehicles);
			response.AddParameter(objects);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			sensitivity = (short)response.Parameters[0];
			direction = (short)response.Parameters[1];
			humans = (short)response.Parameters[2];
			vehicles = (short)response.Parameters[3];
			objects = (short)response.Parameters[4];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sets the detection overlay flag.
		/// </summary>
		public void IntrusionDetectionOverlayEnableSet(short overlay)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_INTRUSION_DETECTION_OVERLAY_ENABLE_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(overlay);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the detection overlay flag.
		/// </summary>
		public void IntrusionDetectionOverlayEnableGet(ref short overlay)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_INTRUSION_DETECTION_OVERLAY_ENABLE_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(overlay);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			overlay = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Toggles the detection overlay with no parameters. The new state is not returned;
		/// IntrusionDetectionOverlayEnableGet reads it.
		/// </summary>
		public void IntrusionDetectionOverlayEnableToggle()
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_INTRUSION_DETECTION_OVERLAY_ENABLE_TOGGLE;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sets the analytics calibration mode.
		/// </summary>
		public void AnalyticsCalibrationModeSet(short calibration)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_ANALYTICS_CALIBRATION_MODE_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(calibration);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the analytics calibration mode.
		/// </summary>
		public void AnalyticsCalibrationModeGet(ref short calibration)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_ANALYTICS_CALIBRATION_MODE_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(calibration);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			calibration = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends areaindex followed by four floats: xcoord, ycoord, width, height.
		/// </summary>
		public void AnalyticsCalibrationAreaSet(short areaindex, float xcoord, float ycoord, float width, float height)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_ANALYTICS_CALIBRATION_AREA_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(areaindex);
			sendMessage.AddParameter(xcoord);
			sendMessage.AddParameter(ycoord);
			sendMessage.AddParameter(width);
			sendMessage.AddParameter(height);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads one calibration area's four floats back in the same order.
		/// </summary>
		public void AnalyticsCalibrationAreaGet(short areaindex, ref float xcoord, ref float ycoord, ref float width, ref float height)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_ANALYTICS_CALIBRATION_AREA_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(areaindex);
			response.AddParameter(xcoord);
			response.AddParameter(ycoord);
			response.AddParameter(width);
			response.AddParameter(height);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			xcoord = (float)response.Parameters[0];
			ycoord = (float)response.Parameters[1];
			width = (float)response.Parameters[2];
			height = (float)response.Parameters[3];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Replaces a masking zone's points, with the same layout as IMDAreaPointsSet.
		/// </summary>
		public void MaskingAreaPointsSet(short zone, short points, string coordinates )
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_MASKING_AREA_POINTS_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(zone);
			sendMessage.AddParameter(points);
			sendMessage.AddParameter(coordinates);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads a masking zone's point count and coordinates.
		/// </summary>
		public void MaskingAreaPointsGet(short zone, ref short points, ref string coordinates)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_MASKING_AREA_POINTS_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(zone);
			response.AddParameter(points);
			response.AddParameter(coordinates);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			points = (short)response.Parameters[0];
			coordinates = (string)response.Parameters[1];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Creates a masking area with points and returns its id in zone.
		/// </summary>
		public void MaskingAreaWithPointsAdd(short points, string coordinates, ref short zone)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_MASKING_AREA_WITH_POINTS_ADD;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(points);
			sendMessage.AddParameter(coordinates);
			response.AddParameter(zone);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			zone = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Removes one masking zone.
		/// </summary>
		public void MaskingAreaRemove(short zone)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_MASKING_AREA_REMOVE;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(zone);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads all masking areas as one unparsed string.
		/// </summary>
		public void MaskingAreasGet(ref string zones)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_MASKING_AREAS_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(zones);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			zones = (string)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends one float intrusion sensitivity, with no zone argument, unlike IMDSensitivitySet.
		/// </summary>
		public void IntrusionSensitivitySet(float sensitivity)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_INTRUSION_SENSITIVITY_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(sensitivity);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the intrusion sensitivity as a float.
		/// </summary>
		public void IntrusionSensitivityGet(ref float sensitivity)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_INTRUSION_SENSITIVITY_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(sensitivity);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			sensitivity = (float)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sets the auto-masking flag.
		/// </summary>
		public void AutoMaskingEnableSet(short automasking)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_AUTO_MASKING_ENABLE_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(automasking);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the auto-masking flag.
		/// </summary>
		public void AutoMaskingEnableGet(ref short automasking)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_AUTO_MASKING_ENABLE_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(automasking);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			automasking = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends the detection extend time as a short.
		/// </summary>
		public void IntrusionDetectionExtendTimeSet(short extendtime)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_INTRUSION_DETECTION_EXTEND_TIME_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(extendtime);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the detection extend time.
		/// </summary>
		public void IntrusionDetectionExtendTimeGet(ref short extendtime)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_INTRUSION_DETECTION_EXTEND_TIME_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(extendtime);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			extendtime = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads two outputs: percent as a float from slot 0 and info as a string from slot 1.
		/// </summary>
		public void AutoCalibrationInfoGet(ref float percent, ref string info)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_AUTO_CALIBRATION_INFO_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(percent);
			response.AddParameter(info);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			percent = (float)response.Parameters[0];
			info = (string)response.Parameters[1];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends the tamper threshold as a float.
		/// </summary>
		public void TamperThresholdSet(float tamperthreshold)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_TAMPER_THRESHOLD_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(tamperthreshold);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the tamper threshold.
		/// </summary>
		public void TamperThresholdGet(ref float tamperthreshold)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_TAMPER_THRESHOLD_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(tamperthreshold);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			tamperthreshold = (float)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sets whether only triggered tracks are shown.
		/// </summary>
		public void OnlyShowTriggeredTracksSet(short showtriggered)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_ONLY_SHOW_TRIGGERED_TRACKS_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(showtriggered);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the only-triggered-tracks flag.
		/// </summary>
		public void OnlyShowTriggeredTracksGet(ref short showtriggered)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_ONLY_SHOW_TRIGGERED_TRACKS_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(showtriggered);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			showtriggered = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends zoneid, enabled, dependencyzoneid and interval. The class does not prevent a zone
		/// from depending on itself.
		/// </summary>
		public void IMDAreaDependencyConfigurationSet(short zoneid, short enabled, short dependencyzoneid, short interval)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_IMD_AREA_DEPENDENCY_CONFIGURATION_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(zoneid);
			sendMessage.AddParameter(enabled);
			sendMessage.AddParameter(dependencyzoneid);
			sendMessage.AddParameter(interval);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends zoneid and reads enabled, dependencyzoneid and interval from slots 0 to 2.
		/// </summary>
		public void IMDAreaDependencyConfigurationGet(short zoneid, ref short enabled, ref short dependencyzoneid, ref short interval)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_IMD_AREA_DEPENDENCY_CONFIGURATION_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(zoneid);
			response.AddParameter(enabled);
			response.AddParameter(dependencyzoneid);
			response.AddParameter(interval);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			enabled = (short)response.Parameters[0];
			dependencyzoneid = (short)response.Parameters[1];
			interval = (short)response.Parameters[2];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// TZ version of the dependency setter, with the same four-value layout.
		/// </summary>
		public void TZAreaDependencyConfigurationSet(short zoneid, short enabled, short dependencyzoneid, short interval)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_TZ_AREA_DEPENDENCY_CONFIGURATION_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(zoneid);
			sendMessage.AddParameter(enabled);
			sendMessage.AddParameter(dependencyzoneid);
			sendMessage.AddParameter(interval);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads a TZ zone's dependency settings.
		/// </summary>
		public void TZAreaDependencyConfigurationGet(short zoneid, ref short enabled, ref short dependencyzoneid, ref short interval)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_TZ_AREA_DEPENDENCY_CONFIGURATION_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(zoneid);
			response.AddParameter(enabled);
			response.AddParameter(dependencyzoneid);
			response.AddParameter(interval);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			enabled = (short)response.Parameters[0];
			dependencyzoneid = (short)response.Parameters[1];
			interval = (short)response.Parameters[2];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sets the analytics OSD flag.
		/// </summary>
		public void AnalyticsOSDEnableSet(short osdenabled)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_ANALYTICS_OSD_ENABLE_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(osdenabled);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the analytics OSD flag.
		/// </summary>
		public void AnalyticsOSDEnableGet(ref short osdenabled)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_IMD;
			sendMessage.SubFunction = VIDEO_ANALYTICS_OSD_ENABLE_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(osdenabled);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			osdenabled = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Uses the VIDEO_ALARMS group, sending an id and an alarm string. The id is passed as
		/// given and is not checked against Items or the alarm dictionary.
		/// </summary>
		public void TriggerAlarm(short id, string alarm)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_ALARMS;
			sendMessage.SubFunction = VIDEO_TRIGGER_ALARM;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(id);
			sendMessage.AddParameter(alarm);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Activates a profile by index, allowing Timeout plus 1000, more than the usual margin.
		/// </summary>
		public void ProfileActiveSet(short index)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_PROFILES;
			sendMessage.SubFunction = VIDEO_PROFILE_ACTIVE_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(index);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 1000);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the active profile index, with the normal 400 margin.
		/// </summary>
		public void ProfileActiveGet(ref short index)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_PROFILES;
			sendMessage.SubFunction = VIDEO_PROFILE_ACTIVE_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(index);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			index = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends a profile index and reads that profile's name.
		/// </summary>
		public void ProfileNameGet(short index, ref string name )
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_PROFILES;
			sendMessage.SubFunction = VIDEO_PROFILE_NAME_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(index);
			response.AddParameter(name);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			name = (string)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Uses the VIDEO_TESTING group to set the mask-all flag.
		/// </summary>
		public void MaskAllSet(short enabled)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_TESTING;
			sendMessage.SubFunction = VIDEO_MASK_ALL_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(enabled);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the mask-all flag.
		/// </summary>
		public void MaskAllGet(ref short enabled)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_TESTING;
			sendMessage.SubFunction = VIDEO_MASK_ALL_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(enabled);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			enabled = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Begins the VIDEO_HALOREDUCTION group. It sends the EE gradient gain as a float.
		/// </summary>
		public void EEGradientGainSet(float gradientgain)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_HALOREDUCTION;
			sendMessage.SubFunction = VIDEO_EE_GRADIENT_GAIN_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(gradientgain);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the EE gradient gain.
		/// </summary>
		public void EEGradientGainGet(ref float gradientgain )
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_HALOREDUCTION;
			sendMessage.SubFunction = VIDEO_EE_GRADIENT_GAIN_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(gradientgain);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			gradientgain = (float)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends the EE gradient offset as a float.
		/// </summary>
		public void EEGradientOffsetSet(float gradientoffset)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_HALOREDUCTION;
			sendMessage.SubFunction = VIDEO_EE_GRADIENT_OFFSET_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(gradientoffset);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the EE gradient offset.
		/// </summary>
		public void EEGradientOffsetGet(ref float gradientoffset )
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_HALOREDUCTION;
			sendMessage.SubFunction = VIDEO_EE_GRADIENT_OFFSET_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(gradientoffset);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			gradientoffset = (float)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends the EE halo reduction mode as a short.
		/// </summary>
		public void EEHaloReductionSet(short mode)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_HALOREDUCTION;
			sendMessage.SubFunction = VIDEO_EE_HALO_REDUCTION_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(mode);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the EE halo reduction setting into active, the value its setter calls mode.
		/// </summary>
		public void EEHaloReductionGet(ref short active)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_HALOREDUCTION;
			sendMessage.SubFunction = VIDEO_EE_HALO_REDUCTION_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(active);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			active = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends the EE HPF shift as a float.
		/// </summary>
		public void EEHpfShiftSet(float hpfshift)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_HALOREDUCTION;
			sendMessage.SubFunction = VIDEO_EE_HPF_SHIFT_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(hpfshift);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the EE HPF shift.
		/// </summary>
		public void EEHpfShiftGet(ref float hpfshift )
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_HALOREDUCTION;
			sendMessage.SubFunction = VIDEO_EE_HPF_SHIFT_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(hpfshift);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			hpfshift = (float)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends the EE method code.
		/// </summary>
		public void EEMethodSet(short mode)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_HALOREDUCTION;
			sendMessage.SubFunction = VIDEO_EE_METHOD_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(mode);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the EE method code into active.
		/// </summary>
		public void EEMethodGet(ref short active)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_HALOREDUCTION;
			sendMessage.SubFunction = VIDEO_EE_METHOD_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(active);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			active = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends the EE pre-LUT threshold as a float.
		/// </summary>
		public void EEPreLutThresholdSet(float prelutthresh)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_HALOREDUCTION;
			sendMessage.SubFunction = VIDEO_EE_PRE_LUT_THRESHOLD_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(prelutthresh);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the EE pre-LUT threshold.
		/// </summary>
		public void EEPreLutThresholdGet(ref float prelutthresh )
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_HALOREDUCTION;
			sendMessage.SubFunction = VIDEO_EE_PRE_LUT_THRESHOLD_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(prelutthresh);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			prelutthresh = (float)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends the EE sharpener gain.
		/// </summary>
		public void EESharpenerGainSet(float sharpenergain)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_HALOREDUCTION;
			sendMessage.SubFunction = VIDEO_EE_SHARPENER_GAIN_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(sharpenergain);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the EE sharpener gain.
		/// </summary>
		public void EESharpenerGainGet(ref float sharpenergain )
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_HALOREDUCTION;
			sendMessage.SubFunction = VIDEO_EE_SHARPENER_GAIN_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(sharpenergain);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			sharpenergain = (float)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends the EE sharpener offset.
		/// </summary>
		public void EESharpenerOffsetSet(float sharpeneroffset)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_HALOREDUCTION;
			sendMessage.SubFunction = VIDEO_EE_SHARPENER_OFFSET_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(sharpeneroffset);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the EE sharpener offset.
		/// </summary>
		public void EESharpenerOffsetGet(ref float sharpeneroffset )
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_HALOREDUCTION;
			sendMessage.SubFunction = VIDEO_EE_SHARPENER_OFFSET_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(sharpeneroffset);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			sharpeneroffset = (float)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends the high sharpener threshold; the class does not check it against the low
		/// threshold.
		/// </summary>
		public void EESharpenerThresholdHighSet(float sharpenerthreshhigh)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_HALOREDUCTION;
			sendMessage.SubFunction = VIDEO_EE_SHARPENER_THRESHOLD_HIGH_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(sharpenerthreshhigh);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the high sharpener threshold.
		/// </summary>
		public void EESharpenerThresholdHighGet(ref float sharpenerthreshhigh )
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_HALOREDUCTION;
			sendMessage.SubFunction = VIDEO_EE_SHARPENER_THRESHOLD_HIGH_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(sharpenerthreshhigh);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			sharpenerthreshhigh = (float)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends the low sharpener threshold.
		/// </summary>
		public void EESharpenerThresholdLowSet(float sharpenerthreshlow)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_HALOREDUCTION;
			sendMessage.SubFunction = VIDEO_EE_SHARPENER_THRESHOLD_LOW_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(sharpenerthreshlow);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the low sharpener threshold.
		/// </summary>
		public void EESharpenerThresholdLowGet(ref float sharpenerthreshlow )
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_HALOREDUCTION;
			sendMessage.SubFunction = VIDEO_EE_SHARPENER_THRESHOLD_LOW_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(sharpenerthreshlow);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			sharpenerthreshlow = (float)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends the EE image filters mode.
		/// </summary>
		public void EEImageFiltersSet(short mode)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_HALOREDUCTION;
			sendMessage.SubFunction = VIDEO_EE_IMAGE_FILTERS_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(mode);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the EE image filters setting into active.
		/// </summary>
		public void EEImageFiltersGet(ref short active)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_HALOREDUCTION;
			sendMessage.SubFunction = VIDEO_EE_IMAGE_FILTERS_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(active);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			active = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends the Saldre G BE strength as a float.
		/// </summary>
		public void SaldreGBEStrengthSet(float saldregbestrength)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_HALOREDUCTION;
			sendMessage.SubFunction = VIDEO_SALDRE_G_BE_STRENGTH_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(saldregbestrength);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the Saldre G BE strength.
		/// </summary>
		public void SaldreGBEStrengthGet(ref float saldregbestrength )
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_HALOREDUCTION;
			sendMessage.SubFunction = VIDEO_SALDRE_G_BE_STRENGTH_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(saldregbestrength);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			saldregbestrength = (float)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends the Saldre G CE strength.
		/// </summary>
		public void SaldreGCEStrengthSet(float saldregcestrength)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_HALOREDUCTION;
			sendMessage.SubFunction = VIDEO_SALDRE_G_CE_STRENGTH_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(saldregcestrength);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the Saldre G CE strength.
		/// </summary>
		public void SaldreGCEStrengthGet(ref float saldregcestrength )
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_HALOREDUCTION;
			sendMessage.SubFunction = VIDEO_SALDRE_G_CE_STRENGTH_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(saldregcestrength);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			saldregcestrength = (float)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends the Saldre L BE strength.
		/// </summary>
		public void SaldreLBEStrengthSet(float saldrelbestrength)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_HALOREDUCTION;
			sendMessage.SubFunction = VIDEO_SALDRE_L_BE_STRENGTH_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(saldrelbestrength);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the Saldre L BE strength.
		/// </summary>
		public void SaldreLBEStrengthGet(ref float saldrelbestrength )
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_HALOREDUCTION;
			sendMessage.SubFunction = VIDEO_SALDRE_L_BE_STRENGTH_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(saldrelbestrength);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			saldrelbestrength = (float)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends the Saldre L CE strength.
		/// </summary>
		public void SaldreLCEStrengthSet(float saldrelcestrength)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_HALOREDUCTION;
			sendMessage.SubFunction = VIDEO_SALDRE_L_CE_STRENGTH_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(saldrelcestrength);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the Saldre L CE strength.
		/// </summary>
		public void SaldreLCEStrengthGet(ref float saldrelcestrength )
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_HALOREDUCTION;
			sendMessage.SubFunction = VIDEO_SALDRE_L_CE_STRENGTH_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(saldrelcestrength);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			saldrelcestrength = (float)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends the Saldre Ipipe gain.
		/// </summary>
		public void SaldreIpipeGainSet(float saldreipipegain)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_HALOREDUCTION;
			sendMessage.SubFunction = VIDEO_SALDRE_IPIPE_GAIN_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(saldreipipegain);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the Saldre Ipipe gain.
		/// </summary>
		public void SaldreIpipeGainGet(ref float saldreipipegain )
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_HALOREDUCTION;
			sendMessage.SubFunction = VIDEO_SALDRE_IPIPE_GAIN_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(saldreipipegain);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			saldreipipegain = (float)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sets the Saldre mode, allowing Timeout plus 800.
		/// </summary>
		public void SaldreModeSet(short mode)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_HALOREDUCTION;
			sendMessage.SubFunction = VIDEO_SALDRE_MODE_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(mode);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 800);
		
			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the Saldre mode. Unusually for a getter, it also uses the 800 margin.
		/// </summary>
		public void SaldreModeGet(ref short mode)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_HALOREDUCTION;
			sendMessage.SubFunction = VIDEO_SALDRE_MODE_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(mode);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 800);
		
			mode = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends the Saldre Nframes value as a float, even though it counts frames.
		/// </summary>
		public void SaldreNframesSet(float saldrenframes)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_HALOREDUCTION;
			sendMessage.SubFunction = VIDEO_SALDRE_NFRAMES_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(saldrenframes);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the Saldre Nframes value, which must come back boxed as float.
		/// </summary>
		public void SaldreNframesGet(ref float saldrenframes )
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_HALOREDUCTION;
			sendMessage.SubFunction = VIDEO_SALDRE_NFRAMES_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(saldrenframes);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			saldrenframes = (float)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Selects a Saldre preset. The sub-function constant is VIDEO_SALDRE_SET_PRESET, with its
		/// words in a different order from the other setters' constants.
		/// </summary>
		public void SaldrePresetSet(short preset)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_HALOREDUCTION;
			sendMessage.SubFunction = VIDEO_SALDRE_SET_PRESET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(preset);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the selected Saldre preset.
		/// </summary>
		public void SaldrePresetGet(ref short preset)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_HALOREDUCTION;
			sendMessage.SubFunction = VIDEO_SALDRE_GET_PRESET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(preset);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			preset = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends the Saldre sensor gain.
		/// </summary>
		public void SaldreSensorGainSet(float saldresensorgain)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_HALOREDUCTION;
			sendMessage.SubFunction = VIDEO_SALDRE_SENSOR_GAIN_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(saldresensorgain);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the Saldre sensor gain.
		/// </summary>
		public void SaldreSensorGainGet(ref float saldresensorgain )
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_HALOREDUCTION;
			sendMessage.SubFunction = VIDEO_SALDRE_SENSOR_GAIN_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(saldresensorgain);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			saldresensorgain = (float)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Begins the VIDEO_VIDEOSTAB group. It sends the Stab display mode.
		/// </summary>
		public void StabDisplayModeSet(short mode)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_VIDEOSTAB;
			sendMessage.SubFunction = VIDEO_STAB_DISPLAY_MODE_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(mode);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the Stab display mode into active.
		/// </summary>
		public void StabDisplayModeGet(ref short active)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_VIDEOSTAB;
			sendMessage.SubFunction = VIDEO_STAB_DISPLAY_MODE_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(active);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			active = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sets the Stab icons flag.
		/// </summary>
		public void StabIconsSet(short mode)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_VIDEOSTAB;
			sendMessage.SubFunction = VIDEO_STAB_ICONS_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(mode);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the Stab icons flag.
		/// </summary>
		public void StabIconsGet(ref short active)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_VIDEOSTAB;
			sendMessage.SubFunction = VIDEO_STAB_ICONS_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(active);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			active = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sets the Stab display state.
		/// </summary>
		public void StabDisplayStateSet(short mode)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_VIDEOSTAB;
			sendMessage.SubFunction = VIDEO_STAB_DISPLAY_STATE_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(mode);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the Stab display state.
		/// </summary>
		public void StabDisplayStateGet(ref short active)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_VIDEOSTAB;
			sendMessage.SubFunction = VIDEO_STAB_DISPLAY_STATE_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(active);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			active = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sets the Stab sub-window box flag.
		/// </summary>
		public void StabSubWindowBoxSet(short mode)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_VIDEOSTAB;
			sendMessage.SubFunction = VIDEO_STAB_SUB_WINDOW_BOX_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(mode);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the Stab sub-window box flag.
		/// </summary>
		public void StabSubWindowBoxGet(ref short active)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_VIDEOSTAB;
			sendMessage.SubFunction = VIDEO_STAB_SUB_WINDOW_BOX_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(active);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			active = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Begins the VIDEO_AUDIO group. It sets whether audio is enabled.
		/// </summary>
		public void AudioEnabledSet(short audioenabled)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_AUDIO;
			sendMessage.SubFunction = VIDEO_AUDIO_ENABLED_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(audioenabled);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the audio enabled flag.
		/// </summary>
		public void AudioEnabledGet(ref short audioenabled)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_AUDIO;
			sendMessage.SubFunction = VIDEO_AUDIO_ENABLED_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(audioenabled);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			audioenabled = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends the audio bit rate as an int.
		/// </summary>
		public void AudioBitRateSet(int bitrate)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_AUDIO;
			sendMessage.SubFunction = VIDEO_AUDIO_BITRATE_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(bitrate);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the audio bit rate as an int.
		/// </summary>
		public void AudioBitRateGet(ref int bitrate)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_AUDIO;
			sendMessage.SubFunction = VIDEO_AUDIO_BITRATE_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(bitrate);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			bitrate = (int)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends the audio codec code as an int, unlike the video codec methods, which use short.
		/// </summary>
		public void AudioCodecTypeSet(int codec)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_AUDIO;
			sendMessage.SubFunction = VIDEO_AUDIO_CODEC_TYPE_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(codec);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the audio codec code as an int.
		/// </summary>
		public void AudioCodecTypeGet(ref int codec)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_AUDIO;
			sendMessage.SubFunction = VIDEO_AUDIO_CODEC_TYPE_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(codec);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			codec = (int)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends the audio sample rate as an int.
		/// </summary>
		public void AudioSampleRateSet(int samplerate)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_AUDIO;
			sendMessage.SubFunction = VIDEO_AUDIO_SAMPLE_RATE_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(samplerate);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the audio sample rate.
		/// </summary>
		public void AudioSampleRateGet(ref int samplerate)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_AUDIO;
			sendMessage.SubFunction = VIDEO_AUDIO_SAMPLE_RATE_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(samplerate);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			samplerate = (int)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends the audio gain percentage as a float, allowing Timeout plus 500.
		/// </summary>
		public void AudioGainPercentageSet(float gain)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_AUDIO;
			sendMessage.SubFunction = VIDEO_AUDIO_GAIN_PERCENTAGE_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(gain);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 500);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the audio gain percentage with the same 500 margin.
		/// </summary>
		public void AudioGainPercentageGet(ref float gain)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_AUDIO;
			sendMessage.SubFunction = VIDEO_AUDIO_GAIN_PERCENTAGE_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(gain);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 500);
		
			gain = (float)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends codec, bitrate and samplerate together, in that order, all as int.
		/// </summary>
		public void AudioEncoderConfigurationSet(int codec, int bitrate, int samplerate)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_AUDIO;
			sendMessage.SubFunction = VIDEO_AUDIO_ENCODER_CONFIGURATION_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(codec);
			sendMessage.AddParameter(bitrate);
			sendMessage.AddParameter(samplerate);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads codec, bitrate and samplerate from slots 0 to 2.
		/// </summary>
		public void AudioEncoderConfigurationGet(ref int codec, ref int bitrate, ref int samplerate)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_AUDIO;
			sendMessage.SubFunction = VIDEO_AUDIO_ENCODER_CONFIGURATION_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(codec);
			response.AddParameter(bitrate);
			response.AddParameter(samplerate);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			codec = (int)response.Parameters[0];
			bitrate = (int)response.Parameters[1];
			samplerate = (int)response.Parameters[2];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Audio counterpart of MulticastConfigurationSet, with the same four-value order: enabled,
		/// ttl, port, address.
		/// </summary>
		public void AudioMulticastConfigurationSet(short enabled, short ttl, int port, string address)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_AUDIO;
			sendMessage.SubFunction = VIDEO_AUDIO_MULTICAST_CONFIGURATION_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(enabled);
			sendMessage.AddParameter(ttl);
			sendMessage.AddParameter(port);
			sendMessage.AddParameter(address);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the audio multicast settings; port must come back as int and address as string.
		/// </summary>
		public void AudioMulticastConfigurationGet(ref short enabled, ref short ttl, ref int port, ref string address)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_AUDIO;
			sendMessage.SubFunction = VIDEO_AUDIO_MULTICAST_CONFIGURATION_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(enabled);
			response.AddParameter(ttl);
			response.AddParameter(port);
			response.AddParameter(address);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			enabled = (short)response.Parameters[0];
			ttl = (short)response.Parameters[1];
			port = (int)response.Parameters[2];
			address = (string)response.Parameters[3];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Queries health directly from the device; this is separate from the Health value cached
		/// from notifications.
		/// </summary>
		public void HealthGet(ref short health)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = 20;
			sendMessage.SubFunction = VIDEO_HEALTH_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(health);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			health = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Starts the device's BIT and waits only for the return code; use BITResult or
		/// LongBITResult to read the outcome.
		/// </summary>
		public void BITExecute()
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_BIT;
			sendMessage.SubFunction = VIDEO_BIT_EXECUTE;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Aborts a running BIT with no parameters.
		/// </summary>
		public void BITAbort()
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_BIT;
			sendMessage.SubFunction = VIDEO_BIT_ABORT;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the short BIT result code.
		/// </summary>
		public void BITResult(ref short bit_result)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_BIT;
			sendMessage.SubFunction = VIDEO_BIT_RESULT;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(bit_result);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			bit_result = (short)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the last NMEA text as a string.
		/// </summary>
		public void LastNMEAGet(ref string lastnmea)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_BIT;
			sendMessage.SubFunction = VIDEO_LAST_NMEA_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(lastnmea);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			lastnmea = (string)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the long BIT result as a string, allowing Timeout plus 3000, the largest margin in
		/// this class.
		/// </summary>
		public void LongBITResult(ref string bitresult)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_BIT;
			sendMessage.SubFunction = VIDEO_LONG_BIT_RESULT;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(bitresult);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 3000);
		
			bitresult = (string)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the device version string into rx_data.
		/// </summary>
		public void DeviceVersionGet(ref string rx_data )
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_BIT;
			sendMessage.SubFunction = VIDEO_DEVICE_VERSION_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(rx_data);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			rx_data = (string)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the device information string into rx_data.
		/// </summary>
		public void DeviceInfoGet(ref string rx_data )
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_BIT;
			sendMessage.SubFunction = VIDEO_DEVICE_INFO_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(rx_data);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			rx_data = (string)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends a settings string and reads the device's returned string into settingsreturns,
		/// allowing Timeout plus 1000.
		/// </summary>
		public void WebSettingsSet(string settings, ref string settingsreturns)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_BIT;
			sendMessage.SubFunction = VIDEO_WEB_SETTINGS_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(settings);
			response.AddParameter(settingsreturns);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 1000);
		
			settingsreturns = (string)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads the web settings string.
		/// </summary>
		public void WebSettingsGet(ref string settings)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_BIT;
			sendMessage.SubFunction = VIDEO_WEB_SETTINGS_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(settings);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			settings = (string)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Uses the VIDEO_SERIAL group. It sends onoff, type, etx and erx in that order.
		/// </summary>
		public void ExpertModeSet(short onoff, short type, short etx, short erx)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_SERIAL;
			sendMessage.SubFunction = VIDEO_EXPERT_MODE_SET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(onoff);
			sendMessage.AddParameter(type);
			sendMessage.AddParameter(etx);
			sendMessage.AddParameter(erx);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Reads onoff, type, etx and erx from slots 0 to 3.
		/// </summary>
		public void ExpertModeGet(ref short onoff, ref short type, ref short etx, ref short erx)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_SERIAL;
			sendMessage.SubFunction = VIDEO_EXPERT_MODE_GET;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			response.AddParameter(onoff);
			response.AddParameter(type);
			response.AddParameter(etx);
			response.AddParameter(erx);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			onoff = (short)response.Parameters[0];
			type = (short)response.Parameters[1];
			etx = (short)response.Parameters[2];
			erx = (short)response.Parameters[3];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends counttx, timeoutrx and datatx, then reads countrx and datarx from the reply.
		/// timeoutrx is passed to the device, while the client still waits only Timeout plus 400.
		/// </summary>
		public void ExpertDataWrite(short counttx, short timeoutrx, string datatx, ref short countrx, ref string datarx)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_SERIAL;
			sendMessage.SubFunction = VIDEO_EXPERT_DATA_WRITE;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(counttx);
			sendMessage.AddParameter(timeoutrx);
			sendMessage.AddParameter(datatx);
			response.AddParameter(countrx);
			response.AddParameter(datarx);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			countrx = (short)response.Parameters[0];
			datarx = (string)response.Parameters[1];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends only timeoutrx and reads countrx and datarx, without writing any data.
		/// </summary>
		public void ExpertDataRead(short timeoutrx, ref short countrx, ref string datarx)
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_SERIAL;
			sendMessage.SubFunction = VIDEO_EXPERT_DATA_READ;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(timeoutrx);
			response.AddParameter(countrx);
			response.AddParameter(datarx);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			countrx = (short)response.Parameters[0];
			datarx = (string)response.Parameters[1];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Sends cmd_timeout, rx_expected and tx_data, and returns the device's reply string in
		/// rx_data. The client-side wait is Timeout plus 400, independent of cmd_timeout.
		/// </summary>
		public void RawCommandSend(short cmd_timeout, short rx_expected, string tx_data, ref string rx_data )
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_SERIAL;
			sendMessage.SubFunction = VIDEO_RAW_COMMAND_SEND;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(cmd_timeout);
			sendMessage.AddParameter(rx_expected);
			sendMessage.AddParameter(tx_data);
			response.AddParameter(rx_data);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			rx_data = (string)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}

		/// <summary>
		/// Identical to RawCommandSend except for its sub-function, VIDEO_RAW_COMMAND_ASCII_SEND.
		/// </summary>
		public void RawCommandASCIISend(short cmd_timeout, short rx_expected, string tx_data, ref string rx_data )
		{
			Message sendMessage             = new Message();
			Message response                = new Message();

			sendMessage.Function = VIDEO_SERIAL;
			sendMessage.SubFunction = VIDEO_RAW_COMMAND_ASCII_SEND;
			sendMessage.DeviceType = DEVICE_VIDEO;
			sendMessage.DeviceId = this.Id;
			sendMessage.AddParameter(cmd_timeout);
			sendMessage.AddParameter(rx_expected);
			sendMessage.AddParameter(tx_data);
			response.AddParameter(rx_data);
			
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref response, this.server.Timeout + 400);
		
			rx_data = (string)response.Parameters[0];

			if (response.ReturnCode != ERR_OK)
			{
				throw new SDKException((short)(response.ReturnCode + ERR_DEVICE));
			}
		}
		#endregion
		#region Event Handling

		/// <summary>
		/// Handles every alarm the server reports. It keeps only those for this video device,
		/// records each in its Items slot and in the alarm dictionary, and raises AlarmReceived
		/// only for a new timestamp.
		/// </summary>
		private void Server_AlarmUDPNotificationReceived(object sender, AlarmReceivedEventArgs e)
		{
			// Drops alarms with no payload, for another device type or Id, or whose Index is not
			// below Items.Length. With 255 slots, Index 255 or more is ignored, so the indexing
			// below stays in range for those.
			if (e == null || e.Alarm == null || e.Alarm.DeviceType != DEVICE_VIDEO || e.Alarm.DeviceId != Id || Items == null || e.Alarm.Index >= Items.Length)
			{
				return;
			}

			// The first alarm at an index creates its slot, so LastAlarm starts null for that
			// index.
			if (Items[e.Alarm.Index] == null)
			{
				Items[e.Alarm.Index] = new VideoSourceItem();
			}

			if (Items[e.Alarm.Index] == null)
			{
				return;
			}

			// An alarm is new when its timestamp is non-empty and either the slot has no previous
			// alarm or the previous timestamp differs. Example: T1 at index 2 is new, a repeat of
			// T1 is not, then T2 is new. An empty timestamp is never new.
			bool isNew = (e.Alarm.Timestamp != string.Empty && Items[e.Alarm.Index].LastAlarm != null && Items[e.Alarm.Index].LastAlarm.Timestamp != e.Alarm.Timestamp)
				|| (e.Alarm.Timestamp != string.Empty && Items[e.Alarm.Index].LastAlarm == null);

			try
			{
				// Add throws ArgumentException when the index already has an entry, and the catch
				// then overwrites it. Either way the dictionary ends up holding this alarm for its
				// index.
				vaAlarmsDictionary.Add(e.Alarm.Index, e.Alarm);
			}
			catch(ArgumentException)
			{
                vaAlarmsDictionary[e.Alarm.Index] = e.Alarm;
            }
            
			// Previous receives the alarm stored before this one, or null for the first alarm at
			// this index, so AlarmReceived handlers can compare old and new.
			e.Previous = Items[e.Alarm.Index].LastAlarm;
			// Updated even for repeats, so the stored object is always the latest one received.
			Items[e.Alarm.Index].LastAlarm = e.Alarm;

			// Repeats and empty timestamps stop here, after the dictionary and the slot have
			// already been refreshed.
			if (!isNew)
			{
				return;
			}

			OnAlarmReceived (e);
		}
        #endregion

        #region Protected Instance Methods

        #region Events

		/// <summary>
		/// Copies the delegate to a local before the null test, so a handler removed on another
		/// thread between the test and the call cannot cause a NullReferenceException. Derived
		/// classes can override this to intercept alarms.
		/// </summary>
		protected virtual void OnAlarmReceived (AlarmReceivedEventArgs e)
		{
			AlarmReceivedEventHandler handler = this.AlarmReceived;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		#endregion

		/// <summary>
		/// Raises VMDItemsUpdated with this instance as sender and an empty EventArgs.
		/// InitializeFromUDPNotification calls it when field 18's text differs from the stored
		/// marker, before OnDeviceChanged.
		/// </summary>
		protected virtual void OnVMDItemsUpdated()
		{
			if (VMDItemsUpdated != null)
			{
				VMDItemsUpdated(this, new EventArgs());
			}
        }

        /// <summary>
        /// Carries no details. When it fires, LastVMDItemsUpdate already holds the new marker.
        /// </summary>
        public event EventHandler VMDItemsUpdated;

        #endregion
        #endregion
    }

	#endregion
}
