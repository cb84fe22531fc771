/*
 * Carries a notification string to event handlers; the constructor stores it and the read-only
 * property returns it unchanged.
 */
namespace VALVOBEX.Nexus.SDK
{
	using System;

    public class UDPNotificationReceivedEventArgs : EventArgs
    {
        private string udpNotificationString;
        /// <summary>
        /// The value is stored as given, so null or empty passes through unchecked.
        /// </summary>
        public UDPNotificationReceivedEventArgs(string udpNotification)
        {
            this.udpNotificationString = udpNotification;
        }

        public string UDPNotification
        {
            get { return udpNotificationString; }
        }
    }
}
