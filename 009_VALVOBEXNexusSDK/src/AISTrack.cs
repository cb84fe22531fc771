using System;
namespace VALVOBEX.Nexus.SDK
{	
	/// <summary>
	/// AIS ISO 8211 IEC 61162-1 SENTENCE (Class A and Class B)
	/// Reference: ITU-R M.1371, NMEA0183, http://www.mda.state.mi.us/law/guide/mmsi.php
	///  Index	Size		Name			Description
	///  1		6			header			Text line      
	///  2		1			status			Report status  
	///  3		9			mmsi			MMSI        
	///  4		30			latitude	Latitude    
	///  5		29			longitude	Longitude   
	///  6		10			altitude		Altitude in meters above MSL        
	///  7		3,	2		type,size		Depth of target as category/height/length based on type/size   
	///  8		1			accuracy		Target position accuracy       
	///  9		4			trueHeading		Target true heading     
	/// 10		3			sog				Speed over ground  
	/// 11		3			cog				Course over ground     
	/// 12		5			navStatus		Navigational status      
	/// 13		3			rot				Rate of turn deg/min
	/// 14		2			maneuver		Special maneuvering indicator   
	/// 15		1			raim			RAIM (receiver autonomous integrity monitoring) status      
	/// 16		2			radioStatus		Radio status     
	/// 17		*A			timestamp		UTC hour and minute of the position report  
	/// 18		2			tmh				Timestamp Hour   
	/// 19		2			tmm				Timestamp Minute
	/// 20		*A			targetTimestamp	UTC hour and minute mof most recent report of this target
	/// 21		1			alarm			Alarm flag 
	/// 22		1			alarmack		Alarm acknowledged    
	/// 23		*A			alarmTimestamp	Alarm timestamp   
	/// 24		14			label			Target label  
	/// </summary>
	public class AISTrack
	{
		/// <summary>
		/// The per-field comments below describe intent; the setters store values unchecked, so
		/// ranges such as latitude in -90 to 90 are not enforced.
		/// </summary>
		private int		 index;					// used by History to store the index of this track in the Tracks array
		private short	 id;					// Index of the position in the history used as the track ID	
		private int		 mmsi;					// A field containg nine digits that is used as an unique identification of a ship station. 
		private double	 latitude;				// Latitude of position report in degrees [-90 .. 90 N is positive] (reverse for Southern Hemi)	
		private double	 longitude;				// Longitude of position report in degrees	[-180   .. 180 E is positive] (reverse for Western Hemi)
		private float	 altitude;				// Altitude in meters above MSL						
		private short	 type;					// Type of AIS device
		private int		 size;					// Size of target, based on device type
		private int		 accuracy;				// Accuracy of the position fix		
		private float	 trueHeading;			// Heading of track
		private float	 speedOverGround;		// Speed of track
		private float	 courseOverGround;		// Course of track
		private short	 navigationStatus;		// Navigational status
		private float	 rateOfTurn;			// Rate of Turn	
		private short	 maneuverIndicator;		// Maneuver Indicator
		private bool	 raimFlag;				// RAIM flag (false = RAIM not used. true = RAIM used
		private short	 radioStatus;			// Radio Status
		private string	 timeStamp;				// Timestamp of position report
		private string	 targettimeStamp;		// Timestamp of position report given by other stations
		private bool	 alarm;					// Alarm state: true= alarmed
		private bool	 alarmAcknowledged;		// Alarm acknowledged: true = acknowledged
		private string	 alarmTimeStamp;		// Timestamp of last ALARM
		private string	 label;					// Track identification and label
		private bool	 hidden = false;
		private Alarm	 lastAlarm;
		private short	 tag = 0;
		private string	alias;

		public string	Alias{ get { return alias; } set { alias = value; } }
		public bool	Hidden{ get { return hidden; } set { hidden = value; } }
		public short	Tag{ get { return tag; } set { tag = value; } }
		public int		MMSI{ get { return mmsi; } set { mmsi = value; } }
		public short	Id{ get { return id; } set { id = value; } }
		public int		Index{ get { return index; } set { index = value; } }
		public double	Latitude{ get { return latitude; } set { latitude = value; } }
		public double	Longitude{ get { return longitude; } set { longitude = value; } }
		public float	Altitude{ get { return altitude; } set { altitude = value; } }
		public short	Type{ get { return type; } set { type = value; } }
		public int		Size{ get { return size; } set { size = value; } }
		public int		Accuracy{ get { return accuracy; } set { accuracy = value; } }
		public float	Heading{ get { return trueHeading; } set { trueHeading = value; } }
		public float	Speed{ get { return speedOverGround; } set { speedOverGround = value; } }
		public float	CourseOverGround{ get { return courseOverGround; } set { courseOverGround = value; } }
		public short	NavigationStatus{ get { return navigationStatus; } set { navigationStatus = value; } }
		public float	RateOfTurn{ get { return rateOfTurn; } set { rateOfTurn = value; } }
		public short	ManeuverIndicator{ get { return maneuverIndicator; } set { maneuverIndicator = value; } }
		public bool		RAIMFlag{ get { return raimFlag; } set { raimFlag = value; } }
		public short	RadioStatus{ get { return radioStatus; } set { radioStatus = value; } }
		public string	TimeStamp{ get { return timeStamp; } set { timeStamp = value; } }
		public string	TargetTimeStamp{ get { return targettimeStamp; } set { targettimeStamp = value; } }
		public bool		Alarm
		{
			get{ return alarm;}
			set
			{ 
				alarm = value; 
				UpdateTrackAlarm();
			}
		}
		public bool	AlarmAcknowledged
		{
			get { return alarmAcknowledged; } 
			set{ alarmAcknowledged = value;}
		}
		public string	AlarmTimeStamp
		{
			get{ return alarmTimeStamp; } 
			set
			{ 
				alarmTimeStamp = value; 
				UpdateTrackAlarm();
			}
		}
		public string	Label{ get { return label; } set { label = value; } }
		public Alarm LastAlarm{get{return lastAlarm;} set {lastAlarm = value;}}

		/// <summary>
		/// Refreshes lastAlarm from the current track fields, creating it on first use, and is
		/// called after either Alarm or AlarmTimeStamp changes.
		/// </summary>
		private void UpdateTrackAlarm()
		{
			if(lastAlarm == null)
			{
				lastAlarm = new Alarm(); //New updated alarm
			}

			//Don't update if nothing changed
			if (lastAlarm.Timestamp == this.alarmTimeStamp && lastAlarm.State == ((this.alarm) ? 1 : 0))
				return;

			// Index and Name both come from the track Id, not the MMSI, so the alarm follows
			// whatever Id the history assigned.
			lastAlarm.Index			= id;
			lastAlarm.Name			= id.ToString();
			lastAlarm.Altitude		= this.altitude;
			// The double coordinates are narrowed to float here, keeping about seven significant
			// digits, so 51.1234567 can come back as 51.12346.
			lastAlarm.Latitude		= (float)this.latitude;
			lastAlarm.Longitude		= (float)this.longitude;
			lastAlarm.Timestamp		= this.alarmTimeStamp;
			// Every track alarm is tagged with device type 72.
			lastAlarm.DeviceType	= 72;
			// State is 1 while alarmed and 0 otherwise.
			lastAlarm.State			= (this.alarm) ? 1 : 0;
		}
	}
}
