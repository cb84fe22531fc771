namespace VALVOBEX.Nexus.SDK
{
	/// <summary>
	/// One video source item (alarm slot); keeps the last alarm received for it.
	/// </summary>
	public class VideoSourceItem
	{
		public Alarm LastAlarm { get; set; }
	}
}
