/*
 * Turns a short numeric error code into a readable message and carries both in an exception. Codes
 * are public short constants grouped by hundreds, and each mapped code has a private readonly text
 * built from a prefix, the number and a phrase. The constructor stores the code and resolves its
 * text at once through ParseErrorCode, whose switch picks the matching field or falls back to the
 * undefined-error text. Device calls in this SDK build server codes by adding a nonzero return
 * code to S_BASE, so the 600-range values line up with those return codes.
 */
using System;

namespace VALVOBEX.Nexus.SDK {
	public partial class SDKException : Exception {

		#region General Error Constants (0 - 99)

	    /// <summary>
	    /// Zero has its own case and text, so an exception built from 0 reports "Error 0: No
	    /// Error." rather than the undefined text.
	    /// </summary>
	    public const short NO_ERROR = 0;
        public const short INTERNAL_ERROR = 1;
        public const short INVALID_PARAMETER = 2;
        public const short PARAMETER_OUT_OF_RANGE = 3;
        public const short INCORRECT_BYTES = 4;
		/// <summary>
		/// General codes run 0 to 5 with no gaps, and each has a case in ParseErrorCode.
		/// </summary>
		public const short BIND_ERROR = 5;

		#endregion

		#region SDK Control Error Constants (100-199)

		/// <summary>
		/// The SDK control block starts at 101; 100 has no constant, so new SDKException(100) gets
		/// the undefined text.
		/// </summary>
		public const short INITIALIZATION_ERROR = 101;
        public const short END_ERROR = 102;
        public const short NOT_INITIALIZED = 103;
        public const short ALREADY_INITIALIZED = 104;

		#endregion

		#region Session Control Error Constants (200-299)

		/// <summary>
		/// Session codes run 201 to 207 without gaps; 200 has no constant and resolves to the
		/// undefined text.
		/// </summary>
		public const short INVALID_SESSION_ID = 201;
        public const short SESSION_NOT_OPEN = 202;
        public const short SESSION_ALREADY_OPEN = 203;
        public const short SESSION_OPEN_ERROR = 204;
        public const short SESSION_CLOSE_ERROR = 205;
        public const short NO_SESSIONS_AVAILABLE = 206;
		public const short ALREADY_LISTENING = 207;

		#endregion

		#region Connection Error Constants (300-399)

		/// <summary>
		/// Connection codes run 301 to 310 without gaps, and every one of them has a text and a
		/// case.
		/// </summary>
		public const short CONNECTION_TIMEOUT = 301;
        public const short CONNECTION_NOT_OPEN = 302;
        public const short ERROR_CONNECTING = 303;
        public const short CLOSING_ERROR = 304;
        public const short BROKEN_CONNECTION = 305;
        public const short CONNECTION_ALREADY_OPEN = 306;
        public const short CONNECTION_ALREADY_CLOSED = 307;
        public const short ERROR_IN_TRANSMISSION = 308;
        public const short ERROR_IN_RECEPTION = 309;
		public const short CONNECTION_IN_PROGRESS = 310;

		#endregion

		#region Discovery Error Constants (400-499)

		/// <summary>
		/// Discovery codes run 401 to 404; as in the other blocks, the round hundred 400 is not
		/// defined.
		/// </summary>
		public const short INVALID_SERVER_ID = 401;
        public const short INFO_NOT_AVAILABLE = 402;
		public const short DISCOVERY_ALREADY_STARTED = 403;
        public const short DISCOVERY_NOT_STARTED = 404;

		#endregion

		#region Local Protocol Error Constants (500-599)

		/// <summary>
		/// L_BASE, S_BASE and WEB_BASE only mark where a block begins; none has a text field or
		/// case, so each resolves to the undefined text.
		/// </summary>
		public const short L_BASE = 500;
		public const short INCORRECT_STX = 501;
        public const short INCORRECT_ETX = 502;
        public const short INCORRECT_CHECKSUM = 503;
        public const short INVALID_DEV_TYPE = 505;
        public const short INVALID_DEV_ID = 506;
        public const short INVALID_FUNCTION = 507;
        public const short INVALID_SUBFUNCTION = 508;
        public const short INCORRECT_CONTROL = 509;
        public const short INVALID_NUM_BYTES_FOR_FUNCTION = 510;
        public const short GENERIC_ERROR = 517;
        public const short PROTOCOL_ERROR = 525;

