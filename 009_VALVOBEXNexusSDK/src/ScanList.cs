/*
 * Carries a scan list's mode, camera type, preset count and presets as settable properties.
 * TotalPresets is its own field, and nothing here keeps it in step with the list's Count.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace VALVOBEX.Nexus.SDK
{
    public class ScanList
    {
        private const int MAXIMUM_SCAN_LIST_PRESETS = 64;

        short mode;
        short cameraType;
        short totalPresets;
        List<ScanListPreset> scanListPresets;

        /// <summary>
        /// Starts with an empty list so presets can be added at once without a null check.
        /// Assigning ScanListPresets later can still replace the list with null.
        /// </summary>
        public ScanList()
        {
            // initialize dynamic arrays
            this.scanListPresets = new List<ScanListPreset>();
        }

        #region
        public short Mode
        {
            get { return this.mode; }
            set { this.mode = value; }
        }
        public short CameraType
        {
            get { return this.cameraType; }
            set { this.cameraType = value; }
        }
        public short TotalPresets
        {
            get { return this.totalPresets; }
            set { this.totalPresets = value; }
        }
        public List<ScanListPreset> ScanListPresets
        {
            get { return scanListPresets; }
            set { scanListPresets = value; }
        }
        #endregion
    }
}
