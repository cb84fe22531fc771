/*
 * Groups the backups of one video channel. The list starts empty, but the public setter can swap
 * it for another list or for null.
 */
using System.Collections.Generic;

namespace VALVOBEX.Nexus.SDK
{
    public class DVRBackupChannel
    {
        private const int MAX_BACKUPS = 256;
        private short videoId;
        private List<DVRBackup> backups;

        public DVRBackupChannel()
        {
            backups = new List<DVRBackup>();
        }

        public short VideoId
        {
            get { return videoId; }
            set { videoId = value;}
        }

        public List<DVRBackup> Backups
        {
            get { return backups; }
            set { backups = value; }
        }

    
    }
}