		#endregion

		#region Server Protocol Error Constants (600-699)

		/// <summary>
		/// Callers add a device return code to this base: a return code of 11 gives 611,
		/// S_DEVICE_BUSY, whose text is "Server Error 611: Device Busy.". In C# adding two shorts
		/// yields an int, which is why device code casts the sum back to short before constructing
		/// the exception.
		/// </summary>
		public const short S_BASE = 600;
		public const short S_INCORRECT_STX = 601;
        public const short S_INCORRECT_ETX = 602;
        public const short S_INCORRECT_CHECKSUM = 603;
        public const short S_INCORRECT_NUMBYTES = 604;
        public const short S_INVALID_DEV_TYPE = 605;
        public const short S_INVALID_DEV_ID = 606;
        public const short S_INVALID_FUNCTION = 607;
        public const short S_INVALID_SUBFUNCTION = 608;
        public const short S_INCORRECT_CONTROL = 609;
        public const short S_INVALID_NUM_BYTES_FOR_FUNCTION = 610;
        public const short S_DEVICE_BUSY = 611;
        public const short S_DEVICE_NOT_REACHABLE = 612;
        public const short S_DEVICE_TIMEOUT = 613;
        public const short S_PARAMETER_OUT_OF_RANGE = 614;
        public const short S_PERMISSION_DENIED = 615;
        public const short S_ALREADY_CONNECTED = 616;
        /// <summary>
        /// The local codes 501 to 510 and 517 have server counterparts exactly 100 higher with the
        /// same phrase, while 525 and 625 name different errors.
        /// </summary>
        public const short S_GENERIC_ERROR = 617;
        public const short S_NOT_EXISTING_OBJECT = 618;
		public const short S_WRONG_RECEPTION = 619;
		public const short S_WRONG_TRANSMISSION = 620;
		public const short S_NETWORK_CLIENT_NOT_AUTHORIZED = 621;
		public const short S_FUNCTION_NOT_AVAILABLE_FOR_THIS_DRIVER = 622;
		public const short S_DEVICE_NOT_READY = 623;
		public const short S_FUNCTION_NOT_AVAILABLE_IN_THIS_MODE = 624;
		public const short S_NOT_EXISTING_DEVICE = 625;
		/// <summary>
		/// With S_BASE added, device return codes 160 to 164 reach these constants; for example 160
		/// + 600 = 760, S_DATABASE_ERROR.
		/// </summary>
		public const short S_DATABASE_ERROR = 760;
		public const short S_NEXUS_ERROR = 761;
		public const short S_CLIP_CREATION_ERROR = 762;
		public const short S_BACKUP_CREATION_ERROR = 763;
		public const short S_BACKUP_CREATION_QUOTA_ERROR = 764;

		#endregion

		#region Web Server Error Constants (700-799)

		/// <summary>
		/// Case labels in a C# switch must be distinct, so a new web code must not reuse a value
		/// taken elsewhere, such as 760 to 764 above.
		/// </summary>
		public const short WEB_BASE = 700;
		public const short WEB_CONNECTION_ERROR = 701;
		public const short WEB_UPLOAD_ERROR = 702;
		public const short WEB_DOWNLOAD_ERROR = 703;
		public const short WEB_TIMEOUT = 704;
		public const short WEB_FILE_ERROR = 705;
		#endregion

		#region error strings

