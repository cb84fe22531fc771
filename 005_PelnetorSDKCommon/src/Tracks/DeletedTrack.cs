/*
 * Carries a single Track through a settable property.
 */
namespace Pelnetor.SDK.Common.Tracks
{
    public class DeletedTrack
    {
        public Track Track { get; set; }
    }
}
