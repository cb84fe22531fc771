/*
 * Numbered identifiers for documentation topics from 0 to 36, with None set to -1. Because every
 * value is explicit, reordering or inserting members does not shift the existing numbers.
 */
namespace Pelnetor.SDK.Common.Enums
{
    public enum DocumentLinks
    {
        /// <summary>
        /// Because None is -1 rather than 0, default(DocumentLinks) is Product, not None.
        /// </summary>
        None = -1,
        Product = 0,
        ClearWay = 1,
        AdvanceGuard = 2,
        SiteConfiguration = 3,
        Layer = 4,
        Area = 5,
        POI = 6,
        SystemSettings = 7,
        User = 8,
        UserGroup = 9,
        Classification = 10,
        Schedule = 11,
        PlaybackTrack = 12,
        CameraGlobalSettings = 13,
        VideoViewer = 14,
        SPxVideoServerSettings = 15,
        SPxTrackerSettings = 16,
        CpTrackingParameters = 17,
        Radar = 18,
        DbRecorderSettings = 19,
        Carriageway = 20,
        CarriagewaySettings = 21,
        Simulator = 22,
        Licencing = 23,
        HeightMap = 24,
        CameraController = 25,
        TrackEngine = 26,
        ManagementServer = 27,
        FalseAlarmAnalysis = 28,
        MLClassification = 29,
        MobileServer = 30,
        ImageServer = 31,
        ImageServerCameraConfig = 32,
        ImageServerDecoderConfig = 33,
        ImageServerEncoderConfig = 34,
        RelayGroupSettings = 35,
        CpClutterParameters = 36,
    }
}