		//Generic errors strings
		private readonly String NO_ERROR_STR = "Error " + NO_ERROR + ": No Error.";
		/// <summary>
		/// Each text is a per-instance readonly field; adding a short to a string appends its
		/// decimal digits, so this field reads "Error 1: Internal Error.".
		/// </summary>
		private readonly String INTERNAL_ERROR_STR = "Error " + INTERNAL_ERROR + ": Internal Error.";
		private readonly String INVALID_PARAMETER_STR = "Error " + INVALID_PARAMETER + ": Invalid Parameter.";
		private readonly String PARAMETER_OUT_OF_RANGE_STR = "Error " + PARAMETER_OUT_OF_RANGE + ": Parameter Out Of Range.";
		private readonly String INCORRECT_BYTES_STR = "Error " + INCORRECT_BYTES + ": Incorrect Bytes.";
		private readonly String BIND_ERROR_STR = "Error " + BIND_ERROR + ": Bind Error.";


		//SDK Control Errors
		private readonly String INITIALIZATION_ERROR_STR = "Error " + INITIALIZATION_ERROR + ": Initialization Error.";
		private readonly String END_ERROR_STR = "Error " + END_ERROR + ": End Error.";
		private readonly String NOT_INITIALIZED_STR = "Error " + NOT_INITIALIZED + ": Not Initialized.";
		private readonly String ALREADY_INITIALIZED_STR = "Error " + ALREADY_INITIALIZED + ": Already Initialized.";

		//Session Control Errors
		private readonly String INVALID_SESSION_ID_STR = "Error " + INVALID_SESSION_ID + ": Invalid Session Id.";
		private readonly String SESSION_NOT_OPEN_STR = "Error " + SESSION_NOT_OPEN + ": Session Not Open.";
		private readonly String SESSION_ALREADY_OPEN_STR = "Error " + SESSION_ALREADY_OPEN + ": Session Already Open.";
		/// <summary>
		/// The phrase need not match the constant name; this one prints "Error 204: Session Opening
		/// Error.".
		/// </summary>
		private readonly String SESSION_OPEN_ERROR_STR = "Error " + SESSION_OPEN_ERROR + ": Session Opening Error.";
		private readonly String SESSION_CLOSE_ERROR_STR = "Error " + SESSION_CLOSE_ERROR + ": Session Closing Error.";
		private readonly String NO_SESSIONS_AVAILABLE_STR = "Error " + NO_SESSIONS_AVAILABLE + ": No Session Available.";
		private readonly String ALREADY_LISTENING_STR = "Error " + ALREADY_LISTENING + ": Already Listening.";

		//Connection Errors
		private readonly String CONNECTION_TIMEOUT_STR = "Error " + CONNECTION_TIMEOUT + ": Connection Timeout.";
		private readonly String CONNECTION_NOT_OPEN_STR = "Error " + CONNECTION_NOT_OPEN + ": Connection Not Open.";
		private readonly String ERROR_CONNECTING_STR = "Error " + ERROR_CONNECTING + ": Error Connecting.";
		private readonly String CLOSING_ERROR_STR = "Error " + CLOSING_ERROR + ": Closing Error.";
		private readonly String BROKEN_CONNECTION_STR = "Error " + BROKEN_CONNECTION + ": Broken Connection.";
		private readonly String CONNECTION_ALREADY_OPEN_STR = "Error " + CONNECTION_ALREADY_OPEN + ": Connection Already Open.";
		private readonly String CONNECTION_ALREADY_CLOSED_STR = "Error " + CONNECTION_ALREADY_CLOSED + ": Connection Already Closed.";
		private readonly String ERROR_IN_TRANSMISSION_STR = "Error " + ERROR_IN_TRANSMISSION + ": Transmission Error.";
		private readonly String ERROR_IN_RECEPTION_STR = "Error " + ERROR_IN_RECEPTION + ": Reception Error.";
		private readonly String CONNECTION_IN_PROGRESS_STR = "Error " + CONNECTION_IN_PROGRESS + ": Connection In Progress.";

		//Discovery Errors
		private readonly String INVALID_SERVER_ID_STR = "Error " + INVALID_SERVER_ID + ": Invalid Server Id.";
		private readonly String INFO_NOT_AVAILABLE_STR = "Error " + INFO_NOT_AVAILABLE + ": Information Not Available.";
		private readonly String DISCOVERY_ALREADY_STARTED_STR = "Error " + DISCOVERY_ALREADY_STARTED + ": Discovery Already Started.";
		private readonly String DISCOVERY_NOT_STARTED_STR = "Error " + DISCOVERY_NOT_STARTED + ": Discovery Not Started.";

