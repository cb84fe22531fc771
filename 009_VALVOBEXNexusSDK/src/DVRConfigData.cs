/*
 * Holds a recorder's configuration as plain settable values. These are metadata flags per kind,
 * switches for alarms, THG data and raw output, three snapshot schemes each with its own enable
 * flag and mode, timing values, and a list of per-video flags. The copy constructor builds an
 * independent instance by copying each scalar and cloning the flag list, so changing one object's
 * VideoIndexes does not affect the other.
 */
using System.Collections.Generic;

namespace VALVOBEX.Nexus.SDK
{
    public class DVRConfigData
    {
        private bool metadataVideo;
        private bool metadataIR;
        private bool metadataDLTV;
        private bool metadataGEO;
        private bool metadataPT;
        private bool alarms;
        private bool thgData;
        private bool raw;
        private bool periodicSnapshot;
        /// <summary>
        /// Typed int while the other timing values are short. No unit or range is enforced here.
        /// </summary>
        private int snapshotFrequency;
        private bool alarmsSnapshot;
        private short alarmsTaken;
        private bool scanListSnapshot;
        private short scanListFrequency;
        private short alarmSnapshotMode;
        private short periodicSnapshotMode;
        private short scanListSnapshotMode;
        private short alarmSnapshotInterval;
        private short scanListSnapshotGuardTime;
        /// <summary>
        /// Starts empty in the default constructor, but the public setter accepts any list or null.
        /// A null list makes the copy constructor throw an ArgumentNullException when it copies it.
        /// </summary>
        private List<bool> videoIndexes;

        public bool MetadataIR
        {
            get { return this.metadataIR; }
            set { this.metadataIR = value; }
        }

        public bool MetadataVideo
        {
            get { return this.metadataVideo; }
            set { this.metadataVideo = value; }
        }


        public bool MetadataDLTV
        {
            get { return this.metadataDLTV; }
            set { this.metadataDLTV = value; }
        }

        public bool MetadataGEO
        {
            get { return this.metadataGEO; }
            set { this.metadataGEO = value; }

        }

        public bool MetadataPT
        {
            get { return this.metadataPT; }
            set { this.metadataPT = value; }
        }


        public bool Alarms
        {
            get { return this.alarms; }
            set { this.alarms = value; }
        }

        public bool THGData
        {
            get { return this.thgData; }
            set { this.thgData = value; }
        }

        public bool Raw
        {
            get { return this.raw; }
            set { this.raw = value; }
        }

        public bool PeriodicSnapshot
        {
            get { return this.periodicSnapshot; }
            set { this.periodicSnapshot = value; }
        }

        public int SnapshotFrequency
        {
            get { return this.snapshotFrequency; }
            set { this.snapshotFrequency = value; }
        }

        public bool AlarmsSnapshot
        {
            get { return this.alarmsSnapshot; }
            set { this.alarmsSnapshot = value; }
        }

        public short AlarmsTaken
        {
            get { return this.alarmsTaken; }
            set { this.alarmsTaken = value; }
        }

        public bool ScanListSnapshot
        {
            get { return this.scanListSnapshot; }
            set { this.scanListSnapshot = value; }
        }

        public short ScanListFrequency
        {
            get { return this.scanListFrequency; }
            set { this.scanListFrequency = value; }
        }

        public List<bool> VideoIndexes
        {
            get { return this.videoIndexes; }
            set { this.videoIndexes = value; }
        }

        public short AlarmSnapshotMode
        {
            get { return this.alarmSnapshotMode; }
            set { this.alarmSnapshotMode = value; }
        }

        public short PeriodicSnapshotMode
        {
            get { return this.periodicSnapshotMode; }
            set { this.periodicSnapshotMode = value; }
        }

        public short ScanListSnapshotMode
        {
            get { return this.scanListSnapshotMode; }
            set { this.scanListSnapshotMode = value; }
        }

        public short AlarmSnapshotInterval
        {
            get { return this.alarmSnapshotInterval; }
            set { this.alarmSnapshotInterval = value; }
        }

        public short ScanListSnapshotGuardTime
        {
            get { return this.scanListSnapshotGuardTime; }
            set { this.scanListSnapshotGuardTime = value; }
        }

        /// <summary>
        /// Leaves every flag false and every number zero. Only the flag list is allocated, so
        /// VideoIndexes is non-null right after construction.
        /// </summary>
        public DVRConfigData()
        {
            this.videoIndexes = new List<bool>();

        }

        /// <summary>
        /// Copies all nineteen scalar fields, then builds a new list from the source's flags so the
        /// two instances never share one list object. A null argument throws a
        /// NullReferenceException at the first field read.
        /// </summary>
        public DVRConfigData(DVRConfigData configuration)
        {
            this.metadataVideo = configuration.metadataVideo;
            this.metadataIR = configuration.metadataIR;
            this.metadataDLTV = configuration.metadataDLTV;
            this.metadataGEO = configuration.metadataGEO;
            this.metadataPT = configuration.metadataPT;
            this.alarms = configuration.alarms;
            this.thgData = configuration.thgData;
            this.raw = configuration.raw;
            this.periodicSnapshot = configuration.periodicSnapshot;
            this.snapshotFrequency = configuration.snapshotFrequency;
            this.alarmsSnapshot = configuration.alarmsSnapshot;
            this.alarmsTaken = configuration.alarmsTaken;
            this.scanListSnapshot = configuration.scanListSnapshot;
            this.scanListFrequency = configuration.scanListFrequency;
            this.alarmSnapshotMode = configuration.alarmSnapshotMode;
            this.periodicSnapshotMode = configuration.periodicSnapshotMode;
            this.scanListSnapshotMode = configuration.scanListSnapshotMode;
            this.alarmSnapshotInterval = configuration.alarmSnapshotInterval;
            this.scanListSnapshotGuardTime = configuration.scanListSnapshotGuardTime;

            // For example, after copying a source with flags [true, false], setting the copy's
            // VideoIndexes[0] to false leaves the source's first flag true. Because bool is a
            // value type, this list copy is a complete copy.
            this.videoIndexes = new List<bool>(configuration.videoIndexes);
        }

    }
}
