using System;
using System.Collections.Generic;

namespace VALVOBEX.Nexus.SDK
{
    /// <summary>
    /// Defines content for a Sensor associated to a DVR
    /// </summary>
    public class DVRStoredSensor
    {
        #region Constants
        private const short NONE = -1;
        #endregion // Constants
    

        #region Variables
        private string serverId;
        private string serverName;
        private short deviceType;
        private short deviceId;
        private string ip;
        private short tcpPort;
        private short mode;
        
        /// <summary>
        /// Sensor backups
        /// </summary>
        private List<DVRBackupChannel> sensorBackups;

        /// <summary>
        /// Holds all Clips of a dvr sensor
        /// </summary>
        private List<DVRClipChannel> sensorClips;
        #endregion // Variables


        #region Public Properties

        /// <summary>
        /// Initializes a new instance of the DVRStoredSensor class.
        /// </summary>
        public DVRStoredSensor()
        {
            sensorClips = new List<DVRClipChannel>();
            sensorBackups = new List<DVRBackupChannel>();
        }

        /// <summary>
        /// Gets/Sets the dvr sensor clips
        /// </summary>
        public List<DVRClipChannel> SensorClips
        {
            get
            {
                return sensorClips;
            }
            set
            {
                if (sensorClips == value)
                {
                    return;
                }

                sensorClips = value;
            }
        }
     
        /// <summary>
        /// Gets or sets the DVR backups
        /// </summary>
        public List<DVRBackupChannel> SensorBackups
        {
            get
            {
                return sensorBackups;
            }
            set
            {
                if (sensorBackups == value)
                {
                    return;
                }

                sensorBackups = value;
            }
        }

        /// <summary>
        /// Gets or sets the server ID of the DVR
        /// </summary>
        public string ServerId
        {
            get
            {
                return serverId;
            }
            set
            {
                serverId = value;
            }
        }

        /// <summary>
        /// Gets or sets the server Name of the DVR
        /// </summary>
        public string ServerName
        {
            get
            {
                return serverName;
            }
            set
            {
                serverName = value;
            }
        }

        /// <summary>
        /// Gets or sets the mode of the DVR
        /// </summary>
        public short Mode
        {
            get
            {
                return mode;
            }
            set
            {
                mode = value;
            }
        }

        /// <summary>
        /// Gets or sets the device type of the DVR
        /// </summary>
        public short DeviceType
        {
            get
            {
                return deviceType;
            }
            set
            {
                deviceType = value;
            }
        }

        /// <summary>
        /// Gets or sets the device id of the DVR
        /// </summary>
        public short DeviceId
        {
            get
            {
                return deviceId;
            }
            set
            {
                deviceId = value;
            }
        }

        /// <summary>
        /// Gets or sets the IP address of the DVR
        /// </summary>
        public string IP
        {
            get
            {
                return ip;
            }
            set
            {
                ip = value;
            }
        }

        /// <summary>
        /// Gets or sets the TCP Port of the DVR
        /// </summary>
        public short TCPPort
        {
            get
            {
                return tcpPort;
            }
            set
            {
                tcpPort = value;
            }
        }

        #endregion // Public Properties

        #region methods

        /// <summary>
        /// Searchs and returns recordings by a date range 
        /// </summary>
        /// <param name="videoId">The video channel to use in search criteria</param>
        /// <param name="start">The start of the search criteria</param>
        /// <param name="end">The end of the search criteria</param>
        public List<SDKTimeSpan> SensorClipsByDateRange(short videoId, DateTime start, DateTime end)
        {
            List<SDKTimeSpan> spans = null;
            if (this.sensorClips != null)
            {
                // Locate the requested video Clip Channel
                int index = this.sensorClips.FindIndex(delegate(DVRClipChannel match)
                {
                    return (match.VideoId == videoId);
                });

                // only possible recordings
                if (index != -1)
                {
                    spans = this.sensorClips[index].RecordingTimeSpans.FindAll(delegate(SDKTimeSpan match)
                    {
                        return (match.Start.Date >= start.Date && match.End.Date <= end.Date);
                    });
                }
            }

            return spans;
        }

        /// <summary>
        /// Searchs and returns backup recordings by a date range 
        /// </summary>
        /// <param name="videoId">The Video Index to use as search criteria</param>
        /// <param name="start">The starting date (Year/Month/Day) for the search</param>
        /// <param name="end">The limit for the search (Year/Month/Day) </param>
        /// <param name="recordingsTimeSpans">The recordings that matches the specified range</param>
        public List<DVRBackup> BackupClipsByDateRange(short videoId, DateTime start, DateTime end, ref List<SDKTimeSpan> recordingsTimeSpans)
        {
            List<DVRBackup> availableBackups = null;
            if (this.sensorBackups != null)
            {
                // Locate the requested video Clip Channel
                int index = this.sensorBackups.FindIndex(delegate(DVRBackupChannel match)
                {
                    return (match.VideoId == videoId);
                });

                // only possible recordings
                if (index != -1)
                {
                    availableBackups = this.sensorBackups[index].Backups.FindAll(delegate(DVRBackup match)
                    {
                        return (match.TimeSpan.Start.Date >= start.Date && match.TimeSpan.End.Date <= end.Date);
                    });

                    // FindAll returns an empty list rather than null, so once a channel is found
                    // the caller's span list is always reset, even when nothing matches.
                    if (availableBackups != null)
                    {
                        if (recordingsTimeSpans == null)
                        {
                            recordingsTimeSpans = new List<SDKTimeSpan>();
                        }

                        recordingsTimeSpans.Clear();

                        foreach(DVRBackup backup in availableBackups)
                        {
                            recordingsTimeSpans.Add(backup.TimeSpan);
                        }
                    }
                }
            }

            return availableBackups;
        }

        #endregion // methods
    }
}