		//Local Protocol Errors
		private readonly String INCORRECT_STX_STR = "Error " + INCORRECT_STX + ": Incorrect STX.";
		/// <summary>
		/// Local protocol texts use the plain "Error " prefix, as every block above does, while the
		/// server texts below start with "Server Error ", so Incorrect ETX reads "Error 502:
		/// Incorrect ETX." here and "Server Error 602: Incorrect ETX." there.
		/// </summary>
		private readonly String INCORRECT_ETX_STR = "Error " + INCORRECT_ETX + ": Incorrect ETX.";
		private readonly String INCORRECT_CHECKSUM_STR = "Error " + INCORRECT_CHECKSUM + ": Incorrect Checksum.";
		private readonly String INVALID_DEV_TYPE_STR = "Error " + INVALID_DEV_TYPE + ": Invalid Device Type.";
		private readonly String INVALID_DEV_ID_STR = "Error " + INVALID_DEV_ID + ": Invalid Device Id.";
		private readonly String INVALID_FUNCTION_STR = "Error " + INVALID_FUNCTION + ": Invalid Function.";
		private readonly String INVALID_SUBFUNCTION_STR = "Error " + INVALID_SUBFUNCTION + ": Invalid Subfunction.";
		private readonly String INCORRECT_CONTROL_STR = "Error " + INCORRECT_CONTROL + ": Incorrect Control.";
		private readonly String INVALID_NUM_BYTES_FOR_FUNCTION_STR = "Error " + INVALID_NUM_BYTES_FOR_FUNCTION + ": Invalid Number Of Bytes For Function.";
		private readonly String GENERIC_ERROR_STR = "Error " + GENERIC_ERROR + ": Generic Error.";
		private readonly String PROTOCOL_ERROR_STR = "Error " + PROTOCOL_ERROR + ": Protocol Error.";

