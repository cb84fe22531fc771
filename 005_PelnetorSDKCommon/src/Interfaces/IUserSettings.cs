using System;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;

#region

using System.Collections.Generic;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Enums;

#endregion

namespace Pelnetor.SDK.Common.Interfaces
{
    /// <summary>
    /// Per-operator display settings for the PPI and camera views; inherits cloning, versioning and
    /// identity so a copy can be edited and saved as a new version.
    /// </summary>
    public interface IUserSettings : IEntity, IVersionedObject, IUniqueObject, ICloneable, ISimpleEntity
    {
        /// <summary>
        /// Rotation step applied per rotate action; the unit is set by the display code that reads
        /// it.
        /// </summary>
        double RotationDelta { get; set; }

        /// <summary>
        /// Distance in pixel to snap to.  If zero then no snap takes place
        /// </summary>
        int SnapToProximity { get; set; }

        /// <summary>
        /// 0.1 => 10% change
        /// </summary>
        double ZoomStep { get; set; }

        double StrokeThickness { get; set; }

        /// <summary>
        /// Radius of an area point
        /// </summary>
        double AreaPointSize { get; set; }
        double PositionMoveDelta { get; set; }
        double RadarCentreSize { get; set; }

        /// <summary>
        /// Unit used only for showing speeds; stored track speeds are not converted by this
        /// setting.
        /// </summary>
        SpeedUnits SpeedDisplayUnit { get; set; }

        LabelVisibilityType LabelVisibility { get; set; }
        /// <summary>
        /// Threat types used to filter which tracks are shown.
        /// </summary>
        List<ThreatTypes> TrackThreatFilter { get; set; }
        double TrackSize { get; set; }
        double TrackHistorySize { get; set; }
        TrackFilter TrackFilter { get; set; }
        TrackTrailStates TrackTrails { get; set; }
        /// <summary>
        /// Period for clearing old track trail points.
        /// </summary>
        int TrackTrailCleanupPeriod { get; set; }

        bool TrackRetentionEnabled { get; set; }
        /// <summary>
        /// Retention limit and time apply only while TrackRetentionEnabled is true.
        /// </summary>
        int TrackRetentionLimit { get; set; }
        int TrackRetentionTime { get; set; }
        /// <summary>
        /// Max and min zoom bound the PPI zoom; keep PPIMinZoom at or below PPIMaxZoom.
        /// </summary>
        double PPIMaxZoom { get; set; }
        double PPIMinZoom { get; set; }

        /// <summary>
        /// Byte range limits brightness to 0 to 255.
        /// </summary>
        byte RadarDataBrightness { get; set; }
               /// <summary>
        /// How often the ui is update in milli seconds
        /// </summary>
        int UiUpdateInterval { get; set; }
        bool DisableAlarmAudio { get; set; }
        /// <summary>
        /// Ids of the map layers that are switched on.
        /// </summary>
        List<Guid> ActiveLayers { get; set; }
        int HealthHistoryGraphLength { get; set; }
        /// <summary>
        /// Tracks are hidden below this zoom level.
        /// </summary>
        double TrackMinDisplayZoom { get; set; }
        bool ShowTrackStatistics { get; set; }

        /// <summary>
        /// The threshold for showing the number of tracks.
        /// </summary>
        int TrackDisplayLimit { get; set; }

        /// <summary>
        /// The opacity of each track (0 = 0% - 100 = 100%)
        /// </summary>
        double TrackOpacity { get; set; }

        /// <summary>
        /// Show the track sender ID in the track list.
        /// </summary>
        bool ShowTrackSenderId { get; set; }

        /// <summary>
        /// Highlight tracks that are coasting.
        /// </summary>
        bool HighlightCoastingTracks { get; set; }

        /// <summary>
        /// Show the current reclassification of a track
        /// </summary>
        bool ShowTrackReclassification { get; set; }

        /// <summary>
        /// Length of time in minutes to show in the carriageway statistics graphs.
        /// </summary>
        int CarriagewayStatisticsGraphLength { get; set; }

