using Pelnetor.SDK.Common.Tracks;

namespace Pelnetor.SDK.Core.MongoDb
{
    /// <summary>
    /// A track sighting as kept in the track history of the database.
    /// </summary>
    public class MongoDbTrackSighting : TrackSighting
    {
    }
}