		//Server Protocol Errors
		private readonly String S_INCORRECT_STX_STR = "Server Error " + S_INCORRECT_STX + ": Incorrect STX.";
		private readonly String S_INCORRECT_ETX_STR = "Server Error " + S_INCORRECT_ETX + ": Incorrect ETX.";
		private readonly String S_INCORRECT_CHECKSUM_STR = "Server Error " + S_INCORRECT_CHECKSUM + ": Incorrect Checksum.";
		/// <summary>
		/// S_INCORRECT_NUMBYTES (604) has a server text, while the local block defines no 504
		/// counterpart.
		/// </summary>
		private readonly String S_INCORRECT_NUMBYTES_STR = "Server Error " + S_INCORRECT_NUMBYTES + ": Incorrect Number Of Bytes.";
		private readonly String S_INVALID_DEV_TYPE_STR = "Server Error " + S_INVALID_DEV_TYPE + ": Invalid Device Type.";
		private readonly String S_INVALID_DEV_ID_STR = "Server Error " + S_INVALID_DEV_ID + ": Invalid Device Id.";
		private readonly String S_INVALID_FUNCTION_STR = "Server Error " + S_INVALID_FUNCTION + ": Invalid Function.";
		private readonly String S_INVALID_SUBFUNCTION_STR = "Server Error " + S_INVALID_SUBFUNCTION + ": Invalid Subfunction.";
		private readonly String S_INCORRECT_CONTROL_STR = "Server Error " + S_INCORRECT_CONTROL + ": Incorrect Control.";
		private readonly String S_INVALID_NUM_BYTES_FOR_FUNCTION_STR = "Server Error " + S_INVALID_NUM_BYTES_FOR_FUNCTION + ": Invalid Number Of Bytes For Function.";
		private readonly String S_DEVICE_BUSY_STR = "Server Error " + S_DEVICE_BUSY + ": Device Busy.";
		private readonly String S_DEVICE_NOT_REACHABLE_STR = "Server Error " + S_DEVICE_NOT_REACHABLE + ": Device Not Reachable.";
		private readonly String S_DEVICE_TIMEOUT_STR = "Server Error " + S_DEVICE_TIMEOUT + ": Device Timeout.";
		/// <summary>
		/// S_PARAMETER_OUT_OF_RANGE (614) and the general PARAMETER_OUT_OF_RANGE (3) share the
		/// phrase but differ in prefix and number.
		/// </summary>
		private readonly String S_PARAMETER_OUT_OF_RANGE_STR = "Server Error " + S_PARAMETER_OUT_OF_RANGE + ": Parameter Out Of Range.";
		private readonly String S_PERMISSION_DENIED_STR = "Server Error " + S_PERMISSION_DENIED + ": Permission Denied.";
		private readonly String S_ALREADY_CONNECTED_STR = "Server Error " + S_ALREADY_CONNECTED + ": Already Connected.";
		private readonly String S_GENERIC_ERROR_STR = "Server Error " + S_GENERIC_ERROR + ": Generic Error.";
		private readonly String S_NOT_EXISTING_OBJECT_STR = "Server Error " + S_NOT_EXISTING_OBJECT + ": Not Existing Object.";
		private readonly String S_WRONG_RECEPTION_STR = "Server Error " + S_WRONG_RECEPTION + ": Wrong Reception.";
		private readonly String S_WRONG_TRANSMISSION_STR = "Server Error " + S_WRONG_TRANSMISSION + ": Wrong Transmission.";
		private readonly String S_NETWORK_CLIENT_NOT_AUTHORIZED_STR = "Server Error " + S_NETWORK_CLIENT_NOT_AUTHORIZED + ": Network Client Not Authorized.";
		private readonly String S_FUNCTION_NOT_AVAILABLE_FOR_THIS_DRIVER_STR = "Server Error " + S_FUNCTION_NOT_AVAILABLE_FOR_THIS_DRIVER + ": Function Not Available For This Driver.";
		private readonly String S_DEVICE_NOT_READY_STR = "Server Error " + S_DEVICE_NOT_READY + ": Device Not Ready.";
		private readonly String S_FUNCTION_NOT_AVAILABLE_IN_THIS_MODE_STR = "Server Error " + S_FUNCTION_NOT_AVAILABLE_IN_THIS_MODE + ": Function Not Available In This Mode.";
		private readonly String S_NOT_EXISTING_DEVICE_STR = "Server Error " + S_NOT_EXISTING_DEVICE + ": Not Existing Device.";
		/// <summary>
		/// The 760 to 764 texts use the "Server Error " prefix because they are declared in the
		/// server block; S_DATABASE_ERROR reads "Server Error 760: Database Error.".
		/// </summary>
		private readonly String S_DATABASE_ERROR_STR = "Server Error " + S_DATABASE_ERROR + ": Database Error.";
		private readonly String S_NEXUS_ERROR_STR = "Server Error " + S_NEXUS_ERROR + ":  Error.";
		private readonly String S_CLIP_CREATION_ERROR_STR = "Server Error " + S_CLIP_CREATION_ERROR + ": Clip Creation Error.";
		private readonly String S_BACKUP_CREATION_ERROR_STR = "Server Error " + S_BACKUP_CREATION_ERROR + ": Backup Creation Error.";
		private readonly String S_BACKUP_CREATION_QUOTA_ERROR_STR = "Server Error " + S_BACKUP_CREATION_QUOTA_ERROR + ": Backup Creation Quota Error.";

		//Web Server Errors
		private readonly String WEB_CONNECTION_ERROR_STR = "Web Server Error " + WEB_CONNECTION_ERROR + ": Connection Error.";
		/// <summary>
		/// Web texts start with "Web Server Error "; WEB_UPLOAD_ERROR, for example, reads "Web
		/// Server Error 702: Upload Error.".
		/// </summary>
		private readonly String WEB_UPLOAD_ERROR_STR = "Web Server Error " + WEB_UPLOAD_ERROR + ": Upload Error.";
		private readonly String WEB_DOWNLOAD_ERROR_STR = "Web Server Error " + WEB_DOWNLOAD_ERROR + ": Download Error.";
		private readonly String WEB_TIMEOUT_STR = "Web Server Error " + WEB_TIMEOUT + ": Timeout.";
		private readonly String WEB_FILE_ERROR_STR = "Web Server Error " + WEB_FILE_ERROR + ": File Error.";

