using System;
using System.Collections.Generic;
using System.Linq;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Bson.Serialization.Options;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Enums;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Common.Models;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.Core.Common.Cameras
{
    /// <summary>
    /// A camera entity: where it stands, how it is aimed and zoomed, and which areas it sees.
    /// The camera models of the camera providers derive from it.
    /// </summary>
    public class Camera : SDK.Common.Sensor.Sensor, ICamera
    {
        // Made up here: no file gives the camera entity type's id.
        public new static Guid EntityType = new Guid("{8E1F3A52-6C0D-4B7E-9F24-3D5A7C1B0E96}");

        public Camera()
        {
            EntityTypeId = EntityType;
            HomePosition = new Vector3();
            Areas = new Dictionary<Guid, bool>();
        }

        public virtual string Manufacturer => string.Empty;

        public virtual string ModelName => string.Empty;

        public string ExternalId { get; set; }

        public Guid ControlTargetId { get; set; }

        public Guid DefaultViewerId { get; set; }

        public Guid DefaultStreamId { get; set; }

        public bool InvertPan { get; set; }

        public bool InvertTilt { get; set; }

        public Vector3 HomePosition { get; set; }

        public CameraOperatingMode OperatingMode { get; set; }

        public CameraZoomMode ZoomMode { get; set; }

        public Guid CameraToMirror { get; set; }

        public double ZoomFactor { get; set; }

        public double HomeZoomFactor { get; set; }

        public double DwellZoomFactor { get; set; }

        public double LargePanZoomFactor { get; set; }

        public double LargePan { get; set; }

        public double MirrorZoomFactor { get; set; }

        public bool ApplyTargetZoomFactor { get; set; }

        public double TargetZoomMinSpeed { get; set; }

        public double TargetZoomMaxSpeed { get; set; }

        public double TargetZoomMinFactor { get; set; }

        public double TargetZoomMaxFactor { get; set; }

        public List<ICameraClassificationZoomFactor> ClassificationZoomFactors { get; set; }

        public CameraLatchState LatchState { get; set; }

        public CameraOperatingState State { get; set; }

        public Vector3 Target { get; set; }

        public int DwellTimeout { get; set; }

        public int DwellTargetLostTimeout { get; set; }

        public SphericalCoordinate Offset { get; set; }

        /// <summary>
        /// The areas the camera stands in, each with whether the camera is private to it.
        /// </summary>
        [BsonDictionaryOptions(DictionaryRepresentation.ArrayOfArrays)]
        public Dictionary<Guid, bool> Areas { get; set; }

        public bool RTSPStreamsAvailable { get; set; }

        public FieldOfViewVisibility FieldOfViewVisibility { get; set; }

        public double FieldOfView { get; set; }

        public double MaxFieldOfView { get; set; }

        public double MinFieldOfView { get; set; }

        public virtual bool CanZoom { get; set; }

        public HeightOffsetModes HeightOffsetMode { get; set; }

        public List<ICameraSector> SectorHeightOffsets { get; set; }

        public bool AllowLatching { get; set; }

        public bool EnableVideoViewerPopup { get; set; }

        public double MinRange { get; set; }

        /// <summary>
        /// A target is in view when its ground distance lies between MinRange and Range (a camera
        /// without a range sees every target beyond MinRange).
        /// </summary>
        public bool CanViewTarget(Vector3 target)
        {
            if (target == null || Position == null)
                return false;

            var distance = Math.Sqrt(Math.Pow(target.X - Position.X, 2) + Math.Pow(target.Y - Position.Y, 2));
            return distance >= MinRange && (Range <= 0 || distance <= Range);
        }

        /// <summary>
        /// Keeps the areas that contain the camera; a privacy flag already set for an area stays.
        /// </summary>
        public void UpdateAreas(List<IArea> areas)
        {
            var old = Areas ?? new Dictionary<Guid, bool>();
            Areas = (areas ?? new List<IArea>()).Where(a => a.ContainsPoint(Position))
                .ToDictionary(a => a.Id, a => old.TryGetValue(a.Id, out var isPrivate) && isPrivate);
        }

        public override ISensorCoverageDetails GetCoverageFor(IReadOnlyList<IVector3> areaPoints, ref string allocationTrace)
        {
            return new SensorCoverageDetails { SensorId = Id, SensorUserId = UserId };
        }
    }
}