        /// <summary>
        /// How many notifications to keep in the notification history.
        /// </summary>
        int NotificationHistoryLength { get; set; }

        /// <summary>
        /// Enables animations on the PPI.  If disabled hints such as alarm flashing, TaT guidelines will be minimal to reduce noise.
        /// </summary>
        bool EnableAnimations { get; set; }

        /// <summary>
        /// Show the alert overview panel on the PPI.
        /// </summary>
        bool ShowAlertOverview { get; set; }

        /// <summary>
        /// Show the virtual areas panel on the PPI.
        /// </summary>
        bool ShowVirtualAreas { get; set; }

        TrackColourMode TrackColourMode { get; set; }
        /// <summary>
        /// Colours are stored as packed integers rather than colour objects so they serialise as
        /// plain numbers.
        /// </summary>
        int TrackColour { get; set; }
        int RulerColour { get; set; }
        bool ShowScaleBar { get; set; }
        int MapTidy { get; set; }
        GoogleMapTileType GoogleMapTileType { get; set; }
        BackgroundMapType BackgroundMapType { get; set; }
        bool BackgroundImageEnabled { get; set; }
        // {RadarId, PPIDisplayLocation}
        Dictionary<Guid, PPIDisplayLocation> DisplayLocations { get; set; }
        /// <summary>
        /// A set, so adding the same camera viewer twice has no effect.
        /// </summary>
        HashSet<Guid> CameraViewers { get; set; }
        int HoldTime { get; set; }
        double CameraSize { get; set; }
        double CameraTargetSize { get; set; }
        double CameraBeamOpacity { get; set; }
        bool ShowAllCameraAreas { get; set; }
        /// <summary>
        /// Unsigned, so a camera priority can never be negative.
        /// </summary>
        uint CameraPriority { get; set; }
        /// <summary>
        /// ushort keeps the port within the valid TCP range of 0 to 65535.
        /// </summary>
        ushort ServerPort { get; set; }
        /// <summary>
        /// Show camera stream in PPI.
        /// </summary>
        bool StreamEnabled { get; set; }
        /// <summary>
        /// Protocol to use for streaming.
        /// </summary>
        Common.Enums.StreamProtocol StreamProtocol { get; set; }
        /// <summary>
        /// Previous Smart Viewer Id for video streaming.
        /// </summary>
        Guid StreamDisplayId { get; set; }
        /// <summary>
        /// Do not show the source when a stream is opened.
        /// </summary>
        bool HideSourceWindow { get; set; }
        /// <summary>
        /// Display a clock on the PPI
        /// </summary>
        bool ShowClock { get; set; }

        /// <summary>
        /// Integer codes used to filter the alarm dashboard.
        /// </summary>
        List<int> AlarmDashBoardFilter { get; set; }
        List<PiPSettings> PiPSettings { get; set; }

        /// <summary>
        /// Separate from LabelVisibility, which has the same type.
        /// </summary>
        LabelVisibilityType TrackLabelsVisible { get; set; }

        bool TrackSpeedDisplayEnabled { get; set; }

        bool ShowLatLng { get; set; }

        bool UseTrackPrediction { get; set; }

        ShowTrackHistoryMode ShowHistoryWhenTrackSelected { get; set; }

        /// <summary>
        /// user layouts for MUI
        /// </summary>
        List<LayoutInfo> Layouts { get; set; }

        /// <summary>
        /// Should track present be latching
        /// </summary>
        bool TrackQuickToggleCameraLatch { get; set; }

        /// <summary>
        /// Setting to override default sorting for a particular context
        /// </summary>
        Dictionary<string, string> DefaultSortOrders { get; set; }

        /// <summary>
        /// On client track acknowledge, should all tracks be removed from the screen where there are no longer PLI tracks at that point.
        /// </summary>
        bool ClearTracksOnAcknowledge { get; set; }
    }
}
