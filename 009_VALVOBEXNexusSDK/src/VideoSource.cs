/*
 * Uncompressed video device that sets Type to VIDEO_SOURCE and stores a media address, an RTP
 * string and a stream direction. Its setters ignore equal values but, unlike the Server
 * properties, raise no PropertyChanged.
 */
using System;

namespace VALVOBEX.Nexus.SDK
{
    /// <summary>
    ///     This class represents a Uncompressed Video Stream
    /// </summary>
    public class VideoSource : CustomDevice
    {
        #region _::Public_Enums:_

        /// <summary>
        /// INCOMING = 1, OUTGOING = 2
        /// </summary>
        public enum VideoStreamType
        {
            INCOMING = 1,
            /// <summary>
            /// OUTGOING is 2 because it follows INCOMING = 1; 0 matches no named value.
            /// </summary>
            OUTGOING
        }

        #endregion _::Public_Enums:_

        #region _::Constructors:_

        public VideoSource()
        {
            Type = SDKProperty.TypeIdValues.VIDEO_SOURCE;
            // Repeats the field initializers: Rtp empty and direction INCOMING, while MediaAddress
            // stays null until set.
            this.rtp = string.Empty;
            this.streamType = VideoStreamType.INCOMING;
        }

        #endregion _::Constructors:_

        #region _::Private_Properties:_

        /// <summary>
        /// Null by default, unlike Rtp, which starts as an empty string.
        /// </summary>
        private string mediaAddress = null;

        private string rtp = string.Empty;

        private VideoStreamType streamType = VideoStreamType.INCOMING;

        #endregion _::Private_Properties:_

        #region _::Public_Properties:_

        public string MediaAddress
        {
            get
            {
                return mediaAddress;
            }
            set
            {
                if (mediaAddress == value)
                    return;

                mediaAddress = value;
            }
        }

        public VideoStreamType StreamType
        {
            get => streamType;
            set
            {
                if (streamType == value)
                    return;

                streamType = value;
            }
        }

        public string Rtp
        {
            get => rtp;
            set
            {
                if (rtp == value)
                    return;
                rtp = value;
            }
        }

        #endregion _::Public_Properties:_
    }
}
