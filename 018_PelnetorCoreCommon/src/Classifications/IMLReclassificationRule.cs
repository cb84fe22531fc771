using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.Core.Common.Classifications
{
    /// <summary>
    /// A rule checked on each classified sighting; true means the classification is judged wrong and the track
    /// is gathered and classified again.
    /// </summary>
    public interface IMLReclassificationRule
    {
        bool EvaluateReclassificationRule(ITrackSighting sighting, ILogger logger);
    }
}
