using System;
using VALVOBEX.Nexus.SDK.Utils;
namespace VALVOBEX.Nexus.SDK
{
	/// <summary>
	/// Alarm
	/// </summary>
	public partial class Alarm:ICloneable
	{
		private short	deviceId;
		private short	deviceType;
		private int		index;
		private string	name;		
		private string	timestamp;
		private int		state;
		private float	latitude;
		private float	longitude;
		private float	altitude;
		private	int		autoAcknowledge;
		private string	serverId; // Not in use
		
		
		/// <summary>
		/// Property DeviceId
		/// Identifier of device that issued the alarm
		/// </summary>
		public short DeviceId
		{
			get{return deviceId;}
			set{deviceId = value;}
		}
		
		
		/// <summary>
		/// Property DeviceType
		/// Type of device that issued the alarm
		/// </summary>
		public short DeviceType
		{
			get{return deviceType;}
			set{deviceType = value;}
		}
		
		
		/// <summary>
		/// Property Index
		/// </summary>
		public int Index
		{
			get{return index;}
			set{index = value;}
		}

		
		/// <summary>
		/// Property Name
		/// </summary>
		public string Name
		{
			get{return name;}
			set{name = value;}
		}

		
		/// <summary>
		/// Property Timestamp
		/// </summary>
		public string Timestamp
		{
			get{return timestamp;}
			set{timestamp = value;}
		}

		
		/// <summary>
		/// Property State
		/// </summary>
		public int State
		{
			get{return state;}
			set{state = value;}
		}
		

		/// <summary>
		/// Property Latitude
		/// </summary>
		public float Latitude
		{
			get{return latitude;}
			set{latitude = value;}
		}

		/// <summary>
		/// Property Longitude
		/// </summary>
		public float Longitude
		{
			get{return longitude;}
			set{longitude = value;}
		}

		/// <summary>
		/// Property Altitude
		/// </summary>
		public float Altitude
		{
			get{return altitude;}
			set{altitude = value;}
		}

		/// <summary>
		/// Indicates whether server will automatically acknowledge alarm upon normalization of alarm condition.
		/// </summary>
		public int AutoAcknowledge
		{
			get{return autoAcknowledge;}
			set{autoAcknowledge = value;}
		}

		// Not in use
		public string ServerId
		{
			get{return serverId;}
			set{serverId = value;}
		}	

		/// <summary>
		/// The copy is made property by property through ObjectHelpers.CloneProperties; string
		/// fields are references, so the copy shares them.
		/// </summary>
		public object Clone()
		{
			Alarm clone = new Alarm();
			ObjectHelpers.CloneProperties(this, clone);
			return clone;
		}
	}
}
