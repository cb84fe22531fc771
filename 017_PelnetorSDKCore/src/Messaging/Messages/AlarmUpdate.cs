using Pelnetor.SDK.Common.Interfaces;

namespace Pelnetor.SDK.Messaging.Messages
{
    /// <summary>
    /// A client's update of an alarm (acknowledgement).
    /// </summary>
    public class AlarmUpdate
    {
        public IAlarm Alarm { get; set; }

        public string AcknowledgmentNotes { get; set; }

        public string Username { get; set; }
    }
}
