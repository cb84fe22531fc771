/*
 * A process that writes tracks and track updates to a database and has a RecordTracks flag.
 */
using Pelnetor.SDK.Interfaces.Interfaces;
using Pelnetor.SDK.Common.Tracks;

namespace Pelnetor.SDK.Common.Interfaces;

public interface IDbRecorder : IProcess
{
    bool RecordTracks { get; set; }

    void RecordTrack(Track track);
    void UpdateTrack(TrackUpdate trackUpdate);
    
    
    /// <summary>
    /// Takes the database address, port and name as separate values rather than as one connection
    /// string.
    /// </summary>
    void UpdateDatabaseConnectionDetails(string address, uint port, string databaseName);
}
