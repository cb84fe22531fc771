using System;
using System.Collections.Generic;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Enums;

using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Interfaces
{
    /// <summary>
    /// A pan-tilt-zoom camera: sensor, map entity and target-position source in one contract.
    /// </summary>
    public interface ICamera : IEntityUi, ISensor, ICameraPositionProvider
    {
        /// <summary>
        /// Gets the cameras manufacturer
        /// </summary>
        string Manufacturer { get; }

        /// <summary>
        /// Gets the cameras model
        /// </summary>
        string ModelName { get; }

        /// <summary>
        /// Gets or sets invert pan
        /// </summary>
        bool InvertPan { get; set; }

        /// <summary>
        /// Gets or sets invert tilt
        /// </summary>
        bool InvertTilt { get; set; }

        Vector3 HomePosition { get; set; }

        CameraOperatingMode OperatingMode { get; set; }

        CameraZoomMode ZoomMode { get; set; }

        /// <summary>
        /// Used when OperatingMode is Mirror.
        /// </summary>
        Guid CameraToMirror { get; set; }

        double ZoomFactor { get; set; }

        double HomeZoomFactor { get; set; }

        double DwellZoomFactor { get; set; }

        double LargePanZoomFactor { get; set; }

        double LargePan { get; set; }

        double MirrorZoomFactor { get; set; }

        #region Target zoom

        /// <summary>
        /// Target zoom settings scale zoom between the min and max factors across the min and max
        /// speed range.
        /// </summary>
        bool ApplyTargetZoomFactor { get; set; }

        double TargetZoomMinSpeed { get; set; }

        double TargetZoomMaxSpeed { get; set; }

        double TargetZoomMinFactor { get; set; }

        double TargetZoomMaxFactor { get; set; }

        /// <summary>
        /// Zoom overrides per classification; one entry per classification type.
        /// </summary>
        List<ICameraClassificationZoomFactor> ClassificationZoomFactors { get; set; }

        #endregion

        /// <summary>
        /// Latch state and operating state change independently; the current target is held in
        /// Target.
        /// </summary>
        CameraLatchState LatchState { get; set; }
        CameraOperatingState State { get; set; }
        Vector3 Target { get; set; }

        int DwellTimeout { get; set; }

        int DwellTargetLostTimeout { get; set; }

        /// <summary>
        /// Spherical adjustment applied to the camera's aiming.
        /// </summary>
        SphericalCoordinate Offset { get; set; }

        // Represents what Areas a camera can see and whether the camera is private to those areas
        Dictionary<Guid, bool> Areas { get; set; }

        // Determines whether the target is visible based on camera state.
        bool CanViewTarget(Vector3 target);

        /// <summary>
        /// Control for enabling whether camera shows RTSP streams in Viewer 
        /// </summary>
        bool RTSPStreamsAvailable { get; set; }

        FieldOfViewVisibility FieldOfViewVisibility { get; set; }

        /// <summary>
        /// Field of view of the camera, in degrees, over the horizontal axis.
        /// </summary>
        double FieldOfView { get; set; }

        /// <summary>
        /// Maximum field of view of the camera, in degrees, over the horizontal axis.
        /// </summary>
        double MaxFieldOfView { get; set; }

        /// <summary>
        /// Minimum field of view of the camera, in degrees, over the horizontal axis.
        /// </summary>
        double MinFieldOfView { get; set; }

        /// <summary>
        /// Does the camera have a zoom function?
        /// </summary>
        bool CanZoom { get; set; }

        /// <summary>
        /// Called by the client when CameraAreas is updated, sets the Areas property
        /// </summary>
        void UpdateAreas(List<IArea> areas);

        string ExternalId { get; set; }

        /// <summary>
        /// ID of a camera that the camera will control and follow
        /// </summary>
        Guid ControlTargetId { get; set; }

        /// <summary>
        /// The default videoviewer id of a camera
        /// </summary>
        Guid DefaultViewerId { get; set; }

        /// <summary>
        /// The default video decoder id of a particular stream of a camera (rarely used but still needed for mobile)
        /// </summary>
        Guid DefaultStreamId { get; set; }

        /// <summary>
        /// Combined applies both terrain and local height offsets.
        /// </summary>
        HeightOffsetModes HeightOffsetMode { get; set; }

        /// <summary>
        /// Local height offsets listed by sector.
        /// </summary>
        List<ICameraSector> SectorHeightOffsets { get; set; }
		
        bool AllowLatching { get; set; }

        bool EnableVideoViewerPopup { get; set; }

        /// <summary>
        /// Informs the Radar on the maximum range it needs to detect to do with this camera, specifically during cueing.
        /// </summary>
        double MinRange { get; set; }
    }
}