		//Undefined Error
		private readonly String UNDEFINED_ERROR_STR = "Undefined Error: Contact Support.";
		#endregion

		/// <summary>
		/// The constructor below overwrites both, so callers going through it never see these
		/// initial values.
		/// </summary>
		private short errorCode = 0;
		private string errorString = "";

		
		
		#region Object creation

		/// <summary>
		/// Field initializers, including every _STR text, run before this body, so ParseErrorCode
		/// can already read them. Any short is accepted, including negative values, which resolve
		/// to the undefined text. The base Exception is built without a message, so the resolved
		/// text is read from ErrorString.
		/// </summary>
		public SDKException(short errorCode) {
			this.errorCode = errorCode;
			this.errorString = ParseErrorCode(errorCode);
		}

		#endregion
		#region Public Properties
		/// <summary>
		/// Error code.
		/// </summary>
		public short ErrorCode {
			// Returns the code exactly as given, even when it had no case; 999 stays 999 while
			// ErrorString holds the undefined text.
			get { return (short)(errorCode); }
		}

		/// <summary>
		/// Error string.
		/// </summary>
		public string ErrorString {
			// Returns the text resolved once in the constructor, either the mapped message or the
			// undefined-error text.
			get { return (errorString); }
		}
		#endregion
		
		/// <summary>
		/// Switches on the constants above. A new constant needs both a
		/// string field and a case here, or it falls through to the undefined text.
		/// </summary>
		string ParseErrorCode(short errorCode) {
			// The default is set before the switch so the empty default case needs no assignment;
			// any code without a case, such as 504 or -1, returns this text.
			String errorString = UNDEFINED_ERROR_STR;
			// Each label is one of the short constants above and matches one exact value, so the
			// order and grouping of cases do not change the result.
			switch (errorCode) {
					case NO_ERROR:
						errorString = NO_ERROR_STR;
						break;
					case INTERNAL_ERROR:
						errorString = INTERNAL_ERROR_STR;
						break;
					case INVALID_PARAMETER:
						errorString = INVALID_PARAMETER_STR;
						break;
					case PARAMETER_OUT_OF_RANGE:
						errorString = PARAMETER_OUT_OF_RANGE_STR;
						break;
					case INCORRECT_BYTES:
						errorString = INCORRECT_BYTES_STR;
						break;
					case BIND_ERROR:
						errorString = BIND_ERROR_STR;
						break;

			
					// Blank lines between groups are only layout; there is no fall-through, since
					// every case ends in break.
					case INITIALIZATION_ERROR:
						errorString = INITIALIZATION_ERROR_STR;
						break;
					case END_ERROR:
						errorString = END_ERROR_STR;
						break;
					case NOT_INITIALIZED:
						errorString = NOT_INITIALIZED_STR;
						break;
					case ALREADY_INITIALIZED:
						errorString = ALREADY_INITIALIZED_STR;
						break;

			
					case INVALID_SESSION_ID:
						errorString = INVALID_SESSION_ID_STR;
						break;
					case SESSION_NOT_OPEN:
						errorString = SESSION_NOT_OPEN_STR;
						break;
					case SESSION_ALREADY_OPEN:
						errorString = SESSION_ALREADY_OPEN_STR;
						break;
					case SESSION_OPEN_ERROR:
						errorString = SESSION_OPEN_ERROR_STR;
						break;
					case SESSION_CLOSE_ERROR:
						errorString = SESSION_CLOSE_ERROR_STR;
						break;
					case NO_SESSIONS_AVAILABLE:
						errorString = NO_SESSIONS_AVAILABLE_STR;
						break;
					case ALREADY_LISTENING:
						errorString = ALREADY_LISTENING_STR;
						break;


					case CONNECTION_TIMEOUT:
						errorString = CONNECTION_TIMEOUT_STR;
						break;
					case CONNECTION_NOT_OPEN:
						errorString = CONNECTION_NOT_OPEN_STR;
						break;
					case ERROR_CONNECTING:
						errorString = ERROR_CONNECTING_STR;
						break;
					case CLOSING_ERROR:
						errorString = CLOSING_ERROR_STR;
						break;
					case BROKEN_CONNECTION:
						errorString = BROKEN_CONNECTION_STR;
						break;
					case CONNECTION_ALREADY_OPEN:
						errorString = CONNECTION_ALREADY_OPEN_STR;
						break;
					case CONNECTION_ALREADY_CLOSED:
						errorString = CONNECTION_ALREADY_CLOSED_STR;
						break;
					case ERROR_IN_TRANSMISSION:
						errorString = ERROR_IN_TRANSMISSION_STR;
						break;
					case ERROR_IN_RECEPTION:
						errorString = ERROR_IN_RECEPTION_STR;
						break;
					case CONNECTION_IN_PROGRESS:
						errorString = CONNECTION_IN_PROGRESS_STR;
						break;


					case INVALID_SERVER_ID:
						errorString = INVALID_SERVER_ID_STR;
						break;
					case INFO_NOT_AVAILABLE:
						errorString = INFO_NOT_AVAILABLE_STR;
						break;
					case DISCOVERY_ALREADY_STARTED:
						errorString = DISCOVERY_ALREADY_STARTED_STR;
						break;
					case DISCOVERY_NOT_STARTED:
						errorString = DISCOVERY_NOT_STARTED_STR;
						break;


					// Local protocol labels cover 501 to 503, 505 to 510, 517 and 525; every other
					// 5xx value, including 500, takes the default.
					case INCORRECT_STX:
						errorString = INCORRECT_STX_STR;
						break;
					case INCORRECT_ETX:
						errorString = INCORRECT_ETX_STR;
						break;
					case INCORRECT_CHECKSUM:
						errorString = INCORRECT_CHECKSUM_STR;
						break;
					case INVALID_DEV_TYPE:
						errorString = INVALID_DEV_TYPE_STR;
						break;
					case INVALID_DEV_ID:
						errorString = INVALID_DEV_ID_STR;
						break;
					case INVALID_FUNCTION:
						errorString = INVALID_FUNCTION_STR;
						break;
					case INVALID_SUBFUNCTION:
						errorString = INVALID_SUBFUNCTION_STR;
						break;
					case INCORRECT_CONTROL:
						errorString = INCORRECT_CONTROL_STR;
						break;
					case INVALID_NUM_BYTES_FOR_FUNCTION:
						errorString = INVALID_NUM_BYTES_FOR_FUNCTION_STR;
						break;
					case GENERIC_ERROR:
						errorString = GENERIC_ERROR_STR;
						break;
					case PROTOCOL_ERROR:
						errorString = PROTOCOL_ERROR_STR;
						break;


					// Server labels cover 601 to 625 without gaps. The 600 base itself has no
					// label, which does not affect SerialRemote because it adds S_BASE only to
					// nonzero return codes.
					case S_INCORRECT_STX:
						errorString = S_INCORRECT_STX_STR;
						break;
					case S_INCORRECT_ETX:
						errorString = S_INCORRECT_ETX_STR;
						break;
					case S_INCORRECT_CHECKSUM:
						errorString = S_INCORRECT_CHECKSUM_STR;
						break;
					case S_INCORRECT_NUMBYTES:
						errorString = S_INCORRECT_NUMBYTES_STR;
						break;
					case S_INVALID_DEV_TYPE:
						errorString = S_INVALID_DEV_TYPE_STR;
						break;
					case S_INVALID_DEV_ID:
						errorString = S_INVALID_DEV_ID_STR;
						break;
					case S_INVALID_FUNCTION:
						errorString = S_INVALID_FUNCTION_STR;
						break;
					case S_INVALID_SUBFUNCTION:
						errorString = S_INVALID_SUBFUNCTION_STR;
						break;
					case S_INCORRECT_CONTROL:
						errorString = S_INCORRECT_CONTROL_STR;
						break;
					case S_INVALID_NUM_BYTES_FOR_FUNCTION:
						errorString = S_INVALID_NUM_BYTES_FOR_FUNCTION_STR;
						break;
					case S_DEVICE_BUSY:
						errorString = S_DEVICE_BUSY_STR;
						break;
					case S_DEVICE_NOT_REACHABLE:
						errorString = S_DEVICE_NOT_REACHABLE_STR;
						break;
					case S_DEVICE_TIMEOUT:
						errorString = S_DEVICE_TIMEOUT_STR;
						break;
					case S_PARAMETER_OUT_OF_RANGE:
						errorString = S_PARAMETER_OUT_OF_RANGE_STR;
						break;
					case S_PERMISSION_DENIED:
						errorString = S_PERMISSION_DENIED_STR;
						break;
					case S_ALREADY_CONNECTED:
						errorString = S_ALREADY_CONNECTED_STR;
						break;
					case S_GENERIC_ERROR:
						errorString = S_GENERIC_ERROR_STR;
						break;
					case S_NOT_EXISTING_OBJECT:
						errorString = S_NOT_EXISTING_OBJECT_STR;
						break;
					case S_WRONG_RECEPTION:
						errorString = S_WRONG_RECEPTION_STR;
						break;
					case S_WRONG_TRANSMISSION:
						errorString = S_WRONG_TRANSMISSION_STR;
						break;
					case S_NETWORK_CLIENT_NOT_AUTHORIZED:
						errorString = S_NETWORK_CLIENT_NOT_AUTHORIZED_STR;
						break;
					case S_FUNCTION_NOT_AVAILABLE_FOR_THIS_DRIVER:
						errorString = S_FUNCTION_NOT_AVAILABLE_FOR_THIS_DRIVER_STR;
						break;
					case S_DEVICE_NOT_READY:
						errorString = S_DEVICE_NOT_READY_STR;
						break;
					case S_FUNCTION_NOT_AVAILABLE_IN_THIS_MODE:
						errorString = S_FUNCTION_NOT_AVAILABLE_IN_THIS_MODE_STR;
						break;
					case S_NOT_EXISTING_DEVICE:
						errorString = S_NOT_EXISTING_DEVICE_STR;
						break;

					// A return code of 101 to 105 added to S_BASE lands on these web codes and
					// prints the "Web Server Error " prefix.
					case WEB_CONNECTION_ERROR:
						errorString = WEB_CONNECTION_ERROR_STR;
						break;
					case WEB_UPLOAD_ERROR:
						errorString = WEB_UPLOAD_ERROR_STR;
						break;
					case WEB_DOWNLOAD_ERROR:
						errorString = WEB_DOWNLOAD_ERROR_STR;
						break;
					case WEB_TIMEOUT:
						errorString = WEB_TIMEOUT_STR;
						break;
					case WEB_FILE_ERROR:
						errorString = WEB_FILE_ERROR_STR;
						break;

					// A return code of 163 added to S_BASE gives 763 and selects the backup
					// creation text.
					case S_DATABASE_ERROR:
						errorString = S_DATABASE_ERROR_STR;
						break;
					case S_NEXUS_ERROR:
						errorString = S_NEXUS_ERROR_STR;
						break;
					case S_CLIP_CREATION_ERROR:
						errorString = S_CLIP_CREATION_ERROR_STR;
						break;
					case S_BACKUP_CREATION_ERROR:
						errorString = S_BACKUP_CREATION_ERROR_STR;
						break;
					case S_BACKUP_CREATION_QUOTA_ERROR:
						errorString = S_BACKUP_CREATION_QUOTA_ERROR_STR;
						break;

					default:
						break;
				}
			// Returns the local errorString, which shadows the field of the same name; the
			// constructor is what stores the result in the field.
			return errorString;
		}
	}
}
