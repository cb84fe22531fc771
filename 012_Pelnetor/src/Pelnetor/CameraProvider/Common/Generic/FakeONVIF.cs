/*
 * Provides a camera control target that talks to no device, plus two fake camera models that can
 * be set up without real hardware. FakeControlTarget completes every call at once: each command
 * reports success, the list results are empty and the position is null. FakeONVIF fills the
 * ONVIFIO settings with fixed values and points ControlTargetId at
 * CameraControlProvider.FakeControlProvider. FakeStaticONVIF runs that constructor first, then
 * overwrites the name, entity type and range and adds static-mode field-of-view settings.
 */
namespace Pelnetor.CameraProvider.Common.Generic
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    using Pelnetor.CameraProvider.Common.ONVIF;
    using Pelnetor.Core.Common.Cameras;
    using Pelnetor.Core.Common.Interfaces;
    using Pelnetor.SDK.Common.Interfaces;
    using Pelnetor.SDK.Interfaces.Interfaces;
    using Pelnetor.SDK.Messaging.Messages;

    /// <summary>
    /// Every movement, preset and aux call returns an already-completed task whose result is true,
    /// so callers awaiting it continue immediately and see success.
    /// </summary>
    public class FakeControlTarget : ICameraControlTarget
    {
        /// <summary>
        /// The constructor copies this static readonly value into Id, so every instance starts with
        /// the same Id.
        /// </summary>
        public static readonly Guid FakeOnvifTarget = Guid.Parse("{211428EE-3243-4B0E-B40E-5282C0BFF8EC}");

        public FakeControlTarget()
        {
            Id = FakeOnvifTarget;
        }

        /// <summary>
        /// The setter lets a caller replace the default identifier after construction.
        /// </summary>
        public Guid Id { get; set; }

        public bool CanSendCommand { get { return true; } }

        /// <summary>
        /// This reports that no RTSP streams are available, which agrees with GetRTSPStreams
        /// returning an empty list rather than null.
        /// </summary>
        public bool RTSPStreamsAvailable => false;

        public Task<bool> CheckConnection()
        {
            return Task.FromResult(true);
        }

        public Task<bool> StopContinuous()
        {
            return Task.FromResult(true);
        }

        public Task<bool> ContinuousMove( float panSpeed, float tiltSpeed, float zoomSpeed )
        {
            return Task.FromResult(true);
        }

        public Task<bool> Stop()
        {
            return Task.FromResult(true);
        }

        public Task<bool> AbsoluteMove( float pan, float tilt, float requestedZoom )
        {
            return Task.FromResult(true);
        }

        public Task<bool> AbsoluteZoom(float requestedZoom)
        {
            return Task.FromResult(true);
        }

        public Task<bool> SlaveAbsoluteMove(float requestedZoom)
        {
            return Task.FromResult(true);
        }

        public Task<bool> SendPreset( string presetToken )
        {
            return Task.FromResult(true);
        }

        public Task<bool> SendAux( string auxToken )
        {
            return Task.FromResult(true);
        }

        public Task<List<Tuple<string, string, string>>> GetCommands()
        {
            return Task.FromResult(new List<Tuple<string, string, string>>());
        }

        /// <summary>
        /// The task's result is null, so any code that reads the position must handle a missing
        /// value.
        /// </summary>
        public Task<IVector3> GetAbsolutePosition()
        {
            return Task.FromResult<IVector3>(null);
        }

        public Task<List<string>> GetRTSPStreams()
        {
            return Task.FromResult<List<string>>(new List<string>());
        }

        public Task GetCameraDetailsCommand( CameraDetailsCommand command )
        {
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// The constructor gives fixed values to the ONVIFIO settings and binds the fake control
    /// provider, so this model can be added without any real device details.
    /// </summary>
    public class FakeONVIF : ONVIFIO
    {
        public const string Model = "Fake ONVIF";

        public static Guid EntityType = Guid.Parse("{275C298B-E1FE-452C-BFB7-17BB6A34C016}");

        public override string Manufacturer
        {
            get
            {
                return "Generic";
            }
        }

        public override string ModelName
        {
            get
            {
                return Model;
            }
        }

        public FakeONVIF()
        {
            EntityTypeId = EntityType;
            Name = Model;
            Range = 3000;

            IPAddress = "1.2.3.4";

            // Easy to make it usable
            ControlTargetId = CameraControlProvider.FakeControlProvider;
        }
    }

    /// <summary>
    /// Fixed-view test camera: it works in static mode with latching off and a 120 degree
    /// field of view.
    /// </summary>
    public class FakeStaticONVIF : FakeONVIF
    {
        public const string Model = "Fake Static ONVIF";

        public static Guid EntityType = Guid.Parse("{D6C5F397-9251-4DA0-8630-652C03F03742}");

        public override string ModelName
        {
            get
            {
                return Model;
            }
        }

        /// <summary>
        /// It inherits the fake address and control binding and sets its own name, entity type
        /// and static field values.
        /// </summary>
        public FakeStaticONVIF()
        {
            // The FakeONVIF constructor has already run, so these lines overwrite its name, entity
            // type and range (3000 becomes 200). The IP address set there is kept.
            Name = Model;
            EntityTypeId = EntityType;
            OperatingMode = CameraOperatingMode.Static;
            AllowLatching = false;
            FieldOfView = 120;
            Range = 200;
            FieldOfViewVisibility = SDK.Common.Enums.FieldOfViewVisibility.Show;

            // Easy to make it usable
            ControlTargetId = CameraControlProvider.FakeControlProvider;
        }
    }
}
