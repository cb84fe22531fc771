using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.CameraProvider.Common.Messages
{
    /// <summary>
    /// Message for handling entity updates
    /// </summary>
    public class ExternalCameraEntityUpdate
    {
        /// <summary>
        /// The entity to handle the update for
        /// </summary>
        public IEntity Entity { get; }

        /// <summary>
        /// Creates a new ExternalCameraEntityUpdate with the provided entity
        /// </summary>
        /// <param name="entity">The entity that is being updated</param>
        public ExternalCameraEntityUpdate(IEntity entity)
        {
            // The entity is stored as given; null is not rejected.
            Entity = entity;
        }
    }
}
